/*
 * Tests the world map's own life: armies marching, sieges and field battles, conquests, politics
 * and the news shown to the player. Worlds turns wars, units and battles into "key=value"
 * PlayerPrefs lines, which World.Map lays over a fresh world before the map is loaded again.
 * Holding S lets the clock run, and Watch and WaitFor step the game while tapping through news.
 * The tests then read the managers' static tables, such as BattleManager.battledata,
 * BaseManager.basedata, UnitManager.unitdata and FactionManager.factiondata, and the PlayerPrefs
 * written before a battle scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Worlds for the tests of the world's own life.</summary>
static class Worlds
{
	/// <summary>
	/// Relation 0 marks war, as GreatWar also uses it; it is written for both directions because
	/// each country keeps its own entry for the other.
	/// </summary>
	public static string[] War(int a, int b)
	{
		return new[] { "i_factiondata" + a + "_Relation" + b + "=0", "i_factiondata" + b + "_Relation" + a + "=0" };
	}

	/// <summary>
	/// Positions are saved in hundredths and truncated: x 6 gives 600 and z 10.5 gives 1050.
	/// MaxArmy is set equal to Army.
	/// </summary>
	public static string[] Unit(int id, float x, float z, int army)
	{
		return new[] { "i_unitdata" + id + "_PosX=" + (int)(x * 100), "i_unitdata" + id + "_PosZ=" + (int)(z * 100), "i_unitdata" + id + "_Army=" + army, "i_unitdata" + id + "_MaxArmy=" + army };
	}

	/// <summary>
	/// Joins the parts in order into one prefs array; World.MapOn applies them in that order, so a
	/// later key overrides an earlier one.
	/// </summary>
	public static GameHost Map(params IEnumerable<string>[] parts)
	{
		return World.Map(parts.SelectMany(p => p).ToArray());
	}

	/// <summary>Waits (the stick held down, so the clock runs) until the screen shows the text,
	/// tapping through other news; false when it does not come within the hours given.</summary>
	public static bool WaitFor(GameHost game, string text, int hours)
	{
		return Watch(game, text, hours).Contains(text);
	}

	/// <summary>Waits as WaitFor does; returns every text shown on the way.</summary>
	public static string Watch(GameHost game, string text, int hours)
	{
		// Collects every screen text shown at each step, repeats included, so a test can check
		// news that was tapped away.
		string seen = "";
		game.Key(KeyCode.S, true);
		// The bound is four steps per hour given, so 12 hours allows 48 steps; each step taps Next
		// when it is shown and otherwise waits half a second.
		for (int i = 0; i < hours * 4 && !game.ScreenText().Contains(text); i++)
		{
			seen += game.ScreenText() + "\n";
			if (game.Buttons().Contains("NextBtn")) game.Tap("NextBtn");
			else game.Wait(0.5f);
		}
		game.Key(KeyCode.S, false);
		// The current text is appended last so that the awaited text counts once it has appeared,
		// even on the final step.
		return seen + game.ScreenText();
	}

	/// <summary>
	/// Builds one battle slot: five attacker and five defender positions, with empty ones padded
	/// with -1, so a of {1} gives Attacker0=1 and Attacker1 to Attacker4 = -1; every listed unit
	/// also gets Algo=1.
	/// </summary>
	public static string[] Battle(int slot, bool siege, int baseid, int attacker, int defender, int[] a, int[] d, Vector3 pos)
	{
		string k = "i_battledata" + slot + "_";
		return new[] { k + "IsAlive=1", k + "IsSiege=" + (siege ? 1 : 0), k + "BaseID=" + baseid, k + "Attacker=" + attacker, k + "Defender=" + defender,
			k + "PosX=" + (int)(pos.x * 100), k + "PosZ=" + (int)(pos.z * 100) }
			.Concat(Enumerable.Range(0, 5).SelectMany(i => new[] { k + "Attacker" + i + "=" + (i < a.Length ? a[i] : -1), k + "Defender" + i + "=" + (i < d.Length ? d[i] : -1) }))
			.Concat(a.Concat(d).Select(u => "i_unitdata" + u + "_Algo=1")).ToArray();
	}

	/// <summary>Every country at war with every other, as after event 16.</summary>
	public static string[] GreatWar()
	{
		// Covers factions 1 to 4 and writes all 12 ordered pairs at war, plus flag 0 at 20.
		return Enumerable.Range(1, 4).SelectMany(a => Enumerable.Range(1, 4).Where(b => a != b).Select(b => "i_factiondata" + a + "_Relation" + b + "=0"))
			.Concat(new[] { "i_flag0=20" }).ToArray();
	}

	// The Empire's Emperor Gaius (unit 1) marches on Castle Porta (base 13), held by Nicolas (12).
	public static readonly string[] OnPorta = War(1, 3).Concat(new[] { "i_factiondata1_Conquest=13" })
		.Concat(Enumerable.Range(2, 4).SelectMany(l => new[] { "i_unitdata" + l + "_Army=1" })).ToArray();

}

/// <summary>The world's own life on the map: armies, their battles, the countries' politics.</summary>
public class WorldTests
{
	[Fact]
	public void ArmiesBesiegeFightAndSettle()
	{
		// The Emperor starts at (6, 9) with 200 troops; the other Empire units come from OnPorta
		// with an army of 1.
		GameHost game = Worlds.Map(Worlds.OnPorta, Worlds.Unit(1, 6, 9, 200));
		game.Key(KeyCode.S, true);
		game.Wait(2f);
		// FindBattleByBase gives -1 while no siege stands at the base, so the check below proves
		// that the siege has begun.
		int siege = World.Managers<BattleManager>().FindBattleByBase(13);
		Assert.NotEqual(-1, siege);
		Assert.Equal("Dardanian Empire vs Castle Porta", BattleManager.battledata[siege].GetBillBoardText());
		Assert.Equal(new[] { 1, -1, -1, -1, -1 }, BattleManager.battledata[siege].Attacker);
		Assert.Equal(12, BattleManager.battledata[siege].Defender[0]);
		Assert.True(Worlds.WaitFor(game, "Dardanian Empire conquered Castle Porta!", 12));
		game.Through();
		Assert.Equal(1, BaseManager.basedata[13].GetBaseOwner());
		Assert.Equal(AlgoType.Recover, UnitManager.unitdata[12].GetAlgo());

		// Too weak an army fails.
		game = Worlds.Map(Worlds.OnPorta, Worlds.Unit(1, 6, 9, 60));
		Assert.True(Worlds.WaitFor(game, "Dardanian Empire failed to conquer Castle Porta!", 12));
		game.Through();
		Assert.Equal(12, BaseManager.basedata[13].GetBaseOwner());
		Assert.Equal(-1, FactionManager.factiondata[1].GetConquest());

		// On the way, Bernard (13), come to defend Porta, stands in the Emperor's road: a field battle.
		game = Worlds.Map(Worlds.OnPorta, new[] { "i_factiondata3_Defend=13" }, Worlds.Unit(1, 6, 12, 200), Worlds.Unit(13, 6, 10.5f, 50));
		game.Key(KeyCode.S, true);
		game.Wait(2.5f);
		// A field battle has no base to look up, so it is taken as the first occupied slot in
		// BattleManager.battle.
		int field = System.Array.FindIndex(BattleManager.battle, b => b != null);
		Assert.False(BattleManager.battledata[field].GetIsSiege());
		Assert.Contains(13, BattleManager.battledata[field].Defender);
		// Polls for at most 20 half-second waits, ten seconds in all, for the battle to end.
		for (int i = 0; i < 20 && BattleManager.battle[field] != null; i++) game.Wait(0.5f);
		Assert.Null((object)BattleManager.battle[field]);
		game.Wait(0.1f);
		Assert.Equal(AlgoType.Recover, UnitManager.unitdata[13].GetAlgo());
		// After the field battle the loser recovers and the Emperor resumes his expedition.
		Assert.Equal(AlgoType.Expedition, UnitManager.unitdata[1].GetAlgo());
		game.NoErrors();

		// Bernard, come from afar to defend Porta, joins the siege begun before he arrived.
		game = Worlds.Map(Worlds.OnPorta, new[] { "i_factiondata3_Defend=13" }, Worlds.Unit(1, 6, 9, 200), Worlds.Unit(13, 6, -4, 50));
		game.Key(KeyCode.S, true);
		game.Wait(1.5f);
		siege = World.Managers<BattleManager>().FindBattleByBase(13);
		Assert.DoesNotContain(13, BattleManager.battledata[siege].Defender);
		game.Wait(2f);
		Assert.Contains(13, BattleManager.battledata[siege].Defender);

		// At peace with the castle's owner, the Emperor ends the march at its gates.
		game = Worlds.Map(Worlds.OnPorta.Skip(2), Worlds.Unit(1, 6, 9, 200));
		game.Key(KeyCode.S, true);
		game.Wait(3f);
		Assert.Equal(-1, World.Managers<BattleManager>().FindBattleByBase(13));
		Assert.Equal(-1, FactionManager.factiondata[1].GetConquest());
		Assert.Equal(AlgoType.Stay, UnitManager.unitdata[1].GetAlgo());
		game.NoErrors();
	}

	[Fact]
	public void AccompanyingUnitFollowsUntilTheHourComesRound()
	{
		// Nicolas (12) has been asked along at hour 12, until hour 14.
		GameHost game = World.Map(World.At(new Vector3(6.5f, 0, 5.5f)).Concat(new[] { "i_unitdata12_Algo=4", "i_unitdata12_TargetType=2", "i_unitdata12_TargetUnit=0", "i_unitdata12_TargetBase=14" }).ToArray());
		game.Key(KeyCode.W, true);
		game.Wait(1.5f);
		game.Key(KeyCode.W, false);
		// While the player walks with W held, Nicolas keeps between 0.4 and 1.6 from him and is
		// carried past z 8.
		Assert.InRange(Vector3.Distance(UnitManager.unit[0].transform.position, UnitManager.unit[12].transform.position), 0.4f, 1.6f);
		Assert.True(UnitManager.unit[12].transform.position.z > 8);
		game.Key(KeyCode.S, true);
		game.Wait(3f);
		// Once the clock runs, his order turns to Stay, and 3 seconds later he stands at (6.5, 6)
		// to one decimal.
		Assert.Equal(AlgoType.Stay, UnitManager.unitdata[12].GetAlgo());
		game.Wait(3f);
		Assert.Equal(6.5f, UnitManager.unit[12].transform.position.x, 1);
		Assert.Equal(6f, UnitManager.unit[12].transform.position.z, 1);
		game.NoErrors();
	}

	[Fact]
	public void CapitalFallsToAnArmy()
	{
		// An army of 600 set next to the origin, with base 12 as its target.
		GameHost game = Worlds.Map(Worlds.War(1, 3), new[] { "i_factiondata1_Conquest=12" }, Worlds.Unit(1, 0, 0.7f, 600));
		Assert.True(Worlds.WaitFor(game, "Republic of Elysion has collapsed", 12));
		Assert.Equal(1, FactionManager.factiondata[3].GetIsDead());
		Assert.Equal(0, UnitManager.unitdata[14].GetIsAlive());
		Assert.Equal(1, BaseManager.basedata[15].GetBaseOwner());
		game.NoErrors();
	}
}

public class WorldPlayerTests
{
	[Fact]
	public void JoinBattleOrSiegeUnderWay()
	{
		// A field battle of the Empire against the Kingdom beside the player, a mercenary: the
		// player picks a side.
		GameHost game = World.Map(Worlds.Battle(0, false, -1, 1, 2, new[] { 1 }, new[] { 6 }, new Vector3(0, 0, -1)));
		// The battle is set at (0, 0, -1) and is reached through the talk button and its billboard
		// text.
		game.Tap("TalkBtn", "Dardanian Empire vs Kingdom of Freesian");
		game.Tap("Join as an ally ofKingdom of Freesian");
		game.Wait(2.1f);
		Assert.Equal("Battle", game.Scene);
		Assert.Equal(0, PlayerPrefs.GetInt("i_BattleType"));
		Assert.Equal(1, PlayerPrefs.GetInt("i_BattleEnemy0"));
		Assert.Equal(6, PlayerPrefs.GetInt("i_BattleFriend1"));
		// Once the player joins, the battle is cleared from the map's slot.
		Assert.Equal(0, PlayerPrefs.GetInt("i_battledata0_IsAlive"));

		// The Empire besieges Castle Porta; a knight of the Republic joins the defence.
		game = World.Map(Worlds.Battle(0, true, 13, 1, 3, new[] { 1 }, new[] { 12 }, new Vector3(6, 0, 6))
			.Concat(World.At(new Vector3(6, 0, 5.5f))).Concat(new[] { "i_unitdata0_UnitFaction=3", "i_unitdata0_UnitRank=3" }).ToArray());
		// A siege is reached through the base button instead of the talk button.
		game.Tap("BaseBtn", "Dardanian Empire vs Castle Porta", "as an ally of Republic of Elysion");
		game.Wait(2.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("i_BattleType"));
		Assert.Equal(13, PlayerPrefs.GetInt("i_BattleFriend1"));
		Assert.Equal(12, PlayerPrefs.GetInt("i_BattleFriend2"));
		Assert.Equal(1, PlayerPrefs.GetInt("i_BattleEnemy0"));
		Assert.Equal(1, PlayerPrefs.GetInt("i_RightToRule"));
		game.NoErrors();
	}
}

public class WorldNewsTests
{
	static PlayerManager Player { get { return World.Managers<PlayerManager>(); } }

	[Fact]
	public void ExpeditionDefenceAndThePlayersOrders()
	{
		GameHost game = Worlds.Map(Worlds.GreatWar(), new[] { "i_unitdata0_UnitFaction=3", "i_unitdata0_UnitRank=3", "i_flag4=0", "i_flag5=0", "i_flag6=0", "i_flag7=0" });
		// The hyphen is only a stop text; the call mainly collects up to 36 hours of news, 144
		// steps.
		string seen = Worlds.Watch(game, "-", 36);
		Assert.Contains("is starting their expedition", seen);
		Assert.Contains("is starting preparations", seen);
		Assert.Contains("You have been ordered to participate in the expedition!", seen);
		Assert.Contains("Master! An expedition has started!", seen);
		Assert.Contains("press the 【Base Button】 nearby", seen);
		Assert.Contains("Master! A defence battle has started!", seen);
		Assert.Contains("wait nearby the targeted castle", seen);
		// Flags 4 to 7 start at 0 and each must read 1 by the end.
		foreach (int f in new[] { 4, 5, 6, 7 }) Assert.Equal(1, PlayerPrefs.GetInt("i_flag" + f));
		game.NoErrors();
	}

	[Fact]
	public void RulersOrderFromTheCityIsAnswered()
	{
		GameHost game = Worlds.Map(Worlds.GreatWar(), new[] { "i_unitdata0_UnitFaction=3", "i_unitdata0_UnitRank=5", "i_unitdata11_UnitRank=4", "i_flag0=29", "i_flag20=1", "i_flag8=1", "i_factiondata3_Conquest=99" });
		// The expedition news is already on screen at load, before any time passes.
		Assert.Contains("Republic of Elysion is starting their expedition", game.ScreenText());
		game.Through();
		Assert.Equal(1, World.Managers<PlayerManager>().GetQuest());
		// Conquest 99 is only a starting value, and the order must replace it.
		Assert.NotEqual(99, FactionManager.factiondata[3].GetConquest());
		game.NoErrors();
	}

	[Fact]
	public void CountriesDeclareWarAndMakePeace()
	{
		GameHost game = World.Map("i_flag0=20");
		// Allows up to 720 hours, 2880 steps, with no war set beforehand.
		string seen = Worlds.Watch(game, "made peace with", 24 * 30);
		Assert.Contains("declared war on", seen);
		Assert.Contains("made peace with", seen);
		game.NoErrors();
	}

	[Fact]
	public void TakenCastleGoesToALordOrThePlayer()
	{
		// Lucius (2) has no castle of his own: he gets Porta.
		GameHost game = Worlds.Map(Worlds.OnPorta, Worlds.Unit(1, 6, 9, 200), new[] { "i_basedata1_BaseOwner=1" });
		Assert.True(Worlds.WaitFor(game, "Lucius became the lord of Castle Porta", 24));
		game.Through();
		Assert.Equal(2, BaseManager.basedata[13].GetBaseOwner());

		// A lord of the Empire without a castle, waiting for one (flag 0 at 23), is offered it.
		game = Worlds.Map(Worlds.OnPorta, Worlds.Unit(1, 6, 9, 200), new[] { "i_unitdata0_UnitFaction=1", "i_unitdata0_UnitRank=4", "i_flag0=23", "i_flag8=1" });
		Assert.True(Worlds.WaitFor(game, "You are to assume post", 24));
		game.Tap("Castle Porta");
		Assert.Equal(0, BaseManager.basedata[13].GetBaseOwner());
		game.Through();
		Assert.Equal(24, PlayerPrefs.GetInt("i_flag0"));
		game.NoErrors();
	}

	[Fact]
	public void HostileArmyAttacksThePlayer()
	{
		GameHost game = Worlds.Map(Worlds.OnPorta, Worlds.Unit(1, 6, 12, 200), World.At(new Vector3(6, 0, 9)), new[] { "i_unitdata0_UnitFaction=3", "i_unitdata0_UnitRank=3" });
		// The player stands at (6, 9), across the march of an Emperor starting at (6, 12); 4 hours
		// allows 16 steps.
		Assert.True(Worlds.WaitFor(game, "You have been attacked!", 4));
		game.Through();
		game.Wait(2.1f);
		Assert.Equal("Battle", game.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("i_BattleEnemy0"));
		game.NoErrors();
	}

	[Fact]
	public void BattleOrSiegeInReachGivesTheHint()
	{
		// World.MapOn sets flags 13 to 16 to 1 before applying the prefs, so setting flag 14 back
		// to 0 here re-enables just this hint; it is shown at load and set to 1 again once read.
		GameHost game = World.Map(Worlds.Battle(0, false, -1, 1, 2, new[] { 1 }, new[] { 6 }, new Vector3(0, 0, -1)).Concat(new[] { "i_flag14=0" }).ToArray());
		Assert.Contains("There are other troops fighting nearby!", game.ScreenText());
		game.Through();
		Assert.Equal(1, PlayerPrefs.GetInt("i_flag14"));

		game = World.Map(Worlds.Battle(0, true, 12, 1, 3, new[] { 1 }, new[] { 11 }, new Vector3(0, 0, -1)).Concat(new[] { "i_flag16=0" }).ToArray());
		Assert.Contains("There is a seige happening nearby!", game.ScreenText());
		game.Through();
		Assert.Equal(1, PlayerPrefs.GetInt("i_flag16"));
		game.NoErrors();
	}
}
