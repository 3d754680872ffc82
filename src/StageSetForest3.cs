/*
 * Exposes five setTable entries built from seven sequences over A, B and C; set2 and set5 each
 * pair a main sequence with a less-used alternative.
 */
using UnityEngine;
public class StageSetForest3
{
	private static int A = 102;
	private static int B = 132;
	private static int C = 180;
	private static int F = 52;//アスレチック
	private static int TRESURE = -1;
	private static int[] table0 = {A,B,A,};
	private static int[] table1 = {B,A,B,};
	private static int[] table2 = {A,A,B,B,};
	private static int[] table3 = {A,B,C,TRESURE,};
	private static int[] table4 = {A,B,A,C,};
	private static int[] table5 = {C,C,C,C,TRESURE,};
	private static int[] table6 = {B,A,B,F,};

private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	/// <summary>
	/// 95 plus 5 gives 100; table6 is the only sequence here that uses F.
	/// </summary>
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,95),
		new StageSetData(table6,5),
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
	/// table5 repeats C four times before TRESURE and takes 25 of the 100, against 75 for table4.
	/// </summary>
	private static StageSetData[] set5 =
	{
		new StageSetData(table4,75),
		new StageSetData(table5,25),
    };
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
	};
}
