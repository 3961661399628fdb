using UnityEngine;

/// <summary>
/// A townsperson, on the objects tagged "CityNPC". CityGUI reaches it only by messages: GetTalk
/// (each GUI pass, to the nearest one), Talk, IsTalking and IsNotTalking. Its Inspector data says
/// which event Talk starts and, for chatter (17), what it says.
/// </summary>
[System.Serializable]
public class CityNPC : MonoBehaviour
{
	// Inspector: the event Talk starts (2 Medea, 3 blacksmith, 4 armour shop, 5 horse trainer,
	// 6 drill officer, 7 guard, 8 tavern master, 10 minister, 11 officer, 13-16 the special-attack
	// shops, 17 chatter, 20 the merchant and Medea on the ship)
	public int EventID;
	
	// The id the events animate it by (1 Medea, 2 the merchant), also CityManager.targetid for 20
	public int TalkID;
	
	// How near TalkTarget must be to talk
	public float TalkRange = 2f;
	
	// Chatter: portrait, name and lines (at most CityManager's five)
	public int FaceID;
	public string Name;
	public string E_Name;
	public string[] TalkString;
	public string[] E_TalkString;
	
	private CityManager @event;
	private CityGUI gui;
	private PlayerManager player;
	private GameObject TalkTarget;
	
	public void Start()
	{
		@event = (CityManager)GameObject.Find("Managers").GetComponent(typeof(CityManager));
		gui = (CityGUI)GameObject.Find("Managers").GetComponent(typeof(CityGUI));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		TalkTarget = GameObject.FindGameObjectWithTag("TalkTarget");
	}
	
	public void GetTalk()
	{
		gui.SetTalk(Vector3.Distance(transform.position, TalkTarget.transform.position) < TalkRange);
	}
	
	/// <summary>
	/// Those whose talk depends on the story pick the event by the flags: Medea guides the prologue
	/// at Skuld (flag0 4 and 5), the tavern master gives the first job (flag0 4), and the castle
	/// staff introduce themselves once to a lord (flag10/11) and once to a king (flag18/19).
	/// </summary>
	public void Talk()
	{
		int id = EventID;
		int rank = PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank");
		
		if(2 == EventID && 4 == @event.GetFlag(0)) id = 22;
		else if(2 == EventID && 5 == @event.GetFlag(0)) id = 24;
		else if(8 == EventID && 4 == @event.GetFlag(0)) id = 23;
		else if(10 == EventID && 4 == rank && 1 != @event.GetFlag(10)) id = 34;
		else if(10 == EventID && 5 == rank && 1 != @event.GetFlag(18)) id = 39;
		else if(11 == EventID && 4 == rank && 1 != @event.GetFlag(11)) id = 35;
		else if(11 == EventID && 5 == rank && 1 != @event.GetFlag(19)) id = 40;
		else if(17 == EventID)
		{
			@event.SetFaceID(FaceID);
			if(player.GetLanguage()==0)
			{
				@event.SetName(Name);
				@event.SetTalkString(TalkString);
			}
			else
			{
				@event.SetName(E_Name);
				@event.SetTalkString(E_TalkString);
			}
		}
		else if(20 == EventID) @event.targetid = TalkID;
		
		@event.StartEvent(id);
	}
	
	public void IsTalking(int id)
	{
		if(id == TalkID) animation.Play("talk");
	}
	
	public void IsNotTalking(int id)
	{
		if(id == TalkID) animation.CrossFade("idle");
	}
}
