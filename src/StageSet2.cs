/*
 * Enemy groups for stage 2, which costs 4 stamina. There are four areas, each with one group at
 * probability 100. B takes more slots over the first three areas, and the last area adds KEEPER as
 * a fourth member.
 */
using UnityEngine;

// Параметры великого кольца.(1-5)
public class StageSet2 {
	private static int A = 1;			// Летучая мышь
	private static int B = 31;			// Огненный Кивач
	private static int KEEPER = 9;		// Хранитель монет
	
	private static int[] table0 = {A, A, A};
	private static int[] table1 = {A, A, B};
	private static int[] table2 = {A, B, B};
	/// <summary>
	/// KEEPER is below 1000, so ConvEnemySetTable can still grow or shrink this group.
	/// </summary>
	private static int[] table3 = {A, A, A, KEEPER};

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
