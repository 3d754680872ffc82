/*
 * Keeps the odds, out of 100, that a killer tech fires. IsKillerTech rolls 0 to 99 against the sum
 * of four parts, which CalcBattleStart, CalcBattleEnd and CalcTurnStart set. A hit clears the
 * battle count.
 */
using UnityEngine;

public struct PlayerKillerTechProb
{
private int mProb1;
private int mProb2;
private int mProb3;
private int mProb4;
private int mBattleNum;
private int mMusouCount;

public void CalcBattleStart() {
mBattleNum++;
var p2 = mBattleNum;
p2 -= 15;
if( p2 > 0 ) {
// From the 16th battle on: battle 17 gives (17-15)*20 = 40, and the value is capped at 100.
mProb2 = p2 * 20;
if( mProb2 > 100 )
mProb2 = 100;
}
}

public void CalcBattleEnd(bool isMusou) {
if( isMusou ) {
mMusouCount++;
}
else {
mMusouCount = 0;
}
mProb1 = IsMusou() ? 100 : 0;  // При ваншот только эффект.
}

public void CalcTurnStart(bool isPinch, int turnNum) {
mProb3 = 0;
if( isPinch && turnNum >= 10 )
mProb3 = 50;
mProb4 = turnNum;
if( mProb4 > 25 )
mProb4 = 25;
if( turnNum > 0 ) {
CalcBattleEnd(false);  // Просто считаем отсутствие Ваншота.
}
}

public bool IsKillerTech() {
var rnd = Random.Range( 0, 100 );
var prob = mProb1 + mProb2 + mProb3 + mProb4;
if( rnd < prob ) {
mBattleNum = 0;
mProb2 = 0;
return true;
}
return false;
}

public bool IsMusou() {
return mMusouCount > 5;
}

} // end of struct
