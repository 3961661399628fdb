using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs the world map's events (EventScript), as CityManager runs the city's: the GUI's taps
/// advance them, and Update starts them while none runs. It also hands EventScript the flags,
/// the event parameters (SetID/GetID 1-3) and the battle result the Battle scene wrote.
/// </summary>
[System.Serializable]
public class EventManager : MonoBehaviour
{
	private GUIManager gui;
	private EventScript script;
	private PlayerManager player;
	private FlagManager flag;
	
	private int progress = 0;
	
	// Event parameters 1-3
	private int[] ID = new int[4];
	
	// The game day whose pay was last settled
	private int payday;
	
	// News of the world waiting to be shown: event id and its parameters 1-3
	private Queue<int[]> news = new Queue<int[]>();
	
	public void Start()
	{
		gui = (GUIManager)GameObject.Find("Managers").GetComponent(typeof(GUIManager));
		script = (EventScript)GameObject.Find("Managers").GetComponent(typeof(EventScript));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		flag = (FlagManager)GameObject.Find("Managers").GetComponent(typeof(FlagManager));
		
		payday = GetGameDay();
	}
	
	// script link
	public void StartEvent(int id)
	{
		gui.ShowNext();
		gui.isEvent = true;
		progress = 0;
		script.StartEvent(id);
	}
	
	/// <summary>
	/// Like CityManager's, but it also clears the info panel, which EventScript never hides.
	/// </summary>
	public void RunEvent(int selection)
	{
		progress += 1;
		gui.HideSelection();
		gui.HideInfo();
		script.StartCoroutine(script.Run(progress, selection));
	}
	
	public void SetProgress(int id)
	{
		// Stores id-1 because the next RunEvent adds one, so the next step run is id.
		progress = id-1;
	}
	
	/// <summary>
	/// Also hides the info panel and the map, which EventScript never hides itself.
	/// </summary>
	public void EndEvent()
	{
		gui.HideBackGround();
		gui.HideSelection();
		gui.HideTalk();
		gui.HideText();
		gui.HideNext();
		gui.HideInfo();
		gui.HideMap();
		
		gui.isEvent = false;
	}
	
	// Event parameters
	public void SetID(int id, int num)
	{
		ID[id] = num;
	}
	
	public int GetID(int id)
	{
		return ID[id];
	}
	
	/// <summary>
	/// News of the world (events 30-38), started in turn when no event runs.
	/// </summary>
	public void AddNews(int id, int id1, int id2, int id3)
	{
		news.Enqueue(new int[] { id, id1, id2, id3 });
	}
	
	public bool HasNews()
	{
		return 0 < news.Count;
	}
	
	// Flags
	public void SetFlag(int id, int num)
	{
		flag.SetFlag(id, num);
	}
	
	public int GetFlag(int id)
	{
		return flag.GetFlag(id);
	}
	
	// The result the Battle scene wrote: 1 field won, 2 field lost, 3/4 siege attack won/lost,
	// 5/6 siege defence won/lost; 0 when no result waits.
	public int GetResult()
	{
		return PlayerPrefs.GetInt("i_result");
	}
	
	public void ResetResult()
	{
		PlayerPrefs.SetInt("i_result", 0);
	}
	
	public int GetHit()
	{
		return PlayerPrefs.GetInt("i_hit");
	}
	
	public int GetKill()
	{
		return PlayerPrefs.GetInt("i_kill");
	}
	
	public int GetFriendKill()
	{
		return PlayerPrefs.GetInt("i_friendkill");
	}
	
	public int GetPoint()
	{
		return PlayerPrefs.GetInt("i_point");
	}
	
	// What is within reach of the player (unit 0) on the map
	
	/// <summary>
	/// A living unit within 1 of the player, or -1.
	/// </summary>
	public int FindUnitInReach()
	{
		for(int i = 1; i < UnitManager.unit.Length; i++)
			if(0 != UnitManager.unitdata[i].GetIsAlive() && 1 > Distance(UnitManager.unit[i]))
				return i;
		return -1;
	}
	
	/// <summary>
	/// A battle (or, with siege, a siege) within 1 of the player, or -1.
	/// </summary>
	public int FindBattleInReach(bool siege)
	{
		for(int i = 0; i < BattleManager.battle.Length; i++)
			if(null != BattleManager.battle[i] && siege == BattleManager.battledata[i].GetIsSiege() && 1 > Distance(BattleManager.battle[i]))
				return i;
		return -1;
	}
	
	/// <summary>
	/// A base within 1 of the player, or -1.
	/// </summary>
	public int FindBaseInReach()
	{
		for(int i = 0; i < BaseManager.@base.Length; i++)
			if(1 > Distance(BaseManager.@base[i]))
				return i;
		return -1;
	}
	
	/// <summary>
	/// An IB within range of the player, or -1.
	/// </summary>
	public int FindIBInReach(float range)
	{
		for(int i = 0; i < BaseManager.IB.Length; i++)
			if(range > Distance(BaseManager.IB[i]))
				return i;
		return -1;
	}
	
	private float Distance(GameObject target)
	{
		return Vector3.Distance(UnitManager.unit[0].transform.position, target.transform.position);
	}
	
	private int GetGameDay()
	{
		return (player.GetYear()*12 + player.GetMonth())*30 + player.GetDay();
	}
	
	private bool IsQuestDone()
	{
		int quest = player.GetQuest();
		return (0 == quest || 1 == quest || 2 == quest) && player.GetQuestProgress() >= player.GetQuestOrder();
	}
	
	private bool IsPaidRank()
	{
		RankType rank = UnitManager.unitdata[0].GetUnitRank();
		return RankType.Knight == rank || RankType.Lord == rank || RankType.King == rank;
	}
	
	/// <summary>
	/// Checked every frame while no event is running; the first match starts its event. A battle
	/// result comes first, then the story along flag 0, the hints, the news of the world, and the
	/// day's pay, a raise and a finished quest.
	/// </summary>
	public void Update()
	{
		if(true == gui.isEvent)
			return;
		
		if(0 != GetResult()) StartEvent(26);
		else if(0 == GetFlag(0)) StartEvent(10);
		else if(7 == GetFlag(0) && -1 != FindBandits()) StartEvent(11);
		else if(9 == GetFlag(0)) StartEvent(12);
		else if(11 == GetFlag(0)) StartEvent(13);
		else if(13 == GetFlag(0)) StartEvent(14);
		else if(17 == GetFlag(0)) StartEvent(15);
		else if(19 == GetFlag(0)) StartEvent(16);
		else if(28 == GetFlag(0)) StartEvent(23);
		else if(24 <= GetFlag(0) && GetFlag(8) != 1) StartEvent(22);
		else if(29 <= GetFlag(0) && GetFlag(20) != 1) StartEvent(24);
		else if(GetFlag(14) != 1 && -1 != FindBattleInReach(false)) StartEvent(7);
		else if(GetFlag(16) != 1 && -1 != FindBattleInReach(true)) StartEvent(8);
		else if(GetFlag(15) != 1 && -1 != FindUnitInReach()) StartEvent(9);
		else if(GetFlag(4) != 1 && 1 == player.GetQuest()) StartEvent(17);
		else if(GetFlag(5) != 1 && 2 == player.GetQuest()) StartEvent(18);
		else if(1 == GetFlag(4) && GetFlag(6) != 1) StartEvent(19);
		else if(1 == GetFlag(5) && GetFlag(7) != 1) StartEvent(20);
		else if(0 < news.Count)
		{
			int[] next = news.Dequeue();
			SetID(1, next[1]);
			SetID(2, next[2]);
			SetID(3, next[3]);
			StartEvent(next[0]);
		}
		else if(payday < GetGameDay())
		{
			payday = GetGameDay();
			StartEvent(27);
		}
		else if(IsPaidRank() && player.GetFame() > player.GetPay() && 1000 > player.GetPay()) StartEvent(28);
		else if(IsQuestDone()) StartEvent(29);
	}
	
	/// <summary>
	/// The Bandits' Den (IB type 0) when it is within 3 of the player, or -1.
	/// </summary>
	private int FindBandits()
	{
		int id = FindIBInReach(3f);
		if(-1 != id && 0 == BaseManager.IBdata[id].GetIBType())
			return id;
		return -1;
	}
	
	public void Main()
	{
		
	}
}
