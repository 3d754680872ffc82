/*
 * Builds two touchable 512x512 job-choice sprites, one per job texture, and records the player's
 * pick in GameData. Both sprites share the DetectTouch handler and start hidden until
 * SetDisp(true) shows them. A touch start plays the button animation, and a tap stores WARRIOR or
 * WIZARD, plays the decision sound and latches IsDecide. The caller polls IsDecide and calls
 * Destroy when done.
 */
using UnityEngine;
using TalvoVel;

public class TitleUIJob {
	NgSprite mSPJob1;
	NgSprite mSPJob2;
	float mInter;
	float mInterSpeed;
	bool mIsDecide;

	public TitleUIJob() {
        NgSpriteMaterial matSprite = NgSpriteMaterialDB.Instance.Search("tex_job1");
        // The four returned UV corners feed the sprite data in index order, and all four vertex
        // colours are opaque white, so the texture shows untinted.
        Vector2[] uvSrcs = matSprite.CalcUVPosition(0, 0, 511, 511);
        NgSpriteData[] spriteDatas = new NgSpriteData[1]
        {
            new NgSpriteData("body", 512.0f, 512.0f, new Vector2(0.0f, 0.0f),
                              uvSrcs[0], uvSrcs[1], uvSrcs[2], uvSrcs[3],
                              new Color32(0xff, 0xff, 0xff, 0xff),
                              new Color32(0xff, 0xff, 0xff, 0xff),
                              new Color32(0xff, 0xff, 0xff, 0xff),
                              new Color32(0xff, 0xff, 0xff, 0xff),
                              512, 512),
        };
		mSPJob1 = new NgSprite( spriteDatas, matSprite, null, "job1");
		if( mSPJob1 != null ) {
			// The two sprites share x 0, and job1 at y 200 sits 500 units above job2 at y -300.
			mSPJob1.SetPos( new Vector2( 0.0f, 200 ) );
			mSPJob1.SetLayer( 2 );
			mSPJob1.EntryDetectCollideTouch( DetectTouch );
			mSPJob1.SetActive( false );
		}

        matSprite = NgSpriteMaterialDB.Instance.Search("tex_job2");
        uvSrcs = matSprite.CalcUVPosition(0, 0, 511, 511);
        spriteDatas = new NgSpriteData[1]
        {
            new NgSpriteData("body", 512.0f, 512.0f, new Vector2(0.0f, 0.0f),
                              uvSrcs[0], uvSrcs[1], uvSrcs[2], uvSrcs[3],
                              new Color32(0xff, 0xff, 0xff, 0xff),
                              new Color32(0xff, 0xff, 0xff, 0xff),
                              new Color32(0xff, 0xff, 0xff, 0xff),
                              new Color32(0xff, 0xff, 0xff, 0xff),
                              512, 512),
        };
		mSPJob2 = new NgSprite( spriteDatas, matSprite, null,"job2");
		if( mSPJob2 != null ) {
            mSPJob2.SetPos(new Vector2(0.0f, -300.0f));
			mSPJob2.SetLayer( 2 );
			mSPJob2.EntryDetectCollideTouch( DetectTouch );
			mSPJob2.SetActive( false );
		}
	}

	public bool IsDecide {
		get { return mIsDecide; }
	}

	/// <summary>
	/// Nulling each field after Destroy makes a repeated Destroy or a later SetDisp do nothing.
	/// </summary>
	public void Destroy() {
		if( mSPJob2 != null ){
			mSPJob2.Destroy();
			mSPJob2 = null;
		}

		if( mSPJob1 != null ){
			mSPJob1.Destroy();
			mSPJob1 = null;
		}
	}

	public void SetDisp( bool isDisp ) {
		if( mSPJob1 != null ) {
			mSPJob1.SetActive( isDisp );
		}		
		if( mSPJob2 != null ) {
			mSPJob2.SetActive( isDisp );
		}
	}

	public void Update()
	{
	}

	void DetectTouch( NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide )
	{
		// Once a job is decided, every touch is ignored, so the first tapped sprite wins and a
		// later tap cannot change the job.
		if( mIsDecide == false ) {
			if( touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START ) {
				sprite.SetAnimClip( MenuUIAnim.btnAnimClip );
			}

			if( touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP ) {
				// Both sprites use this handler, so the sprite is matched by reference to pick the
				// job.
				if( sprite == mSPJob1 ) {
					GameData.Instance.PlayerJobType = E_JOB_TYPE.WARRIOR;
					SEPlayer.Play(E_SE_NO.DECISION);
					mIsDecide = true;
				}
				else if( sprite == mSPJob2 ) {
					GameData.Instance.PlayerJobType = E_JOB_TYPE.WIZARD;
					SEPlayer.Play(E_SE_NO.DECISION);
					mIsDecide = true;
				}
			}
		}
	}
}
