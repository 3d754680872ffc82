/*
 * Drives a chain of scripted town-screen tutorials as a singleton state machine. Start counts how
 * many of flags 0–9 are set, picks at most one tutorial whose completion flag is still clear, and
 * creates the arrow, dialog, button and title sprites. Each Update call then runs one step of that
 * tutorial's sequence, bobs the arrow, and redraws the dialog text. The steps narrow input with
 * NgFlag lock flags, wait on menu state or game data, and reopen UI as they go. A tap on the
 * dialog button hides the dialog, which is what the waiting steps poll for.
 */
using System.IO;
using UnityEngine;
using TalvoVel;

// チュートリアルシステム
public class TutorialSystem
{
	// シングルトン
	private static TutorialSystem	sInstance = null;

	// アクセサ
	public static TutorialSystem Instance
	{
		// Null until Create has been called, and null again after Delete.
		get { return sInstance; }
	}

	// チュートリアルNoを返す
	public E_TUTORIAL_NO	No
	{
		get { return mNo; }
	}

	// 表示するNPCセリフのID
	public int		MsgID
	{
		// Holds the id passed to SendMsg, or -1 when no NPC line is set.
		get { return mMsgID; }
	}

	private NgSprite	mArrow = null;			// 矢印画像
	private NgSprite	mDialog = null;			// ダイアログウィンドウ画像
	private NgSprite	mDialogBtn = null;		// ダイアログウィンドウのボタン画像
	private NgSprite	mTitle = null;			// タイトル
	private E_TUTORIAL_NO	mNo;					// チュートリアルNo
	/// <summary>
	/// Step index within the current tutorial's switch. Start sets it to 0 and EndTutorial sets it
	/// to -1; each step advances it by at most one per Update call.
	/// </summary>
	private int			mSeq;					// 実行中のシーケンス
	private int			mMsgID;					// 表示するNPCセリフのID
	/// <summary>
	/// Counts calls to IsEndMsg made after the caption has finished, and SendMsg resets it to 0.
	/// </summary>
	private int			mMsgWait;				// メッセージ送りのウェイト
	private int			mDialogMsgID;			// ダイアログウィンドウ内の文字列
	private float		mOffsetY;				// Y座標のずらし値
	/// <summary>
	/// Added to mOffsetY once per frame, and its sign flips at ±10. Only the sign changes, and the
	/// size stays 1.0.
	/// </summary>
	private float		mOffsetYSpeed;			// Y座標のずらし値の増減速度(速度にあたらない)
	/// <summary>
	/// Grows by 0.01 per IsEndTitle call, is capped at 1.0, and is used directly as the title's
	/// uniform scale.
	/// </summary>
	private float		mTitleInter;			// タイトル補間値
	private int			mTitleWait;				// タイトル表示後のウェイト
	/// <summary>
	/// Holds the 17 flags that every tutorial sets at its step 0 to lock the town UI.
	/// ClearLockUIFlag clears the same list.
	/// </summary>
	private readonly	int[]	mLockFlagTable = new int[]		// ロック対象とするフラグ
	{
		GameFlag.LOCK_UI_DUNGEON,
		GameFlag.LOCK_UI_EQUIP,
		GameFlag.LOCK_UI_PET,
		GameFlag.LOCK_UI_SHOP,
		GameFlag.LOCK_UI_HOME,
		GameFlag.LOCK_UI_EQUIP_WEAPON,
		GameFlag.LOCK_UI_EQUIP_PROTECTOR,
		GameFlag.LOCK_UI_EQUIP_ITEM,
		GameFlag.LOCK_UI_EQUIP_STATUS,
		GameFlag.LOCK_UI_SHOP_WEAPON,
		GameFlag.LOCK_UI_SHOP_PROTECTOR,
		GameFlag.LOCK_UI_SHOP_ITEM,
		GameFlag.LOCK_UI_SHOP_CHARGE,
		GameFlag.LOCK_UI_HOME_LVUP_BONUS,
		GameFlag.LOCK_UI_HOME_LOGIN_BONUS,
		GameFlag.LOCK_UI_HOME_OPTION,
		GameFlag.LOCK_UI_RETURN,
	};

	// コンストラクタ
	private TutorialSystem(){ mMsgID = -1; mSeq = -1; mOffsetY = 0.0f; mOffsetYSpeed = 1.0f; mDialogMsgID = -1; }

	// 作成＆破棄
	public static bool Create(){ if( sInstance == null ){ sInstance = new TutorialSystem(); } return( sInstance != null ); }
	/// <summary>
	/// Create makes the instance only once, so calling it again keeps the existing state. Delete
	/// releases sprites through Destroy before it drops the reference.
	/// </summary>
	public static void Delete(){ if( sInstance != null ){ sInstance.Destroy(); } sInstance = null; }

	// チュートリアルの実行状態にあるかどうかを判定する
	public static bool IsTutorial(){ return( sInstance != null && sInstance.No != E_TUTORIAL_NO.NONE ); }
	/// <summary>
	/// Matches only the tutorial chosen by the last Start. It is false before Create and after
	/// Delete.
	/// </summary>
	public static bool IsTutorial( E_TUTORIAL_NO no ){ return( sInstance != null && sInstance.No == no ); }

	// 破棄
	private void
	Destroy()
	{
		// スプライトを破棄
		if( mArrow != null )
		{
			// Only the arrow sprite is released here. End is the method that destroys all four
			// sprites.
			mArrow.Destroy();
			mArrow = null;
		}
	}

	// 開始
	public void
	Start()
	{
		// ゲーム実行済みフラグがセットされた数を数える
		int	cnt = 0;
		// Counts the game-done flags with indices 0 through 9. The result, 0 to 10, selects which
		// tutorial may run.
		int	max, i;
		for( i = 0, max = 10; i < max; i++ )
		{
			if( NgFlag.IsSet( i ) )
			{
				cnt++;
			}
		}

		E_TUTORIAL_NO	no = E_TUTORIAL_NO.NONE;
		// For example, with flags 0, 1 and 2 set, cnt is 3, so PET runs unless TUTORIAL_PET is
		// already set. A count of 0 or above 6 leaves no tutorial running.
		switch( cnt )
		{
		case 1:
			// With a count of 1 and the dungeon tutorial already done, no tutorial starts, but the
			// dungeon button lock is released so the menu stays usable.
			if( !NgFlag.IsSet( GameFlag.TUTORIAL_DUNGEON ) )
			{
				no = E_TUTORIAL_NO.DUNGEON;
			}else
			{
				// UIのロック解除
				NgFlag.ClearFlag( GameFlag.LOCK_UI_DUNGEON );
			}
			break;
		case 2:
			if( !NgFlag.IsSet( GameFlag.TUTORIAL_SHOP ) )
			{
				no = E_TUTORIAL_NO.SHOP;
			}
			break;
		case 3:
			if( !NgFlag.IsSet( GameFlag.TUTORIAL_PET ) )
			{
				no = E_TUTORIAL_NO.PET;
			}
			break;
		case 4:
			if( !NgFlag.IsSet( GameFlag.TUTORIAL_ITEM ) )
			{
				no = E_TUTORIAL_NO.ITEM;
			}
			break;
		case 5:
			if( !NgFlag.IsSet( GameFlag.TUTORIAL_BONUS ) )
			{
				no = E_TUTORIAL_NO.BONUS;
			}
			break;
		case 6:
			if( !NgFlag.IsSet( GameFlag.TUTORIAL_LOOP ) )
			{
				no = E_TUTORIAL_NO.LOOP;
			}
			break;
		}

		// The choice is stored even when it is NONE, so IsTutorial reports false and Update runs
		// no step.
		mNo = no;
		if( mNo != E_TUTORIAL_NO.NONE )
		{
			// Sequences begin at step 0, which sets the lock flags and the completion flag.
			mSeq = 0;

			// 矢印画像生成
			if( mArrow == null )
			{
				// Each sprite is created only when missing, so a repeated Start reuses sprites
				// that End has not destroyed.
				mArrow = SpriteUtility.Create( "tex_menu3", 207, 374, 336, 483, 129.0f, 110.0f, Vector2.zero, 0, 0, 5, false, "tutorial_arrow", null, null, "body" );
			}

			// ダイアログ画像生成
			if( mDialog == null )
			{
				mDialog = SpriteUtility.Create( "tex_menu2", 0, 632, 591, 1023, 591.0f, 391.0f, Vector2.zero, 0, 0, 5, false, "tutorial_dialog", null, null, "body" );
			}

			// ダイアログウィンドウのボタン画像生成
			if( mDialogBtn == null )
			{
				// The button reports touches to DetectTouch, and that is the only place the dialog
				// is closed.
				mDialogBtn = MenuUIUtility.CreateDecideButton(
					E_MENU_DECIDE_BTN.DECIDE,
					new NgSprite.DetechCollideTouch( this.DetectTouch ),
					Vector2.zero,
					4
				);
			}

			// タイトル生成
			if( mTitle == null )
			{
				mTitle = SpriteUtility.Create(
					"tex_menu3",
					512,
					220,
					1023,
					319,
					512.0f,
					100.0f,
					Vector2.zero,
					0, 0,
					5,
					false,
					"tutorial_title",
					null,
					null,
					"body"
				);
			}
		}
	}

	// 終了
	public void
	End()
	{
		// タイトル破棄
		if( mTitle != null )
		{
			// Destroys all four sprites and nulls them, so the next Start creates them again. The
			// tutorial number and step are left unchanged.
			mTitle.Destroy();
			mTitle = null;
		}

		// ダイアログウィンドウのボタン画像破棄
		if( mDialogBtn != null )
		{
			mDialogBtn.Destroy();
			mDialogBtn = null;
		}

		// ダイアログ画像破棄
		if( mDialog != null )
		{
			mDialog.Destroy();
			mDialog = null;
		}

		// 矢印画像破棄
		if( mArrow != null )
		{
			mArrow.Destroy();
			mArrow = null;
		}
	}

	// 毎フレーム処理
	public void
	Update()
	{
		// Runs the current tutorial's step first, so the arrow and dialog changes made in that
		// step take effect in the same frame. NONE runs nothing.
		switch( mNo )
		{
		case E_TUTORIAL_NO.DUNGEON:
			UpdateDungeon();
			break;
		case E_TUTORIAL_NO.SHOP:
			UpdateShop();
			break;
		case E_TUTORIAL_NO.PET:
			UpdatePet();
			break;
		case E_TUTORIAL_NO.ITEM:
			UpdateItem();
			break;
		case E_TUTORIAL_NO.BONUS:
			UpdateBonus();
			break;
		case E_TUTORIAL_NO.LOOP:
			UpdateLoop();
			break;
		}

		// 矢印が動く演出
		if( mArrow != null )
		{
			// Starting from offset 0 with speed +1, the arrow rises to 10, then falls to -10, then
			// rises again. One full swing takes 40 frames.
			if( mOffsetYSpeed < 0.0f )
			{
				mOffsetY += mOffsetYSpeed;
				if( mOffsetY <= -10.0f )
				{
					mOffsetYSpeed = -mOffsetYSpeed;
				}
			}else
			if( mOffsetYSpeed > 0.0f )
			{
				mOffsetY += mOffsetYSpeed;
				if( mOffsetY >= 10.0f )
				{
					mOffsetYSpeed = -mOffsetYSpeed;
				}
			}
			// Only the offset is set here; DispArrow sets the base position, so the bob is applied
			// on top of whatever point a step chose.
			Vector2	pos = new Vector2( 0.0f, mOffsetY );
			mArrow.SetOffsetPos( pos );
		}

		// ダイアログウィンドウ表示
		if( mDialog != null )
		{
			// The text is submitted again on every frame while the dialog sprite exists. A
			// mDialogMsgID of -1 is looked up like any other id, and nothing is drawn when the
			// lookup returns null.
			string	txt = null;
			MsgDatabase	md = MsgDatabase.Instance;
			if( md != null )
			{
				txt = md.GetMsg( mDialogMsgID );
			}

			if( txt != null )
			{
				FontDrawer	fd = FontDrawer.Instance;
				if( fd != null )
				{
					Vector2	dlgPos = (Vector2)mDialog.GetPos();
					// Places the text 260 to the left of the dialog's position and 128 above it,
					// and puts it on the layer one below the dialog.
					Vector2	pos = new Vector2( dlgPos.x - 260.0f, dlgPos.y + 128.0f );
					int		layer = mDialog.GetLayer() - 1;
					Vector2	mergin = MenuCommon.FONT_MERGIN2;
					int		spaceMax = 34;
					// The font size is set to 29 only for this call and is restored to the game
					// defaults right after, so other text drawing is unaffected.
					FontDrawer.Width = 29.0f;
					FontDrawer.Height = 29.0f;
					bool	isComplete;
					// Passes the full text length and a limit of 34 per line, so the whole message
					// is entered at once. isComplete is not used.
					fd.EntryText( txt, pos, MenuCommon.FONT_COLOR, mergin, layer, txt.Length, spaceMax, out isComplete );
					FontDrawer.Width = GameManage.FONT_WIDTH;
					FontDrawer.Height = GameManage.FONT_HEIGHT;
				}
			}
		}
	}

	// UIのロックフラグをセットする
	private void
	SetLockUIFlag()
	{
		if( mLockFlagTable == null )
		{
			return;
		}

		// Sets every flag in the table, including the lock on returning to town, which only
		// EndTutorial or ClearLockUIFlag clears.
		foreach( int flag in mLockFlagTable )
		{
			NgFlag.SetFlag( flag );
		}
	}

	// UIのロックフラグをクリアする
	private void
	ClearLockUIFlag()
	{
		if( mLockFlagTable == null )
		{
			return;
		}

		foreach( int flag in mLockFlagTable )
		{
			NgFlag.ClearFlag( flag );
		}
	}

	// チュートリアルを終了する
	private void
	EndTutorial()
	{
		// Resets the state so Update stops dispatching and IsTutorial turns false. The menu locks
		// set during the tutorial are cleared by each sequence's final step, and this method
		// clears only the return lock.
		mNo = E_TUTORIAL_NO.NONE;	// チュートリアルNo
		mSeq = -1;					// 実行中のシーケンス
		mMsgID = -1;				// 表示するNPCセリフのID
		DispArrow( Vector2.zero, 0.0f, false );		// 矢印画像
		// Hiding the dialog also clears LOCK_UI_ALL1, so no dialog lock outlives the tutorial.
		DispDialog( Vector2.zero, false, -1 );		// ダイアログウィンドウ画像
		DispTitle( false );							// タイトル
		NgFlag.ClearFlag( GameFlag.LOCK_UI_RETURN );	// タウン画面への復帰を有効にする
	}

	// 矢印の表示
	private void
	DispArrow( Vector2 pos, float rotZ, bool isDisp )
	{
		if( mArrow != null )
		{
			// The position and rotation are applied even when hiding. A rotation of 180 on Z
			// points the arrow the other way.
			mArrow.SetActive( isDisp );
			mArrow.SetPos( pos );
			mArrow.SetRot( new Vector3( 0.0f, 0.0f, rotZ ) );
		}
	}

	// ダイアログウィンドウの表示
	private void
	DispDialog( Vector2 pos, bool isDisp, int msgID )
	{
		if( mDialog != null )
		{
			mDialog.SetActive( isDisp );
			mDialog.SetPos( pos );
		}
		if( mDialogBtn != null )
		{
			mDialogBtn.SetActive( isDisp );
			// Keeps the button 120 units below the dialog centre.
			mDialogBtn.SetPos( new Vector2( pos.x, pos.y - 120.0f ) );
		}
		// While the dialog is shown, LOCK_UI_ALL1 stays set and mDialogMsgID selects the text that
		// Update draws. Hiding the dialog resets both.
		if( isDisp )
		{
			mDialogMsgID = msgID;

			// 他UIをロック
			NgFlag.SetFlag( GameFlag.LOCK_UI_ALL1 );
		}else
		{
			mDialogMsgID = -1;

			// ロック解除
			NgFlag.ClearFlag( GameFlag.LOCK_UI_ALL1 );
		}
	}

	// タイトルの表示
	private void
	DispTitle( bool isDisp )
	{
		if( mTitle != null )
		{
			mTitle.SetActive( isDisp );
			mTitle.SetScale( Vector3.zero );
		}
		// Resets the interpolation and the hold counter each time the title is shown or hidden, so
		// every title animation starts from scale 0.
		mTitleInter = 0.0f;
		mTitleWait = 0;
	}

	// タイトル表示が終わったかどうかを返す
	private bool
	IsEndTitle()
	{
		// Takes about 100 calls to grow to full size, then holds for 120 more before it returns
		// true. The caller must have shown the title with DispTitle(true) first.
		bool	isEnd = false;

		// 0.01刻みで補間値を進める
		mTitleInter += 0.01f;

		// 完全に拡大表示が終わったら120Frame待つ
		if( mTitleInter >= 1.0f )
		{
			mTitleInter = 1.0f;
			if( ++mTitleWait >= 120 )
			{
				isEnd = true;
			}
		}

		// 拡大率決定
		mTitle.SetScale( new Vector3( mTitleInter, mTitleInter, mTitleInter ) );

		// Each call scales the title, so this must be polled once per frame for the animation to
		// play.
		return( isEnd );
	}

	// ダイアログウィンドウが閉じられたかどうかを判定する
	private bool
	IsEndDialog()
	{
		// True once the dialog sprite is inactive, which happens when DetectTouch handles a tap.
		// If mDialog is null, the result stays false.
		if( mDialog != null && mDialog.IsActive() == false )
		{
			return( true );
		}

		return( false );
	}

	// 現在のメインメニューNo.を返す
	private E_MENU_MAIN
	GetMenuMain()
	{
		// Reads the town menu through Town.Instance, and reports NONE or null when the menu object
		// is absent. The helpers below follow the same pattern.
		MenuUI	menu = Town.Instance.Menu;
		if( menu != null )
		{
			return( menu.MenuMain );
		}

		return( E_MENU_MAIN.NONE );
	}

	// 現在のサブメニューNo.を返す
	private E_MENU_SUB
	GetMenuSub()
	{
		MenuUI	menu = Town.Instance.Menu;
		if( menu != null )
		{
			return( menu.MenuSub );
		}

		return( E_MENU_SUB.NONE );
	}

	// ダンジョンメニューのアクセサを返す
	private MenuDungeonUI
	GetMenuDungeon()
	{
		MenuUI	menu = Town.Instance.Menu;
		if( menu != null )
		{
			return( menu.MenuDungeon );
		}

		return( null );
	}

	// 装備メニューのアクセサを返す
	private MenuEquipUI
	GetMenuEquip()
	{
		MenuUI	menu = Town.Instance.Menu;
		if( menu != null )
		{
			return( menu.MenuEquip );
		}

		return( null );
	}

	// ショップメニューのアクセサを返す
	private MenuShopUI
	GetMenuShop()
	{
		MenuUI	menu = Town.Instance.Menu;
		if( menu != null )
		{
			return( menu.MenuShop );
		}

		return( null );
	}

	// ペットメニューのアクセサを返す
	private MenuPetUI
	GetMenuPet()
	{
		MenuUI	menu = Town.Instance.Menu;
		if( menu != null )
		{
			return( menu.MenuPet );
		}

		return( null );
	}

	// ホームメニューのアクセサを返す
	private MenuHomeUI
	GetMenuHome()
	{
		MenuUI	menu = Town.Instance.Menu;
		if( menu != null )
		{
			return( menu.MenuHome );
		}

		return( null );
	}

	// メッセージを送信する
	private void
	SendMsg( int msgID )
	{
		// Stores the NPC line id and restarts the 60-frame wait used by IsEndMsg.
		mMsgID = msgID;
		mMsgWait = 0;
	}

	// メッセージ送りが終わったかどうかを返す
	private bool
	IsEndMsg()
	{
		// Returns true on the 60th call after NPCTalkManage reports the caption finished. Calls
		// made before that do not count.
		if( NPCTalkManage.IsEndCaption() )
		{
			if( ++mMsgWait >= 60 )
			{
				return( true );
			}
		}

		return( false );
	}

	// ダンジョン解説のチュートリアル制御
	private void
	UpdateDungeon()
	{
		// Dungeon guide: title, NPC line, dialog, then arrows toward the dungeon menu, the stage
		// list and the loop count. It then waits for the dungeon run to finish.
		switch( mSeq )
		{
		case 0:
			// 不要なUIはロック状態にする
			SetLockUIFlag();
			// The completion flag is set at the first step, so a later Start will not pick this
			// tutorial again even if it is left unfinished.
			NgFlag.SetFlag( GameFlag.TUTORIAL_DUNGEON );
			mSeq++;
			break;

		// タイトル表示
		case 1:
			DispTitle( true );
			mSeq++;
			break;
		case 2:
			if( IsEndTitle() )
			{
				mSeq++;
			}
			break;
		case 3:
			DispTitle( false );
			mSeq++;
			break;

		// メッセージ送り
		case 4:
			SendMsg( 5000 );
			mSeq++;
			break;
		case 5:
			if( IsEndMsg() )
			{
				mSeq++;
			}
			break;
		case 6:
			DispDialog( new Vector2( 0.0f, 100.0f ), true, 5001 );
			mSeq++;
			break;
		case 7:
			// Waits for the dialog to be closed, then points at the dungeon button and unlocks
			// only that button.
			if( mDialog != null && !mDialog.IsActive() )
			{
				DispArrow( new Vector2( -256.0f, -390.0f ), 0.0f, true );
				NgFlag.ClearFlag( GameFlag.LOCK_UI_DUNGEON );
				mSeq++;
			}
			break;

		// ダンジョンメニューを表示させる
		case 8:
		{
			E_MENU_MAIN	mainNo = GetMenuMain();
			if( mainNo == E_MENU_MAIN.DUNGEON )
			{
				DispArrow( Vector2.zero, 0.0f, false );
				DispDialog( Vector2.zero, true, 5002 );
				// Clears the NPC line id, so MsgID reports -1 from this step on.
				mMsgID = -1;
				mSeq++;
			}
			break;
		}
		case 9:
			if( mDialog != null && !mDialog.IsActive() )
			{
				mSeq++;
			}
			break;

		// ダンジョンステージ選択メニューを表示させる
		case 10:
			DispArrow( new Vector2( -140.0f, -130.0f ), 0.0f, true );
			mSeq++;
			break;
		case 11:
		{
			E_MENU_SUB	subNo = GetMenuSub();
			if( subNo == E_MENU_SUB.DUNGEON_STAGE )
			{
				// Relocks the dungeon main button once the stage list is open, so the player
				// cannot leave it.
				NgFlag.SetFlag( GameFlag.LOCK_UI_DUNGEON );
				mSeq++;
			}
			break;
		}

		// ダンジョンステージ選択画面で弱点情報の解説
		case 12:
			DispArrow( Vector2.zero, 0.0f, false );
			DispDialog( Vector2.zero, true, 5003 );
			mSeq++;
			break;
		case 13:
			if( mDialog != null && !mDialog.IsActive() )
			{
				mSeq++;
			}
			break;

		// ダンジョンステージ選択画面で挑戦回数の解説
		case 14:
			DispArrow( new Vector2( 0.0f, -130.0f ), 0.0f, true );
			mSeq++;
			break;
		case 15:
		{
			MenuDungeonUI	dungeon = GetMenuDungeon();
			// Moves on when the dungeon menu reports its loop count display as shown.
			if( dungeon != null && dungeon.IsDispLoopCount )
			{
				mSeq++;
			}
			break;
		}

		// ダンジョンステージ選択画面でダンジョン開始を選択させる
		case 16:
			DispArrow( Vector2.zero, 0.0f, false );
			DispDialog( Vector2.zero, true, 5004 );
			mSeq++;
			break;
		case 17:
			if( mDialog != null && !mDialog.IsActive() )
			{
				// The arrow is flipped by 180 degrees to point at the start control.
				DispArrow( new Vector2( -96.0f, -180.0f ), 180.0f, true );
				mSeq++;
			}
			break;

		// ダンジョン戦の終了を待つ
		case 18:
			// This step waits on TUTORIAL_END_DUNGEON, which this class never sets.
			if( NgFlag.IsSet( GameFlag.TUTORIAL_END_DUNGEON ) )
			{
				mSeq++;
			}
			break;

		// チュートリアル終了
		case 19:
			// EndTutorial sets mSeq to -1 and mNo to NONE, so this case runs only once.
			EndTutorial();
			break;
		}
	}

	// 武器屋＆防具屋解説のチュートリアル制御
	private void
	UpdateShop()
	{
		// Shop guide: it opens the weapon shop and waits for a weapon purchase. It then opens the
		// protector shop, waits for a protector purchase, and sends the player toward the dungeon.
		switch( mSeq )
		{
		case 0:
			// 不要なUIはロック状態にする
			SetLockUIFlag();
			NgFlag.SetFlag( GameFlag.TUTORIAL_SHOP );
			mSeq++;
			break;

		// タイトル表示
		case 1:
			DispTitle( true );
			mSeq++;
			break;
		case 2:
			if( IsEndTitle() )
			{
				mSeq++;
			}
			break;
		case 3:
			DispTitle( false );
			mSeq++;
			break;

		// メッセージ送り＆ダイアログウィンドウ送り
		case 4:
			SendMsg( 5050 );
			mSeq++;
			break;
		case 5:
			if( IsEndMsg() )
			{
				mSeq++;
			}
			break;
		case 6:
			DispDialog( new Vector2( 0.0f, 100.0f ), true, 5051 );
			mSeq++;
			break;
		case 7:
			if( IsEndDialog() )
			{
				// ショップメニューを押せるようにする
				NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP );
				// Unlocks the shop button and the weapon sub-shop only, so the other shop entries
				// stay locked.
				NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP_WEAPON );
				DispArrow( new Vector2( 127.0f, -390.0f ), 0.0f, true );
				mSeq++;
			}
			break;

		// ショップメニューを表示させる
		case 8:
		{
			E_MENU_MAIN	mainNo = GetMenuMain();
			if( mainNo == E_MENU_MAIN.SHOP )
			{
				DispArrow( new Vector2( 72.0f, 480.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}

		// 武器屋メニューを表示させる
		case 9:
			SendMsg( 5054 );
			mSeq++;
			break;
		case 10:
		{
			E_MENU_SUB	subNo = GetMenuSub();
			if( subNo == E_MENU_SUB.SHOP_WEAPON )
			{
				// 他のメニューを押せないようにする
				NgFlag.SetFlag( GameFlag.LOCK_UI_SHOP );
				DispArrow( new Vector2( -160.0f, 430.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}
		case 11:
		{
			MenuShopUI	shop = GetMenuShop();
			// Waits until the weapon list's selected index is 0.
			if( shop != null && shop.WeaponSelectIndex == 0 )
			{
				DispArrow( new Vector2( 0.0f, 0.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}

		// 装備しているのが棍棒1なら購入画面に誘導する
		case 12:
		{
			GameData	gd = GameData.Instance;
			if( gd != null )
			{
				Item	item = gd.EquipWeapon;
				// Stays on this step until the equipped weapon's mID equals 1. It then swaps the
				// locks so that only the protector shop is reachable.
				if( item.mID == 1 )
				{
					// 他のメニューを押せるようにする
					DispArrow( new Vector2( 127.0f, -370.0f ), 0.0f, true );
					NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP );
					NgFlag.SetFlag( GameFlag.LOCK_UI_SHOP_WEAPON );
					NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP_PROTECTOR );
					mSeq++;
				}
			}
			break;
		}

		// 防具画面に誘導する
		case 13:
			SendMsg( 5055 );
			mSeq++;
			break;
		case 14:
		{
			E_MENU_MAIN	mainNo = GetMenuMain();
			E_MENU_SUB	subNo = GetMenuSub();
			// Waits for the player to back out of the weapon shop to the shop's top level, where
			// the sub menu is NONE.
			if( mainNo == E_MENU_MAIN.SHOP && subNo == E_MENU_SUB.NONE )
			{
				DispArrow( new Vector2( 72.0f, 350.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}
		case 15:
		{
			E_MENU_SUB	subNo = GetMenuSub();
			if( subNo == E_MENU_SUB.SHOP_PROTECTOR )
			{
				// 他のメニューを押せないようにする
				NgFlag.SetFlag( GameFlag.LOCK_UI_SHOP );
				DispArrow( new Vector2( -160.0f, 430.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}
		case 16:
		{
			MenuShopUI	shop = GetMenuShop();
			if( shop != null && shop.ProtectorSelectIndex == 0 )
			{
				DispArrow( new Vector2( 0.0f, 0.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}

		// 装備しているのが布の服なら購入画面に誘導する
		case 17:
		{
			GameData	gd = GameData.Instance;
			if( gd != null )
			{
				Item	item = gd.EquipProtector;
				// Moves on only when the equipped protector's mID equals 1, and hides the arrow.
				if( item.mID == 1 )
				{
					DispArrow( Vector2.zero, 0.0f, false );
					mSeq++;
				}
			}
			break;
		}

		// ダンジョンへ誘導する
		case 18:
			DispDialog( new Vector2( 0.0f, 100.0f ), true, 5052 );
			mSeq++;
			break;
		case 19:
			if( IsEndDialog() )
			{
				mSeq++;
			}
			break;
		case 20:
			SendMsg( 5053 );
			mSeq++;
			break;
		case 21:
			if( IsEndMsg() )
			{
				mSeq++;
			}
			break;

		// チュートリアル終了
		case 22:
			// Releases the locks this tutorial touched and a few home locks. The other entries
			// from mLockFlagTable stay set for later tutorials.
			NgFlag.ClearFlag( GameFlag.LOCK_UI_DUNGEON );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP_WEAPON );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP_PROTECTOR );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_HOME );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_HOME_LOGIN_BONUS );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_HOME_OPTION );
			EndTutorial();
			break;
		}
	}

	// ペット解説のチュートリアル制御
	private void
	UpdatePet()
	{
		// Pet guide: it unlocks the pet menu, waits for the gallery sub menu, then waits until the
		// equipped pet slot holds a pet.
		switch( mSeq )
		{
		case 0:
			// 不要なUIはロック状態にする
			SetLockUIFlag();
			NgFlag.SetFlag( GameFlag.TUTORIAL_PET );
			mSeq++;
			break;

		// タイトル表示
		case 1:
			DispTitle( true );
			mSeq++;
			break;
		case 2:
			if( IsEndTitle() )
			{
				mSeq++;
			}
			break;
		case 3:
			DispTitle( false );
			mSeq++;
			break;

		// メッセージ送り
		case 4:
			SendMsg( 5100 );
			mSeq++;
			break;
		case 5:
			if( IsEndMsg() )
			{
				mSeq++;
			}
			break;
		case 6:
			DispDialog( new Vector2( 0.0f, 100.0f ), true, 5101 );
			mSeq++;
			break;
		case 7:
			if( IsEndDialog() )
			{
				// ペットメニューを押せるようにする
				NgFlag.ClearFlag( GameFlag.LOCK_UI_PET );
				DispArrow( new Vector2( 0.0f, -390.0f ), 0.0f, true );
				mSeq++;
			}
			break;

		// ペットメニューを表示させる
		case 8:
		{
			E_MENU_SUB	subNo = GetMenuSub();
			// The gallery sub menu is checked directly, without waiting for a main-menu value.
			if( subNo == E_MENU_SUB.PET_GALLERY )
			{
				mSeq++;
			}
			break;
		}
		case 9:
			DispDialog( new Vector2( 0.0f, 100.0f ), true, 5102 );
			mSeq++;
			break;
		case 10:
			if( IsEndDialog() )
			{
				DispArrow( new Vector2( -255.0f, 460.0f ), 0.0f, true );
				mSeq++;
			}
			break;

		// ペットを装着したらゲームを開始できるようにする
		case 11:
		{
			GameData	gd = GameData.Instance;
			if( gd != null )
			{
				Item	item = gd.EquipPet;
				// Item.IsPet on the equipped pet slot advances the step. The pet menu stays
				// unlocked for the rest of the sequence.
				if( item.IsPet )
				{
					mSeq++;
				}
			}
			break;
		}

		// ペットを装着後のメッセージ
		case 12:
			SendMsg( 5103 );
			mSeq++;
			break;
		case 13:
			if( IsEndMsg() )
			{
				mSeq++;
			}
			break;

		// チュートリアル終了
		case 14:
			// Releases the same locks as the shop tutorial's ending, plus the pet lock.
			NgFlag.ClearFlag( GameFlag.LOCK_UI_DUNGEON );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP_WEAPON );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP_PROTECTOR );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_HOME );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_HOME_LOGIN_BONUS );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_HOME_OPTION );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_PET );
			EndTutorial();
			break;
		}
	}

	// 小道具解説のチュートリアル制御
	private void
	UpdateItem()
	{
		// Item guide: it leads the player to buy from the item shop, then to equip an item in the
		// equipment menu.
		switch( mSeq )
		{
		case 0:
			// 不要なUIはロック状態にする
			SetLockUIFlag();
			NgFlag.SetFlag( GameFlag.TUTORIAL_ITEM );
			mSeq++;
			break;

		// タイトル表示
		case 1:
			DispTitle( true );
			mSeq++;
			break;
		case 2:
			if( IsEndTitle() )
			{
				mSeq++;
			}
			break;
		case 3:
			DispTitle( false );
			mSeq++;
			break;

		// メッセージ送り＆ダイアログウィンドウ送り
		case 4:
			SendMsg( 5150 );
			mSeq++;
			break;
		case 5:
			if( IsEndMsg() )
			{
				mSeq++;
			}
			break;
		case 6:
			DispDialog( new Vector2( 0.0f, 100.0f ), true, 5151 );
			mSeq++;
			break;
		case 7:
			if( IsEndDialog() )
			{
				// ショップメニューを押せるようにする
				NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP );
				NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP_ITEM );
				DispArrow( new Vector2( 127.0f, -390.0f ), 0.0f, true );
				mSeq++;
			}
			break;

		// ショップメニューを表示させる
		case 8:
		{
			E_MENU_MAIN	mainNo = GetMenuMain();
			if( mainNo == E_MENU_MAIN.SHOP )
			{
				DispArrow( new Vector2( 65.0f, 220.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}

		// 小道具屋メニューを表示させる
		case 9:
		{
			E_MENU_SUB	subNo = GetMenuSub();
			if( subNo == E_MENU_SUB.SHOP_ITEM )
			{
				// ショップメニューから移動できなくする
				NgFlag.SetFlag( GameFlag.LOCK_UI_SHOP );
				DispArrow( new Vector2( -180.0f, 420.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}
		case 10:
		{
			MenuShopUI	shop = GetMenuShop();
			// Waits until the item list's selected index is 0.
			if( shop != null && shop.ItemSelectIndex == 0 )
			{
				DispArrow( new Vector2( 0.0f, 0.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}

		// にくやを購入したら小道具チュートリアルを進める
		case 11:
			// The step waits on the SHOP_BUY_ITEM flag. Resetting ItemSelectIndex to -1 afterwards
			// clears the shop selection.
			if( NgFlag.IsSet( GameFlag.SHOP_BUY_ITEM ) )
			{
				MenuShopUI	shop = GetMenuShop();
				if( shop != null )
				{
					shop.ItemSelectIndex = -1;
				}
				DispArrow( Vector2.zero, 0.0f, false );
				mSeq++;
			}
			break;
		case 12:
			DispDialog( new Vector2( 0.0f, 100.0f ), true, 5152 );
			mSeq++;
			break;
		case 13:
			if( IsEndDialog() )
			{
				// ショップメニューから移動出来ないようにする
				// 装備メニューを押せるようにする
				NgFlag.SetFlag( GameFlag.LOCK_UI_SHOP );
				// The shop lock is set again while the equipment menu and its item tab are opened,
				// so the player can move only to the equipment screen.
				NgFlag.ClearFlag( GameFlag.LOCK_UI_EQUIP );
				NgFlag.ClearFlag( GameFlag.LOCK_UI_EQUIP_ITEM );
				DispArrow( new Vector2( -127.0f, -390.0f ), 0.0f, true );
				mSeq++;
			}
			break;

		// 装備メニューを表示させる
		case 14:
		{
			E_MENU_MAIN	mainNo = GetMenuMain();
			if( mainNo == E_MENU_MAIN.EQUIP )
			{
				DispArrow( new Vector2( 70.0f, 220.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}
		case 15:
		{
			E_MENU_SUB	subNo = GetMenuSub();
			if( subNo == E_MENU_SUB.EQUIP_ITEM )
			{
				// 他のメニューから移動できないようにする
				NgFlag.SetFlag( GameFlag.LOCK_UI_EQUIP );
				DispArrow( Vector2.zero, 0.0f, false );
				mSeq++;
			}
			break;
		}
		case 16:
			DispDialog( new Vector2( 0.0f, 100.0f ), true, 5153 );
			mSeq++;
			break;
		case 17:
			if( IsEndDialog() )
			{
				DispArrow( new Vector2( 140.0f, 430.0f ), 0.0f, true );
				mSeq++;
			}
			break;

		// 小道具を装備したら遷移可能とする
		case 18:
		{
			GameData	gd = GameData.Instance;
			if( gd != null )
			{
				Item	item1 = gd.EquipItem1;
				Item	item2 = gd.EquipItem2;
				Item	item3 = gd.EquipItem3;
				// Any of the three item slots holding an item is enough to advance.
				if( item1.IsItem || item2.IsItem || item3.IsItem )
				{
					mSeq++;
				}
			}
			break;
		}

		// 小道具装备後のメッセージ
		case 19:
		    SendMsg( 5154 );
			// The message and a new arrow position are set in the same step, so the arrow moves
			// while the NPC line plays.
			DispArrow( new Vector2( -170.0f, 430.0f ), 0.0f, true );
			mSeq++;
			break;
		case 20:
			if( IsEndMsg() )
			{
				mSeq++;
			}
			break;
		case 21:
			DispDialog( new Vector2( 0.0f, 100.0f ), true, 5155 );
			mSeq++;
			break;
		case 22:
			if( IsEndDialog() )
			{
				mSeq++;
			}
			break;

		// チュートリアル終了
		case 23:
			// Clears most entries of mLockFlagTable one by one. LOCK_UI_HOME_LVUP_BONUS and
			// LOCK_UI_RETURN are left set here, and EndTutorial clears the return lock.
			NgFlag.ClearFlag( GameFlag.LOCK_UI_DUNGEON );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP_WEAPON );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP_PROTECTOR );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_HOME );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_HOME_LOGIN_BONUS );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_HOME_OPTION );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_PET );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP_ITEM );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_SHOP_CHARGE );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_EQUIP );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_EQUIP_WEAPON );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_EQUIP_PROTECTOR );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_EQUIP_ITEM );
			NgFlag.ClearFlag( GameFlag.LOCK_UI_EQUIP_STATUS );
			EndTutorial();
			break;
		}
	}

	// 修行ボーナス解説のチュートリアル制御
	private void
	UpdateBonus()
	{
		// Bonus guide: it opens the home menu and its foster sub menu, shows a dialog that depends
		// on the job, then waits until the level-up bonus has been used.
		switch( mSeq )
		{
		case 0:
			// 不要なUIはロック状態にする
			SetLockUIFlag();
			NgFlag.SetFlag( GameFlag.TUTORIAL_BONUS );
			mSeq++;
			break;

		// タイトル表示
		case 1:
			DispTitle( true );
			mSeq++;
			break;
		case 2:
			if( IsEndTitle() )
			{
				mSeq++;
			}
			break;
		case 3:
			DispTitle( false );
			mSeq++;
			break;

		// メッセージ送り
		case 4:
			SendMsg( 5200 );
			mSeq++;
			break;
		case 5:
			if( IsEndMsg() )
			{
				mSeq++;
			}
			break;
		case 6:
			DispDialog( new Vector2( 0.0f, 100.0f ), true, 5201 );
			mSeq++;
			break;
		case 7:
			if( IsEndDialog() )
			{
				// ホームメニューを押せるようにする
				NgFlag.ClearFlag( GameFlag.LOCK_UI_HOME );
				NgFlag.ClearFlag( GameFlag.LOCK_UI_HOME_LVUP_BONUS );
				DispArrow( new Vector2( 254.0f, -390.0f ), 0.0f, true );
				mSeq++;
			}
			break;

		// ホームメニューを表示させる
		case 8:
		{
			E_MENU_MAIN	mainNo = GetMenuMain();
			if( mainNo == E_MENU_MAIN.HOME )
			{
				DispArrow( new Vector2( 70.0f, 460.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}

		// 育成サブメニューを表示させる
		case 9:
		{
			E_MENU_SUB	subNo = GetMenuSub();
			if( subNo == E_MENU_SUB.HOME_FOSTER )
			{
				// ステータスの振り分けからホームメニューに戻れないようにする
				NgFlag.SetFlag( GameFlag.LOCK_UI_HOME );
				DispArrow( new Vector2( 45.0f, 480.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}
		case 10:
		{
			// 魔法使い以外のキャラは修行ボーナスのメッセージを出す
			// ( 魔法使いは転生までステータスの成長を最大値まで保留できるので、本文を変更 )
			int	msg = 5202;
			GameData	gd = GameData.Instance;
			// For example, a WIZARD player gets dialog 5203 and any other job gets 5202. A null
			// GameData also falls back to 5202.
			if( gd != null && gd.PlayerJobType == E_JOB_TYPE.WIZARD )
			{
				msg = 5203;
			}
			DispDialog( new Vector2( 0.0f, 100.0f ), true, msg );
			mSeq++;
			break;
		}
		case 11:
			if( IsEndDialog() )
			{
				DispArrow( new Vector2( 245.0f, 410.0f ), 0.0f, true );
				mSeq++;
			}
			break;

		// ステータスが振り分けられたら次へ
		// ボーナスを受け取っても、振り分けられるポイントが無ければ次へ
		case 12:
		{
			MenuHomeUI	home = GetMenuHome();
			if( home != null )
			{
				// Adds up the five foster values. A positive sum points the arrow at the
				// allocation area, and zero points it back at the control used before.
				int	div = home.FosterPower + home.FosterSpeed + home.FosterVital + home.FosterMagic + home.FosterLuck; 
				if( div > 0 )
				{
					DispArrow( new Vector2( 0.0f, 40.0f ), 0.0f, true );
				}else
				{
					DispArrow( new Vector2( 245.0f, 410.0f ), 0.0f, true );
				}

				// The arrow is recomputed each frame until EXEC_LVUP_BONUS is set, whatever the
				// point total.
				if( NgFlag.IsSet( GameFlag.EXEC_LVUP_BONUS ) )
				{
					mSeq++;
				}
			}
			break;
		}

		// ステータスの確認方法を教える＆終了
		case 13:
			SendMsg( 5204 );
			mSeq++;
			break;
		case 14:
			if( IsEndMsg() )
			{
				mSeq++;
			}
			break;

		// チュートリアル終了
		case 15:
			// Clears every lock in the table before EndTutorial, so all town menus are usable
			// again.
			ClearLockUIFlag();
			EndTutorial();
			break;
		}
	}

	// 戦闘中メニューのチュートリアル制御
	private void
	UpdateLoop()
	{
		// Loop guide: it refills stamina, enables stage looping, leads the player to the dungeon
		// stage list and its loop count, and explains it in a final dialog.
		switch( mSeq )
		{
		case 0:
			// 不要なUIはロック状態にする
			SetLockUIFlag();
			NgFlag.SetFlag( GameFlag.TUTORIAL_LOOP );
			// Both the completion flag and USE_STAGE_LOOP are set at the first step, before any
			// guidance is shown.
			NgFlag.SetFlag( GameFlag.USE_STAGE_LOOP );

			// HP回復
			{
				GameData gd = GameData.Instance;
				if( gd != null )
				{
					// Runs once, because the step advances right after.
					gd.RecoverStaminaMax();
				}
			}
			mSeq++;
			break;

		// タイトル表示
		case 1:
			DispTitle( true );
			mSeq++;
			break;
		case 2:
			if( IsEndTitle() )
			{
				mSeq++;
			}
			break;
		case 3:
			DispTitle( false );
			mSeq++;
			break;

		// メッセージ送り
		case 4:
			SendMsg( 5250 );
			mSeq++;
			break;
		case 5:
			if( IsEndMsg() )
			{
				mSeq++;
			}
			break;
		case 6:
			DispDialog( new Vector2( 0.0f, 100.0f ), true, 5251 );
			mSeq++;
			break;
		case 7:
			if( IsEndDialog() )
			{
				// ダンジョンメニュー
				mMsgID = -1;
				// Clears the NPC line id and unlocks only the dungeon button before pointing at
				// it.
				NgFlag.ClearFlag( GameFlag.LOCK_UI_DUNGEON );
				DispArrow( new Vector2( -254.0f, -390.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		case 8:
		{
			E_MENU_MAIN	mainNo = GetMenuMain();
			if( mainNo == E_MENU_MAIN.DUNGEON )
			{
				DispArrow( new Vector2( -140.0f, -130.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}

		// ダンジョンステージ選択メニューを表示させる
		case 9:
		{
			E_MENU_SUB	subNo = GetMenuSub();
			if( subNo == E_MENU_SUB.DUNGEON_STAGE )
			{
				NgFlag.SetFlag( GameFlag.LOCK_UI_DUNGEON );
				DispArrow( new Vector2( 0.0f, -130.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}
		case 10:
		{
			MenuDungeonUI dungeon = GetMenuDungeon();
			if( dungeon != null && dungeon.IsDispLoopCount )
			{
				DispArrow( new Vector2( 155.0f, 390.0f ), 0.0f, true );
				mSeq++;
			}
			break;
		}

		// Loopメニュー解説画面に誘導
		case 11:
			// This dialog is placed lower than the others, at y -150 instead of 100.
			DispDialog( new Vector2( 0.0f, -150.0f ), true, 5252 );
			mSeq++;
			break;
		case 12:
			if( IsEndDialog() )
			{
				DispArrow( Vector2.zero, 0.0f, false );
				mSeq++;
			}
			break;

		// チュートリアル終了
		case 13:
			// Releases all table locks, as the bonus tutorial's ending does.
			ClearLockUIFlag();
			EndTutorial();
			break;
		}
	}

	// ボタン操作
	private void
	DetectTouch( NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide )
	{
		// クリック時アニメーションを行う
		if( touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START )
		{
			// The touch-start animation plays for any sprite this callback is attached to.
			sprite.SetAnimClip( MenuUIAnim.btnAnimClip );
		}

		// ボタンが押されたらダイアログウィンドウを閉じる
		if( touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP )
		{
			// Only a tap on the dialog button while it is shown closes the dialog. That hides the
			// dialog, clears LOCK_UI_ALL1, and lets the waiting sequence step advance.
			if( sprite == mDialogBtn &&	// はい
				mDialogBtn.IsActive() )
			{
				DispDialog( Vector2.zero, false, -1 );
				SEPlayer.Play( E_SE_NO.DECISION, false );
			}
		}
	}
}
