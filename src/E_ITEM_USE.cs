/*
    アイテムの利用に関する定数
*/
public enum E_ITEM_USE		// アイテム利用時の定数ID
{
    /// <summary>
    /// NONE is zero, so a default value means no use timing.
    /// </summary>
    NONE = 0,			// なし

    SHOP = 1,			// ショップ
    STAGE_START = 2,	// ステージ開始前
    NEED = 3			// 使わない
}
