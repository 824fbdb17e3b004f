using UnityEngine;
using Xunit;

public class Level4Tests
{
	static string Offered(params string[] names) { return Play.Offered<drag4>(names); }

	[Fact]
	public void Walls_level_pours_and_spreads_each_layer_places_each_wall_then_Next_loads_the_finish()
	{
		Play.Start("scene5");
		Play.Through(new[] { "rots", "showel" }, () => Offered("barel", "barel2", "showelP", "wall" + GameManager.Instance.counter),
			name => name == "barel" ? "bowl" : name == "barel2" ? "rod" : name == "showelP" ? "layer" + GameManager.Instance.counter : name + "a");
		Assert.Equal(46, GameManager.Instance.counter);
		Assert.Equal(1, Play.Get<SpriteRenderer>("wall46a").color.a);
		Assert.True(Play.Get<SpriteRenderer>("layer40").color.a > 1);
		Play.Next("scene6");
	}

	[Fact]
	public void Finishing_level_lays_cement_and_kandi_places_the_items_paints_the_pillars_then_Next_saves_level_5()
	{
		Play.Start("scene6");
		Play.Through(new[] { "showel", "brush" }, () => Offered("showelP", "kandi", "item" + GameManager.Instance.count, "brush"),
			name => name == "showelP" ? "layer" + GameManager.Instance.counter : name == "kandi" ? "cemented" + GameManager.Instance.count
				: name == "brush" ? "pilar" + GameManager.Instance.count : name + "a");
		for (int n = 1; n <= 5; n++) Assert.Equal(1, Play.Get<SpriteRenderer>("pilar" + n).color.a);
		Assert.Equal(1, Play.Get<SpriteRenderer>("item22a").color.a);
		Play.Next("scene1", "level5_saves");
	}
}
