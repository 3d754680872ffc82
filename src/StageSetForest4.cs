/*
 * Fills nine setTable entries, set1 to set9 in order, from eleven sequences; eight sets hold a
 * single sequence and set5 chooses among three.
 */
using UnityEngine;
public class StageSetForest4
{
	private static int A = 103;
	private static int B = 133;
	private static int C = 181;
	private static int F = 217;//アスレチック
	/// <summary>
	/// Used only at the end of table8, so the KEEPER sequence is reached through set9 at
	/// setTable[8], the last index.
	/// </summary>
	private static int KEEPER = 139;//キーパーステージ
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,};
	private static int[] table1 = {A,A,A,A,TRESURE};
	private static int[] table2 = {A,A,B,};
	private static int[] table3 = {A,A,A,B,};
	private static int[] table4 = {A,A,B,C,};
	private static int[] table5 = {B,B,B,};
	private static int[] table6 = {B,A,C,};
	/// <summary>
	/// table7 has the same values as table0 but is its own array, used by set8 rather than set1.
	/// </summary>
	private static int[] table7 = {A,A,A,};
	private static int[] table8 = {B,B,B,KEEPER};
	private static int[] table9 ={A,A,B,C,TRESURE};
	private static int[] table10 ={A,A,B,C,F,};

private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,100),
	};
	private static StageSetData[] set3 =
	{
		new StageSetData(table2,100),
	};
	private static StageSetData[] set4 =
	{
		new StageSetData(table3,100),
	};
	/// <summary>
	/// 75 for table4, 15 for table9 and 10 for table10 make 100; all three start A, A, B, C and
	/// differ only in what follows.
	/// </summary>
	private static StageSetData[] set5 =
	{
		new StageSetData(table4,75),
		new StageSetData(table9,15),
		new StageSetData(table10,10),
	};
	private static StageSetData[] set6 =
	{
		new StageSetData(table5,100),
	};
	private static StageSetData[] set7 =
	{
		new StageSetData(table6,100),
	};
	private static StageSetData[] set8 =
	{
		new StageSetData(table7,100),
	};
	private static StageSetData[] set9 =
	{
		new StageSetData(table8,100),
	};
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
		new StageSetDataTable(set6),
		new StageSetDataTable(set7),
		new StageSetDataTable(set8),
		new StageSetDataTable(set9),
	};

}
