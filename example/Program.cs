// The start: plays the engine's part. It registers the game's scenes, loads scene 0 (or the scene
// named), then plays frames while it reads what the player does, a line at a time.
using System;
using System.IO;
using UnityEngine;

Scenes.Register();
PlayerPrefs.path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
if (args.Length > 0) Application.LoadLevel(args[0]);
else Application.LoadLevel(0);
Engine.Frame();
for (string line; (line = Console.ReadLine()) != null; ) {
	Console.WriteLine("> " + line);
	if (line.Trim() == "screen") Console.WriteLine(Play.Screen());
	else if (!Play.Do(line)) Console.WriteLine("commands: tap X Y | drag X1 Y1 X2 Y2 | tap2 X1 Y1 X2 Y2 | hold X Y SECONDS | key NAME | wait SECONDS | screen");
}
