using UnityEngine;
using Xunit;

/// <summary>
/// In-app purchase through PurchaseManage as the game drives it: created once, then Update each frame
/// after the player loop (GameManage.Update does the same). The billing stand-in answers unpaid unless
/// the test pays with GoogleIAB.TestPayNextPurchase.
/// </summary>
public class PurchaseTests
{
	private static void Launch()
	{
		// GameData first: the purchases credit it.
		GameData.Create(null);
		Assert.True(PurchaseManage.Create());
		// Two frames for billing to come up.
		RunFrames(2);
		Assert.True(PurchaseManage.Instance.IsBillingEnable());
	}

	private static void RunFrames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame();
			PurchaseManage.Instance.Update();
		}
	}

	[Fact]
	public void UnpaidPurchasesOfTheChargeShopFailAndCreditNothing()
	{
		Fresh.Run(() =>
		{
			Launch();
			BattleParam before = GameData.Instance.PlayerBattleParam;
			ItemParam ip = new ItemParam();
			for (int i = 0; i < ItemParamTable.GetChargeShopItemParamNum(); i++)
			{
				Assert.True(ItemParamTable.GetChargeShopItemParam(i, ref ip));
				PurchaseManage.Instance.PurchaseProduct(ip.mName);
				// Billing starts at once and has ended two frames later.
				Assert.True(PurchaseManage.Instance.IsBillingStart());
				RunFrames(2);
				Assert.False(PurchaseManage.Instance.IsBillingStart());
				Assert.Equal(-1, PurchaseManage.Instance.GetPriceByIDFromSKU(ip.mName));
			}
			RunFrames(10);
			// The whole BattleParam must be as before.
			Assert.Equal(before, GameData.Instance.PlayerBattleParam);
			Assert.False(NgFlag.IsSet(GameFlag.DROP_DOUBLE_BONUS));
			Assert.False(PurchaseManage.Instance.IsPurchaseSpecial());
		});
	}

	[Fact]
	public void APaidConsumableIsConsumedAndCreditedOnce()
	{
		Fresh.Run(() =>
		{
			Launch();
			int bonus = GameData.Instance.PlayerBattleParam.mLV.mBonus;
			// Paying has to be armed before the purchase starts.
			GoogleIAB.TestPayNextPurchase("kisekinomi");
			PurchaseManage.Instance.PurchaseProduct("kisekinomi");
			RunFrames(10);
			Assert.False(PurchaseManage.Instance.IsBillingStart());
			// One kisekinomi gives 100 bonus points.
			Assert.Equal(bonus + 100, GameData.Instance.PlayerBattleParam.mLV.mBonus);
			Assert.False(PurchaseManage.Instance.IsPurchaseSpecial());
		});
	}

	[Fact]
	public void APaidSpecialSetsDoubleDropAndIsOwnedAtTheNextStart()
	{
		Fresh.Run(() =>
		{
			Launch();
			GoogleIAB.TestPayNextPurchase("special");
			PurchaseManage.Instance.PurchaseProduct("special");
			RunFrames(10);
			Assert.True(NgFlag.IsSet(GameFlag.DROP_DOUBLE_BONUS));
			// Not owned yet after buying; only a new start finds it.
			Assert.False(PurchaseManage.Instance.IsPurchaseSpecial());

			// Delete and Create stand for the next start within the same run.
			PurchaseManage.Delete();
			Assert.True(PurchaseManage.Create());
			RunFrames(10);
			Assert.True(PurchaseManage.Instance.IsPurchaseSpecial());
		});
	}
}
