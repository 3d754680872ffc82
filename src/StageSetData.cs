using UnityEngine;

//--------------------------------------------------------------
/// <summary>
/// Набор врагов для определенной области на уровне.
/// </summary>
//--------------------------------------------------------------
public struct StageSetData {
//--------------------------------------------------------------
/**
 * Таблица номеров врагов.
 * -1 - это сокровище
 * 1000 - это из стука
 */
//--------------------------------------------------------------
public int[] mEnemyNoTable;

/** Вероятность появления данной группы */
public int mProbability;

//--------------------------------------------------------------
/**
 * Конструктор.
 */
//--------------------------------------------------------------
public StageSetData( int[] enemyNoTable, int prob ) {
// Stores the given array as is; ConvEnemySetTable can hand back this same array.
this.mEnemyNoTable = enemyNoTable;
this.mProbability = prob;
}

} // end of struct
//--------------------------------------------------------------
/// <summary>
/// Информация о заданном уровне.
/// </summary>
//--------------------------------------------------------------
public struct StageSetDataTable {
//--------------------------------------------------------------
/**
 * Таблица состава врагов.
 * Уровень()
 * Группа()
 * Группа位置 состава врагов.
 * .
 * .
 */
//--------------------------------------------------------------
public StageSetData[] mSetTable;

/// <summary>
/// Each element of the outer array is one area, and its groups are picked from by weight.
/// </summary>
public StageSetDataTable( StageSetData[] setTable ) {
this.mSetTable = setTable;
}

} // end of struct
