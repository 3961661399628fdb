/*
 * Draws the city screen's immediate-mode GUI on every OnGUI pass and holds the display state that
 * event code switches through its Show and Hide methods. Start caches the screen size, the camera
 * controller, the managers on the Managers object, the city player and the TalkTarget object.
 * OnGUI then lays out either the free-roam controls or the event overlay, depending on isEvent. In
 * free roam, buttons call CityManager.StartEvent and every pass pings the NPC nearest TalkTarget.
 * In event mode, the Next and choice buttons call CityManager.RunEvent with the chosen index.
 */
using UnityEngine;

[System.Serializable]
public class CityGUI : MonoBehaviour
{
	/// <summary>
	/// CityManager found on Managers in Start; the buttons start and advance events through it.
	/// </summary>
	private CityManager event_;
	
	public bool TutorealMode = false;
	public bool TutorealMode2 = false;
	
	private PlayerManager playermanager;
	private PlayerControll_City player;
	
	public GUISkin Skin;
	
	/// <summary>
	/// The screen size is captured once in Start, and every layout in OnGUI is computed from these
	/// cached values, so the layout does not follow later resolution changes.
	/// </summary>
	private float sw;
	private float sh;
	
	/// <summary>
	/// Switches OnGUI between the free-roam controls and the event overlay; CityManager sets it
	/// true in StartEvent and false in EndEvent, and its Update starts no new event while it is
	/// true.
	/// </summary>
	public bool isEvent = false;
	
	/*UPPER UI*/
	
	private Rect toprect;
	public Texture2D TopBar;
	private GUIStyle TopUIStyle;
	
	private Rect daterect;
	private string DateStr;
	
	private Rect ringrect;
	private Rect ringiconrect;
	public Texture2D Ring;
		
	private Rect famerect;
	private Rect fameiconrect;
	public Texture2D Fame;
	
	private Rect badrect;
	private Rect badiconrect;
	public Texture2D Bad;
	
	public Texture2D TimeIcn;

	/*EVENT UI*/
	
	private GUIStyle InfoStyle;
	private Rect InfoRect;
	/// <summary>
	/// Empty means no info content: the full-screen info box still draws in event mode, but the top
	/// Next button only appears when this is non-empty.
	/// </summary>
	private string InfoStr = string.Empty;

	private GUIStyle LogStyle;
	private Rect Logrect;
	/// <summary>
	/// Newest log entry; LogStr1 to LogStr9 hold older ones, shifted down by SetLog, so at most ten
	/// entries are kept.
	/// </summary>
	private string LogStr;
	
	private string LogStr1;
	private string LogStr2;
	private string LogStr3;
	private string LogStr4;
	private string LogStr5;
	private string LogStr6;
	private string LogStr7;
	private string LogStr8;
	private string LogStr9;
	
	private Rect Todorect;

	public GUITexture BackGround;
	private float BGWidth = 800f;
	private float BGHeight = 480f;
	/// <summary>
	/// ShowBackGround picks one of these textures by index and shows it on the BackGround
	/// GUITexture, sized from the 800 by 480 source dimensions above.
	/// </summary>
	public Texture2D[] BG = new Texture2D[10];
	private bool isBGVisible = false;
	
	public Texture2D[] FG = new Texture2D[30];
	private int FaceID;
	private Rect facerect;
	private bool isFGVisible = false;

	public float SEWidth = 512f;
	public float SEHeight = 64f;
	
	private Rect selectrect;
	private string selectStr0;
	private string selectStr1;
	private string selectStr2;
	private string selectStr3;
	private string selectStr4;
	/// <summary>
	/// Number of choice buttons drawn in event mode, set to 1 to 4 by the ShowSelection overloads;
	/// while it is non-zero, the lower Next button is not drawn.
	/// </summary>
	private int selectnum = 0;

	private Rect textrect;
	private string textStr;
	private bool isTextVisible = false;
	
	private GUIStyle TalkStyle;
	private Rect talkrect;
	private string talkStr;
	private bool isTalkVisible = false;
	
	private Rect nextrect;
	private GUIStyle NextStyle;
	private bool isNextVisible = false;

	/*MAIN UI*/
	
	private Rect mainrect1;
	private Rect mainrect2;
	private Rect mainrect3;
	private Rect mainrect4;
	
	private GUIStyle mainstyle1;
	private GUIStyle mainstyle2;
	private GUIStyle mainstyle3;
	private GUIStyle mainstyle4;
	
	private Rect setrect;
	private GUIStyle setstyle;
	
	private Rect logbtnrect;
	private GUIStyle logbtnstyle;
	private bool isFullLog;

	/*Message Business*/
	public GameObject[] NPC;
	
	/*Rename*/
	private string EditedText = "Enter Text";
	/// <summary>
	/// While true, the event overlay draws a text field bound to EditedText.
	/// </summary>
	private bool isEditTextVisible = false;

	private Rect edittextrect;
	private GUIStyle edittextstyle;
	
	/*Camera flow parameter*/
	private CameraControll cam;
	/// <summary>
	/// Reference point for the nearest-NPC search in GetTalk and Talk.
	/// </summary>
	private GameObject TalkTarget;
	
	public Font font;
	
	public void Start()
	{
		// The camera helper methods below all write their targets into this cached component.
		cam = (CameraControll)Camera.main.GetComponent(typeof(CameraControll));
		
		// Initial NPC list; GetTalk refreshes it on every free-roam pass, and Talk, TalkByID and
		// NotTalkByID use whichever list was stored last.
		NPC = GameObject.FindGameObjectsWithTag("CityNPC");
		
		//Connect to Managers
		event_ = (CityManager)GameObject.Find("Managers").GetComponent(typeof(CityManager));
		playermanager = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		player = (PlayerControll_City)GameObject.Find("Player_City").GetComponent(typeof(PlayerControll_City));
		//Sets
		sw = Screen.width;
		sh = Screen.height;
		
		TalkTarget = GameObject.FindGameObjectWithTag("TalkTarget");
		
		// Needs playermanager assigned above; this font is then applied to every style that OnGUI
		// fetches.
		font = playermanager.GetGUIFont();
	}
	
	public void OnGUI()
	{
		bool raw_true = true;
		
		// OnGUI can run several times per frame, so every rectangle and style is rebuilt on each
		// call; setting font changes the style object held by Skin itself.
		GUI.skin = Skin;
		
		// The top bar is one tenth of the screen height; on a 1280 by 720 screen that is 72
		// pixels, and the icons below are 72 by 72 squares inside it.
		toprect = new Rect(0, 0, sw, sh/10);
		GUI.DrawTexture(toprect, TopBar);
		
		TopUIStyle = GUI.skin.GetStyle("TopUI");
		TopUIStyle.font = font;
		
		// The time icon sits two bar heights in from the right edge; with a 72-pixel bar on a
		// 1280-wide screen, it spans x 1136 to 1208.
		badiconrect = new Rect(sw - sh/10*2, 0, sh/10, sh/10);
		GUI.DrawTexture(badiconrect, TimeIcn);
		
		// This zero-width box is anchored at the right edge, so the TopUI style and the trailing
		// full-width space decide where the date text lands.
		daterect = new Rect(sw, 0, 0, sh/10);
		DateStr = playermanager.GetDateString()+"　";
		GUI.Box(daterect,DateStr,TopUIStyle);

		TopUIStyle = GUI.skin.GetStyle("TopUILeft");
		TopUIStyle.font = font;
		
		ringiconrect = new Rect(0, 0,sh/10, sh/10);
		GUI.DrawTexture(ringiconrect, Ring);
		
		// The ring count box starts right after the ring icon and also has zero width, so
		// TopUILeft must draw the text beyond the box.
		ringrect = new Rect(sh/10, 0, 0, sh/10);
		GUI.Box(ringrect,playermanager.GetRing()+"",TopUIStyle);
		
		badiconrect = new Rect(sw/2 - sh/10*2, 0, sh/10, sh/10);
		GUI.DrawTexture(badiconrect, Bad);
		
		badrect = new Rect(sw/2 - sh/10, 0, 0, sh/10);
		// Shows the saved army value of unit 0 against the player's maximum, for example 12/30.
		GUI.Box(badrect, PlayerPrefs.GetInt("i_unitdata0_Army") + "/" + playermanager.GetMaxArmyStatus(),TopUIStyle);

		// BackGround ///////////////////////////////////////////////////
		
		if(true == isBGVisible) BackGround.enabled = true;
		else BackGround.enabled = false;
		
		// Main location
		if(false == isEvent)
		{
			// The stick is re-enabled on every free-roam pass and disabled on every event pass;
			// GetTalk also runs on each pass, so the nearest NPC is checked again continuously.
			player.EnableJoyStick();
			//Messages
			GetTalk();
			
			// To-Do
			LogStyle = GUI.skin.GetStyle("todo");
			LogStyle.font = font;
			// The to-do strip sits just below the top bar, one fifteenth of the screen height
			// further down.
			Todorect = new Rect(0, sh/10+sh/15, sw, sh/15);
			GUI.Box(Todorect,playermanager.GetToDo(), LogStyle);

			// These are square slots sw/8 wide, sitting sw/100 above the bottom; at sw 800 and sh
			// 480 each is 100 pixels with y 372, and slots 1, 2 and 4 start at x 200, 350 and 500.
			mainrect1 = new Rect(sw/2 - (sw/8)*2, sh - sw/8 - sw/100, sw/8, sw/8);
			mainrect2 = new Rect(sw/2 - sw/8/2, sh - sw/8 - sw/100, sw/8, sw/8);
			mainrect3 = new Rect(sw/2 + (sw/8)*0 + 0, sh - sw/8 - sw/100, sw/8, sw/8);
			mainrect4 = new Rect(sw/2 + (sw/8)*1 + 0, sh - sw/8 - sw/100, sw/8, sw/8);
			
			// Buttons act only while the player is neither moving nor touching the stick;
			// otherwise the Off styles are drawn with empty handlers, so presses do nothing.
			if(false == player.isMoving && false == player.isStickTouched)
			{
				//Base
				// Tutoreal Restriction2
				if(raw_true == TutorealMode2)
				{
					mainstyle1 = GUI.skin.GetStyle("ItemOffBtn");
					mainstyle1.font = font;
					if(GUI.Button(mainrect1, "", mainstyle1))
					{
					}
				}
				else
				{
					mainstyle1 = GUI.skin.GetStyle("ItemBtn");
					mainstyle1.font = font;
					if(GUI.Button(mainrect1, "", mainstyle1))
					{
						// The item button starts event 1, and the overlay appears from the next
						// pass once StartEvent sets isEvent.
						event_.StartEvent(1);
					}
				}
				// 말걸기
				if(raw_true == isTalk)
				{
					// While talking is possible and flag 13 is not 1, event 19 starts at once,
					// before the button is drawn; the moving branch makes the same check.
					if(event_.GetFlag(13) != 1) event_.StartEvent(19);
					mainstyle1 = GUI.skin.GetStyle("TalkBtn");
					mainstyle1.font = font;
					if(GUI.Button(mainrect2, "", mainstyle1))
					{
						Talk();
					}
				}
				// Tutoreal Restriction
				if(raw_true == TutorealMode)
				{
					mainstyle4 = GUI.skin.GetStyle("ExitOffBtn");
					mainstyle4.font = font;
					if(GUI.Button(mainrect4, "", mainstyle4))
					{
					}
				}
				else
				{
					mainstyle4 = GUI.skin.GetStyle("ExitBtn");
					mainstyle4.font = font;
					if(GUI.Button(mainrect4, "", mainstyle4))
					{
						// The exit button starts event 9 only when tutorial mode is off.
						event_.StartEvent(9);
					}
				}
			}
			//달리는 중
			else
			{
				mainstyle1 = GUI.skin.GetStyle("ItemOffBtn");
				mainstyle1.font = font;
				if(GUI.Button(mainrect1, "", mainstyle1))
				{
					
				}
				if(raw_true == isTalk)
				{
					if(event_.GetFlag(13) != 1) event_.StartEvent(19);
					mainstyle1 = GUI.skin.GetStyle("TalkOffBtn");
					mainstyle1.font = font;
					if(GUI.Button(mainrect2, "", mainstyle1))
					{
						
					}
				}
				mainstyle4 = GUI.skin.GetStyle("ExitOffBtn");
				mainstyle4.font = font;
				if(GUI.Button(mainrect4, "", mainstyle4))
				{
					
				}
			}
		}
		// Progress event
		else
		{
			// The stick stays disabled for the whole event; the full-screen info box is drawn
			// first, so the later controls sit above it.
			player.DisableJoyStick();
			// Information
			InfoStyle = GUI.skin.GetStyle("InfoStyle");
			InfoStyle.font = font;
			InfoRect = new Rect(0, 0, sw, sh);
			GUI.Box(InfoRect, InfoStr, InfoStyle);
			
			// NextBtn
			if(InfoStr != string.Empty && !event_.isMovie)
			{
				// This bottom-right Next appears only when info text is set and CityManager is not
				// playing a movie; it advances with selection 0.
				NextStyle = GUI.skin.GetStyle("NextBtn");
				NextStyle.font = font;
				nextrect = new Rect(sw-sh/6, sh-sh/6, sh/6, sh/6);
				if(GUI.Button(nextrect, "", NextStyle))
				{
					event_.RunEvent(0);
				}
			}
			
			// Selection
			for(int i = 0; i < selectnum; i++)
			{
				InfoStyle = GUI.skin.GetStyle("Button");
				InfoStyle.font = font;
				
				// Choices are centred, 1/1.2 of the screen wide, and stacked down to mid-screen;
				// at sh 480, two choices sit at y 120 and 240, and four at 60, 120, 180 and 240.
				selectrect = new Rect(sw/2 - (sw/1.2f)/2, (sh/2)/(selectnum) + (sh/2/(selectnum)*i), sw/1.2f, sh/10);
				if(GUI.Button(selectrect, GetSelectStr(i), InfoStyle))
				{
					// The button index reaches the event script as its selection value.
					event_.RunEvent(i);
				}
			}
			
			// The margin is one thirty-second of the screen height, truncated to an int; sh 480
			// gives 15.
			int margin = (int)((sh/4)/8f);
			
			// Text
			if(raw_true == isTextVisible)
			{
				// Background of the bottom-quarter panel; the label inside is inset by the margin
				// on the left and top.
				textrect = new Rect(0, sh/4*3, sw, sh/4);
				GUI.Box(textrect, string.Empty);
				
				NextStyle = GUI.skin.GetStyle("Label");
				NextStyle.font = font;
				textrect = new Rect(0+margin, sh/4*3+margin, sw - margin, sh/4-margin);
				GUI.Label(textrect, textStr);
				
			}
			
			// Talk text
			if(raw_true == isTalkVisible)
			{
				TalkStyle = GUI.skin.GetStyle("TalkText");
				TalkStyle.font = font;
				
				// Talk text starts one quarter of the screen height in from the left, leaving a
				// square for the face portrait drawn below, and ends at the screen's right edge.
				talkrect = new Rect(sh/4+margin, sh/4*3+margin, sw - sh/4 - margin, sh/4-margin);
				GUI.Box(talkrect, talkStr, TalkStyle);
			}
			
			// FG
			if(raw_true == isFGVisible)
			{
				// The face square sits in the left of the bottom panel, inset by margin/2 on each
				// side; integer division turns margin 15 into an inset of 7, so at sh 480 the face
				// is 106 pixels wide at x 7, y 367.
				facerect = new Rect(margin/2, sh/4*3+margin/2, sh/4-margin/2*2, sh/4-margin/2*2);
				GUI.DrawTexture(facerect, FG[FaceID], ScaleMode.ScaleToFit, true, 0f);
			}
			
			// Next btn
			if(0 == selectnum && raw_true == isNextVisible)
			{
				NextStyle = GUI.skin.GetStyle("NextBtn");
				NextStyle.font = font;
				// This Next sits just above the bottom panel and is hidden while choices are
				// shown, since a choice advances the event instead.
				nextrect = new Rect(sw-sh/6, sh/4*3-sh/6, sh/6, sh/6);
				if(GUI.Button(nextrect, "", NextStyle))
				{
					event_.RunEvent(0);
				}
			}

			//Editing text
			if(raw_true == isEditTextVisible)
			{
				edittextstyle = GUI.skin.GetStyle("textfield");
				edittextstyle.font = font;
				edittextrect = new Rect(sw/2 - sw/4, sh/3, sw/2, sh/10);
				// Input is capped at 10 characters and persists in EditedText across passes until
				// GetEditedText reads it.
				EditedText = GUI.TextField(edittextrect, EditedText, 10,edittextstyle);
			}
		}
	}
	
	public void SetCamTalk()
	{
		// TalkTarget is looked up by tag again on each call; the camera then moves to the player's
		// TalkPos transform.
		cam.LookTarget = GameObject.FindGameObjectWithTag("TalkTarget").transform;
		cam.PosTarget = player.TalkPos;
	}
	
	public void SetCameraLook(Transform trans)
	{
		cam.LookTarget = trans;
	}
	
	public void SetCameraPos(Transform trans)
	{
		cam.PosTarget = trans;
	}
	
	public void ResetCameraLook()
	{
		// The reset helpers restore the camera's stored defaults; ResetCamera does both at once.
		cam.LookTarget = cam.DefaultLook;
	}
	
	public void ResetCameraPos()
	{
		cam.PosTarget = cam.DefaultPos;
	}
	
	public void ResetCamera()
	{
		cam.LookTarget = cam.DefaultLook;
		cam.PosTarget = cam.DefaultPos;
	}

	public void FadeOut()
	{
		// Needs a component on the main camera that handles fadeOut; SendMessage with default
		// options logs an error when none does.
		Camera.mainCamera.SendMessage("fadeOut");
	}
	
	public void FadeIn()
	{
		Camera.mainCamera.SendMessage("fadeIn");
	}
	
	// Edit Text
	public void ShowEditText(string str)
	{
		// Seeds the field text before it is shown; event code then reads the player's input
		// through GetEditedText.
		EditedText = str;
		isEditTextVisible = true;
	}
	public void HideEditText()
	{
		isEditTextVisible = false;
	}
	public string GetEditedText()
	{
		return EditedText;
	}
	
	////////// Relative to TutorealMode
	
	public void SetTutorealMode(bool mode)
	{
		// OnGUI greys out the exit button while this is true; the second mode greys out the item
		// button.
		TutorealMode = mode;
	}
	
	public void SetTutorealMode2(bool mode)
	{
		TutorealMode2 = mode;
	}
	
	////////// Relative to Selection UI ////////////
	
	public void ShowSelection(string sel1)
	{
		// Each overload sets the count and then fills slots from 0, which OnGUI draws as buttons 0
		// to count minus one; slots beyond the count keep their old strings but are not drawn.
		selectnum = 1;
		SetSelectStr(0, sel1);
	}
	public void ShowSelection(string sel1, string sel2)
	{
		selectnum = 2;
		SetSelectStr(0, sel1);
		SetSelectStr(1, sel2);
	}
	public void ShowSelection(string sel1, string sel2, string sel3)
	{
		selectnum = 3;
		SetSelectStr(0, sel1);
		SetSelectStr(1, sel2);
		SetSelectStr(2, sel3);
	}
	public void ShowSelection(string sel1, string sel2, string sel3, string sel4)
	{
		selectnum = 4;
		SetSelectStr(0, sel1);
		SetSelectStr(1, sel2);
		SetSelectStr(2, sel3);
		SetSelectStr(3, sel4);
	}
	public void HideSelection()
	{
		// Only the count is cleared; the strings stay until they are overwritten.
		selectnum = 0;
	}
	public string GetSelectStr(int id)
	{
		// Ids outside 0 to 4 return null.
		string returns = null;
		
		if(0 == id) returns = selectStr0;
		else if(1 == id) returns = selectStr1;
		else if(2 == id) returns = selectStr2;
		else if(3 == id) returns = selectStr3;
		else if(4 == id) returns = selectStr4;
		
		return returns;
	}
	public void SetSelectStr(int id, string str)
	{
		// Ids outside 0 to 4 change nothing.
		if(0 == id) 	selectStr0 = str;
		else if(1 == id)selectStr1 = str;
		else if(2 == id)selectStr2 = str;
		else if(3 == id)selectStr3 = str;
		else if(4 == id)selectStr4 = str;
	}
	
	////////// Relative to Info UI ////////////
	
	public void ShowInfo(string str)
	{
		// A non-empty string also enables the top Next button in event mode.
		InfoStr = str;
	}
	public void HideInfo()
	{
		InfoStr = string.Empty;
	}
	
	////////// Relative to Log UI ////////////
	
	public void SetLog(string str)
	{
		// Each entry moves one slot older before the new one is stored, so LogStr9 drops out;
		// after 11 calls, only the last 10 strings remain.
		LogStr9 = LogStr8;
		LogStr8 = LogStr7;
		LogStr7 = LogStr6;
		LogStr6 = LogStr5;
		LogStr5 = LogStr4;
		LogStr4 = LogStr3;
		LogStr3 = LogStr2;
		LogStr2 = LogStr1;
		LogStr1 = LogStr;
		
		LogStr = str;
	}
	
	public string GetLog()
	{
		return LogStr;
	}
	
	public string GetFullLog()
	{
		string returns = null;
		
		// Entries run newest first, one per line; unset slots concatenate as empty text and leave
		// blank lines.
		returns = LogStr+"\n"+LogStr1+"\n"+LogStr2+"\n"+LogStr3+"\n"+LogStr4+"\n"+LogStr5+"\n"+LogStr6+"\n"+LogStr7+"\n"+LogStr8+"\n"+LogStr9;
		
		return returns;
	}

	////////// Relative to Text UI ////////////
	
	public void ShowText(string str)
	{
		// Clears the face and the talk string but leaves isTalkVisible as it was, so a talk box
		// already shown stays drawn with empty text.
		HideFace();
		talkStr = string.Empty;
		
		textStr = str;
		isTextVisible = true;
	}
	public void HideText()
	{
		// Clears both visibility flags, so it hides the same elements as HideTalk.
		HideFace();
		isTalkVisible = false;
		isTextVisible = false;
	}

	////////// Relative to Talk UI ////////////
	
	public void ShowTalk(int id, string str)
	{
		// Setting isTextVisible here draws the bottom panel behind the talk box; textStr is
		// cleared so the panel's label stays empty.
		ShowFace(id);
		textStr = string.Empty;
		
		// The name slot is always empty, so the text opens with an empty pair of brackets on its
		// own line.
		talkStr = "【" + string.Empty + "】\n" + str;
		isTalkVisible = true;
		isTextVisible = true;
	}
	
	public void ShowTalkWithName(int id, string name, string str)
	{
		ShowFace(id);
		textStr = string.Empty;
		
		// An empty name drops the bracket header; otherwise a name A gives 【A】 on the line above
		// the text.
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
	
	////////// Relative to Next UI ////////////
	
	public void ShowNext()
	{
		isNextVisible = true;
	}
	
	public void HideNext()
	{
		isNextVisible = false;
	}
	
	////////// Relative to BackGround ////////////
	
	public void ShowBackGround(int id)
	{
		// BackGround.enabled only follows isBGVisible on the next OnGUI pass.
		isBGVisible = true;
		BackGround.texture = BG[id];
		ResizeToFullScreen(BackGround, BGWidth, BGHeight);
	}
	
	public void HideBackGround()
	{
		isBGVisible = false;
	}
	
	////////// Relative to Foreground, Face ////////////
	
	public void ShowFace(int id)
	{
		FaceID = id;
		isFGVisible = true;
	}
	
	public void HideFace()
	{
		isFGVisible = false;
	}
	
	/// <summary>
	/// Scales the source size uniformly by the larger of the width and height ratios so the image
	/// covers the whole screen, then sets the inset origin to minus half the size so the image is
	/// centred on the GUITexture's position.
	/// </summary>
	public void ResizeToFullScreen(GUITexture Target, float srcWidth, float srcHeight)
	{
		float ScreenWidth = Screen.width;
		float ScreenHeight = Screen.height;
		
		Debug.Log("Resize : ScreenWidth="+ScreenWidth+" ScreenHeight="+ScreenHeight);
		
		float WidthScale = ScreenWidth / srcWidth;
		float HeightScale = ScreenHeight / srcHeight;
		
		Debug.Log("Resize : WidthScale="+WidthScale+" HeightScale="+HeightScale);

		// For example, a 1280 by 720 screen with an 800 by 480 source gives ratios 1.6 and 1.5, so
		// the else branch uses 1.6: 1280 by 768 with inset -640, -384, and 48 pixels of height
		// fall off screen.
		if(WidthScale < HeightScale)
		{
			Target.pixelInset = new Rect(Target.pixelInset.x, Target.pixelInset.y, srcWidth * HeightScale, srcHeight * HeightScale);
			Target.pixelInset = new Rect(Target.pixelInset.x, Target.pixelInset.y, srcWidth * HeightScale, srcHeight * HeightScale);
			Target.pixelInset = new Rect(-Target.pixelInset.width/2, Target.pixelInset.y, Target.pixelInset.width, Target.pixelInset.height);
			Target.pixelInset = new Rect(Target.pixelInset.x, -Target.pixelInset.height/2, Target.pixelInset.width, Target.pixelInset.height);
			
			Debug.Log("Resize : Width="+Target.pixelInset.width+" Height="+Target.pixelInset.height);
		}
		else
		{
			Target.pixelInset = new Rect(Target.pixelInset.x, Target.pixelInset.y, srcWidth * WidthScale, srcHeight * WidthScale);
			Target.pixelInset = new Rect(Target.pixelInset.x, Target.pixelInset.y, srcWidth * WidthScale, srcHeight * WidthScale);
			Target.pixelInset = new Rect(-Target.pixelInset.width/2, Target.pixelInset.y, Target.pixelInset.width, Target.pixelInset.height);
			Target.pixelInset = new Rect(Target.pixelInset.x, -Target.pixelInset.height/2, Target.pixelInset.width, Target.pixelInset.height);
			
			Debug.Log("Resize : Width="+Target.pixelInset.width+" Height="+Target.pixelInset.height);
		}
	}
	
	/*Message code*/
	
	public bool isTalk = false;
	
 	public void SetTalk(bool talkable)
	{
		// Gates the talk button and the flag 13 check in OnGUI.
		isTalk = talkable;
	}
	
	/// <summary>
	/// Refreshes the NPC list by tag, then sends GetTalk to the NPC closest to TalkTarget; only a
	/// distance under 100 replaces the choice, so if none is closer, index 0 gets the message.
	/// </summary>
	public void GetTalk()
	{
		float Distance = 0;
		float Min = 100;
		int MaxTalk = 0;
		
		NPC = GameObject.FindGameObjectsWithTag("CityNPC");
		// Smallest distance
		for(int i=0; i < NPC.Length; i++)
		{
			Distance = Vector3.Distance(NPC[i].transform.position, TalkTarget.transform.position);
			if(Min > Distance)
			{
				Min = Distance;
				MaxTalk = i;
			}
		}
		NPC[MaxTalk].SendMessage("GetTalk");
	}
	
	/// <summary>
	/// Uses the same nearest search as GetTalk, over the list GetTalk or Start last stored, and
	/// sends Talk instead.
	/// </summary>
	public void Talk()
	{
		float Distance = 0;
		float Min = 100;
		int MaxTalk = 0;
		
		// Smallest distance
		for(int i=0; i < NPC.Length; i++)
		{
			Distance = Vector3.Distance(NPC[i].transform.position, TalkTarget.transform.position);
			if(Min > Distance)
			{
				Min = Distance;
				MaxTalk = i;
			}
		}
		NPC[MaxTalk].SendMessage("Talk");
	}
	
	// Event relative
	public void NotTalkByID(int id)
	{
		// Sends the id to every NPC in the stored list; each receiver handles the id itself.
		for(int i=0; i < NPC.Length; i++)
		{
			NPC[i].SendMessage("IsNotTalking", id);
		}
	}
	
	public void TalkByID(int id)
	{
		for(int i=0; i < NPC.Length; i++)
		{
			NPC[i].SendMessage("IsTalking", id);
		}
	}

	public void Main()
	{
		
	}
}
