/*
 * Holds two fixed static tables of EquipParam rows, one for weapons and one for protectors, and
 * offers the same lookups over each. A row can be fetched by matching an Item's mID, which only
 * happens when the item's type matches the table, or by its raw array position. The shop lookups
 * count only rows whose mBuyRate is above zero. The flag-aware variants also require mFlagNo to be
 * negative, or its flag to be set according to NgFlag.IsSet. Each shop lookup has a matching Num
 * method that returns how many rows pass its filter, so its valid indices run from 0 to Num-1.
 */
using UnityEngine;

public class WeaponParamTable
{
    /// <summary>
    /// GetItemParam(int) and the shop scans read rows by position, so reordering rows changes which
    /// item a given index yields. GetItemParam(Item) matches by mID instead.
    /// </summary>
    private static EquipParam[] sTable = {
		new EquipParam( 0, 6,	1,	-1,		0, -1 ),
		new EquipParam( 1, 9,	2,	70,		7, 1 ),
		new EquipParam( 2, 11,	2,	550,	55, 3 ),
		new EquipParam( 3, 15,	2,	1000,	100, 4 ),
		new EquipParam( 4, 19,	2,	2000,	200, 5 ),
		new EquipParam( 5, 25,	3,	3600,	360, 5 ),
		new EquipParam( 6, 32,	3,	5400,	540, 5 ),
		new EquipParam( 7, 41,	4,	6300,	630, 10 ),
		new EquipParam( 8, 63,	9,	-1,		0, -1 ),
		new EquipParam( 9, 68,	6,	9000,	900, 12 ),
		new EquipParam( 10, 71,	7,	11000,	1100, 12 ),
		new EquipParam( 11, 78,	5,	-1,		0, -1 ),
		new EquipParam( 12, 79,	7,	12000,	1200, 15 ),
		new EquipParam( 13, 86,	6,	-1,		0, -1 ),
		new EquipParam( 14, 93,	8,	18000,	1800, 17 ),
		new EquipParam( 15, 98,	9,	21000,	2100, 17 ),
		new EquipParam( 16, 10,	-100,	-1,	0, -1 ),
		new EquipParam( 17, 109, 9,	23000, 2300, 20 ),
		new EquipParam( 18, 128, 8,	-1, 0, -1 ),
		new EquipParam( 19, 131, 10, 27000, 2700, 20 ),
		new EquipParam( 20, 138, 10, 29000, 2900, 22 ),
		new EquipParam( 21, 156, 16, -1,	0, -1 ),
		new EquipParam( 22, 154, 11, 35000, 3500, 25 ),
		new EquipParam( 23, 166, 9,	-1,		0, -1 ),
		new EquipParam( 24, 181, 12, 40000, 4000, 27 ),
		new EquipParam( 25, 206, 10, -1,	0, -1 ),
		new EquipParam( 26, 196, 13, 43000, 4300, 27 ),
		new EquipParam( 27, 213, 16, -1,	0, -1 ),
		new EquipParam( 28, 203, 13, 50000, 5000, 30 ),
		new EquipParam( 29, 214, 13, 56000, 5600, 30 ),
		new EquipParam( 30, 224, 12, -1,	0, -1 ),
		new EquipParam( 31, 22, -150, -1,	0, -1 ),
		new EquipParam( 32, 232, 14, 65000, 6500, 32 ),
		new EquipParam( 33, 253, 13, -1,	0, -1 ),
		new EquipParam( 34, 249, 15, 70000, 7000, 35 ),
		new EquipParam( 35, 257, 15, 90000, 8000, 35 ),
		new EquipParam( 36, 304, 13, -1, 0, -1 ),
		new EquipParam( 37, 296, 25, -1, 0, -1 ),
		new EquipParam( 38, 277, 16, 110000, 9500, 37 ),
		new EquipParam( 39, 310, 12, -1, 0, -1 ),
		new EquipParam( 40, 283, 16, 140000, 10000, 40 ),
        new EquipParam( 41, 307, 21, 170000, 12000, 40 ),
        new EquipParam( 42, 342, 13, -1, 0, -1 ),
        new EquipParam( 43, 336, 17, 200000, 15000, 43 ),
        new EquipParam( 44, 366, 18, -1, 0, 43 ),
        new EquipParam( 45, 366, 18, 250000, 20000, 43 ),
        new EquipParam( 46, 397, 18, 300000, 30000, 45 ),
        new EquipParam( 47, 470, 16, -1, 0, -1 ),		
		new EquipParam( 48, 888, 888, -1, 0, -1 ),	 
		new EquipParam(49, 999, 0, 999999, 99999, 2)
    };


	/// <summary>
	/// 武器=Itemから武器パラメータを取得
	/// </summary>
	/// <param name="item">装備データ</param>
	/// <param name="param">武器パラメータ</param>
	/// <returns>成否</returns>
	public static bool GetItemParam(Item item, ref EquipParam param)
    {
		// Only weapon items are searched. An item of any other type returns false without a scan,
		// and param keeps whatever value the caller passed in.
		if (item.mType == E_ITEM_TYPE.WEAPON)
        {
            for (int i = 0; i < sTable.Length; i++)
            {
                // Linear scan that returns the first row whose mID equals the item's. If two rows
                // shared an mID, the later ones could never be found here.
                if (sTable[i].mID == item.mID)
                {
                    param = sTable[i];
                    return true;
                }
            }
        }

        return false;
    }
	
	/// <summary>
	/// 武器パラメータを配列番号で取得
	/// </summary>
	/// <param name="index">武器配列番号</param>
	/// <param name="param">武器パラメータ</param>
	/// <returns>成否(配列外を指定するとfalseを返す)</returns>
	public static bool GetItemParam(int index, ref EquipParam param)
	{
		// The lower bound rejects negative indices. A failed call leaves param unchanged.
		if ((0 <= index) && (index < sTable.Length))
		{
			param = sTable[ index ];
			return true;
		}
		return false;
	}

	/// <summary>
	/// 武器テーブルのアイテム数を取得
	/// </summary>
	/// <returns>アイテム数</returns>
	public static int GetItemParamNum()
	{
		return sTable.Length;
	}

	/// <summary>
	/// フラグを見たテーブルから武器パラメータを取得
	/// </summary>
	/// <param name="index">武器配列番号</param>
	/// <param name="param">武器パラメータ</param>
	/// <returns>成否(配列外を指定するとfalseを返す)</returns>
	public static bool GetShopItemParam(int index, ref EquipParam param, bool isReverse)
	{
		// Both branches apply the same filter and differ only in scan direction. Index 0 is the
		// first qualifying row going forward and the last qualifying row in reverse.
		if ( isReverse == false )
		{
			int cnt = 0;
			for( int i = 0; i < sTable.Length; i++ )
			{
				// A negative mFlagNo means the row needs no flag and always passes; otherwise the
				// row is listed only while NgFlag.IsSet returns true for it. The flag is evaluated
				// before the mBuyRate test, so NgFlag.IsSet is also called for rows that are then
				// skipped.
				bool flag = ( sTable[ i ].mFlagNo >= 0 ) ? NgFlag.IsSet( sTable[ i ].mFlagNo ) : true;
				if( sTable[ i ].mBuyRate > 0 )
				{
					if( flag == true )
					{
						// cnt counts only qualifying rows, so index is a position within the
						// filtered list, not within sTable. For example, if only rows 1, 3 and 4
						// qualify, index 1 returns row 3.
						if( cnt == index )
						{
							param = sTable[ i ];
							return true;
						}
						cnt ++;
					}
				}
			}
		}
		else
		{
			int cnt = 0;
			// Walking from the end, the same example (rows 1, 3 and 4 qualifying) gives row 4 for
			// index 0 and row 1 for index 2.
			for( int i = sTable.Length - 1; i >= 0; i-- )
			{
				bool flag = ( sTable[ i ].mFlagNo >= 0 ) ? NgFlag.IsSet( sTable[ i ].mFlagNo ) : true;
				if( sTable[ i ].mBuyRate > 0 )
				{
					if( flag == true )
					{
						if( cnt == index )
						{
							param = sTable[ i ];
							return true;
						}
						cnt ++;
					}
				}
			}
		}
		// Reached when index is negative or not below the qualifying count. param is left
		// unchanged.
		return false;
	}

	/// <summary>
	/// フラグを見て武器テーブルの有効なアイテム数を取得
	/// </summary>
	/// <returns>アイテム数</returns>
	public static int GetShopItemParamNum()
	{
		// Uses exactly the filter of GetShopItemParam, so the result bounds that method's index in
		// either direction, as long as no flag changes between the two calls.
		int cnt = 0;
		for( int i = 0; i < sTable.Length; i++ )
		{
			bool flag = ( sTable[ i ].mFlagNo >= 0 ) ? NgFlag.IsSet( sTable[ i ].mFlagNo ) : true;
			if( sTable[ i ].mBuyRate > 0 )
			{
				if( flag == true )
				{
					cnt ++;
				}
			}
		}
		return cnt;
	}

	/// <summary>
	/// 買い物テーブルから武器パラメータを取得
	/// </summary>
	/// <param name="index">武器配列番号</param>
	/// <param name="param">武器パラメータ</param>
	/// <returns>成否(配列外を指定するとfalseを返す)</returns>
	public static bool GetShopItemParamWithoutFlag(int index, ref EquipParam param)
	{
		// Uses the same filtered-position indexing as GetShopItemParam but ignores flags, so rows
		// whose flag is unset are still included.
		int cnt = 0;
		for( int i = 0; i < sTable.Length; i ++ )
		{
			if( sTable[ i ].mBuyRate > 0 )
			{
				if( cnt == index )
				{
					param = sTable[ i ];
					return true;
				}
				cnt ++;
			}
		}
		return false;
	}

	/// <summary>
	/// 買い物テーブルについた武器テーブルの有効なアイテム数を取得
	/// </summary>
	/// <returns>アイテム数</returns>
	public static int GetShopItemParamNumWithoutFlag()
	{
		// This count matches GetShopItemParamWithoutFlag. It is never below GetShopItemParamNum,
		// because it drops the flag condition.
		int cnt = 0;
		for( int i = 0; i < sTable.Length; i++ )
		{
			if( sTable[ i ].mBuyRate > 0 )
			{
				cnt ++;
			}
		}
		return cnt;
	}
}

/// <summary>
/// Same structure and lookups as WeaponParamTable, over a separate protector table. A change to one
/// class's lookup logic does not carry over to the other.
/// </summary>
public class ProtectorParamTable
{
    private static EquipParam[] sTable = {
		new EquipParam( 0, 5,	1,	-1,		0, -1 ),
		new EquipParam( 1, 8,	2,	60,		6, 1 ),
		new EquipParam( 2, 10,	2,	500,	50, 3 ),
		new EquipParam( 3, 14,	3,	900,	90, 4 ),
		new EquipParam( 4, 18,	4,	1800,	180, 5 ),
		new EquipParam( 5, 24,	5,	3200,	320, 5 ),
		new EquipParam( 6, 30,	7,	4800,	480, 5 ),
		new EquipParam( 7, 40,	10,	5700,	570, 10 ),
		new EquipParam( 8, 62,	19,	-1,	0, -1 ),
		new EquipParam( 9, 66,	12,	7000,	700, 12 ),
		new EquipParam( 10, 69,	12,	9500,	950, 12 ),
		new EquipParam( 11, 67, 6,	-1,		0, -1 ),
		new EquipParam( 12, 75,	12,	10000,	1000, 15 ),
		new EquipParam( 13, 75,	14,	-1,		0, -1 ),
		new EquipParam( 14, 85,	14,	12000,	1200, 17 ),
		new EquipParam( 15, 44,	1,	-1,		0, -1 ),
		new EquipParam( 16, 98,	12,	-1,		0, -1 ),
		new EquipParam( 17, 104,	28,	-1,	0, -1 ),
		new EquipParam( 18, 103,	17,	20000,	2000, 20 ),
		new EquipParam( 19, 114,	18,	22000,	2200, 20 ),
		new EquipParam( 20, 120,	18,	26000,	2600, 22 ),
		new EquipParam( 21, 133,	15,	-1,	0, -1 ),
		new EquipParam( 22, 133,	20, 29000,  2900, 25 ),
		new EquipParam( 23, 143,	21,	-1,	0, -1 ),
		new EquipParam( 24, 155,	21, 32000,  3200, 25 ),
		new EquipParam( 25, 79,	2,	-1,	0, -1 ),
		new EquipParam( 26, 166,	22,	35000,	3500, 27 ),
		new EquipParam( 27, 184, 38,	-1,		0, -1 ),
		new EquipParam( 28, 171,	23,	38000,	3800, 30 ),
		new EquipParam( 29, 180,	23,	42000,	4200, 30 ),
		new EquipParam( 30, 189,	18,	-1,	0, -1 ),
		new EquipParam( 31, 185,	11,	-1,	0, -1 ),
		new EquipParam( 32, 194,	24,	48000,	4800, 32 ),
		new EquipParam( 33, 211,	19,	-1,	0, -1 ),
		new EquipParam( 34, 208,	24,	55000,	5000, 35 ),
		new EquipParam( 35, 213,	25,	63000,	5500, 35 ),
		new EquipParam( 36, 226,	12,	-1, 0, -1 ),
		new EquipParam( 37, 249,	43,	-1, 0, -1 ),
		new EquipParam( 38, 242,	20,	80000,	6000, 37 ),
		new EquipParam( 39, 254,	20,	-1,	0, -1 ),
		new EquipParam( 40, 237,	25, 100000, 6500, 40 ),
        new EquipParam( 41, 247,	25, 120000, 7000, 40 ),
        new EquipParam( 42, 286,	20, -1,	0, -1 ),
        new EquipParam( 43, 290, 	25, 150000, 8000, 43 ),
        new EquipParam( 44, 0, -250, -1, 0, -1 ),
        new EquipParam( 45, 320, 	25, 180000, 9000, 45 ),
        new EquipParam( 46, 351, 	25, 250000, 12000, 45 ),
        new EquipParam( 47, 382,  25, -1, 0, -1 ),
		new EquipParam( 48, 888, 888, -1, 0, -1 ),	 
		new EquipParam(49, 999, 0, 999999, 99999, 2)
    };

	/// <summary>
	/// 防具=Itemから防具パラメータを取得
	/// </summary>
	/// <param name="item">装備データ</param>
	/// <param name="param">防具パラメータ</param>
	/// <returns>成否</returns>
	public static bool GetItemParam(Item item, ref EquipParam param)
    {
        // Only protector items are searched here; weapon items and any other type return false.
        if (item.mType == E_ITEM_TYPE.PROTECTOR)
        {
            for (int i = 0; i < sTable.Length; i++)
            {
                if (sTable[i].mID == item.mID)
                {
                    param = sTable[i];
                    return true;
                }
            }
        }

        return false;
    }
	
	/// <summary>
	/// 防具パラメータを配列番号で取得
	/// </summary>
	/// <param name="index">防具配列番号</param>
	/// <param name="param">防具パラメータ</param>
	/// <returns>成否(配列外を指定するとfalseを返す)</returns>
	public static bool GetItemParam(int index, ref EquipParam param)
	{
		if ((0 <= index) && (index < sTable.Length))
		{
			param = sTable[ index ];
			return true;
		}
		return false;
	}

	/// <summary>
	/// 防具テーブルのアイテム数を取得
	/// </summary>
	/// <returns>アイテム数</returns>
	public static int GetItemParamNum()
	{
		return sTable.Length;
	}

	/// <summary>
	/// フラグを見たテーブルから防具パラメータを取得
	/// </summary>
	/// <param name="index">防具配列番号</param>
	/// <param name="param">防具パラメータ</param>
	/// <returns>成否(配列外を指定するとfalseを返す)</returns>
	public static bool GetShopItemParam(int index, ref EquipParam param, bool isReverse)
	{
		// The forward and reverse scans use the same mBuyRate and flag filter, with the same index
		// meaning, as WeaponParamTable.GetShopItemParam.
		if ( isReverse == false )
		{
			int cnt = 0;
			for( int i = 0; i < sTable.Length; i++ )
			{
				bool flag = ( sTable[ i ].mFlagNo >= 0 ) ? NgFlag.IsSet( sTable[ i ].mFlagNo ) : true;
				if( sTable[ i ].mBuyRate > 0 )
				{
					if( flag == true )
					{
						if( cnt == index )
						{
							param = sTable[ i ];
							return true;
						}
						cnt ++;
					}
				}
			}
		}
		else
		{
			int cnt = 0;
			for( int i = sTable.Length - 1; i >= 0; i-- )
			{
				bool flag = ( sTable[ i ].mFlagNo >= 0 ) ? NgFlag.IsSet( sTable[ i ].mFlagNo ) : true;
				if( sTable[ i ].mBuyRate > 0 )
				{
					if( flag == true )
					{
						if( cnt == index )
						{
							param = sTable[ i ];
							return true;
						}
						cnt ++;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// フラグを見て防具テーブルの有効なアイテム数を取得
	/// </summary>
	/// <returns>アイテム数</returns>
	public static int GetShopItemParamNum()
	{
		// The count uses the same filter as GetShopItemParam above, so it gives that method's
		// valid index range.
		int cnt = 0;
		for( int i = 0; i < sTable.Length; i++ )
		{
			bool flag = ( sTable[ i ].mFlagNo >= 0 ) ? NgFlag.IsSet( sTable[ i ].mFlagNo ) : true;
			if( sTable[ i ].mBuyRate > 0 )
			{
				if( flag == true )
				{
					cnt ++;
				}
			}
		}
		return cnt;
	}

	/// <summary>
	/// 買い物テーブルから防具パラメータを取得
	/// </summary>
	/// <param name="index">防具配列番号</param>
	/// <param name="param">防具パラメータ</param>
	/// <returns>成否(配列外を指定するとfalseを返す)</returns>
	public static bool GetShopItemParamWithoutFlag(int index, ref EquipParam param)
	{
		// Ignores flags. Index counts only rows with mBuyRate above zero, in array order.
		int cnt = 0;
		for( int i = 0; i < sTable.Length; i ++ )
		{
			if( sTable[ i ].mBuyRate > 0 )
			{
				if( cnt == index )
				{
					param = sTable[ i ];
					return true;
				}
				cnt ++;
			}
		}
		return false;
	}

	/// <summary>
	/// 買い物テーブルについた防具テーブルの有効なアイテム数を取得
	/// </summary>
	/// <returns>アイテム数</returns>
	public static int GetShopItemParamNumWithoutFlag()
	{
		// Counts the rows that GetShopItemParamWithoutFlag can return.
		int cnt = 0;
		for( int i = 0; i < sTable.Length; i++ )
		{
			if( sTable[ i ].mBuyRate > 0 )
			{
				cnt ++;
			}
		}
		return cnt;
	}
}
