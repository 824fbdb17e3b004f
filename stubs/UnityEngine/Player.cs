// Stand-in for the Unity engine (UnityEngine): the player loop that the host drives, with time, input, level loading and saves.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return 1 / 60f; } }
	}

	public static class Input
	{
		internal static KeyCode? up;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyUp(KeyCode key) { return up == key; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) { Player.next = name; }
		public static void Quit() { Player.quit = true; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out var v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	// The host's side of the engine: it loads scenes through Builder, steps frames and plays the mouse and keys.
	public static class Player
	{
		public static Action<string> Builder = name => { };
		public static bool quit;
		internal static bool loading;
		internal static string next;
		internal static readonly List<Object> destroys = new List<Object>();
		static readonly List<(MonoBehaviour owner, float at, Action run)> timers = new List<(MonoBehaviour, float, Action)>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static GameObject pressed;
		static bool down, released;

		internal static void Later(MonoBehaviour owner, float delay, Action run) { timers.Add((owner, Time.time + delay, run)); }

		// Destroys all but the DontDestroyOnLoad objects, builds the scene, then wakes what it built.
		public static void Load(string name)
		{
			foreach (var g in GameObject.all.ToArray()) if (!g.keep && g.transform.parent == null) Kill(g);
			Application.loadedLevelName = name;
			int first = GameObject.all.Count;
			loading = true;
			try { Builder(name); } finally { loading = false; }
			foreach (var g in GameObject.all.Skip(first).ToArray()) foreach (var c in g.components.ToArray()) c.Wake();
		}

		// A fresh start: no objects, saves, time or input left from a run before.
		public static void Reset()
		{
			foreach (var g in GameObject.all.ToArray()) if (g.transform.parent == null) Kill(g);
			PlayerPrefs.DeleteAll();
			timers.Clear();
			destroys.Clear();
			Time.time = 0;
			quit = false;
			next = null;
			pressed = null;
		}

		static void Kill(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				for (var t = g.transform; t.childCount > 0;) Kill(t.GetChild(0).gameObject);
				g.transform.parent = null;
				foreach (var c in g.components.ToArray()) Kill(c);
				GameObject.all.Remove(g);
			}
			else if (o is Component c)
			{
				c.Disable();
				c.gameObject.components.Remove(c);
			}
			o.destroyed = true;
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return GameObject.all.Where(g => g.Active).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled && b.awoken).ToArray();
		}

		// One frame of 1/60 s: mouse, triggers, Start and Update, Invoke and coroutines, tweens, then destroys and level loads.
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			Mouse();
			Triggers();
			foreach (var b in Behaviours()) if (!b.started && !b.destroyed) { b.started = true; b.Call("Start"); }
			foreach (var b in Behaviours()) if (b.started && !b.destroyed) b.Call("Update");
			foreach (var t in timers.ToArray())
				if (t.at <= Time.time + 1e-4f)
				{
					timers.Remove(t);
					if (t.owner != null) t.run();
				}
			DG.Tweening.Tweener.Step(Time.deltaTime);
			foreach (var o in destroys.ToArray()) Kill(o);
			destroys.Clear();
			Input.up = null;
			if (next != null)
			{
				var name = next;
				next = null;
				Load(name);
			}
		}

		public static void Run(float seconds)
		{
			for (float end = Time.time + seconds; Time.time < end && !quit;) Frame();
		}

		// Runs frames until done() holds or the seconds have passed; tells whether it holds.
		public static bool RunUntil(Func<bool> done, float seconds)
		{
			for (float end = Time.time + seconds; !done() && Time.time < end && !quit;) Frame();
			return done();
		}

		static void Point(Vector3 world) { Input.mousePosition = Camera.main.WorldToScreenPoint(world); }

		public static void Press(Vector3 world) { Point(world); down = true; Frame(); }
		public static void Move(Vector3 world) { Point(world); Frame(); }
		public static void Release() { released = true; Frame(); }
		public static void Click(Vector3 world) { Press(world); Release(); }
		public static void KeyUp(KeyCode key) { Input.up = key; Frame(); }

		static void Mouse()
		{
			if (down)
			{
				down = false;
				var p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				pressed = Boxes().Where(c => c.Overlaps(p, new Vector3(0, 0, 0)))
					.OrderBy(c => c.GetComponent<Renderer>()?.sortingOrder ?? 0).LastOrDefault()?.gameObject;
				pressed?.SendMessage("OnMouseDown");
			}
			else if (released)
			{
				released = false;
				var p = pressed;
				pressed = null;
				if (p != null) p.SendMessage("OnMouseUp");
			}
			else if (pressed != null) pressed.SendMessage("OnMouseDrag");
		}

		// The enabled box colliders of the active objects: what the mouse and the triggers can touch.
		static List<BoxCollider> Boxes()
		{
			return GameObject.all.Where(g => g.Active).SelectMany(g => g.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
		}

		static bool Handles(BoxCollider c)
		{
			return c.gameObject.components.OfType<MonoBehaviour>().Any(b => MonoBehaviour.Method(b.GetType(), "OnTriggerEnter") != null || MonoBehaviour.Method(b.GetType(), "OnTriggerStay") != null);
		}

		// Overlapping boxes get OnTriggerEnter on the first frame and OnTriggerStay after, both sides; only pairs with a side that handles them.
		static void Triggers()
		{
			var boxes = Boxes();
			var handles = boxes.Select(Handles).ToList();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					if (!(handles[i] || handles[j]) || a.gameObject == b.gameObject || !a.Overlaps(b.transform.position, b.Half)) continue;
					now.Add((a, b));
					var message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
					a.gameObject.SendMessage(message, b);
					b.gameObject.SendMessage(message, a);
				}
			touching = now;
		}
	}
}
