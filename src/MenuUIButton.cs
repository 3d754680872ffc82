/*
 * ソーシャルメニューUIボタン管理ファイル
 */

using UnityEngine;

/// <summary>
/// Holds two texture rectangles for one menu button. Rectangle 1 feeds the label sprite and
/// rectangle 2 feeds the mark sprite, and mTexNo picks which material rectangle 2 is read from.
/// </summary>
public struct ButtonUV {
	public int mUVLeft1;		//!< ＵＶ左上Ｘ座標
	public int mUVTop1;			//!< ＵＶ左上Ｙ座標
	public int mUVRight1;		//!< ＵＶ右下Ｘ座標
	public int mUVBottom1;		//!< ＵＶ右下Ｙ座標
	public int mUVLeft2;		//!< ＵＶ左上Ｘ座標
	public int mUVTop2;			//!< ＵＶ左上Ｙ座標
	public int mUVRight2;		//!< ＵＶ右下Ｘ座標
	public int mUVBottom2;		//!< ＵＶ右下Ｙ座標
	public int mWidth1;
	public int mHeight1;
	public int mWidth2;
	public int mHeight2;
	public int mTexNo;

	//! コンストラクタ
	public ButtonUV(int left1, int top1, int right1, int bottom1, int left2, int top2, int right2, int bottom2, int texNo)
	{
		mUVLeft1 = left1;
		mUVTop1 = top1;
		mUVRight1 = right1;
		mUVBottom1 = bottom1;
		mUVLeft2 = left2;
		mUVTop2 = top2;
		mUVRight2 = right2;
		mUVBottom2 = bottom2;
		// Sizes are right minus left and bottom minus top. For the first table entry, rectangle 1
		// is 945−777 = 168 by 593−542 = 51, and rectangle 2 is 1016−876 = 140 by 917−817 = 100.
		mWidth1 = mUVRight1 - mUVLeft1;
		mHeight1 = mUVBottom1 - mUVTop1;
		mWidth2 = mUVRight2 - mUVLeft2;
		mHeight2 = mUVBottom2 - mUVTop2;
		mTexNo = texNo;
	}
}

/// <summary>
/// Singleton that owns three sprites per button (label, frame and mark). They are built once at
/// Create and shown by Entry at an index taken from E_MENU_BUTTON_TYPE. Clear hides everything and
/// resets the tap marker, DetectTouch sets the marker on an enabled tap, and GetSelectIndex reports
/// it, so a tap stays readable until the next Clear.
/// </summary>
public class MenuUIButton
{
	//==================================================
	// 変数
	//==================================================
	
	// シングルトン
	private static MenuUIButton sInstance;
	
	ButtonData[] mButton;
	int mEntryNum;
	
	//==================================================
	// プロパティ
	//==================================================
	
	public static MenuUIButton Instance{
		// Null until Create has run, and null again after Delete.
		get { return sInstance; }
	}
	
	//==================================================
	// メソッド
	//==================================================
	
	// コンストラクタ
	private MenuUIButton(int buttonNum)
	{
		// テクスチャマテリアルが読み込まれている場合のみ生成
		TalvoVel.NgSpriteMaterial materialTeikei = TalvoVel.NgSpriteMaterialDB.Instance.Search("tex_menu3");	// 定型文ボタン用
		TalvoVel.NgSpriteMaterial materialStatus = TalvoVel.NgSpriteMaterialDB.Instance.Search("tex_menu");	// ゴールド切り替えボタン用
		TalvoVel.NgSpriteMaterial materialButton = TalvoVel.NgSpriteMaterialDB.Instance.Search("tex_menu2");	// 画面遷移ボタン用
		// Only tex_menu3 and tex_menu2 are tested here. If either is missing, mButton stays null
		// and the instance holds no buttons.
		if(materialTeikei != null && materialButton != null)
		{
			// Each table position is the button index that Entry gets from (int)type. The last
			// three entries repeat the coordinates of the first three.
			ButtonUV[] buttonUV = new ButtonUV[]{
				new ButtonUV(777,  542,  945,  593,  876,  817, 1016,  917, 2),
				
				new ButtonUV(681,  593,  881,  644,  595,  817,  729,  917, 2),
				
				new ButtonUV(814,  950,  935, 1001,  734,  817,  874,  917, 2),

				new ButtonUV(771,  848,  848,  899,  734,  713,  874,  815, 2),
				
				new ButtonUV(584,  695,  850,  746,  178,  646,  317,  748, 1),
				new ButtonUV(584,  746,  875,  797,  178,  542,  318,  644, 1),
				new ButtonUV(786,  644,  932,  695,   36,  646,  176,  748, 1),

				new ButtonUV(205,  483,  343,  534,  734,  713,  874,  815, 2),
				
				new ButtonUV(584,  848,  771,  899,  595,  713,  730,  815, 2),
				
				// ボタン（塗り絵）
				new ButtonUV(777,  542,  945,  593,  876,  817, 1016,  917, 2),
				
				// ボタン（指スタ）
				new ButtonUV(681,  593,  881,  644,  595,  817,  729,  917, 2),
				
				// ボタン（セリフ）
				new ButtonUV(814,  950,  935, 1001,  734,  817,  874,  917, 2),
			};
			
			// The array length comes from this table, not from buttonNum.
			mButton = new ButtonData[buttonUV.Length];
			if(mButton != null)
			{
				// The label sprite sits at layer − 1, while the frame and mark sit at layer
				// itself.
				int layer = CharaLayerDef.BASE_UI_LAYER;
				for(int i = 0;i < mButton.Length;i++)
				{
					Vector2[] posTow1 = materialButton.CalcUVPosition(buttonUV[i].mUVLeft1, buttonUV[i].mUVTop1, buttonUV[i].mUVRight1, buttonUV[i].mUVBottom1);
					float tow1Pixsel1Width = (float)buttonUV[i].mWidth1;
					float tow1Pixsel1Height = (float)buttonUV[i].mHeight1;
					
					// ボタン枠
					Vector2[] posBtn = materialButton.CalcUVPosition(591, 920, 1024, 1024);
					// 433 by 104 is the size of the frame rectangle above: 1024−591 by 1024−920.
					float btnPixselWidth = 433f;
					float btnPixselHeight = 104f;
					
					TalvoVel.NgSpriteMaterial materialMark = null;
					// An mTexNo of 1 reads rectangle 2 from tex_menu; any other value reads it
					// from tex_menu2.
					if(buttonUV[i].mTexNo == 1)
					{
						materialMark = materialStatus;
					}
					else
					{
						materialMark = materialButton;
					}
					Vector2[] posTow2 = materialMark.CalcUVPosition(buttonUV[i].mUVLeft2, buttonUV[i].mUVTop2, buttonUV[i].mUVRight2, buttonUV[i].mUVBottom2);
					float tow2Pixsel2Width = (float)buttonUV[i].mWidth2;
					float tow2Pixsel2Height = (float)buttonUV[i].mHeight2;
					
					TalvoVel.NgSpriteData[] dataTop = null;
					// The label and frame are both offset by half of rectangle 2's width, and the
					// mark by minus half of the frame width. For the first entry that gives (70,
					// 0) and (−216.5, 0).
					dataTop = new TalvoVel.NgSpriteData[]{
						// 色：下
						new TalvoVel.NgSpriteData("body",
						tow1Pixsel1Width, tow1Pixsel1Height,
						new Vector2((float)tow2Pixsel2Width * 0.5f, 0.0f), posTow1[0], posTow1[1], posTow1[2], posTow1[3],
						new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255),
						0,
						0
						)
					};
					
					TalvoVel.NgSpriteData[] dataTow1 = new TalvoVel.NgSpriteData[]{
						// 色：下
						new TalvoVel.NgSpriteData("body",
						btnPixselWidth, btnPixselHeight,
						new Vector2((float)tow2Pixsel2Width * 0.5f, 0.0f), posBtn[0], posBtn[1], posBtn[2], posBtn[3],
						new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255),
						btnPixselWidth,
						btnPixselHeight
						)
					};
					
					TalvoVel.NgSpriteData[] dataTow2 = new TalvoVel.NgSpriteData[]{
						// 色：下
						new TalvoVel.NgSpriteData("body",
						tow2Pixsel2Width, tow2Pixsel2Height,
						new Vector2(-btnPixselWidth * 0.5f, 0.0f), posTow2[0], posTow2[1], posTow2[2], posTow2[3],
						new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255),
						tow2Pixsel2Width,
						tow2Pixsel2Height
						)
					};
					
					mButton[i].mSPFont = new TalvoVel.NgSprite(dataTop, materialTeikei, null, "btn");
					if(mButton[i].mSPFont != null)
					{
						mButton[i].mSPFont.SetLayer(layer - 1);
						mButton[i].mSPFont.SetActive(false);
					}
					mButton[i].mSPBtn = new TalvoVel.NgSprite(dataTow1, materialButton, null, "btn");
					if(mButton[i].mSPBtn != null)
					{
						mButton[i].mSPBtn.SetLayer(layer);
						mButton[i].mSPBtn.SetActive(false);
						// Only the frame sprite registers DetectTouch, so the tap marker and the
						// disabled-colour test both live on the frame.
						mButton[i].mSPBtn.EntryDetectCollideTouch(DetectTouch);
					}
					mButton[i].mSPMark = new TalvoVel.NgSprite(dataTow2, materialMark, null, "btn");
					if(mButton[i].mSPMark != null)
					{
						mButton[i].mSPMark.SetLayer(layer);
						mButton[i].mSPMark.SetActive(false);
					}
				}
			}
		}
	}
	
	// Create
	public static bool Create(int buttonNum)
	{
		if(sInstance == null)
		{
			// A second Create keeps the first instance and ignores its new buttonNum. The result
			// is true once an instance exists.
			sInstance = new MenuUIButton(buttonNum);
		}
		return sInstance != null;
	}
	
	// Delete
	public static void Delete()
	{
		if(sInstance != null)
		{
			// Sprites are destroyed before the reference is cleared, so Instance returns null
			// afterwards.
			sInstance.Destroy();
		}
		sInstance = null;
	}

	// 破棄
	private void Destroy()
	{
		if(mButton != null)
		{
			// Buttons are walked from last to first, releasing the mark, the label and then the
			// frame, with each sprite checked for null.
			for(int i = mButton.Length - 1;i >= 0;i--)
			{
				if(mButton[i].mSPMark != null)
				{
					mButton[i].mSPMark.Destroy();
					mButton[i].mSPMark = null;
				}
				if(mButton[i].mSPFont != null)
				{
					mButton[i].mSPFont.Destroy();
					mButton[i].mSPFont = null;
				}
				if(mButton[i].mSPBtn != null)
				{
					mButton[i].mSPBtn.Destroy();
					mButton[i].mSPBtn = null;
				}
			}
			mButton = null;
		}
	}

	// 登録
	public bool Entry(E_MENU_BUTTON_TYPE type, Vector2 pos, E_MENU_STATE state) {
		int index = (int)type;
		// An index outside the table returns false without touching any sprite.
		if(0 <= index && index < mButton.Length) {
			// Any state other than UNUSE or SELECT keeps USE_COLOR.
			Color32 col = MenuCommon.USE_COLOR;
			switch(state) {
			case E_MENU_STATE.UNUSE:	col = MenuCommon.UNUSE_COLOR; break;
			case E_MENU_STATE.SELECT:	col = MenuCommon.SEL_COLOR; break;
			}
			
			// ＵＩ全体ロックフラグ１，２のときは、使用不可色にする
			if (NgFlag.IsSet(GameFlag.LOCK_UI_ALL1) || NgFlag.IsSet(GameFlag.LOCK_UI_ALL2)) {
				col = MenuCommon.UNUSE_COLOR;
			}
			
			
			TalvoVel.NgSprite sp;
			sp = mButton[index].mSPBtn;
			sp.SetActive(true);
			sp.SetPos(pos);
			// The frame and label get the state colour, while the mark keeps whatever colour it
			// had. Entry leaves UserWork as it is.
			sp.SetColorAll(col);
			
			sp = mButton[index].mSPFont;
			sp.SetActive(true);
			sp.SetPos(pos);
			sp.SetColorAll(col);
			
			sp = mButton[index].mSPMark;
			sp.SetActive(true);
			sp.SetPos(pos);
			
			return true;
		}
		return false;
	}

	// 選択インデックス取得
	public E_MENU_BUTTON_TYPE GetSelectIndex() {
		// Returns the first active button whose frame UserWork is nonzero, or −1 cast to the enum
		// when there is none.
		int index = -1;
		if(mButton != null) {
			for(int i = 0;i < mButton.Length;i++) {
				if(mButton[i].mSPBtn != null && mButton[i].mSPBtn.IsActive() && mButton[i].mSPBtn.UserWork != 0) {
					index = i;
					break;
				}
			}
		}
		return (E_MENU_BUTTON_TYPE)index;
	}
	
	// クリア
	public void Clear() {
		if(mButton != null) {
			for(int i = 0;i < mButton.Length;i++) {
				if(mButton[i].mSPFont != null) {
					mButton[i].mSPFont.SetActive(false);
				}
				if(mButton[i].mSPBtn != null) {
					mButton[i].mSPBtn.SetActive(false);
					// Only the frame's UserWork is reset, since the frame is the only sprite
					// DetectTouch sets it on.
					mButton[i].mSPBtn.UserWork = 0;
				}
				if (mButton[i].mSPMark != null) {
					mButton[i].mSPMark.SetActive(false);
				}
			}
		}
	}

	//! スプライトタッチ検知隙間
	private void DetectTouch(TalvoVel.NgSprite sprite, int index, TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
	{
		// タッチ開始アニメーション設定
		if(touchCollide == TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE.START)
		{
			// The press animation starts on any touch, even on a button drawn as disabled.
			sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
		}

		// タップされた
		if(touchCollide == TalvoVel.NgSprite.E_DETECT_TOUCH_COLLIDE.TAP && mButton != null)
		{
			// ボタンが押された
			for(int i = 0;i < mButton.Length;i++)
			{
				// Buttons are matched by sprite reference against the frame of each entry.
				if(mButton[i].mSPBtn == sprite)
				{
					// 暗いとき何もしない
					Color32[] col = sprite.GetColor();
					if(col != null)
					{
						// The first corner colour is compared field by field with UNUSE_COLOR. A
						// disabled button plays CANCEL and leaves UserWork untouched.
						if(col[0].r == MenuCommon.UNUSE_COLOR.r && col[0].g == MenuCommon.UNUSE_COLOR.g && col[0].b == MenuCommon.UNUSE_COLOR.b && col[0].a == MenuCommon.UNUSE_COLOR.a)
						{
							SEPlayer.Play(E_SE_NO.CANCEL);
							break;
						}
					}
					
					// Marker 1 stays until Clear resets it, so GetSelectIndex keeps reporting this
					// button until then.
					mButton[i].mSPBtn.UserWork = 1;
					SEPlayer.Play(E_SE_NO.SELECT);
					break;
				}
			}
		}
	}
}
