/*
 * Fills seven setTable entries from nine sequences; set3 and set5 each hold two, and the last
 * entry, set7, holds the sequence closed by KEEPER.
 */
using UnityEngine;
public class StageSetSea4
{
	private static int A = 125;
	private static int B = 63;
	private static int C = 13;
	/// <summary>
	/// This is the same value as F in StageSetSea2, but each class keeps its own static field, so
	/// changing one leaves the other alone.
	/// </summary>
	private static int F = 210;
	private static int KEEPER = 69;//キーパーステージ
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,};
	private static int[] table1 = {A,A,B,};
	private static int[] table2 = {B,A,B};
	private static int[] table3 = {A,A,A,TRESURE,};
	private static int[] table4 = {B,B,B,B};
	private static int[] table6 = {B,B,C,};
	private static int[] table7 = {B,C,C,TRESURE};
	private static int[] table8 = {B,B,B,KEEPER};
	private static int[] table9 ={B,B,C,F};

private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,100)
	};
	/// <summary>
	/// table3 gets 75 and table2 gets 25, and table3 ends with TRESURE.
	/// </summary>
	private static StageSetData[] set3 =
	{
		new StageSetData(table2,25),
		new StageSetData(table3,75),
	};
	private static StageSetData[] set4 =
	{
		new StageSetData(table4,100)
	};
	/// <summary>
	/// 88 goes to table6 and 12 to table9; both start B, B, C, and table9 adds F.
	/// </summary>
	private static StageSetData[] set5 =
	{
		new StageSetData(table6,88),
		new StageSetData(table9,12),
	};

	private static StageSetData[] set6 =
	{
		new StageSetData(table7,100)
	};
	private static StageSetData[] set7 =
	{
		new StageSetData(table8,100)
	};
	public static StageSetDataTable[] setTable =
	{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
		new StageSetDataTable(set6),
		new StageSetDataTable(set7),
	};

}
