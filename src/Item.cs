/*
 * Describes an owned item as a value of type, ID and count with per-type caps: 99 for consumables,
 * 1 for weapons and protectors, 64 for pets and 0 for anything else. Pet rarity is derived from
 * the count alone. ItemDataBase is a singleton that, on Create, reads the item, weapon and
 * protector text assets as arrays of fixed 516-byte records, each holding a 4-byte ID, a 256-byte
 * name field and a 256-byte description field with zero-terminated UTF-8 text. Names and
 * descriptions are then found by type and ID, with the alternate weapon and protector entries
 * stored 1000 IDs higher.
 */
using UnityEngine;
using TalvoVel;

//! アイテム
public struct Item {
	public E_ITEM_TYPE mType;	//!< タイプ
	public int mID;				//!< ID
	public int mNum;			//!< 数

	public static readonly int S_EQUIP_ITEM_MAX = 1;		//!< 装備品の最大所持数
	public static readonly int S_USE_ITEM_MAX = 99;			//!< 消費アイテムの最大所持数
	public static readonly int S_PET_ITEM_MAX = 64;		    //!< ペットアイテムの最大所持数
	/// <summary>
	/// Never assigned, so it holds the struct default.
	/// </summary>
	public static readonly Item Empty;						//!< なにも持っていない (NONE, 0, 0)

	// コンストラクタ
	public Item( E_ITEM_TYPE type, int id, int num ) {
		this.mType	= type;
		this.mID	= id;
		this.mNum	= num;
	}

	//! なにも持っていない
	public bool IsNone {
		get { return ( mType == E_ITEM_TYPE.NONE ); }
	}

	//! 道具アイテム
	public bool IsItem {
		get { return ( mType == E_ITEM_TYPE.ITEM ); }
	}

	//! 武器アイテム
	public bool IsWeapon {
		get { return ( mType == E_ITEM_TYPE.WEAPON ); }
	}

	//! 防具アイテム
	public bool IsProtector {
		get { return ( mType == E_ITEM_TYPE.PROTECTOR ); }
	}

	//! ペットアイテム
	public bool IsPet {
		get { return ( mType == E_ITEM_TYPE.PET ); }
	}

	//! ペットのRare差分取得
	public E_ITEM_PET_RARE GetRare() {
		// Pet rarity by count: 64 or more is ULTRA_RARE, 16 to 63 is SUPER_RARE, 4 to 15 is RARE
		// and below 4 is NORMAL, so a count of 20 gives SUPER_RARE; non-pets give NONE.
		if ( IsPet ) {
			if ( IsMaxNum() ) {
				return E_ITEM_PET_RARE.ULTRA_RARE;
			}
			else if ( this.mNum >= 16 ) {
				return E_ITEM_PET_RARE.SUPER_RARE;
			}
			else if ( this.mNum >= 4 ) {
				return E_ITEM_PET_RARE.RARE;
			}
			return E_ITEM_PET_RARE.NORMAL;
		}
		
		return E_ITEM_PET_RARE.NONE;
	}

	//! 所持数を判定
	public int GetMaxItemNum() {
		if ( this.mType == E_ITEM_TYPE.ITEM ) {
			return Item.S_USE_ITEM_MAX;
		}
		else if ( this.mType == E_ITEM_TYPE.WEAPON ||
				  this.mType == E_ITEM_TYPE.PROTECTOR ) {
			return Item.S_EQUIP_ITEM_MAX;
		}
		else if ( IsPet ) {
			return S_PET_ITEM_MAX;
		}
		
		// NONE and any other type have a cap of 0.
		return 0;
	}

	//! 所持最大数
	public bool IsMaxNum() {
		int maxNum = GetMaxItemNum();
		// Types with a cap of 0 are never reported as full.
		if ( maxNum <= 0 ) {
			return false;
		}
		else {
			return ( this.mNum >= maxNum );
		}
	}

	//! 比較
	public bool IsEqual( Item item ) {
		// TYPEとIDが同時に等しい
		if ( this.mType == item.mType && this.mID == item.mID ) {
			return true;
		}
		return false;
	}

	//! クリア
	public void ClearItem() {
		this.mType	= E_ITEM_TYPE.NONE;
		this.mID	= 0;
		this.mNum	= 0;
	}

	//! +
	public bool AddItem( int num ) {
		// The count is added before clamping, so 95 plus 10 becomes 105, is cut to 99 and returns
		// false; a type with cap 0 is clamped to 0, and a negative amount is not clamped.
		this.mNum += num;

		int maxNum = GetMaxItemNum();
		if ( this.mNum > maxNum ) {
			this.mNum = maxNum;
			return false;
		}

		return true;
	}

	public bool DecItem() {
		// A count of zero or less refuses the decrement and leaves the item as it is.
		if ( this.mNum <= 0 ) {
			return false;
		}

		// Reaching zero clears type and ID too, so the slot reads as empty.
		if ( --this.mNum <= 0 ) {
			ClearItem();
		}

		return true;
	}

	//! データ設定
	public void SetItem( Item item ) {
		this.mID	= item.mID;
		this.mType	= item.mType;
		this.mNum	= item.mNum;

		int maxNum = GetMaxItemNum();
		// Only an excess is cut to the cap; a negative copied count stays negative.
		if ( this.mNum > maxNum ) {
			this.mNum = maxNum;
		}
	}

	public static int Compare( Item x, Item y ) {
		int xVal = x.mID;
		// Sort key is type times 10000 plus ID, for example type 2 with ID 5 gives 20005; type 0
		// is given 100000 instead, so with an ID of 3 it gives 100003 and sorts after types 1 to 9
		// whenever IDs stay below 10000.
		int xType = ( (int)x.mType != 0 ) ? (int)x.mType * 10000 : 100000;
		int yVal = y.mID;
		int yType = ( (int)y.mType != 0 ) ? (int)y.mType * 10000 : 100000;

		int xOut = xVal + xType;
		int yOut = yVal + yType;

		if ( xOut < yOut ) {
			return -1;
		}
		else if ( xOut > yOut ) {
			return 1;
		}
		else {
			return 0;
		}
	}
};

//! アイテム名
public class ItemName {
	public int mID;			//!< ID
	public string mName;	//!< アイテム名
	public string mDesc;	//!< 説明

	// コンストラクタ
	public ItemName( int id, string name, string desc ) {
		mID = id;
		mName = name;
		mDesc = desc;
	}
}

//! アイテム名管理クラス
public class ItemDataBase {
	private static ItemDataBase sInstance = null;	//!< スタティック変数

	private ItemName[] mItemName		= null;		//!< アイテム名
	private ItemName[] mWeaponName		= null;		//!< 武器名
	private ItemName[] mProtectorName	= null;		//!< 防具名

	// 実装：プライベートコンストラクタ
	private ItemDataBase() {
		// アイテム名
		int itemNum = ConvNum( E_ITEM_TYPE.ITEM );
		// Each of the three tables is sized from its asset's record count, and each record is
		// parsed for ID, name and description in turn, each call reading the asset again.
		mItemName = new ItemName[itemNum];
		if ( mItemName != null ) {
			for ( int i = 0; i < itemNum; ++i ) {
				int id = ConvID( E_ITEM_TYPE.ITEM, i );
				string name = ConvName( E_ITEM_TYPE.ITEM, i );
				string desc = ConvDesc( E_ITEM_TYPE.ITEM, i );
				mItemName[i] = new ItemName( id, name, desc );
			}
		}

		// 武器名
		int weaponNum = ConvNum( E_ITEM_TYPE.WEAPON );
		mWeaponName = new ItemName[weaponNum];
		if ( mWeaponName != null ) {
			for ( int i = 0; i < weaponNum; ++i ) {
				int id = ConvID( E_ITEM_TYPE.WEAPON, i );
				string name = ConvName( E_ITEM_TYPE.WEAPON, i );
				string desc = ConvDesc( E_ITEM_TYPE.WEAPON, i );
				mWeaponName[i] = new ItemName( id, name, desc );
			}
		}

		// 防具名
		int protectorNum = ConvNum( E_ITEM_TYPE.PROTECTOR );
		mProtectorName = new ItemName[protectorNum];
		if ( mProtectorName != null ) {
			for ( int i = 0; i < protectorNum; ++i ) {
				int id = ConvID( E_ITEM_TYPE.PROTECTOR, i );
				string name = ConvName( E_ITEM_TYPE.PROTECTOR, i );
				string desc = ConvDesc( E_ITEM_TYPE.PROTECTOR, i );
				mProtectorName[i] = new ItemName( id, name, desc );
			}
		}
	}

	/// <summary>
	/// One record: a 4-byte ID followed by two 256-byte text fields, 516 bytes in all.
	/// </summary>
	private static readonly int	S_DATA_LENGTH	= 4 + 256 * 2;	//!< Assetの要素長

	//! インスタンスを取得
	public static ItemDataBase Instance {
		get { return sInstance; }
	}

	//! 全てのインスタンスを作成
	public static bool Create() {
		// すでに作成済み
		if ( sInstance == null ) {
			sInstance = new ItemDataBase();
		}

		return ( sInstance != null );
	}

	// 全てのインスタンスの破棄
	public static void Delete() {
		// Only the reference is dropped; nothing else is released.
		sInstance = null;
	}

	//! アイテム名を取得
	public string GetName( Item item, bool isWomen ) {
		ItemName	itemName = Search( item, isWomen );
		if ( itemName == null ) {
			return null;
		}

		return itemName.mName;
	}

	//! 説明を取得
	public string GetDesc( Item item, bool isWomen ) {
		ItemName	itemName = Search( item, isWomen );
		if ( itemName == null ) {
			return null;
		}

		return itemName.mDesc;
	}

	//! アイテム名を検索
	private ItemName Search( Item item, bool isWomen ) {
		// Weapons and protectors with isWomen look up the ID plus 1000, for example weapon 12
		// becomes 1012; items ignore isWomen, and any other type finds nothing.
		int			varietyOfs	= 0;
		ItemName[]	list		= null;
		switch( item.mType ) {
		case E_ITEM_TYPE.ITEM:
			list = mItemName;
			break;
		case E_ITEM_TYPE.WEAPON:
			list = mWeaponName;
			if ( isWomen ) {
				varietyOfs = 1000;
			}
			break;
		case E_ITEM_TYPE.PROTECTOR:
			list = mProtectorName;
			if ( isWomen ) {
				varietyOfs = 1000;
			}
			break;
		}

		if ( list != null ) {
			// Linear scan that returns the first entry with a matching ID.
			foreach ( ItemName n in list ) {
				if ( item.mID + varietyOfs == n.mID ) {
					return n;
				}
			}
		}

		return null;
	}

	// 要素数をカウント
	private int ConvNum( E_ITEM_TYPE type ) {
		byte[] data = GetAsset( type );
		// Integer division drops a trailing partial record, for example 1548 bytes give 3 records.
		int num = data.Length / S_DATA_LENGTH;
		return num;
	}

	// IDを変換
	private int ConvID( E_ITEM_TYPE type, int index ) {
		byte[] data = GetData( type, index );
		if ( data == null ) {
			return -1;
		}

		// 先頭はアイテムID(4 bytes)
		int id = System.BitConverter.ToInt32( data, 0 );

		return id;
	}

	// 名前を変換
	private string ConvName( E_ITEM_TYPE type, int index ) {
		byte[] data = GetData( type, index );
		if ( data == null ) {
			return null;
		}

		// 名前の長さを求める
		int nameMaxLen = 256;
		int nameLen = 0;
		// Scans at most 256 bytes and stops at the first zero; a field filled to 256 bytes without
		// a zero is taken whole.
		for ( int i = 0; i < nameMaxLen; ++i ) {
			byte s = data[4+i];
			if ( s == 0 ) {
				break;
			}
			nameLen++;
		}
		if ( nameLen <= 0 ) {
			// An empty name returns null, not an empty string.
			return null;
		}

		// 名前データをコピー
		byte[] nameData = new byte[nameLen];
		System.Array.Copy( data, 4, nameData, 0, nameLen );
		// The length counted is in bytes, so multibyte UTF-8 characters are decoded correctly.
		string name = System.Text.Encoding.UTF8.GetString( nameData );

		return name;
	}

	// 説明を変換
	private string ConvDesc( E_ITEM_TYPE type, int index ) {
		byte[] data = GetData( type, index );
		if ( data == null ) {
			return null;
		}

		// 説明の長さを求める
		int nameMaxLen = 256;
		int nameLen = 0;
		for ( int i = 0; i < nameMaxLen; ++i ) {
			// The description field starts after the ID and the name field, at byte 260 of the
			// record.
			byte s = data[4+nameMaxLen+i];
			if ( s == 0 ) {
				break;
			}
			nameLen++;
		}
		if ( nameLen <= 0 ) {
			return null;
		}

		// 説明データをコピー
		byte[] nameData = new byte[nameLen];
		System.Array.Copy( data, 4+nameMaxLen, nameData, 0, nameLen );
		string name = System.Text.Encoding.UTF8.GetString( nameData );

		return name;
	}

	// IDからAssetを取得
	private byte[] GetAsset( E_ITEM_TYPE type ) {
		TextAsset		itemAsset = null;
		TextAsset		weaponAsset = null;
		TextAsset		protectorAsset = null;

		switch( type ) {
		case E_ITEM_TYPE.ITEM:
			NgResouce.Instance.SearchAsset<TextAsset>( "item", out itemAsset );
			if ( itemAsset == null ) {
				return null;
			}
			return itemAsset.bytes;
			
		case E_ITEM_TYPE.WEAPON:
			NgResouce.Instance.SearchAsset<TextAsset>( "weapon", out weaponAsset );
			if ( weaponAsset == null ) {
				return null;
			}
			return weaponAsset.bytes;
			
		case E_ITEM_TYPE.PROTECTOR:
			NgResouce.Instance.SearchAsset<TextAsset>( "protector", out protectorAsset );
			if ( protectorAsset == null ) {
				return null;
			}
			return protectorAsset.bytes;
		}

		// Types other than ITEM, WEAPON and PROTECTOR have no asset and get null.
		return null;
	}

	// データ取得
	private byte[] GetData( E_ITEM_TYPE type, int index ) {
		byte[]	data	= GetAsset( type );
		if ( data == null ) {
			return null;
		}

		int num = data.Length / S_DATA_LENGTH;
		// An index outside the record range gives null; otherwise one whole record is copied out.
		if ( 0 <= index && index < num ) {
			byte[] dest = new byte[S_DATA_LENGTH];
			System.Array.Copy( data, index * S_DATA_LENGTH, dest, 0, S_DATA_LENGTH );
			return dest;
		}

		return null;
	}

	// アイテムからデータを取得
	private byte[] GetData( Item item ) {
		byte[]	data	= GetAsset( item.mType );
		if ( data == null ) {
			return null;
		}

		// フルスキャン
		int num = data.Length / S_DATA_LENGTH;
		// Scans records in order, comparing each record's leading ID, and copies the first match.
		for ( int i = 0; i < num; ++i ) {
			int id = System.BitConverter.ToInt32( data, i * S_DATA_LENGTH );
			if ( id == item.mID ) {
				byte[] dest = new byte[S_DATA_LENGTH];
				System.Array.Copy( data, i * S_DATA_LENGTH, dest, 0, S_DATA_LENGTH );
				return dest;
			}
		}

		return null;
	}
}
