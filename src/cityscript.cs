/*
 * Runs the city's conversations, shops, promotions and story scenes as numbered step machines, one
 * event at a time. StartEvent records the active event in Current and starts Run at progress 0;
 * each later step re-enters Run with a progress number and the player's menu choice. Each step
 * shows text, menus or panels through CityGUI, changes stats and money through PlayerManager, and
 * reads or writes unit, base and faction records directly in PlayerPrefs keys. Each step then
 * picks the next one with SetProgress and RunEvent, or ends with EndEvent. Each Run call is a new
 * coroutine whose locals start over, so values a later step needs are kept in the Target fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public partial class CityScript : MonoBehaviour {
	
	/// <summary>
	/// Event id chosen by StartEvent. Run compares it with every block's id, so changing it while
	/// an event is still running would send the remaining steps to a different block.
	/// </summary>
	private int Current;
	
	/// <summary>
	/// Scene-wide event controller found on the Managers object. It supplies SetProgress, RunEvent
	/// and EndEvent, the story flags, the city's faction, the talk lines event 17 reads and the
	/// scene objects the outfit step swaps.
	/// </summary>
	private CityManager @event;
	/// <summary>
	/// Draws every text box, menu, info panel, fade and camera move the steps ask for.
	/// </summary>
	private CityGUI gui;
	/// <summary>
	/// Holds the player's stats, rings, fame, quest, objective text, special-attack contracts and
	/// language. Every bilingual branch tests GetLanguage() == 0 for the Japanese strings; any
	/// other value gets the English ones.
	/// </summary>
	private PlayerManager player;
	/// <summary>
	/// Only GetMaxUnit is used from it: the number of unit records the guard's country-info step
	/// loops over.
	/// </summary>
	private UnitDefs unitdefs;
	
	// This city's country
	private int fid;
	
	// Values an event keeps between its steps (prices, quest terms, the outfit chosen)
	private int Target1;
	/// <summary>
	/// Second saved value. In event 2 it holds the outfit index that step 600 hands to SetMidia. In
	/// event 8 it holds the faction a quest targets, chosen from 6, 7 or 8.
	/// </summary>
	private int Target2;
	/// <summary>
	/// Third saved value: how many members of the target faction a tavern quest asks the player to
	/// defeat.
	/// </summary>
	private int Target3;
	/// <summary>
	/// Fourth saved value: the tavern quest reward in rings, derived from Target3 and the target
	/// faction's per-head rate.
	/// </summary>
	private int Target4;
	
	// Chatter lines: the one shown next and how many there are
	private int nowtalk;
	/// <summary>
	/// Event 17 clamps this to at least 1. When CityManager reports no lines, one step still runs,
	/// and a missing line is shown as "!".
	/// </summary>
	private int talklength;
	
	// Inspector: the points the events turn the camera to, and the base the Opening hands the
	// player to
	public Transform[] trans;
	/// <summary>
	/// Event 20 passes this to SetInCity on step 102, just before City_Republic is loaded. The
	/// trans entries used below run from index 0 to 4, and event 18 reads all of them.
	/// </summary>
	public int BaseTarget;
	
	/// <summary>
	/// Looks up the four manager components on the GameObject named Managers and caches this city's
	/// faction. Run uses every one of these references, so an event started before Start has run
	/// would find them unset.
	/// </summary>
	public void Start () {
		@event = (CityManager)GameObject.Find("Managers").GetComponent(typeof(CityManager));
		gui = (CityGUI)GameObject.Find("Managers").GetComponent(typeof(CityGUI));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		unitdefs = (UnitDefs)GameObject.Find("Managers").GetComponent(typeof(UnitDefs));
		// fid drives several steps: the guard's country listing, the faction the player enlists
		// with, the faction check for promotions, the minister's territory return and the
		// officer's expedition keys.
		fid = @event.GetCityFaction();
	}
	
	/// <summary>
	/// Always starts at progress 0 with selection 0; later steps arrive through Run calls made by
	/// CityManager.RunEvent.
	/// </summary>
	public void StartEvent ( int id ) {
		// Current is set before the coroutine starts so that step 0 lands in the right block. The
		// Target fields are not cleared and still hold whatever the previous event left in them.
		Current = id;
		// Step 0 branches never read the selection, so the 0 passed here is only a placeholder.
		StartCoroutine_Auto(Run( 0, 0 ) );
	}
	
	/// <summary>
	/// Handles one step per call. Each block tests Current, then the progress value picks a branch.
	/// A branch that ends without SetProgress leaves the following number as the next step, which
	/// is how the plain numbered dialogue chains advance. SetProgress picks a different branch for
	/// the next step, and SetProgress followed by RunEvent(0) moves on without waiting for the
	/// player. Only the timed branches yield: fades, scene loads, the outfit swap and the ending.
	/// Most blocks close at 1000 with EndEvent.
	/// </summary>
	public IEnumerator Run (int progress, int selection) {
		// Prices and counts for the special-attack shops. They are zeroed on every call, so each
		// purchase is priced and paid in the same step rather than carried over from the quantity
		// prompt.
		int ultnum=0;
		int ultpay=0;

		//戦場に向かう
		if (0 == Current) {
			// Battle prompt. Step 0 shows a fight/don't-fight menu. Step 1 acts on the answer, and
			// step 2 closes after the decline text.
			if (progress==0) {
				gui.ShowBackGround(0);
				gui.ShowSelection("戦う","戦わない");
				gui.ShowText("戦いますか？");
			} else if (1 == progress && selection == 0) {
				// Choosing to fight fades out, waits two seconds and loads the Battle scene.
				// Unlike the Main, Castle and City_Republic loads elsewhere in this method, it
				// does not call InstanceData first.
				gui.FadeOut();
				yield return new WaitForSeconds(2);
				Application.LoadLevel("Battle");
				
			} else if (1 == progress && 1 == selection) {
				// Declining shows a return line. With no SetProgress here the next step is 2,
				// which ends the event.
				gui.ShowText("戻る");
			} else if (2 == progress) {
				@event.EndEvent();
			}
		}
		//都市の情勢
		if (1 == Current) {
			// Status screen. Step 0 fills one info panel with fame, quest text, the special-attack
			// name, the stat grades from the Get...Status methods and Medea's three stats, in the
			// chosen language.
			if (progress == 0) {
				gui.ShowBackGround(0);
				if(player.GetLanguage()==0)//日本語
				gui.ShowInfo("【名声】"+player.GetFame()+"\n"+
				             "【クエスト】"+player.GetQuestInfo()+"\n\n"+
				             "【必殺技】"+player.GetUltName()+"\n\n"+
				             "攻撃力:"+player.GetNormalStatus(player.GetAttack())+
				             "   近接防御:"+player.GetNormalStatus(player.GetNearDefence())+
				             " 遠距離防御:"+player.GetNormalStatus(player.GetFarDefence())+"\n"+
				             "突進力:"+player.GetNormalStatus(player.GetCharge())+
				             "　 　加速力:"+player.GetNormalStatus(player.GetSpeed())+
				             "     持久力:"+player.GetNormalStatus(player.GetTravel())+"\n"+
				             "体力:"+player.GetHPStatus()+
				             "   最大兵数:"+player.GetMaxArmyStatus()+
				             "    　回復力:"+player.GetHealStatus()+"    \n"+
				             "\n〈ミディア〉"+"\n"+
				             "体力:"+player.GetMidiaHPStatus()+
				             "     攻撃力:"+player.GetNormalStatus(player.GetMAttack())+
				             "     防御力:"+player.GetNormalStatus(player.GetMDefence()));
				else
					gui.ShowInfo("【Reputation】"+player.GetFame()+"\n"+
				             "【Quest】"+player.GetQuestInfo()+"\n\n"+
				             "【Special Attack】"+player.GetUltName()+"\n\n"+
				             "Attack:"+player.GetNormalStatus(player.GetAttack())+
				             " Melee Defence:"+player.GetNormalStatus(player.GetNearDefence())+
				             " Range Defence:"+player.GetNormalStatus(player.GetFarDefence())+"\n"+
				             "Charge:"+player.GetNormalStatus(player.GetCharge())+
				             "  Acceleration:"+player.GetNormalStatus(player.GetSpeed())+
				             "     Endurance:"+player.GetNormalStatus(player.GetTravel())+"\n"+
				             "Stamina:"+player.GetHPStatus()+
				             "    Troop Size:"+player.GetMaxArmyStatus()+
				             "  Regeneration:"+player.GetHealStatus()+" \n"+
				             "\n〈Medea〉"+"\n"+
				             "Stamina:"+player.GetMidiaHPStatus()+
				             " Attack:"+player.GetNormalStatus(player.GetMAttack())+
				             " Defence:"+player.GetNormalStatus(player.GetMDefence()));
				

				// The talk text and next-arrow are hidden so only the panel stays on screen.
				gui.HideText();

				gui.HideNext();
				// The next click goes to 1000, which hides the panel before ending the event.
				@event.SetProgress(1000);
			} else if (1000 == progress) {
				gui.HideInfo();
				@event.EndEvent();
			}
		}
		// Departure prompt. Step 0 asks yes/no and step 1 routes the answer: yes to 100, no to
		// 1000.
		if (9 == Current) {
			if (progress == 0) {
				if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("する","しない");					
					gui.ShowText("出発しますか？");
				}
				else{
					gui.ShowSelection("Yes","No");					
					gui.ShowText("Do you want to depart?");
				}
				
			} else if (1 == progress && selection == 0) {
				// SetProgress followed by RunEvent(0) jumps to the chosen branch without an extra
				// click. Every menu router in this method uses this pattern.
				@event.SetProgress(100);
				@event.RunEvent(0);
			} else if (1 == progress && 1 == selection) {
				@event.SetProgress(1000);
				@event.RunEvent(0);
			} else if (100 == progress) {
				// Fades out for two seconds, then InstanceData is called before Main is loaded.
				// The same order (fade, wait, InstanceData, load) is used for the Castle,
				// City_Republic and later Main loads.
				gui.FadeOut();
				yield return new WaitForSeconds(2);
				player.InstanceData();
				Application.LoadLevel("Main");
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}
		//ミディア
		if (2 == Current) {
			//会話分岐
			
			if (progress == 0) {
				// Medea's main menu. Step 1 routes the pick to training (50), outfits (500) or
				// closing (1000).
				if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("ミディアを鍛える",
					                  "着替えさせる",
					                  "やめる");
					gui.ShowTalkWithName(21, "ミディア", "どうかされたのですか？");
				}
				else{//English
					gui.ShowSelection("Strengthen Medea",
					                  "Change Medea's attire",
					                  "Finish");
					gui.ShowTalkWithName(21, "Medea", "What's up?");
				}
				
			} else if (1 == progress && selection == 0) {
				// Training menu entry. Steps 101, 201 and 301 return to 50 after each attempt, so
				// the menu can be used repeatedly until Finish is picked.
				@event.SetProgress(50);
				@event.RunEvent(0);
			}else if (1 == progress && 1 == selection) {
				@event.SetProgress(500);
				@event.RunEvent(0);
			}else if (1 == progress && 2 == selection) {
				@event.SetProgress(1000);
				@event.RunEvent(0);
			} else if (1 == progress && 3 == selection) {
				@event.SetProgress(1000);
				@event.RunEvent(0);
			} else if (900 == progress) {
				gui.FadeOut();
				yield return new WaitForSeconds(2);
				player.InstanceData();
				Application.LoadLevel("Main");
			//ミディアの能力を強化
			} else if (50 == progress) {
				// The training menu shows the current attack, defence and stamina grades. The pick
				// arrives at 51.
				if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("攻撃力 　　　【"+player.GetNormalStatus(player.GetMAttack())+"】",
					                  "防御 　　 　【"+player.GetNormalStatus(player.GetMDefence())+"】",
					                  "体力 　　 　【"+player.GetMidiaHPStatus()+"】",
					                  "やめる");
					gui.ShowTalkWithName(21, "ミディア", "ありがとうございます！\nなにを鍛えていただけるのでしょう？");
				}else{
					gui.ShowSelection("Attack 　　　【"+player.GetNormalStatus(player.GetMAttack())+"】",
					                  "Defence　 　【"+player.GetNormalStatus(player.GetMDefence())+"】",
					                  "Stamina　 　【"+player.GetMidiaHPStatus()+"】",
					                  "Finish");
					gui.ShowTalkWithName(21, "Medea", "Thank you very much!\nWhat will you improve?");
				}
				
			} else if (51 == progress) {
				// Maps the pick to 100 (attack), 200 (defence), 300 (stamina) or 0, which reopens
				// Medea's main menu rather than closing the event.
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					@event.SetProgress(200);
				} else if (2 == selection) {
					@event.SetProgress(300);
				} else if (3 == selection) {
					@event.SetProgress(0);
				}
				@event.RunEvent(0);
				
			} else if (100 == progress) {
				// Attack is capped at 200: any value above 199 gets the refusal and the training
				// menu returns. Otherwise GetNeedMoney for the current level is quoted and the
				// yes/no answer arrives at 101.
				if (player.GetMAttack() > 199) {
					if(player.GetLanguage()==0)	//日本語
					gui.ShowTalkWithName(21, "ミディア", "それはもう強化できません…");
					else
						gui.ShowTalkWithName(21, "Medea", "You can't make me any stronger…");
					@event.SetProgress(50);
				} else {
					if(player.GetLanguage()==0){//日本語					
					gui.ShowSelection("鍛える", "やっぱりやめる");
					gui.ShowTalkWithName(21, "ミディア",
					                     "それには" + player.GetNeedMoney(player.GetMAttack()) + "リング必要です");
					}
					else{
						gui.ShowSelection("Train", "Finish");
						gui.ShowTalkWithName(21, "Medea",
						                     "You need " + player.GetNeedMoney(player.GetMAttack()) + " Rings for that");
					}
				}
			} else if (101 == progress) {
				// Each else pairs with the nearest unmatched if. The first else picks the English
				// line of the refusal reply, and the second belongs to the selection test. A "no"
				// (selection 1) therefore never reaches the money check.
				if(1 == selection)//日本語
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "はい！\nまたの機会にお願いします！");
					else
						gui.ShowTalkWithName(21, "Medea", "Yes!\nNext time, please!");
				else if (player.GetRing() < player.GetNeedMoney(player.GetMAttack()))
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "お金が…少し足りないみたいです");
					else
					gui.ShowTalkWithName(21, "Medea", "I think you don't have enough money…");
				else {
					// The price is recomputed from the unchanged level, so the deduction matches
					// the quote. For example, if GetNeedMoney gave 120 and the player held 300
					// rings, 180 remain and attack rises by one.
					player.AddRing(-player.GetNeedMoney(player.GetMAttack()));
					player.SetMAttack(player.GetMAttack() + 1);
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "ありがとうございます！\n少し強くなった気がします！");
					else
						gui.ShowTalkWithName(21, "Medea", "Thank you very much!\nI feel a lot stronger now!");
				}
				// Every outcome, whether declined, short of money or trained, returns to the
				// training menu.
				@event.SetProgress(50);
			} else if (200 == progress) {
				// Defence uses the same 200 cap and quote as attack, built from the defence level.
				if (player.GetMDefence() > 199) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "それはもう強化できません…");
					else
						gui.ShowTalkWithName(21, "Medea", "You can't make me any stronger…");
					@event.SetProgress(50);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("鍛える", "やっぱりやめる");
						gui.ShowTalkWithName(21, "ミディア",
						                     "それには" + player.GetNeedMoney(player.GetMDefence()) +
						                     "リング必要です");
					}
					else{
						gui.ShowSelection("Train", "Finish");
						gui.ShowTalkWithName(21, "Medea",
						                     "You need " + player.GetNeedMoney(player.GetMDefence()) +
						                     " Rings for that");
					}
				}
			} else if (201 == progress) {
				if(selection==1)
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "はい！\nまたの機会にお願いします！");
					else
						gui.ShowTalkWithName(21, "Medea", "Yes!\nNext time, please!");
				else if (player.GetRing() < player.GetNeedMoney(player.GetMDefence()))
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "お金が…少し足りないみたいです");
					else
						gui.ShowTalkWithName(21, "Medea", "I think you don't have enough money…");
				else {
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "ありがとうございます！\n少し強くなった気がします！");
					else
						gui.ShowTalkWithName(21, "Medea", "Thank you very much!\nI feel a lot stronger now!");
					// In this branch the thank-you line is shown before the deduction. Both happen
					// within the same step, so what the player sees is the same as in the attack
					// branch.
					player.AddRing(-player.GetNeedMoney(player.GetMDefence()));
					player.SetMDefence(player.GetMDefence() + 1);
				}
				@event.SetProgress(50);
			} else if (300 == progress) {
				// Stamina uses GetMHP for both the cap and the price. The training menu displayed
				// GetMidiaHPStatus for the same stat.
				if (player.GetMHP() > 199) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "それはもう強化できません…");
					else
						gui.ShowTalkWithName(21, "Medea", "You can't make me any stronger…");
					@event.SetProgress(50);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("鍛える", "やっぱりやめる");
						gui.ShowTalkWithName(21, "ミディア",
						                     "それには" + player.GetNeedMoney(player.GetMHP()) + "リング必要です");
					}
					else{//English
						gui.ShowSelection("Train", "Finish");
						gui.ShowTalkWithName(21, "Medea",
						                     "You need " + player.GetNeedMoney(player.GetMHP()) + " Rings for that");
					}
				}
			} else if (301 == progress) {
				if(selection==1)
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "はい！\nまたの機会にお願いします！");
					else
						gui.ShowTalkWithName(21, "Medea", "Yes!\nNext time, please!");
				else if (player.GetRing() < player.GetNeedMoney(player.GetMHP()))
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "お金が…少し足りないみたいです");
					else
						gui.ShowTalkWithName(21, "Medea", "I think you don't have enough money…");
				else {
					player.AddRing(-player.GetNeedMoney(player.GetMHP()));
					// SetMHP raises the underlying level by one; the graded value the menus show
					// comes from GetMidiaHPStatus.
					player.SetMHP(player.GetMHP() + 1);
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "ありがとうございます！\n少し強くなった気がします！");
					else
						gui.ShowTalkWithName(21, "Medea", "Thank you very much!\nI feel a lot stronger now!");
				}

				// Returns to the training menu as the other two stats do.
				@event.SetProgress(50);
			//ミディアに服を着せる
			} else if (500 == progress) {
				// Outfit menu. Each label states the fame the outfit needs, and the choice arrives
				// at 501.
				if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("平民服（名声５０）",
					                  "騎士鎧（名声２００）",
					                  "バニーガール（名声５００）",
					                  "やめる");
					gui.ShowTalkWithName(21, "ミディア", "どの服に着替えればいいのでしょう？");
				}
				else{
					gui.ShowSelection("a commoner clothing(50reputation)",
					                  "a knight armor(200reputation)",
					                  "a bunny girl(500reputation)",
					                  "Finish");
					gui.ShowTalkWithName(21, "Medea", "Which clothes shall I wear?");
				}
				
			} else if (501 == progress) {
				// Each outfit stores its fame threshold in Target1 and jumps to its own check
				// step: 50 goes to 510, 200 to 520 and 500 to 530. Choice 3 reopens Medea's main
				// menu.
				if (selection == 0) {
					@event.SetProgress(510);
					Target1 = 50;
				}
				else if (1 == selection) {
					@event.SetProgress(520);
					Target1 = 200;
				}
				else if (2 == selection) {
					@event.SetProgress(530);
					Target1 = 500;
				}
				else if (3 == selection) {
					@event.SetProgress(0);
				}
				@event.RunEvent(0);
			} else if (510 == progress) {
				// Outfit 1 check. If it is already worn, or fame is below Target1, a refusal shows
				// and the outfit menu returns. Otherwise a yes/no confirmation goes to 511. With
				// fame 120, the 50 threshold passes.
				if (player.GetMidia() == 1) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "それは私がいま着ている服です");
					else
						gui.ShowTalkWithName(21, "Medea", "I'm already wearing those clothes!");
					@event.SetProgress(500);
				} else if (player.GetFame() < Target1) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "名声が足りません…");
					else
						gui.ShowTalkWithName(21, "Medea", "You dont have enough reputation…");
					@event.SetProgress(500);
				}else{
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("はい","いいえ");
						gui.ShowTalkWithName(21, "ミディア", "その服装に変更してよろしいですか？");
					}
					else{
						gui.ShowSelection("Yes","No");
						gui.ShowTalkWithName(21, "Medea", "Is this the attire you prefer for me?");
					}

				}
			} else if (511 == progress) {
				// Declining the change returns to the outfit menu.
				if(selection==1){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "わかりました\nまたの機会に…");
					else
						gui.ShowTalkWithName(21, "Medea", "Yes!\nNext time, please!");
					@event.SetProgress(500);
				}else{
					// On yes, Target1 is reused: the fame threshold is replaced by the amount step
					// 600 deducts, here 0. Target2 takes the outfit index that step 600 applies.
					Target1=0;
					Target2=1;
					if(player.GetRing() < Target1){
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(21, "ミディア", "お金が足りないようですよ");
						else//English
							gui.ShowTalkWithName(0, "", "");
						@event.SetProgress(500);
					}else{
						// The change goes ahead at once through step 600.
						@event.SetProgress(600);
						@event.RunEvent(0);
					}
				}
			} else if (520 == progress) {
				// Outfit 2 check, built the same way as the one at 510, against the 200 threshold
				// stored by 501.
				if (player.GetMidia() == 2) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "私がいま着ている服がそれです");
					else
						gui.ShowTalkWithName(21, "Medea", "I'm already wearing those clothes!");
					@event.SetProgress(500);
				} else if (player.GetFame() < Target1) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "名声が足りません…");
					else
						gui.ShowTalkWithName(21, "Medea", "You dont have enough reputation…");
					@event.SetProgress(500);
				}else{
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("はい","いいえ");
						gui.ShowTalkWithName(21, "ミディア", "その服装に変更してよろしいですか？");
					}
					else{
						gui.ShowSelection("Yes","No");
						gui.ShowTalkWithName(21, "Medea", "Is this the attire you prefer for me?");
					}
				}
			} else if (521 == progress) {
				if(selection==1){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "わかりました\nまたの機会に…");
					else
						gui.ShowTalkWithName(21, "Medea", "Yes!\nNext time, please!");
					@event.SetProgress(500);
				}else{
					// Same reuse of Target1 and Target2 as at 511, with outfit index 2.
					Target1=0;
					Target2=2;
					if(player.GetRing() < Target1){
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(21, "ミディア", "お金が足りないようですよ");
						else
							gui.ShowTalkWithName(0, "", "");
						@event.SetProgress(500);
					}else{
						@event.SetProgress(600);
						@event.RunEvent(0);
					}
				}
			} else if (530 == progress) {
				// Outfit 3 check against the 500 threshold. With fame 480 it refuses and the
				// outfit menu returns.
				if (player.GetMidia() == 3) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "私がいま着ている服がそれです");
					else
						gui.ShowTalkWithName(21, "Medea", "I'm already wearing those clothes!");
					@event.SetProgress(500);
				} else if (player.GetFame() < Target1) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "名声が足りません…");
					else
						gui.ShowTalkWithName(21, "Medea", "You dont have enough reputation…");
					@event.SetProgress(500);
				}else{
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("はい","いいえ");
						gui.ShowTalkWithName(21, "ミディア", "その服装に変更してよろしいですか？");
					}
					else{
						gui.ShowSelection("Yes","No");
						gui.ShowTalkWithName(21, "Medea", "Is this the attire you prefer for me?");
					}
				}
			} else if (531 == progress) {
				if(selection==1){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "わかりました\nまたの機会に…");
					else
						gui.ShowTalkWithName(21, "Medea", "Yes!\nNext time, please!");
					@event.SetProgress(500);
				}else{
					// Same reuse as at 511, with outfit index 3.
					Target1=0;
					Target2=3;
					if(player.GetRing() < Target1){
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(21, "ミディア", "お金が足りないようですよ");
						else
							gui.ShowTalkWithName(0, "", "");
						@event.SetProgress(500);
					}else{
						@event.SetProgress(600);
						@event.RunEvent(0);
					}
				}
			} else if (600 == progress) {
				// Deducts Target1 and records Target2 as the current outfit. The next step, 601,
				// rebuilds the model from the value stored here.
				player.AddRing(-Target1);
				player.SetMidia(Target2);
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "それでは、着替えてくるので\n少しだけ待っていてくださいね");
				else
					gui.ShowTalkWithName(21, "Medea", "Okay, I'll go get changed\nGive me a second!");
			} else if (601 == progress) {
				// Movie mode is raised for the swap and lowered at the end. Text and arrow are
				// hidden and the screen fades out for three seconds, so the model change happens
				// off screen.
				@event.isMovie = true;
				gui.HideText();
				gui.HideNext();
				gui.FadeOut();
				yield return new WaitForSeconds(3);
				// Holds the replacement model until the old one is destroyed.
				GameObject tempmidia = null;

				// Picks the prefab matching GetMidia (0 to 3) and places it at the current model's
				// position and rotation. Any other value leaves tempmidia null.
				if(player.GetMidia()==0)
					tempmidia=(GameObject)Instantiate(@event.Midia,
					                @event.Midia_Base.transform.position,
					                @event.Midia_Base.transform.rotation);
				else if(player.GetMidia()==1)
					tempmidia=(GameObject)Instantiate(@event.Midia_Normal,
					                @event.Midia_Base.transform.position,
					                @event.Midia_Base.transform.rotation);
				else if(player.GetMidia()==2)
					tempmidia=(GameObject)Instantiate(@event.Midia_Armor,
					                @event.Midia_Base.transform.position,
					                @event.Midia_Base.transform.rotation);
				else if(player.GetMidia()==3)
					tempmidia=(GameObject)Instantiate(@event.Midia_Bunny,
					                @event.Midia_Base.transform.position,
					                @event.Midia_Base.transform.rotation);
				// The old model is destroyed only after Instantiate has read its transform. The
				// manager's reference then points at the new object, so the next swap replaces
				// this one in turn.
				Destroy(@event.Midia_Base);
				@event.Midia_Base=tempmidia;

				// Fades back in and waits three seconds before Medea speaks, so the new model is
				// visible when her line appears.
				gui.FadeIn();
				yield return new WaitForSeconds(3);
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "着替えてきました！");
				else
					gui.ShowTalkWithName(21, "Medea", "I'm changed!");
				// Movie mode ends and the next-arrow returns, so the player's click reaches 1000
				// and closes the event.
				@event.isMovie = false;
				gui.ShowNext();
				@event.SetProgress(1000);
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}
		//防具屋 4
		if (4 == Current) {
			//会話分岐			
			if (progress == 0) {
				// A one-line shop that closes on the next click.
				gui.ShowTalkWithName(0, "防具屋", "未実装だよ！");
				@event.SetProgress(1000);
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}
		//武具屋 3
		if (3 == Current) {
			//会話分岐
			
			if (progress == 0) {
				// Blacksmith menu with attack, melee-defence and ranged-defence grades. Step 1
				// routes the pick to 100, 200, 300 or 1000.
				if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("攻撃力　　　　　【"+player.GetNormalStatus(player.GetAttack())+"】",
					                  "近接防御　　　　【"+player.GetNormalStatus(player.GetNearDefence())+"】",
					                  "遠距離防御　　　【"+player.GetNormalStatus(player.GetFarDefence())+"】",
					                  "やめる");
					gui.ShowTalkWithName(0, "武具屋", "いらっしゃい\nあんたの武器と防具を強化してやるよ");
				}
				else{
					gui.ShowSelection("Attack 　　　【"+player.GetNormalStatus(player.GetAttack())+"】",
					                  "Melee Defence　 　【"+player.GetNormalStatus(player.GetNearDefence())+"】",
					                  "Range Defence　 　【"+player.GetNormalStatus(player.GetFarDefence())+"】",
					                  "Finish");
					gui.ShowTalkWithName(0, "Blacksmith", "Hey, welcome\nI'll strengthen your armory and weapons");
				}

				
			} else if (1 == progress) {
				// Each stat has its own pair of steps: a cap-and-quote step (100, 200, 300) and a
				// purchase step one higher.
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					@event.SetProgress(200);
				} else if (2 == selection) {
					@event.SetProgress(300);
				} else if (3 == selection) {
					@event.SetProgress(1000);
				}
				@event.RunEvent(0);
			} else if (100 == progress) {
				// Cap at 200: levels above 199 are refused and the blacksmith's menu at 0 returns.
				// Otherwise the GetNeedMoney quote for the current level is shown, and the answer
				// arrives at 101.
				if (player.GetAttack() > 199) {
					if(player.GetLanguage()==0)//日本語						
						gui.ShowTalkWithName(0, "武具屋", "おいおい、それはもう強化できないぜ");
					else
						gui.ShowTalkWithName(0, "Blacksmith", "Hey, I can't strenghen that any more");
					// A refused upgrade sends the player back to the blacksmith's menu.
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語					
						gui.ShowSelection("頼む", "やっぱりやめる");
						gui.ShowTalkWithName(0, "武具屋", "それには" + player.GetNeedMoney(player.GetAttack()) + "リング必要だが、大丈夫かい？");
					}
					else{//English
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Blacksmith", "You need " + player.GetNeedMoney(player.GetAttack()) + " Rings for that");
					}
				}
			} else if (101 == progress) {
				// The else pairing is the same as in Medea's training. The first else is the
				// English half of the decline reply, and the second answers the selection test.
				if(1==selection)
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "武具屋", "金がたまったらまた来てくれ");
				else//English
					gui.ShowTalkWithName(0, "Blacksmith", "Come back when you have more money");
				else if (player.GetRing() < player.GetNeedMoney(player.GetAttack()))
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "武具屋", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Blacksmith", "Hey, you don't have enough money");
				else {
					// The price is recomputed from the same level, deducted, and only then is the
					// level raised. Raising it first would charge the price of the next level.
					player.AddRing(-player.GetNeedMoney(player.GetAttack()));
					player.SetAttack(player.GetAttack() + 1);
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "武具屋", "ほらよ、強化しといたぜ！");
					else
						gui.ShowTalkWithName(0, "Blacksmith", "Alright, it's stronger!");
				}
				// Every outcome goes back to the blacksmith's menu.
				@event.SetProgress(0);
			} else if (200 == progress) {
				// Melee defence uses the same 200 cap and GetNeedMoney quote.
				if (player.GetNearDefence() > 199) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "武具屋", "おいおい、それはもう強化できないぜ");
					else
						gui.ShowTalkWithName(0, "Blacksmith", "Hey, I can't strenghen that any more");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("頼む", "やっぱりやめる");
						gui.ShowTalkWithName(0, "武具屋",
						                     "それには" + player.GetNeedMoney(player.GetNearDefence()) +
						                     "リング必要だが、大丈夫かい？");
					}
					else{
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Blacksmith",
						                     "You need " + player.GetNeedMoney(player.GetNearDefence()) +
						                     " Rings for that");
					}
				}
			} else if (201 == progress) {
				if(1==selection)
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "武具屋", "金がたまったらまた来てくれ");
				else//English
					gui.ShowTalkWithName(0, "Blacksmith", "Come back when you have more money");
				else if (player.GetRing() < player.GetNeedMoney(player.GetNearDefence()))
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "武具屋", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Blacksmith", "Hey, you don't have enough money");
				else {
					// Deduction then increase, as for attack.
					player.AddRing(-player.GetNeedMoney(player.GetNearDefence()));
					player.SetNearDefence(player.GetNearDefence() + 1);
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "武具屋", "ほらよ、強化しといたぜ！");
					else
						gui.ShowTalkWithName(0, "Blacksmith", "Alright, it's stronger!");
				}
				@event.SetProgress(0);
			} else if (300 == progress) {
				// Ranged defence uses the same 200 cap and quote.
				if (player.GetFarDefence() > 199) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "武具屋", "おいおい、それはもう強化できないぜ");
					else
						gui.ShowTalkWithName(0, "Blacksmith", "Hey, I can't strenghen that any more");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("頼む", "やっぱりやめる");
						gui.ShowTalkWithName(0, "武具屋", "それには" + player.GetNeedMoney(player.GetFarDefence()) +
						                     "リング必要だが、大丈夫かい？");
					}
					else{
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Blacksmith", "You need " + player.GetNeedMoney(player.GetFarDefence()) +
						                     " Rings for that");
					}
				}
			} else if (301 == progress) {
				if(1==selection)
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "武具屋", "金がたまったらまた来てくれ");
				else//English
					gui.ShowTalkWithName(0, "Blacksmith", "Come back when you have more money");
				else if (player.GetRing() < player.GetNeedMoney(player.GetFarDefence()))
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "武具屋", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Blacksmith", "Hey, you don't have enough money");
				else {
					// Deduction then increase, as for the other two stats.
					player.AddRing(-player.GetNeedMoney(player.GetFarDefence()));
					player.SetFarDefence(player.GetFarDefence() + 1);
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "武具屋", "ほらよ、強化しといたぜ！");
					else
						gui.ShowTalkWithName(0, "Blacksmith", "Alright, it's stronger!");
				}

				@event.SetProgress(0);
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}

		//馬訓練士５
		if (5 == Current) {
			//会話分岐			
			if (progress == 0) {
				// The trainer serves only when player.GetProgress() returns 1. For any other value
				// he gives the no-horse line and the event closes on the next click.
				if (player.GetProgress()==1) {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("突進力　　　　　　　 【"+player.GetNormalStatus(player.GetCharge())+"】",
					                  "加速力　　　　　　　 【"+player.GetNormalStatus(player.GetSpeed())+"】",
					                  "持久力　　　　　　　 【"+player.GetNormalStatus(player.GetTravel())+"】",
					                  "やめる");
						gui.ShowTalkWithName(0, "馬訓練士", "いらっしゃい\nあんたの馬を訓練してやるよ");
					}
					else{//English
						gui.ShowSelection("Charge 　　　　　　【"+player.GetNormalStatus(player.GetCharge())+"】",
						                  "Acceleration　　　　 【"+player.GetNormalStatus(player.GetSpeed())+"】",
						                  "Endurance　　　　　　　 【"+player.GetNormalStatus(player.GetTravel())+"】",
						                  "Finish");
						gui.ShowTalkWithName(0, "Horse Trainer", "Hey, welcome\nI'll train your horse for you");
					}
					
				} else {
					if(player.GetLanguage()==0)					
						gui.ShowTalkWithName(0, "馬訓練士", "あんたは馬を持ってないな\n騎士になれたらまた来てくれ");
					else//English
						gui.ShowTalkWithName(0, "Horse Trainer", "You don't seem to own a horse\nCome back when you're a knight");
					@event.SetProgress(1000);
				}
			} else if (1 == progress) {
				// Routes charge, acceleration and endurance to 100, 200 and 300, and Finish to
				// 1000.
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					@event.SetProgress(200);
				} else if (2 == selection) {
					@event.SetProgress(300);
				} else if (3 == selection) {
					@event.SetProgress(1000);
				}
				@event.RunEvent(0);
			} else if (100 == progress) {
				// Horse stats cap at 100 (refused above 99), half the cap used for weapons,
				// armour, stamina and Medea.
				if (player.GetCharge() > 99) {
					if(player.GetLanguage()==0)	//日本語				
						gui.ShowTalkWithName(0, "馬訓練士", "おいおい、それはもう強化できないぜ");
					else//English
						gui.ShowTalkWithName(0, "Horse Trainer", "Hey, I can't strenghen that any more");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語					
						gui.ShowSelection("頼む", "やっぱりやめる");
						gui.ShowTalkWithName(0, "馬訓練士", "それには" + player.GetNeedMoney(player.GetCharge()) + "リング必要だが、大丈夫かい？");
					}
					else{//English
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Horse Trainer", "You need " + player.GetNeedMoney(player.GetCharge()) + " Rings for that");
					}
				}
			} else if (101 == progress) {
				if(1==selection)
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "馬訓練士", "金がたまったらまた来てくれ");
				else//English
					gui.ShowTalkWithName(0, "Horse Trainer", "Come back when you have more money");
				else if (player.GetRing() < player.GetNeedMoney(player.GetCharge()))
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "馬訓練士", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Horse Trainer", "Hey, you don't have enough money");
				else {
					// Deduction before increase, so GetNeedMoney prices the level the player is
					// leaving.
					player.AddRing(-player.GetNeedMoney(player.GetCharge()));
					player.SetCharge(player.GetCharge() + 1);
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "馬訓練士", "ほらよ、強化しといたぜ！");
					else
						gui.ShowTalkWithName(0, "Horse Trainer", "Alright, it's stronger!");
				}
				@event.SetProgress(0);
			} else if (200 == progress) {
				// Acceleration has the same 100 cap.
				if (player.GetSpeed() > 99) {
					if(player.GetLanguage()==0)//日本語					
						gui.ShowTalkWithName(0, "馬訓練士", "おいおい、それはもう強化できないぜ");
					else
						gui.ShowTalkWithName(0, "Horse Trainer", "Hey, I can't strenghen that any more");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語					
						gui.ShowSelection("頼む", "やっぱりやめる");
						gui.ShowTalkWithName(0, "馬訓練士", "それには" + player.GetNeedMoney(player.GetSpeed()) + "リング必要だが、大丈夫かい？");
					}
					else{
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Horse Trainer", "You need " + player.GetNeedMoney(player.GetSpeed()) + " Rings for that");
					}
				}
			} else if (201 == progress) {
				if(1==selection)
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "馬訓練士", "金がたまったらまた来てくれ");
				else//English
					gui.ShowTalkWithName(0, "Horse Trainer", "Come back when you have more money");
				else if (player.GetRing() < player.GetNeedMoney(player.GetSpeed()))
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "馬訓練士", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Horse Trainer", "Hey, you don't have enough money");
				else {
					// Same deduction-then-increase order for acceleration.
					player.AddRing(-player.GetNeedMoney(player.GetSpeed()));
					player.SetSpeed(player.GetSpeed() + 1);
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "馬訓練士", "ほらよ、強化しといたぜ！");
					else
						gui.ShowTalkWithName(0, "Horse Trainer", "Alright, it's stronger!");
				}
				@event.SetProgress(0);
			} else if (300 == progress) {
				// Endurance has the same 100 cap.
				if (player.GetTravel() > 99) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "馬訓練士", "おいおい、それはもう強化できないぜ");
					else
						gui.ShowTalkWithName(0, "Horse Trainer", "Hey, I can't strenghen that any more");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("頼む", "やっぱりやめる");
						gui.ShowTalkWithName(0, "馬訓練士", "それには" + player.GetNeedMoney(player.GetTravel()) + "リング必要だが、大丈夫かい？");
					}
					else{//English
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Horse Trainer", "You need " + player.GetNeedMoney(player.GetTravel()) + " Rings for that");
					}
				}
			} else if (301 == progress) {
				if(1==selection)
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "馬訓練士", "金がたまったらまた来てくれ");
				else//English
					gui.ShowTalkWithName(0, "Horse Trainer", "Come back when you have more money");
				else if (player.GetRing() < player.GetNeedMoney(player.GetTravel()))
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "馬訓練士", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Horse Trainer", "Hey, you don't have enough money");
				else {
					// Same order for endurance.
					player.AddRing(-player.GetNeedMoney(player.GetTravel()));
					player.SetTravel(player.GetTravel() + 1);
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "馬訓練士", "ほらよ、強化しといたぜ！");
					else
						gui.ShowTalkWithName(0, "Horse Trainer", "Alright, it's stronger!");
				}
				@event.SetProgress(0);
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}
		
		//士気兵補充 6
		if (6 == Current) {
			//会話分岐			
			if (progress == 0) {
				// Drill officer menu: stamina, troop size and regeneration, routed at step 1 like
				// the other shops.
				if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("体力　　　　　　　　【"+player.GetHPStatus()+"】",
					                  "最大兵数　　　　　【"+player.GetMaxArmyStatus()+"】",
					                  "回復　　　　　　　【"+player.GetHealStatus()+"】",
					                  "やめる");
					gui.ShowTalkWithName(0, "練兵官", "戦いには準備が必要だ\nなにを学びたいんだ？");
				}
				else{
					gui.ShowSelection("Stamina　　　　　　　　【"+player.GetHPStatus()+"】",
					                  "TroopSize　　　　　　【"+player.GetMaxArmyStatus()+"】",
					                  "Regeneration　　　　　【"+player.GetHealStatus()+"】",
					                  "Finish");
					gui.ShowTalkWithName(0, "Drill officer", "You need to be prepared for battle\nWhat do you want to learn?");
				}

			} else if (1 == progress) {
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					@event.SetProgress(200);
				} else if (2 == selection) {
					@event.SetProgress(300);
				} else if (3 == selection) {
					@event.SetProgress(1000);
				}
				@event.RunEvent(0);
			} else if (100 == progress) {
				// Stamina caps at 200 and is priced with GetNeedMoney.
				if (player.GetHP() > 199) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "練兵官", "おいおい、それはもう強化できないぜ");
					else
						gui.ShowTalkWithName(0, "Drill officer", "Hey, I can't strenghen that any more");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語					
						gui.ShowSelection("頼む", "やっぱりやめる");
						gui.ShowTalkWithName(0, "練兵官", "それには" + player.GetNeedMoney(player.GetHP()) + "リング必要だが、大丈夫かい？");
					}
					else{
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Drill officer", "You need " + player.GetNeedMoney(player.GetHP()) + " Rings for that");
					}
				}
			} else if (101 == progress) {
				if(1==selection)
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "練兵官", "金がたまったらまた来てくれ");
				else//English
					gui.ShowTalkWithName(0, "Drill officer", "Come back when you have more money");
				else if (player.GetRing() < player.GetNeedMoney(player.GetHP()))
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "練兵官", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Drill officer", "Hey, you don't have enough money");
				else {
					// Deduction, then the stamina level rises by one.
					player.AddRing(-player.GetNeedMoney(player.GetHP()));
					player.SetHP(player.GetHP() + 1);
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "練兵官", "ほらよ、強化しといたぜ！");
					else
						gui.ShowTalkWithName(0, "Drill officer", "Alright, it's stronger!");
				}
				@event.SetProgress(0);
			} else if (200 == progress) {
				// Troop size caps at 100 and is priced with GetNeedMoney.
				if (player.GetMaxArmy() > 99) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "練兵官", "おいおい、それはもう強化できないぜ");
					else
						gui.ShowTalkWithName(0, "Drill officer", "Hey, I can't strenghen that any more");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("頼む", "やっぱりやめる");
						gui.ShowTalkWithName(0, "練兵官", "それには" + player.GetNeedMoney(player.GetMaxArmy()) + "リング必要だが、大丈夫かい？");
					}
					else{
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Drill officer", "You need " + player.GetNeedMoney(player.GetMaxArmy()) + " Rings for that");
					}
				}
			} else if (201 == progress) {
				if(1==selection)
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "練兵官", "金がたまったらまた来てくれ");
				else//English
					gui.ShowTalkWithName(0, "Drill officer", "Come back when you have more money");
				else if (player.GetRing() < player.GetNeedMoney(player.GetMaxArmy()))
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "練兵官", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Drill officer", "Hey, you don't have enough money");
				else {
					player.AddRing(-player.GetNeedMoney(player.GetMaxArmy()));
					player.SetMaxArmy(player.GetMaxArmy() + 1);
					// After raising MaxArmy, the graded value is also written to unit 0's MaxArmy
					// key. The tavern and the military officer compare the army against that key,
					// so without this write their recruit limit would not rise.
					PlayerPrefs.SetInt("i_unitdata0_MaxArmy",player.GetMaxArmyStatus());
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "練兵官", "ほらよ、強化しといたぜ！");
					else
						gui.ShowTalkWithName(0, "Drill officer", "Alright, it's stronger!");
				}
				@event.SetProgress(0);
			} else if (300 == progress) {
				// Regeneration caps at 10 and does not use GetNeedMoney. The price is the current
				// level times 1000, so level 3 costs 3000 rings and level 9 costs 9000.
				if (player.GetHeal() > 9) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "練兵官", "おいおい、それはもう強化できないぜ");
					else
						gui.ShowTalkWithName(0, "Drill officer", "Hey, I can't strenghen that any more");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("頼む", "やっぱりやめる");
						gui.ShowTalkWithName(0, "練兵官", "それには" + (player.GetHeal() * 1000) + "リング必要だが、大丈夫かい？");
					}
					else{
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Drill officer", "You need " + (player.GetHeal() * 1000) + " Rings for that");
					}
				}
			} else if (301 == progress) {
				// The else pairing is as in the other shops: the first else is English text, the
				// second answers the selection test.
				if(1==selection)
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "練兵官", "金がたまったらまた来てくれ");
				else
						gui.ShowTalkWithName(0, "Drill officer", "Come back when you have more money");
				else if (player.GetRing() < player.GetHeal() * 1000)
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "練兵官", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Drill officer", "Hey, you don't have enough money");
				else {
					// Negating before multiplying gives the same amount, so at level 4 the
					// deduction is 4000.
					player.AddRing(-player.GetHeal() * 1000);
					player.SetHeal(player.GetHeal() + 1);
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "練兵官", "ほらよ、強化しといたぜ！");
					else
						gui.ShowTalkWithName(0, "Drill officer", "Alright, it's stronger!");
				}
				@event.SetProgress(0);
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}
		
		
		//衛兵 7
		if (7 == Current) {
			// When i_StartMain is 0 the guard gives one line and the event closes on the next
			// click. Any other value opens the full guard menu.
			if (progress==0) {
				if(0==PlayerPrefs.GetInt("i_StartMain"))
				{//日本語
				if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "衛兵", "傭兵がなにかご用かな？");
				else
					gui.ShowTalkWithName(0, "Guard", "What do you want, mercenary?");
					@event.SetProgress(1000);
				}else{
				// Clears an info panel left by the country-info step, which returns to this menu.
				gui.HideInfo();
				gui.ShowNext();
				// The third option depends on unit 0's rank: 2 offers enlisting, 3 promotion to
				// lord, 4 becoming ruler, and any other rank offers talking to the guard. Step 300
				// handles all four.
				if(2==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")){
					if(player.GetLanguage()==0)//日本語
					gui.ShowSelection("この国の情勢","城に入る","仕官する","やめる");
					else
				gui.ShowSelection("Country Info","Enter the castle","Enlist","Finish");
				}else if(3==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")){
					if(player.GetLanguage()==0)
					gui.ShowSelection("この国の情勢","城に入る","領主へ昇進する","やめる");
					else
						gui.ShowSelection("Country Info","Enter the castle","Promote to lord","Finish");
				}else if(4==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")){
					//ゲーム終了
					if(player.GetLanguage()==0)
					gui.ShowSelection("この国の情勢","城に入る","支配者となる","やめる");
					else
						gui.ShowSelection("Country Info","Enter the castle","Become a ruler","Finish");
				}else{
					if(player.GetLanguage()==0)//日本語
					gui.ShowSelection("この国の情勢","城に入る","衛兵と話す","やめる");
					else
						gui.ShowSelection("Country Info","Enter the castle","Talk with the Guard","Finish");
				}
				// The welcome line names the city only for city ids 0, 6, 12 and 18. For any other
				// city it stays null, which string concatenation turns into empty text.
				string cityname=null;
				if(player.GetInCity()==0){
					if(player.GetLanguage()==0)
					cityname="城塞都市アヴァロン";
					else
						cityname="The Citadel of Avalon";
				}
				else if(player.GetInCity()==6){
					if(player.GetLanguage()==0)
					cityname="王宮都市ミズガルド";
					else
						cityname="the Royal City of Midgard";
				}
				else if(player.GetInCity()==12){
					if(player.GetLanguage()==0)
					cityname="自由都市スクルド";
					else
						cityname="the Free City of Skuld";
				}
				else if(player.GetInCity()==18){
					if(player.GetLanguage()==0)
                    cityname="神聖都市ミルド";
					else
						cityname="the Holy City of Mild";
				}
				if(player.GetLanguage()==0)//日本語
				gui.ShowTalkWithName(0, "衛兵",cityname+"へようこそ！");
				else
					gui.ShowTalkWithName(0, "Guard","Welcome to "+cityname);
				}
			} else if (progress==1) {
				// Routes to country info (100), castle entry (200), the rank action (300) or
				// closing.
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					@event.SetProgress(200);
				} else if (2 == selection) {
					@event.SetProgress(300);
				} else if (3 == selection) {
					@event.SetProgress(1000);
				}
				@event.RunEvent(0);
			} else if (100 == progress) {
				//在籍武将
				string basestr=null;
				// Lists every base whose owner belongs to this city's faction. The owner's unit
				// index is read from the base record, then that unit's faction key is compared
				// with fid.
				int maxb = PlayerPrefs.GetInt("i_basedata_MaxBase");
				int linecount=0;
				for (int i=0; i < maxb; i++) {
					if(fid==PlayerPrefs.GetInt("i_unitdata"+PlayerPrefs.GetInt("i_basedata"+i+"_BaseOwner")+"_UnitFaction")){
						linecount++;
						basestr=basestr+PlayerPrefs.GetString("i_basedata"+i+"_BaseName")+"\t";
						// A line break is added after every third base name, so six owned bases
						// print as two rows of three.
						if(linecount>2){
							basestr=basestr+"\n";
							linecount=0;
						}
					}					
				}
				// Starts null like basestr. C# concatenation treats null as empty, so a faction
				// with no members or bases produces an empty list rather than an error.
				string unitstr=null;
				int maxu = unitdefs.GetMaxUnit();				
				linecount=0;
				for (int i=0; i < maxu; i++) {
					// A unit is listed when it belongs to this faction and its IsAlive key is
					// non-zero, among the first GetMaxUnit records.
					if(fid==PlayerPrefs.GetInt("i_unitdata"+i+"_UnitFaction") &&
					   PlayerPrefs.GetInt("i_unitdata"+i+"_IsAlive")!=0){
						linecount++;					
						unitstr=unitstr+PlayerPrefs.GetString("i_unitdata"+i+"_UnitName")+"\t";
						// Four names per row here: linecount passes 3 on the fourth name. Seven
						// members print as four, then three.
						if(linecount>3){
							unitstr=unitstr+"\n";
							linecount=0;
						}
					}					
				}
				// Background on, talk box and next-arrow hidden, so the faction panel is the only
				// thing on screen.
				gui.ShowBackGround(0);
				gui.HideTalk();
				gui.HideNext();
				if(player.GetLanguage()==0)//日本語
				gui.ShowInfo("<"+PlayerPrefs.GetString("i_factiondata"+fid+"_FactionName")+">\n"+
				             "【所属武将】\n"+unitstr+"\n"+
				             "【所有拠点】\n"+basestr);
				else
					gui.ShowInfo("<"+PlayerPrefs.GetString("i_factiondata"+fid+"_FactionName")+">\n"+
				             "【Lords】\n"+unitstr+"\n"+
				             "【Castles】\n"+basestr);
				// Returns to the guard menu, and step 0 hides the panel again.
				@event.SetProgress(0);
			} else if (200 == progress) {
				// Entry is allowed only when the current city's base is owned by unit 0, the unit
				// record event 18 writes the player's name into. With no SetProgress on that path,
				// the next step is 201, which loads the Castle scene.
				if(PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_BaseOwner")==0){
					if(player.GetLanguage()==0)//日本語					
						gui.ShowTalkWithName(0, "衛兵", "もちろんです！\nすぐに門を開けましょう");
					else
						gui.ShowTalkWithName(0, "Guard", "Of course!\nI'll open the gates for you");
					
				}
				else {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "衛兵", "城主様以外、城に入れるわけには\n参りません");
					else
						gui.ShowTalkWithName(0, "Guard", "No one except the lord of the castle\ncan enter");
					// Refused entry reopens the guard menu.
					@event.SetProgress(0);
				}
			} else if (201 == progress) {
				// Two-second fade, then InstanceData and the Castle scene load.
				gui.FadeOut();
				yield return new WaitForSeconds(2);
				player.InstanceData();
				Application.LoadLevel("Castle");
			} else if (300 == progress) {
				// Picks the guard's reaction by rank. Ranks 3 and 4 also need unit 0 to belong to
				// this city's faction, while rank 2 may enlist in any country. Matches for ranks 2
				// to 4 continue to 301. Rank 5 of this faction and every other case return to the
				// menu.
				if(2==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank"))
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "衛兵", "騎士に…あなたがですか？");
				else
					gui.ShowTalkWithName(0, "Guard", "A knight…You?");
				else if(3==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank") &&
				   fid==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitFaction"))
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "衛兵", "領主に昇進したいと\nおっしゃるのですな");
				else
						gui.ShowTalkWithName(0, "Guard", "So you want to be promoted\nto a lord, is that correct?");
				//ゲーム終了
				else if(4==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank") &&
				   fid==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitFaction"))
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "衛兵", "支配者になりたいと…！");
				else
						gui.ShowTalkWithName(0, "Guard", "You want to become a ruler…!");
				else if(5==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank") &&
				   fid==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitFaction")){
					// Rank 5 in this faction only gets a loyalty line; no further step is offered.
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "衛兵", "今後も我らは\n絶対の忠誠を誓います");
				else
						gui.ShowTalkWithName(0, "Guard", "We will continue to pledge\nour absolute loyalty");
					@event.SetProgress(0);
				}
				else {
					// Catches a rank-3 or rank-4 unit serving another faction, as well as ranks
					// outside 2 to 5.
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "衛兵", "あなたは他国の\n人間のようですが…");
				else
						gui.ShowTalkWithName(0, "Guard", "You seem like you're from\nanother country…");
					@event.SetProgress(0);
				}
			} else if (301 == progress) {
				// Fame thresholds per rank: 50 to enlist, 200 for lord, 500 for ruler. A rank-3
				// unit with fame 180 fails the 200 test and gets the not-enough line. A passing
				// case shows yes/no, and the answer arrives at 302.
				if (player.GetFame()>=50&&2==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")) {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("仕官する（名声５０）", "やっぱりやめた");
						gui.ShowTalkWithName(0, "衛兵",
						                     "我が" + PlayerPrefs.GetString("i_factiondata"+fid+"_FactionName") + "に\n仕官されるのですね？");
					}
					else{
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Guard",
						                     "You want to enter servive with us here,\nat " + PlayerPrefs.GetString("i_factiondata"+fid+"_FactionName") + "?");
					}
				}
				else if (player.GetFame()>=200&&3==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")) {
					if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("領主となる（名声２００）", "やっぱりやめた");
					gui.ShowTalkWithName(0, "衛兵", "あなたの名声は十分です\n領主となられるのですね？");
					}else{
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Guard", "You have enough Reputations\nAre you sure you want to become a lord?");
					}
				}
				else if (player.GetFame()>=500&&4==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")) {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("支配者となる（名声５００）", "やっぱりやめた");
						gui.ShowTalkWithName(0, "衛兵", "あなたの名声は十分ですが…\n本当に支配者に…？");
					}else{
						gui.ShowSelection("Yes", "No");
						gui.ShowTalkWithName(0, "Guard", "You have enough Reputations, but…\nYou really want to become a ruler…?");
					}
				}
				else {
					// A failed check returns to the guard menu without reaching 302.
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "衛兵", "名声が足りません…");
					else
						gui.ShowTalkWithName(0, "Guard", "You don't have enough Reputations…");
					@event.SetProgress(0);
				}
			} else if (302 == progress) {
				// Yes applies the promotion for the current rank. The branches are else-ifs, so a
				// unit just moved from rank 2 to 3 is not promoted a second time in the same step.
				if (selection==0) {
					if(2==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")){
						// Enlisting drops the active quest, binds unit 0 to this faction, sets
						// rank 3, sets pay to 50 and sets the ReadyForWar progress. It also writes
						// 16 to flag slot 0.
						player.EndQuest();
						PlayerPrefs.SetInt("i_unitdata"+0+"_UnitFaction",fid);
						PlayerPrefs.SetInt("i_unitdata"+0+"_UnitRank",3);
						player.SetPay(50);
						player.SetProgress(ProgressType.ReadyForWar);
						@event.SetFlag(0,16);
					}else if(3==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")){
					// Rank 3 becomes 4, and flag slot 0 gets 22.
					PlayerPrefs.SetInt("i_unitdata"+0+"_UnitRank",4);
						@event.SetFlag(0,22);
					}else if(4==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")){
						// At rank 4 the quest ends, flag slot 0 gets 27 and this faction's
						// Conquest and Defend keys are both set to -1. The military officer treats
						// -1 in Conquest as no expedition.
						player.EndQuest();//ゲーム終了
						@event.SetFlag(0,27);
						PlayerPrefs.SetInt("i_factiondata"+fid+"_Conquest",-1);
						PlayerPrefs.SetInt("i_factiondata"+fid+"_Defend",-1);
					}
					
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "衛兵", "…わかりました\n詳細は従者の方に伝えておきます");
					else
						gui.ShowTalkWithName(0, "Guard", "…I understand\nI'll give the details to the attendant");
					// After a confirmed action the event closes. Declining returns to the guard
					// menu.
					@event.SetProgress(1000);
				} 
				else if (1==selection) {
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "衛兵", "では、またの機会に");
					else
						gui.ShowTalkWithName(0, "Guard", "See you again");
					@event.SetProgress(0);
				}
			} else if (1000 == progress) {
				@event.EndEvent();
			}

		}
		
		//酒場のマスター 8
		if (8 == Current) {
			//会話分岐			
			if (progress == 0) {
				// Tavern menu: recruiting (100) or quests (200). The pick is routed at step 1.
				if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("兵士補充", "クエスト", "やめる");
					gui.ShowTalkWithName(0, "酒場のマスター", "いらっしゃい\nなんの用だい？");
				}
				else{
					gui.ShowSelection("Recruit", "Quest", "Finish");
					gui.ShowTalkWithName(0, "Master of the tavern", "Hey, welcome\nWhat can I do for you?");
				}
			} else if (1 == progress) {
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					@event.SetProgress(200);
				} else if (2 == selection) {
					@event.SetProgress(1000);
				} else if (3 == selection) {
					@event.SetProgress(1000);
				}
				@event.RunEvent(0);
				//兵士補充
			} else if (100 == progress) {
				// Recruiting is refused while unit 0's army is at or above its MaxArmy key, the
				// key the drill officer updates.
				if (PlayerPrefs.GetInt("i_unitdata"+0+"_Army")>=PlayerPrefs.GetInt("i_unitdata"+0+"_MaxArmy")) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "酒場のマスター", "これ以上雇えないぞ\n最大兵数を増やしてからまた来な");
					else
						gui.ShowTalkWithName(0, "Master of the tavern", "You can't employ any more\nRaise your troop size and come back again");
					@event.SetProgress(0);
				} else {
					
					// Bulk prices: 1 soldier for 10 rings, 5 for 40, 10 for 70. The choice arrives
					// at 101.
					if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("１人　　　　　　　　　【１０リング】", "５人　　　　　　　　　【４０リング】", "１０人　　　　　　　【７０リング】", "やめる");
					gui.ShowTalkWithName(0, "酒場のマスター", "まとめて雇うなら安くしとくぜ\n（現在の兵数:"+PlayerPrefs.GetInt("i_unitdata"+0+"_Army")+"）");
					}else{
						gui.ShowSelection("１　　　　　　　　　【１０Ring】", "５　　　　　　　　　【４０Ring】", "１０　　　　　　　【７０Ring】", "Finish");
						gui.ShowTalkWithName(0, "Master of the tavern", "I'll make it cheaper if you employ a bundle\n（Current Army:"+PlayerPrefs.GetInt("i_unitdata"+0+"_Army")+"）");
					}
				}
			} else if (101 == progress) {
				// armynum and armypay stay 0 for the Finish choice, which is handled on its own
				// below.
				int armynum=0;
				int armypay=0;
				if(selection==0){
					armynum=1;
					armypay=10;
				}
				else if(1==selection){
					armynum=5;
					armypay=40;
				}
				else if(2==selection){
					armynum=10;
					armypay=70;
				}
				
				// Finish shows a parting line and reopens the tavern menu.
				if(3==selection){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "酒場のマスター", "金さえ払えばなり手はいくらでもいるぜ");
					else
						gui.ShowTalkWithName(0, "Master of the tavern", "There's always help if you pay for it");
					@event.SetProgress(0);
				}else{
					// An affordable order charges armypay, adds armynum, then clamps the army to
					// MaxArmy. With 95 soldiers and a cap of 100, buying ten stores 100.
					if (player.GetRing()<armypay)
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "酒場のマスター", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Master of the tavern", "Hey, you don't have enough money");
					else{
						player.AddRing(-armypay);
						PlayerPrefs.SetInt("i_unitdata"+0+"_Army",PlayerPrefs.GetInt("i_unitdata"+0+"_Army")+armynum);
						if(PlayerPrefs.GetInt("i_unitdata"+0+"_Army")>PlayerPrefs.GetInt("i_unitdata"+0+"_MaxArmy"))
							PlayerPrefs.SetInt("i_unitdata"+0+"_Army",PlayerPrefs.GetInt("i_unitdata"+0+"_MaxArmy"));
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "酒場のマスター", "ほらよ、連れていきな！（現在の兵数:"+PlayerPrefs.GetInt("i_unitdata"+0+"_Army")+"）");
						else
							gui.ShowTalkWithName(0, "Master of the tavern", "Here, take them with you!");
					}
					// Returns to the quantity step, which re-checks the cap before offering more.
					@event.SetProgress(100);

				}
				//クエスト
			} else if (200 == progress) {
				// Quests are offered only at rank 2. A GetQuest() value other than -1 means one is
				// already active. The first else is bound by braces to the quest test; the last
				// else answers the rank test.
				if(2==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank"))
					if(player.GetQuest()!=-1){//日本語
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "酒場のマスター", "すでにクエストを受けてるじゃないか\nそれを終わらせてからにしてくれ");
						else
							gui.ShowTalkWithName(0, "Master of the tavern", "You're already on a quest\nCome back after you're finished");
						@event.SetProgress(0);
					}else{
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "酒場のマスター", "いくつか傭兵仕事が入ってるぜ");
						else
							gui.ShowTalkWithName(0, "Master of the tavern", "I have a few jobs in for a mercenary");
						// The next click shows an offer built at 210.
						@event.SetProgress(210);
					}
				else{
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "酒場のマスター", "傭兵仕事なら提供できたんだが…\nあんたの身分には似合わないな");
					else
						gui.ShowTalkWithName(0, "Master of the tavern", "I'll have jobs for you if you're a mercenary…\nBut it's all beneath your rank");
					@event.SetProgress(0);
			}

			} else if (210 == progress) {
				//受けられるクエストを提示
				Target1=Random.Range(0,player.MaxQuestForMercenary);

				// Target1 was just drawn with Random.Range. Its integer form excludes the upper
				// bound, so Target1 runs from 0 to MaxQuestForMercenary - 1. Only type 0 fills qs
				// and sqs below.
				string qs=null;
				string sqs=null;
				if(0==Target1){
					int rndnum=1;
					// Fame widens the pool of targets: above 30 there are three factions, above 10
					// two, otherwise one. Random.Range(0, rndnum) then draws 0 to rndnum - 1, so
					// fame 5 always gives the first target.
					if(player.GetFame()>30){
						rndnum=3;
					}else if(player.GetFame()>10){
						rndnum=2;
					}else{
						rndnum=1;
					}
					int tgttypeint=Random.Range(0,rndnum);

					// Each target has its own count range and per-head reward. Faction 6 asks for
					// 15–29 at 20 rings each, 7 for 10–24 at 30, and 8 for 5–19 at 50. Drawing 20
					// for faction 6 makes a 400-ring reward.
					if(tgttypeint==0){
						Target2=6;
						Target3=Random.Range(15,30);
						Target4=Target3*20;
					}else if(tgttypeint==1){
						Target2=7;
						Target3=Random.Range(10,25);
						Target4=Target3*30;
					}else{
						Target2=8;
						Target3=Random.Range(5,20);
						Target4=Target3*50;
					}
					
					if(player.GetLanguage()==0){
						qs="討伐の仕事はどうだ\nあんたの部隊が敵を倒せば報酬が出る";
						// The offer names the faction from its PlayerPrefs record, so event 23's
						// rename of faction 6 appears here in the same language.
						sqs=PlayerPrefs.GetString("i_factiondata"+Target2+"_FactionName")+"を"+Target3+"人討伐（報酬："+Target4+"リング）";
					}else{
						qs="What about subjugation work? They pay\nJust defeat the opponent with your troops";
						sqs="Defeat "+Target3+" "+PlayerPrefs.GetString("i_factiondata"+Target2+"_FactionName")+"（Reward："+Target4+"Ring）";
					}
				}
				// The first option accepts, the second rerolls and the third declines. The answer
				// arrives at 211.
				if(player.GetLanguage()==0){
				gui.ShowSelection(sqs,
				                  "他の仕事",
				                  "やめる");
				gui.ShowTalkWithName(0, "酒場のマスター", qs);
				}else{
					gui.ShowSelection(sqs,
					                  "Change quest",
					                  "Finish");
					gui.ShowTalkWithName(0, "Master of the tavern", qs);
				}
			} else if (211 == progress) {
				//クエスト受注				
				if(selection==0){
					// Arguments go in the order quest type, faction, reward, count, the same order
					// event 23 uses for its fixed first quest. This is why Target4 comes before
					// Target3.
					player.NewQuest(Target1,Target2,Target4,Target3);
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "酒場のマスター", "契約成立だな\n仕事を終えたら報酬はすぐに届ける");
					else
						gui.ShowTalkWithName(0, "Master of the tavern", "Okay, you're hired\nAfter you finished, I'll send you the reward");
					@event.SetProgress(0);
				}
				else if(1==selection){
					// Rerolling runs 210 again at once, so Target1 to Target4 are drawn fresh.
					@event.SetProgress(210);
					@event.RunEvent(0);
				}
				else{//日本語
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "酒場のマスター", "仕事が欲しくなったら、また来な");
					else
						gui.ShowTalkWithName(0, "Master of the tavern", "Come back when you want more work");
					// Declining returns to the tavern menu.
					@event.SetProgress(0);
				}
			} else if (300 == progress) {
				gui.ShowTalkWithName(0, "酒場のマスター", "悪いな。未実装だよ");
				@event.SetProgress(0);
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}

		//傭兵アローレイン 14
		if (14 == Current) {
			//会話分岐			
			if (progress == 0) {
				// At most five contracts are sold. With five or more held, the mercenary refuses
				// and the event closes on the next click.
				if (player.GetUltNum()>=5) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "傭兵", "これ以上は契約してやれないぞ\n数が減ったらまた来るんだな");
					else
						gui.ShowTalkWithName(0, "Mercenary", "I can't give you any more\nCome back when you have less");
					@event.SetProgress(1000);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("アローレイン",
					                  "アローショット",
					                  "説明",
					                  "やめる");
					gui.ShowTalkWithName(0, "傭兵", "どの必殺技が必要なんだ？");
					}
					else{
						gui.ShowSelection("Arrow Rain",
						                  "Arrow Shot",
						                  "Details",
						                  "Finish");
						gui.ShowTalkWithName(0, "Mercenary", "Which Special Attacks do you want?");
					}
				}
			} else if (1 == progress) {
				// Routes the two attacks to 100 and 200, the explanation chain to 300–303, and
				// Finish to 1000.
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					@event.SetProgress(200);
				} else if (2 == selection) {
					@event.SetProgress(300);
				} else if (3 == selection) {
					@event.SetProgress(1000);
				}
				@event.RunEvent(0);
			} else if (100 == progress) {
				// Only one attack type can be held. With contracts remaining and GetUlt naming
				// another type, the purchase is refused. In this shop the first attack is type 1.
				if (player.GetUltNum()>0 && player.GetUlt()!=1) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
					@event.SetProgress(0);
				} else {
					// Quote: 1 for 100 rings or 5 for 400. The answer arrives at 101.
					if(player.GetLanguage()==0){//日本語					
						gui.ShowSelection("１　　　　　　　　　【１００リング】", "５　　　　　　　　　【４００リング】", "やめる");
						gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:"+player.GetUltNum()+"）");
					}
					else{
						gui.ShowSelection("１　　　　　　　　　【１００Ring】", "５　　　　　　　　　【４００Ring】", "Finish");
						gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
				}
			} else if (101 == progress) {
				// Zeroed again here as well as at the top of Run. Both give the same starting
				// values.
				ultnum=0;
				ultpay=0;
				if(selection==0){
					ultnum=1;
					ultpay=100;
				}
				else if(1==selection){
					ultnum=5;
					ultpay=400;
				}

				// Choice 2 is Finish. Choices 0 and 1 were priced just above.
				if(2==selection){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
					else//English
						gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
					@event.SetProgress(0);
				}else{
					

					if (player.GetRing()<ultpay)
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
					else{
						// Payment, count and type are written in the same step, so the type check
						// at 100 sees the new type on the next visit.
						player.AddRing(-ultpay);
						player.AddUltNum(ultnum);
						player.SetUlt(1);
						//契約成立だな
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:"+player.GetUltNum()+"）");
						else
							gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
					// At five or more contracts the shop menu at 0 returns, where the limit then
					// refuses further purchases. Below five the quantity prompt comes back. For
					// example, holding 2 and buying 1 leaves 3, and the prompt reappears.
					if(player.GetUltNum()>=5)
						@event.SetProgress(0);
					else
						@event.SetProgress(100);

				}
			} else if (200 == progress) {
				// The second attack is type 2, priced 200 for one and 800 for five.
				if (player.GetUltNum()>0 && player.GetUlt()!=2) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("１　　　　　　　　　【２００リング】", "５　　　　　　　　　【８００リング】", "やめる");
						gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:"+player.GetUltNum()+"）");
					}
					else{
						gui.ShowSelection("１　　　　　　　　　【２００Ring】", "５　　　　　　　　　【８００Ring】", "Finish");
						gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
				}
			} else if (201 == progress) {
				if(selection==0){
					ultnum=1;
					ultpay=200;
				}
				else if(1==selection){
					ultnum=5;
					ultpay=800;
				}
				if(2==selection){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
					else//English
						gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
					@event.SetProgress(0);
				}else{
					if (player.GetRing()<ultpay)
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
					else{
						// Same payment, count and type update, with type 2.
						player.AddRing(-ultpay);
						player.AddUltNum(ultnum);
						player.SetUlt(2);
						//契約成立だな
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:"+player.GetUltNum()+"）");
						else
							gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
					// The same five-contract rule decides between the shop menu and the quantity
					// prompt.
					if(player.GetUltNum()>=5)
						@event.SetProgress(0);
					else
						@event.SetProgress(200);
				}
			//アローレイン説明
			} else if (300 == progress) {
				//アローレインは○○です
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "【アローレイン】の契約を使えば\nあんたの周りに矢の雨を降らせてやる");
				else
					gui.ShowTalkWithName(0, "Mercenary", "【Arrow Rain】 allows you to\npour arrows around you like rain");
			} else if (301 == progress) {
				//敵に囲まれたときにでも使うといい
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "敵に囲まれたときにでも使うといい");
				else
					gui.ShowTalkWithName(0, "Mercenary", "You can use them when you're surrounded");
			} else if (302 == progress) {
				//アローショットは○○です
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "【アローショット】の契約を使えば\nあんたの向いてる方向に矢を連射してやる");
				else
					gui.ShowTalkWithName(0, "Mercenary", "【Arrow Shot】 allows you to\nrapid-fire arrows in the direction you face");
			} else if (303 == progress) {
				//逃げる敵を追撃したり敵の大軍に向けて乱射したりすればいい
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "逃げる敵を追撃したり\n敵の大軍に向けて乱射したりすればいい");
				else
					gui.ShowTalkWithName(0, "Mercenary", "You can shoot enemies running away\nor shoot at a huge army");
				// The explanation runs 300 to 303 in order, one click each, then returns to the
				// shop menu.
				@event.SetProgress(0);
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}
//傭兵ファイアキャノン 13
		if (13 == Current) {
			//会話分岐			
			if (progress == 0) {
				// Same contract rules as the arrow mercenary: no sale at five or more, and one
				// type at a time.
				if (player.GetUltNum()>=5) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "傭兵", "これ以上は契約してやれないぞ\n数が減ったらまた来るんだな");
					else
						gui.ShowTalkWithName(0, "Mercenary", "I can't give you any more\nCome back when you have less");
					@event.SetProgress(1000);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("バレルマイン",
					                  "ファイアキャノン",
					                  "説明",
					                  "やめる");
					gui.ShowTalkWithName(0, "傭兵", "どの必殺技が必要なんだ？");
					}else{
						gui.ShowSelection("Barrell Mines",
						                  "Fire Cannons",
						                  "Details",
						                  "Finish");
						gui.ShowTalkWithName(0, "Mercenary", "Which Special Attacks do you want?");
					}
				}			
			} else if (1 == progress) {
				// Routing mirrors the arrow shop: 100, 200, explanations at 300, then 1000.
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					@event.SetProgress(200);
				} else if (2 == selection) {
					@event.SetProgress(300);
				} else if (3 == selection) {
					@event.SetProgress(1000);
				}
				@event.RunEvent(0);
			} else if (100 == progress) {
				// The first attack here is type 4, priced 50 for one and 200 for five.
				if (player.GetUltNum()>0 && player.GetUlt()!=4) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語						
						gui.ShowSelection("１　　　　　　　　　【５０リング】", "５　　　　　　　　　【２００リング】", "やめる");
						gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:"+player.GetUltNum()+"）");
					}
					else{
						gui.ShowSelection("１　　　　　　　　　【５０Ring】", "５　　　　　　　　　【２００Ring】", "Finish");						
						gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
				}
			} else if (101 == progress) {
				if(selection==0){
					ultnum=1;
					ultpay=50;
				}
				else if(1==selection){
					ultnum=5;
					ultpay=200;
				}
				if(2==selection){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
					else//English
						gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
					@event.SetProgress(0);
				}else{
					

					if (player.GetRing()<ultpay)
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
					else{
						// Payment, count and type 4 are written together.
						player.AddRing(-ultpay);
						player.AddUltNum(ultnum);
						player.SetUlt(4);
						//契約成立だな
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:"+player.GetUltNum()+"）");
						else
							gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
					// Five or more contracts returns to the shop menu; fewer reopens the quantity
					// prompt.
					if(player.GetUltNum()>=5)
						@event.SetProgress(0);
					else
						@event.SetProgress(100);

				}
			} else if (200 == progress) {
				// The second attack here is type 5, priced 100 for one and 400 for five.
				if (player.GetUltNum()>0 && player.GetUlt()!=5) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("１　　　　　　　　　【１００リング】", "５　　　　　　　　　【４００リング】", "やめる");
						gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:"+player.GetUltNum()+"）");
					}
					else{
						gui.ShowSelection("１　　　　　　　　　【１００Ring】", "５　　　　　　　　　【４００Ring】", "Finish");
						gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
				}
			} else if (201 == progress) {
				if(selection==0){
					ultnum=1;
					ultpay=100;
				}
				else if(1==selection){
					ultnum=5;
					ultpay=400;
				}
				if(2==selection){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
					else//English
						gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
					@event.SetProgress(0);
				}else{
					if (player.GetRing()<ultpay)
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
					else{
						// Payment, count and type 5 are written together.
						player.AddRing(-ultpay);
						player.AddUltNum(ultnum);
						player.SetUlt(5);
						//契約成立だな
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:"+player.GetUltNum()+"）");
						else
							gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
					if(player.GetUltNum()>=5)
						@event.SetProgress(0);
					else
						@event.SetProgress(200);
				}
			//バレルマイン説明
			} else if (300 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "【バレルマイン】の契約を使えば\nあんたの周りに地雷を設置してやる");
				else
					gui.ShowTalkWithName(0, "Mercenary", "【Barrell Mines】 allow you to\ninstall mines around you");
			} else if (301 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "地雷は敵が触れれば爆発する\n敵の通り道に仕掛けてやれ");
				else
					gui.ShowTalkWithName(0, "Mercenary", "These explode when enemies step on it\nYou can use it on their paths");
			} else if (302 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "【ファイアキャノン】の契約を使えば\nあんたの目の前に大砲を撃ち込んでやる");
				else
					gui.ShowTalkWithName(0, "Mercenary", "【Fire Cannons】 allow you to\nshoot cannons right in front of you");
			} else if (303 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "強い敵と戦ってるときに\nぶっぱなしてやれ");
				else
					gui.ShowTalkWithName(0, "Mercenary", "Use them when you're against\na strong enemy");
				// End of the four-step explanation; back to the shop menu.
				@event.SetProgress(0);
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}
//傭兵ファランクス 15
		if (15 == Current) {
			//会話分岐			
			if (progress == 0) {
				// Same five-contract limit as the other mercenaries.
				if (player.GetUltNum()>=5) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "傭兵", "これ以上は契約してやれないぞ\n数が減ったらまた来るんだな");
					else
						gui.ShowTalkWithName(0, "Mercenary", "I can't give you any more\nCome back when you have less");
					@event.SetProgress(1000);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("ファランクス",
						                  "マイティガード",
						                  "説明",
						                  "やめる");
						gui.ShowTalkWithName(0, "傭兵", "どの必殺技が必要なんだ？");
					}else{
						gui.ShowSelection("Phalanx",
						                  "Mighty Guard",
						                  "Details",
						                  "Finish");
						gui.ShowTalkWithName(0, "Mercenary", "Which Special Attacks do you want?");
					}
				}
			} else if (1 == progress) {
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					@event.SetProgress(200);
				} else if (2 == selection) {
					@event.SetProgress(300);
				} else if (3 == selection) {
					@event.SetProgress(1000);
				}
				@event.RunEvent(0);
			} else if (100 == progress) {
				// The first attack here is type 3, priced 50 for one and 200 for five.
				if (player.GetUltNum()>0 && player.GetUlt()!=3) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("１　　　　　　　　　【５０リング】", "５　　　　　　　　　【２００リング】", "やめる");
						gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:"+player.GetUltNum()+"）");
					}
					else{
						gui.ShowSelection("１　　　　　　　　　【５０Ring】", "５　　　　　　　　　【２００Ring】", "Finish");
						gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
				}
			} else if (101 == progress) {
				if(selection==0){
					ultnum=1;
					ultpay=50;
				}
				else if(1==selection){
					ultnum=5;
					ultpay=200;
				}
				if(2==selection){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
					else//English
						gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
					@event.SetProgress(0);
				}else{
					if (player.GetRing()<ultpay)
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
					else{
						// Payment, count and type 3 are written together.
						player.AddRing(-ultpay);
						player.AddUltNum(ultnum);
						player.SetUlt(3);
						//契約成立だな
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:"+player.GetUltNum()+"）");
						else
							gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
					if(player.GetUltNum()>=5)
						@event.SetProgress(0);
					else
						@event.SetProgress(100);
				}
			} else if (200 == progress) {
				// The second attack is type 7, at the same 50 and 200 prices as type 3.
				if (player.GetUltNum()>0 && player.GetUlt()!=7) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("１　　　　　　　　　【５０リング】", "５　　　　　　　　　【２００リング】", "やめる");
						gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:"+player.GetUltNum()+"）");
					}
					else{
						gui.ShowSelection("１　　　　　　　　　【５０Ring】", "５　　　　　　　　　【２００Ring】", "Finish");
						gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
				}
			} else if (201 == progress) {
				if(selection==0){
					ultnum=1;
					ultpay=50;
				}
				else if(1==selection){
					ultnum=5;
					ultpay=200;
				}
				if(2==selection){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
					else//English
						gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
					@event.SetProgress(0);
				}else{
					if (player.GetRing()<ultpay)
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
					else
						gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
					else{
						// Payment, count and type 7 are written together.
						player.AddRing(-ultpay);
						player.AddUltNum(ultnum);
						player.SetUlt(7);
						//契約成立だな
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:"+player.GetUltNum()+"）");
						else
							gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
					if(player.GetUltNum()>=5)
						@event.SetProgress(0);
					else
						@event.SetProgress(200);
				}
			//ファランクス説明
			} else if (300 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "【ファランクス】の契約を使えば\nうちの槍兵隊があんたの敵に突撃する");
				else
					gui.ShowTalkWithName(0, "Mercenary", "【Phalanx】 allows you to\nsend our spearsmen into your enemy");
			} else if (301 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "戦場全体を攻撃できる技だ\n戦場に敵が分散しているときに使え");
				else
					gui.ShowTalkWithName(0, "Mercenary", "You can attack an entire battle field\nUse it when the enemy is disperesed");
			} else if (302 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "【マイティガード】の契約を使えば\nあんたの周りに炎の壁を張ってやる");
				else
					gui.ShowTalkWithName(0, "Mercenary", "【Mighty Guard】 allows you to\ncreate a wall of fire around you");
			} else if (303 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "俺達秘伝の技術だ\nあんたに近づいた敵は丸焼けさ");
				else
					gui.ShowTalkWithName(0, "Mercenary", "It's our secret skill\nEnemies close to you will burn to death");
				// End of the explanation chain; back to the shop menu.
				@event.SetProgress(0);
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}
//傭兵ヒールウィンド16
		if (16 == Current) {
			//会話分岐			
			if (progress == 0) {
				// Same five-contract limit, with this mercenary's own wording.
				if (player.GetUltNum()>=5) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "傭兵", "これ以上は契約できません\n数が減ったらまた来てください");
					else
						gui.ShowTalkWithName(0, "Mercenary", "I can't give you any more\nCome back when you have less");
					@event.SetProgress(1000);
				} else {
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("ヒールウィンド",
					                  "センチネル",
					                  "説明",
					                  "やめる");
					gui.ShowTalkWithName(0, "傭兵", "どの必殺技が必要なのでしょう？");
					}else{
						gui.ShowSelection("Heal Wind",
						                  "Sentinel",
						                  "Details",
						                  "Finish");
						gui.ShowTalkWithName(0, "Mercenary", "Which Special Attacks do you want?");
					}
				}			
			} else if (1 == progress) {
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					@event.SetProgress(200);
				} else if (2 == selection) {
					@event.SetProgress(300);
				} else if (3 == selection) {
					@event.SetProgress(1000);
				}
				@event.RunEvent(0);
			} else if (100 == progress) {
				// The first attack here is type 6, the dearest in the city: 500 for one and 2000
				// for five.
				if (player.GetUltNum()>0 && player.GetUlt()!=6) {
					if(player.GetLanguage()==0){//日本語
						gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできません\nごめんなさいね");
					}else
						gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
					@event.SetProgress(0);
				} else {
					if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("１　　　　　　　　　【５００リング】", "５　　　　　　　　　【２０００リング】", "やめる");
					gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいのです？\n（現在の契約数:"+player.GetUltNum()+"）");
					}else{
						gui.ShowSelection("１　　　　　　　　　【５００Ring】", "５　　　　　　　　　【２０００Ring】", "Finish");
						gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
				}
			} else if (101 == progress) {
				if(selection==0){
					ultnum=1;
					ultpay=500;
				}
				else if(1==selection){
					ultnum=5;
					ultpay=2000;
				}
				if(2==selection){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "傭兵", "お金さえいただければ\nいつでも契約しますわ");
					else//English
						gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
					@event.SetProgress(0);
				}else{
					

					if (player.GetRing()<ultpay)
						if(player.GetLanguage()==0){//日本語
							gui.ShowTalkWithName(0, "傭兵", "お金が足りないようですよ");}
					else
						gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
					else{
						// Payment, count and type 6 are written together.
						player.AddRing(-ultpay);
						player.AddUltNum(ultnum);
						player.SetUlt(6);
						//契約成立だな
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "傭兵", "契約成立ですね\n（現在の契約数:"+player.GetUltNum()+"）");
						else
							gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
					if(player.GetUltNum()>=5)
						@event.SetProgress(0);
					else
						@event.SetProgress(100);

				}
			} else if (200 == progress) {
				// The second attack is type 8, priced 100 for one and 400 for five.
				if (player.GetUltNum()>0 && player.GetUlt()!=8) {
					if(player.GetLanguage()==0){//日本語
						gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできません\nごめんなさいね");}
					else
						gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
					@event.SetProgress(0);
				} else {					
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("１　　　　　　　　　【１００リング】", "５　　　　　　　　　【４００リング】", "やめる");
						gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいのです？\n（現在の契約数:"+player.GetUltNum()+"）");
					}else{
						gui.ShowSelection("１　　　　　　　　　【１００Ring】", "５　　　　　　　　　【４００Ring】", "Finish");
						gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
				}
			} else if (201 == progress) {
				if(selection==0){
					ultnum=1;
					ultpay=100;
				}
				else if(1==selection){
					ultnum=5;
					ultpay=400;
				}
				if(2==selection){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "傭兵", "お金さえいただければ\nいつでも契約しますわ");
					else//English
						gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
					@event.SetProgress(0);
				}else{
					if (player.GetRing()<ultpay)
						if(player.GetLanguage()==0){//日本語						
						gui.ShowTalkWithName(0, "傭兵", "お金が足りないようですよ");}
					else
						gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
					else{
						// Payment, count and type 8 are written together.
						player.AddRing(-ultpay);
						player.AddUltNum(ultnum);
						player.SetUlt(8);
						//契約成立だな
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "傭兵", "契約成立ですね\n（現在の契約数:"+player.GetUltNum()+"）");
						else
							gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:"+player.GetUltNum()+"）");
					}
					if(player.GetUltNum()>=5)
						@event.SetProgress(0);
					else
						@event.SetProgress(200);

				}
			//ヒールウィンド説明
			} else if (300 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "【ヒールウィンド】の契約を使えば\n戦闘中にあなたを治療します");
				else
					gui.ShowTalkWithName(0, "Mercenary", "【Heal Wind】 allow you to\nregenerate quickly during battle");
			} else if (301 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "安くはありませんが強力です\n医術というものは高いのです");
				else
					gui.ShowTalkWithName(0, "Mercenary", "It's not cheap, but it's extremely effective\nThe healing art is very expensive");
			} else if (302 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "【センチネル】の契約を使えば\nあなたのいる場所に砲台を設置します");
				else
					gui.ShowTalkWithName(0, "Mercenary", "【Sentinel】 allow you to\nput a battery where you are");
			} else if (303 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "傭兵", "砲台はしばらくの間、近づいてくる敵を\n自動的に攻撃してくれるはずです");
				else
					gui.ShowTalkWithName(0, "Mercenary", "It will automatically attack\noncoming enemies for a while");
				// End of the explanation chain; back to the shop menu.
				@event.SetProgress(0);
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}
		//大臣10
		if (10 == Current) {
			//会話分岐
			
			if (progress == 0) {
				// In cities 0, 6, 12 and 18 the minister offers only the budget. Elsewhere, rank 5
				// adds granting the castle and every other rank adds giving up the territory.
				if(player.GetInCity()==0 || player.GetInCity()==6 ||
				   player.GetInCity()==12 || player.GetInCity()==18){
					if(player.GetLanguage()==0)//日本語
						gui.ShowSelection("軍事費の調整",
					                  "やめる");
					else
						gui.ShowSelection("Change military budget",
						                  "Finish");
				
				}else if(5==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")){
					//勢力ある場合
					if(player.GetLanguage()==0)
						gui.ShowSelection("軍事費の調整",
						                  "臣下にこの城を与える",
						                  "やめる");
					else
						gui.ShowSelection("Change military budget",
						                  "Grant this castle to a lord",
						                  "Finish");
				}else{
					//勢力ない場合
					if(player.GetLanguage()==0)//日本語
					gui.ShowSelection("軍事費の調整",
					                  "この領地を返上する",
					                  "やめる");
					else
						gui.ShowSelection("Change military budget",
						                  "Vocate this territory",
						                  "Finish");
				}
				// The greeting is the same for every menu variant.
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "大臣", "おかえりなさいませ");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "Welcome back");
			} else if (1 == progress) {
				// Option 0 is always the budget. Option 1 depends on the same city and rank tests
				// as the menu.
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					// In the four listed cities option 1 is Finish, so it closes. At rank 5 it
					// goes to the grant steps (200), and otherwise to the give-up steps (300).
					if(player.GetInCity()==0 || player.GetInCity()==6 ||
				   player.GetInCity()==12 || player.GetInCity()==18){
						@event.SetProgress(1000);
					}else if(5==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")){
						//勢力ある場合
						@event.SetProgress(200);
					}else{
						//勢力ない場合
						@event.SetProgress(300);
					}
				} else if (2 == selection) {
					@event.SetProgress(1000);
				}
				@event.RunEvent(0);
			} else if (100 == progress) {
				if(player.GetLanguage()==0){
					gui.ShowSelection("１０％上げる",
					                  "１０％下げる",
					                  "やめる");
					// The budget is the Tax key of the current city's base, shown as a percentage.
					// The choice arrives at 101.
					gui.ShowTalkWithName(0, "大臣", "軍事費をどういたしましょう？\n（現在の軍事費:"+PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_Tax")+"％）");
				}else{
					gui.ShowSelection("Raise １０％",
					                  "Lower １０％",
					                  "Finish");
					gui.ShowTalkWithName(0, "Cabinet Minister", "Would you like to adjust the military budget?\n（Current budget:"+PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_Tax")+"％）");
				}
			} else if (101 == progress) {
				// The new value is computed before any check. Finish (2) reopens the minister's
				// main menu at once.
				int nowtax=PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_Tax");
				if(selection==0)
					nowtax+=10;
				else if(1==selection)
					nowtax-=10;

				if(2==selection){
					@event.SetProgress(0);
					@event.RunEvent(0);
				}else if(3==selection){
					gui.ShowTalkWithName(0, "大臣", "未実装です");
					@event.SetProgress(100);
				}else{
					// The value must stay within 0 to 100. At 100 a raise would make 110 and is
					// refused; at 0 a cut would make -10 and is refused. The key is written only
					// for values in range.
					if(100<nowtax)
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "大臣", "これ以上軍事費を上げることはできません");
					else
						gui.ShowTalkWithName(0, "Cabinet Minister", "You can't raise the budget any more");
					else if(0>nowtax)
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "大臣", "これ以上軍事費を下げることはできません");
					else
						gui.ShowTalkWithName(0, "Cabinet Minister", "You can't lower the budget any more");
					else{
						PlayerPrefs.SetInt("i_basedata"+player.GetInCity()+"_Tax",nowtax);
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "大臣", "仰せの通りに\n（現在の軍事費:"+PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_Tax")+"％）");
					else
						gui.ShowTalkWithName(0, "Cabinet Minister", "As you wish\n（Current budget:"+PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_Tax")+"％）");
					}
					// Every outcome other than Finish returns to the budget menu.
					@event.SetProgress(100);
				}
			} else if (200 == progress) {
				if(5==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")){
					// Granting needs GetQuest() to be 3, with GetQuestTarget naming the receiving
					// unit. Otherwise the minister asks the player to speak with that vassal first
					// and returns to the menu.
					if(player.GetQuest()==3){
						if(player.GetLanguage()==0){
							gui.ShowSelection("そうだ",
							                  "違う");
							gui.ShowTalkWithName(0, "大臣", "この城を"+PlayerPrefs.GetString("i_unitdata"+player.GetQuestTarget()+"_UnitName")+"に\n与えるのですね？");
						}else{
							gui.ShowSelection("Yes",
							                  "No");
							gui.ShowTalkWithName(0, "Cabinet Minister", "You wish to grant this castle\nto "+PlayerPrefs.GetString("i_unitdata"+player.GetQuestTarget()+"_UnitName")+"？");
						}
					}else{
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "大臣", "まずは城を与えたい臣下と\n話をしてきてください");
						else
							gui.ShowTalkWithName(0, "Cabinet Minister", "Please go speak with the vassal\nyou wish to grant the castle to");
						@event.SetProgress(0);
					}
				}else{
					// Below rank 5 the grant is refused outright.
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "大臣", "領地を分け与えられるのは\n支配者だけです");
					else
						gui.ShowTalkWithName(0, "Cabinet Minister", "The only one that can grant territories\nis the ruler");
					@event.SetProgress(0);
				}
			} else if (201 == progress) {
				if(selection==0){
					// The current city's base passes to the quest target's unit and the quest
					// ends. A second grant therefore needs a new talk with a vassal to set quest 3
					// again.
					PlayerPrefs.SetInt("i_basedata"+player.GetInCity()+"_BaseOwner",player.GetQuestTarget());
					player.EndQuest();
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "大臣", "仰せの通りに");
					else
						gui.ShowTalkWithName(0, "Cabinet Minister", "As you wish");
					@event.SetProgress(0);
				}else{
					@event.SetProgress(0);
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "大臣", "仰せの通りに");
					else
						gui.ShowTalkWithName(0, "Cabinet Minister", "As you wish");
				}
			} else if (300 == progress) {
				//勢力ない場合
				if(player.GetLanguage()==0){//日本語
				// The give-up confirmation; the answer arrives at 301.
				gui.ShowSelection("そうだ",
				                  "違う");
					gui.ShowTalkWithName(0, "大臣", "この領地を返上するのですね？");
				}else{
					gui.ShowSelection("Yes",
					                  "No");
					gui.ShowTalkWithName(0, "Cabinet Minister", "You wish to vacate this territory?");
				}
			} else if (301 == progress) {
				if(selection==0){
					int returntarget;
					// Giving up hands the base to a unit chosen by this city's faction: 1 goes to
					// unit 1, 2 to 6, 3 to 11, and any other to 16.
					if(1==fid){
						returntarget=1;
					}else if(2==fid){
						returntarget=6;
					}else if(3==fid){
						returntarget=11;
					}else{
						returntarget=16;
					}
					PlayerPrefs.SetInt("i_basedata"+player.GetInCity()+"_BaseOwner",returntarget);
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "大臣", "仰せの通りに");
					else
						gui.ShowTalkWithName(0, "Cabinet Minister", "As you wish");
					@event.SetProgress(0);
				}else{
					PlayerPrefs.SetInt("i_basedata"+player.GetInCity()+"_BaseOwner",0);
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "大臣", "仰せの通りに");
					else
						gui.ShowTalkWithName(0, "Cabinet Minister", "As you wish");
					@event.SetProgress(0);
				}
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}
		//武官 11
		if (11 == Current) {
			//会話分岐
			
			if (progress == 0) {
				// A Conquest value of -1 means no expedition, so the second option reads "start".
				// Any other value makes it read "end".
				if(-1!=PlayerPrefs.GetInt("i_factiondata"+fid+"_Conquest")){
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("徴兵",
						                  "遠征を終了",
						                  "やめる");
						gui.ShowTalkWithName(0, "武官", "おかえりなさいませ");
					}else{
						gui.ShowSelection("Recruit",
						                  "End the expedition",
						                  "Finish");
						gui.ShowTalkWithName(0, "Military Officer", "Welcome back");
					}
				}else{
					if(player.GetLanguage()==0){//日本語
						gui.ShowSelection("徴兵",
					                  "遠征を開始",
					                  "やめる");
					gui.ShowTalkWithName(0, "武官", "おかえりなさいませ");
					}else{
						gui.ShowSelection("Recruit",
						                  "Start an expedition",
						                  "Finish");
						gui.ShowTalkWithName(0, "Military Officer", "Welcome back");
					}
				}
				
			} else if (1 == progress) {
				// Option 0 recruits (100) and 1 handles the expedition (200). Anything else
				// closes, which makes Finish and out-of-range picks behave alike.
				if (selection == 0) {
					@event.SetProgress(100);
				} else if (1 == selection) {
					@event.SetProgress(200);
				} else {
					@event.SetProgress(1000);
				}
				@event.RunEvent(0);
			} else if (100 == progress) {
				// Recruiting is refused once the army is at or above MaxArmy. Otherwise both the
				// player's count and the base's own Army pool are shown.
				if (PlayerPrefs.GetInt("i_unitdata"+0+"_Army")>=PlayerPrefs.GetInt("i_unitdata"+0+"_MaxArmy")) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "武官", "これ以上雇うことはできません");
					else
						gui.ShowTalkWithName(0, "Military Officer", "You cannot employ more than this");
					@event.SetProgress(0);
				} else {

					if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("1人",
					                  "５人",
					                  "１０人",
					                  "もう十分だ");
					gui.ShowTalkWithName(0, "武官", "何人を徴兵いたしましょう？\n（現在の兵数:"+PlayerPrefs.GetInt("i_unitdata"+0+"_Army")+"）（雇用可能人数："+PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_Army")+"）");
					}else{
						gui.ShowSelection("1",
						                  "５",
						                  "１０",
						                  "Finish");
						gui.ShowTalkWithName(0, "Military Officer", "How many do you wish to recruit?\n（Current army:"+PlayerPrefs.GetInt("i_unitdata"+0+"_Army")+"）（Available:"+PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_Army")+"）");
					}
				}
			} else if (101 == progress) {
				// recruitnum stays 0 for Finish, which is handled on its own below.
				int recruitnum=0;
				if(selection==0)
					recruitnum=1;
				else if(1==selection)
					recruitnum=5;
				else if(2==selection)
					recruitnum=10;
				
				//やめる
				if(3==selection){
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "武官", "兵が必要になったら教えてください");
					else
						gui.ShowTalkWithName(0, "Military Officer", "Please let me know if you need more soldiers");
					@event.SetProgress(0);
				}else{
					// Refused when the base pool is smaller than the request: with 3 left, asking
					// for 5 fails.
					if (PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_Army")<recruitnum)
						if(player.GetLanguage()==0)//日本語
							gui.ShowTalkWithName(0, "武官", "徴兵できる人数をこえています…");
					else
						gui.ShowTalkWithName(0, "Military Officer", "That is more than you can recruit…");
					else{
						// The pool drops by the full request before unit 0's army is clamped to
						// MaxArmy. With an army of 98, a cap of 100 and ten taken, the pool loses
						// 10 and the army ends at 100.
						PlayerPrefs.SetInt("i_basedata"+player.GetInCity()+"_Army",
						                   PlayerPrefs.GetInt("i_basedata"+player.GetInCity()+"_Army")-recruitnum);
						PlayerPrefs.SetInt("i_unitdata"+0+"_Army",
						                   PlayerPrefs.GetInt("i_unitdata"+0+"_Army")+recruitnum);
						if(PlayerPrefs.GetInt("i_unitdata"+0+"_Army")>PlayerPrefs.GetInt("i_unitdata"+0+"_MaxArmy"))
							PlayerPrefs.SetInt("i_unitdata"+0+"_Army",PlayerPrefs.GetInt("i_unitdata"+0+"_MaxArmy"));
						if(player.GetLanguage()==0)
							gui.ShowTalkWithName(0, "武官", "仰せの通りに\n（現在の兵数:"+PlayerPrefs.GetInt("i_unitdata"+0+"_Army")+"）");
					else
						gui.ShowTalkWithName(0, "Military Officer", "As you wish\n（Current army:"+PlayerPrefs.GetInt("i_unitdata"+0+"_Army")+"）");
					}
					// Returns to the recruit step, which re-checks the cap before offering more.
					@event.SetProgress(100);
				}
			} else if (200 == progress) {
				// Only rank 5 can start or end expeditions. SetProgress is called while the yes/no
				// menu is up, so the answer arrives at 210 for ending or 220 for starting.
				if(5==PlayerPrefs.GetInt("i_unitdata"+0+"_UnitRank")){
					if(-1!=PlayerPrefs.GetInt("i_factiondata"+fid+"_Conquest")){
						
						if(player.GetLanguage()==0){
							gui.ShowSelection("遠征を終了する",
							                  "まだ続ける");
							gui.ShowTalkWithName(0, "武官", "遠征を終了しますか？");
						}else{
							gui.ShowSelection("Yes",
							                  "No");
							gui.ShowTalkWithName(0, "Military Officer", "Do you wish to end the expedition?");
						}
						@event.SetProgress(210);
					}else{
						//開始する
						if(player.GetLanguage()==0){
							gui.ShowSelection("遠征を開始する",
							                  "やめる");
							gui.ShowTalkWithName(0, "武官", "遠征を開始するのですな！");
						}else{
							gui.ShowSelection("Yes",
							                  "No");
							gui.ShowTalkWithName(0, "Military Officer", "You wish to start an expedition!");
						}
						@event.SetProgress(220);
					}
				}else{
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "武官", "遠征を下命できるのは\n支配者だけです");
					else
						gui.ShowTalkWithName(0, "Military Officer", "The only one that can order expeditions\nis the ruler");

					// Lower ranks get the refusal and go back to the officer's menu.
					@event.SetProgress(0);
				}
			} else if (210 == progress) {
				if(selection==0){
					// Ending writes -1 to the faction's Conquest key. Declining leaves it
					// untouched.
					PlayerPrefs.SetInt("i_factiondata"+fid+"_Conquest",-1);
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "武官", "それでは、遠征を\n終わらせておきます");
					else
						gui.ShowTalkWithName(0, "Military Officer", "Yes, I will end\nthe expedition right away");
				}else{
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "武官", "遠征を終了するときは\nまた声をかけてください");
					else
						gui.ShowTalkWithName(0, "Military Officer", "When you wish to end an expedition\nplease let me know");
				}
				// Either answer returns to the officer's menu.
				@event.SetProgress(0);
			} else if (220 == progress) {
				if(selection==0){
					// Starting writes 99. Steps 0 and 200 only test for -1, so any other stored
					// value counts as an expedition under way.
					PlayerPrefs.SetInt("i_factiondata"+fid+"_Conquest",99);
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "武官", "それでは、遠征を\n開始させておきます");
					else
						gui.ShowTalkWithName(0, "Military Officer", "Yes, I will start\nthe expedition right away");
				}else{
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(0, "武官", "遠征を開始するときは\nまた声をかけてください");
					else
						gui.ShowTalkWithName(0, "Military Officer", "When you wish to start an expedition\nplease let me know");
				}
				@event.SetProgress(0);
			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}
		//チュートリアル用会話取得17
		if (17 == Current) {
			//会話分岐			
			if (progress == 0) {
				// Reads the number of lines from CityManager and clamps it to at least 1, so the
				// talk step runs once even for an empty script.
				if(null!=@event.GetTalkStringLength())
					talklength=@event.GetTalkStringLength();
				if(1>talklength)
				   talklength=1;
				// Resets the line cursor and moves on to step 1 without waiting for a click.
				nowtalk=0;
				@event.RunEvent(0);
			}else if (1 == progress) {
				// Shows line nowtalk with the face id and name CityManager supplies. A null line
				// is replaced by "!" with face 0.
				if(null!=@event.GetTalkString(nowtalk))
					gui.ShowTalkWithName(@event.GetFaceID(),
										 @event.GetName(),
										 @event.GetTalkString(nowtalk));
				else
					gui.ShowTalkWithName(0, "!", "!");
				nowtalk++;
				if(nowtalk<talklength)
					@event.SetProgress(1);
				else
					@event.SetProgress(1000);

			} else if (1000 == progress) {
				@event.EndEvent();
			}
		}


		//新ゲームスタート時の会話18
		if (18 == Current) {
			//会話分岐			
			if (progress == 0) {
				// New game setup: unit 0 starts with an army of 1, and movie mode is raised with
				// the camera looking at trans[0] from trans[4].
				PlayerPrefs.SetInt("i_unitdata0_Army",1);
				@event.isMovie = true;
				gui.SetCameraLook(trans[0]);
				gui.SetCameraPos(trans[4]);
				gui.HideText();
				gui.HideNext();
				// InstanceFlag is called once, at the start of the opening, before any SetFlag in
				// this method runs for the new game.
				@event.InstanceFlag();
			}else if (1 == progress) {
				//ナレ①
				if(player.GetLanguage()==0)
				gui.ShowText("西の果てにあるアスガルド大陸…");
				else
					gui.ShowText("The continent of Asgard lies at\nthe far end of the West…");
			}else if (2 == progress) {
				//ナレ②
				if(player.GetLanguage()==0)//日本語
				gui.ShowText("この地を１００年にわたって支配してきた\n連合帝国はすでに崩壊しており…");
				else
					gui.ShowText("The United Empire that dominated\nthe land for a hundred years has fallen…");
			}else if (3 == progress) {
				//ナレ③
				if(player.GetLanguage()==0)//日本語
				gui.ShowText("４つの国家に分裂した大陸は\n迫りくる戦乱の予兆に怯えている…");
				else
					gui.ShowText("The continent, divided into four nations,\nshiver at the sight of oncoming war…");
			}else if (4 == progress) {
				//ナレ④				
				if(player.GetLanguage()==0)//日本語
				gui.ShowText("そしてあなたを乗せた船が、いままさに\nアスガルド大陸に到着しようとしていた…");
				else
					gui.ShowText("And now, the ship that carries you\nis just about to approach Asgard…");
			}else if (5 == progress) {
				//場面変更
				gui.HideText();
			}else if (6 == progress) {
				// Two-second pause after the narration. Then movie mode ends, the camera resets
				// and looks at trans[2], and the next-arrow returns for the sailor's lines.
				yield return new WaitForSeconds(2);
				
				@event.isMovie = false;		
				gui.ResetCameraPos();
				gui.ResetCameraLook();
				gui.SetCameraLook(trans[2]);
				gui.ShowNext();
				if(player.GetLanguage()==0)//日本語
				gui.ShowTalkWithName(0, "船乗り", "あと半日もすれば\n【自由都市スクルド】の港だ");
				else
					gui.ShowTalkWithName(0, "Sailor", "In about half a day, we'll reach the port of\n【the Free City of Skuld】");
				
				
			}else if (7 == progress) {
				//会話①
				if(player.GetLanguage()==0)//日本語
				gui.ShowTalkWithName(0, "船乗り", "今回は海賊にも襲われなかったし\n嵐にも見舞われなかった");
				else
					gui.ShowTalkWithName(0, "Sailor", "This time we didn't come across\nany pirates or a storm");
			}else if (8 == progress) {
				//会話②
				if(player.GetLanguage()==0)//日本語
				gui.ShowTalkWithName(0, "船乗り", "まあ、運がよかったってことだな");
				else
					gui.ShowTalkWithName(0, "Sailor", "I'd say we were lucky");
			}else if (9 == progress) {
				//会話③
				if(player.GetLanguage()==0)
				{
				gui.ShowSelection("名門騎士だった","裕福な商人だった","奴隷だった");
				gui.ShowTalkWithName(0, "船乗り", "ところで、あんた東国の出身だったな\n傭兵になる前はなにをしていたんだ？");
				}else{
					gui.ShowSelection("A prestigious knight",
					                  "A rich merchant",
					                  "A slave");
					gui.ShowTalkWithName(0, "Sailor", "So you're from the East, huh?\nWhat were you before you became a mercenary?");
				}
				
			}else if (10 == progress) {
				// SetName is called and unit 0's UnitName key is set from GetName. This is the
				// unit record the guard, tavern and shops read as the player's own.
				player.SetName(string.Empty);
				//会話④
				PlayerPrefs.SetString("i_unitdata"+0+"_UnitName", player.GetName());
				if(player.GetLanguage()==0)
				gui.ShowTalkWithName(0, "船乗り", "そうか\nま、詳しくは聞かないでおくよ");
				else
					gui.ShowTalkWithName(0, "Sailor", "I see\nWell, I won't pry");
			}else if (11 == progress) {
				//会話⑤
				if(player.GetLanguage()==0)
				gui.ShowTalkWithName(0, "船乗り", "短い間だったが楽しかったぜ");
				else
					gui.ShowTalkWithName(0, "Sailor", "It was brief, but nice knowing you");
				// Jumps to 20, skipping 12 to 19, where the camera turns to trans[1] for the slave
				// girl and the merchant.
				@event.SetProgress(20);
			}else if (20 == progress) {
				//会話６
				gui.SetCameraLook(trans[1]);
				if(player.GetLanguage()==0)//日本語
				gui.ShowTalkWithName(21, "奴隷の娘", "ご、ごめんなさい！　許してください！");
				else
					gui.ShowTalkWithName(21, "Slave", "I, I'm sorry! Please forgive me!");
				
			}else if (21 == progress) {
				//会話７
				if(player.GetLanguage()==0)
				gui.ShowTalkWithName(0, "商人", "うるさい！　言うことをきけ！\n海に沈めてやろうか？");
				else
					gui.ShowTalkWithName(0, "Merchant", "Shut up! Do what I say\nor I'll throw you overboard!");
			}else if (22 == progress) {
				//会話８
				gui.SetCameraLook(trans[2]);
				if(player.GetLanguage()==0)//日本語
				gui.ShowTalkWithName(0, "船乗り", "ん？　ありゃあ奴隷の娘っ子だな\n気立てのいい子なんだが…");
				else
					gui.ShowTalkWithName(0, "Sailor", "Oh, that's some slave girl\nShe's a good natured kid, but…");
			}else if (23 == progress) {
				//会話⑨
				gui.SetCameraLook(trans[1]);
				if(player.GetLanguage()==0)
				gui.ShowTalkWithName(0, "商人", "それとも、盗賊にでも売り飛ばされたいか？\nおまえは黙って働いてればいいんだ！");
				else
					gui.ShowTalkWithName(0, "Merchant", "Or you want me to sell you to the pirates?\nJust shut up and get to work!");
			}else if (24 == progress) {
				//会話１０
				gui.SetCameraLook(trans[2]);
				if(player.GetLanguage()==0)//日本語
				gui.ShowTalkWithName(0, "船乗り", "…主人には恵まれてないみたいだな\n航海の間中、あんな調子さ");
				else
					gui.ShowTalkWithName(0, "Sailor", "…Her master ain't a nice guy\nThey were like this all journey long");
			}else if (25 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0){
					gui.ShowTalkWithName(0, "船乗り", "気になるなら、話をしてみたらどうだ？\nあんたの話ならあの商人も聞くかもな");
					
					// SetToDo stores the objective text in the chosen language. Both language
					// branches set one before the event closes.
					player.SetToDo("奴隷娘たちと会話する");
				}else{
					gui.ShowTalkWithName(0, "Sailor", "If it concerns you, try talking to them\nMaybe that merchant will listen to you");
					player.SetToDo("Talk to the Slave");
				}
				@event.SetProgress(1000);
			}else if (1000 == progress) {			
				// Closing sets unit 0 to rank 2, resets the camera look and writes 1 to flag slot
				// 0. Event 20 tests for exactly that value to start the merchant scene.
				PlayerPrefs.SetInt("i_unitdata"+0+"_UnitRank",2);
				gui.ResetCameraLook();
				@event.SetFlag(0,1);
				@event.EndEvent();
			}
		}

//会話ボタンのチュートリアル19
		if (19 == Current) {
			//会話分岐			
			if (progress == 0) {
				// Tutorial lines use face 25 with no name, over two clicks.
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(25, string.Empty,"会話できる相手に近づくと\n【会話ボタン】が表示されます");
				else
					gui.ShowTalkWithName(25, string.Empty,"If you can converse with a character\nthe 【Talk Button】will appear");
				
			}else if(1==progress) {
				
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(25, string.Empty,"目の前の相手と会話したいときは\n【会話ボタン】を押してください");
				else
					gui.ShowTalkWithName(25, string.Empty,"To talk to a character\npress the 【Talk Button】");
				
				//会話と同時に行われるチュートリアルの許可
				@event.SetFlag(13,1);
				// Closes on the next click after the second tutorial line.
				@event.SetProgress(1000);
			}else if (1000 == progress) {
				@event.EndEvent();
			}
		}

		//契約時の会話20
		if (20 == Current) {
			//会話分岐			
			if (progress == 0) {
				// Flag slot 0 at 1 starts the merchant conversation. Otherwise @event.targetid
				// picks Medea's rest prompt (1 goes to 100) or the merchant's brush-off (2 goes to
				// 200). Other ids leave the step showing nothing.
				if(1==@event.GetFlag(0)){
					gui.SetCameraLook(trans[3]);
					// NotTalkByID and TalkByID switch which scene figures are marked as speaking.
					// In this event id 1 goes with the slave girl's lines and id 2 with the
					// merchant's.
					gui.NotTalkByID(1);
					gui.TalkByID(2);
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(0, "商人", "…傭兵風情がなんの用だ？\n文句でもあるのか？");
					else
						gui.ShowTalkWithName(0, "Merchant", "…What do you want, you lowly mercenary?\nWhat's your problem?");
				}else{
					//ミディアの購入フラグ
					if(1==@event.targetid){
						@event.SetProgress(100);
						@event.RunEvent(0);
					}else if(2==@event.targetid){
						@event.SetProgress(200);
						@event.RunEvent(0);
					}
				}
			}else if (1 == progress) {
				//会話①選択肢
				if(player.GetLanguage()==0){
					gui.ShowSelection("その娘はどうしたんだ？","なぜその娘をいじめる？");
					gui.ShowText("商人はあなたを睨みつけている…");
				}
				else{
					gui.ShowSelection("What do you want with that girl?","Why do you pick on the poor girl?");
					gui.ShowText("The merchant is glaring at you");
				}
				
			}else if (2 == progress) {
				//会話②
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "商人", "あんたになんの関係がある？");
				else
					gui.ShowTalkWithName(0, "Merchant", "It's none of your damn business");
			}else if (3 == progress) {
				//会話③
				// 会話させた場合
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "奴隷の娘", "…");
					else
						gui.ShowTalkWithName(21, "Slave", "…");
				// The camera follows the speaker: trans[1] for the girl, trans[3] for the
				// merchant.
				gui.SetCameraLook(trans[1]);
			}else if (4 == progress) {
				//会話④
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "商人", "まったく…\n奴隷の分際で口答えするとはな");
				else
					gui.ShowTalkWithName(0, "Merchant", "Jeez…\nThe slave talking back to her master…");
				gui.SetCameraLook(trans[3]);
			}else if (5 == progress) {
				//会話⑤
				// 会話させた場合
				gui.SetCameraLook(trans[1]);
				// Marks id 1 as talking for the girl's reply.
				gui.TalkByID(1);
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "奴隷の娘", "で、でも…帳簿を改ざんしろだなんて…\nそんなことしたら、よくないと思うんです");
				else
					gui.ShowTalkWithName(21, "Slave", "B, but…I don't think I can tamper with the\naccounting records, it's not right…");
			}else if (6 == progress) {
				//会話⑥
				gui.SetCameraLook(trans[3]);
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "商人", "…なんだと？");
				else
					gui.ShowTalkWithName(0, "Merchant", "…What did you say?");
			}else if (7 == progress) {
				//会話⑦
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "商人", "どうやら、おまえには自分の立場を\nわからせる必要があるな…");
				else
					gui.ShowTalkWithName(0, "Merchant", "Seems like I need to put you in line\nso you know your place…");
			}else if (8 == progress) {
				//会話⑧
				// 会話させた場合
				gui.SetCameraLook(trans[1]);
				// Clears id 1's talking mark while she pleads.
				gui.NotTalkByID(1);
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "奴隷の娘", "ひっ！　や、やめてください…！");
				else
					gui.ShowTalkWithName(21, "Slave", "P, please! Please don't!");
			}else if (9 == progress) {
				//会話⑨
				// 会話させた場合
				gui.SetCameraLook(trans[3]);
				if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("その娘、いくらなら売る？",
									"おまえの商品には奴隷も入っているか？");
					gui.ShowText("商人が暴力をふるおうとしている…");
				}
				else{
					gui.ShowSelection("How much for the girl?",
									"Are slaves included in your merchandise?");
					gui.ShowText("The merchant is about to hit her…");
				}
			}else if (10 == progress) {
				//会話⑩
				if(player.GetLanguage()==0){//日本語
					gui.ShowTalkWithName(0, "商人", "…ん？　あんた、こいつを買いたいのか？\n物好きなやつだな");
				}
				else{
					gui.ShowTalkWithName(0, "Merchant", "…What? You want to buy her?\nYou're a weird one");
				}
				
			}else if (11 == progress) {
				//会話⑪
				if(player.GetLanguage()==0){//日本語
					gui.ShowTalkWithName(0, "商人", "まあ、タダ同然で手に入れた娘だ\n役にもたたんし１００リングで譲ってやる");
				}
				else{
					gui.ShowTalkWithName(0, "Merchant", "Well, I got her almost for free\nShe's useless so I'll sell her for 100 Rings");
				}
			}else if (12 == progress) {
				//会話⑫
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "商人", "…なんだ、リングを知らないのか？\n金のことだよ！　金！");
				else
					gui.ShowTalkWithName(0, "Merchant", "…You don't know what Rings are?\nIt's money you idiot, money!");
			}else if (13 == progress) {
				//会話⑬
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(26, string.Empty,"所持金（リング）は【リングアイコン】の\n隣に表示されています");
				else
					gui.ShowTalkWithName(26, string.Empty,"The amount of money (Rings) you have\nwill be shown next to the 【Ring Icon】");
			}else if (14 == progress) {
				//会話⑭
				if(player.GetLanguage()==0)//日本語
					gui.ShowText("軍資金がわりに持ってきた宝石を渡した");
				else
					gui.ShowText("You give the jewels from your\ncampaign fund as payment");
				
			}else if (15 == progress) {
				//会話⑯
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "商人", "ふん、これならまあ…\n１００リングにはなるか");
				else
					gui.ShowTalkWithName(0, "Merchant", "Well, I suppose…\nYeah, it's about 100 Rings");
			}else if (16 == progress) {
				//会話⑰
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "商人", "よし、この娘はあんたのものだ\n連れて行くがいい");
				else
					gui.ShowTalkWithName(0, "Merchant", "Right then, she's all yours\nTake her with you");
			}else if (17 == progress) {
				//会話⑱
				gui.TalkByID(1);
				gui.NotTalkByID(2);
				gui.SetCameraLook(trans[1]);
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "奴隷の娘", "…");
				else
					gui.ShowTalkWithName(21, "Slave", "…");
			}else if (18 == progress) {
				//会話⑲
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "奴隷の娘", "あ、あの…ありがとうございました");
				else
					gui.ShowTalkWithName(21, "Slave", "Um…th, thank you");
			}else if (19 == progress) {
				//会話⑳
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "奴隷の娘", "本当に、助けていただけるなんて\n思っていなくて…");
				else
					gui.ShowTalkWithName(21, "Slave", "I really didn't think that\nyou would be saving me... ");
			}else if (20 == progress) {
				//会話㉑
				if(player.GetLanguage()==0){//日本語
					// Both answers lead to step 21, where each gets its own reply. Both also put
					// Medea into the party by setting unit 0's army to 2.
					gui.ShowSelection("そうだ","自由に生きていいんだぞ");					
					gui.ShowTalkWithName(21, "奴隷の娘", "あなたが、私の新しいご主人様…\nということでいいのでしょうか？");
				}
				else{
					gui.ShowSelection("That's right","You can live as a free woman");					
					gui.ShowTalkWithName(21, "Slave", "So I take it that you're going to be\nmy new master…?");
				}
				
			}else if (21 == progress) {
				if (selection == 0){
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "奴隷の娘", "よかった！　嬉しいです！");
					else
						gui.ShowTalkWithName(21, "Slave", "I'm glad! That makes me so happy!");
				}
				else {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "奴隷の娘", "はい！　それでは、私の意思で\n自由に仕えさせていただきますね！");
					else
						gui.ShowTalkWithName(21, "Slave", "Okay! Then I'll serve you\nout of my free will!");
				}
				
				
				//ミディアを配下に入れる
				PlayerPrefs.SetInt("i_unitdata"+0+"_Army",2);
			}else if (22 == progress) {
				//会話㉓
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "私、ミディアといいます\n南の大陸出身です");
				else
					gui.ShowTalkWithName(21, "Medea", "My name is Medea\nI'm from the South continent");
			}else if (23 == progress) {
				//会話㉔
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "一生懸命、お仕えしますね！\nずっとご主人様についていきます！");
				else
					gui.ShowTalkWithName(21, "Medea", "I'll do my very best to serve you!\nI'll follow you wherever you go");
			}else if (24 == progress) {
				//会話㉕
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "アスガルド大陸まで、あと少しですね\n到着まで休まれてはいかがですか？");
				else
					gui.ShowTalkWithName(21, "Medea", "We're almost at Asgard\nDo you want to rest until we get there?");
			}else if (25 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "私、お部屋の支度もできますので\n休みたくなったら言ってくださいね");
				else
					gui.ShowTalkWithName(21, "Medea", "The room is all ready for you\nJust tell me when you want to have a rest");
				//休むコマンド許可
				if(player.GetLanguage()==0)
					player.SetToDo("準備ができたら休む");
				else
					player.SetToDo("Rest when you are ready");
				// Writes 2 to flag slot 0, so later talks no longer start the merchant scene, then
				// closes on the next click.
				@event.SetFlag(0,2);
				
				// The next click runs 1000, which resets the camera look before ending.
				@event.SetProgress(1000);
			}else if (100 == progress) {
				//会話㉖
				if(player.GetLanguage()==0){//日本語
					// Medea's rest prompt. The answer arrives at 101.
					gui.ShowSelection("休む","まだ休まない");
					gui.ShowTalkWithName(21, "ミディア", "到着まで、お休みするんですか？");
				}
				else{
					gui.ShowSelection("Rest","Not yet");
					gui.ShowTalkWithName(21, "Medea", "Are you ready to rest until we get there?");
				}
				// i_opening is set to 1 whenever the rest prompt appears. Event 21 sets it back to
				// 0 on arrival.
				PlayerPrefs.SetInt("i_opening",1);
			}else if (101 == progress) {
				//会話㉗
				if(0==selection){
					// Yes writes 3 to flag slot 0. With no SetProgress, the next step is 102,
					// which sets the player's city to BaseTarget and loads City_Republic after a
					// two-second fade.
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "はい！　到着したら声をかけますので\nゆっくりしていてくださいね");
					else
						gui.ShowTalkWithName(21, "Medea", "Okay! I'll let you know when we arrive\nJust relax until we get there");
					@event.SetFlag(0,3);
				}else{
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "お休みしたくなったら\nまた声をかけてください！");
					else
						gui.ShowTalkWithName(21, "Medea", "When you change your mind\njust let me know!");
					// "Not yet" closes the event without changing the flag, so the prompt can be
					// reached again.
					@event.SetProgress(1000);
				}
			}else if (102 == progress) {
				//会話㉘場面転換
				player.SetInCity(BaseTarget);
				gui.FadeOut();
				yield return new WaitForSeconds(2);
				player.InstanceData();
				Application.LoadLevel("City_Republic");
			}else if (200 == progress) {
				//会話①ミディアを取っていた場合の商人会話
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "商人", "まだなにかあるのか？\nあの娘はもうおまえに売ったぞ");
				else
					gui.ShowTalkWithName(0, "Merchant", "What more do you want?\nI already sold you that damn girl");
				// The merchant's brush-off after the sale closes on the next click.
				@event.SetProgress(1000);
			}else if (1000 == progress) {
				//会話終わり
				gui.ResetCameraLook();
				@event.EndEvent();
			}
		}
		
		//到着時のチュートリアル21
		if (21 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// Arrival in the city. i_opening is cleared, unit 0 is set to rank 2 again and
				// both tutorial modes are turned on; event 23 turns off the second and event 24
				// the first.
				PlayerPrefs.SetInt("i_opening",0);
				PlayerPrefs.SetInt("i_unitdata0_UnitRank",2);
				
				gui.SetTutorealMode(true);
				
				gui.SetTutorealMode2(true);				
				
				// The camera starts on trans[0] and marks id 1 as talking while Medea speaks.
				gui.SetCameraLook(trans[0]);
				gui.TalkByID(1);
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "ご主人様、長旅お疲れ様でした！\n【自由都市スクルド】に到着です");
				else
					gui.ShowTalkWithName(21, "Medea", "Master, the journey is finally over!\nWe've arrived at 【the Free City of Skuld】");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "ここはアスガルド大陸の南西にある\n大陸最大の貿易都市です");
				else
					gui.ShowTalkWithName(21, "Medea", "This is the biggest trading city\nlocated Southwest on the continent of Asgard");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "まずはお仕事を探しましょうか");
				else
					gui.ShowTalkWithName(21, "Medea", "Let's find a job first");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "私を買っていただいたから\nお金、ないですものね…");
				else
					gui.ShowTalkWithName(21, "Medea", "You bought me so I know\nyou don't have any money…");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "払っていただいた金額以上には\nきっとお役に立ってみせます！");
				else
					gui.ShowTalkWithName(21, "Medea", "I'll make sure I'll be more valuable to you\nthan the amount you paid for me!");
			}else if (5 == progress) {
				// The camera moves to trans[1], and the next objective is stored in the chosen
				// language.
				gui.SetCameraLook(trans[1]);
				if(player.GetLanguage()==0){//日本語
					player.SetToDo("酒場の主人と会話する");
					gui.ShowTalkWithName(21, "ミディア", "とりあえず、酒場に行きましょう\nなにかお仕事が見つかると思うんです");
				}
				else{
					player.SetToDo("Talk to the master of the tavern");
					gui.ShowTalkWithName(21, "Medea", "Let's try the tavern\nI'm sure we'll find some work there");
				}
				
				// The next click runs the closing step.
				@event.SetProgress(1000);
			}else if (1000 == progress) {
				// Closing clears id 1's talking mark, writes 4 to flag slot 0, sets flag 13 and
				// resets the camera.
				gui.NotTalkByID(1);
				@event.SetFlag(0,4);
				//酒場の情報確認要望
				@event.SetFlag(13,1);
				gui.ResetCameraLook();
				@event.EndEvent();
			}
		}
		
		//操作に帰ってからのガイド22
		if (22 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// A reminder line with the camera on trans[1]. It closes on the next click and
				// resets the camera.
				gui.SetCameraLook(trans[1]);
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "まずは酒場の主人に話をしてみてください");
				else
					gui.ShowTalkWithName(21, "Medea", "Talk to the master of the tavern");
				@event.SetProgress(1000);
			}else if (1000 == progress) {
				gui.ResetCameraLook();
				@event.EndEvent();
			}
		}
		
		//傭兵の仕事を探す23
		if (23 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// First tavern visit: a fixed dialogue chain that hands out a set quest at step 8,
				// instead of the random offer in event 8.
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "酒場の主人", "おう、傭兵か\n仕事でも探してるのか？");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "How's it going, mercenary?\nYou looking for a job?");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "酒場の主人", "傭兵仕事ならいくらでもあるぜ\n新入りは大歓迎だ");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "I've got plenty for a mercenary to do here\nAlways happy to see newbies like you");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "酒場の主人", "最近は盗賊やら落ちこぼれの傭兵やら\n国軍の脱走兵やらで治安は最悪だ");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "There's been a lot of bandits, rotten mercenaries,\nand army deserters around…");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "酒場の主人", "そいつらの拠点を襲撃して倒してほしい");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "I want you to raid their hideout\nand exterminate them");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "酒場の主人", "本当は国軍がやるべき仕事なんだが\nあいつら戦争の準備に必死でな…");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "It's really a job for the army but\nthey're too busy preparing for the war...");
			}else if (5 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "酒場の主人", "俺らのことも少しは考えてほしいもんだね");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "Man, I wish they'd take better care of us");
			}else if (6 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "酒場の主人", "というわけで、最初の傭兵仕事だ");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "So, that's your first job as a mercenary");
			}else if (7 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "酒場の主人", "【盗賊のねぐら】を襲撃して\n【盗賊】を５人、討伐してきてくれ");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "Ambush the 【Bandits' Den】\nand suppress 5 【Bandits】");
			}else if (8 == progress) {
				// Faction 6's stored name is rewritten in the chosen language before the quest is
				// created. Quest text that reads the faction record then matches the player's
				// language.
				if(player.GetLanguage()==0)
					PlayerPrefs.SetString("i_factiondata6_FactionName","盗賊");
				else
					PlayerPrefs.SetString("i_factiondata6_FactionName","Bandit");
				//クエストが更新されかねないので、
				//直に記入する
				player.NewQuest(0,6,100,5);
				// Announces the quest that NewQuest just created: quest type 0, faction 6, 100
				// rings, five defeats.
				if(player.GetLanguage()==0)
				gui.ShowText("【盗賊討伐】のクエストを受注した！");
				else
					gui.ShowText("You have accepted the 【Bandits Suppression】 quest!");
			}else if (9 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "酒場の主人", "【傭兵】や【脱走兵】でもいいんだが\n連中を倒すには、あんたはまだ力不足だ");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "It could be 【Mercenaries】 or 【Army deserters】,\nbut you're not strong enough yet");
			}else if (10 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "酒場の主人", "街を出てすぐのところに\n手頃な【盗賊のねぐら】があるはずだ");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "The closest 【Bandits' Den】 is located\njust at the edge of town");
			}else if (11 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "酒場の主人", "そこを襲撃するといい\n仕事が終わったら、報酬はすぐに届ける");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "You can go and attack there\nAs soon as you're done, I'll send you your reward");
			}else if (12 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "酒場の主人", "よろしく頼むぜ");
				else
					gui.ShowTalkWithName(0, "Master of the tavern", "I'm counting on you");
			}else if (13 == progress) {
				//クエスト情報取得可能
				gui.SetTutorealMode2(false);
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(25, string.Empty,"受けたクエストを確認するには\n【ステータスボタン】を押してください");
				else
					gui.ShowTalkWithName(25, string.Empty,"To check the quests you have accepted\nPress the 【Status Button】");
			}else if (14 == progress) {
				//会話お得情報
				//実体会話のミディアに話させるだけ
				if(player.GetLanguage()==0){//日本語
					// Stores the new objective and a prompt, then closes. Flag slot 0 becomes 5.
					player.SetToDo("ミディアのところに戻る");
					gui.ShowText("クエストを受けられたので\n【ミディア】のところに戻ろう…");
				}
				else{
					player.SetToDo("Talk to Medea");
					gui.ShowText("You have accepted the quest\nso go back to 【Medea】…");
				}
				
				@event.SetProgress(1000);
			}else if (1000 == progress) {
				@event.SetFlag(0,5);
				@event.EndEvent();
			}
		}
		
		
		//傭兵の戦闘のガイド24
		if (24 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// Back with Medea: tutorial mode on again, camera on trans[0], id 1 marked as
				// talking.
				gui.SetTutorealMode(true);
				gui.SetCameraLook(trans[0]);
				gui.TalkByID(1);
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "おかえりなさい、ご主人様！");
				else
					gui.ShowTalkWithName(21, "Medea", "Welcome back, master!");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "お仕事を受けることができたんですね！\nさすがです！");
				else
					gui.ShowTalkWithName(21, "Medea", "I see you've found work!\nI knew you would!");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "…実は、私も街中で声をかけて回って\n一緒に戦ってくれる仲間を集めてきました");
				else
					gui.ShowTalkWithName(21, "Medea", "…Actually, I asked around here\nand I got some men who will fight along");
			}else if (3 == progress) {
				// The army is set to 7, five more than the 2 left by the purchase in event 20,
				// matching the message shown.
				PlayerPrefs.SetInt("i_unitdata0_Army",7);
				if(player.GetLanguage()==0)
					gui.ShowText("部下が５人増えた！");
				else
					gui.ShowText("You now have 5 more soldiers!");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(27, string.Empty,"連れている兵士の数は\n【兵数アイコン】の隣に表示されます");
				else
					gui.ShowTalkWithName(27, string.Empty,"The number of soldiers you have\nwill be shown next to the 【Soldiers Icon】");
				
			}else if (5 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "これで兵力は十分なはずです！\n盗賊討伐のお仕事に向かいましょう！");
				else
					gui.ShowTalkWithName(21, "Medea", "You now have enough military strength!\nLet's go and find those bandits!");
			}else if (6 == progress) {
				// Points the player to the depart button and stores the leave-town objective.
				if(player.GetLanguage()==0){//日本語
					gui.ShowTalkWithName(26, string.Empty,"街を出るには【出発ボタン】を\n押してください");
					
					player.SetToDo("街を出る");
				}else{
					gui.ShowTalkWithName(26, string.Empty,"To leave the town\npress the 【Depart Button】");
				
					player.SetToDo("Leave the town");
				}
				
				// Tutorial mode ends before the last click. Closing writes 6 to flag slot 0 and
				// resets the camera.
				gui.SetTutorealMode(false);
				@event.SetProgress(1000);
			}else if (1000 == progress) {
				gui.NotTalkByID(1);
				@event.SetFlag(0,6);
				gui.ResetCameraLook();
				@event.EndEvent();
			}
		}
		//戦後の準備25
		if (25 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// After the first battle: a guide running from 0 to 12 that ends with a new
				// objective. Closing writes 11 to flag slot 0.
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "初仕事、お疲れ様でした！");
				else
					gui.ShowTalkWithName(21, "Medea", "Well done on your first job!");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "せっかく稼いだお金です\n街で少し使ってみてはいかがでしょう？");
				else
					gui.ShowTalkWithName(21, "Medea", "Now that we have a bit of money,\nwhy not spend it here a little?");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "戦いで兵士が減っていたら\n酒場で補充するようにしましょう");
				else
					gui.ShowTalkWithName(21, "Medea", "If you have lost soldiers in the battle\nyou can recruit them at the tavern");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "それでもお金が残っていたら…");
				else
					gui.ShowTalkWithName(21, "Medea", "If you still have money left after that…");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "鍛冶屋では武器や防具を強化して\nより強くなることができます");
				else
					gui.ShowTalkWithName(21, "Medea", "You can visit the blacksmith's\nto make your armor and weapons stronger");
				
			}else if (5 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "練兵官からは戦いを有利にする\n技術を学ぶことができます");
				else
					gui.ShowTalkWithName(21, "Medea", "You can visit the drill officer \nto improve your battle skills");
			}else if (6 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "酒場で仕事を受けて、街の外で戦って、\n稼いだお金で強くなって…");
				else
					gui.ShowTalkWithName(21, "Medea", "Find work at the tavern, fight battles\nand get stronger with the money you earn…");
			}else if (7 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "それを繰り返していけば、ご主人様の\n【名声】も高まっていくと思います");
				else
					gui.ShowTalkWithName(21, "Medea", "Keep doing that,\nand your 【Reputation】 will increase");
			}else if (8 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "【名声】が高まると…");
				else
					gui.ShowTalkWithName(21, "Medea", "When your 【Reputation】 increases…");
			}else if (9 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "…どうなるんでしょうね");
				else
					gui.ShowTalkWithName(21, "Medea", "…I wonder what happens");
			}else if (10 == progress) {
				//気づかないところを街の人に
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "う、ちょっと調べてみます\n街の人に聞いてみようかな…");
				else
					gui.ShowTalkWithName(21, "Medea", "Um, let me go find that out\nMaybe I'll ask some people in the city…");
			}else if (11 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "街の人に話を聞くと\n色々な情報を教えてくれるのです");
				else
					gui.ShowTalkWithName(21, "Medea", "When you talk to people here\nthey'll give you a lot of information");
			}else if (12 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0){//日本語
					// The objective text is stored in the chosen language along with Medea's line.
					player.SetToDo("稼いだ金を使ったら【都市】を出る");
					gui.ShowTalkWithName(21, "ミディア", "私、少し情報を集めてみますね\nまた出発するときに合流しましょう！");
				}
				else{
					player.SetToDo("Use the money, and leave the town");
					gui.ShowTalkWithName(21, "Medea", "I'll go and gather some information\nLet's meet up when you decide to leave!");
				}
					
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(0,11);
				@event.EndEvent();
			}
		}
//傭兵として騎士への道が開けたのを知ってもらう26
		if (26 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// A dialogue chain from 0 to 15 about becoming a knight. Step 14 shows the fame
				// requirement as plain text.
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "ふう、街に戻ってきましたね");
				else
					gui.ShowTalkWithName(21, "Medea", "Phew, we're finally in a city!");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "ご主人様、私、ちょっと考えてみたんです");
				else
					gui.ShowTalkWithName(21, "Medea", "Master, I've been thinking");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "ご主人様は傭兵のお仕事に\nとても向いていると思います");
				else
					gui.ShowTalkWithName(21, "Medea", "I think being a mercenary\nsuits you very well");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "ですが、アスガルド大陸はいま\n戦乱の時代に入ろうとしています");
				else
					gui.ShowTalkWithName(21, "Medea", "But Asgard is almost at war");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "戦争には騎士が必要です\n傭兵ではない、正規軍を率いる軍人です");
				else
					gui.ShowTalkWithName(21, "Medea", "A war needs knights, not mercenaries\nOne that can lead an army");
			}else if (5 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "戦場では馬に乗ることを許され\n国からはお給料が毎日出ます");
				else
					gui.ShowTalkWithName(21, "Medea", "You can ride horseback on the warfield\nand you'll have a salary from the country");
			}else if (6 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "本当は、生まれながらの貴族しか\n騎士になることはできないのですが…");
				else
					gui.ShowTalkWithName(21, "Medea", "Usually, only the noble-born\ncould be knights");
			}else if (7 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "いま、各国は戦争に備えて優秀な傭兵を\n騎士に取り立てているのです");
				else
					gui.ShowTalkWithName(21, "Medea", "But now, each country are making\nelite mercenaries into knights for the war");
			}else if (8 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "…つまり、ご主人様にも騎士になる\nチャンスがあるということです");
				else
					gui.ShowTalkWithName(21, "Medea", "…It means that you, master,\nalso have a chance at becoming a knight");
			}else if (9 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "騎士、目指してみてはどうでしょうか？");
				else
					gui.ShowTalkWithName(21, "Medea", "How about you try to become a knight?");
			}else if (10 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "私、ご主人様なら騎士に…\nいえ、王様にだってなれると思うのです");
				else
					gui.ShowTalkWithName(21, "Medea", "I think that you can be a good knight…\nNo, even become a good king!");
			}else if (11 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "夢のような話ですけど\nいつか、きっと、必ず");
				else
					gui.ShowTalkWithName(21, "Medea", "I know it sounds silly, but\nsomeday, somehow, for sure…");
			}else if (12 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "とりあえずは、傭兵としてのお仕事を\nこなして【名声】を高めましょう");
				else
					gui.ShowTalkWithName(21, "Medea", "Anyway, let's keep cracking on the jobs\nand raise your 【Reputation】");
			}else if (13 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "盗賊や傭兵などを討伐して多くの\n戦果をあげれば【名声】は高まります");
				else
					gui.ShowTalkWithName(21, "Medea", "The more bandits and mercenaries\nyou defeat, the more 【Reputation】 you gain");
			}else if (14 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowText("騎士になるためには\n【名声】５０以上が必要です");
				else
					gui.ShowText("To become a knight,\nyou need more than 50 【Reputations】");
			}else if (15 == progress) {
				//会話お得情報
				player.SetToDo(string.Empty);
				// Step 15 clears the objective text; closing writes 13 to flag slot 0.
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "騎士目指して、頑張りましょう！");
				else
					gui.ShowTalkWithName(21, "Medea", "Let's work towards becoming a knight!");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(0,13);
				@event.EndEvent();
			}
		}
//必殺技のチュートリアル27
		if (27 == Current) {
			// Special-attack guide from 0 to 3. Closing sets flag 21 to 1.
			if (progress == 0) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "そういえば、ご主人様\n【必殺技】はご存知ですか？");
				else
					gui.ShowTalkWithName(21, "Medea", "By the way, master,\ndo you know about 【Specal Attacks】?");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "都市にいる【傭兵】と契約すると\n戦闘中に【必殺技】を使うことができます");
				else
					gui.ShowTalkWithName(21, "Medea", "Go see a 【Mercenary】 in the city\nand you can use 【Special Attacks】 during battle");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "契約した都市によって、違う【必殺技】を\n使うことができるみたいですよ");
				else
					gui.ShowTalkWithName(21, "Medea", "Apparently, there are different 【Special Attacks】\nin different cities");
			}else if (3 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "いろいろな都市の【傭兵】と話して\n【必殺技】を使ってみましょう");
				else
					gui.ShowTalkWithName(21, "Medea", "Speak with 【Mercenaries】 in various cities\nto use different 【Special Attacks】");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(21,1);
				@event.EndEvent();
			}
		}

//騎士になる流れ28
		if (28 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// Fame below 50 shows the gap and closes on the next click: fame 32 gives 18 still
				// needed. At 50 or more the chain continues through step 3 with enlistment advice.
				if(player.GetFame()<50){
					int toknight=50-player.GetFame();
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "ご主人様、騎士になるためには\n【名声】があと"+toknight+"必要です");
					else
						gui.ShowTalkWithName(21, "Medea", "Master, you still need "+toknight+"【Reputations】\nto become a knight");
					@event.SetProgress(1000);
				}else{
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "ご主人様！　もう騎士になるために\n十分な【名声】があります！");
					else
						gui.ShowTalkWithName(21, "Medea", "Master! You have enough 【Reputations】\nto become a knight!");
				}
			}else if (1 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "お好きな国の都市にいる【衛兵】に\n仕官を頼んでみてください");
				else
					gui.ShowTalkWithName(21, "Medea", "Go speak to the 【Guard】 at your chosen city\nand ask to enlist");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "ただし、仕官すると今受けているクエストは\n破棄されてしまいます");
				else
					gui.ShowTalkWithName(21, "Medea", "But once you've entered service,\nyour current quest will be terminated");
			}else if (3 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "それから、仕官したら他の国には\n移れませんので慎重に選んでくださいね");
				else
					gui.ShowTalkWithName(21, "Medea", "And after you've enlisted,\nyou cannot switch countries so be aware");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				// Sets flag 12 to 1 whichever path was taken. Events 31 and 37 write the same
				// flag.
				@event.SetFlag(12,1);
				@event.EndEvent();
			}
		}

//仕官後の会話29
		if (29 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// Knight briefing from 0 to 12, covering pay, soldier costs and quests. Closing
				// writes 17 to flag slot 0.
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "ご主人様、とうとう騎士になれましたね！\nおめでとうございます！");
				else
					gui.ShowTalkWithName(21, "Medea", "Master, you are finally a knight!\nCongratulations!");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "騎士になると国から毎日\nリングが支給されます");
				else
					gui.ShowTalkWithName(21, "Medea", "Once you are a knight,\nthe country will pay you every day");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "ご主人様の日給は…\n５０リングみたいですね");
				else
					gui.ShowTalkWithName(21, "Medea", "Your salary seems to be…\n50 Rings per day");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "【名声】を高めると、もっと多くの日給を\nもらうことができるようになります");
				else
					gui.ShowTalkWithName(21, "Medea", "You will receive a higher fee\nwhen you gain more 【Reputation】 ");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "でも、毎日出ていってしまう\nお金もあります");
				else
					gui.ShowTalkWithName(21, "Medea", "But, money will go out everyday");
			}else if (5 == progress) {
				if(player.GetLanguage()==0){//日本語
					gui.ShowTalkWithName(21, "ミディア", "ご主人様は騎士として、今日から\n【軽装歩兵】を指揮することになります");
				}
				else{
					gui.ShowTalkWithName(21, "Medea", "Master, as a knight, from today\nyou are in charge of 【Light Infantry】");
				}
			}else if (6 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "今まで指揮していた【傭兵】と違い\n毎日お給料を払わなければなりません");
				else
					gui.ShowTalkWithName(21, "Medea", "Unlike the 【Mercenaries】 you were leading\nbefore, you'll have to pay them");
			}else if (7 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "兵士１人につき毎日１リングを支払います");
				else
					gui.ShowTalkWithName(21, "Medea", "Everyday a soldier will receive 1 Ring from you");
			}else if (8 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "多くの兵士を雇うと、その分\nご主人様の実入りが減ってしまうのです");
				else
					gui.ShowTalkWithName(21, "Medea", "If you have many soldiers,\nyou will earn less money");
			}else if (9 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "…そうそう、騎士になったからには\n酒場ではもうクエストを受けられません");
				else
					gui.ShowTalkWithName(21, "Medea", "…Oh, and since you're a knight now,\nyou won't receive quests from the tavern");
			}else if (10 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "今後は、国からクエストを命じられます");
				else
					gui.ShowTalkWithName(21, "Medea", "From now on, the country will order you quests");
			}else if (11 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "でも、なにか命じられるまでは\nこれまで通り盗賊を討伐したり…");
				else
					gui.ShowTalkWithName(21, "Medea", "But until they order you to a quest,\nyou'll be fighting bandits as usual…");
			}else if (12 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "武器や防具を強化して\n戦争に備えましょう！");
				else
					gui.ShowTalkWithName(21, "Medea", "And keep upgrading your armor and weapons\nto prepare for the war!");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(0,17);
				@event.EndEvent();
			}
		}
		
//領主への道を知ってもらう30
		if (30 == Current) {
			//領主がのみ関連する会話
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// Guide to the lord route from 0 to 6. Step 4 shows the 200-fame requirement as
				// plain text, and closing writes 21 to flag slot 0.
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "そういえばご主人様\nお城が欲しいとは思いませんか？");
				else
					gui.ShowTalkWithName(21, "Medea", "By the way, master, have you ever thought\nabout having your own castle?");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "さらに昇進して領主になれば\nお城と領地をもらうことができます");
				else
					gui.ShowTalkWithName(21, "Medea", "When you are promoted, you could become\na lord of your own castle and territory");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "古参の貴族以外が領主になるなんて\n聞いたこともありませんが…");
				else
					gui.ShowTalkWithName(21, "Medea", "I've never heard of anyone becoming a lord\nexcept for the noble born…");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "それでも、国が認めざるを得ないほどの\n【名声】があれば…");
				else
					gui.ShowTalkWithName(21, "Medea", "But if your 【Reputation】 is so high\nthat the country cannot ignore…");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowText("領主になるためには\n【名声】２００以上が必要です");
				else
					gui.ShowText("To become a lord,\nyou need more than 200 【Reputations】");
			}else if (5 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "騎士として戦場で活躍し\n多くの名声を集めれば…");
				else
					gui.ShowTalkWithName(21, "Medea", "If your reputation grows with your action\non the battlefield as a knight…");
			}else if (6 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "ご主人様ならきっと、領主になれます！");
				else
					gui.ShowTalkWithName(21, "Medea", "Master, I believe you can become a lord!");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(0,21);
				@event.EndEvent();
			}
		}
		//領主になる流れ31
		if (31 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// The same gap check as event 28, against 200: fame 150 shows 50 still needed and
				// closes. Enough fame continues the advice up to step 4.
				if(player.GetFame()<200){
					int tolord=200-player.GetFame();
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "ご主人様、領主になるためには\n【名声】があと"+tolord+"必要です");
				else
					gui.ShowTalkWithName(21, "Medea", "Master, you are "+tolord+"【Reputations】 away\nfrom becoming a lord");
					@event.SetProgress(1000);
				}else{
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "ご主人様！　もう領主になるために\n十分な【名声】があります！");
					else
						gui.ShowTalkWithName(21, "Medea", "Master! You have enough 【Reputations】\nto become a lord!");
				}
				
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "自国の都市にいる【衛兵】に\n昇進を頼んでみてください");
				else
					gui.ShowTalkWithName(21, "Medea", "Go speak to the 【Guard】 at your country\nand ask for a promotion");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "ただ、領主になってしまうと\n兵士の維持にかかる費用が急増します");
				else
					gui.ShowTalkWithName(21, "Medea", "But, once you become a lord,\nyou will have to pay more to your soldiers");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "領主になっても、すぐに領地が\nもらえるわけではありませんし…");
				else
					gui.ShowTalkWithName(21, "Medea", "And becoming a lord doesn't mean you get\nyour own territory immediately");
			}else if (4 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "お金に余裕があるときに\n昇進したほうがいいかもしれませんね");
				else
					gui.ShowTalkWithName(21, "Medea", "It's probably better to become a lord\nwhen you have a lot of money");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				// Sets flag 12 to 1, like events 28 and 37.
				@event.SetFlag(12,1);
				@event.EndEvent();
			}
		}

		//領主になったときの会話32
		if (32 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// Lord briefing from 0 to 10. Closing writes 23 to flag slot 0.
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "ご主人様、とうとう領主になれましたね！\nおめでとうございます！");
				else
					gui.ShowTalkWithName(21, "Medea", "Master, you are finally a lord!\nCongratulations!");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "傭兵から領主までのぼりつめるなんて\nアスガルド史上初の快挙です！");
				else
					gui.ShowTalkWithName(21, "Medea", "Asgard has never seen a mercenary\nbecome a lord before!");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "領主になったからには\n領地をもらう権利があります");
				else
					gui.ShowTalkWithName(21, "Medea", "Now that you are a lord, you have a\nright to your own territory");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "国に余っている領地があれば\nじきに下賜されるはずです");
				else
					gui.ShowTalkWithName(21, "Medea", "Any free territories in the country\nshould soon be bestowed to you");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "でもそれまでは、これまで通りの日給で\n生活していかなければなりません");
				else
					gui.ShowTalkWithName(21, "Medea", "Until then, you will only survive on your\nusual salary");
			}else if (5 == progress) {
				if(player.GetLanguage()==0){ //日本語
					gui.ShowTalkWithName(21, "ミディア", "これからは領主として\n【重装歩兵】を指揮することになります");
				}
				else{
					gui.ShowTalkWithName(21, "Medea", "As a lord, you will now be in charge of\n【Heavy Infantry】");
				}
			}else if (6 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "彼らは大型の盾と強固な鎧を装備する\nよりすぐりの精兵です");
				else
					gui.ShowTalkWithName(21, "Medea", "They have huge shields and strong armors\nand are the elite amongst soldiers");
			}else if (7 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "でも、当然お給料も【軽装歩兵】より\n多く払わなければなりません");
				else
					gui.ShowTalkWithName(21, "Medea", "But because of that, their pay is higher\nthan those of the 【Light Infantry】");
			}else if (8 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "兵士１人につき毎日１０リングを支払います");
				else
					gui.ShowTalkWithName(21, "Medea", "You will pay 10 Rings a soldier each day");
			}else if (9 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "領地をもらうまでは、あまり兵士を\n雇いすぎないほうがいいかもしれません");
				else
					gui.ShowTalkWithName(21, "Medea", "Until you have your own territory,\nit might be better not to carry many soldiers");
			}else if (10 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "領地がもらえるまでは\n今まで通り頑張りましょう！");
				else
					gui.ShowTalkWithName(21, "Medea", "Let's keep going\nuntil we're given a territory!");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(0,23);
				@event.EndEvent();
			}
		}
//城に帰ったときのチュートリアル33
		if (33 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// Castle guide from 0 to 2. Closing sets flag 9 to 1.
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "ここがご主人様のお城です！");
				else
					gui.ShowTalkWithName(21, "Medea", "This is your castle!");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "軍事費を調整したり、兵士を集めたり…\nご主人様のお好きなようにしてください");
				else
					gui.ShowTalkWithName(21, "Medea", "You can also adjust your military budget,\nor call on your army for battle here");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "大臣や武官に頼めば\n細かいことはやってくれるはずです！");
				else
					gui.ShowTalkWithName(21, "Medea", "Talk to the Cabinet Minister or the\nMilitary Officer and they'll sort it out");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(9,1);
				@event.EndEvent();
			}
		}
//大臣の説明34
		if (34 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// The minister's budget explanation from 0 to 11. Closing sets flag 10 to 1.
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "大臣", "これは領主様、ようこそいらっしゃいました");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "Welcome, my lord");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "私は、この領地の軍事費を\n管理しております");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "I manage the military budget in this territory");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "領主様は毎日、この領地から\n税を受け取ることができます");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "You are entitled to collect tax \nfrom this territory");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "より多くの収入が欲しければ\n軍事費を下げてください");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "If you want a higher income,\nthen you can lower the military budget");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "しかし、軍事費を下げれば下げるほど\n城の守備兵は減ってしまいます");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "But, the lower the budget, the less soldiers\nwe will have to protect the castle");
			}else if (5 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "逆に軍事費を上げれば収入は\n減りますが…");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "On the other hand, if you raise the budget\nyour income will be lower…");
			}else if (6 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "城の守備兵は増え、城の防衛は\n強固なものとなるでしょう");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "But the number of soldiers will increase,\nwhich means stronger defence");
			}else if (7 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "守備兵は軍事費０％で１００人まで減り\n軍事費１００％で３００人まで増えます");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "A budget at 0% allows only 100 soldiers\nbut at 100% soldiers can increase to 300");
			}else if (8 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "大臣", "城の守備兵は少しずつ\n補充されていきます");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "The soldiers at the castle will replenish slowly");
			}else if (9 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "税率を変えたからといってすぐに\n守備兵が増えるわけではありません");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "The effect of the change in tax rate\ndoes not immediately affect the defence");
			}else if (10 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "常日頃の軍事費調整が\nいざ城が襲われたときに響くのです");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "Daily adjustments on the budget will show\nits true effect when we are attacked");
			}else if (11 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "軍事費はくれぐれも\n慎重に決めてください");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "Please control the military budget\nwith discretion");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(10,1);
				@event.EndEvent();
			}
		}

		//武官の説明35
		if (35 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// The military officer's garrison explanation from 0 to 7. Closing sets flag 11 to
				// 1.
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "武官", "これは領主様！　我々は今日もこうして\n領主様の領地を守っております！");
				else
					gui.ShowTalkWithName(0, "Military Officer", "My dear lord! We are here as always\nprotecting this territory!");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "私は、城の守備兵の管理をしております");
				else
					gui.ShowTalkWithName(0, "Military Officer", "I manage the garrison protecting the castle");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "守備兵は城が攻城戦を挑まれれば\n城を守るため戦います");
				else
					gui.ShowTalkWithName(0, "Military Officer", "The guards are here to protect when\nwe are attacked by an enemy");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "守備兵は徴兵することで\n兵士として連れて行くこともできます");
				else
					gui.ShowTalkWithName(0, "Military Officer", "You can draft the soldiers in the\nand take them with you on the field");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "徴兵が必要なときは\nいつでも私に声をかけてください");
				else
					gui.ShowTalkWithName(0, "Military Officer", "If you want soldiers,\njust talk to me anytime");
			}else if (5 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "ただ、連れて行った人数分は\n城の守備兵も減ってしまいます");
				else
					gui.ShowTalkWithName(0, "Military Officer", "But, the number of soldiers you take\nmeans the weaker the defence will be");
			}else if (6 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "少しずつ兵は補充していきますが\nそれまで守備が手薄になってしまうのです");
				else
					gui.ShowTalkWithName(0, "Military Officer", "The soldiers will replenish over time\nbut the defence will be thin for a while");
			}else if (7 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "その点だけ、ご注意ください");
				else
					gui.ShowTalkWithName(0, "Military Officer", "Please be careful when you take them");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(11,1);
				@event.EndEvent();
			}
		}
		
//ミディアの会話36
		if (36 == Current) {
			// Medea's talk about becoming ruler, from 0 to 10. Step 9 shows the 500-fame
			// requirement, and closing writes 25 to flag slot 0.
			if (progress == 0) {
				
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "そういえばご主人様\n最近、ご主人様の噂をよく耳にします");
				else
					gui.ShowTalkWithName(21, "Medea", "Oh, by the way, master, recently\na lot of people are talking about you");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "傭兵から領主にまでのし上がった\nご主人様は、今や英雄です");
				else
					gui.ShowTalkWithName(21, "Medea", "You are known as a hero because of\nyour rise from a mercenary to a lord");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "このまま支配者となり、世界を制し\n戦乱の世を終わらせてくれる…");
				else
					gui.ShowTalkWithName(21, "Medea", "You will become the leader of our country\nand end this war torn era…");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "そう信じる者も多いのです");
				else
					gui.ShowTalkWithName(21, "Medea", "That is what people believe");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "…私も、ご主人様ならこの戦乱を終わらせ\n救世主になれると信じています");
				else
					gui.ShowTalkWithName(21, "Medea", "…I also believe you could end the war\nand become the savior");
			}else if (5 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "どうかこの国の支配者となり\n国を率いて戦ってほしいのです");
				else
					gui.ShowTalkWithName(21, "Medea", "I wish that you will become our ruler\nand to lead the country into peace");
			}else if (6 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "もちろん、支配者となるには\n【名声】が不可欠です");
				else
					gui.ShowTalkWithName(21, "Medea", "Of course, you'll again need\nenough 【Reputation】 to become a ruler");
			}else if (7 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "【名声】が十分に高まったとき…");
				else
					gui.ShowTalkWithName(21, "Medea", "When you have enough 【Reputation】…");
			}else if (8 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "ご主人様を新たな支配者として\nこの国は迎えてくれると思います");
				else
					gui.ShowTalkWithName(21, "Medea", "I think the country will embrace you\nas their new ruler");
			}else if (9 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowText("支配者になるためには\n【名声】５００以上が必要です");
				else
					gui.ShowText("To become a ruler\nyou will need 500 or more 【Reputations】");
			}else if (10 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "ご主人様なら…きっとすべてを\n終わらせることができると思うのです");
				else
					gui.ShowTalkWithName(21, "Medea", "I know that, master…\n…you will be able to end it all");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(0,25);
				@event.EndEvent();
			}
		}

//支配者になる流れ 37
		if (37 == Current) {
			//操作方法のチュートリアル場面
			if (progress == 0) {
				// The same gap check against 500: fame 470 shows 30 still needed and closes on the
				// next click.
				if(player.GetFame()<500){
					int toking=500-player.GetFame();
					if(player.GetLanguage()==0)
						gui.ShowTalkWithName(21, "ミディア", "ご主人様、支配者になるためには\n【名声】があと"+toking+"必要です");
					else
						gui.ShowTalkWithName(21, "Medea", "Master, you still need "+toking+"【Reputations】\nto become a ruler");
					@event.SetProgress(1000);
				}else{
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "ご主人様！　もう支配者になるために\n十分な【名声】があります！");
					else
						gui.ShowTalkWithName(21, "Medea", "Master! You have enough 【Reputations】\nnow to become a ruler!");
				}
			}else if (1 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "心が決まったら、【衛兵】に\n支配者となる意思を伝えてください！");
				else
					gui.ShowTalkWithName(21, "Medea", "When you are ready, please go speak\nto the 【Guard】 about becoming a ruler!");
					// Step 1 closes in either case, and closing sets flag 12 to 1.
					@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(12,1);
				@event.EndEvent();
			}
		}

//支配者になったら、ゲーム終了38
		if (38 == Current) {
			// Writes 28 to flag slot 0, fades for two seconds, calls InstanceData and loads Main.
			// This event has no other steps.
			if (progress == 0) {	
				//ゲーム終了
				@event.SetFlag(0,28);
				gui.FadeOut();
				yield return new WaitForSeconds(2);
				player.InstanceData();
				Application.LoadLevel("Main");
			}
		}

//支配者会話39
		if (39 == Current) {
			//配下への分け与え方を教えてくれるガイド
			if (progress == 0) {
				// The minister's guide to granting territory, from 0 to 5. Closing sets flag 18 to
				// 1.
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "大臣", "これは陛下…\nこの度はおめでとうございます");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "Your Majesty…\nCongratulations on your coronation");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "陛下には配下の領主たちがおります");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "Your lords are your subordinates");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "彼らに前線の領地を与えれば\n戦争で有利になることもあります");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "If you give them a castle on the frontlines\nit will be most effective in the war");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "損耗した兵の回復が早くなり\nすぐに戦線に復帰できるからです");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "They can replenish their soldiers quicker\nand be ready for battle sooner");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "領主たちに領地を与えたい場合は\nまず彼ら本人にその旨を伝えてください");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "If you want to give the lords territory\nspeak to them first");
			}else if (5 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "大臣", "それから、与えたい領地にいる大臣に\n命じて領地を下賜するのです");
				else
					gui.ShowTalkWithName(0, "Cabinet Minister", "Then, go talk to the Minister of the castle\nyou would like to give");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(18,1);
				@event.EndEvent();
			}
		}

//支配者会話２40
		if (40 == Current) {
			//遠征の仕方を教えてくれるガイド
			if (progress == 0) {
				// The officer's guide to expeditions, from 0 to 7. Closing sets flag 19 to 1.
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(0, "武官", "陛下！　この度はおめでとうございます！");
				else
					gui.ShowTalkWithName(0, "Military Officer", "Your Majesty! A million congratulations!");
			}else if (1 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "我々は今後とも陛下を\n命がけでお守りします！");
				else
					gui.ShowTalkWithName(0, "Military Officer", "We will protect Your Majesty\nwith our lives!");
			}else if (2 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "陛下には配下の領主たちを連れて\n遠征を行う権利があります");
				else
					gui.ShowTalkWithName(0, "Military Officer", "You now have the right to take your lords\nand order expeditions");
			}else if (3 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "遠征中、領主たちは陛下のもとに集結し\n大きな戦力が集まります");
				else
					gui.ShowTalkWithName(0, "Military Officer", "During the expeditions, the lords will\ngather to you and the battle will begin");
			}else if (4 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "皆で攻めれば、強固な城も落とせましょう");
				else
					gui.ShowTalkWithName(0, "Military Officer", "Attack together and take over large cities!");
			}else if (5 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "遠征を始めたり、終えたりする場合は\n私にお命じください");
				else
					gui.ShowTalkWithName(0, "Military Officer", "When you would like to start or stop\nan expedition, please order me to do so");
			}else if (6 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "また、城を攻め落とすと\n遠征は終わってしまいます");
				else
					gui.ShowTalkWithName(0, "Military Officer", "Also, once you have taken over a castle,\nthe expedition will end");
			}else if (7 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(0, "武官", "その点だけ、ご注意ください");
				else
					gui.ShowTalkWithName(0, "Military Officer", "Please do not forget that, Your Majesty");
				@event.SetProgress(1000);
				
			}else if (1000 == progress) {
				@event.SetFlag(19,1);
				@event.EndEvent();
			}
		}

//エンディング41
		if (41 == Current) {
			// Ending. Steps 0 to 4 chain themselves with RunEvent(0) after timed waits, so the
			// narration plays without clicks: 5 seconds before the first card, then 10 seconds
			// between cards.
			if (progress == 0) {
				// Movie mode is on and the text and arrow are hidden for the opening pause.
				@event.isMovie = true;
				gui.HideText();
				gui.HideNext();
				@event.RunEvent(0);
			}else if (1 == progress) {
				yield return new WaitForSeconds(5);
				if(player.GetLanguage()==0)
					gui.ShowText("アスガルド大陸はあなたのもとに統一され\n戦乱の時代は終わりを告げた…");
				else
					gui.ShowText("By your hands, Asgard is now one\nThe age of war has ended…");
				@event.RunEvent(0);
			}else if (2 == progress) {
				yield return new WaitForSeconds(10);
				if(player.GetLanguage()==0)
					gui.ShowText("国軍は盗賊の討伐に差し向けられ\n城は次々と取り壊されていった");
				else
					gui.ShowText("The army went to subdue the bandits,\nand the castles were destroyed one by one");
				@event.RunEvent(0);
			}else if (3 == progress) {
				yield return new WaitForSeconds(10);
				if(player.GetLanguage()==0)//日本語
					gui.ShowText("大陸を席巻した戦争は終わり\n平和と繁栄の時代が訪れたのだ…");
				else
					gui.ShowText("The end of the war that engulfed\nthe continent brought peace and prosperity");
				@event.RunEvent(0);
			}else if (4 == progress) {
				yield return new WaitForSeconds(10);
				// The last narration card is hidden before the final ten-second wait.
				gui.HideText();
				
				@event.RunEvent(0);
			}else if (5 == progress) {
				yield return new WaitForSeconds(10);
				
				// Control returns at step 5: movie mode off and the next-arrow shown, so Medea's
				// lines from here advance by click.
				@event.isMovie = false;
				gui.ShowNext();
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "とうとう終わりましたね");
				else
					gui.ShowTalkWithName(21, "Medea", "It's finally over…");
			}else if (6 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "大陸全土がご主人様のもとに\n再統一されました");
				else
					gui.ShowTalkWithName(21, "Medea", "The entire continent hs become one\nunder your command, master");
			}else if (7 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "ご主人様はすべての民と\nすべての土地の支配者となったのです");
				else
					gui.ShowTalkWithName(21, "Medea", "You are now the ruler over\nevery land and people");
			}else if (8 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "ご主人様の軍に戦いを挑む者は\nもう誰もいません");
				else
					gui.ShowTalkWithName(21, "Medea", "The other armies can no longer attack you");
			}else if (9 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "盗賊もどんどん数を減らしていますし\n民はご主人様を英雄と呼んでいます");
				else
					gui.ShowTalkWithName(21, "Medea", "The bandits are diminishing in number\nand you people call you their hero");
			}else if (10 == progress) {
				//会話お得情報
				if(player.GetLanguage()==0){//日本語
					// The three plans are routed at step 11.
					gui.ShowSelection("南の大陸を解放する", "国土を復興する", "休暇が欲しい");
					gui.ShowTalkWithName(21, "ミディア", "ところでご主人様\n次はなにをされるのですか？");
				}
				else{
					gui.ShowSelection("Free the South continent", "Revive the country", "I need a holiday");
					gui.ShowTalkWithName(21, "Medea", "So, master,\nwhat is your plan next?");
				}
			}else if (11 == progress) {
				// Each plan has its own short chain (100, 200, 300) ending in SetProgress(900), so
				// all three meet at Medea's closing lines.
				if(selection==0){
					@event.SetProgress(100);
					@event.RunEvent(0);
				}
				else if(1 == selection){
					@event.SetProgress(200);
					@event.RunEvent(0);
				}
				else if(2 == selection){
					@event.SetProgress(300);
					@event.RunEvent(0);
				}
			}else if (100 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "南の大陸…ですか\n私の生まれた土地ですね");
				else
					gui.ShowTalkWithName(21, "Medea", "The South continent…\nWhere I was born");
				
			}else if (101 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "戦争に負けて以来、あそこは\n奴隷商人たちの支配下にあります");
				else
					gui.ShowTalkWithName(21, "Medea", "After they lost in the war, \nthe land is controlled by slave merchants");
			}else if (102 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "さっそく軍を再編し\n外征の準備を命じましょう");
				else
					gui.ShowTalkWithName(21, "Medea", "We must then reorganize some troops\nand order for deployment");
			}else if (103 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "…ご主人様。ありがとうございます");
				else
					gui.ShowTalkWithName(21, "Medea", "…Master, thank you");
				// Joins the shared closing lines at 900.
				@event.SetProgress(900);
			}else if (200 == progress) {
				//国土の復興
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "国土の復興ですね");
				else
					gui.ShowTalkWithName(21, "Medea", "I see, you want to revive this country");
			}else if (201 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "長い戦乱でこのあたりの土地は\n荒れ果ててしまいました");
				else
					gui.ShowTalkWithName(21, "Medea", "After the long war, these territories\nhave become wastelands");
			}else if (202 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "しばらくは内政に力を入れたほうが\nいいのかもしれませんね");
				else
					gui.ShowTalkWithName(21, "Medea", "Maybe we should concentrate on\ndomestic administration for a while");
				@event.SetProgress(900);
			}else if (300 == progress) {
				//休暇が欲しい
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "休暇…それもいいかもしれませんね");
				else
					gui.ShowTalkWithName(21, "Medea", "A holiday…That sounds like a good idea");
			}else if (301 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "私たちがこの大陸にやってきてから\nずいぶん長い時間がたってしまいました");
				else
					gui.ShowTalkWithName(21, "Medea", "A long time has passed since\nwe came to this continent");
			}else if (302 == progress) {
				if(player.GetLanguage()==0)
					gui.ShowTalkWithName(21, "ミディア", "スクルドの近くに、いい別荘地があります\nそのあたりで休養してはどうでしょう？");
				else
					gui.ShowTalkWithName(21, "Medea", "There is a nice area of vacation homes\nnear Skuld, maybe we should go rest there");
				@event.SetProgress(900);
			}else if (900 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "…ご主人様、今まで長い間\nありがとうございました");
				else
					gui.ShowTalkWithName(21, "Medea", "…Master, thank you for letting me\nserve you for such a long time");
			}else if (901 == progress) {
				// The final yes/no; the answer arrives at 902.
				if(player.GetLanguage()==0){//日本語
					gui.ShowSelection("いい", "ダメ");
					gui.ShowTalkWithName(21, "ミディア", "これからも、お側にいても\nいいでしょうか？");
				}
				else{
					gui.ShowSelection("Yes", "No");
					gui.ShowTalkWithName(21, "Medea", "Can I keep serving you\nand stay by you even from now?");
				}
			}else if (902 == progress) {
				// Both answers get their own reply and continue to 903. The choice changes only
				// the line shown.
				if (selection == 0) {
					if(player.GetLanguage()==0)//日本語
						gui.ShowTalkWithName(21, "ミディア", "…嬉しい");
					else
						gui.ShowTalkWithName(21, "Medea", "…I'm so happy!");
				}
				else if(1 == selection) {
					if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "…もうっ！　そんなこと言われても\n私は絶対に離れませんからね！");
					else
						gui.ShowTalkWithName(21, "Medea", "…Hey! You can say what you want\nbut I'm not leaving your side!");
				}
			}else if (903 == progress) {
				if(player.GetLanguage()==0)//日本語
					gui.ShowTalkWithName(21, "ミディア", "これからも、ずっとずっと…\nよろしくお願いします");
				else
					gui.ShowTalkWithName(21, "Medea", "Master, I won't leave you…\nnot now, not ever");
				// Goes on to the credits at 950.
				@event.SetProgress(950);
			//エンディングスタート。
			}else if (950 == progress) {
				// Credits: movie mode on and every box hidden. A two-second fade out, the
				// background, a two-second fade in, then each card stays for five seconds before
				// RunEvent(0) moves to the next.
				@event.isMovie = true;
				gui.HideText();
				gui.HideTalk();
				gui.HideNext();
				gui.FadeOut();
				yield return new WaitForSeconds(2);
				gui.ShowBackGround(0);
				gui.FadeIn();
				yield return new WaitForSeconds(2);
				// The first credits card, in the chosen language.
				if(player.GetLanguage()==0)
					gui.ShowInfo("リードアーティスト\nあんこもち\n\n\nアーティスト\nゆず");
				else
					gui.ShowInfo("Lead Artist\nAnkomochi\n\n\nArtist\nYuzu");
				yield return new WaitForSeconds(5);
				@event.RunEvent(0);
			}else if (951 == progress) {
				// The second credits card, also held for five seconds.
				if(player.GetLanguage()==0)//日本語
					gui.ShowInfo("サウンドクリエーター\n森の笛吹\n\n\nエンディングテーマ\n山田太郎");
				else
					gui.ShowInfo("Music composed by\nForest Piper\n\n\nEnding theme by\nTaro Yamada");
				yield return new WaitForSeconds(5);
				@event.RunEvent(0);
			}else if (952 == progress) {
				// The third credits card.
				if(player.GetLanguage()==0)//日本語
					gui.ShowInfo("翻訳\n佐藤花子\n\n\n校正\n鈴木さくら");
				else
					gui.ShowInfo("Translated by\nHanako Sato\n\n\nProofreading by\nSakura Suzuki");
				yield return new WaitForSeconds(5);
				@event.RunEvent(0);
			}else if (953 == progress) {
				// The last credits card.
				if(player.GetLanguage()==0)
					gui.ShowInfo("ゲームデザイン/プログラム\nノブタカ");
				else
					gui.ShowInfo("Game designed and programmed by\n\nNobutaka");
				yield return new WaitForSeconds(5);
				// After the last card, SetProgress(1000) followed by RunEvent(0) goes straight to
				// the closing card without a click.
				@event.SetProgress(1000);
				@event.RunEvent(0);
			}else if (1000 == progress) {
				// THE END shows for five seconds with the arrow hidden, then the screen fades.
				gui.HideNext();
				gui.ShowInfo("THE END");
				yield return new WaitForSeconds(5);
				gui.FadeOut();
				// The clear key is set to 1 before the three-second wait and the load of the Title
				// scene.
				PlayerPrefs.SetInt("clear",1);

				yield return new WaitForSeconds(3);
				Application.LoadLevel("Title");
			}
		}
	}
	
}
