/*
	ダンジョン選択方向定数
*/
public enum E_MENU_DUNGEON_DIR
{
	/// <summary>
	/// PLUS is zero, so a default direction is PLUS.
	/// </summary>
	PLUS = 0,				// プラス
	MINUS = 1,				// マイナス
}
