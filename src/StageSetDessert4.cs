/*
 * Lays out eight setTable entries, set1 to set8 in that order, from ten sequences; set4 and set6
 * each add a second sequence ending in F beside the main one.
 */
using UnityEngine;
public class StageSetDessert4
{
	private static int A = 93;
	private static int B = 43;
	private static int C = 153;
	private static int F = 214; //アスレチック
	/// <summary>
	/// KEEPER appears only at the end of table7, which set8 places at setTable index 7, the last
	/// position.
	/// </summary>
	private static int KEEPER = 49; //キーパーステージ
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,};
	private static int[] table1 = {A,A,A,A,};
	private static int[] table2 = {A,A,B,TRESURE,};
	private static int[] table3 = {A,C,A,B,};
	private static int[] table4 = {B,B,B,};
	private static int[] table5 = {A,B,A,B,};
	private static int[] table6 = {B,B,C,TRESURE,};
	private static int[] table7 = {B,B,B,B,KEEPER,};
	/// <summary>
	/// table8 and table9 hold the same values but are separate arrays, each referenced by one set.
	/// </summary>
	private static int[] table8 = {A,A,A,F,};
	private static int[] table9 = {A,A,A,F,};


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
	/// As in each other set, the numbers add up to 100: 90 for table3 plus 10 for table8.
	/// </summary>
	private static StageSetData[] set4 =
	{
		new StageSetData(table3,90),
		new StageSetData(table8,10),
    };
	private static StageSetData[] set5 =
	{
		new StageSetData(table4,100),
	};
	private static StageSetData[] set6 =
	{
		new StageSetData(table5,90),
		new StageSetData(table9,10),
    };
	private static StageSetData[] set7 =
	{
		new StageSetData(table6,100),
	};
	private static StageSetData[] set8 =
	{
		new StageSetData(table7,100),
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
	};

}
