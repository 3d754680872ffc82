/*
 * Six sets are published through setTable. Sets 1 to 3 weight table0 to table3 with table6 at 25.
 * Set4 replaces table6 with table4 at 25, so it has no TRESURE array. Set5 is table4 alone and
 * set6 is the single-element BOSS array, each at 100.
 */
using Stage.Table;

public class StageSetSnowMountain5 {
	/// <summary>
	/// Static initializers run in textual order, so these ids must precede the arrays or the arrays
	/// would hold 0.
	/// </summary>
	static int A = 244;
	static int B = 194;
	static int C = 254;
	/// <summary>
	/// BOSS appears only in table5, a one-element array.
	/// </summary>
	static int BOSS = 1030;
	static int TRESURE = -1;

	static int[] table0 = { A, A, A, A, A };
	static int[] table1 = { A, B, A, B };
	static int[] table2 = { B, B, C, C };
	static int[] table3 = { B, C, C, C };
	static int[] table4 = { C, C, C, C, C };
	static int[] table5 = { BOSS };
	static int[] table6 = { A, A, A, A, TRESURE };

	static StageSetData[] set1 = {
		new StageSetData(table0, 30),
		new StageSetData(table1, 20),
		new StageSetData(table2, 15),
		new StageSetData(table3, 10),
		new StageSetData(table6, 25),
	};

	static StageSetData[] set2 = {
		new StageSetData(table0, 25),
		new StageSetData(table1, 30),
		new StageSetData(table2, 10),
		new StageSetData(table3, 10),
		new StageSetData(table6, 25),
	};

	static StageSetData[] set3 = {
		new StageSetData(table0, 15),
		new StageSetData(table1, 10),
		new StageSetData(table2, 30),
		new StageSetData(table3, 20),
		new StageSetData(table6, 25),
	};

	/// <summary>
	/// set4 is the only one of sets 1 to 4 without table6; its 25 goes to table4 instead, keeping
	/// the total at 100.
	/// </summary>
	static StageSetData[] set4 = {
		new StageSetData(table0, 10),
		new StageSetData(table1, 15),
		new StageSetData(table2, 20),
		new StageSetData(table3, 30),
		new StageSetData(table4, 25),
	};

	static StageSetData[] set5 = {
		new StageSetData(table4, 100),
	};

	static StageSetData[] set6 = {
		new StageSetData(table5, 100),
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
