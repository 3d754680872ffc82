/*
 * Builds the battle background for one field number and keeps it as a single shared instance. The
 * constructor looks up a land texture and a sky texture in NgSpriteMaterialDB by a numbered file
 * name. It creates one land sprite made of three 256-unit tiles side by side and one wide sky
 * sprite, each on its own layer. Create builds the instance once, SetActive shows or hides both
 * sprites together, and Delete destroys them and clears the instance.
 */
using UnityEngine;
using TalvoVel;

/// <summary>
/// 背景生成クラス.
/// </summary>
public class BG
{
	/// <summary>
	/// Shared by the static Create, Delete and SetActive; null means no background currently
	/// exists.
	/// </summary>
	private static BG sInstance;

	private NgSprite		mSpriteLand;
	private NgSprite		mSpriteSky;

	//コンストラクタ.
	private BG(int fieldNo)
	{
		/*
		 * background
		 */	
		int fileSuffx = fieldNo;

		//Land
		string fileNameLand = string.Format("tex_bg_land_{0:D2}", fileSuffx);
		// The {0:D2} format pads to at least two digits: fieldNo 3 gives "tex_bg_land_03", 12
		// gives "tex_bg_land_12" and 123 gives "tex_bg_land_123".
		NgSpriteMaterial landMat = NgSpriteMaterialDB.Instance.Search(fileNameLand);
		// When no material is found under this name, mSpriteLand stays null; every later method
		// checks for that before touching it.
		if (landMat != null)
		{
			// The four UVs come back as left-top, right-top, right-bottom, left-bottom, and all
			// three tiles reuse the same set.
			Vector2[] landUV = landMat.CalcUVPosition(0, 2, 255, 254);

			// Tiles are centred at x = -256, 0 and 256, so together they span x from -384 to 384
			// at the same base height.
			NgSpriteData[] landData =
			{	// center
				new NgSpriteData("land1",
				                 256.0f,
				                 256.0f,
				                 new Vector2(0.0f, CharaDef.BG_BASE_Y_POS), 
				                 landUV[0], landUV[1], landUV[2], landUV[3],
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF),
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF),
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF),
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF),
				                 256.0f,
				                 256.0f),
				// left
				new NgSpriteData("land2",
				                 256.0f, 
				                 256.0f,
				                 new Vector2(-256.0f, CharaDef.BG_BASE_Y_POS), 
				                 landUV[0], landUV[1], landUV[2], landUV[3],
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF),
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF),
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF),
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF),
			                     256.0f,
				                 256.0f),
				// right
				new NgSpriteData("land3",
				                 256.0f,
				                 256.0f,
				                 new Vector2(256.0f, CharaDef.BG_BASE_Y_POS), 
				                 landUV[0], landUV[1], landUV[2], landUV[3],
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF), 
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF), 
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF), 
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF), 
			                     256.0f,
				                 256.0f),
			};

			// スプライト作成.
			mSpriteLand = new NgSprite(landData, landMat, null, "landSP");
			mSpriteLand.SetLayer(CharaLayerDef.BG_LAND_LAYER);
		}

		//バトル空.
		string fileNameSky = string.Format("tex_bg_sky_{0:D2}", fileSuffx);
		NgSpriteMaterial skyMat = NgSpriteMaterialDB.Instance.Search(fileNameSky);
		if (skyMat != null)
		{
			// The sky uses only a 31-pixel-square corner of its texture, stretched over the whole
			// sky quad.
			Vector2[] uv = skyMat.CalcUVPosition(0, 0, 31, 31);	// 空.

			// Height is half the display height and the centre sits at a quarter of it, so the sky
			// spans y from 0 up to half the display height.
			NgSpriteData[] logoData =
			{
				new NgSpriteData("sky",
				                 768.0f,
				                 GameManage.BASE_DISPLAY_SIZE.y * 0.5f,
				                 new Vector2(0.0f, GameManage.BASE_DISPLAY_SIZE.y * 0.25f),
				                 uv[0], uv[1], uv[2], uv[3],
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF), 
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF), 
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF), 
				                 new Color32(0xFF, 0xFF, 0xFF, 0xFF), 
				                 768.0f,
				                 GameManage.BASE_DISPLAY_SIZE.y * 0.5f),
			};

			mSpriteSky = new NgSprite(logoData, skyMat, null, "skySP");
			mSpriteSky.SetLayer(CharaLayerDef.BG_SKY_LAYER);
		}
	}

	//! 生成
	public static bool Create(int fieldNo)
	{
		// When an instance already exists, fieldNo is ignored; to switch fields, call Delete
		// before calling Create again.
		if (sInstance == null)
		{
			sInstance = new BG(fieldNo);
		}

		return (sInstance != null);
	}

	//! 削除
	public static void Delete()
	{
		// Each sprite is destroyed only if its material was found at construction time.
		if (sInstance != null)
		{
			if (sInstance.mSpriteLand != null)
			{
				sInstance.mSpriteLand.Destroy();
			}

			if (sInstance.mSpriteSky != null)
			{
				sInstance.mSpriteSky.Destroy();
			}
		}

		sInstance = null;
	}

	//! 表示設定.
	public static void SetActive(bool isActive)
	{
		// Before Create, or after Delete, this does nothing.
		if (sInstance != null)
		{
			sInstance.SetActiveCore(isActive);
		}
	}

	//! 表示設定.コア.
	private void SetActiveCore(bool isActive)
	{
		if (mSpriteLand != null)
		{
			mSpriteLand.SetActive(isActive);
		}

		if (mSpriteSky != null)
		{
			mSpriteSky.SetActive(isActive);
		}
	}
}
