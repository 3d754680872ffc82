using UnityEngine;
using TalvoVel;


/// <summary>
/// BG UV.
/// </summary>
public struct BGObjUV
{
	private E_BG_OBJ_TYPE	mType;		// タイプ.
	private int				mLeft;		// 左位置.
	private int				mTop;		// 上位置.
	private int				mRight;		// 右位置.
	private int				mBottom;	// 下位置.

	//! 初期化.
	public BGObjUV(E_BG_OBJ_TYPE type, int left, int top, int right, int bottom)
	{
		mType   = type;
		mLeft   = left;
		mTop    = top;
		mRight  = right;
		mBottom = bottom;
	}

	//==================================//
	//取得.	//
	//==================================//

	//! タイプを取得.
	public E_BG_OBJ_TYPE Type	{ get { return mType; } }

	//! 左位置を取得.
	public int Left				{ get { return mLeft; } }

	//! 上位置を取得.
	public int Top				{ get { return mTop; } }

	//! 右位置を取得.
	public int Right			{ get { return mRight; } }

	//! 下位置を取得.
	public int Bottom			{ get { return mBottom; } }
}
