/*
 * Keeps owned items in four fixed arrays of 50 slots, one each for items, weapons, protectors and
 * pets, and supports adding, clearing, copying and merging them. GetItems maps a type to its
 * array, and the other methods reach the arrays through it, so an unknown type yields null and is
 * skipped. SetItem stacks onto an equal entry or fills the first empty slot and re-sorts, then
 * calls the optional callback passed to the constructor. Merge feeds another store's entries
 * through SetItem, while Copy overwrites slot by slot.
 */
using System;
using UnityEngine;
using TalvoVel;

[Serializable]
public class GameItemData {
    public Item[]					mOwnItem;
    public Item[]					mOwnWeapon;
    public Item[]					mOwnProtector;
    public Item[]					mOwnPet;

	/// <summary>
	/// Called after every successful SetItem with the incoming item; it may be null.
	/// </summary>
	public CallbackSetItem			mSetItemCb;


	public GameItemData( CallbackSetItem setItemCb ) {
        mOwnItem = new Item[ S_ITEM_MAX ];
        mOwnWeapon = new Item[ S_WEAPON_MAX ];
        mOwnProtector = new Item[ S_PROTECTOR_MAX ];
        mOwnPet = new Item[ S_PET_MAX ];

        mSetItemCb = setItemCb;
	}

	/// <summary>
	/// Slot counts per type; Copy and GameData's save format expect every store to have these same
	/// lengths.
	/// </summary>
	public static readonly int S_ITEM_MAX = 50;
	public static readonly int S_WEAPON_MAX = 50;
	public static readonly int S_PROTECTOR_MAX = 50;
	public static readonly int S_PET_MAX = 50;

	public Item[] GetItems( E_ITEM_TYPE type ) {
		Item[] items = null;

		switch( type ) {
			case E_ITEM_TYPE.ITEM:
				items = this.mOwnItem;
				break;

			case E_ITEM_TYPE.WEAPON:
				items = this.mOwnWeapon;
				break;

			case E_ITEM_TYPE.PROTECTOR:
				items = this.mOwnProtector;
				break;

			case E_ITEM_TYPE.PET:
				items = this.mOwnPet;
				break;
		}

		return( items );
	}

	/// <summary>
	/// Sums counts over all slots instead of counting occupied slots: stacks of 3 and 1 give 4. An
	/// unknown type gives 0.
	/// </summary>
	public int GetItemNum( E_ITEM_TYPE type ) {
		int num = 0;

		Item[] items = this.GetItems( type );
		if( items == null ) {
			return( num );
		}

		foreach( Item item in items ) {
			num += item.mNum;
		}

		return( num );
	}

	public bool SetItem( Item item ) {
		if( item.mType == E_ITEM_TYPE.NONE ) {
			return false;
		}

		Item[] items = GetItems( item.mType );

		if( items != null ) {	// 同じものが登録されていないかをチェックし、見つかったら数を増やす.
			for( int i = 0; i < items.Length; ++i ) {
				if( items[ i ].IsEqual( item ) == true ) {
					// A matching entry at its cap refuses the whole addition and no second slot is
					// opened, so one entry never spreads over two slots.
					if( items[ i ].IsMaxNum() == true ) {
						// 上限に達した場合は、これ以上の取得はできないので、falseを返し終了.
						return( false );
					}
					// The callback fires on stack increases as well as on first acquisition.
					items[ i ].AddItem( item.mNum );

					if( this.mSetItemCb != null ) {
						this.mSetItemCb( item );
					}

					return( true );
				}
			}

			for( int i = 0; i < items.Length; ++i ) {	// 初取得のアイテムの場合は空いている場所に登録.
				if( items[ i ].IsNone == true ) {
					items[ i ].SetItem( item );

					// Sorting uses Item.Compare and happens only when a new slot is filled, so the
					// owned-entry indices that GameData uses can shift after a first acquisition.
					this.SortItem( item.mType );

					if( this.mSetItemCb != null ) {
						this.mSetItemCb( item );
					}

					return( true );
				}
			}
		}

		// Reached when every slot holds some other entry or the type has no array.
		return( false );
	}

	public void ClearItem() {
		Item[] items = GetItems( E_ITEM_TYPE.ITEM );
		if( items != null ) {
			for( int i = 0; i < items.Length; ++i ) {
				items[ i ].ClearItem();
			}
		}

		items = GetItems( E_ITEM_TYPE.WEAPON );
		if( items != null ) {
			for( int i = 0; i < items.Length; ++i ) {
				items[ i ].ClearItem();
			}
		}

		items = GetItems( E_ITEM_TYPE.PROTECTOR );
		if( items != null ) {
			for( int i = 0; i < items.Length; ++i ) {
				items[ i ].ClearItem();
			}
		}

		items = GetItems( E_ITEM_TYPE.PET );
		if( items != null ) {
			for( int i = 0; i < items.Length; ++i ) {
				items[ i ].ClearItem();
			}
		}
	}

	/// <summary>
	/// Clears this store, then assigns slots index by index up to the source's length; stores built
	/// by this constructor all have the same lengths.
	/// </summary>
	public void Copy( GameItemData gameItemData ) {
		// 対象のアイテムをクリアする.
		this.ClearItem();

		// 既に持っているアイテムをコピー（初期状態ではコピーされない）.
		Item[] items = GetItems( E_ITEM_TYPE.ITEM );
		if( items != null ) {
			Item[] getItems = gameItemData.GetItems( E_ITEM_TYPE.ITEM );
			for( int i = 0; i < getItems.Length; ++i ) {
				items[ i ] = getItems[ i ];
			}
		}

		items = GetItems( E_ITEM_TYPE.WEAPON );
		if( items != null ) {
			Item[] getItems = gameItemData.GetItems( E_ITEM_TYPE.WEAPON );
			for( int i = 0; i < getItems.Length; ++i ) {
				items[ i ] = getItems[ i ];
			}
		}

		items = GetItems( E_ITEM_TYPE.PROTECTOR );
		if( items != null ) {
			Item[] getItems = gameItemData.GetItems( E_ITEM_TYPE.PROTECTOR );
			for( int i = 0; i < getItems.Length; ++i ) {
				items[ i ] = getItems[ i ];
			}
		}

		items = GetItems( E_ITEM_TYPE.PET );
		if( items != null ) {
			Item[] getItems = gameItemData.GetItems( E_ITEM_TYPE.PET );
			for( int i = 0; i < getItems.Length; ++i ) {
				items[ i ] = getItems[ i ];
			}
		}
	}

	/// <summary>
	/// Each non-empty source entry goes through this store's SetItem, so it stacks or takes a free
	/// slot and fires this store's callback. SetItem's false result is ignored, and the source is
	/// left unchanged.
	/// </summary>
	public void Merge( GameItemData gameItemData ) {
		Item[] items = gameItemData.GetItems( E_ITEM_TYPE.ITEM );

		// どうぐ.
		for( int i = 0; i < items.Length; ++i ) {
			if( items[ i ].IsNone == false ) {
				this.SetItem( items[ i ] );
			}
		}

		// 武器.
		items = gameItemData.GetItems( E_ITEM_TYPE.WEAPON );
		
		for( int i = 0; i < items.Length; ++i ) {
			if( items[ i ].IsNone == false ) {
				this.SetItem( items[ i] );
			}
		}

		// 防具.
		items = gameItemData.GetItems( E_ITEM_TYPE.PROTECTOR );
		
		for( int i = 0; i < items.Length; ++i ) {
			if( items[ i ].IsNone == false ) {
				this.SetItem( items[ i ] );
			}
		}

		// ペット.
		items = gameItemData.GetItems( E_ITEM_TYPE.PET );
		
		for( int i = 0; i < items.Length; ++i ) {
			if( items[ i ].IsNone == false ) {
				this.SetItem( items[ i ] );
			}
		}
	}

	private void SortItem( E_ITEM_TYPE itemType ) {
		Item[] items = GetItems( itemType );
		if( items != null ) {
			Array.Sort( items, Item.Compare );
		}
	}

}

[Serializable]
public struct GamePlayerPowerUp {
	public int mPower;
	public int mSpeed;
	public int mVital;
	public int mMagic;
	public int mLuck;
	public int mMove;

	public E_POWERUP_TYPE mType;

	/// <summary>
	/// A counter above its maximum counts as full, and the Calc methods then return the maximum
	/// itself.
	/// </summary>
	private static readonly int POWER_MAX = 9;
	private static readonly int SPEED_MAX = 9;
	private static readonly int VITAL_MAX = 9;
	private static readonly int MAGIC_MAX = 9;
	private static readonly int LUCK_MAX = 9;
	private static readonly float MOVE_MAX = 1.5f;

	public void StartStage() {
		mPower = 0;
		mSpeed = 0;
		mVital = 0;
		mMagic = 0;
		mLuck = 0;
		mMove = 0;
		mType = E_POWERUP_TYPE.NONE;
	}

	/// <summary>
	/// Full means strictly greater than the maximum: 9 is not full, 10 is.
	/// </summary>
	public bool IsFullPower() {
		int power = mPower;
		return( power > POWER_MAX );
	}

	public bool IsFullSpeed() {
		int speed = mSpeed;
		return( speed > SPEED_MAX );
	}

	public bool IsFullVital() {
		int vital = mVital;
		return( vital > VITAL_MAX );
	}

	public bool IsFullMagic() {
		int magic = mMagic;
		return( magic > MAGIC_MAX );
	}

	public bool IsFullLuck() {
		int luck = mLuck;
		return( luck > LUCK_MAX );
	}

	public bool IsFullMove() {
		// mMove counts tenths: 12 means 1.2, and 16 means 1.6, which exceeds 1.5 and is full.
		float move = mMove * 0.1f;
		return( move > MOVE_MAX );
	}

	// パワーの計算値を求める.
	public int CalcPower() {
		// Clamps the counter: 12 gives 9, and 4 gives 4.
		if( this.IsFullPower() == true ) {
			return( POWER_MAX );
		}
		else {
			return( mPower );
		}
	}

	// スピードの計算値を求める.
	public int CalcSpeed() {
		if( this.IsFullSpeed() == true ) {
			return( SPEED_MAX );
		}
		else {
			return( mSpeed );
		}
	}

	// バイタルの計算値を求める.
	public int CalcVital() {
		if( this.IsFullVital() == true ) {
			return( VITAL_MAX );
		}
		else {
			return( mVital );
		}
	}

	// マジックの計算値を求める.
	public int CalcMagic() {
		if( this.IsFullMagic() == true ) {
			return( MAGIC_MAX );
		}
		else {
			return( mMagic );
		}
	}

	// ラックの計算値を求める.
	public int CalcLuck() {
		if( this.IsFullLuck() == true ) {
			return( LUCK_MAX );
		}
		else {
			return( mLuck );
		}
	}

	// 移動力の計算地を求める.
	public float CalcMove() {
		// Returns the move value in tenths with a cap: 12 gives 1.2, and 16 gives 1.5.
		if( this.IsFullMove() == true ) {
			return( MOVE_MAX );
		}
		else {
			return( mMove * 0.1f );
		}
	}
}
