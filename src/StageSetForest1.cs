/*
 * Builds four setTable entries from five sequences, with table0 and table1 reused by both set1 and
 * set2 under different numbers.
 */
using UnityEngine;
public class StageSetForest1
{
	private static int A = 100;
	private static int B = 130;
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,B};
	private static int[] table1 = {B,A,B,};
	private static int[] table2 = {A,B,A,B};
	private static int[] table3 = {A,A,B,A,};
	private static int[] table5 = {B,B,B,TRESURE,};

private static StageSetData[] set1 =
	{
		new StageSetData(table0,75),
		new StageSetData(table1,25),
	};
	/// <summary>
	/// Uses the same two arrays as set1, but splits them 50 and 50 instead of 75 and 25.
	/// </summary>
	private static StageSetData[] set2 =
	{
		new StageSetData(table0,50),
		new StageSetData(table1,50),
	};
	private static StageSetData[] set3 =
	{
		new StageSetData(table5,100),

	};
	private static StageSetData[] set4 =
	{
		new StageSetData(table2,60),
		new StageSetData(table3,40)
    };
	/// <summary>
	/// setTable[0] wraps set1, so each index is one less than the set's number.
	/// </summary>
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
	};
}
