/*
 * Pools icon sprites cut from one region of tex_menu and pulses their size together. Entry
 * activates the next free icon at a given position and layer. Update advances the shared pulse
 * scale and applies it to every icon, then hides them all and frees every slot. An icon therefore
 * stays on screen only while Entry is called again after each Update.
 */
using UnityEngine;
using TalvoVel;

/// <summary>
/// A pixel rectangle inside a texture, given as its left, top, right and bottom edges.
/// </summary>
public struct MenuIconUV
{
	public int mLeft;

	public int mTop;

	public int mRight;

	public int mBottom;

	public MenuIconUV(int left, int top, int right, int bottom)
	{
		this.mLeft = left;
		this.mTop = top;
		this.mRight = right;
		this.mBottom = bottom;
	}
}

public class MenuUIIcon
{
	private static MenuUIIcon sInstance;

	private MenuIconData[] mIcon;

	private int mEntryNum;

	private float mScale;

	private float mScaleSpeed;

	public static MenuUIIcon Instance
	{
		get
		{
			return MenuUIIcon.sInstance;
		}
	}

	public static bool Create(int buttonNum)
	{
		if (MenuUIIcon.sInstance == null)
		{
			MenuUIIcon.sInstance = new MenuUIIcon(buttonNum);
		}
		return MenuUIIcon.sInstance != null;
	}

	public static void Delete()
	{
		if (MenuUIIcon.sInstance != null)
		{
			MenuUIIcon.sInstance.Destroy();
		}
		MenuUIIcon.sInstance = null;
	}

	private MenuUIIcon(int buttonNum)
	{
		NgSpriteMaterial ngSpriteMaterial = NgSpriteMaterialDB.Instance.Search("tex_menu");
		if (ngSpriteMaterial != null)
		{
			// Only one region exists, so every icon uses entry 0, which makes each icon 45x28
			// (763-718 by 234-206).
			MenuIconUV[] uvList = new MenuIconUV[]
			{
				new MenuIconUV(718, 206, 763, 234)
			};
			this.mIcon = new MenuIconData[buttonNum];
			if (this.mIcon != null)
			{
				int baseUILayer = CharaLayerDef.BASE_UI_LAYER;
				for (int i = 0; i < this.mIcon.Length; i++)
				{
					Vector2[] mat = ngSpriteMaterial.CalcUVPosition(uvList[0].mLeft, uvList[0].mTop, uvList[0].mRight, uvList[0].mBottom);
					float width = (float)(uvList[0].mRight - uvList[0].mLeft);
					float height = (float)(uvList[0].mBottom - uvList[0].mTop);
					NgSpriteData[] data = new NgSpriteData[]
					{
						new NgSpriteData("obj", width, height, new Vector2(0f, 0f), mat[0], mat[1], mat[2], mat[3], new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), 0f, 0f)
					};
					this.mIcon[i].mSprite = new NgSprite(data, ngSpriteMaterial, (GameObject)null, "icon");
					if (this.mIcon[i].mSprite != null)
					{
						// Each icon starts hidden, one below the base UI layer; Entry replaces
						// that layer with its own argument.
						this.mIcon[i].mSprite.SetLayer(baseUILayer - 1);
						this.mIcon[i].mSprite.SetActive(false);
					}
				}
			}
		}
		// The pulse starts at normal size and grows first.
		this.mScale = 1f;
		this.mScaleSpeed = 0.05f;
	}

	private void Destroy()
	{
		if (this.mIcon != null)
		{
			for (int i = this.mIcon.Length - 1; i >= 0; i--)
			{
				if (this.mIcon[i].mSprite != null)
				{
					this.mIcon[i].mSprite.Destroy();
					this.mIcon[i].mSprite = null;
				}
			}
			this.mIcon = null;
		}
	}

	/// <summary>
	/// Returns false when the pool is missing or full. The slot counter advances before the null
	/// check, so a slot without a sprite is used up and also returns false.
	/// </summary>
	public bool Entry(Vector2 pos, int layer)
	{
		if (this.mIcon != null)
		{
			if (this.mEntryNum >= this.mIcon.Length)
			{
				return false;
			}
			NgSprite mSprite = this.mIcon[this.mEntryNum++].mSprite;
			if (mSprite != null)
			{
				mSprite.SetActive(true);
				mSprite.SetPos(pos);
				mSprite.SetLayer(layer);
				return true;
			}
		}
		return false;
	}

	public void Update()
	{
		if (this.mIcon != null)
		{
			// Scale changes by 0.05 per call, not per second, bouncing between 1 and 1.5: about
			// ten calls up, then ten down.
			if (this.mScaleSpeed < 0f)
			{
				this.mScale += this.mScaleSpeed;
				if (this.mScale <= 1f)
				{
					this.mScale = 1f;
					this.mScaleSpeed = -this.mScaleSpeed;
				}
			}
			else if (this.mScaleSpeed > 0f)
			{
				this.mScale += this.mScaleSpeed;
				if (this.mScale >= 1.5f)
				{
					this.mScale = 1.5f;
					this.mScaleSpeed = -this.mScaleSpeed;
				}
			}
			for (int i = 0; i < this.mIcon.Length; i++)
			{
				if (this.mIcon[i].mSprite != null)
				{
					this.mIcon[i].mSprite.SetScale(new Vector3(this.mScale, this.mScale, 1f));
					// Hides each icon after scaling; only Entry calls made after this point make
					// icons visible.
					this.mIcon[i].mSprite.SetActive(false);
				}
			}
			this.mEntryNum = 0;
		}
	}
}
