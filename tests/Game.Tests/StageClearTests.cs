/*
 * Drives whole dungeon runs and checks what a clear leaves behind: stage and boss flags, money,
 * loot, the ending, the hell unlock and the save. Each test starts a new game in slot 0 with
 * Cleared as the setup callback. A second run over the same folder then continues to the town,
 * picks a dungeon and waits for the game to come back to field00. Random.InitState fixes the seed
 * where loot or money is checked, so those runs repeat.
 */
using UnityEngine;
using Xunit;

public class StageClearTests
{
	/// <summary>Dungeons 1 to cleared done, no lesson left to run, a strong warrior and 200 stamina.</summary>
	internal static void Cleared(GameData data, int cleared)
	{
		Play.ClearDungeons(cleared);
		// USE_STAGE_LOOP is set along with the lesson flags so the loop count can be chosen, which
		// the two-loop test relies on.
		foreach (int flag in new int[] { GameFlag.TUTORIAL_DUNGEON, GameFlag.TUTORIAL_SHOP, GameFlag.TUTORIAL_PET, GameFlag.TUTORIAL_ITEM, GameFlag.TUTORIAL_BONUS, GameFlag.TUTORIAL_LOOP, GameFlag.USE_STAGE_LOOP })
		{
			NgFlag.SetFlag(flag);
		}
		BattleParam param = data.PlayerBattleParam;
		param.mBase.mPower = param.mBase.mSpeed = param.mBase.mVital = param.mBase.mLuck = 999;
		param.mVital.MaxHP = param.mVital.mHP = 99999;
		param.mVital.mMaxStamina = param.mVital.mStamina = 200;
		// The edited parameters are written back through the property so GameData holds them when
		// the town first loads.
		data.PlayerBattleParam = param;
	}


	[Fact]
	public void TheBossOfDungeon5FallsAndTheLootComesHomeWithTheStageFlag()
	{
		string dir = Fresh.NewFolder();
		// Only four dungeons are cleared in setup, so dungeon 5 comes straight after the last
		// clear.
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, data => Cleared(data, 4)), dir);
		Fresh.Run(() =>
		{
			UnityEngine.Random.InitState(5);
			Play.ContinueToTown(0);
			GameData data = GameData.Instance;
			// Items and pets are counted together before the run, so the later check catches loot
			// of either kind.
			int items = data.CountOwnItemNum(E_ITEM_TYPE.ITEM) + data.CountOwnItemNum(E_ITEM_TYPE.PET);
			Play.PickDungeon(5);
			Assert.Equal("field01", Application.loadedLevelName);
			Play.Until(() => Application.loadedLevelName == "field00", 4000);

			// The dungeon's own number doubles as its clear flag, as the checks on 43, 48 and 20
			// in the other tests also show.
			Assert.True(NgFlag.IsSet(5));
			Assert.True(NgFlag.IsSet(GameFlag.OPEN_NEW_STAGE));
			Assert.True(NgFlag.IsSet(GameFlag.EVENT_BOSS_DESTROY_01));
			Assert.True(data.GetMoney() > 0);
			Assert.True(data.CountOwnItemNum(E_ITEM_TYPE.ITEM) + data.CountOwnItemNum(E_ITEM_TYPE.PET) > items);
			// The boss show ends the result list; its loot icons still go with the battle UI.
			Assert.DoesNotContain((GameObject[])Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "btResultIcon");
		}, dir);
	}

	[Fact]
	public void TwoLoopsClearTheDungeonTwiceForOneDepartureThenGoHome()
	{
		string dir = Fresh.NewFolder();
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, data => Cleared(data, 5)), dir);
		Fresh.Run(() =>
		{
			UnityEngine.Random.InitState(1);
			Play.ContinueToTown(0);
			GameData data = GameData.Instance;
			Play.PickDungeon(1, 2);
			Assert.Equal(2, data.LoopCount);
			// Two loops at 4 stamina each are charged at departure: 200 − 8 = 192 remains before
			// any fight.
			Assert.Equal(200 - 2 * 4, data.PlayerBattleParam.mVital.mStamina);

			// LoopCount falls from 2 to 1 when the first clear ends, so the money held at that
			// point is the first clear's reward.
			Play.Until(() => data.LoopCount == 1, 2000);
			int money = data.GetMoney();
			Play.Frames(10);
			// Ten frames after the first clear the game is still in field01 at area index 0, so
			// the second loop restarts the dungeon instead of going home.
			Assert.Equal("field01", Application.loadedLevelName);
			Assert.Equal(0, data.FieldIndex);
			Play.Until(() => Application.loadedLevelName == "field00", 2000);
			Assert.True(money > 0 && data.GetMoney() > money);
			// Stamina may have come back during the runs, but it must not fall below the 192 left
			// at departure.
			Assert.True(data.PlayerBattleParam.mVital.mStamina >= 200 - 2 * 4);
		}, dir);
	}

	[Fact]
	public void TheLastBossLeadsToTheEndingWhichGoesOnAfterOneTapAndOpensHell()
	{
		string dir = Fresh.NewFolder();
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, data => Cleared(data, 42)), dir);
		Fresh.Run(() =>
		{
			Play.ContinueToTown(0);
			// Hell is still shut before the last boss, which gives the later check its before
			// state.
			Assert.False(MenuDungeonUI.IsHellOpen());
			Play.PickDungeon(43);
			Play.Until(() => Application.loadedLevelName == "field99", 5000);
			Assert.Equal(99, GameData.Instance.FieldNo);

			// After 2400 frames of the ending with no input the staff roll has still not appeared;
			// only the tap moves it on.
			Play.Frames(2400);
			Assert.False(EndingUI.Instance.IsDispStaffRoll);
			Play.Tap(0, 0, 1);
			Play.Until(() => EndingUI.Instance.IsDispStaffRoll, 600);
			Play.Until(() => Application.loadedLevelName == "field00", 15000);
			Play.Frames(10);

			Assert.True(NgFlag.IsSet(43));
			Assert.True(MenuDungeonUI.IsHellOpen());
			int level = GameData.Instance.PlayerBattleParam.mLV.mLV;
			// LoadSaveData rereads the slots, so GetSaveData(0) reflects the file; a level above 1
			// that matches the live level shows the ending saved progress.
			GameManage.Instance.LoadSaveData();
			Assert.True(level > 1);
			Assert.Equal(level, GameManage.Instance.GetSaveData(0).PlayerBattleParam.mLV.mLV);
		}, dir);
	}

	[Fact]
	public void TheHellBossWaitsForATapBeforeGoingHome()
	{
		string dir = Fresh.NewFolder();
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, data => Cleared(data, 47)), dir);
		Fresh.Run(() =>
		{
			Play.ContinueToTown(0);
			Play.PickDungeon(48);
			Assert.Equal("field10", Application.loadedLevelName);
			// Flag 48 is set while the hell scene stays loaded; 600 idle frames later field10 is
			// still loaded, and only the tap sends the game to field00.
			Play.Until(() => NgFlag.IsSet(48), 3000);
			Play.Frames(600);
			Assert.Equal("field10", Application.loadedLevelName);
			Play.Tap(0, 0, 1);
			Play.Until(() => Application.loadedLevelName == "field00", 1000);
		}, dir);
	}

	[Fact]
	public void WorldFoursBossCutsceneSetsItsOwnFlag()
	{
		string dir = Fresh.NewFolder();
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, data =>
		{
			Cleared(data, 19);
			// Bosses 1 to 3 are marked beaten so dungeon 20 triggers the fourth cutscene; the
			// checks then show that only flag 04 is added and 05 stays clear.
			NgFlag.SetFlag(GameFlag.EVENT_BOSS_DESTROY_01);
			NgFlag.SetFlag(GameFlag.EVENT_BOSS_DESTROY_02);
			NgFlag.SetFlag(GameFlag.EVENT_BOSS_DESTROY_03);
		}), dir);
		Fresh.Run(() =>
		{
			Play.ContinueToTown(0);
			Play.PickDungeon(20);
			Assert.Equal("field04", Application.loadedLevelName);
			Play.Until(() => Application.loadedLevelName == "field00", 4000);

			Assert.True(NgFlag.IsSet(20));
			Assert.True(NgFlag.IsSet(GameFlag.EVENT_BOSS_DESTROY_04));
			Assert.False(NgFlag.IsSet(GameFlag.EVENT_BOSS_DESTROY_05));
		}, dir);
	}
}
