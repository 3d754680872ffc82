/*
    E_NPC_TYPE
        - NPCのタイプID
*/
public enum E_NPC_TYPE
{
    /// <summary>
    /// NONE is -1, so a default value reads as SHOPPER.
    /// </summary>
    SHOPPER = 0,        // ショッパー
    KING,               // 王様
    PLAYER,             // プレイヤー
    NONE = -1,          // なし
}
