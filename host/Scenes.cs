using System;
using UnityEngine;

/// <summary>
/// The scene data a Unity scene file would hold: for each scene name, the objects its scripts look
/// up, their components in a working start order, and their Inspector values. No game logic.
/// </summary>
public static partial class Scenes
{
	public static void Register()
	{
		foreach (string font in new[] { "ss_mikapb", "s_mikapb", "m_mikapb", "l_mikapb" })
			Engine.Register(font, new Font { name = font });
		Engine.Builders.Clear();
		Engine.Builders["Title"] = Title;
		Engine.Builders["Main"] = WorldMap;
		Engine.Builders["Opening"] = Opening;
		Engine.Builders["City_Empire"] = CityEmpire;
		Engine.Builders["City_Kingdom"] = CityKingdom;
		Engine.Builders["City_Republic"] = CityRepublic;
		Engine.Builders["City_Holy"] = CityHoly;
		Engine.Builders["Castle"] = Castle;
		Engine.Builders["Ending"] = Ending;
		Engine.Builders["Battle"] = Battle;
	}

	/// <summary>Missing art: a blank placeholder with a name.</summary>
	static Texture2D Blank(string name)
	{
		return new Texture2D(1, 1) { name = name };
	}

	static Texture2D[] Blanks(string name, int count)
	{
		Texture2D[] all = new Texture2D[count];
		for (int i = 0; i < count; i++) all[i] = Blank(name + i);
		return all;
	}

	static GameObject Marker(string name, Vector3 position, string tag = "Untagged")
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		g.transform.position = position;
		return g;
	}

	static GUITexture Screen(string name)
	{
		return new GameObject(name).AddComponent<GUITexture>();
	}

	/// <summary>"Main Camera", tagged MainCamera, with CameraControll and the fade receiver.</summary>
	static GameObject MainCamera(Vector3 position, Vector3 look)
	{
		GameObject cam = Marker("Main Camera", position, "MainCamera");
		cam.AddComponent<Camera>();
		CameraControll control = cam.AddComponent<CameraControll>();
		control.DefaultPos = control.PosTarget = Marker("CameraPos", position).transform;
		control.DefaultLook = control.LookTarget = Marker("CameraLook", look).transform;
		cam.AddComponent<CameraFade>().FadeTexture = Blank("Fade");
		return cam;
	}

	static void Title()
	{
		GameObject managers = new GameObject("Managers");
		managers.AddComponent<TitleManager>();
		TitleGUI gui = managers.AddComponent<TitleGUI>();
		managers.AddComponent<TitleScript>();
		gui.Skin = new GUISkin { name = "TitleSkin" };
		gui.Logo = Blank("Logo");
		gui.Title = Screen("Title");
		gui.BackGround = Screen("BackGround");
		gui.BG = Blanks("BG", 10);
		gui.FG = Blanks("FG", 30);
		MainCamera(new Vector3(0, 2, -10), Vector3.zero);
	}
}
