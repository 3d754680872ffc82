/*
	状態異常のタイミングの定数
*/
public enum E_STATUS_CHANGE_TIMING
{
	/// <summary>
	/// A default value reads as START because START is zero.
	/// </summary>
	START = 0,			// 状態異常開始直後
	INTERVAL = 1,		// イベント要素(ダメージ等)
	END = 2				// 状態異常終盤
}
