/*
 * Drives the Battle scene through a scripted game host and checks what comes out. Each test builds
 * a list of "key=value" preference strings, starts the scene with them, and then presses keys,
 * taps buttons or steps time. It then asserts on the static soldier arrays of PlayerBattleManager,
 * on the GUI records drawn, on the on-screen text and on the preferences written back. Battle
 * supplies a base field setup that Alone and AttackSiege extend. The small helpers look up the
 * "Managers" object or the static arrays on every call, so they always read the battle that was
 * started last. Every test ends by calling NoErrors.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BattleTests
{
	/// <summary>A field battle as the map writes it: the player's unit 0 (army 20, Empire) against
	/// unit 2 (army 20, a lord's); the hints already seen. Later prefs override.</summary>
	static GameHost Battle(params string[] prefs)
	{
		// battlesize sets how many soldier slots the battle has:
		// StartsEachKindOfBattleFromWhatTheMapWrote passes 30 and then finds soldier.Length equal
		// to 30. Friend slot 0 is unit 0 and enemy slot 0 is unit 2, each with an army of 20.
		List<string> all = new List<string> { "i_StartMain=2", "i_playerdata_font=2", "i_playerdata_language=1", "battlesize=40",
			"i_playerdata_heal=2", "i_BattleType=0", "i_BattleFriend0=0", "i_BattleEnemy0=2", "i_unitdata0_Army=20",
			"i_unitdata0_UnitFaction=1", "i_unitdata0_UnitRank=2", "i_unitdata2_Army=20", "i_unitdata2_UnitFaction=2",
			"i_unitdata2_UnitRank=4", "i_flag0=30", "i_flag1=1", "i_flag2=1", "i_flag3=1", "i_flag17=1", "i_flag22=1" };
		// Slots 1 to 4 on both sides are set to -1, so only slot 0 takes part. A test that wants a
		// second group passes a later entry such as "i_BattleFriend1=3".
		for (int i = 1; i < 5; i++) all.AddRange(new[] { "i_BattleFriend" + i + "=-1", "i_BattleEnemy" + i + "=-1" });
		all.AddRange(prefs);
		return Play.Start("Battle", false, all.ToArray());
	}

	/// <summary>The player and Medea alone against a bandits' den of 6, the player strong enough.</summary>
	static string[] Alone(params string[] prefs)
	{
		// Battle type 3 with enemy slot 0 set to 1 and IB id 0 builds the den. i_IBdata1_Army sets
		// the den's size, and the HUD shows it as the first box, "6". An army of 0 for unit 0
		// leaves the player with only soldier 1 at their side.
		List<string> all = new List<string> { "i_BattleType=3", "i_BattleEnemy0=1", "i_BattleIBID=0", "i_IBdata1_Army=6",
			"i_unitdata0_Army=0", "i_playerdata_hp=400", "i_playerdata_attack=100", "i_playerdata_neardefence=100" };
		all.AddRange(prefs);
		return all.ToArray();
	}

	/// <summary>
	/// Enemy slot 1 is base 3, with a garrison of 30, the name shown over its castle, and owner 2.
	/// Callers either pass the array as it is or copy it into a List to add keys before calling
	/// ToArray.
	/// </summary>
	static readonly string[] AttackSiege = { "i_BattleType=1", "i_BattleEnemy1=3", "i_basedata3_Army=30",
		"i_basedata3_BaseName=\"Skuld\"", "i_basedata3_BaseOwner=2" };

	/// <summary>
	/// Each call looks the component up again instead of caching it, so after a new Battle(...) it
	/// returns the new scene's component.
	/// </summary>
	static PlayerBattleManager Manager() { return (PlayerBattleManager)GameObject.Find("Managers").GetComponent(typeof(PlayerBattleManager)); }
	static BattleGUI Gui() { return (BattleGUI)GameObject.Find("Managers").GetComponent(typeof(BattleGUI)); }
	static PlayerManager Player() { return (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager)); }
	static SoldierData Unit(int i) { return PlayerBattleManager.soldierdata[i]; }
	/// <summary>
	/// A null slot in the soldier array makes this throw a NullReferenceException. Tests therefore
	/// call it only on indices they expect to be filled.
	/// </summary>
	static Transform At(int i) { return PlayerBattleManager.soldier[i].transform; }

	/// <summary>
	/// Counts the filled slots on one side by GetIsFriend and skips empty (null) slots. After
	/// deaths the two sides together can therefore fall below the battle size until the slots are
	/// refilled.
	/// </summary>
	static int Count(bool friend)
	{
		int n = 0;
		for (int i = 0; i < PlayerBattleManager.soldier.Length; i++)
			if (PlayerBattleManager.soldier[i] != null && friend == Unit(i).GetIsFriend()) n++;
		return n;
	}

	/// <summary>
	/// Keeps the text of this frame's GUI records of one kind, in the order they were drawn.
	/// Indexed reads such as Drawn("box")[0] therefore depend on the order in which the HUD draws.
	/// </summary>
	static List<string> Drawn(string kind)
	{
		List<string> texts = new List<string>();
		foreach (GUIRecord r in GUI.Drawn)
			if (r.Kind == kind) texts.Add(r.Text);
		return texts;
	}

	[Fact]
	public void StartsEachKindOfBattleFromWhatTheMapWrote()
	{
		// Field, the smallest size, a friend knight's group (unit 3): every slot is filled
		GameHost game = Battle("battlesize=30", "i_BattleFriend1=3", "i_unitdata3_Army=10", "i_unitdata3_UnitRank=3");
		// With 30 slots, the manager's friend and enemy counts and the live objects on both sides
		// each add up to 30, so no slot starts empty. Soldier indices are not the map's unit ids:
		// unit 3 is a friend group here, but soldier 3 is an enemy leader with 200 max HP.
		PlayerBattleManager b = Manager();
		Assert.Equal(30, PlayerBattleManager.soldier.Length);
		Assert.Equal(30, b.friendnum + b.enemynum);
		Assert.Equal(30, Count(true) + Count(false));
		Assert.True(Unit(2).GetIsFriend());
		Assert.False(Unit(3).GetIsFriend());
		Assert.Equal(200, Unit(3).GetMaxHP());
		Assert.Equal("Leader", ((TextMesh)At(3).GetComponentInChildren(typeof(TextMesh))).text);
		Assert.Equal(0, Unit(1).GetMaster());
		// A single enemy group gives one enemy leader. In the siege below, eknightsum is 2.
		Assert.Equal(1, b.eknightsum);
		game.NoErrors();

		// Attacking a siege: the base's castle with its turret, and two leaders to defeat
		game = Battle(AttackSiege);
		// Soldier 3 becomes the castle, with 1000 HP and the base name above it. Its position is
		// stored and compared two seconds later to show that it doesn't move.
		Assert.True(PlayerBattleManager.soldieralgo[3].isCastle);
		Assert.Equal(1000, Unit(3).GetHP());
		Assert.Equal("Skuld", ((TextMesh)At(3).GetComponentInChildren(typeof(TextMesh))).text);
		Assert.NotNull(GameObject.Find("Turret(Clone)"));
		Assert.Equal(2, Manager().eknightsum);
		Vector3 castle = At(3).position;
		game.Wait(2);
		Assert.Equal(castle, At(3).position);
		game.NoErrors();

		// Defending one: the castle is a friend's
		game = Battle("i_BattleType=2", "i_BattleFriend1=3", "i_basedata3_Army=30", "i_basedata3_BaseOwner=0");
		// In a defence the castle is soldier 2 and on the friendly side. friend[1] carries the
		// base's army of 30 taken from i_basedata3_Army.
		Assert.True(PlayerBattleManager.soldieralgo[2].isCastle && Unit(2).GetIsFriend());
		Assert.Equal(30, Manager().friend[1].GetArmy());
		Assert.Equal(1, Manager().eknightsum);
		game.NoErrors();

		// A bandits' den: a bandit leader and bandits, no archers
		game = Battle(Alone());
		// In the den, soldier 2 is the bandit leader with 100 max HP and enemy group 0 reports
		// faction 6. Soldiers 3 to 7 are all the plain bandit prefab and none of them is an
		// archer.
		Assert.Equal(100, Unit(2).GetMaxHP());
		Assert.Equal(6, Manager().enemy[0].GetFactionID());
		for (int i = 3; i < 8; i++)
			Assert.True(PlayerBattleManager.soldier[i].name == "Bandit(Clone)" && !Unit(i).GetIsArcher());
		game.NoErrors();
	}

	[Fact]
	public void PlayerMovesRecoversAttacksAndTheHudFollows()
	{
		GameHost game = Battle(Alone());
		PlayerBattleManager b = Manager();
		// At the start the blue HP bar is drawn and the first two boxes read "6" and "0". The
		// check near the end of this test shows that the first box is enemysum.
		Assert.Contains("HpBarBlue", Drawn("texture"));
		Assert.Equal(new[] { "6", "0" }, Drawn("box").GetRange(0, 2));

		// With i_playerdata_heal=2 from the defaults, HP set to 100 reads 104 after two seconds.
		// The exact value makes this check sensitive to frame timing.
		Unit(0).SetHP(100);
		game.Wait(2);
		Assert.Equal(104, Unit(0).GetHP());

		// HP is still 104 after 0.95 s of W, so the test expects no regeneration while moving. The
		// player ends near z = 13, within 0.1.
		game.Key(KeyCode.W, true);
		game.Wait(0.95f);
		game.Key(KeyCode.W, false);
		Assert.Equal(104, Unit(0).GetHP());
		Assert.InRange(At(0).position.z, 12.9f, 13.1f);
		// 0.45 s of A turns the player so that it faces along ±x.
		game.Key(KeyCode.A, true);
		game.Wait(0.45f);
		game.Key(KeyCode.A, false);
		Assert.InRange(Math.Abs(At(0).forward.x), 0.99f, 1.01f);

		// S is held and frames are stepped one at a time, at most 300, and the loop stops on the
		// first frame in which b.kill is non-zero.
		game.Key(KeyCode.S, true);
		for (int i = 0; i < 300 && b.kill == 0; i++) game.Frame();
		game.Key(KeyCode.S, false);
		Assert.True(b.hit > 0 && b.kill > 0);
		// Points are one per hit plus 50 per kill, with friend kills included. For example, 7 hits
		// and 1 kill give 7 + 50 = 57.
		Assert.Equal(b.hit + 50 * (b.kill + b.friendkill), b.point);
		game.Wait(1);
		// The score is drawn as five digit textures whose names end in their digit. Joining those
		// last characters must give the points padded to five places, for example 57 → "00057".
		List<string> score = Drawn("texture").FindAll(t => t.StartsWith("num") || t.StartsWith("snum"));
		Assert.Equal(b.point.ToString("00000"), string.Concat(score.ConvertAll(t => t.Substring(t.Length - 1))));
		// At 1 HP the bar switches to the red texture within one frame.
		Unit(0).SetHP(1);
		game.Frame();
		Assert.Contains("HpBarRed", Drawn("texture"));
		Assert.Equal("" + b.enemysum, Drawn("box")[0]);
		game.NoErrors();
	}

	[Fact]
	public void OrderButtonGathersHoldsAndAttacks()
	{
		// Each tap of the Order button moves to the next order: Gather, then Hold, then Attack.
		GameHost game = Battle();
		PlayerBattleManager b = Manager();
		game.Tap("OrderOnBtn");
		Assert.Contains("You ordered your troops to Gather", game.ScreenText());
		// Gather sets group 0's algorithm to Guard and brings soldier 1 within 1.5 units of the
		// player in two seconds.
		Assert.Equal(BattleAlgoType.Guard, b.friend[0].GetGroupAlgo());
		game.Wait(2);
		Assert.InRange(Vector3.Distance(At(1).position, At(0).position), 0, 1.5f);

		game.Tap("OrderOnBtn");
		Assert.Contains("You ordered your troops to Hold", game.ScreenText());
		// Under Hold, soldier 1 is at exactly the same position one second later.
		Vector3 medea = At(1).position;
		game.Wait(1);
		Assert.Equal(medea, At(1).position);

		game.Tap("OrderOnBtn");
		Assert.Contains("You ordered your troops to Attack", game.ScreenText());
		// Attack sets soldier 1's own algorithm to Attack and moves it more than 1 unit toward
		// lower z. The enemy group is attacking as well.
		Assert.Equal(BattleAlgoType.Attack, Unit(1).GetAlgo());
		game.Wait(1);
		Assert.True(At(1).position.z < medea.z - 1);
		Assert.Equal(BattleAlgoType.Attack, b.enemy[0].GetGroupAlgo());
		game.NoErrors();
	}

	[Fact]
	public void SpecialAttackSpendsAChargeAndActs()
	{
		// game is assigned inside Hits, so the checks after the calls keep using the last battle
		// Hits started.
		GameHost game = null;
		// The player's hits with the attack, fired facing the foes or turned away for a second
		int Hits(int ult, float turn)
		{
			// Each call starts a fresh den battle with the chosen special attack and two charges.
			// It walks forward for two seconds, turns right for `turn` seconds, fires with the "2"
			// button and returns the hits three seconds later. Firing must leave one charge, shown
			// as a "1" button.
			game = Battle(Alone("i_playerdata_ult=" + ult, "i_playerdata_ultnum=2"));
			game.Key(KeyCode.W, true);
			game.Wait(2);
			game.Key(KeyCode.W, false);
			game.Wait(2);
			game.Key(KeyCode.D, true);
			game.Wait(turn);
			game.Key(KeyCode.D, false);
			game.Tap("2");
			Assert.Equal(1, Player().GetUltNum());
			Assert.Contains("1", game.Buttons());
			game.Wait(3);
			game.NoErrors();
			return Manager().hit;
		}
		// Attacks 2 and 5 land when facing the foes and score nothing after a one-second turn
		// away. Attack 7 is only checked facing the foes.
		Assert.True(Hits(2, 0) > 0 && Hits(5, 0) > 0);
		Assert.Equal(0, Hits(2, 1) + Hits(5, 1));
		Assert.True(Hits(7, 0) > 0);

		// While a hint is shown nothing fights, the fire wall neither; after it the fight goes on
		PlayerBattleManager b = Manager();
		// Clearing flag 2 and taking 1 HP raises the "When you are hurt" hint, the same one
		// BattleEventsFollowTheirFlags reaches with HP 50. Every soldier's HP is recorded, with
		// null slots as 0, so that the two arrays compare position by position.
		World.Managers<BattleEventManager>().SetFlag(2, 0);
		Unit(0).SetHP(Unit(0).GetHP() - 1);
		game.Frame();
		int hit = b.hit;
		int[] hp = Array.ConvertAll(PlayerBattleManager.soldierdata, d => d == null ? 0 : d.GetHP());
		game.Wait(2);
		Assert.Equal(hit, b.hit);
		Assert.Equal(hp, Array.ConvertAll(PlayerBattleManager.soldierdata, d => d == null ? 0 : d.GetHP()));
		// Once Through has passed the hint, the hit count grows again within a second.
		game.Through();
		game.Wait(1);
		Assert.True(b.hit > hit);

		// Heal Wind heals while moving too, up to the maximum, and not the fallen
		game = Battle(Alone("i_playerdata_ult=6", "i_playerdata_ultnum=2"));
		// Attack 6 restores the 15 missing HP while W is held and stops at the maximum. A player
		// set to 0 HP is still at 0 a second later.
		Unit(0).SetHP(Unit(0).GetMaxHP() - 15);
		game.Tap("2");
		game.Key(KeyCode.W, true);
		game.Wait(2);
		game.Key(KeyCode.W, false);
		Assert.Equal(Unit(0).GetMaxHP(), Unit(0).GetHP());
		Unit(0).SetHP(0);
		game.Wait(1);
		Assert.Equal(0, Unit(0).GetHP());
		game.NoErrors();
	}

	[Fact]
	public void KnightsMountAndCharge()
	{
		GameHost game = Battle(Alone());
		// Without i_playerdata_progress=1 the player stays on foot after HorseOffBtn.
		game.Tap("HorseOffBtn");
		Assert.False(Gui().IsOnHorse());

		// With progress 1, HorseOnBtn swaps soldier 0 for the horse prefab. HP 321 carries over,
		// and the material matches UnitFaction 1 from the defaults.
		game = Battle(Alone("i_playerdata_progress=1"));
		PlayerBattleManager b = Manager();
		Unit(0).SetHP(321);
		game.Tap("HorseOnBtn");
		Assert.True(Gui().IsOnHorse());
		Assert.Equal("PlayerHorse(Clone)", PlayerBattleManager.soldier[0].name);
		Assert.Equal(321, Unit(0).GetHP());
		Assert.Equal("m_empire", ((SkinnedMeshRenderer)At(0).GetComponentInChildren(typeof(SkinnedMeshRenderer))).material.name);

		// After 0.95 s of W the horse's charge counter reads 20 and no hit has landed yet. Two
		// seconds later the counter is back at 0 and hits have been counted.
		PlayerControll_Battle horse = (PlayerControll_Battle)At(0).GetComponent(typeof(PlayerControll_Battle));
		game.Key(KeyCode.W, true);
		game.Wait(0.95f);
		Assert.Equal(20, horse.Chargingnum);
		Assert.Equal(0, b.hit);
		game.Wait(2);
		Assert.Equal(0, horse.Chargingnum);
		Assert.True(b.hit > 0);
		game.Key(KeyCode.W, false);

		// A second tap on HorseOnBtn dismounts the player, and the walking prefab is back in slot
		// 0.
		game.Tap("HorseOnBtn");
		Assert.False(Gui().IsOnHorse());
		Assert.Equal("PlayerWalk(Clone)", PlayerBattleManager.soldier[0].name);
		game.NoErrors();
	}

	[Fact]
	public void PauseStopsTheBattle()
	{
		GameHost game = Battle();
		game.Wait(1);
		// The first tap sets timeScale to 0, shows the BG3 background and offers the order button
		// in its off state. Soldier 2 is at the same position after two seconds of Wait.
		game.Tap("stopbtn");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Gui().BackGround.enabled);
		Assert.Equal("BG3", Gui().BackGround.texture.name);
		Assert.Contains("OrderOffBtn", game.Buttons());
		Vector3 knight = At(2).position;
		game.Wait(2);
		Assert.Equal(knight, At(2).position);

		// The second tap restores timeScale 1 and hides the background, and soldier 2 moves again
		// within a second.
		game.Tap("stopbtn");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Gui().BackGround.enabled);
		game.Wait(1);
		Assert.NotEqual(knight, At(2).position);
		game.NoErrors();
	}

	[Fact]
	public void SoldiersFightDieAndTheFieldRefills()
	{
		// There are 30 slots but armies of 40 on each side, so only 15 enemies start on the field.
		// HP 2000 keeps the player alive through the 25 seconds.
		GameHost game = Battle("battlesize=30", "i_playerdata_hp=2000", "i_unitdata0_Army=40", "i_unitdata2_Army=40", "i_unitdata2_UnitRank=3");
		PlayerBattleManager b = Manager();
		// The clone keeps the original references. Under UnityEngine.Object equality, a soldier
		// destroyed in the fight then compares equal to null, while the live array holds the new
		// object put in its slot.
		GameObject[] first = (GameObject[])PlayerBattleManager.soldier.Clone();
		Assert.Equal(15, Count(false));
		game.Wait(25);
		Assert.True(b.friendsum < 40 && b.enemysum < 40);
		Assert.Equal(Count(true), b.friendnum);
		Assert.Equal(Count(false), b.enemynum);
		// Between a death and its refill one slot can be empty, hence the range of 29 to 30.
		Assert.InRange(b.friendnum + b.enemynum, 29, 30);
		int refilled = 0;
		for (int i = 0; i < first.Length; i++)
			if (first[i] == null && PlayerBattleManager.soldier[i] != null) refilled++;
		Assert.True(refilled > 0);
		game.NoErrors();
	}

	/// <summary>Checks the event's text, taps Next through its steps and checks the flag it set.</summary>
	static void Event(GameHost game, string text, int steps, int flag, int value)
	{
		Assert.Contains(text, game.ScreenText());
		for (int i = 0; i < steps; i++) game.Tap("NextBtn");
		// The flag is read from PlayerPrefs, so the event must have written it by its last Next
		// tap.
		Assert.Equal(value, PlayerPrefs.GetInt("i_flag" + flag));
	}

	[Fact]
	public void BattleEventsFollowTheirFlags()
	{
		// flag0=8 with flag1=0 opens with the story event, which moves flag 0 to 9, and then the
		// attack hint. Medea is set to Wait while the events run.
		GameHost game = Battle("i_flag0=8", "i_flag1=0");
		game.FitsTheScreen();
		Event(game, "It's almost time for battle", 12, 0, 9);
		Assert.Equal(BattleAlgoType.Wait, Unit(1).GetAlgo());
		Event(game, "we are being attacked", 4, 1, 1);
		Assert.False(Gui().isEvent);

		// This siege clears hint flags 2, 3, 17 and 22 and gives knight progress and one charge of
		// attack 7. Three events then play in a row on entry, mounting brings flag 3's hint, and
		// dropping to HP 50 brings flag 2's.
		game = Battle(new List<string>(AttackSiege) { "i_flag0=18", "i_flag2=0", "i_flag3=0", "i_flag17=0", "i_flag22=0",
			"i_playerdata_progress=1", "i_playerdata_ult=7", "i_playerdata_ultnum=1" }.ToArray());
		Event(game, "You have become a knight", 3, 0, 19);
		Event(game, "your first battle at a castle", 4, 17, 1);
		Event(game, "you have 【Special Attacks】", 3, 22, 1);
		Assert.False(Gui().isEvent);
		game.Tap("HorseOnBtn");
		Event(game, "you are now on horseback", 4, 3, 1);
		Unit(0).SetHP(50);
		game.Frame();
		Event(game, "When you are hurt", 4, 2, 1);
		Assert.False(Gui().isEvent);
		game.NoErrors();
	}

	[Fact]
	public void RetreatIsAskedAtTheCampOnceAndEndsTheBattle()
	{
		// About a second of turning right and then walking brings the player to the camp, where
		// the retreat question appears. After "No" it is not asked again while the player keeps
		// walking.
		GameHost game = Battle();
		game.Key(KeyCode.D, true);
		game.Wait(0.95f);
		game.Key(KeyCode.D, false);
		game.Key(KeyCode.W, true);
		game.Wait(1.5f);
		Assert.Contains("Retreat from battle?", game.ScreenText());
		game.Tap("No");
		game.Wait(1);
		Assert.False(Gui().isEvent);

		game.Wait(2.5f);
		game.Key(KeyCode.W, false);
		Assert.False(Gui().isEvent);
		// After turning and walking back to the camp, the question appears once more. "Yes" shows
		// the retreat message, and Main is loaded within five seconds with i_result 2.
		game.Key(KeyCode.D, true);
		game.Wait(0.95f);
		game.Key(KeyCode.D, false);
		game.Key(KeyCode.W, true);
		game.Wait(2);
		Assert.Contains("Retreat from battle?", game.ScreenText());
		game.Tap("Yes");
		Assert.Contains("Retreating…", game.ScreenText());
		game.Wait(5);
		Assert.Equal("Main", game.Scene);
		Assert.Equal(2, PlayerPrefs.GetInt("i_result"));
		game.NoErrors();
	}

	[Fact]
	public void EndWritesTheResultBackAndLoadsMain()
	{
		// Won: the bandits' den falls to the troops; the quest counts its fallen bandits
		GameHost game = Battle("i_BattleType=3", "i_BattleEnemy0=1", "i_BattleIBID=0", "i_IBdata1_Army=8",
			"i_playerdata_quest=0", "i_playerdata_questtarget=6", "i_playerdata_questorder=20");
		// This den has 8 bandits against the default troop of 20, with a quest targeting faction
		// 6. The wait loop allows up to 60 seconds for GetEnd.
		PlayerBattleManager b = Manager();
		for (int i = 0; i < 60 && !b.GetEnd(); i++) game.Wait(1);
		Assert.Contains("You have Won the battle!", game.ScreenText());
		// The values are captured while the Battle scene is still loaded. After Main has loaded,
		// each must equal the preference whose key is in the same position in the list.
		int[] counts = { b.hit, b.kill, b.friendkill, b.point, b.friend[0].GetArmy(), b.enemy[0].GetArmy() };
		game.Wait(5.1f);
		Assert.Equal("Main", game.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("i_result"));
		Assert.Equal(counts, Array.ConvertAll(new[] { "i_hit", "i_kill", "i_friendkill", "i_point", "i_unitdata0_Army", "i_IBdata1_Army" }, PlayerPrefs.GetInt));
		Assert.True(counts[2] > 0);
		// Quest progress counts the bandits that fell. For example, if 3 are left of 8, progress
		// is 5.
		Assert.Equal(8 - counts[5], PlayerPrefs.GetInt("i_playerdata_questprogress"));
		game.NoErrors();

		// Lost: the player falls while attacking a siege
		game = Battle(new List<string>(AttackSiege) { "i_unitdata0_Army=0" }.ToArray());
		// With no troops the player falls. The result is 4, and the castle's remaining army is
		// written back to base 3.
		b = Manager();
		for (int i = 0; i < 60 && !b.GetEnd(); i++) game.Wait(1);
		Assert.Equal(0, Unit(0).GetHP());
		Assert.Contains("You are now unconscious", game.ScreenText());
		int castle = b.enemy[1].GetArmy();
		game.Wait(5.1f);
		Assert.Equal("Main", game.Scene);
		Assert.Equal(4, PlayerPrefs.GetInt("i_result"));
		Assert.Equal(castle, PlayerPrefs.GetInt("i_basedata3_Army"));
		game.NoErrors();
	}
}
