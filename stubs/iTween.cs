// Stands in for the iTween animation kit: Hash, MoveTo and FadeTo with the keys that the scripts pass.
// The tween is a component on the object, in scaled time; a key it does not know is ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	bool move, running;
	float elapsed, fromAlpha, toAlpha;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args) {
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, true); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, false); }
	static void Launch(GameObject target, Hashtable args, bool move) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.move = move;
	}

	float Get(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	void Update() {
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0), time = Get("time", 1);
		if (elapsed < delay) return;
		if (!running) Begin();
		float t = time > 0 ? Mathf.Clamp01((elapsed - delay) / time) : 1;
		float e = Ease(args["easetype"] as string, t);
		if (move) transform.position = from + (to - from) * e;
		else Alpha = fromAlpha + (toAlpha - fromAlpha) * e;
		if (t >= 1) {
			enabled = false;
			Destroy(this);
		}
	}

	// A tween that begins replaces the one of its kind still running on the object.
	void Begin() {
		running = true;
		foreach (iTween other in GetComponents<iTween>())
			if (other != this && other.move == move && other.running) {
				other.enabled = false;
				Destroy(other);
			}
		from = transform.position;
		to = new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
		fromAlpha = Alpha;
		toAlpha = Get("alpha", fromAlpha);
	}

	// The alpha of the GUITexture's colour, or else of the renderer's material.
	float Alpha {
		get { return guiTexture ? guiTexture.color.a : renderer ? renderer.material.color.a : 1; }
		set {
			if (guiTexture) guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, value);
			else if (renderer) renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, value);
		}
	}

	static float Ease(string type, float t) {
		if (t >= 1) return 1;
		switch (type) {
			case "easeInQuad":
				return t * t;
			case "easeOutElastic":
				return t <= 0 ? 0 : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
			default:
				return (float)(1 - Math.Pow(2, -10 * t));
		}
	}
}
