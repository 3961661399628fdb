using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The game's statics (engine, managers' tables) are one per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene through the host with its own PlayerPrefs file, as a player would.</summary>
public static class Play
{
	/// <summary>prefs: "key=value" pairs stored before the start (ints, or strings in quotes).</summary>
	public static GameHost Start(string scene, bool android = false, params string[] prefs)
	{
		string file = Path.GetTempFileName();
		List<string> lines = new List<string>();
		foreach (string p in prefs)
		{
			int eq = p.IndexOf('=');
			string value = p.Substring(eq + 1);
			lines.Add(value.StartsWith("\"") ? "s " + p.Substring(0, eq) + "=" + value.Trim('"') : "i " + p);
		}
		File.WriteAllLines(file, lines);
		Random.seed = 1;
		return new GameHost(scene, file, android);
	}

	/// <summary>Presses the button and fails when it is not on screen.</summary>
	public static void Tap(this GameHost game, params string[] buttons)
	{
		foreach (string b in buttons)
			Assert.True(game.Press(b), "no button " + b + " on:\n" + game.ScreenText());
	}

	public static void NoErrors(this GameHost game)
	{
		Assert.Empty(game.Errors);
	}
}
