using UnityEngine;

/// <summary>
/// The countries, one object with a FactionData for each FactionType, filled from FactionDefs in
/// the player's language. The countries start at peace with each other; the bandits are at war
/// with everyone.
/// </summary>
[System.Serializable]
public class FactionManager : MonoBehaviour
{
	public static GameObject[] faction;
	public static FactionData[] factiondata;
	
	public int MaxFaction = 7;
	
	private FactionDefs factiondefs;
	private PlayerManager player;
	
	public void Start()
	{
		factiondefs = (FactionDefs)GameObject.Find("Managers").GetComponent(typeof(FactionDefs));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		
		faction = new GameObject[MaxFaction];
		factiondata = new FactionData[MaxFaction];
		for(int i = 0; i < MaxFaction; i++)
		{
			faction[i] = new GameObject("Faction" + i);
			factiondata[i] = (FactionData)faction[i].AddComponent(typeof(FactionData));
			factiondata[i].SetFactionType((FactionType)i);
			if(0 == player.GetLanguage())
				factiondata[i].SetFactionName(factiondefs.GetFactionName(i));
			else
				factiondata[i].SetFactionName(factiondefs.GetEngFactionName(i));
			factiondata[i].SetPreName(factiondefs.GetPreName(i));
			factiondata[i].SetAftName(factiondefs.GetAftName(i));
		}
		
		for(int i = 0; i < MaxFaction; i++)
			for(int j = 0; j < MaxFaction; j++)
				if(i != j)
					factiondata[i].SetRelation((FactionType)j, (FactionType.Burgler == (FactionType)i || FactionType.Burgler == (FactionType)j) ? RelationType.War : RelationType.Peace);
	}
}
