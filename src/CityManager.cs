/*
 * Runs the city's event flow: when no event is active, Update reads story flags each frame and
 * starts the matching scripted event, which CityScript then steps through. StartEvent switches
 * CityGUI into event mode and resets progress. Each RunEvent call adds one to progress and starts
 * the script's Run coroutine with the chosen selection. EndEvent hides every overlay, clears
 * isEvent and restores the camera. Start also spawns the Midia model picked by the player's saved
 * setting at the MidiaPos marker.
 */
using UnityEngine;

[System.Serializable]
public class CityManager : MonoBehaviour
{
	private CityGUI gui;
	private CityScript script;

	private PlayerManager player;
	
	/// <summary>
	/// Step counter of the running event: reset to zero by StartEvent and raised by one before each
	/// Run call.
	/// </summary>
	private int progress = 0;
	private int FaceID;
	
	// Player Name
	private string Name;
	
	// Event
	private int MaxTalkString = 5;
	private string[] TalkString;
	
	private FlagManager flag;
	
	// Midia
	public GameObject Midia_Base;
	public GameObject Midia;
	public GameObject Midia_Normal;
	public GameObject Midia_Armor;
	public GameObject Midia_Bunny;

	/// <summary>
	/// CityGUI hides its top Next button while this is true.
	/// </summary>
	public bool isMovie;
	
	// City Data
	public int uid = -1, fid = -1;
	public int targetid;
	
	// Game Data
	public bool isEnding;
	
	public void Start()
	{
		// Midia
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		
		GameObject Base = null;
		Base = GameObject.FindGameObjectWithTag("MidiaPos");
		
		if(null != Base)
		{
			// Values 0 to 3 pick one of four prefabs; any other value spawns nothing, yet the
			// marker is still destroyed.
			if(0 == player.GetMidia()) 
				Midia_Base = (GameObject)Instantiate(Midia, Base.transform.position, Base.transform.rotation);
			else if(1 == player.GetMidia())
				Midia_Base = (GameObject)Instantiate(Midia_Normal, Base.transform.position, Base.transform.rotation);
			else if(2 == player.GetMidia())
				Midia_Base = (GameObject)Instantiate(Midia_Armor, Base.transform.position, Base.transform.rotation);
			else if(3 == player.GetMidia())
				Midia_Base = (GameObject)Instantiate(Midia_Bunny, Base.transform.position, Base.transform.rotation);

			Destroy(Base);
		}
		
		gui = (CityGUI)GameObject.Find("Managers").GetComponent(typeof(CityGUI));
		script = (CityScript)GameObject.Find("Managers").GetComponent(typeof(CityScript));
		flag = (FlagManager)GameObject.Find("Managers").GetComponent(typeof(FlagManager));
		
		// Initiate TalkString Array
		TalkString = new string[MaxTalkString];
		
		// When i_StartMain is 0, Start stops here, so flag 12 is cleared only once main play has
		// started.
		if(0 == PlayerPrefs.GetInt("i_StartMain")) return;
		
		// Prologue end
		SetFlag(12, 0);
	}
	
	public int GetCityOwner()
	{
		// For city 3 the key read is i_basedata3_BaseOwner; the result stays cached while uid is
		// not -1.
		if(-1 == uid)
			uid = PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_BaseOwner");
		
		return uid;
	}
	
	public int GetCityFaction()
	{
		if(-1 == fid)
		{
			// Also overwrites the cached owner before reading that owner's faction key.
			uid = PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_BaseOwner");
			fid = PlayerPrefs.GetInt("i_unitdata"+uid+"_UnitFaction");
		}
		
		return fid;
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
		progress += 1;
		gui.HideSelection();
		// Progress is raised first, so the first RunEvent after StartEvent runs step 1.
		script.StartCoroutine_Auto(script.Run(progress, selection));
	}
	
	public void SetProgress(int id)
	{
		// Stores one less because RunEvent adds one before running; SetProgress(5) makes the next
		// RunEvent run step 5.
		progress = id-1;
	}
	
	public void EndEvent()
	{
		gui.HideBackGround();
		gui.HideSelection();
		gui.HideTalk();
		gui.HideText();
		gui.HideNext();
		
		gui.isEvent = false;
		
		gui.ResetCameraPos();
		gui.ResetCameraLook();
	}
	
	// Faces
	public void SetFaceID(int id)
	{
		FaceID = id;
	}
	
	public int GetFaceID()
	{
		return FaceID;
	}
	
	public void SetName(string str)
	{
		Name = str;
	}
	
	public string GetName()
	{
		return Name;
	}
	
	public void SetTalkString(string[] str)
	{
		TalkString = str;
	}
	
	public string GetTalkString(int id)
	{
		return TalkString[id];
	}
	
	public int GetTalkStringLength()
	{
		return TalkString.Length;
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
	
	public void InstanceFlag()
	{
		flag.InstanceData();
	}
	
	public void Update()
	{
		bool raw_true = true;
		
		// Events only start when none is running; StartEvent sets gui.isEvent, so later frames
		// return here.
		if(raw_true == gui.isEvent)
			return;
		
		// Branches are tried in order and the first match wins: with flag 0 at 14, event 27 runs
		// until flag 21 is 1, and only then event 28. If an event ends without changing the tested
		// flags, the same branch matches again on the next frame.
		if(raw_true == isEnding) StartEvent(41);
		else if(0 == GetFlag(0)) {
			if(1 == PlayerPrefs.GetInt("i_opening"))
				StartEvent(21);
			else
				StartEvent(18);
		}
		else if(3 == GetFlag(0)) StartEvent(21);
		else if(10 == GetFlag(0)) StartEvent(25);
		else if(12 == GetFlag(0)) StartEvent(26);
		else if(14 == GetFlag(0) && GetFlag(21) != 1) StartEvent(27);
		else if(14 == GetFlag(0) && GetFlag(12) != 1) StartEvent(28);
		else if(16 == GetFlag(0)) StartEvent(29);
		else if(20 == GetFlag(0)) StartEvent(30);
		else if(21 == GetFlag(0) && GetFlag(12) != 1) StartEvent(31);
		else if(22 == GetFlag(0)) StartEvent(32);
		else if(24 <= GetFlag(0) && GetFlag(9) != 1 && 0 == GetCityOwner()) StartEvent(33);
		else if(24 == GetFlag(0) && 0 != GetCityOwner()) StartEvent(36);
		else if(25 == GetFlag(0) && GetFlag(12) != 1) StartEvent(37);
		else if(27 == GetFlag(0)) StartEvent(38);
		else if(30 == GetFlag(0)) StartEvent(41);
	}
	
	public void Main()
	{
		
	}
}
