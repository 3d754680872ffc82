using UnityEngine;
using System;

/// <summary>
/// 時間を戻す.
/// </summary>
public class NgTime
{
	private static NgTime				sInstance		= null;

	/// <summary>
	/// Elapsed time is measured from Create, not from level load.
	/// </summary>
	private float						mStartTime;		// 開始時刻.
	private float						mTime;			// 経過時間.
	private int							mSecond;		// ループ秒.
	private int							mMinute;		// ループ分.
	private int							mHour;			// ループ時.
	private CallbackUpdateSecond		mCbSecond;		// 秒単位のコールバック.
	private CallbackUpdateMinute		mCbMinute;		// 分単位のコールバック.
	private CallbackUpdateHour			mCbHour;		// 時間単位のコールバック.

	//! デフォルトコンストラクタ.
	private NgTime()
	{
		mStartTime		= Time.time;
	}

	/// <summary>
	/// インスタンスの取得.
	/// </summary>
	/// <value>The instance.</value>
	public static NgTime Instance			{ get { return sInstance; } }

	/// <summary>
	/// 秒取得.
	/// </summary>
	public int Second						{ get { return mSecond; } }

	/// <summary>
	/// 分取得.
	/// </summary>
	public int Minute						{ get { return mMinute; } }

	/// <summary>
	/// 時間取得.
	/// </summary>
	public int Hour							{ get { return mHour; } }

	/// <summary>
	/// 今現在の秒取得.
	/// </summary>
	public static int DateSecond			{ get { return System.DateTime.Now.Second; } }

	/// <summary>
	/// 今現在の分取得.
	/// </summary>
	public static int DateMinute			{ get { return System.DateTime.Now.Minute; } }

	/// <summary>
	/// 今現在の時間取得.
	/// </summary>
	public static int DateHour				{ get { return System.DateTime.Now.Hour; } }

	/// <summary>
	/// 生成.
	/// </summary>
	/// <returns>The create.</returns>
	public static bool Create()
	{
		if (sInstance == null)
		{
			sInstance = new NgTime();
		}

		return (sInstance != null);
	}

	/// <summary>
	/// 破棄.
	/// </summary>
	public static void Delete()
	{
		sInstance = null;
	}

	/// <summary>
	/// コールバックを設定.
	/// </summary>
	public void SetCallbackSecond(CallbackUpdateSecond cb)
	{
		mCbSecond = cb;
	}

	/// <summary>
	/// コールバックを設定.
	/// </summary>
	public void SetCallbackMinute(CallbackUpdateMinute cb)
	{
		mCbMinute = cb;
	}

	/// <summary>
	/// コールバックを設定.
	/// </summary>
	public void SetCallbackHour(CallbackUpdateHour cb)
	{
		mCbHour = cb;
	}

	/// <summary>
	/// 更新.
	/// </summary>
	public void Update()
	{
		mTime = Time.time - mStartTime;
		int time = (int)mTime;

		// 秒の計算.
		bool sFlg = false;
		// Example: at 3725 seconds elapsed, s is 5, m is 2 and h is 1. Hours are not wrapped.
		int s = time % (60);
		// Starting at 0, the second callback first fires on reaching 1 second. The minute and hour
		// callbacks first fire at 1 minute and 1 hour.
		if (mSecond != s)
		{
			mSecond = s;
			sFlg = true;
		}

		// 分の計算.
		bool mFlg = false;
		int m = (time / (60)) % (60);
		if (mMinute != m)
		{
			mMinute = m;
			mFlg = true;
		}

		// 時間の計算.
		bool hFlg = false;
		int h = (time / (60) / (60));
		if (mHour != h)
		{
			mHour = h;
			hFlg = true;
		}

		// コールバックを呼ぶ.
		if (sFlg == true && mCbSecond != null)
		{
			mCbSecond(mHour, mMinute, mSecond);
		}

		// コールバックを呼ぶ.
		if (mFlg == true && mCbMinute != null)
		{
			mCbMinute(mHour, mMinute, mSecond);
		}

		// コールバックを呼ぶ.
		if (hFlg == true && mCbHour != null)
		{
			mCbHour(mHour, mMinute, mSecond);
		}
	}
}
