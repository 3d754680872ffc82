/*
 * Turns touch drags into cursor steps for scrolling menus, clamping the cursor to 0..maxIndex.
 * Both swipe methods ignore drags of MOVE_OFFSET or less, but only SwipeY also waits for NgInput's
 * move interval.
 */
using UnityEngine;
using TalvoVel;


/** メニューインプット */
public class MenuInput
{

	// 毎フレームの指定移動量
	private static readonly float	MOVE_OFFSET = 1.0f;


	/** 縦スクロール */
	public static void SwipeY( int menuAllNum, int menuDispNum, ref int cursor, int cursorMove = 1 )
	{
		// Example: 10 items with 4 shown gives maxCursor 6, so the cursor ranges 0 to 6.
		int maxCursor = menuAllNum - menuDispNum;
		SwipeY( maxCursor, ref cursor, cursorMove );
	}


	/** 縦スワイプ */
	public static void SwipeY( int maxIndex, ref int cursor, int cursorMove = 1 )
	{
		// When every item fits on screen, the cursor is pinned to 0.
		if( maxIndex <= 0 ){
			cursor   = 0;
			return;
		}

		NgInput input   = NgInput.Instance;
		if( input.IsTouchMoveInterval ){
			// 移動量を取得
			float moveX = 0.0f;
			float moveY = 0.0f;
			if( NgInput.GetTouchMoveDir( ref moveX, ref moveY ))
			{
				// 上に移動
				if( ( MOVE_OFFSET ) < moveY ){
					cursor	+= cursorMove;
					if( 0 < maxIndex && maxIndex < cursor ){
						cursor	= maxIndex;
					}
				}
				// 下に移動
				else if( moveY < ( 0.0f - MOVE_OFFSET ) ){
					cursor	-= cursorMove;
					if( cursor < 0 ){
						cursor  = 0;
					}
				}
			}
		}
	}

	/** 横スワイプ */
	public static void SwipeX( int maxIndex, ref int cursor, int cursorMove = 1 )
	{
		if( maxIndex <= 0 ){
			cursor   = 0;
			return;
		}

		// 移動量を取得
		float moveX = 0.0f;
		float moveY = 0.0f;
		if( NgInput.GetTouchMoveDir( ref moveX, ref moveY ))
		{
			// ←移動
			if( moveX < ( 0.0f - MOVE_OFFSET ) ){
				cursor   += cursorMove;
				if( 0 < maxIndex && maxIndex < cursor ){
					cursor    = maxIndex;
				}
			}
			// →移動
			else if( MOVE_OFFSET < moveX ){
				cursor   -= cursorMove;
				if( cursor < 0 ){
					cursor    = 0;
				}
			}
		}
	}
}
