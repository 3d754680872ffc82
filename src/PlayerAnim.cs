/*
 * Defines the player's sprite animations as static data and hands one out for each animation
 * number. Each animation is built in three steps: an array of NgSpriteAnimUVData entries, a
 * one-element NgSpriteAnimUVDataTable array that files that list under the key "body", and an
 * NgSpriteAnimUVClip built from that table with a boolean flag. GetAnim maps an E_ANIM_NO value to
 * the clip held in the matching static field, so nothing is built per call.
 */
using UnityEngine;
using TalvoVel;

public class PlayerAnim
{
/// <summary>
/// The constructor does nothing; all data and GetAnim are static, so callers never need an
/// instance.
/// </summary>
public PlayerAnim()
{
}

// Анимации
// ожидания
private static NgSpriteAnimUVData[] waitAnimData = {
new NgSpriteAnimUVData(	0,		0,		128,	128,	10)
,new NgSpriteAnimUVData(	128,	0,		256,	128,	10)
,new NgSpriteAnimUVData(	256,	0,		384,	128,	10)
,new NgSpriteAnimUVData(	384,	0,		512,	128,	10)
};
/// <summary>
/// Every table in this class uses the same key "body" and holds a single list, so each clip carries
/// exactly one keyed list.
/// </summary>
private static NgSpriteAnimUVDataTable[] waitAnimDataTable = {
new NgSpriteAnimUVDataTable( "body", waitAnimData )
};
/// <summary>
/// The first constructor argument is true here and for attackLoop, walk, escape, tobotobo, angry1
/// and angry2, and false for damage, attack, killerTech1, lose, win, usetItem and sorrow.
/// </summary>
public static NgSpriteAnimUVClip waitAnimClip = new NgSpriteAnimUVClip( true, waitAnimDataTable);  // ループアニメ

// получение повреждения
private static NgSpriteAnimUVData[] damageAnimData = {
new NgSpriteAnimUVData(	512,	0,		640,	128,	7)
,new NgSpriteAnimUVData(	640,	0,		768,	128,	8)
,new NgSpriteAnimUVData(	768,	0,		896,	128,	7)
,new NgSpriteAnimUVData(	896,	0,		1024,	128,	8)
};
private static NgSpriteAnimUVDataTable[] damageAnimDataTable = {
new NgSpriteAnimUVDataTable( "body", damageAnimData )
};
public static NgSpriteAnimUVClip damageAnimClip = new NgSpriteAnimUVClip( false, damageAnimDataTable);  // одного прохода

// атака
private static NgSpriteAnimUVData[] attackAnimData = {
new NgSpriteAnimUVData(	0,		128,	128,	256,	10)
,new NgSpriteAnimUVData(	128,	128,	256,	256,	10)
,new NgSpriteAnimUVData(	256,	128,	384,	256,	10)
,new NgSpriteAnimUVData(	384,	128,	512,	256,	10)
};
private static NgSpriteAnimUVDataTable[] attackAnimDataTable = {
new NgSpriteAnimUVDataTable( "body", attackAnimData )
};
public static NgSpriteAnimUVClip attackAnimClip = new NgSpriteAnimUVClip( false, attackAnimDataTable);  // одного прохода

// зарядка атаки
private static NgSpriteAnimUVData[] attackLoopAnimData = {
new NgSpriteAnimUVData(	0,		0,		128,	128,	10)
,new NgSpriteAnimUVData(	128,	0,		256,	128,	10)
,new NgSpriteAnimUVData(	256,	0,		384,	128,	10)
,new NgSpriteAnimUVData(	384,	0,		512,	128,	10)

,new NgSpriteAnimUVData(	0,		128,	128,	256,	10)
,new NgSpriteAnimUVData(	128,	128,	256,	256,	10)
,new NgSpriteAnimUVData(	256,	128,	384,	256,	10)
,new NgSpriteAnimUVData(	384,	128,	512,	256,	10)
};
private static NgSpriteAnimUVDataTable[] attackLoopAnimDataTable = {
new NgSpriteAnimUVDataTable( "body", attackLoopAnimData )
};
public static NgSpriteAnimUVClip attackLoopAnimClip = new NgSpriteAnimUVClip( true, attackLoopAnimDataTable);  // Зацикленная

// тыкание
private static NgSpriteAnimUVData[] killerTechAnimData1 = {
new NgSpriteAnimUVData(	0,		384,	128,	512,	10)
,new NgSpriteAnimUVData(	128,	384,	256,	512,	10)
,new NgSpriteAnimUVData(	256,	384,	384,	512,	10)
,new NgSpriteAnimUVData(	384,	384,	512,	512,	10)
};
private static NgSpriteAnimUVDataTable[] killerTechAnimDataTable1 = {
new NgSpriteAnimUVDataTable( "body", killerTechAnimData1 )
};
public static NgSpriteAnimUVClip killerTechAnimClip1 = new NgSpriteAnimUVClip( false, killerTechAnimDataTable1);  // одного прохода

// пошагал
private static NgSpriteAnimUVData[] walkAnimData = {
new NgSpriteAnimUVData(	512,	128,	640,	256,	5)
,new NgSpriteAnimUVData(	640,	128,	768,	256,	5)
,new NgSpriteAnimUVData(	768,	128,	896,	256,	5)
,new NgSpriteAnimUVData(	896,	128,	1024,	256,	5)
};
private static NgSpriteAnimUVDataTable[] walkAnimDataTable = {
new NgSpriteAnimUVDataTable( "body", walkAnimData )
};
public static NgSpriteAnimUVClip walkAnimClip = new NgSpriteAnimUVClip( true, walkAnimDataTable);  // Зацикленная

// проиграл
private static NgSpriteAnimUVData[] loseAnimData = {
new NgSpriteAnimUVData(	0,		256,	128,	384,	10)
,new NgSpriteAnimUVData(	128,	256,	256,	384,	10)
,new NgSpriteAnimUVData(	256,	256,	384,	384,	10)
,new NgSpriteAnimUVData(	384,	256,	512,	384,	10)
};
private static NgSpriteAnimUVDataTable[] loseAnimDataTable = {
new NgSpriteAnimUVDataTable( "body", loseAnimData )
};
public static NgSpriteAnimUVClip loseAnimClip = new NgSpriteAnimUVClip( false, loseAnimDataTable);  // одного прохода

// Победа
private static NgSpriteAnimUVData[] winAnimData = {
new NgSpriteAnimUVData(	512,	256,	640,	384,	10)
,new NgSpriteAnimUVData(	640,	256,	768,	384,	10)
,new NgSpriteAnimUVData(	768,	256,	896,	384,	10)
,new NgSpriteAnimUVData(	896,	256,	1024,	384,	10)
,new NgSpriteAnimUVData(	512,	256,	640,	384,	10)
,new NgSpriteAnimUVData(	640,	256,	768,	384,	10)
,new NgSpriteAnimUVData(	768,	256,	896,	384,	10)
,new NgSpriteAnimUVData(	896,	256,	1024,	384,	10)
,new NgSpriteAnimUVData(	512,	256,	640,	384,	10)
,new NgSpriteAnimUVData(	640,	256,	768,	384,	10)
,new NgSpriteAnimUVData(	768,	256,	896,	384,	10)
,new NgSpriteAnimUVData(	896,	256,	1024,	384,	10)
,new NgSpriteAnimUVData(	512,	256,	640,	384,	10)
};
private static NgSpriteAnimUVDataTable[] winAnimDataTable = {
new NgSpriteAnimUVDataTable( "body", winAnimData )
};
public static NgSpriteAnimUVClip winAnimClip = new NgSpriteAnimUVClip( false, winAnimDataTable);  // одного прохода

// Используем предмет
private static NgSpriteAnimUVData[] useItemAnimData = {
new NgSpriteAnimUVData(	512,	256,	640,	384,	10)
,new NgSpriteAnimUVData(	640,	256,	768,	384,	10)
,new NgSpriteAnimUVData(	768,	256,	896,	384,	10)
,new NgSpriteAnimUVData(	896,	256,	1024,	384,	10)
};
private static NgSpriteAnimUVDataTable[] useItemAnimDataTable = {
new NgSpriteAnimUVDataTable( "body", useItemAnimData )
};
public static NgSpriteAnimUVClip usetItemAnimClip = new NgSpriteAnimUVClip( false,useItemAnimDataTable);  // одного прохода

// Грустит
private static NgSpriteAnimUVData[] sorrowAnimData = {
new NgSpriteAnimUVData(	512,	512,	640,	640,	10)
,new NgSpriteAnimUVData(	640,	512,	768,	640,	10)
,new NgSpriteAnimUVData(	768,	512,	896,	640,	10)
,new NgSpriteAnimUVData(	896,	512,	1024,	640,	10)
};
private static NgSpriteAnimUVDataTable[] sorrowAnimDataTable = {
new NgSpriteAnimUVDataTable( "body", sorrowAnimData )
};
public static NgSpriteAnimUVClip sorrowAnimClip = new NgSpriteAnimUVClip( false, sorrowAnimDataTable);  // одного прохода

// убегает
private static NgSpriteAnimUVData[] escapeAnimData = {
new NgSpriteAnimUVData(	512,	384,	640,	512,	5)
,new NgSpriteAnimUVData(	640,	384,	768,	512,	5)
,new NgSpriteAnimUVData(	768,	384,	896,	512,	5)
,new NgSpriteAnimUVData(	896,	384,	1024,	512,	5)
};
private static NgSpriteAnimUVDataTable[] escapeAnimDataTable = {
new NgSpriteAnimUVDataTable( "body", escapeAnimData )
};
public static NgSpriteAnimUVClip escapeAnimClip = new NgSpriteAnimUVClip( true, escapeAnimDataTable);  // Зацикленная

// тобо тобо
private static NgSpriteAnimUVData[] tobotoboAnimData = {
new NgSpriteAnimUVData(	0,		512,	128,	640,	10)
,new NgSpriteAnimUVData(	128,	512,	256,	640,	10)
,new NgSpriteAnimUVData(	256,	512,	384,	640,	10)
,new NgSpriteAnimUVData(	384,	512,	512,	640,	10)
};
private static NgSpriteAnimUVDataTable[] tobotoboAnimDataTable = {
new NgSpriteAnimUVDataTable( "body", tobotoboAnimData )
};
/// <summary>
/// Flagged true like walk and escape, but with 10 as the last value, as in wait.
/// </summary>
public static NgSpriteAnimUVClip tobotoboAnimClip = new NgSpriteAnimUVClip( true, tobotoboAnimDataTable);  // Зацикленная

// недовольно
private static NgSpriteAnimUVData[] angryAnimData1 = {
new NgSpriteAnimUVData(	512,	640,	640,	768,	5)
,new NgSpriteAnimUVData(	640,	640,	768,	768,	5)
,new NgSpriteAnimUVData(	768,	640,	896,	768,	5)
,new NgSpriteAnimUVData(	896,	640,	1024,	768,	5)
};
private static NgSpriteAnimUVDataTable[] angryAnimDataTable1 = {
new NgSpriteAnimUVDataTable( "body", angryAnimData1 )
};
public static NgSpriteAnimUVClip angryAnimClip1 = new NgSpriteAnimUVClip( true, angryAnimDataTable1);  // Зацикленная

// Разозлился
private static NgSpriteAnimUVData[] angryAnimData2 = {
new NgSpriteAnimUVData(	512,	768,	640,	896,	5)
,new NgSpriteAnimUVData(	640,	768,	768,	896,	5)
,new NgSpriteAnimUVData(	768,	768,	896,	896,	5)
,new NgSpriteAnimUVData(	896,	768,	1024,	896,	5)
};
private static NgSpriteAnimUVDataTable[] angryAnimDataTable2 = {
new NgSpriteAnimUVDataTable( "body", angryAnimData2 )
};
public static NgSpriteAnimUVClip angryAnimClip2 = new NgSpriteAnimUVClip( true, angryAnimDataTable2);  // Зацикленная

/// <summary>
/// Every named case returns its static field directly, so callers receive the clips defined above
/// rather than new ones; any other value falls through to the default branch.
/// </summary>
public static NgSpriteAnimUVClip GetAnim( E_ANIM_NO anim )
{
switch( anim ) {
case E_ANIM_NO.WAIT :
return waitAnimClip;
case E_ANIM_NO.DAMAGE :
return damageAnimClip;
case E_ANIM_NO.ATTACK :
return attackAnimClip;
case E_ANIM_NO.ATTACK_LOOP :
return attackLoopAnimClip;
case E_ANIM_NO.KILLER_TECHNIAUE1 :
return killerTechAnimClip1;
case E_ANIM_NO.WALK :
return walkAnimClip;
case E_ANIM_NO.LOSE :
return loseAnimClip;
case E_ANIM_NO.WIN :
return winAnimClip;
case E_ANIM_NO.USE_ITEM :
return usetItemAnimClip;
case E_ANIM_NO.SORROW :
return sorrowAnimClip;
case E_ANIM_NO.ESCAPE :
return escapeAnimClip;
case E_ANIM_NO.TOBOTOBO :
return tobotoboAnimClip;
case E_ANIM_NO.ANGRY1 :
return angryAnimClip1;
case E_ANIM_NO.ANGRY2 :
return angryAnimClip2;
default:
break;
}
// Reached only for numbers not listed above; the result is the type's default value rather than
// any clip defined in this class, so callers must be ready for it.
return default(NgSpriteAnimUVClip);
}
}
