using UnityEngine;
using TalvoVel;

/// <summary>
/// Slides the boss banner from off the right edge to off the left edge, slowing it near the centre,
/// then sets IsEnd.
/// </summary>
public class BattleUIBossAppear
{
	private NgSprite mSPMark;

	private Vector2 mSpeed;
	private Vector2 mSpeedMin;
	private Vector2 mSpeedMax;

	private int mSeq = -1;

	private bool mIsEnd = false;	///<アニメーション終了フラグ

	//アニメーション終了フラグ.
	public bool IsEnd
	{
		get 
		{
			return mIsEnd;
		}
	}

	// コンストラクタ.
	public BattleUIBossAppear()
	{
		mSpeedMin = new Vector2(-1.5f, 0.0f);
		// Speeds are negative because the banner moves left; "Max" is the slower limit, -15 > -1.5
		// is false, so the clamps work on signed values.
		mSpeedMax = new Vector2(-15.0f, 0.0f);
		mSpeed = new Vector2(0.0f, 0.0f);
	}

	// 破棄.
	public void Destroy()
	{
		// ボスマークを削除.
		if(mSPMark != null)
		{
			mSPMark.Destroy();
			mSPMark = null;
		}
	}

	// 始点.
	public void Start()
	{
		// シーケンス変更.
		mSeq = 0;
		
		// 終了フラグを初期化.
		mIsEnd = false;

		// テクスチャを取得.
		NgSpriteMaterial spriteMaterial = NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");
		if(spriteMaterial != null)
		{
			// UV座標を指定して座標を取得する.
			// 「左上から指定PX、指定PXの矩形を切り取る」
			// <parameter>
			//		768		:	左下座標X.
			//		512		:	左下座標Y.
			//		1023	:	右上座標X.
			//		767		:	右上座標Y.
			Vector2[] uv = spriteMaterial.CalcUVPosition(768 ,512 ,1023 ,767);

			// スプライト作成.
			// 画像サイズは指定PX×指定PXにします.
			float width_mark = 256f;
			float height_mark = 256f;

			// テキストスプライト用
			Vector2[] uv_text = spriteMaterial.CalcUVPosition(720 ,312 ,1023 ,359);
			float width_text = 304f;
			float height_text = 48f;

			Color32 vColor = new Color32 (255,255,255,255);
			NgSpriteData[] listSpriteData = new NgSpriteData[] {
				new NgSpriteData(
					"body",		// パーツ名.
					width_mark,			// 表示サイズ横幅.
					height_mark,			// 表示サイズ高さ.
					new Vector2(0.0f ,0.0f),	// 位置.
					uv[0] ,	// UV座標.
					uv[1] ,	// UV座標.
					uv[2] ,	// UV座標.
					uv[3] ,	// UV座標.
					vColor,	// 左下.
					vColor,	// 右下.
					vColor,	// 左上.
					vColor,	// 右上.
					0.0f ,	// テクスチャサイズ横幅.
					0.0f	// テクスチャサイズ高さ.
				),
				new NgSpriteData(
					"up",		// パーツ名.
					width_text,			// 表示サイズ横幅.
					height_text,			// 表示サイズ高さ.
					new Vector2(0.0f ,150.0f),	// 位置.
					uv_text[0] ,	// UV座標.
					uv_text[1] ,	// UV座標.
					uv_text[2] ,	// UV座標.
					uv_text[3] ,	// UV座標.
					vColor,	// 左下.
					vColor,	// 右下.
					vColor,	// 左上.
					vColor,	// 右上.
					0.0f ,	// テクスチャサイズ横幅.
					0.0f	// テクスチャサイズ高さ.
					),
				new NgSpriteData(
					"down",		// パーツ名.
					width_text,			// 表示サイズ横幅.
					height_text,			// 表示サイズ高さ.
					new Vector2(0.0f ,-150.0f),	// 位置.
					uv_text[0] ,	// UV座標.
					uv_text[1] ,	// UV座標.
					uv_text[2] ,	// UV座標.
					uv_text[3] ,	// UV座標.
					vColor,	// 左下.
					vColor,	// 右下.
					vColor,	// 左上.
					vColor,	// 右上.
					0.0f ,	// テクスチャサイズ横幅.
					0.0f	// テクスチャサイズ高さ.
					)
			};

			// スプライト作成.
			mSPMark = new NgSprite(listSpriteData, spriteMaterial, null, "sp_boss_appear");
		}

		// スプライト移動アニ始点設定.
		if(mSPMark != null)
		{
			// The banner starts one sprite width past the right edge, so it begins fully off
			// screen.
			Vector2 startPos = new Vector2(GameManage.HALF_DISPLAY_SIZE.x + mSPMark.GetSize().x, 300.0f);
			mSPMark.SetPos(startPos);
			mSPMark.SetLayer(CharaLayerDef.BATTLE_UI_LAYER);
		}
	}

	// 更新.
	public void Update()
	{
		switch(mSeq)
		{
		case 0:
			if(mSPMark != null)
			{
				// 移動の更新.
				Vector2 tPos = (Vector2)mSPMark.GetPos();
				// Speed becomes larger each frame and is clamped to -15, and it starts from 0, so
				// within the first frames the value is pushed straight to -15 and then stays near
				// there outside the centre band.
				mSpeed.x += 0.1f;
				if(mSpeed.x >= mSpeedMax.x)
				{
					mSpeed.x = mSpeedMax.x;
				}

				// Inside ±50 px of the centre the speed goes down by 0.2 each frame, towards -1.5,
				// which gives the slow pass through the middle.
				if(-50.0f <= tPos.x && tPos.x <= 50.0f)
				{
					//　スピードを遅くする.
					mSpeed.x -= 0.2f;
					if(mSpeed.x <= mSpeedMin.x)
					{
						mSpeed.x = mSpeedMin.x;
					}
				}
				else
				{
					//　スピードを元に戻す.
					mSpeed.x += 0.2f;
					if(mSpeed.x >= mSpeedMax.x)
					{
						mSpeed.x = mSpeedMax.x;
					}
				}

				tPos += mSpeed;
				mSPMark.SetPos(tPos);

				// 画面外にいったら終了.
				float endX = -GameManage.HALF_DISPLAY_SIZE.x - mSPMark.GetSize().x;
				if(tPos.x <= endX)
				{
					mIsEnd = true;
					mSeq += 1;
				}
			}
			break;
		}
	}

	// 終了処理.
	public void End()
	{
		// The sprite is released, and with mSeq at -1 Update does nothing until Start is called
		// again.
		Destroy();
		mSeq = -1;
	}
}
