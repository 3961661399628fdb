/// <summary>
/// The rows of SoldierDefs. PlayerBattleManager boxes a value and unboxes it as an int to index the
/// table; row 0 is the name shown over every leader.
/// </summary>
public enum SoldierType { Leader, Mercenary, LightInfantry, LightArcher, HeavyInfantry, HeavyArcher, RoyalInfantry, RoyalArcher, Bandit, Runaway, }
