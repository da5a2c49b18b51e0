// Stand-in for iTween, written from the scripts' calls: each tween is a component on its target
// that moves, scales or turns it toward the x, y, z given, a step each frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutElastic, easeOutBounce }
	public enum LoopType { loop, pingPong }

	string type;
	Hashtable args;
	Vector3 from, to;
	float delay, time, elapsed;
	bool started, reverse;

	// Keys are kept in lower case, so they are read regardless of case.
	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i].ToString().ToLower()] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch(target, "rotate", args); }

	// Ends every tween on the object, with no oncomplete.
	public static void Stop (GameObject target) {
		foreach (iTween tween in target.GetComponents<iTween>()) Destroy(tween);
	}

	static void Launch (GameObject target, string type, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.args = args;
		tween.delay = tween.Read("delay", 0);
	}

	float Read (string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value {
		get { return type == "move" ? transform.position : type == "scale" ? transform.localScale : transform.eulerAngles; }
		set {
			if (type == "move") transform.position = value;
			else if (type == "scale") transform.localScale = value;
			else transform.eulerAngles = value;
		}
	}

	void Update () {
		delay -= Time.deltaTime;
		if (delay > 0) return;
		if (!started) {
			// An axis not given keeps its value; "speed" sets the time from the distance.
			started = true;
			from = Value;
			to = new Vector3(Read("x", from.x), Read("y", from.y), Read("z", from.z));
			time = args.ContainsKey("speed") ? (to - from).magnitude / Read("speed", 1) : Read("time", 1);
		}
		elapsed += Time.deltaTime;
		float percent = time > 0 ? Math.Min(elapsed / time, 1) : 1;
		Value = from + (to - from) * Ease(reverse ? 1 - percent : percent);
		if (percent < 1) return;
		if (args["looptype"] is LoopType) {
			elapsed = 0;
			if ((LoopType)args["looptype"] == LoopType.pingPong) reverse = !reverse;
			return;
		}
		Destroy(this);
		string oncomplete = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(oncomplete)) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(oncomplete);
	}

	float Ease (float t) {
		object ease = args["easetype"];
		if (Equals(ease, EaseType.easeOutElastic)) {
			return t == 0 || t == 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
		}
		if (Equals(ease, EaseType.easeOutBounce)) {
			if (t < 1 / 2.75f) return 7.5625f * t * t;
			if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
			if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
			t -= 2.625f / 2.75f;
			return 7.5625f * t * t + 0.984375f;
		}
		return t;
	}
}
