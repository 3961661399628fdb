/*
 * Saves and restores the whole map world (units, bases, IBs, countries and battles) as PlayerPrefs
 * keys under a prefix, so one scene can pick up the world another left behind. WriteWorld and
 * ReadWorld walk the same static arrays of UnitManager, BaseManager, FactionManager and
 * BattleManager in the same order and use the same key names. Those arrays must therefore already
 * be built when Start runs. InstanceMainData and SaveMainData write the world and then have
 * PlayerManager and FlagManager store their own parts under the matching prefix.
 */
using UnityEngine;

/// <summary>
/// Keeps the world of the map in PlayerPrefs. At Start it loads by i_StartMain: 0 a new world
/// (as the managers made it from the Defs), 1 the saved world (s_ keys), else the running world
/// (i_ keys, which the City and Battle scenes read and change). InstanceMainData writes the running
/// world before every scene change; SaveMainData writes the saved one.
/// </summary>
[System.Serializable]
public class DataManager : MonoBehaviour
{
	private PlayerManager player;
	private FlagManager flag;
	private BattleManager battlemanager;
	
	public void Start()
	{
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		flag = (FlagManager)GameObject.Find("Managers").GetComponent(typeof(FlagManager));
		battlemanager = (BattleManager)GameObject.Find("Managers").GetComponent(typeof(BattleManager));
		
		// A missing key reads as 0 through PlayerPrefs.GetInt, so a first start builds a new world
		// and writes it straight to the i_ keys for the other scenes.
		if(0 == PlayerPrefs.GetInt("i_StartMain"))
			WriteWorld("i_");
		else if(1 == PlayerPrefs.GetInt("i_StartMain"))
			ReadWorld("s_");
		else
			ReadWorld("i_");
	}
	
	public void InstanceMainData()
	{
		WriteWorld("i_");
		player.InstanceData();
		flag.InstanceData();
		// Setting 2 makes the next Start of this scene read the i_ keys back, instead of building
		// a new world or loading the save.
		PlayerPrefs.SetInt("i_StartMain", 2);
	}
	
	public void SaveMainData()
	{
		WriteWorld("s_");
		player.SaveData();
		flag.SaveData();
		PlayerPrefs.SetInt("Saved", 1);
	}
	
	/// <summary>
	/// The world under one prefix: every unit, base, IB, country and battle. The running world also
	/// serves the other scenes, which read the names and owners from it.
	/// </summary>
	void WriteWorld(string p)
	{
		for(int i = 0; i < UnitManager.unit.Length; i++)
		{
			UnitData u = UnitManager.unitdata[i];
			// Keys look like "i_unitdata3_Army": the prefix, the table and the index, then the
			// field.
			string k = p + "unitdata" + i + "_";
			PlayerPrefs.SetString(k + "UnitName", u.GetBareName());
			PlayerPrefs.SetString(k + "PreName", u.GetPreName());
			PlayerPrefs.SetString(k + "AftName", u.GetAftName());
			PlayerPrefs.SetInt(k + "UnitFaction", (int)u.GetUnitFaction());
			PlayerPrefs.SetInt(k + "UnitRank", (int)u.GetUnitRank());
			PlayerPrefs.SetInt(k + "Army", u.GetArmy());
			PlayerPrefs.SetInt(k + "MaxArmy", u.GetMaxArmy());
			PlayerPrefs.SetInt(k + "IsAlive", u.GetIsAlive());
			PlayerPrefs.SetInt(k + "FriendShip", u.GetFriendShip());
			PlayerPrefs.SetInt(k + "Algo", (int)u.GetAlgo());
			PlayerPrefs.SetInt(k + "TargetType", (int)u.GetTargetType());
			PlayerPrefs.SetInt(k + "TargetUnit", u.GetTargetUnit());
			PlayerPrefs.SetInt(k + "TargetBase", u.GetTargetBase());
			Vector3 pos = UnitManager.unit[i].transform.position;
			// Positions are stored as whole hundredths. An x of 12.345 is stored as 1234 and read
			// back as 12.34, so up to 0.01 is lost, and the height is not kept at all.
			PlayerPrefs.SetInt(k + "PosX", (int)(pos.x*100));
			PlayerPrefs.SetInt(k + "PosZ", (int)(pos.z*100));
		}
		
		PlayerPrefs.SetInt(p + "basedata_MaxBase", BaseManager.@base.Length);
		for(int i = 0; i < BaseManager.@base.Length; i++)
		{
			BaseData b = BaseManager.basedata[i];
			string k = p + "basedata" + i + "_";
			PlayerPrefs.SetString(k + "BaseName", b.GetBaseName());
			PlayerPrefs.SetInt(k + "BaseOwner", b.GetBaseOwner());
			PlayerPrefs.SetInt(k + "Army", b.GetArmy());
			PlayerPrefs.SetInt(k + "Tax", b.GetTax());
		}
		
		for(int i = 0; i < BaseManager.IB.Length; i++)
			PlayerPrefs.SetInt(p + "IBdata" + i + "_Army", BaseManager.IBdata[i].GetArmy());
		
		for(int i = 0; i < FactionManager.faction.Length; i++)
		{
			FactionData f = FactionManager.factiondata[i];
			string k = p + "factiondata" + i + "_";
			PlayerPrefs.SetString(k + "FactionName", f.GetFactionName());
			PlayerPrefs.SetInt(k + "Conquest", f.GetConquest());
			PlayerPrefs.SetInt(k + "Defend", f.GetDefend());
			PlayerPrefs.SetInt(k + "IsDead", f.GetIsDead());
			// Relations are a full country-by-country table: with n countries, each row has n
			// keys, "Relation0" to "Relation" + (n-1).
			for(int j = 0; j < FactionManager.faction.Length; j++)
				PlayerPrefs.SetInt(k + "Relation" + j, (int)f.GetRelation((FactionType)j));
		}
		// The rows of FactionDefs past the countries (the quests' foes) are names only.
		FactionDefs defs = (FactionDefs)GameObject.Find("Managers").GetComponent(typeof(FactionDefs));
		// These names are written in the current language (0 the native names, else the English
		// ones), so the other scenes read them in that language.
		for(int i = FactionManager.faction.Length; i < defs.GetMaxFaction(); i++)
			PlayerPrefs.SetString(p + "factiondata" + i + "_FactionName", 0 == player.GetLanguage() ? defs.GetFactionName(i) : defs.GetEngFactionName(i));
		
		for(int i = 0; i < BattleManager.battle.Length; i++)
		{
			string k = p + "battledata" + i + "_";
			// IsAlive is written for every slot, empty ones included, so a battle that ended no
			// longer has a 1 left in its old slot.
			PlayerPrefs.SetInt(k + "IsAlive", null != BattleManager.battle[i] ? 1 : 0);
			if(null == BattleManager.battle[i]) continue;
			BattleData b = BattleManager.battledata[i];
			PlayerPrefs.SetInt(k + "IsSiege", b.GetIsSiege() ? 1 : 0);
			PlayerPrefs.SetInt(k + "BaseID", b.GetBaseID());
			PlayerPrefs.SetInt(k + "Attacker", b.GetAttackerFactionID());
			PlayerPrefs.SetInt(k + "Defender", b.GetDefenderFactionID());
			for(int j = 0; j < 5; j++)
			{
				PlayerPrefs.SetInt(k + "Attacker" + j, b.Attacker[j]);
				PlayerPrefs.SetInt(k + "Defender" + j, b.Defender[j]);
			}
			Vector3 pos = BattleManager.battle[i].transform.position;
			PlayerPrefs.SetInt(k + "PosX", (int)(pos.x*100));
			PlayerPrefs.SetInt(k + "PosZ", (int)(pos.z*100));
		}
	}
	
	void ReadWorld(string p)
	{
		for(int i = 0; i < UnitManager.unit.Length; i++)
		{
			UnitData u = UnitManager.unitdata[i];
			string k = p + "unitdata" + i + "_";
			u.SetUnitName(PlayerPrefs.GetString(k + "UnitName"));
			u.SetPreName(PlayerPrefs.GetString(k + "PreName"));
			u.SetAftName(PlayerPrefs.GetString(k + "AftName"));
			u.SetUnitFaction((FactionType)PlayerPrefs.GetInt(k + "UnitFaction"));
			u.SetUnitRank((RankType)PlayerPrefs.GetInt(k + "UnitRank"));
			u.SetArmy(PlayerPrefs.GetInt(k + "Army"));
			u.SetMaxArmy(PlayerPrefs.GetInt(k + "MaxArmy"));
			u.SetIsAlive(PlayerPrefs.GetInt(k + "IsAlive"));
			u.SetFriendShip(PlayerPrefs.GetInt(k + "FriendShip"));
			u.SetAlgo((AlgoType)PlayerPrefs.GetInt(k + "Algo"));
			u.SetTargetType((TargetType)PlayerPrefs.GetInt(k + "TargetType"));
			u.SetTargetUnit(PlayerPrefs.GetInt(k + "TargetUnit"));
			u.SetTargetBase(PlayerPrefs.GetInt(k + "TargetBase"));
			// Every unit is placed at height 0, since only x and z were stored.
			UnitManager.unit[i].transform.position = new Vector3(PlayerPrefs.GetInt(k + "PosX")/100f, 0, PlayerPrefs.GetInt(k + "PosZ")/100f);
		}
		// The City may have changed the player's Troop Size.
		UnitManager.unitdata[0].SetMaxArmy(player.GetMaxArmyStatus());
		
		for(int i = 0; i < BaseManager.@base.Length; i++)
		{
			BaseData b = BaseManager.basedata[i];
			string k = p + "basedata" + i + "_";
			b.SetBaseOwner(PlayerPrefs.GetInt(k + "BaseOwner"));
			b.SetArmy(PlayerPrefs.GetInt(k + "Army"));
			b.SetTax(PlayerPrefs.GetInt(k + "Tax"));
		}
		
		for(int i = 0; i < BaseManager.IB.Length; i++)
			BaseManager.IBdata[i].SetArmy(PlayerPrefs.GetInt(p + "IBdata" + i + "_Army"));
		
		for(int i = 0; i < FactionManager.faction.Length; i++)
		{
			FactionData f = FactionManager.factiondata[i];
			string k = p + "factiondata" + i + "_";
			f.SetFactionName(PlayerPrefs.GetString(k + "FactionName"));
			f.SetConquest(PlayerPrefs.GetInt(k + "Conquest"));
			f.SetDefend(PlayerPrefs.GetInt(k + "Defend"));
			f.SetIsDead(PlayerPrefs.GetInt(k + "IsDead"));
			for(int j = 0; j < FactionManager.faction.Length; j++)
				f.SetRelation((FactionType)j, (RelationType)PlayerPrefs.GetInt(k + "Relation" + j));
		}
		
		// Battles are read after the countries because CreateBattle builds the billboard text from
		// the country and base names just restored.
		for(int i = 0; i < BattleManager.battle.Length; i++)
		{
			string k = p + "battledata" + i + "_";
			// A slot whose IsAlive is not 1 is skipped, and so is a slot that was never written,
			// because it reads as 0.
			if(1 != PlayerPrefs.GetInt(k + "IsAlive")) continue;
			// CreateBattle takes the first free slot, so a battle can come back under a lower
			// index than it was saved with. The units keep their own saved Algo, which was
			// restored above.
			int id = battlemanager.CreateBattle(1 == PlayerPrefs.GetInt(k + "IsSiege"), PlayerPrefs.GetInt(k + "BaseID"),
				PlayerPrefs.GetInt(k + "Attacker"), PlayerPrefs.GetInt(k + "Defender"),
				new Vector3(PlayerPrefs.GetInt(k + "PosX")/100f, 0, PlayerPrefs.GetInt(k + "PosZ")/100f));
			for(int j = 0; j < 5; j++)
			{
				// The members are copied straight into the arrays rather than passed through
				// AddUnit, so no unit's Algo is changed here.
				BattleManager.battledata[id].Attacker[j] = PlayerPrefs.GetInt(k + "Attacker" + j);
				BattleManager.battledata[id].Defender[j] = PlayerPrefs.GetInt(k + "Defender" + j);
			}
		}
	}
}
