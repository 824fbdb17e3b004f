/*
 * Drives the main menu. Once the title has dropped the buttons turn on, and Rate logs a rating.
 * Escape turns them off and brings the quit dialogue to x 0; No turns them back on and sends it to
 * x 10.6. Play loads "scene", and Yes in the dialogue sets Player.quit.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void Title_drops_in_then_the_buttons_work_and_Escape_opens_the_quit_dialogue()
	{
		Play.Start("mainmenu");
		Assert.False(Play.On("play"));
		Assert.True(Player.RunUntil(() => Play.On("play") && Play.On("rate"), 1.5f));
		Assert.Equal(1.36f, Play.Find("txt").transform.position.y, 3);
		Assert.Contains("rating", Play.Log(() => Play.Click("rate")));

		Player.KeyUp(KeyCode.Escape);
		Assert.False(Play.On("play") || Play.On("rate") || Play.On("moreGame"));
		Player.Run(1.5f);
		Assert.Equal(0, Play.Find("dialoge").transform.position.x, 3);
		Play.Click("No");
		Assert.True(Play.On("play") && Play.On("rate") && Play.On("moreGame"));
		Player.Run(1.5f);
		Assert.Equal(10.6f, Play.Find("dialoge").transform.position.x, 3);

		Play.Click("play");
		Assert.Equal("scene", Application.loadedLevelName);
	}

	[Fact]
	public void Yes_in_the_quit_dialogue_quits()
	{
		Play.Start("mainmenu");
		Player.KeyUp(KeyCode.Escape);
		Player.Run(1.5f);
		Assert.False(Player.quit);
		Play.Click("Yes");
		Assert.True(Player.quit);
	}
}
