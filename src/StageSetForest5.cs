/*
 * Builds five setTable entries; set1 to set4 draw on sequences of A, B and C, and set5, placed
 * last, contains only the one-element BOSS sequence.
 */
using UnityEngine;

public class StageSetForest5
{
	private static int A = 104;
	private static int B = 134;
	private static int C = 182;
	private static int F = 218;//アスレチック
	private static int BOSS = 1060;//ボスステージ　
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,B,};
	private static int[] table1 = {C,A,B,};
	private static int[] table2 = {B,B,C,TRESURE,};
	private static int[] table3 = {B,A,C,C,};
	private static int[] table4 = {BOSS};
	private static int[] table5 = {B,A,C,C,TRESURE};
	private static int[] table6 = {C,A,B,F,};

private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	/// <summary>
	/// 75 and 25 sum to 100; the 25 goes to table5, one of the two sequences here ending in
	/// TRESURE.
	/// </summary>
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,75),
		new StageSetData(table5,25),
    };
	private static StageSetData[] set3 =
	{
		new StageSetData(table2,100),
	};
	/// <summary>
	/// 80 goes to table3 and 20 to table6, whose last value is F.
	/// </summary>
	private static StageSetData[] set4 =
	{
		new StageSetData(table3,80),
		new StageSetData(table6,20),
	};
	private static StageSetData[] set5 =
	{
		new StageSetData(table4,100),
	};
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
	};
}
