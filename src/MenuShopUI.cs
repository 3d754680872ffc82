/*
 * Shows a four-tab shop menu (items, weapons, protectors and charge goods) and turns taps on its
 * buy and restore buttons into purchases. On each Update call, ClearFontBounds first hides every
 * sprite and resets the button colours. The update for the current Type then lays out up to
 * DISP_LINE_NUM rows, registers their names with the shared MenuUIButtonSelect, and greys the buy
 * button when the selection cannot be bought. UpdateCommon runs last. The buy button's colour is
 * the shared state: DetectTouch reads it back on tap and refuses the tap while it equals
 * UNUSE_COLOR. Otherwise in-game goods cost money and are stored, equipped or applied at once,
 * while charge goods go through PurchaseManage.
 */
using UnityEngine;
using TalvoVel;

/// <summary>
/// Keeps a separate scroll offset and selection for each list, so changing Type keeps each list's
/// place. Sprites are built in the constructor, repositioned on every Update, and released by
/// Destroy.
/// </summary>
public class MenuShopUI
{
    /// <summary>
    /// Number of rows visible at once. It caps dispNum in each list update, and it also bounds the
    /// row index used on the mShopWP sprite arrays.
    /// </summary>
    private static readonly int DISP_LINE_NUM = 4;
    /// <summary>
    /// Layer passed to NumberDrawer for row figures. It is this class's own constant, separate from
    /// CharaLayerDef.BASE_UI_LAYER, which the sprites use.
    /// </summary>
    private static readonly int BASE_UI_LAYER = 2;

    /// <summary>
    /// Owns the per-row band sprite arrays (price, owned count, attack, defence, weight) that the
    /// constructor fills and each list update positions. These arrays are indexed by visible row,
    /// not by list entry.
    /// </summary>
    private MenuShopWP mShopWP;

    /// <summary>
    /// Up/down arrows shared by every list; each list update re-points them at its own offset and
    /// entry count.
    /// </summary>
    private MenuUIArrowUD mArrowUD;
    /// <summary>
    /// One scroll bar per scrolling list, all three built with the same geometry; ClearFontBounds
    /// hides all of them before the active list updates its own.
    /// </summary>
    private MenuUIScrollBar mScrollBarItem;
    private MenuUIScrollBar mScrollBarWeapon;
    private MenuUIScrollBar mScrollBarProtector;

    /// <summary>
    /// Money icon; UpdateCommon draws the player's money next to it in the item, weapon and
    /// protector shops.
    /// </summary>
    private NgSprite mSpDispMoney;

    /// <summary>
    /// White header strips, one per list, created hidden. Only the matching update shows a strip,
    /// and the charge list reuses the item strip.
    /// </summary>
    private NgSprite mSPWeaponList;
    private NgSprite mSPProtectorList;
    private NgSprite mSPItemList;

    private E_MENU_SHOP_TYPE mType;

    /// <summary>
    /// Index of the first visible entry in each list. SwipeY changes it, and adding it to a visible
    /// row number gives the list index.
    /// </summary>
    private int mItemDispIndexOffset = 0; //!< 表示インデックスオフセット
    private int mWeaponDispIndexOffset = 0;
    private int mProtectorDispIndexOffset = 0;

    /// <summary>
    /// Absolute list index of the chosen entry, or -1 for none. A new selection clears
    /// GameFlag.SHOP_BUY, and a tap that finds the entry unaffordable sets the index back to -1.
    /// </summary>
    private int mItemSelectIndex = -1; //!< 選択リストインデックス
    private int mWeaponSelectIndex = -1;
    private int mProtectorSelectIndex = -1;
    private int mChargeSelectIndex = -1;

    /// <summary>
    /// Buy button. Its vertex colour doubles as its enabled state: ClearFontBounds sets USE_COLOR,
    /// any failed check sets UNUSE_COLOR, and DetectTouch refuses taps while it is grey.
    /// </summary>
    private NgSprite mSPDecide;
    /// <summary>
    /// Restore button for charge goods, handled by DetectTouch2; every step that touches it is
    /// skipped while it is null.
    /// </summary>
    private NgSprite mSPRestore;

    /// <summary>
    /// Picks which list Update drives; setting it leaves offsets and selections as they were.
    /// </summary>
    public E_MENU_SHOP_TYPE Type
    {
        get { return mType; }
        set { mType = value; }
    }

    /// <summary>
    /// Builds the sprites up front and leaves the lists hidden; Update decides what to show. Each
    /// sprite's size equals its texture rectangle: the list strips take 879..1021 by 352..395 in
    /// tex_menu, which is 142 by 43 pixels.
    /// </summary>
    public MenuShopUI()
    {
        // List updates index mShopWP's row arrays from 0 up to dispNum - 1, which is at most
        // DISP_LINE_NUM - 1, so those arrays need DISP_LINE_NUM entries.
        mShopWP = new MenuShopWP(DISP_LINE_NUM);

        mArrowUD = new MenuUIArrowUD();
        // All three bars share the same rectangle, layer (five below the base UI layer) and last
        // argument; only the list each one follows differs.
        mScrollBarItem = new MenuUIScrollBar(new Vector2(24.0f, 330.0f), new Vector2(20.0f, 322.0f), CharaLayerDef.BASE_UI_LAYER - 5, 179);
        mScrollBarWeapon = new MenuUIScrollBar(new Vector2(24.0f, 330.0f), new Vector2(20.0f, 322.0f), CharaLayerDef.BASE_UI_LAYER - 5, 179);
        mScrollBarProtector = new MenuUIScrollBar(new Vector2(24.0f, 330.0f), new Vector2(20.0f, 322.0f), CharaLayerDef.BASE_UI_LAYER - 5, 179);

        // Taps on the buy button go to DetectTouch, which buys the selection for the current Type.
        mSPDecide = MenuUIUtility.CreateDecideButton(E_MENU_DECIDE_BTN.BUY, DetectTouch, new Vector2(0.0f, -95.0f), CharaLayerDef.BASE_UI_LAYER);

        // Without the tex_menu material, no strip, money icon or band sprite is created, and later
        // code skips them through its null checks.
        NgSpriteMaterial material = NgSpriteMaterialDB.Instance.Search("tex_menu");
        if (material != null)
        {
            Color32 color32_white = new Color32(255, 255, 255, 255);

            // ウエポンリスト白
            Vector2[] pos = material.CalcUVPosition(879, 352, 1021, 395);
            NgSpriteData[] sd1 =
            {
                new NgSpriteData("body", 142.0f, 43.0f, Vector2.zero, pos[0], pos[1], pos[2], pos[3], color32_white, color32_white, color32_white, color32_white, 0.0f, 0.0f),
            };
            mSPWeaponList = new NgSprite(sd1, material);
            // Created hidden; UpdateWeapon shows it, and ClearFontBounds hides it again at the
            // start of the next Update.
            if (mSPWeaponList != null)
            {
                mSPWeaponList.SetLayer(CharaLayerDef.BASE_UI_LAYER);
                mSPWeaponList.SetActive(false);
            }

            // プロテクターリスト白
            pos = material.CalcUVPosition(879, 398, 1021, 441);
            NgSpriteData[] sd1_ =
            {
                new NgSpriteData("body", 142.0f, 43.0f, Vector2.zero, pos[0], pos[1], pos[2], pos[3], color32_white, color32_white, color32_white, color32_white, 0.0f, 0.0f),
            };
            mSPProtectorList = new NgSprite(sd1_, material);
            if (mSPProtectorList != null)
            {
                mSPProtectorList.SetLayer(CharaLayerDef.BASE_UI_LAYER);
                mSPProtectorList.SetActive(false);
            }

            // アイテムリスト白
            pos = material.CalcUVPosition(879, 444, 1021, 487);
            NgSpriteData[] sd1__ =
            {
                new NgSpriteData("body", 142.0f, 43.0f, Vector2.zero, pos[0], pos[1], pos[2], pos[3], color32_white, color32_white, color32_white, color32_white, 0.0f, 0.0f),
            };
            mSPItemList = new NgSprite(sd1__, material);
            if (mSPItemList != null)
            {
                mSPItemList.SetLayer(CharaLayerDef.BASE_UI_LAYER);
                mSPItemList.SetActive(false);
            }
            
            // 残金アイコン
            pos = material.CalcUVPosition(426, 330, 501, 356);
            float sx = 75.0f;
            float sy = 26.0f;
            NgSpriteData[] sd3 =
            {
                new NgSpriteData("sel1", sx, sy, new Vector2(0.0f, -15.0f), pos[0], pos[1], pos[2], pos[3], color32_white, color32_white, color32_white, color32_white, 0, 0),
            };
            mSpDispMoney = new NgSprite(sd3, material, null, "dispMoneySP");
            if (mSpDispMoney != null)
            {
                // Fixed position. UpdateCommon reads it back with GetPos, so the money figure
                // lands at (164, -115).
                mSpDispMoney.SetPos(new Vector2(100.0f, -100.0f));
                // UpdateCommon draws the money figure on this same layer, fetched through
                // GetLayer.
                mSpDispMoney.SetLayer(CharaLayerDef.BASE_UI_LAYER - 1);
            }


            // ウエポンアタック黒帯
            pos = material.CalcUVPosition(799, 352, 876, 395);
            sd1 = new NgSpriteData[]
            {
                new NgSpriteData("body", 77.0f, 43.0f, Vector2.zero, pos[0], pos[1], pos[2], pos[3], color32_white, color32_white, color32_white, color32_white, 0.0f, 0.0f),
            };
            // Each row array in mShopWP is checked for null before filling; each row gets one
            // hidden sprite.
            if (mShopWP.mSPAttack != null)
            {
                for (int i = 0; i < mShopWP.mSPAttack.Length; i++)
                {
                    mShopWP.mSPAttack[i] = new NgSprite(sd1, material);
                    if (mShopWP.mSPAttack[i] != null)
                    {
                        mShopWP.mSPAttack[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
                        mShopWP.mSPAttack[i].SetActive(false);
                    }
                }
            }

            // プロテクターディフェンス黒帯
            pos = material.CalcUVPosition(799, 398, 876, 441);
            sd1 = new NgSpriteData[]
            {
                new NgSpriteData("body", 77.0f, 43.0f, Vector2.zero, pos[0], pos[1], pos[2], pos[3], color32_white, color32_white, color32_white, color32_white, 0.0f, 0.0f),
            };
            if (mShopWP.mSPDeffence != null)
            {
                for (int i = 0; i < mShopWP.mSPDeffence.Length; i++)
                {
                    mShopWP.mSPDeffence[i] = new NgSprite(sd1, material);
                    if (mShopWP.mSPDeffence[i] != null)
                    {
                        mShopWP.mSPDeffence[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
                        mShopWP.mSPDeffence[i].SetActive(false);
                    }
                }
            }

            // ウエポンウエイト黒帯
            pos = material.CalcUVPosition(799, 444, 876, 487);
            sd1 = new NgSpriteData[]
            {
                new NgSpriteData("body", 77.0f, 43.0f, Vector2.zero, pos[0], pos[1], pos[2], pos[3], color32_white, color32_white, color32_white, color32_white, 0.0f, 0.0f),
            };
            if (mShopWP.mSPWeight != null)
            {
                for (int i = 0; i < mShopWP.mSPWeight.Length; i++)
                {
                    mShopWP.mSPWeight[i] = new NgSprite(sd1, material);
                    if (mShopWP.mSPWeight[i] != null)
                    {
                        mShopWP.mSPWeight[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
                        mShopWP.mSPWeight[i].SetActive(false);
                    }
                }
            }

            // 値段黒帯
            pos = material.CalcUVPosition(157, 492, 234, 535);
            sd1 = new NgSpriteData[]
            {
                new NgSpriteData("body", 77.0f, 43.0f, Vector2.zero, pos[0], pos[1], pos[2], pos[3], color32_white, color32_white, color32_white, color32_white, 0.0f, 0.0f),
            };
            if (mShopWP.mSPMoney != null)
            {
                for (int i = 0; i < mShopWP.mSPMoney.Length; i++)
                {
                    mShopWP.mSPMoney[i] = new NgSprite(sd1, material);
                    if (mShopWP.mSPMoney[i] != null)
                    {
                        mShopWP.mSPMoney[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
                        mShopWP.mSPMoney[i].SetActive(false);
                    }
                }
            }

            // 所持数黒帯
            pos = material.CalcUVPosition(237, 492, 314, 535);
            sd1 = new NgSpriteData[]
            {
                new NgSpriteData("body", 77.0f, 43.0f, Vector2.zero, pos[0], pos[1], pos[2], pos[3], color32_white, color32_white, color32_white, color32_white, 0.0f, 0.0f),
            };
            if (mShopWP.mSPOwn != null)
            {
                for (int i = 0; i < mShopWP.mSPOwn.Length; i++)
                {
                    mShopWP.mSPOwn[i] = new NgSprite(sd1, material);
                    if (mShopWP.mSPOwn[i] != null)
                    {
                        mShopWP.mSPOwn[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
                        mShopWP.mSPOwn[i].SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Tears down the scroll bars, buttons, strips, money icon and arrows, setting each field to
    /// null so later null checks skip it. mShopWP is destroyed last.
    /// </summary>
    public void Destroy()
    {
        if (mScrollBarProtector != null)
        {
            mScrollBarProtector.Destroy();
            mScrollBarProtector = null;
        }

        if (mScrollBarWeapon != null)
        {
            mScrollBarWeapon.Destroy();
            mScrollBarWeapon = null;
        }

        if (mScrollBarItem != null)
        {
            mScrollBarItem.Destroy();
            mScrollBarItem = null;
        }

        if (mSPRestore != null)
        {
            mSPRestore.Destroy();
            mSPRestore = null;
        }

        if (mSPDecide != null)
        {
            mSPDecide.Destroy();
            mSPDecide = null;
        }
        
        if (mSPItemList != null)
        {
            mSPItemList.Destroy();
            mSPItemList = null;
        }

        if (mSPProtectorList != null)
        {
            mSPProtectorList.Destroy();
            mSPProtectorList = null;
        }

        if (mSPWeaponList != null)
        {
            mSPWeaponList.Destroy();
            mSPWeaponList = null;
        }

        if (mSpDispMoney != null)
        {
            mSpDispMoney.Destroy();
            mSpDispMoney = null;
        }

        if (mArrowUD != null)
        {
            mArrowUD.Destroy();
            mArrowUD = null;
        }
        
        // mShopWP is neither null-checked nor cleared here, so it has to exist whenever Destroy
        // runs.
        mShopWP.Destroy();
    }

    /// <summary>
    /// Callers can preset or clear the selection. An index for which the shop table returns no
    /// entry greys the buy button on the next Update.
    /// </summary>
    public int ItemSelectIndex
    {
        get { return mItemSelectIndex; }
        set { mItemSelectIndex = value; }
    }

    public int WeaponSelectIndex
    {
        get { return mWeaponSelectIndex; }
        set { mWeaponSelectIndex = value; }
    }

    public int ProtectorSelectIndex
    {
        get { return mProtectorSelectIndex; }
        set { mProtectorSelectIndex = value; }
    }

    /// <summary>
    /// Read-only from outside; only UpdateCharge, ClearFontBounds and DetectTouch change the charge
    /// selection.
    /// </summary>
    public int ChargeSelectIndex
    {
        get { return mChargeSelectIndex; }
    }

    /// <summary>
    /// Reports whether a shop has any entry marked obtained but not yet read. A set lock flag
    /// returns false, and types with no case (such as CHARGE) leave flagBefore at -1 and return
    /// false.
    /// </summary>
    static public bool IsNewGoods(E_MENU_SHOP_TYPE shopType)
    {
        int flagBefore = -1;
        int flagAfter = -1;

        switch (shopType)
        {
            case E_MENU_SHOP_TYPE.ITEM:
                if (NgFlag.IsSet(GameFlag.LOCK_UI_SHOP_ITEM)) return false;

                flagBefore = GameFlag.NEW_SHOP_ITEM_GET_00;
                flagAfter = GameFlag.NEW_SHOP_ITEM_READ_00;
                break;
            case E_MENU_SHOP_TYPE.WEAPON:
                if (NgFlag.IsSet(GameFlag.LOCK_UI_SHOP_WEAPON)) return false;

                flagBefore = GameFlag.NEW_SHOP_WEAPON_GET_00;
                flagAfter = GameFlag.NEW_SHOP_WEAPON_READ_00;
                break;
            case E_MENU_SHOP_TYPE.PROTECTOR:
                if (NgFlag.IsSet(GameFlag.LOCK_UI_SHOP_PROTECTOR)) return false;

                flagBefore = GameFlag.NEW_SHOP_PROTECTOR_GET_00;
                flagAfter = GameFlag.NEW_SHOP_PROTECTOR_READ_00;
                break;
        }

        if (flagBefore < 0) return false;

        // Flags are checked in pairs for offsets 0 to 99. If GET_00 + 3 is set and READ_00 + 3 is
        // clear, the result is true. The list updates use the same pairing with item.mID to place
        // the new-goods icon.
        for (int i = 0; i < 100; i++)
        {
            if (NgFlag.IsSet(flagBefore + i) && !NgFlag.IsSet(flagAfter + i))
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Order matters. ClearFontBounds hides everything and resets button colours, the list update
    /// shows its rows and may grey the buy button, and UpdateCommon then shows the buy button and
    /// can grey it further. Any Type outside these four cases runs only ClearFontBounds, which
    /// leaves the shop hidden.
    /// </summary>
    public void Update()
    {
        ClearFontBounds();

        switch (mType)
        {
            case E_MENU_SHOP_TYPE.ITEM:
                UpdateItem();
                // 共通更新
                UpdateCommon();
                break;
            case E_MENU_SHOP_TYPE.WEAPON:
                UpdateWeapon();
                // 共通更新
                UpdateCommon();
                break;
            case E_MENU_SHOP_TYPE.PROTECTOR:
                UpdateProtector();
                // 共通更新
                UpdateCommon();
                break;
            case E_MENU_SHOP_TYPE.CHARGE:
                UpdateCharge();
                // 共通更新
                UpdateCommon();
                break;
        }
    }

    /// <summary>
    /// Item list: resolves the tapped row, applies swipes, draws up to DISP_LINE_NUM rows with
    /// name, price and owned count, and greys the buy button when the selection is missing or
    /// unaffordable. It returns early, drawing nothing, when either UI singleton is absent.
    /// </summary>
    private void UpdateItem()
    {
        MenuUIButtonSelect selectManager = MenuUIButtonSelect.Instance;

        if (selectManager == null)
        {
            return;
        }

        MenuUIIcon iconManager = MenuUIIcon.Instance;

        if (iconManager == null)
        {
            return;
        }

        // 選択情報チェック
        int selIndex = selectManager.GetSelectIndex(E_MENU_SEL_TYPE.B);
        if (selIndex >= 0)
        {
            int checkIndex = selIndex + mItemDispIndexOffset;
            if (checkIndex != mItemSelectIndex)
            {
                mItemSelectIndex = checkIndex;
                // Changing the selection clears SHOP_BUY, the flag DetectTouch sets after a
                // purchase.
                NgFlag.ClearFlag(GameFlag.SHOP_BUY);

                // Only the item shop makes the shopper NPC play a motion when the selection
                // changes.
                NPCTalkManage.PlayMotion(E_NPC_TYPE.SHOPPER, E_ANIM_NO.TENOMI);
            }
        }

        int itemNum = ItemParamTable.GetShopItemParamNum();
        // SwipeY receives the entry count and visible row count and writes the new offset back
        // through ref.
        MenuInput.SwipeY(itemNum, DISP_LINE_NUM, ref this.mItemDispIndexOffset);

        if (mArrowUD != null )
        {
            mArrowUD.SetPos(new Vector2(0.0f, 396.0f), new Vector2(0.0f, 0.0f));
            mArrowUD.SetDisp(mItemDispIndexOffset, DISP_LINE_NUM, itemNum);
        }

        // Anchor for the list. Rows step down 90 pixels, so row 0's name sits at y 334 and row 3's
        // at y 64.
        Vector2 StPos = new Vector2(-260.0f, 404.0f);
        if (mSPItemList != null)
        {
            Vector2 pos = new Vector2(StPos.x + 30.0f, StPos.y);
            mSPItemList.SetPos(pos);
            mSPItemList.SetActive(true);
        }

        bool isWomen = GameData.Instance.IsWomen();
        int money = GameData.Instance.GetMoney();


        Item item = new Item();
        ItemParam ip = new ItemParam();

        // Smaller of DISP_LINE_NUM and the entry count: 10 entries show 4 rows, 2 entries show 2,
        // and an empty table draws no rows.
        int dispNum = DISP_LINE_NUM < itemNum ? DISP_LINE_NUM : itemNum;

        if (mScrollBarItem != null)
        {
            mScrollBarItem.Update(new Vector2(300.0f, 200.0f), itemNum, dispNum, mItemDispIndexOffset);
        }

        // Greys the buy button when the selected index has no shop entry or IsBuyable rejects it
        // at the current money. That grey then blocks the tap in DetectTouch.
        if (ItemParamTable.GetShopItemParam(mItemSelectIndex, ref ip))
        {
            item.mID = ip.mID;
            item.mType = E_ITEM_TYPE.ITEM;

            bool buyable = ItemParamTable.IsBuyable(item, ip, money);

            if (!buyable)
            {
                mSPDecide.SetColorAll(MenuCommon.UNUSE_COLOR);
            }
        }
        else
        {
            mSPDecide.SetColorAll(MenuCommon.UNUSE_COLOR);
        }

        // Per row: name button, new-goods icon, price and owned count. ip and item are shared by
        // all rows and overwritten on each pass.
        for (int i = 0; i < dispNum; i++)
        {
            int dispIndex = i + mItemDispIndexOffset;

            ItemParamTable.GetShopItemParam(dispIndex, ref ip);

            item.mID = ip.mID;
            item.mType = E_ITEM_TYPE.ITEM;

            int buyRate = ip.mBuyRate;
            E_MENU_STATE state = E_MENU_STATE.USE;
            Color32 fontColor = MenuCommon.FONT_COLOR;

            // The selected row gets SEL_COLOR figures and the SELECT state for its name.
            if (dispIndex == mItemSelectIndex)
            {
                fontColor = MenuCommon.SEL_COLOR;
                state = E_MENU_STATE.SELECT;
            }

            float inc = 0.0f;
            string str = ItemDataBase.Instance.GetName(item, isWomen);
            if (str != null)
            {
                // The name sits 70 pixels below the anchor for each row; the price band is 20
                // pixels above it and the owned band 20 pixels below.
                Vector2 curPos = new Vector2(-170.0f, StPos.y - 70.0f - 90.0f * i);
                selectManager.Entry(curPos, str, E_MENU_SEL_TYPE.B, state);

                // A set GET flag with a clear READ flag marks unread stock. The icon goes 108
                // pixels left of the name and 24 pixels up, one layer off the base UI layer.
                int flagBefore = GameFlag.NEW_SHOP_ITEM_GET_00 + item.mID;
                int flagAfter = GameFlag.NEW_SHOP_ITEM_READ_00 + item.mID;
                if (NgFlag.IsSet(flagBefore) && !NgFlag.IsSet(flagAfter))
                {
                    iconManager.Entry(new Vector2(curPos.x - 108.0f, curPos.y + 24.0f), CharaLayerDef.BASE_UI_LAYER - 1);
                }
            }

            if (mShopWP.mSPMoney[i] != null)
            {
                Vector2 curPos = new Vector2(20.0f, StPos.y - 50.0f - 90.0f * i);
                mShopWP.mSPMoney[i].SetActive(true);
                mShopWP.mSPMoney[i].SetPos(curPos);

                // Each figure is drawn 60 pixels right of its band, on this class's own number
                // layer.
                NumberDrawer.Draw(E_NUMBER_TYPE.S, buyRate, new Vector2(curPos.x + 60.0f, curPos.y), fontColor, Vector2.zero, BASE_UI_LAYER, E_NUMBER_POS.LEFT);
            }

            if (mShopWP.mSPOwn[i] != null)
            {
                Vector2 curPos = new Vector2(20.0f, StPos.y - 90.0f - 90.0f * i);
                mShopWP.mSPOwn[i].SetActive(true);
                mShopWP.mSPOwn[i].SetPos(curPos);

                int ownNum = GameData.Instance.GetOwnItemNum(item);
                NumberDrawer.Draw(E_NUMBER_TYPE.S, ownNum, new Vector2(curPos.x + 60.0f, curPos.y), fontColor, Vector2.zero, BASE_UI_LAYER, E_NUMBER_POS.LEFT);

            }
        }
    }

    /// <summary>
    /// Weapon list: same flow as UpdateItem over WeaponParamTable. It adds attack and weight
    /// compared with the equipped weapon, marks the equipped row, and plays no shopper motion.
    /// </summary>
    private void UpdateWeapon()
    {
        MenuUIButtonSelect selectManager = MenuUIButtonSelect.Instance;

        if (selectManager == null)
        {
            return;
        }
        MenuUIIcon iconManager = MenuUIIcon.Instance;

        if (iconManager == null)
        {
            return;
        }

        // 選択情報チェック
        int selIndex = selectManager.GetSelectIndex(E_MENU_SEL_TYPE.B);
        if (selIndex >= 0)
        {
            int checkIndex = selIndex + mWeaponDispIndexOffset;
            if (checkIndex != mWeaponSelectIndex)
            {
                mWeaponSelectIndex = checkIndex;
                NgFlag.ClearFlag(GameFlag.SHOP_BUY);
            }
        }

        int itemNum = WeaponParamTable.GetShopItemParamNum();

        MenuInput.SwipeY(itemNum, DISP_LINE_NUM, ref mWeaponDispIndexOffset);

        if (mArrowUD != null)
        {
            mArrowUD.SetPos(new Vector2(0.0f, 396.0f), new Vector2(0.0f, 0.0f));
            mArrowUD.SetDisp(mWeaponDispIndexOffset, DISP_LINE_NUM, itemNum);
        }

        Vector2 StPos = new Vector2(-260.0f, 404.0f);
        if (mSPWeaponList != null)
        {
            Vector2 pos = new Vector2(StPos.x + 30.0f, StPos.y);
            mSPWeaponList.SetPos(pos);
            mSPWeaponList.SetActive(true);
        }

        // These stay 0 when GameData or the equipped weapon's entry is unavailable; every positive
        // stat then shows as UP_COLOR.
        int selectWeaponValue = 0;
        int selectWeaponWeight = 0;
        bool isWomen = false;
        int myMoney = 0;

        Item selectWeaponItem = new Item();
        GameData gameData = GameData.Instance;
        if (gameData != null)
        {
            // The equipped weapon serves as the comparison baseline and as the marker for its own
            // row in the list.
            selectWeaponItem = gameData.EquipWeapon;

            // 装備中のウェポームの攻撃を算出
            EquipParam wp = new EquipParam();

            if (WeaponParamTable.GetItemParam(selectWeaponItem, ref wp))
            {
                selectWeaponValue = wp.mValue;
                selectWeaponWeight = wp.mWeight;
            }

            isWomen = gameData.IsWomen();
            myMoney = gameData.GetMoney();
        }

        Item item = new Item();
        EquipParam ep = new EquipParam();

        int dispNum = DISP_LINE_NUM < itemNum ? DISP_LINE_NUM : itemNum;

        if (mScrollBarWeapon != null)
        {
            mScrollBarWeapon.Update(new Vector2(300.0f, 200.0f), itemNum, dispNum, mWeaponDispIndexOffset);
        }


        // The trailing true is passed to every weapon and protector shop lookup, both here and in
        // DetectTouch.
        if (WeaponParamTable.GetShopItemParam(mWeaponSelectIndex, ref ep, true))
        {
            item.mID = ep.mID;
            item.mType = E_ITEM_TYPE.WEAPON;

            bool buyable = ItemParamTable.IsBuyable(item, ep, myMoney);

            if (!buyable)
            {
                mSPDecide.SetColorAll(MenuCommon.UNUSE_COLOR);
            }
        }
        else
        {
            mSPDecide.SetColorAll(MenuCommon.UNUSE_COLOR);
        }

        for (int i = 0; i < dispNum; i++)
        {
            int dispIndex = i + mWeaponDispIndexOffset;

            WeaponParamTable.GetShopItemParam(dispIndex, ref ep, true);

            item.mID = ep.mID;
            item.mType = E_ITEM_TYPE.WEAPON;

            int buyRate = ep.mBuyRate;
            E_MENU_STATE state = E_MENU_STATE.USE;
            Color32 fontColor = MenuCommon.FONT_COLOR;

            // Selection takes precedence: the equipped weapon's row gets COLOR_YELLOW only when it
            // is not the selected row.
            if (dispIndex == mWeaponSelectIndex)
            {
                fontColor = MenuCommon.SEL_COLOR;
                state = E_MENU_STATE.SELECT;
            }
            else if (selectWeaponItem.IsEqual(item))
            {
                state = E_MENU_STATE.COLOR_YELLOW;
            }

            float inc = 0.0f;
            string str = ItemDataBase.Instance.GetName(item, isWomen);
            if (str != null)
            {
                Vector2 curPos = new Vector2(-170.0f, StPos.y - 70.0f - 90.0f * i);
                selectManager.Entry(curPos, str, E_MENU_SEL_TYPE.B, state);

                int flagBefore = GameFlag.NEW_SHOP_WEAPON_GET_00 + item.mID;
                int flagAfter = GameFlag.NEW_SHOP_WEAPON_READ_00 + item.mID;
                if (NgFlag.IsSet(flagBefore) && !NgFlag.IsSet(flagAfter))
                {
                    iconManager.Entry(new Vector2(curPos.x - 108.0f, curPos.y + 24.0f), CharaLayerDef.BASE_UI_LAYER - 1);
                }
            }

            if (mShopWP.mSPMoney[i] != null)
            {
                Vector2 curPos = new Vector2(20.0f, StPos.y - 50.0f - 90.0f * i);
                mShopWP.mSPMoney[i].SetActive(true);
                mShopWP.mSPMoney[i].SetPos(curPos);

                NumberDrawer.Draw(E_NUMBER_TYPE.S, buyRate, new Vector2(curPos.x + 60.0f, curPos.y), fontColor, Vector2.zero, BASE_UI_LAYER, E_NUMBER_POS.LEFT, -1);
            }

            if (mShopWP.mSPAttack[i] != null)
            {
                Vector2 curPos = new Vector2(20.0f, StPos.y - 90.0f - 90.0f * i);
                mShopWP.mSPAttack[i].SetActive(true);
                mShopWP.mSPAttack[i].SetPos(curPos);

                // Attack is coloured against the equipped weapon. With 30 equipped, a listed 35
                // gives UP_COLOR, 25 gives DOWN_COLOR, and 30 keeps USE_COLOR.
                int atk = ep.mValue;

                Color32 col = MenuCommon.USE_COLOR;
                if (atk > selectWeaponValue)
                {
                    col = MenuCommon.UP_COLOR;
                }
                else if (atk < selectWeaponValue)
                {
                    col = MenuCommon.DOWN_COLOR;
                }

                NumberDrawer.Draw(E_NUMBER_TYPE.S, atk, new Vector2(curPos.x + 60.0f, curPos.y), col, Vector2.zero, BASE_UI_LAYER, E_NUMBER_POS.LEFT, -1);
            }

            if (mShopWP.mSPWeight[i] != null)
            {
                // The weight band sits 170 pixels right of the attack band on the same line. The
                // same comparison applies, so a heavier weapon also shows UP_COLOR.
                Vector2 curPos = new Vector2(190.0f, StPos.y - 90.0f - 90.0f * i);
                mShopWP.mSPWeight[i].SetActive(true);
                mShopWP.mSPWeight[i].SetPos(curPos);

                int weight = ep.mWeight;

                Color32 col = MenuCommon.USE_COLOR;
                if (weight > selectWeaponWeight)
                {
                    col = MenuCommon.UP_COLOR;
                }
                else if (weight < selectWeaponWeight)
                {
                    col = MenuCommon.DOWN_COLOR;
                }

                NumberDrawer.Draw(E_NUMBER_TYPE.S, weight, new Vector2(curPos.x + 60.0f, curPos.y), col, Vector2.zero, BASE_UI_LAYER, E_NUMBER_POS.LEFT, -1);
            }
        }
    }

    /// <summary>
    /// Protector list: mirrors UpdateWeapon over ProtectorParamTable, comparing mValue and weight
    /// with the equipped protector and using the defence bands in place of attack.
    /// </summary>
    private void UpdateProtector()
    {
        MenuUIButtonSelect selectManager = MenuUIButtonSelect.Instance;

        if (selectManager == null)
        {
            return;
        }
        MenuUIIcon iconManager = MenuUIIcon.Instance;

        if (iconManager == null)
        {
            return;
        }

        // 選択情報チェック
        int selIndex = selectManager.GetSelectIndex(E_MENU_SEL_TYPE.B);
        if (selIndex >= 0)
        {
            int checkIndex = selIndex + mProtectorDispIndexOffset;
            if (checkIndex != mProtectorSelectIndex)
            {
                mProtectorSelectIndex = checkIndex;
                NgFlag.ClearFlag(GameFlag.SHOP_BUY);
            }
        }

        int itemNum = ProtectorParamTable.GetShopItemParamNum();

        MenuInput.SwipeY(itemNum, DISP_LINE_NUM, ref mProtectorDispIndexOffset);

        if (mArrowUD != null)
        {
            mArrowUD.SetPos(new Vector2(0.0f, 396.0f), new Vector2(0.0f, 0.0f));
            mArrowUD.SetDisp(mProtectorDispIndexOffset, DISP_LINE_NUM, itemNum);
        }

        Vector2 StPos = new Vector2(-260.0f, 404.0f);
        if (mSPProtectorList != null)
        {
            Vector2 pos = new Vector2(StPos.x + 30.0f, StPos.y);
            mSPProtectorList.SetPos(pos);
            mSPProtectorList.SetActive(true);
        }

        // These baselines stay 0 without GameData or a table entry for the equipped protector.
        int selectProtectorValue = 0;
        int selectProtectorWeight = 0;
        bool isWomen = false;
        int myMoney = 0;
        
        Item selectProtectorItem = new Item();
        GameData gameData = GameData.Instance;
        if (gameData != null)
        {
            isWomen = gameData.IsWomen();
            myMoney = gameData.GetMoney();
            selectProtectorItem = gameData.EquipProtector;

            // 装備中のプロテクトームの防御を算出
            EquipParam pp = new EquipParam();

            if (ProtectorParamTable.GetItemParam(selectProtectorItem, ref pp))
            {
                selectProtectorValue = pp.mValue;
                selectProtectorWeight = pp.mWeight;
            }
        }

        Item item = new Item();
        EquipParam ep = new EquipParam();

        int dispNum = DISP_LINE_NUM < itemNum ? DISP_LINE_NUM : itemNum;

        if (mScrollBarProtector != null)
        {
            mScrollBarProtector.Update(new Vector2(300.0f, 200.0f), itemNum, dispNum, mProtectorDispIndexOffset);
        }

        if (ProtectorParamTable.GetShopItemParam(mProtectorSelectIndex, ref ep, true))
        {
            item.mID = ep.mID;
            item.mType = E_ITEM_TYPE.PROTECTOR;

            bool buyable = ItemParamTable.IsBuyable(item, ep, myMoney);

            if (!buyable)
            {
                mSPDecide.SetColorAll(MenuCommon.UNUSE_COLOR);
            }
        }
        else
        {
            mSPDecide.SetColorAll(MenuCommon.UNUSE_COLOR);
        }

        for (int i = 0; i < dispNum; i++)
        {
            int dispIndex = i + mProtectorDispIndexOffset;

            ProtectorParamTable.GetShopItemParam(dispIndex, ref ep, true);

            item.mID = ep.mID;
            item.mType = E_ITEM_TYPE.PROTECTOR;

            int buyRate = ep.mBuyRate;
            E_MENU_STATE state = E_MENU_STATE.USE;
            Color32 fontColor = MenuCommon.FONT_COLOR;

            if (dispIndex == mProtectorSelectIndex)
            {
                fontColor = MenuCommon.SEL_COLOR;
                state = E_MENU_STATE.SELECT;
            }
            else if (selectProtectorItem.IsEqual(item))
            {
                state = E_MENU_STATE.COLOR_YELLOW;
            }

            float inc = 0.0f;
            string str = ItemDataBase.Instance.GetName(item, isWomen);
            if (str != null)
            {
                Vector2 curPos = new Vector2(-170.0f, StPos.y - 70.0f - 90.0f * i);
                selectManager.Entry(curPos, str, E_MENU_SEL_TYPE.B, state);

                int flagBefore = GameFlag.NEW_SHOP_PROTECTOR_GET_00 + item.mID;
                int flagAfter = GameFlag.NEW_SHOP_PROTECTOR_READ_00 + item.mID;
                if (NgFlag.IsSet(flagBefore) && !NgFlag.IsSet(flagAfter))
                {
                    iconManager.Entry(new Vector2(curPos.x - 108.0f, curPos.y + 24.0f), CharaLayerDef.BASE_UI_LAYER - 1);
                }
            }

            if (mShopWP.mSPMoney[i] != null)
            {
                Vector2 curPos = new Vector2(20.0f, StPos.y - 50.0f - 90.0f * i);
                mShopWP.mSPMoney[i].SetActive(true);
                mShopWP.mSPMoney[i].SetPos(curPos);

                NumberDrawer.Draw(E_NUMBER_TYPE.S, buyRate, new Vector2(curPos.x + 60.0f, curPos.y), fontColor, Vector2.zero, BASE_UI_LAYER, E_NUMBER_POS.LEFT, -1);
            }

            if (mShopWP.mSPDeffence[i] != null)
            {
                Vector2 curPos = new Vector2(20.0f, StPos.y - 90.0f - 90.0f * i);
                mShopWP.mSPDeffence[i].SetActive(true);
                mShopWP.mSPDeffence[i].SetPos(curPos);

                // Compared with the equipped protector's mValue: higher shows UP_COLOR, lower
                // shows DOWN_COLOR, equal keeps USE_COLOR.
                int atk = ep.mValue;

                Color32 col = MenuCommon.USE_COLOR;
                if (atk > selectProtectorValue)
                {
                    col = MenuCommon.UP_COLOR;
                }
                else if (atk < selectProtectorValue)
                {
                    col = MenuCommon.DOWN_COLOR;
                }

                NumberDrawer.Draw(E_NUMBER_TYPE.S, atk, new Vector2(curPos.x + 60.0f, curPos.y), col, Vector2.zero, BASE_UI_LAYER, E_NUMBER_POS.LEFT, -1);
            }

            if (mShopWP.mSPWeight[i] != null)
            {
                Vector2 curPos = new Vector2(190.0f, StPos.y - 90.0f - 90.0f * i);
                mShopWP.mSPWeight[i].SetActive(true);
                mShopWP.mSPWeight[i].SetPos(curPos);

                int weight = ep.mWeight;

                Color32 col = MenuCommon.USE_COLOR;
                if (weight > selectProtectorWeight)
                {
                    col = MenuCommon.UP_COLOR;
                }
                else if (weight < selectProtectorWeight)
                {
                    col = MenuCommon.DOWN_COLOR;
                }

                NumberDrawer.Draw(E_NUMBER_TYPE.S, weight, new Vector2(curPos.x + 60.0f, curPos.y), col, Vector2.zero, BASE_UI_LAYER, E_NUMBER_POS.LEFT, -1);
            }
        }
    }

    /// <summary>
    /// Charge list: reads the charge table without swipe or offset, so rows start at entry 0 and at
    /// most DISP_LINE_NUM entries appear. Prices come from PurchaseManage when it reports one.
    /// </summary>
    private void UpdateCharge()
    {
        MenuUIButtonSelect selectManager = MenuUIButtonSelect.Instance;

        if (selectManager == null)
        {
            return;
        }

        // 選択情報チェック
        int selIndex = selectManager.GetSelectIndex(E_MENU_SEL_TYPE.B);
        if (selIndex >= 0)
        {
            // With no scrolling, the visible row is also the list index.
            int checkIndex = selIndex + 0;
            if (checkIndex != mChargeSelectIndex)
            {
                mChargeSelectIndex = checkIndex;
                NgFlag.ClearFlag(GameFlag.SHOP_BUY);
            }
        }

        int itemNum = ItemParamTable.GetChargeShopItemParamNum();

        if (mArrowUD != null)
        {
            mArrowUD.SetPos(new Vector2(0.0f, 396.0f), new Vector2(0.0f, 0.0f));
            // The arrows are fed the item list's offset, as this list keeps none of its own.
            mArrowUD.SetDisp(mItemDispIndexOffset, DISP_LINE_NUM, itemNum);
        }

        Vector2 StPos = new Vector2(-260.0f, 404.0f);
        // Reuses the item header strip; no scroll bar is shown for this list.
        if (mSPItemList != null)
        {
            Vector2 pos = new Vector2(StPos.x + 30.0f, StPos.y);
            mSPItemList.SetPos(pos);
            mSPItemList.SetActive(true);
        }

        Item item = new Item();
        ItemParam ip = new ItemParam();

        int money = GameData.Instance.GetMoney();
        bool buyable;
        if (ItemParamTable.GetChargeShopItemParam(mChargeSelectIndex, ref ip))
        {
            item.mID = ip.mID;
            item.mType = E_ITEM_TYPE.ITEM;

            buyable = ItemParamTable.IsBuyable(item, ip, money);

            if (!buyable)
            {
                mSPDecide.SetColorAll(MenuCommon.UNUSE_COLOR);
            }
        }
        else
        {
            mSPDecide.SetColorAll(MenuCommon.UNUSE_COLOR);
        }

        bool isWomen = GameData.Instance.IsWomen();

        int dispNum = DISP_LINE_NUM < itemNum ? DISP_LINE_NUM : itemNum;

        PurchaseManage purchaseManage = PurchaseManage.Instance;

        for (int i = 0; i < dispNum; i++)
        {
            int dispIndex = i + 0;

            ItemParamTable.GetChargeShopItemParam(dispIndex, ref ip);

            item.mID = ip.mID;
            item.mType = E_ITEM_TYPE.ITEM;

            int buyRate = ip.mBuyRate;

            // 課金処理の価格が取れる場合はそちらを優先する.
            if (purchaseManage != null)
            {
                // The store price is looked up by the entry's mName and stored negated, so the
                // -buyRate drawn below is positive: a price of 120 becomes -120 and draws as 120
                // with the yen prefix.
                int price = purchaseManage.GetPriceByIDFromSKU(ip.mName);
                if (price > 0)
                {
                    buyRate = -price;
                }
            }

            E_MENU_STATE state = E_MENU_STATE.USE;
            Color32 fontColor = MenuCommon.FONT_COLOR;

            if (dispIndex == mChargeSelectIndex)
            {
                fontColor = MenuCommon.SEL_COLOR;
                state = E_MENU_STATE.SELECT;
            }

            float inc = 0.0f;
            string str = ItemDataBase.Instance.GetName(item, isWomen);
            if (str != null)
            {
                Vector2 curPos = new Vector2(-170.0f, StPos.y - 70.0f - 90.0f * i);
                selectManager.Entry(curPos, str, E_MENU_SEL_TYPE.B, state);
            }

            if (mShopWP.mSPMoney[i] != null)
            {
                // The band is level with the name, 20 pixels lower than in the other lists, which
                // put a second band under it.
                Vector2 curPos = new Vector2(20.0f, StPos.y - 70.0f - 90.0f * i);
                mShopWP.mSPMoney[i].SetActive(true);
                mShopWP.mSPMoney[i].SetPos(curPos);

                NumberDrawer.Draw(E_NUMBER_TYPE.S, -buyRate, new Vector2(curPos.x + 60.0f, curPos.y), fontColor, Vector2.zero, BASE_UI_LAYER, E_NUMBER_POS.LEFT, -1, 1, E_NUMBER_PREFIX.YEN);
            }
        }
    }

    /// <summary>
    /// Resets display state for each Update call. It updates the arrows and mShopWP, hides every
    /// button, strip and scroll bar, and restores the button colours. The list update and
    /// UpdateCommon then re-show what the current Type needs.
    /// </summary>
    private void ClearFontBounds()
    {
        if (mArrowUD != null)
        {
            mArrowUD.Update();
        }

        mShopWP.Update();

        if (mSPDecide != null)
        {
            mSPDecide.SetActive(false);
        }

        if (mSPRestore != null)
        {
            mSPRestore.SetActive(false);
        }

        if (mSpDispMoney != null)
        {
            mSpDispMoney.SetActive(false);
        }

        if (mSPItemList != null)
        {
            mSPItemList.SetActive(false);
        }

        if (mSPWeaponList != null)
        {
            mSPWeaponList.SetActive(false);
        }

        if (mSPProtectorList != null)
        {
            mSPProtectorList.SetActive(false);
        }

        if (mScrollBarItem != null)
        {
            mScrollBarItem.SetDisp(false);
        }

        if (mScrollBarWeapon != null)
        {
            mScrollBarWeapon.SetDisp(false);
        }

        if (mScrollBarProtector != null)
        {
            mScrollBarProtector.SetDisp(false);
        }

        // Without this reset a button greyed once would stay grey, and DetectTouch would keep
        // refusing taps after the money or selection changed.
        if (mSPDecide != null)
        {
            mSPDecide.SetColorAll(MenuCommon.USE_COLOR);
        }

        if (mSPRestore != null)
        {
            mSPRestore.SetColorAll(MenuCommon.USE_COLOR);
        }

        // While Type holds the enum's default value, all four selections are reset to -1 on every
        // call.
        if (mType == default(E_MENU_SHOP_TYPE))
        {
            mWeaponSelectIndex = -1;
            mProtectorSelectIndex = -1;
            mChargeSelectIndex = -1;
            mItemSelectIndex = -1;
        }
    }

    /// <summary>
    /// Runs after the list update. It shows the money readout for the three in-game shops and the
    /// buy button for every type, greying that button under billing or UI-lock conditions. It shows
    /// the restore button only for CHARGE.
    /// </summary>
    private void UpdateCommon()
    {
        if (mSpDispMoney != null)
        {
            if ((mType == E_MENU_SHOP_TYPE.ITEM) ||
                (mType == E_MENU_SHOP_TYPE.WEAPON) ||
                (mType == E_MENU_SHOP_TYPE.PROTECTOR))
            {      
                mSpDispMoney.SetActive(true);

                int money = GameData.Instance.GetMoney();
                Vector2 pos = (Vector2)mSpDispMoney.GetPos();
                // Money is drawn in white at the icon position shifted by (64, -15), on the icon's
                // own layer.
                NumberDrawer.Draw(E_NUMBER_TYPE.S, money, new Vector2(pos.x + 64.0f, pos.y + -15.0f), new Color32(255, 255, 255, 255), Vector2.zero, mSpDispMoney.GetLayer(), E_NUMBER_POS.LEFT);
            }
        }

        if (mSPDecide != null)
        {
            mSPDecide.SetActive(true);

            // Billing counts as enabled when there is no PurchaseManage; only its IsBillingEnable
            // result can grey the button here.
            if (mType == E_MENU_SHOP_TYPE.CHARGE)
            {
                // 課金開始・アプリ内課金処理できる.
                bool enableBilling = true;

                PurchaseManage purchaseManage = PurchaseManage.Instance;
                if (purchaseManage != null)
                {
                    enableBilling = purchaseManage.IsBillingEnable();
                }

                if (!enableBilling)
                {
                    mSPDecide.SetColorAll(MenuCommon.UNUSE_COLOR);
                }

            }
            else if (NgFlag.IsSet(GameFlag.LOCK_UI_ALL1) || NgFlag.IsSet(GameFlag.LOCK_UI_ALL2))
            {
                mSPDecide.SetColorAll(MenuCommon.UNUSE_COLOR);
            }
        }

        if (mSPRestore != null)
        {
            // The restore button is shown only in the charge shop. It is greyed while a restore is
            // under way, so DetectTouch2 refuses repeat taps.
            if (mType == E_MENU_SHOP_TYPE.CHARGE)
            {
                mSPRestore.SetActive(true);

                // 課金の復元処理中.
                bool isUnderRestore = false;

                PurchaseManage purchaseManage = PurchaseManage.Instance;
                if (purchaseManage != null)
                {
                    isUnderRestore = purchaseManage.IsUnderRestore();
                }

                if (isUnderRestore)
                {
                    // 処理中なら灰色に.
                    mSPRestore.SetColorAll(MenuCommon.UNUSE_COLOR);
                }

            }
        }
    }

    /// <summary>
    /// Buy-button handler. START plays the press animation. TAP refuses a greyed button, then buys
    /// the current selection: charge goods through PurchaseManage, in-game goods by spending money
    /// and storing, equipping or applying them.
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
            if (color != null)
            {
                // The first vertex colour is compared field by field with UNUSE_COLOR. A match
                // means Update greyed the button, so the tap only plays the cancel sound.
                if ((color[0].r == MenuCommon.UNUSE_COLOR.r) &&
                    (color[0].g == MenuCommon.UNUSE_COLOR.g) &&
                    (color[0].b == MenuCommon.UNUSE_COLOR.b) &&
                    (color[0].a == MenuCommon.UNUSE_COLOR.a))
                {
                    SEPlayer.Play(E_SE_NO.CANCEL, false);
                    return;
                }
            }

            int money = GameData.Instance.GetMoney();

            if (mType == E_MENU_SHOP_TYPE.CHARGE)
            {
                // 課金実行課金としたかフラグ.
                bool do_billing = false;

                PurchaseManage purchaseManage = PurchaseManage.Instance;

                // A missing manager, disabled billing, a missing entry or a failed IsBuyable check
                // each leave do_billing false and end in the cancel sound. An unbuyable entry also
                // drops the selection.
                if (purchaseManage != null )
                {
                    // 課金開始・アプリ内課金処理できる.
                    if (purchaseManage.IsBillingEnable())
                    {
                        Item item = new Item();
                        ItemParam ip = new ItemParam();
                        if (ItemParamTable.GetChargeShopItemParam(mChargeSelectIndex, ref ip))
                        {
                            if (ItemParamTable.IsBuyable(item, ip, money))
                            {
                                // 購入実行
                                purchaseManage.PurchaseProduct(ip.mName);
                                do_billing = true;
                            }
                            else
                            {
                                mChargeSelectIndex = -1;
                            }
                        }
                    }
                }

                if (do_billing)
                {
                    SEPlayer.Play(E_SE_NO.BUY, false);
                    // SHOP_BUY marks that a purchase started; selecting another entry clears it.
                    NgFlag.SetFlag(GameFlag.SHOP_BUY);
                }
                else
                {
                    SEPlayer.Play(E_SE_NO.CANCEL, false);
                }                
            }
            else
            {
                // Stays 0 when the selection has no entry or is unaffordable. Only a positive
                // price goes on to the purchase, so an entry priced 0 also ends in the cancel
                // branch.
                int usedMoney = 0;

                Item item = new Item();
                ItemParam ip = new ItemParam();
                EquipParam wp = new EquipParam();

                switch (mType)
                {
                    case E_MENU_SHOP_TYPE.ITEM:
                        if (ItemParamTable.GetShopItemParam(mItemSelectIndex, ref ip))
                        {
                            item.mType = E_ITEM_TYPE.ITEM;
                            item.mID = ip.mID;
                            // Each tap buys exactly one unit.
                            item.mNum = 1;

                            if (ItemParamTable.IsBuyable(item, ip, money))
                            {
                                usedMoney = ip.mBuyRate;
                            }
                            else
                            {
                                mItemSelectIndex = -1;
                            }
                        }
                        break;

                    case E_MENU_SHOP_TYPE.WEAPON:
                        if (WeaponParamTable.GetShopItemParam(mWeaponSelectIndex, ref wp, true))
                        {
                            item.mType = E_ITEM_TYPE.WEAPON;
                            item.mID = wp.mID;
                            item.mNum = 1;

                            if (ItemParamTable.IsBuyable(item, wp, money))
                            {
                                usedMoney = wp.mBuyRate;
                            }
                            else
                            {
                                mWeaponSelectIndex = -1;
                            }
                        }
                        break;

                    case E_MENU_SHOP_TYPE.PROTECTOR:
                        if (ProtectorParamTable.GetShopItemParam(mProtectorSelectIndex, ref wp, true))
                        {
                            item.mType = E_ITEM_TYPE.PROTECTOR;
                            item.mID = wp.mID;
                            item.mNum = 1;

                            if (ItemParamTable.IsBuyable(item, wp, money))
                            {
                                usedMoney = wp.mBuyRate;
                            }
                            else
                            {
                                mProtectorSelectIndex = -1;
                            }
                        }
                        break;
                }

                if (usedMoney > 0)
                {
                    // Money drops by the price: 500 minus a price of 120 leaves 380. That reduced
                    // value also feeds the IsBuyable checks below.
                    money -= usedMoney;
                    GameData.Instance.SetMoney(money);

                    // 回復アイテムはバトルパラメータを増減
                    if (ip.mUse == E_ITEM_USE.SHOP)
                    {
                        BattleParam bp = GameData.Instance.PlayerBattleParam;
                        switch (ip.mEffect)
                        {
                            case E_ITEM_EFFECT.RECOVER_STAMINA:
                                bp.AddStamina(ip.mParam);
                                break;

                            case E_ITEM_EFFECT.HP_UP:
                                bp.AddMaxHp(ip.mParam, true);
                                break;

                            case E_ITEM_EFFECT.STATUS_BONUS_UP:
                                bp.AddMaxBonus(ip.mParam);
                                break;
                        }
                        // bp is assigned back through the property, so the change reaches GameData
                        // whether the getter hands out a copy or the stored object.
                        GameData.Instance.PlayerBattleParam = bp;

                    }
                    else // そのほかのアイテムはデータ登録を増減
                    {
                        GameData gameData = GameData.Instance;
                        if (gameData != null )
                        {
                            // アイテム設定
                            gameData.SetItem(item);
                        }

                        switch (mType)
                        {
                            case E_MENU_SHOP_TYPE.ITEM:
                                // Rechecks at the reduced money. If another unit can no longer be
                                // afforded, the selection is dropped, and the next Update greys
                                // the buy button.
                                if (!ItemParamTable.IsBuyable(item, ip, money))
                                {
                                    mItemSelectIndex = -1;
                                }
                                NgFlag.SetFlag(GameFlag.SHOP_BUY_ITEM);
                                break;
                            case E_MENU_SHOP_TYPE.WEAPON:
                                if (!ItemParamTable.IsBuyable(item, wp, money))
                                {
                                    mWeaponSelectIndex = -1;
                                }
                                if (gameData != null)
                                {
                                    // A bought weapon is equipped at once, which moves the row
                                    // marker and the comparison baseline in UpdateWeapon.
                                    gameData.EquipWeapon = item;
                                }
                                NgFlag.SetFlag(GameFlag.SHOP_BUY_WEAPON);
                                break;
                            case E_MENU_SHOP_TYPE.PROTECTOR:
                                if (!ItemParamTable.IsBuyable(item, wp, money))
                                {
                                    mProtectorSelectIndex = -1;
                                }
                                if (gameData != null)
                                {
                                    // Likewise, a bought protector becomes the equipped one and
                                    // the new baseline for UpdateProtector.
                                    gameData.EquipProtector = item;
                                }
                                NgFlag.SetFlag(GameFlag.SHOP_BUY_PROTECTOR);
                                break;
                        }
                    }

                    // The button fades its alpha from 128 to 255, with a duration argument of 0.1,
                    // as feedback for a completed purchase.
                    sprite.SetAlphaInterporate(128, 255, 0.1f);

                    SEPlayer.Play(E_SE_NO.BUY, false);

                    NgFlag.SetFlag(GameFlag.SHOP_BUY);

                    NPCTalkManage.PlayMotion(E_NPC_TYPE.SHOPPER, E_ANIM_NO.PLEASURE);
                }
                else
                {
                    SEPlayer.Play(E_SE_NO.CANCEL, false);
                }
            }
        }
    }

    /// <summary>
    /// Restore-button handler. START plays the press animation. TAP is refused with the cancel
    /// sound while the button is grey; otherwise it starts PurchaseManage.Restore if a manager
    /// exists.
    /// </summary>
    private void DetectTouch2(NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
    {
        if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START)
        {
            sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
        }

        if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP)
        {
            Color32[] color = sprite.GetColor();
            if (color != null)
            {
                if ((color[0].r == MenuCommon.UNUSE_COLOR.r) &&
                    (color[0].g == MenuCommon.UNUSE_COLOR.g) &&
                    (color[0].b == MenuCommon.UNUSE_COLOR.b) &&
                    (color[0].a == MenuCommon.UNUSE_COLOR.a))
                {
                    SEPlayer.Play(E_SE_NO.CANCEL, false);
                    return;
                }
            }

            PurchaseManage purchaseManage = PurchaseManage.Instance;

            if (purchaseManage != null)
            {
                // 復元処理実行.
                purchaseManage.Restore();
            }
        }
    }
}
