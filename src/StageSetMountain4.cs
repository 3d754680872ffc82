/*
 * Supplies ten setTable entries, set1 to set10 at indexes 0 to 9, from fourteen sequences over A,
 * B and C; three of the sets mix a main sequence with rarer ones ending in TRESURE or F.
 */
using UnityEngine;
public class StageSetMountain4
{
	private static int A = 186;
	private static int B = 73;
	private static int C = 163;
	private static int F = 222; //アスレチック
	private static int KEEPER = 167; //キーパーステージ
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,};
	private static int[] table1 = {A,B,A,};
	private static int[] table2 = {A,B,B,};
	private static int[] table3 = {A,B,A,B,C,};
	private static int[] table4 = {A,B,A,B,TRESURE,};
	private static int[] table5 = {B,B,B,B};
	private static int[] table6 = {A,B,B,C,};
	private static int[] table7 = {B,B,B,C,};
	private static int[] table8 = {B,C,B,C,TRESURE,};
	/// <summary>
	/// KEEPER closes table9, which only set10 uses, so it sits at setTable[9].
	/// </summary>
	private static int[] table9 = {C,C,C,KEEPER,};
	private static int[] table10 = {A,B,A,TRESURE,};
	private static int[] table11 = {A,B,A,F,};
	private static int[] table12 = {A,B,B,TRESURE,};
	private static int[] table13 = {B,B,B,F,};

private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	/// <summary>
	/// 80 + 10 + 10 = 100; table10 and table11 both start A, B, A like table1 and then add TRESURE
	/// or F.
	/// </summary>
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,80),
		new StageSetData(table10,10),
		new StageSetData(table11,10),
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
	private static StageSetData[] set6 =
	{
		new StageSetData(table5,100)
    };
	/// <summary>
	/// 75 goes to table6 and 25 to table12, which repeats table2's values with TRESURE appended.
	/// </summary>
	private static StageSetData[] set7 =
	{
		new StageSetData(table6,75),
		new StageSetData(table12,25),
    };
	/// <summary>
	/// table13 gets 10 of the 100 and differs from table7 only in its last value, F instead of C.
	/// </summary>
	private static StageSetData[] set8 =
	{
		new StageSetData(table7,90),
		new StageSetData(table13,10),
	};
	private static StageSetData[] set9 =
	{
		new StageSetData(table8,100),
	};
	private static StageSetData[] set10 =
	{
		new StageSetData(table9,100),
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
		new StageSetDataTable(set10),
	};
}
