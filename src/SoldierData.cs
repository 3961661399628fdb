using UnityEngine;

/// <summary>
/// One unit on the field: the player (slot 0), Medea (slot 1), a leader or castle, or a common
/// soldier. PlayerBattleManager sets it right after Instantiate, so Start only looks up. Damage is
/// the one way HP goes down: it stops at 0 and a death is reported once.
/// </summary>
[System.Serializable]
public class SoldierData : MonoBehaviour
{
	private int SoldierID;
	private string SoldierName;
	private TextMesh BillBoard;
	private int GroupID;
	private bool isFriend;
	// -1 a leader, 0 follows the player, otherwise the leader's slot
	private int Master;
	private BattleAlgoType Algo;
	private int HP;
	private int MaxHP;
	private int Atk;
	private int Def;
	private int FarDef;
	private int Score;
	private bool isArcher;
	private bool isMedea;
	
	private PlayerBattleManager battle;
	
	public void Start()
	{
		battle = (PlayerBattleManager)GameObject.Find("Managers").GetComponent(typeof(PlayerBattleManager));
	}
	
	public void SetSoldierID(int id)
	{
		SoldierID = id;
	}
	
	public int GetSoldierID()
	{
		return SoldierID;
	}
	
	public void SetSoldierName(string str)
	{
		SoldierName = str;
	}
	
	public void SetSoldierBillBoard(TextMesh text)
	{
		BillBoard = text;
	}
	
	public void SetSoldierText()
	{
		BillBoard.text = SoldierName;
	}
	
	public void SetGroupID(int id)
	{
		GroupID = id;
	}
	
	public int GetGroupID()
	{
		return GroupID;
	}
	
	public void SetIsFriend(bool friend)
	{
		isFriend = friend;
	}
	
	public bool GetIsFriend()
	{
		return isFriend;
	}
	
	public void SetMaster(int id)
	{
		Master = id;
	}
	
	public int GetMaster()
	{
		return Master;
	}
	
	public void SetAlgo(BattleAlgoType algo)
	{
		Algo = algo;
	}
	
	public BattleAlgoType GetAlgo()
	{
		return Algo;
	}
	
	public void SetHP(int num)
	{
		HP = num;
	}
	
	public int GetHP()
	{
		return HP;
	}
	
	public void SetMaxHP(int num)
	{
		MaxHP = num;
	}
	
	public int GetMaxHP()
	{
		return MaxHP;
	}
	
	public void SetAtk(int num)
	{
		Atk = num;
	}
	
	public int GetAtk()
	{
		return Atk;
	}
	
	public void SetDef(int num)
	{
		Def = num;
	}
	
	public void SetFarDef(int num)
	{
		FarDef = num;
	}
	
	public void SetScore(int num)
	{
		Score = num;
	}
	
	public void SetIsArcher(bool archer)
	{
		isArcher = archer;
	}
	
	public bool GetIsArcher()
	{
		return isArcher;
	}
	
	public void SetIsMedea()
	{
		isMedea = true;
	}
	
	/// <summary>
	/// Whether slot id holds a living unit of the other side than friend.
	/// </summary>
	public static bool IsFoe(int id, bool friend)
	{
		return null != PlayerBattleManager.soldier[id]
			&& friend != PlayerBattleManager.soldierdata[id].GetIsFriend()
			&& 0 < PlayerBattleManager.soldierdata[id].GetHP();
	}
	
	/// <summary>
	/// A strike of atk from slot attacker, against Def, or against FarDef when it comes from afar:
	/// atk*10/def, at least 1. Example: 100 against 125 takes 8. The player's hits and kills are
	/// counted, and a kill by one of the player's troops (group 0) as friendkill. A unit that has
	/// not started yet (made this frame) takes nothing.
	/// </summary>
	public void Damage(int atk, bool far, int attacker)
	{
		if(null == battle || 0 == HP)
			return;
		
		int def = Def;
		if(far)
			def = FarDef;
		int damage = atk*10/def;
		if(1 > damage)
			damage = 1;
		HP -= damage;
		if(0 > HP)
			HP = 0;
		
		if(0 == attacker)
			battle.HitCount(1);
		if(0 != HP)
			return;
		
		SoldierData killer = PlayerBattleManager.soldierdata[attacker];
		if(0 == attacker)
			battle.KillCount();
		else if(null != killer && killer.GetIsFriend() && 0 == killer.GetGroupID())
			battle.friendkill++;
		
		// The player's 0 HP ends the battle instead (PlayerBattleManager.CheckEnd).
		if(0 != SoldierID)
			battle.SoldierDeath(SoldierID);
	}
}
