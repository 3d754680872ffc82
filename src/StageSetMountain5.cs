/*
 * Builds six setTable entries from seven sequences; only set3 offers two, and set6, the last
 * entry, holds only the one-element BOSS sequence.
 */
using UnityEngine;

public class StageSetMountain5
{
	private static int A = 187;
	private static int B = 74;
	private static int C = 164;
	private static int BOSS = 1080; //ボスステージ
	private static int TRESURE = -1;
	private static int[] table0 = {A,A,A,B};
	private static int[] table1 = {A,A,A,B,C};
	private static int[] table2 = {A,B,B,C};
	private static int[] table3 = {B,C,B,C,};
	/// <summary>
	/// Four C values and then TRESURE; this sequence is used only through set5.
	/// </summary>
	private static int[] table4 = {C,C,C,C,TRESURE};
	private static int[] table5 = {BOSS};
	private static int[] table6 = {A,B,B,C,TRESURE};


private static StageSetData[] set1 =
	{
		new StageSetData(table0,100)
	};
	private static StageSetData[] set2 =
	{
		new StageSetData(table1,100)
	};
	/// <summary>
	/// table6 adds TRESURE to table2's values, and each gets 50 of the 100.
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
	/// <summary>
	/// set6 is placed sixth, so BOSS is reached at setTable[5].
	/// </summary>
	public static StageSetDataTable[] setTable =		{
		new StageSetDataTable(set1),
		new StageSetDataTable(set2),
		new StageSetDataTable(set3),
		new StageSetDataTable(set4),
		new StageSetDataTable(set5),
		new StageSetDataTable(set6),
	};
}
