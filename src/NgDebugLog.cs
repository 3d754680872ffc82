using System;
using UnityEngine;


/// <summary>
/// デバッグ用ログ出力.
/// </summary>
public static class NgDebugLog
{
	////////////////////////////////////////
	/// メソッド郡.
	////////////////////////////////////////
	// ブレーク.
	public static void Break()
	{
#if NG_DEBUG_ENABLE
		Debug.Break();
#endif
	}


	// ログ出力.
	public static void Log( object message )
	{
#if NG_DEBUG_ENABLE
		Debug.Log( message );
#endif
	}


	// ログ出力.
	public static void Log( object message, UnityEngine.Object context )
	{
#if NG_DEBUG_ENABLE
		Debug.Log( message, context );
#endif
	}


	// デバッグ用ログ使用可能か.
	private static bool IsEnable()
	{
		return Debug.isDebugBuild;
	}

}
