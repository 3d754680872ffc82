// In-app purchase wrappers: the store's data as the event listeners hand it to PurchaseManage.

/// <summary>
/// A purchase the store reports.
/// </summary>
public class InAppPurchase
{
	public GooglePurchase mPurchase;

	public InAppPurchase( GooglePurchase purchase )
	{
		mPurchase = purchase;
	}
}

/// <summary>
/// The store's error message.
/// </summary>
public class InAppPurchaseError
{
	public string mError;

	public InAppPurchaseError( string error )
	{
		mError = error;
	}
}

/// <summary>
/// Product details of one SKU.
/// </summary>
public class InAppSkuInfo
{
	public GoogleSkuInfo mSKUInfo;

	public InAppSkuInfo( GoogleSkuInfo skuInfo )
	{
		mSKUInfo = skuInfo;
	}
}

/// <summary>
/// Signature data of a purchase awaiting verification; nothing reads it.
/// </summary>
public class InAppVerifiSignature
{
}

/// <summary>
/// A queued download of a purchase (StoreKit); nothing reads it.
/// </summary>
public class InAppDownload
{
}
