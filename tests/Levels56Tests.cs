/*
 * Plays levels 5 and 6 (scene7, scene8, then scene9 for level 6's finish) through Play.Through,
 * dragging items onto their outlines until Next is offered. It then checks outline alphas, the
 * camera, the ad log and the save that Next writes. Item<T> tells Through what to drag and Outline
 * tells it where; the last test instead drags item1 wide of its outline.
 */
using UnityEngine;
using Xunit;

public class Levels56Tests
{
	/// <summary>
	/// Names the item the game's counter points at, e.g. counter 3 gives "item3", or null while
	/// that item lacks the drag script T.
	/// </summary>
	static string Item<T>() where T : Component { return Play.Offered<T>("item" + GameManager.Instance.counter); }
	/// <summary>
	/// The brush goes on "paint" and any other item on its own name plus "a", e.g. "item4" onto
	/// "item4a".
	/// </summary>
	static string Outline(string item) { return item == "brush" ? "paint" : item + "a"; }

	[Fact]
	public void Level_5_places_the_eleven_items_with_the_camera_panning_after_the_fifth_then_Next_saves_level_6()
	{
		Play.Start("scene7");
		Play.Through(new string[0], Item<drag7>, Outline);
		Assert.Equal(4.79f, Play.Find("Main Camera").transform.position.x, 3);
		for (int n = 1; n <= 11; n++) Assert.Equal(1, Play.Get<SpriteRenderer>("item" + n + "a").color.a);
		Play.Next("scene1", "level6_saves");
	}

	[Fact]
	public void Level_6_fills_the_paint_with_the_brush_places_twelve_items_shows_the_ad_then_Next_loads_its_finish()
	{
		Play.Start("scene8");
		// The brush is tried before the counter's item, and Log keeps the console output of the
		// whole play-through.
		string log = Play.Log(() => Play.Through(new string[0], () => Play.Offered<drag4>("brush") ?? Item<drag8>(), Outline));
		Assert.True(Play.Get<SpriteRenderer>("paint").color.a > 1);
		Assert.Equal(1, Play.Get<SpriteRenderer>("item12a").color.a);
		Assert.Contains("Unity ad shown", log);
		Play.Next("scene9");
	}

	[Fact]
	public void Level_6_finish_places_the_five_items_then_Next_saves_level_7()
	{
		Play.Start("scene9");
		Play.Through(new string[0], Item<drag9>, Outline);
		Assert.Equal(1, Play.Get<SpriteRenderer>("item5a").color.a);
		Play.Next("scene1", "level7_saves");
	}

	[Fact]
	public void An_item_let_go_off_its_outline_goes_back_hides_the_hint_and_nothing_advances()
	{
		Play.Start("scene7");
		Assert.True(Player.RunUntil(() => Item<drag7>() != null, 3));
		Player.Frame();
		var outline = Play.Find("item1a").transform.position;
		// Misses by 0.45 to the left, then 0.45 below; each must send item1 back to (-8.58, -1.61)
		// with its outline still at alpha 0.
		foreach (var miss in new[] { new Vector3(-0.45f, 0), new Vector3(0, -0.45f) })
		{
			Play.Drag("item1", outline + miss);
			Assert.Equal(-8.58f, Play.Find("item1").transform.position.x, 3);
			Assert.Equal(-1.61f, Play.Find("item1").transform.position.y, 3);
			Assert.Equal(0, Play.Get<SpriteRenderer>("item1a").color.a);
		}
		// After 2 more, the counter must still be 1 and item2 still parked at x -20.
		Player.Run(2);
		Assert.Equal(1, GameManager.Instance.counter);
		Assert.Equal(-20, Play.Find("item2").transform.position.x);
	}
}
