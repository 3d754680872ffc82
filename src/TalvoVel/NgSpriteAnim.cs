using UnityEngine;

namespace TalvoVel
{
	/// <summary>
	/// Scale animation player for a clip holding several named tables that share one clock. Call
	/// Init before use so the time speed starts at 1 rather than the struct default of 0.
	/// </summary>
	public struct NgSpriteAnimScale
	{
		private NgSpriteAnimScaleClip	mClip;		// 現在アニメデータ.
		private float					mTime;		// 時間.
		private float					mTimeSpeed;	// 時間の増減速度.
		private float					mAnimTime;	// アニメーション全体時間.

		private bool					mIsSetAnim;	// アニメーション割り込み中.
		private bool					mIsEndAnim;	// アニメーション終了.

		//==============================//
		//取得.	//
		//==============================//

		//! 現在アニメデータ取得.
		public NgSpriteAnimScaleClip Clip				{ get { return mClip; } }

		//! 時間取得.
		public float AnimTime							{ get { return mTime; } }

		//! 時間増減速度の取得と設定.
		public float AnimTimeSpeed						{ get { return mTimeSpeed; } set { mTimeSpeed = value; } }

		//! アニメーション割り込み中？.
		public bool IsSetAnim							{ get { return mIsSetAnim; } }

		//! アニメーションが終わったか.
		public bool IsEndAnim							{ get { return mIsEndAnim; } }

		/// <summary>
		/// 初期化.
		/// </summary>
		public void Init()
		{
			mTimeSpeed = 1.0f;
			Reset();
		}

		/// <summary>
		/// リセット.
		/// </summary>
		public void Reset()
		{
			mTime			= 0.0f;
			mAnimTime		= 0.0f;
			mIsSetAnim		= false;
			mIsEndAnim		= false;
		}

		/// <summary>
		/// アニメクリップを設定.
		/// </summary>
		/// <param name="clip">設定したいクリップ.</param>
		public void SetAnimClip(NgSpriteAnimScaleClip clip)
		{
			if (clip.mTable == null)
			{
				// テーブルがない場合はだめ.
				return;
			}

			// 前アニメデータと置き換え.
			mClip = clip;

			// リセットをかける.
			Reset();

			// アニメ全体時間を計算.
			for (int i = 0; i < mClip.mTable.Length; i++)
			{
				float time = 0.0f;
				NgSpriteAnimScaleDataTable table = mClip.mTable[i];

				for (int j = 0; j < table.mAnim.Length; j++)
				{
					time += table.mAnim[j].mTime;
				}

				// The overall length is the longest table's summed step times. For example, tables
				// summing to 0.5 and 1.2 give 1.2.
				if (mAnimTime < time)
				{
					mAnimTime = time;
				}
			}

			// アニメーションを設定したフラグを立てる.
			mIsSetAnim = true;
		}

		/// <summary>
		/// 更新.
		/// </summary>
		public void Update()
		{
			// 時間を更新する.
			mTime += Time.deltaTime * mTimeSpeed;

			// With no clip set, mAnimTime is 0, so the first Update marks the animation as ended.
			if (mTime >= mAnimTime)
			{
				// アニメーション終了まで来た.
				mIsEndAnim = true;
				// 折り返す.
				float surplus = mAnimTime;

				// A looping clip wraps to 0 and never reports the end. Otherwise time is held at
				// the end and IsEndAnim stays true.
				if (mIsSetAnim == true && mClip.mHeader.mIsLoop == true)
				{
					// 割り込んでいる場合、ある場合はループする.
					mIsEndAnim = false;
					surplus = 0.0f;
				}

				mTime = surplus;
			}
		}

		/// <summary>
		/// アニメーション計算.
		/// </summary>
		/// <returns>スケール.</returns>
		/// <param name="name">テーブル名前.</param>
		public float CalcAnim(string name)
		{
			if (mClip.mTable == null)
			{
				return 1.0f;
			}

			// 指定したアニメを探す.
			foreach(NgSpriteAnimScaleDataTable table in mClip.mTable)
			{
				// Names are compared exactly. A table with a null name throws here.
				if (table.mHeader.mName.Equals(name) == false)
				{
					continue;
				}

				// 指定したアニメが見つかった.
				float time = 0.0f;

				for (int i = 0; i < table.mAnim.Length; i++)
				{
					// 時間を増やす.
					time += table.mAnim[i].mTime;
					if (time > mTime)
					{
						// 計算した場所の発見.
						return table.mAnim[i].mScale;
					}
				}
			}

			// An unknown name, or a time at or past the table's total, falls back to scale 1.
			return 1.0f;
		}
	} // public struct NgSpriteAnimScale

	[System.Serializable]
	/// <summary>
	/// スプライトアニメーションに使用するスケール情報を保持するデータ構造体.
	/// </summary>
	public struct NgSpriteAnimScaleData
	{
		/// <summary>
		/// The scale applied for this step.
		/// </summary>
		public float	mScale;		// ステップ.
		/// <summary>
		/// How long this step lasts, in the same units as Time.deltaTime times the speed.
		/// </summary>
		public float	mTime;		// 時間.

		/// <summary>
		/// 初期化.
		/// </summary>
		public NgSpriteAnimScaleData(float scale, float time)
		{
			mScale		= scale;
			mTime		= time;
		}
	} // public struct NgSpriteAnimScaleData

	[System.Serializable]
	/// <summary>
	/// スケールテーブルヘッダー.
	/// </summary>
	public struct NgSpriteAnimScaleDataHeader
	{
		public string	mName;		// テーブル名前.

		/// <summary>
		/// 初期化.
		/// </summary>
		public NgSpriteAnimScaleDataHeader(string name)
		{
			mName			= name;
		}
	} // public struct NgSpriteAnimScaleDataHeader

	[System.Serializable]
	/// <summary>
	/// スプライトアニメーションに使用するスケール情報を保持する配列とヘッダー情報を保持する構造体.
	/// </summary>
	public struct NgSpriteAnimScaleDataTable
	{
		public NgSpriteAnimScaleDataHeader	mHeader;// ヘッダー.
		public NgSpriteAnimScaleData[]		mAnim;	// スケール情報配列.

		/// <summary>
		/// 初期化.
		/// </summary>
		public NgSpriteAnimScaleDataTable(string name, NgSpriteAnimScaleData[] anim)
		{
			mHeader		= new NgSpriteAnimScaleDataHeader(name);
			mAnim		= anim;
		}
	} // public struct NgSpriteAnimScaleDataTable

	[System.Serializable]
	/// <summary>
	/// スプライトアニメーションに使用するデータテーブルの情報を保持する構造体.
	/// </summary>
	public struct NgSpriteAnimScaleDataTableHeader
	{
		/// <summary>
		/// Looping is read by NgSpriteAnimScale.Update only when a clip was set through
		/// SetAnimClip.
		/// </summary>
		public bool		mIsLoop;		// アニメーションはループするか？.

		/// <summary>
		/// 初期化.
		/// </summary>
		public NgSpriteAnimScaleDataTableHeader(bool isLoop)
		{
			mIsLoop				= isLoop;
		}
	} // public struct NgSpriteAnimScaleDataTableHeader

	[System.Serializable]
	/// <summary>
	/// スプライトアニメーションに使用するスケールデータを保持する配列とヘッダー情報を保持する構造体.
	/// </summary>
	public struct NgSpriteAnimScaleClip
	{
		public NgSpriteAnimScaleDataTableHeader	mHeader;	// クリップヘッダー.
		public NgSpriteAnimScaleDataTable[]		mTable;		// スケールデータテーブル配列.

		/// <summary>
		/// 初期化.
		/// </summary>
		public NgSpriteAnimScaleClip(bool isLoop, NgSpriteAnimScaleDataTable[] table)
		{
			mHeader			= new NgSpriteAnimScaleDataTableHeader(isLoop);
			mTable			= table;
		}
	} // public struct NgSpriteAnimScaleClip
} // namespace TalvoVel
