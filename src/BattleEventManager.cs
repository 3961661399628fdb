using UnityEngine;

/// <summary>
/// Runs the battle's events (BattleEventScript), as CityManager runs the city's: the GUI's taps
/// advance them, and Update starts the hints their flags call for and the retreat question.
/// </summary>
[System.Serializable]
public class BattleEventManager : MonoBehaviour
{
	private BattleGUI gui;
	private BattleEventScript script;
	private PlayerManager player;
	private PlayerBattleManager battle;
	private FlagManager flag;
	
	private int progress = 0;
	
	// Set when the retreat has been asked; cleared once the player leaves the camp
	private bool isRetreat;
	
	public void Start()
	{
		gui = (BattleGUI)GameObject.Find("Managers").GetComponent(typeof(BattleGUI));
		script = (BattleEventScript)GameObject.Find("Managers").GetComponent(typeof(BattleEventScript));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		battle = (PlayerBattleManager)GameObject.Find("Managers").GetComponent(typeof(PlayerBattleManager));
		flag = (FlagManager)GameObject.Find("Managers").GetComponent(typeof(FlagManager));
	}
	
	// script link
	public void StartEvent(int id)
	{
		gui.ShowNext();
		gui.isEvent = true;
		progress = 0;
		script.StartEvent(id);
	}
	
	public void RunEvent(int selection)
	{
		// Progress goes up before each Run, so the first step after StartEvent runs with progress
		// 1.
		progress += 1;
		gui.HideSelection();
		script.StartCoroutine_Auto(script.Run(progress, selection));
	}
	
	public void SetProgress(int id)
	{
		// Stores id-1 because the next RunEvent adds one, so the next step run is id.
		progress = id-1;
	}
	
	/// <summary>
	/// The camera is left to the events, which reset it themselves.
	/// </summary>
	public void EndEvent()
	{
		gui.HideBackGround();
		gui.HideSelection();
		gui.HideTalk();
		gui.HideText();
		gui.HideNext();
		
		gui.isEvent = false;
	}
	
	public void SetRetreat(bool retreat)
	{
		isRetreat = retreat;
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
	
	/// <summary>
	/// Checked every frame while no event runs and the battle goes on; the first match starts its
	/// event, and each event sets the flag its test reads. The camp is the ally position event 3
	/// shows as the way out (the script's LookTarget).
	/// </summary>
	public void Update()
	{
		if(true == gui.isEvent || true == battle.GetEnd())
			return;
		
		SoldierData me = PlayerBattleManager.soldierdata[0];
		bool atCamp = 2 > Vector3.Distance(PlayerBattleManager.soldier[0].transform.position, script.LookTarget.position);
		if(!atCamp)
			SetRetreat(false);
		
		if(8 == GetFlag(0)) StartEvent(1);
		else if(1 != GetFlag(1)) StartEvent(2);
		else if(1 != GetFlag(2) && me.GetHP() < me.GetMaxHP()) StartEvent(3);
		else if(18 == GetFlag(0)) StartEvent(4);
		else if(1 != GetFlag(3) && gui.IsOnHorse()) StartEvent(5);
		else if(1 != GetFlag(17) && battle.IsSiege()) StartEvent(7);
		else if(1 != GetFlag(22) && 0 < player.GetUltNum()) StartEvent(8);
		else if(atCamp && !isRetreat) StartEvent(9);
	}
}
