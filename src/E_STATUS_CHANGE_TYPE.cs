/*
	状態異常の区別をするための属性
*/
public enum E_STATUS_CHANGE_TYPE
{
	/// <summary>
	/// NONE is -1, so a default-initialised field reads as DEBUFF, not NONE.
	/// </summary>
	DEBUFF = 0,			// デバフ
	BUFF = 1,			// バフ
	NONE = -1			// 該当無し
}
