/*
    保存しているメニュー情報
*/
public struct MenuSaveInfo
{
	/// <summary>
	/// Play time is held as three separate fields; callers keep minutes and seconds within their
	/// ranges.
	/// </summary>
	public E_JOB_TYPE	mJobType;		// 職業系統情報
	public int			mLV;			// レベル情報
	public int			mTotalHour;		// プレイ時間
	public int			mTotalMinute;	// プレイ時間
	public int			mTotalSecond;	// プレイ時間
}
