/*
 * Holds only static data: int values are arranged into sequences, each sequence is paired with a
 * number in a StageSetData, and the per-set arrays are wrapped in StageSetDataTable entries
 * published through setTable.
 */
using UnityEngine;
public class StageSetDessert1
{
	private static int A = 90;
	private static int B = 40;
	private static int F = 51; //アスレチック
	private static int TRESURE = -1;
	/// <summary>
	/// Static fields initialize top to bottom, so A, B, F and TRESURE must stay above the tables;
	/// declared after them, they would still read as 0 here.
	/// </summary>
	private static int[] table0 = {A,A};
	private static int[] table1 = {A,A,A,TRESURE,};
	private static int[] table2 = {A,A,A,B};
	private static int[] table3 = {A,B,A,B,A, };
	private static int[] table4 = {A,B,A,B,F  };


private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,100)
	};
	/// <summary>
	/// set3 pairs table2 with 90 and table4 with 10, a total of 100, which matches the single 100
	/// in each other set.
	/// </summary>
	private static StageSetData[] set3 =
	{
		new StageSetData(table2,90),
		new StageSetData(table4,10)
    };
	private static StageSetData[] set4 =
	{
		new StageSetData(table3,100),
	};
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
	};
}
