/*
 * Builds four setTable entries; set1 and set3 split 100 between two sequences, and set4 holds the
 * sequence ending in KEEPER.
 */
using UnityEngine;
public class StageSetSea2
{
	private static int A = 123;
	private static int B = 61;
	/// <summary>
	/// F is read only by table5, as its last value.
	/// </summary>
	private static int F = 210;
	private static int KEEPER = 127;//キーパーステージ
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,B,};
	private static int[] table1 = {A,B,B,};
	private static int[] table2 = {B,B,B,};
	private static int[] table3 = {B,B,B,TRESURE,};
	private static int[] table4 = {A,A,A,A,KEEPER};
	private static int[] table5 = {A,A,B,F};

/// <summary>
/// Although listed before table0 here, table5 still has the smaller share: 12 against 88, making
/// 100.
/// </summary>
private static StageSetData[] set1 =
	{
		new StageSetData(table5,12),
		new StageSetData(table0,88)
	};
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,100)
	};
	private static StageSetData[] set3 =
	{
		new StageSetData(table2,25),
		new StageSetData(table3,75),
	};
	private static StageSetData[] set4 =
	{
		new StageSetData(table4,100)
	};
	public static StageSetDataTable[] setTable =
	{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
	};

}
