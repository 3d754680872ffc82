/*
 * Holds stage data as static tables only: int arrays built from the named ids, grouped into six
 * sets and reached from outside solely through the public setTable. setTable index 0 wraps set1
 * and index 5 wraps set6. In every set the second StageSetData argument adds up to 100.
 */
using Stage.Table;

public class StageSetLava1 {
	/// <summary>
	/// C# runs static initializers in textual order, so these ids must stay above the tables. Moved
	/// below them, the arrays would be filled with 0. Reassigning A later leaves the arrays
	/// unchanged, since each array holds the value copied at startup.
	/// </summary>
	static int A = 270;
	static int B = 20;
	static int F = 226;
	/// <summary>
	/// TRESURE is the only negative value here and appears only as the last element of table4.
	/// </summary>
	static int TRESURE = -1;

	static int[] table0 = { A, A, A, A };
	static int[] table1 = { B, B, B, B };
	static int[] table2 = { A, B, A, B };
	static int[] table3 = { A, B, B, B };
	static int[] table4 = { A, A, A, A, TRESURE };
	static int[] table5 = { A, A, A, A, F };

	/// <summary>
	/// table1 and table3 carry 0 here, so this set's total of 100 comes from 65 + 25 + 10.
	/// </summary>
	static StageSetData[] set1 = {
		new StageSetData(table0, 65),
		new StageSetData(table1, 0),
		new StageSetData(table2, 0),
		new StageSetData(table3, 0),
		new StageSetData(table4, 25),
		new StageSetData(table5, 10),
	};

	static StageSetData[] set2 = {
		new StageSetData(table0, 40),
		new StageSetData(table1, 0),
		new StageSetData(table2, 25),
		new StageSetData(table3, 0),
		new StageSetData(table4, 25),
		new StageSetData(table5, 10),
	};

	static StageSetData[] set3 = {
		new StageSetData(table0, 25),
		new StageSetData(table1, 0),
		new StageSetData(table2, 20),
		new StageSetData(table3, 20),
		new StageSetData(table4, 25),
		new StageSetData(table5, 10),
	};

	static StageSetData[] set4 = {
		new StageSetData(table0, 5),
		new StageSetData(table1, 10),
		new StageSetData(table2, 25),
		new StageSetData(table3, 25),
		new StageSetData(table4, 25),
		new StageSetData(table5, 10),
	};

	static StageSetData[] set5 = {
		new StageSetData(table0, 5),
		new StageSetData(table1, 10),
		new StageSetData(table2, 30),
		new StageSetData(table3, 20),
		new StageSetData(table4, 25),
		new StageSetData(table5, 10),
	};

	static StageSetData[] set6 = {
		new StageSetData(table0, 0),
		new StageSetData(table1, 0),
		new StageSetData(table2, 30),
		new StageSetData(table3, 35),
		new StageSetData(table4, 25),
		new StageSetData(table5, 10),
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
