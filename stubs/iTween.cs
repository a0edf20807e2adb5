// Stand-in for iTween, written from the calls in src/: each tween is a component on its object that
// moves, turns (z, local) or scales it over the frames, then sends its oncomplete message.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutElastic, easeOutBounce, easeInOutBounce, easeOutBack, easeInOutBack }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool paused, begun;
	int frames;
	Vector3 from, to;

	/// <summary>Keys are matched without regard to case.</summary>
	public static Hashtable Hash (params object[] pairs) {
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < pairs.Length; i += 2) hash[pairs[i]] = pairs[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void Pause (GameObject target) { foreach (var t in Tweens(target)) t.paused = true; }
	public static void Resume (GameObject target) { foreach (var t in Tweens(target)) t.paused = false; }
	public static void Stop (GameObject target) { foreach (var t in Tweens(target)) Destroy(t); }

	static iTween[] Tweens (GameObject target) { return target.components.OfType<iTween>().ToArray(); }

	/// <summary>A new tween replaces the one of the same kind that the object had.</summary>
	static void Launch (GameObject target, string kind, Hashtable args) {
		foreach (var t in Tweens(target)) if (t.kind == kind) Destroy(t);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Get (string key, float otherwise) { return Convert.ToSingle(args[key] ?? otherwise); }
	int Frames (string key, float otherwise) { return (int)Math.Round(Get(key, otherwise) / Engine.Step); }

	Vector3 Value {
		get {
			if (kind == "scale") return transform.localScale;
			// Turns always use local angles whatever islocal says, unlike iTween, which turns in
			// world angles unless islocal is true.
			if (kind == "rotate") return transform.localRotation.eulerAngles;
			return args["islocal"] is true ? transform.localPosition : transform.position;
		}
		set {
			if (kind == "scale") transform.localScale = value;
			else if (kind == "rotate") transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
			else if (args["islocal"] is true) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update () {
		if (paused) return;
		int delay = Frames("delay", 0f), time = Math.Max(1, Frames("time", 1f));
		if (++frames <= delay) return;
		if (!begun) {
			begun = true;
			from = Value;
			to = new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
		}
		float t = Math.Min(1f, (frames - delay) / (float)time);
		Value = Vector3.Lerp(from, to, Ease(args["easetype"] is EaseType e ? e : EaseType.linear, t));
		if (t < 1f) return;
		if (args["looptype"] is LoopType loop && loop != LoopType.none) {
			frames = delay;
			if (loop == LoopType.pingPong) (from, to) = (to, from);
			return;
		}
		Destroy(this);
		var message = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(message)) (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
	}

	static float Ease (EaseType type, float t) {
		switch (type) {
		case EaseType.easeOutElastic: return t >= 1f ? 1f : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
		case EaseType.easeOutBounce: return Bounce(t);
		case EaseType.easeInOutBounce: return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : (1f + Bounce(2f * t - 1f)) / 2f;
		case EaseType.easeOutBack: t -= 1f; return t * t * (2.70158f * t + 1.70158f) + 1f;
		case EaseType.easeInOutBack:
			const float s = 2.5949095f;
			t *= 2f;
			if (t < 1f) return t * t * ((s + 1f) * t - s) / 2f;
			t -= 2f;
			return (t * t * ((s + 1f) * t + s) + 2f) / 2f;
		default: return t;
		}
	}

	static float Bounce (float t) {
		if (t < 1f / 2.75f) return 7.5625f * t * t;
		if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
