using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The countries, one object with a FactionData for each FactionType, filled from FactionDefs in
/// the player's language. The countries start at peace with each other; the bandits are at war
/// with everyone. Once the great war has begun (flag 0 at 20), each day every country at war that
/// has no target and whose King (not the player) is home with a full army marches on the nearest
/// castle of an enemy (news 32, with the defence 33), and now and then two countries declare war or make peace (30, 31).
/// A ruler's order from the City (Conquest 99) is answered the same way. A castle a King has
/// taken is given to a lord: to the player when the player is a lord without a castle (37),
/// else to a lord of the country without one (38).
/// </summary>
[System.Serializable]
public class FactionManager : MonoBehaviour
{
	public static GameObject[] faction;
	public static FactionData[] factiondata;
	
	public int MaxFaction = 7;
	
	private FactionDefs factiondefs;
	private PlayerManager player;
	private EventManager @event;
	private GUIManager gui;
	
	private int day = -1;
	private int[] owners;
	
	public void Start()
	{
		factiondefs = (FactionDefs)GameObject.Find("Managers").GetComponent(typeof(FactionDefs));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		@event = (EventManager)GameObject.Find("Managers").GetComponent(typeof(EventManager));
		gui = (GUIManager)GameObject.Find("Managers").GetComponent(typeof(GUIManager));
		
		faction = new GameObject[MaxFaction];
		factiondata = new FactionData[MaxFaction];
		for(int i = 0; i < MaxFaction; i++)
		{
			faction[i] = new GameObject("Faction" + i);
			factiondata[i] = (FactionData)faction[i].AddComponent(typeof(FactionData));
			factiondata[i].SetFactionType((FactionType)i);
			if(0 == player.GetLanguage())
				factiondata[i].SetFactionName(factiondefs.GetFactionName(i));
			else
				factiondata[i].SetFactionName(factiondefs.GetEngFactionName(i));
			factiondata[i].SetPreName(factiondefs.GetPreName(i));
			factiondata[i].SetAftName(factiondefs.GetAftName(i));
		}
		
		for(int i = 0; i < MaxFaction; i++)
			for(int j = 0; j < MaxFaction; j++)
				if(i != j)
					factiondata[i].SetRelation((FactionType)j, (FactionType.Burgler == (FactionType)i || FactionType.Burgler == (FactionType)j) ? RelationType.War : RelationType.Peace);
	}
	
	/// <summary>
	/// Decisions wait until the news so far has been shown.
	/// </summary>
	public void Update()
	{
		if(true == gui.isEvent || @event.HasNews())
			return;
		
		GrantCastles();
		
		for(int f = 1; f < 5; f++)
			if(99 == factiondata[f].GetConquest())
				March(f);
		
		if(day == player.GetDay())
			return;
		bool first = -1 == day;
		day = player.GetDay();
		if(first || 20 > @event.GetFlag(0))
			return;
		
		// A King who is home with a full army leads the next expedition.
		for(int f = 1; f < 5; f++)
			if(IsAlive(f) && -1 == factiondata[f].GetConquest() && 0 != factiondata[f].GetKing() && AlgoType.Stay == UnitManager.unitdata[factiondata[f].GetKing()].GetAlgo())
				March(f);
		
		if(0 == Random.Range(0, 10))
		{
			int a = Random.Range(1, 5);
			int b = Random.Range(1, 5);
			if(a != b && IsAlive(a) && IsAlive(b))
				@event.AddNews(RelationType.War == factiondata[a].GetRelation((FactionType)b) ? 31 : 30, a, b, -1);
		}
	}
	
	private bool IsAlive(int f)
	{
		return 0 == factiondata[f].GetIsDead();
	}
	
	/// <summary>
	/// The country marches on the castle of a country it is at war with nearest to its King.
	/// </summary>
	private void March(int f)
	{
		Vector3 from = UnitManager.unit[factiondata[f].GetKing()].transform.position;
		int target = -1;
		for(int i = 0; i < BaseManager.@base.Length; i++)
		{
			int owner = (int)UnitManager.unitdata[BaseManager.basedata[i].GetBaseOwner()].GetUnitFaction();
			if(owner == f || RelationType.War != factiondata[f].GetRelation((FactionType)owner) || !IsAlive(owner))
				continue;
			if(-1 == target || Vector3.Distance(from, BaseManager.@base[i].transform.position) < Vector3.Distance(from, BaseManager.@base[target].transform.position))
				target = i;
		}
		if(-1 == target)
			return;
		int defender = (int)UnitManager.unitdata[BaseManager.basedata[target].GetBaseOwner()].GetUnitFaction();
		@event.AddNews(32, f, target, defender);
		@event.AddNews(33, defender, target, -1);
	}
	
	/// <summary>
	/// Castles that have just passed to a King other than the player, capitals aside.
	/// </summary>
	private void GrantCastles()
	{
		if(null == owners)
			owners = new int[BaseManager.@base.Length];
		else
		{
			List<int> taken = new List<int>();
			for(int i = 0; i < owners.Length; i++)
			{
				int owner = BaseManager.basedata[i].GetBaseOwner();
				if(owner != owners[i] && 0 != owner && 0 != i % 6 && RankType.King == UnitManager.unitdata[owner].GetUnitRank())
					taken.Add(i);
			}
			if(0 < taken.Count)
				Grant(taken);
		}
		for(int i = 0; i < owners.Length; i++)
			owners[i] = BaseManager.basedata[i].GetBaseOwner();
	}
	
	private void Grant(List<int> taken)
	{
		FactionType f = UnitManager.unitdata[BaseManager.basedata[taken[0]].GetBaseOwner()].GetUnitFaction();
		if(f == UnitManager.unitdata[0].GetUnitFaction() && RankType.Lord == UnitManager.unitdata[0].GetUnitRank() && 0 == UnitManager.unitdata[0].GetBaseNum())
		{
			@event.AddNews(37, taken[0], 1 < taken.Count ? taken[1] : -1, 2 < taken.Count ? taken[2] : -1);
			return;
		}
		List<int> given = new List<int>();
		foreach(int b in taken)
		{
			FactionType owner = UnitManager.unitdata[BaseManager.basedata[b].GetBaseOwner()].GetUnitFaction();
			for(int i = 1; i < UnitManager.unit.Length; i++)
			{
				UnitData u = UnitManager.unitdata[i];
				if(owner == u.GetUnitFaction() && RankType.Lord == u.GetUnitRank() && 0 != u.GetIsAlive() && 0 == u.GetBaseNum() && !given.Contains(i))
				{
					given.Add(i);
					@event.AddNews(38, b, i, -1);
					break;
				}
			}
		}
	}
}
