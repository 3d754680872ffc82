/*
 * Lays out six setTable entries from eight sequences; set1 and set3 each split 100 between two
 * sequences, and set6 carries the sequence that holds KEEPER and TRESURE together.
 */
using UnityEngine;
public class StageSetMountain2
{
	private static int A = 184;
	private static int B = 71;
	private static int F = 53; //アスレチック
	private static int KEEPER = 187; //キーパーステージ
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,};
	private static int[] table1 = {A,A,A,B,};
	private static int[] table2 = {B,A,A,B,};
	private static int[] table3 = {A,B,A,B,};
	private static int[] table4 = {B,A,B,A,B,};
	/// <summary>
	/// table5 places KEEPER before TRESURE and is the only sequence here with both.
	/// </summary>
	private static int[] table5 = {A,A,A,KEEPER,TRESURE};
	private static int[] table6 = {B,A,A,B,TRESURE};
	private static int[] table7 = {A,A,A,F,};


/// <summary>
/// 95 goes to table0 and only 5 to table7, which adds F after the same three A values.
/// </summary>
private static StageSetData[] set1 =
	{
		new StageSetData(table0,95),
		new StageSetData(table7,5),
	};
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,100)
	};
	/// <summary>
	/// table6 is table2 followed by TRESURE; the two share the 100 equally.
	/// </summary>
	private static StageSetData[] set3 =
	{
		new StageSetData(table2,50),
		new StageSetData(table6,50),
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
