/*
 * Enemy groups for stage 3, which costs 4 stamina. There are four single-group areas at
 * probability 100 that mix A and B, with B's share rising from one of three members to all three.
 */
using UnityEngine;

// Параметры великого кольца.(1-5)
public class StageSet3 {

	private static int A = 2;				// Неиссякаемая жижица
	private static int B = 32;				// Слизь хвоста
	
	private static int[] table0 = {A, A, B};
	private static int[] table1 = {A, B, B};
	private static int[] table2 = {B, B, B};
	/// <summary>
	/// With four members, ConvEnemySetTable can add one more before it reaches its cap of 5.
	/// </summary>
	private static int[] table3 = {A, B, A, B};

private static StageSetData[] set1 = {
new StageSetData(table0, 100)
};
private static StageSetData[] set2 = {
new StageSetData(table1, 100)
};
private static StageSetData[] set3 = {
new StageSetData(table2, 100)
};
private static StageSetData[] set4 = {
new StageSetData(table3, 100)
};

public static StageSetDataTable[] setTable = {
new StageSetDataTable( set1 ),
new StageSetDataTable( set2 ),
new StageSetDataTable( set3 ),
new StageSetDataTable( set4 )
};

}  // end of class
