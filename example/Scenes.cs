// The host's part, in place of Unity's scene files: builds each scene's objects that the game's scripts find by name or take
// as fields, with the components that they ask for and the game's scripts where the scene would attach them.
using UnityEngine;

public static class Scenes
{
	public static void Build(string name)
	{
		switch (name)
		{
			case "mainmenu": MainMenu(); break;
			case "scene": Intro(); break;
			case "scene1": LevelSelect(); break;
			case "scene4": Level3(); break;
			case "scene10": EndScreen(); break;
		}
	}

	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	static GameObject With<T>(this GameObject g) where T : Component
	{
		g.AddComponent<T>();
		return g;
	}

	static GameObject MainCamera(float x = 0, float y = 0)
	{
		var g = Make("Main Camera").With<Camera>();
		g.transform.position = new Vector3(x, y, -10);
		g.tag = "MainCamera";
		return g;
	}

	static GameObject Button(string name, float x, float y, GameObject target, string message, bool enabled = false, object argument = null)
	{
		var g = Make(name, x, y).With<tk2dSprite>().With<BoxCollider>();
		var button = g.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.messageArgument = argument;
		button.enabled = enabled;
		return g;
	}

	static GameObject Sized(this GameObject g, float width, float height, bool enabled = true)
	{
		var box = g.GetComponent<BoxCollider>() ?? g.AddComponent<BoxCollider>();
		box.size = new Vector3(width, height, 1);
		box.enabled = enabled;
		return g;
	}

	// The sounds and particles of a reward: greetN, taskN and prN.
	static void Rewards(int count = 9)
	{
		for (int n = 1; n <= count; n++)
		{
			Make("greet" + n).With<AudioSource>();
			Make("task" + n).With<AudioSource>();
			Make("pr" + n).With<ParticleSystem>();
		}
	}

	// The hint arrow, the Next button that the level's object answers, and the rewards.
	static void Hints(GameObject level)
	{
		Make("Arrow1").With<tk2dSprite>();
		Button("next", 6, 3, level, "nxt_btn");
		Rewards();
	}

	static void MainMenu()
	{
		MainCamera();
		Make("music").With<AudioSource>().With<BgSoundController>();
		var menu = Make("mainmenu").With<mainmenu>();
		Make("txt", -1.27f, 7).With<tk2dSprite>();
		Button("play", 0, -1.5f, menu, "loadscene");
		Button("rate", 3, -1.5f, menu, "rate_us");
		Button("moreGame", -3, -1.5f, menu, "moregame_us", true);
		var dialogue = Make("dialoge", 10.6f, 0).With<tk2dSprite>();
		Button("Yes", 9.6f, -1, menu, "Yess", true).transform.parent = dialogue.transform;
		Button("No", 11.6f, -1, menu, "Noo", true).transform.parent = dialogue.transform;
	}

	static void Intro()
	{
		MainCamera();
		for (int i = 0; i < 4; i++) Make("txt" + i, 0, 2 - i).With<tk2dSprite>();
		Make("snf").With<AudioSource>();
		Make("scene").With<scene>();
	}

	// Level n's button tn sends step1(n); the others wait off screen to the right, each with its lock ln.
	static void LevelSelect()
	{
		MainCamera();
		var select = Make("scene1");
		Button("right", 6, -0.57f, select, "right_btn");
		Button("left", -6, -0.57f, select, "left_btn");
		Button("t1", 0, -0.57f, select, "step1", true, 1);
		for (int n = 2; n <= 7; n++) Make("l" + n, 8.16f, -0.57f, Button("t" + n, 8.16f, -0.57f, select, "step1", true, n)).With<tk2dSprite>();
		var levels = select.AddComponent<scene1>();
		levels.fill = Make("fill", 0, -3).With<tk2dClippedSprite>();
		levels.bad = Make("bad").With<tk2dSprite>();
		levels.bad.SetActive(false);
	}

	static void EndScreen()
	{
		MainCamera();
		var end = Make("scene10").With<scene10>();
		Button("replay", 10, -0.774f, end, "ree");
		Button("rateus", 10, -2.27f, end, "rate");
		Button("home", 10, 0.76f, end, "ho");
	}

	// Level 3: hoe, bucket and cement wait off screen to the right, the barrels below them, the truck off screen to the left.
	static void Level3()
	{
		MainCamera();
		var go = Make("scene4");
		Hints(go);
		Button("rots", -0.62f, 0, go, "btn").With<tk2dSpriteAnimator>().Sized(2, 2);
		Make("mixture").With<ParticleSystem>();
		Make("Concrete").With<AudioSource>();
		Make("bus").With<AudioSource>();
		var level = go.AddComponent<scene4>();
		level.hoe = Make("hoe", 10, 0.58f).Sized(1, 1, false).With<colider4>();
		level.bucket = Make("bucket", 10, 0.58f).Sized(1, 1, false).With<colider4>();
		level.cement = Make("cement", 10, 0.58f).Sized(1, 1, false).With<colider4>();
		level.truck = Make("truck", -12, -2.344f).Sized(3.4f, 1.2f);
		level.tire1 = Make("tire1", -13, -2.9f, level.truck);
		level.tire2 = Make("tire2", -11, -2.9f, level.truck);
		level.barrels.Add(null);
		for (int n = 1; n <= 4; n++) level.barrels.Add(Make("barrel" + n, 10, -2.67f).With<SpriteRenderer>().Sized(1, 1).With<colider4>());
	}
}
