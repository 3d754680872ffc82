/*
 * Arranges five sets into setTable in declaration order; set4 is the only one mixing two
 * sequences, and set5 holds the sequence closed by KEEPER.
 */
using UnityEngine;
public class StageSetForest2
{
	private static int A = 101;
	private static int B = 131;
	private static int F = 216; //アスレチック
	/// <summary>
	/// KEEPER is read only by table4, so changing it affects just set5, found at setTable[4].
	/// </summary>
	private static int KEEPER = 109;
	private static int TRESURE = -1;
	private static int[] table0 = {B,B};
	private static int[] table1 = {A,A,A,TRESURE,};
	private static int[] table2 = {A,B,A,A,};
	private static int[] table3 = {B,A,A,B,};
	private static int[] table4 = {A,B,A,KEEPER,};
	private static int[] table5 = {A,A,A,F,};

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
	/// <summary>
	/// table3 gets 80 and table5, the sequence ending in F, gets 20, for a total of 100.
	/// </summary>
	private static StageSetData[] set4 =
	{
		new StageSetData(table3,80),
		new StageSetData(table5,20)
	};
	private static StageSetData[] set5 =
	{
		new StageSetData(table4,100),
	};
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
	};
}
