/*
 * Enemy groups for stage 1, which GetSetDataTable serves with a stamina cost of 4. Each of the
 * three areas holds one group at probability 100, so the roll always picks it.
 */
using UnityEngine;

// Параметры великого кольца.(1-5)
public class StageSet1 {

	/// <summary>
	/// These are plain static fields read in declaration order, so they must stay above the tables
	/// that use them.
	/// </summary>
	private static int A = 0;				// Слайм
	private static int B = 30;				// Одинокий волк
	
	private static int[] table0 = {A, A, A};
	private static int[] table1 = {A, A, A};
	private static int[] table2 = {A, A, B};

private static StageSetData[] set1 = {
new StageSetData(table0, 100)
};
private static StageSetData[] set2 = {
new StageSetData(table1, 100)
};
private static StageSetData[] set3 = {
new StageSetData(table2, 100)
};

public static StageSetDataTable[] setTable = {
new StageSetDataTable( set1 ),
new StageSetDataTable( set2 ),
new StageSetDataTable( set3 )
};

}  // end of class
