/*
 * Eleven sets built from fifteen int arrays are published through setTable. In sets 1 to 10, two
 * regular arrays take 30 and 35, with the pair and the order changing from set to set. Each of
 * these sets also has a TRESURE array at 25 and an F array at 10, for 100 per set. Sets 1 to 5 use
 * table11 and table13 for those last two, sets 6 to 10 switch to table12 and table14, and set11 is
 * table10 alone at 100.
 */
using Stage.Table;

public class StageSetLava4 {
	/// <summary>
	/// As with every static field here, order matters: these ids must stay above the arrays that
	/// read them.
	/// </summary>
	static int A = 273;
	static int B = 23;
	static int C = 83;
	/// <summary>
	/// D equals C at 83, so table6 holds 83 twice and table9 is 83 four times followed by E.
	/// </summary>
	static int D = 83;
	static int E = 113;
	static int F = 228;
	static int KEEPER = 279;
	static int TRESURE = -1;

	/// <summary>
	/// table0 to table2 differ only in length: three, four and five copies of A.
	/// </summary>
	static int[] table0 = { A, A, A };
	static int[] table1 = { A, A, A, A };
	static int[] table2 = { A, A, A, A, A };
	static int[] table3 = { A, B, A, A, B };
	static int[] table4 = { A, B, A, C };
	static int[] table5 = { B, B, B, C };
	static int[] table6 = { A, B, C, D };
	static int[] table7 = { C, B, C, D };
	static int[] table8 = { A, B, C, D, E };
	static int[] table9 = { C, D, C, D, E };
	/// <summary>
	/// KEEPER appears only here, after B, C, D and E, and this array is set11's sole entry.
	/// </summary>
	static int[] table10 = { B, C, D, E, KEEPER };
	/// <summary>
	/// table11 is table4 with TRESURE appended, and table12 is table8 without its leading A plus
	/// TRESURE.
	/// </summary>
	static int[] table11 = { A, B, A, C, TRESURE };
	static int[] table12 = { B, C, D, E, TRESURE };
	/// <summary>
	/// table13 is table4 with its final C replaced by F, and table14 is table12 with TRESURE
	/// replaced by F.
	/// </summary>
	static int[] table13 = { A, B, A, F };
	static int[] table14 = { B, C, D, F };

	static StageSetData[] set1 = {
		new StageSetData(table0, 30),
		new StageSetData(table1, 35),
		new StageSetData(table11, 25),
		new StageSetData(table13, 10),
	};

	static StageSetData[] set2 = {
		new StageSetData(table0, 35),
		new StageSetData(table1, 30),
		new StageSetData(table11, 25),
		new StageSetData(table13, 10),
	};

	static StageSetData[] set3 = {
		new StageSetData(table2, 30),
		new StageSetData(table3, 35),
		new StageSetData(table11, 25),
		new StageSetData(table13, 10),
	};

	static StageSetData[] set4 = {
		new StageSetData(table2, 35),
		new StageSetData(table3, 30),
		new StageSetData(table11, 25),
		new StageSetData(table13, 10),
	};

	static StageSetData[] set5 = {
		new StageSetData(table4, 30),
		new StageSetData(table5, 35),
		new StageSetData(table11, 25),
		new StageSetData(table13, 10),
	};

	/// <summary>
	/// set6 keeps table4 and table5 from set5 but is the first set to use table12 and table14.
	/// </summary>
	static StageSetData[] set6 = {
		new StageSetData(table4, 35),
		new StageSetData(table5, 30),
		new StageSetData(table12, 25),
		new StageSetData(table14, 10),
	};

	static StageSetData[] set7 = {
		new StageSetData(table6, 30),
		new StageSetData(table7, 35),
		new StageSetData(table12, 25),
		new StageSetData(table14, 10),
	};

	static StageSetData[] set8 = {
		new StageSetData(table6, 35),
		new StageSetData(table7, 30),
		new StageSetData(table12, 25),
		new StageSetData(table14, 10),
	};

	static StageSetData[] set9 = {
		new StageSetData(table8, 30),
		new StageSetData(table9, 35),
		new StageSetData(table12, 25),
		new StageSetData(table14, 10),
	};

	static StageSetData[] set10 = {
		new StageSetData(table8, 35),
		new StageSetData(table9, 30),
		new StageSetData(table12, 25),
		new StageSetData(table14, 10),
	};

	static StageSetData[] set11 = {
		new StageSetData(table10, 100),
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
		new StageSetDataTable(set10),
		new StageSetDataTable(set11)
	};
}
