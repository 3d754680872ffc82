/*
	ダンジョン選択メニューの状態定数
*/
public enum E_MENU_DUNGEON_TYPE
{
	/// <summary>
	/// NONE is zero, so a default state means no dungeon selection is active.
	/// </summary>
	NONE = 0,						// なし(チュートリアル等で使用することを想定)
	DUNGEON_SELECT = 1,				// ダンジョン選択中
}
