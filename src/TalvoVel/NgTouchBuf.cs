/*
 * Ring buffer of pointer positions: SetPoint writes at UseIndex then advances it with wraparound,
 * so once full UseIndex names the oldest slot.
 */
using UnityEngine;

namespace TalvoVel
{

// 過去のタッチ座標を保持する循環バッファクラス
public struct NgTouchBuf
{	
	private Vector2[] mPoint;
	private int mUseIndex;
	
	public NgTouchBuf(int bufNum)
	{
		mPoint = new Vector2[bufNum];
		mUseIndex = 0;
	}

	public int UseIndex
	{
		get
		{
			return mUseIndex;
		}
	}
	
	public void SetPoint(Vector2 pos)
	{
		mPoint[mUseIndex] = pos;
		mUseIndex = ++mUseIndex % mPoint.Length;
	}

	public bool GetPoint(int index, ref Vector2 pos)
	{
		if(0 <= index && index < mPoint.Length)
		{
			pos = mPoint[index];
			return true;
		}
		return false;
	}
}

}
