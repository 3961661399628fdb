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
		string file = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");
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
			Assert.True(game.Press(b), "no button " + b + " in " + game.Scene + " on:\n" + game.ScreenText() + string.Join("\n", game.Errors));
	}

	/// <summary>Taps Next until the screen shows the text.</summary>
	public static void NextUntil(this GameHost game, string text)
	{
		while (!game.ScreenText().Contains(text)) game.Tap("NextBtn");
	}

	/// <summary>Taps Next while there is one.</summary>
	public static void Through(this GameHost game)
	{
		while (game.Buttons().Contains("NextBtn")) game.Tap("NextBtn");
	}

	public static void NoErrors(this GameHost game)
	{
		Assert.Empty(game.Errors);
	}

	/// <summary>Every box and label drawn last frame ends within the screen's width.</summary>
	public static void FitsTheScreen(this GameHost game)
	{
		foreach (GUIRecord r in GUI.Drawn)
			if (r.Kind == "box" || r.Kind == "label")
				Assert.True(r.Rect.x + r.Rect.width <= Screen.width, r.Kind + " runs off the screen: " + r.Text);
	}
}

/// <summary>The world map, with a running world as the map itself keeps it (a new world, written
/// by DataManager.InstanceMainData), then the given PlayerPrefs laid over it and the map loaded again,
/// as when the player comes back from another scene.</summary>
public static class World
{
	public static GameHost Map(params string[] prefs)
	{
		return MapOn(false, prefs);
	}

	public static GameHost MapOn(bool android, params string[] prefs)
	{
		GameHost game = Play.Start("Main", android, "i_playerdata_font=2", "language=1", "battlesize=40");
		Managers<DataManager>().InstanceMainData();
		PlayerPrefs.SetInt("i_flag0", 14);
		foreach (int f in new[] { 13, 14, 15, 16 }) PlayerPrefs.SetInt("i_flag" + f, 1);
		foreach (string p in prefs)
		{
			int eq = p.IndexOf('=');
			string value = p.Substring(eq + 1);
			if (value.StartsWith("\"")) PlayerPrefs.SetString(p.Substring(0, eq), value.Trim('"'));
			else PlayerPrefs.SetInt(p.Substring(0, eq), int.Parse(value));
		}
		Application.LoadLevel("Main");
		game.Frame();
		game.Frame();
		game.Take();
		return game;
	}

	public static T Managers<T>() where T : Component
	{
		return (T)GameObject.Find("Managers").GetComponent(typeof(T));
	}

	/// <summary>Where the player stands, in the saved form (hundredths).</summary>
	public static string[] At(Vector3 p)
	{
		return new[] { "i_unitdata0_PosX=" + (int)(p.x * 100), "i_unitdata0_PosZ=" + (int)(p.z * 100) };
	}
}
