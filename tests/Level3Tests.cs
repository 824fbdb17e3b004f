using UnityEngine;
using Xunit;

public class Level3Tests
{
	static readonly string[] tools = { "hoe", "bucket", "cement", "barrel1", "barrel2", "barrel3", "barrel4" };

	static string Offered() { return Play.Offered<drag4>(tools); }

	[Fact]
	public void Level_3_mixes_concrete_fills_four_barrels_and_the_truck_takes_them_away()
	{
		Play.Start("scene4");
		Play.Through(new[] { "rots" }, Offered, tool => GameManager.Instance.p2 && tool != "hoe" ? "truck" : "rots");
		var truck = Play.Find("truck").transform;
		Assert.Equal(-6.75f, truck.position.x, 3);
		for (int n = 1; n <= 4; n++)
		{
			Assert.Equal(truck, Play.Find("barrel" + n).transform.parent);
			Assert.Equal(-1.79f, Play.Find("barrel" + n).transform.position.y, 3);
		}
		Play.Next("scene1", "level4_saves");
	}

	[Fact]
	public void A_tool_dropped_away_from_its_target_goes_back_and_nothing_advances()
	{
		Play.Start("scene4");
		Assert.True(Player.RunUntil(() => Offered() == "hoe", 3));
		Player.Frame();
		Play.Drag("hoe", new Vector3(2, 3, 0));
		Player.Run(2);
		Assert.Equal(4.28f, Play.Find("hoe").transform.position.x, 3);
		Assert.Equal(0.58f, Play.Find("hoe").transform.position.y, 3);
		Assert.True(GameManager.Instance.p1);
		Assert.False(GameManager.Instance.p2);
		Assert.Equal(10, Play.Find("bucket").transform.position.x);
	}
}
