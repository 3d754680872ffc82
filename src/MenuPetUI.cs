/*
 * Shows the owned pets as a scrollable grid of icons. Each icon is built from three sprites (pet
 * picture, rarity sheet and rarity mark), alongside a frame over the equipped pet, a scroll bar
 * and up/down arrows. The per-pet arrays are indexed by pet ID, not by list position, and the
 * constructor creates all 64 of each hidden. Every Update first hides everything in UpdateCommon;
 * when Type is PET, UpdatePet then re-activates and places sprites only for owned pets inside the
 * visible window of 20. Tapping a rarity sheet runs DetectTouch, which records the tapped pet ID
 * in mPetSelIndex and opens MenuPetDescUI. UpdatePet then reads the description's Decide value to
 * equip or unequip and closes it.
 */
using System;
using UnityEngine;
using TalvoVel;

public class MenuPetUI
{
    /// <summary>
    /// At most 20 pets are drawn at once: 5 columns by 4 rows in UpdatePet's layout.
    /// </summary>
    private const int DISP_LINE_NUM = 20;

    /// <summary>
    /// Owned-list index of the first visible pet. MenuInput.SwipeY changes it, and it is fed to the
    /// arrows and the scroll bar.
    /// </summary>
    private int mPetDispIndexOffset;// 表示インデックスのオフセット


    private MenuUIArrowUD mArrowUD;
    private MenuPetDescUI mPetDesc;

    private NgSprite[] mSprite;// ペットの画像
    private NgSprite[] mSPSheet;
    private NgSprite[] mSPMark;

    private NgSprite mSPSelect;

    private MenuUIScrollBar mScrollBar;

    /// <summary>
    /// Pet ID picked for the description view, or -1 when none. It is also the index into the
    /// per-pet sprite arrays.
    /// </summary>
    private int mPetSelIndex;	// 選択したペットインデックス

    /// <summary>
    /// Rank of the tapped sheet among active sheets. DetectTouch sets it, and it is copied to
    /// mSPSelectIndex when the description confirms.
    /// </summary>
    private int mSpriteSelIndex;	// 選択したスプライトのリストインデックス
    private int mSPSelectIndex;

    /// <summary>
    /// Only PET has per-frame drawing in Update; any other value leaves every sprite hidden after
    /// UpdateCommon.
    /// </summary>
    private E_MENU_PET_TYPE mType;
    public E_MENU_PET_TYPE Type
    {
        get { return mType; }
        set { mType = value; }
    }

    public MenuPetUI()
    {
        mArrowUD = new MenuUIArrowUD();
        mPetDesc = new MenuPetDescUI();

        mPetSelIndex = -1;
        mSpriteSelIndex = -1;
        mSPSelectIndex = -1;

        // Starts with the equipped pet's ID selected and looks up its position in the owned pet
        // list for mSPSelectIndex. Both stay -1 if no pet is equipped or no owned entry matches.
        Item ep = GameData.Instance.EquipPet;
        if (ep.IsPet)
        {
            mPetSelIndex = ep.mID;
        }

        int pet_num = GameData.Instance.CountOwnItemNum(E_ITEM_TYPE.PET);
        Item ownItem = new Item();
        for (int i = 0; i < pet_num; ++i)
        {
            if (GameData.Instance.GetOwnItem(E_ITEM_TYPE.PET, i, ref ownItem, false))
            {
                if (ownItem.mID == mPetSelIndex)
                {
                    mSPSelectIndex = i;
                    break;
                }
            }
        }

        // One slot per possible pet ID, matching the 8x8 grid of 128px pictures read from tex_pet
        // below.
        int UNIT_MAX = 64;

        NgSpriteMaterial material = NgSpriteMaterialDB.Instance.Search("tex_pet");
        if (material != null)
        {
            // スプライト
            mSprite = new NgSprite[UNIT_MAX];
            if (mSprite != null)
            {
                for (int i = 0; i < mSprite.Length; ++i)
                {
                    // Pet i's picture is cell (i%8, i/8). For i=10, left=256 and top=128, so the
                    // region is (256,128)-(384,256).
                    int left = 128 * (i % 8);
                    int top = 128 * (i / 8);
                    int right = left + 128;
                    int bottom = top + 128;
                    Vector2[] uv = material.CalcUVPosition(left, top, right, bottom);
                    NgSpriteData[] data = {
						new NgSpriteData(
							"body",
							128f, 128f,
							new Vector2(0f, 0f),
							uv[0], uv[1], uv[2], uv[3],
							new Color32(255, 255, 255, 255),
							new Color32(255, 255, 255, 255),
							new Color32(255, 255, 255, 255),
							new Color32(255, 255, 255, 255),
							128f, 128f
						),
					};
                    mSprite[i] = new NgSprite(data, material, null, "petSP");
                    if (mSprite[i] != null)
                    {
                        mSprite[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
                        mSprite[i].SetActive(false);
                    }
                }
            }


            mSPSheet = new NgSprite[UNIT_MAX];
            if (mSPSheet != null)
            {
                for (int i = 0; i < mSPSheet.Length; ++i)
                {
                    // Initial region only; UpdatePet replaces this UV each frame according to the
                    // pet's rarity.
                    Vector2[] uv = material.CalcUVPosition(0, 0 + 0, 127, 127);
                    NgSpriteData[] data = {
                    new NgSpriteData(
                        "body",
                        128f, 128f,
                        new Vector2 (0f, 0f),
                        uv[0], uv[1], uv[2], uv[3],
                        new Color32 (255, 255, 255, 255),
                        new Color32 (255, 255, 255, 255),
                        new Color32 (255, 255, 255, 255),
                        new Color32 (255, 255, 255, 255),
                        128f, 128f
                    ),
                };
                    mSPSheet[i] = new NgSprite(data, material, null, "petSP");
                    if (mSPSheet[i] != null)
                    {
                        // Only the sheets receive touches, so a pet is selected by tapping its
                        // sheet, which uses a layer value one above the picture's.
                        mSPSheet[i].EntryDetectCollideTouch(DetectTouch);
                        mSPSheet[i].SetLayer(CharaLayerDef.BASE_UI_LAYER + 1);
                        mSPSheet[i].SetActive(false);
                    }
                }
            }
        }


        material = NgSpriteMaterialDB.Instance.Search("tex_menu");
        if (material != null)
        {
            mSPMark = new NgSprite[UNIT_MAX];
            if (mSPMark != null)
            {
                for (int i = 0; i < mSPMark.Length; ++i)
                {
                    // The initial mark is the NORMAL cell, and UpdatePet swaps it per rarity. The
                    // 53x53 mark is drawn offset by (-36,+36) from the pet's position.
                    Vector2[] uv = material.CalcUVPosition(732, 245, 785, 298);
                    float width = 0 + 53f;
                    float height = 0 + 53f;
                    NgSpriteData[] data = {
						new NgSpriteData(
							"body",
							width, height,
							new Vector2(0f - 36f, 0f + 36f),
							uv[0], uv[1], uv[2], uv[3],
							new Color32(255, 255, 255, 255),
							new Color32(255, 255, 255, 255),
							new Color32(255, 255, 255, 255),
							new Color32(255, 255, 255, 255),
							0f, 0f
						),
					};
                    mSPMark[i] = new NgSprite(data, material, null, "petSP");
                    if (mSPMark[i] != null)
                    {
                        mSPMark[i].SetLayer(CharaLayerDef.BASE_UI_LAYER - 1);
                        mSPMark[i].SetActive(false);
                    }
                }
            }

            // 選択ユニットスプライト
            {
                float width = 0 + 128f;
                float height = 0 + 128f;
                Vector2[] uv = material.CalcUVPosition(631, 358, 759, 486);
                NgSpriteData[] data = {
					new NgSpriteData(
						"sel1",
						width, height,
						new Vector2(0f, 0f),
						uv[0], uv[1], uv[2], uv[3],
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						new Color32(255, 255, 255, 255),
						0f, 0f
					),
				};
                // A single frame that UpdatePet moves onto the equipped pet's slot.
                mSPSelect = new NgSprite(data, material, null, "selSP");
                if (mSPSelect != null)
                {
                    mSPSelect.SetLayer(CharaLayerDef.BASE_UI_LAYER - 2);
                    mSPSelect.SetActive(false);
                }
            }
        }

        mScrollBar = new MenuUIScrollBar(new Vector2(24f, 488f), new Vector2(20f, 480f), CharaLayerDef.BASE_UI_LAYER - 5, 179);
    }

    /// <summary>
    /// Scans pet IDs 0-99 and returns true as soon as one has its GET flag set but its READ flag
    /// clear. UpdatePet uses the same flag pair to place a new icon on a pet. It is static, so it
    /// can be queried without building the UI.
    /// </summary>
    public static bool IsNewPetExist()
    {
        int sFlag = GameFlag.NEW_PET_GET_00;
        int cFlag = GameFlag.NEW_PET_READ_00;

        for (int p = 0; p < 100; p++)
        {
            if (NgFlag.IsSet(sFlag + p) == true && NgFlag.IsSet(cFlag + p) == false)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Releases the child UIs and sprites, nulling each field so the null checks in the update
    /// methods skip them afterwards.
    /// </summary>
    public void Destroy()
    {
        if (mArrowUD != null)
        {
            mArrowUD.Destroy();
            mArrowUD = null;
        }

        if (mScrollBar != null)
        {
            mScrollBar.Destroy();
            mScrollBar = null;
        }

        if (mSPSelect != null)
        {
            mSPSelect.Destroy();
            mSPSelect = null;
        }


        if (mSPMark != null)
        {
            for (int i = mSPMark.Length - 1; i >= 0; --i)
            {
                if (mSPMark[i] != null)
                {
                    mSPMark[i].Destroy();
                    mSPMark[i] = null;
                }
            }
            mSPMark = null;
        }

        if (mSPSheet != null)
        {
            for (int i = mSPSheet.Length - 1; i >= 0; --i)
            {
                if (mSPSheet[i] != null)
                {
                    mSPSheet[i].Destroy();
                    mSPSheet[i] = null;
                }
            }
            mSPSheet = null;
        }

        if (mSprite != null)
        {
            for (int i = mSprite.Length - 1; i >= 0; --i)
            {
                if (mSprite[i] != null)
                {
                    mSprite[i].Destroy();
                    mSprite[i] = null;
                }
            }
            mSprite = null;
        }

        if (mPetDesc != null)
        {
            mPetDesc.Destroy();
            mPetDesc = null;
        }
    }


    /// <summary>
    /// UpdateCommon must run first. It hides every sprite, so UpdatePet only needs to activate
    /// those currently in view.
    /// </summary>
    public void Update()
    {
        UpdateCommon();

        switch (mType)
        {
            case E_MENU_PET_TYPE.PET:
                {
                    UpdatePet();

                    break;
                }
        }
    }


    private void UpdateCommon()
    {
        if (mArrowUD != null)
        {
            mArrowUD.Update();
        }

        // Clearing all 64 slots each frame means pets scrolled out of the window, or no longer
        // owned, vanish without any tracking.
        if (mSprite != null)
        {
            for (int i = 0; i < mSprite.Length; i++)
            {	// 表示を全部off
                mSprite[i].SetActive(false);
            }
        }

        if (mSPSheet != null)
        {
            for (int i = 0; i < mSPSheet.Length; ++i)
            {	// 表示を全部off
                mSPSheet[i].SetActive(false);
            }
        }
        if (mSPMark != null)
        {
            for (int i = 0; i < mSPMark.Length; ++i)
            {	// 表示を全部off
                mSPMark[i].SetActive(false);
            }
        }

        if (mSPSelect != null)
        {
            mSPSelect.SetActive(false);
        }

        if (mScrollBar != null)
        {
            mScrollBar.SetDisp(false);
        }
    }



    private void UpdatePet()
    {
        // 選択ボタン非表示
        // ペット情報。
        if (mSPSelect != null)
        {
            mSPSelect.SetActive(false);
        }

        // Without GameData nothing is drawn and the description is not updated.
        GameData gd = GameData.Instance;
        if (gd == null)
        {
            return;
        }

        Item ownItem = new Item();
        // A pet equal to PetDeadItem is drawn in UNUSE_COLOR, and that colour also blocks its taps
        // in DetectTouch.
        Item epi = gd.PetDeadItem;
        int pet_num = gd.CountOwnItemNum(E_ITEM_TYPE.PET);

        if (pet_num > 0)
        {
            // The offset is passed by reference so the swipe can change which owned pets fall
            // inside the window.
            MenuInput.SwipeY(pet_num, DISP_LINE_NUM, ref mPetDispIndexOffset, 5);

            if (mArrowUD != null)
            {
                mArrowUD.SetPos(new Vector2(0f, 420f), new Vector2(0f, -110f));
                mArrowUD.SetDisp(mPetDispIndexOffset, DISP_LINE_NUM, pet_num);
            }

            MenuUIIcon icon = MenuUIIcon.Instance;
            if (icon != null)
            {
                // Draws min(20, pet_num) slots: with 7 pets, 7 slots; with 30 pets, 20.
                int dsp_max = (DISP_LINE_NUM >= pet_num) ? pet_num : DISP_LINE_NUM;
                if (mScrollBar != null)
                {
                    mScrollBar.Update(new Vector2(300f, 0 + 156f), pet_num, dsp_max, mPetDispIndexOffset);
                }
                Color32 col = MenuCommon.USE_COLOR;
                // While either lock flag is set, every pet is greyed, which makes DetectTouch
                // reject its taps.
                if (NgFlag.IsSet(GameFlag.LOCK_UI_ALL1) || NgFlag.IsSet(GameFlag.LOCK_UI_ALL2))
                {
                    col = MenuCommon.UNUSE_COLOR;
                }
                Item ep = gd.EquipPet;
                for (int j = 0; j < dsp_max; j++)
                {
                    // j is the on-screen slot and i the owned-list index. If GetOwnItem fails for
                    // i, the slot is left empty.
                    int i = j + mPetDispIndexOffset;
                    if (gd.GetOwnItem(E_ITEM_TYPE.PET, i, ref ownItem, false))
                    {
                        int id = ownItem.mID;
                        // Slot j goes to column j%5 and row j/5: x = -256 + 128*(j%5), y = 348 -
                        // 128*(j/5). For j=7, x=0 and y=220; the rows run at y=348, 220, 92 and
                        // -36.
                        Vector2 pos = new Vector2(-256f + (j % 5) * 128f, 0f + 156f - 64f + 256f - (j / 5) * 128f);

                        // The frame marks the equipped pet only while no description is open.
                        if (ownItem.IsEqual(ep) && mPetDesc != null && !mPetDesc.IsDisp && mSPSelect != null)
                        {
                            mSPSelect.SetPos(pos);
                            mSPSelect.SetActive(true);
                        }

                        if (mSprite != null)
                        {
                            // Sprites are indexed by pet ID, so the same sprite follows a pet
                            // wherever it lands in the grid.
                            mSprite[id].SetPos(pos);
                            mSprite[id].SetActive(true);
                            if (ownItem.IsEqual(epi))
                            {
                                mSprite[id].SetColorAll(MenuCommon.UNUSE_COLOR);
                            }
                            else
                            {
                                mSprite[id].SetColorAll(col);
                            }
                            int newPetExistFlagGetNo = GameFlag.NEW_PET_GET_00 + id;
                            int newPetExistFlagReadNo = GameFlag.NEW_PET_READ_00 + id;

                            if (NgFlag.IsSet(newPetExistFlagGetNo) == true
                                && NgFlag.IsSet(newPetExistFlagReadNo) == false)
                            {
                                // A new pet gets an icon offset by (-28,+38) from its slot
                                // position, one layer value below the picture.
                                icon.Entry(new Vector2(pos.x - 28f, pos.y + 38f), mSprite[id].GetLayer() - 1);
                            }
                        }

                        E_ITEM_PET_RARE rare = ownItem.GetRare();
                        if (mSPSheet != null)
                        {
                            NgSpriteMaterial material = NgSpriteMaterialDB.Instance.Search("tex_pet");
                            if (material != null)
                            {
                                Vector2[] uv = null;
                                // Sheet UV comes from the bottom row of tex_pet (y 896-1023), with
                                // one 128px column per rarity starting at x=512.
                                switch (rare)
                                {
                                    case E_ITEM_PET_RARE.NORMAL: uv = material.CalcUVPosition(512, 896 + 0, 639, 1023); break;
                                    case E_ITEM_PET_RARE.RARE: uv = material.CalcUVPosition(640, 896 + 0, 767, 1023); break;
                                    case E_ITEM_PET_RARE.SUPER_RARE: uv = material.CalcUVPosition(768, 896 + 0, 895, 1023); break;
                                    case E_ITEM_PET_RARE.ULTRA_RARE: uv = material.CalcUVPosition(896, 896 + 0, 1023, 1023); break;
                                }
                                mSPSheet[id].SetUV(uv);
                            }

                            mSPSheet[id].SetPos(pos);
                            mSPSheet[id].SetActive(true);
                            if (ownItem.IsEqual(epi))
                            {
                                mSPSheet[id].SetColorAll(MenuCommon.UNUSE_COLOR);
                            }
                            else
                            {
                                mSPSheet[id].SetColorAll(col);
                            }
                        }

                        if (mSPMark != null)
                        {
                            NgSpriteMaterial material = NgSpriteMaterialDB.Instance.Search("tex_menu");
                            if (material != null)
                            {
                                Vector2[] uv = null;
                                // Mark UV picks a 53px cell from a 2x2 block at (732,245) in
                                // tex_menu: NORMAL and RARE on the top row, SUPER_RARE and
                                // ULTRA_RARE below.
                                switch (rare)
                                {
                                    case E_ITEM_PET_RARE.NORMAL: uv = material.CalcUVPosition(732, 245, 785, 298); break;
                                    case E_ITEM_PET_RARE.RARE: uv = material.CalcUVPosition(785, 245, 838, 298); break;
                                    case E_ITEM_PET_RARE.SUPER_RARE: uv = material.CalcUVPosition(732, 298, 785, 351); break;
                                    case E_ITEM_PET_RARE.ULTRA_RARE: uv = material.CalcUVPosition(785, 298, 838, 351); break;
                                }
                                mSPMark[id].SetUV(uv);
                            }

                            mSPMark[id].SetPos(pos);
                            mSPMark[id].SetActive(true);
                            if (ownItem.IsEqual(epi))
                            {
                                mSPMark[id].SetColorAll(MenuCommon.UNUSE_COLOR);
                            }
                            else
                            {
                                mSPMark[id].SetColorAll(col);
                            }
                        }
                    }
                }
            }
        }

        if (mPetDesc != null)
        {
            int num = 1;
            // Builds the selected pet as an item carrying the owned count; with nothing selected,
            // its ID is -1.
            Item item = new Item(E_ITEM_TYPE.PET, mPetSelIndex, num);
            if (gd != null)
            {
                item.mNum = gd.GetOwnItemNum(item);
            }

            mPetDesc.Update(
                item
            );

            // Decide is read only while the description is open: negative unequips, positive
            // equips, and zero leaves the description open.
            if (mPetDesc.IsDisp)
            {
                int dd = mPetDesc.Decide;
                if (dd < 0)
                {
                    // An empty Item clears the equipped pet, and every selection index is reset.
                    GameData.Instance.EquipPet = new Item();
                    mPetDesc.SetDisp(false, -1);
                    mPetSelIndex = -1;
                    mSpriteSelIndex = -1;
                    mSPSelectIndex = -1;
                }
                else if (dd > 0)
                {
                    // The pet tapped and shown in details is equipped while it is still owned.
                    if (item.mNum > 0)
                    {
                        GameData.Instance.EquipPet = item;
                    }
                    mPetDesc.SetDisp(false, -1);
                    // The confirmed sheet rank becomes the frame index, then the tap selection is
                    // cleared.
                    mSPSelectIndex = mSpriteSelIndex;

                    mPetSelIndex = -1;
                    mSpriteSelIndex = -1;
                }
            }
        }
    }


    /// <summary>
    /// Callback registered on every sheet: START plays the button animation, and TAP selects a pet.
    /// </summary>
    private void DetectTouch(NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
    {
        if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START)
        {
            sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
        }

        if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP)
        {
            // A sheet whose first corner colour matches UNUSE_COLOR in all four channels counts as
            // disabled: it plays the cancel sound and selects nothing. This covers the PetDeadItem
            // and lock-flag colouring done in UpdatePet.
            Color32[] sc = sprite.GetColor();
            if (sc != null)
            {
                if (sc[0].r == MenuCommon.UNUSE_COLOR.r)
                {
                    if (sc[0].g == MenuCommon.UNUSE_COLOR.g)
                    {
                        if (sc[0].b == MenuCommon.UNUSE_COLOR.b)
                        {
                            if (sc[0].a == MenuCommon.UNUSE_COLOR.a)
                            {
                                SEPlayer.Play(E_SE_NO.CANCEL);

                                return;
                            }
                        }
                    }
                }
            }


            // Taps are ignored while a description is already open.
            if (mPetDesc != null)
            {
                if (mPetDesc.IsDisp)
                {
                    return;
                }
            }

            int sli = -1;
            int pi = -1;
            int cnt = 0;
            // pi is the sheet's array index, which is the pet ID, and sli counts active sheets
            // with a lower index. With active sheets at IDs 2, 5 and 9, tapping 9 gives pi=9 and
            // sli=2.
            for (int i = 0; i < mSPSheet.Length; ++i)
            {
                if (mSPSheet[i] == sprite)
                {
                    pi = i;
                    sli = cnt;
                }
                if (mSPSheet[i].IsActive())
                {
                    ++cnt;
                }
            }

            if (pi >= 0)
            {
                mPetSelIndex = pi;
            }
            if (sli >= 0)
            {
                mSpriteSelIndex = sli;
            }

            // Opening the description with mPetSelIndex is what UpdatePet later reacts to through
            // Decide.
            if (mPetDesc != null)
            {
                SEPlayer.Play(E_SE_NO.DECISION);

                mPetDesc.SetDisp(true, mPetSelIndex);
            }
        }
    }
}
