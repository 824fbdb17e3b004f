// Stand-in for the Unity engine (UnityEngine): the built-in components that the game's scripts ask for.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// An orthographic camera over a fixed screen of 1200 x 800 pixels, 80 pixels to a world unit.
	public class Camera : Behaviour
	{
		/// <summary>
		/// The screen size and scale are fixed here, while in Unity they come from the device
		/// screen and the camera's orthographicSize.
		/// </summary>
		const float HalfWidth = 600, HalfHeight = 400, Pixels = 80;
		public float aspect = HalfWidth / HalfHeight;

		public static Camera main
		{
			get { return GameObject.all.FirstOrDefault(g => g.tag == "MainCamera" && g.Active && g.GetComponent<Camera>() != null && g.GetComponent<Camera>().enabled)?.GetComponent<Camera>(); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return transform.position + new Vector3((p.x - HalfWidth) / Pixels, (p.y - HalfHeight) / Pixels, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			var d = w - transform.position;
			return new Vector3(d.x * Pixels + HalfWidth, d.y * Pixels + HalfHeight, d.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop is called, whereas a Unity source stops by itself when
		/// its clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out var v) ? v : new Vector2(0, 0); }
		public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material sharedMaterial = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal Vector3 Half { get { var s = transform.localScale; return new Vector3(System.Math.Abs(size.x * s.x) / 2, System.Math.Abs(size.y * s.y) / 2); } }

		// Whether a box of the given half size at p overlaps this one (in x and y).
		internal bool Overlaps(Vector3 p, Vector3 half)
		{
			var c = transform.position;
			// Only x and y are tested here, and rotation and the collider's center are ignored,
			// unlike Unity's 3D physics.
			return System.Math.Abs(p.x - c.x) <= Half.x + half.x && System.Math.Abs(p.y - c.y) <= Half.y + half.y;
		}
	}

	public class Animator : Behaviour
	{
		public string state { get; private set; }
		public void Play(string stateName) { state = stateName; }
		public void Rebind() { state = null; }
	}
}
