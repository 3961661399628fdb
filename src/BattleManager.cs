using UnityEngine;
using System.Collections;

/// <summary>
/// The battles of the world map, and the player's way into the Battle scene: the slots an event
/// fills (friend 0 is the player; -1 is empty) are written with the battle type for the Battle
/// scene, the world is kept in the i_ keys, and "Battle" is loaded.
/// </summary>
[System.Serializable]
public class BattleManager : MonoBehaviour
{
	public static GameObject[] battle;
	public static BattleData[] battledata;
	
	public int MaxBattle = 10;
	
	private int[] Friend = new int[5];
	private int[] Enemy = new int[5];
	private int IBID = -1;
	
	private DataManager datamanager;
	private GUIManager gui;
	
	public void Start()
	{
		datamanager = (DataManager)GameObject.Find("Managers").GetComponent(typeof(DataManager));
		gui = (GUIManager)GameObject.Find("Managers").GetComponent(typeof(GUIManager));
		
		battle = new GameObject[MaxBattle];
		battledata = new BattleData[MaxBattle];
		ResetBattleMember();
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
	
	public IEnumerator StartPlayerBattle(BattleType type)
	{
		PlayerPrefs.SetInt("i_BattleType", (int)type);
		for(int i = 0; i < 5; i++)
		{
			PlayerPrefs.SetInt("i_BattleFriend" + i, Friend[i]);
			PlayerPrefs.SetInt("i_BattleEnemy" + i, Enemy[i]);
		}
		PlayerPrefs.SetInt("i_BattleIBID", IBID);
		datamanager.InstanceMainData();
		
		gui.FadeOut();
		yield return new WaitForSeconds(2);
		Application.LoadLevel("Battle");
	}
	
	/// <summary>
	/// Side 1 joins the attackers, side 2 the defenders: the player's side fills friend 1-4, the
	/// other side enemy 0-4.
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
