/*
 * Seven sets, each giving one regular array 75 beside the shared table7 at 25, exposed in order
 * through setTable. Set n uses table n-1, so set7 takes table6.
 */
using Stage.Table;

public class StageSetMakai3 {
	/// <summary>
	/// A, B and C must precede the arrays, since static initializers run top to bottom and the
	/// arrays would otherwise be filled with 0.
	/// </summary>
	static int A = 188;
	static int B = 198;
	static int C = 208;
	static int TRESURE = -1;

	static int[] table0 = { A, A, A, A };
	static int[] table1 = { A, B, A, B };
	static int[] table2 = { A, B, B, B };
	static int[] table3 = { A, B, A, B, C };
	static int[] table4 = { B, B, B, C, C };
	static int[] table5 = { A, B, C, C, C };
	/// <summary>
	/// table6 is table5 with its leading A replaced by B.
	/// </summary>
	static int[] table6 = { B, B, C, C, C };
	static int[] table7 = { A, B, A, C, TRESURE };

	static StageSetData[] set1 = {
		new StageSetData(table0, 75),
		new StageSetData(table7, 25),
	};

	static StageSetData[] set2 = {
		new StageSetData(table1, 75),
		new StageSetData(table7, 25),
	};

	static StageSetData[] set3 = {
		new StageSetData(table2, 75),
		new StageSetData(table7, 25),
	};

	static StageSetData[] set4 = {
		new StageSetData(table3, 75),
		new StageSetData(table7, 25),
	};

	static StageSetData[] set5 = {
		new StageSetData(table4, 75),
		new StageSetData(table7, 25),
	};

	static StageSetData[] set6 = {
		new StageSetData(table5, 75),
		new StageSetData(table7, 25),
	};

	static StageSetData[] set7 = {
		new StageSetData(table6, 75),
		new StageSetData(table7, 25),
	};

	/// <summary>
	/// Index i of setTable wraps set i+1, so inserting a set shifts every later index.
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
