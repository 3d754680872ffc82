/*
 * Turns each frame's touch input into per-part touch callbacks on registered sprites. Sprites join
 * the shared list with Entry and leave it with Release. Once per frame, Update reads the start,
 * move and end touch points from NgInput. For each active sprite, it hit-tests every sprite part
 * against those points in screen space. It then calls the sprite's CallbackDetectCollideTouch with
 * START, MOVE, LONG_TAP_INTERVAL, END or TAP.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TalvoVel
{
	public sealed class NgSpriteDetectCollide
	{
		private static NgSpriteDetectCollide	sInstance;
		/// <summary>
		/// Entry does not check for duplicates, so a sprite entered twice gets every callback
		/// twice. LinkedList.Remove drops only the first matching entry.
		/// </summary>
		private LinkedList<NgSprite>			mSpriteList;

		/// <summary>
		/// デフォルトコンストラクタ.
		/// </summary>
		private NgSpriteDetectCollide()
		{
			mSpriteList = new LinkedList<NgSprite>();
		}

		public static NgSpriteDetectCollide Instance { get { return sInstance; } }

		/// <summary>
		/// 生成.
		/// </summary>
		/// <returns>The create.</returns>
		public static bool Create()
		{
			if (sInstance == null)
			{
				sInstance = new NgSpriteDetectCollide();
			}

			return sInstance != null;
		}

		/// <summary>
		/// 削除.
		/// </summary>
		public static void Delete()
		{
			// The registered sprites are dropped along with the instance; a later Create starts
			// with an empty list.
			sInstance = null;
		}

		/// <summary>
		/// エントリー.
		/// </summary>
		/// <param name="sprite">スプライト.</param>
		public void Entry(NgSprite sprite)
		{
			if (mSpriteList == null || sprite == null)
			{
				//処理なし.
				return;
			}
			//リストに追加.
			mSpriteList.AddLast(sprite);
		}

		/// <summary>
		/// リリース.
		/// </summary>
		/// <param name="sprite">スプライト.</param>
		public void Release(NgSprite sprite)
		{
			if (mSpriteList == null || sprite == null)
			{
				//処理なし.
				return;
			}
			//リストから削除.
			mSpriteList.Remove(sprite);
		}

		/// <summary>
		/// 更新.
		/// </summary>
		public void Update()
		{
			Vector2			touchStartPos	= Vector2.zero;
			// Each query writes its position only when it reports true, so the positions stay at
			// zero otherwise. All sprites in this frame see the same input snapshot.
			bool			isTouchStart	= NgInput.GetTouchStartPoint(ref touchStartPos.x, ref touchStartPos.y);
			Vector2			touchMovePos	= Vector2.zero;
			bool			isTouchMove		= NgInput.GetTouchMovePoint(ref touchMovePos.x, ref touchMovePos.y);
			Vector2			touchEndPos		= Vector2.zero;
			bool			isTouchEnd		= NgInput.GetTouchEndPoint(ref touchEndPos.x, ref touchEndPos.y);
			Vector2			touchStart2Pos	= Vector2.zero;
			bool			isTouchStart2	= NgInput.GetTouchStartPoint2(ref touchStart2Pos.x, ref touchStart2Pos.y);
			bool			isLongTap		= NgInput.IsLongTap();
			bool			isLongTapInter	= false;
			NgInput			touchInput		= NgInput.Instance;

			if (touchInput != null)
			{
				isLongTapInter = touchInput.IsLongTapInterval;
			}

			// The walk is over a copy, so a callback may Entry or Release sprites; one entered now is
			// first checked next frame.
			foreach (NgSprite sprite in new List<NgSprite>(mSpriteList))
			{
				// Inactive sprites stay registered and are tested again once they become active.
				if (sprite.IsActive() == false)
				{
					continue;
				}

				if (isTouchStart == true)
				{
					NgSpriteData[] dataList = sprite.SpriteData;
					for (int i = 0; i < dataList.Length; i++)
					{
						if (NgSpriteUtility.DetectCollisionSpriteBound(sprite, i, touchStartPos) == true)
						{
							// タッチしていた場合、コールバック呼ぶ.
							sprite.CallbackDetectCollideTouch(i, NgSprite.E_DETECT_TOUCH_COLLIDE.START);
						}
					}
				}

				if (isTouchMove == true)
				{
					NgSpriteData[] dataList = sprite.SpriteData;
					for (int i = 0; i < dataList.Length; i++)
					{
						if (NgSpriteUtility.DetectCollisionSpriteBound(sprite, i, touchMovePos) == true)
						{
							// タッチしていた場合、コールバック呼ぶ.
							sprite.CallbackDetectCollideTouch(i, NgSprite.E_DETECT_TOUCH_COLLIDE.MOVE);
							// LONG_TAP_INTERVAL is only sent for a part that the moving touch is
							// currently over, right after its MOVE callback.
							if (isLongTapInter == true)
							{
								// ロングタップ間隔で判定された場合は、ロングタップ間隔コールバック呼ぶ.
								sprite.CallbackDetectCollideTouch(i, NgSprite.E_DETECT_TOUCH_COLLIDE.LONG_TAP_INTERVAL);
							}
						}
					}
				}

				if (isTouchEnd == true)
				{
					NgSpriteData[] dataList = sprite.SpriteData;
					for (int i = 0; i < dataList.Length; i++)
					{
						if (NgSpriteUtility.DetectCollisionSpriteBound(sprite, i, touchEndPos) == true)
						{
							// タッチしていた場合、コールバック呼ぶ.
							sprite.CallbackDetectCollideTouch(i, NgSprite.E_DETECT_TOUCH_COLLIDE.END);
							// A TAP is sent when the touch ends over a part, the press was not a
							// long tap, and the point from GetTouchStartPoint2 also lies inside
							// that same part.
							if (isLongTap == false)
							{
								if (NgSpriteUtility.DetectCollisionSpriteBound(sprite, i, touchStart2Pos) == true)
								{
									// タッチしていた場合、コールバック呼ぶ.
									sprite.CallbackDetectCollideTouch(i, NgSprite.E_DETECT_TOUCH_COLLIDE.TAP);
								}
							}
						}
					}
				}
			}
		}
	} // public class NgSpriteDetectCollide
} // namespace TalvoVel
