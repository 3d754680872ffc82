/*
 * Records touches in a ring of slots, each holding begin xy, end zw and a last move position.
 * SetBeginPoint fills the current slot and makes it the reference. SetEndPoint completes the slot
 * and advances to the next one, while the getters keep reading the referenced slot. Before any
 * begin, GetTouchPoint returns zeros.
 */
using UnityEngine;

namespace TalvoVel
{

// タッチ座標クラス
public struct NgTouchPoint
{	
	private Vector4[] mPoint;
	private Vector2[] mPointMove;
	private int mUseIndex;
	private int mRefIndex;
	
	public NgTouchPoint(int bufNum)
	{
		mPoint = new Vector4[bufNum];
		mPointMove = new Vector2[bufNum];
		mUseIndex = 0;
		mRefIndex = -1;
	}

	public bool IsTouched()
	{
		return (mRefIndex >= 0);
	}

	public void SetBeginPoint(Vector2 pos)
	{
		mPoint[mUseIndex].x = pos.x;
		mPoint[mUseIndex].y = pos.y;
		mRefIndex = mUseIndex;
	}
	
	public void SetMovePoint(Vector2 pos)
	{
		mPointMove[mUseIndex].x = pos.x;
		mPointMove[mUseIndex].y = pos.y;
	}

	public void SetEndPoint(Vector2 pos)
	{
		mPoint[mUseIndex].z = pos.x;
		mPoint[mUseIndex].w = pos.y;
		mUseIndex = ++mUseIndex % mPoint.Length;
	}
	
	public Vector4 GetTouchPoint()
	{
		if(mRefIndex<0)
		{
			return new Vector4(0.0f, 0.0f, 0.0f, 0.0f);
		}
		return mPoint[mRefIndex];
	}
	
	public Vector2 GetTouchMovePoint()
	{
		if(mRefIndex<0)
		{
			return mPointMove[0];
		}
		return mPointMove[mRefIndex];
	}
}

}
