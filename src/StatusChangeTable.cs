/*
 * Holds a fixed, read-only table of status-change parameter rows that callers read by integer
 * index through GetData. Rows come in groups of three per E_STATUS_CHANGE value, in the order
 * written, so an entry is found only by its position and never by searching on its kind. The table
 * is built once by the static initializer and never written afterwards.
 */
using UnityEngine;

public class StatusChangeTable
{
    public StatusChangeTable()
    {
    }

	/// <summary>
	/// Twenty-one groups of three rows give 63 entries, indices 0 to 62; a group's first row sits
	/// at index 3 × group position, for example POISON at 0–2, BURN at 3–5 and REGENE at 60–62.
	/// Inserting, removing or reordering rows shifts every later index, so any caller holding a
	/// fixed index then reads a different row. Within a group the rows differ only in places: the
	/// third POISON row, the third DRAIN_HP row and the three REGENE rows each carry a different
	/// value in one column.
	/// </summary>
	static readonly StatusChangeData[] sTable =
	{
		//	毒状態
		new StatusChangeData(E_STATUS_CHANGE.POISON,		3.0f,	30.0f,	0.02f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.POISON,		3.0f,	30.0f,	0.02f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.POISON,		3.0f,	30.0f,	0.03f,	0.0f,	100),
		//	炎上状態
		new StatusChangeData(E_STATUS_CHANGE.BURN,			3.0f,	30.0f,	0.01f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.BURN,			3.0f,	30.0f,	0.01f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.BURN,			3.0f,	30.0f,	0.01f,	0.0f,	100),
		//	凍結状態
		new StatusChangeData(E_STATUS_CHANGE.FROSTBITE,		3.0f,	30.0f,	0.01f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.FROSTBITE,		3.0f,	30.0f,	0.01f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.FROSTBITE,		3.0f,	30.0f,	0.01f,	0.0f,	100),
		//	呪い状態
		new StatusChangeData(E_STATUS_CHANGE.CURSE,			3.0f,	30.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.CURSE,			3.0f,	30.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.CURSE,			3.0f,	30.0f,	0.00f,	0.0f,	100),
		//	頭身残念状態.
		new StatusChangeData(E_STATUS_CHANGE.ONE_OR_EIGHT,	1.0f,	15.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.ONE_OR_EIGHT,	1.0f,	15.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.ONE_OR_EIGHT,	1.0f,	15.0f,	0.00f,	0.0f,	100),
		//	盗賊状態
		new StatusChangeData(E_STATUS_CHANGE.THIEF,			1.0f,	 0.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.THIEF,			1.0f,	 0.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.THIEF,			1.0f,	 0.0f,	0.00f,	0.0f,	100),
		//	防御低下状態（プレイヤー）
		new StatusChangeData(E_STATUS_CHANGE.DOWN_VITAL,	1.0f,	15.0f,	0.00f,	0.8f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_VITAL,	1.0f,	15.0f,	0.00f,	0.8f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_VITAL,	1.0f,	15.0f,	0.00f,	0.8f,	100),
		//	防御低下状態（敵）
		new StatusChangeData(E_STATUS_CHANGE.UNUSE,			1.0f,	15.0f,	0.00f,	0.8f,	100),
		new StatusChangeData(E_STATUS_CHANGE.UNUSE,			1.0f,	15.0f,	0.00f,	0.8f,	100),
		new StatusChangeData(E_STATUS_CHANGE.UNUSE,			1.0f,	15.0f,	0.00f,	0.8f,	100),
		//	速度低下状態
		new StatusChangeData(E_STATUS_CHANGE.DOWN_SPEED,	1.0f,	30.0f,	0.00f,	0.3f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_SPEED,	1.0f,	30.0f,	0.00f,	0.3f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_SPEED,	1.0f,	30.0f,	0.00f,	0.3f,	100),
		//	攻撃力低下状態
		new StatusChangeData(E_STATUS_CHANGE.DOWN_ATTACK,	1.0f,	15.0f,	0.00f,	0.8f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_ATTACK,	1.0f,	15.0f,	0.00f,	0.8f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_ATTACK,	1.0f,	15.0f,	0.00f,	0.8f,	100),
		//	運低下状態
		new StatusChangeData(E_STATUS_CHANGE.DOWN_LUCK,		1.0f,	15.0f,	0.00f,	0.5f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_LUCK,		1.0f,	15.0f,	0.00f,	0.5f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_LUCK,		1.0f,	15.0f,	0.00f,	0.5f,	100),
		//	素早さ低下状態
		new StatusChangeData(E_STATUS_CHANGE.DOWN_MOVE,		1.0f,	15.0f,	0.00f,	0.5f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_MOVE,		1.0f,	15.0f,	0.00f,	0.5f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_MOVE,		1.0f,	15.0f,	0.00f,	0.5f,	100),
		//	全体低下状態
		new StatusChangeData(E_STATUS_CHANGE.DOWN_ALL,		1.0f,	15.0f,	0.00f,	0.8f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_ALL,		1.0f,	15.0f,	0.00f,	0.8f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DOWN_ALL,		1.0f,	15.0f,	0.00f,	0.8f,	100),
		//	ゴールドゼロ状態
		new StatusChangeData(E_STATUS_CHANGE.NO_GOLD_DROP,	1.0f,	15.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.NO_GOLD_DROP,	1.0f,	15.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.NO_GOLD_DROP,	1.0f,	15.0f,	0.00f,	0.0f,	100),
		//	アイテムゼロ状態
		new StatusChangeData(E_STATUS_CHANGE.NO_ITEM_DROP,	1.0f,	60.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.NO_ITEM_DROP,	1.0f,	60.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.NO_ITEM_DROP,	1.0f,	60.0f,	0.00f,	0.0f,	100),
		//	経験値ゼロ状態
		new StatusChangeData(E_STATUS_CHANGE.NO_EXP,		1.0f,	15.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.NO_EXP,		1.0f,	15.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.NO_EXP,		1.0f,	15.0f,	0.00f,	0.0f,	100),
		//	バランス＆パワーアップ禁止状態
		new StatusChangeData(E_STATUS_CHANGE.UNBIND_POWER_UP,1.0f,	0.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.UNBIND_POWER_UP,1.0f,	0.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.UNBIND_POWER_UP,1.0f,	0.0f,	0.00f,	0.0f,	100),
		//	体力吸い取り状態
		new StatusChangeData(E_STATUS_CHANGE.DRAIN_HP,		1.0f,	0.0f,	0.00f,	0.1f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DRAIN_HP,		1.0f,	0.0f,	0.00f,	0.1f,	100),
		new StatusChangeData(E_STATUS_CHANGE.DRAIN_HP,		1.0f,	0.0f,	0.00f,	1.0f,	100),
		//	ペット装備不可状態
		new StatusChangeData(E_STATUS_CHANGE.UNBIND_PET,    1.0f,	0.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.UNBIND_PET,    1.0f,	0.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.UNBIND_PET,    1.0f,	0.0f,	0.00f,	0.0f,	100),
		//	異常無効状態
		new StatusChangeData(E_STATUS_CHANGE.INVALID_DEBUFF,1.0f,	0.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.INVALID_DEBUFF,1.0f,	0.0f,	0.00f,	0.0f,	100),
		new StatusChangeData(E_STATUS_CHANGE.INVALID_DEBUFF,1.0f,	0.0f,	0.00f,	0.0f,	100),

		//	リジェネ状態.
		new StatusChangeData(E_STATUS_CHANGE.REGENE,                 3.0f,	12.0f,	20.0f,	0.00f,	100),
		new StatusChangeData(E_STATUS_CHANGE.REGENE,                 3.0f,	12.0f,	40.0f,	0.00f,	100),
		new StatusChangeData(E_STATUS_CHANGE.REGENE,                 3.0f,	12.0f,	160.0f,	0.00f,	100),
	};

	//	ステータス変化テーブルからデータを取得.
	public static bool GetData(int index, ref StatusChangeData data)
	{
		// Accepts only 0 ≤ index < 63; a negative index or one of 63 or more returns false. For
		// example, GetData(4, ref d) loads the second BURN row, and GetData(63, ref d) fails.
		if((0 <= index)&&(index < sTable.Length)){
			// data is written only on success, so after a false return the caller's variable still
			// holds whatever it held before the call.
			data = sTable[index];
			return true;
		}
		return false;
	}
}
