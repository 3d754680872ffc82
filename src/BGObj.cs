/*
 * Builds one set of background decoration sprites for a field and moves them each frame as the
 * player moves. Create looks up a per-stage texture and picks a placement set from
 * BGObjSetDataTable, which also records the chosen table index. It then makes one sprite per entry
 * whose UV lookup succeeds, with a draw layer derived from the entry's type. Update rebuilds every
 * sprite's position from its initial position plus an edit offset, shifted left in proportion to
 * the player's x. OpenSetData fills those offsets and scales from a binary asset named after the
 * stage and table index.
 */
using UnityEngine;
using TalvoVel;

public class BGObj
{
	//===========================================================
	// メンバ変数
	//===========================================================
	// 自分
	private static BGObj sInstance = null;

	// 背景オブジェクトデータ
	private BGObjData[] mBGObjs = null;
	// 背景オブジェクトデータテーブルのインデックス
	private int mBGObjTableIndex;
	
	//===========================================================
	// メソッド
	//===========================================================
	/// <summary>
	/// コンストラクタ
	/// 各ブロック
	/// </summary>
	private BGObj(int fieldNo, int fieldIndex, int stageNo, bool isBossField)
	{
		//====================================
		// テクスチャ取得
		//====================================
		// テクスチャ
		string name = string.Format("tex_bg_obj_{0:D2}", stageNo);
		// The texture name pads the stage to two digits, so stage 3 looks up tex_bg_obj_03; if it
		// is missing, mBGObjs stays null and every other method treats the set as empty.
		NgSpriteMaterial mat = NgSpriteMaterialDB.Instance.Search(name);
		if (mat == null)
		{
			return;
		}

		//====================================
		// 背景オブジェクトセットデータの取得
		//====================================
		BGObjSetData[] bgObjSetDatas = BGObjSetDataTable.GetData(fieldNo, isBossField, ref mBGObjTableIndex);
		// GetData writes the chosen table index into mBGObjTableIndex, which OpenSetDataCore uses
		// later to name the edit asset; an unknown field number returns null and no objects are
		// built.
		if (bgObjSetDatas == null)
		{
			return;
		}
		
		//====================================
		// オブジェクト作成
		//====================================
		mBGObjs  = new BGObjData[bgObjSetDatas.Length];
		if (mBGObjs  == null)
		{
			return;
		}
		
		BGObjUV bgObjUV;
		bgObjUV = new BGObjUV();
		Color32 col = new Color32(255, 255, 255, 255);
		
		// Entries line up index for index with the set data; an entry whose type has no UV for
		// this stage is skipped and keeps no name and no sprite, so later loops check mSprite
		// first.
		for(int i = 0; i < bgObjSetDatas.Length; i++)
		{
			// 表示する背景オブジェクトのUVを取得
			if (!BGObjParam.GetUVObj(stageNo, bgObjSetDatas[i].mType, ref bgObjUV))
			{
				continue;
			}
			
			mBGObjs[i].mName = bgObjSetDatas[i].mName;
			
			// UV
			int left   = bgObjUV.Left;
			int top    = bgObjUV.Top;
			int right  = bgObjUV.Right;
			int bottom = bgObjUV.Bottom;
			
			Vector2[] uv = mat.CalcUVPosition(left, top, right, bottom);
			
			// サイズ
			float width  = right - left;
			// The drawn size is the UV rectangle in texture pixels, e.g. left 0, top 0, right 64,
			// bottom 128 gives a 64×128 sprite.
			float height = bottom - top;
			
			// ポジション
			float bx = 0.0f;
			// x keeps the set data's value because bx is 0, while y is raised by BG_BASE_Y_POS
			// plus 224.
			float by = CharaDef.BG_BASE_Y_POS + 224.0f;
			
			// 座標
			Vector2 pos = new Vector2(bgObjSetDatas[i].mPos.x + bx, bgObjSetDatas[i].mPos.y + by);
			// スケール
			Vector2 sca = bgObjSetDatas[i].mScale;
			
			// スプライトデータ作成
			NgSpriteData[] datas = {
				
				// 体
				new NgSpriteData("body", width, height, Vector2.zero,
				                 uv[0], uv[1], uv[2], uv[3],
				                 col, col, col, col,
				                 width, height
				                 )
			};
			
			mBGObjs[i].mSprite = new NgSprite(datas, mat, null, "bgObj");
			if (mBGObjs[i].mSprite != null)
			{
				int bgObjLayer = CharaLayerDef.BG_OBJ_FRONT_LAYER;
				// Types map in runs of 15 onto seven back layers: 0–14 BACK_01, 15–29 BACK_02, up
				// to 90–104 BACK_07; any other type value stays on the front layer.
				if ((0 <= (int)bgObjSetDatas[i].mType) && ((int)bgObjSetDatas[i].mType <= 14))
				{
					bgObjLayer = CharaLayerDef.BG_OBJ_BACK_01_LAYER;
				}
				else if ((15 <= (int)bgObjSetDatas[i].mType) && ((int)bgObjSetDatas[i].mType <= 29))
				{
					bgObjLayer = CharaLayerDef.BG_OBJ_BACK_02_LAYER;
				}
				else if ((30 <= (int)bgObjSetDatas[i].mType) && ((int)bgObjSetDatas[i].mType <= 44))
				{
					bgObjLayer = CharaLayerDef.BG_OBJ_BACK_03_LAYER;
				}
				else if ((45 <= (int)bgObjSetDatas[i].mType) && ((int)bgObjSetDatas[i].mType <= 59))
				{
					bgObjLayer = CharaLayerDef.BG_OBJ_BACK_04_LAYER;
				}
				else if ((60 <= (int)bgObjSetDatas[i].mType) && ((int)bgObjSetDatas[i].mType <= 74))
				{
					bgObjLayer = CharaLayerDef.BG_OBJ_BACK_05_LAYER;
				}
				else if ((75 <= (int)bgObjSetDatas[i].mType) && ((int)bgObjSetDatas[i].mType <= 89))
				{
					bgObjLayer = CharaLayerDef.BG_OBJ_BACK_06_LAYER;
				}
				else if ((90 <= (int)bgObjSetDatas[i].mType) && ((int)bgObjSetDatas[i].mType <= 104))
				{
					bgObjLayer = CharaLayerDef.BG_OBJ_BACK_07_LAYER;
				}				
				// Adding the entry index gives each object its own layer step, e.g. entry 3 of
				// type 20 lands on BACK_02_LAYER + 3; Update uses this final layer to pick the
				// scroll speed.
				mBGObjs[i].mSprite.SetLayer(bgObjLayer + i);
				
				// 位置設定
				mBGObjs[i].mSprite.SetPos(pos);
				// スケール設定
				mBGObjs[i].mSprite.SetScale(sca);
				
				mBGObjs[i].mType = bgObjSetDatas[i].mType;
				mBGObjs[i].mInitPos = pos;
			}
		}
	}
	
	/// <summary>
	/// 自分のゲッタです。
	/// </summary>
	/// <value>The instance.</value>
	public static BGObj Instance
	{
		get
		{
			return sInstance;
		}
	}	
	
	/// <summary>
	/// 背景オブジェクトの取得
	/// </summary>
	/// <returns>取得結果</returns>
	/// <param name="index">Index.</param>
	/// <param name="bgObjData">Bg object data.</param>
	public bool GetBGObj(int index, ref BGObjData bgObjData)
	{
		if(mBGObjs == null){return false;}

		if (0 <= index && index < mBGObjs.Length)
		{
			bgObjData = mBGObjs[index];
			return true;
		}
		return false;
	}

	/// <summary>
	/// 背景オブジェクトの設定
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="bgObjData">Bg object data.</param>
	public void SetBGObj(int index, ref BGObjData bgObjData)
	{
		if(mBGObjs == null){return;}

		if (0 <= index && index < mBGObjs.Length)
		{
			mBGObjs[index] = bgObjData;
		}		
	}	

	/// <summary>
	/// 背景オブジェクトの取得数
	/// </summary>
	/// <returns>取得結果</returns>
	public int GetBGObjNum()
	{
		if (mBGObjs == null)
		{
			return 0;
		}
		// Counts every array slot, including skipped entries that have no sprite.
		return mBGObjs.Length;
	}

	/// <summary>
	/// 背景オブジェクトデータテーブルのインデックスの取得
	/// </summary>
	/// <returns>取得結果</returns>
	public int GetBGObjTableIndex()
	{
		// 5 on boss fields and 0–4 otherwise; fields that use table 99 leave it at 0.
		return mBGObjTableIndex;
	}

	/// <summary>
	/// 作成
	/// </summary>
	/// <returns>実行結果</returns>
	public static bool Create(int fieldNo, int fieldIndex, int stageNo, bool isBossField)
	{
		// A second Create while an instance exists keeps the old one and ignores the new
		// arguments, so Delete must run first to rebuild. The result is true even when the
		// constructor returned early with no objects.
		if (sInstance == null) 
		{
			sInstance = new BGObj(fieldNo, fieldIndex, stageNo, isBossField);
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
			if (sInstance.mBGObjs != null)
			{
				for (int i = 0; i < sInstance.mBGObjs.Length; i++)
				{
					if(sInstance.mBGObjs[i].mSprite != null){sInstance.mBGObjs[i].mSprite.Destroy();sInstance.mBGObjs[i].mSprite = null;}
				}
				sInstance.mBGObjs = null;
			}
		}
		sInstance = null;
	}
	
	/// <summary>
	/// 描画の有効/無効設定
	/// </summary>
	/// <param name="isActive">フラグ</param>
	public static void SetActive(bool isActive)
	{
		if(sInstance != null){sInstance.SetActiveCore(isActive);}
	}
	private void SetActiveCore(bool isActive)
	{
		if(mBGObjs == null){return;}
		
		for (int i = 0; i < mBGObjs.Length; i++)
		{
			NgSprite sprite = mBGObjs[i].mSprite;
			if(sprite != null){sprite.SetActive(isActive);}
		}
	}
	
	/// <summary>
	/// 更新
	/// </summary>
	public void Update()
	{
		if(mBGObjs == null){return;}

		bool flag = true;

		//再戦の場合は未実行. 
		int stageNo = GameData.Instance.FieldResourceNo;
		// Field resource 99 turns the horizontal shift off, so objects sit at their initial plus
		// edit position.
		if (stageNo == 99)
		{
			flag = false;
		}

		EventInterface player = EventManage.Instance.GetPlayerInterface();
		Vector2 playerPos = player.GetPos();
		
		float playerPosX = playerPos.x + GameManage.HALF_DISPLAY_SIZE.x;
		// rate measures the player's x in display widths from -HALF_DISPLAY_SIZE.x: that x gives
		// 0, and BASE_DISPLAY_SIZE.x further right gives 1.
		float rate = playerPosX / GameManage.BASE_DISPLAY_SIZE.x;

		for (int i = 0; i < mBGObjs.Length; i++)
		{
			if (mBGObjs[i].mSprite != null)
			{
				int layer = mBGObjs[i].mSprite.GetLayer();
				
				// The position is rebuilt from mInitPos plus the edit offset every frame, so the
				// shift below depends only on the current rate and never accumulates.
				Vector2 editPos = mBGObjs[i].mInitPos + mBGObjs[i].mEditPos;
				
				//移動景色は流す.
				if (flag)
				{
					// Layers below BACK_01_LAYER move 6.25 per unit of rate and all others move
					// 2.5, so at rate 1 a front object sits 6.25 left of its placement.
					if (layer < CharaLayerDef.BG_OBJ_BACK_01_LAYER)
					{
						editPos.x  -= rate * 12.5f * 0.5f;
					}
					else
					{
						editPos.x  -= rate * 5.0f * 0.5f;
					}
				}
				mBGObjs[i].mSprite.SetPos(editPos);
			}
		}
	}
	
	//=================================
	// 背景オブジェクトのエディット
	//=================================
	/// <summary>
	/// 背景オブジェクト設定情報を開く
	/// </summary>
	/// <returns>実行結果</returns>
	public static bool OpenSetData()
	{
		// Returns false when there is no instance, no resource manager or no asset, and true once
		// the asset is found, even if there are no objects.
		return ((sInstance != null) && sInstance.OpenSetDataCore());
	}	
	private bool OpenSetDataCore()
	{
		if (NgResouce.Instance == null)
		{
			return false;
		}
		
		int stageNo = GameData.Instance.FieldResourceNo;
		// Resource 3 with table index 2 gives bgObj_03_2.
		string name = string.Format("bgObj_{0:D2}_", stageNo) + mBGObjTableIndex;
		
		TextAsset text = null;
		NgResouce.Instance.SearchAsset<TextAsset>(name, out text);
		if (text == null)
		{
			return false;
		}
		
		if (mBGObjs == null)
		{
			return true;
		}
		
		// The layout is an int32 record count at byte 0, then records from byte 4. Each record
		// holds an int32 total size, a UTF-8 name, and floats for x, y, scale x and scale y, read
		// in the platform's byte order.
		int num = System.BitConverter.ToInt32(text.bytes, 0);
		int offset = 0;
		for(int i = 0; i < num; ++i)
		{
			int size = System.BitConverter.ToInt32(text.bytes, 4 + offset);
			// The size counts its own 4 bytes, the name and 16 float bytes, so a 4-byte name gives
			// size 24 and nameLength 4.
			int nameLength = size - 4 - (4 * 2) -(4 * 2);
			string name2   = System.Text.Encoding.UTF8.GetString(text.bytes, 8 + offset, nameLength);
			
			float posX  = System.BitConverter.ToSingle(text.bytes, 8 + offset + nameLength + 4 * 0);
			float posY  = System.BitConverter.ToSingle(text.bytes, 8 + offset + nameLength + 4 * 1);
			float scaX = System.BitConverter.ToSingle(text.bytes, 8 + offset + nameLength + 4 * 2);
			float scaY = System.BitConverter.ToSingle(text.bytes, 8 + offset + nameLength + 4 * 3);
			
			// Only the first object with a matching name is changed, and records with no match are
			// skipped. The edit position shows on the next Update, while the scale applies at
			// once.
			for (int j = mBGObjs.Length, k = 0; k < j; ++k)
			{
				if (name2.Equals(mBGObjs[k].mName))
				{
					mBGObjs[k].mEditPos.x = posX;
					mBGObjs[k].mEditPos.y = posY;
					
					NgSprite sprite = mBGObjs[k].mSprite;
					if (sprite != null)
					{
						sprite.SetScale(new Vector2(scaX, scaY));
					}
					break;
				}
			}
			
			// Adding the record size moves offset so that 4 + offset points at the next record's
			// size field.
			offset += size;
		}
		return true;
	}
}
