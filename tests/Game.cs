using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the engine afresh with the example's scenes, an empty store and the game's static
// fields as they were at the first start.
public abstract class Game {
	protected readonly List<string> log = new List<string>();
	static readonly Dictionary<FieldInfo, object> first = typeof(SelectGun).Assembly.GetTypes()
		.Where(t => !t.Name.Contains("<") && !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => Copy(f.GetValue(null)));

	static object Copy(object value) {
		if (value is Array array) return array.Clone();
		if (value is IGamesInApps) return new IGamesInApps();
		return value;
	}

	protected Game() {
		Engine.Reset();
		foreach (var field in first) field.Key.SetValue(null, Copy(field.Value));
		Scenes.Register();
		Engine.log = log.Add;
	}

	// Builds the scene and runs its first frame.
	protected static void Load(string scene) {
		Application.LoadLevel(scene);
		Play.Frames(2);
	}
	protected bool Logged(string text) { return log.Any(l => l.Contains(text)); }
	// Finds an object, shown or hidden.
	protected static GameObject Obj(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name); }
	protected static bool Active(string name) { return GameObject.Find(name) != null; }
	protected static string Texture(string name) { return GameObject.Find(name).guiTexture.texture.name; }
	protected static bool Drawn(string text) { return Engine.drawn.Any(d => d.Contains(text)); }

	// The menu, past its first-run reload, at the starting view, then each view on.
	protected static void ToStarting() {
		PlayerPrefs.SetInt("FirstLoad", 1);
		Load("menu");
		Play.Wait(5.5f);
	}
	protected static void ToMenu() {
		ToStarting();
		Play.Tap(640, 173);
		Play.Wait(4.5f);
	}
	protected static void ToBoard() {
		ToMenu();
		Play.Tap(640, 485);
		Play.Wait(1);
	}
	protected static void ToShop() {
		ToBoard();
		Play.Tap(952, 173);
		Play.Wait(4);
	}
	// In the level with the briefing closed.
	protected static void InLevel(int n) {
		SelectLevel.LevelNum = n;
		Load("LEVEL" + n);
		Play.Wait(2.5f);
		Play.Tap(620, 480);
	}
}
