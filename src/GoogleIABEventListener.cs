/*
 * Connects the Google Play billing plug-in's static events to PurchaseManage: Awake subscribes
 * seven handlers and OnDestroy removes the same seven. Each handler wraps the plug-in's purchase,
 * SKU or error values in InAppPurchase, InAppSkuInfo or InAppPurchaseError and calls the matching
 * delegate that SetEvent stored. The handlers call those delegates without a null check, so
 * SetEvent has to run before the plug-in raises any of these events. The billingSupported event
 * only sets the flag that IsBillingEnable reads.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Google Play billing twin of StoreKitEventListener. It listens to the plug-in's events and hands each
/// on to the delegate PurchaseManage set, wrapped in the InApp types.
/// </summary>
public class GoogleIABEventListener : MonoBehaviour
{
	/******************/
	/* Delegates      */
	/******************/

	private QueryInventorySucceededEvent mDelegateQueryInventorySucceed;
	private QueryInventoryFailedEvent mDelegateQueryInventoryFail;
	private PurchaseCompleteAwaitingVerificationEvent mDelegatePurchaseCompAwaitVerify;
	private PurchaseSucceededEvent mDelegatePurchaseSucceed;
	private PurchaseFailedEvent mDelegatePurchaseFail;
	private ConsumePurchaseSucceededEvent mDelegateConsumePurchaseSucceed;
	private ConsumePurchaseFailedEvent mDelegateConsumePurchaseFail;

	//Billing SDK Enable
	private bool mIsBillingEnable;

	//################################################################
	//
	//properties
	//
	//################################################################

	//Billing SDK Enable
	public bool IsBillingEnable
	{
		// Stays false until the plug-in raises billingSupported, and nothing in this class sets it
		// back to false.
		get
		{
			return mIsBillingEnable;
		}
	}

	/// <summary>
	/// Each call replaces all seven stored delegates at once, assigning them in the same order as
	/// the fields above.
	/// </summary>
	public void SetEvent(
		QueryInventorySucceededEvent evQueryInventorySucceed,
		QueryInventoryFailedEvent evQueryInventoryFail,
		PurchaseCompleteAwaitingVerificationEvent evPurchaseCompAwaitVerify,
		PurchaseSucceededEvent evPurchaseSucceed,
		PurchaseFailedEvent evPurchaseFail,
		ConsumePurchaseSucceededEvent evConsumeSucceed,
		ConsumePurchaseFailedEvent evConsumeFail
		)
	{
		mDelegateQueryInventorySucceed = evQueryInventorySucceed;
		mDelegateQueryInventoryFail = evQueryInventoryFail;
		mDelegatePurchaseCompAwaitVerify = evPurchaseCompAwaitVerify;
		mDelegatePurchaseSucceed = evPurchaseSucceed;
		mDelegatePurchaseFail = evPurchaseFail;
		mDelegateConsumePurchaseSucceed = evConsumeSucceed;
		mDelegateConsumePurchaseFail = evConsumeFail;
	}

	void Awake()
	{
		GoogleIAB.billingSupported += BillingSupported;
		GoogleIAB.inventoryQueried += InventoryQueried;
		GoogleIAB.inventoryQueryFailed += InventoryQueryFailed;
		GoogleIAB.purchased += Purchased;
		GoogleIAB.purchaseFailed += PurchaseFailed;
		GoogleIAB.consumed += Consumed;
		GoogleIAB.consumeFailed += ConsumeFailed;
	}

	/// <summary>
	/// Removes exactly the handlers that Awake added. The plug-in events are static, so without
	/// this step they would keep calling into this component after it is destroyed.
	/// </summary>
	void OnDestroy()
	{
		GoogleIAB.billingSupported -= BillingSupported;
		GoogleIAB.inventoryQueried -= InventoryQueried;
		GoogleIAB.inventoryQueryFailed -= InventoryQueryFailed;
		GoogleIAB.purchased -= Purchased;
		GoogleIAB.purchaseFailed -= PurchaseFailed;
		GoogleIAB.consumed -= Consumed;
		GoogleIAB.consumeFailed -= ConsumeFailed;
	}

	private void BillingSupported()
	{
		mIsBillingEnable = true;
	}

	/// <summary>
	/// Both lists are converted element by element and in order, so the lists handed on keep the
	/// plug-in's length and order. An empty inventory gives two empty lists.
	/// </summary>
	private void InventoryQueried( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		List<InAppPurchase> inAppPurchases = new List<InAppPurchase>();
		foreach ( GooglePurchase purchase in purchases )
		{
			inAppPurchases.Add( new InAppPurchase( purchase ) );
		}

		List<InAppSkuInfo> inAppSkus = new List<InAppSkuInfo>();
		foreach ( GoogleSkuInfo sku in skus )
		{
			inAppSkus.Add( new InAppSkuInfo( sku ) );
		}

		mDelegateQueryInventorySucceed( inAppPurchases, inAppSkus );
	}

	private void InventoryQueryFailed( string error )
	{
		mDelegateQueryInventoryFail( new InAppPurchaseError( error ) );
	}

	private void Purchased( GooglePurchase purchase )
	{
		mDelegatePurchaseSucceed( new InAppPurchase( purchase ) );
	}

	private void PurchaseFailed( string error, bool isCancel )
	{
		// The plug-in's cancel flag picks the error type: true gives CANCEL and false gives ERROR.
		// The same message is wrapped either way.
		E_IN_APP_PURCHASE_ERROR_TYPE errorType = isCancel ? E_IN_APP_PURCHASE_ERROR_TYPE.CANCEL : E_IN_APP_PURCHASE_ERROR_TYPE.ERROR;
		mDelegatePurchaseFail( new InAppPurchaseError( error ), errorType );
	}

	private void Consumed( GooglePurchase purchase )
	{
		mDelegateConsumePurchaseSucceed( new InAppPurchase( purchase ) );
	}

	private void ConsumeFailed( string error )
	{
		mDelegateConsumePurchaseFail( new InAppPurchaseError( error ) );
	}
}
