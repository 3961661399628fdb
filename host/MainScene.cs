/*
 * Composes the world-map scene. One Managers object carries the map's manager components, and 24
 * base markers and three IB markers are placed for BaseManager to fill. Unit and battle templates
 * are stored inactive, and the player gets joysticks and a camera rig that follows it.
 * BasePosition lays the bases out around four capital points.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Where the 24 bases stand: each capital (0, 6, 12, 18) with its five bases
	/// around it. Skuld is at the middle of the map's south-west, Avalon north of it, Midgard east,
	/// Mild north-east.</summary>
	static Vector3 BasePosition(int id)
	{
		// Worked example: id 13 uses capital 13 / 6 = 2 at (0, 0, 0) plus around[13 % 6 = 1] = (6,
		// 0, 6), giving (6, 0, 6); id 5 gives (0, 0, 40) plus (0, 0, 10) = (0, 0, 50). Ids run
		// 0-23, because 24 and up would run past the four capitals.
		Vector3[] capital = { new Vector3(0, 0, 40), new Vector3(40, 0, 0), new Vector3(0, 0, 0), new Vector3(40, 0, 40) };
		Vector3[] around = { Vector3.zero, new Vector3(6, 0, 6), new Vector3(-6, 0, 6), new Vector3(-6, 0, -6), new Vector3(6, 0, -6), new Vector3(0, 0, 10) };
		return capital[id / 6] + around[id % 6];
	}

	static void WorldMap()
	{
		GameObject managers = new GameObject("Managers");
		managers.AddComponent<PlayerManager>();
		managers.AddComponent<FlagManager>();
		managers.AddComponent<FactionDefs>();
		managers.AddComponent<UnitDefs>();
		managers.AddComponent<BaseDefs>();
		managers.AddComponent<FactionManager>();
		BaseManager bases = managers.AddComponent<BaseManager>();
		UnitManager units = managers.AddComponent<UnitManager>();
		BattleManager battles = managers.AddComponent<BattleManager>();
		managers.AddComponent<DataManager>();
		GUIManager gui = managers.AddComponent<GUIManager>();
		managers.AddComponent<EventManager>();
		managers.AddComponent<EventScript>();

		bases.Bases = new GameObject[24];
		for (int i = 0; i < bases.Bases.Length; i++)
		{
			// Index i here is base i of BaseDefs: BaseManager pairs each object with the def of
			// the same index and sets BaseID from it.
			bases.Bases[i] = Marker("Base" + i, BasePosition(i), "Base");
			bases.Bases[i].AddComponent<BaseData>();
		}
		bases.IBs = new GameObject[3];
		Vector3[] camps = { new Vector3(3, 0, -4), new Vector3(20, 0, 20), new Vector3(20, 0, -12) };
		for (int i = 0; i < bases.IBs.Length; i++)
		{
			bases.IBs[i] = Marker("IB" + i, camps[i], "IB");
			bases.IBs[i].AddComponent<IBData>();
		}

		// These are inactive templates for UnitManager and BattleManager to copy.
		GameObject unit = new GameObject("Unit");
		unit.AddComponent<UnitData>();
		unit.active = false;
		units.UnitPrefab = unit;

		GameObject battle = new GameObject("Battle");
		battle.AddComponent<BattleData>();
		battle.active = false;
		battles.BattlePrefab = battle;

		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<CharacterController>();
		player.AddComponent<Animation>();
		player.AddComponent<UnitData>();
		PlayerControll control = player.AddComponent<PlayerControll>();
		control.rotationSpeed = 90;
		control.moveJoystick = new GameObject("LeftJoystick").AddComponent<Joystick>();
		control.rotateJoystick = new GameObject("RightJoystick").AddComponent<Joystick>();

		gui.Skin = new GUISkin { name = "MainSkin" };
		gui.TopBar = Blank("TopBar");
		gui.Ring = Blank("Ring");
		gui.Bad = Blank("Bad");
		gui.TimeIcn = Blank("TimeIcn");
		gui.BackGround = Screen("BackGround");
		gui.BG = Blanks("BG", 10);
		gui.FG = Blanks("FG", 40);
		gui.MapTexture = Blank("Map");
		gui.Home = Blank("Home");

		GameObject cam = MainCamera(new Vector3(0, 6, -7.5f), Vector3.zero);
		CameraControll follow = (CameraControll)cam.GetComponent(typeof(CameraControll));
		// The rig is made at world (0, 6, -6) while the player is still at the origin, so after
		// parenting it stays 6 up and 6 behind the player, and the camera's targets follow it.
		Transform rig = Marker("CameraRig", new Vector3(0, 6, -6)).transform;
		rig.parent = player.transform;
		follow.DefaultPos = follow.PosTarget = rig;
		follow.DefaultLook = follow.LookTarget = player.transform;
	}
}
