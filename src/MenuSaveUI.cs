/*
 * Builds one selectable window per save slot, stacked down the screen, each with a file label and,
 * for a used slot, a portrait, the level and the play time. The MenuSaveWindow struct groups each
 * slot's four sprites so they can be shown, tinted and destroyed together. MenuSaveUI's
 * constructor creates the sprites hidden, SetDisp shows them, and Update recolors the selected
 * slot and enters the level and time text. DetectTouch, registered on each frame sprite, loads the
 * tapped slot into GameData, and IsEnd and IsLoadData report the result of that tap.
 */
using UnityEngine;
using TalvoVel;

/// <summary>
/// メニューシステム内セーブＵＩ用クラスで使用する構造体.
/// </summary>
struct MenuSaveWindow
{
	/// <summary>
	/// The four sprites of one save slot; mSPPlayTime and mSPPlayer stay null for a slot whose job
	/// type is NONE.
	/// </summary>
	public NgSprite			mSPWindow;
	public NgSprite			mSPFont;
	public NgSprite			mSPPlayTime;
	public NgSprite			mSPPlayer;
	
	/// <summary>
	/// Destroys in reverse order of creation and nulls each field. Because this is a struct, the
	/// nulling persists only when called on the stored element, as MenuSaveUI.Destroy does through
	/// mWindow [i], not on a copy.
	/// </summary>
	public void				Destroy ()
	{
		if (mSPPlayer != null) {
		    mSPPlayer.Destroy();
		    mSPPlayer = null;
		}
		if (mSPPlayTime != null) {
		    mSPPlayTime.Destroy();
		    mSPPlayTime = null;
		}
		if (mSPFont != null) {
		    mSPFont.Destroy();
		    mSPFont = null;
		}
		if (mSPWindow != null) {
		    mSPWindow.Destroy();
		    mSPWindow = null;
		}
	}
	
	public void     SetDisp (bool isDisp)
	{
		if (mSPWindow != null) {
			mSPWindow.SetActive (isDisp);
		}
		if (mSPFont != null) {
			mSPFont.SetActive (isDisp);
		}
		if (mSPPlayTime != null) {
			mSPPlayTime.SetActive (isDisp);
		}
		if (mSPPlayer != null) {
			mSPPlayer.SetActive (isDisp);
		}
	}
	
	/// <summary>
	/// Tints all four sprites with one color; Update uses it to mark the selected slot.
	/// </summary>
	public void     SetColor (Color32 color)
	{
		if (mSPWindow != null) {
			mSPWindow.SetRGBAll (color);
		}
		if (mSPFont != null) {
			mSPFont.SetRGBAll (color);
		}
		if (mSPPlayTime != null) {
			mSPPlayTime.SetRGBAll (color);
		}
		if (mSPPlayer != null) {
			mSPPlayer.SetRGBAll (color);
		}
	}
}

/// <summary>
/// メニューシステム内セーブＵＩ用クラス.
/// </summary>
public class MenuSaveUI
{
	/// <summary>
	/// ウィンドウたち.
	/// </summary>
	private MenuSaveWindow[]	mWindow;
	
	/// <summary>
	/// セーブ情報.
	/// </summary>
	private MenuSaveInfo[]		mSaveInfo;

	/// <summary>
	/// 選択中のインデックス値.
	/// </summary>
	private int					mSelectIndex;

	/// <summary>
	/// 表示中かどうか.
	/// </summary>
	private bool				mIsDisp;

	/// <summary>
	/// LoadUI中にデータをロードしたかどうか.
	/// </summary>
	private bool				mIsLoadData;
	
	/// <summary>
	/// 終了.
	/// </summary>
	private bool				mIsEnd;

	/// <summary>
	/// LoadUI中にデータをロードしたかどうか.
	/// </summary>	
	public bool					IsLoadData {
		// Set only in DetectTouch after an accepted tap, true when GetSaveData returned data for
		// the chosen slot.
		get { return mIsLoadData; }
	}
	
	/// <summary>
	/// 終了.
	/// </summary>
	public bool					IsEnd {
		get { return mIsEnd; }
	}
	
	/// <summary>
	/// コンストラクタ.
	/// </summary>
	/// <param name="saveInfo">配置されたセーブ情報.</param>
	public MenuSaveUI (MenuSaveInfo[] saveInfo)
	{
		// -1 means no slot is chosen yet, which DetectTouch's range check rejects.
		mSelectIndex = -1;
	
		// セーブ情報.
		if (saveInfo == null) {
			// A null array leaves mWindow and mSaveInfo null, so SetDisp, Update and Destroy do
			// nothing and no window can be tapped.
			return;
		}
		mSaveInfo = saveInfo;
		
		// 下地スプライト生成.
		NgSpriteMaterial mats_menu2 = NgSpriteMaterialDB.Instance.Search ("tex_menu2");
		// Without the tex_menu2 material no windows are built while mSaveInfo is still kept;
		// Update then returns early because mWindow is null.
		if (mats_menu2 != null) {
			int windowNum = saveInfo.Length;
			mWindow = new MenuSaveWindow[windowNum];
			if (mWindow != null) {
				// The sprite data below holds each part's offset inside a window; every part
				// sprite is later moved to its window's position with SetPos.
				Vector2 basePos = new Vector2 (0, 0);
				// フレーム生成.
				Vector2[] uv_frame = mats_menu2.CalcUVPosition (0, 413, 591, 632);
				// 591 by 219 are the width and height of the rectangle from (0, 413) to (591,
				// 632).
				float frame_w = 591;
				float frame_h = 219;
				NgSpriteData[] sp_frame = new NgSpriteData[] {
					new NgSpriteData ("body", frame_w, frame_h, basePos, uv_frame [0], uv_frame [1], uv_frame [2], uv_frame [3], 
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  frame_w, frame_h),
				};
				
				// 新規ファイルフォント生成.
				Vector2[] uv_newF = mats_menu2.CalcUVPosition (562, 1, 1023, 87);
				float newF_w = 461;
				float newF_h = 86;
				NgSpriteData[] sp_newF = new NgSpriteData[] {
					new NgSpriteData ("selobj", newF_w, newF_h, new Vector2(basePos.x, basePos.y), uv_newF [0], uv_newF [1], uv_newF [2], uv_newF [3], 
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  0, 0),
				};
				
				// ファイルフォント(D)　生成.
				Vector2[] uv_fileD = mats_menu2.CalcUVPosition (561, 87, 722, 174);
				// The (D) and (W) labels share the offset (-160, +30) and only one of them is used
				// per window; the new-file label is centred on the window origin.
				float fileD_w = 161;
				float fileD_h = 87;
				NgSpriteData[] sp_fileD = new NgSpriteData[] {
					new NgSpriteData ("selobj", fileD_w, fileD_h, new Vector2(basePos.x - 160, basePos.y + 30), uv_fileD [0], uv_fileD [1], uv_fileD [2], uv_fileD [3], 
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  0, 0),
				};
				
				// ファイルフォント(W)　生成.
				Vector2[] uv_fileW = mats_menu2.CalcUVPosition (722, 87, 947, 174);
				float fileW_w = 225;
				float fileW_h = 87;
				NgSpriteData[] sp_fileW = new NgSpriteData[] {
					new NgSpriteData ("selobj", fileW_w, fileW_h, new Vector2(basePos.x - 160, basePos.y + 30), uv_fileW [0], uv_fileW [1], uv_fileW [2], uv_fileW [3], 
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  0, 0),
				};
				
				// プレイ時間フォント　生成.
				Vector2[] uv_playTime = mats_menu2.CalcUVPosition (562, 174, 774, 211);
				// The play time label sits at (-160, -50) and either player portrait at (+200, 0)
				// within the window.
				float playTime_w = 212;
				float playTime_h = 37;
				NgSpriteData[] sp_playTime = new NgSpriteData[] {
					new NgSpriteData ("selobj", playTime_w, playTime_h, new Vector2(basePos.x - 160, basePos.y - 50), uv_playTime [0], uv_playTime [1], uv_playTime [2], uv_playTime [3], 
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  0, 0),
				};
				
				// プレイヤー表示(D)　生成.
				Vector2[] uv_pD = mats_menu2.CalcUVPosition (0, 206, 206, 412);
				float pD_w = 206;
				float pD_h = 206;
				NgSpriteData[] sp_pD = new NgSpriteData[] {
					new NgSpriteData ("selobj", pD_w, pD_h, new Vector2(basePos.x + 200, basePos.y), uv_pD [0], uv_pD [1], uv_pD [2], uv_pD [3], 
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  0, 0),
				};
				
				// プレイヤー表示(W)　生成.
				Vector2[] uv_pW = mats_menu2.CalcUVPosition (206, 206, 412, 412);
				float pW_w = 206;
				float pW_h = 206;
				NgSpriteData[] sp_pW = new NgSpriteData[] {
					new NgSpriteData ("selobj", pW_w, pW_h, new Vector2(basePos.x + 200, basePos.y), uv_pW [0], uv_pW [1], uv_pW [2], uv_pW [3], 
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  new Color32 (255, 255, 255, 255),
										  0, 0),
				};
				
				// 基準位置.
				Vector2 windowPos = new Vector2 (0, 300);
				
				// 空のウインドウ.
				for (int i = 0; i < mWindow.Length; i++) {
					// Windows are stacked downward from y = 300 in steps of 240, so slots 0, 1 and
					// 2 sit at y = 300, 60 and -180. Only the frame sprite registers DetectTouch.
					mWindow [i].mSPWindow = new NgSprite (sp_frame, mats_menu2, null, "saveWindow");
					if (mWindow [i].mSPWindow != null) {
						mWindow [i].mSPWindow.SetPos (windowPos);
						// The frame is on BASE_UI_LAYER and its parts on one less; Update draws
						// the level on the frame's layer minus one and the time on the play time
						// sprite's layer.
						mWindow [i].mSPWindow.SetLayer (CharaLayerDef.BASE_UI_LAYER);
						mWindow [i].mSPWindow.SetActive (false);
						mWindow [i].mSPWindow.EntryDetectCollideTouch (DetectTouch);
					}
					// WARRIOR shows the (D) label and WIZARD the (W) label. Any other job,
					// including NONE, shows the new-file label.
					NgSpriteData[] fontSprite = sp_newF;
					if (saveInfo [i].mJobType == E_JOB_TYPE.WARRIOR) {
						fontSprite = sp_fileD;
					} else if (saveInfo [i].mJobType == E_JOB_TYPE.WIZARD) {
						fontSprite = sp_fileW;
					}
					mWindow [i].mSPFont = new NgSprite (fontSprite, mats_menu2, null, "saveFont");
					if (mWindow [i].mSPFont != null) {
						mWindow [i].mSPFont.SetPos (windowPos);
						mWindow [i].mSPFont.SetLayer (CharaLayerDef.BASE_UI_LAYER - 1);
						mWindow [i].mSPFont.SetActive (false);
					}
					// A NONE slot gets only the frame and the new-file label, and Update skips its
					// level and time as well.
					if (saveInfo [i].mJobType != E_JOB_TYPE.NONE) {
						mWindow [i].mSPPlayTime = new NgSprite (sp_playTime, mats_menu2, null, "saveTime");
						if (mWindow [i].mSPPlayTime != null) {
							mWindow [i].mSPPlayTime.SetPos (windowPos);
							mWindow [i].mSPPlayTime.SetLayer (CharaLayerDef.BASE_UI_LAYER - 1);
							mWindow [i].mSPPlayTime.SetActive (false);
						}
						NgSpriteData[] playerSprite = sp_pD;
						// Any job other than WIZARD, such as WARRIOR, gets the (D) portrait.
						if (saveInfo [i].mJobType == E_JOB_TYPE.WIZARD) {
							playerSprite = sp_pW;
						}
						mWindow [i].mSPPlayer = new NgSprite (playerSprite, mats_menu2, null, "savePlayer");
						if (mWindow [i].mSPPlayer != null) {
							mWindow [i].mSPPlayer.SetPos (windowPos);
							mWindow [i].mSPPlayer.SetLayer (CharaLayerDef.BASE_UI_LAYER - 1);
							mWindow [i].mSPPlayer.SetActive (false);
						}
					}
					
					// 基準位置を調整.
					windowPos.y -= 240;
				}
			}
		}
	}
	
	/// <summary>
	/// 解放.
	/// </summary>
	public void					Destroy ()
	{
		if (mWindow != null) {
			// mWindow [i] calls Destroy on the array element itself, so the struct's nulled fields
			// stay nulled until the array is dropped.
			for (int i = mWindow.Length - 1; i >= 0; i--) {
				mWindow [i].Destroy ();
			}
		
			mWindow = null;
		}
	}
	
	/// <summary>
	/// 表示非表示を設定.
	/// </summary>
	/// <param name="isDisp">表示状態.</param>
	public void					SetDisp (bool isDisp)
	{
		// ウィンドウ.
		mIsDisp = isDisp;
		// mIsDisp is set even when no windows exist, but Update still returns early in that case.
		if (mWindow != null) {
			for (int i = 0; i < mWindow.Length; i++) {
				mWindow [i].SetDisp (isDisp);
			}
		}
	}
	
	/// <summary>
	/// 更新.
	/// </summary>
	public void					Update ()
	{
		// セーブウィンドウが配置されていない場合は更新しない.
		if (mWindow == null || mSaveInfo == null) {
			return;
		}
		// 表示状態でない場合は更新しない.
		if (!mIsDisp) {
			return;
		}
		
		// テキスト表示文字列.
		string textTime = MsgDatabase.Instance.GetMsg (98);
		
		// Loops over mSaveInfo but indexes mWindow with the same i; the constructor sizes mWindow
		// from saveInfo.Length, so both lengths match.
		for (int i = 0; i < mSaveInfo.Length; i++) {
			// 文字色.
			Color32 tx_color = MenuCommon.FONT_COLOR;
			// Only the tapped slot gets SEL_COLOR; while mSelectIndex is -1 every slot uses
			// FONT_COLOR.
			if (i == mSelectIndex) {
				tx_color = MenuCommon.SEL_COLOR;
			}
			
			// ウィンドウ色.
			if (mWindow [i].mSPWindow != null) {
				mWindow [i].SetColor (tx_color);
			}
			
			// レベルと経過時間を表示しない場合.
			if (mSaveInfo [i].mJobType == E_JOB_TYPE.NONE) {
				continue;
			}
			
			// レベル表示.
			if (mSaveInfo [i].mLV > 0) {	
				// Level is drawn only for a positive mLV: message 99 at the window position plus
				// (-32, +30), then the number 64 units to its right at (+32, +30).
				if (mWindow [i].mSPWindow != null) {
					// 基準位置.
					Vector2 basePos = (Vector2)mWindow [i].mSPWindow.GetPos ();
					// 基準レイヤー.
					int baseLayer = mWindow [i].mSPWindow.GetLayer () - 1;
	
					// テキスト.
					string textLv = MsgDatabase.Instance.GetMsg (99);
					if (textLv != null) {
						Vector2 harfPos = basePos;
						harfPos.x -= 32;
						harfPos.y += 30;
						
						bool isPrint;
						FontDrawer.Instance.EntryText (textLv, 
					                          	   harfPos, 
					                          	   tx_color, Vector2.zero, baseLayer, -1, MIX_TEXT.DEFAULT, out isPrint);
						
						harfPos.x += 64;
						int mLv = mSaveInfo [i].mLV; 
						NumberDrawer.Draw (E_NUMBER_TYPE.L, mLv, harfPos, tx_color, Vector2.zero, baseLayer, E_NUMBER_POS.LEFT, -1);
					}
				}
			}
			
			// プレイ時間.
			if (mSaveInfo [i].mTotalSecond >= 0) {								
				// Time is drawn only when mTotalSecond is not negative and the slot has a play
				// time sprite, which a NONE slot never has.
				if (mWindow [i].mSPPlayTime != null) {
					//---------------------------------
					// ソフトのプレイ時間を表示する.
					//---------------------------------
					
					Vector2 drawPos = (Vector2)mWindow [i].mSPPlayTime.GetPos ();
					int drawLayer = mWindow [i].mSPPlayTime.GetLayer ();
					
					// The readout starts 32 units left of and 50 units below the play time
					// sprite's position.
					drawPos.x -= 32;
					drawPos.y -= 50;
					
					// 時
					int nowHour = mSaveInfo [i].mTotalHour;
					// Hours are capped at three digits, so 1234 hours shows as 999.
					if (nowHour > 999)
						nowHour = 999;
					NumberDrawer.Draw (E_NUMBER_TYPE.L, nowHour, drawPos, tx_color, 
										Vector2.zero, drawLayer, E_NUMBER_POS.LEFT, 2, 1f, E_NUMBER_PREFIX.NONE, true);
					// Each number advances the pen by the drawn width of a two-digit value (10)
					// and each separator by the width of a one-digit value (1); message 98 serves
					// as the separator after both hours and minutes.
					drawPos.x += NumberDrawer.CalcDrawWidth (10, E_NUMBER_TYPE.L);
					
					// 時の文字.
					bool isPrint;
					if (textTime != null) {
						FontDrawer.Instance.EntryText (textTime, 
						                               drawPos, 
						                               tx_color, Vector2.zero, drawLayer, -1, MIX_TEXT.DEFAULT, out isPrint);
					}
					drawPos.x += NumberDrawer.CalcDrawWidth (1, E_NUMBER_TYPE.L);
					
					//　分
					int nowMinute = mSaveInfo [i].mTotalMinute;
					NumberDrawer.Draw (E_NUMBER_TYPE.L, nowMinute, drawPos, tx_color, 
										Vector2.zero, drawLayer, E_NUMBER_POS.LEFT, 2, 1f, E_NUMBER_PREFIX.NONE, true);
					drawPos.x += NumberDrawer.CalcDrawWidth (10, E_NUMBER_TYPE.L);
					
					// 分の文字.
					if (textTime != null) {
						FontDrawer.Instance.EntryText (textTime, 
						                               drawPos, 
						                               tx_color, Vector2.zero, drawLayer, -1, MIX_TEXT.DEFAULT, out isPrint);
					}
					drawPos.x += NumberDrawer.CalcDrawWidth (1, E_NUMBER_TYPE.L);
					
					// 秒
					int nowSecond = mSaveInfo [i].mTotalSecond;
					NumberDrawer.Draw (E_NUMBER_TYPE.L, nowSecond, drawPos, tx_color, 
										Vector2.zero, drawLayer, E_NUMBER_POS.LEFT, 2, 1f, E_NUMBER_PREFIX.NONE, true);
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
	private void				DetectTouch (NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
	{		
		// タッチ開始.
		if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START) {
			sprite.SetAnimClip (MenuUIAnim.btnAnimClip);
		}
		
		// タップ.
		if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP) {
			int i;
			
			// 指定されたスプライトを検索.
			for (i = 0; i < mWindow.Length; i++) {
				// The tapped sprite is matched by reference against each frame; if none matches,
				// mSelectIndex keeps its previous value.
				if (mWindow [i].mSPWindow != null && mWindow [i].mSPWindow == sprite) {
					// 選択中のインデックス.
					mSelectIndex = i;
					break;
				}
			}
			
			// GameManage存在チェック.
			GameManage gameManage = GameManage.Instance;
			if (gameManage != null) {
				int saveNum = gameManage.GetSaveDataNum();
				// Only 0 through saveNum - 1 is accepted, so the initial -1 or a slot beyond the
				// stored save count leaves everything unchanged.
				if (0 <= mSelectIndex && mSelectIndex < saveNum) {
	                // GameManageのロードするデータ番号にインデックス値を設定.
	                gameManage.SetSaveDataIndex(mSelectIndex);
	
	                // ロードするデータファイルの取得する
	                GameData tmpGameData = gameManage.GetSaveData(mSelectIndex);
	
	                // ロードするときにStartUIとEndUIで本来GameDataの初期化をするがフラグを切り替え
	                // でGameDataの初期化を無効にしてファイルとデータがいなくなるバグを防ぐ
	                GameData.Delete();
	                // The GameData singleton is replaced with the chosen save before the option
	                // settings are read from it below.
	                GameData.Create(tmpGameData);
	
					// SE.
					SEPlayer.Play (E_SE_NO.DECISION);
					
					GameData gameData = GameData.Instance;
					
					// SE設定.
					GameOptionData optionData = gameData.OptionData;
					// An option value of 0 turns sound effects off and any other value turns them
					// on; the BGM setting below follows the same rule.
					if (optionData.mSESetting == 0) {
						NgSEPlayer.SetSEOff (true);
					} else {
						NgSEPlayer.SetSEOff (false);
					}
					
					// BGM設定.
					if (gameData.OptionData.mBGMSetting == 0) {
						NgBGMPlayer.SetBGMOff (true);
					} else {
                        NgBGMPlayer.SetBGMOff (false);
					}
					// mIsEnd is set after every accepted tap, while IsLoadData reports whether
					// GetSaveData actually returned data.
					mIsLoadData = (tmpGameData != null);
					mIsEnd = true;
				}
			}
		}
	}
}
