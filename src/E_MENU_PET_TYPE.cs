/*
    ペットメニューの状態ID
        - 馬具屋もペットメニューに属する
*/
public enum E_MENU_PET_TYPE
{
	/// <summary>
	/// NONE is zero, so a default state means no pet menu.
	/// </summary>
	NONE = 0,				// なし		
	PET = 1,				// ペット（馬具屋もここに属する）
}
