// Stand-in for iTween: MoveTo, ScaleTo and RotateTo as a component on the GameObject that moves, run by the engine stand-in's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }

	public enum EaseType { easeOutExpo, linear, easeInOutElastic }

	Func<Vector3> get;
	Action<Vector3> set;
	Vector3 from, to;
	float time, elapsed;
	bool back;
	LoopType loopType;
	EaseType easeType;
	string oncomplete;
	GameObject oncompletetarget;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		// An odd trailing argument is dropped here, whereas iTween logs an error and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, () => target.transform.position, v => target.transform.position = v); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, () => target.transform.localScale, v => target.transform.localScale = v); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, () => target.transform.eulerAngles, v => target.transform.eulerAngles = v); }

	static float Get(Hashtable args, string key, float value) { return args.Contains(key) ? Convert.ToSingle(args[key]) : value; }

	// The end takes x, y and z where given; time is given, or the distance over speed, or 1 s.
	static void Launch(GameObject target, Hashtable args, Func<Vector3> get, Action<Vector3> set)
	{
		var tween = target.AddComponent<iTween>();
		tween.get = get;
		tween.set = set;
		tween.from = get();
		// Only x, y and z set the end here; iTween also takes a position, scale or rotation entry.
		tween.to = new Vector3(Get(args, "x", tween.from.x), Get(args, "y", tween.from.y), Get(args, "z", tween.from.z));
		var d = tween.to - tween.from;
		float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		tween.time = args.Contains("time") ? Get(args, "time", 1) : args.Contains("speed") ? distance / Get(args, "speed", 1) : 1;
		// A loop or ease type given as a string throws on this cast; iTween accepts names.
		tween.loopType = args.Contains("loopType") ? (LoopType)args["loopType"] : LoopType.none;
		tween.easeType = args.Contains("easeType") ? (EaseType)args["easeType"] : EaseType.easeOutExpo;
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
	}

	public static void Stop(GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween>())
		{
			tween.get = null;
			Destroy(tween);
		}
	}

	public static void Resume(GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween>()) tween.enabled = true;
	}

	float Eased(float t)
	{
		switch (easeType)
		{
			case EaseType.linear: return t;
			case EaseType.easeInOutElastic: return Easing.InOutElastic(t);
			default: return Easing.OutExpo(t);
		}
	}

	void Update()
	{
		if (get == null) return;
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1 : Math.Min(1, elapsed / time);
		set(from + (to - from) * Eased(back ? 1 - t : t));
		if (t < 1) return;
		if (loopType == LoopType.none)
		{
			get = null;
			Destroy(this);
			if (!string.IsNullOrEmpty(oncomplete)) oncompletetarget.SendMessage(oncomplete);
			return;
		}
		elapsed = 0;
		back = loopType == LoopType.pingPong && !back;
	}
}
