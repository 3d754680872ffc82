/*
 * Exposes four setTable entries built from five sequences, and only set4 has two candidates.
 */
using UnityEngine;
/// <summary>
/// ステージをランダムに生成する為のテーブル。
/// </summary>
public class StageSetSea1
{
	private static int A = 122;
	private static int B = 60;
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,};
	private static int[] table1 = {A,A,A,A,};
	private static int[] table2 = {A,A,B,};
	private static int[] table3 = {A,B,B,};
	private static int[] table4 = {A,B,B,TRESURE,};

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
	/// table4 is table3 with TRESURE appended and takes 75 of the 100, leaving 25 for table3.
	/// </summary>
	private static StageSetData[] set4 =
	{
		new StageSetData(table3,25),
		new StageSetData(table4,75),
	};
	/// <summary>
	/// set4 ends up at setTable[3], since entries follow set order starting at index 0.
	/// </summary>
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
	};


}
