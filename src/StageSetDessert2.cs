/*
 * Builds four setTable entries from five sequences, one set per entry; set3 is the only set with
 * two sequences, table2 with 80 and table3 with 20, which add to 100.
 */
using UnityEngine;
public class StageSetDessert2
{
	private static int A = 91;
	private static int B = 41;
	private static int F = 213; //アスレチック
	private static int KEEPER = 99; //キーパーステージ
	private static int TRESURE = -1;
	private static int[] table0 = {A,B,A};
	private static int[] table1 = {B,A,B,TRESURE,};
	private static int[] table2 = {B,A,A,B};
	private static int[] table3 = {B,A,A,B,F};
	/// <summary>
	/// table4 is the only sequence here that ends with KEEPER, and it reaches setTable only through
	/// set4, the last entry at index 3.
	/// </summary>
	private static int[] table4 = {A,A,A,A,KEEPER,};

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
		new StageSetData(table2,80),
		new StageSetData(table3,20)
    };
	private static StageSetData[] set4 =
	{
		new StageSetData(table4,100),
	};
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
	};
}
