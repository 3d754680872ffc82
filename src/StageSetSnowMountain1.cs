/*
 * Builds five setTable entries, and most sets mix several sequences: table1 and table2 are shared
 * by set1 and set2, and table3 through table5 recur across set4 and set5.
 */
using UnityEngine;
public class StageSetSnowMountain1
{
	private static int A = 240;
	private static int B = 190;
	private static int F = 223; //アスレチック
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,B,TRESURE,};
	private static int[] table1 = {B,B,B,};
	private static int[] table2 = {A,A,A,A,};
	private static int[] table3 = {A,B,A,B,};
	private static int[] table4 = {B,B,B,B,};
	private static int[] table5 = {A,B,B,B,F,};
	private static int[] table6 = {A,B,A,B,TRESURE,};


private static StageSetData[] set1 =
	{
		new StageSetData(table1,80),
		new StageSetData(table2,20),
	};
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,50),
		new StageSetData(table2,50),
	};
	private static StageSetData[] set3 =
	{
		new StageSetData(table0,100)
	};
	/// <summary>
	/// Four candidates summing to 100 as 10, 50, 30 and 10; table1 is reused here as well.
	/// </summary>
	private static StageSetData[] set4 =
	{
		new StageSetData(table1,10),
		new StageSetData(table3,50),
		new StageSetData(table4,30),
		new StageSetData(table5,10),
	};
	/// <summary>
	/// 30 + 50 + 10 + 10 = 100; table6 appears only in this set.
	/// </summary>
	private static StageSetData[] set5 =
	{
		new StageSetData(table3,30),
		new StageSetData(table4,50),
		new StageSetData(table5,10),
		new StageSetData(table6,10),
	};
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
	};
}
