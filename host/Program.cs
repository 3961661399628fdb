/*
 * Runs the game as a console session. It parses the scene, prefs file and platform from the
 * arguments, then reads one command a line until the game ends, input closes or quit is given.
 * After each acting command it prints new log lines and the screen if it changed, while look
 * prints the screen regardless.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// dotnet run --project host -- [Scene] [--prefs FILE] [--os Android]
/// Reads commands, one a line: look, press N|TEXT|STYLE, key W|A|S|D|Escape down|up,
/// wait SECONDS, quit. After each it prints what changed on screen, the log and scene loads.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		string scene = "Title", prefs = "PlayerPrefs.txt";
		bool android = false;
		// Only --prefs and --os take a value; any other argument is the scene, and a later one
		// replaces an earlier one.
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--prefs" && i + 1 < args.Length) prefs = args[++i];
			else if (args[i] == "--os" && i + 1 < args.Length) android = args[++i].Equals("Android", StringComparison.OrdinalIgnoreCase);
			else scene = args[i];
		}
		GameHost game = new GameHost(scene, prefs, android);
		List<string> shown = new List<string>();
		Report(game, shown, true);
		string line;
		while (!game.Ended && (line = Console.ReadLine()) != null)
		{
			// Splits the line into at most two parts: the command word and the rest as its
			// argument.
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			string arg = words.Length > 1 ? words[1].Trim() : string.Empty;
			switch (words[0].ToLowerInvariant())
			{
				case "look":
					Report(game, shown, true);
					// Look and unknown commands continue the loop, skipping the report after the
					// switch; look has already printed.
					continue;
				case "press":
					if (!game.Press(arg)) Console.WriteLine("no button " + arg);
					break;
				case "key":
					string[] k = arg.Split(' ');
					KeyCode key;
					// Exactly two parts are needed; any state other than down releases the key.
					if (k.Length == 2 && Enum.TryParse(k[0], true, out key)) game.Key(key, k[1].ToLowerInvariant() == "down");
					else Console.WriteLine("key W|A|S|D|Escape down|up");
					break;
				case "wait":
					float seconds;
					if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) game.Wait(seconds);
					else Console.WriteLine("wait SECONDS");
					break;
				case "quit":
					return 0;
				default:
					Console.WriteLine("commands: look, press N|TEXT|STYLE, key W|A|S|D|Escape down|up, wait SECONDS, quit");
					continue;
			}
			Report(game, shown, false);
		}
		if (Engine.NotComposed != null) Console.WriteLine("The host stops: scene " + Engine.NotComposed + " is not composed.");
		else if (Engine.QuitRequested) Console.WriteLine("The game quit.");
		return 0;
	}

	static void Report(GameHost game, List<string> shown, bool always)
	{
		foreach (string l in game.Take()) Console.WriteLine("log: " + l);
		List<string> screen = game.Screen();
		// Shown holds the screen last printed, so an unchanged screen prints nothing while log
		// lines still do.
		if (!always && string.Join("\n", screen) == string.Join("\n", shown)) return;
		Console.WriteLine("--- " + game.Scene + " (" + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s) ---");
		foreach (string l in screen) Console.WriteLine(l);
		shown.Clear();
		shown.AddRange(screen);
	}
}
