/*
    E_MENU_BG_MSG := メニュー背景のメッセージID
        - 各メニューのタイトルを表現する
*/
public enum E_MENU_BG_MSG
{
    /// <summary>
    /// Members after BLOG take consecutive values, so reordering or inserting shifts every later
    /// message ID. NUM equals the count of real messages and can size arrays.
    /// </summary>
    BLOG = 0,               // 世界樹の分岐点
    CHARA_SELECT,           // 主人公選択
    FOSTER,                 // 育成所
    LOGIN_BONUS,            // ログインボーナス
    DUNGEON_SELECT,         // ダンジョン選択
    OFUSE,                  // やどや
    JOB_SELECT,				// 職業選択
    STAGE_SELECT,		    // ステージセレクト
    HOME,                   // お城
    EQUIP,                  // 装備品
    WEAPON_EQUIP,			// 武器装備
    ITEM_EQUIP,             // アイテム装備
    PROTECTOR_EQUIP,        // 防具装備
    PET,                    // ペット
    SHOP,                   // ショップ
    OPTION,                 // オプション
    HELP,                   // ヘルプ
    WEAPON_SHOP,            // 武器屋
    ITEM_SHOP,              // アイテム屋
    PROTECTOR_SHOP,         // 防具屋
    GALLERY,                // ギャラリー
    CASTLE,                 // お城
    STATUS_EQUIP,           // ステータス＆装備

		/// <summary>
		/// NUM must stay after the last real message so it equals their count; NONE is -1 and sits
		/// outside that range.
		/// </summary>
		NUM,
		NONE = -1
}
