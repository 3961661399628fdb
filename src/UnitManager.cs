using UnityEngine;

/// <summary>
/// The units of the world map. unit[0] is the "Player" object; the others are made from
/// UnitPrefab at their home base, their rows filled from UnitDefs in the player's language.
/// DataManager then lays a saved world over them.
/// </summary>
[System.Serializable]
public class UnitManager : MonoBehaviour
{
	public static GameObject[] unit;
	public static UnitData[] unitdata;
	
	public GameObject UnitPrefab;
	
	private UnitDefs unitdefs;
	private PlayerManager player;
	
	public void Start()
	{
		unitdefs = (UnitDefs)GameObject.Find("Managers").GetComponent(typeof(UnitDefs));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		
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
}
