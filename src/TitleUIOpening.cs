/*
 * Plays an opening sequence with a full-screen background on layer 3 and a full-screen scroll
 * image on layer 2 that starts one display height below centre. Both sprites start hidden until
 * SetDisp(true). While the scroll is active, Update moves it upward until it passes one display
 * height above, then sets IsEnd. A tap on either sprite ends the sequence early with the decision
 * sound.
 */
using UnityEngine;
using TalvoVel;

public class TitleUIOpening{
	NgSprite mSPBg;
	NgSprite mSPScroll;
	float mInter;
	float mInterSpeed;
	bool mIsEnd;

	public TitleUIOpening() {
		NgSpriteMaterial matSprite = NgSpriteMaterialDB.Instance.Search("tex_opening");
		Vector2[] uvSrcs = matSprite.CalcUVPosition(0,0,577,1023);
		NgSpriteData[] spriteDatas = new NgSpriteData[1]{
			new NgSpriteData( "body", GameManage.BASE_DISPLAY_SIZE.x, GameManage.BASE_DISPLAY_SIZE.y, new Vector2(0,0), uvSrcs[0], uvSrcs[1], uvSrcs[2], uvSrcs[3],
							  new Color32(0xff,0xff,0xff,0xff),
							  new Color32(0xff,0xff,0xff,0xff),
							  new Color32(0xff,0xff,0xff,0xff),
							  new Color32(0xff,0xff,0xff,0xff),
							  0, 0),
			};
		mSPBg = new NgSprite( spriteDatas, matSprite, null, "job1");
		if( mSPBg != null ) {
			mSPBg.SetLayer( 3 );
			mSPBg.EntryDetectCollideTouch( DetectTouch );
			mSPBg.SetActive( false );
		}

		matSprite = NgSpriteMaterialDB.Instance.Search("tex_opening_scroll");
		uvSrcs = matSprite.CalcUVPosition(0,0,1024,1024);
		spriteDatas = new NgSpriteData[1]{
			new NgSpriteData( "body", GameManage.BASE_DISPLAY_SIZE.x, GameManage.BASE_DISPLAY_SIZE.y, new Vector2(0,0), uvSrcs[0], uvSrcs[1], uvSrcs[2], uvSrcs[3],
							  new Color32(0xff,0xff,0xff,0xff),
							  new Color32(0xff,0xff,0xff,0xff),
							  new Color32(0xff,0xff,0xff,0xff),
							  new Color32(0xff,0xff,0xff,0xff),
							  0, 0),
			};
		mSPScroll = new NgSprite( spriteDatas, matSprite, null,"job2");
		if( mSPScroll != null ) {
			mSPScroll.SetPos( new Vector2( 0, -GameManage.BASE_DISPLAY_SIZE.y ) );
			mSPScroll.SetLayer( 2 );
			mSPScroll.EntryDetectCollideTouch( DetectTouch );
			mSPScroll.SetActive( false );
		}
	}

	public bool IsEnd {
		get { return mIsEnd; }
	}

	public void Destroy() {
		if( mSPScroll != null ){
			mSPScroll.Destroy();
			mSPScroll = null;
		}

		if( mSPBg != null ){
			mSPBg.Destroy();
			mSPBg = null;
		}
	}

	public void SetDisp( bool isDisp ) {
		if( mSPBg != null ) {
			mSPBg.SetActive( isDisp );
		}		
		if( mSPScroll != null ) {
			mSPScroll.SetActive( isDisp );
		}
	}

	/// <summary>
	/// The step is 0.5 per call, so the speed follows the call rate. With a display height of 1000,
	/// y goes from -1000 and passes 1000 after 4001 calls.
	/// </summary>
	public void Update()
	{
		// Checking mIsEnd also stops the scrolling once a tap has ended the sequence.
		if( mSPScroll != null && mSPScroll.IsActive() && mIsEnd == false ) {
			Vector2 pos = mSPScroll.GetPos();
			pos.y += 0.5f;
			mSPScroll.SetPos( pos );

			if( pos.y > GameManage.BASE_DISPLAY_SIZE.y ) {
				mIsEnd = true;
			}
		} 
	}

	void DetectTouch( NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide )
	{
		// The mIsEnd guard means only the first tap plays the sound, and later taps do nothing.
		if( mIsEnd == false ) {
			if( touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP ) {
				SEPlayer.Play(E_SE_NO.DECISION);
				mIsEnd = true;
			}
		}
	}
}
