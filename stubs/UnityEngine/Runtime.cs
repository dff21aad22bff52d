// A plain stand-in for the Unity engine: time, input, the screen, the application, the log, saved
// values and resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Screen {
		public static int width = 1280, height = 720;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { Space }

	public struct Touch {
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
		public int fingerId;
	}

	// The host sets the input for one frame at a time: the first touch, which also drives mouse button
	// 0 as on a phone, a second finger beside it, and the keys and buttons pressed.
	public static class Input {
		static Touch[] touch = new Touch[0];
		static Vector2 mouse;
		static readonly HashSet<string> keys = new HashSet<string>();
		public static bool multiTouchEnabled;

		public static void SetTouch(Vector2 position, TouchPhase phase) {
			touch = new[] { new Touch { position = position, deltaPosition = phase == TouchPhase.Began ? Vector2.zero : position - mouse, phase = phase } };
			mouse = position;
		}
		public static void AddTouch(Vector2 position, TouchPhase phase) {
			touch = touch.Concat(new[] { new Touch { position = position, phase = phase, fingerId = touch.Length } }).ToArray();
		}
		public static void Press(string keyOrButton) { keys.Add(keyOrButton); }
		internal static void Clear() {
			touch = new Touch[0];
			keys.Clear();
		}

		public static Vector3 mousePosition { get { return mouse; } }
		public static Touch[] touches { get { return touch.ToArray(); } }
		public static int touchCount { get { return touch.Length; } }
		public static Touch GetTouch(int index) { return touch[index]; }
		static bool Phase(int button, TouchPhase phase) { return button == 0 && touch.Length > 0 && touch[0].phase == phase; }
		public static bool GetMouseButtonDown(int button) { return Phase(button, TouchPhase.Began); }
		public static bool GetMouseButtonUp(int button) { return Phase(button, TouchPhase.Ended); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key.ToString()); }
		public static bool GetButtonDown(string buttonName) { return keys.Contains(buttonName); }
		public static bool GetButton(string buttonName) { return keys.Contains(buttonName); }
	}

	public static class Application {
		public static int loadedLevel, targetFrameRate;
		public static string loadedLevelName;
		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) { Engine.LoadLevel(index); }
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Debug {
		public static void Log(object message) { Engine.log(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Engine.log("Error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest) { Log("DrawRay " + start + " " + dir); }
	}

	// Kept in a file when the host names one, so that what the game saved is there at the next start.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();
		static string file;

		public static string path {
			get { return file; }
			set {
				file = value;
				saved.Clear();
				if (file == null || !File.Exists(file)) return;
				foreach (string[] f in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(f => f.Length == 3))
					saved[f[1]] = f[0] == "int" ? (object)int.Parse(f[2]) : f[2];
			}
		}
		public static int GetInt(string key) { object v; return saved.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return saved.TryGetValue(key, out v) ? v as string ?? "" : ""; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static void DeleteAll() {
			saved.Clear();
			Save();
		}
		static void Set(string key, object value) {
			saved[key] = value;
			Save();
		}
		static void Save() {
			if (file != null) File.WriteAllLines(file, saved.Select(p => (p.Value is int ? "int" : "string") + "\t" + p.Key + "\t" + p.Value));
		}
	}

	// Reads the Resources folder beside the build: an image gives a Texture2D, a .prefab file a prefab.
	public static class Resources {
		public static Object Load(string name) {
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			string found = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").FirstOrDefault() : null;
			if (found == null) return null;
			if (found.EndsWith(".prefab")) return Engine.Prefab(new GameObject(name));
			byte[] png = File.ReadAllBytes(found);
			Func<int, int> at = i => png[i] << 24 | png[i + 1] << 16 | png[i + 2] << 8 | png[i + 3];
			return new Texture2D(at(16), at(20)) { name = name };
		}
	}
}
