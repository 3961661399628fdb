using UnityEngine;

/// <summary>
/// One unit of the world map (a lord or King with his army, or the player as unit 0), on the
/// unit's object. Its row in UnitManager.unitdata is UnitID.
/// </summary>
[System.Serializable]
public class UnitData : MonoBehaviour
{
	public int UnitID;
	private string UnitName = string.Empty;
	private string PreName = string.Empty;
	private string AftName = string.Empty;
	private FactionType UnitFaction;
	private RankType UnitRank;
	private int Army;
	private int MaxArmy;
	private int IsAlive = 1;
	private int FriendShip;
	private AlgoType Algo;
	private TargetType Target;
	private int TargetUnit = -1;
	private int TargetBase = -1;
	
	public void SetUnitName(string name)
	{
		UnitName = name;
	}
	
	/// <summary>
	/// The name with the title a ruler's country gives (event 23).
	/// </summary>
	public string GetUnitName()
	{
		return PreName + UnitName + AftName;
	}
	
	public string GetBareName()
	{
		return UnitName;
	}
	
	public void SetPreName(string name)
	{
		PreName = name;
	}
	
	public string GetPreName()
	{
		return PreName;
	}
	
	public void SetAftName(string name)
	{
		AftName = name;
	}
	
	public string GetAftName()
	{
		return AftName;
	}
	
	public void SetUnitFaction(FactionType faction)
	{
		UnitFaction = faction;
	}
	
	public FactionType GetUnitFaction()
	{
		return UnitFaction;
	}
	
	public void SetUnitRank(RankType rank)
	{
		UnitRank = rank;
	}
	
	public RankType GetUnitRank()
	{
		return UnitRank;
	}
	
	public void SetArmy(int num)
	{
		Army = num;
	}
	
	/// <summary>
	/// Never below 0.
	/// </summary>
	public void AddArmy(int add)
	{
		Army += add;
		if(0 > Army) Army = 0;
	}
	
	public int GetArmy()
	{
		return Army;
	}
	
	public void SetMaxArmy(int num)
	{
		MaxArmy = num;
	}
	
	public int GetMaxArmy()
	{
		return MaxArmy;
	}
	
	/// <summary>
	/// 0 once the unit's country has collapsed.
	/// </summary>
	public void SetIsAlive(int alive)
	{
		IsAlive = alive;
	}
	
	public int GetIsAlive()
	{
		return IsAlive;
	}
	
	public void SetFriendShip(int num)
	{
		FriendShip = num;
	}
	
	/// <summary>
	/// Kept within 0..100.
	/// </summary>
	public void AddFriendShip(int add)
	{
		FriendShip = (int)Mathf.Clamp(FriendShip + add, 0, 100);
	}
	
	public int GetFriendShip()
	{
		return FriendShip;
	}
	
	public void SetAlgo(AlgoType algo)
	{
		Algo = algo;
	}
	
	public AlgoType GetAlgo()
	{
		return Algo;
	}
	
	public void SetTargetType(TargetType type)
	{
		Target = type;
	}
	
	public TargetType GetTargetType()
	{
		return Target;
	}
	
	public void SetTargetUnit(int id)
	{
		TargetUnit = id;
	}
	
	public int GetTargetUnit()
	{
		return TargetUnit;
	}
	
	public void SetTargetBase(int id)
	{
		TargetBase = id;
	}
	
	public int GetTargetBase()
	{
		return TargetBase;
	}
	
	/// <summary>
	/// How many bases this unit holds.
	/// </summary>
	public int GetBaseNum()
	{
		int total = 0;
		for(int i = 0; i < BaseManager.basedata.Length; i++)
			if(UnitID == BaseManager.basedata[i].GetBaseOwner()) total++;
		return total;
	}
	
	/// <summary>
	/// The first base this unit holds, or -1.
	/// </summary>
	public int GetUnitsBase()
	{
		for(int i = 0; i < BaseManager.basedata.Length; i++)
			if(UnitID == BaseManager.basedata[i].GetBaseOwner()) return i;
		return -1;
	}
}
