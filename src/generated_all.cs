/*
 * Picks a stage's treasure reward from fixed tables and declares the battle data types, callbacks
 * and enums that other code shares. GetTreasure takes a one-based field number and asks NgFlag
 * whether to read the before or the after table. It then makes a single roll from 0 to 99 and
 * checks the chosen row's three probabilities in order. The result comes back through ref
 * arguments: either an item with a rarity, or a sum of money. The tables are static and read-only,
 * so no state carries between calls, and the declarations below the class hold no logic.
 */
using UnityEngine;
using TalvoVel;

/// <summary>
/// Everything here is static, so an instance carries nothing and callers go straight to
/// GetTreasure.
/// </summary>
public class TreasureTableStage
{
	/// <summary>
	/// Has nothing to set up, because the static field initializers build both tables once.
	/// </summary>
	public TreasureTableStage()
	{
	}

	/// <summary>
	/// There is one row per field, looked up by position: row 0 serves field 1 and row 47 serves
	/// field 48. The rows must therefore stay in field order. The first number in a row plays no
	/// part in the lookup, which is why repeats such as the two 1200 rows do no harm.
	/// </summary>
	private static readonly TreasureParam2[] sTableBefore = new TreasureParam2[]
	{
		new TreasureParam2(10, E_ITEM_TYPE.PROTECTOR, 3, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 0, 3, 23, 73),
		new TreasureParam2(40, E_ITEM_TYPE.WEAPON, 3, E_ITEM_TYPE.PROTECTOR, 3, E_ITEM_TYPE.ITEM, 0, 3, 6, 56),
		new TreasureParam2(70, E_ITEM_TYPE.WEAPON, 3, E_ITEM_TYPE.PROTECTOR, 3, E_ITEM_TYPE.ITEM, 0, 3, 6, 56),
		new TreasureParam2(110, E_ITEM_TYPE.WEAPON, 3, E_ITEM_TYPE.PROTECTOR, 3, E_ITEM_TYPE.ITEM, 0, 100, 100, 100),
		new TreasureParam2(160, E_ITEM_TYPE.WEAPON, 3, E_ITEM_TYPE.PROTECTOR, 3, E_ITEM_TYPE.ITEM, 0, 0, 0, 50),
		new TreasureParam2(200, E_ITEM_TYPE.WEAPON, 6, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 8, 10, 30, 50),
		new TreasureParam2(250, E_ITEM_TYPE.WEAPON, 6, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 12, 10, 30, 55),
		new TreasureParam2(290, E_ITEM_TYPE.WEAPON, 6, E_ITEM_TYPE.PROTECTOR, 6, E_ITEM_TYPE.ITEM, 0, 10, 20, 53),
		new TreasureParam2(340, E_ITEM_TYPE.WEAPON, 6, E_ITEM_TYPE.PROTECTOR, 6, E_ITEM_TYPE.ITEM, 0, 10, 20, 53),
		new TreasureParam2(400, E_ITEM_TYPE.WEAPON, 6, E_ITEM_TYPE.PROTECTOR, 6, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(450, E_ITEM_TYPE.WEAPON, 8, E_ITEM_TYPE.PROTECTOR, 8, E_ITEM_TYPE.ITEM, 0, 10, 20, 53),
		new TreasureParam2(500, E_ITEM_TYPE.WEAPON, 8, E_ITEM_TYPE.PROTECTOR, 8, E_ITEM_TYPE.ITEM, 18, 10, 20, 53),
		new TreasureParam2(560, E_ITEM_TYPE.WEAPON, 8, E_ITEM_TYPE.PROTECTOR, 11, E_ITEM_TYPE.ITEM, 0, 10, 20, 53),
		new TreasureParam2(610, E_ITEM_TYPE.WEAPON, 11, E_ITEM_TYPE.PROTECTOR, 11, E_ITEM_TYPE.ITEM, 0, 10, 20, 53),
		new TreasureParam2(670, E_ITEM_TYPE.WEAPON, 11, E_ITEM_TYPE.PROTECTOR, 11, E_ITEM_TYPE.ITEM, 18, 10, 20, 53),
		new TreasureParam2(730, E_ITEM_TYPE.PROTECTOR, 15, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 16, 10, 30, 55),
		new TreasureParam2(790, E_ITEM_TYPE.WEAPON, 13, E_ITEM_TYPE.PROTECTOR, 15, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(850, E_ITEM_TYPE.PROTECTOR, 15, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 10, 10, 30, 50),
		new TreasureParam2(910, E_ITEM_TYPE.WEAPON, 13, E_ITEM_TYPE.PROTECTOR, 16, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(970, E_ITEM_TYPE.PROTECTOR, 17, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 9, 10, 30, 50),
		new TreasureParam2(1000, E_ITEM_TYPE.WEAPON, 18, E_ITEM_TYPE.PROTECTOR, 17, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(1100, E_ITEM_TYPE.WEAPON, 21, E_ITEM_TYPE.PROTECTOR, 17, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(1200, E_ITEM_TYPE.WEAPON, 18, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 12, 10, 30, 55),
		new TreasureParam2(1200, E_ITEM_TYPE.WEAPON, 21, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 8, 10, 30, 50),
		new TreasureParam2(1300, E_ITEM_TYPE.WEAPON, 21, E_ITEM_TYPE.PROTECTOR, 21, E_ITEM_TYPE.ITEM, 18, 10, 20, 53),
		new TreasureParam2(1400, E_ITEM_TYPE.PROTECTOR, 23, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 12, 10, 30, 55),
		new TreasureParam2(1400, E_ITEM_TYPE.WEAPON, 23, E_ITEM_TYPE.PROTECTOR, 23, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(1500, E_ITEM_TYPE.PROTECTOR, 23, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 10, 10, 30, 50),
		new TreasureParam2(1600, E_ITEM_TYPE.WEAPON, 23, E_ITEM_TYPE.PROTECTOR, 23, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(1600, E_ITEM_TYPE.WEAPON, 25, E_ITEM_TYPE.PROTECTOR, 25, E_ITEM_TYPE.ITEM, 19, 10, 20, 53),
		new TreasureParam2(1700, E_ITEM_TYPE.PROTECTOR, 25, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 13, 10, 30, 55),
		new TreasureParam2(1800, E_ITEM_TYPE.WEAPON, 30, E_ITEM_TYPE.PROTECTOR, 27, E_ITEM_TYPE.ITEM, 2, 10, 20, 53),
		new TreasureParam2(1800, E_ITEM_TYPE.WEAPON, 31, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 9, 10, 30, 50),
		new TreasureParam2(1900, E_ITEM_TYPE.WEAPON, 30, E_ITEM_TYPE.PROTECTOR, 31, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(2000, E_ITEM_TYPE.PROTECTOR, 32, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 20, 10, 30, 55),
		new TreasureParam2(2100, E_ITEM_TYPE.WEAPON, 36, E_ITEM_TYPE.PROTECTOR, 36, E_ITEM_TYPE.ITEM, 2, 10, 20, 53),
		new TreasureParam2(2100, E_ITEM_TYPE.WEAPON, 37, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 10, 10, 30, 50),
		new TreasureParam2(2200, E_ITEM_TYPE.PROTECTOR, 36, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 13, 10, 30, 55),
		new TreasureParam2(2300, E_ITEM_TYPE.WEAPON, 39, E_ITEM_TYPE.PROTECTOR, 36, E_ITEM_TYPE.ITEM, 19, 10, 20, 53),
		new TreasureParam2(2400, E_ITEM_TYPE.WEAPON, 39, E_ITEM_TYPE.PROTECTOR, 36, E_ITEM_TYPE.ITEM, 3, 10, 20, 53),
		new TreasureParam2(2400, E_ITEM_TYPE.WEAPON, 41, E_ITEM_TYPE.PROTECTOR, 41, E_ITEM_TYPE.ITEM, 18, 10, 20, 53),
		new TreasureParam2(2500, E_ITEM_TYPE.WEAPON, 41, E_ITEM_TYPE.PROTECTOR, 41, E_ITEM_TYPE.ITEM, 3, 10, 20, 53),
		new TreasureParam2(2600, E_ITEM_TYPE.WEAPON, 41, E_ITEM_TYPE.PROTECTOR, 41, E_ITEM_TYPE.ITEM, 3, 10, 20, 53),
		new TreasureParam2(2700, E_ITEM_TYPE.WEAPON, 44, E_ITEM_TYPE.PROTECTOR, 44, E_ITEM_TYPE.ITEM, 18, 10, 20, 53),
		new TreasureParam2(2700, E_ITEM_TYPE.WEAPON, 47, E_ITEM_TYPE.PROTECTOR, 47, E_ITEM_TYPE.ITEM, 19, 10, 20, 53),
		new TreasureParam2(2800, E_ITEM_TYPE.PROTECTOR, 48, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 8, 10, 30, 50),
		new TreasureParam2(2900, E_ITEM_TYPE.WEAPON, 48, E_ITEM_TYPE.PROTECTOR, 44, E_ITEM_TYPE.ITEM, 1, 10, 13, 46),
		new TreasureParam2(3000, E_ITEM_TYPE.WEAPON, 48, E_ITEM_TYPE.PROTECTOR, 48, E_ITEM_TYPE.ITEM, 3, 10, 13, 46),
	};

	/// <summary>
	/// Read instead of sTableBefore when NgFlag reports the field's flag as set. Its rows equal
	/// sTableBefore entry for entry, so a change meant for only one of the two states has to be
	/// made in that table alone.
	/// </summary>
	private static readonly TreasureParam2[] sTableAfter = new TreasureParam2[]
	{
		new TreasureParam2(10, E_ITEM_TYPE.PROTECTOR, 3, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 0, 3, 23, 73),
		new TreasureParam2(40, E_ITEM_TYPE.WEAPON, 3, E_ITEM_TYPE.PROTECTOR, 3, E_ITEM_TYPE.ITEM, 0, 3, 6, 56),
		new TreasureParam2(70, E_ITEM_TYPE.WEAPON, 3, E_ITEM_TYPE.PROTECTOR, 3, E_ITEM_TYPE.ITEM, 0, 3, 6, 56),
		new TreasureParam2(110, E_ITEM_TYPE.WEAPON, 3, E_ITEM_TYPE.PROTECTOR, 3, E_ITEM_TYPE.ITEM, 0, 100, 100, 100),
		new TreasureParam2(160, E_ITEM_TYPE.WEAPON, 3, E_ITEM_TYPE.PROTECTOR, 3, E_ITEM_TYPE.ITEM, 0, 0, 0, 50),
		new TreasureParam2(200, E_ITEM_TYPE.WEAPON, 6, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 8, 10, 30, 50),
		new TreasureParam2(250, E_ITEM_TYPE.WEAPON, 6, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 12, 10, 30, 55),
		new TreasureParam2(290, E_ITEM_TYPE.WEAPON, 6, E_ITEM_TYPE.PROTECTOR, 6, E_ITEM_TYPE.ITEM, 0, 10, 20, 53),
		new TreasureParam2(340, E_ITEM_TYPE.WEAPON, 6, E_ITEM_TYPE.PROTECTOR, 6, E_ITEM_TYPE.ITEM, 0, 10, 20, 53),
		new TreasureParam2(400, E_ITEM_TYPE.WEAPON, 6, E_ITEM_TYPE.PROTECTOR, 6, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(450, E_ITEM_TYPE.WEAPON, 8, E_ITEM_TYPE.PROTECTOR, 8, E_ITEM_TYPE.ITEM, 0, 10, 20, 53),
		new TreasureParam2(500, E_ITEM_TYPE.WEAPON, 8, E_ITEM_TYPE.PROTECTOR, 8, E_ITEM_TYPE.ITEM, 18, 10, 20, 53),
		new TreasureParam2(560, E_ITEM_TYPE.WEAPON, 8, E_ITEM_TYPE.PROTECTOR, 11, E_ITEM_TYPE.ITEM, 0, 10, 20, 53),
		new TreasureParam2(610, E_ITEM_TYPE.WEAPON, 11, E_ITEM_TYPE.PROTECTOR, 11, E_ITEM_TYPE.ITEM, 0, 10, 20, 53),
		new TreasureParam2(670, E_ITEM_TYPE.WEAPON, 11, E_ITEM_TYPE.PROTECTOR, 11, E_ITEM_TYPE.ITEM, 18, 10, 20, 53),
		new TreasureParam2(730, E_ITEM_TYPE.PROTECTOR, 15, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 16, 10, 30, 55),
		new TreasureParam2(790, E_ITEM_TYPE.WEAPON, 13, E_ITEM_TYPE.PROTECTOR, 15, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(850, E_ITEM_TYPE.PROTECTOR, 15, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 10, 10, 30, 50),
		new TreasureParam2(910, E_ITEM_TYPE.WEAPON, 13, E_ITEM_TYPE.PROTECTOR, 16, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(970, E_ITEM_TYPE.PROTECTOR, 17, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 9, 10, 30, 50),
		new TreasureParam2(1000, E_ITEM_TYPE.WEAPON, 18, E_ITEM_TYPE.PROTECTOR, 17, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(1100, E_ITEM_TYPE.WEAPON, 21, E_ITEM_TYPE.PROTECTOR, 17, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(1200, E_ITEM_TYPE.WEAPON, 18, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 12, 10, 30, 55),
		new TreasureParam2(1200, E_ITEM_TYPE.WEAPON, 21, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 8, 10, 30, 50),
		new TreasureParam2(1300, E_ITEM_TYPE.WEAPON, 21, E_ITEM_TYPE.PROTECTOR, 21, E_ITEM_TYPE.ITEM, 18, 10, 20, 53),
		new TreasureParam2(1400, E_ITEM_TYPE.PROTECTOR, 23, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 12, 10, 30, 55),
		new TreasureParam2(1400, E_ITEM_TYPE.WEAPON, 23, E_ITEM_TYPE.PROTECTOR, 23, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(1500, E_ITEM_TYPE.PROTECTOR, 23, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 10, 10, 30, 50),
		new TreasureParam2(1600, E_ITEM_TYPE.WEAPON, 23, E_ITEM_TYPE.PROTECTOR, 23, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(1600, E_ITEM_TYPE.WEAPON, 25, E_ITEM_TYPE.PROTECTOR, 25, E_ITEM_TYPE.ITEM, 19, 10, 20, 53),
		new TreasureParam2(1700, E_ITEM_TYPE.PROTECTOR, 25, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 13, 10, 30, 55),
		new TreasureParam2(1800, E_ITEM_TYPE.WEAPON, 30, E_ITEM_TYPE.PROTECTOR, 27, E_ITEM_TYPE.ITEM, 2, 10, 20, 53),
		new TreasureParam2(1800, E_ITEM_TYPE.WEAPON, 31, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 9, 10, 30, 50),
		new TreasureParam2(1900, E_ITEM_TYPE.WEAPON, 30, E_ITEM_TYPE.PROTECTOR, 31, E_ITEM_TYPE.ITEM, 1, 10, 20, 53),
		new TreasureParam2(2000, E_ITEM_TYPE.PROTECTOR, 32, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 20, 10, 30, 55),
		new TreasureParam2(2100, E_ITEM_TYPE.WEAPON, 36, E_ITEM_TYPE.PROTECTOR, 36, E_ITEM_TYPE.ITEM, 2, 10, 20, 53),
		new TreasureParam2(2100, E_ITEM_TYPE.WEAPON, 37, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 10, 10, 30, 50),
		new TreasureParam2(2200, E_ITEM_TYPE.PROTECTOR, 36, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 13, 10, 30, 55),
		new TreasureParam2(2300, E_ITEM_TYPE.WEAPON, 39, E_ITEM_TYPE.PROTECTOR, 36, E_ITEM_TYPE.ITEM, 19, 10, 20, 53),
		new TreasureParam2(2400, E_ITEM_TYPE.WEAPON, 39, E_ITEM_TYPE.PROTECTOR, 36, E_ITEM_TYPE.ITEM, 3, 10, 20, 53),
		new TreasureParam2(2400, E_ITEM_TYPE.WEAPON, 41, E_ITEM_TYPE.PROTECTOR, 41, E_ITEM_TYPE.ITEM, 18, 10, 20, 53),
		new TreasureParam2(2500, E_ITEM_TYPE.WEAPON, 41, E_ITEM_TYPE.PROTECTOR, 41, E_ITEM_TYPE.ITEM, 3, 10, 20, 53),
		new TreasureParam2(2600, E_ITEM_TYPE.WEAPON, 41, E_ITEM_TYPE.PROTECTOR, 41, E_ITEM_TYPE.ITEM, 3, 10, 20, 53),
		new TreasureParam2(2700, E_ITEM_TYPE.WEAPON, 44, E_ITEM_TYPE.PROTECTOR, 44, E_ITEM_TYPE.ITEM, 18, 10, 20, 53),
		new TreasureParam2(2700, E_ITEM_TYPE.WEAPON, 47, E_ITEM_TYPE.PROTECTOR, 47, E_ITEM_TYPE.ITEM, 19, 10, 20, 53),
		new TreasureParam2(2800, E_ITEM_TYPE.PROTECTOR, 48, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 8, 10, 30, 50),
		new TreasureParam2(2900, E_ITEM_TYPE.WEAPON, 48, E_ITEM_TYPE.PROTECTOR, 44, E_ITEM_TYPE.ITEM, 1, 10, 13, 46),
		new TreasureParam2(3000, E_ITEM_TYPE.WEAPON, 48, E_ITEM_TYPE.PROTECTOR, 48, E_ITEM_TYPE.ITEM, 3, 10, 13, 46),
	};

	/// <summary>
	/// Returns false when the field number is below 1 or past the end of the table, and then leaves
	/// every ref argument untouched. Otherwise it returns true and writes treasureType plus exactly
	/// one of item or money. Callers should read whichever one matches treasureType and must not
	/// expect the other to be reset. For example, fieldNo 1 reads row 0, while fieldNo 0 or 49
	/// returns false.
	/// </summary>
	public static bool GetTreasure(int fieldNo, ref int money, ref Item item, ref E_TREASURE_TYPE treasureType)
	{
		// The flag is queried with the one-based field number, so this call must stay ahead of the
		// decrement below.
		bool isAfter = NgFlag.IsSet(fieldNo);

		// Turns the one-based field number into a zero-based row index.
		fieldNo--;

		TreasureParam2 param = default(TreasureParam2);

		if (isAfter)
		{
			if ((0 <= fieldNo) && (fieldNo < sTableBefore.Length))
			{
				param = sTableAfter[fieldNo];
			}
			else
			{
				return false;
			}
		}
		else
		{
			// Rejects negative indexes as well as those past the end, so a field number of zero or
			// below returns false instead of throwing on the array access.
			if ((0 <= fieldNo) && (fieldNo < sTableBefore.Length))
			{
				param = sTableBefore[fieldNo];
			}
			else
			{
				return false;
			}
		}

		// The integer overload of Range excludes its upper bound, so rand runs from 0 to 99. A
		// threshold of 100 therefore always wins, and a threshold of 0 never does.
		int rand = UnityEngine.Random.Range(0, 100);

		// The thresholds work cumulatively, because each branch is reached only after the earlier
		// ones fail. With thresholds 10, 20 and 53, a roll of 5 gives item 1, 15 gives item 2, 40
		// gives item 3 and 70 gives money, which is a 10%, 10%, 33% and 47% split. A threshold
		// that is not above the one before it leaves its branch with no chance.
		if (param.mProbItem1 > rand)
		{
			// Only item and treasureType change on this path; money keeps whatever the caller
			// passed in.
			item = param.mItem1;
			treasureType = E_TREASURE_TYPE.SUPER_RARE;
		}
		else if (param.mProbItem2 > rand)
		{
			item = param.mItem2;
			treasureType = E_TREASURE_TYPE.RARE;
		}
		else if (param.mProbItem3 > rand)
		{
			item = param.mItem3;
			treasureType = E_TREASURE_TYPE.NORMAL;
		}
		else
		{
			// Money is the fallback when no item threshold exceeds the roll, and on this path item
			// keeps whatever the caller passed in.
			money = param.mMoney;
			treasureType = E_TREASURE_TYPE.POOR;
		}

		return true;
	}
}

/// <summary>
/// Being a struct, it is copied on assignment. Editing a copy taken out of an array or list leaves
/// the stored element unchanged unless the copy is written back.
/// </summary>
public struct BGObjData
{
	public string mName;

	public NgSprite mSprite;

	public E_BG_OBJ_TYPE mType;

	public Vector2 mInitPos;

	public Vector2 mEditPos;
}

/// <summary>
/// Visible only inside this assembly. mRGB is a Color32 whose channels are bytes limited to 0 to
/// 255, while mAlpha and mAlphaDec are plain ints and are not held to that range by this type.
/// </summary>
internal struct BattleDamageParam
{
	public Vector2 mPos;

	public float mSpeedY;

	public float mScale;

	public int mDamage;

	public int mCount;

	public int mAlpha;

	public int mAlphaDec;

	public Color32 mRGB;
}

/// <summary>
/// The contract each battle participant exposes: its character and job type, its BattleParam, bool
/// checks for whether attack, damage, item and escape actions have ended, item queries, and
/// index-based status-change bookkeeping.
/// </summary>
public interface BattleInterface
{
	E_CHARA_TYPE GetCharaType();

	E_JOB_TYPE GetJobType();

	BattleParam GetBattleParam();

	void SetBattleParam(BattleParam param);

	/// <summary>
	/// Receives battle events as E_BATTLE_CB values, so each implementation decides how it reacts
	/// to each event.
	/// </summary>
	void BattleCallback(E_BATTLE_CB cb);

	void PlayWait();

	bool IsEndAttack();

	bool IsEndDamage();

	bool IsEndItem();

	bool IsEndEscape();

	bool IsHitFrame(bool isAvoid, bool isSkill, bool isCritical);

	bool IsUseItem(E_ITEM_EFFECT itemEft);

	/// <summary>
	/// param is a ref argument, so the caller must assign it before the call, and the
	/// implementation may read it or replace it.
	/// </summary>
	bool IsOwnItem(E_ITEM_EFFECT itemEft, ref int param);

	bool IsKillerTechnique();

	bool IsEscape();

	Vector2 GetPos();

	/// <summary>
	/// Its parameter list matches DelegateStatusChange exactly, so an implementation's
	/// CallbackStatusChange can be bound to that delegate as a method group.
	/// </summary>
	void CallbackStatusChange(E_STATUS_CHANGE_TIMING timing, E_STATUS_CHANGE status, float ratio, float ratioFix, float ratioInter, int curseParamIndex);

	void SetStatusChange(E_STATUS_CHANGE status, float interval, float time, float ratioInter, float ratioFix);

	/// <summary>
	/// Every output is passed by ref, so the caller must assign all five variables before calling,
	/// even when it only wants the result.
	/// </summary>
	bool GetStatusChange(ref E_STATUS_CHANGE status, ref float interval, ref float time, ref float ratioIner, ref float ratioFix);

	int CountStatusChangeNum();

	/// <summary>
	/// Like RecoverStatusChange, this addresses status changes by an int index rather than by
	/// E_STATUS_CHANGE. IsStatusChange is the method to use when asking by kind.
	/// </summary>
	bool CheckStatusChange(int index, ref StatusChangeWork work);

	bool IsStatusChange(E_STATUS_CHANGE statusChange);

	void RecoverStatusChange(int index);
}

/// <summary>
/// Differs from BattleLvParam below only in letter case. C# treats the two as distinct types, so
/// the exact spelling picks which one is used.
/// </summary>
public struct BattleLVParam
{
	public int mLV;

	public int mExperience;

	public int mNext;

	public int mMoney;

	public int mTreasure;

	public int mBonus;
}

public struct BattleLvParam
{
	public int mPower;

	public int mSpeed;

	public int mVital;

	public int mMagic;

	public int mLuck;
}

public struct BattleProtectorParam
{
	public int mDeffence;

	public int mWeight;
}

public struct BattleSkillParam
{
	public int mSkillNo;
}

public struct BattleWeaponParam
{
	public int mAttack;

	public int mWeight;
}

public struct ButtonData
{
	public NgSprite mSPFont;

	public NgSprite mSPBtn;

	public NgSprite mSPMark;
}

/// <summary>
/// Called with the Item being set; the delegate returns nothing, so it cannot refuse the item.
/// </summary>
public delegate void CallbackSetItem(Item item);

/// <summary>
/// The three time callbacks share one signature, so one method can be bound to any of them. Each
/// one receives the full hour, minute and second, not only the unit in its name.
/// </summary>
public delegate void CallbackUpdateHour(int hour, int minute, int second);

public delegate void CallbackUpdateMinute(int hour, int minute, int second);

public delegate void CallbackUpdateSecond(int hour, int minute, int second);

/// <summary>
/// The failure and success purchase events take different argument types, so one handler method
/// cannot serve both.
/// </summary>
public delegate void ConsumePurchaseFailedEvent(InAppPurchaseError error);

public delegate void ConsumePurchaseSucceededEvent(InAppPurchase purchase);

/// <summary>
/// Has the same parameters as BattleInterface.CallbackStatusChange, which lets that method be
/// stored and invoked through this type.
/// </summary>
public delegate void DelegateStatusChange(E_STATUS_CHANGE_TIMING timing, E_STATUS_CHANGE status, float ratio, float ratioFix, float ratioInter, int curseParamIndex);

/// <summary>
/// NONE comes last, with value 21. Adding a name before it shifts NONE and every later value, which
/// matters wherever these values are stored or used as numbers.
/// </summary>
public enum E_ANIM_NO
{
	WAIT,
	DAMAGE,
	ATTACK,
	ATTACK_LOOP,
	SKILL,
	WALK,
	LOSE,
	WIN,
	USE_ITEM,
	NORMAL,
	ANGRY1,
	ANGRY2,
	SORROW,
	PLEASURE,
	KILLER_TECHNIAUE1,
	KILLER_TECHNIAUE2,
	ESCAPE,
	TOBOTOBO,
	MAOU,
	HELLOW,
	TENOMI,
	NONE
}

/// <summary>
/// These are the values passed to BattleInterface.BattleCallback. Their numeric values follow
/// declaration order from 0, so reordering the names changes what any stored number means.
/// </summary>
public enum E_BATTLE_CB
{
	BATTLE_START,
	BATTLE_END,
	TURN_START,
	TURN_END,
	ATTACK,
	DEAD,
	DAMAGE,
	AVOID,
	SKILL,
	SKILL_DAMAGE,
	WIN,
	LOSE,
	DRAW,
	ESCAPE,
	FORCE_ESCAPE,
	LV_UP,
	USE_ITEM_RECOVER_HP,
	USE_ITEM_REVIVAL,
	USE_ITEM_RECOVER_STATUS_CHANGE,
	NORMAL_ATTACK_ANIM,
	ALL_HEAL,
	ATTACK_HEAL,
	GUARD
}

/// <summary>
/// NONE is 0, so a field of this type that was never assigned reads as NONE.
/// </summary>
public enum E_BATTLE_LOG
{
	NONE,
	BATTLE_START,
	BATTLE_END,
	GET_TREASURE,
	GET_MONEY,
	GET_EGG,
	USE_ITEM,
	REVIVAL_PET
}

/// <summary>
/// NONE is 0, so a default value means no result has been set, distinct from a draw.
/// </summary>
public enum E_BATTLE_RESULT
{
	NONE,
	PLAYER_WIN,
	PLAYER_LOSE,
	PLAYER_DRAW
}

/// <summary>
/// NONE is 0, so a default value selects no production.
/// </summary>
public enum E_BATTLE_UI_PRODUCTION_TYPE
{
	NONE,
	ESCAPE,
	LOSE,
	STAGE_CLEAR,
	QUEST_START,
	BOSS_APPEAR
}

/// <summary>
/// Seven groups of fifteen, numbered from 0 in declaration order, so a value equals (group − 1) ×
/// 15 + index. For example, LAYER_03_02 is 2 × 15 + 2 = 32, and LAYER_07_14 is 104.
/// </summary>
public enum E_BG_OBJ_TYPE
{
	LAYER_01_00,
	LAYER_01_01,
	LAYER_01_02,
	LAYER_01_03,
	LAYER_01_04,
	LAYER_01_05,
	LAYER_01_06,
	LAYER_01_07,
	LAYER_01_08,
	LAYER_01_09,
	LAYER_01_10,
	LAYER_01_11,
	LAYER_01_12,
	LAYER_01_13,
	LAYER_01_14,
	LAYER_02_00,
	LAYER_02_01,
	LAYER_02_02,
	LAYER_02_03,
	LAYER_02_04,
	LAYER_02_05,
	LAYER_02_06,
	LAYER_02_07,
	LAYER_02_08,
	LAYER_02_09,
	LAYER_02_10,
	LAYER_02_11,
	LAYER_02_12,
	LAYER_02_13,
	LAYER_02_14,
	LAYER_03_00,
	LAYER_03_01,
	LAYER_03_02,
	LAYER_03_03,
	LAYER_03_04,
	LAYER_03_05,
	LAYER_03_06,
	LAYER_03_07,
	LAYER_03_08,
	LAYER_03_09,
	LAYER_03_10,
	LAYER_03_11,
	LAYER_03_12,
	LAYER_03_13,
	LAYER_03_14,
	LAYER_04_00,
	LAYER_04_01,
	LAYER_04_02,
	LAYER_04_03,
	LAYER_04_04,
	LAYER_04_05,
	LAYER_04_06,
	LAYER_04_07,
	LAYER_04_08,
	LAYER_04_09,
	LAYER_04_10,
	LAYER_04_11,
	LAYER_04_12,
	LAYER_04_13,
	LAYER_04_14,
	LAYER_05_00,
	LAYER_05_01,
	LAYER_05_02,
	LAYER_05_03,
	LAYER_05_04,
	LAYER_05_05,
	LAYER_05_06,
	LAYER_05_07,
	LAYER_05_08,
	LAYER_05_09,
	LAYER_05_10,
	LAYER_05_11,
	LAYER_05_12,
	LAYER_05_13,
	LAYER_05_14,
	LAYER_06_00,
	LAYER_06_01,
	LAYER_06_02,
	LAYER_06_03,
	LAYER_06_04,
	LAYER_06_05,
	LAYER_06_06,
	LAYER_06_07,
	LAYER_06_08,
	LAYER_06_09,
	LAYER_06_10,
	LAYER_06_11,
	LAYER_06_12,
	LAYER_06_13,
	LAYER_06_14,
	LAYER_07_00,
	LAYER_07_01,
	LAYER_07_02,
	LAYER_07_03,
	LAYER_07_04,
	LAYER_07_05,
	LAYER_07_06,
	LAYER_07_07,
	LAYER_07_08,
	LAYER_07_09,
	LAYER_07_10,
	LAYER_07_11,
	LAYER_07_12,
	LAYER_07_13,
	LAYER_07_14
}

/// <summary>
/// PLAYER is 0, so default(E_CHARA_TYPE) is PLAYER.
/// </summary>
public enum E_CHARA_TYPE
{
	PLAYER,
	ENEMY,
	PET,
	KING
}

public enum E_EFFECT_ACTOR
{
	NONE,
	TRACE
}

/// <summary>
/// NONE is pinned to −1, so ATTACK keeps 0 and the real actions run from 0 to 4. A zero-initialized
/// value is therefore ATTACK, not NONE.
/// </summary>
public enum E_ENEMY_AI_ACTION
{
	ATTACK,
	SKILL1,
	SKILL2,
	KILLER_TECHNIQUE,
	ESCAPE,
	NONE = -1
}

/// <summary>
/// NONE is 0, so a default value applies no condition.
/// </summary>
public enum E_ENEMY_AI_CONDITION
{
	NONE,
	NON_STATUS_CHANGE,
	LESS_HP50,
	NON_STATUS_CHANGE_AND_LESS_HP50
}

public enum E_ENEMY_AI_PATTERN
{
	RANDOM,
	CYCLE
}

/// <summary>
/// NONE is −1, so CHANGE_SCREEN is 0 and ESCAPE_PREPAIR is 10. A zero-initialized field therefore
/// holds CHANGE_SCREEN, not NONE.
/// </summary>
public enum E_EVENT_NO
{
	NONE = -1,
	CHANGE_SCREEN,
	ENCOUNT,
	PLAYER_LOSE,
	STAGE_CLEAR,
	ESCAPE,
	BOSS_DESTROY,
	STAGE_START,
	PET_REVIVAL,
	ENDING,
	BOSS_APPEAR,
	ESCAPE_PREPAIR
}

/// <summary>
/// NONE is 0, so a default value selects neither FRONT nor BACK.
/// </summary>
public enum E_FILTER_LAYER
{
	NONE,
	FRONT,
	BACK
}

/// <summary>
/// ERROR is 0, so a value that was never set reads as ERROR rather than CANCEL.
/// </summary>
public enum E_IN_APP_PURCHASE_ERROR_TYPE
{
	ERROR,
	CANCEL
}

namespace Stage.Table { }

namespace GameDataEditor { }
