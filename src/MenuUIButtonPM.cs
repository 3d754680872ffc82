/**
 * ソーシャルメニューUIボタン管理ファイル
 */

using UnityEngine;

/// <summary>
/// Singleton with two pools of plus and minus sprites, which Entry hands out in order and Clear
/// returns. Taps recorded by DetectTouch reach GetSelectIndex one Clear later: DetectTouch writes
/// mSelectIndexPlus or mSelectIndexMinus, Clear copies that value into the matching Trig field and
/// resets it to −1, and GetSelectIndex reads only the Trig field. For example, a tap on plus slot 2
/// is returned as 2 after the next Clear, and as −1 after the Clear after that unless it is tapped
/// again.
/// </summary>
public class MenuUIButtonPM
{
	//==================================================
	// 変数
	//==================================================
	
	// シングルトン
	private static MenuUIButtonPM sInstance;
	
	TalvoVel.NgSprite[] mBtnPlus;
	TalvoVel.NgSprite[] mBtnMinus;
	/// <summary>
	/// Next free slot in each pool. Entry advances it and Clear sets it back to 0.
	/// </summary>
	int mEntryNumPlus;
	int mEntryNumMinus;
	int mSelectIndexPlus;
	int mSelectIndexPlusTrig;
	int mSelectIndexMinus;
	int mSelectIndexMinusTrig;

	//==================================================
	// プロパティ
	//==================================================
	
	public static MenuUIButtonPM Instance{
		get { return sInstance; }
	}
	
	//==================================================
	// メソッド
	//==================================================
	
	// コンストラクタ
	private MenuUIButtonPM(int plusNum, int minusNum)
	{
		// Without tex_menu both pools stay null, and every Entry returns false.
		TalvoVel.NgSpriteMaterial material = TalvoVel.NgSpriteMaterialDB.Instance.Search("tex_menu");
		if(material != null)
		{
			// プラス
			int layer = CharaLayerDef.BASE_UI_LAYER;
			mBtnPlus = new TalvoVel.NgSprite[plusNum];
			if(mBtnPlus != null) {
				// Both pools read 60 by 60 texture cells, plus at x 646 and minus at x 712, and
				// draw them at 72 by 72.
				Vector2[] pos = material.CalcUVPosition(646, 138, 646 + 60, 138 + 60);
				float width = 72f;
				float height = 72f;
				
				// This one data array is passed to every plus sprite.
				TalvoVel.NgSpriteData[] data = new TalvoVel.NgSpriteData[]{
					// ボタン画像
					new TalvoVel.NgSpriteData("body",
					width, height,
					new Vector2(0.0f, 0.0f), pos[0], pos[1], pos[2], pos[3],
					new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255),
					width,
					height
					)
				};
				
				for(int i = 0;i < mBtnPlus.Length;i++)
				{
					mBtnPlus[i] = new TalvoVel.NgSprite(data, material, null, "plusSP");
					if(mBtnPlus[i] != null)
					{
						mBtnPlus[i].SetLayer(layer);
						mBtnPlus[i].SetActive(false);
						mBtnPlus[i].EntryDetectCollideTouch(DetectTouch);
					}
				}
			}
			
			// マイナス
			mBtnMinus = new TalvoVel.NgSprite[minusNum];
			if(mBtnMinus != null) {
				Vector2[] pos = material.CalcUVPosition(712, 138, 712 + 60, 138 + 60);
				float width = 72f;
				float height = 72f;

				TalvoVel.NgSpriteData[] data = new TalvoVel.NgSpriteData[]{
					// ボタン画像
					new TalvoVel.NgSpriteData("body",
					width, height,
					new Vector2(0.0f, 0.0f), pos[0], pos[1], pos[2], pos[3],
					new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255),
					width,
					height
					)
				};
				
				for(int i = 0;i < mBtnMinus.Length;i++)
				{
					mBtnMinus[i] = new TalvoVel.NgSprite(data, material, null, "minusSP");
					if(mBtnMinus[i] != null)
					{
						mBtnMinus[i].SetLayer(layer);
						mBtnMinus[i].SetActive(false);
						mBtnMinus[i].EntryDetectCollideTouch(DetectTouch);
					}
				}
			}
		}
		// The selection fields start at −1 even when the material is missing.
		mSelectIndexPlus = -1;
		mSelectIndexPlusTrig = -1;
		mSelectIndexMinus = -1;
		mSelectIndexMinusTrig = -1;
	}

	// Create
	public static bool Create(int plusNum, int minusNum)
	{
		if(sInstance == null)
		{
			// Later calls keep the first pools and ignore any new sizes.
			sInstance = new MenuUIButtonPM(plusNum, minusNum);
		}
		return sInstance != null;
	}
	
	// Delete
	public static void Delete()
	{
		if(sInstance != null)
		{
			sInstance.Destroy();
		}
		sInstance = null;
	}

	// 破棄
	private void Destroy()
	{
		if(mBtnMinus != null) {
			// Minus sprites are released before plus sprites, each pool from its last slot to its
			// first.
			for(int i = mBtnMinus.Length - 1;i >= 0;i--) {
				mBtnMinus[i].Destroy();
				mBtnMinus[i] = null;
			}
			mBtnMinus = null;
		}
		if(mBtnPlus != null) {
			for(int i = mBtnPlus.Length - 1;i >= 0;i--) {
				mBtnPlus[i].Destroy();
				mBtnPlus[i] = null;
			}
			mBtnPlus = null;
		}
	}

	// 登録
	public bool Entry(E_MENU_BUTTON_PM_TYPE type, Vector2 pos, E_MENU_STATE state) {
		Color32 col = MenuCommon.USE_COLOR;
		switch(state) {
		case E_MENU_STATE.UNUSE:	col = MenuCommon.UNUSE_COLOR; break;
		case E_MENU_STATE.SELECT:	col = MenuCommon.SEL_COLOR; break;
		}
		
		// ＵＩ全体ロックフラグ１，２のときは、使用不可色にして、無効状態にする
		if (NgFlag.IsSet(GameFlag.LOCK_UI_ALL1) || NgFlag.IsSet(GameFlag.LOCK_UI_ALL2)) {
			col = MenuCommon.UNUSE_COLOR;
			// Forcing the state also sets bit 0x2 below, which is what DetectTouch reads to play
			// CANCEL.
			state = E_MENU_STATE.UNUSE;
		}

		// entryNum stays 0 when the pool is null, so a missing or zero-size pool returns false.
		int entryNum = 0;
		switch(type) {
		case E_MENU_BUTTON_PM_TYPE.PLUS:
			if(mBtnPlus != null) {
				entryNum = mBtnPlus.Length;
			}
			if(entryNum <= 0) {
				return false;
			}
			// A full pool returns false. With plusNum 3, the fourth plus Entry before a Clear
			// fails.
			if(mEntryNumPlus >= mBtnPlus.Length) {
				return false;
			}
			mBtnPlus[mEntryNumPlus].SetActive(true);
			mBtnPlus[mEntryNumPlus].SetPos(pos);
			mBtnPlus[mEntryNumPlus].SetColorAll(col);
			if(state == E_MENU_STATE.UNUSE) {
				// Bit 0x2 marks the slot as disabled; other UserWork bits are left alone.
				mBtnPlus[mEntryNumPlus].UserWork |= 0x2;
			} else {
				mBtnPlus[mEntryNumPlus].UserWork &= ~0x2;
			}
			mEntryNumPlus++;
			break;
		case E_MENU_BUTTON_PM_TYPE.MINUS:
			if(mBtnMinus != null) {
				entryNum = mBtnMinus.Length;
			}
			if(entryNum <= 0) {
				return false;
			}
			if(mEntryNumMinus >= mBtnMinus.Length) {
				return false;
			}
			mBtnMinus[mEntryNumMinus].SetActive(true);
			mBtnMinus[mEntryNumMinus].SetPos(pos);
			mBtnMinus[mEntryNumMinus].SetColorAll(col);
			if(state == E_MENU_STATE.UNUSE) {
				mBtnMinus[mEntryNumMinus].UserWork |= 0x2;
			} else {
				mBtnMinus[mEntryNumMinus].UserWork &= ~0x2;
			}
			mEntryNumMinus++;
			break;
		}
		
		// A type other than PLUS or MINUS also returns true, with nothing shown.
		return true;
	}

	// 選択インデックス取得
	public int GetSelectIndex(E_MENU_BUTTON_PM_TYPE type) {
		// Unknown types give −1.
		int index = -1;
		switch(type) {
		case E_MENU_BUTTON_PM_TYPE.PLUS:
			index = mSelectIndexPlusTrig;
			break;
		case E_MENU_BUTTON_PM_TYPE.MINUS:
			index = mSelectIndexMinusTrig;
			break;
		}
		return index;
	}
	
	// スプライト配列の取得
	private TalvoVel.NgSprite[] GetSprite(E_MENU_BUTTON_PM_TYPE type) {
		switch(type) {
		case E_MENU_BUTTON_PM_TYPE.PLUS: return mBtnPlus;
		case E_MENU_BUTTON_PM_TYPE.MINUS: return mBtnMinus;
		}
		return null;
	}
	
	// クリア
	public void Clear() {
		int typeMax = 2;
		// Clear walks the cast values 0 and 1, so it reaches both pools only when PLUS and MINUS
		// have those values.
		for(int k = 0;k < typeMax;k++) {
			TalvoVel.NgSprite[] sprite = GetSprite((E_MENU_BUTTON_PM_TYPE)k);
			if(sprite != null) {
				for(int i = 0;i < sprite.Length;i++) {
					if(sprite[i] != null) {
						sprite[i].SetActive(false);
						// Bit 0x1 is cleared here, while bit 0x2 stays until Entry writes the slot
						// again.
						sprite[i].UserWork &= ~0x1;
					}
				}
			}
		}
		mEntryNumMinus = 0;
		mEntryNumPlus = 0;
		// Each Trig field takes the selection gathered since the last Clear, and the live field
		// restarts at −1.
		mSelectIndexMinusTrig = mSelectIndexMinus;
		mSelectIndexMinus = -1;
		mSelectIndexPlusTrig = mSelectIndexPlus;
		mSelectIndexPlus = -1;
	}

	// スプライトタッチ検知隙間
	private void DetectTouch(TalvoVel.NgSprite sprite, int index, TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
	{
		// タッチ開始アニメーション設定
		if(touchCollide == TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE.START)
		{
			sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
		}
		
		// タップor長押ししている間
		if(touchCollide == TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE.LONG_TAP_INTERVAL || 
			touchCollide == TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE.TAP)
		{
			if(sprite != null) {
				// ボタンが押された
				TalvoVel.NgSprite[] buttonSprite = GetSprite(E_MENU_BUTTON_PM_TYPE.PLUS);
				if (buttonSprite != null) {
					for(int i = 0;i < buttonSprite.Length;i++) {
						if(buttonSprite[i] == sprite) {
							// The slot is recorded even when bit 0x2 marks it as disabled; only
							// the sound differs.
							mSelectIndexPlus = i;

							E_SE_NO seNo = E_SE_NO.SELECT;
							if((sprite.UserWork & 0x2) != 0) {
								seNo = E_SE_NO.CANCEL;
							}
							SEPlayer.Play(seNo);

							// 長押しインターバルの時、アニメ開き直し
							if (seNo == E_SE_NO.SELECT && touchCollide == TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE.LONG_TAP_INTERVAL) {
								// Restarting the clip on each interval makes an enabled, held
								// button pulse again.
								sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
							}
							
							break;
						}
					}
				}
				// Each sprite was created into only one pool, so at most one of the two searches
				// matches.
				buttonSprite = GetSprite(E_MENU_BUTTON_PM_TYPE.MINUS);
				if (buttonSprite != null) {
					for(int i = 0;i < buttonSprite.Length;i++) {
						if(buttonSprite[i] == sprite) {
							mSelectIndexMinus = i;
							
						E_SE_NO seNo = E_SE_NO.SELECT;
						if((sprite.UserWork & 0x2) != 0) {
							seNo = E_SE_NO.CANCEL;
						}
						SEPlayer.Play(seNo);
						
						// 長押しインターバルの時、アニメ開き直し
						if (seNo == E_SE_NO.SELECT && touchCollide == TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE.LONG_TAP_INTERVAL) {
							sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
						}
							
							break;
						}
					}
				}
			}
		}
	}
}
