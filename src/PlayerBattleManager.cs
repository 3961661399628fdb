/*
 * Sets up one battle scene from values stored in PlayerPrefs, runs it, then writes the outcome
 * back and returns to the main scene. Start sizes the shared soldier arrays from the saved battle
 * size and calls NewBattle. NewBattle builds up to five friend and five enemy groups and puts the
 * player in slot 0 and the midia unit in slot 1. It then places one leader (knight or castle) per
 * group in the next slots and fills every remaining slot with a rank-and-file soldier. Each death
 * goes through SoldierDeath, which updates group counts and refills free slots through
 * CreateSoldier, so the field stays full while any group has reserves. Update calls CheckEnd every
 * frame, and once the player's HP is 0 or no enemy leader is left, EndBattle saves the results and
 * surviving army sizes and loads the main scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerBattleManager : MonoBehaviour {
	/// <summary>
	/// Replaced in Start by the BattleGUI found on the Managers object, so a value set here in the
	/// Inspector does not last.
	/// </summary>
	public BattleGUI gui;
	public Transform FriendSpawn;
	public Transform EnemySpawn;
	public Joystick LJoyStick;
	public Joystick RJoyStick;
	public GameObject CastlePrefabF;
	public GameObject CastlePrefabE;
	public GameObject TentPrefabF;
	public GameObject TentPrefabE;
	public GameObject midiaPrefab;
	public GameObject midiaNormalPrefab;
	public GameObject midiaArmorPrefab;
	public GameObject midiaBunnyPrefab;
	public GameObject banditPrefab;
	public GameObject runawayPrefab;
	public GameObject soldierPrefab;
	public GameObject archerPrefab;
	public GameObject lightinfantryPrefab;
	public GameObject lightarcherPrefab;
	public GameObject heavyinfantryPrefab;
	public GameObject heavyarcherPrefab;
	public GameObject royalinfantryPrefab;
	public GameObject royalarcherPrefab;
	public GameObject banditleaderPrefab;
	public GameObject knightPrefab;
	public GameObject runawayleaderPrefab;
	public GameObject mercenaryleaderPrefab;
	public GameObject battlegroupPrefab;
	public GameObject turretPrefab;
	public GameObject castlePrefab;
	/// <summary>
	/// Y coordinate at which every spawned unit, turret and castle is placed; the X and Z values
	/// come from the Create methods.
	/// </summary>
	public int dropHeight;
	public GameObject Red;

	[System.NonSerialized]
	public static GameObject[] soldier;
	[System.NonSerialized]
	public static SoldierData[] soldierdata;
	[System.NonSerialized]
	public static SoldierAlgo[] soldieralgo;
	private SoldierDefs soldierdefs;	
	private PlayerManager player;
	/// <summary>
	/// Read from the battlesize pref in Start; it sets the length of the three soldier arrays and
	/// so the number of units that can be on the field at once.
	/// </summary>
	private int MaxSoldier;
	/// <summary>
	/// Set at the start of EndBattle; it stops CheckEnd from starting EndBattle a second time and
	/// stops CreateSoldier from spawning reinforcements.
	/// </summary>
	private bool End;

	/// <summary>
	/// enemysum and friendsum are the total army sizes of all groups, summed in NewBattle and
	/// lowered by one per death; enemynum and friendnum count units placed on the field, rising at
	/// each spawn and falling at each death.
	/// </summary>
	public int enemysum;
	public int friendsum;
	public int enemynum;
	public int friendnum;
	private int deadenemy;
	private int deadfriend;

	public GUIText hittext;
	public GUIText debugtext;
	private UnitDefs unitdefs;
	/// <summary>
	/// Ten group objects: by the shared counter in NewBattle, entries 0–4 back the friend groups
	/// and entries 5–9 back the enemy groups.
	/// </summary>
	private GameObject[] battlegroup;
	public PlayerBattleGroup[] friend;
	public PlayerBattleGroup[] enemy;
	public GameObject HealEffect;
	private int i;

	/// <summary>
	/// Set from i_BattleIBID in NewBattle only when the battle type is 3; CreateKnight and
	/// CreateSoldier use it to choose leader and soldier prefabs for factions 6, 7 and 8.
	/// </summary>
	private IBType enemyIB;

	public int hit;
	public int kill;
	public int friendkill;
	public int point;
	/// <summary>
	/// Outcome code saved as i_result: 1, 3 and 5 for a field, attack-siege or defence-siege win,
	/// and 2, 4 and 6 for the matching loss.
	/// </summary>
	private int result;

	/// <summary>
	/// Number of enemy leaders still alive, castles included. NewBattle counts it up, SoldierDeath
	/// lowers it when an enemy with master -1 dies, and zero ends the battle as a win in CheckEnd.
	/// </summary>
	public int eknightsum;

	//Material
	public Material m_mercenary;
	public Material m_empire;
	public Material m_kingdom;
	public Material m_republic;
	public Material m_holy;
	public Material f_empire;
	public Material f_kingdom;
	public Material f_republic;
	public Material f_holy;

	/// <summary>
	/// NewBattle sets at most one of AttackSiege, DefendSiege and IB, for battle types 1, 2 and 3;
	/// all three stay false for any other type.
	/// </summary>
	private bool AttackSiege;
	private bool DefendSiege;
	private bool IB;
	/// <summary>
	/// -1 unless the battle is a siege; in a siege it holds the base ID read from slot 1 of the
	/// defending side and is used to build the base's pref keys.
	/// </summary>
	public int BaseID;
	public int tp;
	/// <summary>
	/// The arrays must exist before NewBattle fills them; battlegroup holds 10 objects so that 5
	/// friend and 5 enemy groups each get one.
	/// </summary>
	public void  Start (){
		gui =(BattleGUI)GameObject.Find("Managers").GetComponent(typeof(BattleGUI));
		unitdefs =(UnitDefs)GameObject.Find("Managers").GetComponent(typeof(UnitDefs));
		player=(PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));

		battlegroup=new GameObject[10];
		friend=new PlayerBattleGroup[5];
		enemy=new PlayerBattleGroup[5];

		soldierdefs =(SoldierDefs)this.GetComponent(typeof(SoldierDefs));
		MaxSoldier=PlayerPrefs.GetInt("battlesize");
		soldier=new GameObject[MaxSoldier];
		soldierdata=new SoldierData[MaxSoldier];
		soldieralgo=new SoldierAlgo[MaxSoldier];

		NewBattle();
	}
	
	public void AddCharge ( int num  ){
		gui.AddCharge(num);
	}
	
	/// <summary>
	/// Reports only the attacking-siege case; a defence siege returns false.
	/// </summary>
	public bool IsSiege (){
		return AttackSiege;
	}
	
	public int GetMaxSoldier (){
		return MaxSoldier;
	}
	
	public int GetFriendSum (){
		return friendsum;
	}
	
	public int GetEnemySum (){
		return enemysum;
	}
	
	/// <summary>
	/// hit feeds point in Update one for one, so num goes straight into the score.
	/// </summary>
	public void HitCount ( int num  ){
		hit+=num;
	}
	
	public void KillCount (){
		kill++;
	}
	
	
	public bool GetEnd (){
		return End;
	}
	
	/// <summary>
	/// Faction IDs 1 to 4 pick a matching material for the player's skinned mesh, and any other ID,
	/// including 6 to 8, falls back to the mercenary material. NewBattle must already have filled
	/// friend[0] and soldier[0].
	/// </summary>
	public  void SetMaterial (){
		int fID = friend[0].GetFactionID();
		SkinnedMeshRenderer  smr = (SkinnedMeshRenderer)soldier[0].GetComponentInChildren(typeof(SkinnedMeshRenderer));
		if(1 == fID) smr.material = m_empire;
		else if(2 == fID) smr.material = m_kingdom;
		else if(3 == fID) smr.material = m_republic;
		else if(4 == fID) smr.material = m_holy;
		else smr.material = m_mercenary;
	}

	/// <summary>
	/// The battle type comes from i_BattleType. Type 3 spawns two tents and reads enemy group 0
	/// from the IB data, type 1 places an enemy castle for an attack siege, type 2 a friendly
	/// castle for a defence, and any other value two tents. Order matters: groups must exist before
	/// leaders, and leaders before soldiers, because soldiers copy their group's master ID.
	/// </summary>
	public  void NewBattle (){
		BaseID = -1;
		tp = PlayerPrefs.GetInt("i_BattleType");
		if(3 == tp){
			Instantiate(TentPrefabE,Vector3.zero,Quaternion.identity);
			Instantiate(TentPrefabF,Vector3.zero,Quaternion.identity);
			AttackSiege = false;
			DefendSiege = false;
			IB = true;
		}
		else if(1 == tp){
			Instantiate(CastlePrefabE,Vector3.zero,Quaternion.identity);
			Instantiate(TentPrefabF,Vector3.zero,Quaternion.identity);
			AttackSiege = true;
			DefendSiege = false;
			IB = false;
			// In a siege the base ID is taken from slot 1 of the defending side, the same slot
			// that is later treated as the base group.
			BaseID = PlayerPrefs.GetInt("i_BattleEnemy1");
		}
		else if(2 == tp){
			Instantiate(TentPrefabE,Vector3.zero,Quaternion.identity);
			Instantiate(CastlePrefabF,Vector3.zero,Quaternion.identity);
			AttackSiege = false;
			DefendSiege = true;
			IB = false;
			BaseID = PlayerPrefs.GetInt("i_BattleFriend1");
		}
		else{
			Instantiate(TentPrefabE,Vector3.zero,Quaternion.identity);
			Instantiate(TentPrefabF,Vector3.zero,Quaternion.identity);
			AttackSiege = false;
			DefendSiege = false;
			IB = false;
		}
		
		// Instantiated at the origin; only their PlayerBattleGroup component is used.
		for(i=0; i<battlegroup.Length; i++)
			battlegroup[i]=(GameObject)Instantiate(battlegroupPrefab,Vector3.zero,Quaternion.identity);

		// a keeps counting through both loops without being reset, so friend slot i binds
		// battlegroup[i] and enemy slot i binds battlegroup[5+i]; for example, enemy 2 uses
		// battlegroup[7]. It also advances for empty slots, whose group objects are left unused.
		var a=0;
		for(i=0; i<friend.Length; a++, i++)
			if(-1 != PlayerPrefs.GetInt("i_BattleFriend"+i)){
				// In a defence siege, friend slot 1 is the base: rank 3, with the faction taken
				// from the base owner's unit and the name and army taken from the base record.
				if(true == DefendSiege && 1 == i){
					friend[i]=(PlayerBattleGroup)battlegroup[a].GetComponent(typeof(PlayerBattleGroup));
					friend[i].SetBattleGroupID(i);
					friend[i].SetUnitID(BaseID);
					friend[i].SetRank(3);
					// The lookup is nested: first the owner's unit ID from the base record, then
					// that unit's faction. For example, base 4 owned by unit 12 reads
					// i_unitdata12_UnitFaction.
					friend[i].SetFactionID(PlayerPrefs.GetInt("i_unitdata"+PlayerPrefs.GetInt("i_basedata"+BaseID+"_BaseOwner")+"_UnitFaction"));
					friend[i].SetUnitName(PlayerPrefs.GetString("i_basedata"+BaseID+"_BaseName"));
					friend[i].SetArmy(PlayerPrefs.GetInt("i_basedata"+BaseID+"_Army"));
					// CreateSoldier reads 50 as the target percentage of archers among the group's
					// spawns.
					friend[i].SetArcherNum(50);
					friendsum += friend[i].GetArmy();
				}
				else{
					friend[i]=(PlayerBattleGroup)battlegroup[a].GetComponent(typeof(PlayerBattleGroup));
					friend[i].SetBattleGroupID(i);
					friend[i].SetUnitID(PlayerPrefs.GetInt("i_BattleFriend"+i));
					friend[i].SetRank(PlayerPrefs.GetInt("i_unitdata"+friend[i].GetUnitID()+"_UnitRank"));
					friend[i].SetFactionID(PlayerPrefs.GetInt("i_unitdata"+friend[i].GetUnitID()+"_UnitFaction"));
					friend[i].SetUnitName(PlayerPrefs.GetString("i_unitdata"+friend[i].GetUnitID()+"_UnitName"));
					friend[i].SetArmy(PlayerPrefs.GetInt("i_unitdata"+friend[i].GetUnitID()+"_Army"));
					friend[i].SetArcherNum(50);
					friendsum += friend[i].GetArmy();
				}
			}
		
		
		for(i=0; i<enemy.Length; a++, i++)
			if(-1 != PlayerPrefs.GetInt("i_BattleEnemy"+i)){
				if(true == AttackSiege && 1 == i){
					enemy[i]=(PlayerBattleGroup)battlegroup[a].GetComponent(typeof(PlayerBattleGroup));
					enemy[i].SetBattleGroupID(i);
					enemy[i].SetUnitID(BaseID);
					enemy[i].SetRank(3);
					enemy[i].SetFactionID(PlayerPrefs.GetInt("i_unitdata"+PlayerPrefs.GetInt("i_basedata"+BaseID+"_BaseOwner")+"_UnitFaction"));
					enemy[i].SetUnitName(PlayerPrefs.GetString("i_basedata"+BaseID+"_BaseName"));
					enemy[i].SetArmy(PlayerPrefs.GetInt("i_basedata"+BaseID+"_Army"));
					enemy[i].SetArcherNum(50);
					enemysum += enemy[i].GetArmy();
				}
				else if(true == IB && i == 0){
					enemy[i]=(PlayerBattleGroup)battlegroup[a].GetComponent(typeof(PlayerBattleGroup));
					enemy[i].SetBattleGroupID(i);
					enemy[i].SetUnitID(PlayerPrefs.GetInt("i_BattleEnemy"+i));
					enemy[i].SetRank(1);
					
					enemyIB=(IBType)PlayerPrefs.GetInt("i_BattleIBID");
					if(IBType.Bandit == enemyIB){
						if(player.GetLanguage() == 0)
							enemy[i].SetUnitName("盗賊");
						else enemy[i].SetUnitName("Bandit");
						enemy[i].SetFactionID(6);
					}
					else if(IBType.Mercenary == enemyIB){
						if(player.GetLanguage() == 0)
							enemy[i].SetUnitName("傭兵");
						else enemy[i].SetUnitName("Mercenary");
						enemy[i].SetFactionID(7);
					}
					else {
						if(player.GetLanguage() == 0)
							enemy[i].SetUnitName("脱走兵");
						else enemy[i].SetUnitName("Deserters");
						enemy[i].SetFactionID(8);
					}
					// The army comes from the IB record keyed by the stored unit ID rather than
					// from the unit data, and EndBattle writes it back to the same key.
					enemy[i].SetArmy(PlayerPrefs.GetInt("i_IBdata"+enemy[i].GetUnitID()+"_Army"));
					enemy[i].SetArcherNum(50);
					enemysum += enemy[i].GetArmy();
				}
				else{
					enemy[i]=(PlayerBattleGroup)battlegroup[a].GetComponent(typeof(PlayerBattleGroup));
					enemy[i].SetBattleGroupID(i);
					enemy[i].SetUnitID(PlayerPrefs.GetInt("i_BattleEnemy"+i));
					enemy[i].SetRank(PlayerPrefs.GetInt("i_unitdata"+enemy[i].GetUnitID()+"_UnitRank"));
					enemy[i].SetFactionID(PlayerPrefs.GetInt("i_unitdata"+enemy[i].GetUnitID()+"_UnitFaction"));
					enemy[i].SetUnitName(PlayerPrefs.GetString("i_unitdata"+enemy[i].GetUnitID()+"_UnitName"));
					enemy[i].SetArmy(PlayerPrefs.GetInt("i_unitdata"+enemy[i].GetUnitID()+"_Army"));
					enemy[i].SetArcherNum(50);
					enemysum += enemy[i].GetArmy();
				}
			}
			
		// Slot 0 is the scene object tagged Player rather than a spawned prefab; its max HP and HP
		// both start at the player's HP status.
		soldier[0]=GameObject.FindGameObjectWithTag("Player");
		soldierdata[0]=(SoldierData)soldier[0].GetComponent(typeof(SoldierData));
		soldierdata[0].SetSoldierBillBoard((TextMesh)soldier[0].GetComponentInChildren(typeof(TextMesh)));
		soldierdata[0].SetSoldierID(0);
		soldierdata[0].SetSoldierName("プレイヤー");
		soldierdata[0].SetIsFriend(true);
		soldierdata[0].SetMaxHP(player.GetHPStatus());
		soldierdata[0].SetHP(player.GetHPStatus());
		// Master -1 marks a leader. When such a unit dies, SoldierDeath switches its group to
		// Attack and, on the enemy side, lowers eknightsum.
		soldierdata[0].SetMaster(-1);
		// The player leads friend group 0, so CreateSoldier spawns group-0 soldiers with master 0.
		friend[0].AddArmyInBattle(1);
		friend[0].SetMasterID(0);
        soldierdata[0].SetAtk(player.GetNormalStatus(player.GetAttack()));
        soldierdata[0].SetDef(player.GetNormalStatus(player.GetNearDefence()));
        soldierdata[0].SetFarDef(player.GetNormalStatus(player.GetFarDefence()));
		friendnum ++;
		
		// The midia unit drops at the fixed point (7, dropHeight, 17) and is counted in friend
		// group 0 a second time, so that group starts with 2 units in battle.
		Vector3 pos=new Vector3(7,dropHeight,17);
		friend[0].AddArmyInBattle(1);
		friendnum ++;
		// The prefab follows the player's GetMidia value, 0 to 3.
		if(0 == player.GetMidia())
			soldier[1]=(GameObject)Instantiate(midiaPrefab,pos,Quaternion.identity);
		else if(1 ==player.GetMidia())
			soldier[1]=(GameObject)Instantiate(midiaNormalPrefab,pos,Quaternion.identity);
		else if(2 == player.GetMidia())
			soldier[1]=(GameObject)Instantiate(midiaArmorPrefab,pos,Quaternion.identity);
		else if(3 == player.GetMidia())
			soldier[1]=(GameObject)Instantiate(midiaBunnyPrefab,pos,Quaternion.identity);
		soldieralgo[1]=(SoldierAlgo)soldier[1].GetComponent(typeof(SoldierAlgo));
		soldierdata[1]=(SoldierData)soldier[1].GetComponent(typeof(SoldierData));
		soldierdata[1].SetSoldierID(1);
		soldierdata[1].SetGroupID(0);
		soldierdata[1].SetIsMedea();
		soldierdata[1].SetIsFriend(true);
		// Master 0 makes this unit follow the player; it takes group 0's current algorithm.
		soldierdata[1].SetMaster(0);
		soldierdata[1].SetAlgo(friend[0].GetGroupAlgo());
		soldierdata[1].SetMaxHP(player.GetMidiaHPStatus());
		soldierdata[1].SetHP(player.GetMidiaHPStatus());
        soldierdata[1].SetAtk(player.GetNormalStatus(player.GetMAttack()));
        soldierdata[1].SetDef(player.GetNormalStatus(player.GetMDefence()));
        // Both Def and FarDef come from GetMDefence.
        soldierdata[1].SetFarDef(player.GetNormalStatus(player.GetMDefence()));
		((Billboard)soldier[1].GetComponentInChildren(typeof(Billboard))).SetCamera(Camera.main);

		// n is the next free soldier slot, and leaders fill slots 2, 3 and so on, friends first.
		// The friend loop starts at 1 because group 0's leader is the player. For example, friends
		// 1 and 3 plus enemies 0 and 1 in an attack siege give knight 2, knight 3, enemy knight 4
		// and enemy castle 5, with soldiers from slot 6.
		var n=2;
		for(i=1; i<friend.Length; i++)
			if(true == DefendSiege && 1 == i){
				CreateCastle(n,i,true);
				n++;
			}
			else if(-1 != PlayerPrefs.GetInt("i_BattleFriend"+i)){
				CreateKnight(n,i,true);
				n++;
			}
		for(i=0; i<enemy.Length; i++)
			if(true == AttackSiege && 1 == i){
				CreateCastle(n,i,false);
				// Each enemy castle or knight adds one leader that CheckEnd waits on.
				eknightsum ++;
				n++;
			}
			else if(-1 != PlayerPrefs.GetInt("i_BattleEnemy"+i)){
				CreateKnight(n,i,false);
				eknightsum ++;
				n++;
			}

		// Every remaining slot up to MaxSoldier gets a soldier; if no group has room, the slot
		// stays empty until SoldierDeath refills it.
		for(i=n; i<MaxSoldier; i++)
			CreateSoldier(i);
	}
	
	/// <summary>
	/// Rebinds slot 0 to a new player object. HP is read from the old SoldierData first so that it
	/// carries over, while max HP and the attack and defence stats are recomputed from the player's
	/// status. Group counts are not touched.
	/// </summary>
	public void  ResetPlayer ( GameObject p  ){
		var hp=soldierdata[0].GetHP();
		soldier[0]=p;
		soldierdata[0]=(SoldierData)soldier[0].GetComponent(typeof(SoldierData));
		soldierdata[0].SetSoldierBillBoard((TextMesh)soldier[0].GetComponentInChildren(typeof(TextMesh)));
		soldierdata[0].SetSoldierID(0);
		soldierdata[0].SetSoldierName("プレイヤー");
		soldierdata[0].SetIsFriend(true);
		soldierdata[0].SetMaxHP(player.GetHPStatus());
		soldierdata[0].SetHP(hp);
		soldierdata[0].SetMaster(-1);
        soldierdata[0].SetAtk(player.GetNormalStatus(player.GetAttack()));
        soldierdata[0].SetDef(player.GetNormalStatus(player.GetNearDefence()));
        soldierdata[0].SetFarDef(player.GetNormalStatus(player.GetFarDefence()));
	}
	
	
	/// <summary>
	/// Builds a side's base leader in slot id: first a turret owned by that slot, then the castle
	/// unit itself, with fixed 1000 HP, 200 attack and defences, and score 1000. A friend castle
	/// sits at z 17 with its turret at z 18 and is turned 180 degrees; an enemy castle sits at z 3
	/// with its turret at z 2.
	/// </summary>
	public void CreateCastle ( int id , int group , bool isFriend  ) {
		bool flag=true;
		var pos = new Vector3();
		var f = new int();
		if(flag == isFriend) f = friend[group].GetFactionID();
		else f = enemy[group].GetFactionID();
		if(flag == isFriend) pos = new Vector3(10, dropHeight, 18);
		else pos = new Vector3(10, dropHeight, 2);
		
		//Create Turret
		GameObject t=null;
		t=(GameObject)Instantiate(turretPrefab,pos,Quaternion.identity);
		// The owner is the castle's soldier slot, passed before the castle object has been placed
		// in that slot.
		t.SendMessage("SetOwner",id);
		t.SendMessage("SetLifeTime",0);
		
		if(flag == isFriend){
			friend[group].AddArmyInBattle(1);
			// The castle becomes the group's master, so that group's soldiers get master id.
			friend[group].SetMasterID(id);
			pos = new Vector3(10, dropHeight, 17);
			friendnum ++;
		}
		else {
			enemy[group].AddArmyInBattle(1);
			enemy[group].SetMasterID(id);
			pos = new Vector3(10, dropHeight, 3);
			enemynum ++;
		}
		soldier[id]=(GameObject)Instantiate(castlePrefab,pos,Quaternion.identity);
		soldieralgo[id]=(SoldierAlgo)soldier[id].GetComponent(typeof(SoldierAlgo));
		soldierdata[id]=(SoldierData)soldier[id].GetComponent(typeof(SoldierData));
		soldierdata[id].SetSoldierBillBoard((TextMesh)soldier[id].GetComponentInChildren(typeof(TextMesh)));
		soldierdata[id].SetSoldierID(id);
		soldierdata[id].SetGroupID(group);
		soldierdata[id].SetScore(1000);
		soldieralgo[id].isCastle = true;
		if(flag == isFriend){
			var ang = 180;
			Quaternion rot = Quaternion.Euler(0, ang, 0);
			soldier[id].transform.rotation = rot;
			soldierdata[id].SetIsFriend(true);
			soldierdata[id].SetMaster(-1);
			soldierdata[id].SetAlgo(friend[group].GetGroupAlgo());
			soldierdata[id].SetMaxHP(1000);
			soldierdata[id].SetHP(soldierdata[id].GetMaxHP());
            soldierdata[id].SetAtk(200);
            soldierdata[id].SetDef(200);
            soldierdata[id].SetFarDef(200);
		}
		else {
			soldierdata[id].SetIsFriend(false);
			soldierdata[id].SetMaster(-1);
			soldierdata[id].SetAlgo(enemy[group].GetGroupAlgo());
			soldierdata[id].SetMaxHP(1000);
			soldierdata[id].SetHP(soldierdata[id].GetMaxHP());
            soldierdata[id].SetAtk(200);
            soldierdata[id].SetDef(200);
            soldierdata[id].SetFarDef(200);	
		}
		// Both sides take the name from the base record for BaseID, since NewBattle creates at
		// most one castle per battle.
		soldierdata[id].SetSoldierName(PlayerPrefs.GetString("i_basedata"+BaseID+"_BaseName") );
		soldierdata[id].SetSoldierText();
		((Billboard)soldier[id].GetComponentInChildren(typeof(Billboard))).SetCamera(Camera.main);

		var rend = (MeshRenderer) soldier[id].GetComponentInChildren(typeof(MeshRenderer));
		// Faction 1–4 picks the matching f_ material; any other faction keeps the prefab's own
		// material.
		if(1 == f)
			rend.material = f_empire;
		else if(2 == f)
			rend.material = f_kingdom;
		else if(3 == f)
			rend.material = f_republic;
		else if(4 == f)
			rend.material = f_holy;
		
		Debug.Log("Castle"+id+" group"+group+" isFriend"+isFriend+" HP="+soldierdata[id].GetMaxHP());
	}
	
	/// <summary>
	/// Places a group's leader in slot id, makes it the group's master and sets its stats. Factions
	/// 6, 7 and 8 get a leader prefab chosen by enemyIB and keep the prefab's material; all others
	/// use the knight prefab tinted by faction.
	/// </summary>
	public void CreateKnight ( int id , int group  , bool isFriend  ){
		bool flag=true;
		var pos = new Vector3();
		var f = new int();
		if(flag == isFriend) f = friend[group].GetFactionID();
		else f = enemy[group].GetFactionID();
		if(flag == isFriend){
			friend[group].AddArmyInBattle(1);
			friend[group].SetMasterID(id);
			// Unity's integer Random.Range excludes its max, so friend leaders land at x 4–14 and
			// z 15–17, and enemy leaders at z 2–4.
			pos = new Vector3(Random.Range(4,15),dropHeight,Random.Range(15,18));
			friendnum ++;
		}
		else {
			enemy[group].AddArmyInBattle(1);
			enemy[group].SetMasterID(id);
			pos = new Vector3(Random.Range(4,15),dropHeight,Random.Range(2,5));
			enemynum ++;
		}
		if(6 == f||7 == f||8 == f)
			if(IBType.Bandit == enemyIB)
				soldier[id]=(GameObject)Instantiate(banditleaderPrefab,pos,Quaternion.identity);
			else if(IBType.Mercenary == enemyIB)
				soldier[id]=(GameObject)Instantiate(mercenaryleaderPrefab,pos,Quaternion.identity);
			else
				soldier[id]=(GameObject)Instantiate(runawayleaderPrefab,pos,Quaternion.identity);
		else soldier[id]=(GameObject)Instantiate(knightPrefab,pos,Quaternion.identity);
		soldieralgo[id]=(SoldierAlgo)soldier[id].GetComponent(typeof(SoldierAlgo));
		soldierdata[id]=(SoldierData)soldier[id].GetComponent(typeof(SoldierData));
		soldierdata[id].SetSoldierBillBoard((TextMesh)soldier[id].GetComponentInChildren(typeof(TextMesh)));
		soldierdata[id].SetSoldierID(id);
		soldierdata[id].SetGroupID(group);
		
		// Friend leaders take HP, attack and defence from UnitDefs by unit ID; no score is set on
		// this side.
		if(flag == isFriend){
			soldierdata[id].SetIsFriend(true);
			soldierdata[id].SetMaster(-1);
			soldierdata[id].SetAlgo(friend[group].GetGroupAlgo());
			soldierdata[id].SetMaxHP(unitdefs.GetHP(friend[group].GetUnitID()));
			soldierdata[id].SetHP(soldierdata[id].GetMaxHP());
			soldierdata[id].SetAtk(unitdefs.GetAtk(friend[group].GetUnitID()));
			soldierdata[id].SetDef(unitdefs.GetDef(friend[group].GetUnitID()));
			soldierdata[id].SetFarDef(unitdefs.GetDef(friend[group].GetUnitID()));
		}else if(3 == tp && group == 0){
			soldierdata[id].SetIsFriend(false);
			soldierdata[id].SetMaster(-1);
			soldierdata[id].SetAlgo(enemy[group].GetGroupAlgo());
			if(IBType.Bandit == enemyIB){
				soldierdata[id].SetMaxHP(100);
				soldierdata[id].SetHP(soldierdata[id].GetMaxHP());
				soldierdata[id].SetAtk(70);
				soldierdata[id].SetDef(70);
				soldierdata[id].SetFarDef(70);
				soldierdata[id].SetScore(100);
			}else if(IBType.Mercenary == enemyIB){
				soldierdata[id].SetMaxHP(100);
				soldierdata[id].SetHP(soldierdata[id].GetMaxHP());
				soldierdata[id].SetAtk(80);
				soldierdata[id].SetDef(80);
				soldierdata[id].SetFarDef(80);
				soldierdata[id].SetScore(200);
			}else{
				soldierdata[id].SetMaxHP(100);
				soldierdata[id].SetHP(soldierdata[id].GetMaxHP());
				soldierdata[id].SetAtk(90);
				soldierdata[id].SetDef(90);
				soldierdata[id].SetFarDef(90);	
				soldierdata[id].SetScore(300);
			}
		}else {
			soldierdata[id].SetIsFriend(false);
			soldierdata[id].SetMaster(-1);
			soldierdata[id].SetAlgo(enemy[group].GetGroupAlgo());
			soldierdata[id].SetMaxHP(unitdefs.GetHP(enemy[group].GetUnitID()));
			soldierdata[id].SetHP(soldierdata[id].GetMaxHP());
			soldierdata[id].SetAtk(unitdefs.GetAtk(enemy[group].GetUnitID()));
			soldierdata[id].SetDef(unitdefs.GetDef(enemy[group].GetUnitID()));
			soldierdata[id].SetFarDef(unitdefs.GetDef(enemy[group].GetUnitID()));
			// Other enemy leaders take their stats from UnitDefs and are worth 500.
			soldierdata[id].SetScore(500);
		}
		// Every leader shows the name at index 0 of SoldierDefs.
		soldierdata[id].SetSoldierName(soldierdefs.GetSoldierName(0));
		soldierdata[id].SetSoldierText();
		((Billboard)soldier[id].GetComponentInChildren(typeof(Billboard))).SetCamera(Camera.main);

		if(6 != f && 7 != f && 8 != f){
			SkinnedMeshRenderer smr = (SkinnedMeshRenderer)soldier[id].GetComponentInChildren(typeof(SkinnedMeshRenderer));
			if(1 == f)
				smr.material = m_empire;
			else if(2 == f)
				smr.material = m_kingdom;
			else if(3 == f)
				smr.material = m_republic;
			else if(4 == f)
				smr.material = m_holy;
			else smr.material = m_mercenary;
		}

		Debug.Log("Knight"+id+" group"+group+" isFriend"+isFriend+" HP="+soldierdata[id].GetMaxHP());
	}
	
	/// <summary>
	/// Spawns one rank-and-file unit in slot id for the first group that can take one, and raises
	/// that group's in-battle count at once. With no candidate, or once End is set, it returns and
	/// leaves the slot unfilled.
	/// </summary>
	public void CreateSoldier ( int id  ){
		bool flag=true;
		if(true == End) return;
		bool flag2 =false;
		var g=0;
		var pos=new Vector3();
		var isFriend=new bool();
		var isArcher=new bool();

		// The search order is: friend groups below their Ready count, then enemy groups below
		// Ready, then friend groups below their full army, then enemy groups below their full
		// army. For example, with only friend 0 (ready 10, 10 in battle) and enemy 1 (ready 8, 5
		// in battle), enemy 1 gets the unit even if friend 0 still has reserves beyond Ready.
		for(int i=0; i<friend.Length; i++)
			if(null != friend[i] 
				&& friend[i].GetArmyInBattle()<friend[i].GetReady() 
				&& 0 < friend[i].GetArmy()){
					flag2 =true;
					isFriend=true;
					g=i;
					friend[i].AddArmyInBattle(1);
					break;
				}
				
		// flag is always true, so flag != flag2 means no group has been found yet.
		if(flag != flag2)
			for(int i=0; i<enemy.Length; i++)
				if(null != enemy[i] 
					&& enemy[i].GetArmyInBattle()<enemy[i].GetReady() 
					&& 0 < enemy[i].GetArmy()){
						flag2 =true;
						isFriend=false;
						g=i;
						enemy[i].AddArmyInBattle(1);
						break;
					}
		if(flag != flag2)
			for(int i=0; i<friend.Length; i++)
				if(null != friend[i] 
					&& friend[i].GetArmyInBattle()<friend[i].GetArmy()){
						flag2 =true;
						isFriend=true;
						g=i;
						friend[i].AddArmyInBattle(1);
						break;
					}
		if(flag != flag2)
			for(int i=0; i<enemy.Length; i++)
				if(null != enemy[i] 
					&& enemy[i].GetArmyInBattle()<enemy[i].GetArmy()){
						flag2 =true;
						isFriend=false;
						g=i;
						enemy[i].AddArmyInBattle(1);
						break;
					}
		
		// No group had room: nothing is spawned and no count changes.
		if(flag != flag2)
			return;
		
		int f= new int();
		if(flag == isFriend)
			f = friend[g].GetFactionID();
		else f= enemy[g].GetFactionID();
		var Archer = false;
		if(flag == isFriend){
			// Because the max is exclusive, friend soldiers always drop at z 17 and enemy soldiers
			// at z 2, with x from 4 to 14.
			pos = new Vector3(Random.Range(4,15),dropHeight,Random.Range(17,18));
			friendnum ++;
			// Integer percentage of archers among the group's units on the field, counted after
			// this unit was added, so the divisor is at least 1. For example, 4 archers out of 10
			// gives 40, below the 50 set in NewBattle, so this unit is an archer; 5 out of 10
			// gives 50 and it is not.
			var p=friend[g].GetArcherInBattle()*100/friend[g].GetArmyInBattle();
			if(p < friend[g].GetArcherNum())
				Archer =true;
		}
		else {
			pos = new Vector3(Random.Range(4,15),dropHeight,Random.Range(2,3));
			enemynum ++;
			var p2=enemy[g].GetArcherInBattle()*100/enemy[g].GetArmyInBattle();
			if(p2 < enemy[g].GetArcherNum())
				Archer =true;
		}

		System.Object cl = null;
		// Only factions other than 6, 7 and 8 get archers; those factions always get melee prefabs
		// chosen by enemyIB. For the rest, ranks 3, 4 and 5 pick light, heavy and royal archers,
		// and any other rank picks the plain archer with type Mercenary.
		if(flag == Archer && 6 != f && 7 != f && 8 != f){
			if(flag == isFriend)
			{	
				if(6 == f){
					cl=SoldierType.Bandit;
					soldier[id]=(GameObject)Instantiate(banditPrefab,pos,Quaternion.identity);
				}else if(3 == friend[g].GetRank()){
					cl=SoldierType.LightArcher;
					soldier[id]=(GameObject)Instantiate(lightarcherPrefab,pos,Quaternion.identity);
				}else if(4 == friend[g].GetRank()){
					cl=SoldierType.HeavyArcher;
					soldier[id]=(GameObject)Instantiate(heavyarcherPrefab,pos,Quaternion.identity);
				}else if(5 == friend[g].GetRank()){
					cl=SoldierType.RoyalArcher;
					soldier[id]=(GameObject)Instantiate(royalarcherPrefab,pos,Quaternion.identity);
				}else { //6ランクの時を予期
					cl=SoldierType.Mercenary;
					soldier[id]=(GameObject)Instantiate(archerPrefab,pos,Quaternion.identity);
				}
				// The archer count feeds the ratio above for later spawns in this group.
				friend[g].AddArcherInBattle(1);
			}
			else{
				if(6 == f){
					cl=SoldierType.Bandit;
					soldier[id]=(GameObject)Instantiate(banditPrefab,pos,Quaternion.identity);
				}else if(3 == enemy[g].GetRank()){
					cl=SoldierType.LightArcher;
					soldier[id]=(GameObject)Instantiate(lightarcherPrefab,pos,Quaternion.identity);
				}else if(4 == enemy[g].GetRank()){
					cl=SoldierType.HeavyArcher;
					soldier[id]=(GameObject)Instantiate(heavyarcherPrefab,pos,Quaternion.identity);
				}else if(5 == enemy[g].GetRank()){
					cl=SoldierType.RoyalArcher;
					soldier[id]=(GameObject)Instantiate(royalarcherPrefab,pos,Quaternion.identity);
				}else { //6ランクの時を予期
					cl=SoldierType.Mercenary;
					soldier[id]=(GameObject)Instantiate(archerPrefab,pos,Quaternion.identity);
				}
				enemy[g].AddArcherInBattle(1);
			}
			isArcher = true;
		}
		else if(flag == isFriend){
			if(6 == f||7 == f||8 == f){
				if(IBType.Bandit == enemyIB){
					cl=SoldierType.Bandit;
					soldier[id]=(GameObject)Instantiate(banditPrefab,pos,Quaternion.identity);
				}
				else if(IBType.Mercenary == enemyIB){
					cl=SoldierType.Mercenary;
					soldier[id]=(GameObject)Instantiate(soldierPrefab,pos,Quaternion.identity);
				}
				else{
					cl=SoldierType.Runaway;
					soldier[id]=(GameObject)Instantiate(runawayPrefab,pos,Quaternion.identity);
				}
			}else if(3 == friend[g].GetRank()){
				cl=SoldierType.LightInfantry;
				soldier[id]=(GameObject)Instantiate(lightinfantryPrefab,pos,Quaternion.identity);
			}else if(4 == friend[g].GetRank()){
				cl=SoldierType.HeavyInfantry;
				soldier[id]=(GameObject)Instantiate(heavyinfantryPrefab,pos,Quaternion.identity);
			}else if(5 == friend[g].GetRank()){
				cl=SoldierType.RoyalInfantry;
				soldier[id]=(GameObject)Instantiate(royalinfantryPrefab,pos,Quaternion.identity);
			}else { //6ランクの時を予期
				cl=SoldierType.Mercenary;
				soldier[id]=(GameObject)Instantiate(soldierPrefab,pos,Quaternion.identity);
			}
		}
		else{
			if(6 == f||7 == f||8 == f){
				if(IBType.Bandit == enemyIB){
					cl=SoldierType.Bandit;
					soldier[id]=(GameObject)Instantiate(banditPrefab,pos,Quaternion.identity);
				}
				else if(IBType.Mercenary == enemyIB){
					cl=SoldierType.Mercenary;
					soldier[id]=(GameObject)Instantiate(soldierPrefab,pos,Quaternion.identity);
				}
				else{
					cl=SoldierType.Runaway;
					soldier[id]=(GameObject)Instantiate(runawayPrefab,pos,Quaternion.identity);
				}
			}else if(3 == enemy[g].GetRank()){
				cl=SoldierType.LightInfantry;
				soldier[id]=(GameObject)Instantiate(lightinfantryPrefab,pos,Quaternion.identity);
			}else if(4 == enemy[g].GetRank()){
				cl=SoldierType.HeavyInfantry;
				soldier[id]=(GameObject)Instantiate(heavyinfantryPrefab,pos,Quaternion.identity);
			}else if(5 == enemy[g].GetRank()){
				cl=SoldierType.RoyalInfantry;
				soldier[id]=(GameObject)Instantiate(royalinfantryPrefab,pos,Quaternion.identity);
			}else { //6ランクの時を予期
				cl=SoldierType.Mercenary;
				soldier[id]=(GameObject)Instantiate(soldierPrefab,pos,Quaternion.identity);
			}
		}
		soldieralgo[id]=(SoldierAlgo)soldier[id].GetComponent(typeof(SoldierAlgo));
		soldierdata[id]=(SoldierData)soldier[id].GetComponent(typeof(SoldierData));
		soldierdata[id].SetSoldierBillBoard((TextMesh)soldier[id].GetComponentInChildren(typeof(TextMesh)));
		soldierdata[id].SetSoldierID(id);
		soldierdata[id].SetGroupID(g);
		if(flag == isArcher) soldierdata[id].SetIsArcher(true);
		// cl holds the chosen SoldierType and is unboxed to int to index SoldierDefs for the name,
		// HP, score, attack and defence; far defence reuses the defence value.
		soldierdata[id].SetSoldierName(soldierdefs.GetSoldierName((int) cl));
		soldierdata[id].SetMaxHP(soldierdefs.GetHP((int) cl));
		soldierdata[id].SetScore(soldierdefs.GetScore((int) cl));
		soldierdata[id].SetHP(soldierdefs.GetHP((int) cl));
		soldierdata[id].SetAtk(soldierdefs.GetAtk((int) cl));
		soldierdata[id].SetDef(soldierdefs.GetDef((int) cl));
		soldierdata[id].SetFarDef(soldierdefs.GetDef((int) cl));
		if(flag == isFriend){
			soldierdata[id].SetIsFriend(true);
			// Soldiers follow their group's master ID, which is the slot of the leader set earlier
			// by NewBattle, CreateKnight or CreateCastle.
			soldierdata[id].SetMaster(friend[g].GetMasterID());
			soldierdata[id].SetAlgo(friend[g].GetGroupAlgo());
		}
		else {
			soldierdata[id].SetIsFriend(false);
			soldierdata[id].SetMaster(enemy[g].GetMasterID());
			soldierdata[id].SetAlgo(enemy[g].GetGroupAlgo());
			
			// Enemy soldiers get a Red marker 0.3 above the spawn point, parented so that it moves
			// with them.
			pos.y = pos.y +0.3f;
			var red =(GameObject)Instantiate(Red,pos,Quaternion.identity);
			red.transform.parent=soldier[id].transform;
		}
	}
	
	/// <summary>
	/// Updates the counts for the dead unit's side and group, destroys the unit and refills free
	/// slots. A dead leader (master -1) switches its whole group to Attack and, on the enemy side,
	/// also lowers eknightsum. Enemy deaths add quest progress when GetQuest returns 0 and the
	/// group's faction equals the quest target.
	/// </summary>
	public void SoldierDeath ( int id  ){
		if(true == soldierdata[id].GetIsFriend()){
			// Both the in-battle count and the total army drop, so CreateSoldier can send a
			// reserve to replace the unit only while GetArmy exceeds GetArmyInBattle.
			friend[soldierdata[id].GetGroupID()].AddArmyInBattle(-1);
			friend[soldierdata[id].GetGroupID()].AddArmy(-1);
			friendsum --;
			friendnum --;
			deadfriend ++;
			if(-1 == soldierdata[id].GetMaster())
				ChangeGroupAlgo(soldierdata[id].GetGroupID(),BattleAlgoType.Attack,true);
		}
		else {
			enemy[soldierdata[id].GetGroupID()].AddArmyInBattle(-1);
			enemy[soldierdata[id].GetGroupID()].AddArmy(-1);
			enemysum --;
			enemynum --;
			deadenemy ++;
			if(0 == player.GetQuest() && enemy[soldierdata[id].GetGroupID()].GetFactionID() == player.GetQuestTarget())
				player.AddQuestProgress(1);
			if(-1 == soldierdata[id].GetMaster()){
				ChangeGroupAlgo(soldierdata[id].GetGroupID(),BattleAlgoType.Attack,false);
				eknightsum --;
			}
		}
		Destroy(soldier[id]);
		// Scans every slot and refills any that are empty, which also catches slots left null
		// earlier when no group had room. The dead one's slot counts as empty at once, as
		// Destroy takes effect only at the end of the frame.
		for(var i=0; i<soldier.Length; i++)
			if(null == soldier[i] || i == id)
				CreateSoldier(i);
	}
	
	/// <summary>
	/// Sets the group's stored algorithm, then pushes it to every non-null unit in that group on
	/// the same side. The side check is needed because both sides use group IDs 0–4.
	/// </summary>
	public void ChangeGroupAlgo ( int id , BattleAlgoType algo , bool isfriend  ){
		bool flag=true;
		if(flag == isfriend)
			friend[id].SetGroupAlgo(algo);
		else
			enemy[id].SetGroupAlgo(algo);
			
		for(int i=0;i<soldier.Length;i++)
			if(null != soldier[i])
				if(id == soldierdata[i].GetGroupID())
					if(isfriend == soldierdata[i].GetIsFriend())
						soldierdata[i].SetAlgo(algo);
	}
	
	/// <summary>
	/// Runs CheckEnd each frame, then rebuilds point; for example, hit 120, kill 3 and friendkill 1
	/// give 120 + 50 + 150 = 320.
	/// </summary>
	public void Update (){
		CheckEnd();
		point = hit + friendkill*50 + kill*50;
	}
	
	/// <summary>
	/// Logs the defeat text in the player's language and sets the loss code, as the loss branch of
	/// CheckEnd does: 4 for an attack siege, 6 for a defence siege and 2 otherwise.
	/// </summary>
	public void RunFromBattle (){
		bool flag=true;
		if(flag == AttackSiege){
			if(player.GetLanguage() == 0)
				gui.SetLog("あなたは力尽き、戦闘に敗北した…");
			else gui.SetLog("You are now unconscious, and lost the battle…");
			result = 4;
		}
		else if(flag == DefendSiege){
			if(player.GetLanguage() == 0)
				gui.SetLog("あなたは力尽き、戦闘に敗北した…");
			else gui.SetLog("You are now unconscious, and lost the battle…");
			result = 6;
		}
		else{
			if(player.GetLanguage() == 0)
				gui.SetLog("あなたは力尽き、戦闘に敗北した…");
			else gui.SetLog("You are now unconscious, and lost the battle…");
			result = 2;
		}
	}
	
	/// <summary>
	/// StartCoroutine runs EndBattle up to its first yield at once, so End is already true when
	/// this returns, and later frames leave straight away.
	/// </summary>
	public void CheckEnd (){
		bool flag=true;
		if(flag == End) return;
		
		// The player's death decides defeat, even when the last enemy leader falls in the same
		// frame. The loss of friend knights never does.
		if(soldierdata[0].GetHP() == 0){
			if(flag == AttackSiege){
				if(player.GetLanguage() == 0)
					gui.SetLog("あなたは力尽き、戦闘に敗北した…");
				else gui.SetLog("You are now unconscious, and lost the battle…");
				result = 4;
			}
			else if(flag == DefendSiege){
				if(player.GetLanguage() == 0)
					gui.SetLog("あなたは力尽き、戦闘に敗北した…");
				else gui.SetLog("You are now unconscious, and lost the battle…");
				result = 6;
			}
			else{
				if(player.GetLanguage() == 0)
					gui.SetLog("あなたは力尽き、戦闘に敗北した…");
				else gui.SetLog("You are now unconscious, and lost the battle…");
				result = 2;
			}
			StartCoroutine_Auto(EndBattle());
		}
		
		else if(eknightsum == 0){
			if(flag == AttackSiege){
				if(player.GetLanguage() == 0)
					gui.SetLog("城は陥落し、攻城戦に勝利した！");
				else gui.SetLog("The castle has fallen…You have Won the battle!");
				result = 3;
			}
			else if(flag == DefendSiege){
				if(player.GetLanguage() == 0)
					gui.SetLog("城を守りきった！");
				else gui.SetLog("You have Won the battle!");
				result = 5;
			}
			else{
				if(player.GetLanguage() == 0)
					gui.SetLog("敵軍の武将をすべて討ち取り、戦闘に勝利した！");
				else gui.SetLog("You have Won the battle!");
				result = 1;
			}
			StartCoroutine_Auto(EndBattle());
		}
		
	}
	
	/// <summary>
	/// Sets End first, waits 3 seconds, then saves result, hit, kill, friendkill and point and
	/// writes each group's remaining army back to the key it came from. After that it calls
	/// PlayerManager.InstanceData, starts the GUI fade, waits 2 more seconds and loads the Main
	/// scene.
	/// </summary>
	public IEnumerator EndBattle (){
		End=true;
		yield return new WaitForSeconds(3);
		
		PlayerPrefs.SetInt("i_result",result);
		PlayerPrefs.SetInt("i_hit",hit);
		PlayerPrefs.SetInt("i_kill",kill);
		PlayerPrefs.SetInt("i_friendkill",friendkill);
		PlayerPrefs.SetInt("i_point",point);
		// Uses the same key choice as NewBattle: the base record for siege slot 1, the IB record
		// for enemy slot 0 in battle type 3, and unit data otherwise. Empty slots (-1) are
		// skipped.
		for(i=0; i<friend.Length; i++)
			if(-1 != PlayerPrefs.GetInt("i_BattleFriend"+i))
				if(true == DefendSiege && 1 == i)
					PlayerPrefs.SetInt("i_basedata"+BaseID+"_Army",friend[i].GetArmy());
				else PlayerPrefs.SetInt("i_unitdata"+friend[i].GetUnitID()+"_Army",friend[i].GetArmy());
		for(i=0; i<enemy.Length; i++)
			if(-1 != PlayerPrefs.GetInt("i_BattleEnemy"+i))
				if(true == AttackSiege && 1 == i)
					PlayerPrefs.SetInt("i_basedata"+BaseID+"_Army",enemy[i].GetArmy());
				else if(true == IB && i == 0)
					PlayerPrefs.SetInt("i_IBdata"+enemy[i].GetUnitID()+"_Army",enemy[i].GetArmy());
				else PlayerPrefs.SetInt("i_unitdata"+enemy[i].GetUnitID()+"_Army",enemy[i].GetArmy());
		player.InstanceData();
		gui.FadeOut();
		yield return new WaitForSeconds(2);
		Application.LoadLevel("Main");
	}
}
