/*
 * Exposes five setTable entries, and each wraps a set with exactly one sequence at 100, so no set
 * here offers an alternative.
 */
using UnityEngine;
public class StageSetMountain1
{
	private static int A = 183;
	private static int B = 70;
	private static int F = 220;//アスレチック
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,};
	private static int[] table1 = {A,A,B,};
	/// <summary>
	/// TRESURE closes table2 after four A values, and only set3 reads table2.
	/// </summary>
	private static int[] table2 = {A,A,A,A,TRESURE};
	private static int[] table3 = {A,B,A,B,};
	/// <summary>
	/// F appears only at the end of table4, which is reached through set5 at setTable[4].
	/// </summary>
	private static int[] table4 = {B,B,B,F,};


private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,100)
	};
	private static StageSetData[] set3 =
	{
		new StageSetData(table2,100)
	};
	private static StageSetData[] set4 =
	{
		new StageSetData(table3,100)
	};
	private static StageSetData[] set5 =
	{
		new StageSetData(table4,100)
    };
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
	};
}
