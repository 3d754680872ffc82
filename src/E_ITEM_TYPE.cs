// アイテム系統ID

public enum E_ITEM_TYPE
{
    /// <summary>
    /// NONE is zero, so an unset type in a default struct reads as no type.
    /// </summary>
    NONE = 0,				// なし
    ITEM = 1,				// アイテム
    WEAPON = 2,				// 武器
    PROTECTOR = 3,			// 防具
    PET = 4					// ペット
}
