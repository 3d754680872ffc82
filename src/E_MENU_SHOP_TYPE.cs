/*
    E_MENU_SHOP_TYPE
        - ショップメニューの状態ID
*/
public enum E_MENU_SHOP_TYPE
{
    /// <summary>
    /// NONE is zero, so a default state means no shop is open.
    /// </summary>
    NONE            = 0,            // なし
    WEAPON          = 1,            // 武器屋
    PROTECTOR       = 2,            // 防具屋
    ITEM            = 3,            // アイテム屋
    CHARGE          = 4,            // 充電所
}
