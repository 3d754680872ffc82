using UnityEngine;

//--------------------------------------------------------------
/// <summary>
/// Управляет шансами появления монстров на конкретной уровне.
/// </summary>
//--------------------------------------------------------------
public class StageSetManage {
//--------------------------------------------------------------
/// <summary>
/// Преобразует таблицу врагов в группе. 
/// Хвост может быть большим на 1 или маленьким на 1.
/// </summary>
/// <returns>Возвращает новую таблицу. Если происходит ошибка то возвращает null.</returns>
/// <param name="enemySetTable">Оригинальная таблица.</param>
/// <param name="encountUpDown">Вероятность увеличения/уменьшения хвоста.</param>
//--------------------------------------------------------------
public static int[] ConvEnemySetTable( int[] enemySetTable, int encountUpDown ) {
if ( enemySetTable == null ) {
return null;
}

// Group grows or shrinks by at most one member per call, held between one and five.
var length = enemySetTable.Length;
	
// BOSS не трогаем.
foreach ( var w in enemySetTable ) {
// Any entry of 1000 or more marks a boss group, and the whole table is returned untouched.
if ( w >= 1000 ) {
return enemySetTable;
}
}

// Уменьшем.
if ( encountUpDown < 0 ) {
// A one-member group is never emptied.
if ( length <= 1 ) {
// Невозможно уменьшить.
return enemySetTable;
}
// 1 штука убирается.
var p = Random.Range(0, length);
// On shrink a new array is built and the input stays unchanged; drops one random slot and keeps
// the order of the rest.
var newTable = new int[length -1];
var n = 0;
for ( var i = 0; i < length; i++ ) {
if ( p != i ) {
newTable[n++] = enemySetTable[i];
	}
}
return newTable;
}
// Увеличим.
else if ( encountUpDown > 0 ) {
// A group already at five members is not grown further.
if ( length >= 5 ) {
// Больше расти не может.
return enemySetTable;
}
// 1 член хвоста, добавляется рандомно.
var dispNo = Random.Range(0, length);
// The added member copies a random existing one and is appended last, so {A, A, B} may become {A,
// A, B, B}.
var newTable = new int[length +1];
for ( var i = 0; i < length; i++ ) {
newTable[i] = enemySetTable[i];
}
// Последний.
newTable[newTable.Length -1] = enemySetTable[dispNo];
// Only a changed size returns a new array; every other path returns the caller's own array.
return newTable;
}

// Не трогаем.
return enemySetTable;
}

//--------------------------------------------------------------
/// <summary>
/// Получить количество настроеннных групп.
/// </summary>
/// <param name="stageNo">Номер уровня.</param>
/// <returns>Количество настроеннных групп.</returns>
//--------------------------------------------------------------
public static int GetStageLength( int stageNo ) {
StageSetDataTable[] table = null;
var stamina = 0;
if ( !GetSetDataTable( stageNo, ref table, ref stamina ) ) {
// Unknown stage numbers report zero groups.
return 0;
}
return table.Length;
}
//--------------------------------------------------------------
/// <summary>
/// Получить таблицу врагов для конкретной группы и уровня.
/// </summary>
/// <param name="stageNo">Номер уровня.</param>
/// <param name="index">Индекс группы.</param>
/// <param name="data">Набор врагов.</param>
/// <param name="stamina">Расход выносливости.</param>
/// <returns>Возвращает true если успешно.</returns>
//--------------------------------------------------------------
public static bool GetStageSetData( int stageNo, int index, ref StageSetData data, ref int stamina ) {
// Есть ли на таком уровне на эта область.
var length = GetStageLength( stageNo );
// A negative index is not rejected here and would fail on the array access below.
if ( length <= 0 || index >= length ) {
return false;
}

// На уровне , в заданной области.
StageSetDataTable[] table = null;
var stamina2 = 0;
if ( !GetSetDataTable( stageNo, ref table, ref stamina2 ) ) {
return false;
}
var area = table[index];

// Определяем какая таблица врагов будет в этой зоне.
var rnd = Random.Range( 0, 100 );
// Weighted pick over cumulative probabilities: with weights 50 and 50, a roll of 0 to 49 picks the
// first and 50 to 99 the second.
var offset = 0;
foreach ( var n in area.mSetTable ) {
offset += n.mProbability;
// If the weights sum below 100, a high roll matches nothing and the call returns false.
if ( offset > rnd ) {
data = n;
// The stamina cost is written only on success; on failure data and stamina keep their old values.
stamina = stamina2;
return true;
}
}
return false;
}
//--------------------------------------------------------------
/// <summary>
/// Получить таблицу уровня.
/// </summary>
/// <param name="stageNo">Номер уровня.</param>
/// <param name="table">Ссылка на таблицу.</param>
/// <returns>Возвращает true если успешно.</returns>
//--------------------------------------------------------------
private static bool GetSetDataTable( int stageNo, ref StageSetDataTable[] table, ref int stamina ) {
// Stage numbers start at 1, and each one fixes both its group table and its stamina cost.
switch ( stageNo ) {
case 1:
table = StageSet1.setTable;
stamina = 4;
return true;
case 2:
table = StageSet2.setTable;
stamina = 4;
return true;
case 3:
table = StageSet3.setTable;
stamina = 4;
return true;
case 4:
table = StageSet4.setTable;
stamina = 7;
return true;
case 5:
table = StageSet5.setTable;
stamina = 7;
return true;
case 6:
table = StageSetSea1.setTable;
stamina = 8;
return true;
case 7:
table = StageSetSea2.setTable;
stamina = 8;
return true;
case 8:
table = StageSetSea3.setTable;
stamina = 8;
return true;
case 9:
table = StageSetSea4.setTable;
stamina = 12;
return true;
case 10:
table = StageSetSea5.setTable;
stamina = 12;
return true;
case 11:
table = StageSetDessert1.setTable;
stamina = 15;
return true;
case 12:
table = StageSetDessert2.setTable;
stamina = 15;
return true;
case 13:
table = StageSetDessert3.setTable;
stamina = 15;
return true;
case 14:
table = StageSetDessert4.setTable;
stamina = 20;
return true;
case 15:
table = StageSetDessert5.setTable;
stamina = 20;
return true;
case 16:
table = StageSetForest1.setTable;
stamina = 20;
return true;
case 17:
table = StageSetForest2.setTable;
stamina = 20;
return true;
case 18:
table = StageSetForest3.setTable;
stamina = 20;
return true;
case 19:
table = StageSetForest4.setTable;
stamina = 25;
return true;
case 20:
table = StageSetForest5.setTable;
stamina = 25;
return true;
case 21:
table = StageSetMountain1.setTable;
stamina = 25;
return true;
case 22:
table = StageSetMountain2.setTable;
stamina = 25;
return true;
case 23:
table = StageSetMountain3.setTable;
stamina = 25;
return true;
case 24:
table = StageSetMountain4.setTable;
stamina = 30;
return true;
case 25:
table = StageSetMountain5.setTable;
stamina = 30;
return true;
case 26:
table = StageSetSnowMountain1.setTable;
stamina = 30;
return true;
case 27:
table = StageSetSnowMountain2.setTable;
stamina = 30
;
return true;
case 28:
table = StageSetSnowMountain3.setTable;
stamina = 30;
return true;
case 29:
table = StageSetSnowMountain4.setTable;
stamina = 35;
return true;
case 30:
table = StageSetSnowMountain5.setTable;
stamina = 35;
return true;
case 31:
table = StageSetLava1.setTable;
stamina = 35;
return true;
case 32:
table = StageSetLava2.setTable;
stamina = 35;
return true;
case 33:
table = StageSetLava3.setTable;
stamina = 35;
return true;
case 34:
table = StageSetLava4.setTable;
stamina = 40;
return true;
case 35:
table = StageSetLava5.setTable;
stamina = 40;
return true;
case 36:
table = StageSetMakai1.setTable;
stamina = 40;
return true;
case 37:
table = StageSetMakai2.setTable;
stamina = 40;
return true;
case 38:
table = StageSetMakai3.setTable;
stamina = 40;
return true;
case 39:
table = StageSetMakai4.setTable;
stamina = 45;
return true;
case 40:
table = StageSetMakai5.setTable;
stamina = 45;
return true;
case 41:
table = StageSetDevilCastle1.setTable;
stamina = 50;
return true;
case 42:
table = StageSetDevilCastle2.setTable;
stamina = 50;
return true;
case 43:
table = StageSetDevilCastle3.setTable;
stamina = 60;
return true;
case 44:
table = StageSetHell1.setTable;
stamina = 70;
return true;
case 45:
table = StageSetHell2.setTable;
stamina = 80;
return true;
case 46:
table = StageSetHell3.setTable;
stamina = 100;
return true;
case 47:
table = StageSetHell4.setTable;
stamina = 120;
return true;
case 48:
table = StageSetHell5.setTable;
stamina = 150;
return true;
default:
// Unlisted stage numbers leave table and stamina unchanged.
return false;
}
}
}
