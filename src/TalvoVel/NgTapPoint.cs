/*
 * Holds one tap's begin and end points in slots 0 and 1, so bufNum must be at least 2. GetTapPoint
 * packs them as begin xy and end xy once SetEndPoint marks the tap, and returns zero before that.
 */
using UnityEngine;

namespace TalvoVel
{

// タップ座標クラス
public struct NgTapPoint
{	
	private Vector2[] mPoint;
	private bool mIsTapped;
	
	public NgTapPoint(int bufNum)
	{
		mPoint = new Vector2[bufNum];
		mIsTapped = false;
	}

	public bool IsTapped
	{
		get
		{
			return mIsTapped;
		}
		set
		{
			mIsTapped = value;
		}
	}

	public bool IsTaped()
	{
		return mIsTapped;
	}

	public void SetBeginPoint(Vector2 pos)
	{
		mPoint[0] = pos;
	}

	public void SetEndPoint(Vector2 pos)
	{
		mPoint[1] = pos;
		mIsTapped = true;
	}

	public Vector4 GetTapPoint()
	{
		if( mIsTapped == false )
		{
			return Vector4.zero;
		}
		
		Vector4 tap = new Vector4( mPoint[0].x, mPoint[0].y, mPoint[1].x, mPoint[1].y );
		return tap;
	}
}

}
