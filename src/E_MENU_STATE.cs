/*
    E_MENU_STATE
        - メニューの状態ID
*/
public enum E_MENU_STATE
{
    USE = 0,
    UNUSE = 1,
    SELECT = 2,

	/// <summary>
	/// Values run 0 to 3 with no gaps.
	/// </summary>
	COLOR_YELLOW = 3,
}
