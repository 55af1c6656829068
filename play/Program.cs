using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start, in the engine host's part: loads the level and reads one command a line, then
/// prints the player's position and the screen of the last frame.
/// </summary>
public class Program {

	static void Main() {
		Level.load();
		Scene.frame();
		show();
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (command(line))
				show();
			else
				Console.WriteLine("Commands: left, right, up, down, click CAPTION, wait SECONDS, key R");
		}
	}

	/// <summary>
	/// A direction is held one frame, then the game runs 1 s; a click comes in the next frame; a
	/// key is held one frame. Returns false for an unknown command.
	/// </summary>
	public static bool command(string line) {
		string[] words = line.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1] : "";
		float seconds;
		KeyCode key;
		switch (words[0]) {
		case "left": case "right": case "up": case "down":
			bool horizontal = words[0] == "left" || words[0] == "right";
			Input.axes[horizontal ? "Horizontal" : "Vertical"] = words[0] == "left" || words[0] == "down" ? -1 : 1;
			Scene.frame();
			Input.axes.Clear();
			Scene.run(1);
			return true;
		case "click":
			GUI.clicked = argument;
			Scene.frame();
			return true;
		case "wait":
			if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				return false;
			Scene.run(seconds);
			return true;
		case "key":
			if (!Enum.TryParse(argument, true, out key))
				return false;
			Input.keys.Add(key);
			Scene.frame();
			Input.keys.Clear();
			Scene.frame();
			return true;
		}
		return false;
	}

	static void show() {
		Vector3 p = PlayerMain.instance.transform.position;
		Console.WriteLine(FormattableString.Invariant($"Player at ({p.x:0.##}, {p.y:0.##})"));
		foreach (string text in Scene.screen)
			Console.WriteLine(text);
	}
}
