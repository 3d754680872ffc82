/// <summary>
/// Holds six fixed lists of BGObjSetData entries and hands one of them out by integer index through
/// GetTable. Each list is built once during static initialization and can't be reassigned, because
/// every field is static readonly. Each entry pairs a name string of the form objN with an
/// E_BG_OBJ_TYPE value. Every entry in every list passes the zero vector and Vector2.one as its
/// last two arguments, so entries differ only in name and type. Indices 0 through 5 select a list,
/// and any other index gives null.
/// </summary>
public class BGObjSetTable06
{
	/// <summary>
	/// GetTable(0) returns this list of 19 entries, named obj1 to obj19 in order with no repeats.
	/// The first seven use LAYER_06_* values, including the only LAYER_06_10 here, and obj8 to
	/// obj10 are the list's three LAYER_04_00 entries. The rest mix LAYER_05_* and LAYER_03_*
	/// values and end with three LAYER_03_00 entries. Names like obj1 recur in every list, so a
	/// name identifies an entry only together with the list it came from.
	/// </summary>
	private static readonly	BGObjSetData[]	sSetData1=new BGObjSetData[] {
		new BGObjSetData("obj1",	E_BG_OBJ_TYPE.LAYER_06_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj2",	E_BG_OBJ_TYPE.LAYER_06_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj3",	E_BG_OBJ_TYPE.LAYER_06_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj4",	E_BG_OBJ_TYPE.LAYER_06_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj5",	E_BG_OBJ_TYPE.LAYER_06_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj6",	E_BG_OBJ_TYPE.LAYER_06_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj7",	E_BG_OBJ_TYPE.LAYER_06_10,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj8",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj9",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj10",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj11",	E_BG_OBJ_TYPE.LAYER_05_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj12",	E_BG_OBJ_TYPE.LAYER_03_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj13",	E_BG_OBJ_TYPE.LAYER_05_03,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj14",	E_BG_OBJ_TYPE.LAYER_05_05,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj15",	E_BG_OBJ_TYPE.LAYER_05_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj16",	E_BG_OBJ_TYPE.LAYER_05_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj17",	E_BG_OBJ_TYPE.LAYER_03_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj18",	E_BG_OBJ_TYPE.LAYER_03_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj19",	E_BG_OBJ_TYPE.LAYER_03_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
	};

	/// <summary>
	/// GetTable(1) returns this list of 22 entries. obj1 to obj10 all use LAYER_06_* values, with a
	/// run of three LAYER_06_05 at obj8 to obj10. Here three LAYER_05_* entries (obj11 to obj13)
	/// come between the LAYER_06_* block and the three LAYER_04_00 entries at obj14 to obj16. In
	/// sSetData1 the LAYER_04_00 entries follow the LAYER_06_* block directly. The list closes with
	/// one LAYER_03_02 and one LAYER_03_00.
	/// </summary>
	private static readonly	BGObjSetData[]	sSetData2=new BGObjSetData[] {
		new BGObjSetData("obj1",	E_BG_OBJ_TYPE.LAYER_06_03,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj2",	E_BG_OBJ_TYPE.LAYER_06_03,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj3",	E_BG_OBJ_TYPE.LAYER_06_04,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj4",	E_BG_OBJ_TYPE.LAYER_06_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj5",	E_BG_OBJ_TYPE.LAYER_06_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj6",	E_BG_OBJ_TYPE.LAYER_06_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj7",	E_BG_OBJ_TYPE.LAYER_06_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj8",	E_BG_OBJ_TYPE.LAYER_06_05,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj9",	E_BG_OBJ_TYPE.LAYER_06_05,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj10",	E_BG_OBJ_TYPE.LAYER_06_05,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj11",	E_BG_OBJ_TYPE.LAYER_05_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj12",	E_BG_OBJ_TYPE.LAYER_05_03,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj13",	E_BG_OBJ_TYPE.LAYER_05_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj14",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj15",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj16",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj17",	E_BG_OBJ_TYPE.LAYER_05_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj18",	E_BG_OBJ_TYPE.LAYER_05_05,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj19",	E_BG_OBJ_TYPE.LAYER_05_05,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj20",	E_BG_OBJ_TYPE.LAYER_05_04,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj21",	E_BG_OBJ_TYPE.LAYER_03_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj22",	E_BG_OBJ_TYPE.LAYER_03_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
	};

	/// <summary>
	/// GetTable(2) returns this list, because the index is one less than the field's numeric
	/// suffix. It has 20 entries. It opens with four LAYER_06_08, then four LAYER_06_09, then one
	/// LAYER_06_11. The three LAYER_04_00 entries follow at obj10 to obj12. A single LAYER_03_02 at
	/// obj13 sits before six LAYER_05_* entries, and one LAYER_03_00 ends the list.
	/// </summary>
	private static readonly	BGObjSetData[]	sSetData3=new BGObjSetData[] {
		new BGObjSetData("obj1",	E_BG_OBJ_TYPE.LAYER_06_08,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj2",	E_BG_OBJ_TYPE.LAYER_06_08,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj3",	E_BG_OBJ_TYPE.LAYER_06_08,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj4",	E_BG_OBJ_TYPE.LAYER_06_08,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj5",	E_BG_OBJ_TYPE.LAYER_06_09,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj6",	E_BG_OBJ_TYPE.LAYER_06_09,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj7",	E_BG_OBJ_TYPE.LAYER_06_09,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj8",	E_BG_OBJ_TYPE.LAYER_06_09,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj9",	E_BG_OBJ_TYPE.LAYER_06_11,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj10",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj11",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj12",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj13",	E_BG_OBJ_TYPE.LAYER_03_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj14",	E_BG_OBJ_TYPE.LAYER_05_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj15",	E_BG_OBJ_TYPE.LAYER_05_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj16",	E_BG_OBJ_TYPE.LAYER_05_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj17",	E_BG_OBJ_TYPE.LAYER_05_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj18",	E_BG_OBJ_TYPE.LAYER_05_04,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj19",	E_BG_OBJ_TYPE.LAYER_05_03,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj20",	E_BG_OBJ_TYPE.LAYER_03_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
	};

	/// <summary>
	/// GetTable(3) returns this list of 22 entries. obj1 to obj10 use LAYER_06_* values grouped in
	/// runs: two 06_06, three 06_07, two 06_08, two 06_09, then one 06_11. The three LAYER_04_00
	/// entries follow at obj11 to obj13. After them come seven LAYER_05_* entries at obj14 to
	/// obj20, and two LAYER_03_00 close the list. No LAYER_03_* value other than 03_00 appears
	/// here.
	/// </summary>
	private static readonly	BGObjSetData[]	sSetData4=new BGObjSetData[] {
		new BGObjSetData("obj1",	E_BG_OBJ_TYPE.LAYER_06_06,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj2",	E_BG_OBJ_TYPE.LAYER_06_06,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj3",	E_BG_OBJ_TYPE.LAYER_06_07,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj4",	E_BG_OBJ_TYPE.LAYER_06_07,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj5",	E_BG_OBJ_TYPE.LAYER_06_07,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj6",	E_BG_OBJ_TYPE.LAYER_06_08,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj7",	E_BG_OBJ_TYPE.LAYER_06_08,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj8",	E_BG_OBJ_TYPE.LAYER_06_09,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj9",	E_BG_OBJ_TYPE.LAYER_06_09,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj10",	E_BG_OBJ_TYPE.LAYER_06_11,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj11",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj12",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj13",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj14",	E_BG_OBJ_TYPE.LAYER_05_04,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj15",	E_BG_OBJ_TYPE.LAYER_05_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj16",	E_BG_OBJ_TYPE.LAYER_05_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj17",	E_BG_OBJ_TYPE.LAYER_05_05,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj18",	E_BG_OBJ_TYPE.LAYER_05_05,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj19",	E_BG_OBJ_TYPE.LAYER_05_03,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj20",	E_BG_OBJ_TYPE.LAYER_05_03,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj21",	E_BG_OBJ_TYPE.LAYER_03_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj22",	E_BG_OBJ_TYPE.LAYER_03_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
	};

	/// <summary>
	/// GetTable(4) returns this list of 19 entries. It is the only list whose three LAYER_04_00
	/// entries are not contiguous: they sit at obj9, obj11 and obj12, with a LAYER_05_01 entry at
	/// obj10 between them. The LAYER_06_* block covers obj1 to obj8 and ends with two LAYER_06_10.
	/// A LAYER_03_02 at obj14 is mixed in among the LAYER_05_* entries, and two LAYER_03_00 end the
	/// list.
	/// </summary>
	private static readonly	BGObjSetData[]	sSetData5=new BGObjSetData[] {
		new BGObjSetData("obj1",	E_BG_OBJ_TYPE.LAYER_06_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj2",	E_BG_OBJ_TYPE.LAYER_06_05,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj3",	E_BG_OBJ_TYPE.LAYER_06_03,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj4",	E_BG_OBJ_TYPE.LAYER_06_04,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj5",	E_BG_OBJ_TYPE.LAYER_06_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj6",	E_BG_OBJ_TYPE.LAYER_06_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj7",	E_BG_OBJ_TYPE.LAYER_06_10,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj8",	E_BG_OBJ_TYPE.LAYER_06_10,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj9",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj10",	E_BG_OBJ_TYPE.LAYER_05_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj11",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj12",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj13",	E_BG_OBJ_TYPE.LAYER_05_05,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj14",	E_BG_OBJ_TYPE.LAYER_03_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj15",	E_BG_OBJ_TYPE.LAYER_05_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj16",	E_BG_OBJ_TYPE.LAYER_05_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj17",	E_BG_OBJ_TYPE.LAYER_05_05,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj18",	E_BG_OBJ_TYPE.LAYER_03_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj19",	E_BG_OBJ_TYPE.LAYER_03_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
	};

	/// <summary>
	/// GetTable(5) is the only way to reach this list, the largest at 28 entries. It opens with six
	/// LAYER_06_07, four LAYER_06_06 and one LAYER_06_11, then the three LAYER_04_00 entries at
	/// obj12 to obj14. Four LAYER_03_* entries (two 03_02, two 03_01) come next, before the
	/// LAYER_05_* block of four 05_01 and four 05_00. Two LAYER_03_00 entries close it. Like every
	/// other list, it has exactly three LAYER_04_00 entries and ends with LAYER_03_00.
	/// </summary>
	private static readonly BGObjSetData[]	sBossSetData=new BGObjSetData[] {
		new BGObjSetData("obj1",	E_BG_OBJ_TYPE.LAYER_06_07,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj2",	E_BG_OBJ_TYPE.LAYER_06_07,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj3",	E_BG_OBJ_TYPE.LAYER_06_07,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj4",	E_BG_OBJ_TYPE.LAYER_06_07,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj5",	E_BG_OBJ_TYPE.LAYER_06_07,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj6",	E_BG_OBJ_TYPE.LAYER_06_07,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj7",	E_BG_OBJ_TYPE.LAYER_06_06,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj8",	E_BG_OBJ_TYPE.LAYER_06_06,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj9",	E_BG_OBJ_TYPE.LAYER_06_06,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj10",	E_BG_OBJ_TYPE.LAYER_06_06,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj11",	E_BG_OBJ_TYPE.LAYER_06_11,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj12",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj13",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj14",	E_BG_OBJ_TYPE.LAYER_04_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj15",	E_BG_OBJ_TYPE.LAYER_03_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj16",	E_BG_OBJ_TYPE.LAYER_03_02,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj17",	E_BG_OBJ_TYPE.LAYER_03_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj18",	E_BG_OBJ_TYPE.LAYER_03_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj19",	E_BG_OBJ_TYPE.LAYER_05_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj20",	E_BG_OBJ_TYPE.LAYER_05_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj21",	E_BG_OBJ_TYPE.LAYER_05_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj22",	E_BG_OBJ_TYPE.LAYER_05_01,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj23",	E_BG_OBJ_TYPE.LAYER_05_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj24",	E_BG_OBJ_TYPE.LAYER_05_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj25",	E_BG_OBJ_TYPE.LAYER_05_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj26",	E_BG_OBJ_TYPE.LAYER_05_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj27",	E_BG_OBJ_TYPE.LAYER_03_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
		new BGObjSetData("obj28",	E_BG_OBJ_TYPE.LAYER_03_00,	new UnityEngine.Vector2(0,0),UnityEngine.Vector2.one),
	};

	/// <summary>
	/// Maps a zero-based index to one of the six arrays with a switch, so the numbers don't line up
	/// with the field names: GetTable(0) gives sSetData1, GetTable(4) gives sSetData5, and
	/// GetTable(5) gives sBossSetData. The result is the shared static array itself, not a copy.
	/// readonly only stops the field from being reassigned. Writing into an element slot of the
	/// returned array therefore changes that table for every later caller for the rest of the
	/// program's run.
	/// </summary>
	public static BGObjSetData[] GetTable(int index)
	{
		// Each case returns at once, so there is no fall-through. Adding a list means adding both
		// a new field and a new case here; otherwise GetTable keeps returning null for the new
		// index.
		switch(index)
		{
			case 0:	{	return sSetData1;	}
			case 1:	{	return sSetData2;	}
			case 2:	{	return sSetData3;	}
			case 3:	{	return sSetData4;	}
			case 4:	{	return sSetData5;	}
			case 5:	{	return sBossSetData;	}
			// Any index outside 0 to 5 lands here and returns null instead of throwing. That
			// includes negative values and 6 and above. For example, GetTable(6) and GetTable(-1)
			// both give null, so callers must check the result before reading Length or iterating
			// over it.
			default:	{	return null;	}
		}
	}
}
