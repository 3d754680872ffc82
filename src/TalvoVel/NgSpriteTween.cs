/*
 * Holds two value-type tweens that blend linearly from a start value to an end value. One tween
 * handles a single alpha byte and the other a Color32. SetParam sets the start and end values and
 * resets progress. Each Update call adds a fixed step to progress, which is counted per call, not
 * per second. Current is recomputed each time until progress reaches 1, when the end value is set
 * exactly and IsStart turns false.
 */
using UnityEngine;

namespace TalvoVel
{
	//! アルファ補完.
	public struct NgAlphaInterporate
	{
		private byte	mStart;			// 開始アルファ.
		private byte	mEnd;			// 終了アルファ.
		private byte	mCurrent;		// 現在参照アルファ.
		private float	mInterporate;	// 補完値.
		private float	mInterporateSpeed;	// 補完速度.

		private bool	mIsStart;		// 開始フラグ

		//==================================================//
		//取得.	//
		//==================================================//

		//! 結果アルファを取得.
		public byte Current { get { return mCurrent; } }

		//==================================================//
		//機能.	//
		//==================================================//

		//! セットパラメータ.
		public void SetParam(byte start, byte end, float interSpeed)
		{
			mStart			= start;
			mEnd			= end;
			mCurrent		= start;
			mInterporate	= 0.0f;
			mInterporateSpeed = interSpeed;
			mIsStart		= true;
		}

		//! アップデート
		public void Update()
		{
			// Progress is added before anything is computed, so Current never shows the start
			// value after an Update. For example, start 0, end 255 and speed 0.25 give 63, 127,
			// 191, then 255.
			mInterporate += mInterporateSpeed;

			// 補完値が1.0に達したのなら、最大値を入れ、終わった合図をだす.
			if (1.0f <= mInterporate)
			{
				mInterporate	= 1.0f;
				mCurrent		= mEnd;
				mIsStart		= false;
				return;
			}

			// 計算.
			mCurrent = (byte)((mEnd - mStart) * mInterporate + mStart);
		}

		//! 開始フラグを取得する.
		public bool IsStart()
		{
			return mIsStart;
		}

		//! 終了しているかどうか.
		public bool IsEnd()
		{
			// This compares bytes, so it is already true right after SetParam when start equals
			// end, even before any Update.
			return mCurrent == mEnd;
		}
	}

	//! カラー補完.
	public struct NgColor32Interporate
	{
		private Color32 mStart;			// 開始カラー.
		private Color32 mEnd;			// 終了カラー.
		private Color32 mCurrent;		// 現在参照カラー.
		private float	mInterporate;	// 補完値.
		private float	mInterporateSpeed;	// 補完速度.

		private bool	mIsStart;		// 開始フラグ

		//==================================================//
		//取得.	//
		//==================================================//

		//! 結果カラーを取得.
		public Color32 Current { get { return mCurrent; } }

		//==================================================//
		//機能.	//
		//==================================================//

		//! セットパラメータ.
		public void SetParam(Color32 start, Color32 end, float interSpeed)
		{
			mStart			= start;
			mEnd			= end;
			mCurrent		= start;
			mInterporate	= 0.0f;
			mInterporateSpeed = interSpeed;
			mIsStart		= true;
		}

		//! セットパラメータ.
		public void SetParam(byte startR, byte startG, byte startB, byte startA, byte endR, byte endG, byte endB, byte endA, float interSpeed)
		{
			mStart.r		= startR;
			mStart.g		= startG;
			mStart.b		= startB;
			mStart.a		= startA;
			mEnd.r			= endR;
			mEnd.g			= endG;
			mEnd.b			= endB;
			mEnd.a			= endA;
			mCurrent		= mStart;
			mInterporate	= 0.0f;
			mInterporateSpeed = interSpeed;
			mIsStart		= true;
		}

		//! アップデート
		public void Update()
		{
			mInterporate += mInterporateSpeed;

			// 補完値が1.0に達したのなら、最大値を入れる.
			if (1.0f <= mInterporate)
			{
				mInterporate	= 1.0f;
				mCurrent		= mEnd;
				mIsStart		= false;
				return;
			}

			// 計算.
			mCurrent.r = (byte)((mEnd.r - mStart.r) * mInterporate + mStart.r);
			mCurrent.g = (byte)((mEnd.g - mStart.g) * mInterporate + mStart.g);
			mCurrent.b = (byte)((mEnd.b - mStart.b) * mInterporate + mStart.b);
			mCurrent.a = (byte)((mEnd.a - mStart.a) * mInterporate + mStart.a);
		}

		//! 開始フラグを取得する.
		public bool IsStart()
		{
			return mIsStart;
		}

		//! 終了しているかどうか.
		public bool IsEnd()
		{
			// This checks progress and the start flag rather than the colour value, so a fresh
			// default struct reports not ended.
			return (mInterporate >= 1.0f && mIsStart == false);
		}
	}
}
