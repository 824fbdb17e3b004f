// Stand-in for DOTween (namespace DG.Tweening): position, scale and rotation tweens of a Transform, run by the engine stand-in's frames.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	/// <summary>
	/// There are only four eases here, while DOTween's Ease has many more.
	/// </summary>
	public enum Ease { OutQuad, Linear, OutBounce, OutElastic }

	/// <summary>
	/// DOTween's LoopType also has Yoyo, which this stub lacks.
	/// </summary>
	public enum LoopType { Restart, Incremental }

	public enum RotateMode { Fast, LocalAxisAdd, WorldAxisAdd }

	public class Tweener
	{
		static readonly List<Tweener> running = new List<Tweener>();
		internal readonly Transform target;
		readonly Func<Vector3> get;
		readonly Action<Vector3> set;
		readonly Func<Vector3, Vector3> end;
		readonly float duration;
		internal float delay, elapsed;
		internal bool started, paused;
		internal Ease ease = Ease.OutQuad;
		internal int loops = 1, loop;
		internal LoopType loopType;
		internal TweenCallback onComplete;
		Vector3 from, to;

		internal Tweener(Transform target, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end, float duration)
		{
			this.target = target;
			this.get = get;
			this.set = set;
			this.end = end;
			this.duration = duration;
			running.Add(this);
		}

		internal static IEnumerable<Tweener> Of(Transform target) { return running.Where(t => t.target == target); }

		internal void Rewind(bool includeDelay)
		{
			if (started) set(from);
			elapsed = includeDelay ? 0 : delay;
			loop = 0;
			paused = false;
		}

		float Eased(float t)
		{
			switch (ease)
			{
				case Ease.Linear: return t;
				case Ease.OutBounce: return Easing.OutBounce(t);
				case Ease.OutElastic: return Easing.OutElastic(t);
				default: return Easing.OutQuad(t);
			}
		}

		// Takes its start value when it starts, ends exactly on its end value, then loops or completes once.
		bool Update(float dt)
		{
			if (target == null) return true;
			if (paused) return false;
			elapsed += dt;
			if (elapsed < delay) return false;
			if (!started)
			{
				started = true;
				from = get();
				to = end(from);
			}
			float t = duration <= 0 ? 1 : Math.Min(1, (elapsed - delay) / duration);
			set(t >= 1 ? to : from + (to - from) * Eased(t));
			if (t < 1) return false;
			if (loops < 0 || ++loop < loops)
			{
				elapsed = delay;
				if (loopType == LoopType.Incremental)
				{
					var step = to - from;
					from = to;
					to = to + step;
				}
				return false;
			}
			onComplete?.Invoke();
			return true;
		}

		internal static void Step(float dt)
		{
			foreach (var t in running.ToArray()) if (t.Update(dt)) running.Remove(t);
		}
	}

	public static class ShortcutExtensions
	{
		/// <summary>
		/// snapping is ignored here. In DOTween, passing true rounds the tweened values to whole
		/// numbers.
		/// </summary>
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return new Tweener(target, () => target.position, v => target.position = v, v => endValue, duration);
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return new Tweener(target, () => target.localScale, v => target.localScale = v, v => endValue, duration);
		}

		static float Nearest(float from, float to) { return from + (((to - from) % 360 + 540) % 360 - 180); }

		// Fast turns the shortest way to the angles; the Add modes turn by them.
		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			// Both Add modes here add the angles to the Euler angles in the same way, whereas in
			// DOTween LocalAxisAdd turns about the object's own axes.
			return new Tweener(target, () => target.eulerAngles, v => target.eulerAngles = v,
				v => mode == RotateMode.Fast ? new Vector3(Nearest(v.x, endValue.x), Nearest(v.y, endValue.y), Nearest(v.z, endValue.z)) : v + endValue, duration);
		}

		public static int DOPause(this Transform target)
		{
			var tweens = Tweener.Of(target).ToList();
			foreach (var t in tweens) t.paused = true;
			return tweens.Count;
		}

		public static int DORestart(this Transform target, bool includeDelay = true)
		{
			var tweens = Tweener.Of(target).ToList();
			foreach (var t in tweens) t.Rewind(includeDelay);
			return tweens.Count;
		}
	}

	public static class TweenSettingsExtensions
	{
		public static Tweener OnComplete(this Tweener t, TweenCallback action) { t.onComplete = action; return t; }
		public static Tweener SetEase(this Tweener t, Ease ease) { t.ease = ease; return t; }
		public static Tweener SetDelay(this Tweener t, float delay) { t.delay = delay; return t; }
		public static Tweener SetLoops(this Tweener t, int loops, LoopType loopType = LoopType.Restart) { t.loops = loops; t.loopType = loopType; return t; }
	}
}
