/*
 * Drives Google Play in-app billing through a singleton. The constructor builds a persistent
 * listener object, routes its billing callbacks to the private handlers below, initialises the
 * billing service and requests the inventory for each charge-shop item. Query results fill the
 * owned-purchase and SKU lists. Update then walks the owned purchases and requests consumption for
 * each one not in the non-consumable list. Consume callbacks queue product IDs, which later Update
 * calls grant one per call to the player's saved data through ReflectPurchaseItem, while
 * non-consumables are granted as soon as the purchase succeeds. Create must run before Instance is
 * used, and the owner must call Update regularly.
 */
using UnityEngine;
using System.Collections.Generic;

public class PurchaseManage
{
	// Singleton Instance
	private static PurchaseManage sInstance;

	// Event Listener
	private GameObject mGameObjIABEventListener;

	// Purchase Progress
	private List<InAppPurchase> mPurchaseList;
	/// <summary>
	/// SKU details from the last successful inventory query, read by GetPriceByIDFromSKU; null
	/// until that query succeeds.
	/// </summary>
	private List<InAppSkuInfo> mSKUInfoList;
	/// <summary>
	/// Product IDs whose consumption has succeeded but whose item has not yet been granted; Update
	/// drains it.
	/// </summary>
	private List<string> mConsumeList;

	/// <summary>
	/// Set when a purchase request is sent and cleared by the success or failure callback; while
	/// set, Update skips the consume pass and IsBillingEnable reports false.
	/// </summary>
	private bool mIsBillingStart; 
	private bool mIsUnderRestore;

	private string[] mCheckProductIDArray;
	private string[] mNonConsumeProductIDArray;

	// Check State
	private int mCheckState;

	/// <summary>
	/// The listener's handlers are set before init and before QueryInventory, so the results of
	/// that first query reach the methods below; the component is added by its type name as a
	/// string.
	/// </summary>
	PurchaseManage()
	{
		// Create EventListener GameObject
		mGameObjIABEventListener = new GameObject( "GoogleIABEventListener" );
		if ( mGameObjIABEventListener != null )
		{
			// Prime31 Billing Class
			mGameObjIABEventListener.AddComponent( "GoogleIABEventListener" );

			// Do not destroy (for always operation)
			GameObject.DontDestroyOnLoad( mGameObjIABEventListener );

			// Get Event Listener
			GoogleIABEventListener eventListener = mGameObjIABEventListener.GetComponent<GoogleIABEventListener>();
			if ( eventListener != null )
			{
				// Set Event
				eventListener.SetEvent(
					QueryInventorySucceededEvent,
					QueryInventoryFailedEvent,
					PurchaseCompleteAwaitingVerificationEvent,
					PurchaseSucceededEvent,
					PurchaseFailedEvent,
					ConsumePurchaseSucceededEvent,
					ConsumePurchaseFailedEvent
				);
			}

			string publicKey = "GOOGLE_PLAY_LICENSE_KEY";
			GoogleIAB.init( publicKey );
		}

		// Store Product with On Sale
		mCheckProductIDArray = new string[]
		{
			"hyouroux", "hp3000", "kisekinomi"
		};

		mNonConsumeProductIDArray = new string[]
		{
			"special"
		};

		// Created here because ConsumePurchaseSucceededEvent adds to it without a null check.
		mConsumeList = new List<string>();

		// SKU情報取得
		QueryInventory();
	}

	/**
	 * インスタンスを返す
	 */
	public static PurchaseManage Instance
	{
		get
		{
			// Null until Create is called, and null again after Delete.
			return sInstance;
		}
	}

	/// <summary>
	/// False before the first successful inventory query. Non-consumables are never sent for
	/// consumption, so ConsumePurchaseSucceededEvent does not remove a "special" entry from the
	/// list.
	/// </summary>
	public bool IsPurchaseSpecial()
	{
		if ( mPurchaseList != null )
		{
			string productID = "special";

			// product list
			foreach ( InAppPurchase purchase in mPurchaseList )
			{
				if ( purchase.mPurchase == null )
				{
					continue;
				}

				if ( purchase.mPurchase.productId == null )
				{
					continue;
				}

				if ( purchase.mPurchase.productId.Equals( productID ) )
				{
					return true;
				}
			}
		}

		return false;
	}

	/**
	 * 課金できるかチェック
	 */
	public bool IsBillingEnable()
	{
		bool isOn = false;
		if ( mGameObjIABEventListener != null )
		{
			// EventListener
			GoogleIABEventListener eventListener = mGameObjIABEventListener.GetComponent<GoogleIABEventListener>();
			if ( eventListener != null )
			{
				// Billing Store Kit Enable
				isOn = eventListener.IsBillingEnable;
			}
		}

		// Check Progress
		bool isOn2 = IsBillingStart();
		bool isOn3 = IsMakePayments();

		// All three must hold: the listener reports billing enabled, no purchase is in progress,
		// and IsMakePayments, which returns true in every case.
		return ( isOn && ( !isOn2 ) && isOn3 );
	}

	/**
	 * ビリング処理中かどうか
	 */
	public bool IsBillingStart()
	{
		return mIsBillingStart;
	}

	/**
	 * リストア処理中かどうか
	 */
	public bool IsUnderRestore()
	{
		return mIsUnderRestore;
	}

	/**
	 * ストアに接続できるかどうか
	 */
	public bool IsMakePayments()
	{
		return true;
	}
	
	/**
	 * Create Singleton Instance
	 */
	public static bool Create()
	{
		// Create Instance
		if ( sInstance == null )
		{
			// Only the first call constructs; later calls just return true.
			sInstance = new PurchaseManage();

			NgDebugLog.Log( "Purchase Manage start." );
		}

		return ( sInstance != null );
	}
	
	/**
	 * Delete Singleton Instance
	 */
	public static void Delete()
	{
		if ( sInstance != null )
		{
			NgDebugLog.Log( "Purchase Manage end." );

			sInstance.Destroy();
		}

		sInstance = null;

		// Runs even when no instance exists, so every call unbinds the billing service.
		GoogleIAB.unbindService();
	}
	
	/**
	 * Update
	 */
	public void Update()
	{
		if ( mPurchaseList != null )
		{
			// Billing処理中でない
			if ( !mIsBillingStart )
			{
				// mCheckState 0 means the owned purchases still need a consume pass. It becomes 1
				// once a consume request is sent and returns to 0 when a consume callback arrives,
				// so requests are not re-sent on every call while one is pending.
				switch ( mCheckState )
				{
				case 0:

					// チェックリストでループ
					foreach ( InAppPurchase purchase in mPurchaseList )
					{
						if ( purchase.mPurchase == null )
						{
							continue;
						}

						string productID = purchase.mPurchase.productId;
						if ( productID == null )
						{
							continue;
						}

						// Consumeチェック
						if ( IsNonConsumeProductID( productID ) )
						{
							continue;
						}

						// The loop does not stop after the first request, so every consumable
						// purchase in the list gets a consume request in the same pass.
						ConsumeProduct( productID );

						// チェック済み
						mCheckState = 1;
					}
					
					break;
				}
			}
		}

		if ( mConsumeList != null )
		{
			// An entry whose grant fails stays queued and is tried again on later calls while the
			// loop moves on to the next entry; the loop ends after the first successful grant.
			for ( int i = 0; i < mConsumeList.Count; i++ )
			{
				if ( ReflectPurchaseItem( mConsumeList[ i ] ) )
				{
					// The break right after the removal keeps the index from running past the
					// shortened list.
					mConsumeList.Remove( mConsumeList[ i ] );
					break;
				}
			}
		}
	}

	/**
	* ストア商品購入
	*/
	public void PurchaseProduct( string productID )
	{
		GoogleIAB.purchaseProduct( productID );
		// Cleared only by PurchaseSucceededEvent or PurchaseFailedEvent.
		mIsBillingStart = true;
	}
	
	/**
	 * ストア商品購入済み
	 */
	public void ConsumeProduct( string productID )
	{
		// Non-consumable IDs are only logged, so they stay in the owned-purchase list.
		if ( IsNonConsumeProductID( productID ) )
		{
			NgDebugLog.Log( "[In App Purchase] Non Consume Item " + productID );
			return;
		}

		GoogleIAB.consumeProduct( productID );
	}
	
	/**
	 * ノンコンシュームタイプの商品かどうか
	 */
	private bool IsNonConsumeProductID( string productID )
	{
		if ( productID == null )
		{
			return false;
		}

		// Buy - Consume
		if ( mNonConsumeProductIDArray != null )
		{
			foreach ( string id in mNonConsumeProductIDArray )
			{
				if ( id.Equals( productID ) )
				{
					return true;
				}
			}
		}

		return false;
	}

	/**
	 * アイテム情報を引っ張ってくる
	 */
	private void QueryInventory()
	{
		NgDebugLog.Log( "[In App Purchase] Query Inventory" );

		ItemParam itemParam = new ItemParam();
		int numChargeShopItem = ItemParamTable.GetChargeShopItemParamNum();
		// One slot per charge-shop item. A slot stays null when its parameters can't be read or
		// its name is null, and a count of zero sends an empty array.
		string[] skus = new string[ numChargeShopItem ];

		for ( int i = 0; i < numChargeShopItem; i++ )
		{
			if ( ItemParamTable.GetChargeShopItemParam( i, ref itemParam ) )
			{
				// The item name is what gets sent to the store as the product ID.
				string name = itemParam.mName;
				if ( name != null )
				{
					skus[ i ] = name;
				}
			}
		}

		GoogleIAB.queryInventory( skus );
	}

	/**
	 * Destroy Prime31 Billing Class
	 */
	private void Destroy()
	{
		if ( mGameObjIABEventListener != null )
		{
			GameObject.Destroy( mGameObjIABEventListener );
			mGameObjIABEventListener = null;
		}
	}

	/// <summary>
	/// Returns -1 when the ID is null, no inventory has arrived, or no SKU matches.
	/// </summary>
	public int GetPriceByIDFromSKU( string productID )
	{
		if ( productID == null )
		{
			return -1;
		}

		if ( mSKUInfoList == null )
		{
			return -1;
		}

		int price = -1;

		for ( int i = 0; i < mSKUInfoList.Count; i++ )
		{
			InAppSkuInfo skuInfo = mSKUInfoList[ i ];

			if ( skuInfo.mSKUInfo == null )
			{
				continue;
			}

			string sku = skuInfo.mSKUInfo.productId;
			if ( sku == null )
			{
				continue;
			}

			if ( sku.Equals( productID ) )
			{
				string priceString = skuInfo.mSKUInfo.price;
				if ( priceString != null )
				{
					// On failure TryParse writes 0 to price. So "120" returns 120, but "$0.99"
					// leaves price at 0 and the loop goes on, and if nothing later parses the
					// method returns 0, not -1.
					if ( int.TryParse( priceString, out price ) )
					{
						return price;
					}
				}
			}
		}

		return price;
	}

	/*******************/
	/* In App Purchase */
	/*******************/

	private void QueryInventorySucceededEvent( List<InAppPurchase> purchases, List<InAppSkuInfo> skus )
	{
		NgDebugLog.Log( "[In App Purchase] Query Inventory Succeed" );

		NgDebugLog.Log( "Purchase Product List" );
		for ( int i = 0; i < purchases.Count; i++ )
		{
			InAppPurchase purchase = purchases[ i ];
			if ( purchase.mPurchase != null )
			{
				string productID = purchase.mPurchase.productId;
				if ( productID != null )
				{
					NgDebugLog.Log( "product id : " + productID );
				}
			}
		}

		// The callback's list object itself is kept; ConsumePurchaseSucceededEvent removes entries
		// from it and Update walks it.
		mPurchaseList = purchases;

		NgDebugLog.Log( "SKU Info List" );
		for ( int i = 0; i < skus.Count; i++ )
		{
			InAppSkuInfo skuInfo = skus[ i ];
			if ( skuInfo.mSKUInfo != null )
			{
				string productID = skuInfo.mSKUInfo.productId;
				if ( productID != null )
				{
					NgDebugLog.Log( "product id : " + productID );
				}
			}
		}

		mSKUInfoList = skus;
	}

	private void QueryInventoryFailedEvent( InAppPurchaseError error )
	{
		// A failed query is retried at once, with no limit on the number of retries.
		QueryInventory();
		return;
	}

	private void PurchaseCompleteAwaitingVerificationEvent( InAppVerifiSignature data )
	{
		return;
	}

	private void PurchaseSucceededEvent( InAppPurchase purchase )
	{
		string productID = null;
		if ( purchase.mPurchase != null )
		{
			productID = purchase.mPurchase.productId;
		}

		if ( productID != null )
		{
			NgDebugLog.Log( "[In App Purchase] Purchase Succeed ( product ID : " + productID + " )" );

			// Consume
			ConsumeProduct( productID );

			// Non Consume or Consume
			if ( IsNonConsumeProductID( productID ) )
			{
				// Non-consumables are granted here because ConsumeProduct returned early for them;
				// consumables are granted after their consume callback, through mConsumeList and
				// Update.
				ReflectPurchaseItem( productID );
			}
		}

		// Cleared even when the purchase carried no product ID, so IsBillingEnable can become true
		// again.
		mIsBillingStart = false;
	}

	private bool ReflectPurchaseItem( string productID )
	{
		if ( productID == null )
		{
			return false;
		}

		// A negative ID means no item matches the product, and the method returns false.
		int id = ItemParamTable.GetItemID(productID);
		if ( id >= 0 )
		{
			NgDebugLog.Log( "In App Item ID : " + id );

			Item item = new Item( E_ITEM_TYPE.ITEM, id, 1 );
			ItemParam itemParam = new ItemParam();
			if ( ItemParamTable.GetItemParam( item, ref itemParam ) )
			{
				NgDebugLog.Log( "In App Get Item Param " );

				// Check Use Param
				if ( itemParam.mUse == E_ITEM_USE.SHOP )
				{
					NgDebugLog.Log( "In App Check Use Param " );

					GameData gameData = GameData.Instance;
					if ( gameData != null )
					{
						NgDebugLog.Log( "In App Item Effect " + itemParam.mEffect );

						// Reflect Game Data
						BattleParam battleParam = gameData.PlayerBattleParam;

						// STATUS_BONUS_UP and DROP_DOUBLE_BONUS are handled here; every other
						// effect goes through the inner switch, where an unknown effect is only
						// logged.
						switch ( itemParam.mEffect )
						{
						// Bonus
						case E_ITEM_EFFECT.STATUS_BONUS_UP:
							// Max Bonus
							battleParam.AddMaxBonus( itemParam.mParam );
							NgDebugLog.Log( "In App Item : LV Up Bonus " + itemParam.mParam );
							break;

						case E_ITEM_EFFECT.DROP_DOUBLE_BONUS:
							// Drop x 2
							NgFlag.SetFlag( GameFlag.DROP_DOUBLE_BONUS );
							NgDebugLog.Log( "In App Item : Drop x 2" );
							break;

						default:
							// Recover
							switch ( itemParam.mEffect )
							{
							case E_ITEM_EFFECT.RECOVER_STAMINA:
								// Stamina Recover
								battleParam.AddStamina( itemParam.mParam );
								NgDebugLog.Log( "In App Item : Stamina Recover " + itemParam.mParam );
								break;

							case E_ITEM_EFFECT.HP_UP:
								// HP Max Up
								battleParam.AddMaxHp( itemParam.mParam, true );
								NgDebugLog.Log( "In App Item : HP Max UP " + itemParam.mParam );
								break;

							default:
								NgDebugLog.Log( "In App Item : Error" );
								break;
							}
							break;
						}
						
						// The changed battle parameters are written back through the property
						// before the game is saved.
						gameData.PlayerBattleParam = battleParam;

						Town town = Town.Instance;
						if ( town != null )
						{
							MenuUI menu = town.Menu;
							if ( menu != null )
							{
								MenuHomeUI menuHome = menu.MenuHome;
								if ( menuHome != null )
								{
									menuHome.UpdateBonus();
								}
							} 
						}
						
						GameManage gameManage = GameManage.Instance;
						if ( gameManage != null )
						{
							gameManage.SaveGame();
						}
					}

					// Returns true for any SHOP item, even when GameData.Instance is null or the
					// effect was unknown, and Update then drops the entry from the queue.
					return true;
				}
			}
		}

		// Error
		return false;
	}

	private void PurchaseFailedEvent( InAppPurchaseError error, E_IN_APP_PURCHASE_ERROR_TYPE errorType )
	{
		string errorString = error.mError;
		if ( errorString != null )
		{
			NgDebugLog.Log( "[In App Purchase] Purchase Fail Event " + errorString );
		}
		// Cleared whatever the error, so a new purchase can be started.
		mIsBillingStart = false;
		return;
	}

	private void ConsumePurchaseSucceededEvent( InAppPurchase purchase )
	{
		GooglePurchase p = purchase.mPurchase;
		string productID = null;
		if ( p != null )
		{
			productID = p.productId;
		}

		if ( productID != null )
		{
			NgDebugLog.Log( "[In App Purchase] Consume Succeed Event ( product ID : " + productID + " )" );

			// Only queues the product; Update does the granting later.
			mConsumeList.Add( productID );		
		}

		if ( mPurchaseList != null )
		{
			for ( int i = 0; i < mPurchaseList.Count; i++ )
			{
				InAppPurchase inApp = mPurchaseList[ i ];
				if ( inApp.mPurchase == null )
				{
					continue;
				}

				string targetID = mPurchaseList[ i ].mPurchase.productId;
				if ( targetID == null )
				{
					continue;
				}

				if ( targetID.Equals( productID ) )
				{
					// Only the first purchase with this ID is removed.
					mPurchaseList.Remove( mPurchaseList[ i ] );
					break;
				}
			}

			// Back to 0 so the next Update makes another consume pass over the remaining
			// purchases.
			mCheckState = 0;
		}
		return;
	}

	private void ConsumePurchaseFailedEvent( InAppPurchaseError error )
	{
		string errorString = error.mError;
		if ( errorString != null )
		{
			NgDebugLog.Log( "Consume Fail Event " + errorString );
		}
		// A failed consume also resets the state, so the next Update sends consume requests again
		// for every consumable purchase still listed.
		mCheckState = 0;
		return;
	}

	/*****************/
	/* Restore Event */
	/*****************/

	public void Restore()
	{
		return;
	}

	private void RestoreTransactionGetItem( string productID )
	{
		NgDebugLog.Log( "Restore Get Item " + productID );

		// Restored products are granted directly, without going through the consume queue; the
		// result of the grant is ignored.
		ReflectPurchaseItem( productID );
	}

	private void RestoreTransactionFailedEvent( InAppPurchaseError error )
	{
		string errorString = error.mError;
		if ( errorString != null )
		{
			NgDebugLog.Log( "[In App Purchase] Restore Transaction Failed " + errorString );
		}

		// Both the failure and success handlers clear the flag that IsUnderRestore reports.
		mIsUnderRestore = false;
		return;
	}

	private void RestoreTransactionSuccessEvent()
	{
		NgDebugLog.Log( "[In App Purchase] Restore Transaction Success" );

		mIsUnderRestore = false;
		return;
	}

	private void PaymentQueueUpdateDownloadEvent( List<InAppDownload> downloads )
	{
		NgDebugLog.Log( "[In App Purchase] Payment Queue Update Download" );
		foreach ( InAppDownload download in downloads )
		{
			string str = null;
			if ( str != null )
			{
				NgDebugLog.Log( str );
			}
		}
		return;
	}

}
