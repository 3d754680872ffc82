/*
 * Shows a modal panel that asks whether to start a dungeon run, with an optional repeat-count
 * selector from 1 to 9, the stamina the run will cost, and the player's current and maximum
 * stamina. The constructor builds all sprites once and leaves them hidden. SetDisp shows or hides
 * them together, resets the choice and count, and holds LOCK_UI_ALL2 while visible. Update
 * recolours the frame and buttons and issues the number draws on each call. Taps arrive through
 * DetectTouch, which adjusts mCount, copies it into GameData.LoopCount and LoopCountMax, and sets
 * Decide for the caller to read; Destroy releases every sprite.
 */
using UnityEngine;
using TalvoVel;

class MenuDungeonPlayCountUI
{

    /// <summary>
    /// Three-piece frame (left, stretched center, right) that shows the repeat count; sprite index
    /// 0 is the left piece and 2 the right, which DetectTouch treats as decrement and increment
    /// targets.
    /// </summary>
    NgSprite mSPFrame;
    NgSprite mSPFont1;
    NgSprite mSPFont2;
    NgSprite mSPBtnYes;
    NgSprite mSPBtnNo;
    /// <summary>
    /// Full-screen dark filter, on the highest layer value among the panel's sprites.
    /// </summary>
    NgSprite mSPBack;

    /// <summary>
    /// Repeat count chosen on the frame, kept within 1..9 by DetectTouch and reset to 1 by
    /// SetDisp(true).
    /// </summary>
    int mCount = 1;

    /// <summary>
    /// 0 while undecided, 1 after an accepted Yes tap, -1 after an accepted No tap; once nonzero,
    /// both buttons ignore taps until SetDisp(true) sets it back to 0.
    /// </summary>
    int mDecide;
    /// <summary>
    /// 決定
    /// </summary>
    public int Decide
    {
        get
        {
            return this.mDecide;
        }
        set
        {
            this.mDecide = value;
        }
    }

    bool mIsDisp;
    /// <summary>
    /// 表示しているか
    /// </summary>
    public bool IsDisp
    {
        get
        {
            return this.mIsDisp;
        }
    }

    public MenuDungeonPlayCountUI()
    {
        // Every sprite is layered from this value: the filter at layer, the frame at layer - 1,
        // the labels and buttons at layer - 2, and the count number at the frame's layer - 1.
        int layer = (int)CharaLayerDef.BASE_UI_LAYER - 5;

        // Panel anchor that the other sprites are offset from, e.g. font1 at (-120, 50), font2 at
        // (-180, 0), Yes at (-100, -80) and No at (100, -80); the filter is not placed from it.
        Vector2 pos = new Vector2(0, 220);

        NgSpriteMaterial spData;

        // If the menu texture is not found, the frame and both labels stay null; later code checks
        // each for null, so only the buttons and filter then appear.
        spData = NgSpriteMaterialDB.Instance.Search("tex_menu2");
        if (spData != null)
        {
            // The left piece uses the same 447..561 x range as the right piece with the bounds
            // swapped, and the center samples a 32 pixel strip (415..447) that is stretched to
            // drawWidth.
            Vector2[] uvLeft = spData.CalcUVPosition(561, 0, 447, 254);
            Vector2[] uvCenter = spData.CalcUVPosition(415, 0, 415 + 32, 254);
            Vector2[] uvRight = spData.CalcUVPosition(447, 0, 561, 254);

            float width = 114f;
            float height = 254f;

            float drawWidth = 200f;
            float drawHeight = 254f;

            // Side pieces sit half the center width plus half their own width from the middle: 200
            // * 0.5 + 114 * 0.5 = 157, so they are at x = -157 and x = 157 and meet the stretched
            // center's edges.
            NgSpriteData[] aSpriteData = new NgSpriteData[]{
                new NgSpriteData("left",
                    width, height,
                    new Vector2(-drawWidth * 0.5f - width * 0.5f, 0),
                    uvLeft[0], uvLeft[1], uvLeft[2], uvLeft[3],
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    width, height
                    ),
                new NgSpriteData("center",
                    drawWidth, drawHeight,
                    new Vector2(0, 0),
                    uvCenter[0], uvCenter[1], uvCenter[2], uvCenter[3],
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    width, height
                    ),
                new NgSpriteData("right",
                    width, height,
                    new Vector2(drawWidth * 0.5f + width * 0.5f, 0),
                    uvRight[0], uvRight[1], uvRight[2], uvRight[3],
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    width, height
                    ),

            };
            mSPFrame = new NgSprite(aSpriteData, spData, null, "frame");
            if (mSPFrame != null)
            {
                mSPFrame.SetLayer(layer - 1);
                mSPFrame.SetPos(pos);
                // The buttons get this same handler when they are created, so DetectTouch tells
                // the three apart by comparing the sprite reference.
                mSPFrame.EntryDetectCollideTouch(this.DetectTouch);
            }

            // Label region 774..1023 by 174..225 gives a 249 x 51 sprite; font2 below uses the
            // right part of the same strip, 892..1023, giving 131 x 51.
            Vector2[] uvPos1 = spData.CalcUVPosition(774, 174, 1023, 225);
            aSpriteData = new NgSpriteData[]{
                new NgSpriteData("map",
                    1023 - 774, 225 - 174,
                    Vector2.zero,
                    uvPos1[0], uvPos1[1], uvPos1[2], uvPos1[3],
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    0f, 0f
                    ),

                };
            mSPFont1 = new NgSprite(aSpriteData, spData, null, "font1");
            if (mSPFont1 != null)
            {
                mSPFont1.SetLayer(layer - 2);
                mSPFont1.SetPos(new Vector2(pos.x - 120f, pos.y - 170f));
            }

            Vector2[] uvPos2 = spData.CalcUVPosition(892, 174, 1023, 225);
            aSpriteData = new NgSpriteData[]{
                new NgSpriteData("map",
                    1023 - 892, 225 - 174,
                    Vector2.zero,
                    uvPos2[0], uvPos2[1], uvPos2[2], uvPos2[3],
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    0f, 0f
                    ),

                };
            mSPFont2 = new NgSprite(aSpriteData, spData, null, "font2");
            if (mSPFont2 != null)
            {
                mSPFont2.SetLayer(layer - 2);
                mSPFont2.SetPos(new Vector2(pos.x - 180f, pos.y - 220f));
            }
        }

        mSPBtnYes = MenuUIUtility.CreateDecideButton(E_MENU_DECIDE_BTN.DECIDE, DetectTouch, new Vector2(pos.x - 100f, pos.y - 300f), layer - 2);
        mSPBtnNo = MenuUIUtility.CreateDecideButton(E_MENU_DECIDE_BTN.CANCEL, DetectTouch, new Vector2(pos.x + 100f, pos.y - 300f), layer - 2);

        // フィルタ画像
        spData = NgSpriteMaterialDB.Instance.Search("tex_white");
        if (spData != null)
        {
            int width = 0;
            int height = 0;
            // The whole white texture is mapped, then tinted black with alpha 192 so it renders as
            // a translucent black sheet the size of the base display.
            spData.GetTextureSize(ref width, ref height);

            Vector2[] uv = spData.CalcUVPosition(0, 0, width, height);

            NgSpriteData[] aSpriteData = new NgSpriteData[]{
                new NgSpriteData("body",
                    GameManage.BASE_DISPLAY_SIZE.x, GameManage.BASE_DISPLAY_SIZE.y,
                    new Vector2(0, 0),
                    uv[0], uv[1], uv[2], uv[3],
                    new Color32(0, 0, 0, 192),
                    new Color32(0, 0, 0, 192),
                    new Color32(0, 0, 0, 192),
                    new Color32(0, 0, 0, 192),
                    0, 0
                    )
                };

            mSPBack = new NgSprite(aSpriteData, spData, null, "Filter");
            if (mSPBack != null)
            {
                mSPBack.SetLayer(layer);
            }
        }

        // Starts hidden; this also clears LOCK_UI_ALL2 and leaves GameData untouched, because the
        // reset branch runs only when showing.
        this.SetDisp(false);
    }

    /// <summary>
    /// Releases the sprites in reverse creation order and nulls each field, so a second call does
    /// nothing.
    /// </summary>
    public void Destroy()
    {
        if (mSPBack != null)
        {
            mSPBack.Destroy();
            mSPBack = null;
        }

        if (mSPBtnNo != null)
        {
            mSPBtnNo.Destroy();
            mSPBtnNo = null;
        }

        if (mSPBtnYes != null)
        {
            mSPBtnYes.Destroy();
            mSPBtnYes = null;
        }

        if (mSPFont2 != null)
        {
            mSPFont2.Destroy();
            mSPFont2 = null;
        }

        if (mSPFont1 != null)
        {
            mSPFont1.Destroy();
            mSPFont1 = null;
        }

        if (mSPFrame != null)
        {
            mSPFrame.Destroy();
            mSPFrame = null;
        }
    }

    /// <summary>
    /// Showing resets Decide to 0 and the count to 1 and pushes that count into GameData, so each
    /// opening starts from a single run; hiding keeps the last values.
    /// </summary>
    public void SetDisp(bool isDisp)
    {
        this.mIsDisp = isDisp;

        if (isDisp == true)
        {
            this.mDecide = 0;
            this.mCount = 1;

            GameData gameData = GameData.Instance;
            if(gameData != null)
            {
                gameData.LoopCount = mCount;
                gameData.LoopCountMax = mCount;
            }
        }
        
        if (mSPBtnNo != null)
        {
            mSPBtnNo.SetActive(isDisp);
        }

        if (mSPBtnYes != null)
        {
            mSPBtnYes.SetActive(isDisp);
        }

        if (mSPFrame != null)
        {
            // The frame appears only when stage looping is enabled and not locked; otherwise it
            // stays hidden even while the panel is shown, and taps cannot raise the count.
            if (NgFlag.IsSet(GameFlag.USE_STAGE_LOOP) && !NgFlag.IsSet(GameFlag.LOCK_USE_STAGE_LOOP))
            {
                mSPFrame.SetActive(isDisp);
            }
            else
            {
                mSPFrame.SetActive(false);
            }
        }

        if (mSPFont1 != null)
        {
            mSPFont1.SetActive(isDisp);
        }

        if (mSPFont2 != null)
        {
            mSPFont2.SetActive(isDisp);
        }

        if (mSPBack != null)
        {
            mSPBack.SetActive(isDisp);
        }

        // LOCK_UI_ALL2 stays set for as long as the panel is shown.
        if(isDisp == true)
        {
            NgFlag.SetFlag(GameFlag.LOCK_UI_ALL2);
        }
        else
        {
            NgFlag.ClearFlag(GameFlag.LOCK_UI_ALL2);
        }
    }

    public void Update()
    {
        GameData gameData = GameData.Instance;

        // Same condition as in SetDisp, checked again here so the frame colours and the count are
        // only drawn while looping is available.
        if (NgFlag.IsSet(GameFlag.USE_STAGE_LOOP) && !NgFlag.IsSet(GameFlag.LOCK_USE_STAGE_LOOP))
        {
            if (mSPFrame != null)
            {
                // All three pieces are reset to the active colour, then the left piece is greyed
                // at the minimum and the right piece when the count is 9 or GameData rejects count
                // + 1, matching the limits DetectTouch enforces.
                mSPFrame.SetRGBAll(MenuCommon.USE_COLOR);
                if (mCount <= 1)
                {
                    mSPFrame.SetColor(MenuCommon.UNUSE_COLOR, 0);
                }
                if (mCount >= 9 || IsUpLoopCount() == false)
                {
                    mSPFrame.SetColor(MenuCommon.UNUSE_COLOR, 2);
                }

                Vector2 pos = (Vector2)mSPFrame.GetPos();

                // Count drawn at the frame's center, one layer value below the frame.
                NumberDrawer.Draw(E_NUMBER_TYPE.LL, mCount,
                    new Vector2(pos.x, pos.y),
                    new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                    Vector2.zero,
                    mSPFrame.GetLayer() - 1,
                    E_NUMBER_POS.LEFT, -1, 1f);
            }
        }

        // ボタン
        if (mSPBtnYes != null)
        {
            // Yes is greyed when GameData reports the dungeon cannot be played, after a choice is
            // made, or while LOCK_UI_ALL1 is set, the same cases in which a tap on it is refused.
            mSPBtnYes.SetRGBAll(MenuCommon.USE_COLOR);
            if (IsPlayDungeon() == false)
            {
                mSPBtnYes.SetRGBAll(MenuCommon.UNUSE_COLOR);
            }

            if (mDecide != 0 || NgFlag.IsSet(GameFlag.LOCK_UI_ALL1))
            {
                mSPBtnYes.SetRGBAll(MenuCommon.UNUSE_COLOR);
            }
        }

        if (mSPBtnNo != null)
        {
            mSPBtnNo.SetRGBAll(MenuCommon.USE_COLOR);
            // No is greyed during the dungeon tutorial, after a choice, or while LOCK_UI_ALL1 is
            // set, matching the cases DetectTouch refuses.
            if (TutorialSystem.IsTutorial(E_TUTORIAL_NO.DUNGEON))
            {
                mSPBtnNo.SetRGBAll(MenuCommon.UNUSE_COLOR);
            }

            if (mDecide != 0 || NgFlag.IsSet(GameFlag.LOCK_UI_ALL1))
            {
                mSPBtnNo.SetRGBAll(MenuCommon.UNUSE_COLOR);
            }

        }

        // 冒険ポイント
        if (mSPFont1 != null)
        {
            int stamina = 0;

            if (gameData != null)
            {
                // Value from GameData.CalcLostStamina, drawn 140 to the right of the label; 0 when
                // GameData is missing.
                stamina = gameData.CalcLostStamina();
            }

            Vector2 pos = (Vector2)mSPFont1.GetPos();

            NumberDrawer.Draw(E_NUMBER_TYPE.L, stamina,
                new Vector2(pos.x + 140f, pos.y),
                new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                Vector2.zero, mSPFont1.GetLayer());
        }

        if (mSPFont2 != null)
        {
            int stamina = 0;

            if (gameData != null)
            {
                BattleParam bp = gameData.PlayerBattleParam;
                stamina = bp.mVital.mStamina;
            }

            Vector2 pos = (Vector2)mSPFont2.GetPos();
            // Current stamina is drawn 180 right of the label, then a slash at the end of those
            // digits, then the maximum one digit-width further on, using the width of the number 1
            // as the slash's advance; e.g. with stamina 35 the slash starts at x + 180 + width of
            // "35".
            pos.x += 180f;
            pos.y += 0f;

            NumberDrawer.Draw(E_NUMBER_TYPE.L, stamina,
                pos,
                new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                Vector2.zero, mSPFont2.GetLayer());

            pos.x += NumberDrawer.CalcDrawWidth(stamina, E_NUMBER_TYPE.L);

            NumberDrawer.DrawSlash(E_NUMBER_TYPE.L, pos,
                new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                Vector2.zero, mSPFont2.GetLayer());

            int maxStamina = 0;

            if (gameData != null)
            {
                BattleParam bp = gameData.PlayerBattleParam;
                maxStamina = bp.mVital.mMaxStamina;
            }

            pos.x += NumberDrawer.CalcDrawWidth(1, E_NUMBER_TYPE.L);

            NumberDrawer.Draw(E_NUMBER_TYPE.L, maxStamina,
                pos,
                new Color32(0xFF, 0xFF, 0xFF, 0xFF),
                Vector2.zero, mSPFont2.GetLayer());
        }
    }

    /// <summary>
    /// Whether the count may rise: asks GameData.IsPlayDungeon with mCount + 1; false without
    /// GameData, which also greys the right piece and blocks increments.
    /// </summary>
    bool IsUpLoopCount()
    {
        GameData gameData = GameData.Instance;
        if(gameData == null)
        {
            return false;
        }

        return gameData.IsPlayDungeon(mCount + 1);
    }

    /// <summary>
    /// Same GameData check with -1 as the argument; it decides whether Yes is coloured as usable
    /// and whether a tap on it is accepted.
    /// </summary>
    bool IsPlayDungeon()
    {
        GameData gameData = GameData.Instance;
        if (gameData == null)
        {
            return false;
        }

        return gameData.IsPlayDungeon(-1);
    }

    /// <summary>
    /// START plays the button animation on whichever sprite was touched; TAP does the work below,
    /// with index being the touched piece of the sprite's data (0..2 for the frame).
    /// </summary>
    void DetectTouch(NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
    {
        //-------------------------
        // 当たり判定
        //-------------------------
        if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START)
        {
            sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
        }

        //-------------------------
        // 当たり判定
        //-------------------------
        if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP)
        {
            if (sprite == this.mSPFrame)
            {
                if (NgFlag.IsSet(GameFlag.USE_STAGE_LOOP) && !NgFlag.IsSet(GameFlag.LOCK_USE_STAGE_LOOP))
                {
                    GameData gameData = GameData.Instance;
                    if (gameData != null)
                    {
                        // before shows whether the count changed: a change plays DECISION,
                        // otherwise CANCEL, so taps on the center piece (index 1) or at a limit
                        // play CANCEL; e.g. at 9, tapping the right piece leaves 9 and plays
                        // CANCEL.
                        int before = this.mCount;

                        if (index == 2)
                        {
                            bool isOk = IsUpLoopCount();
                            if (isOk)
                            {
                                mCount++;
                                if (mCount > 9)
                                {
                                    mCount = 9;
                                }
                            }
                        }
                        else if (index == 0)
                        {
                            mCount--;
                            if (mCount < 1)
                            {
                                mCount = 1;
                            }
                        }

                        if (before != this.mCount)
                        {
                            SEPlayer.Play(E_SE_NO.DECISION);
                        }
                        else
                        {
                            SEPlayer.Play(E_SE_NO.CANCEL);
                        }

                        // GameData receives the same value for LoopCount and LoopCountMax.
                        gameData.LoopCount = mCount;
                        gameData.LoopCountMax = mCount;
                    }
                }
                else
                {
                    // When looping is unavailable, a frame tap forces the count back to 1 instead
                    // of changing it.
                    this.mCount = 1;
                    GameData gameData = GameData.Instance;
                    if (gameData != null)
                    {
                        gameData.LoopCount = mCount;
                        gameData.LoopCountMax = mCount;
                    }
                }
            }
            else if (sprite == this.mSPBtnYes)
            {
                // Once a choice is made, further taps return before any sound plays.
                if(this.mDecide != 0)
                {
                    return;
                }

                // Yes is accepted only when the dungeon is playable and LOCK_UI_ALL1 is clear;
                // accepting also sets TUTORIAL_END_DUNGEON, while a refused tap leaves mDecide at
                // 0 and plays CANCEL.
                if (IsPlayDungeon())
                {
                    if (!NgFlag.IsSet(GameFlag.LOCK_UI_ALL1) && this.mDecide == 0)
                    {
                        this.mDecide = 1;
                        // ダンジョンを実行する
                        NgFlag.SetFlag(GameFlag.TUTORIAL_END_DUNGEON);

                    }
                }

                if (this.mDecide == 1)
                {
                    SEPlayer.Play(E_SE_NO.DECISION);
                }
                else
                {
                    SEPlayer.Play(E_SE_NO.CANCEL);
                }

            }
            else if (sprite == this.mSPBtnNo)
            {
                if(this.mDecide != 0)
                {
                    return;
                }

                // No is refused while LOCK_UI_ALL1 is set or during the dungeon tutorial, leaving
                // mDecide at 0 and playing CANCEL.
                if (!NgFlag.IsSet(GameFlag.LOCK_UI_ALL1))
                {
                    if (!TutorialSystem.IsTutorial(E_TUTORIAL_NO.DUNGEON))
                    {
                        if (this.mDecide == 0)
                        {
                            this.mDecide = -1;
                        }
                    }
                }


                if (this.mDecide < 0)
                {
                    SEPlayer.Play(E_SE_NO.DECISION);
                }
                else
                {
                    SEPlayer.Play(E_SE_NO.CANCEL);
                }
            }
        }
    }
}
