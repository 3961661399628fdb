using UnityEngine;

/// <summary>
/// The world map's GUI, following CityGUI: the HUD (rings, army, hours to the next pay, ToDo, the
/// last log line), the buttons of the map while the player stands still, the event layer that
/// EventScript drives, and the map of the continent.
/// </summary>
[System.Serializable]
public class GUIManager : MonoBehaviour
{
	/// <summary>
	/// The target of every button, and also asked each frame what is in reach, to decide which
	/// buttons appear.
	/// </summary>
	private EventManager event_;
	
	private PlayerManager playermanager;
	private PlayerControll player;
	
	public GUISkin Skin;
	
	/// <summary>
	/// Screen size is read once in Start; every rect below is a fraction of sw and sh.
	/// </summary>
	private float sw;
	private float sh;
	
	/// <summary>
	/// EventManager.Update and FactionManager.Update also return early while this is true.
	/// </summary>
	public bool isEvent = false;
	
	/*UPPER UI*/
	
	public Texture2D TopBar;
	public Texture2D Ring;
	public Texture2D Bad;
	public Texture2D TimeIcn;
	private GUIStyle TopUIStyle;
	
	/*EVENT UI*/
	
	private GUIStyle InfoStyle;
	private string InfoStr = string.Empty;
	
	private GUIStyle LogStyle;
	private string[] LogStr = new string[10];
	
	public GUITexture BackGround;
	private float BGWidth = 800f;
	private float BGHeight = 480f;
	public Texture2D[] BG = new Texture2D[10];
	private bool isBGVisible = false;
	
	public Texture2D[] FG = new Texture2D[40];
	private int FaceID;
	private bool isFGVisible = false;
	
	private string[] selectStr = new string[5];
	/// <summary>
	/// Zero means no choices; that also allows the bottom Next to be drawn.
	/// </summary>
	private int selectnum = 0;
	
	private string textStr;
	private bool isTextVisible = false;
	
	private GUIStyle TalkStyle;
	private string talkStr;
	private bool isTalkVisible = false;
	
	private GUIStyle NextStyle;
	private bool isNextVisible = false;
	
	/*MAP*/
	public Texture2D MapTexture;
	public Texture2D Home;
	private bool isMapVisible = false;
	
	public Font font;
	
	public void Start()
	{
		event_ = (EventManager)GameObject.Find("Managers").GetComponent(typeof(EventManager));
		playermanager = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		player = (PlayerControll)GameObject.Find("Player").GetComponent(typeof(PlayerControll));
		
		sw = Screen.width;
		sh = Screen.height;
		
		font = playermanager.GetGUIFont();
	}
	
	public void OnGUI()
	{
		GUI.skin = Skin;
		
		GUI.DrawTexture(new Rect(0, 0, sw, sh/10), TopBar);
		
		TopUIStyle = GUI.skin.GetStyle("TopUI");
		TopUIStyle.font = font;
		// Hours left until the day's pay
		GUI.DrawTexture(new Rect(sw - sh/10*2, 0, sh/10, sh/10), TimeIcn);
		GUI.Box(new Rect(sw, 0, 0, sh/10), playermanager.GetDateString()+"　", TopUIStyle);
		
		TopUIStyle = GUI.skin.GetStyle("TopUILeft");
		TopUIStyle.font = font;
		GUI.DrawTexture(new Rect(0, 0, sh/10, sh/10), Ring);
		GUI.Box(new Rect(sh/10, 0, 0, sh/10), playermanager.GetRing()+"", TopUIStyle);
		GUI.DrawTexture(new Rect(sw/2 - sh/10*2, 0, sh/10, sh/10), Bad);
		GUI.Box(new Rect(sw/2 - sh/10, 0, 0, sh/10), UnitManager.unitdata[0].GetArmy() + "/" + playermanager.GetMaxArmyStatus(), TopUIStyle);
		
		// BackGround is a GUITexture drawn outside OnGUI, so its visibility follows isBGVisible
		// only from the next GUI pass.
		BackGround.enabled = isBGVisible;
		
		if(false == isEvent)
		{
			// Called on every pass, so the joystick state tracks isEvent.
			player.EnableJoyStick();
			
			LogStyle = GUI.skin.GetStyle("todo");
			LogStyle.font = font;
			GUI.Box(new Rect(0, sh/10+sh/15, sw, sh/15), playermanager.GetToDo(), LogStyle);
			
			LogStyle = GUI.skin.GetStyle("Log");
			LogStyle.font = font;
			GUI.Box(new Rect(0, sh/10+sh/15*2, sw, sh/15), LogStr[0], LogStyle);
			
			// The buttons are there only while the player stands still.
			if(false == player.isMoving && false == player.isStickTouched)
			{
				float size = sw/8;
				// Five buttons of width sw/8 are centred as a row: with sw 800, size is 100 and
				// the row runs from x 150 to 650; with sh 480 the top is at 480-100-8 = 372.
				Rect rect = new Rect(sw/2 - size*2.5f, sh - size - sw/100, size, size);
				
				// Talk appears when a living unit or a field battle is within 1 of the player.
				if(-1 != event_.FindUnitInReach() || -1 != event_.FindBattleInReach(false))
				{
					if(Button(rect, "TalkBtn")) event_.StartEvent(1);
				}
				rect.x += size;
				// The base button reaches an IB only within 0.5, while bases and sieges count
				// within 1.
				if(-1 != event_.FindBaseInReach() || -1 != event_.FindIBInReach(0.5f) || -1 != event_.FindBattleInReach(true))
				{
					if(Button(rect, "BaseBtn")) event_.StartEvent(2);
				}
				rect.x += size;
				if(Button(rect, "ItemBtn")) event_.StartEvent(3);
				rect.x += size;
				if(Button(rect, "MapBtn")) event_.StartEvent(4);
				rect.x += size;
				if(Button(rect, "SetBtn")) event_.StartEvent(5);
			}
		}
		else
		{
			player.DisableJoyStick();
			
			if(true == isMapVisible) DrawMap();
			
			InfoStyle = GUI.skin.GetStyle("InfoStyle");
			InfoStyle.font = font;
			// The info box covers the whole screen and is drawn even when InfoStr is empty.
			GUI.Box(new Rect(0, 0, sw, sh), InfoStr, InfoStyle);
			
			// The info panel has its own Next at the bottom right.
			if(InfoStr != string.Empty)
			{
				// This Next advances the event as if the first choice had been taken.
				if(Button(new Rect(sw-sh/6, sh-sh/6, sh/6, sh/6), "NextBtn")) event_.RunEvent(0);
			}
			
			for(int i = 0; i < selectnum; i++)
			{
				InfoStyle = GUI.skin.GetStyle("Button");
				InfoStyle.font = font;
				// Choices are spaced down the upper half: with sh 480 and three choices, the tops
				// are at 80, 160 and 240.
				Rect selectrect = new Rect(sw/2 - (sw/1.2f)/2, (sh/2)/(selectnum) + (sh/2/(selectnum)*i), sw/1.2f, sh/10);
				if(GUI.Button(selectrect, GetSelectStr(i), InfoStyle))
				{
					event_.RunEvent(i);
				}
			}
			
			// One thirty-second of the screen height, truncated: sh 480 gives 15.
			int margin = (int)((sh/4)/8f);
			
			if(true == isTextVisible)
			{
				GUI.Box(new Rect(0, sh/4*3, sw, sh/4), string.Empty);
				GUI.Label(new Rect(0+margin, sh/4*3+margin, sw - margin, sh/4-margin), textStr);
			}
			
			if(true == isTalkVisible)
			{
				TalkStyle = GUI.skin.GetStyle("TalkText");
				TalkStyle.font = font;
				GUI.Box(new Rect(sh/4+margin, sh/4*3+margin, sw - sh/4 - margin, sh/4-margin), talkStr, TalkStyle);
			}
			
			if(true == isFGVisible)
			{
				// The face fills a square of side sh/4 minus margin at the bottom left, beside the
				// talk box.
				GUI.DrawTexture(new Rect(margin/2, sh/4*3+margin/2, sh/4-margin/2*2, sh/4-margin/2*2), FG[FaceID], ScaleMode.ScaleToFit, true, 0f);
			}
			
			// While choices are shown, only a choice can advance the event.
			if(0 == selectnum && true == isNextVisible)
			{
				if(Button(new Rect(sw-sh/6, sh/4*3-sh/6, sh/6, sh/6), "NextBtn")) event_.RunEvent(0);
			}
		}
	}
	
	private bool Button(Rect rect, string style)
	{
		GUIStyle s = GUI.skin.GetStyle(style);
		s.font = font;
		return GUI.Button(rect, "", s);
	}
	
	/// <summary>
	/// The continent, with every base and camp at its place and the player; the player's own bases
	/// carry the home icon.
	/// </summary>
	private void DrawMap()
	{
		GUI.DrawTexture(new Rect(0, 0, sw, sh), MapTexture);
		
		float minx = 0, maxx = 0, minz = 0, maxz = 0;
		for(int i = 0; i < BaseManager.@base.Length; i++)
		{
			Vector3 p = BaseManager.@base[i].transform.position;
			// The first base seeds all four bounds, so the box is exactly the span of the bases.
			if(0 == i || p.x < minx) minx = p.x;
			if(0 == i || p.x > maxx) maxx = p.x;
			if(0 == i || p.z < minz) minz = p.z;
			if(0 == i || p.z > maxz) maxz = p.z;
		}
		
		for(int i = 0; i < BaseManager.@base.Length; i++)
		{
			Rect r = MapRect(BaseManager.@base[i].transform.position, minx, maxx, minz, maxz);
			string name = BaseManager.basedata[i].GetBaseName();
			// Owner 0 is unit 0, the player.
			if(0 == BaseManager.basedata[i].GetBaseOwner())
			{
				GUI.DrawTexture(new Rect(r.x - sh/20, r.y, sh/20, sh/20), Home);
				name = "⌂" + name;
			}
			GUI.Label(r, name);
		}
		for(int i = 0; i < BaseManager.IB.Length; i++)
			GUI.Label(MapRect(BaseManager.IB[i].transform.position, minx, maxx, minz, maxz), "×" + BaseManager.IBdata[i].GetBaseName());
		
		GUI.Label(MapRect(UnitManager.unit[0].transform.position, minx, maxx, minz, maxz), "▲" + (0 == playermanager.GetLanguage() ? "現在地" : "You"));
	}
	
	private Rect MapRect(Vector3 pos, float minx, float maxx, float minz, float maxz)
	{
		// Positions are scaled into the middle 80% of the screen; Max(1, ...) keeps the divisor at
		// least 1 when the bases share a coordinate. Example: minx 0, maxx 100, x 50 and sw 800
		// give 80 + 0.5*640 = 400. Larger z is drawn higher up.
		float x = sw/10 + (pos.x - minx) / Mathf.Max(1f, maxx - minx) * sw*0.8f;
		float y = sh/10 + (maxz - pos.z) / Mathf.Max(1f, maxz - minz) * sh*0.8f;
		return new Rect(x, y, sw/5, sh/20);
	}
	
	public void FadeOut()
	{
		Camera.mainCamera.SendMessage("fadeOut");
	}
	
	public void FadeIn()
	{
		Camera.mainCamera.SendMessage("fadeIn");
	}
	
	////////// Selection ////////////
	
	public void ShowSelection(string sel1, string sel2)
	{
		// Slots beyond selectnum keep their old strings but are not drawn.
		selectnum = 2;
		selectStr[0] = sel1;
		selectStr[1] = sel2;
	}
	public void ShowSelection(string sel1, string sel2, string sel3)
	{
		selectnum = 3;
		selectStr[0] = sel1;
		selectStr[1] = sel2;
		selectStr[2] = sel3;
	}
	public void ShowSelection(string sel1, string sel2, string sel3, string sel4)
	{
		selectnum = 4;
		selectStr[0] = sel1;
		selectStr[1] = sel2;
		selectStr[2] = sel3;
		selectStr[3] = sel4;
	}
	public void HideSelection()
	{
		selectnum = 0;
	}
	public string GetSelectStr(int id)
	{
		return selectStr[id];
	}
	
	////////// Info ////////////
	
	public void ShowInfo(string str)
	{
		InfoStr = str;
	}
	public void HideInfo()
	{
		InfoStr = string.Empty;
	}
	
	////////// Map ////////////
	
	public void ShowMap()
	{
		isMapVisible = true;
	}
	public void HideMap()
	{
		isMapVisible = false;
	}
	
	////////// Log ////////////
	
	/// <summary>
	/// Ten lines are kept, the newest first; the HUD shows the newest.
	/// </summary>
	public void SetLog(string str)
	{
		// Each line moves down one slot and the tenth is dropped: after SetLog("a") and then
		// SetLog("b"), slot 0 holds "b" and slot 1 holds "a".
		for(int i = LogStr.Length-1; i > 0; i--)
			LogStr[i] = LogStr[i-1];
		LogStr[0] = str;
	}
	
	public string GetLog()
	{
		return LogStr[0];
	}
	
	////////// Text ////////////
	
	public void ShowText(string str)
	{
		HideFace();
		// isTalkVisible is left as it is, so a talk box that is still shown draws an empty string.
		talkStr = string.Empty;
		
		textStr = str;
		isTextVisible = true;
	}
	public void HideText()
	{
		HideFace();
		isTalkVisible = false;
		isTextVisible = false;
	}
	
	////////// Talk ////////////
	
	/// <summary>
	/// A unit of the map speaks: its name heads the line.
	/// </summary>
	public void ShowTalk(int unit, string str)
	{
		HideFace();
		textStr = string.Empty;
		
		// Both boxes are shown, with the talk box over the text box's frame; no face is drawn.
		talkStr = "【" + UnitManager.unitdata[unit].GetUnitName() + "】\n" + str;
		isTalkVisible = true;
		isTextVisible = true;
	}
	
	public void ShowTalkWithName(int id, string name, string str)
	{
		ShowFace(id);
		textStr = string.Empty;
		
		// An empty name drops the bracketed header, so the text stands alone.
		if(name == string.Empty) talkStr = str;
		else talkStr = "【" + name + "】\n" + str;
		isTalkVisible = true;
		isTextVisible = true;
	}
	
	public void HideTalk()
	{
		HideFace();
		isTalkVisible = false;
		isTextVisible = false;
	}
	
	////////// Next ////////////
	
	public void ShowNext()
	{
		isNextVisible = true;
	}
	
	public void HideNext()
	{
		isNextVisible = false;
	}
	
	////////// BackGround ////////////
	
	public void ShowBackGround(int id)
	{
		isBGVisible = true;
		BackGround.texture = BG[id];
	}
	
	public void HideBackGround()
	{
		isBGVisible = false;
	}
	
	////////// Face ////////////
	
	public void ShowFace(int id)
	{
		FaceID = id;
		isFGVisible = true;
	}
	
	public void HideFace()
	{
		isFGVisible = false;
	}
	
	public void Main()
	{
		
	}
}
