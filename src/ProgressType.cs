/// <summary>
/// The player's career stage as PlayerManager stores it; 1 once enlisted as a knight, which
/// opens the horse.
/// </summary>
public enum ProgressType { None, ReadyForWar, }
