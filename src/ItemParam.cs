/*
 * Keeps a fixed table of consumable item parameters, including effect, use timing, effect value,
 * price, unlock flag, name and a charge-shop mark, and answers lookups by ID, by table position
 * and by name. The regular shop shows entries with a positive price whose flag is negative or set,
 * the charge shop shows entries with a negative price and the charge mark, and the WithoutFlag
 * variants ignore flags. Each count method walks the same filter as its matching index getter, so
 * indexes 0 to count minus 1 map onto the listed entries. IsBuyable checks the ownership cap,
 * price and effect-specific conditions. EquipParam holds equipment values.
 */
using UnityEngine;

// アイテムパラメータ
public struct ItemParam {
	public int mID;						//!< アイテムID
	public E_ITEM_EFFECT mEffect;		//!< 効果
	public E_ITEM_USE mUse;				//!< 使用用途
	public int mParam;					//!< 効果に対応したパラメータ
	public int mBuyRate;				//!< 価格　0なら売れない、負数なら値段は0
	/// <summary>
	/// A negative number means no flag is needed; otherwise the NgFlag must be set before the entry
	/// shows in the regular shop.
	/// </summary>
	public int mFlagNo;
	public string mName;				//!< アイテム名　nullなら使われない
	public bool mIsChargeItem;			//!< チャージショップ用のアイテムならtrue

	/// <summary>
	/// By default there is no flag, no name and no charge mark.
	/// </summary>
	public ItemParam( int id, E_ITEM_EFFECT effect, E_ITEM_USE use, int param, int buyRate, int flagNo = -1, string name = null, bool isChargeItem = false ) {
		this.mID		= id;
		this.mEffect	= effect;
		this.mUse		= use;
		this.mParam		= param;
		this.mBuyRate	= buyRate;
		this.mFlagNo	= flagNo;
		this.mName		= name;
		this.mIsChargeItem	= isChargeItem;
	}
}

// アイテムパラメータ管理
public class ItemParamTable {
	//!< アイテムパラメータ　増やすと購入画面に出る
	private static ItemParam[]	sTable	= {
		new ItemParam( 0, E_ITEM_EFFECT.RECOVER_HP, E_ITEM_USE.NEED, 200, 500, 1, "recoverhp100" ),
		new ItemParam( 1, E_ITEM_EFFECT.RECOVER_HP, E_ITEM_USE.NEED, 3000, 1000, 20, "recoverhp1000" ),	
		new ItemParam( 2, E_ITEM_EFFECT.RECOVER_HP, E_ITEM_USE.NEED, 10000, 5000, 35, "recoverhp5000" ),	
		new ItemParam( 3, E_ITEM_EFFECT.RECOVER_HP, E_ITEM_USE.NEED, 30000, 10000, 43, "recoverhpall" ),	
		new ItemParam( 5, E_ITEM_EFFECT.RECOVER_STAMINA, E_ITEM_USE.SHOP, 999999, -100, -1, "hyouroux", true ),	
		new ItemParam( 6, E_ITEM_EFFECT.REVIVAL, E_ITEM_USE.NEED, 999999, -1, -1, "revival" ),	
		new ItemParam( 7, E_ITEM_EFFECT.HP_UP, E_ITEM_USE.SHOP, 3000, -100, -1, "hp3000", true ),
		new ItemParam( 8, E_ITEM_EFFECT.DROP_ITEM_BONUS, E_ITEM_USE.STAGE_START, 25, -1, -1, "dropbonusi" ),	
		new ItemParam( 9, E_ITEM_EFFECT.DROP_GOLD_BONUS, E_ITEM_USE.STAGE_START, 25, -1, -1, "dropbonusg" ),
		new ItemParam( 10, E_ITEM_EFFECT.DROP_EXP_BONUS, E_ITEM_USE.STAGE_START, 25, -1, -1, "dropbonuse" ),
		new ItemParam( 11, E_ITEM_EFFECT.DROP_DOUBLE_BONUS, E_ITEM_USE.SHOP, 200, -500, -1, "special", true ),
		new ItemParam( 12, E_ITEM_EFFECT.ENCOUNT_UP, E_ITEM_USE.STAGE_START, 1, 500, 15, "encountup" ),
		new ItemParam( 13, E_ITEM_EFFECT.ENCOUNT_DOWN, E_ITEM_USE.STAGE_START, 1, 500, 15, "encountdown" ),
		new ItemParam( 14, E_ITEM_EFFECT.STATUS_BONUS_UP, E_ITEM_USE.SHOP, 100, -100, -1, "kisekinomi", true ),
		new ItemParam( 16, E_ITEM_EFFECT.MOVE_UP, E_ITEM_USE.STAGE_START, 50, 5000, 20, "moveup" ),
		new ItemParam( 18, E_ITEM_EFFECT.RECOVER_STATUS_CHANGE, E_ITEM_USE.NEED, 180, 1000, 5, "recoverstatuschange1" ),
		new ItemParam( 19, E_ITEM_EFFECT.RECOVER_STATUS_CHANGE, E_ITEM_USE.NEED, 360, 3000, 25, "recoverstatuschange2" ),	
		new ItemParam( 20, E_ITEM_EFFECT.DEATH_MARCH, E_ITEM_USE.STAGE_START, 500, 5000, 43, "deathmarch" ),	
	};

	//! データ取得
	public static bool GetItemParam( Item item, ref ItemParam param ) {
		// Only ITEM-type items are looked up; on failure param is left untouched.
		if ( item.mType == E_ITEM_TYPE.ITEM ) {
			foreach ( ItemParam p in sTable ) {
				if ( p.mID == item.mID ) {
					param = p;
					return true;
				}
			}
		}

		return false;
	}

	//! ナンバーから直接データ取得
	public static bool GetItemParam( int index, ref ItemParam param ) {
		// Takes a table position, not an ID; IDs skip 4, 15 and 17, so position 4 holds ID 5.
		if ( 0 <= index && index < sTable.Length ) {
			param = sTable[index];
			return true;
		}

		return false;
	}

	//! アイテムの要素数を取得
	public static int GetItemParamNum() {
		return sTable.Length;
	}

	//! ショップ用アイテムの要素数を取得
	public static int GetShopItemParamNum() {
		int cnt = 0;
		for ( int i = 0; i < sTable.Length; ++i ) {
			bool isAvailable = (sTable[i].mFlagNo >= 0) ? NgFlag.IsSet( sTable[i].mFlagNo ) : true;
			
			// With only flag 15 set, the count is 2, the entries with IDs 12 and 13, because every
			// positive-price entry in the table has a flag.
			if ( sTable[i].mBuyRate > 0 ) {
				if ( isAvailable ) {
					cnt++;
				}
			}
		}
		return cnt;
	}


	//! ショップ用アイテム要素取得
	public static bool GetShopItemParam( int index, ref ItemParam param ) {
		int cnt = 0;
		for ( int i = 0; i < sTable.Length; ++i ) {
			bool isAvailable = (sTable[i].mFlagNo >= 0) ? NgFlag.IsSet( sTable[i].mFlagNo ) : true;
			
			if ( sTable[i].mBuyRate > 0 ) {
				if ( isAvailable ) {
					// cnt is compared before it is incremented, so index 0 returns the first entry
					// that passes the filter.
					if ( cnt++ == index ) {
						param = sTable[i];
						return true;
					}
				}
			}
		}
		return false;
	}


	//! チャージ用ショップのアイテムの要素数を取得
	public static int GetChargeShopItemParamNum() {
		int cnt = 0;
		for ( int i = 0; i < sTable.Length; ++i ) {
			
			// Matches IDs 5, 7, 11 and 14, a count of 4; entries with a negative price but no
			// charge mark, such as ID 6, are left out.
			if ( (sTable[i].mBuyRate < 0)&&( sTable[i].mIsChargeItem ) ) {
					cnt++;
			}
		}
		return cnt;
	}


	//! チャージ用ショップのアイテム要素取得
	public static bool GetChargeShopItemParam( int index, ref ItemParam param ) {
		int cnt = 0;
		for ( int i = 0; i < sTable.Length; ++i ) {

			if ( (sTable[i].mBuyRate < 0)&&(sTable[i].mIsChargeItem)) {
					if ( cnt++ == index ) {
						param = sTable[i];
						return true;
				}
			}
		}
		return false;
	}


	
	//! ショップ用アイテムの要素数を取得
	public static int GetShopItemParamNumWithoutFlag() {
		int cnt = 0;
		for ( int i = 0; i < sTable.Length; ++i ) {			
			// Counts every positive-price entry whatever the flags, 10 in the current table.
			if ( sTable[i].mBuyRate > 0 ) {
					cnt++;
			}
		}
		return cnt;
	}

	//! ショップ用アイテム要素取得
	public static bool GetShopItemParamWithoutFlag( int index, ref ItemParam param ) {
		int cnt = 0;
		for ( int i = 0; i < sTable.Length; ++i ) {			
			if ( sTable[i].mBuyRate > 0 ) {
					if ( cnt++ == index ) {
						param = sTable[i];
						return true;
				}
			}
		}
		return false;
	}


	
	//! 名前を取得
	public static string GetItemName( int itemID ) {
		foreach( ItemParam p in sTable ) {
			if ( p.mID == itemID ) {
				return p.mName;
			}
		}

		return null;
	}

	//! 名前からIDを取得
	public static int GetItemID( string name ) {
		foreach( ItemParam p in sTable ) {
			// Every entry has a name; a null argument matches none and gives -1.
			if ( p.mName.Equals( name ) ) {
				return p.mID;
			}
		}

		return -1;
	}

	//! 購入可能かここでチェック
	public static bool IsBuyable( Item item, ItemParam itemParam, int money ) {
		GameData gd = GameData.Instance;
		if ( gd == null ) {
			return false;
		}

		// すでに持ちすぎ
		bool isMax = gd.IsOwnItemMaxNum( item );
		// Checks run in order, and the first one that fails returns false.
		if ( isMax ) {
			return false;
		}

		// 値段が足りない
		int cost = itemParam.mBuyRate;
		// A negative price passes this check for any non-negative amount of money.
		if ( cost > money ) {
			return false;
		}

		// スタミナ全快状態では買えない
		if ( itemParam.mEffect == E_ITEM_EFFECT.RECOVER_STAMINA && gd.IsFullStamina() ) {
			return false;
		}

		// ドロップ2倍のフラグ管理
		if ( itemParam.mEffect == E_ITEM_EFFECT.DROP_DOUBLE_BONUS && NgFlag.IsSet( GameFlag.DROP_DOUBLE_BONUS ) ) {
			// The double-drop item cannot be bought while its flag is already set.
			return false;
		}

		// パラメータアップ系
		if ( itemParam.mEffect == E_ITEM_EFFECT.STATUS_BONUS_UP ) {
			BattleParam bp = gd.PlayerBattleParam;
			if ( bp.IsMaxBaseParam( gd.PlayerJobType ) ) {
				return false;
			}
		}
		// HPアップ系
		if ( itemParam.mEffect == E_ITEM_EFFECT.HP_UP ) {
			BattleParam bp = gd.PlayerBattleParam;
			// HP_UP cannot be bought once max HP has reached the cap.
			if ( bp.mVital.MaxHP >= BattleParam.S_MAX_HP ) {
				return false;
			}
		}

		return true;
	}

	//! 購入可能かここでチェック
	public static bool IsBuyable( Item item, EquipParam equipParam, int money ) {
		GameData gd = GameData.Instance;
		if ( gd == null ) {
			return false;
		}

		// すでに持ちすぎ
		bool isMax = gd.IsOwnItemMaxNum( item );
		// Equipment is checked only against the ownership cap and the price.
		if ( isMax ) {
			return false;
		}

		// 値段が足りない
		int cost = equipParam.mBuyRate;
		if ( cost > money ) {
			return false;
		}

		return true;
	}

	//--------------------------------------------------------------------------------
	// コンバート制作モード関連にゃ

	// 指定フラグ数までに販売できるアイテムをカウント
	public static int CountSoldItem( int flagNum ) {
		int cnt = 0;
		for ( int i = 0; i < sTable.Length; ++i ) {
			bool isSold = false;
			// Entries without a flag always count if priced; flagged entries count only when the
			// flag number is at most flagNum and the flag is set, so flagNum 20 with flags 1, 5,
			// 15, 20 and 25 set gives 6, IDs 0, 1, 12, 13, 16 and 18.
			if ( sTable[i].mFlagNo < 0 ) {
				isSold = true;
			}
			else if ( sTable[i].mFlagNo <= flagNum && NgFlag.IsSet( sTable[i].mFlagNo ) ) {
				isSold = true;
			}
			
			if ( sTable[i].mBuyRate > 0 ) {
				if ( isSold ) {
					cnt++;
				}
			}
		}
		return cnt;
	}
}

// 装備品のパラメータ
public struct EquipParam {
	public int mID;						//!< アイテムID
	public int mValue;					//!< 能力値
	public int mWeight;					//!< ポジション　武器なら攻撃力、防具なら守備力
	public int mBuyRate;				//!< 価格
	public int mExchangeRate;			//!< 良い武器の交換レート
	public int mFlagNo;

	public EquipParam( int id, int val, int weight, int buyRate, int exchangeRate, int flagNo ) {
		this.mID		= id;
		this.mValue		= val;
		this.mWeight	= weight;
		this.mBuyRate	= buyRate;
		this.mExchangeRate = exchangeRate;
		this.mFlagNo = flagNo;
	}
}
