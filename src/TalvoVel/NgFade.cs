/*
 * Draws a full-screen colored overlay whose color and alpha are stepped by an
 * NgColor32Interporate. Each Set method loads start and end colors with a speed and turns drawing
 * on. Update must then run every frame to advance the color, and DrawOnGUI, called from a GUI
 * pass, tints a white texture with the current color across the screen. IsEnd reports when the
 * interpolation has finished.
 */
using UnityEngine;


namespace TalvoVel
{
/// <summary>
/// 画面フェードイン/アウト用ライブラリ.
/// </summary>
public sealed class NgFade
{
	// ワーク.
	private static NgFade	sInstance;
	private Texture2D		mBlackTexture;
	private Rect			mRectScreen;
	private NgColor32Interporate	mColorInter;
	private int				mScreenWidth;
	private int				mScreenHeight;
	private bool			mIsFadeEnable;


	// コンストラクタ.
	public NgFade( int screenWidth, int screenHeight )
	{
		mScreenWidth	= screenWidth;
		mScreenHeight	= screenHeight;

		// All pixels are set to white, so the texture tints to GUI.color.
		mBlackTexture = new Texture2D( 32, 32, TextureFormat.RGB24, false );
		Color[] pixels = new Color[ 32 * 32 ];
		for ( int i = 0; i < pixels.Length; i++ ) {
			pixels[i] = Color.white;
		}
		mBlackTexture.SetPixels( pixels );
		mBlackTexture.Apply();

		// The rect uses the size given at construction, not the live screen size.
		mRectScreen = new Rect( 0.0f, 0.0f, mScreenWidth, mScreenHeight );

		mColorInter = new NgColor32Interporate();
	}


	// インスタンス取得.
	public static NgFade Instance
	{
		get { return sInstance; }
	}


	// 有効か取得.
	public bool IsFadeEnable
	{
		get { return mIsFadeEnable; }
	}


	// インスタンスの生成.
	public static bool Create( int screenWidth, int screenHeight )
	{
		if ( sInstance == null ) {
			sInstance = new NgFade( screenWidth, screenHeight );
		}

		return ( sInstance != null );

	}


	// インスタンスの破棄.
	public static void Delete()
	{
		sInstance = null;
	}


	// 黒へのフェードアウトを設定.
	public void SetFadeOutBlack( float interSpeed )
	{
		// Alpha runs from 0 to 255 on black, so the overlay goes from clear to opaque. The other
		// presets differ only in color and direction.
		mColorInter.SetParam( 0, 0, 0,   0,
							  0, 0, 0, 255,
							  interSpeed );
		
		mIsFadeEnable = true;
	}

	// 白からのフェードインを設定.
	public void SetFadeInWhite( float interSpeed )
	{
		mColorInter.SetParam( 255, 255, 255, 255,
							  255, 255, 255, 0,
							  interSpeed );

		mIsFadeEnable = true;
	}


	// 白へのフェードアウトを設定.
	public void SetFadeOutWhite( float interSpeed )
	{
		mColorInter.SetParam( 255, 255, 255, 0,
							  255, 255, 255, 255,
							  interSpeed );

		mIsFadeEnable = true;
	}

	// 黒からのフェードインを設定.
	public void SetFadeInBlack( float interSpeed )
	{
		mColorInter.SetParam( 0, 0, 0, 255,
							  0, 0, 0,   0,
							  interSpeed );

		mIsFadeEnable = true;
	}


	// Color32の補間を設定.
	public void SetFade( Color32 start, Color32 end, float interSpeed )
	{
		mColorInter.SetParam( start, end, interSpeed );

		mIsFadeEnable = true;
	}


	// 有効か無効のフラグを設定.
	public void SetEnable( bool isEnable )
	{
		// Nothing here clears mIsFadeEnable when a fade ends, so the final color keeps drawing
		// until SetEnable(false) is called.
		mIsFadeEnable = isEnable;
	}


	public bool IsEnd()
	{
		return mColorInter.IsEnd();
	}

	
	// 更新.
	public void Update()
	{
		mColorInter.Update();
	}

	
	// 画面描画.
	public void DrawOnGUI()
	{
		if ( !IsFadeEnable ) {
			return;
		}

		// GUI.color tints the white texture, so black with alpha 128 draws a roughly half-opaque
		// black.
		GUI.color = mColorInter.Current;
		GUI.DrawTexture( mRectScreen, mBlackTexture );
	}


}

}
