/*
 * Enemy groups for stage 4, which GetSetDataTable serves with a stamina cost of 7. There are seven
 * areas, each with one group at probability 100. C enters from the third area, and the last area
 * ends with KEEPER. TRESURE puts the value -1 into a group's list.
 */
using UnityEngine;

// Параметры великого кольца.(1-5)
public class StageSet4 {
	private static int A = 3;			// Каннибал горух
	private static int B = 33;			// Пурпурный Яд
	private static int C = 120;			// Старый дух
	private static int KEEPER = 39;		// Главные враги воинов
	private static int TRESURE = -1;	// Сокровище
	
	private static int[] table0 = {A, A, A};
	private static int[] table1 = {A, A, B};
	private static int[] table2 = {A, B, C};
	/// <summary>
	/// Five entries already, so ConvEnemySetTable will not grow this group; shrinking may drop any
	/// entry, the -1 included.
	/// </summary>
	private static int[] table3 = {A, A, B, B, TRESURE};
	private static int[] table4 = {B, B, C};
	private static int[] table5 = {B, C, B, C};
	/// <summary>
	/// 39 is under 1000, so the boss check in ConvEnemySetTable does not lock this group.
	/// </summary>
	private static int[] table6 = {B, B, KEEPER};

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
private static StageSetData[] set5 = {
new StageSetData(table4, 100)
};
private static StageSetData[] set6 = {
new StageSetData(table5, 100)
};
private static StageSetData[] set7 = {
new StageSetData(table6, 100)
};

public static StageSetDataTable[] setTable = {
new StageSetDataTable( set1 ),
new StageSetDataTable( set2 ),
new StageSetDataTable( set3 ),
new StageSetDataTable( set4 ),
new StageSetDataTable( set5 ),
new StageSetDataTable( set6 ),
new StageSetDataTable( set7 )
};

}  // end of class
