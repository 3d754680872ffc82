/*
 * Same layout as StageSetMakai2 with its own ids. Only setTable is public, so every array and set
 * is reached through the StageSetDataTable wrappers it holds, index 0 for set1 through index 6 for
 * set7. In each set the second arguments add to 100.
 */
using Stage.Table;

/// <summary>
/// Seven phases: the first six each one regular line-up (tables 0 to 5 in order) at 65 with treasure
/// table7 at 25 and F table8 at 10, then the keeper line-up table6 alone.
/// </summary>
public class StageSetMakai4 {
	/// <summary>
	/// Static initializers run in textual order, so these ids must stay above the arrays.
	/// Reassigning one later leaves the arrays as built.
	/// </summary>
	static int A = 248;
	static int B = 258;
	static int C = 268;
	static int F = 231;
	/// <summary>
	/// KEEPER appears only in table6, as its last element after one each of A, B and C.
	/// </summary>
	static int KEEPER = 287;
	static int TRESURE = -1;

	static int[] table0 = { A, A, A, A };
	static int[] table1 = { A, A, B, B };
	static int[] table2 = { A, B, B, B };
	static int[] table3 = { A, B, A, B, C };
	static int[] table4 = { B, B, B, C, C };
	static int[] table5 = { B, B, C, C, C };
	static int[] table6 = { A, B, C, KEEPER };
	static int[] table7 = { A, B, A, C, TRESURE };
	/// <summary>
	/// table8 is table7 with TRESURE swapped for F.
	/// </summary>
	static int[] table8 = { A, B, A, C, F };

	static StageSetData[] set1 = {
		new StageSetData(table0, 65),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set2 = {
		new StageSetData(table1, 65),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set3 = {
		new StageSetData(table2, 65),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set4 = {
		new StageSetData(table3, 65),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set5 = {
		new StageSetData(table4, 65),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set6 = {
		new StageSetData(table5, 65),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set7 = {
		new StageSetData(table6, 100),
	};

	/// <summary>
	/// Entries follow set order, so setTable[6] is the set holding table6 alone; inserting a set
	/// shifts every later index.
	/// </summary>
	public static StageSetDataTable[] setTable = {
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
		new StageSetDataTable(set6),
		new StageSetDataTable(set7),
	};
}
