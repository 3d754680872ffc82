/*
 * Runs a five-tab menu screen. The constructor builds the per-tab sub-UIs, the bottom row of tab
 * sprites, the header stamina and money sprites, and the shared select, button and icon
 * singletons. Destroy releases them. Each frame, Update reads the entries the shared lists
 * reported and turns them into MenuMain/MenuSub. It then rebuilds the current screen's entries and
 * icons, and UpdateCommon runs the sub-UIs and draws the header numbers. Tab taps arrive through
 * DetectTouch, and both tab changes and ReturnMenu hand the previous MenuMain/MenuSub to
 * UpdateMenuFlag, which clears reservations and marks "new" flags as read.
 */
using UnityEngine;
using TalvoVel;

/// <summary>
/// An instance owns every sprite, sub-UI and singleton it creates in the constructor; only Destroy
/// releases them.
/// </summary>
public class MenuUI
{
	/// <summary>
	/// The five tab sub-UIs are built in the constructor, updated each frame by UpdateCommon, and
	/// have their Type reset to NONE on each step-0 frame of Update.
	/// </summary>
	private MenuDungeonUI mDungeonUI;
	private MenuEquipUI mEquipUI;
	private MenuShopUI mShopUI;
	private MenuPetUI mPetUI;
	private MenuHomeUI mHomeUI;

	/// <summary>
	/// Set up and shown only by the dungeon list, and only when there are more open stages than
	/// visible rows.
	/// </summary>
	private MenuUIArrowUD mArrowUD;
	/// <summary>
	/// Hidden at the start of every Update; the dungeon list then passes it the total count,
	/// visible count and scroll offset.
	/// </summary>
	private MenuUIScrollBar mScrollBar;

	/// <summary>
	/// The header sprites sit on the same row (y 553) and act as labels; the numbers beside them
	/// are drawn each frame by UpdateCommon.
	/// </summary>
	private NgSprite mSpDispStamina;
	private NgSprite mSpDispStaminaRec;
	private NgSprite mSpDispMoney;
	/// <summary>
	/// Tab buttons along the bottom. Index 0 is dungeon, 1 equip, 2 pet, 3 shop and 4 home, as used
	/// by DetectTouch, Update's recolouring and the IsNew* checks.
	/// </summary>
	private NgSprite[] mSelect;
	/// <summary>
	/// Highlight under the chosen tab; it stays hidden until DetectTouch moves it after a tab
	/// change.
	/// </summary>
	private NgSprite mSelectDecide;

	/// <summary>
	/// Together these two values select the screen. MenuSub NONE means the top level of the
	/// MenuMain tab.
	/// </summary>
	private E_MENU_MAIN mMenuMain;
	private E_MENU_SUB mMenuSub;

	/// <summary>
	/// Written by MenuInput.SwipeY through ref. A visible row number plus this offset gives the
	/// stage index.
	/// </summary>
	private int mDispIndexOffset;	//ユーザーが見ている表示基準の値
	private int[] mFontBoundIndexesDungeon;

	/// <summary>
	/// Message IDs for the dungeon list, looked up by visible row plus mDispIndexOffset.
	/// </summary>
	private static readonly int[] sMsgIDTableDungeon = new int[]{ 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
	private static readonly int DISP_LINE_NUM = 10;	//タイトルに合わせての一行表示可能な行数

	/// <summary>
	/// Step 0 is normal operation. Step 1 is entered once the dungeon UI reports its end, and from
	/// then on only UpdateCommon runs.
	/// </summary>
	private int mSeq;
	/// <summary>
	/// Becomes true in the same frame that mSeq moves to 1.
	/// </summary>
	private bool mIsEnd;

	/*************
	 *	ProPerty
	 *************/
	public bool IsEnd
	{
		get { return mIsEnd; }
	}
	public E_MENU_MAIN MenuMain
	{
		get { return mMenuMain; }
		set { mMenuMain = value; }
	}
	public E_MENU_SUB MenuSub
	{
		get { return mMenuSub; }
		set { mMenuSub = value; }
	}
	public MenuDungeonUI MenuDungeon
	{
		get { return mDungeonUI; }
	}
	public MenuEquipUI MenuEquip
	{
		get { return mEquipUI; }
	}
	public MenuShopUI MenuShop
	{
		get { return mShopUI; }
	}
	public MenuPetUI MenuPet
	{
		get { return mPetUI; }
	}
	public MenuHomeUI MenuHome
	{
		get { return mHomeUI; }
	}

	/*************
	 *	Functions
	 *************/
	public MenuUI()
	{
		// Paired with NPCTalkManage.Delete at the end of Destroy; Update clears it and
		// UpdateCommon updates it every frame.
		NPCTalkManage.Create();

		mDungeonUI = new MenuDungeonUI();
		mEquipUI = new MenuEquipUI();
		mShopUI = new MenuShopUI();
		mPetUI = new MenuPetUI();
		mHomeUI = new MenuHomeUI();

		{
			// All menu sprites here take their texture coordinates from this one material.
			NgSpriteMaterial material = NgSpriteMaterialDB.Instance.Search("tex_menu");
			// With a 128 spacing around x 0, the five tabs land at x -256, -128, 0, 128 and 256 on
			// the row y -500.
			float selY = -500.0f;
			float selS_2 = 127;
			float selS = 128;
			// The five tabs differ only in texture coordinates and x position. They share the
			// layer, tag and DetectTouch callback, and DetectTouch tells them apart by comparing
			// the sprite against this array.
			mSelect = new NgSprite[5];
			if(mSelect != null)
			{
				mSelect[0] = SpriteUtility.Create
					(	"tex_menu",
						0, 360, 127, 486,
						128.0f, 128.0f,
						Vector2.zero,
						128, 128,
						CharaLayerDef.BASE_UI_LAYER - 5,
						true, "selSP", null, new NgSprite.DetechCollideTouch(DetectTouch), "body");
				if(mSelect[0] != null)
				{
					mSelect[0].SetPos(new Vector2(-selS * 2, selY));
				}

				mSelect[1] = SpriteUtility.Create
					(	"tex_menu",
						127, 360, 253, 486,
						128.0f, 128.0f,
						Vector2.zero,
						128, 128,
						CharaLayerDef.BASE_UI_LAYER - 5,
						true, "selSP", null, new NgSprite.DetechCollideTouch(DetectTouch), "body");
				if(mSelect[1] != null)
				{
					mSelect[1].SetPos(new Vector2(-selS * 1, selY));
				}

				mSelect[2] = SpriteUtility.Create
					(	"tex_menu",
						253, 360, 379, 486,
						128.0f, 128.0f,
						Vector2.zero,
						128, 128,
						CharaLayerDef.BASE_UI_LAYER - 5,
						true, "selSP", null, new NgSprite.DetechCollideTouch(DetectTouch), "body");
				if(mSelect[2] != null)
				{
					mSelect[2].SetPos(new Vector2(0 * 1, selY));
				}

				mSelect[3] = SpriteUtility.Create
					(	"tex_menu",
						379, 360, 505, 486,
						128.0f, 128.0f,
						Vector2.zero,
						128, 128,
						CharaLayerDef.BASE_UI_LAYER - 5,
						true, "selSP", null, new NgSprite.DetechCollideTouch(DetectTouch), "body");
				if(mSelect[3] != null)
				{
					mSelect[3].SetPos(new Vector2(selS * 1, selY));
				}

				mSelect[4] = SpriteUtility.Create
					(	"tex_menu",
						505, 360, 631, 486,
						128.0f, 128.0f,
						Vector2.zero,
						128, 128,
						CharaLayerDef.BASE_UI_LAYER - 5,
						true, "selSP", null, new NgSprite.DetechCollideTouch(DetectTouch), "body");
				if(mSelect[4] != null)
				{
					mSelect[4].SetPos(new Vector2(selS * 2, selY));
				}
			}

			// The highlight uses the 128x128 region starting at (631, 358), to the right of the
			// tab images.
			Vector2[] posUV1 = material.CalcUVPosition
				(631, 358, (631+128), (358+128));
			NgSpriteData[] data1 = new NgSpriteData[]
			{
				new NgSpriteData
					(	"sel1",
						selS_2, selS,
						new Vector2(0, selY),
						posUV1[0], posUV1[1], posUV1[2], posUV1[3],
						new Color32(0xFF, 0xFF, 0xFF, 0xFF), new Color32(0xFF, 0xFF, 0xFF, 0xFF),
						new Color32(0xFF, 0xFF, 0xFF, 0xFF), new Color32(0xFF, 0xFF, 0xFF, 0xFF),
						selS_2, selS)
			};
			// Created on a layer one below the tabs, parked at x 1000 and hidden until a tab
			// change places it.
			mSelectDecide = new NgSprite(data1, material, null, "selSP");
			if(mSelectDecide != null)
			{
				mSelectDecide.SetPos(new Vector3(1000, 0, 0));
				mSelectDecide.SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
				mSelectDecide.SetActive(false);
			}
		}

		mArrowUD = new MenuUIArrowUD();
		// The constructor arguments give size and position data plus a layer two below the base UI
		// layer.
		mScrollBar = new MenuUIScrollBar
			(	new Vector2(24.0f, 224.0f), new Vector2(20.0f, 216.0f),
				CharaLayerDef.BASE_UI_LAYER - 2, 179);


		{
			NgSpriteMaterial material = NgSpriteMaterialDB.Instance.Search("tex_menu");

			// Stamina label sprite; UpdateCommon draws "current/max" to its right.
			Vector2[] spDispPosUVStamina = material.CalcUVPosition(426, 303, 506, 330);
			float spDispSizeStaminaX = 80.0f;
			float spDispSizeStaminaY = 27.0f;
			NgSpriteData[] spDispData = new NgSpriteData[]
			{
				new NgSpriteData
					(	"sel1",
						spDispSizeStaminaX, spDispSizeStaminaY,
						new Vector2(0, 0),
						spDispPosUVStamina[0], spDispPosUVStamina[1], spDispPosUVStamina[2], spDispPosUVStamina[3],
						new Color32(0xFF, 0xFF, 0xFF, 0xFF), new Color32(0xFF, 0xFF, 0xFF, 0xFF),
						new Color32(0xFF, 0xFF, 0xFF, 0xFF), new Color32(0xFF, 0xFF, 0xFF, 0xFF),
						0.0f, 0.0f)
			};
			mSpDispStamina = new NgSprite(spDispData, material, null, "dispStaminaSP");
			if(mSpDispStamina != null)
			{
				mSpDispStamina.SetPos(new Vector2(-260.0f, 553.0f));
				mSpDispStamina.SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
			}

			// Recovery sprite with two parts: the label, and an icon placed 81 * 0.5 + 64 = 104.5
			// to the right of the label's centre.
			Vector2[] spDispPosUVStaminaRec = material.CalcUVPosition(506, 303, 587, 330);
			float spDispSizeStaminaRecX = 81.0f;
			float spDispSizeStaminaRecY = 27.0f;
			Vector2[] spDispPosUVRec = material.CalcUVPosition(501, 330, 531, 356);
			float spDispSizeRecX = 30.0f;
			float spDispSizeRecY = 26.0f;
			spDispData = new NgSpriteData[]
			{
				new NgSpriteData
					(	"sel1",
						spDispSizeStaminaRecX, spDispSizeStaminaRecY,
						new Vector2(0, 0),
						spDispPosUVStaminaRec[0], spDispPosUVStaminaRec[1], spDispPosUVStaminaRec[2], spDispPosUVStaminaRec[3],
						new Color32(0xFF, 0xFF, 0xFF, 0xFF), new Color32(0xFF, 0xFF, 0xFF, 0xFF),
						new Color32(0xFF, 0xFF, 0xFF, 0xFF), new Color32(0xFF, 0xFF, 0xFF, 0xFF),
						0.0f, 0.0f),
				new NgSpriteData
					(	"sel1",
						spDispSizeRecX, spDispSizeRecY,
						new Vector2(spDispSizeStaminaRecX * 0.5f + 64.0f, 0),
						spDispPosUVRec[0], spDispPosUVRec[1], spDispPosUVRec[2], spDispPosUVRec[3],
						new Color32(0xFF, 0xFF, 0xFF, 0xFF), new Color32(0xFF, 0xFF, 0xFF, 0xFF),
						new Color32(0xFF, 0xFF, 0xFF, 0xFF), new Color32(0xFF, 0xFF, 0xFF, 0xFF),
						0.0f, 0.0f)
			};
			// Shown by UpdateCommon only while stamina is not full.
			mSpDispStaminaRec = new NgSprite(spDispData, material, null, "dispStaminaRecSP");
			if(mSpDispStaminaRec != null)
			{
				mSpDispStaminaRec.SetPos(new Vector2(-35.0f, 553.0f));
				mSpDispStaminaRec.SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
			}


			// Money label sprite; UpdateCommon draws the amount 64 to its right.
			Vector2[] spDispPosUVMoney = material.CalcUVPosition(426, 330, 501, 356);
			float spDispSizeMoneyX = 75.0f;
			float spDispSizeMoneyY = 26.0f;
			spDispData = new NgSpriteData[]
			{
				new NgSpriteData
					(	"sel1",
						spDispSizeMoneyX, spDispSizeMoneyY,
						new Vector2(0, 0),
						spDispPosUVMoney[0], spDispPosUVMoney[1], spDispPosUVMoney[2], spDispPosUVMoney[3],
						new Color32(0xFF, 0xFF, 0xFF, 0xFF), new Color32(0xFF, 0xFF, 0xFF, 0xFF),
						new Color32(0xFF, 0xFF, 0xFF, 0xFF), new Color32(0xFF, 0xFF, 0xFF, 0xFF),
						0.0f, 0.0f)
			};
			mSpDispMoney = new NgSprite(spDispData, material, null, "dispMoneySP");
			if(mSpDispMoney != null)
			{
				mSpDispMoney.SetPos(new Vector2(120.0f, 553.0f));
				mSpDispMoney.SetLayer(CharaLayerDef.BASE_UI_LAYER - 6);
			}
		}

		//メニュー系背景の表示
		MenuBGUI mbgUI = MenuBGUI.Instance;
		// The background is switched on here and switched off again in Destroy.
		if(mbgUI != null)
		{
			mbgUI.SetDisp(true);
		}

		//遷移ボタン
		MenuUIButtonSelect.Create(10);
		//メニューボタン
		MenuUIButton.Create(10);
		//PMボタン
		MenuUIButtonPM.Create(5, 5);
		//アイコン
		MenuUIIcon.Create(55);
	}

	/// <summary>
	/// Undoes the constructor. The shared singletons are deleted first, then the background is
	/// hidden, then the sprites and sub-UIs are destroyed, and NPCTalkManage is deleted last to
	/// match its creation first.
	/// </summary>
	public void Destroy()
	{
		MenuUIIcon.Delete();
		MenuUIButtonPM.Delete();
		MenuUIButton.Delete();
		MenuUIButtonSelect.Delete();

		//メニュー背景の表示OFF
		MenuBGUI mbgUI = MenuBGUI.Instance;
		if(mbgUI != null)
		{
			mbgUI.SetDisp(false);
		}

		mSelectDecide.Destroy();
		if(mSelect != null)
		{
			// Tabs are destroyed from last to first, and each slot is nulled so later null checks
			// skip it.
			for(int i=mSelect.Length-1; i>=0; --i)
			{
				if(mSelect[i] != null)
				{
					mSelect[i].Destroy();
					mSelect[i] = null;
				}
			}
		}
		if(mScrollBar != null)
		{
			mScrollBar.Destroy();
			mScrollBar = null;
		}
		if(mArrowUD != null)
		{
			mArrowUD.Destroy();
			mArrowUD = null;
		}
		if(mSpDispMoney != null)
		{
			mSpDispMoney.Destroy();
			mSpDispMoney = null;
		}
		if(mSpDispStaminaRec != null)
		{
			mSpDispStaminaRec.Destroy();
			mSpDispStaminaRec = null;
		}
		if(mSpDispStamina != null)
		{
			mSpDispStamina.Destroy();
			mSpDispStamina = null;
		}

		// Sub-UIs are destroyed in reverse order of construction.
		mHomeUI.Destroy();
		mPetUI.Destroy();
		mShopUI.Destroy();
		mEquipUI.Destroy();
		mDungeonUI.Destroy();

		NPCTalkManage.Delete();
	}

	//※※戻るボタン可動状態調査
	public int GetReturnMenuNo()
	{
		// -1 means "cannot return". Otherwise the code is 0 for a chosen dungeon stage, 1 for an
		// equip sub-screen, 2 for a shop sub-screen, 3 for a home sub-screen, and 4 for the option
		// help view; ReturnMenu switches on the same codes.
		int no = -1;

		//戻るPUSH不可フラグが存在している場合は常に戻れない
		if(NgFlag.IsSet(GameFlag.LOCK_UI_RETURN)
			|| NgFlag.IsSet(GameFlag.LOCK_UI_ALL1) || NgFlag.IsSet(GameFlag.LOCK_UI_ALL2))
		{
			return no;
		}

		// PET has no case, so the pet gallery never allows a return and the method yields -1
		// there.
		switch(MenuMain)
		{
		case E_MENU_MAIN.DUNGEON:
			// Returning from the dungeon tab needs a selected stage; DungeonSelIndex -1 means none
			// is selected.
			if(mDungeonUI != null && mDungeonUI.DungeonSelIndex >= 0)
			{
				no = 0;
			}
			break;
		case E_MENU_MAIN.EQUIP:
			switch(MenuSub)
			{
			case E_MENU_SUB.EQUIP_WEAPON:
			case E_MENU_SUB.EQUIP_PROTECTOR:
			case E_MENU_SUB.EQUIP_ITEM:
			case E_MENU_SUB.EQUIP_STATUS:
				no = 1;
				break;
			}
			break;
		case E_MENU_MAIN.SHOP:
			switch(MenuSub)
			{
			case E_MENU_SUB.SHOP_WEAPON:
			case E_MENU_SUB.SHOP_PROTECTOR:
			case E_MENU_SUB.SHOP_ITEM:
			case E_MENU_SUB.SHOP_CHARGE:
				no = 2;
				break;
			}
			break;
		case E_MENU_MAIN.HOME:
			switch(MenuSub)
			{
			case E_MENU_SUB.HOME_FOSTER:
			case E_MENU_SUB.HOME_LOGIN_BONUS:
				no = 3;
				break;
			case E_MENU_SUB.HOME_OPTION:
				// With help open, returning closes only the help (code 4). Otherwise it goes back
				// to the home top level (code 3).
				if(mHomeUI.IsHelpDisp)
				{
					no = 4;
				}
				else
				{
					no = 3;
				}
				break;
			}
			break;
		}
		return no;
	}

	//メニューシステム操作上イレギュラー変遷（戻る理由は無い）
	public void ReturnMenu()
	{
		// The previous state is captured before any change so UpdateMenuFlag can act on the screen
		// being left.
		E_MENU_MAIN MenuMainOld = MenuMain;
		E_MENU_SUB MenuSubOld = MenuSub;

		// For -1 no case matches and the state stays the same. UpdateMenuFlag still runs with the
		// unchanged values, so "new" flags for the current sub-screen are marked read.
		int menu = GetReturnMenuNo();
		switch(menu)
		{
		case 0:
			MenuSub = E_MENU_SUB.NONE;
			// Resetting the index stops GetReturnMenuNo from reporting code 0 again on the next
			// call.
			mDungeonUI.DungeonSelIndex = -1;
			break;
		case 1:
			MenuSub = E_MENU_SUB.NONE;
			break;
		case 2:
			MenuSub = E_MENU_SUB.NONE;
			break;
		case 3:
			MenuSub = E_MENU_SUB.NONE;
			break;
		case 4:
			// Closes the help view but stays on the option screen.
			MenuSub = E_MENU_SUB.HOME_OPTION;
			mHomeUI.IsHelpDisp = false;
			break;
		}

		UpdateMenuFlag(MenuMainOld, MenuSubOld);	//メニュー移動時の予約などフラグ更新
	}

	//ドゲン
	private bool IsDungeonOpen()
	{
		// A tab opens only when neither global lock flag nor its own lock flag is set. The other
		// four Is*Open methods follow the same pattern with their own flags.
		if(NgFlag.IsSet(GameFlag.LOCK_UI_ALL1))
		{
			return false;
		}
		if(NgFlag.IsSet(GameFlag.LOCK_UI_ALL2))
		{
			return false;
		}
		if(NgFlag.IsSet(GameFlag.LOCK_UI_DUNGEON))
		{
			return false;
		}
		return true;
	}

	//ニュアン
	private bool IsEquipOpen()
	{
		if(NgFlag.IsSet(GameFlag.LOCK_UI_ALL1))
		{
			return false;
		}
		if(NgFlag.IsSet(GameFlag.LOCK_UI_ALL2))
		{
			return false;
		}
		if(NgFlag.IsSet(GameFlag.LOCK_UI_EQUIP))
		{
			return false;
		}
		return true;
	}

	//モコ
	private bool IsPetOpen()
	{
		if(NgFlag.IsSet(GameFlag.LOCK_UI_ALL1))
		{
			return false;
		}
		if(NgFlag.IsSet(GameFlag.LOCK_UI_ALL2))
		{
			return false;
		}
		if(NgFlag.IsSet(GameFlag.LOCK_UI_PET))
		{
			return false;
		}
		return true;
	}

	//ヴレット
	private bool IsShopOpen()
	{
		if(NgFlag.IsSet(GameFlag.LOCK_UI_ALL1))
		{
			return false;
		}
		if(NgFlag.IsSet(GameFlag.LOCK_UI_ALL2))
		{
			return false;
		}
		if(NgFlag.IsSet(GameFlag.LOCK_UI_SHOP))
		{
			return false;
		}
		return true;
	}

	//ウチート
	private bool IsHomeOpen()
	{
		if(NgFlag.IsSet(GameFlag.LOCK_UI_ALL1))
		{
			return false;
		}
		if(NgFlag.IsSet(GameFlag.LOCK_UI_ALL2))
		{
			return false;
		}
		if(NgFlag.IsSet(GameFlag.LOCK_UI_HOME))
		{
			return false;
		}
		return true;
	}


	/// <summary>
	/// True only when the dungeon tab sprite is active (or absent), the tab is not locked, and
	/// MenuDungeonUI reports a newly opened stage.
	/// </summary>
	private bool IsNewDungeon()
	{
		//選べるか
		if(mSelect != null)
		{
			// Index of the dungeon tab in mSelect.
			int no = 0;
			if(mSelect[no] != null)
			{
				if(!mSelect[no].IsActive())
				{
					return false;
				}
			}
		}
		if(!IsDungeonOpen())
		{
			return false;
		}
		return MenuDungeonUI.IsOpenNewStage();
	}

	/// <summary>
	/// Only item, weapon and protector are checked for new entries; status is not.
	/// </summary>
	private bool IsNewEquip()
	{
		//選べるか
		if(mSelect != null)
		{
			// Index of the equip tab in mSelect.
			int no = 1;
			if(mSelect[no] != null)
			{
				if(!mSelect[no].IsActive())
				{
					return false;
				}
			}
		}
		if(!IsEquipOpen())
		{
			return false;
		}
		if(MenuEquipUI.IsNewEquip(E_MENU_EQUIP_TYPE.ITEM))
		{
			return true;
		}
		if(MenuEquipUI.IsNewEquip(E_MENU_EQUIP_TYPE.WEAPON))
		{
			return true;
		}
		if(MenuEquipUI.IsNewEquip(E_MENU_EQUIP_TYPE.PROTECTOR))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The charge category is not checked for new goods.
	/// </summary>
	private bool IsNewShop()
	{
		//選べるか
		if(mSelect != null)
		{
			// Index of the shop tab in mSelect.
			int no = 3;
			if(mSelect[no] != null)
			{
				if(!mSelect[no].IsActive())
				{
					return false;
				}
			}
		}

		if(!IsShopOpen())
		{
			return false;
		}
		if(MenuShopUI.IsNewGoods(E_MENU_SHOP_TYPE.ITEM))
		{
			return true;
		}
		if(MenuShopUI.IsNewGoods(E_MENU_SHOP_TYPE.WEAPON))
		{
			return true;
		}
		if(MenuShopUI.IsNewGoods(E_MENU_SHOP_TYPE.PROTECTOR))
		{
			return true;
		}
		return false;
	}

	private bool IsNewPet()
	{
		//選べるか
		if(mSelect != null)
		{
			// Index of the pet tab in mSelect.
			int no = 2;
			if(mSelect[no] != null)
			{
				if(!mSelect[no].IsActive())
				{
					return false;
				}
			}
		}

		if(!IsPetOpen())
		{
			return false;
		}
		return MenuPetUI.IsNewPetExist();
	}

	private bool IsNewHome()
	{
		//選べるか
		if(mSelect != null)
		{
			// Index of the home tab in mSelect.
			int no = 4;
			if(mSelect[no] != null)
			{
				if(!mSelect[no].IsActive())
				{
					return false;
				}
			}
		}

		if(!IsHomeOpen())
		{
			return false;
		}
		// For the home tab, "new" means foster bonus parameters can be used.
		return MenuHomeUI.IsUsableFosterParam();
	}

	//戦・ニュ・モ・ツ・ウ
	public void DispDownSide(bool isDisp)
	{
		// Shows or hides all tabs and the highlight together; UpdateCommon hides them while the
		// home help view is displayed.
		if(mSelect != null)
		{
			for(int i=0; i<mSelect.Length; ++i)
			{
				if(mSelect[i] != null)
				{
					mSelect[i].SetActive(isDisp);
				}
			}
		}
		if(mSelectDecide != null)
		{
			mSelectDecide.SetActive(isDisp);
		}
	}

	/// <summary>
	/// Consumes the selections made last frame before redrawing. In step 0 it resets every sub-UI
	/// type, sets the one matching MenuSub or registers the top-level entries for MenuMain, and
	/// then runs UpdateCommon.
	/// </summary>
	public void Update()
	{
		// Clear runs at the start of the frame, and UpdateCommon later calls NPCTalkManage.Update
		// with the menu state settled during this frame.
		NPCTalkManage.Clear();

		if(mSelect != null)
		{
			//戦い
			bool isOpen = IsDungeonOpen();
			// Locked tabs are greyed but stay touchable. DetectTouch then leaves the state
			// unchanged and plays the cancel sound.
			mSelect[0].SetColorAll(!isOpen ? MenuCommon.UNUSE_COLOR : MenuCommon.USE_COLOR);

			//ニュアン
			isOpen = IsEquipOpen();
			mSelect[1].SetColorAll(!isOpen ? MenuCommon.UNUSE_COLOR : MenuCommon.USE_COLOR);

			//モコ
			isOpen = IsPetOpen();
			mSelect[2].SetColorAll(!isOpen ? MenuCommon.UNUSE_COLOR : MenuCommon.USE_COLOR);

			//ヴレット
			isOpen = IsShopOpen();
			mSelect[3].SetColorAll(!isOpen ? MenuCommon.UNUSE_COLOR : MenuCommon.USE_COLOR);

			//ウチート
			isOpen = IsHomeOpen();
			mSelect[4].SetColorAll(!isOpen ? MenuCommon.UNUSE_COLOR : MenuCommon.USE_COLOR);
		}

		//汎用選択サブのSELECT返しを取り込んでゲームに反映
		//MenuUIButtonSelect.Clear()はこの後に配置
		{
			MenuUIButtonSelect select = MenuUIButtonSelect.Instance;
			if(select != null)
			{
				// Only the dungeon top level uses type-B select entries. The visible row becomes a
				// stage index through the scroll offset, for example row 3 with offset 2 gives
				// stage 5, and MenuSub switches to DUNGEON_STAGE.
				int index = select.GetSelectIndex(E_MENU_SEL_TYPE.B);
				if(index >= 0)
				{
					switch(MenuMain)
					{
					case E_MENU_MAIN.DUNGEON:
						MenuSub = E_MENU_SUB.DUNGEON_STAGE;
						mDungeonUI.DungeonSelIndex = index + mDispIndexOffset;
						break;
					}
				}
				// Clearing here runs before step 0 re-registers this frame's entries, so each
				// selection is read once and the list starts empty.
				select.Clear();
			}
		}
		//汎用ボタンのSELECT返しを取り込んでゲームに反映
		//MenuUIButton.Clear()はこの後に配置
		{
			MenuUIButton button = MenuUIButton.Instance;
			if(button != null)
			{
				// A button type not listed for the current main menu leaves MenuSub unchanged.
				E_MENU_BUTTON_TYPE index = button.GetSelectIndex();
				switch(MenuMain)
				{
				case E_MENU_MAIN.EQUIP:
					switch(index)
					{
					case E_MENU_BUTTON_TYPE.WEAPON:
						MenuSub = E_MENU_SUB.EQUIP_WEAPON;
						break;
					case E_MENU_BUTTON_TYPE.PROTECTOR:
						MenuSub = E_MENU_SUB.EQUIP_PROTECTOR;
						break;
					case E_MENU_BUTTON_TYPE.ITEM:
						MenuSub = E_MENU_SUB.EQUIP_ITEM;
						break;
					case E_MENU_BUTTON_TYPE.STATUS:
						MenuSub = E_MENU_SUB.EQUIP_STATUS;
						break;
					}
					break;
				case E_MENU_MAIN.SHOP:
					{
						// The shop NPC greets only when the tap actually changes the shop
						// sub-screen, not when the current one is tapped again.
						E_MENU_SUB MenuSubOld = MenuSub;
						switch (index)
						{
						case E_MENU_BUTTON_TYPE.SHOP_WEAPON:
							MenuSub = E_MENU_SUB.SHOP_WEAPON;
							break;
						case E_MENU_BUTTON_TYPE.SHOP_PROTECTOR:
							MenuSub = E_MENU_SUB.SHOP_PROTECTOR;
							break;
						case E_MENU_BUTTON_TYPE.SHOP_ITEM:
							MenuSub = E_MENU_SUB.SHOP_ITEM;
							break;
						case E_MENU_BUTTON_TYPE.SHOP_OFUSE:
							MenuSub = E_MENU_SUB.SHOP_CHARGE;
							break;
						}

						if(MenuSubOld != MenuSub)
						{
							NPCTalkManage.PlayMotion(E_NPC_TYPE.SHOPPER, E_ANIM_NO.HELLOW);
						}
					}
					break;
				case E_MENU_MAIN.HOME:
					switch(index)
					{
					case E_MENU_BUTTON_TYPE.LV_UP_BONUS:
						MenuSub = E_MENU_SUB.HOME_FOSTER;
						break;
					case E_MENU_BUTTON_TYPE.LOGIN_BONUS:
						MenuSub = E_MENU_SUB.HOME_LOGIN_BONUS;
						break;
					case E_MENU_BUTTON_TYPE.OPTION:
						MenuSub = E_MENU_SUB.HOME_OPTION;
						break;
					}
					break;
				}

				button.Clear();
			}
		}

		if(mArrowUD != null)
		{
			mArrowUD.Update();
		}
		if(mScrollBar != null)
		{
			// Hidden every frame. The dungeon list re-enables it through its own Update call when
			// it draws.
			mScrollBar.SetDisp(false);
		}

		if(mDungeonUI != null)
		{
			// The dungeon sub-UI is active only while the dungeon tab is selected.
			mDungeonUI.SetActive(MenuMain == E_MENU_MAIN.DUNGEON);
		}

		switch(mSeq)
		{
		case 0:
			{
				//サブ画面のリセット
				mDungeonUI.Type = E_MENU_DUNGEON_TYPE.NONE;
				// All types are reset each frame and at most one is set below, so only the
				// sub-screen matching MenuSub runs with a non-NONE type.
				mEquipUI.Type = E_MENU_EQUIP_TYPE.NONE;
				mShopUI.Type = E_MENU_SHOP_TYPE.NONE;
				mPetUI.Type = E_MENU_PET_TYPE.NONE;
				mHomeUI.Type = E_MENU_HOME_TYPE.NONE;

				// DUNGEON_STAGE shows the stage screen. Other sub values set a background message
				// and one sub-UI type. NONE builds the top-level screen of MenuMain.
				if(MenuSub == E_MENU_SUB.DUNGEON_STAGE)
				{
					mDungeonUI.Type = E_MENU_DUNGEON_TYPE.DUNGEON_SELECT;
				}
				else if(MenuSub != E_MENU_SUB.NONE)
				{
					switch(MenuSub)
					{
					//--------------------------------------------
					//ニュアン
					//--------------------------------------------
					case E_MENU_SUB.EQUIP_ITEM://アイテム一覧
						{
							// Each sub-screen case sets the background message first, then the
							// type of its sub-UI.
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.ITEM_EQUIP);
						}
						mEquipUI.Type = E_MENU_EQUIP_TYPE.ITEM;
						break;
					case E_MENU_SUB.EQUIP_WEAPON://武器一覧
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.WEAPON_EQUIP);
						}
						mEquipUI.Type = E_MENU_EQUIP_TYPE.WEAPON;
						break;
					case E_MENU_SUB.EQUIP_PROTECTOR://防具一覧
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.PROTECTOR_EQUIP);
						}
						mEquipUI.Type = E_MENU_EQUIP_TYPE.PROTECTOR;
						break;
					case E_MENU_SUB.EQUIP_STATUS://ステータス一覧
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.STATUS_EQUIP);
						}
						mEquipUI.Type = E_MENU_EQUIP_TYPE.STATUS;
						break;

					//--------------------------------------------
					//ヴレット
					//--------------------------------------------
					case E_MENU_SUB.SHOP_ITEM://アイテム購入一覧
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.ITEM_SHOP);
						}
						mShopUI.Type = E_MENU_SHOP_TYPE.ITEM;
						break;
					case E_MENU_SUB.SHOP_WEAPON://武器購入一覧
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.WEAPON_SHOP);
						}
						mShopUI.Type = E_MENU_SHOP_TYPE.WEAPON;
						break;
					case E_MENU_SUB.SHOP_PROTECTOR://防具購入一覧
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.PROTECTOR_SHOP);
						}
						mShopUI.Type = E_MENU_SHOP_TYPE.PROTECTOR;
						break;
					case E_MENU_SUB.SHOP_CHARGE://オフ力
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.OFUSE);
						}
						mShopUI.Type = E_MENU_SHOP_TYPE.CHARGE;
						break;
					//--------------------------------------------
					//モコ
					//--------------------------------------------
					case E_MENU_SUB.PET_GALLERY://モコギャラリー
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.GALLERY);
						}
						mPetUI.Type = E_MENU_PET_TYPE.PET;
						break;

					//--------------------------------------------
					//ウチート
					//--------------------------------------------
					case E_MENU_SUB.HOME_FOSTER://育成ボーナス
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.FOSTER);
						}
						mHomeUI.Type = E_MENU_HOME_TYPE.FOSTER;
						break;
					case E_MENU_SUB.HOME_LOGIN_BONUS://ログインボーナス
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.LOGIN_BONUS);
						}
						mHomeUI.Type = E_MENU_HOME_TYPE.LOGIN_BONUS;
						break;
					case E_MENU_SUB.HOME_OPTION:
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.OPTION);
						}
						mHomeUI.Type = E_MENU_HOME_TYPE.OPTION;
						break;
					}
				}
				else
				{
					switch(MenuMain)
					{
					//--------------------------------------------
					//戦い
					//--------------------------------------------
					case E_MENU_MAIN.DUNGEON:
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.DUNGEON_SELECT);
						}

						{
							MenuUIButtonSelect sel = MenuUIButtonSelect.Instance;
							MenuUIIcon ic = MenuUIIcon.Instance;
							if(sel != null && ic != null)
							{
								// Six visible rows, laid out in pairs across two columns.
								int DISPLAY_LINE = 6;

								// SwipeY receives the total and visible row counts and updates
								// mDispIndexOffset through ref.
								int stageNum = MenuDungeonUI.CountOpenStage(); //スクロール用総出力行数
								MenuInput.SwipeY
									(	stageNum, DISPLAY_LINE, ref mDispIndexOffset, 2);

								// Arrows appear only when there are more than six open stages.
								if(stageNum > DISPLAY_LINE)
								{
									//スクロール用の矢印表示
									mArrowUD.SetPos
										(	new Vector2(0.0f, -175.0f),
											new Vector2(0.0f, -425.0f));
									mArrowUD.SetDisp(mDispIndexOffset, DISPLAY_LINE, stageNum);
								}
								// The smaller of stageNum and six. For example, 4 stages gives 4
								// rows and 9 stages gives 6 rows.
								int realNum = DISPLAY_LINE >= stageNum ? stageNum : DISPLAY_LINE; //判定用の現在出力行数
								if(mScrollBar != null)
								{
									mScrollBar.Update
										(	new Vector2(300.0f, -300.0f),
											stageNum, realNum,
											mDispIndexOffset);
								}

								// Even rows go at x -140 and odd rows are mirrored to x 140, and
								// each pair moves 80 down. Row 0 is at (-140, -220), row 1 at
								// (140, -220), row 2 at (-140, -300) and row 5 at (140, -380).
								Vector2 pos1 = new Vector2(-140.0f, -220.0f);
								for(int i=0; i<realNum; ++i)
								{
									Vector2 pos1Work = pos1;
									if((i%2) != 0)
									{
										pos1Work.x = -pos1.x;
									}
									pos1Work.y += (i/2) * -80.0f;

									int index = i + mDispIndexOffset;
									sel.Entry
										(	pos1Work,
											sMsgIDTableDungeon[index], E_MENU_SEL_TYPE.B,
											E_MENU_STATE.USE);
									// Only the last open stage gets the "new" icon, 124 left of
									// and 24 above its entry.
									if(index == stageNum-1 && IsNewDungeon())
									{
										ic.Entry
											(	new Vector2(pos1Work.x - 124, pos1Work.y + 24), CharaLayerDef.BASE_UI_LAYER - 1);
									}
								}
							}
						}
						break;

					//--------------------------------------------
					//ニュアン
					//--------------------------------------------
					case E_MENU_MAIN.EQUIP:
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.EQUIP);
						}

						{
							MenuUIButton button = MenuUIButton.Instance;
							MenuUIIcon ic = MenuUIIcon.Instance;
							if(button != null && ic != null)
							{
								// The four buttons stand 125 apart at y 364, 239, 114 and -11.
								// Each is marked UNUSE by its own lock flag, and any "new" icon
								// sits at x -250, 32 above its button.
								button.Entry
									(	E_MENU_BUTTON_TYPE.WEAPON, new Vector2(0, 364),
										NgFlag.IsSet(GameFlag.LOCK_UI_EQUIP_WEAPON) ? E_MENU_STATE.UNUSE : E_MENU_STATE.USE);
								if(MenuEquipUI.IsNewEquip(E_MENU_EQUIP_TYPE.WEAPON))
								{
									ic.Entry
										(	new Vector2(-250, 396), CharaLayerDef.BASE_UI_LAYER - 1);
								}
								button.Entry
									(	E_MENU_BUTTON_TYPE.PROTECTOR, new Vector2(0, 239),
										NgFlag.IsSet(GameFlag.LOCK_UI_EQUIP_PROTECTOR) ? E_MENU_STATE.UNUSE : E_MENU_STATE.USE);
								if(MenuEquipUI.IsNewEquip(E_MENU_EQUIP_TYPE.PROTECTOR))
								{
									ic.Entry
										(	new Vector2(-250, 271), CharaLayerDef.BASE_UI_LAYER - 1);
								}
								button.Entry
									(	E_MENU_BUTTON_TYPE.ITEM, new Vector2(0, 114),
										NgFlag.IsSet(GameFlag.LOCK_UI_EQUIP_ITEM) ? E_MENU_STATE.UNUSE : E_MENU_STATE.USE);
								if(MenuEquipUI.IsNewEquip(E_MENU_EQUIP_TYPE.ITEM))
								{
									ic.Entry
										(	new Vector2(-250, 146), CharaLayerDef.BASE_UI_LAYER - 1);
								}
								// The status button has no "new" icon.
								button.Entry
									(	E_MENU_BUTTON_TYPE.STATUS, new Vector2(0, -11),
										NgFlag.IsSet(GameFlag.LOCK_UI_EQUIP_STATUS) ? E_MENU_STATE.UNUSE : E_MENU_STATE.USE);
							}
						}
						break;

					//--------------------------------------------
					//モコ
					//--------------------------------------------
					case E_MENU_MAIN.PET:
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.PET);
						}
						break;

					//--------------------------------------------
					//ヴレット
					//--------------------------------------------
					case E_MENU_MAIN.SHOP:
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.SHOP);
						}

						{
							MenuUIButton button = MenuUIButton.Instance;
							MenuUIIcon ic = MenuUIIcon.Instance;
							if(button != null && ic != null)
							{
								// Same four-row layout as the equip screen. Each shop category is
								// locked by its own flag, and the charge button has no icon.
								button.Entry
									(	E_MENU_BUTTON_TYPE.SHOP_WEAPON, new Vector2(0, 364),
										NgFlag.IsSet(GameFlag.LOCK_UI_SHOP_WEAPON) ? E_MENU_STATE.UNUSE : E_MENU_STATE.USE);
								if(MenuShopUI.IsNewGoods(E_MENU_SHOP_TYPE.WEAPON))
								{
									ic.Entry
										(	new Vector2(-250, 396), CharaLayerDef.BASE_UI_LAYER - 1);
								}
								button.Entry
									(	E_MENU_BUTTON_TYPE.SHOP_PROTECTOR, new Vector2(0, 239),
										NgFlag.IsSet(GameFlag.LOCK_UI_SHOP_PROTECTOR) ? E_MENU_STATE.UNUSE : E_MENU_STATE.USE);
								if(MenuShopUI.IsNewGoods(E_MENU_SHOP_TYPE.PROTECTOR))
								{
									ic.Entry
										(	new Vector2(-250, 271), CharaLayerDef.BASE_UI_LAYER - 1);
								}
								button.Entry
									(	E_MENU_BUTTON_TYPE.SHOP_ITEM, new Vector2(0, 114),
										NgFlag.IsSet(GameFlag.LOCK_UI_SHOP_ITEM) ? E_MENU_STATE.UNUSE : E_MENU_STATE.USE);
								if(MenuShopUI.IsNewGoods(E_MENU_SHOP_TYPE.ITEM))
								{
									ic.Entry
										(	new Vector2(-250, 146), CharaLayerDef.BASE_UI_LAYER - 1);
								}
								button.Entry
									(	E_MENU_BUTTON_TYPE.SHOP_OFUSE, new Vector2(0, -11),
										NgFlag.IsSet(GameFlag.LOCK_UI_SHOP_CHARGE) ? E_MENU_STATE.UNUSE : E_MENU_STATE.USE);
							}
						}
						break;

					//--------------------------------------------
					//ウチート
					//--------------------------------------------
					case E_MENU_MAIN.HOME:
						{
							MenuBGUI mbUI = MenuBGUI.Instance;
							if(mbUI != null) mbUI.SetMsg(E_MENU_BG_MSG.HOME);
						}

						{
							MenuUIButton button = MenuUIButton.Instance;
							MenuUIIcon ic = MenuUIIcon.Instance;
							if(button != null && ic != null)
							{
								// Only the level-up bonus button can get a "new" icon on the home
								// screen.
								button.Entry
									(	E_MENU_BUTTON_TYPE.LV_UP_BONUS, new Vector2(0, 364),
										NgFlag.IsSet(GameFlag.LOCK_UI_HOME_LVUP_BONUS) ? E_MENU_STATE.UNUSE : E_MENU_STATE.USE);
								if(MenuHomeUI.IsUsableFosterParam())
								{
									ic.Entry
										(	new Vector2(-250, 396), CharaLayerDef.BASE_UI_LAYER - 1);
								}
								button.Entry
									(	E_MENU_BUTTON_TYPE.LOGIN_BONUS, new Vector2(0, 239),
										NgFlag.IsSet(GameFlag.LOCK_UI_HOME_LOGIN_BONUS) ? E_MENU_STATE.UNUSE : E_MENU_STATE.USE);
								button.Entry
									(	E_MENU_BUTTON_TYPE.OPTION, new Vector2(0, 114),
										NgFlag.IsSet(GameFlag.LOCK_UI_HOME_OPTION) ? E_MENU_STATE.UNUSE : E_MENU_STATE.USE);
							}
						}
						break;
					}
				}

				// Runs after this frame's entries are registered, so the sub-UIs and icons see the
				// final state for the frame.
				UpdateCommon();

				// Once the dungeon UI ends, IsEnd turns true and mSeq moves to 1. Later frames
				// skip the rebuild above and only run UpdateCommon.
				if(mDungeonUI.IsEnd)
				{
					mIsEnd = true;
					mSeq++;
				}
			}
			break;
		case 1:
			UpdateCommon();
			break;
		}
	}

	/// <summary>
	/// Shared per-frame work for both steps. It updates the NPC talk and every sub-UI, places "new"
	/// icons over the tabs, and draws the stamina, recovery timer and money numbers in the header.
	/// </summary>
	private void UpdateCommon()
	{
		NPCTalkManage.Update(mShopUI, mEquipUI, MenuMain, MenuSub);

		// The dungeon sub-UI is the only one that receives this MenuUI.
		mDungeonUI.Update(this);

		mEquipUI.Update();
		mShopUI.Update();
		mPetUI.Update();
		mHomeUI.Update();
		if(mHomeUI != null)
		{
			// Tabs hide while the home help view is shown and reappear when it closes.
			DispDownSide(!mHomeUI.IsHelpDisp);
		}

		//ニュー戦い
		{
			MenuUIIcon ic = MenuUIIcon.Instance;
			if(ic != null)
			{
				// Tab icons stand 127 apart at x -287, -160, -33, 94 and 221, in tab order, 112
				// above the bottom edge of the display.
				bool isOpenNewDungeon = IsNewDungeon();
				bool isOpenNewEquip = IsNewEquip();
				bool isOpenNewShop = IsNewShop();
				bool isOpenNewPet = IsNewPet();
				bool isOpenNewHome = IsNewHome();

				if(isOpenNewDungeon && IsDungeonOpen())
				{
					ic.Entry
						(	new Vector2(-287.0f, -GameManage.HALF_DISPLAY_SIZE.y + 112), CharaLayerDef.BASE_UI_LAYER - 6);
				}
				if(isOpenNewEquip && IsEquipOpen())
				{
					ic.Entry
						(	new Vector2(-160.0f, -GameManage.HALF_DISPLAY_SIZE.y + 112), CharaLayerDef.BASE_UI_LAYER - 6);
				}
				if(isOpenNewPet && IsPetOpen())
				{
					ic.Entry
						(	new Vector2(-33.0f, -GameManage.HALF_DISPLAY_SIZE.y + 112), CharaLayerDef.BASE_UI_LAYER - 6);
				}
				if(isOpenNewShop && IsShopOpen())
				{
					ic.Entry
						(	new Vector2(94.0f, -GameManage.HALF_DISPLAY_SIZE.y + 112), CharaLayerDef.BASE_UI_LAYER - 6);
				}
				if(isOpenNewHome && IsNewHome())
				{
					ic.Entry
						(	new Vector2(221.0f, -GameManage.HALF_DISPLAY_SIZE.y + 112), CharaLayerDef.BASE_UI_LAYER - 6);
				}
			}
		}

		if(true)
		{
			GameData gdata = GameData.Instance;
			if(gdata != null)
			{
				BattleParam param = gdata.PlayerBattleParam;
				if(mSpDispStaminaRec != null)
				{
					// The recovery timer appears only while stamina is below full.
					if(!gdata.IsFullStamina())
					{
						mSpDispStaminaRec.SetActive(true);

						int sec = 0;
						NgTime clock = NgTime.Instance;
						if(clock != null)
						{
							// Computes 60 minus the clock's second, so Second 0 gives 60 and
							// Second 45 gives 15. If there is no clock, 0 is drawn.
							sec = 59 - clock.Second + 1;
						}

						{
							Vector2 pos = (Vector2)mSpDispStaminaRec.GetPos();
							Vector2 size = mSpDispStaminaRec.GetSize();
							// Drawn 16 to the right of the recovery sprite's right edge, taken as
							// its position plus half its width.
							NumberDrawer.Draw
								(	E_NUMBER_TYPE.S,
									sec, new Vector2(pos.x + size.x * 0.5f + 16, pos.y),
									new Color32(0xFF, 0xFF, 0xFF, 0xFF), Vector2.zero, mSpDispStaminaRec.GetLayer(),
									E_NUMBER_POS.LEFT, 2);
						}
					}
					else 
					{
						mSpDispStaminaRec.SetActive(false);
					}
				}

				if(mSpDispStamina != null)
				{
					mSpDispStamina.SetActive(true);

					int layer = mSpDispStamina.GetLayer();

					// Drawn as "current/max". The current value starts 60 right of the label, the
					// slash follows its measured width, and max follows 16 further on, so a
					// three-digit current value pushes the slash and max right.
					int stamina = param.mVital.mStamina;

					Vector2 dispPos = (Vector2)mSpDispStamina.GetPos();
					dispPos.x += 60.0f;
					NumberDrawer.Draw
						(	E_NUMBER_TYPE.S,
							stamina, dispPos, MenuCommon.FONT_COLOR, Vector2.zero, layer,
							E_NUMBER_POS.LEFT, -1);
					//スタミナは3桁になるのでスラッシュの位置をチェック
					dispPos.x += NumberDrawer.CalcDrawWidth(stamina, E_NUMBER_TYPE.S, 0.0f);
					NumberDrawer.DrawSlash
						(	E_NUMBER_TYPE.S,
							dispPos, MenuCommon.FONT_COLOR, Vector2.zero, layer);

					int maxStamina = param.mVital.mMaxStamina;
					dispPos.x += 16.0f;
					NumberDrawer.Draw
						(	E_NUMBER_TYPE.S,
							maxStamina, dispPos, MenuCommon.FONT_COLOR, Vector2.zero, layer,
							E_NUMBER_POS.LEFT, -1);
				}
				if(mSpDispMoney != null)
				{
					mSpDispMoney.SetActive(true);

					// Money is drawn 64 to the right of its label.
					int money = param.mLV.mMoney;

					Vector2 dispPos = (Vector2)mSpDispMoney.GetPos();
					NumberDrawer.Draw
						(	E_NUMBER_TYPE.S,
							money, new Vector2(dispPos.x + 64.0f, dispPos.y), new Color32(0xFF, 0xFF, 0xFF, 0xFF),
							Vector2.zero, mSpDispMoney.GetLayer(), E_NUMBER_POS.LEFT, 7);
				}
			}
		}
		else
		{
			if(mSpDispStamina != null)
			{
				mSpDispStamina.SetActive(false);
			}
			if(mSpDispStaminaRec != null)
			{
				mSpDispStaminaRec.SetActive(false);
			}
			if(mSpDispMoney != null)
			{
				mSpDispMoney.SetActive(false);
			}
		}
	}

	//SUBメニュー移動時に実行（直前値を渡す）
	public static void UpdateMenuFlag(E_MENU_MAIN menuMainOld, E_MENU_SUB menuSubOld)
	{
		// Runs whenever the previous main menu was HOME, including when the tap stays on home. It
		// drops the four login-bonus reservations.
		if(menuMainOld == E_MENU_MAIN.HOME)
		{
			//予約のリセット
			NgFlag.ClearFlag(GameFlag.LOGIN_BONUS_DEATH_MARCH);
			NgFlag.ClearFlag(GameFlag.LOGIN_BONUS_EXP25);
			NgFlag.ClearFlag(GameFlag.LOGIN_BONUS_GOLD25);
			NgFlag.ClearFlag(GameFlag.LOGIN_BONUS_ITEM25);
		}

		//New 既読管理
		if(menuSubOld == E_MENU_SUB.EQUIP_WEAPON)
		{
			// Marks every acquired entry among the first 100 as read. For example, if
			// NEW_WEAPON_GET_00 + 7 is set, NEW_WEAPON_READ_00 + 7 is set too. Read flags are only
			// set here, never cleared.
			int new_get_00 = GameFlag.NEW_WEAPON_GET_00;
			int new_read_00 = GameFlag.NEW_WEAPON_READ_00;
			for (int i = 0; i < 100; ++i)
			{
				if(NgFlag.IsSet(new_get_00 + i))
				{
					NgFlag.SetFlag(new_read_00 + i);
				}
			}
		}
		if(menuSubOld == E_MENU_SUB.EQUIP_PROTECTOR)
		{
			int new_get_00 = GameFlag.NEW_PROTECTOR_GET_00;
			int new_read_00 = GameFlag.NEW_PROTECTOR_READ_00;
			for (int i = 0; i < 100; ++i)
			{
				if(NgFlag.IsSet(new_get_00 + i))
				{
					NgFlag.SetFlag(new_read_00 + i);
				}
			}
		}
		if(menuSubOld == E_MENU_SUB.EQUIP_ITEM)
		{
			int new_get_00 = GameFlag.NEW_ITEM_GET_00;
			int new_read_00 = GameFlag.NEW_ITEM_READ_00;
			for (int i = 0; i < 100; ++i)
			{
				if(NgFlag.IsSet(new_get_00 + i))
				{
					NgFlag.SetFlag(new_read_00 + i);
				}
			}
		}

		//フレームレート対策：育成ボーナスへ
		//のアップデートに必要なフラグは予約機能なのでご状態なら直ぐに処理で消す
		if(menuSubOld == E_MENU_SUB.HOME_FOSTER)
		{
			// When leaving the foster screen with no bonus points left (mBonus zero or less), the
			// BONUS_UPDATE flag is cleared at once.
			GameData gdata = GameData.Instance;
			if(gdata != null)
			{
				BattleParam param = gdata.PlayerBattleParam;
				if(param.mLV.mBonus <= 0)
				{
					NgFlag.ClearFlag(GameFlag.BONUS_UPDATE);
				}
			}
		}

		//New 既読管理
		if(menuSubOld == E_MENU_SUB.SHOP_ITEM)
		{
			// Walks the shop list rather than a fixed 100-entry range and offsets the flags by the
			// item's ID, not by the loop index. Entries the getter rejects are skipped.
			ItemParam item = new ItemParam();
			int itemNum = ItemParamTable.GetShopItemParamNumWithoutFlag();
			for (int i = 0; i < itemNum; ++i)
			{
				if(ItemParamTable.GetShopItemParamWithoutFlag(i, ref item))
				{
					int flag = GameFlag.NEW_SHOP_ITEM_GET_00 + item.mID;
					if(NgFlag.IsSet(flag))
					{
						flag = GameFlag.NEW_SHOP_ITEM_READ_00 + item.mID;
						NgFlag.SetFlag(flag);
					}
				}
			}
		}

		//New 既読管理
		if(menuSubOld == E_MENU_SUB.SHOP_WEAPON)
		{
			// Same read marking as shop items, over the weapon shop list.
			EquipParam item = new EquipParam();
			int itemNum = WeaponParamTable.GetShopItemParamNumWithoutFlag();
			for (int i = 0; i < itemNum; ++i)
			{
				if(WeaponParamTable.GetShopItemParamWithoutFlag(i, ref item))
				{
					int flag = GameFlag.NEW_SHOP_WEAPON_GET_00 + item.mID;
					if(NgFlag.IsSet(flag))
					{
						flag = GameFlag.NEW_SHOP_WEAPON_READ_00 + item.mID;
						NgFlag.SetFlag(flag);
					}
				}
			}
		}

		//New 既読管理
		if(menuSubOld == E_MENU_SUB.SHOP_PROTECTOR)
		{
			// Same read marking as shop items, over the protector shop list.
			EquipParam item = new EquipParam();
			int itemNum = ProtectorParamTable.GetShopItemParamNumWithoutFlag();
			for (int i = 0; i < itemNum; ++i)
			{
				if(ProtectorParamTable.GetShopItemParamWithoutFlag(i, ref item))
				{
					int flag = GameFlag.NEW_SHOP_PROTECTOR_GET_00 + item.mID;
					if(NgFlag.IsSet(flag))
					{
						flag = GameFlag.NEW_SHOP_PROTECTOR_READ_00 + item.mID;
						NgFlag.SetFlag(flag);
					}
				}
			}
		}

		//New 既読管理
		if(menuSubOld == E_MENU_SUB.PET_GALLERY)
		{
			// Same 100-entry get-to-read marking as the equip lists, for pets.
			int new_get_00 = GameFlag.NEW_PET_GET_00;
			int new_read_00 = GameFlag.NEW_PET_READ_00;
			for (int i = 0; i < 100; ++i)
			{
				if(NgFlag.IsSet(new_get_00 + i))
				{
					NgFlag.SetFlag(new_read_00 + i);
				}
			}
		}
	}

	/*************
	 *	Callback
	 *************/
	private void DetectTouch(NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
	{
		// Starting a touch plays the button animation on whichever tab was pressed.
		if(touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START)
		{
			sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
		}
		if(touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP)
		{
			// The previous state is captured before any change so UpdateMenuFlag can act on the
			// screen being left.
			E_MENU_MAIN MenuMainOld = MenuMain;
			E_MENU_SUB MenuSubOld = MenuSub;

			int sel = -1;

			// The tab is identified by reference comparison; a sprite not in mSelect leaves sel at
			// -1 and changes nothing.
			if(sprite == mSelect[0])
			{
				sel = 0;
			}
			else if(sprite == mSelect[1])
			{
				sel = 1;
			}
			else if(sprite == mSelect[2])
			{
				sel = 2;
			}
			else if(sprite == mSelect[3])
			{
				sel = 3;
			}
			else if(sprite == mSelect[4])
			{
				sel = 4;
			}

			// A locked tab leaves the state untouched. The pet tab opens straight into its gallery
			// sub-screen, while the other tabs open at their top level with MenuSub NONE.
			switch(sel)
			{
			case 0:
				if(IsDungeonOpen())	//戦い
				{
					MenuMain = E_MENU_MAIN.DUNGEON;
					MenuSub = E_MENU_SUB.NONE;
				}
				break;
			case 1:
				if(IsEquipOpen())	//ニュアン
				{
					MenuMain = E_MENU_MAIN.EQUIP;
					MenuSub = E_MENU_SUB.NONE;
				}
				break;
			case 2:
				if(IsPetOpen())	//モコ
				{
					MenuMain = E_MENU_MAIN.PET;
					MenuSub = E_MENU_SUB.PET_GALLERY;
				}
				break;
			case 3:
				if(IsShopOpen())	//ヴレット
				{
					MenuMain = E_MENU_MAIN.SHOP;
					MenuSub = E_MENU_SUB.NONE;
				}
				break;
			case 4:
				if(IsHomeOpen())	//ウチート
				{
					MenuMain = E_MENU_MAIN.HOME;
					MenuSub = E_MENU_SUB.NONE;
				}
				break;
			}
			// Runs even when nothing changed, so reservations and read flags for the current
			// screen are still handled.
			UpdateMenuFlag(MenuMainOld, MenuSubOld);	//メニュー移動時の予約などフラグ更新

			// Tapping the current tab resets MenuSub to NONE (except for pet) but keeps MenuMain,
			// so it plays the cancel sound. Locked tabs also play the cancel sound.
			if(MenuMainOld != MenuMain)
			{
				if(mSelectDecide != null)
				{
					int width = 127;
					// Places the highlight 127 * (sel - 2) from centre. For example, tab 0 gives
					// -254, tab 2 gives 0 and tab 4 gives 254.
					float offsetX = width * (sel - 2);

					mSelectDecide.SetPos(new Vector3((float)offsetX, 0, 0));
					mSelectDecide.SetActive(true);

					SEPlayer.Play(E_SE_NO.CHANGE, false);
				}
			}
			else
			{
				SEPlayer.Play(E_SE_NO.CANCEL, false);
			}
			return;
		}
	}
}
