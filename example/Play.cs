// The player's side of the start: touches, keys and waits become frames, and the screen is read back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Play {
	public static void Frames(int count) {
		for (int i = 0; i < count; i++) Engine.Frame();
	}
	public static void Wait(float seconds) { Frames((int)Math.Round(seconds * 60)); }

	static void Touch(float x, float y, TouchPhase phase) {
		Input.SetTouch(new Vector2(x, y), phase);
		Engine.Frame();
	}
	// Pressed in one frame, released in the next.
	public static void Tap(float x, float y) {
		Touch(x, y, TouchPhase.Began);
		Touch(x, y, TouchPhase.Ended);
	}
	public static void Drag(float x1, float y1, float x2, float y2) {
		Touch(x1, y1, TouchPhase.Began);
		for (int i = 1; i <= 10; i++) Touch(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10, TouchPhase.Moved);
		Touch(x2, y2, TouchPhase.Ended);
	}
	public static void Hold(float x, float y, float seconds) {
		Touch(x, y, TouchPhase.Began);
		for (int i = 1; i < Math.Round(seconds * 60); i++) Touch(x, y, TouchPhase.Stationary);
		Touch(x, y, TouchPhase.Ended);
	}
	// A finger held at the first point while a second taps the other.
	public static void Tap2(float x1, float y1, float x2, float y2) {
		Touch(x1, y1, TouchPhase.Began);
		foreach (TouchPhase second in new[] { TouchPhase.Began, TouchPhase.Ended }) {
			Input.SetTouch(new Vector2(x1, y1), TouchPhase.Stationary);
			Input.AddTouch(new Vector2(x2, y2), second);
			Engine.Frame();
		}
		Touch(x1, y1, TouchPhase.Ended);
	}
	public static void Key(string name) {
		Input.Press(name);
		Engine.Frame();
	}

	// The scene, the shown GUITextures, GUITexts, guns and lights, the sounds playing, what OnGUI drew,
	// the main camera's view, and the colliders in front of the main camera with the point that taps
	// each and its renderer's texture.
	public static string Screen() {
		var lines = new List<string> { "scene " + Application.loadedLevelName };
		foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy)) {
			if (o.guiTexture && o.guiTexture.enabled)
				lines.Add("texture " + o.name + " " + o.guiTexture.GetScreenRect() + (o.guiTexture.texture && o.guiTexture.texture.name != o.name ? " " + o.guiTexture.texture.name : ""));
			if (o.guiText && o.guiText.enabled)
				lines.Add("text " + o.name + " \"" + o.guiText.text + "\" at " + Point(o.transform.position.x * UnityEngine.Screen.width, o.transform.position.y * UnityEngine.Screen.height));
			if (o.GetComponent<Gun>()) lines.Add("gun " + o.name);
			if (o.GetComponent<Light>()) lines.Add("light " + o.name + " " + o.GetComponent<Light>().intensity.ToString("0.##", CultureInfo.InvariantCulture));
			foreach (AudioSource a in o.GetComponents<AudioSource>().Where(a => a.isPlaying)) lines.Add("sound " + o.name + (a.clip ? " " + a.clip.name : ""));
		}
		lines.AddRange(Engine.drawn);
		Camera view = Camera.main;
		if (view) lines.Add("view " + view.name + " fov " + view.fieldOfView.ToString("0.#", CultureInfo.InvariantCulture));
		if (AudioListener.volume != 1) lines.Add("volume " + AudioListener.volume.ToString(CultureInfo.InvariantCulture));
		if (view)
			foreach (Collider c in Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Collider>())) {
				Vector3 p = view.WorldToScreenPoint(c.transform.TransformPoint(c.center));
				Renderer r = c.GetComponent<Renderer>();
				if (p.z > 0 && p.x >= 0 && p.x < UnityEngine.Screen.width && p.y >= 0 && p.y < UnityEngine.Screen.height) lines.Add("collider " + c.name + " tap " + Point(p.x, p.y) + (r && r.material.mainTexture ? " " + r.material.mainTexture.name : ""));
			}
		return string.Join("\n", lines);
	}
	static string Point(float x, float y) { return x.ToString("0", CultureInfo.InvariantCulture) + " " + y.ToString("0", CultureInfo.InvariantCulture); }

	// One line of input; false for a line it does not know.
	public static bool Do(string line) {
		string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return false;
		float[] n = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		if (n.Any(float.IsNaN) && words[0] != "key") return false;
		switch (words[0] + " " + n.Length) {
			case "tap 2": Tap(n[0], n[1]); return true;
			case "drag 4": Drag(n[0], n[1], n[2], n[3]); return true;
			case "tap2 4": Tap2(n[0], n[1], n[2], n[3]); return true;
			case "hold 3": Hold(n[0], n[1], n[2]); return true;
			case "key 1": Key(words[1]); return true;
			case "wait 1": Wait(n[0]); return true;
		}
		return false;
	}
}
