/*
 * Holds a fixed table of skill boost parameters and looks entries up in it. Each SkillParam row
 * stores an ID, an effect type and four values under the +1 to +4 columns, and these values rise
 * from left to right; the SLOW rows hold negative values that grow in size instead. Rows come in
 * threes per effect. Each row's ID equals its position, so ID and index lookups return the same
 * row for 0 to 29.
 */
using UnityEngine;

//--------------------------------------------------------------
/// <summary>
/// Параметры усиления скилов.
/// </summary>
//--------------------------------------------------------------
public struct SkillParam {

/** ID */
public int mID;
/** Тип эффекта */
public E_SKILL_EFFECT mEffect;
/** Параметр */
public int mParam1;
/** Параметр */
public int mParam2;
/** Параметр */
public int mParam3;
/** Параметр */
public int mParam4;

//--------------------------------------------------------------
/**
 * Конструктор
 */
//--------------------------------------------------------------
public SkillParam( int id, E_SKILL_EFFECT effect, int param1, int param2, int param3, int param4 )
{
// The constructor copies all six arguments straight into the fields with no range checks, so table
// rows are stored exactly as written.
this.mID = id;
this.mEffect = effect;
this.mParam1 = param1;
this.mParam2 = param2;
this.mParam3 = param3;
this.mParam4 = param4;
}
} // end of struct

//--------------------------------------------------------------
/// <summary>
/// Информация о параметрах усиления скилов.
/// </summary>
//--------------------------------------------------------------
public class SkillParamTable {

//--------------------------------------------------------------
/**
 * Таблица параметров усиления.
 */
//--------------------------------------------------------------
private static SkillParam[] sTable = {
//ID		Тип эффекта						+1	+2	+3	+4
new SkillParam( 0, E_SKILL_EFFECT.VITAL_UP, 10, 15, 20, 30 ),
new SkillParam( 1, E_SKILL_EFFECT.VITAL_UP, 15, 20, 25, 40 ),
new SkillParam( 2, E_SKILL_EFFECT.VITAL_UP, 20, 25, 30, 50 ),

new SkillParam( 3, E_SKILL_EFFECT.REGENE, 1, 2, 5, 25),
new SkillParam( 4, E_SKILL_EFFECT.REGENE, 5, 20, 35, 50),
new SkillParam( 5, E_SKILL_EFFECT.REGENE, 20, 35, 50, 100),

new SkillParam( 6, E_SKILL_EFFECT.SPEED_UP, 10, 15, 20, 30),
new SkillParam( 7, E_SKILL_EFFECT.SPEED_UP, 15, 20, 25, 40),
new SkillParam( 8, E_SKILL_EFFECT.SPEED_UP, 20, 25, 30, 50),

new SkillParam( 9, E_SKILL_EFFECT.SLOW, -10, -15, -20, -30),
new SkillParam( 10, E_SKILL_EFFECT.SLOW, -15, -20, -25, -40),
new SkillParam( 11, E_SKILL_EFFECT.SLOW, -20, -25, -30, -50),

new SkillParam( 12, E_SKILL_EFFECT.ATTACK_UP, 10, 15, 20, 30),
new SkillParam( 13, E_SKILL_EFFECT.ATTACK_UP, 15, 20, 25, 40),
new SkillParam( 14, E_SKILL_EFFECT.ATTACK_UP, 20, 25, 30, 50),

new SkillParam( 15, E_SKILL_EFFECT.LUCK_UP, 10, 15, 20, 30),
new SkillParam( 16, E_SKILL_EFFECT.LUCK_UP, 15, 20, 25, 40),
new SkillParam( 17, E_SKILL_EFFECT.LUCK_UP, 20, 25, 30, 50),

new SkillParam( 18, E_SKILL_EFFECT.GOLD_UP, 5, 10, 15, 25),
new SkillParam( 19, E_SKILL_EFFECT.GOLD_UP, 10, 20, 25, 33),
new SkillParam( 20, E_SKILL_EFFECT.GOLD_UP, 20, 25, 33, 50),

new SkillParam( 21, E_SKILL_EFFECT.ITEM_UP, 10, 15, 20, 25),
new SkillParam( 22, E_SKILL_EFFECT.ITEM_UP, 20, 25, 30, 50),
new SkillParam( 23, E_SKILL_EFFECT.ITEM_UP, 25, 33, 50, 100),

new SkillParam( 24, E_SKILL_EFFECT.EXP_UP, 5, 7, 10, 15),
new SkillParam( 25, E_SKILL_EFFECT.EXP_UP, 7, 10, 14, 20),
new SkillParam( 26, E_SKILL_EFFECT.EXP_UP, 10, 14, 19, 25),

new SkillParam( 27, E_SKILL_EFFECT.ALL_STATUS_UP, 8, 12, 16, 20),
new SkillParam( 28, E_SKILL_EFFECT.ALL_STATUS_UP, 12, 16, 20, 25),
new SkillParam( 29, E_SKILL_EFFECT.ALL_STATUS_UP, 16, 20, 24, 33)

};
//--------------------------------------------------------------
/**
 * Получить параметры по ID
 * @param	id		ID усиления
 * @param	param	Полученные параметры
 * @return	true если успешно
 */
//--------------------------------------------------------------
public static bool GetSkillParamByID( int id, ref SkillParam param ) {
// Linear scan in table order; the first row whose mID matches wins, so a duplicated ID would hide
// every later row that has it.
foreach ( var p in sTable ) {
if ( p.mID == id ) {
// SkillParam is a struct, so param receives a copy, and changing it leaves the table untouched.
param = p;
return true;
}
}
// On a miss param is not written, so the caller keeps whatever value it passed in.
return false;
}
//--------------------------------------------------------------
/**
 * Получить параметры усиления по индексу.
 * @param	index	Индекс
 * @param	param	Полученные параметры
 * @return	true если успешно
 */
//--------------------------------------------------------------
public static bool GetSkillParamByIndex( int index, ref SkillParam param ) {
// Negative indexes and anything from sTable.Length (30 rows) up return false; index 30 fails,
// while index 29 gives the row with ID 29.
if ( 0 <= index && index < sTable.Length ) {
param = sTable[index];
return true;
}
return false;
}

/// <summary>
/// The row count, 30 here; valid indexes for GetSkillParamByIndex run from 0 to this value minus 1.
/// </summary>
public static int GetSkillParamNum() {
return sTable.Length;
}
} // end of class
