/*
 * Shows a pet description window made of a framed panel, yes and no buttons, an egg icon, an
 * optional animated enemy sprite, and text for the pet's name, skill, description and owned count.
 * The constructor builds the frame, buttons and egg once, with the frame starting hidden. SetDisp
 * shows or hides every sprite, sets or clears the LOCK_UI_ALL2 flag and rebuilds or releases the
 * enemy sprite. Update enters the text on each call only while the window is shown. The shared
 * DetectTouch callback turns button taps into the Decide value, which stays 0 after SetDisp(true)
 * until a tap sets it to +1 or -1.
 */
using UnityEngine;
using TalvoVel;

/// <summary>
/// メニューシステム内ペット説明ＵＩ用クラス.
/// </summary>
public class MenuPetDescUI
{
	/// <summary>
	/// 基準位置.
	/// </summary>
	private readonly Vector2 mBasePos;

	
	/// <summary>
	/// 基準レイヤー.
	/// </summary>
	private readonly int mBaseLayer;

	/// <summary>
	/// UI用ウィンドウ.
	/// </summary>
	private NgSprite mSPFrame;

	/// <summary>
	/// 敵記号.
	/// </summary>
	private NgSprite mSPEnemy;

	/// <summary>
	/// 決定ボタン.
	/// </summary>
	private NgSprite mSPBtnYes;

	/// <summary>
	/// 取消ボタン.
	/// </summary>
	private NgSprite mSPBtnNo;

	/// <summary>
	/// sp egg.
	/// </summary>
	private NgSprite mSPEgg;

	/// <summary>
	/// 決定.
	/// </summary>
	private int mDecide;
	
	/// <summary>
	/// 表示中かどうか.
	/// </summary>
	private bool mIsDisp;

	/// <summary>
	/// 決定フラグ.
	/// </summary>
	public int Decide {
		// 0 means no choice yet, +1 the yes button was tapped and -1 the no button; SetDisp(true)
		// resets it to 0.
		get { return mDecide; }
	}
	
	/// <summary>
	/// 表示中かどうか.
	/// </summary>
	public bool IsDisp {
		get { return mIsDisp; }
	}
	
	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public MenuPetDescUI ()
	{
		// Every position in this class is an offset from (0, -200); for example the buttons land
		// at (-100, -320) and (100, -320), and the egg at (160, -80).
		mBasePos = new Vector2 (0, -200);
		// The frame sits on BASE_UI_LAYER - 2, the buttons, egg and enemy on one less
		// (BASE_UI_LAYER - 3), and Update's text also on the frame's layer minus one.
		mBaseLayer = CharaLayerDef.BASE_UI_LAYER - 2;
		
		// 下地スプライト生成
		NgSpriteMaterial mats_menu = NgSpriteMaterialDB.Instance.Search ("tex_menu");
		NgSpriteMaterial mats_menu2 = NgSpriteMaterialDB.Instance.Search ("tex_menu2");
		if (mats_menu != null && mats_menu2 != null) {
			// The rectangle spans 591 by 391 texels (591 - 0 and 1023 - 632), matching the w and h
			// given to the sprite below.
			Vector2[] uv = mats_menu2.CalcUVPosition (0, 632, 591, 1023);
			float w = 591;
			float h = 391;
			NgSpriteData[] sp_body = new NgSpriteData[] {
				new NgSpriteData ("body", w, h, Vector2.zero, uv [0], uv [1], uv [2], uv [3], 
					new Color32 (255, 255, 255, 255),
					new Color32 (255, 255, 255, 255),
					new Color32 (255, 255, 255, 255),
					new Color32 (255, 255, 255, 255),
					0, 0),
			};
			// The frame uses the tex_menu2 material but is built only when tex_menu is also found;
			// otherwise mSPFrame stays null and each later use of it is skipped by a null check.
			mSPFrame = new NgSprite (sp_body, mats_menu2, null, "decideSP");
			if (mSPFrame != null) {
				mSPFrame.SetPos (mBasePos);
				mSPFrame.SetLayer (mBaseLayer);
				mSPFrame.SetActive (false);
			}
		}
		
		// 決定取消ボタン生成
		mSPBtnYes = MenuUIUtility.CreateDecideButton (
			E_MENU_DECIDE_BTN.DECIDE, DetectTouch, 
			new Vector2 (mBasePos.x - 100, mBasePos.y - 120), mBaseLayer - 1);
		// Both buttons share DetectTouch, which tells them apart by reference against mSPBtnYes
		// and mSPBtnNo.
		mSPBtnNo = MenuUIUtility.CreateDecideButton (
			E_MENU_DECIDE_BTN.UNBIND, DetectTouch, 
			new Vector2 (mBasePos.x + 100, mBasePos.y - 120), mBaseLayer - 1);
		
		// タマゴ生成
		mSPEgg = SpriteUtility.Create ("tex_UI_battle000",
		                         896, 135, 928, 167, 
		                         40, 40, new Vector2 (mBasePos.x + 160, mBasePos.y + 120), 
		                         0, 0, mBaseLayer - 1, false, null, null, null, "body");
	}
	
	/// <summary>
	/// 解放.
	/// </summary>
	public void Destroy ()
	{
		// Each sprite is destroyed and its field nulled, so a second call does nothing and SetDisp
		// skips the released sprites.
		if (mSPEgg != null) {
			mSPEgg.Destroy ();
			mSPEgg = null;
		}
		if (mSPEnemy != null) {
			mSPEnemy.Destroy ();
			mSPEnemy = null;
		}
		if (mSPBtnNo != null) {
			mSPBtnNo.Destroy ();
			mSPBtnNo = null;
		}
		if (mSPBtnYes != null) {
			mSPBtnYes.Destroy ();
			mSPBtnYes = null;
		}
		if (mSPFrame != null) {
			mSPFrame.Destroy ();
			mSPFrame = null;
		}
	}
	
	/// <summary>
	/// 表示非表示を設定.
	/// </summary>
	/// <param name="isDisp">表示非表示.</param>
	/// <param name="texNo">敵記号用テクスチャ番号.</param>
	public void SetDisp (bool isDisp, int texNo)
	{
		// 表示非表示.
		mIsDisp = isDisp;

		// Showing clears any earlier choice and sets LOCK_UI_ALL2; the flag stays set until
		// SetDisp(false) clears it.
		if (isDisp) {
			// 決定取消.
			mDecide = 0;

			// UIロック.
			NgFlag.SetFlag (GameFlag.LOCK_UI_ALL2);
		} else {
			// UIロック解除.
			NgFlag.ClearFlag (GameFlag.LOCK_UI_ALL2);
		}
		
		// UI用ウィンドウ.
		if (mSPFrame != null) {
			mSPFrame.SetActive (isDisp);
		}
		
		// 敵記号.
		if (mSPEnemy != null) {
			mSPEnemy.SetActive (isDisp);
		}

		// 決定ボタン.
		if (mSPBtnYes != null) {
			mSPBtnYes.SetActive (isDisp);
		}

		// 取消ボタン.
		if (mSPBtnNo != null) {
			mSPBtnNo.SetActive (isDisp);
		}

		// タマゴ.
		if (mSPEgg != null) {
			mSPEgg.SetActive (isDisp);
		}
		
		// ペット入手時.
		if (texNo < 0)
		{
			// 敵記号解放.
			if (mSPEnemy != null)
			{
				// A negative texNo means no enemy is shown, and any enemy sprite from an earlier
				// call is released here.
				mSPEnemy.Destroy ();
				mSPEnemy = null;
			}
		}
		else
		{
			// 敵記号.
			{
				// The key pads texNo to at least two digits: 3 gives tex_zako03, 12 gives
				// tex_zako12 and 123 gives tex_zako123. If no material has that key, no sprite is
				// built.
				string key = string.Format ("tex_zako{0:D2}", texNo);
				NgSpriteMaterial mats = NgSpriteMaterialDB.Instance.Search (key);
				if (mats != null) {
					Vector2[] uv = mats.CalcUVPosition (0, 0, 128, 128);
					NgSpriteData[] sp_body = new NgSpriteData[] {
						new NgSpriteData ("body", 128, 128, new Vector2 (mBasePos.x - 190, mBasePos.y + 130), uv [0], uv [1], uv [2], uv [3], 
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  0, 0),
					};
					// The 128 by 128 image is positioned through its sprite data at base plus
					// (-190, +130), that is (-190, -70), rather than through SetPos; it then plays
					// the ATTACK_LOOP clip from EnemyAnim.
					mSPEnemy = new NgSprite (sp_body, mats, null, "enemySP");
					
					if (mSPEnemy != null) {
						mSPEnemy.SetLayer (mBaseLayer - 1);
						
						// アニメ.
						E_ANIM_NO no = E_ANIM_NO.ATTACK_LOOP;
						NgSpriteAnimUVClip animClip = EnemyAnim.GetAnim (no);
						mSPEnemy.SetAnimClip (animClip);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// 更新.
	/// </summary>
	/// <param name="item">アイテム.</param>
	public void Update (Item item)
	{
		// 非表示の時は何もしない.
		if (!mIsDisp) {
			return;
		}
		
		// ペット要素が存在しない場合は更新しない.
		string name = PetDataBase.Instance.GetName (item);
		// Without a pet name for this item nothing at all is drawn, including the description and
		// the count.
		if (name == null) {
			return;
		}
		
		// テキスト用レイヤー.
		int textLayer = CharaLayerDef.BASE_UI_LAYER;
		if (mSPFrame != null) {
			// With the frame present the text layer is BASE_UI_LAYER - 3; without it the text
			// falls back to BASE_UI_LAYER.
			textLayer = mSPFrame.GetLayer () - 1;
		}
		
		// 文字色.
		UnityEngine.Color32 tx_color = MenuCommon.FONT_COLOR;

		// フォント定義.
		Vector2 fontMergin = MenuCommon.FONT_MERGIN2;
		float lineWidth = 22;
		
		// 名前.
		{
			bool isPrint = false;
			Vector2 pos = mBasePos;
			pos = new Vector2 (pos.x, mBasePos.y + 120);
			// Centres the name on x = 0 at 22 units per character: a 5-character name shifts left
			// by (5 - 1) * 22 * 0.5 = 44, to x = -44.
			pos.x -= (name.Length - 1) * lineWidth * 0.5f;
			FontDrawer.Instance.EntryText (name, 
			                               pos, 
			                               tx_color, fontMergin,
			                               textLayer, -1, MIX_TEXT.DEFAULT, out isPrint);
		}

		// 説明.
		{
			// Message 7 sits at (-180, -160), left of the skill text at (-20, -160); the
			// description goes below at (-180, -200).
			string str = MsgDatabase.Instance.GetMsg (7);
			if (str != null) {
				bool isPrint = false;
				Vector2 pos = mBasePos;
				pos = new Vector2 (pos.x - 180, mBasePos.y  + 40);
				FontDrawer.Instance.EntryText (str, 
				                               pos, 
				                               tx_color, fontMergin, textLayer, -1, MIX_TEXT.DEFAULT, out isPrint);
			}
		}
		
		// スキル.
		{
			string str = PetDataBase.Instance.GetSkill (item);
			if (str != null) {
				bool isPrint = false;
				Vector2 pos = mBasePos;
				pos = new Vector2 (pos.x - 20, mBasePos.y + 40);
				FontDrawer.Instance.EntryText (str, 
				                               pos, 
				                               tx_color, fontMergin, textLayer, -1, MIX_TEXT.DEFAULT, out isPrint);
			}
		}
		
		// 詳細.
		{
			string str = PetDataBase.Instance.GetDesc (item);
			if (str != null) {
				bool isPrint = false;
				Vector2 pos = mBasePos;
				pos = new Vector2 (pos.x - 180, mBasePos.y);
				FontDrawer.Instance.EntryText (str, 
				                               pos, 
				                               tx_color, fontMergin, 
				                               textLayer, -1, MIX_TEXT.DEFAULT, out isPrint);
			}
		}

		// 所持数.
		{
			string str = null;
			MsgDatabase dataBase = MsgDatabase.Instance;
			if (dataBase != null) {
				// Unlike the lookups above, this one checks the MsgDatabase instance for null;
				// with no message neither the label nor the count is drawn.
				str = dataBase.GetMsg (31);
			}
			if (str != null) {
				// 文章.
				{
					bool isPrint = false;
					Vector2 pos = mBasePos;
					pos = new Vector2 (pos.x + 190, mBasePos.y + 120);
					FontDrawer.Instance.EntryText (str, 
					                               pos, 
					                               tx_color, Vector2.zero, textLayer, -1, MIX_TEXT.DEFAULT, out isPrint);
				}
				
				// 所持数値.
				{
					// The count is drawn at x = 220 plus the font margin, just right of the label
					// at x = 190, on the same row as the name.
					int pet_num = item.mNum;
					NumberDrawer.Draw (E_NUMBER_TYPE.L, pet_num, 
					                   new Vector2 (mBasePos.x + 220 + MenuCommon.FONT_MERGIN.x, mBasePos.y + 120), 
					                   tx_color, MenuCommon.FONT_MERGIN, 
					                   textLayer, E_NUMBER_POS.LEFT, -1);
				}	
			}
		}
	}

	/// <summary>
	/// 接触したさいのコールバック関数.
	/// </summary>
	/// <param name="sprite">スプライト参照.</param>
	/// <param name="index">インデックス値.</param>
	/// <param name="touchCollide">接触状態.</param>
	private void DetectTouch (NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
	{
		// タッチ開始.
		if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START) {
			// A touch start on either button plays the shared button animation; only a tap changes
			// the decision.
			sprite.SetAnimClip (MenuUIAnim.btnAnimClip);
		}
		
		// タップ.
		if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP) {
			if (sprite == mSPBtnYes) {
				// SE.
				SEPlayer.Play (E_SE_NO.DECISION);
				
				// Each tap overwrites Decide, so the last tapped button wins until the next
				// SetDisp(true).
				mDecide = +1;
			}
			else if (sprite == mSPBtnNo) {
				// SE.
				SEPlayer.Play (E_SE_NO.CANCEL);
				
				mDecide = -1;
			}
		}
	}
}
