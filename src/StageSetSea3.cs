/*
 * Makes five setTable entries from seven sequences; set2 and set3 each pair a main sequence with a
 * rarer one, and set4 and set5 are the only sets using C.
 */
using UnityEngine;
/// <summary>
/// ステージをランダムに生成する為のテーブル。
/// </summary>
public class StageSetSea3
{
	private static int A = 124;
	private static int B = 62;
	private static int C = 12;
	private static int F = 50; //アスレチック
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,};
	private static int[] table1 = {A,A,B,};
	/// <summary>
	/// table2 holds the same values as table0 but is a separate array, used by set3.
	/// </summary>
	private static int[] table2 = {A,A,A,};
	private static int[] table3 = {B,B,B,TRESURE,};
	private static int[] table4 = {C,B,B,};
	private static int[] table5 = {B,C,B,C,TRESURE,};

	private static int[] table6 = {A,A,B,F};

private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	/// <summary>
	/// 90 goes to table1 and 10 to table6, which is table1 followed by F.
	/// </summary>
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,90),
		new StageSetData(table6,10),
	};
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
