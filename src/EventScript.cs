/*
 * Runs the game's scripted events as one step machine. StartEvent stores an event number in
 * Current and starts the Run coroutine at step 0. Each later call of Run handles one step, chosen
 * by Current and by the progress and selection it is given. A step drives the GUI manager, changes
 * unit, base and faction data through the managers' static arrays, and names the next step through
 * the EventManager's SetProgress, RunEvent or EndEvent. Scan results, the chosen partner and the
 * loop cursor i live in fields, so later steps read what earlier ones left there and the battle
 * set-up steps must run in order.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EventScript : MonoBehaviour
{
	/// <summary>
	/// References to the other managers, all filled in by Start. Nearly every step of Run calls
	/// through at least one of them, so none may be used before Start has run.
	/// </summary>
	private EventManager	@event;
	private	UnitManager		unitmanager;
	private	FactionManager	factionmanager;
	private	BattleManager	battlemanager;
	private DataManager datamanager;
	private	BaseManager		basemanager;
	private	PlayerManager	player;
	private	GUIManager		gui;
	private	UnitDefs		unitdefs;
	
	
	// Local //
	
	int		Current;
	
	/// <summary>
	/// Loop index kept as a field rather than a local. The join scans in steps 102, 103, 202 and
	/// 203 resume from where the previous call stopped, so the cursor must survive between calls.
	/// Steps 100, 101, 200 and 201 reset it to 1, which keeps unit 0, the player's own unit, out of
	/// every join scan.
	/// </summary>
	int		i;	
	/// <summary>
	/// Scratch slots whose meaning depends on the step: nearby battle indices, talk candidates,
	/// units that joined a battle, faction IDs, or a price in rings. Every step that reads them
	/// sets them first, or relies on the step just before it having done so. The empty marker is
	/// -1, except in talk step 1, where it is 0 because unit 0 is the player and can never be a
	/// candidate.
	/// </summary>
	int		Target1;
	int		Target2;
	int		Target3;
	int		Target4;
	int		Target5;
	int		Target6;
	int		Target7;
	int		Target8;
	int		Target9;
	int		Target10;
	/// <summary>
	/// IDs copied from the event manager's GetID at step 0 of events 30 to 38 and read again in
	/// their later steps. In event 26, ID1 instead records 1 for a win and 0 for a loss, and step
	/// 10 of that event halves the reward on 0.
	/// </summary>
	int		ID1;
	int		ID2;
	int		ID3;
	/// <summary>
	/// Unit the player is talking to, or the attacking unit in event 36; -1 means none. In steps
	/// 500 and 510 it is reused to hold the index of the battle the player picked, not a unit.
	/// </summary>
	int		TalkTarget;
	/// <summary>
	/// Index of the base within 1 unit of the player, found at event 2 step 1 and used by all later
	/// steps of that event; -1 when none is in range.
	/// </summary>
	int		BaseTarget;
	/// <summary>
	/// Index into BaseManager.IB of the point within 0.5 of the player; -1 when none. Event 2 step
	/// 1 checks it before BaseTarget, so it takes priority when both are in range.
	/// </summary>
	int		IBTarget;
	/// <summary>
	/// Copied from the found base's GetIsCity at event 2 step 1.
	/// </summary>
	bool	isCity;
	/// <summary>
	/// Has two meanings. During battle set-up it is the phase: 0 while friends are scanned, 1 while
	/// enemies are scanned, and 2 when the battle can start. In steps 500 and 510 it is the side to
	/// join: 1 for the attacker, 2 for the defender, and 0 when the player still has to choose.
	/// </summary>
	int		PlayerSide;
	
	
	// Initialization //
	
	public virtual void	Start()
	{
		// Every manager is a component on the one GameObject named Managers, and each line looks
		// that object up again. If no such object exists, the GetComponent call throws here. A
		// missing component only leaves its field null, and the first step that uses it then
		// fails.
		@event			= (EventManager)	GameObject.Find( "Managers" ).GetComponent( typeof( EventManager ) );
		unitmanager		= (UnitManager)		GameObject.Find( "Managers" ).GetComponent( typeof( UnitManager ) );
		unitdefs		= (UnitDefs)		GameObject.Find( "Managers" ).GetComponent( typeof( UnitDefs ) );
		basemanager		= (BaseManager)		GameObject.Find( "Managers" ).GetComponent( typeof( BaseManager ) );
		datamanager		= (DataManager)		GameObject.Find( "Managers" ).GetComponent( typeof( DataManager ) );
		factionmanager	= (FactionManager)	GameObject.Find( "Managers" ).GetComponent( typeof( FactionManager ) );
		battlemanager	= (BattleManager)	GameObject.Find( "Managers" ).GetComponent( typeof( BattleManager ) );
		gui				= (GUIManager)		GameObject.Find( "Managers" ).GetComponent( typeof( GUIManager ) );
		player			= (PlayerManager)	GameObject.Find( "Managers" ).GetComponent( typeof( PlayerManager ) );
	}
	
	/// <summary>
	/// Entry point for an event. Later steps come back in through Run with a new progress value and
	/// the player's selection.
	/// </summary>
	public virtual void	StartEvent( int id )
	{
		// Current is set before the coroutine starts because Run reads it at once. It keeps its
		// value until the next StartEvent call replaces it.
		Current = id;
		StartCoroutine( Run( 0, 0 ) );
	}
	

	// Event //
	
	public virtual IEnumerator		Run( int progress, int selection )
	{
		// Each event is its own if block rather than an else-if. So if a step changes Current
		// while running, any block further down that matches the new number is also tested in the
		// same call. Inside a block, progress picks the step, and selection is the zero-based
		// index of the entry the player picked from the previous ShowSelection.
		if ( 0 == Current )
		{
			if ( 0 == progress )
			{
				// Test event. Step 0 offers to fight or not. The first choice fades out and loads
				// the Battle scene, the second only shows a text, and step 2 ends the event.
				gui.ShowBackGround( 0 );
				gui.ShowSelection( "戦う", "戦わない" );
				gui.ShowText( "戦いますか？" );
			}
			else if ( 1 == progress && 0 == selection )
			{
				gui.FadeOut();
				// The yield suspends this coroutine for two seconds so the fade can play before
				// LoadLevel swaps the scene.
				yield return new WaitForSeconds( 2 );
				Application.LoadLevel( "Battle" );					// 戦いに入る
			}
			else if ( 1 == progress && 1 == selection )				// 選択肢に戻る
			{
				gui.ShowText( "戻る" );
			}
			else if ( 2 == progress )
			{
				@event.EndEvent();									// テスト用イベント終了
			}
		}
		
		
		//-----------------------------------------------------------------------------------------
		// 会話 //
		
		if ( 1 == Current )
		{
			if ( 0 == progress )
			{
				// Step 0 first looks for field battles close to the player. Slots of the battle
				// array can be null, so each one is checked before its transform is read, and
				// sieges are skipped because event 2 handles them. -1 is the empty marker here
				// because battle index 0 is valid.
				TalkTarget	= -1;
				Target1		= -1;
				Target2		= -1;
				Target3		= -1;
				Target4		= -1;
				
				// Distance is measured from unit 0, the player's unit, and only battles closer
				// than 1 unit count. At most three are kept, in array order. A fourth or later
				// match finds all three slots full, matches no branch and is dropped.
				for ( i=0; i<BattleManager.battle.Length; i++ )							// 交戦中の軍団を1~3つ探す
				 if ( null != BattleManager.battle[i] )									// 軍団が存在し
				  if ( 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, BattleManager.battle[ i ].transform.position ) )	// 近くにあり
				   if ( false == BattleManager.battledata[ i ].GetIsSiege() )					// 攻城戦以外のもの
					if ( -1 == Target1 )													// 1つ目の候補
					{
						Target1 = i;
					}
					else if ( -1 == Target2 )												// 2つ目の候補
					{
						Target2 = i;
					}
					else if ( -1 == Target3 )												// 3つ目の候補
					{
						Target3 = i;
					}
					
				// The menu is built from the highest filled slot down. With two battles it shows
				// 'do not join' plus two billboard texts, so the selection read in step 500 is 0
				// for not joining and 1 to 3 for the battles in slot order.
				if ( -1 != Target3 )														// 選択肢3つ
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "参加しない", BattleManager.battledata[ Target1 ].GetBillBoardText(), BattleManager.battledata[ Target2 ].GetBillBoardText(), BattleManager.battledata[ Target3 ].GetBillBoardText() );
					else
						gui.ShowSelection( "Do not join", BattleManager.battledata[ Target1 ].GetBillBoardText(), BattleManager.battledata[ Target2 ].GetBillBoardText(), BattleManager.battledata[ Target3 ].GetBillBoardText() );
				}
				else if ( -1 != Target2 )													// 選択肢2つ
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "参加しない", BattleManager.battledata[ Target1 ].GetBillBoardText(), BattleManager.battledata[ Target2 ].GetBillBoardText() );
					else
						gui.ShowSelection( "Do not join", BattleManager.battledata[ Target1 ].GetBillBoardText(), BattleManager.battledata[ Target2 ].GetBillBoardText() );
				}
				else if ( -1 != Target1 )													// 選択肢1つ
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "参加しない", BattleManager.battledata[ Target1 ].GetBillBoardText() );
					else
						gui.ShowSelection( "Do no join", BattleManager.battledata[ Target1 ].GetBillBoardText() );
				}
				
				// If any battle was found, progress is forced to 500 and the talk steps are
				// skipped. If none was found, RunEvent( 0 ) is called straight away without
				// showing anything.
				if ( -1 != Target1 )														// 戦闘参加文
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "近くで交戦している軍団がいる\n戦闘に参加しようか？" );
					else
						gui.ShowText( "There are troops fighting nearby\nDo you want to participate?" );

					// Progress 500 is the step that reads the answer to this battle menu.
					@event.SetProgress( 500 );
				}
				else																		// いなければ終了
				{
					@event.RunEvent( 0 );
				}
			}
			else if ( 1 == progress )														// 話しかける相手を探す
			{
				// Step 1 collects units the player can talk to. Here 0 is the empty marker, which
				// works because the scan starts at 1, so unit 0 can never be a candidate. Up to
				// four are recorded, but the menu below lists only Target1 to Target3.
				TalkTarget	= 0;
				Target1		= 0;
				Target2		= 0;
				Target3		= 0;
				Target4		= 0;
				
				// A candidate must be closer than 1 unit, must not be in the Battle, Recover or
				// Defending algorithm, and must have a nonzero GetIsAlive.
				for ( i=1; i<UnitManager.unit.Length; i++ )								// 話しかけられる相手を1~4つ探す
				 if ( 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, UnitManager.unit[ i ].transform.position ) )		// 近くにいて
				  if ( AlgoType.Battle != UnitManager.unitdata[ i ].GetAlgo()						// 戦闘中でなく
				   && AlgoType.Recover != UnitManager.unitdata[ i ].GetAlgo()						// 回復中でなく
				   && AlgoType.Defending != UnitManager.unitdata[ i ].GetAlgo()						// 防衛中でなく
				   && 0 != UnitManager.unitdata[ i ].GetIsAlive() )									// 生きているもの
					if ( 0 == Target1 )	// 1つ目の候補
					{
						Target1 = i;
					}
					else if ( 0 == Target2 )	// 2つ目の候補
					{
						Target2 = i;
					}
					else if ( 0 == Target3 )	// 3つ目の候補
					{
						Target3 = i;
					}
					else if ( 0 == Target4 )	// 4つ目の候補
					{
						Target4 = i;
					}
					   
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "どの軍団に話しかけようか？");
				else
					gui.ShowText( "Which troop do you want to speak to?");


				// Menu size follows the candidate count: three units give four entries, two give
				// three, and one gives two. With none, a message is shown and progress 1000 makes
				// the next step end the event.
				if ( 0 != Target3 )															// 選択肢4つ
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "話しかけない", UnitManager.unitdata[ Target1 ].GetUnitName(), UnitManager.unitdata[ Target2 ].GetUnitName(), UnitManager.unitdata[ Target3 ].GetUnitName() );
					else
						gui.ShowSelection( "Finish", UnitManager.unitdata[ Target1 ].GetUnitName(), UnitManager.unitdata[ Target2 ].GetUnitName(), UnitManager.unitdata[ Target3 ].GetUnitName() );
				}
				else if ( 0 != Target2 )													// 選択肢3つ
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "話しかけない", UnitManager.unitdata[ Target1 ].GetUnitName(), UnitManager.unitdata[ Target2 ].GetUnitName() );
					else
						gui.ShowSelection( "Finish", UnitManager.unitdata[ Target1 ].GetUnitName(), UnitManager.unitdata[ Target2 ].GetUnitName() );
				}
				else if ( 0 != Target1 )													// 選択肢2つ
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "話しかけない", UnitManager.unitdata[ Target1 ].GetUnitName() );
					else
						gui.ShowSelection( "Finish", UnitManager.unitdata[ Target1 ].GetUnitName() );
				}
				else																		// 話しかける相手がいない
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "話しかけられる軍団が近くにいない…");
					else
						gui.ShowText( "--" );

					@event.SetProgress( 1000 );
				}
			}
			else if ( 2 == progress )
			{
				// Selection 0 means not talking: it jumps to 1000 and runs it, ending the event.
				// Selections 1 to 3 copy the matching slot into TalkTarget, show a greeting, and
				// set progress 10 so the partner's menu appears once the greeting has been read.
				// These three branches differ only in the slot they copy.
				if ( 0 == selection )	// 選択肢不参加
				{
					@event.SetProgress( 1000 );
					@event.RunEvent( 0 );
				}
				else if ( 1 == selection )	// 選択肢1こめ
				{
					TalkTarget = Target1;
					
					gui.ShowBackGround( 0 );
					
					if ( 0 == player.GetLanguage() )
						gui.ShowText( UnitManager.unitdata[ TalkTarget ].GetUnitName() + "に話しかけた");
					else
						gui.ShowText( "You are speaking to " + UnitManager.unitdata[ TalkTarget ].GetUnitName());
					
					@event.SetProgress( 10 );
				}
				else if ( 2 == selection )	// 選択肢2こめ
				{
					TalkTarget = Target2;
					
					gui.ShowBackGround( 0 );
					
					if ( 0 == player.GetLanguage() )
						gui.ShowText( UnitManager.unitdata[ TalkTarget ].GetUnitName() + "に話しかけた");
					else
						gui.ShowText( "You are speaking to " + UnitManager.unitdata[ TalkTarget ].GetUnitName());
					
					@event.SetProgress( 10 );
				}
				else if ( 3 == selection )	// 選択肢3こめ
				{
					TalkTarget = Target3;
					
					gui.ShowBackGround( 0 );
					
					if ( 0 == player.GetLanguage() )
						gui.ShowText( UnitManager.unitdata[ TalkTarget ].GetUnitName() + "に話しかけた");
					else
						gui.ShowText( "You are speaking to " + UnitManager.unitdata[ TalkTarget ].GetUnitName());
						
					@event.SetProgress( 10 );
				}
			}
			else if ( 10 == progress )	// 話しかけた
			{
				// The menu depends on the partner. A partner in the player's faction, when the
				// player's rank is King, is offered grant or recover territory, depending on
				// whether the partner holds any base. Any other partner in the player's faction is
				// offered 'accompany'. Everyone else is offered 'attack'. The line index passed to
				// GetTalk (2, 1 or 0) follows the same three cases.
				if ( UnitManager.unitdata[ 0 ].GetUnitFaction() == UnitManager.unitdata[ TalkTarget ].GetUnitFaction()
				&& RankType.King == UnitManager.unitdata[ 0 ].GetUnitRank() )						// 自国の支配者
				{
					if ( 0 == UnitManager.unitdata[ TalkTarget ].GetBaseNum() )
					{
						if ( 0 == player.GetLanguage() )
							gui.ShowSelection( "あなたのことを教えてほしい", "領地を与えよう", "贈り物をする", "立ち去る" );
						else
							gui.ShowSelection( "Information", "Grant a territory", "Give a gift", "Finish" );
					}
					else
					{
						if ( 0 == player.GetLanguage() )
							gui.ShowSelection( "あなたのことを教えてほしい", "領地を返して欲しい", "贈り物をする", "立ち去る" );
						else
							gui.ShowSelection( "Information", "Recover the territory", "Give a gift", "Finish" );
					}
					
					gui.ShowTalk( TalkTarget, unitdefs.GetTalk( TalkTarget, 2 ) );
				}
				else if ( UnitManager.unitdata[ 0 ].GetUnitFaction() == UnitManager.unitdata[ TalkTarget ].GetUnitFaction() )	// 自国のユニット
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "あなたのことを教えてほしい", "同行を頼む", "贈り物をする", "立ち去る" );
					else
						gui.ShowSelection( "Information", "Ask to accompany you", "Give a gift", "Finish" );
					
					gui.ShowTalk( TalkTarget, unitdefs.GetTalk( TalkTarget, 1 ) );
				}
				else																									// 他国または傭兵のユニット
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "あなたのことを教えてほしい", "戦う", "贈り物をする", "立ち去る" );
					else
						gui.ShowSelection( "Information", "Attack", "Give a gift", "Finish" );
					
					gui.ShowTalk( TalkTarget, unitdefs.GetTalk( TalkTarget, 0 ) );
				}	
				
				gui.ShowNext();
			}
			else if ( 11 == progress && 0 == selection )												// あなたのことを教えてほしい：選択肢1
			{
				gui.ShowBackGround( 0 );
				
				// @base becomes the partner's base name, or a 'none' text when GetUnitsBase
				// returns -1. The check keeps basedata from being indexed with -1.
				string @base = null;
	
				if ( -1 != UnitManager.unitdata[ TalkTarget ].GetUnitsBase() )
					@base = BaseManager.basedata[ UnitManager.unitdata[ TalkTarget ].GetUnitsBase() ].GetBaseName();
				else
					if ( 0 == player.GetLanguage() )
						@base = "なし";
					else
						@base = "none";
				
				// The info panel lists name, friendship, faction name, base, army over max army,
				// and attack and defence from unitdefs. The faction enum is cast to int so it can
				// index factiondata.
				if ( 0 == player.GetLanguage() )
					gui.ShowInfo( "（" + UnitManager.unitdata[ TalkTarget ].GetUnitName() + "）\n"
						+ "【友好度】" + UnitManager.unitdata[ TalkTarget ].GetFriendShip() + "\n"
						+ "【勢力】" + FactionManager.factiondata[ ( int)UnitManager.unitdata[ TalkTarget ].GetUnitFaction() ].GetFactionName() + "\n"
						+ "【領地】" + @base + "\n\n"
						+ "【兵力】" + UnitManager.unitdata[ TalkTarget ].GetArmy() + "/" + UnitManager.unitdata[ TalkTarget ].GetMaxArmy() + "\n"
						+ "【攻撃力】" + unitdefs.GetAtk( TalkTarget ) + "【防御力】" + unitdefs.GetDef( TalkTarget ) + "\n" );
				else
					gui.ShowInfo( "（" + UnitManager.unitdata[ TalkTarget ].GetUnitName() + "）\n"
						+ "【Friend ship】" + UnitManager.unitdata[ TalkTarget ].GetFriendShip() + "\n"
						+ "【Country】" + FactionManager.factiondata[ ( int)UnitManager.unitdata[ TalkTarget ].GetUnitFaction() ].GetFactionName() + "\n"
						+ "【Territory】" + @base + "\n\n"
						+ "【Army】" + UnitManager.unitdata[ TalkTarget ].GetArmy() + "/" + UnitManager.unitdata[ TalkTarget ].GetMaxArmy() + "\n"
						+ "【Attack】" + unitdefs.GetAtk( TalkTarget ) + "【Defence】" + unitdefs.GetDef( TalkTarget ) + "\n" );
			
				// Text, talk and next button are hidden so that only the info panel stays on
				// screen.
				gui.HideTalk();
				gui.HideText();
				gui.HideNext();
				
				@event.SetProgress( 1000 );
				@event.SetProgress( 10 );
			}
			else if ( 11 == progress && 1 == selection )	// 自国の支配者に +選択肢2
			{
				// Selection 1 means a different action for each kind of partner. The same
				// three-way test as step 10 therefore routes it to 200 (grant or recover), 300
				// (accompany) or 90 (attack), after showing the matching line, and runs that step
				// at once.
				if ( UnitManager.unitdata[ 0 ].GetUnitFaction() == UnitManager.unitdata[ TalkTarget ].GetUnitFaction()
				&& RankType.King == UnitManager.unitdata[ 0 ].GetUnitRank() )									// 自国の支配者
				{
					@event.SetProgress( 200 );
					gui.ShowTalk( TalkTarget, unitdefs.GetTalk( TalkTarget, 2 ) );
				}
				else if ( UnitManager.unitdata[ 0 ].GetUnitFaction() == UnitManager.unitdata[ TalkTarget ].GetUnitFaction() )					// 自国のユニット
				{
					@event.SetProgress( 300 );
					gui.ShowTalk( TalkTarget, unitdefs.GetTalk( TalkTarget, 1 ) );
				}
				else																							// 他国または傭兵のユニット
				{
					@event.SetProgress( 90 );
					gui.ShowTalk( TalkTarget, unitdefs.GetTalk( TalkTarget, 0 ) );
				}
				
				@event.RunEvent( 0 );
			}
			else if ( 11 == progress && 2 == selection )	// 贈り物をする +選択肢3
			{
				// Selections 2 and 3 mean the same in all three menus: a gift goes to 600 and
				// leaving goes to 1000, and both run immediately.
				@event.SetProgress( 600 );
				@event.RunEvent( 0 );
			}
			else if ( 11 == progress && 3 == selection )	// 立ち去る +選択肢4
			{
				@event.SetProgress( 1000 );
				@event.RunEvent( 0 );
			}
			else if ( 90 == progress )	// 他国のユニットとの会話
			{
				// Attack confirmation. The star text is fixed: five stars when the partner's rank
				// is King and four otherwise. Step 91 reads the answer, and 0 means attack.
				if ( 0 == player.GetLanguage() )
					gui.ShowSelection( "攻撃する", "やめる" );
				else
					gui.ShowSelection( "Yes", "No" );

				
				if ( RankType.King == UnitManager.unitdata[ TalkTarget ].GetUnitRank() )
					if ( 0 == player.GetLanguage() )
						gui.ShowText( UnitManager.unitdata[ TalkTarget ].GetUnitName() + "を攻撃しますか？\n" + "（難易度：★★★★★☆）" );
					else
						gui.ShowText( "Do you want to attack " + UnitManager.unitdata[ TalkTarget ].GetUnitName() + "?\n" + "（Difficulty：★★★★★☆）" );
				else
					if ( 0 == player.GetLanguage() )
						gui.ShowText( UnitManager.unitdata[ TalkTarget ].GetUnitName() + "を攻撃しますか？\n" + "（難易度：★★★★☆☆）" );
					else
						gui.ShowText( "Do you want to attack " + UnitManager.unitdata[ TalkTarget ].GetUnitName() + "?\n" + "（Difficulty：★★★★☆☆）" );
			}
			else if ( 91 == progress )
			{
				if ( 0 == selection )
				{
					// Attacking shows the partner's line with index 4 and sets progress 100, so
					// the battle set-up waits until that line has been read. Any other answer
					// returns to the partner's menu at step 10.
					gui.ShowTalk( TalkTarget, unitdefs.GetTalk( TalkTarget, 4 ) );
					@event.SetProgress( 100 );
				}
				else			// 会話に戻る
				{
					@event.SetProgress( 10 );
					@event.RunEvent( 0 );
				}
			}
			else if ( 100 == progress )	// 戦闘モード：攻撃
			{
				// Battle set-up clears the four join slots and puts the scan cursor i at 1 and the
				// phase PlayerSide at 0. It then resets the battle roster, puts the player's unit
				// in friend slot 0 and the partner in enemy slot 0, and hands on with RunEvent( 0
				// ).
				Target1 = -1;
				Target2 = -1;
				Target3 = -1;
				Target4 = -1;

				i = 1;

				PlayerSide = 0;

				battlemanager.ResetBattleMember();
				battlemanager.SetBattleFriend( 0, 0 );
				battlemanager.SetBattleEnemy( 0, TalkTarget );
				@event.RunEvent( 0 );
			}
			else if ( 101 == progress )	// 戦闘に参加する軍団
			{
				// Dispatcher for the join scans. When the friend scan has run past the end of the
				// unit array, it switches to phase 1. When the enemy scan also runs past the end,
				// phase 2 starts the battle, and each switch puts i back to 1. Example with 10
				// units: friends joined at 3 and 7 leave i at 8; the next scan finds nobody and
				// leaves i at 10, so this step switches to enemies.
				if ( 0 == PlayerSide && UnitManager.unit.Length <= i )	// 一回りしていたら
				{
					PlayerSide = 1;
					i = 1;
					Target1 = -1;		// the enemies fill their own slots from the first
					Target2 = -1;
					Target3 = -1;
					Target4 = -1;
				}
				else if ( 1 == PlayerSide && UnitManager.unit.Length <= i )
				{
					PlayerSide = 2;
					i = 1;
				}

				if ( 0 == PlayerSide )		@event.SetProgress( 102 );	// 味方参加
				else if ( 1 == PlayerSide )	@event.SetProgress( 103 );	// 敵参加
				else						@event.SetProgress( 104 );	// 戦闘開始

				@event.RunEvent( 0 );
			}
			else if ( 102 == progress )	// 味方参加
			{
				// Friend scan, resumed from the shared i. A unit qualifies if it is closer than 1
				// unit, not in Battle or Recover, in the player's faction, and not the partner.
				// The first qualifier fills the lowest empty slot from 1 to 4 in the friend
				// roster, and break leaves i on it. Once all four slots are full, later qualifiers
				// match no branch, so the loop runs to the end and the friend phase closes.
				bool ActionFlag = false;
				
				for ( ; i<UnitManager.unit.Length; i++ )
				 if ( 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, UnitManager.unit[ i ].transform.position ) )		// 近くにいて
				  if ( AlgoType.Battle != UnitManager.unitdata[ i ].GetAlgo()						// 戦闘中でなく
				   && AlgoType.Recover != UnitManager.unitdata[ i ].GetAlgo()						// 回復中でない
				   && UnitManager.unitdata[ i ].GetUnitFaction() == UnitManager.unitdata[ 0 ].GetUnitFaction()			// プレイヤーと同じ陣営で
				   && i != TalkTarget )																// 交戦相手でもない
				 {
					if ( -1 == Target1 )
					{
						Target1 = i;
						battlemanager.SetBattleFriend( 1, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target2 )
					{
						Target2 = i;
						battlemanager.SetBattleFriend( 2, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target3 )
					{
						Target3 = i;
						battlemanager.SetBattleFriend( 3, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target4 )
					{
						Target4 = i;
						battlemanager.SetBattleFriend( 4, i );
						ActionFlag = true;
						break;
					}
				 }
				 
				 // After a join, the unit's line with index 6 is shown and i steps past it so the
				 // next scan does not find it again. Progress 101 is set without running it, so
				 // the following scan waits until the player has read the line. With no join, 101
				 // runs at once and moves on to the next phase.
				 if ( true == ActionFlag )
				 {
				 	gui.ShowTalk( i, unitdefs.GetTalk( i, 6 ) );
				 	i++;
				 	@event.SetProgress( 101 );
				 }
				 else
				 {
				 	@event.SetProgress( 101 );
				 	@event.RunEvent( 0 );
				 }
			}
			else if ( 103 == progress )	// 敵参加
			{
				// Enemy scan, the same as the friend scan but for units in the partner's faction.
				// They fill enemy slots 1 to 4 behind the partner, who already holds slot 0 from
				// step 100.
				bool ActionFlag = false;

				for ( ; i<UnitManager.unit.Length; i++ )
				 if ( 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, UnitManager.unit[ i ].transform.position ) )		// 近くにいて
				  if ( AlgoType.Battle != UnitManager.unitdata[ i ].GetAlgo()						// 戦闘中でなく
				   && AlgoType.Recover != UnitManager.unitdata[ i ].GetAlgo()						// 回復中でない
				   && UnitManager.unitdata[ i ].GetUnitFaction() == UnitManager.unitdata[ TalkTarget ].GetUnitFaction()	// 会話相手と同じ陣営で
				   && i != TalkTarget )																// 会話相手でも、プレイヤーでもない
				 {
					if ( -1 == Target1 )
					{
						Target1 = i;
						battlemanager.SetBattleEnemy( 1, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target2 )
					{
						Target2 = i;
						battlemanager.SetBattleEnemy( 2, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target3 )
					{
						Target3 = i;
						battlemanager.SetBattleEnemy( 3, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target4 )
					{
						Target4 = i;
						battlemanager.SetBattleEnemy( 4, i );
						ActionFlag = true;
						break;
					}
				 }
				 
				 // A joined enemy is announced by name, and the cursor steps past it as in the
				 // friend branch.
				 if ( true == ActionFlag )
				 {
					if ( 0 == player.GetLanguage() )
						gui.ShowText( UnitManager.unitdata[ i ].GetUnitName() + "の軍団が\n敵として参加しました！" );
					else
						gui.ShowText( UnitManager.unitdata[ i ].GetUnitName() + "'s troops have joined in\nas your enemy!" );
		
				 	i++;
				 	@event.SetProgress( 101 );
				 }
				 else
				 {
				 	@event.SetProgress( 101 );
				 	@event.RunEvent( 0 );
				 }
			}
			else if ( 104 == progress )	// 戦闘開始
			{
				// Phase 2 hides the next button and starts StartPlayerBattle on the battle manager
				// as a field battle, using the roster built above. The coroutine is started on
				// battlemanager, so it runs under that component and not under this one.
				gui.HideNext();
				battlemanager.StartCoroutine( battlemanager.StartPlayerBattle( BattleType.Field ) );
			}
			else if ( 200 == progress )	// 開始判定
			{
				// Grant or recover prompt. A partner with no bases gets the grant question;
				// otherwise the question names the partner's base from GetUnitsBase. Step 201
				// reads the answer, with 0 for yes.
				if ( 0 == UnitManager.unitdata[ TalkTarget ].GetBaseNum() )
					if ( 0 == player.GetLanguage() )
					{
						gui.ShowSelection( "与える", "与えない" );
						gui.ShowText( "" + UnitManager.unitdata[ TalkTarget ].GetUnitName() + "に領地を与えますか？" );
					}
					else
					{
						gui.ShowSelection( "Yes", "No" );
						gui.ShowText( "Do you want to grant territory to " + UnitManager.unitdata[ TalkTarget ].GetUnitName() + "?" );
					}
				else
					if ( 0 == player.GetLanguage() )
					{
						gui.ShowSelection( "返してもらう", "返してもらわない" );
						gui.ShowText( "" + BaseManager.basedata[ UnitManager.unitdata[ TalkTarget ].GetUnitsBase() ].GetBaseName() + "を返却してもらいますか？" );
					}
					else
					{
						gui.ShowSelection( "Yes", "No" );
						gui.ShowText( "Recover the territory from " + BaseManager.basedata[ UnitManager.unitdata[ TalkTarget ].GetUnitsBase() ].GetBaseName() + "?" );
					}
			}
			else if ( 201 == progress )	// 終了判定
			{
				// Yes to a grant does not hand over any land here. It starts a quest through
				// player.NewQuest with the partner's unit index and shows a hint text. Yes to a
				// recovery sets the partner's base owner to 0, the player's unit. Both return to
				// the partner's menu at step 10, and no returns there at once.
				if ( 0 == selection )
				{
					if ( 0 == UnitManager.unitdata[ TalkTarget ].GetBaseNum() )
					{
						if ( 0 == player.GetLanguage() )
							gui.ShowText( "" + UnitManager.unitdata[ TalkTarget ].GetUnitName() + "に与える領地の\n大臣と話をしてください" );
						else
							gui.ShowText( "You must talk to the minister \nof the territory you wish to give " + UnitManager.unitdata[ TalkTarget ].GetUnitName() + "" );
					
						player.NewQuest( 3, TalkTarget, 0, 0 );
					}
					else
					{																										// 領地を返してもらえる
						if ( 0 == player.GetLanguage() )
							gui.ShowText( "" + BaseManager.basedata[ UnitManager.unitdata[ TalkTarget ].GetUnitsBase() ].GetBaseName() + "を返却してもらいました" );
						else
							gui.ShowText( "" + BaseManager.basedata[ UnitManager.unitdata[ TalkTarget ].GetUnitsBase() ].GetBaseName() + " has been recovered" );
							
						BaseManager.basedata[ UnitManager.unitdata[ TalkTarget ].GetUnitsBase() ].SetBaseOwner( 0 );			// 領地を返す
					}
					
					@event.SetProgress( 10 );
				}
				else
				{
					@event.SetProgress( 10 );
					@event.RunEvent( 0 );
				}
			}
			else if ( 300 == progress )	// 仲間判定
			{
				// The accompany price in rings is ( 100 - friendship ) * 10, so friendship 80
				// costs 200 and friendship 100 costs 0. Target1 keeps the price for step 301,
				// which charges it.
				Target1 = ( 100 - UnitManager.unitdata[ TalkTarget ].GetFriendShip() ) * 10;			// 友好度×10リング

				// With too little money, the price is shown and the event returns to step 10.
				// Otherwise a yes/no choice that shows the price is offered.
				if ( player.GetRing() < Target1 )
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "" + UnitManager.unitdata[ TalkTarget ].GetUnitName() + "に同行を頼むには、\n" + Target1 + "リング以上のお金が必要です" );
					else
						gui.ShowText( "You need to pay " + Target1 + "Ring for \n" + UnitManager.unitdata[ TalkTarget ].GetUnitName() + " to accompany you" );

					@event.SetProgress( 10 );
				}
				else
				{
					if ( 0 == player.GetLanguage() )
					{
						gui.ShowSelection( "同行を頼む（" + Target1 + "リング）", "頼まない" );
						gui.ShowText( "" + UnitManager.unitdata[ TalkTarget ].GetUnitName() + "に同行を頼みますか？" );
					}
					else
					{
						gui.ShowSelection( "Yes（" + Target1 + "Ring）", "No" );
						gui.ShowText( "Ask " + UnitManager.unitdata[ TalkTarget ].GetUnitName() + " to accompany you?" );
					}
				}
			}
			else if ( 301 == progress)
			{
				if ( 0 == selection )
				{
					// Hour is one less than the current hour, and an hour of 0 wraps to 23; it is
					// passed to SetTargetBase. The partner is then set to target unit 0, the
					// player, with the Guard algorithm. The price charged is the Target1 left by
					// step 300, so the two steps must run back to back.
					int Hour = player.GetHour() - 1;
					if ( 0 > Hour )	Hour = 23;

					player.AddRing( -Target1 );
					UnitManager.unitdata[ TalkTarget ].SetTargetType( TargetType.Unit );
					UnitManager.unitdata[ TalkTarget ].SetTargetUnit( 0 );
					UnitManager.unitdata[ TalkTarget ].SetTargetBase( Hour );				// 現在の時刻の味方拠点
					UnitManager.unitdata[ TalkTarget ].SetAlgo( AlgoType.Guard );
					
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "同行を依頼した！" );
					else
						gui.ShowText( "Accompany accepted!" );
						
					@event.SetProgress( 10 );
				}
				else
				{
					@event.SetProgress( 10 );
					@event.RunEvent( 0 );
				}
			}
			else if ( 500 == progress )	// 戦闘参加
			{
				// Answer to the battle menu of step 0. Selection 0 declines and goes to step 1 to
				// look for someone to talk to. Selections 1 to 3 copy the chosen battle slot into
				// TalkTarget, which from here on holds a battle index, not a unit.
				if ( 0 == selection )
				{
					@event.SetProgress( 1 );
					@event.RunEvent( 0 );
				}
				else
				{
					if ( 1 == selection )		TalkTarget = Target1;
					else if ( 2 == selection )	TalkTarget = Target2;
					else if ( 3 == selection )	TalkTarget = Target3;

					Target1 = -1;
					Target2 = -1;
			
					// Works out which side the player may join. If the player's faction is
					// attacking, only the attacker side is offered (PlayerSide 1); if it is
					// defending, only the defender side (2). If faction ID 6 is on one side, the
					// player is offered the other side. In every other case both factions are
					// offered and PlayerSide stays 0, so step 510 takes the player's pick.
					if ( BattleManager.battledata[ TalkTarget ].GetAttackerFactionID() == ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() )	// プレイヤー陣営が攻撃側なら
					{
						Target1 = BattleManager.battledata[ TalkTarget ].GetAttackerFactionID();
						PlayerSide = 1;
					}
					else if ( BattleManager.battledata[ TalkTarget ].GetDefenderFactionID() == ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() )	// プレイヤー陣営が防衛側なら
					{
						Target1 = BattleManager.battledata[ TalkTarget ].GetDefenderFactionID();
						PlayerSide = 2;
					}
					else if ( BattleManager.battledata[ TalkTarget ].GetAttackerFactionID() == 6 )	// 傭兵が攻撃側なら
					{
						Target1 = BattleManager.battledata[ TalkTarget ].GetDefenderFactionID();
						PlayerSide = 2;
					}
					else if ( BattleManager.battledata[ TalkTarget ].GetDefenderFactionID() == 6 )	// 傭兵が防衛側なら
					{
						Target1 = BattleManager.battledata[ TalkTarget ].GetAttackerFactionID();
						PlayerSide = 1;
					}
					else					// プレイヤーの陣営がまったくかかわっていないなら
					{
						Target1 = BattleManager.battledata[ TalkTarget ].GetAttackerFactionID();
						Target2 = BattleManager.battledata[ TalkTarget ].GetDefenderFactionID();
						PlayerSide = 0;
					}
					
					// Target2 stays -1 in all cases except the last one above, and that is how
					// this menu decides between one side and two.
					if ( -1 != Target2 )
						if ( 0 == player.GetLanguage() )
							gui.ShowSelection( "この戦いには参加しない", FactionManager.factiondata[ Target1 ].GetFactionName() + "側で参加", FactionManager.factiondata[ Target2 ].GetFactionName() + "側で参加" );
						else
							gui.ShowSelection( "Do not join", "Join as an ally of" + FactionManager.factiondata[ Target1 ].GetFactionName() + "", "Join as an ally of" + FactionManager.factiondata[ Target2 ].GetFactionName() + "" );
					else
						if ( 0 == player.GetLanguage() )
							gui.ShowSelection( "この戦いには参加しない", FactionManager.factiondata[ Target1 ].GetFactionName() + "側で参加" );
						else
							gui.ShowSelection( "Do not join", "Join as an ally of" + FactionManager.factiondata[ Target1 ].GetFactionName() + "" );
				
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "【" + BattleManager.battledata[ TalkTarget ].GetBillBoardText() + "】\nこの戦いに参加しますか？" );
					else
						gui.ShowText( "【" + BattleManager.battledata[ TalkTarget ].GetBillBoardText() + "】\nJoin this battle?" );

					@event.SetProgress( 510 );
				}
			}
			else if ( 510 == progress )	// 戦闘参加判定
			{
				// Selection 0 declines and sets progress 0 to start over. Otherwise an undecided
				// side is taken from the selection: its order, Target1 the attacker and Target2
				// the defender, matches side numbers 1 and 2. PlayerJoinBattle then adds the
				// player to battle TalkTarget on that side.
				if ( 0 == selection )
				{
					@event.SetProgress( 0 );
					@event.RunEvent( 0 );
				}
				else
				{
					if ( 0 == PlayerSide ) 	// 勢力が決まっていないなら
						if ( 1 == selection )		PlayerSide = 1;
						else if ( 2 == selection )	PlayerSide = 2;

					battlemanager.StartCoroutine( battlemanager.PlayerJoinBattle( TalkTarget, PlayerSide ) );
				}
			}
			else if ( 600 == progress )	// 贈り物判定
			{
				// At 100 friendship or more no gift can be given, and the event returns to step
				// 10. Otherwise the gift price is friendship * 10 rings with a minimum of 1:
				// friendship 0 costs 1 and friendship 35 costs 350.
				if ( 100 <= UnitManager.unitdata[ TalkTarget ].GetFriendShip() )
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "友好度は最大です" );
					else
						gui.ShowText( "You can not increase friendship anymore" );

					@event.SetProgress( 10 );
				}
				else
				{
					Target1 = UnitManager.unitdata[ TalkTarget ].GetFriendShip() * 10;
					if ( 1 > Target1 ) Target1 = 1;

					if ( player.GetRing() < Target1 )
					{
						if ( 0 == player.GetLanguage() )
							gui.ShowText( "お金が足りない…\n（" + Target1 + "リング必要）" );
						else
							gui.ShowText( "You do not have enough money…\n（" + Target1 + "Ring needed）" );
						
						@event.SetProgress( 10 );
					}
					else
					{
						if ( 0 == player.GetLanguage() )
						{
							gui.ShowSelection( "する（" + Target1 + "リング）", "やめる" );
							gui.ShowText( "贈り物をしようか？" );
						}
						else
						{
							gui.ShowSelection( "Yes（" + Target1 + "Ring）", "No" );
							gui.ShowText( "Do you want to give a gift?" );
						}
					}
				}
			}
			else if ( 601 == progress )	// プレゼント選択
			{
				// The price is worked out again from the current friendship in the same way as in
				// step 600. Here selection 1 cancels, and any other value pays.
				Target1 = UnitManager.unitdata[ TalkTarget ].GetFriendShip() * 10;
				if ( 1 > Target1 ) Target1 = 1;

				if ( 1 == selection )
				{
					@event.SetProgress( 10 );
					@event.RunEvent( 0 );
				}
				else					// 贈り物をする
				{
					// Each gift adds exactly 1 friendship, so each point costs ten rings more than
					// the one before it: going from 35 to 36 costs 350, and from 36 to 37 costs
					// 360. Step 602 then reports the rise.
					player.AddRing( -Target1 );
					UnitManager.unitdata[ TalkTarget ].AddFriendShip( 1 );
					gui.ShowTalk( TalkTarget, unitdefs.GetTalk( TalkTarget, 3 ) );
				}
			}
			else if ( 602 == progress )	// 贈り物完了
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "友好度が上昇した" );
				else
					gui.ShowText( "You have Increased friendship" );

				@event.SetProgress( 10 );
			}
			else if ( 1000 == progress )
			{
				// Step 1000 is the common last step of these events. Most blocks get here by
				// setting progress 1000 on their last visible step.
				@event.EndEvent();
			}
		}
		
		
		//-----------------------------------------------------------------------------------------
		// 拠点入城 //
		
		if ( 2 == Current )
		{
			if ( 0 == progress )															// あたり判定
			{
				// Siege counterpart of event 1's step 0. Up to three siege battles within 1 unit
				// are collected and offered, with -1 marking empty slots and TalkTarget cleared.
				// If there are none, RunEvent( 0 ) is called at once with no prompt.
				TalkTarget	= -1;
				Target1		= -1;
				Target2		= -1;
				Target3		= -1;
				Target4		= -1;
				
				for ( i=0; i<BattleManager.battle.Length; i++ )						// 攻城戦の軍団を1~3つ探す
				 if ( null != BattleManager.battle[ i ] )							// 軍団が存在し
				  if ( 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, BattleManager.battle[ i ].transform.position ) )	// 近くにあり
				   if ( true == BattleManager.battledata[ i ].GetIsSiege() )			// 攻城戦なもの
					if ( -1 == Target1 )												// 1つ目の候補
					{
						Target1 = i;
					}
					else if ( -1 == Target2 )											// 2つ目の候補
					{
						Target2 = i;
					}
					else if ( -1 == Target3 )											// 3つ目の候補
					{
						Target3 = i;
					}
					
				if ( -1 != Target3 )													// 選択肢3つ
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "参加しない", BattleManager.battledata[ Target1 ].GetBillBoardText(), BattleManager.battledata[ Target2 ].GetBillBoardText(), BattleManager.battledata[ Target3 ].GetBillBoardText() );
					else
						gui.ShowSelection( "Do not join", BattleManager.battledata[ Target1 ].GetBillBoardText(), BattleManager.battledata[ Target2 ].GetBillBoardText(), BattleManager.battledata[ Target3 ].GetBillBoardText() );
				}
				else if ( -1 != Target2 )												// 選択肢2つ
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "参加しない", BattleManager.battledata[ Target1 ].GetBillBoardText(), BattleManager.battledata[ Target2 ].GetBillBoardText() );
					else
						gui.ShowSelection( "Do not join", BattleManager.battledata[ Target1 ].GetBillBoardText(), BattleManager.battledata[ Target2 ].GetBillBoardText() );
				}
				else if ( -1 != Target1 )												// 選択肢1つ
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "参加しない", BattleManager.battledata[ Target1 ].GetBillBoardText() );
					else
						gui.ShowSelection( "Do not join", BattleManager.battledata[ Target1 ].GetBillBoardText() );
				}
				

				if ( -1 != Target1 )													// 戦闘参加文
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "近くで攻城戦が起きている\n参加しようか？" );
					else
						gui.ShowText( "There is a battle nearby\nDo you want to participate?" );
				
					@event.SetProgress( 500 );
				}
				else																	// いなければ終了
				{
					@event.RunEvent( 0 );
				}
			}
			else if ( 1 == progress )													// あたり判定
			{
				// Both scans keep the last match rather than the first, so when two bases are in
				// range the higher index wins. The IB radius is 0.5 and the base radius is 1.
				IBTarget	= -1;
				BaseTarget	= -1;
				
				for ( i=0; i<BaseManager.IB.Length; i++ )							// 探索目的の拠点を1つ探す
				 if ( 0.5f > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, BaseManager.IB[ i ].transform.position ) )	// 攻略地点の近くにプレイヤーがいて、
				   IBTarget = i;
				
				for ( i=0; i<BaseManager.@base.Length; i++ )							// 拠点を1つ探す
				 if ( 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, BaseManager.@base[ i ].transform.position ) )	// 拠点の1メートル以内にプレイヤーがいて、
				 {
				   BaseTarget = i;
				   isCity	= BaseManager.basedata[ i ].GetIsCity();
				 }

				
				if ( -1 != IBTarget )													// 攻略地点がみつかれば
				{
					// While flag 0 is 8, the value event 11 sets, any IB point whose GetIBType is
					// not 0 cannot be attacked; a hint line is shown and the event ends.
					if ( 8 == @event.GetFlag( 0 ) && 0 != BaseManager.IBdata[ IBTarget ].GetIBType() )																// 盗賊討伐クエスト
					{
						if ( 0 == player.GetLanguage() )
							gui.ShowTalkWithName( 21, "ミディア", "受けたクエストは【盗賊】の討伐です\n【盗賊のねぐら】を攻撃しましょう！" ); 
						else
							gui.ShowTalkWithName( 21, "Medea", "The accepted quest is to suppress the 【Bandits】\nWe should attack the 【Bandits' Den】!" ); 
				
						@event.SetProgress( 1000 );
					}
					else																									// そうでなければ
					{
						if ( 0 == player.GetLanguage() )
							gui.ShowSelection( "攻撃する", "やめる" );
						else
							gui.ShowSelection( "Attack", "Do not Attack" );
							
						// Difficulty text depends on GetIBType: 0 gives one star, 1 gives two, and
						// any other value gives three. Step 200 reads the answer, where 1 cancels.
						string Scale = null;
						
						if ( 0 == BaseManager.IBdata[ IBTarget ].GetIBType() )
							if ( 0 == player.GetLanguage() )
								Scale = "（難易度：★☆☆☆☆☆）";
							else
								Scale = "（Difficulty：★☆☆☆☆☆）";
						else if ( 1 == BaseManager.IBdata[ IBTarget ].GetIBType() )
							if ( 0 == player.GetLanguage() )
								Scale = "（難易度：★★☆☆☆☆）";
							else
								Scale = "（Difficulty：★★☆☆☆☆）";
						else
							if ( 0 == player.GetLanguage() )
								Scale = "（難易度：★★★☆☆☆）";
							else
								Scale = "（Difficulty：★★★☆☆☆）";
						
						if ( 0 == player.GetLanguage() )
							gui.ShowText( BaseManager.IBdata[ IBTarget ].GetBaseName() + "を攻撃しますか？\n" + Scale );
						else
							gui.ShowText( "Attack " + BaseManager.IBdata[ IBTarget ].GetBaseName() + "?\n" + Scale );

						@event.SetProgress( 200 );
					}
				}
				else if ( -1 != BaseTarget )															// 拠点の目の前に立っていると
				{
					// A base with a battle running, as FindBattleByBase reports, cannot be
					// entered. Otherwise the four-entry base menu is shown, and step 10 reads the
					// answer.
					if ( -1 != battlemanager.FindBattleByBase( BaseTarget ) )
					{
						if ( 0 == player.GetLanguage() )
							gui.ShowText( "交戦中の城には\n入城できません" ); 
						else
							gui.ShowText( "You cannot enter a castle\nwhile a battle is going on inside" ); 
				
						@event.SetProgress( 1000 );
					}
					else
					{
						if ( 0 == player.GetLanguage() )
						{
							gui.ShowSelection( "入る", "城情報", "攻城戦を挑む", "立ち去る" );
							gui.ShowText( BaseManager.basedata[ BaseTarget ].GetBaseName() + "" );
						}
						else
						{
							gui.ShowSelection( "Enter", "Information", "Attack", "Finish" );
							gui.ShowText( BaseManager.basedata[ BaseTarget ].GetBaseName() + "" );
						}
				
						@event.SetProgress( 10 );
					}
				}
				else																					// 拠点が見つからなければ終了
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "近くに拠点がない");
					else
						gui.ShowText( "--" );

					@event.SetProgress( 1000 );
				}
			}
			else if ( 10 == progress )																	// 拠点の目の前に立って、目標を見つけた時
			{
				if ( 0 == selection )																	// 選択肢1こめ：入る
				{
					// Entry is allowed when the owner is unit 0, the player, or when the base
					// index is 0, 6, 12 or 18, the four bases that step 50 sends to their own City
					// scenes. Any other base refuses entry with a message and sets progress back
					// to 0.
					if ( 0 == BaseManager.basedata[ BaseTarget ].GetBaseOwner()
					|| 0 == BaseTarget || 6 == BaseTarget || 12 == BaseTarget || 18 == BaseTarget)			// 目標の主が傭兵か、それが首都だったら
					{
						@event.SetProgress( 50 );
						@event.RunEvent( 0 );
					}
					else
					{
						if ( 0 == player.GetLanguage() )
							gui.ShowText(BaseManager.basedata[ BaseTarget ].GetBaseName() + "の領主以外は城に入れません"); 
						else
							gui.ShowText("Only the lord of " + BaseManager.basedata[ BaseTarget ].GetBaseName() + " can enter the castle"); 

						@event.SetProgress( 0 );
					}
				}
				else if ( 1 == selection )																// 選択肢2こめ：城情報
				{
					@event.SetProgress( 600 );
					@event.RunEvent( 0 );
				}
				else if ( 2 == selection )																// 選択肢3こめ：攻城戦を挑む
				{
					@event.SetProgress( 90 );
					@event.RunEvent( 0 );
				}
				else																					// 選択肢4こめ：立ち去る（に見せかけたキャンセル）
				{
					@event.SetProgress( 1000 );															// イベント終了
					@event.RunEvent( 0 );
				}
			}
			else if ( 50 == progress )	// 拠点内部に移動
			{
				// Records the base the player is in, fades out, waits two seconds and calls
				// InstanceMainData. It then loads the scene for the base index: a named City scene
				// for each of 0, 6, 12 and 18, and Castle for every other base.
				player.SetInCity( BaseTarget );
				gui.FadeOut();
				yield return new WaitForSeconds( 2 );
				datamanager.InstanceMainData();								// 城画面へ行く
				
				if ( 0 == BaseTarget )
					Application.LoadLevel( "City_Empire" );
				else if ( 6 == BaseTarget )
					Application.LoadLevel( "City_Kingdom" );
				else if ( 12 == BaseTarget )
					Application.LoadLevel( "City_Republic" );
				else if ( 18 == BaseTarget )
					Application.LoadLevel( "City_Holy" );
				else
					Application.LoadLevel( "Castle" );
			}
			else if ( 90 == progress )													// 攻城戦を挑むに入る
			{
				// Siege confirmation. A base with GetIsCity gets six stars, any other base five.
				// Step 91 goes on to the checks at 100 on selection 0 and goes back to step 0
				// otherwise.
				if ( 0 == player.GetLanguage() )
					gui.ShowSelection( "攻撃する", "やめる" );
				else
					gui.ShowSelection( "Yes", "No" );
					

				if ( true == BaseManager.basedata[ BaseTarget ].GetIsCity() )
					if ( 0 == player.GetLanguage() )
						gui.ShowText( BaseManager.basedata[ BaseTarget ].GetBaseName() + "を攻撃しますか？\n" + "（難易度：★★★★★★）" );
					else
						gui.ShowText( "Do you want to attack " + BaseManager.basedata[ BaseTarget ].GetBaseName() + "\n" + "（Difficulty：★★★★★★）" );
				else
					if ( 0 == player.GetLanguage() )
						gui.ShowText( BaseManager.basedata[ BaseTarget ].GetBaseName() + "を攻撃しますか？\n" + "（難易度：★★★★★☆）" );
					else
						gui.ShowText( "Do you want to attack " + BaseManager.basedata[ BaseTarget ].GetBaseName() + "\n" + "（Difficulty：★★★★★☆）" );
			}
			else if ( 91 == progress )
			{
				if ( 0 == selection )
				{
					@event.SetProgress( 100 );
					@event.RunEvent( 0 );
				}
				else			// 攻城戦を挑むキャンセル
				{
					@event.SetProgress( 0 );
					@event.RunEvent( 0 );
				}
			}
			else if ( 100 == progress )	// 戦闘モード：攻撃
			{
				// Refusals are checked in this order: a base whose owner is in the player's
				// faction, a player of Mercenary rank, and a city when the player is not King.
				// Each one shows a message and sets progress 0. Once past all three, set-up
				// follows event 1 step 100, except that the base index goes into enemy slot 1.
				if ( UnitManager.unitdata[ BaseManager.basedata[ BaseTarget ].GetBaseOwner() ].GetUnitFaction()
				== UnitManager.unitdata[ 0 ].GetUnitFaction() )			// 味方の城だったら
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "味方の城は攻められません" );
					else
						gui.ShowText( "You cannot attack an ally's castle" );

					@event.SetProgress( 0 );
				}
				else if ( RankType.Mercenary == UnitManager.unitdata[ 0 ].GetUnitRank() )	// プレイヤーが傭兵だったら
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "傭兵は城を攻められません" );
					else
						gui.ShowText( "A mercenary cannot attack a castle" );

					@event.SetProgress( 0 );
				}
				else if ( RankType.King != UnitManager.unitdata[ 0 ].GetUnitRank()			// プレイヤーが支配者ではないなら
					&& true == BaseManager.basedata[ BaseTarget ].GetIsCity() )				// 都市であるなら
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "支配者にならなければ\n都市は攻められません" );
					else
						gui.ShowText( "Only a ruler can attack a city" );

					@event.SetProgress( 0 );
				}
				else
				{
					Target1 = -1;
					Target2 = -1;
					Target3 = -1;
					Target4 = -1;

					i = 1;

					PlayerSide = 0;

					battlemanager.ResetBattleMember();
					battlemanager.SetBattleFriend( 0, 0 );
					battlemanager.SetBattleEnemy( 1, BaseTarget );
					@event.RunEvent( 0 );
				}
			}
			else if ( 101 == progress )	// 攻城戦に参加する軍団
			{
				// Same three-phase dispatcher as event 1 step 101, driven by the shared i and
				// PlayerSide.
				if ( 0 == PlayerSide && UnitManager.unit.Length <= i )	// 一回りしていたら
				{
					PlayerSide = 1;
					i = 1;
					Target1 = -1;		// the enemies fill their own slots from the first
					Target2 = -1;
					Target3 = -1;
					Target4 = -1;
				}
				else if ( 1 == PlayerSide && UnitManager.unit.Length <= i )
				{
					PlayerSide = 2;
					i = 1;
				}

				if ( 0 == PlayerSide )		@event.SetProgress( 102 );	// 味方参加
				else if ( 1 == PlayerSide )	@event.SetProgress( 103 );	// 敵参加
				else						@event.SetProgress( 104 );	// 戦闘開始

				@event.RunEvent( 0 );
			}
			else if ( 102 == progress )	// 味方参加
			{
				// Friend scan as in event 1 step 102. Nearby units of the player's faction fill
				// friend slots 1 to 4.
				bool ActionFlag = false;
				
				for ( ; i<UnitManager.unit.Length; i++ )
				 if ( 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, UnitManager.unit[ i ].transform.position ) )		// 近くにいて
				  if ( AlgoType.Battle != UnitManager.unitdata[ i ].GetAlgo()						// 戦闘中でなく
				   && AlgoType.Recover != UnitManager.unitdata[ i ].GetAlgo()						// 回復中でない
				   && UnitManager.unitdata[ i ].GetUnitFaction() == UnitManager.unitdata[ 0 ].GetUnitFaction()			// プレイヤーと同じ陣営で
				   && i != TalkTarget )																// 交戦相手でもない
				 {
					if ( -1 == Target1 )
					{
						Target1 = i;
						battlemanager.SetBattleFriend( 1, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target2 )
					{
						Target2 = i;
						battlemanager.SetBattleFriend( 2, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target3 )
					{
						Target3 = i;
						battlemanager.SetBattleFriend( 3, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target4 )
					{
						Target4 = i;
						battlemanager.SetBattleFriend( 4, i );
						ActionFlag = true;
						break;
					}
				 }
				 
				 if ( true == ActionFlag )
				 {
				 	gui.ShowTalk( i, unitdefs.GetTalk( i, 6 ) );
				 	i++;
				 	@event.SetProgress( 101 );
				 }
				 else
				 {
				 	@event.SetProgress( 101 );
				 	@event.RunEvent( 0 );
				 }
			}
			else if ( 103 == progress )	// 敵参加
			{
				// Enemies here are matched on the faction of the base owner's unit, and units in
				// Recover are not excluded. Slot 1 already holds the base from step 100, so joined
				// enemies fill slots 0, 2, 3 and 4 instead.
				bool ActionFlag = false;

				for ( ; i<UnitManager.unit.Length; i++ )
				 if ( 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, UnitManager.unit[ i ].transform.position ) )		// 近くにいて
				  if ( AlgoType.Battle != UnitManager.unitdata[ i ].GetAlgo()						// 戦闘中でなく
				   && UnitManager.unitdata[ i ].GetUnitFaction() == UnitManager.unitdata[ BaseManager.basedata[ BaseTarget ].GetBaseOwner() ].GetUnitFaction() )	// 城主と同じ陣営で
				 {
					if ( -1 == Target1 )
					{
						Target1 = i;
						battlemanager.SetBattleEnemy( 0, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target2 )
					{
						Target2 = i;
						battlemanager.SetBattleEnemy( 2, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target3 )
					{
						Target3 = i;
						battlemanager.SetBattleEnemy( 3, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target4 )
					{
						Target4 = i;
						battlemanager.SetBattleEnemy( 4, i );
						ActionFlag = true;
						break;
					}
				 }
				 
				 if ( true == ActionFlag )
				 {
					if ( 0 == player.GetLanguage() )
						gui.ShowText( UnitManager.unitdata[ i ].GetUnitName() + "の軍団が敵として参加しました！" );
					else
						gui.ShowText( UnitManager.unitdata[ i ].GetUnitName() + "'s troops have joined in \nas your enemy!" );

				 	i++;
				 	@event.SetProgress( 101 );
				 }
				 else
				 {
				 	@event.SetProgress( 101 );
				 	@event.RunEvent( 0 );
				 }
			}
			else if ( 104 == progress )	// 戦闘開始
			{
				gui.HideNext();
				// Before the battle starts, the player's faction is written to PlayerPrefs under
				// i_RightToRule. Event 26 reads it back at step 100 and passes it as ID 1 to
				// events 34 and 35.
				PlayerPrefs.SetInt( "i_RightToRule", ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() );	// 支配者
				battlemanager.StartCoroutine( battlemanager.StartPlayerBattle( BattleType.AttackSiege ) );
			}
			else if ( 200 == progress )	// 攻略地点：攻撃
			{
				if ( 1 == selection )
				{
					@event.SetProgress( 1000 );
					@event.RunEvent( 0 );
				}
				else
				{
					// Selection 1 declines. Otherwise the roster is built as for a field battle,
					// with the IB point index in enemy slot 0, and SetIBID passes the point's type
					// to the battle manager.
					Target1 = -1;
					Target2 = -1;
					Target3 = -1;
					Target4 = -1;

					i = 1;

					PlayerSide = 0;

					battlemanager.ResetBattleMember();
					battlemanager.SetBattleFriend( 0, 0 );
					battlemanager.SetBattleEnemy( 0, IBTarget );
					battlemanager.SetIBID( BaseManager.IBdata[ IBTarget ].GetIBType() );
					@event.RunEvent( 0 );
				}
			}
			else if ( 201 == progress )	// 攻略地点の戦闘に参加する軍団
			{
				// This dispatcher only switches from phase 0 to phase 1. Step 203 sets phase 2
				// itself when its scan finds nobody.
				if ( 0 == PlayerSide && UnitManager.unit.Length <= i )	// 一回りしていたら
				{
					PlayerSide = 1;
					i = 1;
				}

				if ( 0 == PlayerSide )		@event.SetProgress( 202 );	// 味方参加
				else if ( 1 == PlayerSide )	@event.SetProgress( 203 );	// 敵参加
				else						@event.SetProgress( 204 );	// 戦闘開始

				@event.RunEvent( 0 );
			}
			else if ( 202 == progress )	// 味方参加
			{
				// Friend scan for IB battles. There is no partner to exclude, so unlike event 1
				// the test has no TalkTarget check.
				bool ActionFlag = false;
				
				for ( ; i<UnitManager.unit.Length; i++ )
				 if ( 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, UnitManager.unit[ i ].transform.position ) )		// 近くにいて
				  if ( AlgoType.Battle != UnitManager.unitdata[ i ].GetAlgo()						// 戦闘中でなく
				   && AlgoType.Recover != UnitManager.unitdata[ i ].GetAlgo()						// 回復中でない
				   && UnitManager.unitdata[ i ].GetUnitFaction() == UnitManager.unitdata[ 0 ].GetUnitFaction() )			// プレイヤーと同じ陣営
				 {
					if ( -1 == Target1 )
					{
						Target1 = i;
						battlemanager.SetBattleFriend( 1, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target2 )
					{
						Target2 = i;
						battlemanager.SetBattleFriend( 2, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target3 )
					{
						Target3 = i;
						battlemanager.SetBattleFriend( 3, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target4 )
					{
						Target4 = i;
						battlemanager.SetBattleFriend( 4, i );
						ActionFlag = true;
						break;
					}
				 }
				 
				 if ( true == ActionFlag )
				 {
				 	gui.ShowTalk( i, unitdefs.GetTalk( i, 6 ) );
				 	i++;
				 	@event.SetProgress( 201 );
				 }
				 else
				 {
				 	@event.SetProgress( 201 );
				 	@event.RunEvent( 0 );
				 }
			}
			else if ( 203 == progress )	// 敵参加
			{
				bool ActionFlag = false;

				// The -1 test comes first so that unitdata is never indexed with -1. When
				// TalkTarget is -1, as step 0 of this event leaves it, no unit qualifies and the
				// enemy phase ends at once.
				for ( ; i<UnitManager.unit.Length; i++ )
				 if ( -1 != TalkTarget
				   && 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, UnitManager.unit[ i ].transform.position )		// 近くにいて
				   && AlgoType.Battle != UnitManager.unitdata[ i ].GetAlgo()						// 戦闘中でなく
				   && AlgoType.Recover != UnitManager.unitdata[ i ].GetAlgo()						// 回復中でない
				   && UnitManager.unitdata[ i ].GetUnitFaction() == UnitManager.unitdata[ TalkTarget ].GetUnitFaction() )	// 相手と同じ陣営
				 {
					if ( -1 == Target1 )
					{
						Target1 = i;
						battlemanager.SetBattleEnemy( 0, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target2 )
					{
						Target2 = i;
						battlemanager.SetBattleEnemy( 2, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target3 )
					{
						Target3 = i;
						battlemanager.SetBattleEnemy( 3, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target4 )
					{
						Target4 = i;
						battlemanager.SetBattleEnemy( 4, i );
						ActionFlag = true;
						break;
					}
				 }
				 
				 if ( true == ActionFlag )
				 {
					if ( 0 == player.GetLanguage() )
						gui.ShowText( UnitManager.unitdata[ i ].GetUnitName() + "の軍団が敵として参加しました！" );
					else
						gui.ShowText( UnitManager.unitdata[ i ].GetUnitName() + "'s troops have joined in\nas your enemy!" );

				 	i++;
				 	@event.SetProgress( 201 );
				 }
				 else
				 {
				 	// With no more enemies, phase 2 is set here directly, so the next run of step
				 	// 201 chooses 204.
				 	@event.SetProgress( 201 );
				 	PlayerSide = 2;
				 	@event.RunEvent( 0 );
				 }
			}
			else if ( 204 == progress )	// 戦闘開始
			{
				gui.HideNext();
				PlayerPrefs.SetInt( "i_RightToRule", ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() );	// 支配者
				// Writes i_RightToRule the same way the siege start does, then starts the IB
				// battle type.
				battlemanager.StartCoroutine( battlemanager.StartPlayerBattle( BattleType.IB ) );
			}
			else if ( 500 == progress )	// 攻城戦参加
			{
				if ( 0 == selection )
				{
					@event.SetProgress( 1 );
					@event.RunEvent( 0 );
				}
				else
				{
					// Same side choice as event 1 step 500, applied to the siege battles found at
					// step 0.
					if ( 1 == selection )		TalkTarget = Target1;
					else if ( 2 == selection )	TalkTarget = Target2;
					else if ( 3 == selection )	TalkTarget = Target3;

					Target1 = -1;
					Target2 = -1;
			
					if ( BattleManager.battledata[ TalkTarget ].GetAttackerFactionID() == ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() )	// プレイヤー陣営が攻撃側なら
					{
						Target1 = BattleManager.battledata[ TalkTarget ].GetAttackerFactionID();
						PlayerSide = 1;
					}
					else if ( BattleManager.battledata[ TalkTarget ].GetDefenderFactionID() == ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() )	// プレイヤー陣営が防衛側なら
					{
						Target1 = BattleManager.battledata[ TalkTarget ].GetDefenderFactionID();
						PlayerSide = 2;
					}
					else if ( BattleManager.battledata[ TalkTarget ].GetAttackerFactionID() == 6 )	// 傭兵が攻撃側なら
					{
						Target1 = BattleManager.battledata[ TalkTarget ].GetDefenderFactionID();
						PlayerSide = 2;
					}
					else if ( BattleManager.battledata[ TalkTarget ].GetDefenderFactionID() == 6 )	// 傭兵が防衛側なら
					{
						Target1 = BattleManager.battledata[ TalkTarget ].GetAttackerFactionID();
						PlayerSide = 1;
					}
					else					// プレイヤーの陣営がまったくかかわっていないなら
					{
						Target1 = BattleManager.battledata[ TalkTarget ].GetAttackerFactionID();
						Target2 = BattleManager.battledata[ TalkTarget ].GetDefenderFactionID();
						PlayerSide = 0;
					}
					
					if ( -1 != Target2 )
						if ( 0 == player.GetLanguage() )
							gui.ShowSelection( "この戦いには参加しない", FactionManager.factiondata[ Target1 ].GetFactionName() + "側で参加", FactionManager.factiondata[ Target2 ].GetFactionName() + "側で参加" );
						else
							gui.ShowSelection( "Do not join", "as an ally of " + FactionManager.factiondata[ Target1 ].GetFactionName() + "", "as an ally of " + FactionManager.factiondata[ Target2 ].GetFactionName() + "" );
					else
						if ( 0 == player.GetLanguage() )
							gui.ShowSelection( "この戦いには参加しない", FactionManager.factiondata[ Target1 ].GetFactionName() + "側で参加" );
						else
							gui.ShowSelection( "Do not join", "as an ally of " + FactionManager.factiondata[ Target1 ].GetFactionName() + "" );
				
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "【" + BattleManager.battledata[ TalkTarget ].GetBillBoardText() + "】\nこの戦いに参加しますか？" );
					else
						gui.ShowText( "【" + BattleManager.battledata[ TalkTarget ].GetBillBoardText() + "】\nJoin this battle?" );

					@event.SetProgress( 510 );
				}
			}
			else if ( 510 == progress )	// 攻城戦参加判定
			{
				if ( 0 == selection )
				{
					@event.SetProgress( 0 );
					@event.RunEvent( 0 );
				}
				else
				{
					if ( 0 == PlayerSide ) 	// 勢力が決まっていないなら
						if ( 1 == selection )		PlayerSide = 1;
						else if ( 2 == selection )	PlayerSide = 2;

					// When the player joins a siege, the attacker's faction ID, not the player's,
					// is stored in i_RightToRule. Together with the write before an attack, this
					// means the key always holds the attacking faction when event 26 reads it.
					PlayerPrefs.SetInt( "i_RightToRule", BattleManager.battledata[ TalkTarget ].GetAttackerFactionID() );	// 支配者
					battlemanager.StartCoroutine( battlemanager.PlayerJoinSiege( TalkTarget, PlayerSide ) );
				}
			}
			else if ( 600 == progress )	// 城情報
			{
				// Shows the base name, its owner's name and faction, and the base's army, all
				// looked up through the owner's unit index. The text and next button are hidden,
				// and the event ends at the following step.
				gui.ShowBackGround( 0 );

				if ( 0 == player.GetLanguage() )
					gui.ShowInfo( "（" + BaseManager.basedata[ BaseTarget ].GetBaseName() + "）\n"
						+ "【領主】" + UnitManager.unitdata[ BaseManager.basedata[ BaseTarget ].GetBaseOwner() ].GetUnitName() + "\n"
						+ "【勢力】" + FactionManager.factiondata[ ( int)UnitManager.unitdata[ BaseManager.basedata[ BaseTarget ].GetBaseOwner() ].GetUnitFaction() ].GetFactionName() + "\n"
						+ "【兵力】" + BaseManager.basedata[ BaseTarget ].GetArmy() + "\n" );
				else
					gui.ShowInfo( "（" + BaseManager.basedata[ BaseTarget ].GetBaseName() + "）\n"
						+ "【Lord of the castle】" + UnitManager.unitdata[ BaseManager.basedata[ BaseTarget ].GetBaseOwner() ].GetUnitName() + "\n"
						+ "【Country】" + FactionManager.factiondata[ ( int)UnitManager.unitdata[ BaseManager.basedata[ BaseTarget ].GetBaseOwner() ].GetUnitFaction() ].GetFactionName() + "\n"
						+ "【Army】" + BaseManager.basedata[ BaseTarget ].GetArmy() + "\n" );

				gui.HideText();
				gui.HideNext();
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		

		//-----------------------------------------------------------------------------------------
		// ステータス表示 //
		
		if ( 3 == Current )
		{
			if ( 0 == progress )														// イベント初回 ステータス表示
			{
				// Status screen: fame, quest, special attack, the player's stats passed through
				// GetNormalStatus and the status getters, then the companion's stats. Only the
				// info panel stays visible until the player moves on.
				gui.ShowBackGround( 0 );
				
				if ( 0 == player.GetLanguage() )
					gui.ShowInfo( "【名声】" + player.GetFame() + "\n"
						+ "【クエスト】" + player.GetQuestInfo() + "\n\n"
						+ "【必殺技】" + player.GetUltName() + "\n\n"
						+ "攻撃力:" + player.GetNormalStatus( player.GetAttack() ) + "   近接防御:" + player.GetNormalStatus( player.GetNearDefence() ) + " 遠距離防御:" + player.GetNormalStatus( player.GetFarDefence() ) + "\n"
						+ "突進力:" + player.GetNormalStatus( player.GetCharge() ) + "　 　加速力:" + player.GetNormalStatus( player.GetSpeed() ) + "     持久力:" + player.GetNormalStatus( player.GetTravel() ) + "\n"
						+ "体力:" + player.GetHPStatus() + "   最大兵数:" + player.GetMaxArmyStatus() + "    　回復力:" + player.GetHealStatus() + "    \n"
						+ "\n〈ミディア〉" + "\n"
						+ "体力:" + player.GetMidiaHPStatus() + "     攻撃力:" + player.GetNormalStatus( player.GetMAttack() ) + "     防御力:" + player.GetNormalStatus( player.GetMDefence() ) );
				else
					gui.ShowInfo( "【Reputation】" + player.GetFame() + "\n"
						+ "【Quest】" + player.GetQuestInfo() + "\n\n"
						+ "【Special Attack】" + player.GetUltName() + "\n\n"
						+ "Attack:" + player.GetNormalStatus( player.GetAttack() ) + " Melee Defence:" + player.GetNormalStatus( player.GetNearDefence() ) + " Range Defence:" + player.GetNormalStatus( player.GetFarDefence() ) + "\n"
						+ "Charge:" + player.GetNormalStatus( player.GetCharge() ) + "  Acceleration:" + player.GetNormalStatus( player.GetSpeed() ) + "     Endurance:" + player.GetNormalStatus( player.GetTravel() ) + "\n"
						+ "Stamina:" + player.GetHPStatus() + "    Troop Size:" + player.GetMaxArmyStatus() + "  Regeneration:" + player.GetHealStatus() + " \n"
						+ "\n〈Medea〉" + "\n"
						+ "Stamina:" + player.GetMidiaHPStatus() + " Attack:" + player.GetNormalStatus( player.GetMAttack() ) + " Defence:" + player.GetNormalStatus( player.GetMDefence() ) );
						
				gui.HideText();
				gui.HideNext();
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		
		//-----------------------------------------------------------------------------------------
		// 地図表示 //
		
		if ( 4 == Current )
		{
			if ( 0 == progress )				// 地図表示
			{
				// The map stays on screen during step 0. The next step hides it and ends the event
				// in the same call.
				gui.ShowMap();																// 地図を表示する
			}
			else if ( 1 == progress )			// 地図非表示
			{
				gui.HideMap();																// 地図を非表示にする
				@event.EndEvent();
			}
		}


		//-----------------------------------------------------------------------------------------
		// 設定メニュー //
		
		if ( 5 == Current )				// セーブ、タイトル、ゲーム終了、戻る 選択
		{
			if ( 0 == progress )
			{
				// On Android, detected by SystemInfo.operatingSystem containing "Android", the
				// menu has four entries. Everywhere else it has three, without 'end game'. A given
				// selection index can therefore name different entries on the two systems, which
				// step 1 allows for.
				if ( 0 == player.GetLanguage() )
					if ( true == SystemInfo.operatingSystem.Contains( "Android" ) )
						gui.ShowSelection( "セーブ", "タイトルへ戻る", "ゲーム終了", "ゲームに戻る" );
					else
						gui.ShowSelection( "セーブ", "タイトルへ戻る", "ゲームに戻る" );
				else
					if ( true == SystemInfo.operatingSystem.Contains( "Android" ) )
						gui.ShowSelection( "Save", "Back to title", "End game", "Return to game" );
					else
						gui.ShowSelection( "Save", "Back to title", "Return to game" );
			}
			else if ( 1 == progress && 0 == selection )		// セーブ +選択肢1
			{
				if ( 0 == player.GetLanguage() )
				{
					gui.ShowSelection( "はい", "いいえ" );
					gui.ShowText( "セーブしますか？" );
				}
				else
				{
					gui.ShowSelection( "Yes", "No" );
					gui.ShowText( "Do you want to Save the game?" );
				}
					
				@event.SetProgress( 10 );					// セーブチェック
			}
			else if ( 1 == progress && 1 == selection )		// タイトルへ戻る +選択肢2
			{
				if ( 0 == player.GetLanguage() )
				{
					gui.ShowSelection( "はい", "いいえ" );
					gui.ShowText( "タイトルへ戻りますか？" );
				}
				else
				{
					gui.ShowSelection( "Yes", "No" );
					gui.ShowText( "Do you want to go back to Title?" );
				}

				@event.SetProgress( 30 );					// タイトル戻りチェック
			}
			else if ( 1 == progress && 2 == selection )		// ゲーム終了 +選択肢3
			{
				// On other systems, index 2 is 'return to game', so progress is set to 1 and
				// RunEvent( 3 ) is called; 3 is the index that entry has in the four-entry Android
				// menu.
				if ( true == SystemInfo.operatingSystem.Contains( "Android" ) )
				{
					if ( 0 == player.GetLanguage() )
					{
						gui.ShowSelection( "はい", "いいえ" );
						gui.ShowText( "ゲームを終了しますか？" );
					}
					else
					{
						gui.ShowSelection( "Yes", "No" );
						gui.ShowText( "Do you want to end the game?" );
					}
						
					@event.SetProgress( 20 );						// 終了チェック
				}
				else
				{
					@event.SetProgress( 1 );						// 戻る
					@event.RunEvent( 3 );
				}
			}
			else if ( 1 == progress && 3 == selection )		// 戻る +選択肢4
			{
				@event.SetProgress( 1000 );							
				@event.RunEvent( 0 );
			}
			else if ( 10 == progress && 0 == selection )	// セーブ：はい
			{
				// The next button is hidden before the one-second wait and is shown again at step
				// 11, once SaveMainData has returned.
				gui.HideNext();

				if ( 0 == player.GetLanguage() )
					gui.ShowText( "セーブ中です" );
				else
					gui.ShowText( "Saving game…" );
					
				yield return new WaitForSeconds( 1 );
				datamanager.SaveMainData();
				@event.RunEvent( 0 );
			}
			else if ( 10 == progress && 1 == selection )	// セーブ：いいえ
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "セーブを中止しました" );
				else
					gui.ShowText( "You chose not to save" );

				@event.SetProgress( 1000 );
			}
			else if ( 11 == progress	)					// セーブ完了
			{
				gui.ShowNext();
				
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "セーブを完了しました");
				else
					gui.ShowText( "Save complete" );
					
				@event.SetProgress( 1000 );
			}
			else if ( 20 == progress && 0 == selection )	// 終了：はい
			{
				gui.HideNext();

				if ( 0 == player.GetLanguage() )
					gui.ShowText( "ゲームを終了しています" );
				else
					gui.ShowText( "--" );
					
				// Only the Android menu reaches this step. It fades out, waits two seconds and
				// quits the application.
				gui.FadeOut();
				yield return new WaitForSeconds( 2 );
				Application.Quit();
			}
			else if ( 20 == progress && 1 == selection )	// 戻る
			{
				@event.SetProgress( 0 );							
				@event.RunEvent( 0 );
			}
			else if ( 30 == progress && 0 == selection )	// タイトルへ戻る：はい
			{
				gui.HideNext();

				if ( 0 == player.GetLanguage() )
					gui.ShowText( "タイトル画面へ戻ります" );
				else
					gui.ShowText( "Return to title" );
					
				gui.FadeOut();
				yield return new WaitForSeconds( 2 );
				// The title branch fades out and waits like the quit branch, then loads the Title
				// scene.
				Application.LoadLevel( "Title" );				
			}
			else if ( 30 == progress && 1 == selection )	// 戻る
			{
				@event.SetProgress( 0 );							
				@event.RunEvent( 0 );
			}
			else if ( 1000 == progress )					// 終了
			{
				@event.EndEvent();
			}
		}
		
		
		//-----------------------------------------------------------------------------------------
		// 結果表示（戦闘）//
		
		if ( 26 == Current )
		{
			if ( 0 == progress )																		// リザルト結果
			{
				// Target1 is cleared first because losses never load the ally list, and step 20
				// skips the friendship rise when Target1 is -1. Result codes 1 and 3 are wins that
				// go to 5, 5 is a defence win that goes to 6, and 2, 4 and 6 are losses that go
				// straight to 10. Any other code ends the event.
				Target1 = -1;
				
				if ( 1 == @event.GetResult() )															// 勝利
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "戦闘に勝利した！" );
					else
						gui.ShowText( "You won the battle!" );

					@event.SetProgress( 5 );															// 基本結果
					ID1 = 1;																			// 勝利
				}
				else if ( 3 == @event.GetResult() )														// 攻城戦勝利（攻撃側の場合）
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "攻城戦に勝利した！" );
					else
						gui.ShowText( "You won the battle!" );

					@event.SetProgress( 5 );															// 基本結果
					ID1 = 1;																			// 勝利
				}
				else if ( 4 == @event.GetResult() )														// 攻城戦敗北（攻撃側の場合）
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "攻城戦に敗北した…" );
					else
						gui.ShowText( "You lost the battle…" );

					@event.SetProgress( 10 );															// 基本結果
					ID1 = 0;
				}
				else if ( 5 == @event.GetResult() )														// 攻城戦勝利（防衛側の場合）
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "城の防衛に成功した！" );
					else
						gui.ShowText( "You won the battle!" );

					@event.SetProgress( 6 );															// 基本結果
					ID1 = 1;
				}
				else if ( 6 == @event.GetResult() )														// 攻城戦敗北（防衛側の場合）
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "城の防衛に失敗した…" );
					else
						gui.ShowText( "You lost the battle…" );

					@event.SetProgress( 10 );															// 基本結果
					ID1 = 0;
				}
				else if ( 2 == @event.GetResult() )														// 敗北
				{
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "戦闘に敗北した…" );
					else
						gui.ShowText( "You lost the battle…" );

					@event.SetProgress( 10 );															// 基本結果
					ID1 = 0;																			// 敗北
				}
				else
				{
					@event.SetProgress( 1000 );
					@event.RunEvent( 0 );
				}
			}
			else if ( 5 == progress || 6 == progress )													// 勝利リザルト表示
			{
				// Ally unit indices are read from the PlayerPrefs keys i_BattleFriend1 to 4. After
				// a defence win, key 1 is skipped, only three keys are read, and Target4 is set to
				// -1.
				if ( 5 == progress )
				{
					Target1 = PlayerPrefs.GetInt( "i_BattleFriend1" );									// 戦闘参加者抽出
					Target2 = PlayerPrefs.GetInt( "i_BattleFriend2" );
					Target3 = PlayerPrefs.GetInt( "i_BattleFriend3" );
					Target4 = PlayerPrefs.GetInt( "i_BattleFriend4" );
				}
				else
				{
					Target1 = PlayerPrefs.GetInt( "i_BattleFriend2" );									// 戦闘参加者抽出（攻城戦防衛側の場合、プレイヤーを引く）
					Target2 = PlayerPrefs.GetInt( "i_BattleFriend3" );
					Target3 = PlayerPrefs.GetInt( "i_BattleFriend4" );
					Target4 = -1;
				}
				
				@event.SetProgress( 10 );																// 基本結果
				@event.RunEvent( 0 );
			}
			else if ( 10 == progress )																	// 基本結果
			{
				int Hit			= @event.GetHit();														// ヒット
				int Kill		= @event.GetKill();														// 撃破
				int FriendKill	= @event.GetFriendKill();												// 仲間撃破
				int Point		= @event.GetPoint();													// 基本ポイント
				
				// Fame is a hundredth of the points, with a minimum of 1. For example, 750 points
				// give Fame 7, and 50 points give Fame 1.
				int Fame = Point / 100;
				if ( 1 > Fame )	Fame = 1;																// 倍率1からスタート

				// The integer Random.Range excludes its upper bound, so between 0 and 9 rings are
				// added: 750 points give 750 to 759 rings.
				int Ring = Point + Random.Range( 0, 10 );
				
				// A loss halves both rewards only when Fame is above 1. With 750 points, a loss
				// gives Fame 3 and about 375 to 379 rings. Below 200 points Fame is 1, the test
				// fails, and neither reward is halved.
				if ( 0 == ID1 && 1 < Fame )																// リング名声報酬減算
				{
					Fame = Fame / 2;
					
					if ( 1 < Ring )	Ring = Ring / 2;
				}
						
				player.AddFame( Fame );																	// リング名声報酬増加
				player.AddRing( Ring );
				
				gui.ShowBackGround( 0 );
				
				string Result = null;
				
				if ( 0 == ID1 )
					if ( 0 == player.GetLanguage() )
						Result = "【戦闘敗北】（報酬半減）";
					else
						Result = "【Battle Lost】（reward reduced by half）";
				else
					if ( 0 == player.GetLanguage() )
						Result = "【戦闘勝利】戦果に応じて報酬が得られます";
					else
						Result = "【Battle Won】";
				
				gui.HideText();
				gui.HideNext();
				
				if ( 0 == player.GetLanguage() )
					gui.ShowInfo( Result + "\n\n" + "撃破数      :" + Kill + "\n" + "配下の撃破数:" + FriendKill + "\n" + "【合計戦果】" + Point + "point" + "\n\n" + "【入手名声】" + Fame + "\n" + "【入手報酬】" + Ring + "リング" );
				else
					gui.ShowInfo( Result + "\n\n" + "Defeated enemies :" + Kill + "\n" + "Defeated enemies by your troops :" + FriendKill + "\n" + "【Score】" + Point + "point" + "\n\n" + "【Reputations Gained】" + Fame + "\n" + "【Rings Gained】" + Ring + "Ring" );
					
				@event.SetProgress( 20 );
			}
			else if ( 20 == progress )																	// 仲間結果
			{
				// Each ally gains Point / 500 friendship, with a minimum of 1, so 1200 points give
				// 2 and 0 points give 1. Each slot is checked for -1 separately because a defence
				// win leaves Target4 at -1.
				if ( -1 != Target1 )
				{
					int Point = @event.GetPoint();														// 基本ポイント
					int Friend = 0;
					
					if ( 0 != Point )
						Friend = Point / 500;
						
					if ( 1 > Friend )
						Friend = 1;
					
					if ( -1 != Target1 )	UnitManager.unitdata[ Target1 ].AddFriendShip( Friend );
					if ( -1 != Target2 )	UnitManager.unitdata[ Target2 ].AddFriendShip( Friend );
					if ( -1 != Target3 )	UnitManager.unitdata[ Target3 ].AddFriendShip( Friend );
					if ( -1 != Target4 )	UnitManager.unitdata[ Target4 ].AddFriendShip( Friend );
				
					gui.ShowNext();
					
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "戦闘に参加した味方との友好度が\n" + Friend + "上昇した！" );
					else
						gui.ShowText( "Your friendship has risen " + Friend + " points with\nthe lords who fought with you!" );
				}
				else
				{
					@event.SetProgress( 100 );
					@event.RunEvent( 0 );
				}
			}
			else if ( 21 == progress )																	// 最後の仲間が言うせりふ
			{
				// Only the first ally, in Target1, gets a closing line, using its line with index
				// 5.
				if ( -1 != Target1 )
				{
					gui.ShowTalk( Target1, unitdefs.GetTalk( Target1, 5 ) );							// 戦闘が終わったら話しかける
					@event.SetProgress( 100 );
				}
				else
				{
					@event.SetProgress( 100 );
					@event.RunEvent( 0 );
				}
			}
			else if ( 100 == progress )																	// ポイントイベント
			{
				// Siege outcomes hand over to the campaign events. Codes 3 and 6 set the base's
				// army to 0 and start event 34; codes 4 and 5 start event 35. ID 1 is the faction
				// stored in i_RightToRule. ID 2, read from i_BattleEnemy1 after an attack or from
				// i_BattleFriend1 after a defence, is used as a base index both here and in events
				// 34 and 35.
				if ( 1 == @event.GetResult() )															// 陥落イベント
				{
					@event.SetProgress( 1000 );
					@event.RunEvent( 0 );
				}
				else if ( 3 == @event.GetResult() )														// 領主の軍団なら
				{
					@event.SetID( 1, PlayerPrefs.GetInt( "i_RightToRule" ) );							// 国家ID　攻撃側の判別用
					@event.SetID( 2, PlayerPrefs.GetInt( "i_BattleEnemy1" ) );							// 攻略軍団リーダー
					BaseManager.basedata[ @event.GetID( 2 ) ].SetArmy( 0 );
					@event.ResetResult();
					@event.StartEvent( 34 );
					yield break;														// 34 runs on its own; this Run must not fall into 34's steps
				}
				else if ( 4 == @event.GetResult() )														// 主君の軍団なら
				{
					@event.SetID( 1, PlayerPrefs.GetInt( "i_RightToRule" ) );							// 国家ID　攻撃側の判別用
					@event.SetID( 2, PlayerPrefs.GetInt( "i_BattleEnemy1" ) );							// 攻略軍団リーダー
					@event.ResetResult();
					@event.StartEvent( 35 );
				}
				else if ( 5 == @event.GetResult() )														// 領主の軍団なら
				{
					@event.SetID( 1, PlayerPrefs.GetInt( "i_RightToRule" ) );							// 国家ID　防衛側の判別用
					@event.SetID( 2, PlayerPrefs.GetInt( "i_BattleFriend1" ) );							// 防衛軍団リーダー
					@event.ResetResult();
					@event.StartEvent( 35 );
				}
				else if ( 6 == @event.GetResult() )														// 主君の軍団なら
				{
					@event.SetID( 1, PlayerPrefs.GetInt( "i_RightToRule" ) );							// 国家ID　防衛側の判別用
					@event.SetID( 2, PlayerPrefs.GetInt( "i_BattleFriend1" ) );							// 防衛軍団リーダー
					BaseManager.basedata[ @event.GetID( 2 ) ].SetArmy( 0 );
					@event.ResetResult();
					@event.StartEvent( 34 );
					yield break;														// 34 runs on its own; this Run must not fall into 34's steps
				}
				else
				{
					@event.SetProgress( 1000 );
					@event.RunEvent( 0 );
				}
			}
			else if ( 1000 == progress )																// 終了
			{
				// The result code is cleared before the event ends, matching the ResetResult calls
				// made before events 34 and 35 are started.
				@event.ResetResult();
				@event.EndEvent();
			}
		}
		
		
		//-----------------------------------------------------------------------------------------
		// 結果表示（給与、昇給）//
		
		if ( 27 == Current )															// 給与
		{
			if ( 0 == progress )														// 兵士階級分岐
			{
				// Rank picks the branch: Knight goes to 200, Mercenary to 100, and any other rank
				// to 300. The 300 branch falls back to 200 when the player owns no base.
				if ( RankType.Knight == UnitManager.unitdata[ 0 ].GetUnitRank() )
					@event.SetProgress( 200 );
				else if ( RankType.Mercenary == UnitManager.unitdata[ 0 ].GetUnitRank() )
					@event.SetProgress( 100 );
				else
					@event.SetProgress( 300 );
				
				@event.RunEvent( 0 );
			}
			else if ( 100 == progress )	// 傭兵
			{
				// The wage is one ring per soldier. When rings fall short and the army is
				// positive, one soldier leaves for every missing ring, and then the full wage is
				// subtracted anyway. Example: an army of 30 with 20 rings is 10 rings short, so
				// the army drops to 20 and 30 rings are taken.
				Target1 = UnitManager.unitdata[ 0 ].GetArmy();							// 支払い賃料
				
				if ( player.GetRing() < Target1 && 0 < UnitManager.unitdata[ 0 ].GetArmy() )
				{
					Target2 = Target1 - player.GetRing();								// 足りない分
					UnitManager.unitdata[ 0 ].AddArmy( -Target2 );						// 兵士減少

					if ( 0 == player.GetLanguage() )
						gui.SetLog( "兵に払う給与が" + Target2 + "リング足りず、兵が逃亡しています…" );
					else
						gui.SetLog( "You are " + Target2 + " Rings short to pay their salary,\nso your soldiers are running away…" );
				}
				else
				{
					if ( 0 == player.GetLanguage() )
						gui.SetLog( "給与支払：" + Target1 + "リング" );
					else
						gui.SetLog( "Payment for your troops：" + Target1 + "Ring" );
				}
			
				player.AddRing( -Target1 );												// リング減らす

				// After the wage, the army is raised to 2 if it is lower, even after a shortfall
				// cut.
				if ( UnitManager.unitdata[ 0 ].GetArmy() < 2 )							// 最低兵力は2
					UnitManager.unitdata[ 0 ].SetArmy( 2 );
				
				@event.SetProgress( 1000 );
				@event.RunEvent( 0 );
			}
			else if ( 200 == progress )	// 騎士
			{
				// Daily pay from GetPay is added before the wage is compared with the rings, so it
				// can cover the wage. A King or Lord reaches this step from 300 when they own no
				// base.
				Target3 = player.GetPay();												// 報酬入手
				player.AddRing( Target3 );

				// Wage per soldier is 10 rings for a King, 5 for a Lord and 1 for any other rank;
				// for example, a King with 40 soldiers pays 400.
				if ( RankType.King == UnitManager.unitdata[ 0 ].GetUnitRank() )			// 支払い賃料
					Target1 = UnitManager.unitdata[ 0 ].GetArmy() * 10;
				else if ( RankType.Lord == UnitManager.unitdata[ 0 ].GetUnitRank() )
					Target1 = UnitManager.unitdata[ 0 ].GetArmy() * 5;
				else
					Target1 = UnitManager.unitdata[ 0 ].GetArmy();
				
				if ( player.GetRing() < Target1 && 0 < UnitManager.unitdata[ 0 ].GetArmy() )
				{
					Target2 = Target1 - player.GetRing();								// 足りない分
					UnitManager.unitdata[ 0 ].AddArmy( -Target2 );						// 兵士減少

					if ( 0 == player.GetLanguage() )
						gui.SetLog( "兵に払う給与が" + Target2 + "リング足りず、兵が逃亡しています…" );
					else
						gui.SetLog( "You are " + Target2 + " Rings short to pay their salary,\nso your soldiers are running away…" );
				}
				else
				{
					if ( RankType.Lord == UnitManager.unitdata[ 0 ].GetUnitRank() )
						if ( 0 == player.GetLanguage() )
							gui.SetLog( "日給収入：" + Target3 + "リング　給与支払：" + Target1 + "リング" );
						else
							gui.SetLog( "Your salary：" + Target3 + "Ring　 Payment for your troops：" + Target1 + "Ring" );
					else
						if ( 0 == player.GetLanguage() )
							gui.SetLog( "日給収入：" + Target3 + "リング　給与支払：" + Target1 + "リング" );
						else
							gui.SetLog( "Your salary：" + Target3 + "Ring　 Payment for your troops：" + Target1 + "Ring" );
				}

				player.AddRing( -Target1 );												// リング減らす

				if ( UnitManager.unitdata[ 0 ].GetArmy() < 2 )							// 最低兵力は2
					UnitManager.unitdata[ 0 ].SetArmy( 2 );
				
				@event.SetProgress( 1000 );
				@event.RunEvent( 0 );
			}
			else if ( 300 == progress )	// 支配者
			{
				if ( 0 == UnitManager.unitdata[ 0 ].GetBaseNum() )						// 1つも領地がなければ
				{
					@event.SetProgress( 200 );
				}
				else
				{
					// Tax income adds up 100 * ( 100 - tax ) / 10 over every base owned by unit 0,
					// in integer arithmetic: a tax of 20 gives 800 and a tax of 25 gives 750. The
					// income is added before the wage is checked.
					Target3 = 0;					
					
					for ( i=0; i<BaseManager.@base.Length; i++ )							// 支配者の拠点のすべての税額
						if ( 0 == BaseManager.basedata[ i ].GetBaseOwner() )			// プレイヤーが持つ拠点
							Target3 = Target3 + 100 * ( 100 - BaseManager.basedata[ i ].GetTax() ) / 10;
							
					player.AddRing( Target3 );												// 報酬入手


					// Wage per soldier is 100 for a King and 10 for a Lord. Shortfall handling and
					// the minimum of 2 soldiers work as in step 100.
					if ( RankType.King == UnitManager.unitdata[ 0 ].GetUnitRank() )			// 支払い賃料
						Target1 = UnitManager.unitdata[ 0 ].GetArmy() * 100;
					else if ( RankType.Lord == UnitManager.unitdata[ 0 ].GetUnitRank() )
						Target1 = UnitManager.unitdata[ 0 ].GetArmy() * 10;
					else
						Target1 = UnitManager.unitdata[ 0 ].GetArmy();
					
					if ( player.GetRing() < Target1 && 0 < UnitManager.unitdata[ 0 ].GetArmy() )
					{
						Target2 = Target1 - player.GetRing();								// 足りない分
						UnitManager.unitdata[ 0 ].AddArmy( -Target2 );						// 兵士減少

						if ( 0 == player.GetLanguage() )
							gui.SetLog( "兵に払う給与が" + Target2 + "リング足りず、兵が逃亡しています…" );
						else
							gui.SetLog( "You are " + Target2 + " Rings short to pay their salary,\nso your soldiers are running away…" );
					}
					else
					{
						if ( 0 == player.GetLanguage() )
							gui.SetLog( "領地税収：" + Target3 + "リング　給与支払：" + Target1 + "リング" );
						else							
							gui.SetLog( "Tax income：" + Target3 + "Ring　Payment for your troops：" + Target1 + "Ring" );
					}
					
					player.AddRing( -Target1 );												// リング減らす

					if ( UnitManager.unitdata[ 0 ].GetArmy() < 2 )							// 最低兵力は2
						UnitManager.unitdata[ 0 ].SetArmy( 2 );
					
					@event.SetProgress( 1000 );
				}
				
				// Both branches then run the step they set: 200 for a ruler without land, and 1000
				// otherwise.
				@event.RunEvent( 0 );
			}
			else if ( 1000 == progress )	// イベント終了
			{
				@event.EndEvent();
			}
		}
		
		
		if ( 28 == Current )															// 昇給判定
		{
			if ( 0 == progress )
			{
				gui.ShowBackGround( 0 );
				
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "あなたの実力が国に認められ\n昇給が決定しました！" );
				else
					gui.ShowText( "Your achievements  have been acknowledged\nby the country, so you get a raise!" );
			}
			else if ( 1 == progress )
			{
				// The raise is fame minus current pay, with a minimum of 1, so pay is brought up
				// to fame. For example, fame 120 and pay 50 give a raise of 70 and new pay of 120;
				// fame 40 and pay 50 give a raise of 1.
				Target1 = player.GetFame() - player.GetPay();												// 昇給額＝　名声ー現給料
				if ( 1 > Target1 ) Target1 = 1;
				
				player.SetPay( player.GetPay() + Target1 );
				
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "日給が" + Target1 + "リング上昇し、" + player.GetPay() + "リングになりました！" );
				else
					gui.ShowText( "Your daily salary goes up by " + Target1 + " Rings,\nso you get " + player.GetPay() + " Rings!" );


				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		
		//-----------------------------------------------------------------------------------------
		// 結果表示（クエスト完了）//
		
		if ( 29 == Current )							// クエスト完了
		{
			if ( 0 == progress )
			{
				// The reward is added first, and EndQuest is called only after GetQuestInfo and
				// GetQuestReward have been read into the texts.
				player.AddRing( player.GetQuestReward() );	// 配下報酬追加
				gui.ShowBackGround( 0 );

				if ( 0 == player.GetLanguage() )
				{
					gui.ShowInfo( "【クエスト】\n" + player.GetQuestInfo() + "\n" + "【報酬】" + player.GetQuestReward() + "\n" );	
					gui.ShowText( "クエストを達成し、報酬を手に入れた！" );
				}
				else
				{
					gui.ShowInfo( "【Quest】\n" + player.GetQuestInfo() + "\n" + "【Reward】" + player.GetQuestReward() + "\n" );	
					gui.ShowText( "Quest completed, you get your reward!" );
				}
					
				player.EndQuest();
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		
		//-----------------------------------------------------------------------------------------
		// ゲーム課題 //
		
		// 宣戦布告
		if ( 30 == Current )
		{
			if ( 0 == progress )
			{
				ID1 = @event.GetID( 1 );
				ID2 = @event.GetID( 2 );

				// ID 1 and ID 2 are faction indices, cast to FactionType for SetRelation. A
				// relation is stored for each direction separately, which is why both directions
				// are written.
				FactionManager.factiondata[ ID1 ].SetRelation( ( FactionType)ID2, RelationType.War );		// ID1→ID2に一方的な戦争宣言
				FactionManager.factiondata[ ID2 ].SetRelation( ( FactionType)ID1, RelationType.War );		// 戦争宣言相手に返答させない
				
				gui.ShowBackGround( 0 );

				if ( 0 == player.GetLanguage() )
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + "が" + FactionManager.factiondata[ ID2 ].GetFactionName() + "に宣戦布告しました！" );
				else
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + " declared war on\n" + FactionManager.factiondata[ ID2 ].GetFactionName() + "!" );

				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		// 講和
		if ( 31 == Current )	
		{
			if ( 0 == progress )
			{
				ID1 = @event.GetID( 1 );
				ID2 = @event.GetID( 2 );

				FactionManager.factiondata[ ID1 ].SetRelation( ( FactionType)ID2, RelationType.Peace );
				FactionManager.factiondata[ ID2 ].SetRelation( ( FactionType)ID1, RelationType.Peace );
				
				gui.ShowBackGround( 0 );

				if ( 0 == player.GetLanguage() )
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + "が" + FactionManager.factiondata[ ID2 ].GetFactionName() + "と和平を結びました！" );
				else
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + " made peace with\n" + FactionManager.factiondata[ ID2 ].GetFactionName() + "!" );
			
				// Target1 counts how many of the two factions have a conquest target that is now
				// owned by a unit of the other faction. If there are none, the event ends after
				// the peace text. Otherwise progress is not set here, and step 1 cancels those
				// conquests.
				Target1 = 0;
				
				if ( FactionManager.factiondata[ ID1 ].GetConquest() != -1					// お互い、遠征先が攻略済みなら遠征はなし
					&& ( int)UnitManager.unitdata[ BaseManager.basedata[ FactionManager.factiondata[ ID1 ].GetConquest() ].GetBaseOwner() ].GetUnitFaction()
					 == ID2 )
						Target1 ++;

				if ( FactionManager.factiondata[ ID2 ].GetConquest() != -1
					&& ( int)UnitManager.unitdata[ BaseManager.basedata[ FactionManager.factiondata[ ID2 ].GetConquest() ].GetBaseOwner() ].GetUnitFaction()
					 == ID1 )
						Target1 ++;
				
				if ( 0 < Target1 )
				{
				}
				else
					@event.SetProgress( 1000 );
			}
			else if ( 1 == progress )
			{
				// For each faction whose conquest target belongs to the other, the other's defence
				// of that base is cleared first, while GetConquest still returns the base, and
				// only then is the conquest set to -1. Swapping the two lines would compare the
				// defence with -1.
				if ( FactionManager.factiondata[ ID1 ].GetConquest() != -1
				&& ( int)UnitManager.unitdata[ BaseManager.basedata[ FactionManager.factiondata[ ID1 ].GetConquest() ].GetBaseOwner() ].GetUnitFaction()
					 == ID2 )
				{
					if ( FactionManager.factiondata[ ID2 ].GetDefend() == FactionManager.factiondata[ ID1 ].GetConquest() )
						FactionManager.factiondata[ ID2 ].SetDefend( -1 );

					FactionManager.factiondata[ ID1 ].SetConquest( -1 );
				}
				
				if ( FactionManager.factiondata[ ID2 ].GetConquest() != -1
				&& ( int)UnitManager.unitdata[ BaseManager.basedata[ FactionManager.factiondata[ ID2 ].GetConquest() ].GetBaseOwner() ].GetUnitFaction()
					 == ID1 )
				{
					if ( FactionManager.factiondata[ ID1 ].GetDefend() == FactionManager.factiondata[ ID2 ].GetConquest() )
						FactionManager.factiondata[ ID1 ].SetDefend( -1 );

					FactionManager.factiondata[ ID2 ].SetConquest( -1 );
				}
				
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "和平が結ばれたことで、\n両国の戦闘行為は終結しました！" );
				else
					gui.ShowText( "With peace made, the fighting\nbetween the two countries is over!" );
					
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		// 遠征
		if ( 32 == Current )
		{
			if ( 0 == progress )
			{
				ID1 = @event.GetID( 1 );																// 遠征国の国家ID設定
				ID2 = @event.GetID( 2 );																// 狙う拠点番号設定
				ID3 = @event.GetID( 3 );
				// ID3 is the faction defending the target base. Step 0 goes on to 10 or 1000, so
				// step 1, which would set the defence without a quest, is not reached: event 33,
				// which follows this one in the news, sets it.
				FactionManager.factiondata[ ID1 ].SetConquest( ID2 );									// 遠征拠点設定
				
				gui.ShowBackGround( 0 );

				if ( 0 == player.GetLanguage() )
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + "が\n" + BaseManager.basedata[ ID2 ].GetBaseName() + "攻略のため\n遠征を開始しました！" );
				else
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + " is starting their expedition\nto attack " + BaseManager.basedata[ ID2 ].GetBaseName() + "" );
				
				// The order text is shown only when the player's faction is the one setting out.
				// Step 10 then gives the player a quest of type 1 on base ID2, and every other
				// faction ends here.
				if ( ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() == ID1 )
					@event.SetProgress( 10 );
				else
					@event.SetProgress( 1000 );
			}
			else if ( 1 == progress )
			{
				FactionManager.factiondata[ ID3 ].SetDefend( ID2 );										// 防衛拠点設定

				if ( 0 == player.GetLanguage() )
					gui.ShowText( FactionManager.factiondata[ ID3 ].GetFactionName() + "が\n" + BaseManager.basedata[ ID2 ].GetBaseName() + "の防衛を開始しました！" );
				else
					gui.ShowText( FactionManager.factiondata[ ID3 ].GetFactionName() + " is starting preparations\nto defend " + BaseManager.basedata[ ID2 ].GetBaseName() + "" );
				
				@event.SetProgress( 1000 );
			}
			else if ( 10 == progress )																	// プレイヤーのみ選択可能
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "" + BaseManager.basedata[ ID2 ].GetBaseName() + "攻略戦への参加が\nあなたにも命じられています！" );
				else
					gui.ShowText( "You have been ordered to participate in the expedition!" );

				player.NewQuest( 1, ID2, 3000, 1 );
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		// 防衛
		if ( 33 == Current )
		{
			if ( 0 == progress )
			{
				ID1 = @event.GetID( 1 );
				ID2 = @event.GetID( 2 );
				// Counterpart of event 32 for the defending side. The faction's defence target is
				// set, and if it is the player's faction, step 10 gives a quest of type 2 on base
				// ID2.
				FactionManager.factiondata[ ID1 ].SetDefend( ID2 );										// 防衛拠点設定

				gui.ShowBackGround( 0 );

				if ( 0 == player.GetLanguage() )
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + "が\n" + BaseManager.basedata[ ID2 ].GetBaseName() + "の防衛を開始しました！" );
				else
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + " is starting preparations\nto defend " + BaseManager.basedata[ ID2 ].GetBaseName() + "" );
				
				if ( ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() == ID1 )
					@event.SetProgress( 10 );
				else
					@event.SetProgress( 1000 );
			}
			else if ( 10 == progress )																	// プレイヤーのみ選択可能
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "" + BaseManager.basedata[ ID2 ].GetBaseName() + "防衛戦への参加が\nあなたの軍団にも命じられています！" );
				else
					gui.ShowText( "You have been ordered to participate\nin the defence!" );

				player.NewQuest( 2, ID2, 3000, 1 );
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		// 攻略成功（防衛統合）
		if ( 34 == Current )
		{
			if ( 0 == progress )
			{
				ID1 = @event.GetID( 1 );
				ID2 = @event.GetID( 2 );	// 拠点
				// The defending faction is read from the base's current owner before SetBaseOwner
				// below. Reading it after the owner change would give the conqueror instead.
				ID3 = ( int)UnitManager.unitdata[ BaseManager.basedata[ ID2 ].GetBaseOwner() ].GetUnitFaction();	// 防衛国家
				
				FactionManager.factiondata[ ID1 ].SetConquest( -1 );									// 侵略終了

				// The base goes to the conquering faction's king unit, and the base army is reset
				// to 100.
				Target1 = FactionManager.factiondata[ ID1 ].GetKing();										// 支配者
				BaseManager.basedata[ ID2 ].SetBaseOwner( Target1 );
				BaseManager.basedata[ ID2 ].SetArmy( 100 );	// もともと配備されていた兵数リセット

				gui.ShowBackGround( 0 );

				if ( 0 == player.GetLanguage() )
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + "が" + BaseManager.basedata[ ID2 ].GetBaseName() + "を征服し\n遠征を終了した！" );
				else
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + " conquered " + BaseManager.basedata[ ID2 ].GetBaseName() + "!\nThe expedition is over!" );
			
				// 遠征クエストプログレス
				if ( ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() == ID1
				&& 1 == player.GetQuest() )
					player.AddQuestProgress( 1 );												
					
				// Conquest quest progress, just above, advances only when the player belongs to
				// the conqueror and holds quest 1, the type event 32 gives. If the loser was still
				// defending this base, progress is not set and step 1 ends that defence; otherwise
				// the event goes on to 100.
				if ( FactionManager.factiondata[ ID3 ].GetDefend() == ID2 )	// 防衛が続いていれば
				{
				}
				else
					@event.SetProgress( 100 );				
			}
			else if ( 1 == progress )
			{
				// Ends the loser's defence. If the player is in the losing faction and holds quest
				// 2, the type event 33 gives, the quest ends.
				FactionManager.factiondata[ ID3 ].SetDefend( -1 );										// 防衛終了
				
				// 防衛クエストプログレス
				if ( ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() == ID3 && 2 == player.GetQuest() )						// 防衛軍がプレイヤー
					player.EndQuest();

				if ( 0 == player.GetLanguage() )
					gui.ShowText( "" + BaseManager.basedata[ ID2 ].GetBaseName() + "が征服され" + FactionManager.factiondata[ ID3 ].GetFactionName() + "の防衛は\n失敗しました…" );
				else
					gui.ShowText( "" + FactionManager.factiondata[ ID3 ].GetFactionName() + " lost to defend " + BaseManager.basedata[ ID2 ].GetBaseName() + "" + "\nThe defending battle was unsucessful…" );
		
				@event.SetProgress( 100 );
			}
			else if ( 100 == progress )
			{
				// Base indices 0, 6, 12 and 18 are the same four that have City scenes in event 2.
				// Taking one collapses the losing faction: all its bases go to the conqueror's
				// king, all its units get SetIsAlive( 0 ), and it is marked dead with no conquest
				// or defence target.
				if ( ID2 == 0 || 6 == ID2 || 12 == ID2 || 18 == ID2 )													// 目標が首都だったら
				{
					Target1 = FactionManager.factiondata[ ID1 ].GetKing();
					
					for ( i=0; i<BaseManager.@base.Length; i++ )
					 if ( ID3 == ( int)UnitManager.unitdata[ BaseManager.basedata[ i ].GetBaseOwner() ].GetUnitFaction() )				// 負けた国の支配地を奪っていく
						BaseManager.basedata[ i ].SetBaseOwner( Target1 );															// 侵略国の王

					for ( i=0; i<UnitManager.unit.Length; i++ )
					 if ( ID3 == ( int)UnitManager.unitdata[ i ].GetUnitFaction() )													// 負けた国の軍団を滅亡させる
						UnitManager.unitdata[ i ].SetIsAlive( 0 );
						
					for ( i=0; i<FactionManager.factiondata.Length; i++ )
					 if ( -1 != FactionManager.factiondata[ ID1 ].GetConquest()
					&& FactionManager.factiondata[ ID1 ].GetConquest() == FactionManager.factiondata[ i ].GetDefend() )				// 負けた国が防衛していた拠点を
						FactionManager.factiondata[ i ].SetDefend( -1 );

					FactionManager.factiondata[ ID3 ].SetIsDead( 1 );
					FactionManager.factiondata[ ID3 ].SetConquest( -1 );				// その国のすべての侵略目標中止
					FactionManager.factiondata[ ID3 ].SetDefend( -1 );					// その国のすべての防衛目標終了

					if ( 0 == player.GetLanguage() )
						gui.ShowText( "首都が征服されたことで\n" + FactionManager.factiondata[ ID3 ].GetFactionName() + "は滅亡しました…" );
					else
						gui.ShowText( "The captial has bee conquered\n" + FactionManager.factiondata[ ID3 ].GetFactionName() + " has collapsed…" );

					
					// When flag 0 is 29, the value event 23 sets, the code counts every base owned
					// by a unit of the player's faction. Owning all of them starts event 25.
					if ( 29 == @event.GetFlag( 0 ) )																				// 侵略クエスト継続者
					{
						Target1 = 0;

						for ( i=0; i<BaseManager.@base.Length; i++ )
							if ( UnitManager.unitdata[ 0 ].GetUnitFaction() == UnitManager.unitdata[ BaseManager.basedata[ i ].GetBaseOwner() ].GetUnitFaction() )	// 支配地が国家ID数と同じなら
								Target1++;
												
						if ( Target1 >= BaseManager.@base.Length )
							@event.StartEvent( 25 );	// 世界征服クリア
						else
							@event.SetProgress( 1000 );
					}
					else
						@event.SetProgress( 1000 );
				}
				else
				{
					@event.SetProgress( 1000 );
					@event.RunEvent( 0 );
				}
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}

		// 攻略失敗（防衛撤退）
		if ( 35 == Current )
		{
			if ( 0 == progress )
			{
				ID1 = @event.GetID( 1 );
				ID2 = @event.GetID( 2 );
				// As in event 34, the defender is read from the base owner, which does not change
				// in this event.
				ID3 = ( int)UnitManager.unitdata[ BaseManager.basedata[ ID2 ].GetBaseOwner() ].GetUnitFaction();	// 防衛国家
				
				FactionManager.factiondata[ ID1 ].SetConquest( -1 );															// 侵略終了

				gui.ShowBackGround( 0 );

				if ( 0 == player.GetLanguage() )
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + "が" + BaseManager.basedata[ ID2 ].GetBaseName() + "の征服に\n失敗した！" );
				else
					gui.ShowText( FactionManager.factiondata[ ID1 ].GetFactionName() + " failed to conquer " + BaseManager.basedata[ ID2 ].GetBaseName() + "!" );
			
				// 遠征クエストプログレス
				if ( ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() == ID1
				&& 1 == player.GetQuest() )
					player.EndQuest();													// 遠征失敗
				
				// A failed conquest ends quest 1 for the player's faction. If the defence is still
				// running, step 1 ends it, and if the player is a defender on quest 2, that
				// quest's progress advances.
				if ( FactionManager.factiondata[ ID3 ].GetDefend() == ID2 )	// 防衛が続いていれば
				{
				}
				else
					@event.SetProgress( 1000 );
			}
			else if ( 1 == progress )
			{
				FactionManager.factiondata[ ID3 ].SetDefend( -1 );										// 防衛終了
				
				// 防衛クエストプログレス
				if ( ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() == ID3 && 2 == player.GetQuest() )						// 防衛軍がプレイヤー
					player.AddQuestProgress( 1 );												// 防衛成功

				if ( 0 == player.GetLanguage() )
					gui.ShowText( "" + FactionManager.factiondata[ ID3 ].GetFactionName() + "の" + BaseManager.basedata[ ID2 ].GetBaseName() + "防衛戦は\n成功した！" );
				else
					gui.ShowText( "" + FactionManager.factiondata[ ID3 ].GetFactionName() + " successfully defended " + BaseManager.basedata[ ID2 ].GetBaseName() + "!" );
					
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		// ランダムエンカウント遭遇
		if ( 36 == Current )
		{
			if ( 0 == progress )
			{
				// The attacker comes from GetID( 1 ). After the message, step 100 builds the
				// roster the same way as event 1's attack, with this unit as TalkTarget in enemy
				// slot 0.
				TalkTarget = @event.GetID( 1 );
				
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "攻撃を受けた！" );
				else
					gui.ShowText( "You have been attacked!" );

				@event.SetProgress( 100 );
			}
			else if ( 100 == progress )	// 戦闘モード：攻撃
			{
				Target1 = -1;
				Target2 = -1;
				Target3 = -1;
				Target4 = -1;

				i = 1;

				PlayerSide = 0;

				battlemanager.ResetBattleMember();
				battlemanager.SetBattleFriend( 0, 0 );
				battlemanager.SetBattleEnemy( 0, TalkTarget );
				@event.RunEvent( 0 );
			}
			else if ( 101 == progress )	// 戦闘に参加する軍団
			{
				// The dispatcher, friend scan and enemy scan below repeat event 1's steps 101 to
				// 104 and use the same shared i, PlayerSide and join slots.
				if ( 0 == PlayerSide && UnitManager.unit.Length <= i )	// 一回りしていたら
				{
					PlayerSide = 1;
					i = 1;
					Target1 = -1;		// the enemies fill their own slots from the first
					Target2 = -1;
					Target3 = -1;
					Target4 = -1;
				}
				else if ( 1 == PlayerSide && UnitManager.unit.Length <= i )
				{
					PlayerSide = 2;
					i = 1;
				}

				if ( 0 == PlayerSide )		@event.SetProgress( 102 );	// 味方参加
				else if ( 1 == PlayerSide )	@event.SetProgress( 103 );	// 敵参加
				else						@event.SetProgress( 104 );	// 戦闘開始

				@event.RunEvent( 0 );
			}
			else if ( 102 == progress )	// 味方参加
			{
				bool ActionFlag = false;
				
				for ( ; i<UnitManager.unit.Length; i++ )
				 if ( 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, UnitManager.unit[ i ].transform.position ) )		// 近くにいて
				  if ( AlgoType.Battle != UnitManager.unitdata[ i ].GetAlgo()						// 戦闘中でなく
				   && AlgoType.Recover != UnitManager.unitdata[ i ].GetAlgo()						// 回復中でない
				   && UnitManager.unitdata[ i ].GetUnitFaction() == UnitManager.unitdata[ 0 ].GetUnitFaction()			// プレイヤーと同じ陣営で
				   && i != TalkTarget )																// 交戦相手でもない
				 {
					if ( -1 == Target1 )
					{
						Target1 = i;
						battlemanager.SetBattleFriend( 1, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target2 )
					{
						Target2 = i;
						battlemanager.SetBattleFriend( 2, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target3 )
					{
						Target3 = i;
						battlemanager.SetBattleFriend( 3, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target4 )
					{
						Target4 = i;
						battlemanager.SetBattleFriend( 4, i );
						ActionFlag = true;
						break;
					}
				 }
				 
				 if ( true == ActionFlag )
				 {
				 	gui.ShowTalk( i, unitdefs.GetTalk( i, 6 ) );
				 	i++;
				 	@event.SetProgress( 101 );
				 }
				 else
				 {
				 	@event.SetProgress( 101 );
				 	@event.RunEvent( 0 );
				 }
			}
			else if ( 103 == progress )	// 敵参加
			{
				bool ActionFlag = false;

				for ( ; i<UnitManager.unit.Length; i++ )
				 if ( 1 > Vector3.Distance ( UnitManager.unit[ 0 ].transform.position, UnitManager.unit[ i ].transform.position ) )		// 近くにいて
				  if ( AlgoType.Battle != UnitManager.unitdata[ i ].GetAlgo()						// 戦闘中でなく
				   && AlgoType.Recover != UnitManager.unitdata[ i ].GetAlgo()						// 回復中でない
				   && UnitManager.unitdata[ i ].GetUnitFaction() == UnitManager.unitdata[ TalkTarget ].GetUnitFaction()	// 会話相手と同じ陣営で
				   && i != TalkTarget )																// 会話相手でも、プレイヤーでもない
				 {
					if ( -1 == Target1 )
					{
						Target1 = i;
						battlemanager.SetBattleEnemy( 1, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target2 )
					{
						Target2 = i;
						battlemanager.SetBattleEnemy( 2, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target3 )
					{
						Target3 = i;
						battlemanager.SetBattleEnemy( 3, i );
						ActionFlag = true;
						break;
					}
					else if ( -1 == Target4 )
					{
						Target4 = i;
						battlemanager.SetBattleEnemy( 4, i );
						ActionFlag = true;
						break;
					}
				 }
				 
				 if ( true == ActionFlag )
				 {
					if ( 0 == player.GetLanguage() )
						gui.ShowText( UnitManager.unitdata[ i ].GetUnitName() + "の軍団が敵軍として参加しました！" );
					else
						gui.ShowText( UnitManager.unitdata[ i ].GetUnitName() + "'s troops have joined in\nas your enemy!" );

				 	i++;
				 	@event.SetProgress( 101 );
				 }
				 else
				 {
				 	@event.SetProgress( 101 );
				 	@event.RunEvent( 0 );
				 }
			}
			else if ( 104 == progress )	// 戦闘開始
			{
				gui.HideNext();
				// Random encounters are fought as field battles.
				battlemanager.StartCoroutine( battlemanager.StartPlayerBattle( BattleType.Field ) );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}

		// 領主就任
		if ( 37 == Current )					// プレイヤーを領主指名する
		{
			if ( 0 == progress )				// 離席可能選択
			{
				// Up to three bases are offered. ID 2 and ID 3 may be -1, and the menu size is
				// chosen from ID3 downwards: a valid ID2 with ID3 at -1 gives two offers. ID1 is
				// shown in every case, so it must be a valid base.
				ID1 = @event.GetID( 1 );
				ID2 = @event.GetID( 2 );
				ID3 = @event.GetID( 3 );

				gui.ShowBackGround( 0 );

				if ( -1 != ID3 )
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "今回は断る", BaseManager.basedata[ ID1 ].GetBaseName() + "の領主を引き受ける",
									BaseManager.basedata[ ID2 ].GetBaseName() + "の領主を引き受ける", BaseManager.basedata[ ID3 ].GetBaseName() + "の領主を引き受ける" );
					else
						gui.ShowSelection( "Not this time", BaseManager.basedata[ ID1 ].GetBaseName(),
									BaseManager.basedata[ ID2 ].GetBaseName(), BaseManager.basedata[ ID3 ].GetBaseName() );
				else if ( -1 != ID2 )
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "今回は断る", BaseManager.basedata[ ID1 ].GetBaseName() + "の領主を引き受ける",
									BaseManager.basedata[ ID2 ].GetBaseName() + "の領主を引き受ける" );
					else
						gui.ShowSelection( "Not this time", BaseManager.basedata[ ID1 ].GetBaseName(),
									BaseManager.basedata[ ID2 ].GetBaseName() );
				else
					if ( 0 == player.GetLanguage() )
						gui.ShowSelection( "今回は断る", BaseManager.basedata[ ID1 ].GetBaseName() + "の領主を引き受ける" );
					else
						gui.ShowSelection( "Not this time", BaseManager.basedata[ ID1 ].GetBaseName() );
					
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "あなたを上記いずれかの\n領主に任ずるとのことです！" );
				else
					gui.ShowText( "You are to assume post at\nany of the above!" );
			}
			else if ( 1 == progress )			// 就任判定
			{
				// Selection 0 turns the post down and ends the event. Selections 1 to 3 hand the
				// matching base to unit 0 and go to step 10.
				if ( 0 == selection )
				{
					@event.SetProgress( 1000 );
					
					if ( 0 == player.GetLanguage() )
						gui.ShowText( "今回は領主就任を見送りました" );
					else
						gui.ShowText( "Maybe next time…" );
				}
				else if ( 1 == selection || 2 == selection || 3 == selection )
				{
					@event.SetProgress( 10 );
					
					if ( 1 == selection )
					{
						BaseManager.basedata[ ID1 ].SetBaseOwner( 0 );

						if ( 0 == player.GetLanguage() )
							gui.ShowText( "あなたが" + BaseManager.basedata[ ID1 ].GetBaseName() + "の領主となりました" );
						else
							gui.ShowText( "You became the lord of " + BaseManager.basedata[ ID1 ].GetBaseName() + "" );
					}
					else if ( 2 == selection )
					{
						BaseManager.basedata[ ID2 ].SetBaseOwner( 0 );

						if ( 0 == player.GetLanguage() )
							gui.ShowText( "あなたが" + BaseManager.basedata[ ID2 ].GetBaseName() + "の領主となりました" );
						else
							gui.ShowText( "You became the lord of " + BaseManager.basedata[ ID2 ].GetBaseName() + "" );
					}
					else
					{
						BaseManager.basedata[ ID3 ].SetBaseOwner( 0 );

						if ( 0 == player.GetLanguage() )
							gui.ShowText( "あなたが" + BaseManager.basedata[ ID3 ].GetBaseName() + "の領主となりました" );
						else
							gui.ShowText( "You became the lord of " + BaseManager.basedata[ ID3 ].GetBaseName() + "" );
					}
				}
			}
			else if ( 10 == progress )			// クエストレジスト
			{
				// When flag 0 is 23, event 21 is started; otherwise the event ends.
				if ( 23 == @event.GetFlag( 0 ) )										// 領主クエスト中だったら
					@event.StartEvent( 21 );											// ミディア会話から終了イベントへ
				else
				{
					@event.SetProgress( 1000 );
					@event.RunEvent( 0 );
				}
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		// 領主就任
		if ( 38 == Current )					// NPCを領主指名する
		{
			if ( 0 == progress )
			{
				ID1 = @event.GetID( 1 );
				ID2 = @event.GetID( 2 );		// 着任する領主の軍団リーダー
				
				// Ownership changes at step 0, before the message is shown. ID 2 is the new lord's
				// unit index.
				BaseManager.basedata[ ID1 ].SetBaseOwner( ID2 );

				gui.ShowBackGround( 0 );

				if ( 0 == player.GetLanguage() )
					gui.ShowText( UnitManager.unitdata[ ID2 ].GetUnitName() + "が" + BaseManager.basedata[ ID1 ].GetBaseName() + "の領主となりました" );
				else
					gui.ShowText( UnitManager.unitdata[ ID2 ].GetUnitName() + " became the lord of " + BaseManager.basedata[ ID1 ].GetBaseName() + "" );
					
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}

		//-----------------------------------------------------------------------------------------
		// 地下室～玄関 //
		
		if ( 6 == Current )
		{
			if ( 0 == progress )
			{
				// Step 0 goes straight to 1000. That step does not call EndEvent: it fades out,
				// waits two seconds, calls InstanceMainData and loads the Opening scene.
				@event.SetProgress( 1000 );					// スタート位置に戻してイベント終了
				@event.RunEvent( 0 );
			}
			else if ( 1000 == progress )
			{
				gui.FadeOut();
				yield return new WaitForSeconds( 2 );
				
				datamanager.InstanceMainData();
				Application.LoadLevel( "Opening" );				// 画面遷移
			}
		}
		
		
		//-----------------------------------------------------------------------------------------
		// チュートリアル //

		if ( 7 == Current )
		{
			// Events 7 to 25 are mostly fixed series of companion lines, one per step. Their last
			// step usually sets a flag with SetFlag and moves to 1000.
			if ( 0 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様！\n近くでほかの軍団が戦っています！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master!\nThere are other troops fighting nearby!" );
			else if ( 1 == progress )												// Event：軍団の戦いの説明
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 25, "", "軍団同士の戦闘に参加するには\n【会話ボタン】を押してください" );
				else
					gui.ShowTalkWithName( 21, "Medea", "To participate in a fight between troops,\npress the 【Talk Button】" );
					
				// Flag 14 is set to 1 here; event 8 sets flag 16 and event 9 sets flag 15 the same
				// way.
				@event.SetFlag( 14, 1 );
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 8 == Current )
		{
			if ( 0 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様！\n近くで攻城戦が起きています！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master!\nThere is a seige happening nearby!" );
			else if ( 1 == progress )												// Event：軍団の戦いの説明
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 26, "", "攻城戦に参加するには\n【拠点ボタン】を押してください" );
				else
					gui.ShowTalkWithName( 26, "", "To participate in a seige,\npress the 【Base Button】" );

				@event.SetFlag( 16, 1 );
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 9 == Current )
		{
			if ( 0 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様！\n近くにほかの軍団がいます！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master!\nThere is another band nearby!" );
			else if ( 1 == progress )												// Event：軍団の戦いの説明
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 25, "", "軍団に近づくと、【会話ボタン】が\n表示されます" );
				else
					gui.ShowTalkWithName( 25, "", "When you are near the band,\nthe 【Talk Button】 will appear" );
			else if ( 2 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 25, "", "軍団と交流したり、攻撃するためには\n【会話ボタン】を押してください" );
				else
					gui.ShowTalkWithName( 25, "", "To talk or to attack,\npress the 【Talk Button】" );
					
				@event.SetFlag( 15, 1 );
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 10 == Current )
		{
			if ( 0 == progress )
			{
				// Before the first line is shown, this step starts a quest through NewQuest, sets
				// the player's army to 7 and sets flag 13.
				player.NewQuest( 0, 6, 100, 5 );
				UnitManager.unitdata[ 0 ].SetArmy( 7 );												// 兵力を増やす
				@event.SetFlag( 13, 1 );
			
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "街を出ましたね！\nいよいよ戦いが迫っています" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Now we've left town!\nWe're almost at the battle" );
			}
			else if ( 1 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "そろそろ旅の記録をつけておきませんか？\nなにが起きるかわかりませんし…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "We should make a record of our travels\nWe don't know what's going to happen…" );
			else if ( 2 == progress )												// Event：セーブの説明
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 28, "", "セーブするには【設定ボタン】を\n押し、【セーブ】を選んでください" );
				else
					gui.ShowTalkWithName( 28, "", "To save, press the 【Settings Button】\nand choose 【Save】" );
			else if ( 3 == progress )
			{
				if ( 0 == player.GetLanguage() )
				{
					gui.ShowTalkWithName( 21, "ミディア", "記録をつけ終えたら、\n近くの【盗賊のねぐら】に向かいましょう！" );
					player.SetToDo( "記録をつけたら【盗賊のねぐら】に向かう" );
				}
				else
				{
					gui.ShowTalkWithName( 21, "Medea", "After we write the record,\nLet's head towards the 【Bandits' Den】!" );
					player.SetToDo( "head towards the 【Bandits' Den】 after saving" );
				}

				// Flag 0 goes up in steps across these events: 7 here, 8 in event 11, 10 in event
				// 12, 12 in 13, 14 in 14, 18 in 15, 20 in 16, 24 in 21, 29 in 23 and 30 in 25.
				@event.SetFlag( 0, 7 );
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 11 == Current )
		{
			if ( 0 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様！\n近くに拠点があります！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master!\nTheir base is close by!" );
			else if ( 1 == progress )												// Event：拠点の説明
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 26, "", "拠点に近づくと、【拠点ボタン】が\n表示されます" );
				else
					gui.ShowTalkWithName( 21, "Medea", "When you are near the base,\nthe 【Base Button】will appear" );
			else if ( 2 == progress )
			{
				if ( 0 == player.GetLanguage() )
				{
					gui.ShowTalkWithName( 26, "", "拠点に入ったり、攻撃したりするためには\n【拠点ボタン】を押してください" );
					player.SetToDo( "【盗賊のねぐら】を攻撃する" );
				}
				else
				{
					gui.ShowTalkWithName( 26, "", "To enter or to attack,\npress the 【Base Button】" );
					player.SetToDo( "Attack the 【Bandits' Den】" );
				}

				// Flag 0 at 8 is the value that event 2 step 1 checks before refusing an IB point
				// whose type is not 0.
				@event.SetFlag( 0, 8 );
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 12 == Current )
		{
			if ( 0 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様！　\n初戦闘、お疲れ様でした！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master!\nWell done in your first battle!" );
			else if ( 1 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "戦闘では勝っても負けても\n戦果に応じた報酬が手に入ります" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Even if we win or lose, we will receive\nrewards according to our achievements " );
			else if ( 2 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "負けてしまうと報酬は\n半分になってしまいますが…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Although we only get half our reward\nwhen we lose…" );
			else if ( 3 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様が敵を攻撃したり、撃破すると\n多くの戦果をあげることができます" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master, the more you take part in the battle\nthe higher the reward" );
			else if ( 4 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "より多くの敵を自分の手で攻撃し\nできるだけ高い報酬を獲得しましょう" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Take down as many enemies as you can\nand aim to receive higher rewards" );
			else if ( 5 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "さて、それではいったん街に戻りましょう" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Okay, let's go back to the city" );
			else if ( 6 == progress )												// Event：街へ戻る
			{
				if ( 0 == player.GetLanguage() )
				{
					gui.ShowTalkWithName( 21, "ミディア", "せっかく報酬を手に入れたのです\n使わなきゃですね！" );
					player.SetToDo( "【都市】に入る" );
				}
				else
				{
					gui.ShowTalkWithName( 21, "Medea", "We have money now,\nwe have to go and spend it!" );
					player.SetToDo( "Enter any 【City】" );
				}

				@event.SetFlag( 0, 10 );
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 13 == Current )
		{
			if ( 0 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様、このアスガルドは\n広大な大陸です" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master,Asgard is a vast continent" );
			else if ( 1 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "もし道に迷ったら\n地図を見てみてくださいね" );
				else
					gui.ShowTalkWithName( 21, "Medea", "If you get lost,\njust take a look at the map" );
			else if ( 2 == progress )												// Event：地図の説明（１ページ目）
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 27, "", "【地図ボタン】を押せば\n地図を見ることができます" );
				else
					gui.ShowTalkWithName( 27, "", "To view the map,\npress the 【Map Button】" );
			else if ( 3 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "地図には【自由都市スクルド】以外の\n【都市】もかいてあります" );
				else
					gui.ShowTalkWithName( 21, "Medea", "There are other 【Cities】 shown on the map\nother than 【the Free City of Skuld】" );
			else if ( 4 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "東の【王宮都市ミズガルド】や\n北の【城塞都市アヴァロン】…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "In the East is 【the Royal City of Midgard】\nIn the North, 【the Citadel of Avalon】" );
			else if ( 5 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "この大陸には４つの国と\nその首都である４つの【都市】があります" );
				else
					gui.ShowTalkWithName( 21, "Medea", "This continent has four countries\nand these four 【Cities】 are its capitals" );
			else if ( 6 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "…このまま他の【都市】へ向かってみるのも\nいいかもしれませんね" );
				else
					gui.ShowTalkWithName( 21, "Medea", "It might be a good idea to go to\na different 【City】 from here" );
			else if ( 7 == progress )												// Event：主君
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "…ご主人様、どこかの街に着いたら\nお話したいことがあります" );
				else
					gui.ShowTalkWithName( 21, "Medea", "…Master, I want to talk to you\nwhen we've reached a city somewhere" );
			else if ( 8 == progress )
			{
				if ( 0 == player.GetLanguage() )
				{
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様になにか恩返しできないか\n少し考えてみたのです" );
					player.SetToDo( "どこかの【都市】に入る" );
				}
				else
				{
					gui.ShowTalkWithName( 21, "Medea", "I've been thinking about what I can do\nto repay your kindness " );
					player.SetToDo( "Enter any city" );
				}

				@event.SetFlag( 0, 12 );
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 14 == Current )
		{
			if ( 0 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様、アスガルドにはいま\n４つの国があります" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master, there are currently\nfour countries in Asgard" );
			else if ( 1 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "それぞれの国は首都として\n【都市】を保有しています" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Each country keeps a 【City】\nas their capital" );
			else if ( 2 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "まだ見ていない【都市】があれば\n見ておくといいかもしれません" );
				else
					gui.ShowTalkWithName( 21, "Medea", "There are still 【Cities】 we haven't seen yet\nMaybe we should go visit them" );
			else if ( 3 == progress )	
			{
				// An empty string clears the to-do line.
				player.SetToDo( "" );								// 行動メッセージクリア
				
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "迷ったら、地図を見てくださいね" );
				else
					gui.ShowTalkWithName( 21, "Medea", "If you get lost, please view the map" );
					
				@event.SetFlag( 0, 14 );					// クエスト：配下情報入手
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 15 == Current )
		{
			if ( 0 == progress )										// Event：戦争の説明
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "街を出るときに聞いたのですが…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "I heard when we were leaving the city…" );
			else if ( 1 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "どうやら、近いうちに開戦するみたいです\n国境で小競り合いが起きたとか…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Apparently, war is beginning soon\nThere was some trouble at the borders…" );
			else if ( 2 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "戦争になったら、敵国の騎士とも\n戦わなければなりません" );
				else
					gui.ShowTalkWithName( 21, "Medea", "When we are at war you'll have to fight\nwith the knights of the opposing country" );
			else if ( 3 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "そのときに備えて、準備を進めましょう！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "We must be prepared!" );
			else if ( 4 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 32, "", "騎士になると24時間ごとに\n国から給与が支払われます" );
				else
					gui.ShowTalkWithName( 32, "", "When you are a knight, you will be paid\nevery 24 hours from your country" );
			else if ( 5 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 32, "", "時間はフィールドで移動や待機することで\n経過していきます" );
				else
					gui.ShowTalkWithName( 32, "", "Time will elapse when you spend time\nout in the field" );
			else if ( 6 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 32, "", "次の給与までの残り時間は\n【時間アイコン】の隣に表示されています" ); 
				else
					gui.ShowTalkWithName( 32, "", "The amount of time left will be shown\nnext to the 【Time Icon】" ); 

				@event.SetFlag( 0, 18 );								// イベント終了
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 16 == Current )
		{
			if ( 0 == progress )
			{
				// Sets War for every ordered pair of different factions, using the field i and
				// Target1 as loop counters. Relations are stored per direction, so both i to
				// Target1 and Target1 to i are written.
				for ( i=0; i<FactionManager.faction.Length; i++ )		// 各国はお互いに交戦状態
				 for ( Target1=0; Target1<FactionManager.faction.Length; Target1++ )
					if ( i != Target1 ) FactionManager.factiondata[ i ].SetRelation( ( FactionType)Target1, RelationType.War );
				
				if ( 0 == player.GetLanguage() )					// Event：戦争開始と参加の説明
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様！\n今、国から急報がありました！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master! We've just had an urgent message\nfrom the country!" );
			}
			else if ( 1 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "いよいよ開戦です！我が国は\n他国すべてと交戦状態に入りました！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Our country is now in war with\nall the other countries on the continent!" );
			else if ( 2 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "戦争とは【城】の奪い合いです" );
				else
					gui.ShowTalkWithName( 21, "Medea", "War means taking over other 【Castles】" );
			else if ( 3 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "隙があれば他国の【城】を攻略し\n他国の攻撃から自国の【城】を守るのです" );
				else
					gui.ShowTalkWithName( 21, "Medea", "The objective is to capture 【Castles】\nand to protect your own from the enemy" );
			else if ( 4 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "【城】の守りは強固ですが\n味方の軍団と共闘すれば攻め落とせます" );
				else
					gui.ShowTalkWithName( 21, "Medea", "The 【Castles】 are heavily guarded\nbut can be conquered if you team up" );
			else if ( 5 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "また、他国の軍団は\n我が国の敵となりますので…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Forces from opposing countries\nare enemies to our own country, so…" );
			else if ( 6 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "これからは、他国の軍団を見かけたら\n近づかないようにしてください" );
				else
					gui.ShowTalkWithName( 21, "Medea", "From now on, try not to get too near those armies" );
			else if ( 7 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "逆に、味方の軍団が戦っているところに\n遭遇したら、共に戦うようにしましょう！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "If you see one of your own friendly troops\nin a battle, join them to fight!" );
			else if ( 8 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 25, "", "戦闘の近くで【軍団ボタン】を押すと\n戦闘に割り込むことができます" );
				else
					gui.ShowTalkWithName( 25, "", "To join in a battle\npress the 【Army Button】" );
			else if ( 9 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "じきに遠征や防衛戦への参加命令が\n国から出るはずです" );
				else
					gui.ShowTalkWithName( 21, "Medea", "You will soon be ordered an expedition\nor a defence mission" );
			else if ( 10 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "今はそれに備えて準備を続けましょう！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Let's keep preparing for those quests!" );

				@event.SetFlag( 0, 20 );								// クエスト：遠征or防衛戦参加
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 17 == Current )
		{
			if ( 0 == progress )										// Event：遠征システムの説明
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様！　遠征が始まりました！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master! An expedition has started!" );
			else if ( 1 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご私たちの軍団にも\n参加命令が出ています" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Our troops have also been assigned\nto this mission" );
			else if ( 2 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "遠征は、敵の城を奪うために\n支配者が行う戦いです" );
				else
					gui.ShowTalkWithName( 21, "Medea", "An expedition is an order from\nthe ruler of a country to take over a castle" );
			else if ( 3 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "つまり、敵の城を落とすか\n遠征している支配者が敗北するまで…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Which means, until the castle is taken\nor the ruler of the castle falls…" );
			else if ( 4 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "遠征は続くということになります" );
				else
					gui.ShowTalkWithName( 21, "Medea", "The expedition continues" );
			else if ( 5 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "遠征が始まると、その国の軍団は\n国の支配者と共に敵の城へ進軍します" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Once the expedition starts, armies\nattack castles whilst protecting its ruler" );
			else if ( 6 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "私達も支配者と共に\n進軍しなければならないわけですが…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "We are also ordered to take part in these\nexpeditions, but…" );
			else if ( 7 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "支配者がどこにいるのか\nわからない場合もあると思います" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Sometimes we don't know where where the ruler is" );
			else if ( 8 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "そういうときは、攻撃目標の城へ\n先回りして待っていましょう" );
				else
					gui.ShowTalkWithName( 21, "Medea", "In those cases, we can go straight to the\ntarget castle and wait" );
			else if ( 9 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 31, "", "国から与えられたクエストは\n【ステータスボタン】から確認できます" );
				else
					gui.ShowTalkWithName( 31, "", "To see quests ordered by the country,\npress the 【Status Button】" );

				// Events 17 to 22 each set one flag to 1 at their last step: 4 here, then 5, 6, 7
				// and 8. Event 21 instead sets flag 0 to 24.
				@event.SetFlag( 4, 1 );									// クエスト：拠点で遠征を受け取る
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 18 == Current )
		{
			if ( 0 == progress )										// Event：防衛戦システムの説明
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様！　防衛戦が始まりました！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master! A defence battle has started!" );
			else if ( 1 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご私たちの軍団にも\n参加命令が出ています" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Our troops have also been assigned\nto this mission" );
			else if ( 2 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "防衛戦は、自国の城を敵の攻撃から\n守ることを目的に行われます" );
				else
					gui.ShowTalkWithName( 21, "Medea", "A defence battle means that one of our\ncastles is under attack by the enemy" );
			else if ( 3 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "つまり、敵が城を落とすか\n敵があきらめるまで…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Which means, until the castle is taken\nor the country falls…" );
			else if ( 4 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "防衛戦は続くということになります" );
				else
					gui.ShowTalkWithName( 21, "Medea", "The defence battle continues" );
			else if ( 5 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "防衛戦が始まったら、その国の軍団は\n目標の城を守るために急行します" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Once the defence has started, the armies\nof that country will rush to the castle" );
			else if ( 6 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "私達も、できるだけ多くの兵士を連れて\n城に駆けつけましょう！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "We too must get there at once\nwith as many soldiers we can manage!" );
			else if ( 7 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 31, "", "国から与えられたクエストは\n【ステータスボタン】から確認できます" );
				else
					gui.ShowTalkWithName( 31, "", "To see quests ordered by the country,\npress the 【Status Button】" );

				@event.SetFlag( 5, 1 );									// クエスト：拠点で防衛戦を受け取る
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 19 == Current )
		{
			if ( 0 == progress )										// Event：遠征攻撃結果の説明
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "支配者は攻撃目標の城に到着すると\n攻城戦を開始します" );
				else
					gui.ShowTalkWithName( 21, "Medea", "When the ruler reaches the target castle,\nthe battle begins" );
			else if ( 1 == progress )											// Event：遠征攻撃結果の説明２
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "攻城戦が始まったら\n私達も参加しましょう！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Once the battle starts,\nwe can join in!" );
			else if ( 2 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 26, "", "攻城戦に参加するには\n近くで【拠点ボタン】を押してください" );
				else
					gui.ShowTalkWithName( 26, "", "To join in a battle at a castle\npress the 【Base Button】 nearby" );

				@event.SetFlag( 6, 1 );									// クエスト：遠征攻撃結果を見る
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}

		if ( 20 == Current )
		{
			if ( 0 == progress )										// Event：防衛結果の説明
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "目標の城がすでに攻撃を受けていれば\n私達も参加しましょう！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "If battle has already started at the target,\njoin as soon as you can!" );
			else if ( 1 == progress )
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 26, "", "攻城戦に参加するには\n近くで【拠点ボタン】を押してください" );
				else
					gui.ShowTalkWithName( 26, "", "To join in a battle at a castle\npress the 【Base Button】 nearby" );
			else if ( 2 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "もし戦闘がまだ始まっていなければ\n近くで待機して敵の到着を待ちましょう" );
				else
					gui.ShowTalkWithName( 21, "Medea", "If the battle hasn't started yet,\nwait nearby the targeted castle" );
			}
			else if ( 3 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "じきに、敵が攻めてくるはずです" );
				else
					gui.ShowTalkWithName( 21, "Medea", "The enemy should come soon" );
			}
			else if ( 4 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 29, "", "その場で待機するためには\n【左スティック】を押し下げてください" );
				else
					gui.ShowTalkWithName( 29, "", "To wait at the location\npress the 【Left Joystick】 down" );

				@event.SetFlag( 7, 1 );									// クエスト：防衛結果を見る
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 21 == Current )
		{
			if ( 0 == progress )											// Event：城を与えられる
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "とうとう領地をいただきましたね！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "You finally have your own castle!" );
			else if ( 1 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "これで、ご主人様はその領地では\n小さな王様となりました！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "From now on, you are the king\nof your small territory!" );
			else if ( 2 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "いただいた領地からは税を徴収したり\n領民を兵士として徴兵したりできます" );
				else
					gui.ShowTalkWithName( 21, "Medea", "You can now collect a small tax and\ncarry soldiers from the castle as your own" );
			else if ( 3 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "さっそく、いただいた領地に\n向かいましょう！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Let's head towards our new castle!" );
			else if ( 4 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 30, "", "自分の領地は【自拠点アイコン】として\n地図に表示されています" ); 
				else
					gui.ShowTalkWithName( 30, "", "Your castle will be shown with\nthe 【Home Icon】 on the map" ); 
			}
			else if ( 5 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "自分の領地の場所がわからなくなったら\n地図を見てみましょう"); 
				else
					gui.ShowText( "View the map to see where your castle is" ); 
					
				@event.SetFlag( 0, 24 );									// クエスト：自拠点に入りなおす
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 22 == Current )
		{
			if ( 0 == progress )											// Event：自拠点へ向かおう
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 26, "", "自分の所有する拠点に入りたいときは\n近くで【拠点ボタン】を押してください" ); 
				else
					gui.ShowTalkWithName( 26, "", "To enter your own territory\npress the 【Home Icon】 nearby" ); 
				
				@event.SetFlag( 8, 1 );									// クエスト：拠点入城仕直し
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				@event.EndEvent();
			}
		}
		
		if ( 23 == Current )
		{
			if ( 0 == progress )											// Event：城の持ち主
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "とうとう…支配者になられたのですね" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Wow…You're finally a ruler!" );
			else if ( 1 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "もう、ご主人様は誰の指示も受ける\n必要はありません" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master, you no longer need to take\norders from anybody" );
			else if ( 2 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様こそがこの国の支配者であり\n全領土の領主でもあるのです" );
				else
					gui.ShowTalkWithName( 21, "Medea", "You and only you are the ruler and\nlord of all the territories in this country" );
			else if ( 3 == progress )	
			{
				// Every base owned by a unit of the player's faction is given to unit 0, the
				// player.
				for ( i=0; i<BaseManager.@base.Length; i++ )
					if ( UnitManager.unitdata[ BaseManager.basedata[ i ].GetBaseOwner() ].GetUnitFaction() == UnitManager.unitdata[ 0 ].GetUnitFaction() )
						BaseManager.basedata[ i ].SetBaseOwner( 0 );			// 自領地をプレイヤー領地に

				// The faction's king unit from GetKing takes the faction's name parts, is demoted
				// to Lord with a max army of 50, and the player's unit becomes King.
				Target4			= FactionManager.factiondata[ ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() ].GetKing();
				UnitManager.unitdata[ Target4 ].SetPreName( FactionManager.factiondata[ ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() ].GetPreName()  );
				UnitManager.unitdata[ Target4 ].SetAftName( FactionManager.factiondata[ ( int)UnitManager.unitdata[ 0 ].GetUnitFaction() ].GetAftName()  );
				UnitManager.unitdata[ Target4 ].SetUnitRank( RankType.Lord );							// 他の支配者は領主に格下げ
				UnitManager.unitdata[ Target4 ].SetMaxArmy( 50 );
				UnitManager.unitdata[ 0 ].SetUnitRank( RankType.King );

				if ( 0 == player.GetLanguage() )
					gui.ShowText( "新たな支配者であるあなたに\n国の全領地が返却されました" );
				else
					gui.ShowTalkWithName( 21, "Medea", "They have given back all territories\nto you, the new ruler" );
			}
			else if ( 4 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "今後は【近衛兵】がご主人様と共に\n戦ってくれます" );
				else
					gui.ShowTalkWithName( 21, "Medea", "From now on, the 【Imperial Guard】 will\nbe at your side on the battle field" );
			else if ( 5 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "【近衛兵】は１人につき１日１００リングも\n維持費がかかりますが…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "The 【Imperial Guard】 will cost you\n100 Rings for every soldier each day…" );
			else if ( 6 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様の広大な領地からの収入を\n考えると…どうでもいいことですね" );
				else
					gui.ShowTalkWithName( 21, "Medea", "But think of the earnings you have from\nall your territories…It's no big deal" );
			else if ( 7 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "それに、国中の軍団に遠征を命じたり\n領主に領地を与えたりすることもできます" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Also, you now command all your army\nand give them territories if you wanted" );
			else if ( 8 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "詳しくは、城の大臣や武官に\n聞いてくださいね" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Just ask the Cabinet Minister and\nthe Military Officer" );
			else if ( 9 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "…ついに、ここまできたのですね" );
				else
					gui.ShowTalkWithName( 21, "Medea", "…We've come so far" );
			else if ( 10 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "支配者としての、ただひとつのお仕事…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "As a ruler, your only job…" );
			else if ( 11 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "それは、全ての拠点を制圧し\n混沌としたこの世界を統一することです" );
				else
					gui.ShowTalkWithName( 21, "Medea", "…is to take over all existing territories\nand merge the countries into one" );
			else if ( 12 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ご主人様は、きっとそれができる\nただひとりの支配者です" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master, only one ruler can achieve that" );
			else if ( 13 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "民衆はみな、ご主人様をアスガルド最後の希望だと言います…" );
				else
					gui.ShowTalkWithName( 21, "Medea", "The people think that you, master,\nis Asgard's last hope…" );
			else if ( 14 == progress )	
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "そんな民衆の想いは、きっとご主人様を\n勝利に導いてくれるはずです" );
				else
					gui.ShowTalkWithName( 21, "Medea", "I believe that their faith will\nlead you to victory" );

				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				// Flag 0 is set to 29 only at step 1000, after the last line. Event 34 tests for
				// this value before its world-conquest check.
				@event.SetFlag( 0, 29 );									// 新支配者
				@event.EndEvent();
			}
		}
		
		if ( 24 == Current )
		{
			if ( 0 == progress )												// Event：都市の防衛戦の説明
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "そういえば、ご主人様\n国は、都市が陥落すれば滅亡します" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Hey, master, I forgot to tell you!\nOnce a city is destroyed, the country falls" );
			else if ( 1 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "しかし、都市にはたくさんの兵士が\n集結していて、落とすのは困難です" );
				else
					gui.ShowTalkWithName( 21, "Medea", "But there are many soldiers in the cities\nand conquering it is going to be hard" );
			else if ( 2 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "ですから、まずは周囲の拠点を\nどんどん落としていきましょう" );
				else
					gui.ShowTalkWithName( 21, "Medea", "So, first we must attack\nits surrounding bases" );
			else if ( 3 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "国が保有する拠点が減れば\n都市の兵力も減っていきます" );
				else
					gui.ShowTalkWithName( 21, "Medea", "The more a country loses its territory,\nthe more they lose their military power" );
			else if ( 4 == progress )	
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "攻め落とせる数になったら…\nいよいよ決戦です" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Once the number dwindles…\nThat's your chance!" );
			else if ( 5 == progress )	
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowTalkWithName( 21, "ミディア", "がんばりましょう！\nご主人様！" );
				else
					gui.ShowTalkWithName( 21, "Medea", "Master!\nI just know that we can do it!" );

				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				// Flag 20 is set at the end step rather than on the last line.
				@event.SetFlag( 20, 1 );										// 都市防衛戦の説明
				@event.EndEvent();
			}
		}
		
		if ( 25 == Current )												
		{
			if ( 0 == progress )
			{
				if ( 0 == player.GetLanguage() )
					gui.ShowText( "アスガルド大陸の全拠点を制圧しました！" ); 
				else
					gui.ShowText( "You conquered all territories in Asgard" ); 
					
				// Flag 0 becomes 30. Step 1000 then fades out, calls InstanceMainData and loads
				// the Ending scene instead of calling EndEvent.
				@event.SetFlag( 0, 30 );										// クエスト：ゲームクリア
				@event.SetProgress( 1000 );
			}
			else if ( 1000 == progress )
			{
				gui.FadeOut();
				yield return new WaitForSeconds( 2 );
				
				datamanager.InstanceMainData();
				Application.LoadLevel( "Ending" );				// 画面遷移
			}
		}
		
		
		//-----------------------------------------------------------------------------------------
		// デバッグ情報 //
		
		if ( 39 == Current )
		{
			if ( 0 == progress )
			{
				// Shows device model, system and graphics memory, processor, shader level and
				// operating system from SystemInfo; the next step ends the event.
				gui.ShowBackGround( 0 );
				gui.ShowInfo( "デバイス名" + SystemInfo.deviceModel + "\nシステムメモリ" + SystemInfo.systemMemorySize + "\nグラフィックメモリ" + SystemInfo.graphicsMemorySize
					+ "\nプロセッサ" + SystemInfo.processorType + "\nシェーダ" + SystemInfo.graphicsShaderLevel + "\nOS" + SystemInfo.operatingSystem );
			}
			else if ( 1 == progress )					// デバック情報タップでイベント終了
				@event.EndEvent();
		}
	}
	
	public virtual void	Main()
	{
	}
}
