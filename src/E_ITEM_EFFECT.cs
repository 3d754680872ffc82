/*
    回復HP 或 回復スタミナ
    アイテムを利用した時の回復訓練
    回復　対象は味方
*/
public enum E_ITEM_EFFECT
{
    /// <summary>
    /// Explicit values are kept on every member, so inserting a new effect in the middle would
    /// renumber nothing; append new effects after the last value.
    /// </summary>
    NONE = 0,                       // なし
    RECOVER_HP = 1,                 // HP回復
    RECOVER_STAMINA = 2,            // スタミナ回復
    RECOVER_STATUS_CHANGE = 3,      // 状態回復（毒、麻痺、等）
    REVIVAL = 4,                    // 蘇生
    DEATH_MARCH = 5,                // 自爆（※現状は敵に効果作用期待）

/////////////////////////////////////////////
 
    HP_UP = 6,                      // HP Upアイテム効果

    /// <summary>
    /// The four drop bonuses are separate codes, so a check for one bonus does not match the
    /// combined bonus.
    /// </summary>
    DROP_ITEM_BONUS = 7,            // ドロップアイテム取得率UP
    DROP_GOLD_BONUS = 8,            // ドロップゴールド取得UP
    DROP_EXP_BONUS = 9,             // 経験値取得
    DROP_DOUBLE_BONUS = 10,          // ドロップアイテム+経験値+ゴールド　取得効率UP

    ENCOUNT_UP = 11,                // エンカウント率UP
    ENCOUNT_DOWN = 12,              // エンカウント率Down

    STATUS_BONUS_UP = 13,           // 各種ステータスを２UP

    FORCE_ESCAPE = 14,              // 強制脱出

    MOVE_UP = 15,                   // 移動力UP
    MOVE_DOWN = 16,                  // 移動力Down

    PET_REVIVAL = 17                 // ペット蘇生ｗ
}
