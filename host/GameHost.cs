using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part for one run of the game: composes a scene, runs frames, and reads and
/// presses the GUI. The console program and the tests drive the game through it.
/// </summary>
public class GameHost
{
	/// <summary>Debug.Log lines, scene loads and script errors, in order, since the last Take.</summary>
	public readonly List<string> Output = new List<string>();
	public readonly List<string> Errors = new List<string>();

	public GameHost(string scene, string prefsFile, bool android)
	{
		Engine.Reset(prefsFile);
		Engine.Android = android;
		Engine.Log = line => Output.Add(line);
		Engine.Error = line => { Output.Add("error: " + line); Errors.Add(line); };
		Scenes.Register();
		Engine.Load(scene);
		if (!Ended) Frame();
	}

	public string Scene { get { return Application.loadedLevelName; } }

	public bool Ended { get { return Engine.QuitRequested || Engine.NotComposed != null; } }

	public void Frame()
	{
		if (!Ended) Engine.Frame();
	}

	public void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Engine.Step) && !Ended; i++) Frame();
	}

	public void Key(KeyCode key, bool down)
	{
		Engine.HoldKey(key, down);
		Frame();
	}

	/// <summary>The buttons drawn last frame, by their label.</summary>
	public List<string> Buttons()
	{
		List<string> labels = new List<string>();
		foreach (GUIRecord r in GUI.Drawn)
			if (r.Kind == "button") labels.Add(r.Label);
		return labels;
	}

	/// <summary>Presses a button of the last frame, by its number (from 1), its text or its style,
	/// or failing those the first whose label contains the words; false when there is none.</summary>
	public bool Press(string what)
	{
		List<string> labels = Buttons();
		int index = labels.IndexOf(what);
		int number;
		if (index < 0 && int.TryParse(what, NumberStyles.None, CultureInfo.InvariantCulture, out number) && number >= 1 && number <= labels.Count)
			index = number - 1;
		if (index < 0)
			index = labels.FindIndex(l => l.IndexOf(what, StringComparison.OrdinalIgnoreCase) >= 0);
		if (index < 0) return false;
		int occurrence = 0;
		for (int i = 0; i < index; i++)
			if (labels[i] == labels[index]) occurrence++;
		GUI.Press(labels[index], occurrence);
		Frame();
		Frame();
		return true;
	}

	/// <summary>What the GUI drew last frame: each texture by name (one drawn many times, such as
	/// the battle's map marks, once at the end with its count), each box, label and text field with
	/// its text, and each button numbered, with its text or style.</summary>
	public List<string> Screen()
	{
		List<string> lines = new List<string>();
		Dictionary<string, int> textures = new Dictionary<string, int>();
		foreach (GUIRecord r in GUI.Drawn)
			if (r.Kind == "texture") textures[r.Text] = textures.TryGetValue(r.Text, out int c) ? c + 1 : 1;
		int n = 0;
		foreach (GUIRecord r in GUI.Drawn)
		{
			if (r.Kind == "button") lines.Add("[" + ++n + "] " + (r.Text.Length == 0 ? "(" + r.Label + ")" : r.Text.Replace("\n", " / ")));
			else if (r.Kind == "texture" && textures[r.Text] > 3) continue;
			else if (r.Text.Trim().Length > 0) lines.Add(r.Kind + ": " + r.Text.Replace("\n", " / "));
		}
		foreach (KeyValuePair<string, int> t in textures)
			if (t.Value > 3) lines.Add("texture: " + t.Key + " ×" + t.Value);
		return lines;
	}

	/// <summary>The whole screen as one text, for looking for a phrase.</summary>
	public string ScreenText() { return string.Join("\n", Screen()); }

	public List<string> Take()
	{
		List<string> lines = new List<string>(Output);
		Output.Clear();
		return lines;
	}
}
