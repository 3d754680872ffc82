/*
    ボタンの増減タイプ
*/
public enum E_MENU_BUTTON_PM_TYPE									
{
	/// <summary>
	/// NONE is -1, so a default-initialised field reads as PLUS.
	/// </summary>
	PLUS = 0,				// プラスボタン	
	MINUS = 1,				// マイナスボタン	
	ALL	 = 2,				// ALLボタン
	NONE = -1,				// なし
}
