/*
 * Composes the Battle scene from code: small builders make inactive templates for units, ammo and
 * fire patterns, and Battle wires them, the live player, the event markers and the camera into the
 * components on one Managers object. Ammo, Shot and Fire nest: a Fire holds an ammo template, and
 * a Shot pairs a harmless root ammo with a damaging child placed ahead of it.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>A prefab: an inactive template that Instantiate copies.</summary>
	static GameObject Template(string name)
	{
		GameObject g = new GameObject(name);
		// Kept inactive so the template itself stays out of the running scene; only copies made
		// from it are meant to act.
		g.active = false;
		return g;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>A unit prefab: SoldierData and SoldierAlgo; a named one (leader, castle, Medea) has a
	/// child with its name text and Billboard.</summary>
	static GameObject Unit(string name, bool named)
	{
		GameObject unit = Template(name);
		unit.AddComponent<SoldierData>();
		unit.AddComponent<SoldierAlgo>();
		if (named)
		{
			GameObject text = Child(unit, "Name");
			text.AddComponent<TextMesh>();
			text.AddComponent<Billboard>();
		}
		return unit;
	}

	static GameObject PlayerBody(GameObject body, Joystick left, Joystick right, float speed)
	{
		body.tag = "Player";
		// Turning 180 degrees about y makes forward point to -z, so from z 15 the body faces the
		// enemies dropped at z 2-4.
		body.transform.rotation = Quaternion.Euler(0, 180, 0);
		body.AddComponent<CharacterController>();
		body.AddComponent<Animation>();
		body.AddComponent<SoldierData>();
		PlayerControll_Battle control = body.AddComponent<PlayerControll_Battle>();
		control.moveJoystick = left;
		control.rotateJoystick = right;
		control.walkSpeed = speed;
		Child(body, "Name").AddComponent<TextMesh>();
		return body;
	}

	/// <summary>The turret and fire receiver with its Inspector values.</summary>
	static GameObject Ammo(string name, int atk, float range, float rate, float life)
	{
		BattleAmmo ammo = Template(name).AddComponent<BattleAmmo>();
		ammo.Atk = atk;
		ammo.Range = range;
		ammo.Rate = rate;
		ammo.LifeTime = life;
		return ammo.gameObject;
	}

	/// <summary>Ammo that hurts ahead by so far, the way it was spawned facing: the root takes
	/// SetOwner and ends the shot with its life (range 0: it hurts nothing itself); its child hurts.</summary>
	static GameObject Shot(string name, int atk, float range, float life, float ahead)
	{
		// The root gets range 0 and a rate equal to its life, so it does no damage and only
		// carries the hit; for ShotArrow that is attack 80, range 0, rate 0.5, life 0.5.
		GameObject shot = Ammo(name, atk, 0, life, life);
		GameObject hit = Ammo("Hit", atk, range, life, life);
		// Ammo builds through Template, so the child starts inactive; it is switched on so that it
		// is live in copies of the root, while the root stays the inactive template.
		hit.active = true;
		hit.transform.parent = shot.transform;
		// Local z places the hit along the root's forward: ShotArrow's hit sits 2.5 ahead and
		// CannonBall's 2 ahead, whichever way the root was spawned facing.
		hit.transform.localPosition = new Vector3(0, 0, ahead);
		return shot;
	}

	/// <summary>BattleFire spreading ammo around the player every rate seconds, for time seconds.</summary>
	static GameObject Fire(string name, GameObject ammo, float rate, float range, float time)
	{
		BattleFire fire = Template(name).AddComponent<BattleFire>();
		fire.Ammo = ammo;
		fire.Rate = rate;
		fire.Range = range;
		fire.destroytime = time;
		return fire.gameObject;
	}

	/// <summary>The field runs x 4-14 and z 2-18: the enemies drop at z 2-4, the friends at z 15-17,
	/// the player at z 15 facing the enemy, and the ally camp stands behind them.</summary>
	static void Battle()
	{
		GameObject managers = new GameObject("Managers");
		managers.AddComponent<PlayerManager>().isBattle = true;
		managers.AddComponent<FlagManager>();
		managers.AddComponent<UnitDefs>();
		managers.AddComponent<SoldierDefs>();
		PlayerBattleManager battle = managers.AddComponent<PlayerBattleManager>();
		BattleGUI gui = managers.AddComponent<BattleGUI>();
		managers.AddComponent<BattleEventManager>();
		BattleEventScript script = managers.AddComponent<BattleEventScript>();

		// One pair of joysticks serves the scene player and both GUI player templates, so
		// whichever body is in play reads the same sticks.
		Joystick left = new GameObject("LeftJoystick").AddComponent<Joystick>();
		Joystick right = new GameObject("RightJoystick").AddComponent<Joystick>();
		PlayerBody(Marker("BattlePlayer_Walk", new Vector3(10, 0, 15)), left, right, 2);
		gui.PlayerWalk = PlayerBody(Template("PlayerWalk"), left, right, 2);
		// The horse body moves at 4, twice the walking 2.
		gui.PlayerHorse = PlayerBody(Template("PlayerHorse"), left, right, 4);
		Child(gui.PlayerHorse, "Body").AddComponent<SkinnedMeshRenderer>();

		battle.LJoyStick = left;
		battle.RJoyStick = right;
		battle.CastlePrefabF = Template("CastleF");
		battle.CastlePrefabE = Template("CastleE");
		battle.TentPrefabF = Template("TentF");
		battle.TentPrefabE = Template("TentE");
		battle.midiaPrefab = Unit("Midia", true);
		battle.midiaNormalPrefab = Unit("MidiaNormal", true);
		battle.midiaArmorPrefab = Unit("MidiaArmor", true);
		battle.midiaBunnyPrefab = Unit("MidiaBunny", true);
		battle.banditPrefab = Unit("Bandit", false);
		battle.runawayPrefab = Unit("Runaway", false);
		battle.soldierPrefab = Unit("Soldier", false);
		battle.archerPrefab = Unit("Archer", false);
		battle.lightinfantryPrefab = Unit("LightInfantry", false);
		battle.lightarcherPrefab = Unit("LightArcher", false);
		battle.heavyinfantryPrefab = Unit("HeavyInfantry", false);
		battle.heavyarcherPrefab = Unit("HeavyArcher", false);
		battle.royalinfantryPrefab = Unit("RoyalInfantry", false);
		battle.royalarcherPrefab = Unit("RoyalArcher", false);
		battle.banditleaderPrefab = Unit("BanditLeader", true);
		battle.runawayleaderPrefab = Unit("RunawayLeader", true);
		battle.mercenaryleaderPrefab = Unit("MercenaryLeader", true);
		battle.knightPrefab = Unit("Knight", true);
		Child(battle.knightPrefab, "Body").AddComponent<SkinnedMeshRenderer>();
		battle.castlePrefab = Unit("Castle", true);
		Child(battle.castlePrefab, "Body").AddComponent<MeshRenderer>();
		battle.battlegroupPrefab = Template("BattleGroup");
		battle.battlegroupPrefab.AddComponent<PlayerBattleGroup>();
		// Turret ammo has attack 150, range 5, rate 1 and life 10; the GUI's Sentinel below
		// differs only in its life of 20.
		battle.turretPrefab = Ammo("Turret", 150, 5, 1, 10);
		battle.Red = Template("Red");
		battle.m_mercenary = new Material { name = "m_mercenary" };
		battle.m_empire = new Material { name = "m_empire" };
		battle.m_kingdom = new Material { name = "m_kingdom" };
		battle.m_republic = new Material { name = "m_republic" };
		battle.m_holy = new Material { name = "m_holy" };
		battle.f_empire = new Material { name = "f_empire" };
		battle.f_kingdom = new Material { name = "f_kingdom" };
		battle.f_republic = new Material { name = "f_republic" };
		battle.f_holy = new Material { name = "f_holy" };

		gui.Skin = new GUISkin { name = "BattleSkin" };
		gui.HpBack = Blank("HpBack");
		gui.HpBar = Blank("HpBar");
		gui.HpBarRed = Blank("HpBarRed");
		gui.HpBarBlue = Blank("HpBarBlue");
		gui.num = Blanks("num", 10);
		gui.snum = Blanks("snum", 10);
		gui.BackGround = Screen("BackGround");
		gui.BG = Blanks("BG", 10);
		gui.FG = Blanks("FG", 30);
		gui.MiniMap = Blank("MiniMap");
		gui.PlayerTip = Blank("PlayerTip");
		gui.RedTip = Blank("RedTip");
		gui.BlueTip = Blank("BlueTip");
		gui.OrderPrefab = Template("Order");
		gui.ChangePrefab = Template("Change");
		// The special attacks, from the code's own pieces; the shots of ArrowShot and Canon hit
		// ahead of the player, HealWind heals it.
		gui.ArrowRain = Fire("ArrowRain", Ammo("Arrow", 120, 1, 1, 0.5f), 0.1f, 3, 5);
		gui.ArrowShot = Fire("ArrowShot", Shot("ShotArrow", 80, 1.5f, 0.5f, 2.5f), 0.1f, 0.3f, 3);
		gui.ChargeShot = Ammo("Phalanx", 150, 20, 0.5f, 2);
		gui.Mine = Fire("Mine", Ammo("Barrel", 200, 1.5f, 1, 30), 0.25f, 3, 2);
		// A Fire range of 0 drops each CannonBall on the player's own spot, and its damage lands
		// at the child 2 ahead, every 0.5 s for 3 s.
		gui.Canon = Fire("Canon", Shot("CannonBall", 300, 2, 0.5f, 2), 0.5f, 0, 3);
		HealWind heal = Template("HealWind").AddComponent<HealWind>();
		heal.Rate = 0.25f;
		heal.LifeTime = 10;
		gui.HealWind = heal.gameObject;
		gui.Guard = Fire("Guard", Ammo("FireWall", 100, 1, 0.5f, 1), 0.1f, 2, 10);
		gui.Turret = Ammo("Sentinel", 150, 5, 1, 20);

		// Target is a template; the markers give the event script a look point at the ally camp, z
		// 19.5 behind the friends at z 15-17, and a view point higher and further back at z 23.
		script.Target = Template("Target");
		script.LookTarget = Marker("AllyCamp", new Vector3(10, 0, 19.5f)).transform;
		script.PosTarget = Marker("AllyCampView", new Vector3(10, 3, 23)).transform;

		// The camera stands 14 up and 16 behind the point (10, 0, 10), the middle of the field in
		// z, and looks back across the field toward the enemy side.
		MainCamera(new Vector3(10, 14, 26), new Vector3(10, 0, 10));
	}
}
