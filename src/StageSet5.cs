/*
 * Enemy groups for stage 5, which costs 7 stamina. There are four areas, and the last one holds a
 * lone BOSS.
 */
using UnityEngine;

// Параметры великого кольца.(1-5)
public class StageSet5 {
	private static int A = 4;			// Дракошит
	private static int B = 34;			// Бивень слона
	private static int C = 121;			// вых
	private static int BOSS = 1000;		// Джиарнат
	private static int TRESURE = -1;	// Сокровище
	
	private static int[] table0 = {A, A, A};
	private static int[] table1 = {B, B, B};
	private static int[] table2 = {C, C, C};
	private static int[] table3 = {C, C, C, TRESURE};
	/// <summary>
	/// 1000 meets ConvEnemySetTable's w &gt;= 1000 check, so this group is returned unchanged.
	/// </summary>
	private static int[] table4 = {BOSS};

private static StageSetData[] set1 = {
new StageSetData(table0, 100)
};
private static StageSetData[] set2 = {
new StageSetData(table1, 100)
};
/// <summary>
/// Two groups split the roll: a Random.Range(0, 100) value below 50 takes table2, and 50 to 99
/// takes table3.
/// </summary>
private static StageSetData[] set3 = {
new StageSetData(table2, 50),
new StageSetData(table3, 50)
};
private static StageSetData[] set4 = {
new StageSetData(table4, 100)
};

public static StageSetDataTable[] setTable = {
new StageSetDataTable( set1 ),
new StageSetDataTable( set2 ),
new StageSetDataTable( set3 ),
new StageSetDataTable( set4 )
};

}  // end of class
