/*
 * Builds five setTable entries from six sequences; only set4 has two, and set5 at setTable[4]
 * holds just BOSS.
 */
using UnityEngine;
public class StageSetSea5
{
	private static int A = 126;
	private static int B = 64;
	private static int C = 14;
	private static int F = 212;//アスレチック
	private static int BOSS = 1020;//ボスステージ
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,A};
	private static int[] table1 = {A,B,B,A};
	private static int[] table2 = {A,B,A,C};
	private static int[] table3 = {B,B,C,C,TRESURE};
	private static int[] table4 = {BOSS};
	private static int[] table5 = {B,B,C,C,F};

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
	/// <summary>
	/// table3 and table5 share B, B, C, C, end in TRESURE or F, and split 100 as 90 and 10.
	/// </summary>
	private static StageSetData[] set4 =
	{
		new StageSetData(table3,90),
		new StageSetData(table5,10)
	};
	private static StageSetData[] set5 =
	{
		new StageSetData(table4,100),
	};
	/// <summary>
	/// Entries follow set order, with set1 at index 0.
	/// </summary>
	public static StageSetDataTable[] setTable =
	{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
	};
}
