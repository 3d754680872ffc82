/*
 * Keeps one shared bit-flag store: Create wraps a caller-owned int array and a parallel name
 * table, and the static accessors forward to that single instance. Flag numbers map to bits, 32
 * per int, and the name table labels flags by the same number. Create must run before IsSet,
 * SetFlag, ClearFlag or GetFlagName, which use the instance directly, while Flag and
 * GetFlagNameNum return null or 0 when none exists.
 */
using UnityEngine;


/// <summary>
/// フラグ制御.
/// </summary>
public class NgFlag
{
	////////////////////////////////////////
	// メンバ変数.
	////////////////////////////////////////
	static NgFlag	sInstance;

	int[]			mFlag;				// フラグワーク.
	string[]		mName;				// フラグ名.


	////////////////////////////////////////
	// プロパティ定義.
	////////////////////////////////////////
	// フラグワークの取得.
	public static int[] Flag
	{
		get { return ( sInstance == null ) ? null : sInstance.mFlag; }
	}


	////////////////////////////////////////
	// メソッド郡.
	////////////////////////////////////////
	// コンストラクタ.
	private NgFlag( int[] flagWork, string[] name )
	{
		mFlag = flagWork;
		mName = name;
	}

	
	// インスタンスの生成.
	public static bool Create( int[] flagWork, string[] name )
	{
		// A second Create keeps the first instance and ignores the new arrays, so Delete must run
		// first to swap them.
		if ( sInstance == null ) {
			sInstance = new NgFlag( flagWork, name );
		}

		return ( sInstance != null );
	}


	// インスタンスの解放.
	public static void Delete()
	{
		sInstance = null;
	}


	// フラグ取得.
	public static bool IsSet( int flagNo )
	{
		return sInstance.IsSetCore( flagNo );
	}

	// フラグ取得.
	private bool IsSetCore( int flagNo )
	{
		if ( mFlag == null ) {
			return false;
		}

		if ( flagNo < 0 ) {
			return false;
		}

		// The word is flagNo / 32 and the bit is flagNo mod 32; flag 37 reads bit 5 (mask 32) of
		// mFlag[1]. flagNo must stay below 32 times the array length.
		int		flagIndex = flagNo >> 5;
		int		bitIndex  = flagNo % 32;

		return ( ( mFlag[ flagIndex ] & ( 1 << bitIndex ) ) != 0 );
	}


	// フラグの設定.
	public static void SetFlag( int flagNo )
	{
		sInstance.SetFlagCore( flagNo );
	}

	// フラグの設定.
	private void SetFlagCore( int flagNo )
	{
		if ( mFlag == null ) {
			return;
		}

		if ( flagNo < 0 ) {
			return;
		}

		int		flagIndex = flagNo >> 5;
		int		bitIndex  = flagNo % 32;

		mFlag[ flagIndex ] |= ( 1 << ( bitIndex & 31 ) );
	}


	// フラグのクリア.
	public static void ClearFlag( int flagNo )
	{
		sInstance.ClearFlagCore( flagNo );
	}

	// フラグのクリア.
	private void ClearFlagCore( int flagNo )
	{
		if ( mFlag == null ) {
			return;
		}

		if ( flagNo < 0 ) {
			return;
		}

		int		flagIndex = flagNo >> 5;
		int		bitIndex  = flagNo % 32;

		mFlag[ flagIndex ] &= ~( 1 << ( bitIndex & 31 ) );
	}


	// フラグ名を取得.
	public static string GetFlagName( int flagNo )
	{
		return sInstance.GetFlagNameCore( flagNo );
	}

	// フラグ名を取得.
	private string GetFlagNameCore( int flagNo )
	{
		// Numbers outside the name table give null, which the debug window uses to skip unnamed
		// flags.
		if ( ( flagNo >= 0 ) && ( flagNo < mName.Length ) ) {
			return mName[ flagNo ];
		}

		return null;
	}


	// フラグ要素数を取得.
	public static int GetFlagNameNum()
	{
		return ( sInstance == null ) ? 0 : sInstance.GetFlagNameNumCore();
	}


	// フラグ要素数を取得.
	private int GetFlagNameNumCore()
	{
		return ( mName == null ) ? 0 : mName.Length;
	}

}
