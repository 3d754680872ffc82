/*
 * Stores the billing and restore callback handlers given by an owner and exposes a billing-enabled
 * flag. SetEvent assigns all nine handlers in a single call.
 */
using UnityEngine;

public class StoreKitEventListener : MonoBehaviour
{
	/******************/
	/* Delegates      */
	/******************/

	private QueryInventorySucceededEvent mDelegateQueryInventorySucceed;
	private QueryInventoryFailedEvent mDelegateQueryInventoryFail;
	private PurchaseCompleteAwaitingVerificationEvent mDelegatePurchaseCompAwaitVerify;
	private PurchaseSucceededEvent mDelegatePurchaseSucceed;
	private PurchaseFailedEvent mDelegatePurchaseFail;
	private RestoreTransactionFailedEvent mDelegateRestoreTransactionFail;
	private RestoreTransactionSuccessEvent mDelegateRestoreTransactionSucceed;
	private RestoreTransactionGetItem mDelegateRestoreTransactionGetItem;
	/// <summary>
	/// Together with the fields above, this holds one handler per billing or restore event, and
	/// each stays null until SetEvent assigns it.
	/// </summary>
	private PaymentQueueUpdateDownloadEvent mDelegatePaymentQueueUpdateDownloads;
	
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
		// Read-only; nothing outside the class can change the flag through this property.
		get
		{
			return mIsBillingEnable;
		}
	}
	
	/// <summary>
	/// Replaces every handler at once, so changing one means passing all nine again; passing null
	/// for a handler clears it.
	/// </summary>
	public void SetEvent(
		QueryInventorySucceededEvent evQueryInventorySucceed, 
		QueryInventoryFailedEvent evQueryInventoryFail,
		PurchaseCompleteAwaitingVerificationEvent evPurchaseCompAwaitVerify,
		PurchaseSucceededEvent evPurchaseSucceed,
		PurchaseFailedEvent evPurchaseFail,
		RestoreTransactionFailedEvent evRestoreFail,
		RestoreTransactionSuccessEvent evRestoreSucceed,
		RestoreTransactionGetItem evRestoreGetItem,
		PaymentQueueUpdateDownloadEvent evUpdateDownload
		)
	{
		mDelegateQueryInventorySucceed = evQueryInventorySucceed;
		mDelegateQueryInventoryFail = evQueryInventoryFail;
		mDelegatePurchaseCompAwaitVerify = evPurchaseCompAwaitVerify;
		mDelegatePurchaseSucceed = evPurchaseSucceed;
		mDelegatePurchaseFail = evPurchaseFail;
		mDelegateRestoreTransactionFail = evRestoreFail;
		mDelegateRestoreTransactionSucceed = evRestoreSucceed;
		mDelegateRestoreTransactionGetItem = evRestoreGetItem;
		mDelegatePaymentQueueUpdateDownloads = evUpdateDownload;
	}
	
	
}
