/*
 * Builds and drives an options panel of sprites for toggling background music and sound effects,
 * returning to the title scene, and opening a full-screen help image. The constructor creates
 * every sprite hidden, positions them relative to one anchor point, and registers DetectTouch on
 * the six tappable ones. SetDisp shows or hides the panel as a whole. Update recolors the on/off
 * controls from the stored option values and, once the help flag is set, swaps the panel for the
 * help image. DetectTouch writes tapped choices into GameData's option data, and the colors follow
 * on the next Update call.
 */
using UnityEngine;
using TalvoVel;

public class MenuOptionSP
{
	private NgSprite mSPFrame;

	private NgSprite mSPBtnTitle;

	private NgSprite mSPBtnHelp;

	private NgSprite mSPFontSE;

	private NgSprite mSPFontBGM;

	private NgSprite mSPHelp;

	/// <summary>
	/// Four toggle buttons laid out as a 2×2 grid: indices 0 and 1 are the BGM on and off buttons
	/// in the upper row, and 2 and 3 are the SE on and off buttons in the lower row. Update and
	/// DetectTouch both depend on this index order.
	/// </summary>
	private NgSprite[] mSPBtnOnOff;

	/// <summary>
	/// Index 0 is the BGM "on" label and index 1 is the SE "on" label, each placed over the
	/// matching toggle button.
	/// </summary>
	private NgSprite[] mSPFontOn;

	/// <summary>
	/// Index 0 is the BGM "off" label and index 1 is the SE "off" label, placed over toggle buttons
	/// 1 and 3.
	/// </summary>
	private NgSprite[] mSPFontOff;

	/// <summary>
	/// Set by tapping the help button; while it is true, DetectTouch ignores every touch.
	/// </summary>
	private bool mIsHelpDisp;

	public bool IsHelpDisp
	{
		get
		{
			return this.mIsHelpDisp;
		}
		set
		{
			this.mIsHelpDisp = value;
		}
	}

	public MenuOptionSP()
	{
		// Every sprite except the help image needs both materials; if either lookup fails, only
		// the help sprite is built.
		NgSpriteMaterial ngSpriteMaterial = NgSpriteMaterialDB.Instance.Search("tex_menu");
		NgSpriteMaterial ngSpriteMaterial2 = NgSpriteMaterialDB.Instance.Search("tex_menu2");
		if (ngSpriteMaterial != null && ngSpriteMaterial2 != null)
		{
			// Anchor for the whole panel; every other position is an offset from it, so moving the
			// panel only needs this value changed.
			Vector2 vector = new Vector2(0f, 250f);
			// Each size below equals the width and height of its texture rectangle, so the sprite
			// draws at one texel per unit. For this frame, 591−0 = 591 and 1023−632 = 391. The
			// four returned entries are passed as the sprite's four UV corners.
			Vector2[] array = ngSpriteMaterial2.CalcUVPosition(0, 632, 591, 1023);
			float sizeX = 591f;
			float sizeY = 391f;
			NgSpriteData[] data = new NgSpriteData[]
			{
				new NgSpriteData("body", sizeX, sizeY, Vector2.zero, array[0], array[1], array[2], array[3], new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), 0f, 0f)
			};
			this.mSPFrame = new NgSprite(data, ngSpriteMaterial2, (GameObject)null, "decideSP");
			if (this.mSPFrame != null)
			{
				this.mSPFrame.SetPos(vector);
				// Layer offsets keep the parts in separate layers: the frame uses BASE_UI_LAYER,
				// the buttons −1, the on/off labels −2 and the help image −3.
				this.mSPFrame.SetLayer(CharaLayerDef.BASE_UI_LAYER);
				this.mSPFrame.SetActive(false);
			}
			array = ngSpriteMaterial2.CalcUVPosition(414, 266, 584, 413);
			sizeX = 170f;
			sizeY = 147f;
			data = new NgSpriteData[]
			{
				new NgSpriteData("body", sizeX, sizeY, Vector2.zero, array[0], array[1], array[2], array[3], new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), 0f, 0f)
			};
			this.mSPBtnTitle = new NgSprite(data, ngSpriteMaterial2, (GameObject)null, "decideSP");
			if (this.mSPBtnTitle != null)
			{
				// Anchor (0,250) plus (−200,−300) puts the title button at (−200,−50), below the
				// frame. Its rectangle 414..584 by 266..413 gives the 170×147 size.
				this.mSPBtnTitle.SetPos(vector + new Vector2(-200f, -300f));
				this.mSPBtnTitle.SetLayer(CharaLayerDef.BASE_UI_LAYER - 1);
				this.mSPBtnTitle.SetActive(false);
				this.mSPBtnTitle.EntryDetectCollideTouch(new NgSprite.DetechCollideTouch(this.DetectTouch));
			}
			array = ngSpriteMaterial2.CalcUVPosition(633, 231, 1023, 378);
			sizeX = 390f;
			sizeY = 147f;
			data = new NgSpriteData[]
			{
				new NgSpriteData("body", sizeX, sizeY, Vector2.zero, array[0], array[1], array[2], array[3], new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), 0f, 0f)
			};
			this.mSPBtnHelp = new NgSprite(data, ngSpriteMaterial2, (GameObject)null, "decideSP");
			if (this.mSPBtnHelp != null)
			{
				this.mSPBtnHelp.SetPos(vector + new Vector2(100f, -300f));
				this.mSPBtnHelp.SetLayer(CharaLayerDef.BASE_UI_LAYER - 1);
				this.mSPBtnHelp.SetActive(false);
				this.mSPBtnHelp.EntryDetectCollideTouch(new NgSprite.DetechCollideTouch(this.DetectTouch));
			}
			// Offsets for the toggle grid. Added to the anchor, they give buttons at (0,320),
			// (170,320), (0,180) and (170,180).
			Vector2[] array2 = new Vector2[]
			{
				new Vector2(0f, 70f),
				new Vector2(170f, 70f),
				new Vector2(0f, -70f),
				new Vector2(170f, -70f)
			};
			this.mSPBtnOnOff = new NgSprite[array2.Length];
			if (this.mSPBtnOnOff != null)
			{
				// All four toggle buttons share one sprite data array of 147×80 (744−597,
				// 547−467).
				array = ngSpriteMaterial2.CalcUVPosition(597, 467, 744, 547);
				sizeX = 147f;
				sizeY = 80f;
				data = new NgSpriteData[]
				{
					new NgSpriteData("body", sizeX, sizeY, Vector2.zero, array[0], array[1], array[2], array[3], new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), 0f, 0f)
				};
				for (int i = 0; i < this.mSPBtnOnOff.Length; i++)
				{
					this.mSPBtnOnOff[i] = new NgSprite(data, ngSpriteMaterial2, (GameObject)null, "decideSP");
					if (this.mSPBtnOnOff[i] != null)
					{
						this.mSPBtnOnOff[i].SetLayer(CharaLayerDef.BASE_UI_LAYER - 1);
						this.mSPBtnOnOff[i].SetActive(false);
						this.mSPBtnOnOff[i].EntryDetectCollideTouch(new NgSprite.DetechCollideTouch(this.DetectTouch));
						this.mSPBtnOnOff[i].SetPos(vector + array2[i]);
					}
				}
			}
			// The labels read their positions from mSPBtnOnOff, so this block must run after the
			// toggle buttons have been created.
			this.mSPFontOn = new NgSprite[2];
			this.mSPFontOff = new NgSprite[2];
			if (this.mSPFontOn != null && this.mSPFontOff != null)
			{
				array = ngSpriteMaterial.CalcUVPosition(525, 197, 619, 250);
				sizeX = 94f;
				sizeY = 53f;
				data = new NgSpriteData[]
				{
					new NgSpriteData("body", sizeX, sizeY, Vector2.zero, array[0], array[1], array[2], array[3], new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), 0f, 0f)
				};
				for (int j = 0; j < this.mSPFontOn.Length; j++)
				{
					this.mSPFontOn[j] = new NgSprite(data, ngSpriteMaterial, (GameObject)null, "decideSP");
					if (this.mSPFontOn[j] != null)
					{
						this.mSPFontOn[j].SetLayer(CharaLayerDef.BASE_UI_LAYER - 2);
						this.mSPFontOn[j].SetActive(false);
						// For j = 0 this uses button 0 (BGM on); for j = 1 it uses button 2 (SE
						// on).
						Vector2 pos = (Vector2)this.mSPBtnOnOff[j * 2].GetPos();
						this.mSPFontOn[j].SetPos(pos);
					}
				}
				array = ngSpriteMaterial.CalcUVPosition(494, 250, 596, 303);
				sizeX = 102f;
				sizeY = 53f;
				data = new NgSpriteData[]
				{
					new NgSpriteData("body", sizeX, sizeY, Vector2.zero, array[0], array[1], array[2], array[3], new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), 0f, 0f)
				};
				for (int k = 0; k < this.mSPFontOff.Length; k++)
				{
					this.mSPFontOff[k] = new NgSprite(data, ngSpriteMaterial, (GameObject)null, "decideSP");
					if (this.mSPFontOff[k] != null)
					{
						this.mSPFontOff[k].SetLayer(CharaLayerDef.BASE_UI_LAYER - 2);
						this.mSPFontOff[k].SetActive(false);
						// For k = 0 this uses button 1 (BGM off); for k = 1 it uses button 3 (SE
						// off).
						Vector2 pos2 = (Vector2)this.mSPBtnOnOff[k * 2 + 1].GetPos();
						this.mSPFontOff[k].SetPos(pos2);
					}
				}
			}
			array = ngSpriteMaterial.CalcUVPosition(501, 91, 579, 144);
			sizeX = 78f;
			sizeY = 53f;
			data = new NgSpriteData[]
			{
				new NgSpriteData("body", sizeX, sizeY, Vector2.zero, array[0], array[1], array[2], array[3], new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), 0f, 0f)
			};
			this.mSPFontSE = new NgSprite(data, ngSpriteMaterial, (GameObject)null, "decideSP");
			if (this.mSPFontSE != null)
			{
				// The SE caption lands at (−170,180), left of the lower toggle row. The BGM
				// caption below lands at (−170,320), left of the upper row.
				this.mSPFontSE.SetPos(vector + new Vector2(-170f, -70f));
				this.mSPFontSE.SetLayer(CharaLayerDef.BASE_UI_LAYER - 1);
				this.mSPFontSE.SetActive(false);
			}
			array = ngSpriteMaterial.CalcUVPosition(499, 144, 628, 197);
			sizeX = 129f;
			sizeY = 53f;
			data = new NgSpriteData[]
			{
				new NgSpriteData("body", sizeX, sizeY, Vector2.zero, array[0], array[1], array[2], array[3], new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue), 0f, 0f)
			};
			this.mSPFontBGM = new NgSprite(data, ngSpriteMaterial, (GameObject)null, "decideSP");
			if (this.mSPFontBGM != null)
			{
				this.mSPFontBGM.SetPos(vector + new Vector2(-170f, 70f));
				this.mSPFontBGM.SetLayer(CharaLayerDef.BASE_UI_LAYER - 1);
				this.mSPFontBGM.SetActive(false);
			}
		}
		// The help image is built from its own texture, whether or not the menu materials were
		// found. It covers the rectangle 0..577 by 0..1023 and is stretched to the full base
		// display size.
		this.mSPHelp = SpriteUtility.Create("tex_help", 0, 0, 577, 1023, GameManage.BASE_DISPLAY_SIZE.x, GameManage.BASE_DISPLAY_SIZE.y, Vector2.zero, 0, 0, CharaLayerDef.BASE_UI_LAYER - 3, false, "helpSP", null, null, "body");
		// Applies the current BGM and SE settings to the toggle colors right away, so the first
		// display is already correct.
		this.Update();
	}

	/// <summary>
	/// Releases sprites in roughly the reverse of creation order and nulls each reference. A second
	/// call, or a later SetDisp call, then finds only nulls and does nothing.
	/// </summary>
	public void Destroy()
	{
		if (this.mSPFontOff != null)
		{
			for (int i = this.mSPFontOff.Length - 1; i >= 0; i--)
			{
				if (this.mSPFontOff[i] != null)
				{
					this.mSPFontOff[i].Destroy();
					this.mSPFontOff[i] = null;
				}
			}
			this.mSPFontOff = null;
		}
		if (this.mSPFontOn != null)
		{
			for (int j = this.mSPFontOn.Length - 1; j >= 0; j--)
			{
				if (this.mSPFontOn[j] != null)
				{
					this.mSPFontOn[j].Destroy();
					this.mSPFontOn[j] = null;
				}
			}
			this.mSPFontOn = null;
		}
		if (this.mSPBtnOnOff != null)
		{
			for (int k = this.mSPBtnOnOff.Length - 1; k >= 0; k--)
			{
				if (this.mSPBtnOnOff[k] != null)
				{
					this.mSPBtnOnOff[k].Destroy();
					this.mSPBtnOnOff[k] = null;
				}
			}
			this.mSPBtnOnOff = null;
		}
		if (this.mSPHelp != null)
		{
			this.mSPHelp.Destroy();
			this.mSPHelp = null;
		}
		if (this.mSPFontBGM != null)
		{
			this.mSPFontBGM.Destroy();
			this.mSPFontBGM = null;
		}
		if (this.mSPFontSE != null)
		{
			this.mSPFontSE.Destroy();
			this.mSPFontSE = null;
		}
		if (this.mSPBtnHelp != null)
		{
			this.mSPBtnHelp.Destroy();
			this.mSPBtnHelp = null;
		}
		if (this.mSPBtnTitle != null)
		{
			this.mSPBtnTitle.Destroy();
			this.mSPBtnTitle = null;
		}
		if (this.mSPFrame != null)
		{
			this.mSPFrame.Destroy();
			this.mSPFrame = null;
		}
	}

	/// <summary>
	/// Turns the whole panel on or off. Nothing here reads mIsHelpDisp, so showing the panel while
	/// the flag is set relies on the next Update to hide it again.
	/// </summary>
	public void SetDisp(bool isDisp)
	{
		if (this.mSPFrame != null)
		{
			this.mSPFrame.SetActive(isDisp);
		}
		if (this.mSPBtnTitle != null)
		{
			this.mSPBtnTitle.SetActive(isDisp);
		}
		if (this.mSPBtnHelp != null)
		{
			this.mSPBtnHelp.SetActive(isDisp);
		}
		if (this.mSPFontSE != null)
		{
			this.mSPFontSE.SetActive(isDisp);
		}
		if (this.mSPFontBGM != null)
		{
			this.mSPFontBGM.SetActive(isDisp);
		}
		// The help image can only be hidden here, never shown; only Update shows it.
		if (this.mSPHelp != null && !isDisp)
		{
			this.mSPHelp.SetActive(false);
		}
		if (this.mSPBtnOnOff != null)
		{
			for (int i = this.mSPBtnOnOff.Length - 1; i >= 0; i--)
			{
				if (this.mSPBtnOnOff[i] != null)
				{
					this.mSPBtnOnOff[i].SetActive(isDisp);
				}
			}
		}
		if (this.mSPFontOn != null)
		{
			for (int j = this.mSPFontOn.Length - 1; j >= 0; j--)
			{
				if (this.mSPFontOn[j] != null)
				{
					this.mSPFontOn[j].SetActive(isDisp);
				}
			}
		}
		if (this.mSPFontOff != null)
		{
			for (int k = this.mSPFontOff.Length - 1; k >= 0; k--)
			{
				if (this.mSPFontOff[k] != null)
				{
					this.mSPFontOff[k].SetActive(isDisp);
				}
			}
		}
	}

	/// <summary>
	/// Recolors the toggles from the stored settings and, if the help flag is set, shows the help
	/// image. Clearing the flag does not bring the panel back or hide the help image; that takes
	/// SetDisp.
	/// </summary>
	public void Update()
	{
		GameData instance = GameData.Instance;
		if (instance == null)
		{
			return;
		}
		// Any nonzero value counts as on, though DetectTouch only stores 0 or 1.
		bool active = instance.OptionData.mBGMSetting != 0;
		if (this.mSPBtnOnOff != null)
		{
			// The selected choice gets USE_COLOR and the other gets UNUSE_COLOR. For example, with
			// BGM on, button 0 and label On[0] use USE_COLOR, while button 1 and label Off[0] use
			// UNUSE_COLOR.
			this.mSPBtnOnOff[0].SetColorAll((!active) ? MenuCommon.UNUSE_COLOR : MenuCommon.USE_COLOR);
			this.mSPBtnOnOff[1].SetColorAll((!active) ? MenuCommon.USE_COLOR : MenuCommon.UNUSE_COLOR);
		}
		if (this.mSPFontOn != null)
		{
			this.mSPFontOn[0].SetColorAll((!active) ? MenuCommon.UNUSE_COLOR : MenuCommon.USE_COLOR);
		}
		if (this.mSPFontOff != null)
		{
			this.mSPFontOff[0].SetColorAll((!active) ? MenuCommon.USE_COLOR : MenuCommon.UNUSE_COLOR);
		}
		bool active2 = instance.OptionData.mSESetting != 0;
		if (this.mSPBtnOnOff != null)
		{
			this.mSPBtnOnOff[2].SetColorAll((!active2) ? MenuCommon.UNUSE_COLOR : MenuCommon.USE_COLOR);
			this.mSPBtnOnOff[3].SetColorAll((!active2) ? MenuCommon.USE_COLOR : MenuCommon.UNUSE_COLOR);
		}
		if (this.mSPFontOn != null)
		{
			this.mSPFontOn[1].SetColorAll((!active2) ? MenuCommon.UNUSE_COLOR : MenuCommon.USE_COLOR);
		}
		if (this.mSPFontOff != null)
		{
			this.mSPFontOff[1].SetColorAll((!active2) ? MenuCommon.USE_COLOR : MenuCommon.UNUSE_COLOR);
		}
		// Only the frame, the title and help buttons, and the two captions are hidden here. The
		// toggle buttons and their labels keep their current active state.
		if (this.mIsHelpDisp)
		{
			this.mSPHelp.SetActive(true);
			this.mSPFrame.SetActive(false);
			this.mSPBtnTitle.SetActive(false);
			this.mSPBtnHelp.SetActive(false);
			this.mSPFontSE.SetActive(false);
			this.mSPFontBGM.SetActive(false);
		}
	}

	/// <summary>
	/// Touch callback shared by all six tappable sprites; the sprite argument tells which one was
	/// touched.
	/// </summary>
	private void DetectTouch(NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
	{
		if (this.IsHelpDisp)
		{
			return;
		}
		// START only plays the press animation. Setting values and playing sounds both wait for
		// TAP.
		if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START)
		{
			sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
		}
		if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP)
		{
			GameData instance = GameData.Instance;
			if (instance == null)
			{
				return;
			}
			GameOptionData optionData = instance.OptionData;
			// The BGM "on" tap changes state and restarts the town music only when BGM was off.
			// Tapping it while BGM is already on just plays the confirmation sound.
			if (sprite == this.mSPBtnOnOff[0])
			{
				if (optionData.mBGMSetting == 0)
				{
					optionData.mBGMSetting = 1;
					NgBGMPlayer.SetBGMOff(false);
					Town.PlayTownBGM(true);
				}
				SEPlayer.Play(E_SE_NO.DECISION, false);
			}
			else if (sprite == this.mSPBtnOnOff[1])
			{
				// Unlike the "on" case, the BGM "off" tap writes the value and mutes the player
				// every time, even if BGM is already off.
				optionData.mBGMSetting = 0;
				NgBGMPlayer.SetBGMOff(true);
				SEPlayer.Play(E_SE_NO.DECISION, false);
			}
			// This starts a separate if chain because a sprite can match at most one branch across
			// both chains. The SE taps apply their setting unconditionally.
			if (sprite == this.mSPBtnOnOff[2])
			{
				optionData.mSESetting = 1;
				// The confirmation sound is played only after SE has been switched back on.
				NgSEPlayer.SetSEOff(false);
				SEPlayer.Play(E_SE_NO.DECISION, false);
			}
			else if (sprite == this.mSPBtnOnOff[3])
			{
				optionData.mSESetting = 0;
				NgSEPlayer.SetSEOff(true);
				SEPlayer.Play(E_SE_NO.DECISION, false);
			}
			// The game is saved before the scene switch so that the option values are stored as
			// well. The confirmation sound still plays when GameManage.Instance is null.
			if (sprite == this.mSPBtnTitle)
			{
				GameManage instance2 = GameManage.Instance;
				if (instance2 != null)
				{
					instance2.SaveGame();
					instance2.ChangeScene("title");
				}
				SEPlayer.Play(E_SE_NO.DECISION, false);
			}
			else if (sprite == this.mSPBtnHelp)
			{
				// Only the flag is set here and no sound is played. The panel is swapped for the
				// help image when Update next runs.
				this.mIsHelpDisp = true;
			}
			// Writes the edited options back through the OptionData property. This runs for every
			// tap, including title and help taps that changed nothing.
			instance.OptionData = optionData;
		}
	}
}
