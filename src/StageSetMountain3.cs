/*
 * Builds six setTable entries from eight sequences; set3 is the only set with three candidates,
 * and the rest hold one sequence each at 100.
 */
using UnityEngine;
public class StageSetMountain3
{
	private static int A = 185;
	private static int B = 72;
	private static int C = 162;
	private static int F = 221; //アスレチック
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,};
	private static int[] table1 = {A,A,A,B,};
	private static int[] table2 = {B,B,B,};
	private static int[] table3 = {A,B,A,B,};
	private static int[] table4 = {B,B,C,TRESURE,};
	/// <summary>
	/// C is read only by table4 and table5, so it reaches setTable through set5 and set6.
	/// </summary>
	private static int[] table5 = {B,B,C,C,C};
	private static int[] table7 = {A,B,A,B,TRESURE,};
	private static int[] table8 = {A,B,A,B,F,};


private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,100)
	};
	/// <summary>
	/// 30 for table2, 30 for table7 and 40 for table8 sum to 100; table7 and table8 share the
	/// opening A, B, A, B and differ only in ending with TRESURE or F.
	/// </summary>
	private static StageSetData[] set3 =
	{
		new StageSetData(table2,30),
		new StageSetData(table7,30),
		new StageSetData(table8,40),
	};
	private static StageSetData[] set4 =
	{
		new StageSetData(table3,100)
	};
	private static StageSetData[] set5 =
	{
		new StageSetData(table4,100)
	};
	private static StageSetData[] set6 =
	{
		new StageSetData(table5,100)
    };
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
		new StageSetDataTable(set6),
	};
}
