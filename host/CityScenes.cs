using UnityEngine;

/// <summary>
/// The city-type scenes: the ship (Opening), the four capitals, a castle and the Ending. Each is a
/// street: the player starts at its south end facing north, and townsperson k stands at Street(k),
/// one second's walk after the one before.
/// </summary>
public static partial class Scenes
{
	static Vector3 Street(int k)
	{
		return new Vector3(k % 2 == 1 ? -1 : 1, 0, 4 * k + 1);
	}

	static CityNPC Townsperson(string name, int k, int eventId, int talkId = 0)
	{
		GameObject npc = Marker(name, Street(k), "CityNPC");
		npc.AddComponent<Animation>();
		CityNPC talk = npc.AddComponent<CityNPC>();
		talk.EventID = eventId;
		talk.TalkID = talkId;
		return talk;
	}

	static void Chatter(CityNPC npc, string name, string eName, string[] talk, string[] eTalk)
	{
		npc.Name = name;
		npc.E_Name = eName;
		npc.TalkString = talk;
		npc.E_TalkString = eTalk;
	}

	/// <summary>What every city-type scene holds: "Managers", CityGUI's art, Medea's four models as
	/// prefabs (starting event medeaEvent), "Player_City" with its joysticks, TalkPos and the
	/// TalkTarget marker a step ahead, and the camera following the player.</summary>
	static GameObject City(int medeaEvent)
	{
		GameObject managers = new GameObject("Managers");
		managers.AddComponent<PlayerManager>().isCity = true;
		managers.AddComponent<FlagManager>();
		CityManager city = managers.AddComponent<CityManager>();
		CityGUI gui = managers.AddComponent<CityGUI>();
		managers.AddComponent<CityScript>();
		managers.AddComponent<UnitDefs>();

		gui.Skin = new GUISkin { name = "CitySkin" };
		gui.TopBar = Blank("TopBar");
		gui.Ring = Blank("Ring");
		gui.Bad = Blank("Bad");
		gui.TimeIcn = Blank("TimeIcn");
		gui.Fame = Blank("Fame");
		gui.BackGround = Screen("BackGround");
		gui.BG = Blanks("BG", 10);
		gui.FG = Blanks("FG", 30);

		GameObject[] medea = new GameObject[4];
		string[] models = { "Midia", "Midia_Normal", "Midia_Armor", "Midia_Bunny" };
		for (int i = 0; i < medea.Length; i++)
		{
			medea[i] = Townsperson(models[i], 0, medeaEvent, 1).gameObject;
			medea[i].active = false;
		}
		city.Midia = medea[0];
		city.Midia_Normal = medea[1];
		city.Midia_Armor = medea[2];
		city.Midia_Bunny = medea[3];

		GameObject player = new GameObject("Player_City");
		player.AddComponent<CharacterController>();
		PlayerControll_City control = player.AddComponent<PlayerControll_City>();
		control.moveJoystick = new GameObject("LeftJoystick").AddComponent<Joystick>();
		control.rotateJoystick = new GameObject("RightJoystick").AddComponent<Joystick>();
		control.TalkPos = Marker("TalkPos", new Vector3(1.5f, 1.6f, 0)).transform;
		control.TalkPos.parent = player.transform;
		Marker("TalkTarget", new Vector3(0, 0, 1), "TalkTarget").transform.parent = player.transform;

		CameraControll follow = (CameraControll)MainCamera(new Vector3(0, 3, -5), Vector3.zero).GetComponent(typeof(CameraControll));
		Transform rig = Marker("CameraRig", new Vector3(0, 3, -5)).transform;
		rig.parent = player.transform;
		follow.DefaultPos = follow.PosTarget = rig;
		follow.DefaultLook = follow.LookTarget = player.transform;
		return managers;
	}

	/// <summary>A capital: the guard at the gate, Medea, the tavern master, the blacksmith, the
	/// armour shop, the horse trainer, the drill officer, the city's special-attack shop and a
	/// townsperson. The camera points: trans[0] Medea, trans[1] the tavern.</summary>
	static void Capital(int shop, string[] talk, string[] eTalk)
	{
		CityScript script = City(2).GetComponent<CityScript>();
		Townsperson("Guard", 1, 7);
		Marker("MidiaPos", Street(2), "MidiaPos");
		CityNPC tavern = Townsperson("TavernMaster", 3, 8);
		Townsperson("Blacksmith", 4, 3);
		Townsperson("ArmourShop", 5, 4);
		Townsperson("HorseTrainer", 6, 5);
		Townsperson("DrillOfficer", 7, 6);
		Townsperson("Mercenary", 8, shop);
		Chatter(Townsperson("Townsperson", 9, 17), "町人", "Townsperson", talk, eTalk);
		script.trans = new[] { Marker("MedeaView", Street(2)).transform, tavern.transform };
	}

	static void CityEmpire()
	{
		Capital(13, new[] { "ここは城塞都市アヴァロン、帝国の都だ", "この街の傭兵はバレルマインと\nファイアキャノンを扱っているよ" },
			new[] { "This is the Citadel of Avalon,\nthe capital of the Empire", "The mercenary here deals in\nBarrell Mines and Fire Cannons" });
	}

	static void CityKingdom()
	{
		Capital(15, new[] { "ここは王宮都市ミズガルド、王国の都だ", "騎士になりたければ、名声を５０集めて\n衛兵に頼むといい" },
			new[] { "This is the Royal City of Midgard,\nthe capital of the Kingdom", "Want to be a knight? Earn 50 Reputation\nand ask a guard" });
	}

	static void CityRepublic()
	{
		Capital(14, new[] { "ここは自由都市スクルド、大陸一の貿易都市だ", "仕事が欲しいなら酒場のマスターに聞いてみな" },
			new[] { "This is the Free City of Skuld,\nthe biggest trading city of the continent", "If you want work,\nask the master of the tavern" });
	}

	static void CityHoly()
	{
		Capital(16, new[] { "ここは神聖都市ミルド、神聖帝国の都です", "この街の傭兵は、兵を癒す術を知っています" },
			new[] { "This is the Holy City of Mild,\nthe capital of the Holy Empire", "The mercenary of this city\nknows how to heal your soldiers" });
	}

	/// <summary>A castle: the minister and the military officer.</summary>
	static void Castle()
	{
		City(2);
		Townsperson("Minister", 1, 10);
		Townsperson("Officer", 2, 11);
	}

	/// <summary>The ship: the merchant (event 20, target 2), Medea (event 20, target 1) and a sailor.
	/// The camera's CityMovie advances event 18's narration. trans: 0 the sea, 1 Medea, 2 the sailor,
	/// 3 the merchant, 4 the camera's place above the deck during the narration. The next city is
	/// Skuld (base 12). Depart is off until the story turns it on.</summary>
	static void Opening()
	{
		CityScript script = City(20).GetComponent<CityScript>();
		CityNPC merchant = Townsperson("Merchant", 1, 20, 2);
		Marker("MidiaPos", Street(2), "MidiaPos");
		CityNPC sailor = Townsperson("Sailor", 3, 17);
		Chatter(sailor, "船乗り", "Sailor", new[] { "スクルドまではもうすぐだ", "あの商人と娘が気になるなら\n話をしてみたらどうだ？" },
			new[] { "We'll reach Skuld soon", "If the merchant and the girl concern you\ntry talking to them" });
		script.BaseTarget = 12;
		script.GetComponent<CityGUI>().TutorealMode = true;
		script.trans = new[] { Marker("Sea", new Vector3(0, 2, 60)).transform, Marker("MedeaView", Street(2)).transform,
			sailor.transform, merchant.transform, Marker("DeckView", new Vector3(0, 10, -20)).transform };
		Camera.main.gameObject.AddComponent<CityMovie>().Times = new float[] { 3, 7, 11, 15, 19, 20 };
	}

	/// <summary>No one: the ending (41) starts by itself.</summary>
	static void Ending()
	{
		City(2).GetComponent<CityManager>().isEnding = true;
	}
}
