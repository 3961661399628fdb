/// <summary>
/// What a unit on the world map is heading for.
/// </summary>
public enum TargetType { None, Base, Unit, }
