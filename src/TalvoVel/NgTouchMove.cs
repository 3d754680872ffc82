/*
 * Counts pointer samples since the last reset and keeps the latest two in a two-slot NgTouchBuf.
 * Movement is recognised after more than three samples. Start is the older slot at UseIndex and
 * end is the other, e.g. after writes A, B, C start is B and end is C.
 */
using UnityEngine;

namespace TalvoVel
{

// タッチ移動クラス
internal sealed class NgTouchMove
{
	private NgTouchBuf mTouchBuf;
	private int mMoveCount;
	private int mMoveCountRecognize;

	public NgTouchMove()
	{
		mTouchBuf = new NgTouchBuf(2);
		mMoveCount = 0;
		mMoveCountRecognize = 3;
	}
	
	public int MoveCount
	{
		get
		{
			return mMoveCount;
		}
		set
		{
			mMoveCount = value;
		}
	}

	public bool IsRecognizeMovePoint()
	{
		if(mMoveCount > mMoveCountRecognize)
		{
			return true;
		}
		return false;
	}
	
	public void SetPoint(Vector2 pos)
	{
		mTouchBuf.SetPoint(pos);
		if(mMoveCount != int.MaxValue)
		{
			mMoveCount ++;
		}
	}

	public bool GetStartPoint(ref Vector2 pos)
	{
		int useIndex = mTouchBuf.UseIndex;
		return mTouchBuf.GetPoint(useIndex, ref pos);
	}

	public bool GetEndPoint(ref Vector2 pos)
	{
		int useIndex = (mTouchBuf.UseIndex != 0? 0: 1);
		return mTouchBuf.GetPoint(useIndex, ref pos);
	}
}

}
