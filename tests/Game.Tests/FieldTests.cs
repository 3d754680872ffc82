using UnityEngine;
using Xunit;

/// <summary>
/// The dungeon jobs from the start: the walk through dungeon 1 with its fights, chests and level up,
/// a defeat and its graves, the escape, a stage chest, a boss skill, and the stamina and play clock.
/// </summary>
public class FieldTests
{
	[Fact]
	public void ANewWarriorWalksDungeonOneWinsEveryFightAndBringsTheChestsHome()
	{
		Fresh.Run(() =>
		{
			Random.InitState(3);
			Play.NewGame(0, E_JOB_TYPE.WARRIOR);
			Play.ToFirstDungeon();
			Assert.Equal(26, GameData.Instance.PlayerBattleParam.mVital.mStamina);

			// The last enemy of the last screen falls: the stage-clear show starts before the walk out.
			Play.Until(() => EventManage.Instance != null && EventManage.Instance.EventNo == E_EVENT_NO.BOSS_DESTROY, 3000);
			Assert.Equal(2, GameData.Instance.FieldIndex);
			Assert.Equal(2, GameData.Instance.TreasureItem.GetItemNum(E_ITEM_TYPE.PET));
			Play.Until(() => Application.loadedLevelName == "field00", 600);

			GameData data = GameData.Instance;
			Assert.True(NgFlag.IsSet(GameFlag.STAGE_001));
			Assert.Equal(2, data.PlayerBattleParam.mLV.mLV);
			Assert.Equal(18, data.PlayerBattleParam.mLV.mExperience);
			Assert.Equal(1, data.PlayerBattleParam.mLV.mBonus);
			Assert.Equal(135, data.GetMoney());
			Assert.Equal(3, data.GetOwnItemNum(new Item(E_ITEM_TYPE.PET, 0, 1)));
		});
	}

	[Fact]
	public void ADefeatLeavesTheLootAndThePetInGravesWhichTheNextRunRecovers()
	{
		Fresh.Run(() =>
		{
			Random.InitState(17);
			Play.NewGame(0, E_JOB_TYPE.WARRIOR);
			GameData data = GameData.Instance;
			Item pet = new Item();
			data.GetOwnItem(E_ITEM_TYPE.PET, 0, ref pet);
			data.EquipPet = pet;
			BattleParam param = data.PlayerBattleParam;
			param.mVital.mHP = 4;
			data.PlayerBattleParam = param;
			Play.ToFirstDungeon();

			// The first enemy leaves an egg, the second one wins; the retry dialog offers home.
			Play.Until(() => EventManage.Instance.EventNo == E_EVENT_NO.PLAYER_LOSE, 2000);
			Assert.Equal(1, data.TreasureItem.GetItemNum(E_ITEM_TYPE.PET));
			Play.Until(() => BattleUI.Instance.IsRetryActive(), 600);
			Play.Tap(-120, -120);
			Play.Until(() => Application.loadedLevelName == "field00", 300);
			Assert.Equal(1, data.PlayerDeadFieldNo);
			Assert.Equal(0, data.PlayerDeadFieldIndex);
			Assert.Equal(1, data.PlayerDeadItem.GetItemNum(E_ITEM_TYPE.PET));
			Assert.True(data.EquipPet.IsNone);
			Assert.Equal(1, data.PetDeadFieldNo);
			Assert.False(NgFlag.IsSet(GameFlag.STAGE_001));

			// Dungeon 1 again: walking into the graves on its first screen brings both back.
			Play.Tap(-256, -500);
			Play.Tap(-140, -220);
			Play.Tap(0, -220);
			Play.Tap(-100, -80);
			Play.Until(() => data.PlayerDeadFieldNo == -1, 1200);
			Assert.True(data.EquipPet.IsEqual(pet));
			Assert.Equal(-1, data.PetDeadFieldNo);
			Assert.Equal(1, data.TreasureItem.GetItemNum(E_ITEM_TYPE.PET));
		});
	}

	[Fact]
	public void TheEscapeGaugeTakesTheHeroOutOfTheFightAndHomeOnceTheLoopLessonIsDone()
	{
		Fresh.Run(() =>
		{
			Random.InitState(1);
			Play.NewGame(0, E_JOB_TYPE.WARRIOR);
			Play.ToFirstDungeon();
			Play.Until(() => EventManage.Instance.EventNo == E_EVENT_NO.ENCOUNT, 600);
			// Before the loop lesson the gauge refuses the tap.
			Play.Tap(149, 10, 30);
			Assert.Equal("field01", Application.loadedLevelName);
			Assert.False(GameData.Instance.IsEscapePrepair);

			NgFlag.SetFlag(GameFlag.TUTORIAL_LOOP);
			Play.Tap(149, 10, 1);
			Play.Until(() => Application.loadedLevelName == "field00", 600);
			GameData data = GameData.Instance;
			Assert.True(data.IsEscapeStage);
			Assert.False(data.IsClearStage);
			Assert.False(NgFlag.IsSet(GameFlag.STAGE_001));
			Assert.Equal(0, data.GetMoney());
		});
	}

	/// <summary>A hero of the given power and 999 HP, set in GameData before leaving the town.</summary>
	static void Strengthen(int power)
	{
		BattleParam param = GameData.Instance.PlayerBattleParam;
		param.mBase.mPower = power;
		param.mVital.MaxHP = param.mVital.mHP = 999;
		GameData.Instance.PlayerBattleParam = param;
	}

	[Fact]
	public void TheChestPlacedOnDungeonFoursFourthScreenGivesItsWeapon()
	{
		Fresh.Run(() =>
		{
			Random.InitState(1);
			Play.NewGame(0, E_JOB_TYPE.WARRIOR);
			Strengthen(40);
			Play.ToFirstDungeon(4);
			Play.Until(() => GameData.Instance.TreasureItem.GetItemNum(E_ITEM_TYPE.WEAPON) == 1, 3000);
			Assert.Equal(3, GameData.Instance.FieldIndex);
			Play.Until(() => Application.loadedLevelName == "field00", 3000);
			Assert.Equal(1, GameData.Instance.GetOwnItemNum(new Item(E_ITEM_TYPE.WEAPON, 3, 1)));
			Assert.True(NgFlag.IsSet(GameFlag.NEW_WEAPON_GET_03));
		});
	}

	[Fact]
	public void TheBossOfDungeonFivePoisonsTheHeroAndTheCureInTheSlotIsUsedByItself()
	{
		Fresh.Run(() =>
		{
			Random.InitState(1);
			Play.NewGame(0, E_JOB_TYPE.WARRIOR);
			Strengthen(7);
			GameData.Instance.EquipItem1 = new Item(E_ITEM_TYPE.ITEM, 18, 1);
			Play.ToFirstDungeon(5);

			// The boss picks its action each turn; its skill slot comes round on the fourth turn.
			Play.Until(() => Application.loadedLevelName == "field00", 8000);
			Assert.True(NgFlag.IsSet(GameFlag.STAGE_005));
			Assert.True(GameData.Instance.EquipItem1.IsNone);
		});
	}

	[Fact]
	public void TheCureItemClearsEveryBadStatusAtOnce()
	{
		Fresh.Run(() =>
		{
			Random.InitState(1);
			Play.NewGame(0, E_JOB_TYPE.WARRIOR);
			Strengthen(1);
			GameData.Instance.EquipItem1 = new Item(E_ITEM_TYPE.ITEM, 18, 1);
			Play.ToFirstDungeon();
			Play.Until(() => EventManage.Instance.EventNo == E_EVENT_NO.ENCOUNT, 600);
			BattleInterface hero = EventManage.Instance.GetPlayerInterface().GetBattleInterface();
			E_STATUS_CHANGE[] bad = { E_STATUS_CHANGE.POISON, E_STATUS_CHANGE.CURSE, E_STATUS_CHANGE.DOWN_SPEED };
			foreach (E_STATUS_CHANGE status in bad)
			{
				hero.SetStatusChange(status, 1.0f, 99.0f, 0.0f, 0.0f);
			}

			// The cure leaves only its own guard against new bad states.
			Play.Until(() => hero.IsStatusChange(E_STATUS_CHANGE.INVALID_DEBUFF), 600);
			Assert.DoesNotContain(bad, hero.IsStatusChange);
		});
	}

	[Fact]
	public void StaminaComesBackOnePointAMinuteWhileThePlayClockCountsSeconds()
	{
		Fresh.Run(() =>
		{
			Play.NewGame(0, E_JOB_TYPE.WIZARD);
			GameData data = GameData.Instance;
			BattleParam param = data.PlayerBattleParam;
			param.mVital.mStamina = 10;
			data.PlayerBattleParam = param;
			int seconds = data.TotalMinute * 60 + data.TotalSecond;
			Play.Frames(3600);
			Assert.Equal(11, data.PlayerBattleParam.mVital.mStamina);
			Assert.Equal(seconds + 60, data.TotalMinute * 60 + data.TotalSecond);
		});
	}
}
