#define DEF_ON_LOGIN_PARAM
using System;
using UnityEngine;
using TalvoVel;

/** メニュー画面UI */
public class MenuHomeUI
{
	/** タイプ */
	private E_MENU_HOME_TYPE			mType;

	/** 育成：ボーナス */
	private int							mFosterBonus;

	/** 育成：POW */
	private int							mFosterPower;

	/** 育成：SPD */
	private int							mFosterSpeed;

	/** 育成：VIT */
	private int							mFosterVital;

	/** 育成：MAG */
	private int							mFosterMagic;

	/** 育成：LUC */
	private int							mFosterLuck;

	/** 育成：決定ボタン */
	private NgSprite					mSPDecide;

	/** オプション */
	private MenuOptionSP				mOption = null;

	/** ログインボーナス */
	private MenuLoginBonusUI			mLoginBonus;

	/** コンストラクタ */
	public MenuHomeUI()
	{
		mFosterBonus	= 0;
		mFosterLuck		= 0;
		mFosterMagic	= 0;
		mFosterPower	= 0;
		mFosterSpeed	= 0;
		mFosterVital	= 0;
			UpdateBonus();

		// 決定ボタンをつくる
		mSPDecide		= MenuUIUtility.CreateDecideButton( ( E_MENU_DECIDE_BTN.DECIDE ), new NgSprite.DetechCollideTouch( DetectTouch ), new Vector2( 0.0f, 0.0f ), ( CharaLayerDef.BASE_UI_LAYER ) );

		mOption			= new MenuOptionSP();
		mLoginBonus		= new MenuLoginBonusUI();
	}

#region アクセサ
	/** タイプ取得 */
	public E_MENU_HOME_TYPE Type
	{
		get{ return mType; }
		set
		{
			mType						= value;
		}
	}

	/** 育成：POW */
	public int FosterPower
	{
		get{ return mFosterPower; }
	}
	
	/** 育成：SPD */
	public int FosterSpeed
	{
		get{ return mFosterSpeed; }
	}
	
	/** 育成：VIT */
	public int FosterVital
	{
		get{ return mFosterVital; }
	}
	
	/** 育成：MAG */
	public int FosterMagic
	{
		get{ return mFosterMagic; }
	}
	
	/** 育成：LUC */
	public int FosterLuck
	{
		get{ return mFosterLuck; }
	}

	/** ヘルプ表示中かどうか取得 */
	public bool IsHelpDisp
	{
		get{ return ( mOption != null && mOption.IsHelpDisp ); }
		set{ if( mOption != null ){ mOption.IsHelpDisp = value; } }
	}
#endregion

#region 公開処理
	/** ボーナス更新 */
	public void UpdateBonus()
	{
		GameData gameData	= GameData.Instance;
		if( gameData != null )
		{
			BattleParam playerParam	= gameData.PlayerBattleParam;
			int nLvUpBonus	= playerParam.mLV.mBonus;
			int nFosterSum	= mFosterBonus;
				nFosterSum	+= mFosterLuck;
				nFosterSum	+= mFosterMagic;
				nFosterSum	+= mFosterPower;
				nFosterSum	+= mFosterSpeed;
				nFosterSum	+= mFosterVital;

			// レベルアップボーナスと育成中のボーナスが不一致なら
			if( nLvUpBonus != nFosterSum )
			{
				// 初期化する
				mFosterBonus	= nLvUpBonus;
				mFosterLuck		= 0;
				mFosterMagic	= 0;
				mFosterPower	= 0;
				mFosterSpeed	= 0;
				mFosterVital	= 0;

				#if		DEF_ON_LOGIN_PARAM
				if( playerParam.mLV.mBonus > 0 )
				{
					// ログインボーナスに変更
					NgFlag.SetFlag( GameFlag.BONUS_UPDATE );
				}
				else
				{
					// ログインボーナスフラグを落す
					NgFlag.ClearFlag( GameFlag.BONUS_UPDATE );
				}
				#endif	// DEF_ON_LOGIN_PARAM
			}
		}
	}

	/** 破棄 */
	public void Destroy()
	{
		if( mLoginBonus != null )
		{
			mLoginBonus.Destroy();
			mLoginBonus   = null;
		}

		if( mOption != null )
		{
			mOption.Destroy();
			mOption   = null;
		}
		
		if( mSPDecide != null )
		{
			mSPDecide.Destroy();
			mSPDecide   = null;
		}
	}

	/** 育成中のレベルアップボーナスを使用するかどうか取得 */
	public static bool IsUsableFosterParam()
	{
		// レベルアップボーナスがロックされているならfalse
		if( NgFlag.IsSet( GameFlag.LOCK_UI_HOME_LVUP_BONUS ) ){
			return ( false );
		}

		GameData gameData	= GameData.Instance;
		if( gameData != null )
		{
			// 上限ステータスを超えているなら使用できない
			E_JOB_TYPE	eJobType	= gameData.PlayerJobType;
			if( gameData.PlayerBattleParam.IsMaxBaseParam( eJobType ) ){
				return ( false );
			}
		}

		// ボーナスが使える
		return ( NgFlag.IsSet( GameFlag.BONUS_UPDATE ) );
	}
#endregion

#region 更新
	/** アップデート処理 */
	public void Update()
	{
		// 全部非表示にして上書きする(要するにOption()が呼ばれれば表示,呼ばれなければ非表示)
		UpdateCommon();


		// タイプ別なら
		switch( mType )
		{
		// 育成コマンド
		case E_MENU_HOME_TYPE.FOSTER:
			UpdateFoster();
			break;

		case E_MENU_HOME_TYPE.LOGIN_BONUS:
			UpdateLoginBonus();
			break;

		// Option コマンド
		case E_MENU_HOME_TYPE.OPTION:
			UpdateOption();
			break;


		// 基本はオプションなので以外はOFF
		default:
			if( mOption != null ){
				mOption.IsHelpDisp   = false;
			}
			break;
		}
	}

	/** 育成処理 */
	private void UpdateFoster()
	{
		BattleParam playerParam	= GameData.Instance.PlayerBattleParam;
		Color32 eFontColor      = MenuCommon.FONT_COLOR;
		bool bEntryResult;


		//  UIボタンの取得
		MenuUIButtonPM	buttonPM   = MenuUIButtonPM.Instance;
		if( buttonPM == null ){
			return;
		}


		//	職業
		E_JOB_TYPE	eJob	= E_JOB_TYPE.NONE;
		GameData gameData	= GameData.Instance;
		if( gameData != null )
		{
			     if( gameData.PlayerJobType              == E_JOB_TYPE.WARRIOR ){
				eJob   = E_JOB_TYPE.WARRIOR;
			}
			else if( gameData.PlayerJobType == E_JOB_TYPE.WIZARD  ){
				eJob   = E_JOB_TYPE.WIZARD;
			}
		}


		//	＋ボタンの処理
		int		nIndex      = buttonPM.GetSelectIndex( E_MENU_BUTTON_PM_TYPE.PLUS );
		BattleParam	param;
		if( 0 <= nIndex  &&  mFosterBonus > 0 ){
			param	= GameData.Instance.PlayerBattleParam;
			switch( nIndex )
			{
			case 0:
				if( eJob == E_JOB_TYPE.WARRIOR )
				{
					//  加算後の値を確実に
					if( param.mBase.mPower + mFosterPower < BattleParam.S_MAX_BASE_PARAM ){
						mFosterBonus --;
						mFosterPower ++;
					}
				}
				else if( eJob == E_JOB_TYPE.WIZARD ){
					//  加算後の値を確実に
					if( param.mBase.mMagic + mFosterMagic < BattleParam.S_MAX_BASE_PARAM ){
						mFosterBonus --;
						mFosterMagic ++;
					}
				}
				break;
				
			case 1:
				//  加算後の値を確実に
				if( param.mBase.mVital + mFosterVital < BattleParam.S_MAX_BASE_PARAM ){
					mFosterBonus --;
					mFosterVital ++;
				}
				break;
				
			case 2:
				//  加算後の値を確実に
				if( param.mBase.mSpeed + mFosterSpeed < BattleParam.S_MAX_BASE_PARAM ){
					mFosterBonus --;
					mFosterSpeed ++;
				}
					break;
				
			case 3:
				//  加算後の値を確実に
				if( param.mBase.mLuck + mFosterLuck < BattleParam.S_MAX_BASE_PARAM ){
					mFosterBonus --;
					mFosterLuck ++;
				}
				break;
			}
		}



		//	－ボタンの処理
		nIndex = buttonPM.GetSelectIndex( E_MENU_BUTTON_PM_TYPE.MINUS );
		if( 0 <= nIndex ){
			switch( nIndex )
			{
			case 0:
				if( eJob == E_JOB_TYPE.WARRIOR )
				{
					if( mFosterPower > 0 ){
						mFosterBonus ++;
						mFosterPower --;
					}
				}
				else if( eJob == E_JOB_TYPE.WIZARD )
				{
					if( mFosterMagic > 0 ){
						mFosterBonus ++;
						mFosterMagic --;
					}
				}
				break;
				
			case 1:
				if( mFosterVital > 0 ){
					mFosterBonus ++;
					mFosterVital --;
				}
				break;
				
			case 2:
				if( mFosterSpeed > 0 ){
					mFosterBonus ++;
					mFosterSpeed --;
				}
				break;
				
			case 3:
				if( mFosterLuck > 0 ){
					mFosterBonus ++;
					mFosterLuck --;
				}
				break;
			}
		}


		// 残りボーナス
		String cMsg			= MsgDatabase.Instance.GetMsg( 90 );
		if( cMsg != null )
		{
			Vector2 vPos	= new Vector2( -160.0f, 400.0f );
			FontDrawer.Instance.EntryText( cMsg, vPos, MenuCommon.FONT_COLOR, Vector2.zero, CharaLayerDef.BASE_UI_LAYER, -1, 99, out bEntryResult );

			int nBonus		= mFosterBonus;
			NumberDrawer.Draw( E_NUMBER_TYPE.L, nBonus, new Vector2( 32.0f, vPos.y ), ( ( nBonus <= 0 )? MenuCommon.MINUS_COLOR: MenuCommon.PLUS_COLOR ), Vector2.zero, CharaLayerDef.BASE_UI_LAYER, E_NUMBER_POS.LEFT );
		}

		// POW 戦士は筋力
		if( eJob == E_JOB_TYPE.WARRIOR ){
			cMsg				= MsgDatabase.Instance.GetMsg( 91 );
			if( cMsg != null )
			{
				Vector2 vPosStr	= new Vector2( -258.0f, 320.0f );
				FontDrawer.Instance.EntryText( cMsg, vPosStr, MenuCommon.FONT_COLOR, Vector2.zero, CharaLayerDef.BASE_UI_LAYER, -1, 99, out bEntryResult );

				int nVal		= ( playerParam.mBase.mPower + mFosterPower );
				Vector2 vPosVal	= new Vector2( ( vPosStr.x + 370.8f ), vPosStr.y );
				NumberDrawer.Draw( E_NUMBER_TYPE.L, nVal, vPosVal, ( ( mFosterPower > 0 )? MenuCommon.PLUS_COLOR: eFontColor ), Vector2.zero, CharaLayerDef.BASE_UI_LAYER, E_NUMBER_POS.CENTER );

				buttonPM.Entry( E_MENU_BUTTON_PM_TYPE.PLUS, new Vector2( ( GameManage.HALF_DISPLAY_SIZE.x - 78.0f ), vPosStr.y ), ( ( mFosterBonus > 0 )? E_MENU_STATE.USE: E_MENU_STATE.UNUSE ) );
				buttonPM.Entry( E_MENU_BUTTON_PM_TYPE.MINUS, new Vector2( ( 0.0f - 30.0f ),                               vPosStr.y ), ( ( IsFosterPower() )?     E_MENU_STATE.USE: E_MENU_STATE.UNUSE ) );
			}
		}

		// MAG 魔法使いはマジック
		else if( eJob == E_JOB_TYPE.WIZARD ){
			cMsg				= MsgDatabase.Instance.GetMsg( 94 );
			if( cMsg != null )
			{
				Vector2 vPosMag	= new Vector2( -258.0f, 320.0f );
				FontDrawer.Instance.EntryText( cMsg, vPosMag, MenuCommon.FONT_COLOR, Vector2.zero, CharaLayerDef.BASE_UI_LAYER, -1, 99, out bEntryResult );

				int nVal		= ( playerParam.mBase.mMagic + mFosterMagic );
				Vector2 vPosVal	= new Vector2( ( vPosMag.x + 370.8f ), vPosMag.y );
				NumberDrawer.Draw( E_NUMBER_TYPE.L, nVal, vPosVal, ( ( mFosterMagic > 0 )? MenuCommon.PLUS_COLOR: eFontColor ), Vector2.zero, CharaLayerDef.BASE_UI_LAYER, E_NUMBER_POS.CENTER );

				buttonPM.Entry( E_MENU_BUTTON_PM_TYPE.PLUS, new Vector2( ( GameManage.HALF_DISPLAY_SIZE.x - 78.0f ), vPosMag.y ), ( ( mFosterBonus > 0 )? E_MENU_STATE.USE: E_MENU_STATE.UNUSE ) );
				buttonPM.Entry( E_MENU_BUTTON_PM_TYPE.MINUS, new Vector2( ( 0.0f - 30.0f ),                               vPosMag.y ), ( ( IsFosterMagic() )?     E_MENU_STATE.USE: E_MENU_STATE.UNUSE ) );
			}
		}


		// VIT 体力
		cMsg					= MsgDatabase.Instance.GetMsg( 92 );
		if( cMsg != null )
		{
			Vector2 vPosVital	= new Vector2( -258.0f, 230.0f );
			FontDrawer.Instance.EntryText( cMsg, vPosVital, MenuCommon.FONT_COLOR, Vector2.zero, CharaLayerDef.BASE_UI_LAYER, -1, 99, out bEntryResult );

			int nVal			= ( playerParam.mBase.mVital + mFosterVital );
			Vector2 vPosVal		= new Vector2( ( vPosVital.x + 370.8f ), vPosVital.y );
			NumberDrawer.Draw( E_NUMBER_TYPE.L, nVal, vPosVal, ( ( mFosterVital > 0 )? MenuCommon.PLUS_COLOR: eFontColor ), Vector2.zero, CharaLayerDef.BASE_UI_LAYER, E_NUMBER_POS.CENTER );

			buttonPM.Entry( E_MENU_BUTTON_PM_TYPE.PLUS, new Vector2( ( GameManage.HALF_DISPLAY_SIZE.x - 78.0f ), vPosVital.y ), ( ( mFosterBonus > 0 )? E_MENU_STATE.USE: E_MENU_STATE.UNUSE ) );
			buttonPM.Entry( E_MENU_BUTTON_PM_TYPE.MINUS, new Vector2( ( 0.0f - 30.0f ),                               vPosVital.y ), ( ( IsFosterVital() )?   E_MENU_STATE.USE: E_MENU_STATE.UNUSE ) );
		}


		// SPD 素速さ
		cMsg					= MsgDatabase.Instance.GetMsg( 93 );
		if( cMsg != null )
		{
			Vector2 vPosSpd		= new Vector2( -258.0f, 140.0f );
			FontDrawer.Instance.EntryText( cMsg, vPosSpd, MenuCommon.FONT_COLOR, Vector2.zero, CharaLayerDef.BASE_UI_LAYER, -1, 99, out bEntryResult );

			int nVal			= playerParam.mBase.mSpeed + mFosterSpeed;
			Vector2 vPosVal		= new Vector2( vPosSpd.x + 370.8f, vPosSpd.y );
			NumberDrawer.Draw( E_NUMBER_TYPE.L, nVal, vPosVal, ( ( mFosterSpeed > 0 )? MenuCommon.PLUS_COLOR: eFontColor ), Vector2.zero, CharaLayerDef.BASE_UI_LAYER, E_NUMBER_POS.CENTER );

			buttonPM.Entry( E_MENU_BUTTON_PM_TYPE.PLUS, new Vector2( ( GameManage.HALF_DISPLAY_SIZE.x - 78.0f ), vPosSpd.y ), ( ( mFosterBonus > 0 )? E_MENU_STATE.USE: E_MENU_STATE.UNUSE ) );
			buttonPM.Entry( E_MENU_BUTTON_PM_TYPE.MINUS, new Vector2( ( 0.0f - 30.0f ),                               vPosSpd.y ), ( ( IsFosterSpeed() )? E_MENU_STATE.USE: E_MENU_STATE.UNUSE ) );
		}


		// LUC 運のよさ
		cMsg					= MsgDatabase.Instance.GetMsg( 95 );
		if( cMsg != null )
		{
			Vector2 vPosLuc		= new Vector2( -258.0f, 50.0f );
			FontDrawer.Instance.EntryText( cMsg, vPosLuc, MenuCommon.FONT_COLOR, Vector2.zero, CharaLayerDef.BASE_UI_LAYER, -1, 99, out bEntryResult );

			int nVal			= ( playerParam.mBase.mLuck + mFosterLuck );
			Vector2 vPosVal		= new Vector2( vPosLuc.x + 370.8f, vPosLuc.y );
			NumberDrawer.Draw( E_NUMBER_TYPE.L, nVal, vPosVal, ( ( mFosterLuck > 0 )? MenuCommon.PLUS_COLOR: eFontColor ), Vector2.zero, CharaLayerDef.BASE_UI_LAYER, E_NUMBER_POS.CENTER );

			buttonPM.Entry( E_MENU_BUTTON_PM_TYPE.PLUS, new Vector2( ( GameManage.HALF_DISPLAY_SIZE.x - 78.0f ), vPosLuc.y ), ( ( mFosterBonus > 0 )? E_MENU_STATE.USE: E_MENU_STATE.UNUSE ) );
			buttonPM.Entry( E_MENU_BUTTON_PM_TYPE.MINUS, new Vector2( ( 0.0f - 30.0f ),                               vPosLuc.y ), ( ( IsFosterLuck() )?   E_MENU_STATE.USE: E_MENU_STATE.UNUSE ) );
		}


		// 決定ボタン
		if( mSPDecide != null )
		{
			Vector2 vPos	= new Vector2( ( 0.0f - 0.0f ), ( 0.0f - 60.0f ) );
			mSPDecide.SetActive( true );
			mSPDecide.SetPos( vPos );

			if( IsFosterDecide() ){
				mSPDecide.SetRGBAll( MenuCommon.USE_COLOR );
			}
			else{
				mSPDecide.SetRGBAll( MenuCommon.UNUSE_COLOR );
			}
		}
	}

	/** ログインボーナス処理 */
	private void UpdateLoginBonus()
	{
		if( mLoginBonus != null )
		{
			mLoginBonus.SetDisp( true );
			mLoginBonus.Update();
		}
	}

	/** オプション処理 */
	private void UpdateOption()
	{
		if( mOption != null )
		{
			mOption.SetDisp( true );
			mOption.Update();
		}
	}

	/** 育成：POW */
	private bool IsFosterPower()
	{
		return ( mFosterPower > 0 );
	}

	/** 育成：SPD */
	private bool IsFosterSpeed()
	{
		return ( mFosterSpeed > 0 );
	}
	
	/** 育成：VIT */
	private bool IsFosterVital()
	{
		return ( mFosterVital > 0 );
	}
	
	/** 育成：MAG */
	private bool IsFosterMagic()
	{
		return ( mFosterMagic > 0 );
	}
	
	/** 育成：LUC */
	private bool IsFosterLuck()
	{
		return ( mFosterLuck > 0 );
	}
	
	/** 育成：決定 */
	private bool IsFosterDecide()
	{
		if( IsFosterPower() || IsFosterSpeed() || IsFosterVital() || IsFosterMagic() || IsFosterLuck() )
		{
			return true;
		}
		return false;
	}

	/* アップデート(共通処理) */
	private void UpdateCommon()
	{
		if( mSPDecide != null )
		{
			mSPDecide.SetActive( false );
		}

		if( mOption != null )
		{
			mOption.SetDisp( false );
		}

		if( mLoginBonus != null )
		{
			mLoginBonus.SetDisp( false );
		}
	}

	/* タッチ検出 */
	private void DetectTouch( NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide )
	{
		// 触れた瞬間
		if( touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START )
		{
			sprite.SetAnimClip( MenuUIAnim.btnAnimClip );
		}

		// タップしたら
		// 育成で育成できるなら
		if( ( touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP     ) &&
			( mType        == E_MENU_HOME_TYPE.FOSTER                 ) &&
			( IsFosterDecide()                                        ) )
		{
			//決定ボタンなら
			if( ReferenceEquals( sprite, mSPDecide ) )
			{
				// 決定
				BattleParam	playerParam	= GameData.Instance.PlayerBattleParam;
				playerParam.mBase.mPower	+= mFosterPower;
				mFosterPower				= 0;
				playerParam.mBase.mSpeed	+= mFosterSpeed;
				mFosterSpeed				= 0;
				playerParam.mBase.mVital	+= mFosterVital;
				mFosterVital				= 0;
				playerParam.mBase.mMagic	+= mFosterMagic;
				mFosterMagic				= 0;
				playerParam.mBase.mLuck		+= mFosterLuck;
				mFosterLuck					= 0;
				playerParam.mLV.mBonus		= mFosterBonus;
				GameData.Instance.PlayerBattleParam	= playerParam;

				//	効果音
				SEPlayer.Play( E_SE_NO.DECISION, false );

				// ボーナスを使ったのでフラグを立てる
				NgFlag.SetFlag( GameFlag.EXEC_LVUP_BONUS );
			}
		}
	}
#endregion
}
