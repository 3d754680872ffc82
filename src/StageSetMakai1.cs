/*
 * Six sets, each pairing one regular array at 75 with the shared table6 at 25, so set n uses table
 * n-1. setTable exposes the sets in order and is the only public member.
 */
using Stage.Table;

public class StageSetMakai1 {
	/// <summary>
	/// These ids must precede the arrays, since static initializers run top to bottom and later
	/// fields would still read 0.
	/// </summary>
	static int A = 128;
	static int B = 135;
	static int C = 140;
	/// <summary>
	/// TRESURE, -1, appears only at the end of table6, the array shared by every set.
	/// </summary>
	static int TRESURE = -1;

	static int[] table0 = { A, A, A };
	static int[] table1 = { A, A, A, B };
	static int[] table2 = { A, B, A, B };
	static int[] table3 = { A, B, A, B, C };
	static int[] table4 = { B, B, B, C, C };
	static int[] table5 = { A, B, C, C, C };
	static int[] table6 = { A, B, A, C, TRESURE };

	static StageSetData[] set1 = {
		new StageSetData(table0, 75),
		new StageSetData(table6, 25),
	};

	static StageSetData[] set2 = {
		new StageSetData(table1, 75),
		new StageSetData(table6, 25),
	};

	static StageSetData[] set3 = {
		new StageSetData(table2, 75),
		new StageSetData(table6, 25),
	};

	static StageSetData[] set4 = {
		new StageSetData(table3, 75),
		new StageSetData(table6, 25),
	};

	static StageSetData[] set5 = {
		new StageSetData(table4, 75),
		new StageSetData(table6, 25),
	};

	static StageSetData[] set6 = {
		new StageSetData(table5, 75),
		new StageSetData(table6, 25),
	};

	public static StageSetDataTable[] setTable = {
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
		new StageSetDataTable(set6)
	};
}
