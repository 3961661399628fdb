/// <summary>
/// A group's order in battle: Attack (突撃) goes for the enemy, Guard is the "Gather" order
/// (集結: to the master), Wait the "Hold" order (待機). Attack is the first, so a new group attacks.
/// </summary>
public enum BattleAlgoType { Attack, Guard, Wait, }
