/*
    E_MENU_SUB
        - サブメニューの状態ID
*/
public enum E_MENU_SUB
{
	// 未選択
	NONE = 0,				// サブメニューが出ていないとき

	/// <summary>
	/// Members after DUNGEON_STAGE take consecutive values starting at 2, so inserting one shifts
	/// every later submenu ID.
	/// </summary>
	DUNGEON_STAGE = 1,		// ステージ選択中

	EQUIP_WEAPON,			// 装備・武器
	EQUIP_PROTECTOR,		// 装備・防具
	EQUIP_ITEM,				// 装備・アイテム
	EQUIP_STATUS,			// 装備・ステータス＆装備

	PET_GALLERY,			// ペット・ギャラリー（馬具屋）

	SHOP_WEAPON,			// ショップ・武器
	SHOP_PROTECTOR,			// ショップ・防具
	SHOP_ITEM,				// ショップ・アイテム
	SHOP_CHARGE,			// ショップ・充電所
	
	HOME_FOSTER,			// 育成所
	HOME_LOGIN_BONUS,		// ログインボーナス
	HOME_OPTION,			// オプション
}
