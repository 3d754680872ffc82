using UnityEngine;
using System.Text;
using System.Security.Cryptography;


namespace TalvoVel
{
/// <summary>
/// 暗号化処理ライブラリ.
/// </summary>
public class NgCrypt
{
	////////////////////////////////////////
	// メンバ変数.
	////////////////////////////////////////
	private static string	sSaltStr			= "ng_crypt_lib";
	private static int		sIterateCount		= 1024;


	////////////////////////////////////////
	// プロパティ定義.
	////////////////////////////////////////
	// ソルトに使う文字列を取得か設定.
	public static string SaltStr
	{
		get { return sSaltStr; }
		set {
			// 短すぎる文字列は設定しない.
			if ( value.Length < 8 ) {
				return;
			}
			sSaltStr = value;
		}
	}

	// ループ回数を取得か設定.
	public static int IterateCount
	{
		get { return sIterateCount; }
		set {
			// Zero or negative counts are ignored and the previous value stays in effect.
			if ( value > 0 ) {
				sIterateCount = value;
			}
		}
	}


	////////////////////////////////////////
	// メソッド郡.
	////////////////////////////////////////
	/// <summary>
	/// 暗号化.
	/// </summary>
	/// <returns>暗号化された情報のbyte配列.</returns>
	/// <param name="data">エンクリプトするbyte配列.</param>
	/// <param name="password">パスワード.</param>
	public static byte[] Encrypt( byte[] data, string password )
	{
		if ( data == null ) {
			return data;
		}

		// 暗号化関連のインスタンスを生成.
		RijndaelManaged	rijndael = new RijndaelManaged();
		// Data is filled out with zeros to a whole multiple of the block size (16 bytes by
		// default); data that is already a multiple gains nothing, as with no padding.
		rijndael.Padding = PaddingMode.Zeros;

		// パスワードから共有キーと初期化ベクタを作成.
		byte[]	key;
		byte[]	iv;
		// Key and IV both come from the password and the shared salt, so equal plaintexts with the
		// same password give equal ciphertexts.
		GenerateKeyFromPassword( password, rijndael.KeySize, out key,
								 rijndael.BlockSize, out iv );

		rijndael.Key = key;
		rijndael.IV = iv;

		// 暗号化処理.
		ICryptoTransform	encryptor = rijndael.CreateEncryptor();
		byte[]	resultBinary = encryptor.TransformFinalBlock( data, 0, data.Length );
		encryptor.Dispose();

		return resultBinary;
	}


	/// <summary>
	/// 複合化.
	/// </summary>
	/// <returns>復号された情報のbyte配列.</returns>
	/// <param name="data">データのbyte配列.</param>
	/// <param name="password">パスワード.</param>
	public static byte[] Decrypt( byte[] data, string password )
	{
		if ( data == null ) {
			return data;
		}

		// 暗号化関連のインスタンスを生成.
		RijndaelManaged	rijndael = new RijndaelManaged();
		rijndael.Padding = PaddingMode.None;

		// パスワードから共有キーと初期化ベクタを作成.
		byte[]	key;
		byte[]	iv;
		GenerateKeyFromPassword( password, rijndael.KeySize, out key,
								 rijndael.BlockSize, out iv );

		rijndael.Key = key;
		rijndael.IV = iv;

		// 復号処理.
		ICryptoTransform	encryptor = rijndael.CreateDecryptor();
		byte[]	resultBinary = encryptor.TransformFinalBlock( data, 0, data.Length );
		encryptor.Dispose();

		return resultBinary;
	}


	// パスワードから共有キーと初期化ベクタを作成.
	private static void GenerateKeyFromPassword( string password, int keySize, out byte[] key,
							int blockSize, out byte[] iv )
	{
		byte[]	saltValueBytes = Encoding.UTF8.GetBytes( sSaltStr );
		Rfc2898DeriveBytes	rfc = new Rfc2898DeriveBytes( password, saltValueBytes );
		rfc.IterationCount = sIterateCount;
		// Sizes are in bits; the default 256-bit key and 128-bit block give 32 key bytes, then the
		// next 16 bytes for the IV.
		key = rfc.GetBytes( keySize / 8 );
		iv = rfc.GetBytes( blockSize / 8 );
	}



}



}
