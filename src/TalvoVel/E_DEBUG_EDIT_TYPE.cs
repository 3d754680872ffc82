namespace TalvoVel
{
	// デバッグ編集の種別
	public enum E_DEBUG_EDIT_TYPE
	{
		/// <summary>
		/// A default value reads as FLAG because FLAG is zero.
		/// </summary>
		FLAG = 0,			// フラグ
		VAR = 1,			// 変数
	}
}
