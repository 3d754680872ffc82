/*
 * Drives a pair of scroll-indicator sprites for a menu list. The constructor builds both sprites
 * hidden from the "tex_menu" material. Update advances a shared fade and bob, then hides both
 * arrows again, and SetDisp shows whichever arrows the scroll position calls for. Because Update
 * hides the arrows every time it runs, SetDisp must be called after Update for them to appear, and
 * SetPos applies the current bob offset.
 */
using UnityEngine;
using TalvoVel;

public class MenuUIArrowUD
{
	private NgSprite mArrowU;

	private NgSprite mArrowD;

	private Vector2 mBasePosU;

	private Vector2 mBasePosD;

	private int mAlpha;

	private int mAlphaSpeed;

	private float mOffsetY;

	private float mOffsetYSpeed;

	public MenuUIArrowUD()
	{
		NgSpriteMaterial material = NgSpriteMaterialDB.Instance.Search("tex_menu");
		// If the material is not found, both sprites stay null and every later method skips them
		// through its null checks.
		if (material != null)
		{
			Vector2[] array = material.CalcUVPosition(0x353, 0x84, 0x385, 0x9f);
			float w = 50f;
			float h = 27f;
			mArrowU = new NgSprite(new NgSpriteData[]
			{
				new NgSpriteData("sel1", w, h, new Vector2(0f, 0f), array[0], array[1], array[2], array[3], (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue)), (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue)), (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue)), (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue)), 0f, 0f)
			}, material, null, "arrowL");
			if (mArrowU != null)
			{
				mArrowU.SetLayer(CharaLayerDef.BASE_UI_LAYER);
				mArrowU.SetActive(false);
			}
			array = material.CalcUVPosition(0x385, 0x84, 0x3b7, 0x9f);
			w = 50f;
			h = 27f;
			mArrowD = new NgSprite(new NgSpriteData[]
			{
				new NgSpriteData("sel1", w, h, new Vector2(0f, 0f), array[0], array[1], array[2], array[3], (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue)), (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue)), (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue)), (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue)), 0f, 0f)
			}, material, null, "arrowR");
			if (mArrowD != null)
			{
				mArrowD.SetLayer(CharaLayerDef.BASE_UI_LAYER);
				mArrowD.SetActive(false);
			}
		}
		// Alpha starts fully opaque and falls first; the bob offset starts at zero and rises
		// first.
		mAlpha = 0xff;
		mAlphaSpeed = -8;
		mOffsetY = 0f;
		mOffsetYSpeed = 0.5f;
	}

	public void Destroy()
	{
		if (mArrowD != null)
		{
			mArrowD.Destroy();
			mArrowD = null;
		}
		if (mArrowU != null)
		{
			mArrowU.Destroy();
			mArrowU = null;
		}
	}

	public void Update()
	{
		// Alpha falls by 8 per call (255, 247, ... 7), then -1 is clamped to 0 and the sign flips,
		// so it rises back until it is clamped at 255.
		if (mAlphaSpeed < 0)
		{
			mAlpha += mAlphaSpeed;
			if (mAlpha <= 0)
			{
				mAlphaSpeed = -mAlphaSpeed;
				mAlpha = 0;
			}
		}
		else
		{
			mAlpha += mAlphaSpeed;
			if (mAlpha >= 0xff)
			{
				mAlphaSpeed = -mAlphaSpeed;
				mAlpha = 0xff;
			}
		}
		// The offset moves 0.5 per call between 0 and 16, so one sweep takes 32 calls.
		if (mOffsetYSpeed < 0f)
		{
			mOffsetY += mOffsetYSpeed;
			if (mOffsetY <= 0f)
			{
				mOffsetYSpeed = -mOffsetYSpeed;
				mOffsetY = 0f;
			}
		}
		else
		{
			mOffsetY += mOffsetYSpeed;
			if (mOffsetY >= 16f)
			{
				mOffsetYSpeed = -mOffsetYSpeed;
				mOffsetY = 16f;
			}
		}
		Color32 color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, (byte)mAlpha);
		if (mArrowU != null)
		{
			mArrowU.SetActive(false);
			mArrowU.SetColorAll(color);
		}
		if (mArrowD != null)
		{
			mArrowD.SetActive(false);
			mArrowD.SetColorAll(color);
		}
	}

	public void SetPos(Vector2 uPos, Vector2 dPos)
	{
		if (mArrowU != null)
		{
			// The offset is added to the first arrow's y and subtracted from the second's, so the
			// two move apart and back in step.
			mArrowU.SetPos(new Vector2(uPos.x, uPos.y + mOffsetY));
		}
		if (mArrowD != null)
		{
			mArrowD.SetPos(new Vector2(dPos.x, dPos.y - mOffsetY));
		}
	}

	public void SetDisp(int curOffset, int dispNum, int listNum)
	{
		// When the whole list fits, both arrows stay as Update left them, hidden.
		if (listNum <= dispNum)
		{
			return;
		}
		// At offset zero or below only the second arrow shows, at the last page only the first,
		// and in between both; e.g. dispNum 5, listNum 8: offset 0 shows the second, offset 3 the
		// first, offset 1 or 2 both.
		if (curOffset <= 0)
		{
			if (mArrowD != null)
			{
				mArrowD.SetActive(true);
			}
		}
		else if (dispNum + curOffset >= listNum)
		{
			if (mArrowU != null)
			{
				mArrowU.SetActive(true);
			}
		}
		else
		{
			if (mArrowU != null)
			{
				mArrowU.SetActive(true);
			}
			if (mArrowD != null)
			{
				mArrowD.SetActive(true);
			}
		}
	}
}
