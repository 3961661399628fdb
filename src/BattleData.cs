using UnityEngine;

/// <summary>
/// One battle under way on the world map, on the battle's object: who attacks whom, the units of
/// each side (up to five, -1 empty), and for a siege the base fought over.
/// </summary>
[System.Serializable]
public class BattleData : MonoBehaviour
{
	private bool IsSiege;
	private int BaseID = -1;
	private int AttackerFactionID;
	private int DefenderFactionID;
	public int[] Attacker = new int[] { -1, -1, -1, -1, -1 };
	public int[] Defender = new int[] { -1, -1, -1, -1, -1 };
	private string BillBoardText = string.Empty;
	
	public void SetIsSiege(bool siege)
	{
		IsSiege = siege;
	}
	
	public bool GetIsSiege()
	{
		return IsSiege;
	}
	
	public void SetBaseID(int id)
	{
		BaseID = id;
	}
	
	public int GetBaseID()
	{
		return BaseID;
	}
	
	public void SetAttackerFactionID(int id)
	{
		AttackerFactionID = id;
	}
	
	public int GetAttackerFactionID()
	{
		return AttackerFactionID;
	}
	
	public void SetDefenderFactionID(int id)
	{
		DefenderFactionID = id;
	}
	
	public int GetDefenderFactionID()
	{
		return DefenderFactionID;
	}
	
	public void SetBillBoardText(string text)
	{
		BillBoardText = text;
	}
	
	/// <summary>
	/// Who fights whom, as the Talk and Base menus list the battle.
	/// </summary>
	public string GetBillBoardText()
	{
		return BillBoardText;
	}
}
