/*
 * In Start, copies the scene's base and IB objects into static arrays and fills each one's data
 * from BaseDefs by index, in Japanese when the player's language is 0 and in English otherwise. It
 * reads arrays that BaseDefs builds in its own Start, so that Start must run first.
 */
using UnityEngine;

/// <summary>
/// The bases and IBs of the world map. Their objects are placed in the scene (Bases, IBs); their
/// data is filled from BaseDefs in the player's language.
/// </summary>
[System.Serializable]
public class BaseManager : MonoBehaviour
{
	public static GameObject[] @base;
	public static BaseData[] basedata;
	public static GameObject[] IB;
	public static IBData[] IBdata;
	
	public GameObject[] Bases;
	public GameObject[] IBs;
	
	private BaseDefs basedefs;
	private PlayerManager player;
	
	public void Start()
	{
		basedefs = (BaseDefs)GameObject.Find("Managers").GetComponent(typeof(BaseDefs));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		
		// The statics let other code reach the bases without a reference to this component; each
		// later Start replaces them.
		@base = Bases;
		basedata = new BaseData[@base.Length];
		for(int i = 0; i < @base.Length; i++)
		{
			basedata[i] = (BaseData)@base[i].GetComponent(typeof(BaseData));
			basedata[i].BaseID = i;
			if(0 == player.GetLanguage())
				basedata[i].SetBaseName(basedefs.GetBaseName(i));
			else
				basedata[i].SetBaseName(basedefs.GetEngBaseName(i));
			basedata[i].SetBaseOwner(basedefs.GetOwner(i));
			basedata[i].SetArmy(basedefs.GetArmy(i));
			basedata[i].SetTax(basedefs.GetTax(i));
			basedata[i].SetIsCity(basedefs.GetIsCity(i));
		}
		
		IB = IBs;
		IBdata = new IBData[IB.Length];
		for(int i = 0; i < IB.Length; i++)
		{
			IBdata[i] = (IBData)IB[i].GetComponent(typeof(IBData));
			if(0 == player.GetLanguage())
				IBdata[i].SetBaseName(basedefs.GetIBName(i));
			else
				IBdata[i].SetBaseName(basedefs.GetEngIBName(i));
			IBdata[i].SetIBType(basedefs.GetIBType(i));
			IBdata[i].SetArmy(basedefs.GetIBArmy(i));
		}
	}
}
