public enum E_SKILL_EFFECT
{
    /// <summary>
    /// There is no NONE member, so a default-initialised field reads as VITAL_UP.
    /// </summary>
    VITAL_UP = 0,       // 与えた体力アップ
    SPEED_UP = 1,       // 与えた素早さアップ
    SLOW = 2,           // 与えた素早さダウン
    ATTACK_UP = 3,      // 与えた攻撃アップ
    LUCK_UP = 4,        // 与えた幸運アップ
    GOLD_UP = 5,        // 与えたゴールドアップ
    ITEM_UP = 6,        // 与えたアイテムアップ
    EXP_UP = 7,         // 与えた経験値アップ
    ALL_STATUS_UP = 8,  // 与えた経験値以外の全ステータスアップ
    REGENE = 9,         // 与えた我ダメージ
}
