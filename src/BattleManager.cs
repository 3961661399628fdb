using UnityEngine;
using System.Collections;

/// <summary>
/// The battles of the world map. Armies of countries at war that meet while one of them marches
/// fight a field battle; a King who reaches the castle his country marches on lays siege to it.
/// Each battle is an object made from BattlePrefab, settled hour by hour by the armies: every
/// hour each side loses a tenth of the other side's strength. A settled siege is reported as
/// news: 34 when the castle falls, 35 when the attack fails.
/// It is also the player's way into the Battle scene: the slots an event fills (friend 0 is the
/// player; -1 is empty) are written with the battle type for the Battle scene, the world is kept
/// in the i_ keys, and "Battle" is loaded.
/// </summary>
[System.Serializable]
public class BattleManager : MonoBehaviour
{
	public static GameObject[] battle;
	public static BattleData[] battledata;
	
	public int MaxBattle = 10;
	public GameObject BattlePrefab;
	
	private int[] Friend = new int[5];
	private int[] Enemy = new int[5];
	private int IBID = -1;
	
	private DataManager datamanager;
	private GUIManager gui;
	private EventManager @event;
	private PlayerManager player;
	private PlayerControll control;
	
	private int hour = -1;
	
	public void Start()
	{
		datamanager = (DataManager)GameObject.Find("Managers").GetComponent(typeof(DataManager));
		gui = (GUIManager)GameObject.Find("Managers").GetComponent(typeof(GUIManager));
		@event = (EventManager)GameObject.Find("Managers").GetComponent(typeof(EventManager));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		control = (PlayerControll)GameObject.Find("Player").GetComponent(typeof(PlayerControll));
		
		battle = new GameObject[MaxBattle];
		battledata = new BattleData[MaxBattle];
		ResetBattleMember();
	}
	
	/// <summary>
	/// A new battle object at the position; its index, or -1 when every slot is taken.
	/// </summary>
	public int CreateBattle(bool siege, int baseid, int attacker, int defender, Vector3 pos)
	{
		for(int i = 0; i < battle.Length; i++)
		{
			if(null != battle[i]) continue;
			battle[i] = (GameObject)Instantiate(BattlePrefab, pos, Quaternion.identity);
			battledata[i] = (BattleData)battle[i].GetComponent(typeof(BattleData));
			battledata[i].SetIsSiege(siege);
			battledata[i].SetBaseID(baseid);
			battledata[i].SetAttackerFactionID(attacker);
			battledata[i].SetDefenderFactionID(defender);
			battledata[i].SetBillBoardText(FactionManager.factiondata[attacker].GetFactionName() + " vs " + (siege ? BaseManager.basedata[baseid].GetBaseName() : FactionManager.factiondata[defender].GetFactionName()));
			return i;
		}
		return -1;
	}
	
	/// <summary>
	/// Puts the unit on a side of the battle, in the first free slot; it fights from then on.
	/// </summary>
	public void AddUnit(int id, bool attacker, int unitid)
	{
		int[] side = attacker ? battledata[id].Attacker : battledata[id].Defender;
		for(int i = 0; i < side.Length; i++)
			if(-1 == side[i])
			{
				side[i] = unitid;
				UnitManager.unitdata[unitid].SetAlgo(AlgoType.Battle);
				return;
			}
	}
	
	/// <summary>
	/// A unit of an expedition at the castle it marches on: a King lays siege to it, bringing the
	/// defenders near the castle to it, or ends the expedition when its owner is not at war with
	/// his country; the others join a siege already there, of their country or against it.
	/// </summary>
	public void Siege(int unitid, int baseid, bool king)
	{
		int faction = (int)UnitManager.unitdata[unitid].GetUnitFaction();
		int id = FindBattleByBase(baseid);
		if(-1 != id)
		{
			if(faction == battledata[id].GetAttackerFactionID())
				AddUnit(id, true, unitid);
			else if(faction == battledata[id].GetDefenderFactionID())
				AddUnit(id, false, unitid);
			return;
		}
		if(false == king)
			return;
		
		int defender = (int)UnitManager.unitdata[BaseManager.basedata[baseid].GetBaseOwner()].GetUnitFaction();
		if(!AtWar(faction, defender))
		{
			FactionManager.factiondata[faction].SetConquest(-1);
			return;
		}
		id = CreateBattle(true, baseid, faction, defender, BaseManager.@base[baseid].transform.position);
		if(-1 == id)
			return;
		Vector3 pos = BaseManager.@base[baseid].transform.position;
		for(int i = 1; i < UnitManager.unit.Length; i++)
		{
			if(!IsFree(i) || 2 < Vector3.Distance(pos, UnitManager.unit[i].transform.position)) continue;
			if(faction == (int)UnitManager.unitdata[i].GetUnitFaction()) AddUnit(id, true, i);
			else if(defender == (int)UnitManager.unitdata[i].GetUnitFaction()) AddUnit(id, false, i);
		}
	}
	
	/// <summary>
	/// A living unit with soldiers left, not already fighting.
	/// </summary>
	private bool IsFree(int i)
	{
		return 0 != UnitManager.unitdata[i].GetIsAlive() && 0 < UnitManager.unitdata[i].GetArmy() && AlgoType.Battle != UnitManager.unitdata[i].GetAlgo();
	}
	
	private bool AtWar(int a, int b)
	{
		return a != b && RelationType.War == FactionManager.factiondata[a].GetRelation((FactionType)b);
	}
	
	/// <summary>
	/// While the clock runs: armies at war meet, and every hour the battles are fought on.
	/// </summary>
	public void Update()
	{
		if(true == gui.isEvent || false == control.isMoving)
			return;
		
		Meet();
		
		if(hour == player.GetHour())
			return;
		hour = player.GetHour();
		for(int i = 0; i < battle.Length; i++)
			if(null != battle[i])
				Fight(i);
	}
	
	/// <summary>
	/// A marching unit that comes within 1 of an army at war with it starts a field battle, the
	/// armies near both joining; one that reaches the player attacks (event 36).
	/// </summary>
	private void Meet()
	{
		int own = (int)UnitManager.unitdata[0].GetUnitFaction();
		for(int i = 1; i < UnitManager.unit.Length; i++)
		{
			if(!IsFree(i) || AlgoType.Expedition != UnitManager.unitdata[i].GetAlgo()) continue;
			int a = (int)UnitManager.unitdata[i].GetUnitFaction();
			Vector3 pos = UnitManager.unit[i].transform.position;
			
			if(AtWar(a, own) && 1 > Vector3.Distance(pos, UnitManager.unit[0].transform.position))
			{
				UnitManager.unitdata[i].SetAlgo(AlgoType.Battle);
				@event.AddNews(36, i, -1, -1);
				continue;
			}
			
			for(int j = 1; j < UnitManager.unit.Length; j++)
			{
				int d = (int)UnitManager.unitdata[j].GetUnitFaction();
				if(!IsFree(j) || !AtWar(a, d) || 1 <= Vector3.Distance(pos, UnitManager.unit[j].transform.position)) continue;
				int id = CreateBattle(false, -1, a, d, (pos + UnitManager.unit[j].transform.position)/2);
				if(-1 == id) return;
				for(int k = 1; k < UnitManager.unit.Length; k++)
				{
					if(!IsFree(k) || 2 < Vector3.Distance(pos, UnitManager.unit[k].transform.position)) continue;
					if(a == (int)UnitManager.unitdata[k].GetUnitFaction()) AddUnit(id, true, k);
					else if(d == (int)UnitManager.unitdata[k].GetUnitFaction()) AddUnit(id, false, k);
				}
				break;
			}
		}
	}
	
	private int Strength(int[] side)
	{
		int total = 0;
		for(int i = 0; i < side.Length; i++)
			if(-1 != side[i] && 0 != UnitManager.unitdata[side[i]].GetIsAlive())
				total += UnitManager.unitdata[side[i]].GetArmy();
		return total;
	}
	
	/// <summary>
	/// Takes the losses from the side's armies in turn; a castle's garrison falls last.
	/// </summary>
	private void Lose(int[] side, int loss, int baseid)
	{
		for(int i = 0; i < side.Length && 0 < loss; i++)
		{
			if(-1 == side[i] || 0 == UnitManager.unitdata[side[i]].GetIsAlive()) continue;
			int cut = (int)Mathf.Min(loss, UnitManager.unitdata[side[i]].GetArmy());
			UnitManager.unitdata[side[i]].AddArmy(-cut);
			loss -= cut;
		}
		if(-1 != baseid && 0 < loss)
			BaseManager.basedata[baseid].SetArmy((int)Mathf.Max(0, BaseManager.basedata[baseid].GetArmy() - loss));
	}
	
	private void Fight(int id)
	{
		BattleData b = battledata[id];
		int baseid = b.GetIsSiege() ? b.GetBaseID() : -1;
		int attack = Strength(b.Attacker);
		int defence = Strength(b.Defender) + (-1 != baseid ? BaseManager.basedata[baseid].GetArmy() : 0);
		
		if(0 < attack && 0 < defence)
		{
			Lose(b.Attacker, (int)Mathf.Max(1, defence/10), -1);
			Lose(b.Defender, (int)Mathf.Max(1, attack/10), baseid);
			attack = Strength(b.Attacker);
			defence = Strength(b.Defender) + (-1 != baseid ? BaseManager.basedata[baseid].GetArmy() : 0);
		}
		if(0 < attack && 0 < defence)
			return;
		
		// Settled: the losers go home to refill their armies, the winners to what they were doing.
		if(-1 != baseid)
		{
			FactionManager.factiondata[b.GetAttackerFactionID()].SetConquest(-1);
			@event.AddNews(0 < attack ? 34 : 35, b.GetAttackerFactionID(), baseid, b.GetDefenderFactionID());
		}
		RemoveBattle(id, 0 < attack ? AlgoType.Stay : AlgoType.Recover, 0 < defence ? AlgoType.Stay : AlgoType.Recover);
	}
	
	private void SetSides(int id, AlgoType attacker, AlgoType defender)
	{
		for(int i = 0; i < 5; i++)
		{
			if(-1 != battledata[id].Attacker[i]) UnitManager.unitdata[battledata[id].Attacker[i]].SetAlgo(attacker);
			if(-1 != battledata[id].Defender[i]) UnitManager.unitdata[battledata[id].Defender[i]].SetAlgo(defender);
		}
	}
	
	/// <summary>
	/// The battle is over on the map; its armies go as given.
	/// </summary>
	public void RemoveBattle(int id, AlgoType attacker, AlgoType defender)
	{
		SetSides(id, attacker, defender);
		Destroy(battle[id]);
		battle[id] = null;
	}
	
	public void ResetBattleMember()
	{
		for(int i = 0; i < 5; i++)
		{
			Friend[i] = -1;
			Enemy[i] = -1;
		}
		IBID = -1;
	}
	
	public void SetBattleFriend(int slot, int id)
	{
		Friend[slot] = id;
	}
	
	public void SetBattleEnemy(int slot, int id)
	{
		Enemy[slot] = id;
	}
	
	public void SetIBID(int id)
	{
		IBID = id;
	}
	
	/// <summary>
	/// The siege under way at that base, or -1.
	/// </summary>
	public int FindBattleByBase(int id)
	{
		for(int i = 0; i < battle.Length; i++)
			if(null != battle[i] && battledata[i].GetIsSiege() && id == battledata[i].GetBaseID())
				return i;
		return -1;
	}
	
	/// <summary>
	/// The units that fight beside or against the player go home afterwards to refill their
	/// armies; a base (siege slot 1) or a camp (IB enemy slot 0) is not a unit.
	/// </summary>
	public IEnumerator StartPlayerBattle(BattleType type)
	{
		PlayerPrefs.SetInt("i_BattleType", (int)type);
		for(int i = 0; i < 5; i++)
		{
			PlayerPrefs.SetInt("i_BattleFriend" + i, Friend[i]);
			PlayerPrefs.SetInt("i_BattleEnemy" + i, Enemy[i]);
			if(0 < i && -1 != Friend[i] && !(1 == i && BattleType.DefendSiege == type))
				UnitManager.unitdata[Friend[i]].SetAlgo(AlgoType.Recover);
			if(-1 != Enemy[i] && !(1 == i && BattleType.AttackSiege == type) && !(0 == i && BattleType.IB == type))
				UnitManager.unitdata[Enemy[i]].SetAlgo(AlgoType.Recover);
		}
		PlayerPrefs.SetInt("i_BattleIBID", IBID);
		datamanager.InstanceMainData();
		
		gui.FadeOut();
		yield return new WaitForSeconds(2);
		Application.LoadLevel("Battle");
	}
	
	/// <summary>
	/// Side 1 joins the attackers, side 2 the defenders: the player's side fills friend 1-4, the
	/// other side enemy 0-4. The battle on the map is fought out in the Battle scene.
	/// </summary>
	public IEnumerator PlayerJoinBattle(int id, int side)
	{
		int[] own = (1 == side) ? battledata[id].Attacker : battledata[id].Defender;
		int[] other = (1 == side) ? battledata[id].Defender : battledata[id].Attacker;
		
		ResetBattleMember();
		SetBattleFriend(0, 0);
		for(int i = 0; i < 4; i++)
			SetBattleFriend(i + 1, own[i]);
		for(int i = 0; i < 5; i++)
			SetBattleEnemy(i, other[i]);
		
		RemoveBattle(id, AlgoType.Recover, AlgoType.Recover);
		return StartPlayerBattle(BattleType.Field);
	}
	
	/// <summary>
	/// Side 1 attacks the base (it stands in enemy slot 1), side 2 defends it (friend slot 1).
	/// </summary>
	public IEnumerator PlayerJoinSiege(int id, int side)
	{
		int baseid = battledata[id].GetBaseID();
		int[] attacker = battledata[id].Attacker;
		int[] defender = battledata[id].Defender;
		
		ResetBattleMember();
		SetBattleFriend(0, 0);
		RemoveBattle(id, AlgoType.Recover, AlgoType.Recover);
		if(1 == side)
		{
			SetBattleEnemy(1, baseid);
			for(int i = 0; i < 4; i++)
				SetBattleFriend(i + 1, attacker[i]);
			SetBattleEnemy(0, defender[0]);
			for(int i = 2; i < 5; i++)
				SetBattleEnemy(i, defender[i - 1]);
			return StartPlayerBattle(BattleType.AttackSiege);
		}
		
		SetBattleFriend(1, baseid);
		for(int i = 2; i < 5; i++)
			SetBattleFriend(i, defender[i - 2]);
		for(int i = 0; i < 5; i++)
			SetBattleEnemy(i, attacker[i]);
		return StartPlayerBattle(BattleType.DefendSiege);
	}
}
