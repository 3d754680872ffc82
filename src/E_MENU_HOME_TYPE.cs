/*
    E_MENU_HOME_TYPE
        - キャッスルメニュー状態ID
*/
public enum E_MENU_HOME_TYPE
{
	/// <summary>
	/// NONE is zero, so a default state means no castle submenu.
	/// </summary>
	NONE = 0,				// なし
	FOSTER = 1,				// 育成所
	LOGIN_BONUS = 2,		// ログインボーナス
	OPTION = 3,				// オプション
}
