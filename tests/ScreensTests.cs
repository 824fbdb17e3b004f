/*
 * Covers the intro scene, the level select (scene1) and the end screen (scene10). The intro test
 * pins the switch to scene1 between 2.9 and 3.1 after the last title has grown. LevelSelect sets
 * the level saves from a fresh start before loading scene1, and the level-select tests read its
 * tiles t1 to t7 and locks l1 to l7 by name.
 */
using UnityEngine;
using Xunit;

public class ScreensTests
{
	[Fact]
	public void Intro_grows_the_four_titles_with_the_sound_then_loads_level_select_3_s_later()
	{
		Play.Start("scene");
		Assert.True(Player.RunUntil(() => Play.Get<AudioSource>("snf").isPlaying, 4));
		Assert.True(Player.RunUntil(() => Play.Find("txt3").transform.localScale.x == 0.4f, 2));
		Assert.Equal(1.58f, Play.Find("txt0").transform.localScale.x);
		Assert.Equal(0.5f, Play.Find("txt1").transform.localScale.x);
		Assert.Equal(0.45f, Play.Find("txt2").transform.localScale.x);
		Player.Run(2.9f);
		Assert.Equal("scene", Application.loadedLevelName);
		Player.Run(0.2f);
		Assert.Equal("scene1", Application.loadedLevelName);
	}

	static void LevelSelect(int open = 0)
	{
		Play.Start("mainmenu");
		for (int n = 2; n <= open; n++) PlayerPrefs.SetInt("level" + n + "_saves", 1);
		Player.Load("scene1");
		Player.Frame();
	}

	/// <summary>
	/// The x of tile n; the centred tile sits at 0.
	/// </summary>
	static float Centre(int n) { return Play.Find("t" + n).transform.position.x; }

	[Fact]
	public void Level_select_arrows_wrap_over_the_seven_levels_and_Escape_goes_back()
	{
		LevelSelect();
		// Left from level 1 wraps to level 7, leaving t1 at 8.16 to its right; seven rights then
		// make a full turn back to 7, and one more wraps to 1.
		Play.Click("left");
		Player.Run(0.1f);
		Assert.Equal(0, Centre(7));
		Assert.Equal(8.16f, Centre(1));
		for (int i = 0; i < 7; i++)
		{
			Play.Click("right");
			Player.Run(0.1f);
		}
		Assert.Equal(0, Centre(7));
		Play.Click("right");
		Player.Run(0.1f);
		Assert.Equal(0, Centre(1));
		Player.KeyUp(KeyCode.Escape);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void Level_select_locks_the_levels_not_saved_and_opens_a_saved_one()
	{
		Play.Start("mainmenu");
		PlayerPrefs.SetInt("level3_saves", 1);
		Player.Load("scene1");
		Player.Frame();
		Assert.True(Play.On("t1"));
		// Each level without a save is disabled at alpha 0.5 with its lock shown, while level 1
		// stays open with no save.
		foreach (int n in new[] { 2, 4, 5, 6, 7 })
		{
			Assert.False(Play.On("t" + n));
			Assert.Equal(0.5f, Play.Get<tk2dSprite>("t" + n).color.a);
			Assert.Equal(1, Play.Get<tk2dSprite>("l" + n).color.a);
		}
		Assert.True(Play.On("t3"));
		Assert.Equal(1, Play.Get<tk2dSprite>("t3").color.a);
		Assert.Equal(0, Play.Get<tk2dSprite>("l3").color.a);

		// t2 is locked, so clicking it after one right must keep scene1 loaded.
		Play.Click("right");
		Player.Run(0.1f);
		Play.Click("t2");
		Player.Run(5);
		Assert.Equal("scene1", Application.loadedLevelName);
	}

	[Fact]
	public void Choosing_a_level_fills_the_bar_shows_the_ad_resets_the_counters_and_loads_its_scene()
	{
		// Indexed by level number, so index 0 is never read; level 5 loads scene7 and level 7
		// loads scene10.
		var scenes = new[] { "", "scene2", "scene3", "scene4", "scene5", "scene7", "scene8", "scene10" };
		for (int n = 1; n <= 7; n++)
		{
			LevelSelect(7);
			// Counters and flags are dirtied so the checks below can see them reset.
			GameManager.Instance.counter = 5;
			GameManager.Instance.count = 3;
			GameManager.Instance.p1 = GameManager.Instance.p13 = true;
			// n-1 rights centre level n, e.g. two for level 3.
			for (int i = 1; i < n; i++) Play.Click("right");
			Player.Run(0.1f);
			Play.Click("t" + n);
			Assert.False(Play.On("right") || Play.On("left") || Play.On("t1"));
			var fill = Play.Get<tk2dClippedSprite>("fill");
			// Waits up to 5 for any scene other than scene1, keeping the console output to find
			// the interstitial message.
			string log = Play.Log(() => Player.RunUntil(() => Application.loadedLevelName != "scene1", 5));
			Assert.True(fill.ClipRect.width > 1);
			Assert.Contains("interstitial shown", log);
			Assert.Equal(scenes[n], Application.loadedLevelName);
			Assert.Equal(n, GameManager.Instance.lv);
			Assert.Equal(0, GameManager.Instance.counter + GameManager.Instance.count);
			Assert.False(GameManager.Instance.p1 || GameManager.Instance.p13);
		}
	}

	[Fact]
	public void End_screen_buttons_move_in_and_replay_home_and_rate_work()
	{
		Play.Start("scene10");
		Player.Run(2.1f);
		Assert.Equal(3.645f, Play.Find("home").transform.position.x, 3);
		Assert.Contains("rating", Play.Log(() => Play.Click("rateus")));
		var replay = Play.Get<tk2dButton>("replay");
		Play.Click("replay");
		Assert.False(replay.enabled);
		Assert.Equal("scene1", Application.loadedLevelName);

		// Reloads scene10 directly, without Play.Start, to try home.
		Player.Load("scene10");
		Player.Run(2.1f);
		var home = Play.Get<tk2dButton>("home");
		Play.Click("home");
		Assert.False(home.enabled);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}
}
