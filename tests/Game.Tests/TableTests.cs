/*
 * Checks the enemy and treasure tables the game reads. An Enemy built by Spawn takes its battle
 * parameters from the boss table or the common enemy table, chosen by its number. Each enemy
 * number in stages 1 to 48 must resolve, and the field five boss's treasure list must yield gear.
 * Spawn only sets the number, so a frame must pass before the parameters and sprite are read.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class TableTests
{
	[Fact]
	public void EnemyStartTakesBossesFromTheBossTablesAndZakoFromTheEnemyTables()
	{
		Fresh.Run(() =>
		{
			Play.Start();
			Play.Frames(1);
			Enemy boss = Spawn(1003);
			Enemy zako = Spawn(0);
			// 999 has no table entry, so this enemy is expected to end up without a sprite.
			Enemy unknown = Spawn(999);
			Play.Frames(1);

			ParamTableData param = new ParamTableData();
			Assert.True(ParamTableEnemy.GetParamTableData(1003, ref param));
			// The modulo drops the thousands, so an index of 1002 would read row 2 of
			// BOSS_PARAM_TBL.
			Assert.Equal(BattleParamTable.BOSS_PARAM_TBL[param.mBattleParamTableIndex % 1000].mBase, boss.GetBattleParam().mBase);
			Assert.NotNull(boss.Sprite);
			Assert.True(ParamTableEnemy.GetParamTableData(0, ref param));
			Assert.Equal(BattleParamTable.ENEMY_PARAM_TBL[param.mBattleParamTableIndex].mBase, zako.GetBattleParam().mBase);
			Assert.NotNull(zako.Sprite);
			Assert.False(ParamTableEnemy.GetParamTableData(999, ref param));
			Assert.Null(unknown.Sprite);
		});
	}

	[Fact]
	public void EveryEnemyNumberOfEveryStageTableResolves()
	{
		MethodInfo getTable = typeof(StageSetManage).GetMethod("GetSetDataTable", BindingFlags.NonPublic | BindingFlags.Static);
		for (int stage = 1; stage <= 48; stage++)
		{
			// Invoke writes the out table back into args, so args[1] holds the stage's area array
			// afterwards; args[2] only fills the third parameter.
			object[] args = { stage, null, 0 };
			Assert.True((bool)getTable.Invoke(null, args));
			foreach (StageSetDataTable area in (StageSetDataTable[])args[1])
			{
				foreach (StageSetData set in area.mSetTable)
				{
					foreach (int enemyNo in set.mEnemyNoTable)
					{
						ParamTableData param = new ParamTableData();
						// Negative numbers are treasure, not enemies.
						Assert.True(enemyNo < 0 || ParamTableEnemy.GetParamTableData(enemyNo, ref param), "stage " + stage + " enemy " + enemyNo);
					}
				}
			}
		}
	}

	[Fact]
	public void TheFieldFiveBossCanDropItsProtectorOrWeapon4()
	{
		Fresh.Run(() =>
		{
			Play.Start();
			Play.Frames(1);
			Enemy boss = Spawn(1000);
			Play.Frames(1);
			GameData.Create(null);
			Random.InitState(1);
			// Seed 1 fixes the 100 draws, so at least one draw of item ID 4 must come out, and
			// every ID 4 draw must be a weapon or a protector.
			int gear = 0;
			for (int i = 0; i < 100; i++)
			{
				Treasure treasure = new Treasure();
				TreasureProbCorrect correct = new TreasureProbCorrect();
				if (TreasureTable.GetTreasure(boss.GetBattleParam().mLV.mTreasure, ref treasure, ref correct) && treasure.mItem.mID == 4)
				{
					Assert.True(treasure.mItem.mType == E_ITEM_TYPE.WEAPON || treasure.mItem.mType == E_ITEM_TYPE.PROTECTOR);
					gear++;
				}
			}
			Assert.True(gear > 0);
		});
	}

	/// <summary>
	/// Builds a bare Enemy with its number set; the caller runs a frame afterwards so the component
	/// can load its parameters and sprite.
	/// </summary>
	private static Enemy Spawn(int enemyNo)
	{
		GameObject obj = new GameObject("Enemy");
		obj.AddComponent("Enemy");
		Enemy enemy = obj.GetComponent<Enemy>();
		enemy.EnemyNo = enemyNo;
		return enemy;
	}
}
