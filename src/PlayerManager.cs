/*
 * Keeps the player's run state in one Unity component: fame and bad counters, money (ring), pay,
 * an in-game calendar, the current quest, stat levels, the special skill and its charges, and
 * display settings. On Start it fills this state from PlayerPrefs in one of three ways, chosen by
 * i_StartMain, and loads a GUI font. On the world map only, it also finds the Player object whose
 * movement advances the calendar in Update. Other code reads and changes the state through Get,
 * Set and Add methods. InstanceData and SaveData write the whole state under the i_ and s_ key
 * sets that LoadGame and LoadData read back, so each writer must stay in step with its reader.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class PlayerManager : MonoBehaviour
{
	
	private string PlayerName;
	
	public bool isCity;
	public bool isBattle;
	/// <summary>
	/// Used once, in Awake, as Application.targetFrameRate; an Inspector value replaces the default
	/// of 20 before Awake runs.
	/// </summary>
	public int fps=20;
	
	/// <summary>
	/// Game hours gained per real second while the player moves; at 0.5 one hour passes every two
	/// seconds of movement.
	/// </summary>
	public float GameSpeed=0.5f;
	
	public int fame;
	/// <summary>
	/// This cap and the MaxBad and MaxRing caps are applied only by the matching Add methods; the
	/// Set methods store any value as given.
	/// </summary>
	private int MaxFame=9999;
	
	private int bad;
	private int MaxBad=9999;
	
	private int ring;
	private int MaxRing=9999999;
	
	private string Called;
	
	
	public int Language;
	
	private int payment;
	
	/// <summary>
	/// A value of -1 means no quest is active; GetQuestInfo recognises only 0 to 3, and EndQuest
	/// sets this back to -1.
	/// </summary>
	public int quest=-1;
	public int questtarget;
	public int questreward;
	public int questorder;
	public int questprogress;
	
	private string ToDo;
	
	public int MaxQuest=4;
	public int MaxQuestForMercenary=1;
	
	public int midia;
	
	private int attack;
	private int neardefence;
	private int fardefence;
	private int charge;
	private int speed;
	private int travel;
	private int hp;
	/// <summary>
	/// Heal also starts at 1; both are replaced by whatever LoadData or LoadGame reads, and a
	/// missing key reads as 0.
	/// </summary>
	private int maxarmy=10;
	private int heal=1;
	private int m_attack;
	private int m_defence;
	private int m_hp;
	private int Ult;
	private int UltNum;
	
	/// <summary>
	/// These are the starting calendar values; they survive only through NewGame, since both load
	/// paths overwrite them.
	/// </summary>
	private int year=646;
	private int month=1;
	private int day=1;
	private int hour=12;
	
	/// <summary>
	/// Set only when neither isCity nor isBattle is true; Update reads it only under that same
	/// condition.
	/// </summary>
	private PlayerControll player;
	
	private int inCity;
	
	private int Progress;
	
	private int FontSize;
	
	private Font font;
	
	private Material fontmaterial;
	
	void Awake()
	{
		// Runs in Awake so the frame cap is in place before any Start method runs.
		Application.targetFrameRate=fps;
	}
	
	void Start () {
		
		// Frees assets left unreferenced by the previous scene before this scene loads its own
		// data.
		Resources.UnloadUnusedAssets();
		
		FontSize=PlayerPrefs.GetInt("i_playerdata_font");
		
		// An i_StartMain of 0, which is also what a missing key reads as, starts fresh. A value of
		// 1 restores the s_ save slot, and any other value restores the i_ working copy.
		if(0==PlayerPrefs.GetInt("i_StartMain"))
		{
			NewGame();
		}
		else if(1==PlayerPrefs.GetInt("i_StartMain"))
		{
			LoadData();
		}
		else
		{
			LoadGame();
		}
		
		
		// Values 1 to 4 pick the ss, s, m or l font resource; any other value, as before the
		// Title has stored one, takes size 2 as the Title does.
		if(PlayerPrefs.GetInt("i_playerdata_font")==2)
	        font = (Font)Resources.Load("s_mikapb");
	    else if(PlayerPrefs.GetInt("i_playerdata_font")==3)
	        font = (Font)Resources.Load("m_mikapb");
	    else if(PlayerPrefs.GetInt("i_playerdata_font")==4)
	        font = (Font)Resources.Load("l_mikapb");
		else if(PlayerPrefs.GetInt("i_playerdata_font")==1)
	        font = (Font)Resources.Load("ss_mikapb");
		else
	        font = (Font)Resources.Load("s_mikapb");
		
		// Throws if the Resources.Load call above returned no font, because font.material is read
		// on a null reference.
		fontmaterial=font.material;
		
		
		if(false==(isCity||isBattle))
		{
			// Throws unless the scene has an object named Player that carries a PlayerControll
			// component.
			player=(PlayerControll)GameObject.Find("Player").GetComponent(typeof(PlayerControll));
		}
		
		
		
		// The coroutine is started by name, so renaming RefreshTime breaks this call without a
		// compile error.
		StartCoroutine("RefreshTime");
	}
	
	public Font GetGUIFont()
	{
		return font;
	}
	
	public Material GetFontMaterial()
	{
		return fontmaterial;
	}
	
	/// <summary>
	/// Waits one second, then unloads unused assets every ten seconds for as long as this component
	/// runs.
	/// </summary>
	public IEnumerator RefreshTime()
	{
			yield return new WaitForSeconds(1);
			
			float waittime=10f;
			
			while(true)
			{
				yield return new WaitForSeconds(waittime);
				
				
				Resources.UnloadUnusedAssets();
				
				
			}
	}
	
	/// <summary>
	/// Holds the fraction of a game hour built up so far; it is reset to zero rather than reduced
	/// by one, so any overshoot past 1 is dropped.
	/// </summary>
	float sec;
	
	void Update () {
		
		if(false==(isCity||isBattle))
		{
			// Game time only advances while the player moves or waits (holds the stick down) on
			// the world map.
			if(player.isMoving)
			{
				sec+=GameSpeed*Time.deltaTime;
				
				// With GameSpeed 0.5 at 20 fps, each frame adds 0.025, so AddHour runs about once
				// every 40 moving frames.
				if(1<=sec)
				{
					sec=0f;
				
					AddHour();
				}
			
			}
		}
		
	}
	
	
	public int GetFont()
	{
		return FontSize;
	}
	
	
	
	
	public void SetProgress(ProgressType id)
	{
		Progress=(int)id;
	}
	
	public int GetProgress()
	{
		return Progress;
	}
	
	public void SetMidia(int id)
	{
		midia=id;
	}
	
	public int GetMidia()
	{
		return midia;
	}
	
	public void SetLanguage(int id)
	{
		Language=id;
	}
	
	public int GetLanguage()
	{
		return Language;
	}
	
	/// <summary>
	/// Returns the skill's name in Japanese when Language is 0 and in English otherwise, followed
	/// by its charge count. For example, Ult 3 with UltNum 2 and Language 1 gives "Phalanx  ×  2".
	/// For an Ult id outside 1 to 8, str stays null and the concatenation yields only "  ×  " and
	/// the count. With no charges, it returns the localised text for none.
	/// </summary>
	public string GetUltName()
	{
		string str=null;
		
		if(0<GetUltNum())
		{
			if(GetUlt()==1)
				{
					if(GetLanguage()==0)
					str="アローレイン";
					else
					str="Arrow Rain";
				}
			else if(GetUlt()==2)
				{
					if(GetLanguage()==0)
					str="アローショット";
					else
					str="Arrow Shot";
				}
			else if(GetUlt()==3)
				{
					if(GetLanguage()==0)
					str="ファランクス";
					else
					str="Phalanx";
				}
			else if(GetUlt()==4)
				{
					if(GetLanguage()==0)
					str="バレルマイン";
					else
					str="Barrell Mines";
				}
			else if(GetUlt()==5)
				{
					if(GetLanguage()==0)
					str="ファイアキャノン";
					else
					str="Fire Cannons";
				}
			else if(GetUlt()==7)
				{
					if(GetLanguage()==0)
					str="マイティガード";
					else
					str="Mighty Guard";
				}
			else if(GetUlt()==6)
				{
					if(GetLanguage()==0)
					str="ヒールウィンド";
					else
					str="Heal Wind";
				}
			else if(GetUlt()==8)
				{
					if(GetLanguage()==0)
					str="センチネル";
					else
					str="Sentinel";
				}
			
			str=str+"  ×  "+GetUltNum();
		}
		else
		{
			if(GetLanguage()==0)
			str="なし";
			else
			str="None";
		}
		
		
		return str;
	}
	
	public void SetUlt(int id)
	{
		Ult=id;
	}
	
	public int GetUlt()
	{
		return Ult;
	}
	
	public void SetUltNum(int id)
	{
		UltNum=id;
	}
	
	/// <summary>
	/// Adds id, which may be negative, then clamps the count to 0 to 5; for example, 4 plus 3 gives
	/// 5 and 1 minus 2 gives 0.
	/// </summary>
	public void AddUltNum(int id)
	{
		UltNum+=id;
		
		if(5<UltNum)
		{
			UltNum=5;
		}
		
		if(0>UltNum)
		{
			UltNum=0;
		}
	}
	
	public int GetUltNum()
	{
		return UltNum;
	}
	
	/// <summary>
	/// Resets only the to-do text and language. Every other field keeps its field initializer, such
	/// as quest -1, year 646 and maxarmy 10.
	/// </summary>
	public void NewGame()
	{
		ToDo=string.Empty;
		
		SetLanguage(PlayerPrefs.GetInt("language"));
	}
	
	public void SetToDo(string str)
	{
		ToDo=str;
	}
	
	public string GetToDo()
	{
		return ToDo;
	}
	
	
	/// <summary>
	/// Reads every field from the s_ keys written by SaveData; a missing int key gives 0 and a
	/// missing string key gives an empty string.
	/// </summary>
	public void LoadData()
	{
		SetFame(PlayerPrefs.GetInt("s_playerdata_fame"));
		SetBad(PlayerPrefs.GetInt("s_playerdata_bad"));
		SetPay(PlayerPrefs.GetInt("s_playerdata_pay"));
		SetRing(PlayerPrefs.GetInt("s_playerdata_ring"));
			
		SetYear(PlayerPrefs.GetInt("s_playerdata_year"));
		SetMonth(PlayerPrefs.GetInt("s_playerdata_month"));
		SetDay(PlayerPrefs.GetInt("s_playerdata_day"));
		SetHour(PlayerPrefs.GetInt("s_playerdata_hour"));
		
		SetInCity(PlayerPrefs.GetInt("s_playerdata_incity"));
			
		SetQuest(PlayerPrefs.GetInt("s_playerdata_quest"),
				PlayerPrefs.GetInt("s_playerdata_questtarget"),
				PlayerPrefs.GetInt("s_playerdata_questreward"),
				PlayerPrefs.GetInt("s_playerdata_questorder"));
				
		SetQuestProgress(	PlayerPrefs.GetInt("s_playerdata_questprogress"));
				
	
		
		SetAttack(PlayerPrefs.GetInt("s_playerdata_attack"));
		SetNearDefence(PlayerPrefs.GetInt("s_playerdata_neardefence"));
		SetFarDefence(PlayerPrefs.GetInt("s_playerdata_fardefence"));
		SetCharge(PlayerPrefs.GetInt("s_playerdata_charge"));
		SetSpeed(PlayerPrefs.GetInt("s_playerdata_speed"));
		SetTravel(PlayerPrefs.GetInt("s_playerdata_travel"));
		SetHP(PlayerPrefs.GetInt("s_playerdata_hp"));
		SetMaxArmy(PlayerPrefs.GetInt("s_playerdata_maxarmy"));
		SetHeal(PlayerPrefs.GetInt("s_playerdata_heal"));
		
		// The stored int is cast straight to ProgressType, so an unknown number is kept as is
		// rather than rejected.
		SetProgress((ProgressType)PlayerPrefs.GetInt("s_playerdata_progress"));
		
		
		SetMAttack(PlayerPrefs.GetInt("s_playerdata_m_attack"));
		SetMDefence(PlayerPrefs.GetInt("s_playerdata_m_defence"));
		SetMHP(PlayerPrefs.GetInt("s_playerdata_m_hp"));
		
		
		SetCalled(PlayerPrefs.GetString("s_playerdata_called"));
		SetToDo(PlayerPrefs.GetString("s_playerdata_todo"));
		
		
		SetUlt(PlayerPrefs.GetInt("s_playerdata_ult"));
		SetUltNum(PlayerPrefs.GetInt("s_playerdata_ultnum"));
		
		SetMidia(PlayerPrefs.GetInt("s_playerdata_midia"));
		
		SetLanguage(PlayerPrefs.GetInt("s_playerdata_language"));
	}
	
	
	/// <summary>
	/// Mirrors LoadData, but reads the i_ keys that InstanceData, NewQuest and AddQuestProgress
	/// write.
	/// </summary>
	public void LoadGame()
	{
		SetFame(PlayerPrefs.GetInt("i_playerdata_fame"));
		SetBad(PlayerPrefs.GetInt("i_playerdata_bad"));
		SetPay(PlayerPrefs.GetInt("i_playerdata_pay"));
		SetRing(PlayerPrefs.GetInt("i_playerdata_ring"));
			
		SetYear(PlayerPrefs.GetInt("i_playerdata_year"));
		SetMonth(PlayerPrefs.GetInt("i_playerdata_month"));
		SetDay(PlayerPrefs.GetInt("i_playerdata_day"));
		SetHour(PlayerPrefs.GetInt("i_playerdata_hour"));
		
		SetInCity(PlayerPrefs.GetInt("i_playerdata_incity"));
			
		SetQuest(PlayerPrefs.GetInt("i_playerdata_quest"),
				PlayerPrefs.GetInt("i_playerdata_questtarget"),
				PlayerPrefs.GetInt("i_playerdata_questreward"),
				PlayerPrefs.GetInt("i_playerdata_questorder"));
				
		SetQuestProgress(	PlayerPrefs.GetInt("i_playerdata_questprogress"));
				
	
		
		SetAttack(PlayerPrefs.GetInt("i_playerdata_attack"));
		SetNearDefence(PlayerPrefs.GetInt("i_playerdata_neardefence"));
		SetFarDefence(PlayerPrefs.GetInt("i_playerdata_fardefence"));
		SetCharge(PlayerPrefs.GetInt("i_playerdata_charge"));
		SetSpeed(PlayerPrefs.GetInt("i_playerdata_speed"));
		SetTravel(PlayerPrefs.GetInt("i_playerdata_travel"));
		SetHP(PlayerPrefs.GetInt("i_playerdata_hp"));
		SetMaxArmy(PlayerPrefs.GetInt("i_playerdata_maxarmy"));
		SetHeal(PlayerPrefs.GetInt("i_playerdata_heal"));
		
		SetProgress((ProgressType)PlayerPrefs.GetInt("i_playerdata_progress"));
		
		
		SetMAttack(PlayerPrefs.GetInt("i_playerdata_m_attack"));
		SetMDefence(PlayerPrefs.GetInt("i_playerdata_m_defence"));
		SetMHP(PlayerPrefs.GetInt("i_playerdata_m_hp"));
		
		
		SetCalled(PlayerPrefs.GetString("i_playerdata_called"));
		SetToDo(PlayerPrefs.GetString("i_playerdata_todo"));
		
		
		SetUlt(PlayerPrefs.GetInt("i_playerdata_ult"));
		SetUltNum(PlayerPrefs.GetInt("i_playerdata_ultnum"));
		
		SetMidia(PlayerPrefs.GetInt("i_playerdata_midia"));
		
		SetLanguage(PlayerPrefs.GetInt("i_playerdata_language"));
	}
	
	
	
	/// <summary>
	/// Writes the full state under the i_ keys read by LoadGame. Any field added here must also be
	/// read there to survive a reload.
	/// </summary>
	public void InstanceData()
	{
		PlayerPrefs.SetInt("i_playerdata_fame",GetFame());
		PlayerPrefs.SetInt("i_playerdata_bad",GetBad());
		PlayerPrefs.SetInt("i_playerdata_pay",GetPay());
		PlayerPrefs.SetInt("i_playerdata_ring",GetRing());
			
		PlayerPrefs.SetInt("i_playerdata_year",GetYear());
		PlayerPrefs.SetInt("i_playerdata_month",GetMonth());
		PlayerPrefs.SetInt("i_playerdata_day",GetDay());
		PlayerPrefs.SetInt("i_playerdata_hour",GetHour());
		
		PlayerPrefs.SetInt("i_playerdata_incity",GetInCity());
			
		PlayerPrefs.SetInt("i_playerdata_quest",GetQuest());
		PlayerPrefs.SetInt("i_playerdata_questtarget",GetQuestTarget());
		PlayerPrefs.SetInt("i_playerdata_questreward",GetQuestReward());
		PlayerPrefs.SetInt("i_playerdata_questorder",GetQuestOrder());
		PlayerPrefs.SetInt("i_playerdata_questprogress",GetQuestProgress());
		
		
		PlayerPrefs.SetInt("i_playerdata_attack",GetAttack());
		PlayerPrefs.SetInt("i_playerdata_neardefence",GetNearDefence());
		PlayerPrefs.SetInt("i_playerdata_fardefence",GetFarDefence());
		PlayerPrefs.SetInt("i_playerdata_charge",GetCharge());
		PlayerPrefs.SetInt("i_playerdata_speed",GetSpeed());
		PlayerPrefs.SetInt("i_playerdata_travel",GetTravel());
		PlayerPrefs.SetInt("i_playerdata_hp",GetHP());
		PlayerPrefs.SetInt("i_playerdata_maxarmy",GetMaxArmy());
		PlayerPrefs.SetInt("i_playerdata_heal",GetHeal());
		
		PlayerPrefs.SetInt("i_playerdata_progress",GetProgress());
		
		
		
		
		PlayerPrefs.SetInt("i_playerdata_m_attack",GetMAttack());
		PlayerPrefs.SetInt("i_playerdata_m_defence",GetMDefence());
		PlayerPrefs.SetInt("i_playerdata_m_hp",GetMHP());
		
		
		PlayerPrefs.SetString("i_playerdata_called",GetCalled());
		
		
		PlayerPrefs.SetString("i_playerdata_todo",GetToDo());
		
		
		PlayerPrefs.SetInt("i_playerdata_ult",GetUlt());
		PlayerPrefs.SetInt("i_playerdata_ultnum",GetUltNum());
		
		PlayerPrefs.SetInt("i_playerdata_midia",GetMidia());
		
		PlayerPrefs.SetInt("i_playerdata_language",GetLanguage());
	}
	
	
	
	/// <summary>
	/// Writes the same fields as InstanceData, but under the s_ keys that LoadData reads, giving a
	/// second copy of the state.
	/// </summary>
	public void SaveData()
	{
		PlayerPrefs.SetInt("s_playerdata_fame",GetFame());
		PlayerPrefs.SetInt("s_playerdata_bad",GetBad());
		PlayerPrefs.SetInt("s_playerdata_pay",GetPay());
		PlayerPrefs.SetInt("s_playerdata_ring",GetRing());
			
		PlayerPrefs.SetInt("s_playerdata_year",GetYear());
		PlayerPrefs.SetInt("s_playerdata_month",GetMonth());
		PlayerPrefs.SetInt("s_playerdata_day",GetDay());
		PlayerPrefs.SetInt("s_playerdata_hour",GetHour());
		
		PlayerPrefs.SetInt("s_playerdata_incity",GetInCity());
			
		PlayerPrefs.SetInt("s_playerdata_quest",GetQuest());
		PlayerPrefs.SetInt("s_playerdata_questtarget",GetQuestTarget());
		PlayerPrefs.SetInt("s_playerdata_questreward",GetQuestReward());
		PlayerPrefs.SetInt("s_playerdata_questorder",GetQuestOrder());
		PlayerPrefs.SetInt("s_playerdata_questprogress",GetQuestProgress());
		
		
		PlayerPrefs.SetInt("s_playerdata_attack",GetAttack());
		PlayerPrefs.SetInt("s_playerdata_neardefence",GetNearDefence());
		PlayerPrefs.SetInt("s_playerdata_fardefence",GetFarDefence());
		PlayerPrefs.SetInt("s_playerdata_charge",GetCharge());
		PlayerPrefs.SetInt("s_playerdata_speed",GetSpeed());
		PlayerPrefs.SetInt("s_playerdata_travel",GetTravel());
		PlayerPrefs.SetInt("s_playerdata_hp",GetHP());
		PlayerPrefs.SetInt("s_playerdata_maxarmy",GetMaxArmy());
		PlayerPrefs.SetInt("s_playerdata_heal",GetHeal());
		
		
		PlayerPrefs.SetInt("s_playerdata_progress",GetProgress());
		
		
		
		PlayerPrefs.SetInt("s_playerdata_m_attack",GetMAttack());
		PlayerPrefs.SetInt("s_playerdata_m_defence",GetMDefence());
		PlayerPrefs.SetInt("s_playerdata_m_hp",GetMHP());
		
		
		PlayerPrefs.SetString("s_playerdata_called",GetCalled());
		
		
		PlayerPrefs.SetString("s_playerdata_todo",GetToDo());
		
		
		PlayerPrefs.SetInt("s_playerdata_ult",GetUlt());
		PlayerPrefs.SetInt("s_playerdata_ultnum",GetUltNum());
		
		
		PlayerPrefs.SetInt("s_playerdata_midia",GetMidia());
		
		PlayerPrefs.SetInt("s_playerdata_language",GetLanguage());
	}
	
	
	
	
	public void SetName(string str)
	{
		PlayerName=str;
	}
	
	public string GetName()
	{
		return PlayerName;
	}
	
	public void SetCalled(string str)
	{
		Called=str;
	}
	
	public string GetCalled()
	{
		return Called;
	}
	
	/// <summary>
	/// Caps pay at 1000 but sets no lower bound, so a negative value is stored unchanged.
	/// </summary>
	public void SetPay(int pay)
	{
		payment=pay;
		
		if(payment>1000)
			payment=1000;
	}
	
	public int GetPay()
	{
		return payment;
	}
	
	
	public void SetFame(int num)
	{
		fame=num;
	}
	
	/// <summary>
	/// Adds a possibly negative amount and clamps the result to 0 to MaxFame; for example, 9990
	/// plus 20 gives 9999.
	/// </summary>
	public void AddFame(int add)
	{
		fame+=add;
		
		if(fame>MaxFame)
			fame=MaxFame;
		else if(fame<0)
			fame=0;
	}
	
	public int GetFame()
	{
		return fame;
	}
	
	public void SetBad(int num)
	{
		bad=num;
	}
	
	public void AddBad(int add)
	{
		bad+=add;
		
		if(bad>MaxBad)
			bad=MaxBad;
		else if(bad<0)
			bad=0;
	}
	
	public int GetBad()
	{
		return bad;
	}
	
	public void SetRing(int num)
	{
		ring=num;
	}
	
	public void AddRing(int add)
	{
		// Clamps to 0 to MaxRing, so spending more than the balance leaves 0 instead of going
		// negative.
		ring+=add;
		
		if(ring>MaxRing)
			ring=MaxRing;
		else if(ring<0)
			ring=0;
	}
	
	public int GetRing()
	{
		return ring;
	}
	
	
	public void SetYear(int num)
	{
		year=num;
	}
	
	public void SetMonth(int num)
	{
		month=num;
	}
	
	public void SetDay(int num)
	{
		day=num;
	}
	
	public void SetHour(int num)
	{
		hour=num;
	}
	
	/// <summary>
	/// Uses a 24-hour day, 30-day months and 12-month years. For example, hour 23 on day 30 of
	/// month 12 in 646 rolls over to hour 0, day 1, month 1, 647.
	/// </summary>
	public void AddHour()
	{
		hour++;
		if(hour>23)
		{
			hour=0;
			day++;
			
			if(day>30)
			{
				day=1;
				month++;
				
				if(month>12)
				{
					month=1;
					year++;
				}
			}
		}
	}
	
	public int GetYear()
	{
		return year;
	}
	
	public int GetMonth()
	{
		return month;
	}
	
	public int GetDay()
	{
		return day;
	}
	
	public int GetHour()
	{
		return hour;
	}
	
	public string GetDateString()
	{
		string str=string.Empty;
		// Builds the text from 24 minus hour, so hour 12 gives "12" and hour 0 gives "24".
		str+=(24-hour);
		
		return str;
	}
	
	
	public void SetInCity(int id)
	{
		inCity=id;
	}
	
	public int GetInCity()
	{
		return inCity;
	}
	
	
	
	/// <summary>
	/// Starts a quest with progress 0 and at once writes its five values to the i_ keys, so the
	/// quest survives a LoadGame even without a full InstanceData.
	/// </summary>
	public void NewQuest(int id,int target,int reward,int order)
	{
		quest=id;
		questtarget=target;
		questreward=reward;
		questorder=order;
		SetQuestProgress(0);
		
		//Save
		PlayerPrefs.SetInt("i_playerdata_quest",GetQuest());
		PlayerPrefs.SetInt("i_playerdata_questtarget",GetQuestTarget());
		PlayerPrefs.SetInt("i_playerdata_questreward",GetQuestReward());
		PlayerPrefs.SetInt("i_playerdata_questorder",GetQuestOrder());
		PlayerPrefs.SetInt("i_playerdata_questprogress",GetQuestProgress());
	}
	
	/// <summary>
	/// Unlike NewQuest, this leaves questprogress as it is and writes nothing to PlayerPrefs; the
	/// load paths use it and then restore the progress separately.
	/// </summary>
	public void SetQuest(int id,int target,int reward,int order)
	{
		quest=id;
		questtarget=target;
		questreward=reward;
		questorder=order;
	}
	
	public void SetQuestProgress(int prog)
	{
		questprogress=prog;
	}
	
	/// <summary>
	/// Caps progress at questorder but not below zero. For example, with order 5 and progress 4,
	/// adding 3 gives 5. Each call saves the new value to i_playerdata_questprogress.
	/// </summary>
	public void AddQuestProgress(int prog)
	{
		questprogress+=prog;
		
		if(questprogress>GetQuestOrder())
			questprogress=GetQuestOrder();
		
		PlayerPrefs.SetInt("i_playerdata_questprogress",GetQuestProgress());
	}
	
	public int GetQuest()
	{
		return quest;
	}
	
	public int GetQuestTarget()
	{
		return questtarget;
	}
	
	public int GetQuestReward()
	{
		return questreward;
	}
	
	public int GetQuestOrder()
	{
		return questorder;
	}
	
	public int GetQuestProgress()
	{
		return questprogress;
	}
	
	public string GetTargetInfo()
	{
		string str=null;
	
		// Picks the goal text from fame and the rank stored for unit 0, using thresholds of 100,
		// 500 and 1000 for ranks 2, 3 and 4. Rank 5 needs fame of at least 1000. Any other
		// combination, such as rank 5 below 1000 fame or rank 1, returns null.
		if(GetFame()>=1000&&5==PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
		{
			if(GetLanguage()==0)
			str="すべての拠点を制圧し、世界を統一する";
			else
			str="すべての拠点を制圧し、世界を統一する";
		}
		else if(GetFame()>=1000&&4==PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
		{
			if(GetLanguage()==0)
			str="都市の衛兵に話しかけ、支配者となる";
			else
			str="都市の衛兵に話しかけ、支配者となる";
		}
		else if(GetFame()<1000&&4==PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
		{
			if(GetLanguage()==0)
			str="支配者となるため、名声を１０００まで高める";
			else
			str="支配者となるため、名声を１０００まで高める";
		}
		else if(GetFame()>=500&&3==PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
		{
			if(GetLanguage()==0)
			str="都市の衛兵に話しかけ、領主となる";
			else
			str="都市の衛兵に話しかけ、領主となる";
		}
		else if(GetFame()<500&&3==PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
		{
			if(GetLanguage()==0)
			str="領主となるため、名声を５００まで高める";
			else
			str="領主となるため、名声を５００まで高める";
		}
		else if(GetFame()>=100&&2==PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
		{
			if(GetLanguage()==0)
			str="好きな都市の衛兵に話しかけ、騎士となる";
			else
			str="好きな都市の衛兵に話しかけ、騎士となる";
		}
		else if(GetFame()<100&&2==PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
		{
			if(GetLanguage()==0)
			str="騎士となるため、名声を１００まで高める";
			else
			str="騎士となるため、名声を１００まで高める";
		}
		
	
		return str;
	}
	
	public string GetQuestInfo()
	{
		string str=null;
		
		// The quest target is an index joined into a PlayerPrefs key. For example, quest 0 with
		// target 2 reads i_factiondata2_FactionName and appends progress and order, as in "(3/5)".
		if(0==quest)
		{
			if(GetLanguage()==0)
			str=PlayerPrefs.GetString("i_factiondata"+questtarget+"_FactionName")+"の兵を撃破する（"+questprogress+"/"+questorder+"）";
			else
			str="Defeat some "+PlayerPrefs.GetString("i_factiondata"+questtarget+"_FactionName")+"（"+questprogress+"/"+questorder+"）";
		}
		else if(1==quest)
		{
			if(GetLanguage()==0)
			str=PlayerPrefs.GetString("i_basedata"+questtarget+"_BaseName")+"を味方と共に攻略する";
			else
			str="Conquer "+PlayerPrefs.GetString("i_basedata"+questtarget+"_BaseName")+" with your allies";
		}
		else if(2==quest)
		{
			if(GetLanguage()==0)
			str=PlayerPrefs.GetString("i_basedata"+questtarget+"_BaseName")+"を味方と共に防衛する";
			else
			str="Defend "+PlayerPrefs.GetString("i_basedata"+questtarget+"_BaseName")+" with your allies";
		}
		else if(3==quest)
		{
			if(GetLanguage()==0)
			str=PlayerPrefs.GetString("i_unitdata"+questtarget+"_UnitName")+"に与える城の大臣と話をする";
			else
			str="Talk to the Minister of the castle you want to grant "+PlayerPrefs.GetString("i_unitdata"+questtarget+"_UnitName");
		}
		else
		{
			if(GetLanguage()==0)
			str="現在クエストを受けていません";
			else
			str="You have not accepted any quests";
		}
		
		return str;
	}
	
	/// <summary>
	/// Only the quest id is reset; target, reward, order and progress keep their old values until
	/// the next NewQuest.
	/// </summary>
	public void EndQuest()
	{
		quest=-1;
	}
	
	public void SetAttack(int num)
	{
		attack=num;
	}
	
	public int GetAttack()
	{
		return attack;
	}
	
	public void SetNearDefence(int num)
	{
		neardefence=num;
	}
	
	public int GetNearDefence()
	{
		return neardefence;
	}
	
	public void SetFarDefence(int num)
	{
		fardefence=num;
	}
	
	public int GetFarDefence()
	{
		return fardefence;
	}
	
	public void SetCharge(int num)
	{
		charge=num;
	}
	
	public int GetCharge()
	{
		return charge;
	}
	
	public void SetSpeed(int num)
	{
		speed=num;
	}
	
	public int GetSpeed()
	{
		return speed;
	}
	
	public void SetTravel(int num)
	{
		travel=num;
	}
	
	public int GetTravel()
	{
		return travel;
	}
	
	public void SetHP(int num)
	{
		hp=num;
	}
	
	public int GetHP()
	{
		return hp;
	}
	
	public void SetMaxArmy(int num)
	{
		maxarmy=num;
	}
	
	public int GetMaxArmy()
	{
		return maxarmy;
	}
	
	public void SetHeal(int num)
	{
		heal=num;
	}
	
	public int GetHeal()
	{
		return heal;
	}
	
	
	public void SetMAttack(int num)
	{
		m_attack=num;
	}
	
	public int GetMAttack()
	{
		return m_attack;
	}
	
	public void SetMDefence(int num)
	{
		m_defence=num;
	}
	
	public int GetMDefence()
	{
		return m_defence;
	}
	
	public void SetMHP(int num)
	{
		m_hp=num;
	}
	
	public int GetMHP()
	{
		return m_hp;
	}
	
	
	/// <summary>
	/// Maps a stat level to a base of 100 plus the level; for example, level 5 gives 105.
	/// GetHPStatus and GetMidiaHPStatus use the same formula with the stored levels.
	/// </summary>
	public  int GetNormalStatus(int level)
	{
		return 100+(level*1);
	}
	
	public int GetHPStatus()
	{
		return 100+(GetHP()*1);
	}
	
	public int GetMidiaHPStatus()
	{
		return 100+(GetMHP()*1);
	}
	
	public int GetMaxArmyStatus()
	{
		return GetMaxArmy();
	}
	
	public int GetHealStatus()
	{
		return GetHeal();
	}
	
	/// <summary>
	/// Charges 10 per level with a floor of 1. Level 3 costs 30, while level 0 or any negative
	/// level costs 1.
	/// </summary>
	public int GetNeedMoney(int level)
	{
		int need_money=level*10;
		
		if(1>need_money)
			need_money=1;
		
		return need_money;
	}
	
	
}
