// Small working replacement for the iTween tween library, written from the calls the game's
// scripts make. A tween is a component on the object it moves, so it runs over game time and pauses
// while the object is inactive. Keys are case-insensitive; numbers may be int, float or double.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutBounce, easeOutBack, easeInOutBack, spring }
	public enum LoopType { loop, pingPong }

	string kind, method, key;
	Hashtable args;
	float time, delay, elapsed;
	bool local, begun, backwards, stopped;
	EaseType ease;
	LoopType? loop;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args) {
		var table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) table [args [i]] = args [i + 1];
		return table;
	}

	/// <summary>
	/// x, y, z or position; islocal moves the local position instead of the world one.
	/// </summary>
	public static void MoveTo (GameObject target, Hashtable args) {
		Launch (target, "move", "to", args);
	}

	/// <summary>
	/// x, y, z or scale.
	/// </summary>
	public static void ScaleTo (GameObject target, Hashtable args) {
		Launch (target, "scale", "to", args);
	}

	/// <summary>
	/// Turns to the angles given, in degrees.
	/// </summary>
	public static void RotateTo (GameObject target, Hashtable args) {
		Launch (target, "rotate", "to", args);
	}

	/// <summary>
	/// Turns by the angles given, in degrees.
	/// </summary>
	public static void RotateBy (GameObject target, Hashtable args) {
		Launch (target, "rotate", "by", args);
	}

	/// <summary>
	/// Shakes the rotation by up to amount degrees, dying down to where it started.
	/// </summary>
	public static void ShakeRotation (GameObject target, Hashtable args) {
		Launch (target, "shake", "by", args);
	}

	/// <summary>
	/// Called every frame: moves the object deltaTime / time of the way left to its target, so it
	/// closes in and never overshoots.
	/// </summary>
	public static void MoveUpdate (GameObject target, Hashtable args) {
		args = Lower (args);
		bool local = args ["islocal"] is bool b && b;
		var t = target.transform;
		var now = local ? t.localPosition : t.position;
		var next = now + (Axes (args, now, "position") - now) * Math.Min (1, Engine.deltaTime / (Number (args, "time") ?? 1));
		if (local) t.localPosition = next;
		else t.position = next;
	}

	public static void Stop (GameObject target) {
		foreach (var tween in Running (target)) tween.Halt ();
	}

	static iTween[] Running (GameObject target) {
		return target.components.OfType<iTween> ().Where (t => !t.stopped).ToArray ();
	}

	/// <summary>
	/// A new tween of a kind replaces the running one of that kind on the object when its delay
	/// is over, unless their arguments are the same: then the running one goes on.
	/// </summary>
	static void Launch (GameObject target, string kind, string method, Hashtable raw) {
		var args = Lower (raw);
		string key = method + ":" + string.Join (";", args.Keys.Cast<string> ().OrderBy (k => k).Select (k => k + "=" + Describe (args [k])));
		if (Running (target).Any (t => t.kind == kind && t.key == key)) return;
		var tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.method = method;
		tween.key = key;
		tween.args = args;
		tween.time = Number (args, "time") ?? 1;
		tween.delay = Number (args, "delay") ?? 0;
		tween.local = args ["islocal"] is bool local && local;
		tween.ease = args ["easetype"] is EaseType ease ? ease : EaseType.linear;
		tween.loop = args ["looptype"] as LoopType?;
	}

	void Halt () {
		stopped = true;
		Destroy (this);
	}

	void Update () {
		if (stopped) return;
		elapsed += Engine.deltaTime;
		if (elapsed < delay) return;
		if (!begun) Begin ();
		float t = time <= 0 ? 1 : Math.Min (1, (elapsed - delay) / time);
		Apply (backwards ? 1 - t : t);
		if (t < 1) return;
		if (loop == null) {
			Halt ();
			if (args ["oncomplete"] is string message) (args ["oncompletetarget"] as GameObject ?? gameObject).SendMessage (message);
			return;
		}
		elapsed = delay;
		if (loop == LoopType.pingPong) backwards = !backwards;
	}

	/// <summary>
	/// Takes the starting values when the delay is over; speed sets time from the distance.
	/// </summary>
	void Begin () {
		foreach (var running in Running (gameObject).Where (t => t.kind == kind && t.begun)) running.Halt ();
		begun = true;
		from = Current ();
		if (kind == "shake") to = Axes (args, new Vector3 (0, 0, 0), "amount");
		else if (method == "by") to = from + Axes (args, new Vector3 (0, 0, 0), "amount");
		else to = Axes (args, from, kind == "move" ? "position" : "scale");
		float? speed = Number (args, "speed");
		if (speed != null) time = (to - from).magnitude / speed.Value;
	}

	Vector3 Current () {
		if (kind == "move") return local ? transform.localPosition : transform.position;
		return kind == "scale" ? transform.localScale : transform.localEulerAngles;
	}

	void Apply (float t) {
		Vector3 value;
		if (kind == "shake") value = from + to * ((1 - t) * (float)Math.Sin (t * 60));
		else value = from + (to - from) * Ease (t);
		if (kind == "move" && local) transform.localPosition = value;
		else if (kind == "move") transform.position = value;
		else if (kind == "scale") transform.localScale = value;
		else transform.localEulerAngles = value;
	}

	float Ease (float t) {
		switch (ease) {
		case EaseType.easeOutBounce:
			if (t < 1 / 2.75f) return 7.5625f * t * t;
			if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
			if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
			return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
		case EaseType.easeOutBack:
			t -= 1;
			return t * t * (2.70158f * t + 1.70158f) + 1;
		case EaseType.easeInOutBack:
			const float s = 1.70158f * 1.525f;
			t *= 2;
			if (t < 1) return 0.5f * t * t * ((s + 1) * t - s);
			t -= 2;
			return 0.5f * (t * t * ((s + 1) * t + s) + 2);
		case EaseType.spring:
			return 1 - (float)(Math.Cos (t * Math.PI * 4.5) * Math.Exp (-6 * t));
		default:
			return t;
		}
	}

	static Hashtable Lower (Hashtable args) {
		var lower = new Hashtable ();
		foreach (DictionaryEntry entry in args) lower [entry.Key.ToString ().ToLowerInvariant ()] = entry.Value;
		return lower;
	}

	static float? Number (Hashtable args, string key) {
		return args [key] == null ? (float?)null : Convert.ToSingle (args [key], CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The vector under whole, with x, y and z put in where given; an axis not given keeps its
	/// value in start.
	/// </summary>
	static Vector3 Axes (Hashtable args, Vector3 start, string whole) {
		var v = args [whole] is Vector3 given ? given : start;
		v.x = Number (args, "x") ?? v.x;
		v.y = Number (args, "y") ?? v.y;
		v.z = Number (args, "z") ?? v.z;
		return v;
	}

	static string Describe (object value) {
		if (value is Vector3 v) return v.x + "," + v.y + "," + v.z;
		if (value is IConvertible && !(value is string) && !(value is Enum) && !(value is bool)) return Convert.ToSingle (value, CultureInfo.InvariantCulture).ToString ("R", CultureInfo.InvariantCulture);
		if (value is GameObject go) return "#" + go.id;
		return value?.ToString ();
	}
}
