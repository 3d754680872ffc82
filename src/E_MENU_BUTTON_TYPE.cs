/*
    E_MENU_BUTTON_TYPE
        - メニューのボタン種別ID
*/
public enum E_MENU_BUTTON_TYPE
{
    // 拠点
    WEAPON = 0,             // 武器
    /// <summary>
    /// Members take consecutive values from zero, so inserting one shifts every later button ID,
    /// including the shop buttons.
    /// </summary>
    PROTECTOR,              // 防具
    ITEM,                   // アイテム
    PET,                    // ペット
    LV_UP_BONUS,            // LVUPボーナス
    LOGIN_BONUS,            // ログインボーナス
    OPTION,                 // オプション
    STATUS,                 // ステータス＆装備

    // ショップ
    SHOP_OFUSE,             // やどや
    SHOP_WEAPON,            // 武器屋
    SHOP_PROTECTOR,         // 防具屋
    SHOP_ITEM,              // アイテム屋

    /// <summary>
    /// NONE is -1 and lies outside the button range, so a default value reads as WEAPON.
    /// </summary>
    NONE = -1,
}
