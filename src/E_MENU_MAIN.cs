/*
    メインメニューの状態ID
*/
public enum E_MENU_MAIN
{
    /// <summary>
    /// Members after NONE take consecutive values, so reordering shifts the state IDs.
    /// </summary>
    NONE = 0,		// 無し
    DUNGEON,		// ダンジョン選択
    EQUIP,			// 装備
    PET,			// ペット
    SHOP,			// ショップ
    HOME,			// 拠点
    _UNUSE			// 未使用
}
