/*
 * Keeps three fixed pools of menu button sprites, one per E_MENU_SEL_TYPE, behind a single shared
 * instance that Create builds and Delete tears down. Pools A and B are cut from tex_menu2 and pool
 * C from tex_menu3. Between Clear calls, Entry takes the next free sprite from the chosen pool,
 * tints it by state and draws its caption through FontDrawer. A tap on a button reaches
 * DetectTouch, which sets the sprite's UserWork. The next Clear turns that mark into the index
 * GetSelectIndex returns, then resets the pools, so a selection is readable only after a Clear
 * that follows the tap.
 */
using UnityEngine;
using TalvoVel;

public class MenuUIButtonSelect
{
	/// <summary>
	/// The only instance; null until Create runs and again after Delete.
	/// </summary>
	private static MenuUIButtonSelect sInstance;

	/// <summary>
	/// Pool for type A; slot positions are the indices GetSelectIndex reports. It stays null when
	/// the tex_menu2 material is not found.
	/// </summary>
	private SelData[] mSPSel1;

	private SelData[] mSPSel2;

	private SelData[] mSPSel3;

	/// <summary>
	/// Slots of pool A handed out since the last Clear, which is also the index of the slot the
	/// next Entry uses.
	/// </summary>
	private int mEntryNum1;

	private int mEntryNum2;

	private int mEntryNum3;

	/// <summary>
	/// Pool A slot that was tapped before the last Clear, or -1 when none was.
	/// </summary>
	private int mSelectIndex1;

	private int mSelectIndex2;

	private int mSelectIndex3;

	public static MenuUIButtonSelect Instance
	{
		get
		{
			return MenuUIButtonSelect.sInstance;
		}
	}

	/// <summary>
	/// Builds the instance only on the first call; later calls ignore selNum and return true while
	/// the instance exists.
	/// </summary>
	public static bool Create(int selNum)
	{
		if (MenuUIButtonSelect.sInstance == null)
		{
			MenuUIButtonSelect.sInstance = new MenuUIButtonSelect(selNum);
		}
		return MenuUIButtonSelect.sInstance != null;
	}

	public static void Delete()
	{
		if (MenuUIButtonSelect.sInstance != null)
		{
			MenuUIButtonSelect.sInstance.Destroy();
		}
		MenuUIButtonSelect.sInstance = null;
	}

	/// <summary>
	/// Each pool gets selNum sprites, all wired to DetectTouch. Pools A and B are built only when
	/// the tex_menu2 material is found; pool C is built regardless.
	/// </summary>
	private MenuUIButtonSelect(int selNum)
	{
		this.mSelectIndex1 = -1;
		this.mSelectIndex2 = -1;
		NgSpriteMaterial ngSpriteMaterial = NgSpriteMaterialDB.Instance.Search("tex_menu2");
		if (ngSpriteMaterial != null)
		{
			this.mSPSel1 = new SelData[selNum];
			if (this.mSPSel1 != null)
			{
				// Pool A buttons are 335x73, the size of the texture region from 689 to 1024
				// across and 378 to 451 down.
				int width = 335;
				int height = 73;
				for (int i = 0; i < this.mSPSel1.Length; i++)
				{
					this.mSPSel1[i].mSprite = SpriteUtility.Create("tex_menu2", 689, 378, 1024, 451, (float)width, (float)height, Vector2.zero, width, height, CharaLayerDef.BASE_UI_LAYER, false, "body", null, new NgSprite.DetechCollideTouch(this.DetectTouch), "body");
				}
			}
			this.mSPSel2 = new SelData[selNum];
			if (this.mSPSel2 != null)
			{
				int width = 275;
				int height = 73;
				for (int j = 0; j < this.mSPSel2.Length; j++)
				{
					this.mSPSel2[j].mSprite = SpriteUtility.Create("tex_menu2", 749, 451, 1023, 523, (float)width, (float)height, Vector2.zero, width, height, CharaLayerDef.BASE_UI_LAYER, false, "body", null, new NgSprite.DetechCollideTouch(this.DetectTouch), "body");
				}
			}
		}
		this.mSPSel3 = new SelData[selNum];
		if (this.mSPSel3 != null)
		{
			int width = 570;
			int height = 73;
			for (int k = 0; k < this.mSPSel3.Length; k++)
			{
				this.mSPSel3[k].mSprite = SpriteUtility.Create("tex_menu3", 344, 432, 914, 505, (float)width, (float)height, Vector2.zero, width, height, CharaLayerDef.BASE_UI_LAYER, false, "body", null, new NgSprite.DetechCollideTouch(this.DetectTouch), "body");
			}
		}
	}

	/// <summary>
	/// Frees each pool's sprites from last to first and nulls both the slots and the arrays, so a
	/// second call does nothing.
	/// </summary>
	private void Destroy()
	{
		if (this.mSPSel3 != null)
		{
			for (int i = this.mSPSel3.Length - 1; i >= 0; i--)
			{
				if (this.mSPSel3[i].mSprite != null)
				{
					this.mSPSel3[i].mSprite.Destroy();
					this.mSPSel3[i].mSprite = null;
				}
			}
			this.mSPSel3 = null;
		}
		if (this.mSPSel2 != null)
		{
			for (int j = this.mSPSel2.Length - 1; j >= 0; j--)
			{
				if (this.mSPSel2[j].mSprite != null)
				{
					this.mSPSel2[j].mSprite.Destroy();
					this.mSPSel2[j].mSprite = null;
				}
			}
			this.mSPSel2 = null;
		}
		if (this.mSPSel1 != null)
		{
			for (int k = this.mSPSel1.Length - 1; k >= 0; k--)
			{
				if (this.mSPSel1[k].mSprite != null)
				{
					this.mSPSel1[k].mSprite.Destroy();
					this.mSPSel1[k].mSprite = null;
				}
			}
			this.mSPSel1 = null;
		}
	}

	/// <summary>
	/// Looks up the caption by message ID and uses no font offset.
	/// </summary>
	public bool Entry(Vector2 pos, int msgID, E_MENU_SEL_TYPE selType, E_MENU_STATE state)
	{
		string msg = MsgDatabase.Instance.GetMsg(msgID);
		return this.Entry(pos, msg, selType, state, Vector2.zero);
	}

	public bool Entry(Vector2 pos, int msgID, E_MENU_SEL_TYPE selType, E_MENU_STATE state, Vector2 fontOfsPos)
	{
		string msg = MsgDatabase.Instance.GetMsg(msgID);
		return this.Entry(pos, msg, selType, state, fontOfsPos);
	}

	public bool Entry(Vector2 pos, string msg, E_MENU_SEL_TYPE selType, E_MENU_STATE state)
	{
		return this.Entry(pos, msg, selType, state, Vector2.zero);
	}

	/// <summary>
	/// Returns false and draws nothing when the chosen pool already has as many entries as slots.
	/// Only Clear gives slots back.
	/// </summary>
	public bool Entry(Vector2 pos, string msg, E_MENU_SEL_TYPE selType, E_MENU_STATE state, Vector2 fontOfsPos)
	{
		// USE_COLOR stays in effect for any state not listed below.
		Color32 color = MenuCommon.USE_COLOR;
		switch (state)
		{
		case E_MENU_STATE.UNUSE:
			color = MenuCommon.UNUSE_COLOR;
			break;
		case E_MENU_STATE.SELECT:
			color = MenuCommon.SEL_COLOR;
			break;
		case E_MENU_STATE.COLOR_YELLOW:
			color = MenuCommon.EQUIP_COLOR;
			break;
		}
		// Either UI lock flag greys every button, whatever state was passed. DetectTouch then
		// treats a tap on it as a cancel, because the colour matches UNUSE_COLOR.
		if (NgFlag.IsSet(GameFlag.LOCK_UI_ALL1) || NgFlag.IsSet(GameFlag.LOCK_UI_ALL2))
		{
			color = MenuCommon.UNUSE_COLOR;
		}
		Vector2 fontMargin = MenuCommon.FONT_MERGIN2;
		float charWidth = 20f;
		float textOffset = 18f;
		// The caption uses a 30x30 font for the duration of this call; the shared size is restored
		// at the end, which a full pool also reaches.
		bool isEntry = true;
		FontDrawer.Width = 30f;
		FontDrawer.Height = 30f;
		// Any selType other than A, B or C leaves isEntry true, so the call returns true without
		// placing a button.
		switch (selType)
		{
		case E_MENU_SEL_TYPE.A:
			if (this.mEntryNum1 >= this.mSPSel1.Length)
			{
				isEntry = false;
				break;
			}
			{
				NgSprite mSprite = this.mSPSel1[this.mEntryNum1].mSprite;
				mSprite.SetActive(true);
				mSprite.SetPos(pos);
				mSprite.SetRGBAll(color);
				if (msg != null)
				{
					this.mSPSel1[this.mEntryNum1].mStr = msg;
					Vector2 textPos = mSprite.GetPos();
					textPos += fontOfsPos;
					// Shifts the caption left by half its estimated width (20 per character) less
					// 18. For example, a 6-character message moves 6*20*0.5-18 = 42 units left of
					// the sprite position plus fontOfsPos.
					textPos.x -= ((float)msg.Length * charWidth * 0.5f - textOffset);
					bool overflow;
					// The caption goes one layer below the button sprite's layer.
					FontDrawer.Instance.EntryText(msg, textPos, color, fontMargin, mSprite.GetLayer() - 1, -1, 99, out overflow);
				}
				// The slot counts as used even when msg is null; the button then shows with no
				// caption.
				this.mEntryNum1++;
			}
			break;
		case E_MENU_SEL_TYPE.B:
			if (this.mEntryNum2 >= this.mSPSel2.Length)
			{
				isEntry = false;
				break;
			}
			{
				NgSprite mSprite = this.mSPSel2[this.mEntryNum2].mSprite;
				mSprite.SetActive(true);
				mSprite.SetPos(pos);
				mSprite.SetRGBAll(color);
				if (msg != null)
				{
					this.mSPSel2[this.mEntryNum2].mStr = msg;
					Vector2 textPos = mSprite.GetPos();
					textPos += fontOfsPos;
					textPos.x -= ((float)msg.Length * charWidth * 0.5f - textOffset);
					bool overflow;
					FontDrawer.Instance.EntryText(msg, textPos, color, fontMargin, mSprite.GetLayer() - 1, -1, 99, out overflow);
				}
				this.mEntryNum2++;
			}
			break;
		case E_MENU_SEL_TYPE.C:
			if (this.mEntryNum3 >= this.mSPSel3.Length)
			{
				isEntry = false;
				break;
			}
			{
				NgSprite mSprite = this.mSPSel3[this.mEntryNum3].mSprite;
				mSprite.SetActive(true);
				mSprite.SetPos(pos);
				mSprite.SetRGBAll(color);
				if (msg != null)
				{
					this.mSPSel3[this.mEntryNum3].mStr = msg;
					Vector2 textPos = mSprite.GetPos();
					textPos += fontOfsPos;
					textPos.x -= ((float)msg.Length * charWidth * 0.5f - textOffset);
					bool overflow;
					FontDrawer.Instance.EntryText(msg, textPos, color, fontMargin, mSprite.GetLayer() - 1, -1, 99, out overflow);
				}
				this.mEntryNum3++;
			}
			break;
		}
		FontDrawer.Width = GameManage.FONT_WIDTH;
		FontDrawer.Height = GameManage.FONT_HEIGHT;
		return isEntry;
	}

	/// <summary>
	/// Reports the selection captured by the last Clear, not live touch state. It returns -1 when
	/// nothing was tapped or the type is unknown.
	/// </summary>
	public int GetSelectIndex(E_MENU_SEL_TYPE selType)
	{
		switch (selType)
		{
		case E_MENU_SEL_TYPE.A:
			return this.mSelectIndex1;
		case E_MENU_SEL_TYPE.B:
			return this.mSelectIndex2;
		case E_MENU_SEL_TYPE.C:
			return this.mSelectIndex3;
		default:
			return -1;
		}
	}

	/// <summary>
	/// Hides every sprite and empties its caption, but first records the index of any sprite whose
	/// UserWork a tap set. If several in one pool were tapped, the highest index wins because the
	/// loop overwrites. The entry counters return to zero, so the next Entry calls reuse slots from
	/// index 0.
	/// </summary>
	public void Clear()
	{
		this.mSelectIndex1 = -1;
		if (this.mSPSel1 != null)
		{
			for (int i = 0; i < this.mSPSel1.Length; i++)
			{
				if (this.mSPSel1[i].mSprite != null)
				{
					if (this.mSPSel1[i].mSprite.UserWork != 0)
					{
						this.mSelectIndex1 = i;
					}
					this.mSPSel1[i].mSprite.SetActive(false);
					this.mSPSel1[i].mSprite.UserWork = 0;
					this.mSPSel1[i].mStr = null;
				}
			}
		}
		this.mSelectIndex2 = -1;
		if (this.mSPSel2 != null)
		{
			for (int j = 0; j < this.mSPSel2.Length; j++)
			{
				if (this.mSPSel2[j].mSprite != null)
				{
					if (this.mSPSel2[j].mSprite.UserWork != 0)
					{
						this.mSelectIndex2 = j;
					}
					this.mSPSel2[j].mSprite.SetActive(false);
					this.mSPSel2[j].mSprite.UserWork = 0;
					this.mSPSel2[j].mStr = null;
				}
			}
		}
		this.mSelectIndex3 = -1;
		if (this.mSPSel3 != null)
		{
			for (int k = 0; k < this.mSPSel3.Length; k++)
			{
				if (this.mSPSel3[k].mSprite != null)
				{
					if (this.mSPSel3[k].mSprite.UserWork != 0)
					{
						this.mSelectIndex3 = k;
					}
					this.mSPSel3[k].mSprite.SetActive(false);
					this.mSPSel3[k].mSprite.UserWork = 0;
					this.mSPSel3[k].mStr = null;
				}
			}
		}
		this.mEntryNum1 = 0;
		this.mEntryNum2 = 0;
		this.mEntryNum3 = 0;
	}

	/// <summary>
	/// Touch callback for every button sprite: START plays the press animation and TAP records a
	/// selection.
	/// </summary>
	private void DetectTouch(NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
	{
		if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START)
		{
			sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
		}
		if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP)
		{
			Color32[] color = sprite.GetColor();
			// A greyed button, whose first vertex colour is exactly UNUSE_COLOR, only plays the
			// cancel sound and is not marked, so it never becomes the selected index.
			if (color != null && color[0].r == MenuCommon.UNUSE_COLOR.r && color[0].g == MenuCommon.UNUSE_COLOR.g && color[0].b == MenuCommon.UNUSE_COLOR.b && color[0].a == MenuCommon.UNUSE_COLOR.a)
			{
				SEPlayer.Play(E_SE_NO.CANCEL, false);
				return;
			}
			// Every pool is scanned because the callback does not say which pool the sprite
			// belongs to. The mark is read and cleared by the next Clear.
			if (this.mSPSel1 != null)
			{
				for (int i = 0; i < this.mSPSel1.Length; i++)
				{
					if (this.mSPSel1[i].mSprite == sprite)
					{
						this.mSPSel1[i].mSprite.UserWork = 1;
						SEPlayer.Play(E_SE_NO.SELECT, false);
						break;
					}
				}
			}
			if (this.mSPSel2 != null)
			{
				for (int j = 0; j < this.mSPSel2.Length; j++)
				{
					if (this.mSPSel2[j].mSprite == sprite)
					{
						this.mSPSel2[j].mSprite.UserWork = 1;
						SEPlayer.Play(E_SE_NO.SELECT, false);
						break;
					}
				}
			}
			if (this.mSPSel3 != null)
			{
				for (int k = 0; k < this.mSPSel3.Length; k++)
				{
					if (this.mSPSel3[k].mSprite == sprite)
					{
						this.mSPSel3[k].mSprite.UserWork = 1;
						SEPlayer.Play(E_SE_NO.SELECT, false);
						break;
					}
				}
			}
		}
	}
}
