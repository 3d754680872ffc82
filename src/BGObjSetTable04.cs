/*
 * Holds six fixed arrays of background object entries and hands one out by integer index. GetTable
 * maps 0 through 4 to the five regular sets and 5 to the boss set, and returns null for any other
 * value. The arrays are built by the static field initializers before GetTable can first run, so
 * no call order is needed. Each array is stored once, and every call for the same index returns
 * that same instance.
 */
using UnityEngine;


/// <summary>
/// Bg 정보 테이블
/// 
/// 굳이 테이블을 쓸필요는 없으나.일단은 코드로 처리할수있도록해둠.
/// 필요할시 파일로 테이블을 따로만들기도함.
/// </summary>
public class BGObjSetTable04
{
	/// <summary>
	/// Returns the stored array itself, not a copy, so writing to its elements from outside changes
	/// the table for every later caller. readonly only stops the field from being reassigned, not
	/// the array's contents.
	/// </summary>
	public static BGObjSetData[] GetTable(int index)
	{
		// The case values are zero-based while the field names count from 1, so the index is
		// always one lower than the suffix. For example, GetTable(2) yields sSetData3 with its 25
		// entries.
		switch (index)
		{
			// Index 0 returns the 18-entry set.
			case 0: return sSetData1;
			// Index 1 returns the 19-entry set.
			case 1: return sSetData2;
			// Index 2 returns the 25-entry set, the largest of the six.
			case 2: return sSetData3;
			// Index 3 returns the 20-entry set.
			case 3: return sSetData4;
			// Index 4 returns the 17-entry set, the smallest.
			case 4: return sSetData5;
			// Index 5 is the only route to the boss set. Adding a new regular set means giving it
			// a new case value, because 5 is already taken.
			case 5: return sBossSetData;
		}

		// Negative or out-of-range indexes, such as -1 or 6, fall through to null rather than
		// throwing, so every caller has to check the result before reading its Length or elements.
		return null;
	}

	/// <summary>
	/// Every array in this class shares the same frame. Entry obj1 is LAYER_06_00, obj2 to obj6 are
	/// LAYER_04_00 to LAYER_04_04 in order, and the last entry is LAYER_02_00. Every entry passes
	/// new Vector2(0,0) and Vector2.one as its two vectors, and each name is "obj" plus its index
	/// plus one. Here LAYER_05_04 appears four times in a row (obj7 to obj10), and LAYER_05_05
	/// appears twice (obj13 and obj17).
	/// </summary>
	private static readonly BGObjSetData[] sSetData1 = new BGObjSetData[]
	{
		new BGObjSetData("obj1" , E_BG_OBJ_TYPE.LAYER_06_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj2" , E_BG_OBJ_TYPE.LAYER_04_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj3" , E_BG_OBJ_TYPE.LAYER_04_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj4" , E_BG_OBJ_TYPE.LAYER_04_02 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj5" , E_BG_OBJ_TYPE.LAYER_04_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj6" , E_BG_OBJ_TYPE.LAYER_04_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj7" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj8" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj9" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj10" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj11" , E_BG_OBJ_TYPE.LAYER_05_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj12" , E_BG_OBJ_TYPE.LAYER_05_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj13" , E_BG_OBJ_TYPE.LAYER_05_05 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj14" , E_BG_OBJ_TYPE.LAYER_03_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj15" , E_BG_OBJ_TYPE.LAYER_03_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj16" , E_BG_OBJ_TYPE.LAYER_03_05 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj17" , E_BG_OBJ_TYPE.LAYER_05_05 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj18" , E_BG_OBJ_TYPE.LAYER_02_00 , new Vector2(0,0) , Vector2.one )
	};

	/// <summary>
	/// Between the shared opening six entries and the closing LAYER_02_00, this set repeats
	/// LAYER_05_10 three times (obj7, obj8, obj11) and LAYER_03_04 three times (obj15 to obj17).
	/// Entries that share a type differ only by name and position in the array, since their vectors
	/// are identical.
	/// </summary>
	private static readonly BGObjSetData[] sSetData2 = new BGObjSetData[]
	{
		new BGObjSetData("obj1" , E_BG_OBJ_TYPE.LAYER_06_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj2" , E_BG_OBJ_TYPE.LAYER_04_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj3" , E_BG_OBJ_TYPE.LAYER_04_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj4" , E_BG_OBJ_TYPE.LAYER_04_02 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj5" , E_BG_OBJ_TYPE.LAYER_04_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj6" , E_BG_OBJ_TYPE.LAYER_04_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj7" , E_BG_OBJ_TYPE.LAYER_05_10 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj8" , E_BG_OBJ_TYPE.LAYER_05_10 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj9" , E_BG_OBJ_TYPE.LAYER_05_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj10" , E_BG_OBJ_TYPE.LAYER_05_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj11" , E_BG_OBJ_TYPE.LAYER_05_10 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj12" , E_BG_OBJ_TYPE.LAYER_05_08 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj13" , E_BG_OBJ_TYPE.LAYER_05_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj14" , E_BG_OBJ_TYPE.LAYER_05_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj15" , E_BG_OBJ_TYPE.LAYER_03_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj16" , E_BG_OBJ_TYPE.LAYER_03_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj17" , E_BG_OBJ_TYPE.LAYER_03_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj18" , E_BG_OBJ_TYPE.LAYER_05_09 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj19" , E_BG_OBJ_TYPE.LAYER_02_00 , new Vector2(0,0) , Vector2.one )
	};

	/// <summary>
	/// With 25 entries, this set leans most heavily on repeated types. LAYER_05_04 appears nine
	/// times (obj11 to obj18 and obj20), LAYER_05_06 five times (obj7 to obj10 and obj19), and
	/// LAYER_03_03 three times (obj22 to obj24). Inserting an entry in the middle breaks the rule
	/// that each name's number equals its index plus one, unless every later name is renumbered.
	/// </summary>
	private static readonly BGObjSetData[] sSetData3 = new BGObjSetData[]
	{
		new BGObjSetData("obj1" , E_BG_OBJ_TYPE.LAYER_06_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj2" , E_BG_OBJ_TYPE.LAYER_04_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj3" , E_BG_OBJ_TYPE.LAYER_04_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj4" , E_BG_OBJ_TYPE.LAYER_04_02 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj5" , E_BG_OBJ_TYPE.LAYER_04_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj6" , E_BG_OBJ_TYPE.LAYER_04_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj7" , E_BG_OBJ_TYPE.LAYER_05_06 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj8" , E_BG_OBJ_TYPE.LAYER_05_06 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj9" , E_BG_OBJ_TYPE.LAYER_05_06 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj10" , E_BG_OBJ_TYPE.LAYER_05_06 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj11" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj12" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj13" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj14" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj15" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj16" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj17" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj18" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj19" , E_BG_OBJ_TYPE.LAYER_05_06 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj20" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj21" , E_BG_OBJ_TYPE.LAYER_05_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj22" , E_BG_OBJ_TYPE.LAYER_03_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj23" , E_BG_OBJ_TYPE.LAYER_03_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj24" , E_BG_OBJ_TYPE.LAYER_03_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj25" , E_BG_OBJ_TYPE.LAYER_02_00 , new Vector2(0,0) , Vector2.one )
	};

	/// <summary>
	/// After the opening six, this set uses LAYER_05 types in pairs and a run of four: LAYER_05_05
	/// twice, LAYER_05_01 twice, one LAYER_05_09, then LAYER_05_07 four times (obj12 to obj15). It
	/// then places four distinct LAYER_03 types (03_00, 03_01, 03_02, 03_05) before the closing
	/// LAYER_02_00. The blank line inside the initializer has no effect on the array's contents or
	/// length.
	/// </summary>
	private static readonly BGObjSetData[] sSetData4 = new BGObjSetData[]
	{
		new BGObjSetData("obj1" , E_BG_OBJ_TYPE.LAYER_06_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj2" , E_BG_OBJ_TYPE.LAYER_04_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj3" , E_BG_OBJ_TYPE.LAYER_04_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj4" , E_BG_OBJ_TYPE.LAYER_04_02 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj5" , E_BG_OBJ_TYPE.LAYER_04_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj6" , E_BG_OBJ_TYPE.LAYER_04_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj7" , E_BG_OBJ_TYPE.LAYER_05_05 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj8" , E_BG_OBJ_TYPE.LAYER_05_05 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj9" , E_BG_OBJ_TYPE.LAYER_05_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj10" , E_BG_OBJ_TYPE.LAYER_05_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj11" , E_BG_OBJ_TYPE.LAYER_05_09 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj12" , E_BG_OBJ_TYPE.LAYER_05_07 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj13" , E_BG_OBJ_TYPE.LAYER_05_07 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj14" , E_BG_OBJ_TYPE.LAYER_05_07 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj15" , E_BG_OBJ_TYPE.LAYER_05_07 , new Vector2(0,0) , Vector2.one ),
																
		new BGObjSetData("obj16" , E_BG_OBJ_TYPE.LAYER_03_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj17" , E_BG_OBJ_TYPE.LAYER_03_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj18" , E_BG_OBJ_TYPE.LAYER_03_02 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj19" , E_BG_OBJ_TYPE.LAYER_03_05 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj20" , E_BG_OBJ_TYPE.LAYER_02_00 , new Vector2(0,0) , Vector2.one )
	};

	/// <summary>
	/// Here the LAYER_03 entries (obj7 to obj9) come directly after the opening six, before the
	/// LAYER_05 group. In the other five sets they follow the LAYER_05 group. This is also the only
	/// set in which no type repeats, so each of its 17 entries has a distinct E_BG_OBJ_TYPE value.
	/// </summary>
	private static readonly BGObjSetData[] sSetData5 = new BGObjSetData[]
	{
		new BGObjSetData("obj1" , E_BG_OBJ_TYPE.LAYER_06_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj2" , E_BG_OBJ_TYPE.LAYER_04_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj3" , E_BG_OBJ_TYPE.LAYER_04_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj4" , E_BG_OBJ_TYPE.LAYER_04_02 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj5" , E_BG_OBJ_TYPE.LAYER_04_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj6" , E_BG_OBJ_TYPE.LAYER_04_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj7" , E_BG_OBJ_TYPE.LAYER_03_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj8" , E_BG_OBJ_TYPE.LAYER_03_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj9" , E_BG_OBJ_TYPE.LAYER_03_05 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj10" , E_BG_OBJ_TYPE.LAYER_05_02 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj11" , E_BG_OBJ_TYPE.LAYER_05_05 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj12" , E_BG_OBJ_TYPE.LAYER_05_07 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj13" , E_BG_OBJ_TYPE.LAYER_05_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj14" , E_BG_OBJ_TYPE.LAYER_05_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj15" , E_BG_OBJ_TYPE.LAYER_05_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj16" , E_BG_OBJ_TYPE.LAYER_05_06 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj17" , E_BG_OBJ_TYPE.LAYER_02_00 , new Vector2(0,0) , Vector2.one )
	};

	/// <summary>
	/// The boss set is reached only through index 5. Its 22 entries repeat LAYER_05_03 four times
	/// (obj14 to obj17), and LAYER_03_03 and LAYER_03_02 twice each, between the shared opening six
	/// and the closing LAYER_02_00.
	/// </summary>
	private static readonly BGObjSetData[] sBossSetData = new BGObjSetData[]
	{
		new BGObjSetData("obj1" , E_BG_OBJ_TYPE.LAYER_06_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj2" , E_BG_OBJ_TYPE.LAYER_04_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj3" , E_BG_OBJ_TYPE.LAYER_04_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj4" , E_BG_OBJ_TYPE.LAYER_04_02 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj5" , E_BG_OBJ_TYPE.LAYER_04_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj6" , E_BG_OBJ_TYPE.LAYER_04_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj7" , E_BG_OBJ_TYPE.LAYER_05_08 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj8" , E_BG_OBJ_TYPE.LAYER_05_04 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj9" , E_BG_OBJ_TYPE.LAYER_05_05 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj10" , E_BG_OBJ_TYPE.LAYER_05_02 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj11" , E_BG_OBJ_TYPE.LAYER_05_01 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj12" , E_BG_OBJ_TYPE.LAYER_05_00 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj13" , E_BG_OBJ_TYPE.LAYER_05_06 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj14" , E_BG_OBJ_TYPE.LAYER_05_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj15" , E_BG_OBJ_TYPE.LAYER_05_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj16" , E_BG_OBJ_TYPE.LAYER_05_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj17" , E_BG_OBJ_TYPE.LAYER_05_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj18" , E_BG_OBJ_TYPE.LAYER_03_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj19" , E_BG_OBJ_TYPE.LAYER_03_03 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj20" , E_BG_OBJ_TYPE.LAYER_03_02 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj21" , E_BG_OBJ_TYPE.LAYER_03_02 , new Vector2(0,0) , Vector2.one ),
		new BGObjSetData("obj22" , E_BG_OBJ_TYPE.LAYER_02_00 , new Vector2(0,0) , Vector2.one )
	};
}
