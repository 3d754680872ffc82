// Stand-in for the Prime31 Google Play billing plug-in: GoogleIAB (the calls the game makes and the events
// its answers come on), GooglePurchase and GoogleSkuInfo. No store is behind it: billing is supported,
// nothing is owned, no price is known, and a purchase fails as not bought unless a test has paid for it
// (TestPayNextPurchase). The public key is not used: nothing here is signed.
// Answers come after the call, as from the device: each is queued and raised from the Update of a kept
// GameObject, in the order the calls were made.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A purchase the player's account owns.
/// </summary>
public class GooglePurchase
{
	public readonly string productId;

	internal GooglePurchase( string productId )
	{
		this.productId = productId;
	}
}

/// <summary>
/// Product details of a queried SKU; price is null, as the stand-in has no price list.
/// </summary>
public class GoogleSkuInfo
{
	public readonly string productId;
	public readonly string price;

	internal GoogleSkuInfo( string productId, string price )
	{
		this.productId = productId;
		this.price = price;
	}
}

public static class GoogleIAB
{
	/// <summary>Billing is supported (answer to init).</summary>
	public static event Action billingSupported = delegate { };
	/// <summary>The owned purchases and the details of the queried SKUs.</summary>
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> inventoryQueried = delegate { };
	/// <summary>The error message.</summary>
	public static event Action<string> inventoryQueryFailed = delegate { };
	public static event Action<GooglePurchase> purchased = delegate { };
	/// <summary>The error message, and true when the player cancelled.</summary>
	public static event Action<string, bool> purchaseFailed = delegate { };
	public static event Action<GooglePurchase> consumed = delegate { };
	/// <summary>The error message.</summary>
	public static event Action<string> consumeFailed = delegate { };

	private static readonly List<GooglePurchase> sOwned = new List<GooglePurchase>();
	private static readonly List<string> sPaid = new List<string>();
	private static readonly List<Action> sAnswers = new List<Action>();
	private static GoogleIABAnswers sAnswerObject;
	private static bool sIsBound;

	public static void init( string publicKey )
	{
		if ( sAnswerObject == null )
		{
			GameObject go = new GameObject( "GoogleIABAnswers" );
			GameObject.DontDestroyOnLoad( go );
			sAnswerObject = go.AddComponent<GoogleIABAnswers>();
		}
		sIsBound = true;
		sAnswers.Add( () => billingSupported() );
	}

	public static void unbindService()
	{
		sIsBound = false;
	}

	public static void queryInventory( string[] skus )
	{
		if ( !sIsBound )
		{
			sAnswers.Add( () => inventoryQueryFailed( "billing service not bound" ) );
			return;
		}
		List<GooglePurchase> purchases = new List<GooglePurchase>( sOwned );
		List<GoogleSkuInfo> skuInfos = new List<GoogleSkuInfo>();
		foreach ( string sku in skus )
		{
			skuInfos.Add( new GoogleSkuInfo( sku, null ) );
		}
		sAnswers.Add( () => inventoryQueried( purchases, skuInfos ) );
	}

	public static void purchaseProduct( string sku )
	{
		if ( !sIsBound || !sPaid.Remove( sku ) )
		{
			sAnswers.Add( () => purchaseFailed( "not bought: " + sku, false ) );
			return;
		}
		GooglePurchase purchase = new GooglePurchase( sku );
		sOwned.Add( purchase );
		sAnswers.Add( () => purchased( purchase ) );
	}

	public static void consumeProduct( string sku )
	{
		GooglePurchase purchase = sIsBound ? sOwned.Find( p => p.productId == sku ) : null;
		if ( purchase == null )
		{
			sAnswers.Add( () => consumeFailed( "not owned: " + sku ) );
			return;
		}
		sOwned.Remove( purchase );
		sAnswers.Add( () => consumed( purchase ) );
	}

	/// <summary>
	/// For tests only: the player pays for the next purchaseProduct of this SKU, which then succeeds.
	/// </summary>
	public static void TestPayNextPurchase( string sku )
	{
		sPaid.Add( sku );
	}

	/// <summary>
	/// Raises the answers queued so far; answers queued meanwhile wait for the next frame.
	/// </summary>
	internal static void RaiseAnswers()
	{
		Action[] answers = sAnswers.ToArray();
		sAnswers.Clear();
		foreach ( Action answer in answers )
		{
			answer();
		}
	}
}

/// <summary>
/// The kept object the plug-in's answers arrive on.
/// </summary>
internal class GoogleIABAnswers : MonoBehaviour
{
	private void Update()
	{
		GoogleIAB.RaiseAnswers();
	}
}
