/*
 * Launches a random number of firework effects one after another, 60 Updates apart, and sets IsEnd
 * after the last wait. Start picks the count and begins the sequence. Update advances all ten
 * pooled Effect2D objects on every call. In step 0 it fires one effect with a sound in the first
 * free slot, and in step 1 it counts down the wait and the remaining bursts. Destroy deletes the
 * pool.
 */
using UnityEngine;
using TalvoVel;

public class BattleUIFireFlower
{
	private Effect2D[] mEffect;						///< エフェクト.
	private int mSeq = -1;
	private int mWait;
	private int mCreateNum;
	
	private bool mIsEnd = false;
	public bool IsEnd
	{
		get
		{
			return mIsEnd;
		}
	}

	public BattleUIFireFlower()
	{
		mSeq = -1;
		mEffect = new Effect2D[10];
		for(int i = 0; i < mEffect.Length; i++)
		{
			mEffect[i] = new Effect2D();
		}
	}

	public void Update()
	{
		// エフェクトのアップデート.
		if(mEffect != null)
		{
			for(int i = 0; i < mEffect.Length; i++)
			{
				mEffect[i].Update();
			}
		}
		
		int effectIndex = -1;
		float posX;
		float posY;
		
		switch(mSeq)
		{
		case 0:
			effectIndex = -1;
			if(mEffect != null)
			{
				for(int i = 0; i < mEffect.Length; i++)
				{
					if(mEffect[i].IsCreate == false)
					{
						effectIndex = i;
						break;
					}
				}
			}
			if(effectIndex >= 0)
			{
				posX = 0.0f;
				posY = UnityEngine.Random.Range(380.0f ,500.0f);
				// The side follows the remaining count: a count of 4 gives 4 % 3 = 1, the left
				// side, then 3 gives the right, 2 the centre and 1 the left again.
				switch(mCreateNum % 3)
				{
				case 0:
					posX = UnityEngine.Random.Range(0.0f ,GameManage.HALF_DISPLAY_SIZE.x * 0.75f);
					break;
				case 1:
					posX = UnityEngine.Random.Range(-GameManage.HALF_DISPLAY_SIZE.x * 0.75f ,0.0f);
					break;
				case 2:
					posX = UnityEngine.Random.Range(-GameManage.HALF_DISPLAY_SIZE.x * 0.50f ,GameManage.HALF_DISPLAY_SIZE.x * 0.50f);
					break;
				}
				NgSpriteAnimUVClip clip = Effect2DAnim.fireFlower1AnimClip;
				int ramdom = UnityEngine.Random.Range(0,2);
				if((ramdom & 0x01) != 0)
				{
					clip = Effect2DAnim.fireFlower2AnimClip;
				}
				mEffect[effectIndex].CreateEffect("tex_effect" ,new Vector2(
					posX,posY) 
					,320.0f,320.0f ,CharaLayerDef.EFT_FIREFLOWER_LAYER
					,clip
					,true ,0,new Vector2());
				SEPlayer.Play(E_SE_NO.MAGIC, false);
			}
			// The wait and the count advance even when every slot is busy, so a burst can be
			// skipped but the sequence still ends.
			mWait = 60;
			mSeq++;
			
			break;
			
		case 1:
			if(--mWait <= 0)
			{
				if(--mCreateNum <= 0)
				{
					mSeq++;
					mIsEnd = true;
				}
				else
				{
					mSeq = 0;
				}
			}
			break;
		}
	}
	
	public void Destroy()
	{
		if(mEffect != null)
		{
			for(int i = mEffect.Length - 1; i >= 0; i--)
			{
				if(mEffect[i] != null)
				{
					mEffect[i].DeleteEffect();
					mEffect[i] = null;
				}
			}
			mEffect = null;
		}
	}

	public void Start()
	{
		mSeq = 0;
		// Integer Random.Range excludes its upper bound, so this gives 3 to 5 bursts.
		mCreateNum = UnityEngine.Random.Range(3 ,6);	// 生成する個数を取得.
	}
}
