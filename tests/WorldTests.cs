using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The world's own life on the map: armies, their battles, the countries' politics.</summary>
public class WorldTests
{
	static string[] War(int a, int b)
	{
		return new[] { "i_factiondata" + a + "_Relation" + b + "=0", "i_factiondata" + b + "_Relation" + a + "=0" };
	}

	static string[] Unit(int id, float x, float z, int army)
	{
		return new[] { "i_unitdata" + id + "_PosX=" + (int)(x * 100), "i_unitdata" + id + "_PosZ=" + (int)(z * 100), "i_unitdata" + id + "_Army=" + army, "i_unitdata" + id + "_MaxArmy=" + army };
	}

	static GameHost Map(params IEnumerable<string>[] parts)
	{
		return World.Map(parts.SelectMany(p => p).ToArray());
	}

	/// <summary>Waits (the stick held down, so the clock runs) until the screen shows the text,
	/// tapping through other news; false when it does not come within the hours given.</summary>
	static bool WaitFor(GameHost game, string text, int hours)
	{
		game.Key(KeyCode.S, true);
		for (int i = 0; i < hours * 4 && !game.ScreenText().Contains(text); i++)
		{
			if (game.Buttons().Contains("NextBtn")) game.Tap("NextBtn");
			else game.Wait(0.5f);
		}
		game.Key(KeyCode.S, false);
		return game.ScreenText().Contains(text);
	}

	// The Empire's Emperor Gaius (unit 1) marches on Castle Porta (base 13), held by Nicolas (12).
	static readonly string[] OnPorta = War(1, 3).Concat(new[] { "i_factiondata1_Conquest=13" })
		.Concat(Enumerable.Range(2, 4).SelectMany(l => new[] { "i_unitdata" + l + "_Army=1" })).ToArray();

	[Fact]
	public void ArmiesBesiegeFightAndSettle()
	{
		GameHost game = Map(OnPorta, Unit(1, 6, 9, 200));
		game.Key(KeyCode.S, true);
		game.Wait(2f);
		int siege = World.Managers<BattleManager>().FindBattleByBase(13);
		Assert.NotEqual(-1, siege);
		Assert.Equal("Dardanian Empire vs Castle Porta", BattleManager.battledata[siege].GetBillBoardText());
		Assert.Equal(new[] { 1, -1, -1, -1, -1 }, BattleManager.battledata[siege].Attacker);
		Assert.Equal(12, BattleManager.battledata[siege].Defender[0]);
		Assert.True(WaitFor(game, "Dardanian Empire conquered Castle Porta!", 12));
		game.Through();
		Assert.Equal(1, BaseManager.basedata[13].GetBaseOwner());
		Assert.Equal(AlgoType.Recover, UnitManager.unitdata[12].GetAlgo());

		// Too weak an army fails.
		game = Map(OnPorta, Unit(1, 6, 9, 60));
		Assert.True(WaitFor(game, "Dardanian Empire failed to conquer Castle Porta!", 12));
		game.Through();
		Assert.Equal(12, BaseManager.basedata[13].GetBaseOwner());
		Assert.Equal(-1, FactionManager.factiondata[1].GetConquest());

		// On the way, Bernard (13), come to defend Porta, stands in the Emperor's road: a field battle.
		game = Map(OnPorta, new[] { "i_factiondata3_Defend=13" }, Unit(1, 6, 12, 200), Unit(13, 6, 10.5f, 50));
		game.Key(KeyCode.S, true);
		game.Wait(2.5f);
		int field = System.Array.FindIndex(BattleManager.battle, b => b != null);
		Assert.False(BattleManager.battledata[field].GetIsSiege());
		Assert.Contains(13, BattleManager.battledata[field].Defender);
		for (int i = 0; i < 20 && BattleManager.battle[field] != null; i++) game.Wait(0.5f);
		Assert.Null((object)BattleManager.battle[field]);
		game.Wait(0.1f);
		Assert.Equal(AlgoType.Recover, UnitManager.unitdata[13].GetAlgo());
		Assert.Equal(AlgoType.Expedition, UnitManager.unitdata[1].GetAlgo());
		game.NoErrors();
	}

	[Fact]
	public void CapitalFallsToAnArmy()
	{
		GameHost game = Map(War(1, 3), new[] { "i_factiondata1_Conquest=12" }, Unit(1, 0, 0.7f, 600));
		Assert.True(WaitFor(game, "Republic of Elysion has collapsed", 12));
		Assert.Equal(1, FactionManager.factiondata[3].GetIsDead());
		Assert.Equal(0, UnitManager.unitdata[14].GetIsAlive());
		Assert.Equal(1, BaseManager.basedata[15].GetBaseOwner());
		game.NoErrors();
	}
}
