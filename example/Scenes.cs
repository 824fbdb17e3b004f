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
			case "scene5": Level4Walls(); break;
			case "scene6": Level4Finish(); break;
			case "scene7": Placing<scene7>("scene7", 11); break;
			case "scene8":
				Placing<scene8>("scene8", 12);
				Make("brush", -10, -2.45f).With<colider8>();
				Make("paint", -6, -2.45f).Faded().Sized(1, 1);
				break;
			case "scene9": Placing<scene9>("scene9", 5); break;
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

	static GameObject MainCamera()
	{
		var g = Make("Main Camera").With<Camera>();
		g.transform.position = new Vector3(0, 0, -10);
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

	static GameObject Faded(this GameObject g)
	{
		g.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		return g;
	}

	// The trowel: showel, the button that fills it, and showelP, the filled trowel that is dragged, with the level's trigger script T.
	static void Trowel<T>(GameObject level) where T : Component
	{
		Button("showel", -1, -6, level, "btn2").With<Animator>().Sized(1, 1, false);
		var trowel = Make("showelP", -10, -10).Sized(1, 1, false).With<T>();
		var cement = Make("showelP0", -10, -10, trowel).With<Animator>().With<tk2dSprite>();
		Make("cement", -10, -10, cement).With<SpriteRenderer>();
	}

	// A piece that is placed on its outline nameNa: it waits at the start, its outline where it goes, hidden until pressed.
	static void Outlined(string name, Vector3 start, Vector3 outline)
	{
		Make(name, start.x, start.y).With<SpriteRenderer>();
		Make(name + "a", outline.x, outline.y).Faded();
	}

	// The sounds and particles of a reward: greetN, taskN and prN.
	static void Rewards()
	{
		for (int n = 1; n <= 9; n++)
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

	// Level 4, walls: the counter runs 1-46 over the layers of cement and the walls between them.
	static void Level4Walls()
	{
		var camera = MainCamera();
		var go = Make("scene5");
		Hints(go);
		Make("Arrow").With<tk2dSprite>();
		Make("click").With<AudioSource>();
		Button("rots", -8.78f, -2.6f, go, "btn").With<tk2dSpriteAnimator>();
		Make("base");
		Make("mixture").With<ParticleSystem>();
		Make("Concrete").With<AudioSource>();
		Make("bus").With<AudioSource>();
		Trowel<colider5>(go);
		var level = go.AddComponent<scene5>();
		level.cam = camera;
		level.truck = Make("truck", -4, -3.08f);
		level.tire1 = Make("tire1", -5, -3.5f, level.truck);
		level.tire2 = Make("tire2", -3, -3.5f, level.truck);
		level.bowl = Make("bowl", -8.64f, -10).Sized(1, 1, false);
		Make("cement", -8.64f, -10, level.bowl);
		level.barel = Make("barel", -2, -10).Sized(1, 1, false).With<colider5>();
		Make("pour", -2, -10, level.barel).With<ParticleSystem>();
		level.barel2 = Make("barel2", 12, 0.62f).Sized(1, 1).With<colider5>();
		Make("pour2", 12, 0.62f, level.barel2).With<ParticleSystem>();
		level.innerlayer = Make("innerlayer");
		level.bg2 = Make("bg2");
		level.bg2.SetActive(false);
		Make("rope", 2.54f, 13.74f);
		Make("rod", 1.32f, 3.87f).Sized(1, 1);
		for (int n = 1; n <= 46; n++)
			if (n <= 23 && n % 2 == 1 || n >= 25 && n <= 28 || n >= 30 && n <= 40 && n % 2 == 0)
			{
				var layer = Make("layer" + n, n * 0.4f - 9, 5.5f).Faded().Sized(1, 1, false);
				layer.tag = "tag" + (1 + n % 6);
				Make("place" + n, n * 0.4f - 9, 5.5f, layer);
			}
			else Outlined("wall" + n, n == 29 || n >= 42 ? new Vector3(2.54f, 12.74f) : new Vector3(-20, 0), new Vector3(n * 0.4f - 9, -7));
	}

	// Level 4, finish: four layers of cement, the kandi on two, 22 items on their outlines, five pillars painted.
	static void Level4Finish()
	{
		var camera = MainCamera();
		var go = Make("scene6");
		Hints(go);
		Make("click").With<AudioSource>();
		Trowel<colider6>(go);
		var level = go.AddComponent<scene6>();
		level.cam = camera;
		level.bowl = Make("bowl", -6.49f, -10);
		Make("cement", -6.49f, -10, level.bowl);
		level.kandi = Make("kandi", 10, -5.25f).Sized(1, 1, false).With<colider6>();
		level.paint = Make("paint", -3.83f, -10);
		level.brush = Button("brush", -3.83f, -10, go, "btn").Sized(1, 1, false).With<colider6>();
		for (int n = 1; n <= 4; n++) Make("place" + n, n * 2 - 7, 0, Make("layer" + n, n * 2 - 7, 0).Faded().Sized(1, 1, false));
		for (int n = 1; n <= 2; n++) Make("cemented" + n, n * 6 - 9, -2).Sized(1, 1, false);
		for (int n = 1; n <= 22; n++) Outlined("item" + n, new Vector3(-20, 0), new Vector3(n * 0.6f - 8, 3.5f));
		for (int n = 1; n <= 5; n++) Make("pilar" + n, n * 2.5f - 8, 1.5f).Faded().Sized(1, 1, false);
	}

	// Levels 5 and 6: the items wait off screen for their turn to go onto their outlines.
	static void Placing<T>(string name, int items) where T : Component
	{
		MainCamera();
		Hints(Make(name).With<T>());
		Make("Arrow").With<tk2dSprite>();
		Make("click").With<AudioSource>();
		for (int n = 1; n <= items; n++) Outlined("item" + n, new Vector3(-20, 0), new Vector3(n * 1.2f - 7, 2.5f));
	}
}
