/*
    装備メニューの状態ID
*/
public enum E_MENU_EQUIP_TYPE					
{
	/// <summary>
	/// NONE is zero, so a default state means no equipment category is selected.
	/// </summary>
	NONE = 0,				// なし
	WEAPON = 1,				// 武器選択中
	PROTECTOR = 2,			// 防具選択中
	ITEM = 3,				// アイテム選択中
	STATUS = 4,				// ステータス＆装備選択中
}
