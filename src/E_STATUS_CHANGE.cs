/*
	状態異常タイプ
*/
public enum E_STATUS_CHANGE
{
	/// <summary>
	/// Values are explicit, and 8 is held by UNUSE, so the numbers after it keep their positions;
	/// do not reuse 8 or renumber.
	/// </summary>
	NONE = 0,			// なし

	POISON = 1,			// 毒
	BURN = 2,			// 炎症
	FROSTBITE = 3,		// 凍傷
	CURSE = 4,			// 呪い
	ONE_OR_EIGHT = 5,	// 8分の1(怖いやつ)
	THIEF = 6,			// 盗賊
	DOWN_VITAL = 7,		// 体力ダウン
	UNUSE = 8,
	DOWN_SPEED = 9,		// 素早さダウン
	DOWN_ATTACK = 10,	// 攻撃ダウン
	DOWN_LUCK = 11,		// 幸運ダウン
	DOWN_MOVE = 12,		// 移動力ダウン
	DOWN_ALL = 13,		// 体力、素早さ、攻撃、不運、移動力ダウン
	NO_GOLD_DROP = 14,	// 金ドロップ無し
	NO_ITEM_DROP = 15,	// 物品ドロップ無し
	NO_EXP = 16,		// 経験値獲得無し
	UNBIND_POWER_UP = 17,	// 力ＵＰ解除
	DRAIN_HP = 18,		// HP吸収
	UNBIND_PET = 19,			// ペット強制解除

	/// <summary>
	/// INVALID_DEBUFF and REGENE come after the listed debuffs with explicit values; append new
	/// states after them.
	/// </summary>
	INVALID_DEBUFF = 20,		// デバフ無効
	REGENE = 21,
	LUCK_UP = 22,		// 運上昇
	MOVE_UP = 23,		// 歩幅上昇
	DEATH_MARCH = 24,	// 死神の行進
}
