/*
 * Six sets for setTable, each summing to 100. Sets 1 to 3 mix table0 to table2 with table6 at 25
 * and table8 at 10. Sets 4 to 6 mix table3 to table5 with table7 at 25 and table9 at 10, so the
 * TRESURE and F arrays switch together at set4.
 */
using Stage.Table;

public class StageSetSnowMountain3 {
	/// <summary>
	/// Static initializers run in textual order, so these ids must precede the arrays that copy
	/// their values.
	/// </summary>
	static int A = 242;
	static int B = 192;
	static int C = 252;
	static int F = 224;
	static int TRESURE = -1;

	static int[] table0 = { A, A, A, A };
	static int[] table1 = { A, A, A, B };
	static int[] table2 = { A, B, A, C };
	static int[] table3 = { B, C, B, C };
	static int[] table4 = { B, B, B, B, B };
	static int[] table5 = { B, B, C, C, C };
	static int[] table6 = { A, B, A, C, TRESURE };
	/// <summary>
	/// table6 and table7 both end in TRESURE; table7 has no A, matching the B and C arrays used
	/// beside it.
	/// </summary>
	static int[] table7 = { B, B, C, C, TRESURE };
	static int[] table8 = { A, A, A, A, F };
	static int[] table9 = { B, B, B, B, F };

	static StageSetData[] set1 = {
		new StageSetData(table0, 30),
		new StageSetData(table1, 20),
		new StageSetData(table2, 15),
		new StageSetData(table6, 25),
		new StageSetData(table8, 10),
	};

	/// <summary>
	/// The regular weights here are 20, 25 and 20, which with 25 and 10 still total 100.
	/// </summary>
	static StageSetData[] set2 = {
		new StageSetData(table0, 20),
		new StageSetData(table1, 25),
		new StageSetData(table2, 20),
		new StageSetData(table6, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set3 = {
		new StageSetData(table0, 15),
		new StageSetData(table1, 20),
		new StageSetData(table2, 30),
		new StageSetData(table6, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set4 = {
		new StageSetData(table3, 30),
		new StageSetData(table4, 20),
		new StageSetData(table5, 15),
		new StageSetData(table7, 25),
		new StageSetData(table9, 10),
	};

	static StageSetData[] set5 = {
		new StageSetData(table3, 20),
		new StageSetData(table4, 25),
		new StageSetData(table5, 20),
		new StageSetData(table7, 25),
		new StageSetData(table9, 10),
	};

	static StageSetData[] set6 = {
		new StageSetData(table3, 15),
		new StageSetData(table4, 20),
		new StageSetData(table5, 30),
		new StageSetData(table7, 25),
		new StageSetData(table9, 10),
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
