/*
 * Builds a retry panel from two atlases: a text sprite, and one sprite with four parts (body,
 * character portrait, home button, retry button). Every part starts fully transparent and hidden.
 * SetDisp(true) resets the choice and makes Update start a fade-in. SetDisp(false) makes Update
 * wait 60 calls, fade out, then hide both sprites. Taps on the home or retry part set Type once
 * per display, and callers poll it.
 */
using UnityEngine;

public class BattleUIRetry
{
	public BattleUIRetry()
	{
		mSeq = -1;
		
		// Alpha 0, so every part is created invisible.
		Color32 col = new Color32(0xff, 0xff, 0xff, 0x0);
		
		TalvoVel.NgSpriteMaterial matWork = TalvoVel.NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");
		if(matWork != null)
		{
			// フォント
			Vector2[] aryVec =  matWork.CalcUVPosition(0, 166, 349, 221);
			float fWidth = 349.0f;
			float fHeight = 55.0f;
			TalvoVel.NgSpriteData[] spDat = new TalvoVel.NgSpriteData[]{
			new TalvoVel.NgSpriteData("body", fWidth, fHeight, new Vector2(0.0f, 145.0f), 
					aryVec[0], aryVec[1], aryVec[2], aryVec[3],
					col, col,	col, col,	0.0f, 0.0f)
			};
			
			mSPFont = new TalvoVel.NgSprite(spDat, matWork, null, "retryFont");
			if(mSPFont != null)
			{
				mSPFont.SetActive(false);
				// Sits one layer number below the panel, at BATTLE_UI_RETRY_LAYER - 1.
				mSPFont.SetLayer(CharaLayerDef.BATTLE_UI_RETRY_LAYER-1);
				
				// 0xffffff00にする
				mSPFont.SetAlphaAll(0x0);
			}
		}
		
		
		matWork = TalvoVel.NgSpriteMaterialDB.Instance.Search("tex_menu2");
		if(matWork != null)
		{
			// メイン
			Vector2[] aryVec = matWork.CalcUVPosition(0, 632, 591, 1024);
			float fWidth = 591.0f;
			float fHeight = 392.0f;
			
			
			Vector2[] aryVecChara = null;
			float fWidthChara = 0.0f;
			float fHeightChara = 0.0f;
			
			// Warriors get the 206 by 206 portrait at x 0; every other job gets the cell beside it
			// at x 206.
			if(GameData.Instance.PlayerJobType == E_JOB_TYPE.WARRIOR)
			{
				aryVecChara = matWork.CalcUVPosition(0, 1, 206, 206);
				fWidthChara = 206.0f;
				fHeightChara = 206.0f;
			}
			else
			{
				aryVecChara = matWork.CalcUVPosition(0+206, 1, 206+206, 206);
				fWidthChara = 206.0f;
				fHeightChara = 206.0f;
			}
			
			
			// ホームボタン
			Vector2[] aryVecHome = matWork.CalcUVPosition(0+767, 524, 767+213, 524+94);
			float fWidthHome = 213.0f;
			float fHeightHome = 94.0f;
			
			// リトライボタン
			Vector2[] aryVecRetry = matWork.CalcUVPosition(0+766, 618, 766+215, 618+94);
			float fWidthRetry = 215.0f;
			float fHeightRetry = 94.0f;
			
			TalvoVel.NgSpriteData[] spDat = new TalvoVel.NgSpriteData[]{
			new TalvoVel.NgSpriteData("body", fWidth, fHeight, new Vector2(0.0f, 0.0f), 
					aryVec[0], aryVec[1], aryVec[2], aryVec[3],
					col, col,	col, col,	0.0f, 0.0f),
			new TalvoVel.NgSpriteData("chara", fWidthChara, fHeightChara, new Vector2(0.0f, 10.0f), 
					aryVecChara[0], aryVecChara[1], aryVecChara[2], aryVecChara[3],
					col, col,	col, col,	0.0f, 0.0f),
			new TalvoVel.NgSpriteData("home", fWidthHome, fHeightHome, new Vector2(-120.0f, -120.0f), 
					aryVecHome[0], aryVecHome[1], aryVecHome[2], aryVecHome[3],
					col, col,	col, col,	fWidthHome, fHeightHome),
			new TalvoVel.NgSpriteData("retry", fWidthRetry, fHeightRetry, new Vector2(120.0f, -120.0f), 
					aryVecRetry[0], aryVecRetry[1], aryVecRetry[2], aryVecRetry[3],
					col, col,	col, col,	fWidthRetry, fHeightRetry)
			};
			
			mSprite = new TalvoVel.NgSprite(spDat, matWork, null, "battleUIRetry");
			
			if(mSprite != null)
			{
				mSprite.SetActive(false);
				mSprite.SetLayer(CharaLayerDef.BATTLE_UI_RETRY_LAYER);
				
				// 0xffffff00にする
				mSprite.SetAlphaAll(0x0);
				
				// タップ
				mSprite.EntryDetectCollideTouch(DetectTouch);
			}
		}	
	}
	
	public E_RETRY_TYPE Type
	{
		get{return mType;}
	}
	
	public void Destroy()
	{
		if(mSPFont != null)
		{	
			mSPFont.Destroy();
			mSPFont = null;
		}
		
		if(mSprite != null)
		{	
			mSprite.Destroy();
			mSprite = null;
		}
	}
	
	/// <summary>
	/// Does nothing when the panel sprite was never built. true restarts at step 0 and clears mType
	/// so a new tap counts.
	/// </summary>
	public void SetDisp(bool isDisp)
	{
		if(mSprite != null)
		{
			if(isDisp == true)
			{
				mInter = -1.0f;
				mInterSpeed = 0.2f;
				
				mType = E_RETRY_TYPE.NONE;
				
				mSeq = 0;
			}
			else
			{
				mInter = 0.0f;
				mInterSpeed = 0.2f;
				
				mSeq = 10;
				// The fade-out starts only after 60 Update calls.
				mWait = 60;
			}
		}
	}
	
	public bool IsActive()
	{
		return(mSprite != null && mSprite.IsActive());
	}
	
	public void Update()
	{
		switch(mSeq)
		{
		case 10:
			
			if(--mWait <= 0)
			{
				if(mSprite != null)
				{
					mSprite.SetAlphaInterporate(0xff, 0x00, mInterSpeed);
				}
				if(mSPFont != null)
				{
					mSPFont.SetAlphaInterporate(0xff, 0x00, mInterSpeed);
				}
				
				mSeq++;	
			}
			
			break;
		
		case 11:
			// mInter rises by mInterSpeed each call. At 0.2 it reaches 1.0 after about five calls,
			// then both sprites are forced to alpha 0 and hidden.
			if(0.0f <= mInter && mInter<1.0f)
			{
				mInter += mInterSpeed;
				
				if(mInter >= 1.0f)
				{
					mInter = 1.0f;
					
					mSeq = -1;
						
					if(mSprite != null)
					{
						mSprite.SetAlphaAll(0x00);
						mSprite.SetActive(false);
					}
					
					if(mSPFont != null)
					{
						mSPFont.SetAlphaAll(0x00);
						mSPFont.SetActive(false);
					}
				}
			}
			break;
		
		case 0:
			if(mSprite != null)
			{
				mSprite.SetAlphaInterporate(0x00, 0xff, mInterSpeed);
				
				mSprite.SetActive(true);
			}
			
			if(mSPFont != null)
			{
				mSPFont.SetAlphaInterporate(0x00, 0xff, mInterSpeed);
			
				mSPFont.SetActive(true);
			}
			
			// Moves to step 1, which no case handles, so Update idles while the panel is shown.
			mSeq++;

		
			break;
		}
		
	}
	
	private void DetectTouch(TalvoVel.NgSprite sprite, int index, TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
	{
		if(touchCollide == TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE.START)
		{
			// Any touch start plays the button animation on the touched sprite.
			sprite.SetAnimClip(MenuUIAnim.btnAnimClip); 
		}
		
		if(touchCollide == TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE.TAP)
		{
			// Only the first tap per display is taken; later taps are ignored until SetDisp(true)
			// resets mType.
			if(mType == E_RETRY_TYPE.NONE)
			{
				switch(index)
				{
					// Index 2 is the home part and 3 the retry part, by their order in the sprite
					// data. Either one is tinted and plays the decision sound.
					case 2:
						mType = E_RETRY_TYPE.RETURN;
						sprite.SetColor(new Color32(128, 189, 233, 0xff), 2);	
						SEPlayer.Play(E_SE_NO.DECISION);
						break;
					
					case 3:
						mType = E_RETRY_TYPE.RETRY;
						sprite.SetColor(new Color32(128, 189, 233, 0xff), 3);	
						SEPlayer.Play(E_SE_NO.DECISION);
						break;
				}
			}
		}
	}
	
	private TalvoVel.NgSprite	mSprite;
	private TalvoVel.NgSprite	mSPFont;
	
	/// <summary>
	/// Fade progress from 0 to 1, only used while fading out.
	/// </summary>
	private float				mInter;
	private float				mInterSpeed;
	
	private int					mWait;
	private int					mSeq;
	
	private E_RETRY_TYPE		mType;
}
