/*
 * Supplies seven sets of int arrays through the public setTable, each summing to 100. In sets 1 to
 * 3, table0, table1 and table2 in turn take 30, with the other two taking 20 and 15. Sets 4 to 6
 * follow the same pattern over table3 to table5. All six also carry table7 at 25 and table8 at 10,
 * and set7 holds table6 alone at 100.
 */
using Stage.Table;

public class StageSetLava3 {
	/// <summary>
	/// Static initializers run top to bottom, so these ids must precede the arrays or the arrays
	/// would hold 0.
	/// </summary>
	static int A = 272;
	static int B = 22;
	static int C = 82;
	/// <summary>
	/// D holds the same value as C, 82, so table5 ends in two equal ids and table6 is five copies
	/// of that id.
	/// </summary>
	static int D = 82;
	static int F = 227;
	static int TRESURE = -1;

	static int[] table0 = { A, A, A, A };
	static int[] table1 = { A, B, A, B };
	static int[] table2 = { A, B, B, B };
	static int[] table3 = { A, B, A, B, C };
	static int[] table4 = { B, B, A, C };
	static int[] table5 = { B, B, C, D };
	static int[] table6 = { C, C, C, C, D };
	/// <summary>
	/// table7 is the only array with TRESURE and sits in every set but set7.
	/// </summary>
	static int[] table7 = { A, B, C, D, TRESURE };
	static int[] table8 = { A, B, A, C, F };

	static StageSetData[] set1 = {
		new StageSetData(table0, 30),
		new StageSetData(table1, 20),
		new StageSetData(table2, 15),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set2 = {
		new StageSetData(table0, 15),
		new StageSetData(table1, 30),
		new StageSetData(table2, 20),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set3 = {
		new StageSetData(table0, 15),
		new StageSetData(table1, 20),
		new StageSetData(table2, 30),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set4 = {
		new StageSetData(table3, 30),
		new StageSetData(table4, 20),
		new StageSetData(table5, 15),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set5 = {
		new StageSetData(table3, 15),
		new StageSetData(table4, 30),
		new StageSetData(table5, 20),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set6 = {
		new StageSetData(table3, 15),
		new StageSetData(table4, 20),
		new StageSetData(table5, 30),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set7 = {
		new StageSetData(table6, 100),
	};

	public static StageSetDataTable[] setTable = {
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
		new StageSetDataTable(set6),
		new StageSetDataTable(set7)
	};
}
