/*
 * Value type that holds a rectangle as two corners. Left, Top, Right and Bottom read or write
 * single components of those corners in place, and no order between the corners is enforced.
 */
using UnityEngine;

namespace TalvoVel
{
/// <summary>
/// フォントスプライトの表示エリア.
/// </summary>
public struct NgFontBound
{
	private Vector2	mLeftTop;
	private Vector2	mRightBottom;

	// プロパティ定義.
	// 左上座標を設定か取得.
	public Vector2 LeftTop
	{
		get { return mLeftTop; }
		set { mLeftTop = value; }
	}

	// 右下座標を設定か取得.
	public Vector2 RightBottom
	{
		get { return mRightBottom; }
		set { mRightBottom = value; }
	}

	// 左座標を設定か取得.
	public float Left
	{
		get { return mLeftTop.x; }
		set { mLeftTop.x = value; }
	}

	// 上座標を設定か取得.
	public float Top
	{
		get { return mLeftTop.y; }
		set { mLeftTop.y = value; }
	}

	// 右座標を設定か取得.
	public float Right
	{
		get { return mRightBottom.x; }
		set { mRightBottom.x = value; }
	}

	// 下座標を設定か取得.
	public float Bottom
	{
		get { return mRightBottom.y; }
		set { mRightBottom.y = value; }
	}
}


}
