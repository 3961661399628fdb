/*
 * Tests the town scenes. Each test starts one with the Skuld preferences plus its own, walks with
 * W, taps buttons by their labels, and then checks PlayerManager getters, PlayerPrefs and the
 * scene name. Walk holds a key for just under the given seconds, and TalkTo walks, taps Talk and
 * then taps any further labels in order. Because townspeople stand one second's walk apart,
 * TalkTo(game, k) reaches person k. Skip presses Next until the host reports it cannot. Values are
 * read back after each action, including across loads to Main, Castle or Title.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The city-type scenes. Townsperson k stands one second's walk (W) after the one before:
/// in a capital 1 guard, 2 Medea, 3 tavern, 4 blacksmith, 5 armour, 6 horses, 7 drill, 8 special
/// attacks, 9 chatter; in a castle 1 minister, 2 officer.</summary>
public class CityTests
{
	/// <summary>Skuld as the map hands it over, after the prologue, in English.</summary>
	static readonly string[] Skuld = { "i_StartMain=2", "i_playerdata_font=2", "i_playerdata_language=1", "i_playerdata_incity=12",
		"i_basedata12_BaseOwner=11", "i_unitdata11_UnitFaction=3", "i_unitdata0_UnitRank=2", "i_playerdata_quest=-1", "i_flag0=6", "i_flag13=1" };

	static GameHost City(string scene, params string[] prefs)
	{
		// The test's keys follow the Skuld keys. TalkButtonHintShowsOnceNearSomeone depends on its
		// i_flag13=0 taking effect over the default i_flag13=1.
		return Play.Start(scene, false, Skuld.Concat(prefs).ToArray());
	}

	static PlayerManager Player { get { return (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager)); } }

	static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	/// <summary>
	/// Trimming 0.05 s keeps the hold just under the nominal time. For example, Walk(game, 2) holds
	/// W for 1.95 s.
	/// </summary>
	static void Walk(GameHost game, float seconds, KeyCode key = KeyCode.W)
	{
		game.Key(key, true);
		game.Wait(seconds - 0.05f);
		game.Key(key, false);
	}

	static void TalkTo(GameHost game, float seconds, params string[] then)
	{
		Walk(game, seconds);
		game.Tap("TalkBtn");
		game.Tap(then);
	}

	/// <summary>Presses Next until a choice, the town or a movie step.</summary>
	static void Skip(GameHost game)
	{
		// The limit of 50 presses ends the loop even if Next is always accepted.
		for (int i = 0; i < 50 && game.Press("NextBtn"); i++) { }
	}

	[Fact]
	public void StatusSheetShowsStatsThenCloses()
	{
		// Fame 60 and two charges of attack 3 show on the sheet as Reputation 60 and "Phalanx ×
		// 2". After Next only the Item and Exit buttons remain.
		GameHost game = City("City_Republic", "i_playerdata_fame=60", "i_playerdata_ultnum=2", "i_playerdata_ult=3");
		game.Tap("ItemBtn");
		Assert.Contains("【Reputation】60", game.ScreenText());
		Assert.Contains("Phalanx  ×  2", game.ScreenText());
		game.Tap("NextBtn");
		Assert.Equal(new[] { "ItemBtn", "ExitBtn" }, game.Buttons());
		game.NoErrors();
	}

	[Fact]
	public void DepartWritesTheRunningKeysAndLoadsMain()
	{
		// "No" keeps the player in town. "Yes" loads Main after about 2 s, with the ring count and
		// city id 12 kept in the preferences.
		GameHost game = City("City_Republic", "i_playerdata_ring=123");
		game.Tap("ExitBtn", "No");
		Assert.Contains("ExitBtn", game.Buttons());
		game.Tap("ExitBtn", "Yes");
		game.Wait(2.1f);
		Assert.Equal("Main", game.Scene);
		Assert.Equal(123, Pref("i_playerdata_ring"));
		Assert.Equal(12, Pref("i_playerdata_incity"));
		game.NoErrors();
	}

	[Fact]
	public void MedeaTrainsAndChangesIntoANewModel()
	{
		// Training Medea's attack takes 1 ring, from 100 to 99. The attire change then leaves
		// exactly one CityNPC whose name starts with Midia, the Normal model.
		GameHost game = City("City_Republic", "i_playerdata_ring=100", "i_playerdata_fame=60");
		TalkTo(game, 2, "Strengthen Medea", "Attack", "Train");
		Assert.Equal(1, Player.GetMAttack());
		Assert.Equal(99, Player.GetRing());
		game.Tap("NextBtn", "Finish", "attire", "commoner", "Yes", "NextBtn");
		game.Wait(6.1f);
		Assert.Contains("I'm changed!", game.ScreenText());
		Assert.Equal(1, Player.GetMidia());
		Assert.Equal(new[] { "Midia_Normal(Clone)" }, GameObject.FindGameObjectsWithTag("CityNPC").Select(g => g.name).Where(n => n.StartsWith("Midia")));
		game.Tap("NextBtn");
		game.NoErrors();
	}

	[Fact]
	public void BlacksmithRaisesStatsForRingsAndRefusesWithout()
	{
		// With 15 rings the smith offers four choices. Raising attack and melee together costs 11
		// rings, leaving 4. A second attack raise is refused, and the stats and rings stay
		// unchanged.
		GameHost game = City("City_Republic", "i_playerdata_ring=15", "i_playerdata_attack=1");
		TalkTo(game, 4);
		Assert.Equal(4, game.Buttons().Count);
		game.Tap("Attack", "Yes", "NextBtn", "Melee", "Yes");
		Assert.Equal(2, Player.GetAttack());
		Assert.Equal(1, Player.GetNearDefence());
		Assert.Equal(4, Player.GetRing());
		game.Tap("NextBtn", "Attack", "Yes");
		Assert.Contains("you don't have enough money", game.ScreenText());
		Assert.Equal(2, Player.GetAttack());
		Assert.Equal(4, Player.GetRing());
		game.NoErrors();
	}

	[Fact]
	public void ArmourShopIsNotOpenYet()
	{
		// The test checks only the reply from person 5 and that the Talk button returns after
		// Next.
		GameHost game = City("City_Republic");
		TalkTo(game, 5);
		Assert.Contains("未実装だよ！", game.ScreenText());
		game.Tap("NextBtn");
		Assert.Contains("TalkBtn", game.Buttons());
	}

	[Fact]
	public void HorseTrainerServesKnightsOnly()
	{
		// Without progress 1 the trainer refuses. With it, Charge costs 1 ring, from 100 to 99.
		GameHost game = City("City_Republic", "i_playerdata_ring=100");
		TalkTo(game, 6);
		Assert.Contains("Come back when you're a knight", game.ScreenText());
		game = City("City_Republic", "i_playerdata_ring=100", "i_playerdata_progress=1");
		TalkTo(game, 6, "Charge", "Yes");
		Assert.Equal(1, Player.GetCharge());
		Assert.Equal(99, Player.GetRing());
		game.NoErrors();
	}

	[Fact]
	public void DrillOfficerTeachesStaminaTroopSizeAndRegeneration()
	{
		// Three purchases: troop size goes from 10 to 11, regeneration from 1 to 2, and HP reads
		// 1. Together they cost 1101, so 2000 leaves 899.
		GameHost game = City("City_Republic", "i_playerdata_ring=2000", "i_playerdata_maxarmy=10", "i_playerdata_heal=1");
		TalkTo(game, 7, "Troop", "Yes", "NextBtn", "Regeneration", "Yes", "NextBtn", "Stamina", "Yes");
		Assert.Equal(11, Pref("i_unitdata0_MaxArmy"));
		Assert.Equal(2, Player.GetHeal());
		Assert.Equal(1, Player.GetHP());
		Assert.Equal(2000 - 100 - 1000 - 1, Player.GetRing());
		game.NoErrors();
	}

	[Fact]
	public void GuardTellsOfTheCountryThenEnlistsAndPromotesToRuler()
	{
		// The country info is built from the faction, lord and base names given here. The player,
		// who is not the lord, is refused at the castle. Enlisting sets rank 3, faction 3, flag 0
		// to 17, pay 50 and progress 1.
		GameHost game = City("City_Republic", "i_playerdata_fame=600", "i_basedata_MaxBase=13", "i_basedata12_BaseName=\"Skuld\"",
			"i_unitdata11_IsAlive=1", "i_unitdata11_UnitName=\"Aristide\"", "i_factiondata3_FactionName=\"Elysion\"");
		TalkTo(game, 1, "Country Info");
		Assert.Contains("<Elysion> / 【Lords】 / Aristide\t / 【Castles】 / Skuld", game.ScreenText());
		game.Tap("NextBtn", "Enter the castle");
		Assert.Contains("No one except the lord", game.ScreenText());
		game.Tap("NextBtn", "Enlist", "NextBtn", "Yes");
		Skip(game);
		Assert.Equal(new[] { 3, 3, 17 }, new[] { Pref("i_unitdata0_UnitRank"), Pref("i_unitdata0_UnitFaction"), Pref("i_flag0") });
		Assert.Equal(50, Player.GetPay());
		Assert.Equal(1, Player.GetProgress());
		// Promotion sets rank 4 and flag 0 to 23. Becoming ruler sets faction 3's Conquest to -1
		// and then loads Main with flag 0 at 28.
		game.Tap("TalkBtn", "Promote to lord", "NextBtn", "Yes");
		Skip(game);
		Assert.Equal(new[] { 4, 23 }, new[] { Pref("i_unitdata0_UnitRank"), Pref("i_flag0") });
		game.Tap("TalkBtn", "Become a ruler", "NextBtn", "Yes", "NextBtn");
		Assert.Equal(-1, Pref("i_factiondata3_Conquest"));
		game.Wait(2.1f);
		Assert.Equal("Main", game.Scene);
		Assert.Equal(28, Pref("i_flag0"));
		game.NoErrors();
	}

	[Fact]
	public void TavernRecruitsUpToTheTroopSizeAndGivesAQuest()
	{
		// With an army of 8 out of 10 and 100 rings, "５" recruits only the 2 that fit, for 40
		// rings, which is 20 each. Any further recruit is refused. The quest taken sets quest 0 on
		// target 6, with a reward of 20 times the order.
		GameHost game = City("City_Republic", "i_playerdata_ring=100", "i_unitdata0_Army=8", "i_unitdata0_MaxArmy=10",
			"i_factiondata6_FactionName=\"Bandit\"");
		TalkTo(game, 3, "Recruit", "５");
		Assert.Equal(10, Pref("i_unitdata0_Army"));
		Assert.Equal(60, Player.GetRing());
		game.Tap("NextBtn");
		Assert.Contains("You can't employ any more", game.ScreenText());
		game.Tap("NextBtn", "Quest", "NextBtn", "Defeat");
		Assert.Equal(new[] { 0, 6 }, new[] { Pref("i_playerdata_quest"), Pref("i_playerdata_questtarget") });
		Assert.Equal(Pref("i_playerdata_questorder") * 20, Pref("i_playerdata_questreward"));
		game.NoErrors();
	}

	[Fact]
	public void EachCapitalSellsItsSpecialAttacks()
	{
		// Each tuple holds the scene, the attack's label, the expected ult id and the price. One
		// charge is bought, so the rings go from 1000 to 1000 minus the price, and the later taps
		// end at the message about different types.
		foreach (var shop in new[] { ("City_Empire", "Barrell Mines", 4, 50), ("City_Kingdom", "Phalanx", 3, 50),
			("City_Republic", "Arrow Rain", 1, 100), ("City_Holy", "Heal Wind", 6, 500) })
		{
			GameHost game = City(shop.Item1, "i_playerdata_ring=1000");
			TalkTo(game, 8, shop.Item2, "１", "NextBtn", "Finish", "NextBtn", "2");
			Assert.Contains("you can't have different types", game.ScreenText());
			Assert.Equal(new[] { shop.Item3, 1, 1000 - shop.Item4 }, new[] { Player.GetUlt(), Player.GetUltNum(), Player.GetRing() });
			game.NoErrors();
		}
	}

	[Fact]
	public void CastleMinisterAndOfficerServeTheRuler()
	{
		// The player is ruler of base 3, with tax 50 and a garrison of 20. Raising the budget sets
		// tax to 60, and granting the base makes unit 12 its owner and clears quest 3 to -1.
		GameHost game = City("Castle", "i_playerdata_incity=3", "i_basedata3_BaseOwner=0", "i_unitdata0_UnitFaction=3", "i_unitdata0_UnitRank=5",
			"i_flag0=28", "i_flag9=1", "i_flag18=1", "i_flag19=1", "i_basedata3_Tax=50", "i_basedata3_Army=20", "i_unitdata0_Army=8",
			"i_unitdata0_MaxArmy=10", "i_playerdata_quest=3", "i_playerdata_questtarget=12", "i_factiondata3_Conquest=-1");
		TalkTo(game, 1, "budget", "Raise", "NextBtn", "Finish", "Grant", "Yes", "NextBtn", "Finish");
		Assert.Equal(new[] { 60, 12, -1 }, new[] { Pref("i_basedata3_Tax"), Pref("i_basedata3_BaseOwner"), Player.GetQuest() });
		// Recruiting fills the troop from 8 to 10 and leaves the garrison at 15. Starting an
		// expedition sets Conquest to 99.
		TalkTo(game, 1, "Recruit");
		Assert.Contains("（Available:20）", game.ScreenText());
		game.Tap("５", "NextBtn");
		Assert.Contains("You cannot employ more", game.ScreenText());
		Assert.Equal(new[] { 15, 10 }, new[] { Pref("i_basedata3_Army"), Pref("i_unitdata0_Army") });
		game.Tap("NextBtn", "Start an expedition", "Yes");
		Assert.Equal(99, Pref("i_factiondata3_Conquest"));
		game.NoErrors();
	}

	[Fact]
	public void CastleStaffIntroduceThemselvesToALordAndToAKing()
	{
		// As lord of Skuld, the guard lets the player into Castle. The second TalkTo(game, 1)
		// walks one more second and so reaches the next person. Greeting both sets flags 10 and
		// 11, and as king (rank 5) flags 18 and 19.
		GameHost game = City("City_Republic", "i_basedata12_BaseOwner=0", "i_unitdata0_UnitRank=4", "i_flag0=23");
		TalkTo(game, 1, "Enter the castle", "NextBtn");
		game.Wait(2.1f);
		Assert.Equal("Castle", game.Scene);
		TalkTo(game, 1);
		Assert.Contains("Welcome, my lord", game.ScreenText());
		Skip(game);
		game.Tap("TalkBtn");
		Assert.Contains("Change military budget", game.Buttons());
		game.Tap("Finish");
		TalkTo(game, 1);
		Assert.Contains("My dear lord!", game.ScreenText());
		Skip(game);
		Assert.Equal(new[] { 1, 1 }, new[] { Pref("i_flag10"), Pref("i_flag11") });
		game = City("Castle", "i_unitdata0_UnitRank=5", "i_flag0=23");
		TalkTo(game, 1);
		Assert.Contains("Congratulations on your coronation", game.ScreenText());
		Skip(game);
		TalkTo(game, 1);
		Assert.Contains("A million congratulations!", game.ScreenText());
		Skip(game);
		Assert.Equal(new[] { 1, 1 }, new[] { Pref("i_flag18"), Pref("i_flag19") });
		game.NoErrors();
	}

	[Fact]
	public void TownspersonChatsLineByLine()
	{
		// The townsperson's lines follow each other one Next at a time, and then the Talk button
		// returns.
		GameHost game = City("City_Republic");
		TalkTo(game, 9);
		Assert.Contains("【Townsperson】 / This is the Free City of Skuld", game.ScreenText());
		game.Tap("NextBtn");
		Assert.Contains("ask the master of the tavern", game.ScreenText());
		game.Tap("NextBtn");
		Assert.Contains("TalkBtn", game.Buttons());
	}

	[Fact]
	public void TalkButtonHintShowsOnceNearSomeone()
	{
		// With flag 13 cleared, a second's walk shows the hint. Passing it sets flag 13 to 1 and
		// shows the Talk button.
		GameHost game = City("City_Republic", "i_flag13=0");
		Walk(game, 1);
		Assert.Contains("the 【Talk Button】will appear", game.ScreenText());
		Skip(game);
		Assert.Equal(1, Pref("i_flag13"));
		Assert.Contains("TalkBtn", game.Buttons());
	}

	[Fact]
	public void PrologueOnTheShipLeadsToSkuldAndItsFirstJob()
	{
		// This start uses the key "language", not the i_playerdata key. No buttons show during the
		// first 5 s. Choosing "A slave" sets flag 0 to 1 and rank 2.
		GameHost game = Play.Start("Opening", false, "i_playerdata_font=2", "language=1");
		game.Wait(5);
		Assert.Empty(game.Buttons());
		Assert.Contains("The continent of Asgard", game.ScreenText());
		game.Wait(18);
		Skip(game);
		game.FitsTheScreen();
		game.Tap("A slave");
		Skip(game);
		Assert.Equal(new[] { 1, 2 }, new[] { Pref("i_flag0"), Pref("i_unitdata0_UnitRank") });
		Assert.Contains("ExitOffBtn", game.Buttons());
		Walk(game, 1);
		Skip(game);
		// A 0.05 s walk is just a talk in place. The answers lead to flag 0 = 2 and an army of 2.
		TalkTo(game, 0.05f, "NextBtn", "What do you want");
		Skip(game);
		game.Tap("How much");
		Skip(game);
		game.Tap("free woman");
		Skip(game);
		Assert.Equal(new[] { 2, 2 }, new[] { Pref("i_flag0"), Pref("i_unitdata0_Army") });
		// Resting, about 1.4 s away, loads City_Republic, where only the off-state Item and Exit
		// buttons show.
		TalkTo(game, 1.4f, "Rest", "NextBtn");
		game.Wait(2.1f);
		Assert.Equal("City_Republic", game.Scene);
		Skip(game);
		Assert.Equal(new[] { "ItemOffBtn", "ExitOffBtn" }, game.Buttons());
		// Talks at 2 s and then 1 s set flag 0 to 5 and give quest 0 on target 6. A second's walk
		// back with S and one more talk set flag 0 to 6 and the army to 7.
		TalkTo(game, 2);
		Skip(game);
		TalkTo(game, 1);
		Skip(game);
		Assert.Equal(new[] { 5, 0, 6 }, new[] { Pref("i_flag0"), Pref("i_playerdata_quest"), Pref("i_playerdata_questtarget") });
		Walk(game, 1, KeyCode.S);
		game.Tap("TalkBtn");
		Skip(game);
		Assert.Equal(new[] { 6, 7 }, new[] { Pref("i_flag0"), Pref("i_unitdata0_Army") });
		Assert.Equal(new[] { "ItemBtn", "TalkBtn", "ExitBtn" }, game.Buttons());
		game.NoErrors();
	}

	[Fact]
	public void MedeaGuidesTheCareerAsTheFlagsAdvance()
	{
		// Each tuple holds the starting flag 0, an extra preference or "", the expected flag 0,
		// and one more key with its value. For example, flag 0 at 10 moves to 11, while at 14 flag
		// 0 stays and flags 21 and then 12 are set.
		foreach (var step in new[] { (10, "", 11, "i_flag0", 11), (12, "", 13, "i_flag0", 13), (14, "", 14, "i_flag21", 1), (14, "i_flag21=1", 14, "i_flag12", 1),
			(16, "", 17, "i_flag0", 17), (20, "", 21, "i_flag12", 1), (22, "", 23, "i_flag0", 23), (24, "i_basedata12_BaseOwner=0", 24, "i_flag9", 1),
			(24, "", 25, "i_flag12", 1) })
		{
			GameHost game = City("City_Republic", "i_flag0=" + step.Item1, step.Item2);
			Assert.Contains("NextBtn", game.Buttons());
			Skip(game);
			Assert.Equal(new[] { step.Item3, step.Item5 }, new[] { Pref("i_flag0"), Pref(step.Item4) });
			Assert.Contains("ExitBtn", game.Buttons());
			game.NoErrors();
		}
	}

	[Fact]
	public void EndingPlaysThroughTheCreditsToTitle()
	{
		// The dialogue is up after 45.5 s. After the choices, 24 s pass before "THE END", and 8 s
		// more before the Title, where "clear" reads 1.
		GameHost game = City("Ending", "i_flag0=30");
		game.Wait(45.5f);
		Assert.Contains("It's finally over", game.ScreenText());
		Skip(game);
		game.Tap("holiday");
		Skip(game);
		game.Tap("Yes");
		Skip(game);
		game.Wait(24);
		Assert.Contains("THE END", game.ScreenText());
		game.Wait(8);
		Assert.Equal("Title", game.Scene);
		Assert.Equal(1, Pref("clear"));
	}
}
