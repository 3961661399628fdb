/// <summary>
/// The numbers are the ones stored under i_unitdata{n}_UnitRank: 2 mercenary, 3 knight, 4 lord,
/// 5 king.
/// </summary>
public enum RankType { None, Leader, Mercenary, Knight, Lord, King, }
