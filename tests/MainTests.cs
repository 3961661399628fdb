/*
 * Tests the world map scene. World.Map starts it with preferences, and World.At supplies the
 * preferences for a position. Tests hold keys, tap labelled buttons, step through events with
 * Through and NextUntil, and check the static unit, base and faction data, PlayerManager and
 * PlayerPrefs. The classes split by area: walking and the clock, talking to units, bases and
 * attacks, battle results, the menu, daily income and story flags. Result tests feed in the
 * i_result and i_point keys that the Battle scene writes back, so that scene is not run for them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainTests
{
	static PlayerManager Player { get { return World.Managers<PlayerManager>(); } }

	[Fact]
	public void WalkMovesTurnsAndRunsTheClock()
	{
		// Two seconds of W moves the player 7 to 8.5 units and advances the hour by one.
		GameHost game = World.Map();
		Vector3 start = UnitManager.unit[0].transform.position;
		int hour = Player.GetHour();
		game.Key(KeyCode.W, true);
		game.Wait(2f);
		game.Key(KeyCode.W, false);
		float walked = Vector3.Distance(start, UnitManager.unit[0].transform.position);
		Assert.InRange(walked, 7f, 8.5f);
		Assert.Equal(hour + 1, Player.GetHour());
		Assert.Contains((24 - Player.GetHour()) + "　", game.Screen().Select(l => l.Substring(l.IndexOf(' ') + 1)));

		// Waiting (the stick held down) runs the clock without moving; standing still stops it.
		start = UnitManager.unit[0].transform.position;
		game.Key(KeyCode.S, true);
		game.Wait(2f);
		game.Key(KeyCode.S, false);
		Assert.Equal(hour + 2, Player.GetHour());
		game.Wait(3f);
		Assert.Equal(hour + 2, Player.GetHour());
		// Only z is compared, to 3 decimal places.
		Assert.Equal(start.z, UnitManager.unit[0].transform.position.z, 3);

		game.Key(KeyCode.D, true);
		game.Wait(0.5f);
		game.Key(KeyCode.D, false);
		Assert.NotEqual(0f, UnitManager.unit[0].transform.forward.x);

		// A larger army walks slower.
		UnitManager.unitdata[0].SetArmy(300);
		// An army of 300 cuts a second's walk to about 1 unit, against the 3.5 to 4.25 units per
		// second seen above.
		start = UnitManager.unit[0].transform.position;
		game.Key(KeyCode.W, true);
		game.Wait(1f);
		game.Key(KeyCode.W, false);
		Assert.InRange(Vector3.Distance(start, UnitManager.unit[0].transform.position), 0.9f, 1.1f);
		game.NoErrors();

		// An event that opens on the way stops the clock while it is shown, W still held.
		game = World.Map(World.At(new Vector3(6.5f, 0, 2f)).Concat(new[] { "i_flag15=0" }).ToArray());
		// With W held, the screen is polled every 0.1 s, at most 60 times, for the event. The hour
		// taken then must not change over the next 4 s.
		game.Key(KeyCode.W, true);
		for (int i = 0; i < 60 && !game.ScreenText().Contains("There is another band nearby!"); i++) game.Wait(0.1f);
		hour = Player.GetHour();
		game.Wait(4f);
		game.Key(KeyCode.W, false);
		Assert.Contains("There is another band nearby!", game.ScreenText());
		Assert.Equal(hour, Player.GetHour());
	}
}

public class MainTalkTests
{
	static PlayerManager Player { get { return World.Managers<PlayerManager>(); } }

	// Nicolas (unit 12, the Republic) stands beside his base, Castle Porta (13).
	static readonly string[] BesideNicolas = World.At(new Vector3(6.5f, 0, 5.5f));

	[Fact]
	public void TalkGivesInfoGiftAndAccompany()
	{
		// Knight of faction 3 with 1000 rings: a 1-ring gift raises friendship to 1. Accompanying
		// costs 990, so 1000 − 1 − 990 = 9, and unit 12 then guards unit 0.
		GameHost game = World.Map(BesideNicolas.Concat(new[] { "i_unitdata0_UnitFaction=3", "i_unitdata0_UnitRank=3", "i_playerdata_ring=1000" }).ToArray());
		game.Tap("TalkBtn", "Nicolas", "NextBtn");
		Assert.Equal(new[] { "Information", "Ask to accompany you", "Give a gift", "Finish" }, game.Buttons());
		game.Tap("Information");
		Assert.Contains("【Army】50/50", game.ScreenText());
		game.Tap("NextBtn", "Give a gift", "Yes（1Ring）", "NextBtn");
		Assert.Contains("Increased friendship", game.ScreenText());
		Assert.Equal(1, UnitManager.unitdata[12].GetFriendShip());
		game.Tap("NextBtn", "Ask to accompany you", "Yes（990Ring）");
		Assert.Equal(9, Player.GetRing());
		Assert.Equal(AlgoType.Guard, UnitManager.unitdata[12].GetAlgo());
		Assert.Equal(TargetType.Unit, UnitManager.unitdata[12].GetTargetType());
		Assert.Equal(0, UnitManager.unitdata[12].GetTargetUnit());
		game.Tap("NextBtn", "Finish");
		Assert.Contains("ItemBtn", game.Buttons());
		game.NoErrors();
	}

	[Fact]
	public void KingTakesBackAndGrantsTerritory()
	{
		// As king, recovering the territory gives base 13 to owner 0. Granting a territory sets
		// quest 3 with target 12.
		GameHost game = World.Map(BesideNicolas.Concat(new[] { "i_unitdata0_UnitFaction=3", "i_unitdata0_UnitRank=5" }).ToArray());
		game.Tap("TalkBtn", "Nicolas", "NextBtn", "Recover the territory", "Yes");
		Assert.Equal(0, BaseManager.basedata[13].GetBaseOwner());
		game.Tap("NextBtn", "Grant a territory", "Yes");
		Assert.Equal(3, Player.GetQuest());
		Assert.Equal(12, Player.GetQuestTarget());
		game.NoErrors();
	}
}

public class MainBaseTests
{
	[Fact]
	public void EnterCapitalOwnBaseOrBeRefused()
	{
		// Entering the capital loads City_Republic with incity 12 and StartMain 2.
		GameHost game = World.Map(World.At(new Vector3(0, 0, -0.5f)));
		game.Tap("BaseBtn", "Enter");
		game.Wait(2.1f);
		Assert.Equal("City_Republic", game.Scene);
		Assert.Equal(12, PlayerPrefs.GetInt("i_playerdata_incity"));
		Assert.Equal(2, PlayerPrefs.GetInt("i_StartMain"));

		// Castle Porta refuses entry while its lord is Nicolas and admits the player once
		// i_basedata13_BaseOwner is 0.
		game = World.Map(World.At(new Vector3(6, 0, 5.5f)));
		game.Tap("BaseBtn", "Information");
		Assert.Contains("【Lord of the castle】Nicolas", game.ScreenText());
		game.Tap("NextBtn", "BaseBtn", "Enter");
		Assert.Contains("Only the lord of Castle Porta can enter", game.ScreenText());

		game = World.Map(World.At(new Vector3(6, 0, 5.5f)).Concat(new[] { "i_basedata13_BaseOwner=0" }).ToArray());
		game.Tap("BaseBtn", "Enter");
		game.Wait(2.1f);
		Assert.Equal("Castle", game.Scene);
		game.NoErrors();
	}

	/// <summary>
	/// Compares the BattleType name and each of the five friend and enemy slots as strings, so an
	/// empty slot must read "-1".
	/// </summary>
	static void Check(string type, string[] friends, string[] enemies)
	{
		Assert.Equal("Battle", Application.loadedLevelName);
		Assert.Equal(type, ((BattleType)PlayerPrefs.GetInt("i_BattleType")).ToString());
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(friends[i], PlayerPrefs.GetInt("i_BattleFriend" + i).ToString());
			Assert.Equal(enemies[i], PlayerPrefs.GetInt("i_BattleEnemy" + i).ToString());
		}
	}

	/// <summary>
	/// Passes the event and then waits 2.1 s, the same wait these tests give every scene load.
	/// </summary>
	static void Through(GameHost game)
	{
		game.Through();
		game.Wait(2.1f);
	}

	[Fact]
	public void AttackUnitBaseOrCampStartsTheBattle()
	{
		// A foreign unit, with its countryman nearby joining the enemy.
		GameHost game = World.Map(World.At(new Vector3(6.5f, 0, 5.5f)).Concat(new[] { "i_unitdata13_PosX=600", "i_unitdata13_PosZ=500" }).ToArray());
		// Unit 13, moved beside Nicolas, fills enemy slot 1.
		game.Tap("TalkBtn", "Nicolas", "NextBtn", "Attack", "Yes");
		Through(game);
		Check("Field", new[] { "0", "-1", "-1", "-1", "-1" }, new[] { "12", "13", "-1", "-1", "-1" });

		// As a knight of the Empire, with Lucius (2) nearby joining first: the enemies' slots start anew.
		game = World.Map(World.At(new Vector3(6.5f, 0, 5.5f)).Concat(new[] { "i_unitdata13_PosX=600", "i_unitdata13_PosZ=500",
			"i_unitdata2_PosX=700", "i_unitdata2_PosZ=500", "i_unitdata0_UnitFaction=1", "i_unitdata0_UnitRank=3" }).ToArray());
		// Lucius takes friend slot 1, and the enemy slots are the same as before.
		game.Tap("TalkBtn", "Nicolas", "NextBtn", "Attack", "Yes");
		Through(game);
		Check("Field", new[] { "0", "2", "-1", "-1", "-1" }, new[] { "12", "13", "-1", "-1", "-1" });

		// A base of a foreign country, as a knight, Bernard (13) beside; its lord defends, the base in enemy slot 1.
		string[] gallia = World.At(new Vector3(6, 0, 45.5f)).Concat(new[] { "i_unitdata0_UnitFaction=3", "i_unitdata0_UnitRank=3" }).ToArray();
		// Rank 2 is refused at the castle. At rank 3 with Bernard beside, friend slot 1 is 13, the
		// enemies are 2 and then base 1, and i_RightToRule is 3.
		game = World.Map(gallia.Concat(new[] { "i_unitdata0_UnitRank=2" }).ToArray());
		game.Tap("BaseBtn", "Attack", "Yes");
		Assert.Contains("A mercenary cannot attack a castle", game.ScreenText());
		game = World.Map(gallia.Concat(new[] { "i_unitdata13_PosX=650", "i_unitdata13_PosZ=4550" }).ToArray());
		game.Tap("BaseBtn", "Attack", "Yes");
		Through(game);
		Check("AttackSiege", new[] { "0", "13", "-1", "-1", "-1" }, new[] { "2", "1", "-1", "-1", "-1" });
		Assert.Equal(3, PlayerPrefs.GetInt("i_RightToRule"));

		// The Bandits' Den: enemy slot 0 is the camp, its type goes with it.
		game = World.Map(World.At(new Vector3(3, 0, -3.7f)));
		// The den needs no confirmation: enemy slot 0 and i_BattleIBID are both 0.
		game.Tap("BaseBtn", "Attack");
		Through(game);
		Check("IB", new[] { "0", "-1", "-1", "-1", "-1" }, new[] { "0", "-1", "-1", "-1", "-1" });
		Assert.Equal(0, PlayerPrefs.GetInt("i_BattleIBID"));
		game.NoErrors();
	}
}

public class MainResultTests
{
	static PlayerManager Player { get { return World.Managers<PlayerManager>(); } }

	/// <summary>
	/// Builds the preferences for a return from battle: the result code, 1000 points, unit 12 as
	/// the only other friend, and a faction 3 knight with fame 100 and pay 1000. The extras are
	/// appended last.
	/// </summary>
	static string[] Result(int result, params string[] more)
	{
		return new[] { "i_result=" + result, "i_point=1000", "i_BattleFriend1=12", "i_BattleFriend2=-1", "i_BattleFriend3=-1", "i_BattleFriend4=-1",
			"i_RightToRule=3", "i_unitdata0_UnitFaction=3", "i_unitdata0_UnitRank=3", "i_playerdata_fame=100", "i_playerdata_pay=1000" }.Concat(more).ToArray();
	}

	[Fact]
	public void FieldResultGivesFameRingsAndFriendship()
	{
		// A win adds 10 fame, sets rings between 1000 and 1009 and sets unit 12's friendship to 2.
		// i_result is then cleared to 0.
		GameHost game = World.Map(Result(1));
		Assert.Contains("You won the battle!", game.ScreenText());
		game.Through();
		Assert.Equal(110, Player.GetFame());
		Assert.InRange(Player.GetRing(), 1000, 1009);
		Assert.Equal(2, UnitManager.unitdata[12].GetFriendShip());
		Assert.Equal(0, PlayerPrefs.GetInt("i_result"));

		// Result 2 gives fame 105 and rings between 500 and 504.
		game = World.Map(Result(2));
		game.Through();
		Assert.Equal(105, Player.GetFame());
		Assert.InRange(Player.GetRing(), 500, 504);
		game.NoErrors();
	}

	[Fact]
	public void SiegeWonOrLostChangesTheWorld()
	{
		// Won at Fort Gallia (base 1): the Republic's King holds it with a fresh garrison, and the
		// conquest is shown before the event ends.
		GameHost game = World.Map(Result(3, "i_BattleEnemy1=1", "i_playerdata_quest=1", "i_playerdata_questtarget=1", "i_playerdata_questorder=1"));
		// With enemy slot 1 as base 1 and a conquest quest on it, a win gives the base to unit 11
		// with 100 soldiers, and quest progress reaches 1.
		game.NextUntil("conquered Fort Gallia!");
		game.Through();
		Assert.Equal(11, BaseManager.basedata[1].GetBaseOwner());
		Assert.Equal(100, BaseManager.basedata[1].GetArmy());
		Assert.Equal(1, Player.GetQuestProgress());

		// A loss drops the quest to -1 and faction 3's Conquest to -1, and base 1 keeps owner 2.
		game = World.Map(Result(4, "i_BattleEnemy1=1", "i_playerdata_quest=1", "i_factiondata3_Conquest=1"));
		game.NextUntil("failed to conquer Fort Gallia");
		Assert.Equal(-1, Player.GetQuest());
		Assert.Equal(-1, FactionManager.factiondata[3].GetConquest());
		Assert.Equal(2, BaseManager.basedata[1].GetBaseOwner());
		game.NoErrors();
	}

	[Fact]
	public void CapitalFallCollapsesCountryAndLastBaseEndsTheGame()
	{
		// Taking base 0 marks faction 1 and unit 2 as dead, leaves faction 3 alive, and hands base
		// 3 to unit 11.
		GameHost game = World.Map(Result(3, "i_BattleEnemy1=0"));
		game.NextUntil("Dardanian Empire has collapsed");
		Assert.Equal(1, FactionManager.factiondata[1].GetIsDead());
		Assert.Equal(0, FactionManager.factiondata[3].GetIsDead());
		Assert.Equal(0, UnitManager.unitdata[2].GetIsAlive());
		Assert.Equal(11, BaseManager.basedata[3].GetBaseOwner());

		// As ruler (flag 0 at 29), taking the last capital ends the game.
		string[] owners = Enumerable.Range(1, 23).Select(b => "i_basedata" + b + "_BaseOwner=" + (b < 6 ? 2 : 0)).ToArray();
		game = World.Map(Result(3, "i_BattleEnemy1=0", "i_unitdata0_UnitRank=5", "i_unitdata11_UnitRank=4", "i_flag0=29", "i_flag20=1", "i_flag8=1").Concat(owners).ToArray());
		game.NextUntil("You conquered all territories");
		game.Through();
		game.Wait(2.1f);
		Assert.Equal("Ending", game.Scene);
		Assert.Equal(30, PlayerPrefs.GetInt("i_flag0"));
		game.NoErrors();
	}
}

public class MainMenuTests
{
	static PlayerManager Player { get { return World.Managers<PlayerManager>(); } }

	[Fact]
	public void StatusAndMapShowTheWorld()
	{
		// With quest 0, target 8 and order 5, the status sheet shows 0 out of 5. The map labels
		// disappear after Next.
		GameHost game = World.Map("i_basedata13_BaseOwner=0", "i_playerdata_quest=0", "i_playerdata_questtarget=8", "i_playerdata_questorder=5");
		game.Tap("ItemBtn");
		Assert.Contains("【Quest】Defeat some Deserters（0/5）", game.ScreenText());
		game.Tap("NextBtn", "MapBtn");
		string map = game.ScreenText();
		Assert.Contains("label: ⌂Castle Porta", map);
		Assert.Contains("label: the Holy City of Mild", map);
		Assert.Contains("label: ▲You", map);
		game.Tap("NextBtn");
		Assert.DoesNotContain("▲You", game.ScreenText());
		game.NoErrors();
	}

	[Fact]
	public void SaveThenContinueBringsTheWorldBack()
	{
		// After saving, the rings and base 13's owner are changed. Continuing from Title brings
		// back 321 rings and owner 0.
		GameHost game = World.Map("i_basedata13_BaseOwner=0", "i_playerdata_ring=321");
		game.Tap("SetBtn", "Save", "Yes");
		game.Wait(1.1f);
		Assert.Contains("Save complete", game.ScreenText());
		Assert.Equal(1, PlayerPrefs.GetInt("Saved"));
		game.Through();
		Player.AddRing(100);
		BaseManager.basedata[13].SetBaseOwner(12);
		game.Tap("SetBtn", "Back to title", "Yes");
		game.Wait(2.1f);
		Assert.Equal("Title", game.Scene);
		game.Tap("continue");
		game.Wait(1.5f);
		Assert.Equal("Main", game.Scene);
		Assert.Equal(321, Player.GetRing());
		Assert.Equal(0, BaseManager.basedata[13].GetBaseOwner());
		game.NoErrors();
	}

	[Fact]
	public void EndGameOnAndroidQuits()
	{
		// The End game button is offered only on Android, where it ends the host within 2.1 s.
		Assert.DoesNotContain("End game", SettingsOn(false).Buttons());
		GameHost game = SettingsOn(true);
		game.Tap("End game", "Yes");
		game.Wait(2.1f);
		Assert.True(game.Ended);
	}

	static GameHost SettingsOn(bool android)
	{
		GameHost game = World.MapOn(android);
		game.Tap("SetBtn");
		return game;
	}
}

public class MainIncomeTests
{
	static PlayerManager Player { get { return World.Managers<PlayerManager>(); } }

	[Fact]
	public void DailyPayRaiseAndQuestReward()
	{
		// A knight at hour 23: one more hour walked brings the new day and its pay.
		GameHost game = World.Map("i_unitdata0_UnitRank=3", "i_unitdata0_Army=10", "i_playerdata_hour=23", "i_playerdata_pay=50", "i_playerdata_fame=50", "i_playerdata_ring=5");
		// The day turns with 5 rings, pay 50 and an army of 10, and ends at 45, which is 10 below
		// the 55 of rings plus pay.
		game.Key(KeyCode.S, true);
		game.Wait(2.1f);
		game.Key(KeyCode.S, false);
		Assert.Equal(45, Player.GetRing());
		Assert.Contains("Your salary：50Ring", game.ScreenText());

		// A mercenary short of rings loses soldiers, never below 2.
		game = World.Map("i_unitdata0_Army=10", "i_playerdata_hour=23", "i_playerdata_ring=4");
		// With 4 rings and an army of 10, the day leaves 0 rings and an army of 4.
		game.Key(KeyCode.S, true);
		game.Wait(2.1f);
		game.Key(KeyCode.S, false);
		Assert.Equal(4, UnitManager.unitdata[0].GetArmy());
		Assert.Equal(0, Player.GetRing());

		// At fame 120 the pay of 50 becomes 120 once the event is passed.
		game = World.Map("i_unitdata0_UnitRank=3", "i_playerdata_pay=50", "i_playerdata_fame=120");
		game.Through();
		Assert.Equal(120, Player.GetPay());

		// A progress of 5 on order 5 completes the quest. The reward of 100 is added and the quest
		// returns to -1.
		game = World.Map("i_playerdata_quest=0", "i_playerdata_questtarget=6", "i_playerdata_questorder=5", "i_playerdata_questprogress=5", "i_playerdata_questreward=100");
		Assert.Contains("Quest completed", game.ScreenText());
		game.Through();
		Assert.Equal(100, Player.GetRing());
		Assert.Equal(-1, Player.GetQuest());
		game.NoErrors();
	}
}

public class MainStoryTests
{
	[Fact]
	public void StoryStepsAlongFlagZero()
	{
		// The first arrival of a new game: quest, army 7, and on to the Bandits' Den. No font
		// chosen yet, as when the map is the first scene run: the Title's default size 2.
		GameHost game = Play.Start("Main", false, "language=1");
		// The GUI font must be the very object Resources.Load returns for s_mikapb.
		Assert.Same(Resources.Load("s_mikapb"), World.Managers<PlayerManager>().GetGUIFont());
		game.FitsTheScreen();
		game.NextUntil("Let's head towards the 【Bandits' Den】!");
		game.Through();
		Assert.Equal(7, PlayerPrefs.GetInt("i_flag0"));
		Assert.Equal(7, UnitManager.unitdata[0].GetArmy());
		Assert.Equal(0, World.Managers<PlayerManager>().GetQuest());
		game.NoErrors();

		// Each step waits on flag 0 and moves it on.
		int[,] steps = { { 9, 10 }, { 11, 12 }, { 13, 14 }, { 17, 18 }, { 19, 20 } };
		// Each row holds flag 0 before Through and the value it must reach after. The war check
		// below reads the last row's game.
		for (int i = 0; i < steps.GetLength(0); i++)
		{
			game = World.Map("i_flag0=" + steps[i, 0]);
			game.Through();
			Assert.Equal(steps[i, 1], PlayerPrefs.GetInt("i_flag0"));
		}
		Assert.Equal(RelationType.War, FactionManager.factiondata[1].GetRelation(FactionType.Holy));

		// Near the den at flag 0 = 7, Medea points at it.
		game = World.Map(World.At(new Vector3(3, 0, -1.5f)).Concat(new[] { "i_flag0=7" }).ToArray());
		// Near the den, flag 0 moves from 7 to 8.
		game.Through();
		Assert.Equal(8, PlayerPrefs.GetInt("i_flag0"));

		// The new ruler: the country's bases become the player's, its King a lord.
		game = World.Map("i_flag0=28", "i_unitdata0_UnitFaction=3", "i_unitdata0_UnitRank=4");
		// Flag 0 goes from 28 to 29: the player becomes King, unit 11 becomes a lord, and bases 12
		// and 17 go to owner 0.
		game.Through();
		Assert.Equal(29, PlayerPrefs.GetInt("i_flag0"));
		Assert.Equal(RankType.King, UnitManager.unitdata[0].GetUnitRank());
		Assert.Equal(RankType.Lord, UnitManager.unitdata[11].GetUnitRank());
		Assert.Equal(0, BaseManager.basedata[12].GetBaseOwner());
		Assert.Equal(0, BaseManager.basedata[17].GetBaseOwner());

		// Flag 0 at 24 sets flag 8, and flag 0 at 29 with flag 8 set sets flag 20. The key checked
		// is chosen from the first preference.
		foreach (string[] hint in new[] { new[] { "i_flag0=24", "i_flag8=0" }, new[] { "i_flag0=29", "i_flag8=1", "i_flag20=0" } })
		{
			game = World.Map(hint);
			game.Through();
			Assert.Equal(1, PlayerPrefs.GetInt(hint[0] == "i_flag0=24" ? "i_flag8" : "i_flag20"));
		}

		// A unit within reach for the first time: the Talk button hint.
		game = World.Map(World.At(new Vector3(6.5f, 0, 5.5f)).Concat(new[] { "i_flag15=0" }).ToArray());
		// The hint shows as soon as the map starts beside Nicolas, and passing it sets flag 15 to
		// 1.
		Assert.Contains("There is another band nearby!", game.ScreenText());
		game.Through();
		Assert.Equal(1, PlayerPrefs.GetInt("i_flag15"));
		game.NoErrors();
	}
}
