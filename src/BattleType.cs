/// <summary>
/// Stored under i_BattleType for the Battle scene: 0 field, 1 attacking a base, 2 defending one,
/// 3 an IB camp.
/// </summary>
public enum BattleType { Field, AttackSiege, DefendSiege, IB, }
