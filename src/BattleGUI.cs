/*
 * Draws the battle HUD and event overlays with immediate-mode OnGUI, and sends button presses to
 * the battle, event and player managers found on the "Managers" object. Start caches those
 * components and the screen size, then runs Flash forever, which marks score changes so OnGUI can
 * draw highlighted digits. Outside events, OnGUI shows HP, score, unit counts, the log, the
 * minimap and the order, skill and horse buttons. While isEvent is set, it instead draws the text,
 * talk, face, choice, info and edit-field panels that the Show/Hide methods configure. ChangeMode
 * swaps the walking and mounted player objects, and PauseGame toggles the time scale.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class BattleGUI : MonoBehaviour
{
 	private BattleEventManager @event;
	private PlayerBattleManager battle;
	private PlayerManager playermanager;
	private PlayerControll_Battle player;
 	
 	public GUISkin Skin;
	   	
 	/// <summary>
 	/// Screen size is captured once in Start and all OnGUI layout is derived from these two values,
 	/// so a later resolution change is not picked up.
 	/// </summary>
 	private float sw;
 	private float sh;
 	
 	/// <summary>
 	/// Chooses the OnGUI branch. False draws the battle controls and enables the joystick; true
 	/// draws the event panels and disables it.
 	/// </summary>
 	public bool isEvent;
 		
 	public GameObject PlayerHorse;
 	public GameObject PlayerWalk;
	
	public GameObject OrderPrefab;
	public GameObject ChangePrefab;
 	
 	public GameObject ArrowRain;
 	public GameObject ArrowShot;
 	public GameObject ChargeShot;
 	public GameObject Mine;
 	public GameObject Canon;
 	public GameObject HealWind;
 	public GameObject Guard;
 	public GameObject Turret;
 	
 	private Rect toprect;
 	public Texture2D TopBar;
 	
 	private Rect hpbackrect;
 	public Texture2D HpBack;
 	
 	private Rect hpbarrect;
 	public Texture2D HpBar;
 	public Texture2D HpBarRed;
 	public Texture2D HpBarBlue;
 	
 	private bool isHPFlash;
 	
 	private int prehp;
 	/// <summary>
 	/// HP value shown on the bar. OnGUI moves it one point per call toward the soldier's real HP,
 	/// so the bar slides instead of jumping.
 	/// </summary>
 	private int nowhp;
 	private int tgthp;
 	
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
	
	private GUIStyle InfoStyle;
	private Rect InfoRect;
	private string InfoStr;
		
	private GUIStyle LogStyle;
	private Rect Logrect;
	
	/// <summary>
	/// Ten-entry log history with LogStr newest and LogStr9 oldest; SetLog shifts every entry down
	/// one slot.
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
	
	public Texture2D Score;
	public Texture2D ScoreShine;
	public Texture2D[] num;
	public Texture2D[] snum;
	
	/// <summary>
	/// Set by Flash for one 0.05 s tick after the score changes; while it is set, OnGUI draws the
	/// digits from snum instead of num.
	/// </summary>
	private bool isFlash;
	
	/// <summary>
	/// Last score seen by Flash, used only to detect a change.
	/// </summary>
	private int prescore;
	/// <summary>
	/// Score currently displayed, which OnGUI counts up toward battle.point.
	/// </summary>
	private int nowscore;
	private int tgtscore;
	
	public GUITexture BackGround;
	/// <summary>
	/// Source size of the background images; ResizeToFullScreen scales from these values.
	/// </summary>
	private float BGWidth = 800;
	private float BGHeight = 480;
	public Texture2D[] BG = new Texture2D[10];
	
	private bool isBGVisible;
	
	public Texture2D[] FG = new Texture2D[30];
	private int FaceID;
	private Rect facerect;		   
	private bool isFGVisible;
	
	private Rect selectrect;
	private String selectStr0;
	private String selectStr1;
	private String selectStr2;
	private String selectStr3;
	private String selectStr4;
	/// <summary>
	/// Number of choice buttons drawn in event mode (0 to 4). Zero also allows the next button to
	/// appear.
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
	
	private Rect setrect;
	private GUIStyle setstyle;
	
	private Rect logbtnrect;
	private GUIStyle logbtnstyle;
	
	private bool isFullLog;
	
	private bool isMap;
	private int MapX;
	private int MapY;
	private Rect MapRect;
	private GUIStyle MapStyle;

	private Rect TipRect;
	private Rect TipTextRect;
	private GUIStyle TipStyle;
	
	public Texture2D MiniMap;
	public Texture2D PlayerTip;
	public Texture2D RedTip;
	public Texture2D BlueTip;
	public Texture2D EmpireTip;
	public Texture2D KingdomTip;
	public Texture2D RepublicTip;
	public Texture2D HolyTip;
	public Texture2D SelfTip;
		
	private string EditedText = "Enter Text";
	private bool isEditTextVisible;
	private Rect edittextrect;
	private GUIStyle edittextstyle;

	private CameraControll cam;
	
	private int i;
	
///////////////////////////////////////////////////////

	public virtual IEnumerator Start()
	{
 		// Caches the camera and manager components once, so the other methods use these references
 		// instead of searching again.
 		cam = (CameraControll)Camera.main.GetComponent(typeof(CameraControll));
 		 		
 		battle=(PlayerBattleManager)GameObject.Find("Managers").GetComponent(typeof(PlayerBattleManager));
		@event=(BattleEventManager)GameObject.Find("Managers").GetComponent(typeof(BattleEventManager));
		playermanager=(PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		player=(PlayerControll_Battle)GameObject.Find("BattlePlayer_Walk").GetComponent(typeof(PlayerControll_Battle));
		// At start, player2 holds the walking player object, which ChangeMode mounts from.
		player2=GameObject.Find("BattlePlayer_Walk");
 		
 		sw=Screen.width;
 		sh=Screen.height;
		
		font = playermanager.GetGUIFont();
 		
        // Flash never returns, so this coroutine stays suspended for the object's lifetime.
        yield return StartCoroutine(Flash());        	
	}
 	
 	/// <summary>
 	/// Lowers the current player's Chargingnum by num and floors it at zero; it does nothing when
 	/// no player control is cached. For example, Chargingnum 3 with num 5 gives 0.
 	/// </summary>
 	public virtual void AddCharge(int num)
 	{
 		if(null != player)
 		{
 			player.Chargingnum -= num;
 			if( player.Chargingnum < 0 )
 			  player.Chargingnum = 0;
 		}
 	}
 	
	
	/// <summary>
	/// Polls battle.point every 0.05 s. isFlash is true only for the interval right after a change,
	/// so a steady score clears it on the next tick.
	/// </summary>
	public virtual IEnumerator Flash()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.05f);
			
			if(prescore!=battle.point)
			{
				prescore = battle.point;
				isFlash = true;
			}
			else
			{
				isFlash = false;
			}
		}
	}
	
	/// <summary>
	/// OnHorse tells which object is live: player1 (mounted) or player2 (walking). The other
	/// reference points to a destroyed object.
	/// </summary>
	private bool OnHorse = false;
	private GameObject player1;
	private GameObject player2;
	
	public virtual bool IsOnHorse()
	{
		return OnHorse;
	}
	
	public virtual void ChangeMode()
	{
		// Because the comparison is against a constant true, the first branch runs while mounted
		// and dismounts, and the second branch mounts.
		bool isHorse = true;
		
		if(isHorse == OnHorse)
			{
				// Spawns the replacement at the old object's position and rotation, then retargets
				// player and the battle manager to it. The old object is destroyed only afterward,
				// so its transform is still valid when it is copied.
				player2 = (GameObject)Instantiate(PlayerWalk, player1.transform.position, player1.transform.rotation);
 				player = (PlayerControll_Battle)player2.GetComponent(typeof(PlayerControll_Battle));
 				battle.ResetPlayer(player2);
				Destroy(player1);
				OnHorse = false;

			}
			else
			{
				player1 = (GameObject)Instantiate(PlayerHorse, player2.transform.position, player2.transform.rotation);
 				player = (PlayerControll_Battle)player1.GetComponent(typeof(PlayerControll_Battle));
 				battle.ResetPlayer(player1);
 				// Only mounting calls SetMaterial after ResetPlayer.
 				battle.SetMaterial();
				Destroy(player2);
				OnHorse = true;

			}
	}
	
 	/// <summary>
 	/// Position in the order cycle. At 0 the next press orders Gather (Guard), at 1 Hold (Wait), at
 	/// 2 Attack, and the cycle then returns to 0.
 	/// </summary>
 	private int currentalgo = 0;
 	public bool isPause = false;
 	
 	public Font font;
	/// <summary>
	/// Can run more than once per frame. It both animates the counters (HP, score) and lays out
	/// every widget from sw and sh, so its per-call steps set the animation speed.
	/// </summary>
	public virtual void OnGUI()
	{
 		bool isTrue = true;
        GUI.skin = Skin;
        
        // The minimap is a square one fifth of the screen wide at the right edge. Its top is h,
        // which is two fifteenths of the screen height.
        float mapw = sw/5;
        float w2 = sw-mapw;
        float h = sh/15*2;
		
 		hpbackrect = new Rect(sw/3,sh/15,sw/3,sh/15);
		GUI.DrawTexture(hpbackrect, HpBack, ScaleMode.StretchToFill, true, 0);
		
		// Index 0 of soldierdata and soldier is treated as the player throughout.
		int nowraw = PlayerBattleManager.soldierdata[0].GetHP();		
		int irodori = 0;		
		// irodori selects the bar texture: 1 (blue) while the shown HP rises, 2 (red) while it
		// falls, and 0 once it matches.
		if(nowhp<nowraw)
		{
			irodori = 1;
			nowhp++;
		}
		else if(nowhp>nowraw)
		{
			irodori = 2;
			nowhp--;
		}
		
		// The bar fills the middle third of the screen in proportion to the shown HP. With sw 960,
		// nowhp 50 and max 100, it is 160 wide.
		float w =(float)sw/3 * (float)nowhp/PlayerBattleManager.soldierdata[0].GetMaxHP();
		
		hpbarrect = new Rect(sw/3,sh/15,w,sh/15);
		
 		if(1 == irodori)
			GUI.DrawTexture(hpbarrect, HpBarBlue, ScaleMode.StretchToFill, true, 0);
 		else if(2 == irodori)
			GUI.DrawTexture(hpbarrect, HpBarRed, ScaleMode.StretchToFill, true, 0);
		else
			GUI.DrawTexture(hpbarrect, HpBar, ScaleMode.StretchToFill, true, 0);
		
		
		
 		TopUIStyle=GUI.skin.GetStyle("BattleStyleLeft");
 		TopUIStyle.font = font;
 		
 		int dw = 30;

 		int raw = battle.point;
 		// Capped at 99999 because only five digit images are drawn.
 		if(99999<raw)
			raw = 99999;
		// Counts up in steps of 11, 6 or 1 depending on the remaining gap. From 70 toward 100, the
		// shown score goes 81, 87, 93, 94 and so on. A lower score is never counted down.
		if(nowscore<raw)
			if(20<raw-nowscore)
				nowscore+=11;
			else if(10<raw-nowscore)
				nowscore+=6;
			else
				nowscore++;
 		
 		int zw;
 		zw = nowscore;

 		int w10000 = 0;
		int w1000 = 0;
		int w100 = 0;
 		int w10 = 0;
 		int w1 = 0;

		// Splits the shown score into five digits drawn left to right, each dw wide; 12345 becomes
		// 1, 2, 3, 4, 5. The two branches differ only in using snum while flashing.
		if (isFlash == isTrue)
		{
	 		w10000 = zw/10000;
	 		zw = zw - w10000*10000;
			daterect = new Rect(0, sh/15, dw, dw*2);
			GUI.DrawTexture(daterect, snum[w10000], ScaleMode.StretchToFill, true, 0);
	 		
			w1000 = zw/1000;
			zw = zw - w1000*1000;
			daterect = new Rect(dw, sh/15, dw, dw*2);
			GUI.DrawTexture(daterect, snum[w1000], ScaleMode.StretchToFill, true, 0);

	 		w100 = zw/100;
			zw = zw - w100*100;
			daterect = new Rect(dw*2, sh/15, dw, dw*2);
			GUI.DrawTexture(daterect, snum[w100], ScaleMode.StretchToFill, true, 0);

	 		w10 = zw/10;
			zw = zw - w10*10;
			daterect = new Rect(dw*3, sh/15, dw, dw*2);
			GUI.DrawTexture(daterect, snum[w10], ScaleMode.StretchToFill, true, 0);

	 		w1 = zw;
			daterect = new Rect(dw*4, sh/15, dw, dw*2);
			GUI.DrawTexture(daterect, snum[w1], ScaleMode.StretchToFill, true, 0);
        }
        else
        {
	 		w10000 = zw/10000;
	 		zw = zw - w10000*10000;
			daterect = new Rect(0, sh/15, dw, dw*2);
			GUI.DrawTexture(daterect, num[w10000], ScaleMode.StretchToFill, true, 0);
	 		
			w1000 = zw/1000;
			zw = zw - w1000*1000;
			daterect = new Rect(dw, sh/15, dw, dw*2);
			GUI.DrawTexture(daterect, num[w1000], ScaleMode.StretchToFill, true, 0);

	 		w100 = zw/100;
			zw = zw - w100*100;
			daterect = new Rect(dw*2, sh/15, dw, dw*2);
			GUI.DrawTexture(daterect, num[w100], ScaleMode.StretchToFill, true, 0);

	 		w10 = zw/10;
			zw = zw - w10*10;
			daterect = new Rect(dw*3, sh/15, dw, dw*2);
			GUI.DrawTexture(daterect, num[w10], ScaleMode.StretchToFill, true, 0);

	 		w1 = zw;
			daterect = new Rect(dw*4, sh/15, dw, dw*2);
			GUI.DrawTexture(daterect, num[w1], ScaleMode.StretchToFill, true, 0);
        }

        
        TopUIStyle=GUI.skin.GetStyle("BattleStyleCenterR");
        TopUIStyle.font=font;
		// The enemy total sits above the minimap and the friend total below it, both in the
		// minimap column.
		badrect=new Rect(sw-mapw, sh/15, mapw ,sh/15);
		GUI.Box(badrect,""+battle.enemysum,TopUIStyle);
		
        TopUIStyle=GUI.skin.GetStyle("BattleStyleCenterB");
        TopUIStyle.font=font;
		badrect=new Rect(sw-mapw, h+mapw , mapw ,sh/15);
		GUI.Box(badrect,""+battle.friendsum,TopUIStyle);
		
        LogStyle=GUI.skin.GetStyle("Log");
        LogStyle.font=font;
		// Shows one log line normally, or the ten-entry history over half the screen when
		// isFullLog is set.
		if(!isFullLog)
	 	{
			Logrect=new Rect(0,0,sw,sh/15);
			GUI.Box(Logrect,GetLog(),LogStyle);
	 	}
	 	else
	 	{
	 		Logrect=new Rect(0,0,sw,sh/2);
			GUI.Box(Logrect,GetFullLog(),LogStyle);
	 	}

		MapRect=new Rect(w2,h,mapw,mapw);
		GUI.DrawTexture(MapRect, MiniMap, ScaleMode.ScaleToFit, true, 0);
		
		// Each world unit maps to w3 pixels, so the minimap spans 20 units. Dots are w3/2 wide,
		// with a minimum of 1 pixel.
		float w3 = mapw/20;
		
		float w4 = w3/2;
		if(!(1<=w4))
			w4 = 1;
		

		Texture2D texD = null;
		for(int i=0; i<PlayerBattleManager.soldier.Length; i++)
		{
			if(null == PlayerBattleManager.soldier[i])
			{
				continue;
			}
			
			// World x is mirrored from the right screen edge, and z runs down from the map top.
			// With sw 1000, a soldier at x 5, z 3 lands at 950, h+30.
			TipRect = new Rect(sw-w3*PlayerBattleManager.soldier[i].transform.position.x,w3*PlayerBattleManager.soldier[i].transform.position.z+h,w4,w4);
			
			bool isfriend = PlayerBattleManager.soldierdata[i].GetIsFriend();
			
			// The player gets PlayerTip, allies get BlueTip and all others get RedTip.
			if(i == 0)
				texD = PlayerTip;
			else if(isTrue == isfriend)
				texD = BlueTip;
			else if(!isfriend)
				texD = RedTip;
			
			GUI.DrawTexture(TipRect, texD, ScaleMode.ScaleToFit, true, 0);
		}
		
  		
 		if(!isEvent)
 		{
			player.EnableJoyStick();
			
			setrect=new Rect(sw-sh/10, 0 , sh/10 , sh/10);
			setstyle=GUI.skin.GetStyle("stopbtn");
	        setstyle.font=font;
			if(GUI.Button(setrect,"",setstyle))
			{
			    PauseGame();
			}
			
			mainrect1=new Rect(sw/2-sw/8*2, sh-sw/8-sw/100 , sw/8 , sw/8);
			mainrect2=new Rect(sw/2-sw/8/2, sh-sw/8-sw/100 , sw/8 , sw/8);
			mainrect3=new Rect(sw/2+sw/8*0, sh-sw/8-sw/100 , sw/8 , sw/8);
			mainrect4=new Rect(sw/2+sw/8*1, sh-sw/8-sw/100 , sw/8 , sw/8);
	 		// Active buttons appear only while the player is standing still, the stick is
	 		// untouched and the game is not paused. Otherwise disabled styles are drawn, and
	 		// clicking them does nothing.
	 		if(false == player.isMoving && false == player.isStickTouched && false == isPause)
	 		{
	 			mainstyle1=GUI.skin.GetStyle("OrderOnBtn");
	 			mainstyle1.font=font;
	 			mainstyle2=GUI.skin.GetStyle("EnterBtn");
	 			mainstyle2.font=font;
	 			mainstyle3=GUI.skin.GetStyle("ItemBtn");
	 			mainstyle3.font=font;
				if(GUI.Button(mainrect1,"",mainstyle1))
				{
 	    			// Spawns the order effect at the player, then logs the order in Japanese when
 	    			// GetLanguage returns 0 and in English otherwise.
 	    			Instantiate(OrderPrefab, PlayerBattleManager.soldier[0].transform.position, Quaternion.identity);

					if(0 == currentalgo)
					{
						if(0 == playermanager.GetLanguage())
							SetLog("軍団に集結を命じた！");
						else
							SetLog("You ordered your troops to Gather");
							
						// Applies the new behavior to the whole group the player belongs to.
						battle.ChangeGroupAlgo(PlayerBattleManager.soldierdata[0].GetGroupID(), BattleAlgoType.Guard, true);
						currentalgo = 1;
					}
					else if(1 == currentalgo)
					{
						if(0 == playermanager.GetLanguage())
							SetLog("軍団に待機を命じた！");
						else
							SetLog("You ordered your troops to Hold");

						battle.ChangeGroupAlgo(PlayerBattleManager.soldierdata[0].GetGroupID(), BattleAlgoType.Wait, true);
						currentalgo = 2;
					}
					else if(2 == currentalgo)
					{
						if(0 == playermanager.GetLanguage())
							SetLog("軍団に突撃を命じた！");
						else
							SetLog("You ordered your troops to Attack");
						
						battle.ChangeGroupAlgo(PlayerBattleManager.soldierdata[0].GetGroupID(), BattleAlgoType.Attack, true);
						currentalgo = 0;
					}
				}
				
 	    		// The skill button shows the remaining uses and appears only while some are left.
 	    		if(0<playermanager.GetUltNum())
	 			{
		 			mainstyle1=GUI.skin.GetStyle("ulton");
		 			mainstyle1.font=font;
		 			
		 			// Shifts the count text upward by sw/80 pixels inside the button.
		 			float shy = -sw/80;
		 			
		 			Vector2 offset = mainstyle1.contentOffset;
		 			offset.y = shy;
		 			mainstyle1.contentOffset = offset;
		 			
 		 			GameObject subsoldier = null;
 		 			if(GUI.Button(mainrect2,""+playermanager.GetUltNum(),mainstyle1))
 		 			{
 		 				// GetUlt selects which prefab to spawn at the player, and each case
 		 				// consumes one use. A value outside 1 to 8 spawns nothing and keeps the
 		 				// use.
 		 				if(1 == playermanager.GetUlt())
 		 				{
 		 					playermanager.AddUltNum(-1);
 	    					subsoldier = (GameObject)Instantiate(ArrowRain, PlayerBattleManager.soldier[0].transform.position, Quaternion.identity);
 	    					// Parenting to the player makes the effect follow the player.
 	    					subsoldier.transform.parent = PlayerBattleManager.soldier[0].transform;
 		 				}
 		 				else if(2 == playermanager.GetUlt())
 		 				{
 		 					playermanager.AddUltNum(-1);
 	    					subsoldier = (GameObject)Instantiate(ArrowShot, PlayerBattleManager.soldier[0].transform.position, Quaternion.identity);
 	    					subsoldier.transform.parent = PlayerBattleManager.soldier[0].transform;
 		 				}
			 			else if(3 == playermanager.GetUlt())
			 			{
			 				playermanager.AddUltNum(-1);
	    					subsoldier = (GameObject)Instantiate(ChargeShot, PlayerBattleManager.soldier[0].transform.position, Quaternion.identity);
	    					subsoldier.transform.parent = PlayerBattleManager.soldier[0].transform;
			 			}
			 			else if(4 == playermanager.GetUlt())
			 			{
			 				playermanager.AddUltNum(-1);
			 				subsoldier = (GameObject)Instantiate(Mine, PlayerBattleManager.soldier[0].transform.position, Quaternion.identity);
			 				subsoldier.transform.parent = PlayerBattleManager.soldier[0].transform;
			 			}
			 			else if(5 == playermanager.GetUlt())
			 			{
			 				playermanager.AddUltNum(-1);
			 				subsoldier = (GameObject)Instantiate(Canon, PlayerBattleManager.soldier[0].transform.position, Quaternion.identity);
			 				subsoldier.transform.parent = PlayerBattleManager.soldier[0].transform;
			 			}
			 			else if(6 == playermanager.GetUlt())
			 			{
			 				playermanager.AddUltNum(-1);
			 				subsoldier = (GameObject)Instantiate(HealWind, PlayerBattleManager.soldier[0].transform.position, Quaternion.identity);
			 				subsoldier.transform.parent = PlayerBattleManager.soldier[0].transform;
			 			}
			 			else if(7 == playermanager.GetUlt())
			 			{
			 				playermanager.AddUltNum(-1);
			 				subsoldier = (GameObject)Instantiate(Guard, PlayerBattleManager.soldier[0].transform.position, Quaternion.identity);
			 				subsoldier.transform.parent = PlayerBattleManager.soldier[0].transform;
			 			}
			 			else if(8 == playermanager.GetUlt())
			 			{
			 				playermanager.AddUltNum(-1);
			 				// The turret alone takes the player's rotation and is left unparented,
			 				// so it stays where it was placed.
			 				subsoldier = (GameObject)Instantiate(Turret, PlayerBattleManager.soldier[0].transform.position, PlayerBattleManager.soldier[0].transform.rotation);
			 			}
 		 			}
	 			}
	 			
	 			// Horse switching is offered only when GetProgress returns 1.
	 			if(1 == playermanager.GetProgress())
	 			{
	 				mainstyle4=GUI.skin.GetStyle("HorseOnBtn");
	 				mainstyle4.font=font;
					if(GUI.Button(mainrect4,"",mainstyle4))
					{
 	    				Instantiate(ChangePrefab, PlayerBattleManager.soldier[0].transform.position, Quaternion.identity);
 	    				ChangeMode();
	 				}
	 			}
				else
				{
 	 				mainstyle4=GUI.skin.GetStyle("HorseOffBtn");
	 				mainstyle4.font=font;
					if(GUI.Button(mainrect4,"",mainstyle4))
					{
					}
				}

	 		}
	 		else
	 		{
		 		mainstyle1=GUI.skin.GetStyle("OrderOffBtn");
	 			mainstyle1.font=font;
				if(GUI.Button(mainrect1,"",mainstyle1))
				{
				}
				
 	    		if(0<playermanager.GetUltNum())
	 			{
		 			mainstyle1=GUI.skin.GetStyle("ultoff");
		 			mainstyle1.font=font;
		 			
		 			float shy = -sw/80;
		 			
		 			Vector2 offset = mainstyle1.contentOffset;
		 			offset.y = shy;
		 			mainstyle1.contentOffset = offset;
		 			
		 			if(GUI.Button(mainrect2,""+playermanager.GetUltNum(),mainstyle1))
		 			{
		 			}
	 			}
	 			
	 			mainstyle2=GUI.skin.GetStyle("EnterOffBtn");
	 			mainstyle2.font=font;
				
		 		mainstyle3=GUI.skin.GetStyle("ItemOffBtn");
	 			mainstyle3.font=font;
	 			
	 			mainstyle4=GUI.skin.GetStyle("HorseOffBtn");
	 			mainstyle4.font=font;
				if(GUI.Button(mainrect4,"",mainstyle4))
				{
				}
   			}
 		}
 		else
 		{
 			// In event mode the joystick is off, and the background follows
 			// ShowBackGround/HideBackGround.
 			player.DisableJoyStick();
 			if(isTrue == isBGVisible)
 				BackGround.enabled = true;
 			else
 				BackGround.enabled = false;
 			
 			for(int i = 0; i < selectnum; i++ )
			{
		        InfoStyle=GUI.skin.GetStyle("Button");
		        InfoStyle.font=font;
				// Choices are stacked sh/2/selectnum apart, starting one step down; with sh 600
				// and two choices they sit at y 150 and 300. Clicking a choice passes its index to
				// RunEvent.
				selectrect=new Rect(sw/2-(sw/1.2f)/2, sh/2/(selectnum)+sh/2/(selectnum)*i, sw/1.2f, sh/10);
				if(GUI.Button(selectrect, GetSelectStr(i),InfoStyle))
				{
					@event.RunEvent(i);
				}
			}
			
			// tw is a margin equal to one eighth of the text panel's height, which is sh/32.
			int tw = (int)(sh/4/8);
			
			if(isTrue == isTextVisible)
			{
				textrect=new Rect(0, sh/4*3, sw , sh/4);
				GUI.Box(textrect, "");
				
		        NextStyle=GUI.skin.GetStyle("Label");
		        NextStyle.font=font;
				textrect=new Rect(tw, sh/4*3+tw, sw-tw, sh/4-tw);
				GUI.Label(textrect, (textStr));

			}
			
			if(isTrue == isTalkVisible)
			{
		        TalkStyle=GUI.skin.GetStyle("TalkText");
		        TalkStyle.font=font;
				// The talk box starts sh/4+tw from the left, leaving room for the face square
				// drawn next.
				talkrect=new Rect(sh/4+tw, sh/4*3+tw, sw-sh/4-tw, sh/4-tw);
				GUI.Box(talkrect, (talkStr), TalkStyle );
			}
			

			if(isTrue == isFGVisible)
			{
				facerect=new Rect(tw/2, sh/4*3+tw/2, sh/4-(tw/2)*2 , sh/4-(tw/2)*2);
				GUI.DrawTexture(facerect, FG[FaceID], ScaleMode.ScaleToFit, true, 0);
			}			   
			
			
	        InfoStyle=GUI.skin.GetStyle("InfoStyle");
	        InfoStyle.font=font;
			// The info text box covers the whole screen.
			InfoRect=new Rect(0,0,sw,sh);
			GUI.Box(InfoRect, InfoStr, InfoStyle);
			
			// The next button appears only when no choices are shown, and it advances the event as
			// choice 0.
			if(0 == selectnum && isTrue == isNextVisible)
			{
			    NextStyle=GUI.skin.GetStyle("NextBtn");
			    NextStyle.font=font;
				nextrect=new Rect(sw-sh/6, sh/4*3-sh/6 , sh/6 , sh/6);
				if(GUI.Button(nextrect, "", NextStyle))
				{
					@event.RunEvent(0);
				}
			}
			
 			if(isTrue == isEditTextVisible)
 			{
 				edittextstyle=GUI.skin.GetStyle("textfield");
 				edittextstyle.font = font;
				edittextrect=new Rect(sw/2-(sw/4), sh/3, sw/2, sh/10);
				// Input is limited to 10 characters.
				EditedText = GUI.TextField(edittextrect, EditedText, 10, edittextstyle);
			}
				
		}
 		
 	
 		
	}
	
	
	/// <summary>
	/// While the map is shown, each active touch pans MapX/MapY by its delta. X is kept within
	/// ±sw/4, and Y between sh-sw-sw/4 and sw/4.
	/// </summary>
	public virtual void FixedUpdate()
	{
	    bool isTrue = true;
	    if(isTrue == isMap)
		{
	        foreach (Touch touch in Input.touches)
	         if(TouchPhase.Ended != touch.phase && TouchPhase.Canceled != touch.phase)
	         {
	         	     	
	         	MapX = (int)(MapX + touch.deltaPosition.x);
	         	MapX = (int)Mathf.Clamp(MapX, -sw+sw-sw/2/2, 0+sw/2/2 );
	         	MapY = (int)(MapY - touch.deltaPosition.y);
	         	MapY = (int)Mathf.Clamp(MapY, -sw+sh-sw/2/2, 0+sw/2/2 );
	         }
		}
	}
	
	/// <summary>
	/// Toggles pause through the time scale. At 0 it resumes at 1 and hides the background;
	/// otherwise it stops time and shows background image 3 fitted to the screen.
	/// </summary>
	public virtual void PauseGame()
	{
		if(0 == Time.timeScale)
		{
		    isPause = false;
			Time.timeScale = 1;
			BackGround.enabled = false;
		}
		else
		{
		    isPause = true;
			Time.timeScale = 0;
			ShowBackGround(3);
			BackGround.enabled = true;
		}
	}
	
	
	/// <summary>
	/// These camera methods only assign targets on the cached CameraControll.
	/// </summary>
	public virtual void SetCameraLook(Transform trans)
	{
		cam.LookTarget = trans;
	}
	
	public virtual void SetCameraPos(Transform trans)
	{
		cam.PosTarget = trans;
	}
	
	public virtual void ResetCameraLook()
	{
		cam.LookTarget = cam.DefaultLook;
	}
	
	public virtual void ResetCameraPos()
	{
		cam.PosTarget = cam.DefaultPos;
	}
	
	public virtual void ResetCamera()
	{
		cam.LookTarget = cam.DefaultLook;
		cam.PosTarget = cam.DefaultPos;
	}
	
	/// <summary>
	/// Sends fadeOut to the main camera by SendMessage; FadeIn does the same with fadeIn.
	/// </summary>
	public virtual void FadeOut()
	{
		Camera.mainCamera.SendMessage("fadeOut");
	}

	public virtual void FadeIn()
	{
		Camera.mainCamera.SendMessage("fadeIn");
	}
	
	public virtual void ShowEditText(string str)
	{
		EditedText = str;
		isEditTextVisible = true;
	}
	
	public virtual void HideEditText()
	{
		isEditTextVisible = false;
	}
	
	public virtual string GetEditedText()
	{
		return EditedText;
	}
	
	public virtual void ShowMap()
	{
		isMap = true;
	}
	
	public virtual void HideMap()
	{
		isMap = false;
	}
	
	/// <summary>
	/// Each overload sets selectnum to its argument count and stores the strings in slots starting
	/// from 0.
	/// </summary>
	public virtual void ShowSelection(String sel1)
	{
		selectnum = 1;
		SetSelectStr(0, sel1);
	}
	
	public virtual void ShowSelection(String sel1, String sel2)
	{
		selectnum = 2;
		SetSelectStr(0, sel1);
		SetSelectStr(1, sel2);
	}
	
	public virtual void ShowSelection(String sel1, String sel2, String sel3)
	{
		selectnum = 3;
		SetSelectStr(0, sel1);
		SetSelectStr(1, sel2);
		SetSelectStr(2, sel3);
	}
	
	public virtual void ShowSelection(String sel1, String sel2, String sel3, String sel4)
	{
		selectnum = 4;
		SetSelectStr(0, sel1);
		SetSelectStr(1, sel2);
		SetSelectStr(2, sel3);
		SetSelectStr(3, sel4);
	}
	
	public virtual void HideSelection()
	{
		selectnum = 0;
	}
	
	/// <summary>
	/// Maps ids 0 to 4 onto the select fields; any other id returns null.
	/// </summary>
	public virtual string GetSelectStr(int id)
	{
		String ret = null;
		
		if(0 == id)
			ret = selectStr0;
		else if(1 == id)
			ret = selectStr1;
		else if(2 == id)
			ret = selectStr2;
		else if(3 == id)
			ret = selectStr3;
		else if(4 == id)
			ret = selectStr4;
			
			
		return ret;
	}
	
	/// <summary>
	/// Ids outside 0 to 4 are ignored.
	/// </summary>
	public virtual void SetSelectStr(int id, string str)
	{
		if(0 == id)
			selectStr0 = str;
		else if(1 == id)
			selectStr1 = str;
		else if(2 == id)
			selectStr2 = str;
		else if(3 == id)
			selectStr3 = str;
		else if(4 == id)
			selectStr4 = str;
	}
	
	public virtual void ShowInfo(string str)
	{
		InfoStr = str;
	}
	
	public virtual void HideInfo()
	{
		InfoStr=string.Empty;
	}
	
	/// <summary>
	/// Pushes str as the newest entry, and the oldest entry (LogStr9) is dropped.
	/// </summary>
	public virtual void SetLog(string str)
	{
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
	
	public virtual string GetLog()
	{
		return LogStr;
	}
	
	public virtual string GetFullLog()
	{
		string str = null;
		
		// Joins the entries newest first, one per line. Slots that were never set still add blank
		// lines.
		str = LogStr + "\n" + LogStr1 + "\n" + LogStr2 + "\n" + LogStr3 + "\n" + LogStr4 + "\n" + LogStr5 + "\n" + LogStr6 + "\n" + LogStr7 + "\n" + LogStr8 + "\n" + LogStr9;
			
			
		return str;
	}
	
	/// <summary>
	/// Plain narration: hides the face and clears the talk text.
	/// </summary>
	public virtual void ShowText(string str)
	{
		HideFace();
		talkStr = string.Empty;
		textStr = str;
		isTextVisible = true;
	}
	
	public virtual void HideText()
	{
		isTextVisible = false;
	}
	
	public virtual void ShowTalk(int id, string str)
	{
		ShowFace(id);
		textStr = string.Empty;
		// Prefixes the text with a line holding empty name brackets.
		talkStr = ("【】" + "\n" + str);
		isTalkVisible = true;
		isTextVisible = true;
	}
	
	public virtual void ShowTalkWithName(int id, string name, String str)
	{
		ShowFace(id);
		textStr = string.Empty;
		// An empty name shows the text alone, without the bracket line.
		if(name == string.Empty)
			talkStr = (str);
		else
			talkStr = ("【" + name + "】" + "\n" + str);
		isTalkVisible = true;
		isTextVisible = true;
	}
	
	public virtual void HideTalk()
	{
		HideFace();
		isTalkVisible = false;
		isTextVisible = false;
	}
	
	public virtual void ShowNext()
	{
		isNextVisible = true;
	}
	
	public virtual void HideNext()
	{
		isNextVisible = false;
	}
	
	/// <summary>
	/// Shows BG[id] and rescales the background so it covers the screen.
	/// </summary>
	public virtual void ShowBackGround(int id)
	{
		isBGVisible = true;
		BackGround.texture = (Texture2D)BG[id];
		ResizeToFullScreen(BackGround, BGWidth, BGHeight);

	}
	
	public virtual void HideBackGround()
	{
		isBGVisible = false;
	}
	
	public virtual void ShowFace(int id)
	{
		FaceID = id;
		isFGVisible = true;
	}
	
	public virtual void HideFace()
	{
		isFGVisible = false;
	}
	
	
	/// <summary>
	/// Scales the source size by the larger of the two screen ratios so the image covers the
	/// screen, then centers it with a negative inset. For example, 800x480 on a 1280x720 screen
	/// gives ratios 1.6 and 1.5, so 1.6 is used, giving 1280x768 at -640,-384.
	/// </summary>
	public virtual void ResizeToFullScreen(GUITexture Target, float srcWidth, float srcHeight)
	{
	    float dyScreenWidth = Screen.width;
	    float dyScreenHeight = Screen.height;
	    
	    Debug.Log("Resize : ScreenWidth="+dyScreenWidth+" ScreenHeight="+dyScreenHeight);
	
	    float dyWidthScale = dyScreenWidth / srcWidth;
	    float dyHeightScale = dyScreenHeight / srcHeight;
	    
	    Debug.Log("Resize : WidthScale=" + dyWidthScale + " HeightScale=" + dyHeightScale);
	
	    // When the width ratio is smaller, the height ratio is the larger one, so it is used.
	    if (dyWidthScale < dyHeightScale)
	    {
	        Rect inset = Target.pixelInset;
	        inset.width = srcWidth * dyHeightScale;
	        inset.height = srcHeight * dyHeightScale;
	        inset.x = -inset.width / 2;
	        inset.y = -inset.height / 2;
	        Target.pixelInset = inset;
	    }
	    else
	    {
	        Rect inset = Target.pixelInset;
	        inset.width = srcWidth * dyWidthScale;
	        inset.height = srcHeight * dyWidthScale;
	        inset.x = -inset.width / 2;
	        inset.y = -inset.height / 2;
	        Target.pixelInset = inset;
	    }
	    
	    Debug.Log("Resize : Width=" + Target.pixelInset.width + " Height=" + Target.pixelInset.height);
	}
	
}
