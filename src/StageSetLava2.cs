/*
 * Defines eight sets of int arrays, published only through setTable, and the numbers in each set
 * add to 100. Sets 1 to 3 draw on A and B arrays plus table8, and sets 5 to 7 on B and C arrays
 * plus table9. Sets 4 and 8 each hold a single array at 100, and table10 appears only in set3 and
 * set5, at 3 each.
 */
using Stage.Table;

public class StageSetLava2 {
	static int A = 271;
	static int B = 21;
	static int C = 81;
	static int F = 55;
	/// <summary>
	/// KEEPER appears only in table7, which is set8's sole entry.
	/// </summary>
	static int KEEPER = 278;
	static int TRESURE = -1;

	static int[] table0 = { A, A, A, A };
	static int[] table1 = { B, A, A, B };
	/// <summary>
	/// table2 is the only three-element array in this class; the rest hold four or five.
	/// </summary>
	static int[] table2 = { B, B, B };
	static int[] table3 = { A, B, B, C, TRESURE };
	static int[] table4 = { B, B, B, B };
	static int[] table5 = { B, C, B, C };
	static int[] table6 = { C, C, C, C };
	static int[] table7 = { A, A, A, A, KEEPER };
	static int[] table8 = { B, A, A, B, TRESURE };
	static int[] table9 = { B, C, B, C, TRESURE };
	static int[] table10 = { B, B, B, F };

	static StageSetData[] set1 = {
		new StageSetData(table0, 60),
		new StageSetData(table1, 20),
		new StageSetData(table2, 10),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set2 = {
		new StageSetData(table0, 30),
		new StageSetData(table1, 30),
		new StageSetData(table2, 30),
		new StageSetData(table8, 10),
	};

	/// <summary>
	/// set3 splits its 100 as 15 + 40 + 32 + 10 + 3, so adding table10's 3 is matched by the 32.
	/// </summary>
	static StageSetData[] set3 = {
		new StageSetData(table0, 15),
		new StageSetData(table1, 40),
		new StageSetData(table2, 32),
		new StageSetData(table8, 10),
		new StageSetData(table10, 3),
	};

	static StageSetData[] set4 = {
		new StageSetData(table3, 100),
	};

	static StageSetData[] set5 = {
		new StageSetData(table4, 60),
		new StageSetData(table5, 20),
		new StageSetData(table6, 7),
		new StageSetData(table9, 10),
		new StageSetData(table10, 3)
	};

	static StageSetData[] set6 = {
		new StageSetData(table4, 30),
		new StageSetData(table5, 30),
		new StageSetData(table6, 30),
		new StageSetData(table9, 10),
	};

	static StageSetData[] set7 = {
		new StageSetData(table4, 15),
		new StageSetData(table5, 40),
		new StageSetData(table6, 35),
		new StageSetData(table9, 10),
	};

	static StageSetData[] set8 = {
		new StageSetData(table7, 100),
	};

	public static StageSetDataTable[] setTable = {
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
		new StageSetDataTable(set6),
		new StageSetDataTable(set7),
		new StageSetDataTable(set8)
	};
}
