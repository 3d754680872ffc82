/*
 * Shows one marker sprite at a given position, holding an Item. The first time the player's sprite
 * touches it outside another event, it starts the PET_REVIVAL event. RevivalPet then begins fading
 * the marker and clears the pet's dead-field record. If the pet slot is empty, it also equips the
 * stored item and spawns the pet, and it plays a revival effect at the marker. Update drives the
 * effect and the fade each frame; Delete destroys both and clears the singleton.
 */
using UnityEngine;
using TalvoVel;

public class BGObjCemetery
{
	//==========================================================
	// メンバ変数
	//==========================================================
	// 自分
	private static BGObjCemetery sInstance = null;
	
	// スプライト
	private NgSprite mSprite = null;
	
	// 復活エフェクト
	private Effect2D mEftRevival = null;
	
	// アイテム
	private Item mItem;
		
	// アルファ値
	private int mAlpha = 0;
	// アルファ値変化量
	private int mAlphaSpeed = 0;
	
	// 復活済
	private bool mIsRevival = false;
		
	//==========================================================
	/// <summary>
	/// コンストラクタ
	/// </summary>
	private BGObjCemetery(Vector2 cemeteryPos, Item cemeteryItem)
	{
		mItem = cemeteryItem;
		
		//スプライトサイズ
		const int realWidth = 128;
		const int realHeight = 128;
		const int adjustWidth = 48;
		
		// テクスチャ
		NgSpriteMaterial mat = NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");
		if (mat != null)
		{
			//UV
			Vector2[] uv = mat.CalcUVPosition(640, 384, 768, 512);
			
			//サイズ
			int w = realWidth;
			int h = realHeight;
			// The last pair in the sprite data is 80×128, 48 narrower than the 128×128 drawn size.
			Vector2 ajst = new Vector2(realWidth - adjustWidth, realHeight);

			// スプライトデータ作成
			NgSpriteData[] datas = {
				
				// 体
				new NgSpriteData("body", w, h, Vector2.zero, 
				                 uv[0], uv[1], uv[2], uv[3],
				                 new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), 
				                 ajst.x, ajst.y
				                 )
			};

			//==========================
			// スプライトの作成
			//==========================
			mSprite = new NgSprite(datas, mat, null, "cemeterySP");
			if (mSprite != null)
			{
				// 描画レイヤー指定
				mSprite.SetLayer(CharaLayerDef.DEAD_OBJ_LAYER);
				
				// 位置設定
				mSprite.SetPos(cemeteryPos);
			}
			
			// The effect holder is made only when the texture exists; without the texture, both
			// sprite and effect stay null.
			mEftRevival = new Effect2D();
		}
		
		// Alpha starts opaque with speed 0, so the marker stays fully visible until RevivalPet
		// sets a speed.
		mAlpha = 255;
		mAlphaSpeed = 0;
    }
	
	/// <summary>
	/// 自分のゲッタです。
	/// </summary>
	/// <value>The instance.</value>
	public static BGObjCemetery Instance
	{
		get
		{
			return sInstance;
		}
	}
	
	/// <summary>
	/// 自ペットアイテム取得
	/// </summary>
	/// <value>自ペットアイテム</value>
	public Item PetItem
	{
		get
		{
			return mItem;
		}
	}

	/// <summary>
	/// 作成
	/// </summary>
	/// <returns>実行結果</returns>
	public static bool Create(Vector2 cemeteryPos, Item cemeteryItem)
	{
		if (sInstance == null) 
		{
			sInstance = new BGObjCemetery(cemeteryPos, cemeteryItem);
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
		if(mEftRevival != null){mEftRevival.Update();}
		
		if(mSprite != null)
		{
			//アルファ値が0のとき消す処理
			mAlpha -= mAlphaSpeed;
			// At speed 4, alpha goes 251, 247 … 3, then -1 on the 64th update, which is clamped to
			// 0 and hides the sprite.
			if (mAlpha <= 0)
			{
				mAlpha = 0;
				mSprite.SetActive(false);
			}
			mSprite.SetAlphaAll((byte)mAlpha);
		}

		EventManage eventManage = EventManage.Instance;
		
		if(eventManage == null){return;}
		
		if (eventManage.IsUnderEvent()) 
		{
			return;
		}
		
		// mIsRevival lets the event start only once per instance, and the check is skipped while
		// any event runs.
		if(mIsRevival == false)
		{
			EventInterface player = EventManage.Instance.GetPlayerInterface();
			
			if (NgSpriteUtility.DetectCollisionSprite(player.GetSprite(), mSprite).mIsContact)
			{
				EventManage.Instance.StartEvent(E_EVENT_NO.PET_REVIVAL);
				mIsRevival = true;
			}
		}
	}
	
	//=====================================
	// ペットの復活
	//=====================================
	/// <summary>
	/// ペットの復活
	/// </summary>
	public void RevivalPet()
	{
		//アルファ値変化量を設定
		mAlphaSpeed = 4;
		
		//ペットがない→
		GameData g = GameData.Instance;
		if (g != null)
		{
			Item pet = g.EquipPet;
			// An empty slot gets the stored item equipped and a pet spawned. An existing pet is
			// kept and only gets the record cleared and the effect. Any other item gets only the
			// fade set above.
			if (pet.IsNone)
			{
				//復活したペットの作成
				g.EquipPet = mItem;
				
				//交戦記録を削除
				g.ClearPetDeadField();
				
				//作成
				EventManage e = EventManage.Instance;
				if (e != null)
				{
					EventInterface player = e.GetPlayerInterface();
					if (player != null)
					{
						Vector2 pos = player.GetPos();
						// The pet is spawned before pos.x moves, so CreatePet gets the player's
						// own position. The effect goes at the marker, or 64 left of the player if
						// there is no sprite.
						GameBehaviour.CreatePet(new Vector2(-GameManage.BASE_DISPLAY_SIZE.x * 0.5f - 64, CharaDef.CHARA_BASE_Y_POS), pos, true);
						pos.x -= 64;
						Vector2 bsePos = pos; 
						if (mSprite != null)
						{
							bsePos = mSprite.GetPos();
						}
						mEftRevival.CreateEffect("tex_effect", bsePos, 128, 128, CharaLayerDef.EFT_REVIVAL_LAYER, Effect2DAnim.revivalAnimClip, true, 0, Vector2.zero);
					}
				}
			}
			//ペットが存在する
			else if (pet.IsPet)
			{
				//交戦記録を削除
				g.ClearPetDeadField();
				
				//作成
				EventManage e = EventManage.Instance;
				if (e != null)
				{
					EventInterface player = e.GetPlayerInterface();
					if (player != null)
					{
						Vector2 pos = player.GetPos();
						pos.x -= 64;
						Vector2 bsePos = pos;
						if (mSprite != null)
						{
							bsePos = mSprite.GetPos();
						}
						mEftRevival.CreateEffect("tex_effect", bsePos, 128, 128, CharaLayerDef.EFT_REVIVAL_LAYER, Effect2DAnim.revivalAnimClip, true, 0, Vector2.zero);
					}
					
				}
			}
		}
	}
	
	/// <summary>
	/// 破棄
	/// </summary>
	private void Destroy()
	{
		if(mEftRevival != null){mEftRevival.DeleteEffect();mEftRevival = null;}
		if(mSprite != null){mSprite.Destroy();mSprite = null;}
	}
}
