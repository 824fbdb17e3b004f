using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as a user would, through the host's scenes: the engine's state is shared, so each test starts afresh.
static class Play
{
	public static void Start(string scene)
	{
		Player.Reset();
		Player.Builder = Scenes.Build;
		Player.Load(scene);
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	public static bool On(string button) { return Get<tk2dButton>(button).enabled; }
	// The first of the objects that has the drag script T, that is, that can be dragged now.
	public static string Offered<T>(params string[] names) where T : Component { return names.FirstOrDefault(n => Find(n)?.GetComponent<T>() != null); }

	public static void Click(string name) { Player.Click(Find(name).transform.position); }

	// Presses the object, moves the mouse to the point over a few frames, and lets go.
	public static void Drag(string name, Vector3 to)
	{
		var from = Find(name).transform.position;
		Player.Press(from);
		for (int i = 1; i <= 10; i++) Player.Move(from + (to - from) * (i / 10f));
		Player.Release();
	}

	// Plays on as a user would until Next is offered: clicks each button offered, drags each object that can be dragged onto its target.
	public static void Through(string[] buttons, Func<string> dragged, Func<string, string> target)
	{
		for (int moves = 0; moves < 200 && Player.RunUntil(() => On("next") || buttons.Any(On) || dragged() != null, 30) && !On("next"); moves++)
		{
			Player.Frame();
			var button = buttons.FirstOrDefault(On);
			if (button != null) Click(button);
			else Drag(dragged(), Find(target(dragged())).transform.position);
		}
		Assert.True(On("next"));
	}

	// Presses Next: the level's save (where it has one) is 1 and the next scene loads.
	public static void Next(string scene, string save = null)
	{
		Click("next");
		if (save != null) Assert.Equal(1, PlayerPrefs.GetInt(save));
		Assert.Equal(scene, Application.loadedLevelName);
	}

	public static string Log(Action play)
	{
		var log = new StringWriter();
		var console = Console.Out;
		Console.SetOut(log);
		try { play(); } finally { Console.SetOut(console); }
		return log.ToString();
	}
}
