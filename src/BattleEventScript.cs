/*
 * Runs the scripted tutorial and prompt dialogues of a battle as a step-by-step coroutine.
 * StartEvent stores which event is active in Current and starts Run at step 0. Run only acts on
 * the (Current, progress, selection) it is given, so each later step needs another Run with a
 * higher progress. Every step either shows bilingual text through the BattleGUI reference, moves
 * the GUI camera, or calls the BattleEventManager to set progress, set flags or end the event. Any
 * Current value without a branch reaches only the final one-frame yield.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 戦場に出現し、バトルイベントを発生させるスクリプト
/// </summary>
[System.Serializable]
public class BattleEventScript : MonoBehaviour {

    //バトルマネージャー、ゲームマネージャーを参照する
    private BattleEventManager _event;
    private PlayerBattleManager battle;
    private PlayerManager player;
    private BattleGUI gui;

    //カレントでイベントを判別する
    private int Current;
    /// <summary>
    /// Prefab used for the look and position markers in events 1 and 7. Each copy is placed near a
    /// soldier and handed to the GUI camera.
    /// </summary>
    public GameObject Target;

    //カメラ用のターゲット
    public Transform LookTarget;
    /// <summary>
    /// Scene transforms assigned in the inspector. Event 3 aims the camera at these fixed points
    /// instead of spawning markers.
    /// </summary>
    public Transform PosTarget;
    
    //イベント処理用の変数
    private int i;
    private int Target1;
    private int Target2;
    private int Target3;
    private int Target4;
    private int Target5;
    private int TalkTarget;
    private int BaseTarget;
    private bool isCity;

    /// <summary>
    /// Reads all four references from the scene object named "Managers". If that object or a
    /// component is missing, this throws. StartEvent and Run depend on gui, player, battle and
    /// _event, so they fail if called before Start has filled them.
    /// </summary>
    public virtual void Start () {

        //各種コンポーネントの取得
        _event = (BattleEventManager)GameObject.Find("Managers").GetComponent(typeof(BattleEventManager));
        battle = (PlayerBattleManager)GameObject.Find("Managers").GetComponent(typeof(PlayerBattleManager));
        gui = (BattleGUI)GameObject.Find("Managers").GetComponent(typeof(BattleGUI));
        player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
    
    }

    /// <summary>
    /// Only starts step 0 with selection 0. Later steps, and the choice made at a selection prompt,
    /// have to come from a new Run call.
    /// </summary>
    public virtual void StartEvent (int id) {

        //カレントを決定する
        Current = id;

        //処理スタート
        StartCoroutine(Run(0,0));
    
    }

    /// <summary>
    /// Picks a branch by Current, then by progress. At selection steps it also uses selection: 0 is
    /// the first option passed to ShowSelection and 1 is the second. Most chains end with a step
    /// that calls SetProgress(1000), and a separate progress == 1000 branch closes the event.
    /// </summary>
    public virtual IEnumerator Run (int progress, int selection) {

        //戦闘開始の確認
        if(Current == 0) {

            // Shows the fight / don't fight prompt. The answer comes back as progress 1 with
            // selection 0 or 1.
            if(progress == 0) {

                gui.ShowBackGround(0);
                gui.ShowSelection("戦う","戦わない");
                gui.ShowText("戦いますか？");
            
            //選択して次へ
            } else if (progress == 1 && selection == 0) {

                // The two-second wait lets the fade run before the "Battle" scene is loaded.
                // Without it the scene would switch at once.
                gui.FadeOut();
                yield return new WaitForSeconds(2.0f);
                Application.LoadLevel("Battle");
            
            } else if (progress == 1 && selection == 1) gui.ShowText("戻る");

            else if (progress == 2) _event.EndEvent();
        
        //兵士登場
        } else if(Current == 1) {

            // Step 0 sets group 0 to BattleAlgoType.Wait, which is the Hold state that the step 9
            // line mentions. The troops stay there until the player changes the command.
            if(progress == 0) {


                //部下の登場
                 battle.ChangeGroupAlgo(0, BattleAlgoType.Wait, true);
                // A GetLanguage() of 0 selects the Japanese text, and any other value selects the
                // English text. Every two-language step in this method follows that split.
                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "いよいよ戦闘です！\nご主人様！");
                else gui.ShowTalkWithName(21,"Medea", "It's almost time for battle,master!");
            
            } else if(progress == 1) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "ご主人様のため、私も精一杯戦います！");
                else gui.ShowTalkWithName(21,"Medea", "I'll fight as hard as I can for you!");
            
            } else if(progress == 2) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "目指すは、敵軍団長の撃破です！\n軍団長さえ倒せば、戦いに勝利できます！");
                else gui.ShowTalkWithName(21,"Medea", "The goal is to defeat the opponent's leader!\nOnce defeated, you win the battle!");
            
            } else if(progress == 3) {

                //敵の頭上の目標
                Vector3 bosspos = PlayerBattleManager.soldier[2].transform.position;
                // The look marker sits on the ground under soldier[2] at y = 0.1. For a soldier at
                // (4, 0, 6) it lands at (4, 0.1, 6).
                bosspos.y = 0.1f;
                Transform looktarget = (Instantiate(Target,bosspos,Quaternion.identity) as GameObject).transform;

                    //カメラ用のターゲット
                    Vector3 camerapos = PlayerBattleManager.soldier[2].transform.position;
                    camerapos.y = 0.3f;
                    // The camera marker is offset diagonally from the same soldier and raised. For
                    // a soldier at (4, 0, 6) it lands at (4.5, 0.3, 6.5), so the camera looks down
                    // at the look marker.
                    camerapos.x += 0.5f;
                    camerapos.z += 0.5f;
                    Transform postarget = (Instantiate(Target,camerapos,Quaternion.identity) as GameObject).transform;
                
                //カメラの向きを変更
                 gui.SetCameraLook(looktarget);
                 gui.SetCameraPos(postarget);
                if (player.GetLanguage() == 0) gui.ShowText("頭上に名前が表示されている\n武将が軍団長です");
                else gui.ShowText("The character with the name shown above\nis the leader of the band");

            } else if(progress == 4) {

                if (player.GetLanguage() == 0) gui.ShowText("軍団長を倒せば\n戦闘に勝利することができます");
                else gui.ShowText("Defeat the leader,\nand you are the winner of the battle");

            } else if(progress == 5) {

                if (player.GetLanguage() == 0) gui.ShowText("【盗賊】の撃破を目指しましょう");
                else gui.ShowText("The objective is to defeat the 【Bandits】");
            
            } else if(progress == 6) {

                // Puts the camera back before Medea's next line, ending the leader close-up that
                // began at step 3.
                gui.ResetCameraLook();
                gui.ResetCameraPos();
                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "ご主人様、私達にご命令を！");
                else gui.ShowTalkWithName(21,"Medea", "Master, please give us your command!");
            
            } else if(progress == 7) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(25,"", "命令を変更するには、【命令ボタン】を\n押してください");
                else gui.ShowTalkWithName(25,"", "To change your command,\npress the 【Command Button】");
            
            } else if(progress == 8) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(25,"", "【命令ボタン】を押すたびに、【集結】\n【待機】【突撃】と命令が切り替わります");
                else gui.ShowTalkWithName(25,"", "Pressing the 【Command Button】changes\ncommand between 【Gather】【Hold】and 【Attack】");
            
            } else if(progress == 9) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "私達はいま、【待機】しています！\nぜひ、【突撃】させてください！");
                else gui.ShowTalkWithName(21,"Medea", "We are now 【Holding】,\nplease command us to 【Attack】!");
            
            } else if(progress == 10) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(25,"", "【命令ボタン】を押して\n命令を【突撃】に切り替えてください");
                else gui.ShowTalkWithName(25,"", "Press the 【Command Button】 to\nchange command to 【Attack】");
            
            //スタート
            } else if(progress == 11) {

                //概要表示
                if (player.GetLanguage() == 0) gui.ShowText("味方が突撃を開始したら、\nその後ろにいれば安全に進軍できます");
                else gui.ShowText("When your troops start attacking,\nstay behind them to be safe");
                
                // Progress jumps to 1000 so the chain matches the end branch below, and then flag
                // slot 0 is set to 9. The mount tutorial writes 19 into the same slot 0.
                _event.SetProgress(1000);
                
                //フラグオン
                _event.SetFlag(0, 9);
            
            //エンド
            } else if(progress == 1000) {

                _event.EndEvent();
            
            }
        
        //攻撃解説
        } else if(Current == 2) {

            if(progress == 0) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "ご主人様、攻撃です！\n私達部下を盾に、敵を攻撃してください！");
                else gui.ShowTalkWithName(21,"Medea", "Master, we are being attacked!\nPlease use us as your shield when you fight!");
            
            } else if(progress == 1) {

                // The background shown at step 1 stays up through the control explanation until
                // step 3 hides it.
                gui.ShowBackGround(2);
                if (player.GetLanguage() == 0) gui.ShowTalkWithName(27,"", "敵兵を攻撃するには【左スティック】を\n押し下げたままにしてください");
                else gui.ShowTalkWithName(27,"", "To attack your enemy,\nkeep your 【Left Joystick】 pressed down");
            
            } else if(progress == 2) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(27,"", "【左スティック】を押し下げている間は\nずっと攻撃し続けることができます");
                else gui.ShowTalkWithName(27,"", "When your 【Left Joystick】 is pressed down\nyou will keep attacking");
            
            } else if(progress == 3) {

                if (player.GetLanguage() == 0) gui.ShowText("部下の兵士達と協力して\n敵を撃破してください");
                else gui.ShowText("Cooperate with your troops and\ndefeat the enemy");
                
                // Hides the background in the step that sets progress to 1000. The 1000 branch
                // hides it again before ending.
                gui.HideBackGround();
                _event.SetProgress(1000);
                _event.SetFlag(1, 1);
            
            } else if(progress == 1000) {

                // A second HideBackGround here means the event still ends with the background
                // hidden when it reaches 1000 without passing step 3.
                gui.HideBackGround();
                _event.EndEvent();
            
            }
        
        //戦場アクションの説明
        } else if(Current == 3) {
        
            if(progress == 0) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "ご主人様！　ダメージを受けてしまったら\n後方の安全な場所にさがってください！");
                else gui.ShowTalkWithName(21,"Medea", "Master! When you are hurt\nplease fall behind us to a safe place!");
            
            } else if(progress == 1) {

                if (player.GetLanguage() == 0) gui.ShowText("移動せずにじっとしていると\n減った体力を回復することができます");
                else gui.ShowText("You will be able to recover\nonce you stop moving");
            
            } else if(progress == 2) {

                if (player.GetLanguage() == 0) gui.ShowText("受けたダメージが大きいときは\n味方の後方にさがって回復しましょう");
                else gui.ShowText("When the damage you received is great\nfall behind your troops to recover");
            
            } else if(progress == 3) {

                // Uses the inspector-assigned transforms, so the view shows whatever ally position
                // they were placed at.
                gui.SetCameraLook(LookTarget);
                gui.SetCameraPos(PosTarget);
                if (player.GetLanguage() == 0) gui.ShowText("味方陣地まで戻れば\n戦闘から撤退することもできます");
                else gui.ShowText("To retreat from battle\ngo back to the ally position");
                
                _event.SetProgress(1000);
                _event.SetFlag(2, 1);
            
            } else if(progress == 1000) {

                // Frees the camera from LookTarget and PosTarget before the event ends.
                gui.ResetCameraLook();
                gui.ResetCameraPos();
                _event.EndEvent();
            
            }
        
        //騎乗解説
        } else if(Current == 4) {

            if(progress == 0) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "ご主人様！　騎士になったので\nご主人様は馬に乗ることができます！");
                else gui.ShowTalkWithName(21,"Medea", "Master! You have become a knight\nso you will be able to ride a horse!");
            
            } else if(progress == 1) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(26,"", "馬の乗降には【騎乗ボタン】を\n押してください");
                else gui.ShowTalkWithName(26,"", "To mount or dismount a horse,\npress the 【Mount Button】");
            
            } else if(progress == 2) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "馬に乗れば、戦場を素早く移動したり\n突撃攻撃を繰り出したりできます！");
                else gui.ShowTalkWithName(21,"Medea", "When you are on hourseback, you can\ntravel and attack faster on the battlefield!");
                
                // Flag slot 0 gets 19 here, after event 1 set it to 9.
                _event.SetProgress(1000);
                _event.SetFlag(0, 19);
            
            } else if(progress == 1000) {

                _event.EndEvent();
            
            }
        
        //騎乗スタート
        } else if(Current == 5) {

            if(progress == 0) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "ご主人様、馬に乗りましたね！");
                else gui.ShowTalkWithName(21,"Medea", "Master, you are now on horseback!");
            
            } else if(progress == 1) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(27,"", "突撃するには【左スティック】を\n押し上げ、移動し続けてください");
                else gui.ShowTalkWithName(27,"", "To charge at the opponent,\npress the 【Left Joystick】 up and keep moving");
            
            } else if(progress == 2) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(27,"", "しばらく移動し続けると\n突撃状態になります");
                else gui.ShowTalkWithName(27,"", "Once you are moving,\nyou will start charging");
            
            } else if(progress == 3) {

                if (player.GetLanguage() == 0) gui.ShowText("突撃状態では、接触した敵兵すべてに\nダメージを与えることができます");
                else gui.ShowText("When you are charging, every opponent\nyou come into contact will be damaged");
                
                _event.SetProgress(1000);
                _event.SetFlag(3, 1);
            
            } else if(progress == 1000) {

                _event.EndEvent();
            
            }
        
        //攻城戦の説明
        } else if(Current == 7) {

            if(progress == 0) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "そういえば、初の攻城戦ですね！");
                else gui.ShowTalkWithName(21,"Medea", "Hey, this is your first battle at a castle!");
            
            } else if(progress == 1) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "城門を破り、この城を占領しましょう！");
                else gui.ShowTalkWithName(21,"Medea", "Let's go ahead and occupy this place!");
            
            } else if(progress == 2) {

                int castle = 0;
                // Scans every soldier and keeps the last index whose soldieralgo has isCastle set.
                // If none match, castle stays 0 and soldier[0] is used. soldieralgo must have at
                // least as many entries as soldier. The loop also reuses the field i as its
                // counter.
                for (i = 0; i < PlayerBattleManager.soldier.Length; i++)
                    if(PlayerBattleManager.soldieralgo[i] != null && PlayerBattleManager.soldieralgo[i].isCastle == true)
                        castle = i;
                
                //敵の頭上の目標
                Vector3 bosspos = PlayerBattleManager.soldier[castle].transform.position;
                // The same marker placement as event 1, but centred on the castle soldier: ground
                // marker at y = 0.1 and camera marker at +0.5 on x and z, height 0.3.
                bosspos.y = 0.1f;
                Transform looktarget = (Instantiate(Target,bosspos,Quaternion.identity) as GameObject).transform;

                    //カメラ用のターゲット
                    Vector3 camerapos = PlayerBattleManager.soldier[castle].transform.position;
                    camerapos.y = 0.3f;
                    camerapos.x += 0.5f;
                    camerapos.z += 0.5f;
                    Transform postarget = (Instantiate(Target,camerapos,Quaternion.identity) as GameObject).transform;
                
                //カメラの向きを変更
                 gui.SetCameraLook(looktarget);
                 gui.SetCameraPos(postarget);
                if (player.GetLanguage() == 0) gui.ShowText("攻城戦では、軍団長を全滅させ\n城門前の旗を破壊できれば勝利です");
                else gui.ShowTalkWithName(21,"Medea", "The objective is to defeat \nall enemy leaders and destroy the flag");
            
            } else if(progress == 3) {

                if (player.GetLanguage() == 0) gui.ShowText("旗の守りは厳重なため\nまずは軍団長を全滅させましょう");
                else gui.ShowText("The flag is very resistent to attack\nso defeat enemy leaders first");

                _event.SetProgress(1000);
                
                //フラグオン
                _event.SetFlag(17, 1);
            
            } else if(progress == 1000) {

                // Returns the camera from the castle markers set at step 2 before the event ends.
                gui.ResetCameraLook();
                gui.ResetCameraPos();
                _event.EndEvent();
            
            }
        
        //必殺技説明
        } else if(Current == 8) {

            if(progress == 0) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(21,"ミディア", "ご主人様、【必殺技】をお持ちですね\n使えば形勢逆転できるかもしれません");
                else gui.ShowTalkWithName(21,"Medea", "Master, you have 【Special Attacks】\nWith them we can turn the tide of the battle!");
            
            } else if(progress == 1) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(28,"", "【必殺技ボタン】を押すことで\n【必殺技】を使えます");
                else gui.ShowTalkWithName(28,"", "To use 【Special Attacks】,\npress the 【Special Attacks Button】");
            
            } else if(progress == 2) {

                if (player.GetLanguage() == 0) gui.ShowTalkWithName(28,"", "【必殺技】を使いきってしまったら\nまた街で購入しなおしましょう");
                else gui.ShowTalkWithName(28,"", "Once you:ve used your 【Special Attacks】,\nyou can buy them again in any city");
                
                _event.SetProgress(1000);
                
                //フラグオン
                _event.SetFlag(22, 1);
            
            } else if(progress == 1000) {

                _event.EndEvent();
            
            }
        
        }
        
        //撤退処理
        if(Current == 9) {

            // Current 9 is checked by its own if, not as part of the else-if chain above.
            if(progress == 0) {

                // Tells the event manager a retreat prompt is active as soon as the question
                // appears, before the player answers.
                _event.SetRetreat(true);
                
                if (player.GetLanguage() == 0) {
                    gui.ShowSelection("する","しない");
                    gui.ShowText("撤退しますか？");
                } else {
                    gui.ShowSelection("Yes","No");
                    gui.ShowText("Retreat from battle?");
                }
            
            } else if(progress == 1 && selection == 0) {

                // HideNext comes before the "retreating" text because this path has no further
                // step to advance to.
                gui.HideNext();
                if (player.GetLanguage() == 0) gui.ShowText("撤退しています…");
                else gui.ShowText("Retreating…");
                
                // EndBattle is started on the battle manager, so that coroutine runs under that
                // component's lifetime, not this script's.
                battle.RunFromBattle();
                battle.StartCoroutine(battle.EndBattle());
            
            } else if(progress == 1 && selection == 1) {

                // Choosing "No" sets progress to 1000 and calls RunEvent(0) on the manager.
                _event.SetProgress(1000);
                _event.RunEvent(0);
            
            } else if(progress == 1000) _event.EndEvent();
        
        }

        // Every path ends here, so the coroutine finishes one frame after its step's calls. The
        // step 1 fight branch gets here only after its two-second wait and the scene load.
        yield return null;
    
    }
}
