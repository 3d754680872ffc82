/*
 * Computes a knock-back offset that eases out from zero to mPosEnd and back again. Update raises
 * mInter by mInterSpeed up to 1, reverses, then stops at 0 and clears mIsStart.
 */
using UnityEngine;

public struct CharaKnockBack
{
	public void Start(float xOffset, float yOffset, float interSpeed = 0.1f)
	{ 
		mPosEnd.x = xOffset;
		mPosEnd.y = yOffset;
		
		mIsStart = true;
		
		mPos = new Vector2(0.0f, 0.0f);
		
		mInter = 0.0f;
		mInterSpeed = interSpeed;
	}
	
	
	public void Update()
	{
		if(mIsStart == true)
		{	
			mInter += mInterSpeed;
			if(mInterSpeed > 0.0f)
			{	
				if(mInter >= 1.0f)
				{
					mInter = 1.0f;
					mInterSpeed = -mInterSpeed;
				}
			}
			else if(mInterSpeed < 0.0f)
			{
				if(mInter <= 0.0f)
				{
					mInter = 0.0f;
					mInterSpeed = 0.0f;
					
					mIsStart = false;
				}
			}
			
			
			
			// Squaring eases the motion. At mInter 0.5, mPos is a quarter of the way to mPosEnd.
			// With speed 0.1, the trip takes 10 calls out and 10 back.
			float fWork = mInter*mInter;
			mPos = Vector2.Lerp(new Vector2(0.0f, 0.0f), mPosEnd, fWork);
			
		}
	}

    // ふっとばし位置
    public Vector2 mPos;
    public Vector2 mPosEnd;
    
    public float mInter;
    public float mInterSpeed;
    
    public bool	mIsStart;
    
}
