// ペットレアリティ
public enum E_ITEM_PET_RARE
{
    /// <summary>
    /// NONE is zero, so a default-initialised field reads as no rarity.
    /// </summary>
    NONE = 0,
    NORMAL = 1,				// 通常
    RARE = 2,				// レア
    SUPER_RARE = 3,			// 超レア
    ULTRA_RARE = 4			// 激レア
}
