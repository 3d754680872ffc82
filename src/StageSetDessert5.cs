/*
 * Defines five setTable entries; the last, set5, contains only table4, a one-element sequence
 * holding BOSS, and set2 is the only set with three candidates.
 */
using UnityEngine;
public class StageSetDessert5
{
	private static int A = 94;
	private static int B = 44;
	private static int C = 154;
	private static int F = 215; //アスレチック
	private static int BOSS = 1040; //ボスステージ
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,};
	private static int[] table1 = {A,A,A,A,};
	private static int[] table2 = {A,A,A,C,};
	private static int[] table3 = {B,B,C,};
	private static int[] table4 = {BOSS,};
	private static int[] table5 = {A,A,A,A,F,};
	private static int[] table6 = {A,A,A,A,TRESURE,};

private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	/// <summary>
	/// 65 for table1, 10 for table5, which ends with F, and 25 for table6, which ends with TRESURE,
	/// sum to 100.
	/// </summary>
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,65),
		new StageSetData(table5,10),
		new StageSetData(table6,25),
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
	/// <summary>
	/// Entry order fixes the index: set1 sits at 0, so the BOSS set is setTable[4].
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
