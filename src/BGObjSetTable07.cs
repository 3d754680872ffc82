/*
 * Holds six fixed arrays of background-object entries and hands one out by index through GetTable.
 * Each array is built once when the class is first used and then kept for the rest of the program.
 * Every entry pairs a sequential name (obj1, obj2, ...) with an E_BG_OBJ_TYPE layer value, a zero
 * Vector2 and Vector2.one. Indexes 0 to 4 give the five numbered sets, index 5 gives the boss set,
 * and any other index yields null.
 */
using UnityEngine;

/// <summary>
/// Only static members are declared, so callers use the class without creating an instance.
/// </summary>
public class BGObjSetTable07
{
	/// <summary>
	/// Ten entries, returned for index 0. Readonly stops the field from being pointed at another
	/// array, but it does not stop writes into the array's elements. GetTable returns this same
	/// instance, so a caller that changes an element changes it for every later caller too.
	/// </summary>
	private static readonly BGObjSetData[] sSetData1 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_06_04, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_02, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Fifteen entries, returned for index 1. Layer values repeat here: LAYER_06_01 appears twice
	/// and LAYER_06_03 four times. Only the name differs between those repeated entries.
	/// </summary>
	private static readonly BGObjSetData[] sSetData2 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_03_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_03_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Fifteen entries, returned for index 2. The last eight use just two layer values: LAYER_06_00
	/// for obj8 to obj11 and LAYER_05_00 for obj12 to obj15. Entries are therefore not in ascending
	/// layer order, and the first three already jump from 02_03 to 02_00 to 02_02.
	/// </summary>
	private static readonly BGObjSetData[] sSetData3 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_03_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_03_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Thirteen entries, returned for index 3; obj8 through obj13 all share LAYER_06_03.
	/// </summary>
	private static readonly BGObjSetData[] sSetData4 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_03_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Fourteen entries, returned for index 4. The array order does not follow layer values, so
	/// code that reads it front to back meets the LAYER_05_00 entry obj12 after three LAYER_06
	/// entries.
	/// </summary>
	private static readonly BGObjSetData[] sSetData5 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_03_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_03_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_04, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Ten entries, returned for index 5, the highest index GetTable accepts; obj8 and obj9 share
	/// LAYER_06_01.
	/// </summary>
	private static readonly BGObjSetData[] sBossSetData = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_02_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_03_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Maps an index straight to one of the static arrays without copying, so each call with the
	/// same index returns the same array object. For example, GetTable(3) returns sSetData4 with 13
	/// entries. GetTable(6) or GetTable(-1) falls to the default and returns null, so callers must
	/// check the result before reading its length or elements.
	/// </summary>
	public static BGObjSetData[] GetTable(int index)
	{
		switch (index)
		{
		case 0:
			return BGObjSetTable07.sSetData1;
		case 1:
			return BGObjSetTable07.sSetData2;
		case 2:
			return BGObjSetTable07.sSetData3;
		case 3:
			return BGObjSetTable07.sSetData4;
		case 4:
			return BGObjSetTable07.sSetData5;
		// Index 5 is the boss set; the numbered sets end at index 4, which sits one below the
		// number in its field name (sSetData5 is index 4).
		case 5:
			return BGObjSetTable07.sBossSetData;
		// Any index outside 0 to 5 returns null rather than throwing.
		default:
			return null;
		}
	}
}
