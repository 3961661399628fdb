/// <summary>
/// What a unit on the world map is doing. Stay keeps to its base; Battle, Recover, Defending and
/// Guard are the states the events test and set.
/// </summary>
public enum AlgoType { Stay, Battle, Recover, Defending, Guard, }
