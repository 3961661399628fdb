/*
 * Draws the title screen and an in-game event layer with Unity's immediate-mode GUI, switching
 * between the two on isEvent. In title mode OnGUI lays out a logo and menu buttons, each of which
 * hands a menu index to TitleManager.StartEvent. In event mode it draws info text, selection
 * buttons, a text or talk panel with a portrait, and a next button, and each click goes to
 * TitleManager.RunEvent. The Show and Hide methods mostly set flags and strings that the next
 * OnGUI pass reads. OnGUI relies on the screen size and TitleManager reference that Start caches.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class TitleGUI : MonoBehaviour
{
	public TitleGUI()
	{
		// 800x480 is the source size that ResizeToFullScreen scales background textures from.
		this.BGWidth = (float)800;
		this.BGHeight = (float)480;
		// Default slot counts; ShowBackGround and the portrait drawing index these arrays
		// directly, so ids must stay inside them.
		this.BG = new Texture2D[10];
		this.FG = new Texture2D[30];
	}

	public new virtual void Start()
	{
		// Expects a CameraControll on the main camera and a TitleManager on an object named
		// "Managers"; if either is missing, later calls hit a null reference.
		this.cam = (CameraControll)Camera.main.GetComponent(typeof(CameraControll));
		this.@event = (TitleManager)GameObject.Find("Managers").GetComponent(typeof(TitleManager));
		// Screen size is read once here, so all OnGUI layout keeps using the size at startup.
		this.sw = (float)Screen.width;
		this.sh = (float)Screen.height;
		// Shows BG[1] on the Title texture, scaled to cover the screen.
		this.Title.texture = this.BG[1];
		this.ResizeToFullScreen(this.Title, this.BGWidth, this.BGHeight);
		// Only SFont is loaded here; it is the fallback OnGUI uses while fontready is false.
		this.SFont = (Font)Resources.Load("s_mikapb");
		iPhoneSettings.screenCanDarken = false;
	}

	public new virtual void LoadFont()
	{
		// Loads only the fonts that are still null, so repeated calls cost nothing once all four
		// are set; call it before SetFont, which assigns these fields without checking them.
		if (null == this.SSFont)
		{
			this.SSFont = (Font)Resources.Load("ss_mikapb");
		}
		if (null == this.SFont)
		{
			this.SFont = (Font)Resources.Load("s_mikapb");
		}
		if (null == this.MFont)
		{
			this.MFont = (Font)Resources.Load("m_mikapb");
		}
		if (null == this.LFont)
		{
			this.LFont = (Font)Resources.Load("l_mikapb");
		}
	}

	public new virtual void SetFont()
	{
		// Maps the saved preference 1 to 4 onto SSFont, SFont, MFont and LFont; any other value,
		// including 0 when the key was never saved, leaves font as it was.
		if (PlayerPrefs.GetInt("i_playerdata_font") == 2)
		{
			this.font = this.SFont;
		}
		else if (PlayerPrefs.GetInt("i_playerdata_font") == 3)
		{
			this.font = this.MFont;
		}
		else if (PlayerPrefs.GetInt("i_playerdata_font") == 4)
		{
			this.font = this.LFont;
		}
		else if (PlayerPrefs.GetInt("i_playerdata_font") == 1)
		{
			this.font = this.SSFont;
		}
	}

	public new virtual void OnGUI()
	{
		// Constant true, used as the comparison value for the boolean fields below.
		bool flag = true;
		GUI.skin = this.Skin;
		// The background GUITexture follows isBGVisible on every GUI pass.
		if (flag == this.isBGVisible)
		{
			this.BackGround.enabled = true;
		}
		else
		{
			this.BackGround.enabled = false;
		}
		if (!this.isEvent)
		{
			// Title layout is scaled from num, three fifths of the screen width; with sw 800, num
			// is 480 and every button is a num/5 = 96 pixel square.
			int num = (int)(this.sw * (float)3 / (float)5);
			// The logo is num wide and num/5 tall, right-aligned, with its top two button heights
			// above the bottom; mainrect3 is reused here and overwritten below after the logo has
			// been drawn.
			this.mainrect3 = new Rect(this.sw - (float)num, this.sh - (float)(num / 5) - (float)(num / 5), (float)num, (float)(num / 5));
			GUI.DrawTexture(this.mainrect3, this.Logo, ScaleMode.StretchToFill, true, 0f);
			if (SystemInfo.operatingSystem.Contains("Android"))
			{
				// Android gets four buttons at num/4 steps; with num 480 they start at x 320, 440,
				// 560 and 680, and the last ends 24 pixels from the right edge.
				this.mainrect2 = new Rect(this.sw - (float)num, this.sh - (float)(num / 5) - (float)(num / 35), (float)(num / 5), (float)(num / 5));
				this.mainrect1 = new Rect(this.sw - (float)num + (float)(num / 4), this.sh - (float)(num / 5) - (float)(num / 35), (float)(num / 5), (float)(num / 5));
				this.mainrect4 = new Rect(this.sw - (float)num + (float)(num / 4 * 2), this.sh - (float)(num / 5) - (float)(num / 35), (float)(num / 5), (float)(num / 5));
				this.mainrect3 = new Rect(this.sw - (float)num + (float)(num / 4 * 3), this.sh - (float)(num / 5) - (float)(num / 35), (float)(num / 5), (float)(num / 5));
			}
			else
			{
				// Other platforms get three buttons with num/10 gaps; with num 480 they start at x
				// 368, 512 and 656, so the row ends 48 pixels from the right edge.
				this.mainrect2 = new Rect(this.sw - (float)num + (float)(num / 5 / 2), this.sh - (float)(num / 5) - (float)(num / 35), (float)(num / 5), (float)(num / 5));
				this.mainrect1 = new Rect(this.sw - (float)num + (float)(num / 5 / 2 * 2) + (float)(num / 5), this.sh - (float)(num / 5) - (float)(num / 35), (float)(num / 5), (float)(num / 5));
				this.mainrect3 = new Rect(this.sw - (float)num + (float)(num / 5 / 2 * 3) + (float)(num / 5 * 2), this.sh - (float)(num / 5) - (float)(num / 35), (float)(num / 5), (float)(num / 5));
			}
			this.mainstyle1 = GUI.skin.GetStyle("continue");
			this.mainstyle2 = GUI.skin.GetStyle("startgame");
			this.mainstyle3 = GUI.skin.GetStyle("option");
			this.mainstyle4 = GUI.skin.GetStyle("exit");
			// Left to right on screen: start (0), continue (1), then option (2), or exit (3) and
			// option (2) on Android; the number is the event id passed to StartEvent.
			if (GUI.Button(this.mainrect1, string.Empty, this.mainstyle1))
			{
				this.@event.StartEvent(1);
			}
			if (GUI.Button(this.mainrect2, string.Empty, this.mainstyle2))
			{
				this.@event.StartEvent(0);
			}
			if (GUI.Button(this.mainrect3, string.Empty, this.mainstyle3))
			{
				this.@event.StartEvent(2);
			}
			// The Android check comes first, so on other platforms the exit button is never drawn.
			if (SystemInfo.operatingSystem.Contains("Android") && GUI.Button(this.mainrect4, string.Empty, this.mainstyle4))
			{
				this.@event.StartEvent(3);
			}
		}
		else
		{
			this.InfoStyle = GUI.skin.GetStyle("InfoStyle");
			// Info text covers the whole screen behind the other event widgets.
			this.InfoRect = new Rect(0f, 0f, this.sw, this.sh);
			GUI.Box(this.InfoRect, this.InfoStr, this.InfoStyle);
			for (int i = 0; i < this.selectnum; i++)
			{
				this.InfoStyle = GUI.skin.GetStyle("Button");
				// The font is set on the skin's Button style itself, so it stays on the skin for
				// later buttons until it is changed again.
				if (this.fontready == flag)
				{
					this.InfoStyle.font = this.font;
				}
				else
				{
					this.InfoStyle.font = this.SFont;
				}
				// Buttons are sw/1.2 wide and centred; their tops sit at sh/2/selectnum times
				// (i+1), so with sh 480 two choices are at y 120 and 240, and four are at 60, 120,
				// 180 and 240.
				this.selectrect = new Rect(this.sw / 2f - this.sw / 1.2f / 2f, this.sh / 2f / (float)this.selectnum + this.sh / 2f / (float)this.selectnum * (float)i, this.sw / 1.2f, this.sh / 10f);
				if (GUI.Button(this.selectrect, this.GetSelectStr(i), this.InfoStyle))
				{
					this.@event.RunEvent(i);
				}
			}
			// Font-size picker: each button is drawn in the font it offers, and its index is
			// passed to RunEvent like a selection.
			if (flag == this.isFontMode)
			{
				this.InfoStyle = GUI.skin.GetStyle("Button");
				this.selectrect = new Rect(this.sw / 2f - this.sw / 1.2f / 2f, this.sh / 2f / 3f + this.sh / 2f / 4f * 0f, this.sw / 1.2f, this.sh / 10f);
				this.InfoStyle.font = this.SSFont;
				if (GUI.Button(this.selectrect, "小さい/small", this.InfoStyle))
				{
					this.@event.RunEvent(0);
				}
				this.selectrect = new Rect(this.sw / 2f - this.sw / 1.2f / 2f, this.sh / 2f / 3f + this.sh / 2f / 4f * 1f, this.sw / 1.2f, this.sh / 10f);
				this.InfoStyle.font = this.SFont;
				if (GUI.Button(this.selectrect, "ふつう/Normal", this.InfoStyle))
				{
					this.@event.RunEvent(1);
				}
				// Large needs a screen wider than 600 pixels and a device outside the three listed
				// generations; Very Large also needs more than 900 pixels. These checks use the
				// live Screen.width rather than the cached sw.
				if ((float)Screen.width > 600f && iPhoneGeneration.iPad1Gen != iPhoneSettings.generation && iPhoneGeneration.iPhone4 != iPhoneSettings.generation && iPhoneGeneration.iPodTouch4Gen != iPhoneSettings.generation)
				{
					this.selectrect = new Rect(this.sw / 2f - this.sw / 1.2f / 2f, this.sh / 2f / 3f + this.sh / 2f / 4f * 2f, this.sw / 1.2f, this.sh / 10f);
					this.InfoStyle.font = this.MFont;
					if (GUI.Button(this.selectrect, "大きい/Large", this.InfoStyle))
					{
						this.@event.RunEvent(2);
					}
					if ((float)Screen.width > 900f)
					{
						this.selectrect = new Rect(this.sw / 2f - this.sw / 1.2f / 2f, this.sh / 2f / 3f + this.sh / 2f / 4f * 3f, this.sw / 1.2f, this.sh / 10f);
						this.InfoStyle.font = this.LFont;
						if (GUI.Button(this.selectrect, "最大/Very Large", this.InfoStyle))
						{
							this.@event.RunEvent(3);
						}
					}
				}
			}
			// Padding for the bottom panel, one eighth of its height: with sh 480 the panel is 120
			// tall and num2 is 15.
			int num2 = (int)(this.sh / 4f / 8f);
			if (flag == this.isTextVisible)
			{
				// The text panel fills the bottom quarter of the screen; the label inside it is
				// inset by num2 at the left and top.
				this.textrect = new Rect(0f, this.sh / 4f * 3f, this.sw, this.sh / 4f);
				GUI.Box(this.textrect, string.Empty);
				this.textrect = new Rect((float)num2, this.sh / 4f * 3f + (float)num2, this.sw - (float)num2, this.sh / 4f - (float)num2);
				this.InfoStyle = GUI.skin.GetStyle("Label");
				if (this.fontready == flag)
				{
					this.InfoStyle.font = this.font;
				}
				else
				{
					this.InfoStyle.font = this.SFont;
				}
				GUI.Label(this.textrect, this.textStr, this.InfoStyle);
			}
			if (flag == this.isTalkVisible)
			{
				this.TalkStyle = GUI.skin.GetStyle("TalkText");
				this.TalkStyle.font = this.font;
				// Talk text starts sh/4 in, leaving room for the square portrait at the left of
				// the text panel, and ends at the screen's right edge.
				this.talkrect = new Rect(this.sh / 4f + (float)num2, this.sh / 4f * 3f + (float)num2, this.sw - this.sh / 4f - (float)num2, this.sh / 4f - (float)num2);
				GUI.Box(this.talkrect, this.talkStr, this.TalkStyle);
			}
			if (flag == this.isFGVisible)
			{
				this.facerect = new Rect((float)(num2 / 2), this.sh / 4f * 3f + (float)(num2 / 2), this.sh / 4f - (float)(num2 / 2 * 2), this.sh / 4f - (float)(num2 / 2 * 2));
				// The portrait is a square in the panel's left corner, inset by num2/2 on each
				// side; with sh 480 it is 106 pixels wide at x 7. FaceID must be a valid index
				// into FG.
				GUI.DrawTexture(this.facerect, this.FG[this.FaceID], ScaleMode.ScaleToFit, true, 0f);
			}
			// The next button appears only when no selection is pending, so a choice can't be
			// skipped; it is an sh/6 square at the right edge, sitting just above the text panel.
			if (0 == this.selectnum && flag == this.isNextVisible)
			{
				this.NextStyle = GUI.skin.GetStyle("NextBtn");
				this.nextrect = new Rect(this.sw - this.sh / 6f, this.sh / 4f * 3f - this.sh / 6f, this.sh / 6f, this.sh / 6f);
				if (GUI.Button(this.nextrect, string.Empty, this.NextStyle))
				{
					this.@event.RunEvent(0);
				}
			}
		}
	}

	public new virtual void FontMode(bool tf)
	{
		this.isFontMode = tf;
	}

	/// <summary>
	/// These camera helpers set the targets CameraControll follows; the Reset methods restore its
	/// default targets.
	/// </summary>
	public new virtual void SetCameraLook(Transform trans)
	{
		this.cam.LookTarget = trans;
	}

	public new virtual void SetCameraPos(Transform trans)
	{
		this.cam.PosTarget = trans;
	}

	public new virtual void ResetCameraLook()
	{
		this.cam.LookTarget = this.cam.DefaultLook;
	}

	public new virtual void ResetCameraPos()
	{
		this.cam.PosTarget = this.cam.DefaultPos;
	}

	public new virtual void ResetCamera()
	{
		this.cam.LookTarget = this.cam.DefaultLook;
		this.cam.PosTarget = this.cam.DefaultPos;
	}

	public new virtual void FadeOut()
	{
		// Sent by name, so the main camera's object needs a component with a fadeOut method (and
		// fadeIn for the method below).
		Camera.mainCamera.SendMessage("fadeOut");
	}

	public new virtual void FadeIn()
	{
		Camera.mainCamera.SendMessage("fadeIn");
	}

	/// <summary>
	/// Each overload sets selectnum, which is the number of buttons OnGUI draws, and fills the
	/// string slots from 0 upward.
	/// </summary>
	public new virtual void ShowSelection(string sel1)
	{
		this.selectnum = 1;
		this.SetSelectStr(0, sel1);
	}

	public new virtual void ShowSelection(string sel1, string sel2)
	{
		this.selectnum = 2;
		this.SetSelectStr(0, sel1);
		this.SetSelectStr(1, sel2);
	}

	public new virtual void ShowSelection(string sel1, string sel2, string sel3)
	{
		this.selectnum = 3;
		this.SetSelectStr(0, sel1);
		this.SetSelectStr(1, sel2);
		this.SetSelectStr(2, sel3);
	}

	public new virtual void ShowSelection(string sel1, string sel2, string sel3, string sel4)
	{
		this.selectnum = 4;
		this.SetSelectStr(0, sel1);
		this.SetSelectStr(1, sel2);
		this.SetSelectStr(2, sel3);
		this.SetSelectStr(3, sel4);
	}

	public new virtual void HideSelection()
	{
		this.selectnum = 0;
	}

	/// <summary>
	/// Ids 0 to 4 map to the five slots; any other id returns null.
	/// </summary>
	public new virtual string GetSelectStr(int id)
	{
		string result = null;
		if (id == 0)
		{
			result = this.selectStr0;
		}
		else if (1 == id)
		{
			result = this.selectStr1;
		}
		else if (2 == id)
		{
			result = this.selectStr2;
		}
		else if (3 == id)
		{
			result = this.selectStr3;
		}
		else if (4 == id)
		{
			result = this.selectStr4;
		}
		return result;
	}

	/// <summary>
	/// Ids outside 0 to 4 are ignored.
	/// </summary>
	public new virtual void SetSelectStr(int id, string str)
	{
		if (id == 0)
		{
			this.selectStr0 = str;
		}
		else if (1 == id)
		{
			this.selectStr1 = str;
		}
		else if (2 == id)
		{
			this.selectStr2 = str;
		}
		else if (3 == id)
		{
			this.selectStr3 = str;
		}
		else if (4 == id)
		{
			this.selectStr4 = str;
		}
	}

	public new virtual void ShowInfo(string str)
	{
		this.InfoStr = str;
	}

	public new virtual void HideInfo()
	{
		this.InfoStr = string.Empty;
	}

	/// <summary>
	/// Narration mode clears the talk string and hides the portrait; it uses the same panel as
	/// talk, so both share isTextVisible.
	/// </summary>
	public new virtual void ShowText(string str)
	{
		this.HideFace();
		this.talkStr = string.Empty;
		this.textStr = str;
		this.isTextVisible = true;
	}

	public new virtual void HideText()
	{
		this.isTextVisible = false;
	}

	public new virtual void ShowTalk(int id, string str)
	{
		this.ShowFace(id);
		this.textStr = string.Empty;
		// The speaker line puts a fixed name between corner brackets above the message.
		this.talkStr = "【" + "使用禁止" + "】\n" + str;
		this.isTalkVisible = true;
		this.isTextVisible = true;
	}

	public new virtual void ShowTalkWithName(int id, string name, string str)
	{
		this.ShowFace(id);
		this.textStr = string.Empty;
		// An empty name drops the header line; a null name goes to the else branch, where
		// concatenation treats it as empty and gives empty brackets.
		if (name == string.Empty)
		{
			this.talkStr = str;
		}
		else
		{
			this.talkStr = "【" + name + "】\n" + str;
		}
		this.isTalkVisible = true;
		this.isTextVisible = true;
	}

	/// <summary>
	/// Clears the talk, the text panel and the portrait together.
	/// </summary>
	public new virtual void HideTalk()
	{
		this.HideFace();
		this.isTalkVisible = false;
		this.isTextVisible = false;
	}

	public new virtual void ShowNext()
	{
		this.isNextVisible = true;
	}

	public new virtual void HideNext()
	{
		this.isNextVisible = false;
	}

	public new virtual void ShowBackGround(int id)
	{
		this.isBGVisible = true;
		// id must be a valid index into BG.
		this.BackGround.texture = this.BG[id];
		this.ResizeToFullScreen(this.BackGround, this.BGWidth, this.BGHeight);
	}

	public new virtual void HideBackGround()
	{
		this.isBGVisible = false;
	}

	public new virtual void ShowFace(int id)
	{
		this.FaceID = id;
		this.isFGVisible = true;
	}

	public new virtual void HideFace()
	{
		this.isFGVisible = false;
	}

	/// <summary>
	/// Scales the source size by the larger of the width and height ratios, so the texture covers
	/// the screen and overflows on the other axis, then centres it on the GUITexture's position
	/// with negative half-size offsets. Example: from 800x480 on a 1024x768 screen the ratios are
	/// 1.28 and 1.6, so the inset becomes 1280x768 at x -640, y -384.
	/// </summary>
	public new virtual void ResizeToFullScreen(GUITexture Target, float srcWidth, float srcHeight)
	{
		float num = (float)Screen.width;
		float num2 = (float)Screen.height;
		Debug.Log("Resize : ScreenWidth=" + num + " ScreenHeight=" + num2);
		float num3 = num / srcWidth;
		float num4 = num2 / srcHeight;
		Debug.Log("Resize : WidthScale=" + num3 + " HeightScale=" + num4);
		if (num3 < num4)
		{
			Rect pixelInset = Target.pixelInset;
			pixelInset.width = srcWidth * num4;
			pixelInset.height = srcHeight * num4;
			pixelInset.x = -pixelInset.width / 2f;
			pixelInset.y = -pixelInset.height / 2f;
			Target.pixelInset = pixelInset;
			Debug.Log("Resize : Width=" + Target.pixelInset.width + " Height=" + Target.pixelInset.height);
		}
		else
		{
			Rect pixelInset = Target.pixelInset;
			pixelInset.width = srcWidth * num3;
			pixelInset.height = srcHeight * num3;
			pixelInset.x = -pixelInset.width / 2f;
			pixelInset.y = -pixelInset.height / 2f;
			Target.pixelInset = pixelInset;
			Debug.Log("Resize : Width=" + Target.pixelInset.width + " Height=" + Target.pixelInset.height);
		}
	}

	public new virtual void Main()
	{
	}

	public Font SSFont;

	public Font SFont;

	public Font MFont;

	public Font LFont;

	private bool isFontMode;

	private TitleManager @event;

	public GUISkin Skin;

	private float sw;

	private float sh;

	/// <summary>
	/// True while an event runs; TitleManager sets it, and OnGUI then draws the event layer instead
	/// of the title menu.
	/// </summary>
	public bool isEvent;

	private GUIStyle InfoStyle;

	private Rect InfoRect;

	private string InfoStr;

	public Texture2D Logo;

	public GUITexture BackGround;

	public GUITexture Title;

	private float BGWidth;

	private float BGHeight;

	public Texture2D[] BG;

	private bool isBGVisible;

	public Texture2D[] FG;

	private int FaceID;

	private Rect facerect;

	private bool isFGVisible;

	private Rect selectrect;

	private string selectStr0;

	private string selectStr1;

	private string selectStr2;

	private string selectStr3;

	private string selectStr4;

	/// <summary>
	/// Number of selection buttons shown, 0 to 4 from the ShowSelection overloads; at 0 the next
	/// button is also allowed.
	/// </summary>
	private int selectnum;

	private Rect textrect;

	private string textStr;

	private bool isTextVisible;

	private GUIStyle TalkStyle;

	private Rect talkrect;

	private string talkStr;

	private bool isTalkVisible;

	private Rect nextrect;

	private GUIStyle NextStyle;

	private bool isNextVisible;

	private Rect mainrect1;

	private Rect mainrect2;

	private Rect mainrect3;

	private Rect mainrect4;

	private GUIStyle mainstyle1;

	private GUIStyle mainstyle2;

	private GUIStyle mainstyle3;

	private GUIStyle mainstyle4;

	private CameraControll cam;

	public Font font;

	/// <summary>
	/// When false, text and selection buttons fall back to SFont instead of font.
	/// </summary>
	public bool fontready;
}
