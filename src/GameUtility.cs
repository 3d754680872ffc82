/*
 * Provides two small serializable value types that GameData keeps. GameTime counts total play
 * seconds below an hour cap and splits them into hours, minutes and seconds. GameLoginTime keeps
 * the last login moment and a day counter that cycles from 0 to 6.
 */
using UnityEngine;
using System;


[Serializable]
public struct GameTime {
	private long mTotalSecond;
	private int mTotalHourMax;


    /**
    @brief	コンストラクタ.
    */
	public GameTime( int totalHourMax ) {
		mTotalSecond = 0;
		mTotalHourMax = totalHourMax;
	}

	/**
	@brief	総経過時間を秒で取得する.
	@return	総経過時間（秒）.
	*/
	public long TotalSecond {
		get {
			return( mTotalSecond );
		}
		set {
			mTotalSecond = value;
		}
	}
	public int HourMax {
		get {
			return( mTotalHourMax );
		}
		set {
			mTotalHourMax = value;
		}
	}

    /**
    @brief	時間を時で取得する.
    @return	時.
    */
	public int Hour {
		get {
			// Hours are not wrapped at 24: 90000 seconds give 25. For 3725 seconds the three
			// properties give hour 1, minute 2 and second 5.
			return( (int)( mTotalSecond / 3600 ) );
		}
	}

    /**
    @brief	時間を分で取得する.
    @return	分.
    */
	public int Minute {
		get {
			return( (int)(( mTotalSecond / 60 ) % 60 ) );
		}
	}

    /**
    @brief	時間を秒で取得する.
    @return	秒.
    */
	public int Second {
		get {
			return( (int)( mTotalSecond % 60 ) );
		}
	}

    /**
    @brief	時間が上限に達しているかを判定する.
    @retval	true	上限越え.
    @retval	false	上限以下.
    */
	public bool IsMaxTotalHour() {
		int hour = this.Hour;
		if( hour > mTotalHourMax ) {
			return( true );
		}
		else {
			return( false );
		}
	}

	/**
	@brief	時間を加算する.
	@param	second	現在から進行させたい秒.
	*/
	public void AddTime( int second ) {
		mTotalSecond += second;

		int hour = this.Hour;
		int minute = this.Minute;
		int sec = this.Second;

		// Reaching the cap pins the total one second below it: with a cap of 1000 hours the total
		// stays at 3,599,999 seconds, which reads as hour 999.
		if( hour >= mTotalHourMax ) {
			mTotalSecond = ( mTotalHourMax * 3600 ) - 1;
		}
	}
}


[Serializable]
public struct GameLoginTime {
	// ログイン日時.
	private DateTime mLoginTime;	// 時差を考慮する.
	// ログイン日数.
	private int mLoginCount;

	public DateTime LoginTime {
		get{ return( mLoginTime ); }
		set {mLoginTime = value; }
	}

	public int LoginCount {
		get { return( mLoginCount ); }
		set { mLoginCount = value; }
	}


	// ログイン日時を設定する.
	// 日時が異なる場合、ログインカウントもアップする.
	// ログインカウントは、日付が切り替わった時にのみ進行し
	// 7日が最大値に到達したらリセットする.
	public void SetLoginTime( DateTime dateTime, bool isUpLoginCount ) {
		// 一番最初（初期化直後）.
		if( mLoginTime.Ticks == 0 ) {
			// The first call, on a zero-tick time, stores the time and advances the counter only
			// if asked.
			mLoginTime = dateTime;
			
			if( isUpLoginCount == true ){
				mLoginCount = ( mLoginCount + 1 ) % 7;
			}
			return;
		}

		// 同じ日付.
		if( mLoginTime.Day == dateTime.Day &&
		    mLoginTime.Month == dateTime.Month &&
		    mLoginTime.Year == dateTime.Year ) {
			// The same calendar date only refreshes the time. A different date advances the
			// counter, even when the two logins are only minutes apart across midnight.
			mLoginTime = dateTime;
		}
		else {
			mLoginTime = dateTime;

			if( isUpLoginCount == true ){
				// Modulo 7 wraps the counter, so 6 becomes 0.
				mLoginCount = ( mLoginCount + 1 ) % 7;
			}
		}
	}
}
