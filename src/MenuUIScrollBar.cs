/*
 * Draws a vertical scroll bar from four tex_menu sprites: a track, a thumb sized to the visible
 * share of the list, and caps above and below the track. Update takes the list state, places the
 * sprites and fades them in and out after each change of index. SetDisp toggles all four sprites,
 * and Destroy frees them.
 */
using UnityEngine;
using TalvoVel;

public class MenuUIScrollBar
{
	private NgSprite mSPFront;

	private NgSprite mSPBack;

	private NgSprite mSPUp;

	private NgSprite mSPDown;

	private Vector2 mPos;

	private Vector2 mFrontSize;

	private int mIndex;

	private int mItemNum;

	private int mDispNum;

	/// <summary>
	/// Peak alpha for all four sprites; Update scales it by the fade rate.
	/// </summary>
	private int mAlpha;

	/// <summary>
	/// Seconds of fade left; at zero the bar stays hidden until the index changes again.
	/// </summary>
	private float mDispTime;

	private float mDispTimeLength;

	/// <summary>
	/// The track sits one layer above the given layer; the thumb and the 24x8 caps use the given
	/// layer directly.
	/// </summary>
	public MenuUIScrollBar(Vector2 backSize, Vector2 frontSize, int layer, int alpha)
	{
		this.mFrontSize = frontSize;
		this.mAlpha = alpha;
		this.mDispTimeLength = 1f;
		this.mSPFront = SpriteUtility.Create("tex_menu", 32, 1001, 56, 1007, frontSize.x, frontSize.y, Vector2.zero, 0, 0, layer, false, "scroll_bar", null, null, "body");
		if (this.mSPFront != null)
		{
			this.mSPFront.SetAlphaAll((byte)alpha);
		}
		this.mSPBack = SpriteUtility.Create("tex_menu", 8, 1000, 32, 1008, backSize.x, backSize.y, Vector2.zero, 0, 0, layer + 1, false, "scroll_bar", null, null, "body");
		if (this.mSPBack != null)
		{
			this.mSPBack.SetAlphaAll((byte)alpha);
		}
		this.mSPUp = SpriteUtility.Create("tex_menu", 8, 992, 32, 1000, 24f, 8f, Vector2.zero, 0, 0, layer, false, "scroll_bar", null, null, "body");
		if (this.mSPUp != null)
		{
			this.mSPUp.SetAlphaAll((byte)alpha);
		}
		this.mSPDown = SpriteUtility.Create("tex_menu", 8, 1008, 32, 1016, 24f, 8f, Vector2.zero, 0, 0, layer, false, "scroll_bar", null, null, "body");
		if (this.mSPDown != null)
		{
			this.mSPDown.SetAlphaAll((byte)alpha);
		}
	}

	public void Destroy()
	{
		if (this.mSPDown != null)
		{
			this.mSPDown.Destroy();
			this.mSPDown = null;
		}
		if (this.mSPUp != null)
		{
			this.mSPUp.Destroy();
			this.mSPUp = null;
		}
		if (this.mSPFront != null)
		{
			this.mSPFront.Destroy();
			this.mSPFront = null;
		}
		if (this.mSPBack != null)
		{
			this.mSPBack.Destroy();
			this.mSPBack = null;
		}
	}

	public void SetDisp(bool isDisp)
	{
		if (this.mSPBack != null)
		{
			this.mSPBack.SetActive(isDisp);
		}
		if (this.mSPFront != null)
		{
			this.mSPFront.SetActive(isDisp);
		}
		if (this.mSPUp != null)
		{
			this.mSPUp.SetActive(isDisp);
		}
		if (this.mSPDown != null)
		{
			this.mSPDown.SetActive(isDisp);
		}
	}

	public void Update(Vector2 pos, int itemNum, int dispNum, int index)
	{
		this.mPos = pos;
		// The bar hides when there is nothing to scroll, which also keeps scrollRange below from
		// being zero.
		if (itemNum <= 0 || dispNum <= 0)
		{
			this.SetDisp(false);
			return;
		}
		if (itemNum <= dispNum)
		{
			this.SetDisp(false);
			return;
		}
		float alphaRate = 1f;
		// Because mIndex and mDispTime start at zero, a bar first seen at index 0 stays hidden
		// until the index changes.
		if (index == this.mIndex)
		{
			this.mDispTime -= Time.deltaTime;
			if (this.mDispTime <= 0f)
			{
				this.mDispTime = 0f;
				this.SetDisp(false);
				return;
			}
			float degree = this.mDispTime * 180f;
			float radian = degree * 3.1415927f / 180f;
			// The rate is sin(mDispTime*pi)*1.25 clamped to 0..1. It is zero at 1 s and at 0 s,
			// and fully opaque while the sine is at least 0.8, about 0.3 to 0.7 s.
			alphaRate = Mathf.Sin(radian) * 1.25f;
			if (alphaRate > 1f)
			{
				alphaRate = 1f;
			}
			else if (alphaRate < 0f)
			{
				alphaRate = 0f;
			}
		}
		else
		{
			this.mIndex = index;
			if (this.mDispTime <= 0f)
			{
				// A change after the fade has ended restarts at 1 s, so the bar fades in and then
				// out. A change while it is still visible jumps to 0.5 s, the peak, and only fades
				// out. The frame of the change itself draws at full alpha.
				this.mDispTime = this.mDispTimeLength;
			}
			else
			{
				this.mDispTime = this.mDispTimeLength * 0.5f;
			}
		}
		this.SetDisp(true);
		byte alpha = (byte)((float)this.mAlpha * alphaRate);
		this.mItemNum = itemNum;
		this.mDispNum = dispNum;
		int scrollRange = this.mItemNum - this.mDispNum;
		float dispRate = (float)this.mDispNum / (float)this.mItemNum;
		if (this.mSPFront != null)
		{
			// moveRange is half the thumb's free travel. For example, with 10 items, 4 shown and
			// front height 100, the thumb is 40 high, moveRange is 30 and scrollRange is 6. Index
			// 0 puts the thumb at pos.y+30, index 3 at pos.y and index 6 at pos.y-30.
			float moveRange = (this.mFrontSize.y - this.mFrontSize.y * dispRate) * 0.5f;
			float moveOffset = moveRange / (float)scrollRange * (float)index * 2f;
			this.mSPFront.SetPos(new Vector2(this.mPos.x, this.mPos.y + moveRange - moveOffset));
			this.mSPFront.SetSize(this.mFrontSize.x, this.mFrontSize.y * dispRate);
			this.mSPFront.SetAlphaAll(alpha);
		}
		Vector2 backSize = new Vector2(0f, 0f);
		if (this.mSPBack != null)
		{
			this.mSPBack.SetPos(pos);
			this.mSPBack.SetAlphaAll(alpha);
			backSize = this.mSPBack.GetSize();
		}
		if (this.mSPUp != null)
		{
			Vector2 size = this.mSPUp.GetSize();
			// The caps sit edge to edge with the track. If the track sprite is missing, backSize
			// stays zero and they sit half their own height from pos.
			this.mSPUp.SetPos(new Vector2(pos.x, pos.y + backSize.y * 0.5f + size.y * 0.5f));
			this.mSPUp.SetAlphaAll(alpha);
		}
		if (this.mSPDown != null)
		{
			Vector2 size = this.mSPDown.GetSize();
			this.mSPDown.SetPos(new Vector2(pos.x, pos.y - backSize.y * 0.5f - size.y * 0.5f));
			this.mSPDown.SetAlphaAll(alpha);
		}
	}
}
