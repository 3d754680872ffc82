/*
 * Seven sets are published through setTable, in the order set1 to set7. For n from 1 to 6, set n
 * gives table n-1 65, the TRESURE array table7 25 and the F array table8 10, totalling 100. Set7
 * holds only table6, which ends in KEEPER, at 100.
 */
using Stage.Table;

public class StageSetMakai2 {
	/// <summary>
	/// Static initializers run in textual order, so these ids must stay above the arrays that read
	/// them or those arrays would hold 0.
	/// </summary>
	static int A = 155;
	static int B = 165;
	static int C = 170;
	static int F = 230;
	static int KEEPER = 277;
	static int TRESURE = -1;

	static int[] table0 = { A, A, A, A };
	static int[] table1 = { A, A, B, B };
	static int[] table2 = { A, B, B, B };
	static int[] table3 = { A, B, A, B, C };
	static int[] table4 = { B, B, B, C, C };
	static int[] table5 = { B, B, C, C, C };
	static int[] table6 = { A, B, C, KEEPER };
	/// <summary>
	/// table7 and table8 share A, B, A, C and differ only in their last element, TRESURE against F.
	/// </summary>
	static int[] table7 = { A, B, A, C, TRESURE };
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

	/// <summary>
	/// KEEPER appears only in table6, and this set lists nothing else.
	/// </summary>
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
		new StageSetDataTable(set7),
	};
}
