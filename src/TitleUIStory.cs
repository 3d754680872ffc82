/*
 * Shows a story screen built from two sprites cut from one texture: a full-screen background made
 * in the constructor and a text panel made on first display. Update then steps through a wait, a
 * tap, a sound and a second tap before IsDecide turns true. Update does nothing until
 * SetDisp(true) has started the sequence.
 */
using UnityEngine;

//================================================================================
// ストーリー画面
//================================================================================
public class TitleUIStory {

	//** メンバ変数
	TalvoVel.NgSprite	mSP1;			// ストーリー背景
	TalvoVel.NgSprite	mSP2;			// ストーリー表示
	float				mInter;			// 補間率
	float				mInterSpeed;	// 補間率スピード
	int					mSeqNo;			// シーケンス
	int					mWait;			// ウエイト
	bool				mIsDecide;		// 決定した

	//----------------------------------------------------
	//* コンストラクタ
	public TitleUIStory() {
		// -1 means not started: Update matches no case, and SetDisp only acts while this is
		// negative.
		mSeqNo = -1;
		mSP1 = SpriteUtility.Create( "tex_story", 0, 0, 576, 1023, GameManage.BASE_DISPLAY_SIZE.x, GameManage.BASE_DISPLAY_SIZE.y, Vector2.zero, 0, 0, 2, false, "story1", null, null, "body" );
	}

	//----------------------------------------------------
	//* 終了しました
	public bool IsDecide {
		get {
			return mIsDecide;
		}
	}
	
	//----------------------------------------------------
	//* 破棄
	public void Destroy() {
		if ( mSP2 != null ) {
			mSP2.Destroy();
			mSP2 = null;
		}
		if ( mSP1 != null ) {
			mSP1.Destroy();
			mSP1 = null;
		}
	}
	
	//----------------------------------------------------
	//* 表示・非表示
	public void SetDisp( bool isDisp ) {
		// 表示
		if ( isDisp && mSeqNo < 0 ) {
			mSeqNo = 0;
			// 画像調整
			int		xx = 577;
			int		yy = 0;
			int		tx = 1023;
			int		ty = 511;
			GameData gd = GameData.Instance;
			if ( gd != null ) {
				// 魔法使いの時は下側の画像にする
				if ( gd.PlayerJobType == E_JOB_TYPE.WIZARD ) {
					xx = 577;
					yy = 512;
					tx = 1023;
					ty = 1023;
				}
			}
			mSP2 = SpriteUtility.Create( "tex_story", xx, yy, tx, ty, 446.0f, 512.0f, Vector2.zero, 0, 0, 2, false, "story2", null, null, "body" );
		}
	}
	
	//----------------------------------------------------
	//* 更新します
	public void Update() {
		switch( mSeqNo ) {
		case 0:
			if ( mSP1 != null ) {
				mSP1.SetActive( true );
			}
			// Taps are ignored for 30 Update calls after the background appears.
			mWait = 30;
			mSeqNo++;
			break;
		case 1:
			if ( --mWait <= 0 ) {
				mSeqNo++;
			}
			break;
		case 2:
			if ( TalvoVel.NgInput.GetAnyTouchEndPoint() ) {
				mSeqNo++;
			}
			break;
		case 3:
			if ( mSP2 != null ) {
				mSP2.SetActive( true );
			}
			SEPlayer.Play( E_SE_NO.WIN, false );
			mSeqNo++;
			break;
		case 4:
			// The second tap is only read once the WIN sound has stopped playing.
			if ( !SEPlayer.IsPlay( E_SE_NO.WIN ) ) {
				mSeqNo++;
			}
			break;
		case 5:
			if ( TalvoVel.NgInput.GetAnyTouchEndPoint() ) {
				SEPlayer.Play( E_SE_NO.DECISION, false );
				mIsDecide = true;
				// Step 6 matches no case, so later Update calls do nothing.
				mSeqNo++;
			}
			break;
		}
	}
}
