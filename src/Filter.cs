/*
 * Builds two full-screen quads, one on a front filter layer and one on a back filter layer, that
 * start hidden with transparent black vertex colors, and holds them in a singleton. Create must
 * run before Instance returns anything but null. Delete destroys both sprites and clears the
 * singleton. Callers fade a layer in or out through SetColorInterporate, which also makes that
 * layer visible; SetActive only toggles visibility.
 */
using UnityEngine;
using TalvoVel;

// 全画面フィルタ管理クラスの定義
public class Filter {

	private static Filter	sInstance = null;		//!< スタティック変数

	private NgSprite	mSPFront	= null;
	private NgSprite	mSPBack		= null;

	// 実装：プライベートコンストラクタ
	private Filter() {
		// マテリアルを取得
		NgSpriteMaterial mat = NgSpriteMaterialDB.Instance.Search( "tex_white" );
		// With no material, both sprite fields stay null, and every later method checks for null,
		// so the filter then does nothing.
		if ( mat == null ) {
			return;
		}

		int	uvMinX = 0, uvMinY = 0;
		// The texture's own width and height become the far corner of a UV rectangle starting at
		// 0,0, so the quad maps the texture from its origin to its full size.
		mat.GetTextureSize( ref uvMinX, ref uvMinY );
		Vector2[] uvList = mat.CalcUVPosition( 0, 0, uvMinX, uvMinY );

		// スプライト初期化
		float	totalFrameX	= GameManage.BASE_DISPLAY_SIZE.x * 3.0f;
		float	totalFrameY	= GameManage.BASE_DISPLAY_SIZE.y * 3.0f;
		// All four vertex colors have alpha 0, so the quad shows nothing until a color
		// interpolation gives it a visible color.
		NgSpriteData[] sprListW = new NgSpriteData[] {
			new NgSpriteData( "body", totalFrameX, totalFrameY, new Vector2( 0.0f, 0.0f ),
							 uvList[0], uvList[1], uvList[2], uvList[3],
							 new Color32( 0, 0, 0, 0 ), new Color32( 0, 0, 0, 0 ), new Color32( 0, 0, 0, 0 ), new Color32( 0, 0, 0, 0 ),
							 0, 0 )
		};

		// 前面の初期化
		mSPFront = new NgSprite( sprListW, mat, null, "Filter" );
		if ( mSPFront != null ) {
			mSPFront.SetLayer( CharaLayerDef.FILTER_FRONT_LAYER );
			mSPFront.SetActive( false );
		}

		// 後面の初期化
		mSPBack = new NgSprite( sprListW, mat, null, "Filter" );
		if ( mSPBack != null ) {
			mSPBack.SetLayer( CharaLayerDef.FILTER_BACK_LAYER );
			mSPBack.SetActive( false );
		}
	}

	//! インスタンスを取得
	public static Filter Instance { get { return sInstance; } }

	//! 全てのインスタンスを作成
	public static bool Create() {
		// すでに作成済み
		if ( sInstance == null ) {
			// A second call keeps the existing instance instead of building new sprites.
			sInstance = new Filter();
		}

		return ( sInstance != null );
	}

	//! 全てのインスタンスの破棄
	public static void Delete() {
		if ( sInstance != null ) {
			// The sprites are released before the reference is dropped.
			sInstance.Destroy();
		}
		sInstance = null;
	}

	//! アクティブ設定
	public bool SetActive( E_FILTER_LAYER filterLayer, bool isActive ) {
		// Any E_FILTER_LAYER value other than FRONT or BACK changes nothing.
		switch ( filterLayer ) {
		case E_FILTER_LAYER.FRONT:
			if ( mSPFront != null ) {
				mSPFront.SetActive( isActive );
			}
			break;

		case E_FILTER_LAYER.BACK:
			if ( mSPBack != null ) {
				mSPBack.SetActive( isActive );
			}
			break;
		}

		// Returns false on every path.
		return false;
	}

	//! 色補間設定
	public void SetColorInterporate( E_FILTER_LAYER filterLayer, Color32 start, Color32 end, float interSpeed ) {
		switch ( filterLayer ) {
		case E_FILTER_LAYER.FRONT:
			if ( mSPFront != null ) {
				// Activation comes first so that a hidden layer becomes visible when the blend
				// from start to end at interSpeed begins.
				mSPFront.SetActive( true );
				mSPFront.SetColorInterporate( start, end, interSpeed );
			}
			break;

		case E_FILTER_LAYER.BACK:
			if ( mSPBack != null ) {
				mSPBack.SetActive( true );
				mSPBack.SetColorInterporate( start, end, interSpeed );
			}
			break;
		}
	}

	// インスタンスの破棄
	private void Destroy() {
		if ( mSPFront != null ) {
			mSPFront.Destroy();
			// Fields are nulled so that the null checks in the other methods skip destroyed
			// sprites.
			mSPFront = null;
		}

		if ( mSPBack != null ) {
			mSPBack.Destroy();
			mSPBack = null;
		}
	}

	//! 更新
	public void Update() {

	}
}
