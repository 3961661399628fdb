/// <summary>
/// The kinds of independent camp (IB): the bandits' den, a mercenary camp and a deserters' camp,
/// fought by factions 6, 7 and 8 of FactionDefs.
/// </summary>
public enum IBType { Bandit, Mercenary, Deserter, }
