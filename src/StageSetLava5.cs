/*
 * Seven sets of int arrays, published only through setTable. Each of the first six gives three
 * regular arrays 30, 20 and 15 in some order. Each also gives table7, ending in TRESURE, 25 and
 * table8, ending in F, 10, for a total of 100. Set7 holds only table6 at 100.
 */
using Stage.Table;

public class StageSetLava5 {
	/// <summary>
	/// Static fields initialize in textual order, so the ids must stay above the arrays or the
	/// arrays would hold 0.
	/// </summary>
	static int A = 274;
	static int B = 24;
	static int C = 84;
	/// <summary>
	/// D holds the same value as C, 84, so arrays listing C and D repeat that id.
	/// </summary>
	static int D = 84;
	static int E = 114;
	static int F = 229;
	/// <summary>
	/// BOSS is larger than every other value here and appears only as table6's single element.
	/// </summary>
	static int BOSS = 1050;
	static int TRESURE = -1;

	static int[] table0 = { A, A, B, B };
	static int[] table1 = { A, B, A, C };
	static int[] table2 = { B, B, B, C };
	static int[] table3 = { B, C, B, C, D };
	static int[] table4 = { D, D, D, E };
	static int[] table5 = { E, E, E, A };
	static int[] table6 = { BOSS };
	/// <summary>
	/// table7 and table8 share A, B, C, D and differ only in their last element, TRESURE against F.
	/// </summary>
	static int[] table7 = { A, B, C, D, TRESURE };
	static int[] table8 = { A, B, C, D, F };

	static StageSetData[] set1 = {
		new StageSetData(table0, 30),
		new StageSetData(table1, 20),
		new StageSetData(table2, 15),
		new StageSetData(table7, 25),
		new StageSetData(table8, 10),
	};

	static StageSetData[] set2 = {
		new StageSetData(table0, 20),
		new StageSetData(table1, 30),
		new StageSetData(table2, 15),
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
		new StageSetData(table3, 20),
		new StageSetData(table4, 30),
		new StageSetData(table5, 15),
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

	/// <summary>
	/// set7 is the only set without table7 and table8; its 100 goes entirely to the BOSS array.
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
		new StageSetDataTable(set7)
	};
}
