/*
 * Places one animated marker sprite at a given position. The first time the player's sprite
 * touches it outside an event, it clears the player's dead-field record and hides the sprite. It
 * is a singleton built by Create, checked by Update each frame and destroyed by Delete.
 */
using UnityEngine;
using TalvoVel;

public class BGObjSprit
{
	//==========================================================
	// メンバ変数
	//==========================================================
	// 自分
	private static BGObjSprit sInstance = null;

	// スプライト
	private NgSprite mSprite = null;
	
	// 回収済
	private bool mIsCollect = false;
	
	//==========================================================
	// メソッド
	//==========================================================
	/// <summary>
	/// コンストラクタ
	/// </summary>
	private BGObjSprit(Vector2 deadPos)
	{
		//スプライトサイズ
		const int realWidth = 64;
		const int realHeight = 64;
		
		// テクスチャ
		NgSpriteMaterial mat = NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");
		if (mat == null)
		{
			return;
		}
		
		// The rectangle 768,71 to 832,135 is also the first frame of BGObjAnim's clip, which the
		// sprite then plays.
		int id0X, id0Y;
		id0X = 768;
		id0Y = 71;
		int id1X, id1Y;
		id1X = 832;
		id1Y = 135;
		
		// UV
		Vector2[] uv = mat.CalcUVPosition(id0X, id0Y, id1X, id1Y);
		
		// サイズ
		float width  = realWidth;
		// deadPos goes inside the sprite data where the other sprites pass Vector2.zero, and no
		// SetPos call follows.
		float height = realHeight;
		
		// カラー
		Color32 color		  = new Color32(255, 255, 255, 255);
		
		// スプライトデータ作成
		NgSpriteData[] datas = {
			
			// 体
			new NgSpriteData("body", width, height, deadPos,
			                 uv[0], uv[1], uv[2], uv[3],
			                 color, color, color, color,
			                 width, height
			                 )
		};
		
		//==========================
		// スプライトの作成
		//==========================
		mSprite = new NgSprite(datas, mat, null, "spritSP");
		// The layer is one below DEAD_OBJ_LAYER, the layer BGObjCemetery's sprite uses.
		if (mSprite != null)
		{
			// 描画レイヤー指定
			mSprite.SetLayer(CharaLayerDef.DEAD_OBJ_LAYER - 1);
			
			// アニメ再生
			mSprite.SetAnimClip(BGObjAnim.spritAnimClip);
		}
	}
	
	/// <summary>
	/// 自分のゲッタです。
	/// </summary>
	/// <value>The instance.</value>
	public static BGObjSprit Instance
	{
		get
		{
			return sInstance;
		}
	}
	
	/// <summary>
	/// 作成
	/// </summary>
	/// <returns>実行結果</returns>
	public static bool Create(Vector2 deadPos)
	{
		if (sInstance == null) 
		{
			sInstance = new BGObjSprit(deadPos);
		}
		return sInstance != null;
	}
	
	/// <summary>
	/// 破棄
	/// </summary>
	public static void Delete()
	{
		if (sInstance != null) 
		{
			sInstance.Destroy();
		}
		sInstance = null;
	}	
	
	/// <summary>
	/// 更新
	/// </summary>
	public void Update()
	{
		EventManage eventManage = EventManage.Instance;
		
		if(eventManage == null){return;}
		
		if (eventManage.IsUnderEvent()) 
		{
			return;
		}
		
		if(mIsCollect == false)
		{
			EventInterface player = EventManage.Instance.GetPlayerInterface();
			
			if (NgSpriteUtility.DetectCollisionSprite(player.GetSprite(), mSprite).mIsContact)
			{
				// Collection happens only once; the sprite is just hidden here and is destroyed
				// later by Delete.
				GameData.Instance.ClearPlayerDeadField();
				if(mSprite != null){mSprite.SetActive(false);}
				mIsCollect = true;
			}
		}
	}
	
	/// <summary>
	/// 破棄
	/// </summary>
	private void Destroy()
	{
		if(mSprite != null){mSprite.Destroy();mSprite = null;}
	}
}
