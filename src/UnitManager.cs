using UnityEngine;

/// <summary>
/// The units of the world map. unit[0] is the "Player" object; the others are made from
/// UnitPrefab at their home base, their rows filled from UnitDefs in the player's language.
/// DataManager then lays a saved world over them. While the game clock runs, every other living
/// unit acts by its AlgoType and walks at a pace like the player's.
/// </summary>
[System.Serializable]
public class UnitManager : MonoBehaviour
{
	public static GameObject[] unit;
	public static UnitData[] unitdata;
	
	public GameObject UnitPrefab;
	
	private UnitDefs unitdefs;
	private PlayerManager player;
	private PlayerControll control;
	private GUIManager gui;
	private BattleManager battlemanager;
	
	public float walkSpeed = 4;
	
	private int hour = -1;
	
	public void Start()
	{
		unitdefs = (UnitDefs)GameObject.Find("Managers").GetComponent(typeof(UnitDefs));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		gui = (GUIManager)GameObject.Find("Managers").GetComponent(typeof(GUIManager));
		battlemanager = (BattleManager)GameObject.Find("Managers").GetComponent(typeof(BattleManager));
		control = (PlayerControll)GameObject.Find("Player").GetComponent(typeof(PlayerControll));
		
		unit = new GameObject[unitdefs.GetMaxUnit()];
		unitdata = new UnitData[unitdefs.GetMaxUnit()];
		
		for(int i = 0; i < unit.Length; i++)
		{
			if(0 == i)
				unit[i] = GameObject.Find("Player");
			else
				unit[i] = (GameObject)Instantiate(UnitPrefab, GetHomePosition(i), Quaternion.identity);
			
			unitdata[i] = (UnitData)unit[i].GetComponent(typeof(UnitData));
			unitdata[i].UnitID = i;
			if(0 == player.GetLanguage())
				unitdata[i].SetUnitName(unitdefs.GetUnitName(i));
			else
				unitdata[i].SetUnitName(unitdefs.GetEngUnitName(i));
			unitdata[i].SetUnitFaction(unitdefs.GetFaction(i));
			unitdata[i].SetUnitRank(unitdefs.GetRank(i));
			unitdata[i].SetArmy(unitdefs.GetArmy(i));
			unitdata[i].SetMaxArmy(unitdefs.GetArmy(i));
		}
		
		// The player's troops are bounded by the player's own Troop Size.
		unitdata[0].SetMaxArmy(player.GetMaxArmyStatus());
		unit[0].transform.position = GetHomePosition(0);
	}
	
	/// <summary>
	/// Beside the unit's home base: close enough to talk to while standing at the base.
	/// </summary>
	public Vector3 GetHomePosition(int id)
	{
		Vector3 pos = BaseManager.@base[unitdefs.GetHomeBase(id)].transform.position;
		if(0 == id) pos.z -= 1.5f;
		else pos.x += 0.5f;
		return pos;
	}
	
	/// <summary>
	/// The world moves with the clock: only while the player moves or waits, and no event runs.
	/// </summary>
	public void Update()
	{
		if(true == gui.isEvent || false == control.isMoving)
			return;
		
		bool newhour = hour != player.GetHour();
		hour = player.GetHour();
		
		for(int i = 1; i < unit.Length; i++)
			if(0 != unitdata[i].GetIsAlive())
				Act(i, newhour);
	}
	
	private void Act(int i, bool newhour)
	{
		UnitData u = unitdata[i];
		FactionData f = FactionManager.factiondata[(int)u.GetUnitFaction()];
		AlgoType algo = u.GetAlgo();
		
		if(AlgoType.Battle == algo)
			return;
		
		// A unit that has lost most of its army goes home to refill it.
		if(AlgoType.Recover != algo && u.GetArmy()*3 < u.GetMaxArmy())
			u.SetAlgo(algo = AlgoType.Recover);
		
		if(AlgoType.Recover == algo)
		{
			if(MoveTo(i, GetHome(i), 0f) && newhour)
			{
				u.AddArmy((int)Mathf.Max(1, u.GetMaxArmy()/10));
				if(u.GetArmy() >= u.GetMaxArmy())
				{
					u.SetArmy(u.GetMaxArmy());
					u.SetAlgo(AlgoType.Stay);
				}
			}
		}
		else if(AlgoType.Guard == algo)
		{
			// The accompany deal lasts until the clock comes round to the hour it holds.
			if(player.GetHour() == u.GetTargetBase())
			{
				u.SetTargetType(TargetType.None);
				u.SetAlgo(AlgoType.Stay);
			}
			else
				MoveTo(i, unit[u.GetTargetUnit()].transform.position, 0.5f);
		}
		else if(AlgoType.Defending == algo)
		{
			if(IsBase(f.GetDefend()))
			{
				// At the base, it joins a siege of it already under way.
				if(MoveTo(i, BaseManager.@base[f.GetDefend()].transform.position, 1.5f))
					battlemanager.Siege(i, f.GetDefend(), false);
			}
			else
				u.SetAlgo(AlgoType.Stay);
		}
		else if(AlgoType.Expedition == algo)
		{
			if(IsBase(f.GetConquest()))
			{
				// The King leads: the siege begins when he reaches the castle; the others wait
				// near it, or join a siege already under way.
				bool king = RankType.King == u.GetUnitRank();
				if(MoveTo(i, BaseManager.@base[f.GetConquest()].transform.position, king ? 0.9f : 1.5f))
					battlemanager.Siege(i, f.GetConquest(), king);
			}
			else
				u.SetAlgo(AlgoType.Stay);
		}
		else
		{
			// Staying: a full army answers its country's expedition or defence.
			if(IsBase(f.GetConquest()) && (RankType.King == u.GetUnitRank() || RankType.Lord == u.GetUnitRank()))
				u.SetAlgo(AlgoType.Expedition);
			else if(IsBase(f.GetDefend()) && RankType.Lord == u.GetUnitRank())
				u.SetAlgo(AlgoType.Defending);
			else
				MoveTo(i, GetHome(i), 0f);
		}
	}
	
	private bool IsBase(int id)
	{
		return 0 <= id && id < BaseManager.@base.Length;
	}
	
	/// <summary>
	/// Beside its own base, or its country's capital when it holds none.
	/// </summary>
	private Vector3 GetHome(int i)
	{
		int home = unitdata[i].GetUnitsBase();
		if(-1 == home) home = ((int)unitdata[i].GetUnitFaction() - 1) * 6;
		Vector3 pos = BaseManager.@base[home].transform.position;
		pos.x += 0.5f;
		return pos;
	}
	
	/// <summary>
	/// Walks toward the point, slower with a larger army, as the player does; true once within
	/// the distance given.
	/// </summary>
	private bool MoveTo(int i, Vector3 target, float near)
	{
		Transform t = unit[i].transform;
		if(Vector3.Distance(t.position, target) <= near + 0.01f)
			return true;
		float speed = walkSpeed - unitdata[i].GetArmy()/100f;
		if(speed < 0.1f) speed = 0.1f;
		Vector3 next = Vector3.MoveTowards(t.position, target, speed*Time.deltaTime);
		t.rotation = Quaternion.LookRotation(target - t.position);
		t.position = next;
		return Vector3.Distance(next, target) <= near + 0.01f;
	}
}
