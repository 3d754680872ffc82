/*
 * Draws a horizontal gauge from two sprites cut from one texture: a background on a fixed layer
 * and a foreground on the caller's layer. The constructor builds both, SetPos places them around a
 * shared point, and SetHP narrows the foreground to the HP ratio by resizing it, moving it and
 * offsetting its right-hand UVs. SetHP moves the foreground from its current position, so SetPos
 * should run before each SetHP to restore the base position. Destroy releases both sprites.
 */
using UnityEngine;
using TalvoVel;

// HPバー管理
public class HPBar {
	private NgSprite mSpriteBack;
	private NgSprite mSpriteFront;
	/// <summary>
	/// Full foreground size, so SetHP always scales from the full width and not from the width set
	/// by the previous call.
	/// </summary>
	private int mFrontWidth;
	private int mFrontHeight;

	// 実装：コンストラクタ
	public HPBar( string texName,
				int bacKWidth, int backHeight, int frontWidth, int frontHeight,
				int backUVLeft, int backUVTop, int backUVRight, int backUVBottom,
				int frontUVLeft, int frontUVTop, int frontUVRight, int frontUVBottom,
				int layer ) {
		// テクスチャ取得
		NgSpriteMaterial mat = NgSpriteMaterialDB.Instance.Search( texName );
		// A missing texture leaves both sprites null and the sizes at zero, and the null checks
		// make every other method do nothing.
		if ( mat == null ) {
			return;
		}

		// サイズ記録
		this.mFrontWidth	= frontWidth;
		this.mFrontHeight	= frontHeight;

		// 背景スプライト初期化
		Vector2[] uvList = mat.CalcUVPosition( backUVLeft, backUVTop, backUVRight, backUVBottom );
		var sprListB = new NgSpriteData[] {
			new NgSpriteData( "body", (float)bacKWidth, (float)backHeight, new Vector2( 0.0f, 0.0f ),
							 uvList[0], uvList[1], uvList[2], uvList[3],
							 new Color32( 255, 255, 255, 255 ), new Color32( 255, 255, 255, 255 ), new Color32( 255, 255, 255, 255 ), new Color32( 255, 255, 255, 255 ),
							 (float)bacKWidth, (float)backHeight )
		};
		mSpriteBack			= new NgSprite( sprListB, mat, null, "HPBar" );
		// The background uses a fixed layer constant and the foreground uses the layer argument,
		// so the caller decides how the two are stacked.
		mSpriteBack.SetLayer( CharaLayerDef.HB_BAR_BACK_LAYER );

		// 前面スプライト初期化
		uvList = mat.CalcUVPosition( frontUVLeft, frontUVTop, frontUVRight, frontUVBottom );
		var sprListF = new NgSpriteData[] {
			new NgSpriteData( "body", (float)frontWidth, (float)frontHeight, new Vector2( 0.0f, 0.0f ),
							 uvList[0], uvList[1], uvList[2], uvList[3],
							 new Color32( 255, 255, 255, 255 ), new Color32( 255, 255, 255, 255 ), new Color32( 255, 255, 255, 255 ), new Color32( 255, 255, 255, 255 ),
							 (float)frontWidth, (float)frontHeight )
		};
		mSpriteFront		= new NgSprite( sprListF, mat, null, "HPBar" );
		mSpriteFront.SetLayer( layer );
	}

	// 実装：後始末
	public void Destroy() {
		if ( mSpriteFront != null ) {
			mSpriteFront.Destroy();
		}

		if ( mSpriteBack != null ) {
			mSpriteBack.Destroy();
		}
	}

	//!< 座標設定
	public void SetPos( Vector2 pos, Vector2 backOfs, Vector2 frontOfs ) {
		if ( mSpriteBack != null ) {
			// Each sprite gets its own offset from the shared base position.
			mSpriteBack.SetPos( (Vector3)( pos + backOfs ) );
		}

		if ( mSpriteFront != null ) {
			mSpriteFront.SetPos( (Vector3)( pos + frontOfs ) );
		}
	}
	
	//!< 体力設定
	public void SetHP( int hp, int maxHP ) {
		if ( mSpriteFront != null ) {
			// Ratio clamped to 0..1, for example hp 30 and maxHP 120 give 0.25; a maxHP of 0 with
			// positive hp gives infinity, which is clamped to 1.
			float	r = (float)hp / (float)maxHP;
			if ( r > 1.0f ) {
				r = 1.0f;
			}
			else if ( r < 0.0f ) {
				r = 0.0f;
			}
			
			// 表示長さ計算　座標ずれも補正する
			float	size	= (float)mFrontWidth*r;
			float	sizeY	= (float)mFrontHeight;
			mSpriteFront.SetSize( size, sizeY );
			Vector3	pos	= mSpriteFront.GetPos();
			// With frontWidth 200 and r 0.25, size is 50 and the bar moves left by 75, half the
			// lost width, which keeps its left edge in place when the position marks the sprite's
			// centre.
			float	posOfs	= ((float)mFrontWidth-size)*0.5f;
			pos.x -= posOfs;
			mSpriteFront.SetPos( pos );
			
			// UV位置補正
			Vector2	oldUV	= mSpriteFront.GetUV( NgSprite.E_VERTEX_INDEX.RT );
			// For each right-hand corner the offset is u minus u times r, for example u 0.5 and r
			// 0.25 give 0.375, passed as a negative x-only offset for that corner.
			float	ofs		= oldUV.x-oldUV.x*r;
			oldUV.x	= -ofs;
			oldUV.y	= 0.0f;
			mSpriteFront.SetUVOffset( oldUV, NgSprite.E_VERTEX_INDEX.RT );
			oldUV	= mSpriteFront.GetUV( NgSprite.E_VERTEX_INDEX.RB );
			ofs		= oldUV.x-oldUV.x*r;
			oldUV.x	= -ofs;
			oldUV.y	= 0.0f;
			mSpriteFront.SetUVOffset( oldUV, NgSprite.E_VERTEX_INDEX.RB );
		}
	}
	
	//!< 表示設定
	public void SetActive( bool isActive ) {
		if ( mSpriteBack != null ) {
			mSpriteBack.SetActive( isActive );
		}
		
		if ( mSpriteFront != null ) {
			// Background and foreground are always shown or hidden together.
			mSpriteFront.SetActive( isActive );
		}
	}
}
