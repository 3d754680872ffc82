/*
 * Ten sets built from sixteen int arrays are published through setTable. Sets 1 to 9 form three
 * groups of three. Within a group the same three regular arrays take 40/20/10, then 30/20/20, then
 * 20/25/25, with a TRESURE array at 20 and an F array at 10, so each set totals 100. Group one
 * uses table0 to table2 with table10 and table13, group two table3 to table5 with table11 and
 * table14, and group three table6 to table8 with table12 and table15. Set10 is table9 alone.
 */
using Stage.Table;

public class StageSetSnowMountain4 {
	/// <summary>
	/// These ids must stay above the arrays, since static initializers run top to bottom and later
	/// fields would still read 0.
	/// </summary>
	static int A = 243;
	static int B = 193;
	static int C = 253;
	static int F = 225;
	/// <summary>
	/// KEEPER appears only at the end of table9.
	/// </summary>
	static int KEEPER = 199;
	static int TRESURE = -1;

	/// <summary>
	/// table0 is the only three-element array here.
	/// </summary>
	static int[] table0 = { A, B, A };
	static int[] table1 = { B, A, A, A };
	static int[] table2 = { B, A, A, B };
	static int[] table3 = { A, B, A, C };
	static int[] table4 = { A, B, B, C };
	static int[] table5 = { A, A, A, A, A };
	static int[] table6 = { B, C, B, C };
	static int[] table7 = { B, C, C, C };
	static int[] table8 = { C, C, C, C };
	static int[] table9 = { B, B, B, B, KEEPER };
	/// <summary>
	/// Each TRESURE array matches its group's F array except for the last element: table10 and
	/// table13 share A, B, A; table11 and table14 share A, A, A, C; table12 and table15 share B, C,
	/// B, C.
	/// </summary>
	static int[] table10 = { A, B, A, TRESURE };
	static int[] table11 = { A, A, A, C, TRESURE };
	static int[] table12 = { B, C, B, C, TRESURE };
	static int[] table13 = { A, B, A, F };
	static int[] table14 = { A, A, A, C, F };
	static int[] table15 = { B, C, B, C, F };

	static StageSetData[] set1 = {
		new StageSetData(table0, 40),
		new StageSetData(table1, 20),
		new StageSetData(table2, 10),
		new StageSetData(table10, 20),
		new StageSetData(table13, 10),
	};

	static StageSetData[] set2 = {
		new StageSetData(table0, 30),
		new StageSetData(table1, 20),
		new StageSetData(table2, 20),
		new StageSetData(table10, 20),
		new StageSetData(table13, 10),
	};

	static StageSetData[] set3 = {
		new StageSetData(table0, 20),
		new StageSetData(table1, 25),
		new StageSetData(table2, 25),
		new StageSetData(table10, 20),
		new StageSetData(table13, 10),
	};

	static StageSetData[] set4 = {
		new StageSetData(table3, 40),
		new StageSetData(table4, 20),
		new StageSetData(table5, 10),
		new StageSetData(table11, 20),
		new StageSetData(table14, 10),
	};

	static StageSetData[] set5 = {
		new StageSetData(table3, 30),
		new StageSetData(table4, 20),
		new StageSetData(table5, 20),
		new StageSetData(table11, 20),
		new StageSetData(table14, 10),
	};

	static StageSetData[] set6 = {
		new StageSetData(table3, 20),
		new StageSetData(table4, 25),
		new StageSetData(table5, 25),
		new StageSetData(table11, 20),
		new StageSetData(table14, 10),
	};

	static StageSetData[] set7 = {
		new StageSetData(table6, 40),
		new StageSetData(table7, 20),
		new StageSetData(table8, 10),
		new StageSetData(table12, 20),
		new StageSetData(table15, 10),
	};

	static StageSetData[] set8 = {
		new StageSetData(table6, 30),
		new StageSetData(table7, 20),
		new StageSetData(table8, 20),
		new StageSetData(table12, 20),
		new StageSetData(table15, 10),
	};

	static StageSetData[] set9 = {
		new StageSetData(table6, 20),
		new StageSetData(table7, 25),
		new StageSetData(table8, 25),
		new StageSetData(table12, 20),
		new StageSetData(table15, 10),
	};

	/// <summary>
	/// set10 holds table9 alone at 100, the only set without a TRESURE or F array.
	/// </summary>
	static StageSetData[] set10 = {
		new StageSetData(table9, 100),
	};
	
	public static StageSetDataTable[] setTable = {
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
		new StageSetDataTable(set6),
		new StageSetDataTable(set7),
		new StageSetDataTable(set8),
		new StageSetDataTable(set9),
		new StageSetDataTable(set10)
	};
}
