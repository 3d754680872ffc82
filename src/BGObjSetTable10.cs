/// <summary>
/// Holds six fixed recipes of background objects and returns one of them by index through GetTable.
/// Each recipe is a static array of BGObjSetData entries, built once when the class is initialised
/// and shared by every caller. All six recipes open with the same seven entries: LAYER_02_00 to
/// LAYER_02_03 in order, a second LAYER_02_03, then LAYER_03_00 and LAYER_04_00. They differ only
/// in which LAYER_05 and LAYER_06 types follow and how many there are. Every entry passes a zero
/// vector and Vector2.one as its last two constructor arguments.
/// </summary>
public class BGObjSetTable10
{
	/// <summary>
	/// Returned for index 0. It has twelve entries: the shared seven, then LAYER_05_00, then
	/// LAYER_06_01, 06_05 and 06_00, and it ends with LAYER_05_02, so its two LAYER_05 entries are
	/// not next to each other.
	/// </summary>
	private static readonly BGObjSetData[] sSetData1 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_05, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_05_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
	};

	/// <summary>
	/// Set for index 1. Object names restart at obj1 in each set, so a name is only unique within
	/// its own array.
	/// </summary>
	private static readonly BGObjSetData[] sSetData2 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_04, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
	};

	/// <summary>
	/// Returned for index 2, and the largest of the non-boss sets at sixteen entries. After the
	/// shared seven come three LAYER_05_01 entries (obj8 to obj10), four LAYER_06_02 entries (obj11
	/// to obj14), then LAYER_06_01 and LAYER_06_00. Repeating a type is allowed, and each repeat is
	/// a separate entry with its own name.
	/// </summary>
	private static readonly BGObjSetData[] sSetData3 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_05_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_05_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj16", E_BG_OBJ_TYPE.LAYER_06_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		
	};

	/// <summary>
	/// Returned for index 3, with fourteen entries. After the shared seven it places LAYER_05_00,
	/// then LAYER_05_02, LAYER_05_03 and LAYER_05_02 again, and ends with LAYER_06_01, 06_00 and
	/// 06_02.
	/// </summary>
	private static readonly BGObjSetData[] sSetData4 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_05_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_05_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_05_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		
	};

	/// <summary>
	/// Returned for index 4, with thirteen entries. It is the only set in this class with no
	/// LAYER_05 type: after the shared seven it lists LAYER_06_05, 06_01 and 06_00, each twice.
	/// </summary>
	private static readonly BGObjSetData[] sSetData5 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_06_05, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_05, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
	};

	//ボス用のレシピ
	private static readonly BGObjSetData[] sBossSetData = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_02_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_02_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_02_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_04_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_05_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_05_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_05_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),

		new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj16", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj17", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj18", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj19", E_BG_OBJ_TYPE.LAYER_06_03, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj20", E_BG_OBJ_TYPE.LAYER_06_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
	};

	/// <summary>
	/// Maps a set number to its array. The array returned is the static field itself, not a copy,
	/// so writing to its elements changes what every later call for that index returns.
	/// </summary>
	public static BGObjSetData[] GetTable(int index)
	{ 
		// Indexes run from 0 for sSetData1 up to 5 for the boss set, one less than the number in
		// each field name.
		switch (index)
		{
			case 0:					return sSetData1;
			case 1:					return sSetData2;
			case 2:					return sSetData3;
			case 3:					return sSetData4;
			case 4:					return sSetData5;
			// Index 5 gives the twenty-entry boss set, the longest here. After the shared seven it
			// has LAYER_05_00, 05_03, 05_02 and 05_01, then LAYER_06 entries, including five
			// LAYER_06_02 in a row (obj14 to obj18) before LAYER_06_03 and a closing LAYER_06_00.
			case 5:					return sBossSetData;
		}

		// Any other index, including negative values and 6 or more, falls through to null, so
		// callers must check the result before reading its length or entries.
		return null;
	}


} 
