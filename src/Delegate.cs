// Purchaseステートが終わったことを知らせる.
public delegate void PurchaseSucceededEvent(InAppPurchase purchase);
/// <summary>
/// Purchase failure passes both the error object and a separate error-type enum value.
/// </summary>
public delegate void PurchaseFailedEvent(
	InAppPurchaseError error,
	E_IN_APP_PURCHASE_ERROR_TYPE errorType);

// StoreKit Purchaseで固有に使用されるイベント
public delegate void PurchaseAwaitingConfirm(InAppPurchase purchase);
/// <summary>
/// Passes an InAppVerifiSignature rather than the purchase itself.
/// </summary>
public delegate void PurchaseCompleteAwaitingVerificationEvent(InAppVerifiSignature data);

// QueryInventoryステートが終わったことを知らせる.
public delegate void QueryInventorySucceededEvent(
	System.Collections.Generic.List<InAppPurchase> purchases,
	System.Collections.Generic.List<InAppSkuInfo> skus);
/// <summary>
/// Unlike purchase failure, this callback receives only the error and no error-type value.
/// </summary>
public delegate void QueryInventoryFailedEvent(InAppPurchaseError error);

// Restoreステートが終わったことを知らせる.
public delegate void RestoreTransactionSuccessEvent();
public delegate void RestoreTransactionFailedEvent(InAppPurchaseError error);
/// <summary>
/// Receives one product ID string, apart from the parameterless success event.
/// </summary>
public delegate void RestoreTransactionGetItem(string productID);

// returns when the queued download status changes or progresses
public delegate void PaymentQueueUpdateDownloadEvent(
	System.Collections.Generic.List<InAppDownload> downloads);
