/// <summary>
/// What a unit on the world map is doing: Stay keeps to its base, Recover goes home to refill its
/// army, Defending holds the base its country defends, Guard follows the unit it targets,
/// Expedition marches on its country's target, Battle fights.
/// </summary>
public enum AlgoType { Stay, Battle, Recover, Defending, Guard, Expedition, }
