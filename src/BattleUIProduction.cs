/*
 * Builds the battle banner sprites (escape, lose, stage clear and quest start) from one texture
 * atlas, all hidden at first. Start picks a banner type and resets the shared counters mSeq, mWait
 * and mIndex. Update, called once per frame, moves that type through a small step machine that
 * shows sprites with waits counted in Update calls. It also drives the boss-appear, firework and
 * stage-clear effect helpers on every call. IsEnd reports when the sequence has finished, and
 * Destroy releases every sprite and helper.
 */
using UnityEngine;

public class BattleUIProduction
{
	public BattleUIProduction()
	{
		mBossAppear = new BattleUIBossAppear();
		mFireFlower = new BattleUIFireFlower();
		
		// -1 makes IsEnd true and matches no case in Update, so nothing plays until Start is
		// called.
		mSeq = -1;
		TalvoVel.NgSpriteMaterial matWork = TalvoVel.NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");
		
		// If the atlas is missing, the constructor returns here. All four sprite arrays and
		// mEftStageClear stay null, and only the boss-appear and firework helpers exist.
		if(matWork == null)
		{
			return;
		}
		

		// 逃走アイコン初期化
		Vector4[] aryUV = 
		{
			new Vector4(0.0f, 125.0f, 32.0f, 166.0f),
			new Vector4(32.0f, 125.0f, 64.0f, 166.0f),
			new Vector4(64.0f, 125.0f, 96.0f, 166.0f),
			new Vector4(96.0f, 125.0f, 128.0f, 166.0f),
			new Vector4(128.0f, 125.0f, 160.0f, 166.0f),
			new Vector4(160.0f, 125.0f, 192.0f, 166.0f),
		};
		
		mSPEscape = new TalvoVel.NgSprite[aryUV.Length];
		
		if(mSPEscape != null)
		{
			float fSize = 48.0f;
			// Centres the row using integer division. For 6 icons, -(6/2)*48 + 24 = -120, and the
			// loop then steps 48 each time: -120, -72, -24, 24, 72, 120.
			Vector2 pos = new Vector2(-aryUV.Length/2 * fSize + fSize*0.5f, 360.0f);
			
			for(int i=0; i<aryUV.Length; i++)
			{
				// Each Vector4 is a pixel rectangle in the atlas, given as x, y, z, w. The sprite
				// size is z-x by w-y, so the first icon is 32 by 41.
				Vector2[] aryVec =  matWork.CalcUVPosition((int)aryUV[i].x, (int)aryUV[i].y, (int)aryUV[i].z, (int)aryUV[i].w);
				float fWidth = aryUV[i].z - aryUV[i].x;
				float fHeight = aryUV[i].w - aryUV[i].y;
				TalvoVel.NgSpriteData[] spDat = new TalvoVel.NgSpriteData[]{
				new TalvoVel.NgSpriteData("body", fWidth, fHeight, pos, 
						aryVec[0], aryVec[1], aryVec[2], aryVec[3],
						new Color32(0xff, 0xff, 0xff, 0xff), new Color32(0xff, 0xff, 0xff, 0xff),
						new Color32(0xff, 0xff, 0xff, 0xff), new Color32(0xff, 0xff, 0xff, 0xff),
						fWidth, fHeight)
				};
			
				mSPEscape[i] = new TalvoVel.NgSprite(spDat, matWork, null, "btlIcon");
				if(mSPEscape[i] != null)
				{
					mSPEscape[i].SetLayer(CharaLayerDef.BATTLE_UI_LAYER);
					// Every icon starts hidden and is revealed one by one in Update.
					mSPEscape[i].SetActive(false);
				}
				
				pos.x += fSize;
			}
		}
		

		// 敗北アイコン初期化
		Vector4[] aryUV_L = 
		{
			new Vector4(192.0f, 125.0f, 224.0f, 166.0f),
			new Vector4(224.0f, 125.0f, 256.0f, 166.0f),
			new Vector4(256.0f, 125.0f, 288.0f, 166.0f),
			new Vector4(288.0f, 125.0f, 320.0f, 166.0f),
		};
		
		mSPLose = new TalvoVel.NgSprite[aryUV_L.Length];
		
		if(mSPLose != null)
		{
			float fSize = 48.0f;
			// For 4 icons the start is -(4/2)*48 + 24 = -72, giving -72, -24, 24, 72.
			Vector2 pos = new Vector2(-aryUV_L.Length/2 * fSize + fSize*0.5f, 360.0f);
			
			for(int i=0; i<aryUV_L.Length; i++)
			{
				Vector2[] aryVec =  matWork.CalcUVPosition((int)aryUV_L[i].x, (int)aryUV_L[i].y, (int)aryUV_L[i].z, (int)aryUV_L[i].w);
				float fWidth = aryUV_L[i].z - aryUV_L[i].x;
				float fHeight = aryUV_L[i].w - aryUV_L[i].y;
				TalvoVel.NgSpriteData[] spDat = new TalvoVel.NgSpriteData[]{
				new TalvoVel.NgSpriteData("body", fWidth, fHeight, pos, 
						aryVec[0], aryVec[1], aryVec[2], aryVec[3],
						new Color32(0xff, 0xff, 0xff, 0xff), new Color32(0xff, 0xff, 0xff, 0xff),
						new Color32(0xff, 0xff, 0xff, 0xff), new Color32(0xff, 0xff, 0xff, 0xff),
						fWidth, fHeight)
				};
			
				mSPLose[i] = new TalvoVel.NgSprite(spDat, matWork, null, "btlIcon");
				if(mSPLose[i] != null)
				{
					mSPLose[i].SetLayer(CharaLayerDef.BATTLE_UI_LAYER);
					mSPLose[i].SetActive(false);
				}
				
				pos.x += fSize;
			}
		}
		
		// クリア時アイコン初期化
		Vector4[] aryUV_C = 
		{
			new Vector4(0.0f, 84.0f, 32.0f, 125.0f),
			new Vector4(32.0f, 84.0f, 64.0f, 125.0f),
			new Vector4(64.0f, 84.0f, 96.0f, 125.0f),
			new Vector4(96.0f, 84.0f, 128.0f, 125.0f),
			new Vector4(128.0f, 84.0f, 160.0f, 125.0f),
			new Vector4(160.0f, 84.0f, 192.0f, 125.0f),
			new Vector4(192.0f, 84.0f, 224.0f, 125.0f),
			new Vector4(224.0f, 84.0f, 256.0f, 125.0f),
			new Vector4(256.0f, 84.0f, 288.0f, 125.0f),
			new Vector4(288.0f, 84.0f, 320.0f, 125.0f),
			new Vector4(320.0f, 84.0f, 352.0f, 125.0f),
			new Vector4(352.0f, 84.0f, 384.0f, 125.0f),
			new Vector4(384.0f, 84.0f, 400.0f, 125.0f),
		};
		
		
		// Holds one screen position per stage-clear sprite, so it needs at least as many entries
		// as aryUV_C. It forms two rows: 5 at y 400 and 8 at y 340.
		Vector2[] aryPos = 
		{
			new Vector2(-100.0f, 400.0f),
			new Vector2(-50.0f, 400.0f),
			new Vector2(0.0f, 400.0f),
			new Vector2(50.0f, 400.0f),
			new Vector2(100.0f, 400.0f),
			new Vector2(-175.0f, 340.0f),
			new Vector2(-125.0f, 340.0f),
			new Vector2(-75.0f, 340.0f),
			new Vector2(-25.0f, 340.0f),
			new Vector2(25.0f, 340.0f),
			new Vector2(75.0f, 340.0f),
			new Vector2(125.0f, 340.0f),
			new Vector2(175.0f, 340.0f),
		};
		
		
		mSPStageClear = new TalvoVel.NgSprite[aryUV_C.Length];
		
		
		if(mSPStageClear != null)
		{
			for(int i=0; i<aryUV_C.Length; i++)
			{
				Vector2 posWork = aryPos[i];
				
				Vector2[] aryVec =  matWork.CalcUVPosition((int)aryUV_C[i].x, (int)aryUV_C[i].y, (int)aryUV_C[i].z, (int)aryUV_C[i].w);
				// The last rectangle is only 16 wide (384 to 400), so that sprite is narrower than
				// the others.
				float fWidth  = aryUV_C[i].z - aryUV_C[i].x;
				float fHeight = aryUV_C[i].w - aryUV_C[i].y;
				TalvoVel.NgSpriteData[] spDat = new TalvoVel.NgSpriteData[]{
				new TalvoVel.NgSpriteData("body", fWidth, fHeight, Vector2.zero, 
						aryVec[0], aryVec[1], aryVec[2], aryVec[3],
						new Color32(0xff, 0xff, 0xff, 0xff), new Color32(0xff, 0xff, 0xff, 0xff),
						new Color32(0xff, 0xff, 0xff, 0xff), new Color32(0xff, 0xff, 0xff, 0xff),
						fWidth, fHeight)
				};
			
				mSPStageClear[i] = new TalvoVel.NgSprite(spDat, matWork, null, "btlIcon");
				
				if(mSPStageClear[i] != null)
				{
					// The part offset stays at zero and the sprite is placed with SetPos instead.
					// Update reads the position back with GetPos to spawn the effect on the same
					// spot.
					mSPStageClear[i].SetPos(posWork);
					mSPStageClear[i].SetLayer(CharaLayerDef.BATTLE_UI_LAYER);
					mSPStageClear[i].SetActive(false);
				}
			}
		}
		
		// クエストスタートスプライト作成

		Vector4[] aryUV_Q = 
		{
			new Vector4(0.0f, 221.0f, 32.0f, 269.0f),
			new Vector4(32.0f, 221.0f, 64.0f, 269.0f),
			new Vector4(64.0f, 221.0f, 96.0f, 269.0f),
			new Vector4(96.0f, 221.0f, 128.0f, 269.0f),
			new Vector4(128.0f, 221.0f, 160.0f, 269.0f),
			new Vector4(160.0f, 221.0f, 192.0f, 269.0f),
			new Vector4(192.0f, 221.0f, 224.0f, 269.0f),
			new Vector4(224.0f, 221.0f, 256.0f, 269.0f),
			new Vector4(256.0f, 221.0f, 288.0f, 269.0f),
			new Vector4(288.0f, 221.0f, 320.0f, 269.0f),
		};
		
		mSPQuestStart = new TalvoVel.NgSprite[aryUV_Q.Length];
		
		if(mSPQuestStart != null)
		{
			float fSize = 48.0f;
			// For 10 icons the start is -(10/2)*48 + 24 = -216, so the row runs from -216 to 216.
			Vector2 pos = new Vector2(-aryUV_Q.Length/2 * fSize + fSize*0.5f, 360.0f);
			
			for(int i=0; i<aryUV_Q.Length; i++)
			{
				Vector2[] aryVec =  matWork.CalcUVPosition((int)aryUV_Q[i].x, (int)aryUV_Q[i].y, (int)aryUV_Q[i].z, (int)aryUV_Q[i].w);
				float fWidth = aryUV_Q[i].z - aryUV_Q[i].x;
				float fHeight = aryUV_Q[i].w - aryUV_Q[i].y;
				TalvoVel.NgSpriteData[] spDat = new TalvoVel.NgSpriteData[]{
				new TalvoVel.NgSpriteData("body", fWidth, fHeight, pos, 
						aryVec[0], aryVec[1], aryVec[2], aryVec[3],
						new Color32(0xff, 0xff, 0xff, 0xff), new Color32(0xff, 0xff, 0xff, 0xff),
						new Color32(0xff, 0xff, 0xff, 0xff), new Color32(0xff, 0xff, 0xff, 0xff),
						fWidth, fHeight)
				};
			
				mSPQuestStart[i] = new TalvoVel.NgSprite(spDat, matWork, null, "btlIcon");
				if(mSPQuestStart[i] != null)
				{
					mSPQuestStart[i].SetLayer(CharaLayerDef.BATTLE_UI_LAYER);
					mSPQuestStart[i].SetActive(false);
				}
				
				pos.x += fSize;
			}
		}
		
		// Only reached when the atlas was found.
		mEftStageClear = new Effect2D();
	}
	
	/// <summary>
	/// Each member is nulled after release, so a second call finds nothing to release.
	/// </summary>
	public void Destroy()
	{
		if(mBossAppear != null)
		{
			mBossAppear.Destroy();
			mBossAppear = null;
		}
		
		if(mFireFlower != null)
		{
			mFireFlower.Destroy();
			mFireFlower = null;
		}
		
		if(mEftStageClear != null)
		{
			mEftStageClear.DeleteEffect();
			mEftStageClear = null;
		}
		
		if(mSPQuestStart != null)
		{
			for(int i=0; i<mSPQuestStart.Length; i++)
			{
				if(mSPQuestStart[i] != null)
				{
					mSPQuestStart[i].Destroy();
					mSPQuestStart[i] = null;
				}
			}
			
			mSPQuestStart = null;
		}
		
		
		if(mSPStageClear != null)
		{
			for(int i=0; i<mSPStageClear.Length; i++)
			{
				if(mSPStageClear[i] != null)
				{
					mSPStageClear[i].Destroy();
					mSPStageClear[i] = null;
				}
			}
			
			mSPStageClear = null;
		}
		
		
		
		if(mSPLose != null)
		{
			for(int i=0; i<mSPLose.Length; i++)
			{
				if(mSPLose[i] != null)
				{
					mSPLose[i].Destroy();
					mSPLose[i] = null;
				}
			}
			
			mSPLose = null;
		}
		
		
		if(mSPEscape != null)
		{
			for(int i=0; i<mSPEscape.Length; i++)
			{
				if(mSPEscape[i] != null)
				{
					mSPEscape[i].Destroy();
					mSPEscape[i] = null;
				}
			}
			
			mSPEscape = null;
		}
		
	}


	/// <summary>
	/// Does not hide sprites left visible by an earlier run; it only resets the counters.
	/// </summary>
	public void Start(E_BATTLE_UI_PRODUCTION_TYPE type)
	{
		mType = type;

		mSeq = 0;
		mWait = 0;
		mIndex = 0;		
	}
	
	
	public bool IsEnd()
	{
		return mSeq<0; 
	}
	
	/// <summary>
	/// The helpers are updated first on every call, whatever mType and mSeq are.
	/// </summary>
	public void Update()
	{	
		if(mFireFlower != null)
		{
			mFireFlower.Update();
		}
		
		if(mBossAppear != null)
		{
			mBossAppear.Update();
		}
		
		if(mEftStageClear != null)
		{
			mEftStageClear.Update();
		}

		switch(mType)
		{
		case E_BATTLE_UI_PRODUCTION_TYPE.LOSE:
			switch(mSeq)
			{
			// Step 0 shows one sprite and moves on; step 1 waits; step 2 is the final hold. For
			// LOSE, icon 1 appears on the first call and each next icon 11 calls later: 1 show
			// call plus 10 countdown calls.
			case 0:	
				mSPLose[mIndex].SetActive(true);
			
				if(++mIndex >= mSPLose.Length)
				{
					mSeq = 2;
					// After the last icon, 30 more calls pass before mSeq becomes -1.
					mWait = 30;		
				}
				else
				{
					mSeq++;
					mWait = 10;
				}
				break;
			case 1:	
				if(--mWait <= 0)
				{	
					mSeq = 0;
				}
				break;
			case 2:	
				if(--mWait <= 0)
				{	
					// The lose and escape icons are left visible after the sequence ends.
					mSeq = -1;	
				}
				break;
			}
			
			
			break;
		
		// Same steps as LOSE, over the 6 escape icons.
		case E_BATTLE_UI_PRODUCTION_TYPE.ESCAPE:
			switch(mSeq)
			{
			case 0:	
				mSPEscape[mIndex].SetActive(true);
			
				if(++mIndex >= mSPEscape.Length)
				{
					mSeq = 2;
					mWait = 30;		
				}
				else
				{
					mSeq++;
					mWait = 10;
				}
				break;
			case 1:	
				if(--mWait <= 0)
				{	
					mSeq = 0;
				}
				break;
			case 2:	
				if(--mWait <= 0)
				{	
					mSeq = -1;	
				}
				break;
			}
			
			break;
		
		case E_BATTLE_UI_PRODUCTION_TYPE.STAGE_CLEAR:
			switch(mSeq)
			{
			case 0:	
				if(mEftStageClear != null)
				{
					// Each stage-clear sprite spawns a 128 by 128 effect at its own position as it
					// appears.
					mEftStageClear.CreateEffect("tex_effect", mSPStageClear[mIndex].GetPos(), 128.0f, 128.0f, CharaLayerDef.EFT_STAGECLEAR_LAYER, Effect2DAnim.stageClearAnimClip, true);
				}
				
				mSPStageClear[mIndex].SetActive(true);
			
				if(++mIndex >= mSPStageClear.Length)
				{
					mSeq = 2;
					mWait = 30;		
				}
				else
				{
					mSeq++;
					mWait = 10;
				}
				break;
			case 1:	
				if(--mWait <= 0)
				{	
					mSeq = 0;
				}
				break;
			case 2:	
				if(--mWait <= 0)
				{
					// After the 30-call hold, the fireworks start, and step 3 waits on them.
					if(mFireFlower != null)
					{
						mFireFlower.Start();
					}	
					
					mSeq++;	
				}
				break;
			case 3:	
				if(mFireFlower != null)
				{
					// Once the fireworks report IsEnd, every stage-clear sprite is hidden before
					// the sequence ends.
					if(mFireFlower.IsEnd)
					{
						for(int i=0; i<mSPStageClear.Length; i++)
						{
							if(mSPStageClear[i] != null)
							{
								mSPStageClear[i].SetActive(false);
							}
						}
				
						mSeq = -1;			
					}
				}
				break;
			}
			
			break;
		
		case E_BATTLE_UI_PRODUCTION_TYPE.QUEST_START:
			switch(mSeq)
			{
			case 0:	
				// All quest-start icons appear together.
				for(int i=0; i<mSPQuestStart.Length; i++)
				{
					mSPQuestStart[i].SetActive(true);
				}
			
				mSeq++;
				// The first call sets the wait to 90, and calls 2 to 91 count it down. Call 92
				// hides the icons and ends the sequence.
				mWait = 90;
				break;
			case 1:	
				if(--mWait <= 0)
				{
					mSeq++;	
				}
				break;
			case 2:	
				for(int i=0; i<mSPQuestStart.Length; i++)
				{
					mSPQuestStart[i].SetActive(false);
				}
			
				mSeq = -1;			
				break;
			}
			break;
		
		case E_BATTLE_UI_PRODUCTION_TYPE.BOSS_APPEAR:
			switch(mSeq)
			{
			case 0:	
				if(mBossAppear != null)
				{
					// Starts the boss-appear helper, and step 1 polls it until IsEnd, then calls
					// End.
					mBossAppear.Start();
				}	
				
				mSeq++;
				break;
			case 1:	
				if(mBossAppear != null)
				{
					if(mBossAppear.IsEnd)
					{
						mBossAppear.End();
						
						mSeq++;
					}
				}
				else
				{
					// Without the helper, the sequence skips straight to its last step.
					mSeq++;	
				}
				break;
			case 2:	
				// Adds one more Update call between the helper ending and IsEnd turning true.
				mSeq = -1;	
				break;
			}
			break;
		}
		
	}
	
	private TalvoVel.NgSprite[] mSPQuestStart;
	
	private TalvoVel.NgSprite[] mSPEscape;
	private TalvoVel.NgSprite[] mSPLose;
	private TalvoVel.NgSprite[] mSPStageClear;
	
	private BattleUIBossAppear mBossAppear;
	
	private BattleUIFireFlower mFireFlower;
	
	private Effect2D mEftStageClear;
	
	private E_BATTLE_UI_PRODUCTION_TYPE	mType;
	/// <summary>
	/// Current step: -1 when idle or finished, otherwise a case of the active type.
	/// </summary>
	private int  mSeq;
	/// <summary>
	/// Countdown in Update calls.
	/// </summary>
	private int  mWait;
	/// <summary>
	/// Next sprite to reveal in the one-by-one sequences.
	/// </summary>
	private int  mIndex;
	
}
