/*
 * Six sets are published via setTable, and each set's numbers sum to 100. Sets 1 to 3 trade weight
 * between table0 and table1, as 45/30, 40/35 and 35/40, with table2 fixed at 25. Sets 4 and 5 move
 * to arrays heavier in B, and set6 is table4 alone.
 */
using Stage.Table;

public class StageSetSnowMountain2 {
	/// <summary>
	/// These ids must stay above the arrays, since static initializers run top to bottom and later
	/// fields would read 0.
	/// </summary>
	static int A = 241;
	static int B = 191;
	static int F = 54;
	static int KEEPER = 249;
	static int TRESURE = -1;

	static int[] table0 = { A, A, A, A };
	static int[] table1 = { A, A, A, B };
	/// <summary>
	/// table2 is the only array with TRESURE and appears in sets 1 to 5.
	/// </summary>
	static int[] table2 = { A, B, A, B, TRESURE };
	static int[] table3 = { A, B, B, B };
	static int[] table4 = { A, A, A, A, KEEPER };
	static int[] table5 = { B, B, B, A, B };
	/// <summary>
	/// table6, ending in F, is used only in set4, at 5.
	/// </summary>
	static int[] table6 = { A, B, B, F };

	static StageSetData[] set1 = {
		new StageSetData(table0, 45),
		new StageSetData(table1, 30),
		new StageSetData(table2, 25),
	};

	static StageSetData[] set2 = {
		new StageSetData(table0, 40),
		new StageSetData(table1, 35),
		new StageSetData(table2, 25),
	};

	static StageSetData[] set3 = {
		new StageSetData(table0, 35),
		new StageSetData(table1, 40),
		new StageSetData(table2, 25),
	};

	static StageSetData[] set4 = {
		new StageSetData(table2, 40),
		new StageSetData(table3, 55),
		new StageSetData(table6, 5),
	};

	static StageSetData[] set5 = {
		new StageSetData(table2, 20),
		new StageSetData(table3, 40),
		new StageSetData(table5, 40),
	};

	static StageSetData[] set6 = {
		new StageSetData(table4, 100),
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
