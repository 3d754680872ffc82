/*
 * Turns three values plus the -1 TRESURE marker into six sequences and exposes them as five
 * setTable entries in set order, from set1 at index 0 to set5 at index 4.
 */
using UnityEngine;
/// <summary>
/// ステージをランダムに生成する為のテーブル。
/// </summary>
public class StageSetDessert3
{
	private static int A = 92;
	private static int B = 42;
	private static int C = 152;
	/// <summary>
	/// TRESURE is the only negative value in these sequences, and it ends table3 and table5.
	/// </summary>
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,};
	private static int[] table1 = {B,A,C,};
	private static int[] table2 = {A,B,A,C,};
	private static int[] table3 = {B,A,B,TRESURE,};
	private static int[] table4 = {B,A,C,B,};
	private static int[] table5 = {C,A,B,C,TRESURE,};


private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,100)
	};
	/// <summary>
	/// The only set with a choice: table2 is paired with 75 and table3 with 25, making 100.
	/// </summary>
	private static StageSetData[] set3 =
	{
		new StageSetData(table2,75),
		new StageSetData(table3,25)
    };
	private static StageSetData[] set4 =
	{
		new StageSetData(table4,100),
	};
	private static StageSetData[] set5 =
	{
		new StageSetData(table5,100),
	};
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
	};

}
