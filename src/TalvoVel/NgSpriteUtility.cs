/*
 * Holds static geometry helpers for NgSprite, built on one bounds format. That format is a Vector4
 * of (left, top, right, bottom), with top above bottom. CalcSpriteBound builds it in world units
 * from each part's collision size plus the sprite's position. CalcSpriteBoundOnScreenPos uses the
 * draw size instead and maps the corners through NgCamera2D. The DetectCollision methods test
 * sprite against sprite, sprite against point, or one part against a screen point. ConvScreenPos
 * moves a corner-based position to a centre-based origin.
 */
using UnityEngine;

namespace TalvoVel
{
	public class NgSpriteUtility
	{
		/*
		 * メソッド.
		 */
		public NgSpriteUtility()
		{
		}

		public enum PIVOT_TYPE
		{
			CENTER	= 0,	// 中央基準.
			LEFT_TOP,		// 左上基準.
		}

		/// <summary>
		/// ポジションをスクリーン上に変換.
		/// </summary>
		/// <param name="pos">座標.</param>
		/// <param name="size">描画サイズ.</param>
		/// <param name="screenSize">スクリーンサイズ.</param>
		/// <param name="pivotType">基準点.</param>
		/// <returns></returns>
		public static Vector2 ConvScreenPos(Vector2 pos, Vector2 size, Vector2 screenSize, PIVOT_TYPE pivotType = PIVOT_TYPE.LEFT_TOP)
		{
			Vector2 res = new Vector2();
			// Moves the origin to the centre of the screen. For example, pos (0,0), size (100,50)
			// and screen (640,960) give (-320,-480), then (-270,-455) with the LEFT_TOP pivot. Y
			// is shifted but not flipped.
			res.x = pos.x - screenSize.x * 0.5f;
			res.y = pos.y - screenSize.y * 0.5f;

			if (pivotType == PIVOT_TYPE.LEFT_TOP)
			{
				// 左上基準で計算.
				res.x += size.x * 0.5f;
				res.y += size.y * 0.5f;
			}

			return res;
		}

		/// <summary>
		/// スプライトの接触判定.
		/// </summary>
		/// <param name="lhw">計算するスプライトの左辺.</param>
		/// <param name="rhw">計算するスプライトの右辺.</param>
		/// <returns></returns>
		public static NgSpriteCollide DetectCollisionSprite(NgSprite lhw, NgSprite rhw)
		{
			NgSpriteCollide result = new NgSpriteCollide();
			if (lhw == null || rhw == null)
			{
				return result;
			}

			// 両者のデータを調べる.
			int lhwCount = lhw.SpriteData.Length;
			int rhwCount = rhw.SpriteData.Length;

			for (int i = 0; i < lhwCount; ++i)
			{
				Vector4 lBound = new Vector4();
				if (CalcSpriteBound(lhw, i, ref lBound) == false)
				{
					continue;
				}

				for(int j = 0; j < rhwCount; ++j)
				{
					Vector4 rBound = new Vector4();
					if (CalcSpriteBound(rhw, j, ref rBound) == false)
					{
						continue;
					}

					// Sprite計算.
					if (lBound.x <= rBound.z && lBound.z >= rBound.x && lBound.w <= rBound.y && lBound.y >= rBound.w)
					{
						// 接触しているので、その場所を保持させる.
						result.mFirstHitNoL = i;
						result.mFirstHitNoR = j;
						result.mIsContact = true;
						// The break leaves only the inner loop, so later left parts keep
						// overwriting the result. The result ends with the highest left index that
						// touches anything, paired with the lowest right index it touches.
						break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// ポイントの接触判定.
		/// </summary>
		/// <param name="sp">計算するスプライト.</param>
		/// <param name="point">計算する指定座標.</param>
		/// <returns></returns>
		public static NgSpriteCollide DetectCollisionSprite(NgSprite sp, Vector2 point)
		{
			NgSpriteCollide result = new NgSpriteCollide();
			if (sp == null)
			{
				return result;
			}

			// 両者のデータを調べる.
			int count = sp.SpriteData.Length;

			for (int i = 0; i < count; ++i)
			{
				Vector4 bound = new Vector4();
				if (CalcSpriteBound(sp, i, ref bound) == false)
				{
					continue;
				}

				// Sprite計算.
				if (bound.x <= point.x && point.x <= bound.z && bound.w <= point.y && point.y <= bound.y)
				{
					// 接触しているので、その場所を保持させる.
					result.mFirstHitNoL = i;
					// There is no loop break here, so the result holds the highest part index that
					// contains the point. -1 marks that no second sprite is involved.
					result.mFirstHitNoR = -1;
					result.mIsContact = true;
				}
			}

			return result;
		}

		/// <summary>
		/// スプライト範囲の接触判定を行う(スクリーン座標).
		/// </summary>
		/// <param name="sprite">スプライト.</param>
		/// <param name="index">インデックス.</param>
		/// <param name="touchPos">指定座標.</param>
		/// <returns></returns>
		public static bool DetectCollisionSpriteBound(NgSprite sprite, int index, Vector2 touchPos)
		{
			Vector4 bound = new Vector4();
			if (CalcSpriteBoundOnScreenPos(sprite, index, ref bound) == true)
			{
				// The test needs the converted top-left y to be at least the converted
				// bottom-right y; otherwise no point can match.
				if (bound.x <= touchPos.x && touchPos.x <= bound.z && bound.w <= touchPos.y && touchPos.y <= bound.y)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// スプライトの境界を計算.
		/// </summary>
		/// <param name="sprite">スプライト.</param>
		/// <param name="index">インデックス.</param>
		public static bool CalcSpriteBound(NgSprite sprite, int index, ref Vector4 bound)
		{
			if (sprite == null || index < 0)
			{
				return false;
			}

			NgSpriteData[] dataList = sprite.SpriteData;

			// データチェック.
			if (dataList == null)
			{
				return false;
			}

			// データが指定された「番号」にあるかどうかを調べる.
			if (0 <= index && index < dataList.Length)
			{
				Vector3 spPos		= sprite.GetPos();
				Vector2 pos			= dataList[index].Position;
				float w				= dataList[index].ColliWidth * 0.5f;	// コリジョンの横幅.
				float h				= dataList[index].ColliHeight * 0.5f;	// コリジョンの縦幅.
				// For example, part pos (10,20), ColliWidth 40, ColliHeight 30 and sprite pos
				// (100,0) give left 90, right 130, top 35 and bottom 5.
				float lf			= pos.x - w + spPos.x;					// 左辺.
				float tp			= pos.y + h + spPos.y;					// 上辺.
				float rg			= pos.x + w + spPos.x;					// 右辺.
				float bm			= pos.y - h + spPos.y;					// 下辺.

				bound.x				= lf;
				bound.y				= tp;
				bound.z				= rg;
				bound.w				= bm;
				
				return true;
			}

			return false;
		}

		/// <summary>
		/// スプライトの境界を計算(スクリーン座標).
		/// </summary>
		/// <param name="sprite">スプライト.</param>
		/// <param name="index">インデックス.</param>
		public static bool CalcSpriteBoundOnScreenPos(NgSprite sprite, int index, ref Vector4 bound)
		{
			if (sprite == null || index < 0)
			{
				return false;
			}

			NgSpriteData[] dataList = sprite.SpriteData;

			// データチェック.
			if (dataList == null)
			{
				return false;
			}

			// データが指定された「番号」にあるかどうかを調べる.
			if (0 <= index && index < dataList.Length)
			{
				Vector3 spPos		= sprite.GetPos();
				Vector2 pos			= dataList[index].Position;
				float w				= dataList[index].Width * 0.5f;
				float h				= dataList[index].Height * 0.5f;
				float lf			= pos.x - w + spPos.x;
				float tp			= pos.y + h + spPos.y;
				float rg			= pos.x + w + spPos.x;
				float bm			= pos.y - h + spPos.y;

				// Only the two opposite corners are converted, so the bounds stay an axis-aligned
				// box in screen space.
				Vector3 lt			= NgCamera2D.CalcScreenPos(lf, tp, 1.0f);
				Vector3 rb			= NgCamera2D.CalcScreenPos(rg, bm, 1.0f);

				bound.x				= lt.x;
				bound.y				= lt.y;
				bound.z				= rb.x;
				bound.w				= rb.y;
				
				return true;
			}

			return false;
		}
	}
}
