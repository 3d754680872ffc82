/*
 * Drives the town's job screens by tapping screen coordinates and checks money, equipment, stats
 * and lesson flags. Tap(128, -500) opens the shop tab and Tap(-253, 484) is the back button, as
 * the tab checks in TownTests show. TapLessonDialog passes each lesson dialog between steps, and
 * where a lesson must finish, Play.Until waits for TutorialSystem to report none before the last
 * checks.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The town's equipment, pet, shop, charge shop and training jobs. Each test makes a warrior's slot 0 with
/// the game (the change is made as the town first loads, and the town saves it), then continues from
/// that slot and reaches the job by taps, through the lesson that opens it where there is one.
/// </summary>
public class TownShopTests
{
	[Fact]
	public void ShopLessonBuysTheFirstWeaponAndProtectorWithMoney()
	{
		string dir = Fresh.NewFolder();
		// One dungeon cleared and 200 money bring up the shop lesson on the first town visit.
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, g => { Play.ClearDungeons(1); g.SetMoney(200); }), dir);
		Fresh.Run(() =>
		{
			Play.ContinueToTown(0);
			Assert.True(TutorialSystem.IsTutorial(E_TUTORIAL_NO.SHOP));
			Play.TapLessonDialog(-20);
			Play.Tap(128, -500);
			// Each group of four taps opens the shop, picks a list and a row, and confirms: first
			// from the weapon list, then from the list at (67, 239).
			Play.Tap(70, 364);
			Play.Tap(-170, 334);
			Play.Tap(0, -95);
			Play.Tap(128, -500);
			Play.Tap(67, 239);
			Play.Tap(-170, 334);
			Play.Tap(0, -95);
			Play.TapLessonDialog(-20);
			Play.Until(() => !TutorialSystem.IsTutorial());

			GameData data = GameData.Instance;
			// 200 − 70 for the weapon − 60 for the protector leaves 70, and both bought pieces end
			// up equipped.
			Assert.Equal(200 - 70 - 60, data.GetMoney());
			Assert.Equal(1, data.EquipWeapon.mID);
			Assert.Equal(1, data.EquipProtector.mID);
			Assert.Equal(9, data.PlayerBattleParam.mWeapon.mAttack);
			Assert.False(NgFlag.IsSet(GameFlag.LOCK_UI_SHOP));
		}, dir);
	}

	[Fact]
	public void AWeaponNotYetInStockOrAProtectorTheMoneyCannotPayIsNotSold()
	{
		string dir = Fresh.NewFolder();
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, g => { Play.ClearDungeons(1); g.SetMoney(100); }), dir);
		Fresh.Run(() =>
		{
			Play.ContinueToTown(0);
			Play.TapLessonDialog(-20);
			Play.Tap(128, -500);
			Play.Tap(70, 364);
			// The row at (-170, 244) is a weapon not yet in stock, so the money stays at 100.
			Play.Tap(-170, 244);
			Play.Tap(0, -95);
			Assert.Equal(100, GameData.Instance.GetMoney());
			Play.Tap(-170, 334);
			Play.Tap(0, -95);
			Play.Tap(128, -500);
			Play.Tap(67, 239);
			Play.Tap(-170, 334);
			Play.Tap(0, -95);

			GameData data = GameData.Instance;
			// The first weapon then costs 70, leaving 30, which cannot pay the 60 protector, so no
			// protector is owned or equipped and the lesson stays open.
			Assert.Equal(30, data.GetMoney());
			Assert.Equal(0, data.EquipProtector.mID);
			Assert.Equal(0, data.GetOwnItemNum(new Item(E_ITEM_TYPE.PROTECTOR, 1, 1)));
			Assert.True(TutorialSystem.IsTutorial(E_TUTORIAL_NO.SHOP));
		}, dir);
	}

	[Fact]
	public void ChargeShopPurchaseEndsUnpaidAndCreditsNothing()
	{
		string dir = Fresh.NewFolder();
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, g => Play.ClearDungeons(6)), dir);
		Fresh.Run(() =>
		{
			Play.ContinueToTown(0);
			string failed = null;
			// The handler keeps the error message of a failed purchase for the check below.
			GoogleIAB.purchaseFailed += (error, cancelled) => failed = error;
			BattleParam before = GameData.Instance.PlayerBattleParam;
			Play.Tap(128, -500);
			Play.Tap(67.5f, -11);
			Play.Tap(-170, 334);
			Play.Tap(0, -95);
			// The first row's purchase does not set SHOP_BUY; the row at (-170, 244) does, and
			// that purchase fails with the hp3000 message.
			Assert.False(NgFlag.IsSet(GameFlag.SHOP_BUY));
			Play.Tap(-170, 244);
			Play.Tap(0, -95);

			BattleParam after = GameData.Instance.PlayerBattleParam;
			Assert.Equal("not bought: hp3000", failed);
			Assert.True(NgFlag.IsSet(GameFlag.SHOP_BUY));
			Assert.False(PurchaseManage.Instance.IsBillingStart());
			// HP, stamina and bonus points are unchanged, so the failed purchase credited nothing.
			Assert.Equal(before.mVital.MaxHP, after.mVital.MaxHP);
			Assert.Equal(before.mVital.mStamina, after.mVital.mStamina);
			Assert.Equal(before.mLV.mBonus, after.mLV.mBonus);
		}, dir);
	}

	[Fact]
	public void PetLessonEquipsThePetAndTheGalleryUnbindsIt()
	{
		string dir = Fresh.NewFolder();
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, g => Play.ClearDungeons(2)), dir);
		Fresh.Run(() =>
		{
			Play.ContinueToTown(0);
			// Two dungeons cleared bring up the pet lesson.
			Assert.True(TutorialSystem.IsTutorial(E_TUTORIAL_NO.PET));
			Play.TapLessonDialog(-20);
			Play.Tap(0, -500);
			Play.TapLessonDialog(-20);
			Play.Tap(-256, 348);
			// (-100, -320) equips the pet shown and (100, -320) takes it off, as the checks after
			// them show.
			Play.Tap(-100, -320);
			Assert.True(GameData.Instance.EquipPet.IsPet);
			Play.Until(() => !TutorialSystem.IsTutorial());
			Play.Tap(-256, 348);
			Play.Tap(100, -320);
			Assert.True(GameData.Instance.EquipPet.IsNone);
			// The list scrolls while a pet's details are open: the pet shown is the one equipped.
			for (int id = 1; id <= 25; id++)
			{
				// Twenty-five pets make the gallery long enough for SwipeUp to scroll it.
				GameData.Instance.SetItem(new Item(E_ITEM_TYPE.PET, id, 1));
			}
			Play.Tap(-256, 348);
			Play.SwipeUp();
			Play.Tap(-100, -320);
			Assert.Equal(0, GameData.Instance.EquipPet.mID);
		}, dir);
	}

	[Fact]
	public void BonusLessonSpendsPointsWithPlusMinusAndDecide()
	{
		string dir = Fresh.NewFolder();
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, g =>
		{
			Play.ClearDungeons(4);
			BattleParam param = g.PlayerBattleParam;
			// Three bonus points are given for the lesson to spend.
			param.mLV.mBonus = 3;
			g.PlayerBattleParam = param;
		}), dir);
		Fresh.Run(() =>
		{
			Play.ContinueToTown(0);
			BattleParam before = GameData.Instance.PlayerBattleParam;
			Play.TapLessonDialog(-20);
			Play.Tap(256, -500);
			Play.Tap(69.5f, 364);
			Play.TapLessonDialog(-20);
			Play.Tap(242, 320);
			Play.Tap(242, 230);
			// The taps at x 242 add points and the one at x -30 takes one back, so two are spent:
			// power and vital each rise by one and 3 − 2 = 1 point remains after decide.
			Play.Tap(242, 230);
			Play.Tap(-30, 230);
			Play.Tap(0, -60);
			Play.Until(() => !TutorialSystem.IsTutorial());

			BattleParam after = GameData.Instance.PlayerBattleParam;
			Assert.Equal(before.mBase.mPower + 1, after.mBase.mPower);
			Assert.Equal(before.mBase.mVital + 1, after.mBase.mVital);
			Assert.Equal(1, after.mLV.mBonus);
			Assert.True(NgFlag.IsSet(GameFlag.EXEC_LVUP_BONUS));
		}, dir);
	}

	[Fact]
	public void ItemLessonFillsASlotThenWeaponProtectorSlotsAndStatusOpen()
	{
		string dir = Fresh.NewFolder();
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, g =>
		{
			Play.ClearDungeons(3);
			g.SetMoney(500);
			// Two of item 0 plus the one the lesson buys make three, enough to fill the three item
			// slots.
			g.SetItem(new Item(E_ITEM_TYPE.ITEM, 0, 2));
			g.SetItem(new Item(E_ITEM_TYPE.WEAPON, 1, 1));
			g.SetItem(new Item(E_ITEM_TYPE.PROTECTOR, 1, 1));
		}), dir);
		Fresh.Run(() =>
		{
			Play.ContinueToTown(0);
			Assert.True(TutorialSystem.IsTutorial(E_TUTORIAL_NO.ITEM));
			Play.TapLessonDialog(-20);
			Play.Tap(128, -500);
			Play.Tap(70, 114);
			Play.Tap(-170, 334);
			Play.Tap(0, -95);
			Play.TapLessonDialog(-20);
			Play.Tap(-128, -500);
			Play.Tap(70, 114);
			Play.TapLessonDialog(-20);
			Play.Tap(145, 344);
			Play.TapLessonDialog(-20);
			Play.Until(() => !TutorialSystem.IsTutorial());
			Play.Tap(145, 344);
			Play.Tap(145, 344);
			GameData data = GameData.Instance;
			Assert.True(data.EquipItem1.IsItem && data.EquipItem2.IsItem && data.EquipItem3.IsItem);
			Assert.Equal(0, data.GetOwnItemNum(data.EquipItem1));
			// With all three slots filled none of the item is left over; taking slot 1 off puts
			// one back in the owned count.
			Play.Tap(-170, 344);
			Assert.True(data.EquipItem1.IsNone);
			Assert.Equal(1, data.GetOwnItemNum(data.EquipItem2));

			// From the item screen, back, then a list, then a row equips weapon 1; the same path
			// through the protector list follows.
			Play.Tap(-253, 484);
			Play.Tap(70, 364);
			Play.Tap(-170, 194);
			Assert.Equal(1, data.EquipWeapon.mID);
			Play.Tap(-253, 484);
			Play.Tap(67, 239);
			Play.Tap(-170, 194);
			Assert.Equal(1, data.EquipProtector.mID);
			Assert.Equal(8, data.PlayerBattleParam.mProtector.mDeffence);
			Play.Tap(-253, 484);
			// (70, -11) opens the status sub menu.
			Play.Tap(70, -11);
			Assert.Equal(E_MENU_SUB.EQUIP_STATUS, Town.Instance.Menu.MenuSub);
		}, dir);
	}
}
