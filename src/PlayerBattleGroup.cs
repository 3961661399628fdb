using UnityEngine;

/// <summary>
/// One army group in battle, five a side: the unit or base it comes from, its army, how many of it
/// are on the field and how many of those are archers, its leader's slot and its order.
/// </summary>
[System.Serializable]
public class PlayerBattleGroup : MonoBehaviour
{
	private int BattleGroupID;
	private int UnitID;
	private int Rank;
	private int FactionID;
	private string UnitName;
	// What is left of the army; written back at the end
	private int Army;
	// Units on the field, the leader (and the player and Medea) included
	private int ArmyInBattle;
	private int ArcherInBattle;
	// Archers wanted, in percent
	private int ArcherNum;
	private int MasterID;
	private BattleAlgoType GroupAlgo;
	
	public void SetBattleGroupID(int id)
	{
		BattleGroupID = id;
	}
	
	public void SetUnitID(int id)
	{
		UnitID = id;
	}
	
	public int GetUnitID()
	{
		return UnitID;
	}
	
	public void SetRank(int rank)
	{
		Rank = rank;
	}
	
	public int GetRank()
	{
		return Rank;
	}
	
	public void SetFactionID(int id)
	{
		FactionID = id;
	}
	
	public int GetFactionID()
	{
		return FactionID;
	}
	
	public void SetUnitName(string str)
	{
		UnitName = str;
	}
	
	public void SetArmy(int num)
	{
		Army = num;
	}
	
	public void AddArmy(int num)
	{
		Army += num;
	}
	
	public int GetArmy()
	{
		return Army;
	}
	
	public void AddArmyInBattle(int num)
	{
		ArmyInBattle += num;
	}
	
	public int GetArmyInBattle()
	{
		return ArmyInBattle;
	}
	
	public void AddArcherInBattle(int num)
	{
		ArcherInBattle += num;
	}
	
	public int GetArcherInBattle()
	{
		return ArcherInBattle;
	}
	
	public void SetArcherNum(int num)
	{
		ArcherNum = num;
	}
	
	public int GetArcherNum()
	{
		return ArcherNum;
	}
	
	public void SetMasterID(int id)
	{
		MasterID = id;
	}
	
	public int GetMasterID()
	{
		return MasterID;
	}
	
	public void SetGroupAlgo(BattleAlgoType algo)
	{
		GroupAlgo = algo;
	}
	
	public BattleAlgoType GetGroupAlgo()
	{
		return GroupAlgo;
	}
	
	/// <summary>
	/// The group's share of the field's slots, by its army against both sides' sums, and never more
	/// than its army, since CreateSoldier fills a group below this share without testing the army.
	/// Example: 40 slots, an army of 20 against sums of 20 and 60 gives 10.
	/// </summary>
	public int GetReady()
	{
		PlayerBattleManager battle = (PlayerBattleManager)GameObject.Find("Managers").GetComponent(typeof(PlayerBattleManager));
		int sum = battle.GetFriendSum() + battle.GetEnemySum();
		if(0 >= sum)
			return 0;
		int ready = Army*battle.GetMaxSoldier()/sum;
		if(ready > Army)
			ready = Army;
		return ready;
	}
}
