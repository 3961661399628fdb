/*
 * Runs the title screen's scripted events as one coroutine that branches on the event id chosen by
 * StartEvent and on the step number passed to Run. Event 0 is first-time setup (font size, then
 * language, then the Opening scene), 1 continues to Main when a save exists, 2 is the settings
 * menu, 3 quits and 4 stores a default font size. Each step either waits for a choice, whose index
 * comes back as selection, or calls SetProgress and RunEvent on the TitleManager to steer the next
 * step. Choices are stored with PlayerPrefs, and the GUI text and options come from TitleGUI.
 */
using UnityEngine;
using System.Collections;

[ System.Serializable() ]
public class TitleScript : MonoBehaviour {
	
	/// <summary>
	/// The event id set by StartEvent; every later Run step reads it to pick its branch, so it must
	/// not change while an event is running.
	/// </summary>
	private int Current;
	private int i;
	
	private TitleManager @event;
	private TitleGUI gui;
	
	public void Start () {
		@event = (TitleManager)GameObject.Find("Managers").GetComponent(typeof(TitleManager));
		gui = (TitleGUI)GameObject.Find("Managers").GetComponent(typeof(TitleGUI));
	}
	
	public void StartEvent ( int id  ) {
		Current = id;
		// Each event starts at step 0 with selection 0; later steps come through further Run
		// calls.
		StartCoroutine_Auto(Run( 0, 0 ) );
	}
	
	public IEnumerator Run ( int progress, int selection  ) {
		int ftype = 0;
		// Event 4 writes font size 2, which makes the check in Update stop matching, and then ends
		// at once.
		if (((4 == Current) && (progress == 0))) {
			PlayerPrefs.SetInt("i_playerdata_font",2);
			gui.SetFont();
			
			@event.EndEvent();
		}
		
		if (((1 == Current))) {
			if ((progress == 0)) {
				gui.HideNext();
				gui.ShowBackGround(2);
				
				// i_playerdata_font = 1 極小 2 小 3 中 4 大
				ftype = 0;
				// Maps the stored font setting to ftype. Any value outside 1 to 4 leaves ftype at
				// 0, and then all four font references below are cleared.
				if ((PlayerPrefs.GetInt("i_playerdata_font") == 2)) {
					ftype = 2;
				} else {
					if ((PlayerPrefs.GetInt("i_playerdata_font") == 3)) {
						ftype = 3;
					} else {
						if ((PlayerPrefs.GetInt("i_playerdata_font") == 4)) {
							ftype = 4;
						} else {
							if ((PlayerPrefs.GetInt("i_playerdata_font") == 1)) {
								ftype = 1;
							}
						}
					}
				}
				// Clearing every font reference except the chosen one leaves those assets
				// unreferenced, so UnloadUnusedAssets can free them while the selected font stays
				// loaded.
				if ((ftype != 2)) {
					gui.SFont = null;
				}
				if ((ftype != 3)) {
					gui.MFont = null;
				}
				if ((ftype != 4)) {
					gui.LFont = null;
				}
				if ((ftype != 1)) {
					gui.SSFont = null;
				}
				
				
				Resources.UnloadUnusedAssets();
				
				@event.RunEvent(0);
			}
			else {
				if ((1 == progress)) {
					// With Saved = 1 it sets i_StartMain to 1, waits one second and loads Main.
					// Without a save the event just ends.
					if ((1 == PlayerPrefs.GetInt("Saved"))) {
						PlayerPrefs.SetInt("i_StartMain",1);
						yield return new WaitForSeconds(1);
						Application.LoadLevel("Main");
					}
					else {
						@event.EndEvent();
					}
					
				}
			}
			
		}
		else {
			if ((0 == Current)) {
				if ((progress == 0)) {
					gui.ShowText("ゲームを開始しています…\nStarting Game…");
					gui.HideNext();
					
					yield return new WaitForSeconds(1);
					
					gui.LoadFont();
					
					@event.RunEvent(0);
				}
				else {
					if ((1 == progress)) {
						// fontready stays false while the size list is shown and is set back to
						// true at step 3, once a size has been applied.
						gui.fontready = false;
						
						gui.FontMode(true);
						
						gui.ShowText("適切な文字サイズを選択してください\nSelect your font size");
						gui.HideNext();
					}
					else {
						if ((2 == progress)) {
							gui.ShowNext();
							gui.FontMode(false);
							// 文字サイズを保存
							// i_playerdata_font = 1 極小 2 小 3 中 4 大
							if ((selection == 0)) {
								PlayerPrefs.SetInt("i_playerdata_font",1);
							}
							else {
								if ((1 == selection)) {
									PlayerPrefs.SetInt("i_playerdata_font",2);
								}
								else {
									if ((2 == selection)) {
										PlayerPrefs.SetInt("i_playerdata_font",3);
									}
									else {
										PlayerPrefs.SetInt("i_playerdata_font",4);
									}
								}
							}
							gui.SetFont();
							
							@event.RunEvent(0);
						}
						else {
							if ((3 == progress)) {
								gui.fontready = true;
								
								gui.ShowSelection("進む/Ready","選びなおす/Reselect");
								gui.ShowTalkWithName(0,string.Empty,"本文がはみ出ていなければ進んでください\nPress 【Ready】 if you can read this whole text");
							}
							else {
								if ((4 == progress)) {
									// Ready (0) keeps the chosen font and frees the others.
									// Reselect sets the progress to 1 before the same RunEvent(0),
									// which leads back toward the size prompt, and every font
									// stays loaded.
									if ((selection == 0)) {
										// フォントアセットの消去
										// i_playerdata_font = 1 極小 2 小 3 中 4 大
										if ((PlayerPrefs.GetInt("i_playerdata_font") == 2)) {
											ftype = 2;
										} else {
											if ((PlayerPrefs.GetInt("i_playerdata_font") == 3)) {
												ftype = 3;
											} else {
												if ((PlayerPrefs.GetInt("i_playerdata_font") == 4)) {
													ftype = 4;
												} else {
													if ((PlayerPrefs.GetInt("i_playerdata_font") == 1)) {
														ftype = 1;
													}
												}
											}
										}
										
										if ((ftype != 2)) {
											gui.SFont = null;
										}
										if ((ftype != 3)) {
											gui.MFont = null;
										}
										if ((ftype != 4)) {
											gui.LFont = null;
										}
										if ((ftype != 1)) {
											gui.SSFont = null;
										}
										
										Resources.UnloadUnusedAssets();
									}
									else {
										// 大から選びなおす
										@event.SetProgress(1);
									}
									
									@event.RunEvent(0);
								}
								else {
									if ((5 == progress)) {
										gui.ShowSelection("日本語/Japanese","英語/English");
										gui.ShowText("言語を選択してください\nSelect your language");
									}
									else {
										if ((6 == progress)) {
											// 言語を保存する
											if ((selection == 0)) {
												// 日本語
												PlayerPrefs.SetInt("language",0);
												gui.ShowText("日本語でいいですか？\n You selected Japanese");
											}
											else {
												// 英語
												PlayerPrefs.SetInt("language",1);
												gui.ShowText("英語でいいですか？\n You selected English");
											}
											
											
											
											gui.ShowSelection("はい/Yes","いいえ/No");
										}
										else {
											if ((7 == progress)) {
												// Yes (0) leaves the progress as it is and moves on;
												// No sets it to 5 so that the language prompt is
												// shown again.
												if ((selection == 0)) {
													
												}
												else {
													@event.SetProgress(5);
												}
												
												
												@event.RunEvent(0);
											}
											else {
												if ((8 == progress)) {
													gui.HideNext();
													gui.HideText();
													
													gui.ShowBackGround(2);
													
													// Setup stores i_StartMain = 0 before the Opening
													// scene, while the continue path in event 1 stores 1
													// before Main.
													PlayerPrefs.SetInt("i_StartMain",0);
													
													yield return new WaitForSeconds(1);
													
													Application.LoadLevel("Opening");
												}
											}
										}
										
									}
									
								}
								
							}
							
						}
						
					}
					
				}
				
			}
			else {
				if (((2 == Current))) {
					if ((progress == 0)) {
						// The four options come back at step 1 as selections 0 to 3.
						gui.ShowSelection("振動と音/Vibration & Sound","戦闘参加人数/Max battle size","グラフィック/Graphics","やめる/Finish");
						gui.ShowText("変更する設定を選んでください\nSelect settings to change");
					}
					else {
						if ((1 == progress)) {
							// Step codes used here: 10 is the vibration/sound submenu and 20 the
							// graphics submenu, which wait for a choice; 100, 200, 300 and 400
							// show one setting each; 1000 ends the menu.
							if ((selection == 0)) {
								// 振動と音
								gui.ShowSelection("バイブレーション/Vibration","サウンド/Sound","やめる/Finish");
								gui.ShowText("変更する設定を選んでください\nSelect settings to change");
								// 10 = 振動と音
								@event.SetProgress(10);
							}
							else {
								if ((1 == selection)) {
									@event.SetProgress(200);
									
									@event.RunEvent(0);
								}
								else {
									if ((2 == selection)) {
										gui.ShowSelection("フィールド軽量化/Low resolution Field","やめる/Finish");
										gui.ShowText("変更する設定を選んでください\nSelect settings to change");
										// 20 = グラフィック
										@event.SetProgress(20);
									}
									else {
										@event.SetProgress(1000);
										
										@event.RunEvent(0);
									}
									
								}
								
							}
						}
						else {
							if ((10 == progress)) {
								if ((selection == 0)) {
									// バイブレーション
									@event.SetProgress(100);
									
									@event.RunEvent(0);
								}
								else {
									if ((1 == selection)) {
										// サウンド
										@event.SetProgress(300);
										
										@event.RunEvent(0);
									}
									else {
										@event.SetProgress(1000);
										
										@event.RunEvent(0);
									}
									
								}
								
							}
							else {
								if ((20 == progress)) {
									if ((selection == 0)) {
										// フィールド軽量化
										@event.SetProgress(400);
										@event.RunEvent(0);
									}
									else {
										@event.SetProgress(1000);
										@event.RunEvent(0);
									}
								}
								else {
									if ((100 == progress)) {
										// バイブレーション
										string vib = null;
										// Vibration and sound store 1 for off and 0 for on, so a
										// key that was never set reads as on.
										if ((PlayerPrefs.GetInt("vibration") == 1)) {
											vib = "オフ/Off";
										}
										else {
											vib = "オン/On";
										}
										
										gui.ShowSelection("オン/On","オフ/Off");
										gui.ShowText("振動機能の利用\nVibration settings\n現在/Current : " + vib);
									}
									else {
										if ((101 == progress)) {
											if ((selection == 0)) {
												PlayerPrefs.SetInt("vibration",0);
												gui.ShowText("振動機能を利用します\nVibration is now On");
											}
											else {
												PlayerPrefs.SetInt("vibration",1);
												gui.ShowText("振動機能を利用しません\nVibration is now Off");
											}
											
											// Setting the progress to 0 after a change makes the
											// next step show the top settings menu again.
											@event.SetProgress(0);
										}
										else {
											if ((200 == progress)) {
												// 戦闘参加人数
												string btl = null;
												// Shows the stored size; 0 appears if battlesize was
												// never set.
												btl = "" + PlayerPrefs.GetInt("battlesize");
												
												gui.ShowSelection("３０","４０","５０","６０");
												
												gui.ShowText("多いほど処理が重くなります\nThe larger size, the slower it gets\n現在の規模/Current size : " + btl);
											}
											else {
												if ((201 == progress)) {
													// Selections 0 to 3 store 30, 40, 50 and 60. Any
													// other index changes nothing but still returns to
													// the top menu.
													if ((selection == 0)) {
														PlayerPrefs.SetInt("battlesize",30);
														gui.ShowText("３０に設定しました\nYou chose ３０");
													}
													else {
														if ((1 == selection)) {
															PlayerPrefs.SetInt("battlesize",40);
															gui.ShowText("４０に設定しました\nYou chose ４０");
														}
														else {
															if ((2 == selection)) {
																PlayerPrefs.SetInt("battlesize",50);
																gui.ShowText("５０に設定しました\nYou chose ５０");
															}
															else {
																if ((3 == selection)) {
																	PlayerPrefs.SetInt("battlesize",60);
																	gui.ShowText("６０に設定しました\nYou chose ６０");
																}
															}
														}
													}
													
													@event.SetProgress(0);
												}
												else {
													if ((300 == progress)) {
														// サウンド
														string snd = null;
														if ((PlayerPrefs.GetInt("sound") == 1)) {
															snd = "オフ/Off";
														}
														else {
															snd = "オン/On";
														}
														
														gui.ShowSelection("オン/On","オフ/Off");
														gui.ShowText("サウンドの利用\nSound settings\n現在/Current : " + snd);
													}
													else {
														if ((301 == progress)) {
															if ((selection == 0)) {
																PlayerPrefs.SetInt("sound",0);
																gui.ShowText("サウンド機能を利用します\nSound is now On");
															}
															else {
																PlayerPrefs.SetInt("sound",1);
																gui.ShowText("サウンド機能を利用しません\nSound is now Off");
															}
															
															@event.SetProgress(0);
														}
														else {
															if ((400 == progress)) {
																// 低解像度
																string fld = null;
																// The field flag is the other way round from
																// vibration and sound: 1 means the simple field is
																// on, so an unset key reads as off.
																if ((PlayerPrefs.GetInt("field") == 0)) {
																	fld = "オフ/Off";
																}
																else {
																	fld = "オン/On";
																}
																
																gui.ShowSelection("オン/On","オフ/Off");
																gui.ShowText("軽量フィールドの利用\nUse Simple Field\n現在/Current : " + fld);
															}
															else {
																if ((401 == progress)) {
																	if ((selection == 0)) {
																		PlayerPrefs.SetInt("field",1);
																		gui.ShowText("軽量フィールドを利用します\nSimple Field is now On");
																	}
																	else {
																		PlayerPrefs.SetInt("field",0);
																		gui.ShowText("軽量フィールドを利用しません\nSimple Field is now Off");
																	}
																	
																	@event.SetProgress(0);
																}
																else {
																	// Step 1000 is reached from every "Finish" choice
																	// and closes the settings event.
																	if ((1000 == progress)) {
																		@event.EndEvent();
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
					
					
				}
				else {
					// Quitting fades the screen out and waits two seconds so the fade can finish
					// before the application closes.
					if ((3 == Current) && (progress == 0)) {
						gui.HideNext();
						
						gui.FadeOut();
						
						yield return new WaitForSeconds(2);
						
						Application.Quit();
					}
				}
			}
		}
	}
	
	public void Update () {
		// This is checked every frame. PlayerPrefs.GetInt gives 0 for a missing key, so on a first
		// launch with no font setting event 4 starts and stores 2.
		if ((0 == PlayerPrefs.GetInt("i_playerdata_font"))) {
			StartEvent(4);
		}
		
		
	}
	
}
