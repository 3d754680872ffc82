/*
 * Holds six fixed lists of background-object entries and hands one of them out by integer index.
 * Each list is a static array of BGObjSetData built once when the class is first used, and
 * GetTable is the only way to reach them from outside. Indexes 0 to 4 select the five numbered
 * sets and index 5 selects the boss set, while any other index yields null. Within every table
 * each entry pairs a unique "objN" name with an E_BG_OBJ_TYPE layer value, and all entries pass a
 * zero Vector2 and Vector2.one as the last two arguments.
 */
using UnityEngine;

/// <summary>
/// Has no instance state, so it is used only through its static GetTable method.
/// </summary>
public class BGObjSetTable09
{
	/// <summary>
	/// Returned for index 0 and holds 17 entries. The first is the only one with LAYER_02_00, then
	/// LAYER_04_00 to LAYER_04_03 appear twice in a row (obj2 to obj9), and the rest draw on
	/// LAYER_05 and LAYER_06 values. The field is readonly, but the array it points to is not, so
	/// its elements can still be replaced in place.
	/// </summary>
	private static readonly BGObjSetData[] sSetData1 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_10, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_06, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_08, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj16", E_BG_OBJ_TYPE.LAYER_06_09, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj17", E_BG_OBJ_TYPE.LAYER_06_02, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Returned for index 1 and holds 14 entries. Unlike the other sets, LAYER_04_00 appears three
	/// times here (obj2, obj3 and obj7), so the LAYER_04 run is nine entries long but does not
	/// repeat one four-value cycle.
	/// </summary>
	private static readonly BGObjSetData[] sSetData2 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_06, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Returned for index 2 and holds 15 entries. Layer values may repeat within a table: obj10 and
	/// obj11 both use LAYER_06_07, and obj12 and obj13 both use LAYER_05_02, while their names stay
	/// distinct.
	/// </summary>
	private static readonly BGObjSetData[] sSetData3 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_07, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_07, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_04, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_11, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Returned for index 3 and holds 15 entries. Position in the array, not the number in the
	/// name, is what a caller indexing this array sees: the entry at index 4 is named "obj6" and
	/// the one at index 5 is named "obj5".
	/// </summary>
	private static readonly BGObjSetData[] sSetData4 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_11, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Returned for index 4 and holds 18 entries. Like the boss set, it is the longest of the
	/// tables. After the shared opening of LAYER_02_00 and two LAYER_04 cycles it adds LAYER_05 and
	/// LAYER_06 values, with LAYER_06_06 used twice (obj16, obj17).
	/// </summary>
	private static readonly BGObjSetData[] sSetData5 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_12, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_08, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_09, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj16", E_BG_OBJ_TYPE.LAYER_06_06, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj17", E_BG_OBJ_TYPE.LAYER_06_06, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj18", E_BG_OBJ_TYPE.LAYER_06_10, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Returned for index 5 and holds 18 entries. It is the only table that uses LAYER_06_13, and
	/// it runs LAYER_06_02 through LAYER_06_05 consecutively (obj12 to obj15).
	/// </summary>
	private static readonly BGObjSetData[] sBossSetData = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_04_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_04_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_12, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_13, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_02, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_04, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj16", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj17", E_BG_OBJ_TYPE.LAYER_06_08, new Vector2(0f, 0f), Vector2.one),
		new BGObjSetData("obj18", E_BG_OBJ_TYPE.LAYER_06_09, new Vector2(0f, 0f), Vector2.one)
	};

	/// <summary>
	/// Maps a table index to one of the shared arrays. The same array instance comes back on every
	/// call with a given index, so writing into the result changes what later callers receive.
	/// Example: GetTable(5) returns sBossSetData with 18 entries, and GetTable(6) or GetTable(-1)
	/// returns null, so callers must check for null before reading a length or element.
	/// </summary>
	public static BGObjSetData[] GetTable(int index)
	{
		// Assigned in every switch branch, including default, so it is definitely set when the
		// method returns.
		BGObjSetData[] result;
		// The cases follow the declaration order of the fields, offset by one: case n returns
		// sSetData(n+1) for n from 0 to 4.
		switch (index)
		{
		// Index 0 is the first table, so a caller counting sets from 1 must subtract one before
		// calling.
		case 0:
			result = BGObjSetTable09.sSetData1;
			break;
		case 1:
			result = BGObjSetTable09.sSetData2;
			break;
		case 2:
			result = BGObjSetTable09.sSetData3;
			break;
		case 3:
			result = BGObjSetTable09.sSetData4;
			break;
		case 4:
			result = BGObjSetTable09.sSetData5;
			break;
		// The boss set sits directly after the five numbered sets, at index 5.
		case 5:
			result = BGObjSetTable09.sBossSetData;
			break;
		// Every index outside 0 to 5 lands here, including negative values, instead of throwing.
		default:
			result = null;
			break;
		}
		// Hands back the array reference itself, so no copy is made on any call.
		return result;
	}
}
