/*
 * Shows battle log messages one at a time in a fading banner and, after a battle, lists the
 * treasure that was obtained. SetLogMsg queues text into a fixed buffer sized by the constructor,
 * and Update, called every frame, fades the front message in, holds it, fades it out, then shifts
 * the queue. UpdateResult, also called every frame, waits 60 frames, gathers each distinct
 * treasure item with an icon sprite, then reveals one entry at a time and scrolls once more than
 * five are visible. It sets IsEnd once every item has been revealed, End hides the icons and stops
 * both sequences, and Destroy releases the sprites. Because this is a struct, state changes only
 * persist when it is called through the stored variable, not through a copy.
 */
using UnityEngine;
using System.Collections.Generic;
using TalvoVel;
/**
*	バトルログとリザルトの表示を行う構造体
*/
public struct BattleLog
{
	// Spriteクラス
	private NgSprite mSPLog;									// ログ
	
	private string[] mLogMsg;									// ログメッセージ
	private int mLogTime;										// 時間
	/// <summary>
	/// -1 means idle; 0 is fade-in, 1 is hold and 2 is fade-out, as stepped by Update.
	/// </summary>
	private int mLogSeq;										// シーケンス
	/// <summary>
	/// Count of queued messages, which is also the next free slot in mLogMsg; slot 0 is always the
	/// one on screen.
	/// </summary>
	private int mLogNum;										// 表示するメッセージ
	private List<Item> mItemList;								// 取得アイテムリスト
	private List<NgSprite> mIconList;							// アイコン
	/// <summary>
	/// 0 waits, 1 collects items, 2 reveals the list; End sets it to -1 so no step runs.
	/// </summary>
	private int mResultSeq;										// リザルトシーケンス
	/// <summary>
	/// Shared frame counter: first the 60-frame opening wait, then the per-entry reveal timer
	/// counting down from mCountFix1.
	/// </summary>
	private int mCount1;										// カウント1
	/// <summary>
	/// Scroll timer, counting down from mCountFix2 while the list shifts up one row.
	/// </summary>
	private int mCount2;										// カウント2
	private int mCountFix1;										// 固定値カウント1
	private int mCountFix2;										// 固定値カウント2
	/// <summary>
	/// First list index drawn; becomes dispCount - mDispMax once the list overflows.
	/// </summary>
	private int mDispStartIndex;								// 表示開始Index
	/// <summary>
	/// Entries revealed so far; running one past mItemList.Count marks the end of the list.
	/// </summary>
	private int mDispNum;										// 表示する数
	private int mDispMax;										// 表示最大値
	private bool mIsEnd;
	private bool mIsDisp;
	
	/**
	*	コンストラクタ
	*
	*	@param	bufNum	表示するバッファ数
	*/
	public BattleLog(int bufNum)
	{
		mLogTime = 0;
		mLogSeq = -1;
		mLogNum = 0;
		mLogMsg = new string[bufNum];
		mItemList = new List<Item>();
		mIconList = new List<NgSprite>();
		
		// Spriteクラス
		mSPLog = SpriteUtility.Create( "tex_UI_battle000", 0, 344, 598, 408, 598.0f, 64.0f, new Vector2( 0.0f, 75.0f ), 0, 0, CharaLayerDef.BASE_UI_LAYER, true, "btl_log" );
		
		mResultSeq = 0;
		mCount1 = 60;
		mCount2 = 0;
		mCountFix1 = 30;
		mCountFix2 = 15;
		mDispStartIndex = 0;
		mDispNum = 0;
		mDispMax = 5;
		mIsEnd = false;
		mIsDisp = true;
	}
	
	/**
	*	終了したかどうか
	*/
	public bool IsEnd
	{
		get{ return mIsEnd; }
	}
	
	/**
	*	終了
	*/
	public void End()
	{
		mIsEnd = true;
		
		mLogSeq = -1;
		mResultSeq = -1;
		
		if( mIconList != null) {
			foreach( NgSprite iconSP in mIconList ) if( iconSP != null ) iconSP.SetActive( false );
		}
	}
	
	/**
	*	破棄する
	*/
	public void Destroy()
	{
		if( mIconList != null) {
			foreach( NgSprite iconSP in mIconList ) if( iconSP != null ) iconSP.Destroy();
			mIconList = null;
		}
		if( mSPLog != null ) {
			mSPLog.Destroy(); mSPLog = null;
		}
	}
	
	/**
	*	表示設定
	*/
	public void SetActive( bool isActive )
	{
		mIsDisp = isActive;
	}
	
	/**
	*	ログ設定
	*/
	public void SetLogMsg( string msg, E_BATTLE_LOG log )
	{
		if( msg == null ) return;
		if( mLogMsg == null ) return;
		// Messages that arrive while the buffer is full are dropped.
		if( mLogMsg.Length <= mLogNum ) return;
		
		// Each log kind maps to a message database id whose text is appended after msg; an
		// unlisted kind passes -1 to GetMsg.
		int msgNo = -1;
		switch( log ) {
		case E_BATTLE_LOG.BATTLE_START:			msgNo = 4000; break;
		case E_BATTLE_LOG.BATTLE_END:			msgNo = 4001; break;
		case E_BATTLE_LOG.GET_TREASURE:		msgNo = 4002; break;
		case E_BATTLE_LOG.GET_MONEY:			msgNo = 4003; break;
		case E_BATTLE_LOG.GET_EGG:				msgNo = 4004; break;
		case E_BATTLE_LOG.USE_ITEM:			msgNo = 4005; break;
		case E_BATTLE_LOG.REVIVAL_PET:			msgNo = 4006; break;
		}
		
		string msg2 = MsgDatabase.Instance.GetMsg( msgNo );
		if( msg2 == null ) msg2 = string.Empty;
		
		// The fade only restarts from idle, so a message added mid-sequence waits its turn.
		// Resetting mLogTime, however, cuts the running phase short: during hold or fade-out it
		// ends on the next Update.
		if( mLogSeq < 0 ) mLogSeq = 0;
		mLogMsg[ mLogNum++ ] = msg + msg2;
		mLogTime = 0;
	}
	
	/**
	*	更新処理
	*/
	public void Update( Vector2 baseUIPos, Vector2 baseUIMergin, int baseUILayer)
	{
		// 非表示処理
		if( mSPLog != null ) mSPLog.SetActive( false );
		// The sprite is hidden first on every frame, so it stays hidden when the queue is empty or
		// display is off.
		if( mLogNum <= 0 ) return;
		
		// 表示しないフラグオン時は表示しない
		if( !mIsDisp ) return;
		
		byte alfa = 255;
		switch( mLogSeq ) {
		case 0:	// フェードイン中
			// Alpha ramps over 11 frames: mLogTime 0 gives 0, 5 gives 127 and 10 gives 255.
			alfa = (byte)( 255 * mLogTime / 10.0f );
			mLogTime++;
			if( mLogTime > 10 ) {
				// A lone message holds for 100 frames, but only for 20 when others are waiting, so
				// the queue drains faster.
				mLogTime = (mLogNum == 1)?100:20;
				mLogSeq++;
			}
			break;
		case 1:	// 待機
			if( --mLogTime <= 0 ) {
				mLogTime = 10;
				mLogSeq++;
			}
			break;
		case 2:	// フェードアウト中
			// Fade-out runs mLogTime from 10 down to 0 with the same formula; one more frame below
			// zero ends it.
			alfa = (byte)( 255 * mLogTime / 10.0f );
			mLogTime--;
			if( mLogTime < 0 ) {
				mLogTime = 0;
				if( --mLogNum <= 0 ) {
					mLogNum = 0;
					mLogSeq = -1;
				} else {
					// Shifts the queue left by one; the last slot keeps its old string, but
					// mLogNum limits which slots are read.
					for( int i = 0; i < mLogMsg.Length - 1; ++i ) mLogMsg[ i ] = mLogMsg[ i + 1 ];
					mLogSeq = 0;
				}
			}
			break;
		}
		
		Color32 color = new Color32( 255, 255, 255, alfa );
		// 表示処理
		if( mSPLog != null ) {
			mSPLog.SetActive( true );
			mSPLog.SetColorAll( color );
		}
		
		// ログメッセージを表示
		Vector2 logScrnPos = new Vector2();
		if( mSPLog != null ) logScrnPos = (Vector2)mSPLog.GetPos();
		// x is fixed while y is offset from the sprite position; without a sprite the base is the
		// origin.
		logScrnPos.x = -270.0f;						// 一番左に設定
		logScrnPos.y += 75.0f;						// ユーザの一番下に設定
		FontDrawer fd = FontDrawer.Instance;
		if( fd != null ) {
			bool isEnd;
			fd.EntryText( mLogMsg[ 0 ], logScrnPos, color, baseUIMergin, baseUILayer, -1, 99, out isEnd );
		}
	}
	
	/**
	*	アイテムが存在するか
	*/
	private bool ExistItem( Item item )
	{
		if( mItemList == null ) return false;
		
		// Compares with Item.IsEqual, so an item appearing in several treasure lists is listed
		// once.
		foreach( Item it in mItemList ) if( it.IsEqual( item ) ) return true;
		
		return false;
	}
	
	/**
	*	リザルト更新
	*/
	public void UpdateResult( Vector2 baseUIPos, Vector2 baseUIMergin, int baseUILayer )
	{
		// All icons are hidden every frame, and only the rows drawn below re-enable theirs.
		if( mIconList != null) {
			foreach( NgSprite iconSP in mIconList ) if( iconSP != null ) iconSP.SetActive( false );
		}

		// ループ回数表示
		MsgDatabase msgDb_Loop = MsgDatabase.Instance;
		GameData gaData = GameData.Instance;
		if( gaData != null ) {
			int loopMax = gaData.LoopCountMax;
			// Shown as "now / max" only when there is more than one loop; LoopCountMax 3 and
			// LoopCount 3 give 3 - 3 + 1 = 1, shown as 1 / 3.
			if( loopMax > 1 ) {
				// 「周目」表示
				string loopMsg = null;
				if( msgDb_Loop != null ) loopMsg = msgDb_Loop.GetMsg( 4009 );
				Vector2 loopPos = new Vector2( -120.0f, -420.0f );
				bool isLoopMsgEnd;
				FontDrawer.Instance.EntryText( loopMsg, loopPos, MenuCommon.FONT_COLOR, MenuCommon.FONT_MERGIN, CharaLayerDef.BASE_UI_LAYER, -1, 99, out isLoopMsgEnd );
				// 周回数
				int loopNow = gaData.LoopCountMax - gaData.LoopCount + 1;
				loopPos = new Vector2( 40.0f, -420.0f );
				NumberDrawer.Draw( E_NUMBER_TYPE.S, loopNow, loopPos, MenuCommon.FONT_COLOR, MenuCommon.FONT_MERGIN, CharaLayerDef.BASE_UI_LAYER, E_NUMBER_POS.LEFT );
				// スラッシュ
				loopPos.x += NumberDrawer.CalcDrawWidth( loopNow, E_NUMBER_TYPE.S, 0.0f );
				NumberDrawer.DrawSlash( E_NUMBER_TYPE.S, loopPos, MenuCommon.FONT_COLOR, MenuCommon.FONT_MERGIN, CharaLayerDef.BASE_UI_LAYER, 1.0f );
				// 最大周回数
				loopPos.x += 16.0f;
				NumberDrawer.Draw( E_NUMBER_TYPE.S, loopMax, loopPos, MenuCommon.FONT_COLOR, MenuCommon.FONT_MERGIN, CharaLayerDef.BASE_UI_LAYER, E_NUMBER_POS.LEFT );
			}
		}

		if( gaData == null ) return;
		bool isWomen = false;
			
		switch( mResultSeq ) {
		// ウエイト
		case 0:
			// mCount1 starts at 60, so collection begins after 60 frames.
			if( --mCount1 <= 0 ) mResultSeq++;
			break;
		// アイテムの集計
		case 1:
			{
				GameItemData treasureItems = gaData.TreasureItem;
				
				// Each item kind uses its own icon region of the same texture, and icons are
				// appended alongside mItemList so one index refers to both.
				foreach( Item item in treasureItems.mOwnItem )
					if( !item.IsNone && !ExistItem( item ) ) {
						mItemList.Add( item );
						NgSprite iconSP = SpriteUtility.Create( "tex_UI_battle000", 992, 199, 1024, 231, 32, 32, new Vector2( 0.0f, 0.0f ), 0, 0, baseUILayer, false, "btResultIcon" );
						if( iconSP != null ) mIconList.Add( iconSP );
					}
				foreach( Item item in treasureItems.mOwnWeapon )
					if( !item.IsNone && !ExistItem( item ) ) {
						mItemList.Add( item );
						NgSprite iconSP = SpriteUtility.Create( "tex_UI_battle000", 928, 199, 960, 231, 32, 32, new Vector2( 0.0f, 0.0f ), 0, 0, baseUILayer, false, "btResultIcon" );
						if( iconSP != null ) mIconList.Add( iconSP );
					}
				foreach( Item item in treasureItems.mOwnProtector )
					if( !item.IsNone && !ExistItem( item ) ) {
						mItemList.Add( item );
						NgSprite iconSP = SpriteUtility.Create( "tex_UI_battle000", 960, 199, 992, 231, 32, 32, new Vector2( 0.0f, 0.0f ), 0, 0, baseUILayer, false, "btResultIcon" );
						if( iconSP != null ) mIconList.Add( iconSP );
					}
				foreach( Item item in treasureItems.mOwnPet )
					if( !item.IsNone && !ExistItem( item ) ) {
						mItemList.Add( item );
						NgSprite iconSP = SpriteUtility.Create( "tex_UI_battle000", 896, 135, 928, 167, 32, 32, new Vector2( 0.0f, 0.0f ), 0, 0, baseUILayer, false, "btResultIcon" );
						if( iconSP != null ) mIconList.Add( iconSP );
					}
					
				// Collection runs only once; setting mCount1 to 0 makes the first entry appear on
				// the next frame.
				mResultSeq++;
				mCount1 = 0;
			}
			break;
		// 取得アイテムの表示
		case 2:
			// The reveal timer pauses while scrolling. When it drops below zero, another entry is
			// revealed and the timer resets to 30, so a new entry appears every 31 frames.
			if( mCount2 <= 0 ) {
				if( --mCount1 < 0 ) {
					mDispNum++;
					mCount1 = mCountFix1;
				}
			}
			
			MsgDatabase mdb = msgDb_Loop;
			ItemDataBase idDB = ItemDataBase.Instance;
			PetDataBase pdDB = PetDataBase.Instance;
			
			FontDrawer fd = FontDrawer.Instance;
			if( idDB != null && pdDB != null && fd != null && mdb != null ) {
				// 性別を取得
				isWomen = gaData.IsWomen();
				
				// デフォルトは固定位置
				bool isEnd = false;
				int dispCount = mDispNum;
				// Once mDispNum passes the item count, every item is shown and IsEnd turns true;
				// with no items, this happens on the first reveal.
				if( dispCount > mItemList.Count ) {
					dispCount = mItemList.Count;
					isEnd = true;
					mIsEnd = true;
				}
				
				// 表示オーバーフローの場合は増えている分の開始位置変化のセットアップに入る
				if( dispCount > mDispMax ) {
					int dispStartIndex = dispCount - mDispMax;
					if( mDispStartIndex != dispStartIndex ) {
						mDispStartIndex = dispStartIndex;
						mCount2 = mCountFix2;
					}
				}
				
				float dispInitPosX = -100.0f;
				float dispInitPosY = -150.0f;
				float dispInitMarginY = -40.0f;
				int dispDepth = 0;
				
				// 開始位置変更中はちょっと特殊な表示にする
				if( mCount2 > 0 ) {
					if( --mCount2 < 0 ) mCount2 = 0;
					// t rises from 0 to 1 as mCount2 falls; with mCountFix2 at 15, the first
					// decrement to 14 gives t ≈ 0.067.
					float t = 1.0f - (float)mCount2 / (float)mCountFix2;
					if( t < 0 ) t = 0;
					
					// スクロール中のテキストをそれぞれ表示
					for( int i = mDispStartIndex - 1; i < dispCount - 1; ++i ) {
						NgSprite iconSP = null;
						if( mIconList != null ) iconSP = mIconList[ i ];
						Item item = mItemList[ i ];
						
						// アイテム名 ※ここで性別によって名称を変更
						string itemName = null;
						if( item.IsPet ) {
							itemName = pdDB.GetName( item );
							// Pet names get a prefix taken from message 300.
							if( itemName != null ) itemName = mdb.GetMsg( 300 ) + itemName;
						} else {
							itemName = idDB.GetName( item, isWomen );
						}
						if( itemName != null ) {
							// 単位を取得
							string itemUnit = mdb.GetMsg( 10000 + item.mNum );
							if( itemUnit != null ) itemName += itemUnit;
							
							Vector2 pos1 = new Vector2( dispInitPosX, dispInitPosY + dispInitMarginY * dispDepth );
							Vector2 pos2 = new Vector2( dispInitPosX, dispInitPosY + dispInitMarginY * dispDepth + 40.0f );
							Vector2 pos = Vector2.Lerp( pos1, pos2, t );
							
							Color32 color = new Color32( 255, 255, 255, 255 );
							// Only the top row fades, with alpha 255 - 255 * t.
							if( dispDepth == 0 ) color.a = (byte)( 255 - (byte)( 255.0f * t ) );
							
							// アイコン設定
							if( iconSP != null ) {
								iconSP.SetActive( true );
								iconSP.SetPos( (Vector3)new Vector2( pos.x - 32, pos.y ) );
								iconSP.SetColorAll( color );
							}
							
							// テキスト表示
							bool isTextEnd;
							fd.EntryText( itemName, pos, color, baseUIMergin, baseUILayer, -1, 99, out isTextEnd );
						}
						
						dispDepth++;
					}
				}
				// 通常処理
				else {
					for( int i = mDispStartIndex; i < dispCount; ++i ) {
						NgSprite iconSP = null;
						if( mIconList != null ) iconSP = mIconList[ i ];
						Item item = mItemList[ i ];
						
						// アイテム名 ※ここで性別によって名称を変更
						string itemName = null;
						if( item.IsPet ) {
							itemName = pdDB.GetName( item );
							if( itemName != null ) itemName = mdb.GetMsg( 300 ) + itemName;
						} else {
							itemName = idDB.GetName( item, isWomen );
						}
						if( itemName != null ) {
							// 単位を取得
							string itemUnit = mdb.GetMsg( 10000 + item.mNum );
							if( itemUnit != null ) itemName += itemUnit;
							
							Vector2 pos1 = new Vector2( GameManage.BASE_DISPLAY_SIZE.x, dispInitPosY + dispInitMarginY * dispDepth );
							Vector2 pos2 = new Vector2( dispInitPosX, dispInitPosY + dispInitMarginY * dispDepth );
							Vector2 pos = pos2;
							// Only the newest entry slides in, from x = BASE_DISPLAY_SIZE.x to
							// -100, as mCount1 counts down; after the end, isEnd keeps every row
							// still.
							if( i == dispCount - 1 && !isEnd ) {
								// When the slide completes (mCount1 at 0, t = 1), a sound plays
								// one frame before the next entry is revealed.
								if( mCount1 <= 0 ) {
									mCount1 = 0;
									SEPlayer.Play( E_SE_NO.PAUSE, false );
								}
								float t = 1.0f - (float)mCount1 / (float)mCountFix1;
								pos = Vector2.Lerp( pos1, pos2, t );
							}
							
							// アイコン設定
							if( iconSP != null ) {
								iconSP.SetActive( true );
								iconSP.SetPos( (Vector3)new Vector2( pos.x - 32, pos.y ) );
							}
							
							// テキスト表示
							bool isTextEnd;
							fd.EntryText( itemName, pos, new Color32( 255, 255, 255, 255 ), baseUIMergin, baseUILayer, -1, 99, out isTextEnd );
						}
						
						dispDepth++;
					}
				}
			}
			break;
		}
	}
}
