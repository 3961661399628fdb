/*
 * Runs every scripted city conversation, shop, tutorial and cutscene through one coroutine,
 * OnCall. OnCall picks a block by the event number in GameScript.Current and a step inside that
 * block by MainEventScript.Progress. Each step shows text, a background or a numbered choice
 * through GameScript.gui and reads the last choice from GameScript.ButtonID. It then moves on with
 * gse.SetProgress, runs the new step at once with gse.RunEvent(0), or closes the event with
 * gse.EndEvent. Player stats, rings and fame go through GameScript.player, world data lives in
 * PlayerPrefs keys, and values that must outlive one step are parked in GameScript.Target1 to
 * Target4.
 */
using UnityEngine;
using System.Collections;

public partial class CityScript : MonoBehaviour {	
	/// <summary>
	/// Runs one step of whichever event is current. Each event is a separate if block holding a
	/// switch on the step number, and a step that needs a pause yields WaitForSeconds in real
	/// seconds, so any code after a yield runs only once the fade or caption delay has passed.
	/// Nearly every event keeps the same layout: step 0 shows a prompt, step 1 reads the reply,
	/// hundreds-numbered steps are sub-dialogues, and step 1000 calls EndEvent. Text is chosen per
	/// step by GetLanguage(): 0 picks the Japanese string and any other value the English one.
	/// </summary>
	IEnumerator OnCall(){
		// Event 0 is a fight prompt. Step 0 offers two choices, step 1 acts on the answer, and
		// step 2 closes the event. Its strings are fixed and are not switched by language.
		if(0 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
				// Background 0 is drawn first so the prompt appears over it; the same index is
				// used by the status sheet and the faction info panel.
				GameScript.gui.ShowBackGround(0);
				GameScript.gui.ShowSelection("戦う", "戦わない");
				GameScript.gui.ShowText("戦いますか？");
				break;
			case 1:
				// ButtonID is the zero-based index of the option chosen from the last
				// ShowSelection, so 0 is the first label passed in. Here that is the option that
				// starts a fight.
				if(0 == GameScript.ButtonID){
					GameScript.gui.FadeOut();
					// The two-second wait after FadeOut lets the screen go dark before the scene
					// changes, so the player never sees the city vanish mid-fade.
					yield return new WaitForSeconds(2);
					// Scenes are loaded by name, so the string must match a scene added to the
					// build. Unlike the other loads in this method, no InstanceData call comes
					// first.
					Application.LoadLevel("Battle");
				}else if(1 == GameScript.ButtonID){
					// Declining only shows a line, and step 2 then ends the event.
					GameScript.gui.ShowText("戻る");
				}
				break;
			case 2:
				// Closing step for event 0.
				GameScript.gse.EndEvent();	
				break;
			}
		}
		// Event 1 is the status sheet. Step 0 puts one long string into the info panel, and step
		// 1000 removes it and ends the event. The string lists reputation, quest, special attack,
		// six combat and horse stats, three army stats and Medea's three stats.
		if(1 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
				// Background 0 sits behind the info panel, which is the only thing left visible
				// once text and Next are hidden below.
				GameScript.gui.ShowBackGround(0);
				// Both strings call the same getters in the same order; a stat added to one
				// language has to be added to the other. Most combat values pass through
				// GetNormalStatus, while HP, army and heal have their own status getters.
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowInfo("【名声】" +
						GameScript.player.GetFame() + "\n" +
						"【クエスト】" + GameScript.player.GetQuestInfo() + "\n\n" +
						"【必殺技】" + GameScript.player.GetUltName() + "\n\n" +
						"攻撃力:" + GameScript.player.GetNormalStatus(GameScript.player.GetAttack()) +
						"   近接防御:" + GameScript.player.GetNormalStatus(GameScript.player.GetNearDefence()) +
						" 遠距離防御:" + GameScript.player.GetNormalStatus(GameScript.player.GetFarDefence()) + "\n" +
						"突進力:" + GameScript.player.GetNormalStatus(GameScript.player.GetCharge()) +
						"　 　加速力:" + GameScript.player.GetNormalStatus(GameScript.player.GetSpeed()) +
						"     持久力:" + GameScript.player.GetNormalStatus(GameScript.player.GetTravel()) + "\n" +
						"体力:" + GameScript.player.GetHPStatus() +
						"   最大兵数:" + GameScript.player.GetMaxArmyStatus() +
						"    　回復力:" + GameScript.player.GetHealStatus() + "    \n" +
					 	"\n〈ミディア〉" + "\n"+
						"体力:" + GameScript.player.GetMidiaHPStatus()+
						"     攻撃力:" + GameScript.player.GetNormalStatus(GameScript.player.GetMAttack())+
						"     防御力:" + GameScript.player.GetNormalStatus(GameScript.player.GetMDefence())
				);
				else
					GameScript.gui.ShowInfo("【Reputation】" +
						GameScript.player.GetFame() + "\n" +
						"【Quest】" + GameScript.player.GetQuestInfo() + "\n\n" +
						"【Special Attack】" + GameScript.player.GetUltName() + "\n\n" +
						"Attack:" + GameScript.player.GetNormalStatus(GameScript.player.GetAttack()) +
						" Melee Defence:" + GameScript.player.GetNormalStatus(GameScript.player.GetNearDefence()) +
						" Range Defence:" + GameScript.player.GetNormalStatus(GameScript.player.GetFarDefence()) + "\n" +
						"Charge:" + GameScript.player.GetNormalStatus(GameScript.player.GetCharge()) +
						"  Acceleration:" + GameScript.player.GetNormalStatus(GameScript.player.GetSpeed()) +
						"     Endurance:" + GameScript.player.GetNormalStatus(GameScript.player.GetTravel()) + "\n" +
						"Stamina:" + GameScript.player.GetHPStatus() +
						"    Troop Size:" + GameScript.player.GetMaxArmyStatus() +
						"  Regeneration:" + GameScript.player.GetHealStatus() + " \n" +
						 "\n〈Medea〉" + "\n"+
						"Stamina:" + GameScript.player.GetMidiaHPStatus()+
						" Attack:" + GameScript.player.GetNormalStatus(GameScript.player.GetMAttack())+
						" Defence:" + GameScript.player.GetNormalStatus(GameScript.player.GetMDefence())
				);
				// Hiding the text box and the Next marker leaves the info panel as the only
				// element on screen.
				GameScript.gui.HideText();
				GameScript.gui.HideNext();
				// Jumps straight to 1000 instead of running step 1. Step 1000 hides the panel
				// before ending, so the panel never outlives the event.
				GameScript.gse.SetProgress(1000);
				break;
			case 1000:
				// HideInfo must come before EndEvent so the sheet does not stay on screen after
				// the event closes.
				GameScript.gui.HideInfo();
				GameScript.gse.EndEvent();
				break;
			}
		}
		// Event 9 asks whether to depart. Yes goes to step 100, which fades out, saves and loads
		// the Main scene. No goes to 1000, which ends the event.
		if(9 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
				// The yes/no labels and the question are both switched by language, but the option
				// order is the same, so ButtonID 0 always means yes.
				if(GameScript.player.GetLanguage() == 0){
					GameScript.gui.ShowSelection("する", "しない");
					GameScript.gui.ShowText("出発しますか？");
				}else{
					GameScript.gui.ShowSelection("Yes", "No");
					GameScript.gui.ShowText("Do you want to depart?");
				}
				break;
			case 1:
				// SetProgress followed by RunEvent(0) is how this method goes on to the chosen
				// step at once rather than waiting for another press. Both answers use it.
				if(0 == GameScript.ButtonID){
					GameScript.gse.SetProgress(100);
					GameScript.gse.RunEvent(0);
				}else if(1 == GameScript.ButtonID){
					GameScript.gse.SetProgress(1000);
					GameScript.gse.RunEvent(0);	
				}
				break;
			case 100:
				// The screen fades and the coroutine waits two seconds before the data is saved
				// and the scene is swapped.
				GameScript.gui.FadeOut();
				yield return new WaitForSeconds(2);
				// InstanceData is called right before every load of Main, Castle and City_Republic
				// in this method, but not before Battle or Title. Keep it ahead of LoadLevel.
				GameScript.player.InstanceData();
				Application.LoadLevel("Main");
				break;
			case 1000:
				GameScript.gse.EndEvent();	
				break;
			}
		}
		// Event 2 is talking to Medea. Step 0 opens a three-way menu. Steps 50 to 301 train her
		// stats, 500 to 600 change her outfit, 601 plays the change scene, and 1000 ends the
		// event.
		if(2 == GameScript.Current){
			switch(MainEventScript.Progress){
			// An explicit empty default, so any step number without a case in this block does
			// nothing.
			default:
				break;
			case 0:
				// Three options are shown: train, change clothes, finish. Face id 21 is passed for
				// every Medea line in this method.
				if(GameScript.player.GetLanguage() == 0){
					GameScript.gui.ShowSelection("ミディアを鍛える", "着替えさせる", "やめる");
					GameScript.gui.ShowTalkWithName(21, "ミディア", "どうかされたのですか？");
				}else{
					GameScript.gui.ShowSelection("Strengthen Medea", "Change Medea's attire", "Finish");
					GameScript.gui.ShowTalkWithName(21, "Medea", "What's up?");
				}
				break;
			case 1:
				// Each option jumps to the first step of its sub-dialogue: 0 to training at 50, 1
				// to outfits at 500, 2 to the end at 1000.
				if(0 == GameScript.ButtonID){
					GameScript.gse.SetProgress(50);
					GameScript.gse.RunEvent(0);
				}else if(1 == GameScript.ButtonID){
					GameScript.gse.SetProgress(500);
					GameScript.gse.RunEvent(0);	
				}else if(2 == GameScript.ButtonID){
					GameScript.gse.SetProgress(1000);
					GameScript.gse.RunEvent(0);	
				}else if(3 == GameScript.ButtonID){
					GameScript.gse.SetProgress(1000);
					GameScript.gse.RunEvent(0);	
				}
				break;
				/*----------------------ミディア強化------------------------*/
			case 900:
				GameScript.gui.FadeOut();
				yield return new WaitForSeconds(2);
				GameScript.player.InstanceData();
				Application.LoadLevel("Main");
				break;
			// Training menu. Each label embeds the current value in brackets so the player sees
			// the stat before choosing, and a fourth entry leads back to the top menu.
			case 50:
				// The padding inside the labels lines up the bracketed values in each language;
				// changing a label means re-spacing it by hand.
				if(GameScript.player.GetLanguage() == 0){
				GameScript.gui.ShowSelection("攻撃力                  【" + GameScript.player.GetNormalStatus(GameScript.player.GetMAttack()) + "】",
						"防御                    【" + GameScript.player.GetNormalStatus(GameScript.player.GetMDefence()) + "】",
						"体力                    【" + GameScript.player.GetMidiaHPStatus() + "】","やめる");
				GameScript.gui.ShowTalkWithName(21, "ミディア", "ありがとうございます！\nなにを鍛えていただけるのでしょう？");
				}else{
					GameScript.gui.ShowSelection("Attack                        【" + GameScript.player.GetNormalStatus(GameScript.player.GetMAttack()) + "】",
						"Defence                       【" + GameScript.player.GetNormalStatus(GameScript.player.GetMDefence()) + "】",
						"Stamina                       【" + GameScript.player.GetMidiaHPStatus() + "】","Finish");
				GameScript.gui.ShowTalkWithName(21, "Medea", "Thank you very much!\nWhat will you improve?");
				}
				break;
			// Reply to the training menu. Attack goes to 100, defence to 200, stamina to 300, and
			// the fourth option returns to the top menu at 0.
			case 51:
				if(0 == GameScript.ButtonID){
					GameScript.gse.SetProgress(100);
				}else if(1 == GameScript.ButtonID){
					GameScript.gse.SetProgress(200);
				}else if(2 == GameScript.ButtonID){
					GameScript.gse.SetProgress(300);
				}else if(3 == GameScript.ButtonID){
					GameScript.gse.SetProgress(0);
				}
				// One RunEvent call after the if chain covers all four choices, so each branch
				// only sets the step number.
				GameScript.gse.RunEvent(0);
				break;
			// Attack quote. A value above 199 is refused and the step goes back to the training
			// menu at 50. Anything lower gets a price and a train/cancel prompt that step 101
			// answers.
			case 100:
				// Each purchase adds exactly 1 and this check stops at values above 199, so 199 is
				// the last value that can be raised, to 200. The same 199 limit guards defence and
				// stamina below.
				if(GameScript.player.GetMAttack() > 199){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "それはもう強化できません…");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "You can't make me any stronger…");
					// Refusal returns to the menu step without a RunEvent, so the refusal line
					// stays on screen in this pass.
					GameScript.gse.SetProgress(50);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("鍛える","やっぱりやめる");
						// GetNeedMoney takes the stat's current value and returns the ring price.
						// Step 101 calls it again with the same value, so the quoted price is the
						// charged price as long as the stat is unchanged in between.
						GameScript.gui.ShowTalkWithName(21, "ミディア", "それには" + GameScript.player.GetNeedMoney(GameScript.player.GetMAttack()) + "リング必要です");
					}else{
						GameScript.gui.ShowSelection("Train","Finish");
						GameScript.gui.ShowTalkWithName(21, "Medea", "You need " + GameScript.player.GetNeedMoney(GameScript.player.GetMAttack()) + " Rings for that");
					}
				}
				break;
			// Answer to the attack quote. Option 1 cancels. A balance below the price refuses.
			// Otherwise the price is taken and attack rises by one. All three paths return to the
			// training menu.
			case 101:
				// Option 1 is the second label, the cancel choice; any other index falls through
				// to the money check as acceptance.
				if(1 == GameScript.ButtonID){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "はい！\nまたの機会にお願いします！");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "Yes!\nNext time, please!");
				}else if(GameScript.player.GetRing() < GameScript.player.GetNeedMoney(GameScript.player.GetMAttack())){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "お金が…少し足りないみたいです");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "I think you don't have enough money…");
				}else{
					// Shops in this method charge by passing a negative amount to AddRing. The
					// price is computed before SetMAttack, so the player pays the price of the old
					// value, the one that was quoted.
					GameScript.player.AddRing(-GameScript.player.GetNeedMoney(GameScript.player.GetMAttack()));
					// Raises the stored stat by one. The 200 limit is enforced only by the check
					// in step 100, not here.
					GameScript.player.SetMAttack(GameScript.player.GetMAttack() + 1);
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "ありがとうございます！\n少し強くなった気がします！");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "Thank you very much!\nI feel a lot stronger now!");
				}
				// Back to the training menu so another stat can be chosen; no RunEvent, so the
				// reply line is the last thing shown.
				GameScript.gse.SetProgress(50);
				break;
			// Defence quote, same rules and the same 199 limit as the attack quote, using
			// GetMDefence for both the check and the price.
			case 200:
				// Defence above 199 is refused; at 199 one more purchase lifts it to 200.
				if(GameScript.player.GetMDefence() > 199){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "それはもう強化できません…"); 
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "You can't make me any stronger…"); 
					GameScript.gse.SetProgress(50);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("鍛える","やっぱりやめる");
						GameScript.gui.ShowTalkWithName(21, "ミディア", "それには" + GameScript.player.GetNeedMoney(GameScript.player.GetMDefence()) + "リング必要です");
					}else{
						GameScript.gui.ShowSelection("Train","Finish");
						GameScript.gui.ShowTalkWithName(21, "Medea", "You need " + GameScript.player.GetNeedMoney(GameScript.player.GetMDefence()) + " Rings for that");
					}
				}
				break;
			// Answer to the defence quote. Same three outcomes as step 101, all ending on the
			// training menu.
			case 201:
				if(1 == GameScript.ButtonID){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "はい！\nまたの機会にお願いします！");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "Yes!\nNext time, please!");
				}else if(GameScript.player.GetRing() < GameScript.player.GetNeedMoney(GameScript.player.GetMDefence())){
					// Refusal branch for a balance below the price; nothing is changed.
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "お金が…少し足りないみたいです"); 
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "I think you don't have enough money…"); 
				}else{
					// The thank-you line is shown before money and defence change here, the
					// reverse order of the attack branch; the visible result is the same.
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "ありがとうございます！\n少し強くなった気がします！");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "Thank you very much!\nI feel a lot stronger now!");
					// AddRing runs before SetMDefence, so the price is still taken from the old
					// defence value, matching the quote.
					GameScript.player.AddRing(-GameScript.player.GetNeedMoney(GameScript.player.GetMDefence()));
					GameScript.player.SetMDefence(GameScript.player.GetMDefence() + 1);
				}
				// Every outcome of the defence answer returns to the training menu.
				GameScript.gse.SetProgress(50);
				break;
			// Stamina quote. The limit and the price both use GetMHP, while the menu label shows
			// GetMidiaHPStatus, a separate getter for display.
			case 300:
				// Same limit as the other two stats: values above 199 are refused.
				if(GameScript.player.GetMHP() > 199){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "それはもう強化できません…"); 
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "You can't make me any stronger…"); 
					GameScript.gse.SetProgress(50);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("鍛える","やっぱりやめる");
						GameScript.gui.ShowTalkWithName(21, "ミディア", "それには" + GameScript.player.GetNeedMoney(GameScript.player.GetMHP()) + "リング必要です");
					}else{
						GameScript.gui.ShowSelection("Train","Finish");
						GameScript.gui.ShowTalkWithName(21, "Medea", "You need " + GameScript.player.GetNeedMoney(GameScript.player.GetMHP()) + " Rings for that");
					}
				}
				break;
			// Answer to the stamina quote, same layout as 101 and 201.
			case 301:
				if(1 == GameScript.ButtonID){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "はい！\nまたの機会にお願いします！"); 
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "Yes!\nNext time, please!"); 
				}else if(GameScript.player.GetRing() < GameScript.player.GetNeedMoney(GameScript.player.GetMHP())){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "お金が…少し足りないみたいです"); 
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "I think you don't have enough money…"); 
				}else{
					// Charge first with the price of the current value, then raise it by one.
					GameScript.player.AddRing(-GameScript.player.GetNeedMoney(GameScript.player.GetMHP()));
					GameScript.player.SetMHP(GameScript.player.GetMHP()+1);
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "ありがとうございます！\n少し強くなった気がします！");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "Thank you very much!\nI feel a lot stronger now!");
				}
				// All stamina outcomes return to the training menu.
				GameScript.gse.SetProgress(50);
				break;
				/*----------------------着替え画面------------------------*/
			case 500:
				// Outfit menu. The three outfits carry reputation thresholds of 50, 200 and 500,
				// written into the labels, and a fourth entry goes back to the top menu. Step 501
				// stores the matching threshold for the check steps.
				if(GameScript.player.GetLanguage() == 0){
					GameScript.gui.ShowSelection("平民服（名声５０）",
						"騎士鎧（名声２００）",
						"バニーガール（名声５００）","やめる");
					GameScript.gui.ShowTalkWithName(21, "ミディア", "どの服に着替えればいいのでしょう？");
				}else{
					GameScript.gui.ShowSelection("a commoner clothing(50reputation)",
						"a knight armor(200reputation)",
						"a bunny girl(500reputation)","Finish");
					GameScript.gui.ShowTalkWithName(21, "Medea", "Which clothes shall I wear?");
				}
				break;
			// Reply to the outfit menu. The next step and the fame threshold in Target1 are set
			// from the same choice.
			case 501:
				// Option 0 goes to 510 with Target1 = 50, option 1 to 520 with 200, option 2 to
				// 530 with 500, and option 3 back to the top menu at 0.
				if(GameScript.ButtonID == 0){
					GameScript.gse.SetProgress(510);
					GameScript.Target1 = 50;
				}else if(GameScript.ButtonID == 1){
					GameScript.gse.SetProgress(520);
					GameScript.Target1 = 200;
				}else if(GameScript.ButtonID == 2){
					GameScript.gse.SetProgress(530);
					GameScript.Target1 = 500;
				}else if(GameScript.ButtonID == 3){
					GameScript.gse.SetProgress(0);
				}
				// One RunEvent after the chain runs whichever step was chosen.
				GameScript.gse.RunEvent(0);
				break;
			// Outfit 1 check. If she already wears outfit 1 (GetMidia() == 1) or fame is below
			// Target1, a line shows and the step returns to the outfit menu. Otherwise a yes/no
			// confirmation is shown for step 511.
			case 510:
				// GetMidia returns the current outfit number, 0 to 3, the same number step 601
				// uses to pick a model.
				if(GameScript.player.GetMidia() == 1){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "それは私がいま着ている服です");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "I'm already wearing those clothes!");
					GameScript.gse.SetProgress(500);
				}else if(GameScript.player.GetFame() < GameScript.Target1){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "名声が足りません…");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "You dont have enough reputation…");
					GameScript.gse.SetProgress(500);
				}else{
					// Passing both checks shows the confirmation whose answer is read in 511.
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("はい", "いいえ");
						GameScript.gui.ShowTalkWithName(21, "ミディア", "その服装に変更してよろしいですか？");
					}else{
						GameScript.gui.ShowSelection("Yes", "No");
						GameScript.gui.ShowTalkWithName(21, "Medea", "Is this the attire you prefer for me?");
					}
				}
				break;
			// Answer to the outfit 1 confirmation. No returns to the outfit menu. Yes prepares the
			// change and continues at 600.
			case 511:
				// Option 1 is No.
				if(1 == GameScript.ButtonID){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "わかりました\nまたの機会に…"); 
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "Okay, I'll go get changed\nGive me a second!"); 
					GameScript.gse.SetProgress(500);
				}else{
					// Target1 stops being the fame threshold here and becomes the ring price of
					// the change, set to 0, which step 600 subtracts.
					GameScript.Target1 = 0;
					// Target2 carries the outfit number to apply, 1 here, into step 600.
					GameScript.Target2 = 1;
					if(GameScript.player.GetRing() < GameScript.Target1){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(21, "ミディア", "お金が足りないようですよ"); 
						else
							GameScript.gui.ShowTalkWithName(0, "", ""); 
						GameScript.gse.SetProgress(500);
					}else{
						// Enough money: go to 600, which charges Target1 and applies Target2, and
						// run it now.
						GameScript.gse.SetProgress(600);
						GameScript.gse.RunEvent(0);
					}
				}
				break;
			// Outfit 2 check, same as 510 with outfit number 2 and whatever threshold 501 stored.
			// Example: fame 180 against Target1 = 200 gives the reputation line.
			case 520:
				if(GameScript.player.GetMidia() == 2){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "私がいま着ている服がそれです");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "I'm already wearing those clothes!");
					GameScript.gse.SetProgress(500);
				}else if(GameScript.player.GetFame() < GameScript.Target1){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "名声が足りません…");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "You dont have enough reputation…");
					GameScript.gse.SetProgress(500);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("はい", "いいえ");
						GameScript.gui.ShowTalkWithName(21, "ミディア", "その服装に変更してよろしいですか？");
					}else{
						GameScript.gui.ShowSelection("Yes", "No");
						GameScript.gui.ShowTalkWithName(21, "Medea", "Is this the attire you prefer for me?");
					}
				}
				break;
			// Answer to the outfit 2 confirmation. Same layout as 511.
			case 521:
				if(1 == GameScript.ButtonID){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "わかりました\nまたの機会に…"); 
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "Yes!\nNext time, please!"); 
					GameScript.gse.SetProgress(500);
				}else{
					// Price 0 and outfit number 2 for step 600.
					GameScript.Target1 = 0;
					GameScript.Target2 = 2;
					if(GameScript.player.GetRing() < GameScript.Target1){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(21, "ミディア", "お金が足りないようですよ");
						else
							GameScript.gui.ShowTalkWithName(0, "", "");
						GameScript.gse.SetProgress(500);
					}else{
						GameScript.gse.SetProgress(600);
						GameScript.gse.RunEvent(0);
					}
				}
				break;
			// Outfit 3 check, with outfit number 3 and the threshold 501 stored for option 2,
			// which is 500.
			case 530:
				if(GameScript.player.GetMidia() == 3){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "私がいま着ている服がそれです");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "I'm already wearing those clothes!");
					GameScript.gse.SetProgress(500);
				}else if(GameScript.player.GetFame() < GameScript.Target1){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "名声が足りません…");
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "You dont have enough reputation…");
					GameScript.gse.SetProgress(500);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("はい", "いいえ");
						GameScript.gui.ShowTalkWithName(21, "ミディア", "その服装に変更してよろしいですか？");
					}else{
						GameScript.gui.ShowSelection("Yes", "No");
						GameScript.gui.ShowTalkWithName(21, "Medea", "Is this the attire you prefer for me?");
					}
				}
				break;
			// Answer to the outfit 3 confirmation.
			case 531:
				if(1 == GameScript.ButtonID){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(21, "ミディア", "わかりました\nまたの機会に…"); 
					else
						GameScript.gui.ShowTalkWithName(21, "Medea", "Yes!\nNext time, please!"); 
					GameScript.gse.SetProgress(500);
				}else{
					GameScript.Target1 = 0;
					// Outfit number 3 for step 600.
					GameScript.Target2 = 3;
					if(GameScript.player.GetRing() < GameScript.Target1){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(21, "ミディア", "お金が足りないようですよ");
						else
							GameScript.gui.ShowTalkWithName(0, "", "");
						GameScript.gse.SetProgress(500);
					}else{
						GameScript.gse.SetProgress(600);
						GameScript.gse.RunEvent(0);
					}
				}
				break;
			// Applies the choice made in 511, 521 or 531: rings are reduced by Target1 and the
			// outfit is set to Target2.
			case 600:
				// Target1 was set to 0 in each confirmation step, so this subtracts 0.
				GameScript.player.AddRing(-GameScript.Target1);
				// The new outfit number is stored before the cinema step, because 601 picks the
				// model from GetMidia().
				GameScript.player.SetMidia(GameScript.Target2);
				// Her line before changing is shown here; the model swap itself happens in step
				// 601.
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(21, "ミディア", "それでは、着替えてくるので\n少しだけ待っていてくださいね"); 
				else
					GameScript.gui.ShowTalkWithName(21, "Medea", "Okay, I'll go get changed\nGive me a second!"); 
				break;
				/*----------------------シネマシーン------------------------*/
			case 601:
				// Change scene. isMovie is raised for the whole swap and cleared only after the
				// fade-in and her line. The text box and Next marker are hidden while it is set.
				GameScript.gse.isMovie = true;
				GameScript.gui.HideText();
				GameScript.gui.HideNext();
				GameScript.gui.FadeOut();
				// Three seconds of dark screen cover the model swap below.
				yield return new WaitForSeconds(3);
				// go starts null. If GetMidia() returns anything but 0 to 3, no model is spawned,
				// the old one is still destroyed and Midia_Base becomes null.
				GameObject go = null;
				// The prefab is picked by outfit number: 0 Midia, 1 Midia_Normal, 2 Midia_Armor, 3
				// Midia_Bunny. Each spawns at the old model's position and rotation, so she
				// reappears in the same spot.
				if(GameScript.player.GetMidia() == 0)
					go = GameObject.Instantiate(GameScript.gse.Midia,
                        GameScript.gse.Midia_Base.transform.position,
                        GameScript.gse.Midia_Base.transform.rotation) as GameObject;
                else if(GameScript.player.GetMidia() == 1)
					go = GameObject.Instantiate(GameScript.gse.Midia_Normal,
                        GameScript.gse.Midia_Base.transform.position,
                        GameScript.gse.Midia_Base.transform.rotation) as GameObject;
                else if(GameScript.player.GetMidia() == 2)
					go = GameObject.Instantiate(GameScript.gse.Midia_Armor,
                        GameScript.gse.Midia_Base.transform.position,
                        GameScript.gse.Midia_Base.transform.rotation) as GameObject;
                else if(GameScript.player.GetMidia() == 3)
					go = GameObject.Instantiate(GameScript.gse.Midia_Bunny,
                        GameScript.gse.Midia_Base.transform.position,
                        GameScript.gse.Midia_Base.transform.rotation) as GameObject;
                // The old model is destroyed and the field is repointed to the new one, so the
                // next change spawns at this spot and removes this copy. Unity destroys the object
                // at the end of the frame, after its transform was read above.
                Destroy(GameScript.gse.Midia_Base);
				// gse.Midia_Base now refers to the spawned copy, which later swaps destroy and
				// replace.
				GameScript.gse.Midia_Base = go;
				// Fade back in and wait three seconds before she speaks.
				GameScript.gui.FadeIn();
				yield return new WaitForSeconds(3);
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(21, "ミディア", "着替えてきました！");
				else
					GameScript.gui.ShowTalkWithName(21, "Medea", "I'm changed!");
				// Movie mode is cleared only after the new model is visible and her line is up.
				GameScript.gse.isMovie = false;
				// ShowNext brings back the marker hidden at the start of the scene.
				GameScript.gui.ShowNext();
				// Goes to the closing step.
				GameScript.gse.SetProgress(1000);
				break;
			case 1000:
				GameScript.gse.EndEvent();		        
				break;
			}
		}
		// Event 4 shows one shopkeeper line in Japanese only and then ends at 1000.
		if(4 == GameScript.Current){
			switch(MainEventScript.Progress){
			default:
				break;
			case 0:
				// The name and line are passed as fixed strings without a language switch.
				GameScript.gui.ShowTalkWithName(0, "防具屋", "未実装だよ！");
				GameScript.gse.SetProgress(1000);
				break;
			case 1000:
				GameScript.gse.EndEvent();
				break;
			}
		}
		// Event 3 is the blacksmith. Step 0 is the menu and step 1 dispatches. Steps 100, 200 and
		// 300 quote attack, melee defence and range defence, and 101, 201 and 301 take the reply.
		// Every path returns to the menu at 0 except Finish.
		if(3 == GameScript.Current){
			switch(MainEventScript.Progress){
			// Labels include each stat's current value from GetNormalStatus, and a fourth entry is
			// Finish.
			case 0:
				if(GameScript.player.GetLanguage() == 0){
					GameScript.gui.ShowSelection("攻撃力                【" + GameScript.player.GetNormalStatus(GameScript.player.GetAttack()) + "】",
					                             "近接防御              【" + GameScript.player.GetNormalStatus(GameScript.player.GetNearDefence()) + "】",
						"遠距離防御            【" + GameScript.player.GetNormalStatus(GameScript.player.GetFarDefence()) + "】","やめる");
					GameScript.gui.ShowTalkWithName(0, "武具屋", "いらっしゃい\nあんたの武器と防具を強化してやるよ");
				}else{
					GameScript.gui.ShowSelection("Attack             【" + GameScript.player.GetNormalStatus(GameScript.player.GetAttack()) + "】",
					                             "Melee Defence      【" + GameScript.player.GetNormalStatus(GameScript.player.GetNearDefence()) + "】",
						"Range Defence      【" + GameScript.player.GetNormalStatus(GameScript.player.GetFarDefence()) + "】","Finish");
					GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Hey, welcome\nI'll strengthen your armory and weapons");
				}
				break;
			// Reply to the blacksmith menu.
			case 1:
				// Options 0 to 2 go to the quote step of their stat (100, 200, 300); option 3,
				// Finish, goes to 1000.
				if(0 == GameScript.ButtonID){
					GameScript.gse.SetProgress(100);
				}else if(1 == GameScript.ButtonID){
					GameScript.gse.SetProgress(200);
				}else if(2 == GameScript.ButtonID){
					GameScript.gse.SetProgress(300);
				}else if(3 == GameScript.ButtonID){
					GameScript.gse.SetProgress(1000);
				}
				// One RunEvent after the chain runs the chosen step now.
				GameScript.gse.RunEvent(0);
				break;
				/*------------攻撃力------------*/
			case 100:
				// Attack is refused above 199, so the cap is 200. At the cap the line shows and
				// the step returns to the menu without a price.
				if(GameScript.player.GetAttack() > 199){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowTalkWithName(0, "武具屋", "おいおい、それはもう強化できないぜ");
					}else{
						GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Hey, I can't strenghen that any more");
					}
					// Refusal goes back to the shop menu, not to a stat-specific step.
					GameScript.gse.SetProgress(0);
				}else{
					// Below the cap, the price from GetNeedMoney is quoted with a yes/no that step
					// 101 reads.
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("頼む","やっぱりやめる");
						GameScript.gui.ShowTalkWithName(0, "武具屋", "それには" + GameScript.player.GetNeedMoney(GameScript.player.GetAttack()) + "リング必要だが、大丈夫かい？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Blacksmith", "You need " + GameScript.player.GetNeedMoney(GameScript.player.GetAttack()) + " Rings for that");
					}
				}
				break;
			// Answer to the attack quote.
			case 101:
				// Option 1 declines. Any other index counts as accepting and goes on to the money
				// check.
				if(GameScript.ButtonID == 1){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "武具屋", "金がたまったらまた来てくれ");
					else
						GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Come back when you have more money");
				}else{
					// The price is recomputed from the current attack, not carried over from step
					// 100; a balance equal to the price is enough.
					if(GameScript.player.GetRing() < GameScript.player.GetNeedMoney(GameScript.player.GetAttack())){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "武具屋", "おいおい、金が足りないぜ");
						else
							GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Hey, you don't have enough money");
					}else{
						// Charge the price of the old value first, then raise attack by one.
						GameScript.player.AddRing(-GameScript.player.GetNeedMoney(GameScript.player.GetAttack()));
						GameScript.player.SetAttack(GameScript.player.GetAttack()+1);
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "武具屋", "ほらよ、強化しといたぜ！");
						else
							GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Alright, it's stronger!");
					}
				}
				// All three outcomes go back to the shop menu.
				GameScript.gse.SetProgress(0);
				break;
				/*------------近接防御------------*/
			case 200:
				// Melee defence quote, same 199 limit and pricing as attack.
				if(GameScript.player.GetNearDefence() > 199){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowTalkWithName(0, "武具屋", "おいおい、それはもう強化できないぜ");
					}else{
						GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Hey, I can't strenghen that any more");
					}
					GameScript.gse.SetProgress(0);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("頼む","やっぱりやめる");
						GameScript.gui.ShowTalkWithName(0, "武具屋", "それには" + GameScript.player.GetNeedMoney(GameScript.player.GetNearDefence()) + "リング必要だが、大丈夫かい？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Blacksmith", "You need " + GameScript.player.GetNeedMoney(GameScript.player.GetNearDefence()) + " Rings for that");
					}
				}
				break;
			// Answer to the melee defence quote.
			case 201:
				if(GameScript.ButtonID == 1){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "武具屋", "金がたまったらまた来てくれ");
					else
						GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Come back when you have more money");
				}else{
					// Money check against the price of the current melee defence.
					if(GameScript.player.GetRing() < GameScript.player.GetNeedMoney(GameScript.player.GetNearDefence())){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "武具屋", "おいおい、金が足りないぜ");
						else
							GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Hey, you don't have enough money");
					}else{
						// Price taken before the increment, so the quoted price is the one
						// charged.
						GameScript.player.AddRing(-GameScript.player.GetNeedMoney(GameScript.player.GetNearDefence()));
						GameScript.player.SetNearDefence(GameScript.player.GetNearDefence()+1);
						if(GameScript.player.GetLanguage() == 0){
							GameScript.gui.ShowTalkWithName(0, "武具屋", "ほらよ、強化しといたぜ！");
						}else{
							GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Alright, it's stronger!");
						}
					}
				}
				// Back to the shop menu.
				GameScript.gse.SetProgress(0);
				break;
				/*------------遠距離防御------------*/
			case 300:
				// Range defence quote, same rules as the other two.
				if(GameScript.player.GetFarDefence() > 199){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowTalkWithName(0, "武具屋", "おいおい、それはもう強化できないぜ");
					}else{
						GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Hey, I can't strenghen that any more");
					}
					GameScript.gse.SetProgress(0);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("頼む","やっぱりやめる");
						GameScript.gui.ShowTalkWithName(0, "武具屋", "それには" + GameScript.player.GetNeedMoney(GameScript.player.GetFarDefence()) + "リング必要だが、大丈夫かい？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Blacksmith", "You need " + GameScript.player.GetNeedMoney(GameScript.player.GetFarDefence()) + " Rings for that");
					}
				}
				break;
			// Answer to the range defence quote.
			case 301:
				if(GameScript.ButtonID == 1){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowTalkWithName(0, "武具屋", "金がたまったらまた来てくれ");
					}else{
						GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Come back when you have more money");
					}
				}else{
					// Money check against the price of the current range defence.
					if(GameScript.player.GetRing() < GameScript.player.GetNeedMoney(GameScript.player.GetFarDefence()))
					{
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "武具屋", "おいおい、金が足りないぜ");
						else
							GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Hey, you don't have enough money");
					}else{
						// Charge, then raise by one.
						GameScript.player.AddRing(-GameScript.player.GetNeedMoney(GameScript.player.GetFarDefence()));
						GameScript.player.SetFarDefence(GameScript.player.GetFarDefence()+1);
						if(GameScript.player.GetLanguage() == 0){
							GameScript.gui.ShowTalkWithName(0, "武具屋", "ほらよ、強化しといたぜ！");
						}else{
							GameScript.gui.ShowTalkWithName(0, "Blacksmith", "Alright, it's stronger!");
						}
					}
				}
				// Back to the shop menu.
				GameScript.gse.SetProgress(0);
				break;
			case 1000:
				GameScript.gse.EndEvent();
				break;
			}
		}
		// Event 5 is the horse trainer, laid out like the blacksmith. The shop opens only when
		// GetProgress() returns 1; otherwise the trainer declines and the event ends. Horse stats
		// stop at 100 instead of 200.
		if(5 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
				// Only progress value 1 opens the menu. The enlistment in event 7 is the one place
				// in this method that sets progress, to ProgressType.ReadyForWar.
				if(GameScript.player.GetProgress() == 1){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("突進力                    【" + GameScript.player.GetNormalStatus(GameScript.player.GetCharge()) + "】",
						                             "加速力                    【" + GameScript.player.GetNormalStatus(GameScript.player.GetSpeed()) + "】",
							"持久力                    【" + GameScript.player.GetNormalStatus(GameScript.player.GetTravel()) + "】","やめる");
						GameScript.gui.ShowTalkWithName(0, "馬訓練士", "いらっしゃい\nあんたの馬を訓練してやるよ");
					}else{
						GameScript.gui.ShowSelection("Charge                 【" + GameScript.player.GetNormalStatus(GameScript.player.GetCharge()) + "】",
						                             "Acceleration           【" + GameScript.player.GetNormalStatus(GameScript.player.GetSpeed()) + "】",
							"Endurance       　　   【" + GameScript.player.GetNormalStatus(GameScript.player.GetTravel()) + "】","Finish");
						GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Hey, welcome\nI'll train your horse for you");
					}
				}else{
					// Without that progress the trainer's line shows and the step jumps to 1000.
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "馬訓練士", "あんたは馬を持ってないな\n騎士になれたらまた来てくれ");
					else
						GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "You don't seem to own a horse\nCome back when you're a knight");
					// The event ends on the next step instead of returning to a menu.
					GameScript.gse.SetProgress(1000);
				}
				break;
			case 1:
				if(0 == GameScript.ButtonID){
					GameScript.gse.SetProgress(100);
				}else if(1 == GameScript.ButtonID){
					GameScript.gse.SetProgress(200);
				}else if(2 == GameScript.ButtonID){
					GameScript.gse.SetProgress(300);
				}else if(3 == GameScript.ButtonID){
					GameScript.gse.SetProgress(1000);
				}
				GameScript.gse.RunEvent(0);
				break;
				/*------------突進力------------*/
			case 100:
				// Charge is refused above 99: at 99 a last purchase lifts it to 100, at 100 it is
				// refused.
				if(GameScript.player.GetCharge() > 99){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowTalkWithName(0, "馬訓練士", "おいおい、それはもう強化できないぜ");
					}else{
						GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Hey, I can't strenghen that any more");
					}
					GameScript.gse.SetProgress(0);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("頼む","やっぱりやめる");
						GameScript.gui.ShowTalkWithName(0, "馬訓練士", "それには" + GameScript.player.GetNeedMoney(GameScript.player.GetCharge()) + "リング必要だが、大丈夫かい？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "You need " + GameScript.player.GetNeedMoney(GameScript.player.GetCharge()) + " Rings for that");
					}
				}
				break;
			// Answer to the charge quote, same three outcomes as the blacksmith's.
			case 101:
				if(GameScript.ButtonID == 1){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "馬訓練士", "金がたまったらまた来てくれ");
					else
						GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Come back when you have more money");
				}else{
					// A balance equal to the price is enough.
					if(GameScript.player.GetRing() < GameScript.player.GetNeedMoney(GameScript.player.GetCharge())){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "馬訓練士", "おいおい、金が足りないぜ");
						else
							GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Hey, you don't have enough money");
					}else{
						// Price taken from the old value before the increment.
						GameScript.player.AddRing(-GameScript.player.GetNeedMoney(GameScript.player.GetCharge()));
						GameScript.player.SetCharge(GameScript.player.GetCharge()+1);
						if(GameScript.player.GetLanguage() == 0){
							GameScript.gui.ShowTalkWithName(0, "馬訓練士", "ほらよ、強化しといたぜ！");
						}else{
							GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Alright, it's stronger!");
						}
					}
				}
				GameScript.gse.SetProgress(0);
				break;
				/*------------加速力------------*/
			case 200:
				// Acceleration uses the same limit of 100 as charge.
				if(GameScript.player.GetSpeed() > 99){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowTalkWithName(0, "馬訓練士", "おいおい、それはもう強化できないぜ");
					}else{
						GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Hey, I can't strenghen that any more");
					}
					GameScript.gse.SetProgress(0);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("頼む","やっぱりやめる");
						GameScript.gui.ShowTalkWithName(0, "馬訓練士", "それには" + GameScript.player.GetNeedMoney(GameScript.player.GetSpeed()) + "リング必要だが、大丈夫かい？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "You need " + GameScript.player.GetNeedMoney(GameScript.player.GetSpeed()) + " Rings for that");
					}
				}
				break;
			case 201:
				if(GameScript.ButtonID == 1){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "馬訓練士", "金がたまったらまた来てくれ");
					else
						GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Come back when you have more money");
				}else{
					if(GameScript.player.GetRing() < GameScript.player.GetNeedMoney(GameScript.player.GetSpeed())){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "馬訓練士", "おいおい、金が足りないぜ");
						else
							GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Hey, you don't have enough money");
					}else{
						GameScript.player.AddRing(-GameScript.player.GetNeedMoney(GameScript.player.GetSpeed()));
						GameScript.player.SetSpeed(GameScript.player.GetSpeed()+1);
						if(GameScript.player.GetLanguage() == 0){
							GameScript.gui.ShowTalkWithName(0, "馬訓練士", "ほらよ、強化しといたぜ！");
						}else{
							GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Alright, it's stronger!");
						}
					}
				}
				GameScript.gse.SetProgress(0);
				break;
			/*------------持久力------------*/
			case 300:
				// Endurance uses the same limit of 100.
				if(GameScript.player.GetTravel() > 99){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowTalkWithName(0, "馬訓練士", "おいおい、それはもう強化できないぜ");
					}else{
						GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Hey, I can't strenghen that any more");
					}
					GameScript.gse.SetProgress(0);					
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("頼む","やっぱりやめる");
						GameScript.gui.ShowTalkWithName(0, "馬訓練士", "それには" + GameScript.player.GetNeedMoney(GameScript.player.GetTravel()) + "リング必要だが、大丈夫かい？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "You need " + GameScript.player.GetNeedMoney(GameScript.player.GetTravel()) + " Rings for that");
					}
				}
				break;
			case 301:
				if(GameScript.ButtonID == 1){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "馬訓練士", "金がたまったらまた来てくれ");
					else
						GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Come back when you have more money");
				}else{
					if(GameScript.player.GetRing() < GameScript.player.GetNeedMoney(GameScript.player.GetTravel())){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "馬訓練士", "おいおい、金が足りないぜ");
						else
							GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Hey, you don't have enough money");
					}else{
						GameScript.player.AddRing(-GameScript.player.GetNeedMoney(GameScript.player.GetTravel()));
						GameScript.player.SetTravel(GameScript.player.GetTravel()+1);
						if(GameScript.player.GetLanguage() == 0){
							GameScript.gui.ShowTalkWithName(0, "馬訓練士", "ほらよ、強化しといたぜ！");
						}else{
							GameScript.gui.ShowTalkWithName(0, "Horse Trainer", "Alright, it's stronger!");
						}
					}
				}
				GameScript.gse.SetProgress(0);
				break;
			case 1000:
				GameScript.gse.EndEvent();
				break;
			}
		}
		// Event 6 is the drill officer. Stamina stops at 200 and troop size at 100, both priced by
		// GetNeedMoney. Regeneration stops at 10 and costs 1000 rings per current level.
		if(6 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
				// Labels show HP, troop size and heal through their status getters, which are not
				// passed through GetNormalStatus.
				if(GameScript.player.GetLanguage() == 0){
				GameScript.gui.ShowSelection("体力              【" + GameScript.player.GetHPStatus() + "】",
					                             "最大兵数           【" + GameScript.player.GetMaxArmyStatus() + "】",
						"回復                【" + GameScript.player.GetHealStatus() + "】","やめる");
				GameScript.gui.ShowTalkWithName(0, "練兵官", "戦いには準備が必要だ\nなにを学びたいんだ？");
				}else{
					GameScript.gui.ShowSelection("Stamina               【" + GameScript.player.GetHPStatus() + "】",
					                             "TroopSize              【" + GameScript.player.GetMaxArmyStatus() + "】",
						"Regeneration            【" + GameScript.player.GetHealStatus() + "】","Finish");
				GameScript.gui.ShowTalkWithName(0, "Drill officer", "You need to be prepared for battle\nWhat do you want to learn?");
				}
				break;
			// Reply to the officer's menu: 100 stamina, 200 troop size, 300 regeneration, option 3
			// ends.
			case 1:
				if(0 == GameScript.ButtonID){
					GameScript.gse.SetProgress(100);
				}else if(1 == GameScript.ButtonID){
					GameScript.gse.SetProgress(200);
				}else if(2 == GameScript.ButtonID){
					GameScript.gse.SetProgress(300);
				}else if(3 == GameScript.ButtonID){
					GameScript.gse.SetProgress(1000);
				}
				GameScript.gse.RunEvent(0);
				break;
				/*------------体力------------*/
			case 100:
				// Stamina is refused above 199, the same rule as the blacksmith's stats.
				if(GameScript.player.GetHP() > 199){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "練兵官", "おいおい、それはもう強化できないぜ");
					else
						GameScript.gui.ShowTalkWithName(0, "Drill officer", "Hey, I can't strenghen that any more");
					GameScript.gse.SetProgress(0);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("頼む","やっぱりやめる");
						GameScript.gui.ShowTalkWithName(0, "練兵官", "それには" + GameScript.player.GetNeedMoney(GameScript.player.GetHP()) + "リング必要だが、大丈夫かい？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Drill officer", "You need " + GameScript.player.GetNeedMoney(GameScript.player.GetHP()) + " Rings for that");
					}
				}
				break;
			// Answer to the stamina quote. Decline, refuse for money, or charge and raise by one;
			// all return to the menu.
			case 101:
				if(1 == GameScript.ButtonID){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "練兵官", "金がたまったらまた来てくれ");
					else
						GameScript.gui.ShowTalkWithName(0, "Drill officer", "Come back when you have more money");
				}else if(GameScript.player.GetRing() < GameScript.player.GetNeedMoney(GameScript.player.GetHP())){
					// Refusal for a balance below the price.
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "練兵官", "おいおい、金が足りないぜ");
					else
						GameScript.gui.ShowTalkWithName(0, "Drill officer", "Hey, you don't have enough money");
				}else{
					// Price of the old value taken before SetHP.
					GameScript.player.AddRing(-GameScript.player.GetNeedMoney(GameScript.player.GetHP()));
					GameScript.player.SetHP(GameScript.player.GetHP()+1);
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowTalkWithName(0, "練兵官", "ほらよ、強化しといたぜ！");
					}else{
						GameScript.gui.ShowTalkWithName(0, "Drill officer", "Alright, it's stronger!");
					}
				}
				GameScript.gse.SetProgress(0);
				break;
				/*------------最大兵数------------*/
			case 200:
				// Troop size is refused above 99, so 100 is the highest reachable value.
				if(GameScript.player.GetMaxArmy() > 99){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "練兵官", "おいおい、それはもう強化できないぜ");
					else
						GameScript.gui.ShowTalkWithName(0, "Drill officer", "Hey, I can't strenghen that any more");
					GameScript.gse.SetProgress(0);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("頼む","やっぱりやめる");
						GameScript.gui.ShowTalkWithName(0, "練兵官", "それには" + GameScript.player.GetNeedMoney(GameScript.player.GetMaxArmy()) + "リング必要だが、大丈夫かい？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Drill officer", "You need " + GameScript.player.GetNeedMoney(GameScript.player.GetMaxArmy()) + " Rings for that");
					}
				}
				break;
			case 201:
				if(GameScript.ButtonID == 1){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "練兵官", "金がたまったらまた来てくれ");
					else
						GameScript.gui.ShowTalkWithName(0, "Drill officer", "Come back when you have more money");
				}else{
					if(GameScript.player.GetRing() < GameScript.player.GetNeedMoney(GameScript.player.GetMaxArmy()))
					{
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "練兵官", "おいおい、金が足りないぜ");
						else
							GameScript.gui.ShowTalkWithName(0, "Drill officer", "Hey, you don't have enough money");
					}else{
						// Charge first, then raise troop size by one.
						GameScript.player.AddRing(-GameScript.player.GetNeedMoney(GameScript.player.GetMaxArmy()));
						GameScript.player.SetMaxArmy(GameScript.player.GetMaxArmy()+1);
						// The troop-size status is also written to i_unitdata0_MaxArmy, the limit
						// the tavern (event 8) and the castle officer (event 11) compare the
						// current army against.
						PlayerPrefs.SetInt("i_unitdata0_MaxArmy", GameScript.player.GetMaxArmyStatus());
						if(GameScript.player.GetLanguage() == 0){
							GameScript.gui.ShowTalkWithName(0, "練兵官", "ほらよ、強化しといたぜ！");
						}else{
							GameScript.gui.ShowTalkWithName(0, "Drill officer", "Alright, it's stronger!");
						}
					}
				}
				GameScript.gse.SetProgress(0);
				break;
				/*------------回復力強化------------*/
			case 300:
				// Regeneration is refused above 9, so 9 is the last level that can be raised, to
				// 10.
				if(GameScript.player.GetHeal() > 9){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "練兵官", "おいおい、それはもう強化できないぜ");
					else
						GameScript.gui.ShowTalkWithName(0, "Drill officer", "Hey, I can't strenghen that any more");
					GameScript.gse.SetProgress(0);	
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("頼む","やっぱりやめる");
						// Price is level × 1000: at level 3 the quote is 3000 rings, and after
						// buying the level is 4, so the next quote is 4000.
						GameScript.gui.ShowTalkWithName(0, "練兵官", "それには" + GameScript.player.GetHeal()*1000 + "リング必要だが、大丈夫かい？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Drill officer", "You need " + GameScript.player.GetHeal()*1000 + " Rings for that");
					}	
				}
				break;
			// Answer to the regeneration quote.
			case 301:
				if(GameScript.ButtonID == 1){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "練兵官", "金がたまったらまた来てくれ");
					else
						GameScript.gui.ShowTalkWithName(0, "Drill officer", "Come back when you have more money");
				}else{
					// Same formula as the quote, so the charged price matches what was shown.
					if(GameScript.player.GetRing() < GameScript.player.GetHeal()*1000){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "練兵官", "おいおい、金が足りないぜ");
						else
							GameScript.gui.ShowTalkWithName(0, "Drill officer", "Hey, you don't have enough money");
					}else{
						// GetHeal() * -1000 is the price negated, computed before SetHeal so the
						// old level is charged.
						GameScript.player.AddRing(GameScript.player.GetHeal()*-1000);
						GameScript.player.SetHeal(GameScript.player.GetHeal()+1);
						if(GameScript.player.GetLanguage() == 0){
							GameScript.gui.ShowTalkWithName(0, "練兵官", "ほらよ、強化しといたぜ！");
						}else{
							GameScript.gui.ShowTalkWithName(0, "Drill officer", "Alright, it's stronger!");
						}
					}
				}
				GameScript.gse.SetProgress(0);
				break;
			case 1000:
				GameScript.gse.EndEvent();
				break;
			}
		}
		// Event 7 is the city guard. Before i_StartMain is set, he only greets and ends.
		// Afterwards step 0 shows a menu whose third entry depends on rank. Step 100 shows faction
		// info, 200 and 201 open the castle, and 300 to 302 handle enlisting and promotion.
		if(7 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
				// PlayerPrefs.GetInt returns 0 for a missing key, so a save without i_StartMain
				// also takes this greeting-only branch.
				if(0 == PlayerPrefs.GetInt("i_StartMain")){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", "傭兵がなにかご用かな？");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "What do you want, mercenary?");
					// Greeting only, then straight to the closing step.
					GameScript.gse.SetProgress(1000);
				}else{
					// Clears any info panel left from the faction list, since step 100 returns
					// here with the panel still showing.
					GameScript.gui.HideInfo();
					GameScript.gui.ShowNext();
					// The third label follows i_unitdata0_UnitRank: 2 offers enlisting, 3
					// promotion to lord, 4 becoming ruler, any other rank just talking. Its index
					// stays 2 in every case, so step 1 always sends it to 300, which checks the
					// rank again.
					if(2 == PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowSelection("この国の情勢", "城に入る", "仕官する", "やめる");
						else
							GameScript.gui.ShowSelection("Country Info", "Enter the castle", "Enlist", "Finish");
					else if(3 == PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowSelection("この国の情勢", "城に入る", "領主へ昇進する", "やめる");
						else
							GameScript.gui.ShowSelection("Country Info", "Enter the castle", "Promote to lord", "Finish");
					else if(4 == PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowSelection("この国の情勢", "城に入る", "支配者となる", "やめる");
						else
							GameScript.gui.ShowSelection("Country Info", "Enter the castle", "Become a ruler", "Finish");
					else
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowSelection("この国の情勢", "城に入る", "衛兵と話す", "やめる");
						else
							GameScript.gui.ShowSelection("Country Info", "Enter the castle", "Talk with the Guard", "Finish");
					// Only city ids 0, 6, 12 and 18 have a name. Any other id leaves city_name
					// null, and string concatenation treats null as empty, so the welcome line is
					// shown without a name.
					string city_name = null;
					if(GameScript.player.GetInCity() == 0)
						if(GameScript.player.GetLanguage() == 0)
							city_name = "城塞都市アヴァロン";
						else
							city_name = "The Citadel of Avalon";
					else if(GameScript.player.GetInCity() == 6)
						if(GameScript.player.GetLanguage() == 0)
							city_name = "王宮都市ミズガルド";
						else
							city_name = "the Royal City of Midgard";
					else if(GameScript.player.GetInCity() == 12)
						if(GameScript.player.GetLanguage() == 0)
							city_name = "自由都市スクルド";
						else
							city_name = "the Free City of Skuld";
					else if(GameScript.player.GetInCity() == 18)
						if(GameScript.player.GetLanguage() == 0)
							city_name = "神聖都市ミルド";
						else
							city_name = "the Holy City of Mild";
					// The Japanese line puts the name first and the English one after "Welcome
					// to".
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", city_name + "へようこそ！");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "Welcome to " + city_name);
				}
				break;
			// Reply to the guard's menu: 100 faction info, 200 castle, 300 rank change, option 3
			// ends.
			case 1:
				if(0 == GameScript.ButtonID){
					GameScript.gse.SetProgress(100);
				}else if(1 == GameScript.ButtonID){
					GameScript.gse.SetProgress(200);
				}else if(2 == GameScript.ButtonID){
					GameScript.gse.SetProgress(300);
				}else if(3 == GameScript.ButtonID){
					GameScript.gse.SetProgress(1000);
				}
				GameScript.gse.RunEvent(0);
				break;
				/*------------勢力情報------------*/
			case 100:
				// Faction info for GameScript.fid. bdata collects the bases whose owning unit
				// belongs to that faction, and udata its living units.
				string bdata= null;
				// The number of bases is read from the i_basedata_MaxBase key.
				int bmax = PlayerPrefs.GetInt("i_basedata_MaxBase");
				int count = 0;
				// Loops over every base index from 0 to MaxBase - 1.
				for(int i = 0; i < bmax; i++){
					// A base counts when the faction of its owner matches: the owner id from
					// i_basedata{i}_BaseOwner is used to build the i_unitdata{owner}_UnitFaction
					// key.
					if(GameScript.fid == PlayerPrefs.GetInt("i_unitdata" + PlayerPrefs.GetInt("i_basedata" + i + "_BaseOwner") + "_UnitFaction")){
						count++;
						bdata = bdata + PlayerPrefs.GetString("i_basedata" + i + "_BaseName") + "\t";
						// count wraps at three, so a newline follows every third matching base.
						// Example: five bases give "A\tB\tC\t\nD\tE\t".
						if(count > 2){
							bdata = bdata + "\n";
							count = 0;
						}
					}
				}
				// Units must share the faction and have a non-zero _IsAlive. If nothing matches,
				// udata stays null and shows as empty in the concatenation below.
				string udata = null;
				// The unit loop's bound comes from unitdefs.GetMaxUnit(), while the base loop's
				// bound came from a PlayerPrefs key.
				int umax = GameScript.unitdefs.GetMaxUnit();
				count = 0;
				for(int i = 0; i < umax; i++){
					if((GameScript.fid == PlayerPrefs.GetInt("i_unitdata" + i + "_UnitFaction"))
					   && (PlayerPrefs.GetInt("i_unitdata" + i + "_IsAlive") != 0)){
						count++;
						udata = udata + PlayerPrefs.GetString("i_unitdata" + i + "_UnitName") + "\t";
						// Units wrap after every fourth name, one more per row than bases.
						if(count > 3){
							udata = udata + "\n";
							count = 0;
						}
					}
				}
				// The list goes into the info panel over background 0, with talk and Next hidden.
				GameScript.gui.ShowBackGround(0);
				GameScript.gui.HideTalk();
				GameScript.gui.HideNext();
				// The faction's display name is read from i_factiondata{fid}_FactionName and shown
				// in angle brackets above both lists.
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowInfo("<" + PlayerPrefs.GetString("i_factiondata" + GameScript.fid + "_FactionName") + ">\n" +
								"【所属武将】\n" + udata + "\n" + "【所有拠点】\n" + bdata);
				else
					GameScript.gui.ShowInfo("<" + PlayerPrefs.GetString("i_factiondata" + GameScript.fid + "_FactionName") + ">\n" +
								"【Lords】\n" + udata + "\n" + "【Castles】\n" + bdata);
				// Returns to the guard menu, whose step 0 hides the panel again.
				GameScript.gse.SetProgress(0);
				break;
			// Castle gate.
			case 200:
				// Only unit 0, whose record holds the player's rank and army, may enter: the gate
				// opens when the current city's base is owned by 0. On success the step is not
				// changed here, and step 201 holds the scene load.
				if(PlayerPrefs.GetInt("i_basedata" + GameScript.player.GetInCity() + "_BaseOwner") == 0){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", "もちろんです！\nすぐに門を開けましょう");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "Of course!\nI'll open the gates for you");
				}else{
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", "城主様以外、城に入れるわけには\n参りません");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "No one except the lord of the castle\ncan enter");
					// Any other owner gets the refusal and the step returns to the guard menu.
					GameScript.gse.SetProgress(0);
				}
				break;
			case 201:
				// Fade, wait two seconds, save with InstanceData and load the Castle scene.
				GameScript.gui.FadeOut();
				yield return new WaitForSeconds(2);
				GameScript.player.InstanceData();
				Application.LoadLevel("Castle");
				break;
				/*------------仕官------------*/
			case 300:
				// Rank 2 may ask in any city. Ranks 3 and 4 are heard only where their stored
				// faction equals fid. Those three cases leave the step for 301; every other case
				// shows a line and returns to the menu.
				if(2 == PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", "騎士に…あなたがですか？");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "A knight…You?");
				else if(3 == PlayerPrefs.GetInt("i_unitdata0_UnitRank")
					&& GameScript.fid == PlayerPrefs.GetInt("i_unitdata0_UnitFaction"))
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", "領主に昇進したいと\nおっしゃるのですな");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "So you want to be promoted\nto a lord, is that correct?");
				else if(4 == PlayerPrefs.GetInt("i_unitdata0_UnitRank")
					&& GameScript.fid == PlayerPrefs.GetInt("i_unitdata0_UnitFaction"))
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", "支配者になりたいと…！");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "You want to become a ruler…!");
				else if(5 == PlayerPrefs.GetInt("i_unitdata0_UnitRank")
					&& GameScript.fid == PlayerPrefs.GetInt("i_unitdata0_UnitFaction"))
				{
					// Rank 5 in its own faction: a loyalty line, and back to the menu.
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", "今後も我らは\n絶対の忠誠を誓います");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "We will continue to pledge\nour absolute loyalty");
					GameScript.gse.SetProgress(0);
				}else{
					// Any other combination, such as a rank 3 player in another faction's city,
					// gets this line and returns to the menu.
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", "あなたは他国の\n人間のようですが…");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "You seem like you're from\nanother country…");
					GameScript.gse.SetProgress(0);
				}
				break;
			// Fame check for the rank change asked for in 300.
			case 301:
				// Each rank has its own fame threshold: rank 2 needs 50, rank 3 needs 200, rank 4
				// needs 500. Example: a rank 3 player with 180 fame falls through to the refusal
				// and back to the menu.
				if(GameScript.player.GetFame() >= 50 && 2 ==
					PlayerPrefs.GetInt("i_unitdata0_UnitRank")){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("仕官する（名声５０）","やっぱりやめた");
						GameScript.gui.ShowTalkWithName(0, "衛兵", "我が" + PlayerPrefs.GetString("i_factiondata" + GameScript.fid + "_FactionName") + "に\n仕官されるのですね？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Guard", "You want to enter servive with us here,\nat " + PlayerPrefs.GetString("i_factiondata" + GameScript.fid + "_FactionName") + "?");
					}
				}else if(GameScript.player.GetFame() >= 200 && 3 ==
					PlayerPrefs.GetInt("i_unitdata0_UnitRank")){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("領主となる（名声２００）","やっぱりやめた");
						GameScript.gui.ShowTalkWithName(0, "衛兵", "あなたの名声は十分です\n領主となられるのですね？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Guard", "You have enough Reputations\nAre you sure you want to become a lord?");
					}
				}else if(GameScript.player.GetFame() >= 500 && 4 ==
					PlayerPrefs.GetInt("i_unitdata0_UnitRank")){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("支配者となる（名声５００）","やっぱりやめた");
						GameScript.gui.ShowTalkWithName(0, "衛兵", "あなたの名声は十分ですが…\n本当に支配者に…？");
					}else{
						GameScript.gui.ShowSelection("Yes","No");
						GameScript.gui.ShowTalkWithName(0, "Guard", "You have enough Reputations, but…\nYou really want to become a ruler…?");
					}
				}else{
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", "名声が足りません…");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "You don't have enough Reputations…");
					// A failed fame check returns to the guard menu without a choice.
					GameScript.gse.SetProgress(0);
				}
				break;
			// Applies the rank change when the player confirms.
			case 302:
				// Option 0 accepts. Everything below is keyed on the rank stored before the
				// change.
				if(0 == GameScript.ButtonID){
					// Enlisting from rank 2.
					if(2 == PlayerPrefs.GetInt("i_unitdata0_UnitRank")){
						// The current quest is ended first, since enlisting and quests are handled
						// separately from here on.
						GameScript.player.EndQuest();
						// The player joins the faction of this city.
						PlayerPrefs.SetInt("i_unitdata0_UnitFaction"
						                   , GameScript.fid);
						PlayerPrefs.SetInt("i_unitdata0_UnitRank", 3);
						// Pay is fixed at 50, the daily amount Medea quotes in event 29.
						GameScript.player.SetPay(50);
						// Player progress becomes ReadyForWar. Event 5 opens the horse trainer
						// only when GetProgress() returns 1.
						GameScript.player.SetProgress(ProgressType.ReadyForWar);
						// Flag 0 becomes 16.
						GameScript.gse.SetFlag(0, 16);
					}else if(3 == PlayerPrefs.GetInt("i_unitdata0_UnitRank")){
						// Rank 3 becomes rank 4, and flag 0 becomes 22.
						PlayerPrefs.SetInt("i_unitdata0_UnitRank", 4);
						GameScript.gse.SetFlag(0, 22);
					}else if(4 == PlayerPrefs.GetInt("i_unitdata0_UnitRank")){
						// Rank 4 keeps its stored rank here. It ends the quest and sets flag 0 to
						// 27.
						GameScript.player.EndQuest();
						GameScript.gse.SetFlag(0, 27);
						// _Conquest and _Defend for the faction are set to -1; -1 is the _Conquest
						// value event 11 reads as no expedition running.
						PlayerPrefs.SetInt("i_factiondata" + GameScript.fid + "_Conquest", -1);
						PlayerPrefs.SetInt("i_factiondata" + GameScript.fid + "_Defend", -1);
					}
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", "…わかりました\n詳細は従者の方に伝えておきます");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "…I understand\nI'll give the details to the attendant");
					// Any accepted change ends the event.
					GameScript.gse.SetProgress(1000);
				}else if(1 == GameScript.ButtonID){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "衛兵", "では、またの機会に");
					else
						GameScript.gui.ShowTalkWithName(0, "Guard", "See you again");
					// Declining returns to the guard menu.
					GameScript.gse.SetProgress(0);
				}
				break;
			case 1000:
				GameScript.gse.EndEvent();
				break;
			}
		}
		// Event 8 is the tavern. Step 0 offers recruiting at 100 or a quest at 200. Steps 210 and
		// 211 roll and accept a random mercenary job, and step 300 shows one line and returns to
		// the menu.
		if(8 == GameScript.Current){
			switch(MainEventScript.Progress){
			// The selection and the greeting are set in two separate language checks that pick the
			// same language.
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowSelection("兵士補充", "クエスト", "やめる");
                else
                    GameScript.gui.ShowSelection("Recruit", "Quest", "Finish");
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "いらっしゃい\nなんの用だい？");
                else
                    GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "Hey, welcome\nWhat can I do for you?");
				break;
			// Reply to the tavern menu.
			case 1:
                // 0 goes to recruiting, 1 to quests, and 2 ends.
                if(0 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(100);
                }else if(1 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(200);
                }else if(2 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(1000);
                }else if(3 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(1000);
                }
                GameScript.gse.RunEvent(0);
                break;
			// Recruiting. Soldiers come in bundles.
			case 100:
                // Refused once i_unitdata0_Army has reached i_unitdata0_MaxArmy; otherwise three
                // bundle sizes are offered with the current army shown.
                if(PlayerPrefs.GetInt("i_unitdata0_Army") >= PlayerPrefs.GetInt("i_unitdata0_MaxArmy")){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "これ以上雇えないぞ\n最大兵数を増やしてからまた来な");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "You can't employ any more\nRaise your troop size and come back again");
                    // When the army is full the step returns to the tavern menu.
                    GameScript.gse.SetProgress(0);
                }else{
                    // Bundles get cheaper per soldier: 1 for 10, 5 for 40, 10 for 70.
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("１人              【１０リング】",
                            "５人              【４０リング】",
                            "１０人            【７０リング】","やめる");
                    else
                        GameScript.gui.ShowSelection("１              【１０Ring】",
                            "５              【４０Ring】",
                            "１０            【７０Ring】","Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "まとめて雇うなら安くしとくぜ\n（現在の兵数:" + PlayerPrefs.GetInt("i_unitdata0_Army") + "）");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "I'll make it cheaper if you employ a bundle\n（Current Army:" + PlayerPrefs.GetInt("i_unitdata0_Army") + "）");
                }
                break;
			// Buys the chosen bundle.
			case 101:
                // max is the bundle size and need its price. Option 3 leaves both at 0 and takes
                // the exit branch below.
                int max = 0; int need = 0;
                if(0 == GameScript.ButtonID){
                    max = 1; need = 10;
                }else if(1 == GameScript.ButtonID){
                    max = 5; need = 40;
                }else if(2 == GameScript.ButtonID){
                    max = 10; need = 70;
                }
                // Option 3 is the fourth label, the exit.
                if(3 == GameScript.ButtonID){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "金さえ払えばなり手はいくらでもいるぜ");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "There's always help if you pay for it");
                    GameScript.gse.SetProgress(0);
                }else{
                    // The money check comes before anything is changed, so a refusal leaves money
                    // and army untouched.
                    if(GameScript.player.GetRing() < need){
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "おいおい、金が足りないぜ");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "Hey, you don't have enough money");
                    }else{
                        // Payment is taken before the soldiers are added.
                        GameScript.player.AddRing(-need);
                        // The whole bundle is added to the stored army before clamping.
                        PlayerPrefs.SetInt("i_unitdata0_Army", PlayerPrefs.GetInt("i_unitdata0_Army") + max);
                        // Clamped to the maximum. Example: army 97 of 100, ten bought for 70: the
                        // sum 107 is stored as 100, and the 70 rings were already taken.
                        if(PlayerPrefs.GetInt("i_unitdata0_Army") >
                            PlayerPrefs.GetInt("i_unitdata0_MaxArmy")){
                            PlayerPrefs.SetInt("i_unitdata0_Army",
                                PlayerPrefs.GetInt("i_unitdata0_MaxArmy"));
                        }
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "ほらよ、連れていきな！（現在の兵数:" + PlayerPrefs.GetInt("i_unitdata0_Army") + "）");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "Here, take them with you!");
                    }
                    // Returns to the recruit step, which offers another bundle or turns the player
                    // away once the army is full.
                    GameScript.gse.SetProgress(100);
                }
                break;
			// Quest request.
			case 200:
                // Jobs are only offered at rank 2.
                if(2 == PlayerPrefs.GetInt("i_unitdata0_UnitRank")){
                    // A player already on a quest (GetQuest() not -1) is turned away.
                    if(GameScript.player.GetQuest() != -1){
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "すでにクエストを受けてるじゃないか\nそれを終わらせてからにしてくれ");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "You're already on a quest\nCome back after you're finished");
                        GameScript.gse.SetProgress(0);
                    }else{
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "いくつか傭兵仕事が入ってるぜ");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "I have a few jobs in for a mercenary");
                        GameScript.gse.SetProgress(210);
                    }
                }else{
                    // Any rank other than 2 gets this line and returns to the menu.
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "傭兵仕事なら提供できたんだが…\nあんたの身分には似合わないな");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "I'll have jobs for you if you're a mercenary…\nBut it's all beneath your rank");
                    GameScript.gse.SetProgress(0);
                }
                break;
			// Rolls a random job and shows it as the first option.
			case 210:
                // Random.Range with int arguments excludes the upper bound, so Target1 runs from 0
                // to MaxQuestForMercenary - 1. Text is built only when Target1 is 0; q and l start
                // null.
                GameScript.Target1 = Random.Range(0, GameScript.player.MaxQuestForMercenary);
                string q = null;
                string l = null;
                if(0 == GameScript.Target1){
                    // kinds is how many enemy factions the roll may pick from.
                    int kinds;
                    // Above 30 fame all three are available, above 10 the first two, otherwise
                    // only the first.
                    if(GameScript.player.GetFame() > 30)
                        kinds = 3;
                    else if(GameScript.player.GetFame() > 10)
                        kinds = 2;
                    else
                        kinds = 1;
                    // Picks 0 to kinds - 1.
                    int i = Random.Range(0, kinds);
                    // Target2 is the faction to defeat, Target3 the count and Target4 the reward.
                    // Per choice: 15-29 targets at 20 rings each, 10-24 at 30, or 5-19 at 50.
                    // Example: faction 7 with a count of 12 pays 360 rings.
                    if(i == 0){
                        GameScript.Target2 = 6;
                        GameScript.Target3 = Random.Range(15, 30);
                        GameScript.Target4 = GameScript.Target3*20;
                    }else if(i == 1){
                        GameScript.Target2 = 7;
                        GameScript.Target3 = Random.Range(10, 25);
                        GameScript.Target4 = GameScript.Target3*30;
                    }else{
                        GameScript.Target2 = 8;
                        GameScript.Target3 = Random.Range(5, 20);
                        GameScript.Target4 = GameScript.Target3*50;
                    }
                    // q is the master's spoken line; l is the selectable job label built below.
                    if(GameScript.player.GetLanguage() == 0)
                        q = "討伐の仕事はどうだ\nあんたの部隊が敵を倒せば報酬が出る";
                    else
                        q = "What about subjugation work? They pay\nJust defeat the opponent with your troops";
                    // The label reads the target faction's display name from
                    // i_factiondata{Target2}_FactionName, so it shows whatever that key holds.
                    if(GameScript.player.GetLanguage() == 0)
                        l = PlayerPrefs.GetString("i_factiondata" + GameScript.Target2 + "_FactionName") +
                            "を" + GameScript.Target3 + "人討伐（報酬：" + GameScript.Target4 + "リング）";
                    else
                        l = "Defeat " + GameScript.Target3 + " " +
                            PlayerPrefs.GetString("i_factiondata" + GameScript.Target2 + "_FactionName") +
                            "（Reward：" + GameScript.Target4 + "Ring）";
                }
                // Three options: take the job, roll another, or leave.
                if(GameScript.player.GetLanguage() == 0)
                {
                    GameScript.gui.ShowSelection(l, "他の仕事", "やめる");
                    GameScript.gui.ShowTalkWithName(0, "酒場のマスター", q);
                }else
                {
                    GameScript.gui.ShowSelection(l, "Change quest", "Finish");
                    GameScript.gui.ShowTalkWithName(0, "Master of the tavern", q);
                }
                break;
			// Reply to the job offer.
			case 211:
                // Accepting passes the stored values as NewQuest(type, faction, reward, count),
                // the same order as the scripted first quest in event 23.
                if(0 == GameScript.ButtonID){
                    GameScript.player.NewQuest(GameScript.Target1, GameScript.Target2,
                        GameScript.Target4, GameScript.Target3);
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "契約成立だな\n仕事を終えたら報酬はすぐに届ける");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "Okay, you're hired\nAfter you finished, I'll send you the reward");
                    GameScript.gse.SetProgress(0);
                }else if(1 == GameScript.ButtonID){
                    // Change quest reruns 210 to roll a new job.
                    GameScript.gse.SetProgress(210);
                    GameScript.gse.RunEvent(0);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "仕事が欲しくなったら、また来な");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "Come back when you want more work");
                    GameScript.gse.SetProgress(0);
                }
                break;
			// Shows one Japanese-only line and returns to the menu.
			case 300:
                GameScript.gui.ShowTalkWithName(0, "酒場のマスター", "悪いな。未実装だよ");
                GameScript.gse.SetProgress(0);
                break;
			case 1000:
                GameScript.gse.EndEvent();
                break;
			}
		}
		// Event 14 is a mercenary who sells special-attack charges. A player may hold one kind at
		// a time (GetUlt) and is turned away once GetUltNum reaches 5. This shop sells kinds 1 and
		// 2; events 13, 15 and 16 repeat the layout for other kinds and prices.
		if(14 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                // At 5 or more charges the mercenary refuses and the event ends.
                if(GameScript.player.GetUltNum() >= 5){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "これ以上は契約してやれないぞ\n数が減ったらまた来るんだな");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "I can't give you any more\nCome back when you have less");
                    GameScript.gse.SetProgress(1000);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("アローレイン", "アローショット", "説明", "やめる");
                    else
                        GameScript.gui.ShowSelection("Arrow Rain", "Arrow Shot", "Details", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "どの必殺技が必要なんだ？");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Which Special Attacks do you want?");
                }
                break;
			case 1:
                // Reply to the shop menu: 100 first kind, 200 second kind, 300 details, option 3
                // ends.
                if(0 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(100);
                }else if(1 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(200);
                }else if(2 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(300);
                }else if(3 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(1000);
                }
                GameScript.gse.RunEvent(0);
                break;
			// Quantity offer for kind 1.
			case 100:
                // A different kind is refused only while charges remain. With 0 charges any kind
                // can be bought, and SetUlt switches to it.
                if(GameScript.player.GetUltNum() > 0 &&
                    GameScript.player.GetUlt() != 1){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("１                    【１００リング】",
                            "５                    【４００リング】", "やめる");
                    else
                        GameScript.gui.ShowSelection("１                    【１００Ring】",
                            "５                    【４００Ring】", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                }
                break;
			// Buys the chosen quantity of kind 1.
			case 101:
                // Option 0 buys 1 charge for 100 and option 1 buys 5 for 400. The quit test is a
                // separate if, so option 2 is caught there and options 0 and 1 fall to its else.
                int max = 0, need = 0;
                if(0 == GameScript.ButtonID){
                    max = 1; need = 100;
                }else if(1 == GameScript.ButtonID){
                    max = 5; need = 400;
                }if(2 == GameScript.ButtonID){
                    // Option 2 is the third label, the exit.
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
                    GameScript.gse.SetProgress(0);
                }else{
                    // The money check comes first, so a refusal changes nothing.
                    if(GameScript.player.GetRing() < need){
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
                    }else{
                        // Charge, then add the charges and set the held kind.
                        GameScript.player.AddRing(-need);
                        // AddUltNum adds the whole bundle; the limit of 5 is checked only on entry
                        // to the shop and right after a purchase. Example: 3 charges plus a bundle
                        // of 5 gives 8.
                        GameScript.player.AddUltNum(max);
                        // The held kind becomes 1, so the other kinds are refused until the
                        // charges are used up.
                        GameScript.player.SetUlt(1);
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                    }
                    // At 5 or more the step goes back to 0, where the limit line ends the event;
                    // below 5 the quantity offer shows again.
                    if(GameScript.player.GetUltNum() >= 5)
                        GameScript.gse.SetProgress(0);
						else
                        GameScript.gse.SetProgress(100);
                }
                break;
			// Quantity offer for kind 2, same rules, at 200 for one or 800 for five.
			case 200:
                if(GameScript.player.GetUltNum() > 0 &&
                    GameScript.player.GetUlt() != 2){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("１                    【２００リング】",
                            "５                    【８００リング】", "やめる");
                    else
                        GameScript.gui.ShowSelection("１                    【２００Ring】",
                            "５                    【８００Ring】", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                }
                break;
			// Buys the chosen quantity of kind 2.
			case 201:
                // max and need were declared in case 101. Switch sections share one scope in C#,
                // so this case assigns them instead of declaring them again.
                max = 0; need = 0;
                if(0 == GameScript.ButtonID){
                    max = 1; need = 200;
                }else if(1 == GameScript.ButtonID){
                    max = 5; need = 800;
                }if(2 == GameScript.ButtonID){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetRing() < need){
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
                    }else{
                        GameScript.player.AddRing(-need);
                        GameScript.player.AddUltNum(max);
                        // The held kind becomes 2.
                        GameScript.player.SetUlt(2);
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                    }
                    // At 5 or more back to step 0, otherwise back to this kind's quantity offer.
                    if(GameScript.player.GetUltNum() >= 5)
                        GameScript.gse.SetProgress(0);
						else
                        GameScript.gse.SetProgress(200);
                }
                break;
			// Details: 300 to 303 are four consecutive lines, two per kind. Step 303 returns to
			// the shop menu.
			case 300:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "【アローレイン】の契約を使えば\nあんたの周りに矢の雨を降らせてやる");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "【Arrow Rain】 allows you to\npour arrows around you like rain");
                break;
			case 301:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "敵に囲まれたときにでも使うといい");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "You can use them when you're surrounded");
                break;
			case 302:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "【アローショット】の契約を使えば\nあんたの向いてる方向に矢を連射してやる");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "【Arrow Shot】 allows you to\nrapid-fire arrows in the direction you face");
                break;
			case 303:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "逃げる敵を追撃したり\n敵の大軍に向けて乱射したりすればいい");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "You can shoot enemies running away\nor shoot at a huge army");
                // End of the details, back to the shop menu.
                GameScript.gse.SetProgress(0);
                break;
			case 1000:
                GameScript.gse.EndEvent();
                break;
			}
		}
		// Event 13 has the same layout as event 14 for kinds 4 and 5. Kind 4 costs 50 for one or
		// 200 for five; kind 5 costs 100 or 400.
		if(13 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetUltNum() >= 5){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "これ以上は契約してやれないぞ\n数が減ったらまた来るんだな");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "I can't give you any more\nCome back when you have less");
                    GameScript.gse.SetProgress(1000);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("バレルマイン", "ファイアキャノン", "説明", "やめる");
                    else
                        GameScript.gui.ShowSelection("Barrell Mines", "Fire Cannons", "Details", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "どの必殺技が必要なんだ？");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Which Special Attacks do you want?");
                }
                break;
			case 1:
                if(0 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(100);
                }else if(1 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(200);
                }else if(2 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(300);
                }else if(3 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(1000);
                }
                GameScript.gse.RunEvent(0);
                break;
			// Kind 4 offer; refused while a different kind still has charges.
			case 100:
                if(GameScript.player.GetUltNum() > 0 &&
                    GameScript.player.GetUlt() != 4){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("１                      【５０リング】",
                            "５                    【２００リング】", "やめる");
                    else
                        GameScript.gui.ShowSelection("１                      【５０Ring】",
                            "５                    【２００Ring】", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                }
                break;
			// Buys kind 4.
			case 101:
                // Declared again here because this is a different switch statement from event
                // 14's, so the names do not clash.
                int max = 0, need = 0;
                if(0 == GameScript.ButtonID){
                    max = 1; need = 50;
                }else if(1 == GameScript.ButtonID){
                    max = 5; need = 200;
                }if(2 == GameScript.ButtonID){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetRing() < need){
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
                    }else{
                        GameScript.player.AddRing(-need);
                        GameScript.player.AddUltNum(max);
                        // The held kind becomes 4.
                        GameScript.player.SetUlt(4);
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                    }
                    if(GameScript.player.GetUltNum() >= 5)
                        GameScript.gse.SetProgress(0);
                    else
                        GameScript.gse.SetProgress(100);
                }
                break;
			// Kind 5 offer.
			case 200:
                if(GameScript.player.GetUltNum() > 0 &&
                    GameScript.player.GetUlt() != 5){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("１                    【１００リング】",
                            "５                    【４００リング】", "やめる");
                    else
                        GameScript.gui.ShowSelection("１                    【１００Ring】",
                            "５                    【４００Ring】", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                }
                break;
			case 201:
                // Reuses the variables declared in case 101 of this switch.
                max = 0; need = 0;
                if(0 == GameScript.ButtonID){
                    max = 1; need = 100;
                }else if(1 == GameScript.ButtonID){
                    max = 5; need = 400;
                }if(2 == GameScript.ButtonID){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetRing() < need){
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
                    }else{
                        GameScript.player.AddRing(-need);
                        GameScript.player.AddUltNum(max);
                        GameScript.player.SetUlt(5);
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                    }
                    if(GameScript.player.GetUltNum() >= 5)
                        GameScript.gse.SetProgress(0);
                    else
                        GameScript.gse.SetProgress(200);
                }
                break;
			case 300:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "【バレルマイン】の契約を使えば\nあんたの周りに地雷を設置してやる");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "【Barrell Mines】 allow you to\ninstall mines around you");
                break;
			case 301:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "地雷は敵が触れれば爆発する\n敵の通り道に仕掛けてやれ");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "These explode when enemies step on it\nYou can use it on their paths");
                break;
			case 302:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "【ファイアキャノン】の契約を使えば\nあんたの目の前に大砲を撃ち込んでやる");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "【Fire Cannons】 allow you to\nshoot cannons right in front of you");
                break;
			case 303:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "強い敵と戦ってるときに\nぶっぱなしてやれ");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "Use them when you're against\na strong enemy");
                GameScript.gse.SetProgress(0);
                break;
			case 1000:
                GameScript.gse.EndEvent();
                break;
			}
		}
		// Event 15 has the same layout for kinds 3 and 7, both at 50 for one or 200 for five.
		if(15 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetUltNum() >= 5){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "これ以上は契約してやれないぞ\n数が減ったらまた来るんだな");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "I can't give you any more\nCome back when you have less");
                    GameScript.gse.SetProgress(1000);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("ファランクス", "マイティガード", "説明", "やめる");
                    else
                        GameScript.gui.ShowSelection("Phalanx", "Mighty Guard", "Details", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "どの必殺技が必要なんだ？");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Which Special Attacks do you want?");
                }
                break;
			case 1:
                if(0 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(100);
                }else if(1 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(200);
                }else if(2 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(300);
                }else if(3 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(1000);
                }
                GameScript.gse.RunEvent(0);
                break;
			// Kind 3 offer.
			case 100:
                if(GameScript.player.GetUltNum() > 0 &&
                    GameScript.player.GetUlt() != 3){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("１                      【５０リング】",
                            "５                    【２００リング】", "やめる");
                    else
                        GameScript.gui.ShowSelection("１                      【５０Ring】",
                            "５                    【２００Ring】", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                }
                break;
			case 101:
                int max = 0, need = 0;
                if(0 == GameScript.ButtonID){
                    max = 1; need = 50;
                }else if(1 == GameScript.ButtonID){
                    max = 5; need = 200;
                }if(2 == GameScript.ButtonID){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetRing() < need){
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
                    }else{
                        GameScript.player.AddRing(-need);
                        GameScript.player.AddUltNum(max);
                        // The held kind becomes 3.
                        GameScript.player.SetUlt(3);
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                    }
                    if(GameScript.player.GetUltNum() >= 5)
                        GameScript.gse.SetProgress(0);
                    else
                        GameScript.gse.SetProgress(100);
                }
                break;
			// Kind 7 offer.
			case 200:
                if(GameScript.player.GetUltNum() > 0 &&
                    GameScript.player.GetUlt() != 7){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできないんだ\n悪いな");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("１                      【５０リング】",
                            "５                    【２００リング】", "やめる");
                    else
                        GameScript.gui.ShowSelection("１                      【５０Ring】",
                            "５                    【２００Ring】", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいんだ？\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                }
                break;
			case 201:
                max = 0; need = 0;
                if(0 == GameScript.ButtonID){
                    max = 1; need = 50;
                }else if(1 == GameScript.ButtonID){
                    max = 5; need = 200;
                }if(2 == GameScript.ButtonID){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "金さえ払えばいつでも契約するぞ");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetRing() < need){
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "おいおい、金が足りないぜ");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
                    }else{
                        GameScript.player.AddRing(-need);
                        GameScript.player.AddUltNum(max);
                        // The held kind becomes 7.
                        GameScript.player.SetUlt(7);
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "契約成立だな\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                    }
                    if(GameScript.player.GetUltNum() >= 5)
                        GameScript.gse.SetProgress(0);
                    else
                        GameScript.gse.SetProgress(200);
                }
                break;
			case 300:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "【ファランクス】の契約を使えば\nうちの槍兵隊があんたの敵に突撃する");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "【Phalanx】 allows you to\nsend our spearsmen into your enemy");
                break;
			case 301:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "戦場全体を攻撃できる技だ\n戦場に敵が分散しているときに使え");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "You can attack an entire battle field\nUse it when the enemy is disperesed");
                break;
			case 302:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "【マイティガード】の契約を使えば\nあんたの周りに炎の壁を張ってやる");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "【Mighty Guard】 allows you to\ncreate a wall of fire around you");
                break;
			case 303:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "俺達秘伝の技術だ\nあんたに近づいた敵は丸焼けさ");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "It's our secret skill\nEnemies close to you will burn to death");
                GameScript.gse.SetProgress(0);
                break;
			case 1000:
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 16 has the same layout for kinds 6 and 8. Kind 6 costs 500 for one or 2000 for
		// five; kind 8 costs 100 or 400.
		if(16 == GameScript.Current){
            switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetUltNum() >= 5){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "これ以上は契約できません\n数が減ったらまた来てください");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "I can't give you any more\nCome back when you have less");
                    GameScript.gse.SetProgress(1000);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("ヒールウィンド", "センチネル", "説明", "やめる");
                    else
                        GameScript.gui.ShowSelection("Heal Wind", "Sentinel", "Details", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "どの必殺技が必要なのでしょう？");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Which Special Attacks do you want?");
                }
                break;
			case 1:
                if(0 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(100);
                }else if(1 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(200);
                }else if(2 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(300);
                }else if(3 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(1000);
                }
                GameScript.gse.RunEvent(0);
                break;
			// Kind 6 offer.
			case 100:
                if(GameScript.player.GetUltNum() > 0 &&
                    GameScript.player.GetUlt() != 6){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできません\nごめんなさいね");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("１                      【５００リング】",
                            "５                    【２０００リング】", "やめる");
                    else
                        GameScript.gui.ShowSelection("１                      【５００Ring】",
                            "５                    【２０００Ring】", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいのです？\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                }
                break;
			// Buys kind 6 at 500 per single or 2000 for five.
			case 101:
                int max = 0, need = 0;
                if(0 == GameScript.ButtonID){
                    max = 1; need = 500;
                }else if(1 == GameScript.ButtonID){
                    max = 5; need = 2000;
                }if(2 == GameScript.ButtonID){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "お金さえいただければ\nいつでも契約しますわ");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetRing() < need){
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "お金が足りないようですよ");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
                    }else{
                        GameScript.player.AddRing(-need);
                        GameScript.player.AddUltNum(max);
                        // The held kind becomes 6.
                        GameScript.player.SetUlt(6);
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "契約成立ですね\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                    }
                    if(GameScript.player.GetUltNum() >= 5)
                        GameScript.gse.SetProgress(0);
                    else
                        GameScript.gse.SetProgress(100);
                }
                break;
			case 200:
                if(GameScript.player.GetUltNum() > 0 &&
                    GameScript.player.GetUlt() != 8){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "違う種類の契約は同時にできません\nごめんなさいね");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "Sorry, you can't have different types\nat the same time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowSelection("１                    【１００リング】",
                            "５                    【４００リング】", "やめる");
                    else
                        GameScript.gui.ShowSelection("１                    【１００Ring】",
                            "５                    【４００Ring】", "Finish");
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "いくつ欲しいのです？\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "How many do you want?\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                }
                break;
			case 201:
                max = 0; need = 0;
                if(0 == GameScript.ButtonID){
                    max = 1; need = 100;
                }else if(1 == GameScript.ButtonID){
                    max = 5; need = 400;
                }if(2 == GameScript.ButtonID){
                    if(GameScript.player.GetLanguage() == 0)
                        GameScript.gui.ShowTalkWithName(0, "傭兵", "お金さえいただければ\nいつでも契約しますわ");
                    else
                        GameScript.gui.ShowTalkWithName(0, "Mercenary", "If you have money, I'll sell it to you any time");
                    GameScript.gse.SetProgress(0);
                }else{
                    if(GameScript.player.GetRing() < need){
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "お金が足りないようですよ");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Hey, you don't have enough money");
                    }else{
                        GameScript.player.AddRing(-need);
                        GameScript.player.AddUltNum(max);
                        // The held kind becomes 8.
                        GameScript.player.SetUlt(8);
                        if(GameScript.player.GetLanguage() == 0)
                            GameScript.gui.ShowTalkWithName(0, "傭兵", "契約成立ですね\n（現在の契約数:" + GameScript.player.GetUltNum() + "）");
                        else
                            GameScript.gui.ShowTalkWithName(0, "Mercenary", "Okay, you've got some now\n（Current Special Attack:" + GameScript.player.GetUltNum() + "）");
                    }
                    if(GameScript.player.GetUltNum() >= 5)
                        GameScript.gse.SetProgress(0);
                    else
                        GameScript.gse.SetProgress(200);
                }
                break;
			case 300:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "【ヒールウィンド】の契約を使えば\n戦闘中にあなたを治療します");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "【Heal Wind】 allow you to\nregenerate quickly during battle");
                break;
			case 301:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "安くはありませんが強力です\n医術というものは高いのです");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "It's not cheap, but it's extremely effective\nThe healing art is very expensive");
                break;
			case 302:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "【センチネル】の契約を使えば\nあなたのいる場所に砲台を設置します");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "【Sentinel】 allow you to\nput a battery where you are");
                break;
			case 303:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(0, "傭兵", "砲台はしばらくの間、近づいてくる敵を\n自動的に攻撃してくれるはずです");
                else
                    GameScript.gui.ShowTalkWithName(0, "Mercenary", "It will automatically attack\noncoming enemies for a while");
                GameScript.gse.SetProgress(0);
                break;
			case 1000:
                GameScript.gse.EndEvent();
                break;
			}
		}
		// Event 10 is the castle minister. In cities 0, 6, 12 and 18 only the military budget can
		// be changed. Elsewhere a rank 5 player can grant the castle to a vassal and any other
		// rank can return the territory, so the second option's meaning varies and step 1 repeats
		// the same tests to route it.
		if(10 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
				// The four city ids that also have names in the guard's welcome.
				if(GameScript.player.GetInCity() == 0
						|| GameScript.player.GetInCity() == 6
						|| GameScript.player.GetInCity() == 12
						|| GameScript.player.GetInCity() == 18){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowSelection("軍事費の調整", "やめる");
					else
						GameScript.gui.ShowSelection("Change military budget", "Finish");
				}else{
					// Rank 5 gets the grant option, any other rank the return option.
					if(PlayerPrefs.GetInt("i_unitdata0_UnitRank") == 5){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowSelection("軍事費の調整", "臣下にこの城を与える", "やめる");
						else
							GameScript.gui.ShowSelection("Change military budget", "Grant this castle to a lord", "Finish");
					}else{
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowSelection("軍事費の調整", "この領地を返上する", "やめる");
						else
							GameScript.gui.ShowSelection("Change military budget", "Vocate this territory", "Finish");
					}
				}
				// The greeting is set in its own language check after the menu.
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(0, "大臣","おかえりなさいませ");
				else
					GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","Welcome back");
				break;
			// Reply to the minister's menu.
			case 1:
				if(0 == GameScript.ButtonID){
					GameScript.gse.SetProgress(100);
				}else if(1 == GameScript.ButtonID){
					// This mirrors the tests in step 0: in the four named cities option 1 is
					// Finish, so it ends; otherwise rank 5 goes to granting at 200 and other ranks
					// to returning at 300.
					if(GameScript.player.GetInCity() == 0
						|| GameScript.player.GetInCity() == 6
						|| GameScript.player.GetInCity() == 12
						|| GameScript.player.GetInCity() == 18){
						GameScript.gse.SetProgress(1000);
					}else if(PlayerPrefs.GetInt("i_unitdata0_UnitRank") == 5){
						GameScript.gse.SetProgress(200);
					}else{
						GameScript.gse.SetProgress(300);
					}
				}else if(2 == GameScript.ButtonID){
					GameScript.gse.SetProgress(1000);
				}
				GameScript.gse.RunEvent(0);
				break;
			// Budget prompt showing the current i_basedata{city}_Tax value.
			case 100:
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowSelection("１０％上げる", "１０％下げる", "やめる");
				else
					GameScript.gui.ShowSelection("Raise １０％", "Lower １０％", "Finish");

				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(0, "大臣","軍事費をどういたしましょう？\n（現在の軍事費:"
				+ PlayerPrefs.GetInt("i_basedata" + GameScript.player.GetInCity() + "_Tax") + "％）");
				else
					GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","Would you like to adjust the military budget?\n（Current budget:"
									+ PlayerPrefs.GetInt("i_basedata" + GameScript.player.GetInCity() + "_Tax") + "％）");
				break;
			// Applies a budget change.
			case 101:
				// The budget moves in steps of 10 and must stay within 0 to 100. Example: at 100,
				// Raise gives 110, the limit line shows and nothing is saved; at 10, Lower gives
				// 0, which is saved.
				int t = PlayerPrefs.GetInt("i_basedata" + GameScript.player.GetInCity() + "_Tax");
				if(0 == GameScript.ButtonID){
					t += 10;
				}else if(1 == GameScript.ButtonID){
					t -= 10;
				}
				// Option 2, Finish, returns to the minister's menu at once.
				if(2 == GameScript.ButtonID){
					GameScript.gse.SetProgress(0);
					GameScript.gse.RunEvent(0);
				}else if(3 == GameScript.ButtonID){
					// Shows a one-line Japanese-only reply and returns to the budget prompt.
					GameScript.gui.ShowTalkWithName(0, "大臣","未実装です");
					GameScript.gse.SetProgress(100);
				}else{
					// Limit checks run on the new value before anything is written.
					if(100 < t){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "大臣","これ以上軍事費を上げることはできません");
						else
							GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","You can't raise the budget any more");
					}else if(0 > t){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "大臣","これ以上軍事費を下げることはできません");
						else
							GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","You can't lower the budget any more");
					}else{
						// Only an in-range value is written back. The confirmation reads the key
						// again, so it shows what was stored.
						PlayerPrefs.SetInt("i_basedata"
						            + GameScript.player.GetInCity() + "_Tax", t);
						if(GameScript.player.GetLanguage() == 0){
							GameScript.gui.ShowTalkWithName(0, "大臣","仰せの通りに\n（現在の軍事費:"
									+ PlayerPrefs.GetInt("i_basedata" + GameScript.player.GetInCity() + "_Tax") + "％）");
						}else{
							// The English branch also passes the Japanese speaker name.
							GameScript.gui.ShowTalkWithName(0, "大臣","As you wish\n（Current budget:"
									+ PlayerPrefs.GetInt("i_basedata" + GameScript.player.GetInCity() + "_Tax") + "％）");
						}
					}
					// Every budget outcome returns to the budget prompt for another change.
					GameScript.gse.SetProgress(100);
				}
				break;
			// Granting this castle.
			case 200:
				// Only rank 5 may grant.
				if(5 == PlayerPrefs.GetInt("i_unitdata0_UnitRank"))
				{
					// Granting requires quest type 3. The vassal is the unit returned by
					// GetQuestTarget, and its name comes from i_unitdata{target}_UnitName.
					if(GameScript.player.GetQuest() == 3){
						if(GameScript.player.GetLanguage() == 0){
							GameScript.gui.ShowSelection("そうだ", "違う");
							// A yes/no is shown, read in 201.
							GameScript.gui.ShowTalkWithName(0, "大臣","この城を" +
							  	PlayerPrefs.GetString("i_unitdata" + GameScript.player.GetQuestTarget() + "_UnitName") +
								"に\n与えるのですね？");
						}else{
							GameScript.gui.ShowSelection("Yes", "No");
							GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","You wish to grant this castle\nto " +
							  	PlayerPrefs.GetString("i_unitdata" + GameScript.player.GetQuestTarget() + "_UnitName") + "？");
						}
					}else{
						// Without that quest, the minister asks the player to speak to the vassal
						// first and returns to the menu.
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "大臣","まずは城を与えたい臣下と\n話をしてきてください");
						else
							GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","Please go speak with the vassal\nyou wish to grant the castle to");
						GameScript.gse.SetProgress(0);
					}
				}else{
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "大臣","領地を分け与えられるのは\n支配者だけです");
					else
						GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","The only one that can grant territories\nis the ruler");
					GameScript.gse.SetProgress(0);
				}
				break;
			// Answer to the grant question.
			case 201:
				if(0 == GameScript.ButtonID){
					// Yes gives the current city's base to the quest's target unit.
					PlayerPrefs.SetInt("i_basedata" + GameScript.player.GetInCity()
						+ "_BaseOwner"
						, GameScript.player.GetQuestTarget());
					// The quest is ended so the same vassal is not granted twice from one talk.
					GameScript.player.EndQuest();
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "大臣","仰せの通りに");
					else
						GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","As you wish");
					GameScript.gse.SetProgress(0);
				}else{
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "大臣","仰せの通りに");
					else
						GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","As you wish");
					GameScript.gse.SetProgress(0);
				}
				break;
			// Asks whether to return the territory; the answer is read in 301.
			case 300:
				if(GameScript.player.GetLanguage() == 0){
					GameScript.gui.ShowSelection("そうだ", "違う");
					GameScript.gui.ShowTalkWithName(0, "大臣","この領地を返上するのですね？");
				}else{
					GameScript.gui.ShowSelection("Yes", "No");
					GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","You wish to vacate this territory?");
				}
				break;
			// Answer to the return question.
			case 301:
				if(0 == GameScript.ButtonID){
					// On Yes the base goes to a unit picked by the player's faction: fid 1 gives
					// 1, 2 gives 6, 3 gives 11, anything else gives 16.
					int nfid;
					if(1 == GameScript.fid)
						nfid = 1;
					else if(2 == GameScript.fid)
						nfid = 6;
					else if(3 == GameScript.fid)
						nfid = 11;
					else
						nfid = 16;
					// The base owner key is overwritten with that unit id.
					PlayerPrefs.SetInt("i_basedata" + GameScript.player.GetInCity()+ "_BaseOwner", nfid);
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "大臣","仰せの通りに");
					else
						GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","As you wish");
					GameScript.gse.SetProgress(0);
				}else{
					// On No the owner is set to 0, the player's own unit id.
					PlayerPrefs.SetInt("i_basedata" + GameScript.player.GetInCity() + "_BaseOwner", 0);
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "大臣","仰せの通りに");
					else
						GameScript.gui.ShowTalkWithName(0, "Cabinet Minister","As you wish");
					GameScript.gse.SetProgress(0);
				}
				break;
			case 1000:
				GameScript.gse.EndEvent();
				break;
			}
		}
		// Event 11 is the castle's military officer. Step 0 words the second option by whether
		// i_factiondata{fid}_Conquest is -1. Steps 100 and 101 draft soldiers from the garrison,
		// and 200 to 220 start or stop an expedition.
		if(11 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
				// Any value other than -1 is read as an expedition in progress.
				if(-1 != PlayerPrefs.GetInt("i_factiondata" + GameScript.fid + "_Conquest")){
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("徴兵", "遠征を終了", "やめる");
						GameScript.gui.ShowTalkWithName(0, "武官","おかえりなさいませ");
					}else{
						GameScript.gui.ShowSelection("Recruit", "End the expedition", "Finish");
						GameScript.gui.ShowTalkWithName(0, "Military Officer","Welcome back");
					}
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("徴兵", "遠征を開始", "やめる");
						GameScript.gui.ShowTalkWithName(0, "武官","おかえりなさいませ");
					}else{
						GameScript.gui.ShowSelection("Recruit", "Start an expedition", "Finish");
						GameScript.gui.ShowTalkWithName(0, "Military Officer","Welcome back");
					}
				}
				break;
			// Reply to the officer's menu.
			case 1:
				// 0 drafts, 1 goes to the expedition question, and any other index ends.
				if(0 == GameScript.ButtonID){
					GameScript.gse.SetProgress(100);
				}else if(1 == GameScript.ButtonID){
					GameScript.gse.SetProgress(200);
				}else{
					GameScript.gse.SetProgress(1000);
				}
				GameScript.gse.RunEvent(0);
				break;
			// Draft prompt.
			case 100:
				// Same army limit as the tavern. The prompt also shows i_basedata{city}_Army, the
				// number still available to draft here.
				if(PlayerPrefs.GetInt("i_unitdata0_Army") >= PlayerPrefs.GetInt("i_unitdata0_MaxArmy")){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "武官","これ以上雇うことはできません");
					else
						GameScript.gui.ShowTalkWithName(0, "Military Officer","You cannot employ more than this");
					GameScript.gse.SetProgress(0);
				}else{
					if(GameScript.player.GetLanguage() == 0){
						GameScript.gui.ShowSelection("1人", "５人", "１０人", "もう十分だ");
						// The garrison count label is Japanese in both languages.
						GameScript.gui.ShowTalkWithName(0, "武官","何人を徴兵いたしましょう？\n（現在の兵数:" + PlayerPrefs.GetInt("i_unitdata0_Army") + "）（雇用可能人数：" + PlayerPrefs.GetInt("i_basedata" + GameScript.player.GetInCity() + "_Army") + "）");
					}else{
						GameScript.gui.ShowSelection("1", "５", "１０", "Finish");
						GameScript.gui.ShowTalkWithName(0, "Military Officer","How many do you wish to recruit?\n（Current army:" + PlayerPrefs.GetInt("i_unitdata0_Army") + "）（雇用可能人数：" + PlayerPrefs.GetInt("i_basedata" + GameScript.player.GetInCity() + "_Army") + "）");
					}	
				}
				break;
			// Applies a draft.
			case 101:
				// rc is the draft size: 1, 5 or 10. Option 3 leaves it 0 and takes the exit
				// branch.
				int rc = 0;
				if(0 == GameScript.ButtonID){
					rc = 1;
				}else if(1 == GameScript.ButtonID){
					rc = 5;
				}else if(2 == GameScript.ButtonID){
					rc = 10;
				}
				// Option 3 is the exit.
				if(3 == GameScript.ButtonID){
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "武官","兵が必要になったら教えてください");
					else
						GameScript.gui.ShowTalkWithName(0, "Military Officer","Please let me know if you need more soldiers");
					GameScript.gse.SetProgress(0);
				}else{
					// Refused if the garrison holds fewer than rc.
					if(PlayerPrefs.GetInt("i_basedata" + GameScript.player.GetInCity() + "_Army") < rc){
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "武官","徴兵できる人数をこえています…");
						else
							GameScript.gui.ShowTalkWithName(0, "Military Officer","That is more than you can recruit…");
					}else{
						// rc is taken from the garrison in full.
						PlayerPrefs.SetInt("i_basedata"
						            + GameScript.player.GetInCity() + "_Army"
						            , PlayerPrefs.GetInt("i_basedata"
						           	+ GameScript.player.GetInCity() + "_Army") - rc);
						// rc is added to the player's army before clamping.
						PlayerPrefs.SetInt("i_unitdata0_Army"
						           , PlayerPrefs.GetInt("i_unitdata0_Army")+rc);
						// Clamped to the maximum. Example: garrison 30, army 95 of 100, draft 10:
						// the garrison becomes 20 and the army's 105 is stored as 100.
						if(PlayerPrefs.GetInt("i_unitdata0_Army") >
						   	PlayerPrefs.GetInt("i_unitdata0_MaxArmy")){
							PlayerPrefs.SetInt("i_unitdata0_Army",
						        	 PlayerPrefs.GetInt("i_unitdata0_MaxArmy"));
						}
						if(GameScript.player.GetLanguage() == 0)
							GameScript.gui.ShowTalkWithName(0, "武官","仰せの通りに\n（現在の兵数:" + PlayerPrefs.GetInt("i_unitdata0_Army") + "）");
						else
							GameScript.gui.ShowTalkWithName(0, "Military Officer","As you wish\n（Current army:" + PlayerPrefs.GetInt("i_unitdata0_Army") + "）");
					}
				// Every draft outcome returns to the draft prompt.
				GameScript.gse.SetProgress(100);
				}
				break;
			// Expedition question.
			case 200:
				// Only rank 5 may order expeditions.
				if(5 == PlayerPrefs.GetInt("i_unitdata0_UnitRank")){
					// The running state decides which question is asked.
					if(-1 != PlayerPrefs.GetInt("i_factiondata" + GameScript.fid + "_Conquest")){
						if(GameScript.player.GetLanguage() == 0){
							GameScript.gui.ShowSelection("遠征を終了する", "まだ続ける");
							GameScript.gui.ShowTalkWithName(0, "武官","遠征を終了しますか？");
						}else{
							GameScript.gui.ShowSelection("Yes", "No");
							GameScript.gui.ShowTalkWithName(0, "Military Officer","Do you wish to end the expedition?");
						}
						// The step is set straight to 210, where the reply is read.
						GameScript.gse.SetProgress(210);
					}else{
						if(GameScript.player.GetLanguage() == 0){
							GameScript.gui.ShowSelection("遠征を開始する", "やめる");
							GameScript.gui.ShowTalkWithName(0, "武官","遠征を開始するのですな！");
						}else{
							GameScript.gui.ShowSelection("Yes", "No");
							GameScript.gui.ShowTalkWithName(0, "Military Officer","You wish to start an expedition!");
						}
						// The step is set straight to 220, where the reply is read.
						GameScript.gse.SetProgress(220);
					}
				}else{
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "武官","遠征を下命できるのは\n支配者だけです");
					else
						GameScript.gui.ShowTalkWithName(0, "Military Officer","The only one that can order expeditions\nis the ruler");
					GameScript.gse.SetProgress(0);
				}
				break;
			// Reply to ending an expedition.
			case 210:
				if(0 == GameScript.ButtonID){
					// -1 marks the faction as having no expedition.
					PlayerPrefs.SetInt("i_factiondata" + GameScript.fid + "_Conquest", -1);
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "武官","それでは、遠征を\n終わらせておきます");
					else
						GameScript.gui.ShowTalkWithName(0, "Military Officer","Yes, I will end\nthe expedition right away");
				}else{
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "武官","遠征を終了するときは\nまた声をかけてください");
					else
						GameScript.gui.ShowTalkWithName(0, "Military Officer","When you wish to end an expedition\nplease let me know");
				}
				GameScript.gse.SetProgress(0);
				break;
			// Reply to starting an expedition.
			case 220:
				if(0 == GameScript.ButtonID){
					// 99 is the value written to start one; step 0 and step 200 treat anything but
					// -1 as running.
					PlayerPrefs.SetInt("i_factiondata" + GameScript.fid + "_Conquest", 99);
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "武官","それでは、遠征を\n開始させておきます");
					else
						GameScript.gui.ShowTalkWithName(0, "Military Officer","Yes, I will start\nthe expedition right away");
				}else{
					if(GameScript.player.GetLanguage() == 0)
						GameScript.gui.ShowTalkWithName(0, "武官","遠征を開始するときは\nまた声をかけてください");
					else
						GameScript.gui.ShowTalkWithName(0, "Military Officer","When you wish to start an expedition\nplease let me know");
				}					
				GameScript.gse.SetProgress(0);
				break;
			case 1000:
				GameScript.gse.EndEvent();
				break;
			}
		}
		// Event 17 plays back a list of lines held by gse. Step 0 reads the count and resets the
		// index. Step 1 shows line nowtalk, advances it and stays on step 1 until all lines have
		// been shown.
		if(17 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
				// The count comes from gse.GetTalkStringLength.
				GameScript.talklength = GameScript.gse.GetTalkStringLength();
				// A count of 0 or less becomes 1, so step 1 still runs once.
				if(0 >= GameScript.talklength)
					GameScript.talklength = 1;
				// The index starts at the first line.
				GameScript.nowtalk = 0;
				GameScript.gse.RunEvent(0);
				break;
			case 1:
				// A null line is replaced by "!" under face 0, so an empty entry still shows
				// something.
				if(null != GameScript.gse.GetTalkString(GameScript.nowtalk))
				   	GameScript.gui.ShowTalkWithName(GameScript.gse.GetFaceID(), GameScript.gse.GetName(), GameScript.gse.GetTalkString(GameScript.nowtalk));
				else
					GameScript.gui.ShowTalkWithName(0, "!", "!");
				// Advance after showing.
				GameScript.nowtalk++;
				// Example with 3 lines: nowtalk goes 1, 2, 3, and at 3 it is no longer below 3, so
				// the step moves to 1000.
				if(GameScript.nowtalk < GameScript.talklength){
					GameScript.gse.SetProgress(1);
				}else{
					GameScript.gse.SetProgress(1000);
				}
				break;
			case 1000:
				GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 18 is the opening on the ship. Step 0 sets up movie mode and a fixed camera, steps
		// 1 to 4 are captions, step 6 returns control, and steps 20 to 25 stage the merchant
		// scene. Step 1000 stores rank 2 and flag 0 = 1.
		if(18 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                // The army starts at 1; the purchase in event 20 later sets it to 2.
                PlayerPrefs.SetInt("i_unitdata0_Army", 1);
                // Movie mode stays on through the captions and is cleared in step 6.
                GameScript.gse.isMovie = true;
				// GameScript.trans holds camera targets: the camera looks at trans[0] from
				// trans[4] during the captions.
				GameScript.gui.SetCameraLook(GameScript.trans[0]);
				GameScript.gui.SetCameraPos(GameScript.trans[4]);
				GameScript.gui.HideText();
				GameScript.gui.HideNext();
				// InstanceFlag is called once at the very start, before any flag is set below.
				GameScript.gse.InstanceFlag();
				break;
			// Steps 1 to 4 are one caption each.
			case 1:
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowText("西の果てにあるアスガルド大陸…");
				else
					GameScript.gui.ShowText("The continent of Asgard lies at\nthe far end of the West…");
				break;
			case 2:
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowText("この地を１００年にわたって支配してきた\n連合帝国はすでに崩壊しており…");
				else
					GameScript.gui.ShowText("The United Empire that dominated\nthe land for a hundred years has fallen…");
				break;
			case 3:
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowText("４つの国家に分裂した大陸は\n迫りくる戦乱の予兆に怯えている…");
				else
					GameScript.gui.ShowText("The continent, divided into four nations,\nshiver at the sight of oncoming war…");
				break;
			case 4:
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowText("そしてあなたを乗せた船が、いままさに\nアスガルド大陸に到着しようとしていた…");
				else
					GameScript.gui.ShowText("And now, the ship that carries you\nis just about to approach Asgard…");
				break;
			// Step 5 hides the last caption.
			case 5:
				GameScript.gui.HideText();
				break;
			case 6:
                // Two-second pause before the camera and input return.
                yield return new WaitForSeconds(2);
				GameScript.gse.isMovie = false;
				// The camera's position and look are reset before the new look at trans[2] is set.
				GameScript.gui.ResetCameraPos();
				GameScript.gui.ResetCameraLook();
				// trans[2] is used for the sailor's lines throughout.
				GameScript.gui.SetCameraLook(GameScript.trans[2]);
				GameScript.gui.ShowNext();
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(0, "船乗り", "あと半日もすれば\n【自由都市スクルド】の港だ");
				else
					GameScript.gui.ShowTalkWithName(0, "Sailor", "In about half a day, we'll reach the port of\n【the Free City of Skuld】");
				break;
			case 7:
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(0, "船乗り", "今回は海賊にも襲われなかったし\n嵐にも見舞われなかった");
				else
					GameScript.gui.ShowTalkWithName(0, "Sailor", "This time we didn't come across\nany pirates or a storm");
				break;
			case 8:
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(0, "船乗り", "まあ、運がよかったってことだな");
				else
					GameScript.gui.ShowTalkWithName(0, "Sailor", "I'd say we were lucky");
				break;
			// Three answers about the past are offered; step 10 gives the same reply to each.
			case 9:
				if(GameScript.player.GetLanguage() == 0){
					GameScript.gui.ShowSelection("名門騎士だった", "裕福な商人だった", "奴隷だった");
					GameScript.gui.ShowTalkWithName(0, "船乗り", "ところで、あんた東国の出身だったな\n傭兵になる前はなにをしていたんだ？");
				}else{
					GameScript.gui.ShowSelection("A prestigious knight", "A rich merchant", "A slave");
					GameScript.gui.ShowTalkWithName(0, "Sailor", "So you're from the East, huh?\nWhat were you before you became a mercenary?");
				}
				break;
			case 10:
				// The player name is set from string.Empty and copied into i_unitdata0_UnitName,
				// so the unit record matches the player object.
				GameScript.player.SetName(string.Empty);
				PlayerPrefs.SetString("i_unitdata0_UnitName", GameScript.player.GetName());
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(0, "船乗り", "そうか\nま、詳しくは聞かないでおくよ");
				else
					GameScript.gui.ShowTalkWithName(0, "Sailor", "I see\nWell, I won't pry");
				break;
			case 11:
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(0, "船乗り", "短い間だったが楽しかったぜ");
				else
					GameScript.gui.ShowTalkWithName(0, "Sailor", "It was brief, but nice knowing you");
				// Jumps from 11 to 20, where the merchant scene starts.
				GameScript.gse.SetProgress(20);
				break;
			case 20:
				// trans[1] is the look target for the girl and the merchant, trans[2] for the
				// sailor.
				GameScript.gui.SetCameraLook(GameScript.trans[1]);
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(21, "奴隷の娘", "ご、ごめんなさい！　許してください！");
				else
					GameScript.gui.ShowTalkWithName(21, "Slave", "I, I'm sorry! Please forgive me!");
				break;
			case 21:
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(0, "商人", "うるさい！　言うことをきけ！\n海に沈めてやろうか？");
				else
					GameScript.gui.ShowTalkWithName(0, "Merchant", "Shut up! Do what I say\nor I'll throw you overboard!");
				break;
			case 22:
				GameScript.gui.SetCameraLook(GameScript.trans[2]);
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(0, "船乗り", "ん？　ありゃあ奴隷の娘っ子だな\n気立てのいい子なんだが…");
				else
					GameScript.gui.ShowTalkWithName(0, "Sailor", "Oh, that's some slave girl\nShe's a good natured kid, but…");
				break;
			case 23:
				GameScript.gui.SetCameraLook(GameScript.trans[1]);
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(0, "商人", "それとも、盗賊にでも売り飛ばされたいか？\nおまえは黙って働いてればいいんだ！");
				else
					GameScript.gui.ShowTalkWithName(0, "Merchant", "Or you want me to sell you to the pirates?\nJust shut up and get to work!");
				break;
			case 24:
				GameScript.gui.SetCameraLook(GameScript.trans[2]);
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(0, "船乗り", "…主人には恵まれてないみたいだな\n航海の間中、あんな調子さ");
				else
					GameScript.gui.ShowTalkWithName(0, "Sailor", "…Her master ain't a nice guy\nThey were like this all journey long");
				break;
			case 25:
				if(GameScript.player.GetLanguage() == 0){
					GameScript.gui.ShowTalkWithName(0, "船乗り", "気になるなら、話をしてみたらどうだ？\nあんたの話ならあの商人も聞くかもな");
					GameScript.player.SetToDo("奴隷娘たちと会話する");
				}else{
					GameScript.gui.ShowTalkWithName(0, "Sailor", "If it concerns you, try talking to them\nMaybe that merchant will listen to you");
					GameScript.player.SetToDo("Talk to the Slave");
				}
				GameScript.gse.SetProgress(1000);
				break;
			case 1000:
				// Rank 2 is stored when the opening ends; event 21 stores it again on arrival.
				PlayerPrefs.SetInt("i_unitdata0_UnitRank", 2);
				// The camera look is reset before handing back control.
				GameScript.gui.ResetCameraLook();
				// Flag 0 becomes 1, the value event 20 checks to play the full merchant scene.
				GameScript.gse.SetFlag(0, 1);
				GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 19 shows two tutorial lines about the talk button, under face 25 with no speaker
		// name, and then sets flag 13 to 1.
		if(19 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(25, string.Empty, "会話できる相手に近づくと\n【会話ボタン】が表示されます");
				else
					GameScript.gui.ShowTalkWithName(25, string.Empty, "If you can converse with a character\nthe 【Talk Button】will appear");
				break;
			case 1:
				if(GameScript.player.GetLanguage() == 0)
					GameScript.gui.ShowTalkWithName(25, string.Empty, "目の前の相手と会話したいときは\n【会話ボタン】を押してください");
				else
					GameScript.gui.ShowTalkWithName(25, string.Empty, "To talk to a character\npress the 【Talk Button】");
				// Flag 13 is set to 1; event 21 sets it to 1 again.
				GameScript.gse.SetFlag(13, 1);
				GameScript.gse.SetProgress(1000);
				break;
			case 1000:
				GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 20 is the merchant and the slave girl on the ship. With flag 0 at 1 the full scene
		// runs. Otherwise gse.targetid picks step 100 for the girl's rest offer or step 200 for
		// the merchant.
		if(20 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
				// Flag 1 is the value event 18 leaves behind.
				if(GameScript.gse.GetFlag(0) == 1){
		            GameScript.gui.SetCameraLook(GameScript.trans[3]);
		            // Character ids 1 and 2 are switched on and off for talking here; 1 goes with
		            // the girl's lines and 2 with the merchant's throughout this event.
		            GameScript.gui.NotTalkByID(1);
		            GameScript.gui.TalkByID(2);
					if(GameScript.player.GetLanguage() == 0)
			        	GameScript.gui.ShowTalkWithName(0, "商人", "…傭兵風情がなんの用だ？\n文句でもあるのか？");
					else
			        	GameScript.gui.ShowTalkWithName(0, "Merchant", "…What do you want, you lowly mercenary?\nWhat's your problem?");
				}else if(1 == GameScript.gse.targetid){
		            // Target 1 goes to the rest offer.
		            GameScript.gse.SetProgress(100);
		            GameScript.gse.RunEvent(0);
				}else if(2 == GameScript.gse.targetid){
		            GameScript.gse.SetProgress(200);
		            GameScript.gse.RunEvent(0);
				}
                break;
			// Both answers lead into the same scene; ButtonID is not read in step 2.
			case 1:
                if(GameScript.player.GetLanguage() == 0){
					GameScript.gui.ShowSelection("その娘はどうしたんだ？", "なぜその娘をいじめる？");
					GameScript.gui.ShowText("商人はあなたを睨みつけている…");
				}else{
					GameScript.gui.ShowSelection("What do you want with that girl?", "Why do you pick on the poor girl?");
					GameScript.gui.ShowText("The merchant is glaring at you");
				}
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "商人", "あんたになんの関係がある？");
                else
                	GameScript.gui.ShowTalkWithName(0, "Merchant", "It's none of your damn business");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "奴隷の娘", "…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Slave", "…");
                // The camera turns to the girl after her line is set.
                GameScript.gui.SetCameraLook(GameScript.trans[1]);
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "商人", "まったく…\n奴隷の分際で口答えするとはな");
                else
                	GameScript.gui.ShowTalkWithName(0, "Merchant", "Jeez…\nThe slave talking back to her master…");
                GameScript.gui.SetCameraLook(GameScript.trans[3]);
                break;
			case 5:
                GameScript.gui.SetCameraLook(GameScript.trans[1]);
                // The girl is switched back in for her line.
                GameScript.gui.TalkByID(1);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "奴隷の娘", "で、でも…帳簿を改ざんしろだなんて…\nそんなことしたら、よくないと思うんです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Slave", "B, but…I don't think I can tamper with the\naccounting records, it's not right…");
                break;
			case 6:
                GameScript.gui.SetCameraLook(GameScript.trans[3]);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "商人", "…なんだと？");
                else
                	GameScript.gui.ShowTalkWithName(0, "Merchant", "…What did you say?");
                break;
			case 7:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "商人", "どうやら、おまえには自分の立場を\nわからせる必要があるな…");
                else
                	GameScript.gui.ShowTalkWithName(0, "Merchant", "Seems like I need to put you in line\nso you know your place…");
                break;
			case 8:
                GameScript.gui.SetCameraLook(GameScript.trans[1]);
                // She is switched out again when threatened.
                GameScript.gui.NotTalkByID(1);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "奴隷の娘", "ひっ！　や、やめてください…！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Slave", "P, please! Please don't!");
                break;
			case 9:
                // The camera returns to the merchant for the second choice, whose answer is also
                // not read.
                GameScript.gui.SetCameraLook(GameScript.trans[3]);
                if(GameScript.player.GetLanguage() == 0){
	                GameScript.gui.ShowSelection("その娘、いくらなら売る？", "おまえの商品には奴隷も入っているか？");
					GameScript.gui.ShowText("商人が暴力をふるおうとしている…");
				}else{
	                GameScript.gui.ShowSelection("How much for the girl?", "Are slaves included in your merchandise?");
					GameScript.gui.ShowText("The merchant is about to hit her…");
	            }
                break;
			case 10:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "商人", "…ん？　あんた、こいつを買いたいのか？\n物好きなやつだな");
                else
                	GameScript.gui.ShowTalkWithName(0, "Merchant", "…What? You want to buy her?\nYou're a weird one");
                break;
			case 11:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "商人", "まあ、タダ同然で手に入れた娘だ\n役にもたたんし１００リングで譲ってやる");
                else
                	GameScript.gui.ShowTalkWithName(0, "Merchant", "Well, I got her almost for free\nShe's useless so I'll sell her for 100 Rings");
                break;
			case 12:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "商人", "…なんだ、リングを知らないのか？\n金のことだよ！　金！");
                else
                	GameScript.gui.ShowTalkWithName(0, "Merchant", "…You don't know what Rings are?\nIt's money you idiot, money!");
                break;
			case 13:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(26, string.Empty, "所持金（リング）は【リングアイコン】の\n隣に表示されています");
                else
                    GameScript.gui.ShowTalkWithName(26, string.Empty, "The amount of money (Rings) you have\nwill be shown next to the 【Ring Icon】");
                break;
			case 14:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowText("軍資金がわりに持ってきた宝石を渡した");
                else
                	GameScript.gui.ShowText("You give the jewels from your\ncampaign fund as payment");
                break;
			case 15:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "商人", "ふん、これならまあ…\n１００リングにはなるか");
                else
                	GameScript.gui.ShowTalkWithName(0, "Merchant", "Well, I suppose…\nYeah, it's about 100 Rings");
                break;
			case 16:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "商人", "よし、この娘はあんたのものだ\n連れて行くがいい");
                else
                	GameScript.gui.ShowTalkWithName(0, "Merchant", "Right then, she's all yours\nTake her with you");
                break;
			case 17:
                // The merchant is switched out and the girl in, ending his part of the scene.
                GameScript.gui.TalkByID(1);
                GameScript.gui.NotTalkByID(2);
                GameScript.gui.SetCameraLook(GameScript.trans[1]);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "奴隷の娘", "…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Slave", "…");
                break;
			case 18:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "奴隷の娘", "あ、あの…ありがとうございました");
                else
                	GameScript.gui.ShowTalkWithName(21, "Slave", "Um…th, thank you");
                break;
			case 19:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "奴隷の娘", "本当に、助けていただけるなんて\n思っていなくて…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Slave", "I really didn't think that\nyou would be saving me... ");
                break;
			case 20:
                if(GameScript.player.GetLanguage() == 0){
                    GameScript.gui.ShowSelection("そうだ", "自由に生きていいんだぞ");
                    GameScript.gui.ShowTalkWithName(21, "奴隷の娘", "あなたが、私の新しいご主人様…\nということでいいのでしょうか？");
                }else{
                    GameScript.gui.ShowSelection("That's right", "You can live as a free woman");
                    GameScript.gui.ShowTalkWithName(21, "Slave", "So I take it that you're going to be\nmy new master…?");
                }
                break;
			// Reply to her question. Only her answer line differs.
			case 21:
                if(0 == GameScript.ButtonID)
                {
                    if(GameScript.player.GetLanguage() == 0)
                    	GameScript.gui.ShowTalkWithName(21, "奴隷の娘", "よかった！　嬉しいです！");
                    else
                    	GameScript.gui.ShowTalkWithName(21, "Slave", "I'm glad! That makes me so happy!");
                }
                else
                {
                    if(GameScript.player.GetLanguage() == 0)
                    	GameScript.gui.ShowTalkWithName(21, "奴隷の娘", "はい！　それでは、私の意思で\n自由に仕えさせていただきますね！");
                    else
                    	GameScript.gui.ShowTalkWithName(21, "Slave", "Okay! Then I'll serve you\nout of my free will!");
                }
                // The purchase is recorded by setting the army to 2, one more than the opening's
                // 1.
                PlayerPrefs.SetInt("i_unitdata0_Army", 2);
                break;
			// From here she is named Medea.
			case 22:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "私、ミディアといいます\n南の大陸出身です");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "My name is Medea\nI'm from the South continent");
                break;
			case 23:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "一生懸命、お仕えしますね！\nずっとご主人様についていきます！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I'll do my very best to serve you!\nI'll follow you wherever you go");
                break;
			case 24:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "アスガルド大陸まで、あと少しですね\n到着まで休まれてはいかがですか？");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "We're almost at Asgard\nDo you want to rest until we get there?");
                break;
			// Last line; a to-do is set and the flag is moved on.
			case 25:
                if(GameScript.player.GetLanguage() == 0){
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "私、お部屋の支度もできますので\n休みたくなったら言ってくださいね");
                    GameScript.player.SetToDo("準備ができたら休む");
                }else{
                	GameScript.gui.ShowTalkWithName(21, "Medea", "The room is all ready for you\nJust tell me when you want to have a rest");
                    GameScript.player.SetToDo("Rest when you are ready");
                }
                // Flag 0 becomes 2, so the next talk goes by targetid to 100 instead of replaying
                // the scene.
                GameScript.gse.SetFlag(0, 2);
                GameScript.gse.SetProgress(1000);
                break;
			// Rest offer from Medea.
			case 100:
                if(GameScript.player.GetLanguage() == 0){
                    GameScript.gui.ShowSelection("休む", "まだ休まない");
                    GameScript.gui.ShowTalkWithName(21, "ミディア", "到着まで、お休みするんですか？");
                }else{
                    GameScript.gui.ShowSelection("Rest", "Not yet");
                    GameScript.gui.ShowTalkWithName(21, "Medea", "Are you ready to rest until we get there?");
                }
                // i_opening is set to 1 when the offer is shown; event 21 sets it back to 0.
                PlayerPrefs.SetInt("i_opening", 1);
                break;
			// Reply to the rest offer.
			case 101:
                if(0 == GameScript.ButtonID){
                    if(GameScript.player.GetLanguage() == 0)
                    	GameScript.gui.ShowTalkWithName(21, "ミディア", "はい！　到着したら声をかけますので\nゆっくりしていてくださいね");
                    else
                    	GameScript.gui.ShowTalkWithName(21, "Medea", "Okay! I'll let you know when we arrive\nJust relax until we get there");
                    // Resting sets flag 0 to 3 and leaves the step alone, so step 102 carries out
                    // the move.
                    GameScript.gse.SetFlag(0, 3);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
                    	GameScript.gui.ShowTalkWithName(21, "ミディア", "お休みしたくなったら\nまた声をかけてください！");
                    else
                    	GameScript.gui.ShowTalkWithName(21, "Medea", "When you change your mind\njust let me know!");
                    // Not resting ends the event.
                    GameScript.gse.SetProgress(1000);
                }
                break;
			// Arrival move.
			case 102:
                // The current city is set to GameScript.BaseTarget before the save, then fade,
                // InstanceData and the City_Republic scene.
                GameScript.player.SetInCity(GameScript.BaseTarget);
                GameScript.gui.FadeOut();
                yield return new WaitForSeconds(2);
                GameScript.player.InstanceData();
                Application.LoadLevel("City_Republic");
                break;
			// Talking to the merchant again after the sale gives one line and ends.
			case 200:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "商人", "まだなにかあるのか？\nあの娘はもうおまえに売ったぞ");
                else
                	GameScript.gui.ShowTalkWithName(0, "Merchant", "What more do you want?\nI already sold you that damn girl");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                // The camera look is reset before ending.
                GameScript.gui.ResetCameraLook();
                GameScript.gse.EndEvent();
                break;
		    }
		}
		// Event 21 is the arrival at the city. It turns on both tutorial modes, shows Medea's
		// welcome and sets the first to-do. Step 1000 sets flag 0 to 4 and flag 13 to 1.
		if(21 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                // i_opening goes back to 0 on arrival.
                PlayerPrefs.SetInt("i_opening", 0);
                // Rank 2 is stored again here.
                PlayerPrefs.SetInt("i_unitdata0_UnitRank", 2);
                // Both tutorial modes are enabled; event 23 turns off the second and event 24 the
                // first.
                GameScript.gui.SetTutorealMode(true);
                GameScript.gui.SetTutorealMode2(true);
                GameScript.gui.SetCameraLook(GameScript.trans[0]);
                // Character id 1 is switched in for her lines and out again in step 1000.
                GameScript.gui.TalkByID(1);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様、長旅お疲れ様でした！\n【自由都市スクルド】に到着です");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master, the journey is finally over!\nWe've arrived at 【the Free City of Skuld】");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ここはアスガルド大陸の南西にある\n大陸最大の貿易都市です");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "This is the biggest trading city\nlocated Southwest on the continent of Asgard");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "まずはお仕事を探しましょうか");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Let's find a job first");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "私を買っていただいたから\nお金、ないですものね…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "You bought me so I know\nyou don't have any money…");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "払っていただいた金額以上には\nきっとお役に立ってみせます！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I'll make sure I'll be more valuable to you\nthan the amount you paid for me!");
                break;
			case 5:
                // Camera turns to trans[1] for the last line.
                GameScript.gui.SetCameraLook(GameScript.trans[1]);
                if(GameScript.player.GetLanguage() == 0){
                	GameScript.player.SetToDo("酒場の主人と会話する");
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "とりあえず、酒場に行きましょう\nなにかお仕事が見つかると思うんです");
                }else{
                	GameScript.player.SetToDo("Talk to the master of the tavern");
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Let's try the tavern\nI'm sure we'll find some work there");
                }
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                // Character id 1 is switched back out.
                GameScript.gui.NotTalkByID(1);
                // Flag 0 becomes 4, and flag 13 becomes 1.
                GameScript.gse.SetFlag(0, 4);
                GameScript.gse.SetFlag(13, 1);
                GameScript.gui.ResetCameraLook();
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 22 is one reminder line from Medea pointing to the tavern; it then ends with the
		// camera reset.
		if(22 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                // trans[1] is the look target.
                GameScript.gui.SetCameraLook(GameScript.trans[1]);
                if(GameScript.player.GetLanguage() == 0)
	            	GameScript.gui.ShowTalkWithName(21, "ミディア", "まずは酒場の主人に話をしてみてください");
                else
	            	GameScript.gui.ShowTalkWithName(21, "Medea", "Talk to the master of the tavern");
                GameScript.gse.SetProgress(1000);
				break;
			case 1000:
                GameScript.gui.ResetCameraLook();
                GameScript.gse.EndEvent();
                break;
			}
		}
		// Event 23 is the tavern master's first job. Step 8 names faction 6 in the current
		// language and creates the quest. Step 13 turns off the second tutorial mode, and step
		// 1000 sets flag 0 to 5.
		if(23 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "おう、傭兵か\n仕事でも探してるのか？");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "How's it going, mercenary?\nYou looking for a job?");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "傭兵仕事ならいくらでもあるぜ\n新入りは大歓迎だ");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "I've got plenty for a mercenary to do here\nAlways happy to see newbies like you");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "最近は盗賊やら落ちこぼれの傭兵やら\n国軍の脱走兵やらで治安は最悪だ");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "There's been a lot of bandits, rotten mercenaries,\nand army deserters around…");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "そいつらの拠点を襲撃して倒してほしい");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "I want you to raid their hideout\nand exterminate them");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "本当は国軍がやるべき仕事なんだが\nあいつら戦争の準備に必死でな…");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "It's really a job for the army but\nthey're too busy preparing for the war...");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "俺らのことも少しは考えてほしいもんだね");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "Man, I wish they'd take better care of us");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "というわけで、最初の傭兵仕事だ");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "So, that's your first job as a mercenary");
                break;
			case 7:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "【盗賊のねぐら】を襲撃して\n【盗賊】を５人、討伐してきてくれ");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "Ambush the 【Bandits' Den】\nand suppress 5 【Bandits】");
                break;
			// The quest is created here.
			case 8:
                // Faction 6 is given its name in the chosen language; it is also the first target
                // faction the random tavern jobs can roll.
                if(GameScript.player.GetLanguage() == 0)
                	PlayerPrefs.SetString("i_factiondata" + 6 + "_FactionName", "盗賊");
                else
                	PlayerPrefs.SetString("i_factiondata" + 6 + "_FactionName", "Bandit");
                // Quest type 0, faction 6, reward 100, count 5, the same argument order as event
                // 8's NewQuest call.
                GameScript.player.NewQuest(0, 6, 100, 5);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowText("【盗賊討伐】のクエストを受注した！");
                else
                	GameScript.gui.ShowText("You have accepted the 【Bandits Suppression】 quest!");
                break;
			case 9:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "【傭兵】や【脱走兵】でもいいんだが\n連中を倒すには、あんたはまだ力不足だ");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "It could be 【Mercenaries】 or 【Army deserters】,\nbut you're not strong enough yet");
                break;
			case 10:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "街を出てすぐのところに\n手頃な【盗賊のねぐら】があるはずだ");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "The closest 【Bandits' Den】 is located\njust at the edge of town");
                break;
			case 11:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "そこを襲撃するといい\n仕事が終わったら、報酬はすぐに届ける");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "You can go and attack there\nAs soon as you're done, I'll send you your reward");
                break;
			case 12:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "酒場の主人", "よろしく頼むぜ");
                else
                	GameScript.gui.ShowTalkWithName(0, "Master of the tavern", "I'm counting on you");
                break;
			// Tutorial line about checking quests.
			case 13:
                // The second tutorial mode ends here.
                GameScript.gui.SetTutorealMode2(false);
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(25, string.Empty, "受けたクエストを確認するには\n【ステータスボタン】を押してください");
                else
                    GameScript.gui.ShowTalkWithName(25, string.Empty, "To check the quests you have accepted\nPress the 【Status Button】");
                break;
			// Final step: to-do and closing caption.
			case 14:
                if(GameScript.player.GetLanguage() == 0){
                	GameScript.player.SetToDo("ミディアのところに戻る");
                	GameScript.gui.ShowText("クエストを受けられたので\n【ミディア】のところに戻ろう…");
                }else{
                	GameScript.player.SetToDo("Talk to Medea");
                	GameScript.gui.ShowText("You have accepted the quest\nso go back to 【Medea】…");
                }
                GameScript.gse.SetProgress(1000);
                break;
            // Closing step.
            case 1000:
                // Flag 0 becomes 5.
                GameScript.gse.SetFlag(0, 5);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 24 is Medea bringing soldiers. It enables tutorial mode, sets the army to 7 and
		// points at the depart button. Step 1000 sets flag 0 to 6.
		if(24 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                // Tutorial mode is turned on here and off again in step 6.
                GameScript.gui.SetTutorealMode(true);
                GameScript.gui.SetCameraLook(GameScript.trans[0]);
                GameScript.gui.TalkByID(1);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "おかえりなさい、ご主人様！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Welcome back, master!");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "お仕事を受けることができたんですね！\nさすがです！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I see you've found work!\nI knew you would!");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "…実は、私も街中で声をかけて回って\n一緒に戦ってくれる仲間を集めてきました");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "…Actually, I asked around here\nand I got some men who will fight along");
                break;
			// Soldiers are added here.
			case 3:
                // The army is set, not added to: 7 is the 2 from the purchase scene plus the five
                // the caption announces.
                PlayerPrefs.SetInt("i_unitdata0_Army", 7);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowText("部下が５人増えた！");
                else
                	GameScript.gui.ShowText("You now have 5 more soldiers!");
                break;
			// Tutorial line under face 27 with no speaker name.
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                    GameScript.gui.ShowTalkWithName(27, string.Empty, "連れている兵士の数は\n【兵数アイコン】の隣に表示されます");
                else
                    GameScript.gui.ShowTalkWithName(27, string.Empty, "The number of soldiers you have\nwill be shown next to the 【Soldiers Icon】");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "これで兵力は十分なはずです！\n盗賊討伐のお仕事に向かいましょう！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "You now have enough military strength!\nLet's go and find those bandits!");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0){
                	GameScript.gui.ShowTalkWithName(26, string.Empty, "街を出るには【出発ボタン】を\n押してください");
                	GameScript.player.SetToDo("街を出る");
                }else{
                	GameScript.gui.ShowTalkWithName(26, string.Empty, "To leave the town\npress the 【Depart Button】");
                	GameScript.player.SetToDo("Leave the town");
                }
                // Tutorial mode ends before the closing step.
                GameScript.gui.SetTutorealMode(false);
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                GameScript.gui.NotTalkByID(1);
                GameScript.gse.SetFlag(0, 6);
                GameScript.gui.ResetCameraLook();
                GameScript.gse.EndEvent();
                break;

            }
		}
		// Event 25 is a run of Medea's lines after the first job, steps 0 to 12 in order. It sets
		// a to-do, then flag 0 to 11.
		if(25 == GameScript.Current){
            switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "初仕事、お疲れ様でした！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Well done on your first job!");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "せっかく稼いだお金です\n街で少し使ってみてはいかがでしょう？");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Now that we have a bit of money,\nwhy not spend it here a little?");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "戦いで兵士が減っていたら\n酒場で補充するようにしましょう");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "If you have lost soldiers in the battle\nyou can recruit them at the tavern");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "それでもお金が残っていたら…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "If you still have money left after that…");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "鍛冶屋では武器や防具を強化して\nより強くなることができます");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "You can visit the blacksmith's\nto make your armor and weapons stronger");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "練兵官からは戦いを有利にする\n技術を学ぶことができます");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "You can visit the drill officer \nto improve your battle skills");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "酒場で仕事を受けて、街の外で戦って、\n稼いだお金で強くなって…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Find work at the tavern, fight battles\nand get stronger with the money you earn…");
                break;
			case 7:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "それを繰り返していけば、ご主人様の\n【名声】も高まっていくと思います");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Keep doing that,\nand your 【Reputation】 will increase");
                break;
			case 8:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "【名声】が高まると…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "When your 【Reputation】 increases…");
                break;
			case 9:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "…どうなるんでしょうね");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "…I wonder what happens");
                break;
			case 10:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "う、ちょっと調べてみます\n街の人に聞いてみようかな…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Um, let me go find that out\nMaybe I'll ask some people in the city…");
                break;
			case 11:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "街の人に話を聞くと\n色々な情報を教えてくれるのです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "When you talk to people here\nthey'll give you a lot of information");
                break;
			case 12:
                if(GameScript.player.GetLanguage() == 0){
                	GameScript.player.SetToDo("稼いだ金を使ったら【都市】を出る");
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "私、少し情報を集めてみますね\nまた出発するときに合流しましょう！");
                }else{
                	GameScript.player.SetToDo("Use the money, and leave the town");
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I'll go and gather some information\nLet's meet up when you decide to leave!");
                }
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                // Flag 0 becomes 11.
                GameScript.gse.SetFlag(0, 11);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 26 is Medea's suggestion to become a knight. Steps 0 to 15 are single lines. Step
		// 14's caption names the 50 fame that event 7 checks for enlisting, and step 1000 sets
		// flag 0 to 13.
		if(26 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ふう、街に戻ってきましたね");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Phew, we're finally in a city!");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様、私、ちょっと考えてみたんです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master, I've been thinking");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様は傭兵のお仕事に\nとても向いていると思います");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I think being a mercenary\nsuits you very well");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ですが、アスガルド大陸はいま\n戦乱の時代に入ろうとしています");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "But Asgard is almost at war");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "戦争には騎士が必要です\n傭兵ではない、正規軍を率いる軍人です");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "A war needs knights, not mercenaries\nOne that can lead an army");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "戦場では馬に乗ることを許され\n国からはお給料が毎日出ます");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "You can ride horseback on the warfield\nand you'll have a salary from the country");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "本当は、生まれながらの貴族しか\n騎士になることはできないのですが…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Usually, only the noble-born\ncould be knights");
                break;
			case 7:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "いま、各国は戦争に備えて優秀な傭兵を\n騎士に取り立てているのです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "But now, each country are making\nelite mercenaries into knights for the war");
                break;
			case 8:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "…つまり、ご主人様にも騎士になる\nチャンスがあるということです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "…It means that you, master,\nalso have a chance at becoming a knight");
                break;
			case 9:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "騎士、目指してみてはどうでしょうか？");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "How about you try to become a knight?");
                break;
			case 10:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "私、ご主人様なら騎士に…\nいえ、王様にだってなれると思うのです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I think that you can be a good knight…\nNo, even become a good king!");
                break;
			case 11:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "夢のような話ですけど\nいつか、きっと、必ず");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I know it sounds silly, but\nsomeday, somehow, for sure…");
                break;
			case 12:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "とりあえずは、傭兵としてのお仕事を\nこなして【名声】を高めましょう");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Anyway, let's keep cracking on the jobs\nand raise your 【Reputation】");
                break;
			case 13:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "盗賊や傭兵などを討伐して多くの\n戦果をあげれば【名声】は高まります");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "The more bandits and mercenaries\nyou defeat, the more 【Reputation】 you gain");
                break;
			case 14:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowText("騎士になるためには\n【名声】５０以上が必要です");
                else
                	GameScript.gui.ShowText("To become a knight,\nyou need more than 50 【Reputations】");
                break;
			// Last line of the speech.
			case 15:
                // The to-do text is cleared.
                GameScript.player.SetToDo(string.Empty);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "騎士目指して、頑張りましょう！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Let's work towards becoming a knight!");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                GameScript.gse.SetFlag(0, 13);
                GameScript.gse.EndEvent();
                break;
            }
		}
		if(27 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "そういえば、ご主人様\n【必殺技】はご存知ですか？");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "By the way, master,\ndo you know about 【Specal Attacks】?");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "都市にいる【傭兵】と契約すると\n戦闘中に【必殺技】を使うことができます");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Go see a 【Mercenary】 in the city\nand you can use 【Special Attacks】 during battle");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "契約した都市によって、違う【必殺技】を\n使うことができるみたいですよ");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Apparently, there are different 【Special Attacks】\nin different cities");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "いろいろな都市の【傭兵】と話して\n【必殺技】を使ってみましょう");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Speak with 【Mercenaries】 in various cities\nto use different 【Special Attacks】");
                GameScript.gse.SetProgress(1000);
                break;
			case 1000:
                GameScript.gse.SetFlag(21, 1);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 28 is Medea's reminder about knighthood. It shows the fame still missing, and once
		// 50 is reached explains how to enlist. It ends with flag 12 at 1.
		if(28 == GameScript.Current){
			switch(MainEventScript.Progress){
			// Fame check.
			case 0:
                // Same 50 threshold as event 7 uses for rank 2.
                if(GameScript.player.GetFame() < 50){
                    // Remaining fame. Example: fame 38 gives 12.
                    int num = 50 - GameScript.player.GetFame();
                    if(GameScript.player.GetLanguage() == 0)
	                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様、騎士になるためには\n【名声】があと" + num + "必要です");
                    else
	                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master, you still need " + num + "【Reputations】\nto become a knight");
                    // Below 50 the event ends after the reminder; otherwise the step is left so
                    // the advice follows.
                    GameScript.gse.SetProgress(1000);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
	                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様！　もう騎士になるために\n十分な【名声】があります！");
                    else
	                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master! You have enough 【Reputations】\nto become a knight!");
                }
                break;
			// Steps 1 to 3 are the enlisting advice.
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "お好きな国の都市にいる【衛兵】に\n仕官を頼んでみてください");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Go speak to the 【Guard】 at your chosen city\nand ask to enlist");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ただし、仕官すると今受けているクエストは\n破棄されてしまいます");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "But once you've entered service,\nyour current quest will be terminated");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "それから、仕官したら他の国には\n移れませんので慎重に選んでくださいね");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "And after you've enlisted,\nyou cannot switch countries so be aware");
                GameScript.gse.SetProgress(1000);
				break;
			// Closing step.
			case 1000:
                // Flag 12 is set to 1; events 31 and 37 set the same flag.
                GameScript.gse.SetFlag(12, 1);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 29 is Medea explaining knighthood after promotion. Step 2's 50 rings matches
		// SetPay(50) in event 7. It ends with flag 0 = 17.
		if(29 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様、とうとう騎士になれましたね！\nおめでとうございます！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master, you are finally a knight!\nCongratulations!");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "騎士になると国から毎日\nリングが支給されます");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Once you are a knight,\nthe country will pay you every day");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様の日給は…\n５０リングみたいですね");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Your salary seems to be…\n50 Rings per day");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "【名声】を高めると、もっと多くの日給を\nもらうことができるようになります");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "You will receive a higher fee\nwhen you gain more 【Reputation】 ");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "でも、毎日出ていってしまう\nお金もあります");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "But, money will go out everyday");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様は騎士として、今日から\n【軽装歩兵】を指揮することになります");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master, as a knight, from today\nyou are in charge of 【Light Infantry】");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "今まで指揮していた【傭兵】と違い\n毎日お給料を払わなければなりません");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Unlike the 【Mercenaries】 you were leading\nbefore, you'll have to pay them");
                break;
			case 7:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "兵士１人につき毎日１リングを支払います");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Everyday a soldier will receive 1 Ring from you");
                break;
			case 8:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "多くの兵士を雇うと、その分\nご主人様の実入りが減ってしまうのです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "If you have many soldiers,\nyou will earn less money");
                break;
			case 9:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "…そうそう、騎士になったからには\n酒場ではもうクエストを受けられません");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "…Oh, and since you're a knight now,\nyou won't receive quests from the tavern");
                break;
			case 10:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "今後は、国からクエストを命じられます");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "From now on, the country will order you quests");
                break;
			case 11:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "でも、なにか命じられるまでは\nこれまで通り盗賊を討伐したり…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "But until they order you to a quest,\nyou'll be fighting bandits as usual…");
                break;
			case 12:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "武器や防具を強化して\n戦争に備えましょう！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "And keep upgrading your armor and weapons\nto prepare for the war!");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                GameScript.gse.SetFlag(0, 17);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 30 is Medea raising the idea of a castle. Step 4's caption names the 200 fame
		// event 7 checks for rank 3, and it ends with flag 0 = 21.
		if(30 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "そういえばご主人様\nお城が欲しいとは思いませんか？");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "By the way, master, have you ever thought\nabout having your own castle?");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "さらに昇進して領主になれば\nお城と領地をもらうことができます");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "When you are promoted, you could become\na lord of your own castle and territory");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "古参の貴族以外が領主になるなんて\n聞いたこともありませんが…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I've never heard of anyone becoming a lord\nexcept for the noble born…");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "それでも、国が認めざるを得ないほどの\n【名声】があれば…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "But if your 【Reputation】 is so high\nthat the country cannot ignore…");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowText("領主になるためには\n【名声】２００以上が必要です");
                else
                	GameScript.gui.ShowText("To become a lord,\nyou need more than 200 【Reputations】");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "騎士として戦場で活躍し\n多くの名声を集めれば…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "If your reputation grows with your action\non the battlefield as a knight…");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様ならきっと、領主になれます！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master, I believe you can become a lord!");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                GameScript.gse.SetFlag(0, 21);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 31 is the reminder for becoming a lord, the same shape as event 28 with a
		// threshold of 200.
		if(31 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                // Same 200 threshold as event 7 uses for rank 3.
                if(GameScript.player.GetFame() < 200){
                    // Remaining fame. Example: fame 150 gives 50.
                    int num = 200 - GameScript.player.GetFame();
                    if(GameScript.player.GetLanguage() == 0)
	                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様、領主になるためには\n【名声】があと" + num + "必要です");
                    else
	                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master, you are " + num + "【Reputations】 away\nfrom becoming a lord");
                    GameScript.gse.SetProgress(1000);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
	                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様！　もう領主になるために\n十分な【名声】があります！");
                    else
	                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master! You have enough 【Reputations】\nto become a lord!");
                }
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "自国の都市にいる【衛兵】に\n昇進を頼んでみてください");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Go speak to the 【Guard】 at your country\nand ask for a promotion");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ただ、領主になってしまうと\n兵士の維持にかかる費用が急増します");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "But, once you become a lord,\nyou will have to pay more to your soldiers");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "領主になっても、すぐに領地が\nもらえるわけではありませんし…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "And becoming a lord doesn't mean you get\nyour own territory immediately");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "お金に余裕があるときに\n昇進したほうがいいかもしれませんね");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "It's probably better to become a lord\nwhen you have a lot of money");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step; flag 12 is set to 1.
			case 1000:
                GameScript.gse.SetFlag(12, 1);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 32 is Medea congratulating the new lord, steps 0 to 10 as lines, ending with flag
		// 0 = 23.
		if(32 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様、とうとう領主になれましたね！\nおめでとうございます！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master, you are finally a lord!\nCongratulations!");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "傭兵から領主までのぼりつめるなんて\nアスガルド史上初の快挙です！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Asgard has never seen a mercenary\nbecome a lord before!");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "領主になったからには\n領地をもらう権利があります");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Now that you are a lord, you have a\nright to your own territory");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "国に余っている領地があれば\nじきに下賜されるはずです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Any free territories in the country\nshould soon be bestowed to you");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "でもそれまでは、これまで通りの日給で\n生活していかなければなりません");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Until then, you will only survive on your\nusual salary");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "これからは領主として\n【重装歩兵】を指揮することになります");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "As a lord, you will now be in charge of\n【Heavy Infantry】");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "彼らは大型の盾と強固な鎧を装備する\nよりすぐりの精兵です");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "They have huge shields and strong armors\nand are the elite amongst soldiers");
                break;
			case 7:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "でも、当然お給料も【軽装歩兵】より\n多く払わなければなりません");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "But because of that, their pay is higher\nthan those of the 【Light Infantry】");
                break;
			case 8:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "兵士１人につき毎日１０リングを支払います");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "You will pay 10 Rings a soldier each day");
                break;
			case 9:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "領地をもらうまでは、あまり兵士を\n雇いすぎないほうがいいかもしれません");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Until you have your own territory,\nit might be better not to carry many soldiers");
                break;
			case 10:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "領地がもらえるまでは\n今まで通り頑張りましょう！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Let's keep going\nuntil we're given a territory!");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                GameScript.gse.SetFlag(0, 23);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 33 is Medea introducing the castle, three lines, then flag 9 = 1.
		if(33 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ここがご主人様のお城です！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "This is your castle!");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "軍事費を調整したり、兵士を集めたり…\nご主人様のお好きなようにしてください");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "You can also adjust your military budget,\nor call on your army for battle here");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "大臣や武官に頼めば\n細かいことはやってくれるはずです！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Talk to the Cabinet Minister or the\nMilitary Officer and they'll sort it out");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                GameScript.gse.SetFlag(9, 1);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 34 is the minister's first briefing on the budget, steps 0 to 11, then flag 10 =
		// 1.
		if(34 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "これは領主様、ようこそいらっしゃいました");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "Welcome, my lord");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "私は、この領地の軍事費を\n管理しております");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "I manage the military budget in this territory");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "領主様は毎日、この領地から\n税を受け取ることができます");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "You are entitled to collect tax \nfrom this territory");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "より多くの収入が欲しければ\n軍事費を下げてください");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "If you want a higher income,\nthen you can lower the military budget");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "しかし、軍事費を下げれば下げるほど\n城の守備兵は減ってしまいます");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "But, the lower the budget, the less soldiers\nwe will have to protect the castle");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "逆に軍事費を上げれば収入は\n減りますが…");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "On the other hand, if you raise the budget\nyour income will be lower…");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "城の守備兵は増え、城の防衛は\n強固なものとなるでしょう");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "But the number of soldiers will increase,\nwhich means stronger defence");
                break;
			case 7:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "守備兵は軍事費０％で１００人まで減り\n軍事費１００％で３００人まで増えます");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "A budget at 0% allows only 100 soldiers\nbut at 100% soldiers can increase to 300");
                break;
			case 8:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "城の守備兵は少しずつ\n補充されていきます");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "The soldiers at the castle will replenish slowly");
                break;
			case 9:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "税率を変えたからといってすぐに\n守備兵が増えるわけではありません");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "The effect of the change in tax rate\ndoes not immediately affect the defence");
                break;
			case 10:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "常日頃の軍事費調整が\nいざ城が襲われたときに響くのです");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "Daily adjustments on the budget will show\nits true effect when we are attacked");
                break;
			case 11:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "軍事費はくれぐれも\n慎重に決めてください");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "Please control the military budget\nwith discretion");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                GameScript.gse.SetFlag(10, 1);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 35 is the officer's first briefing on drafting, steps 0 to 7, then flag 11 = 1.
		if(35 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "これは領主様！　我々は今日もこうして\n領主様の領地を守っております！");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "My dear lord! We are here as always\nprotecting this territory!");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "私は、城の守備兵の管理をしております");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "I manage the garrison protecting the castle");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "守備兵は城が攻城戦を挑まれれば\n城を守るため戦います");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "The guards are here to protect when\nwe are attacked by an enemy");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "守備兵は徴兵することで\n兵士として連れて行くこともできます");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "You can draft the soldiers in the\nand take them with you on the field");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "徴兵が必要なときは\nいつでも私に声をかけてください");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "If you want soldiers,\njust talk to me anytime");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "ただ、連れて行った人数分は\n城の守備兵も減ってしまいます");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "But, the number of soldiers you take\nmeans the weaker the defence will be");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "少しずつ兵は補充していきますが\nそれまで守備が手薄になってしまうのです");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "The soldiers will replenish over time\nbut the defence will be thin for a while");
                break;
			case 7:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "その点だけ、ご注意ください");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "Please be careful when you take them");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                GameScript.gse.SetFlag(11, 1);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 36 is Medea's speech about becoming ruler. Step 9's caption names the 500 fame
		// event 7 checks for rank 4, and it ends with flag 0 = 25.
		if(36 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "そういえばご主人様\n最近、ご主人様の噂をよく耳にします");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Oh, by the way, master, recently\na lot of people are talking about you");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "傭兵から領主にまでのし上がった\nご主人様は、今や英雄です");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "You are known as a hero because of\nyour rise from a mercenary to a lord");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "このまま支配者となり、世界を制し\n戦乱の世を終わらせてくれる…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "You will become the leader of our country\nand end this war torn era…");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "そう信じる者も多いのです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "That is what people believe");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "…私も、ご主人様ならこの戦乱を終わらせ\n救世主になれると信じています");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "…I also believe you could end the war\nand become the savior");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "どうかこの国の支配者となり\n国を率いて戦ってほしいのです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I wish that you will become our ruler\nand to lead the country into peace");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "もちろん、支配者となるには\n【名声】が不可欠です");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Of course, you'll again need\nenough 【Reputation】 to become a ruler");
                break;
			case 7:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "【名声】が十分に高まったとき…");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "When you have enough 【Reputation】…");
                break;
			case 8:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様を新たな支配者として\nこの国は迎えてくれると思います");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I think the country will embrace you\nas their new ruler");
                break;
			case 9:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowText("支配者になるためには\n【名声】５００以上が必要です");
                else
                	GameScript.gui.ShowText("To become a ruler\nyou will need 500 or more 【Reputations】");
                break;
			case 10:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様なら…きっとすべてを\n終わらせることができると思うのです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I know that, master…\n…you will be able to end it all");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                GameScript.gse.SetFlag(0, 25);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 37 is the reminder for becoming ruler, the same shape as events 28 and 31 with a
		// threshold of 500.
		if(37 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                // Same 500 threshold as event 7 uses for rank 4.
                if(GameScript.player.GetFame() < 500){
                    int num = 500 - GameScript.player.GetFame();
                    if(GameScript.player.GetLanguage() == 0)
	                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様、支配者になるためには\n【名声】があと" + num + "必要です");
                    else
	                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master, you still need " + num + "【Reputations】\nto become a ruler");
                    GameScript.gse.SetProgress(1000);
                }else{
                    if(GameScript.player.GetLanguage() == 0)
	                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様！　もう支配者になるために\n十分な【名声】があります！");
                    else
	                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master! You have enough 【Reputations】\nnow to become a ruler!");
                }
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "心が決まったら、【衛兵】に\n支配者となる意思を伝えてください！");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "When you are ready, please go speak\nto the 【Guard】 about becoming a ruler!");
                GameScript.gse.SetProgress(1000);
				break;
			// Closing step; flag 12 is set to 1.
			case 1000:
                GameScript.gse.SetFlag(12, 1);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 38 has only step 0. It sets flag 0 to 28, then fades, saves and reloads the Main
		// scene.
		if(38 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                // The flag is set before the fade so it is stored ahead of InstanceData and the
                // load.
                GameScript.gse.SetFlag(0, 28);
                GameScript.gui.FadeOut();
                yield return new WaitForSeconds(2);
                GameScript.player.InstanceData();
                Application.LoadLevel("Main");
                break;
            }
		}
		// Event 39 is the minister's briefing for a ruler on granting castles, ending with flag 18
		// = 1.
		if(39 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "これは陛下…\nこの度はおめでとうございます");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "Your Majesty…\nCongratulations on your coronation");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "陛下には配下の領主たちがおります");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "Your lords are your subordinates");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "彼らに前線の領地を与えれば\n戦争で有利になることもあります");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "If you give them a castle on the frontlines\nit will be most effective in the war");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "損耗した兵の回復が早くなり\nすぐに戦線に復帰できるからです");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "They can replenish their soldiers quicker\nand be ready for battle sooner");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "領主たちに領地を与えたい場合は\nまず彼ら本人にその旨を伝えてください");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "If you want to give the lords territory\nspeak to them first");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "大臣", "それから、与えたい領地にいる大臣に\n命じて領地を下賜するのです");
                else
                	GameScript.gui.ShowTalkWithName(0, "Cabinet Minister", "Then, go talk to the Minister of the castle\nyou would like to give");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                GameScript.gse.SetFlag(18, 1);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 40 is the officer's briefing for a ruler on expeditions, ending with flag 19 = 1.
		if(40 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "陛下！　この度はおめでとうございます！");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "Your Majesty! A million congratulations!");
                break;
			case 1:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "我々は今後とも陛下を\n命がけでお守りします！");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "We will protect Your Majesty\nwith our lives!");
                break;
			case 2:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "陛下には配下の領主たちを連れて\n遠征を行う権利があります");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "You now have the right to take your lords\nand order expeditions");
                break;
			case 3:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "遠征中、領主たちは陛下のもとに集結し\n大きな戦力が集まります");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "During the expeditions, the lords will\ngather to you and the battle will begin");
                break;
			case 4:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "皆で攻めれば、強固な城も落とせましょう");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "Attack together and take over large cities!");
                break;
			case 5:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "遠征を始めたり、終えたりする場合は\n私にお命じください");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "When you would like to start or stop\nan expedition, please order me to do so");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "また、城を攻め落とすと\n遠征は終わってしまいます");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "Also, once you have taken over a castle,\nthe expedition will end");
                break;
			case 7:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(0, "武官", "その点だけ、ご注意ください");
                else
                	GameScript.gui.ShowTalkWithName(0, "Military Officer", "Please do not forget that, Your Majesty");
                GameScript.gse.SetProgress(1000);
                break;
			// Closing step.
			case 1000:
                GameScript.gse.SetFlag(19, 1);
                GameScript.gse.EndEvent();
                break;
            }
		}
		// Event 41 is the ending. Steps 0 to 5 advance on their own timers, steps 6 to 11 are
		// Medea's lines and a final choice, and steps 950 to 1000 roll the credits and return to
		// the title.
		if(41 == GameScript.Current){
			switch(MainEventScript.Progress){
			case 0:
                // Movie mode is on during the timed captions and cleared in step 5.
                GameScript.gse.isMovie = true;
                GameScript.gui.HideText();
                GameScript.gui.HideNext();
                // Steps 0 to 4 each call RunEvent(0) themselves, so the captions advance without
                // input.
                GameScript.gse.RunEvent(0);
                break;
			// Each caption step waits first, then shows its text and chains on.
			case 1:
                // The first wait is 5 seconds; the later steps wait 10.
                yield return new WaitForSeconds(5);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowText("アスガルド大陸はあなたのもとに統一され\n戦乱の時代は終わりを告げた…");
                else
                	GameScript.gui.ShowText("By your hands, Asgard is now one\nThe age of war has ended…");
                GameScript.gse.RunEvent(0);
                break;
			case 2:
                yield return new WaitForSeconds(10);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowText("国軍は盗賊の討伐に差し向けられ\n城は次々と取り壊されていった");
                else
                	GameScript.gui.ShowText("The army went to subdue the bandits,\nand the castles were destroyed one by one");
                GameScript.gse.RunEvent(0);
                break;
			case 3:
                yield return new WaitForSeconds(10);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowText("大陸を席巻した戦争は終わり\n平和と繁栄の時代が訪れたのだ…");
                else
                	GameScript.gui.ShowText("The end of the war that engulfed\nthe continent brought peace and prosperity");
                GameScript.gse.RunEvent(0);
                break;
			case 4:
                yield return new WaitForSeconds(10);
                GameScript.gui.HideText();
                GameScript.gse.RunEvent(0);
                break;
			// After the last 10-second wait, control and the Next marker return.
			case 5:
                yield return new WaitForSeconds(10);
                GameScript.gse.isMovie = false;
				GameScript.gui.ShowNext();
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "とうとう終わりましたね");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "It's finally over…");
                break;
			case 6:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "大陸全土がご主人様のもとに\n再統一されました");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "The entire continent hs become one\nunder your command, master");
                break;
			case 7:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様はすべての民と\nすべての土地の支配者となったのです");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "You are now the ruler over\nevery land and people");
                break;
			case 8:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "ご主人様の軍に戦いを挑む者は\nもう誰もいません");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "The other armies can no longer attack you");
                break;
			case 9:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "盗賊もどんどん数を減らしていますし\n民はご主人様を英雄と呼んでいます");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "The bandits are diminishing in number\nand you people call you their hero");
                break;
			// Three answers, each with its own short branch.
			case 10:
                if(GameScript.player.GetLanguage() == 0){
                    GameScript.gui.ShowSelection("南の大陸を解放する", "国土を復興する", "休暇が欲しい");
					GameScript.gui.ShowTalkWithName(21, "ミディア", "ところでご主人様\n次はなにをされるのですか？");
                }else{
                    GameScript.gui.ShowSelection("Free the South continent", "Revive the country", "I need a holiday");
					GameScript.gui.ShowTalkWithName(21, "Medea", "So, master,\nwhat is your plan next?");
				}
                break;
			// Reply to the choice.
			case 11:
                // 0 goes to 100, 1 to 200 and 2 to 300; each branch ends by setting the step to
                // 900.
                if(0 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(100);
                    GameScript.gse.RunEvent(0);
                }else if(1 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(200);
                    GameScript.gse.RunEvent(0);
                }else if(2 == GameScript.ButtonID){
                    GameScript.gse.SetProgress(300);
                    GameScript.gse.RunEvent(0);
                }
                break;
			case 100:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "南の大陸…ですか\n私の生まれた土地ですね");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "The South continent…\nWhere I was born");
                break;
			case 101:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "戦争に負けて以来、あそこは\n奴隷商人たちの支配下にあります");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "After they lost in the war, \nthe land is controlled by slave merchants");
                break;
			case 102:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "さっそく軍を再編し\n外征の準備を命じましょう");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "We must then reorganize some troops\nand order for deployment");
                break;
			case 103:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "…ご主人様。ありがとうございます");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "…Master, thank you");
                // The branch ends at 900.
                GameScript.gse.SetProgress(900);
                break;
			case 200:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "国土の復興ですね");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "I see, you want to revive this country");
                break;
			case 201:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "長い戦乱でこのあたりの土地は\n荒れ果ててしまいました");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "After the long war, these territories\nhave become wastelands");
                break;
			case 202:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "しばらくは内政に力を入れたほうが\nいいのかもしれませんね");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Maybe we should concentrate on\ndomestic administration for a while");
                GameScript.gse.SetProgress(900);
                break;
			case 300:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "休暇…それもいいかもしれませんね");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "A holiday…That sounds like a good idea");
                break;
			case 301:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "私たちがこの大陸にやってきてから\nずいぶん長い時間がたってしまいました");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "A long time has passed since\nwe came to this continent");
                break;
			case 302:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "スクルドの近くに、いい別荘地があります\nそのあたりで休養してはどうでしょう？");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "There is a nice area of vacation homes\nnear Skuld, maybe we should go rest there");
                GameScript.gse.SetProgress(900);
                break;
			// Steps 900 to 903 are shared by all three branches.
			case 900:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "…ご主人様、今まで長い間\nありがとうございました");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "…Master, thank you for letting me\nserve you for such a long time");
                break;
			case 901:
                if(GameScript.player.GetLanguage() == 0){
					GameScript.gui.ShowSelection("いい", "ダメ");
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "これからも、お側にいても\nいいでしょうか？");
                }else{
					GameScript.gui.ShowSelection("Yes", "No");
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Can I keep serving you\nand stay by you even from now?");
                }
                break;
			// Either answer gets a reply; the step is not changed here.
			case 902:
                if(0 == GameScript.ButtonID){
                    if(GameScript.player.GetLanguage() == 0)
                    	GameScript.gui.ShowTalkWithName(21, "ミディア", "…嬉しい");
                    else
                    	GameScript.gui.ShowTalkWithName(21, "Medea", "…I'm so happy!");
                }else if(1 == GameScript.ButtonID){
                    if(GameScript.player.GetLanguage() == 0)
                    	GameScript.gui.ShowTalkWithName(21, "ミディア", "…もうっ！　そんなこと言われても\n私は絶対に離れませんからね！");
                    else
                    	GameScript.gui.ShowTalkWithName(21, "Medea", "…Hey! You can say what you want\nbut I'm not leaving your side!");
                }
                break;
			case 903:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowTalkWithName(21, "ミディア", "これからも、ずっとずっと…\nよろしくお願いします");
                else
                	GameScript.gui.ShowTalkWithName(21, "Medea", "Master, I won't leave you…\nnot now, not ever");
                // Goes on to the credits.
                GameScript.gse.SetProgress(950);
                break;
			// Credits.
			case 950:
                // Movie mode on, all boxes hidden.
                GameScript.gse.isMovie = true;
                GameScript.gui.HideText();
                GameScript.gui.HideTalk();
                GameScript.gui.HideNext();
                GameScript.gui.FadeOut();
                // Two seconds of fade before the background is swapped in.
                yield return new WaitForSeconds(2);
                // Background 0 behind the credit text.
                GameScript.gui.ShowBackGround(0);
                // Fade back in and wait before the first credit card.
                GameScript.gui.FadeIn();
                yield return new WaitForSeconds(2);
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowInfo("リードアーティスト\nみなと\n\n\nアーティスト\nゆずき");
                else
                	GameScript.gui.ShowInfo("Lead Artist\nMinato\n\n\nArtist\nYuzuki");
                // Each credit card stays up five seconds and then chains on with RunEvent.
                yield return new WaitForSeconds(5);
                GameScript.gse.RunEvent(0);
                break;
			// Second credit card.
			case 951:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowInfo("サウンドクリエーター\n風見鳥\n\n\nエンディングテーマ\n山田太郎");
                else
                	GameScript.gui.ShowInfo("Music composed by\nWeathervane\n\n\nEnding theme by\nTaro Yamada");
                yield return new WaitForSeconds(5);
                GameScript.gse.RunEvent(0);
                break;
			case 952:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowInfo("翻訳\n佐藤花子\n\n\n校正\n鈴木桜");
                else
                	GameScript.gui.ShowInfo("Translated by\nHanako Sato\n\n\nProofreading by\nSakura Suzuki");
                yield return new WaitForSeconds(5);
                GameScript.gse.RunEvent(0);
                break;
			case 953:
                if(GameScript.player.GetLanguage() == 0)
                	GameScript.gui.ShowInfo("ゲームデザイン/プログラム\nハルト");
                else
                	GameScript.gui.ShowInfo("Game designed and programmed by\n\nHaruto");
                // The last credit card waits, then jumps to 1000.
                yield return new WaitForSeconds(5);
                // Step 1000 is set explicitly, since the credit steps end at 953.
                GameScript.gse.SetProgress(1000);
                GameScript.gse.RunEvent(0);
                break;
			// Final screen.
			case 1000:
                // The Next marker is hidden so only the end text shows.
                GameScript.gui.HideNext();
                GameScript.gui.ShowInfo("THE END");
                yield return new WaitForSeconds(5);
                GameScript.gui.FadeOut();
                // The clear key is set to 1 during the final fade.
                PlayerPrefs.SetInt("clear", 1);
                // Three more seconds before the title scene loads.
                yield return new WaitForSeconds(3);
                // Loads Title with no InstanceData call first.
                Application.LoadLevel("Title");
                break;
            }
		}
	}
}
