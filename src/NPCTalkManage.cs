/*
 * Runs the talk panel shown with the main menu. Each update it picks which character speaks, what
 * it says and which king animation plays, then drives the talk window, three character sprites and
 * one chair sprite. A single instance lives in sInstance: Create builds it and Delete releases it.
 * While it is null, the other static entry points return false or do nothing. Update calls
 * JudgeNPC to choose mNPCType, mMsg and mNPCAnimKing from the tutorial, game flags and menus. It
 * then calls SetMsg to show or hide the window and characters. Randomly chosen message IDs are
 * remembered in mMsgIDTmp so the same line stays up across frames.
 */
using System;
using UnityEngine;
using TalvoVel;
/// <summary>
/// NPCと会話管理
/// </summary>
public class NPCTalkManage
{
    /// <summary>
    /// インスタンス参照
    /// </summary>
    private static NPCTalkManage sInstance = null;
    /// <summary>
    /// 会話ウインドウ
    /// </summary>
    private MenuUITalkWindow mTalkWindow = null;
    /// <summary>
    /// 王様
    /// </summary>
    private NPC mNPCKing = null;
    /// <summary>
    /// 店員
    /// </summary>
    private NPC mNPCShopper = null;
    /// <summary>
    /// プレイヤー
    /// </summary>
    private NPC mNPCPlayer = null;

    /// <summary>
    /// 椅子スプライト1
    /// </summary>
    private NgSprite mSpChair1 = null;
    /// <summary>
    /// 椅子スプライト2
    /// </summary>
    private NgSprite mSpChair2 = null;
    /// <summary>
    /// 椅子スプライト3
    /// </summary>
    private NgSprite mSpChair3 = null;

    /// <summary>
    /// ウインドウのタイプ
    /// NGUIで選択した文字が見切れる問題を解消するため、ウィンドウサイズを2種類設定する
    /// </summary>
    private E_TALK_WINDOW_TYPE mWindowType;

    /// <summary>
    /// 前回フレームのメインメニュー種類
    /// </summary>
    private E_MENU_MAIN mMainMenuOld;
    /// <summary>
    /// Sub menu from the previous update. UpdateCore stores it only after JudgeNPC runs, so the
    /// shop branch reads last frame's sub menu when choosing which list's description to show.
    /// </summary>
    private E_MENU_SUB mMainMenuSubOld;

    /// <summary>
    /// メッセージ
    /// </summary>
    private string mMsg;
    /// <summary>
    /// メッセージID一時保管
    /// </summary>
    private int mMsgIDTmp;
    /// <summary>
    /// 登場するNPCタイプ
    /// </summary>
    private E_NPC_TYPE mNPCType;
    /// <summary>
    /// 王様のアニメタイプ
    /// </summary>
    private E_ANIM_NO mNPCAnimKing;

    /// <summary>
    /// private コンストラクタ
    /// </summary>
    private NPCTalkManage()
    {
        // All three characters share one screen position; SetMsg makes only the one matching
        // mNPCType active.
        mTalkWindow = new MenuUITalkWindow();

        // 位置
        Vector2 pos = new Vector2(-207, -240);

        // 王様
        mNPCKing = new NPC("tex_king", pos, E_NPC_TYPE.KING);

        // 店員
        mNPCShopper = new NPC("tex_npc00", pos, E_NPC_TYPE.SHOPPER);

        // プレイヤー
        string playerTex = "tex_player_menu00";
        // Wizard players get a second player menu texture; every other job keeps the first.
        if (GameData.Instance.PlayerJobType == E_JOB_TYPE.WIZARD)
        {
            playerTex = "tex_player_menu01";
        }
        mNPCPlayer = new NPC(playerTex, pos, E_NPC_TYPE.PLAYER);

        // 椅子スプライト表示
        NgSpriteMaterial m = NgSpriteMaterialDB.Instance.Search("tex_menu");
        // If the "tex_menu" material is not found, no chair sprites are made and all three chair
        // fields stay null. ClearCore, SetMsg and Destroy all check for that.
        if (m != null)
        {
            Vector2 sizeChair = new Vector2(230, 257);
            Vector2 posChair = new Vector2(-207, -442);
            // 黒スプライト
            Vector2[] uv = m.CalcUVPosition(319, 492, 549, 749);
            // Each chair is one sprite with the same size and position and full white vertex
            // colors. Each is cut from a different region of the same material, and SetMsg picks
            // one per speaker.
            NgSpriteData[] chair1Sprite = new NgSpriteData[1]{
					new NgSpriteData(
						"sel1",
						sizeChair.x, sizeChair.y,
						posChair,
						uv[0], uv[1], uv[2], uv[3],
						new Color32((byte)255, (byte)255, (byte)255, (byte)255), new Color32((byte)255, (byte)255, (byte)255, (byte)255), new Color32((byte)255, (byte)255, (byte)255, (byte)255), new Color32((byte)255, (byte)255, (byte)255, (byte)255),
						0.0f, 0.0f
					)
			};
            mSpChair1 = new NgSprite(
                chair1Sprite,
                m,
                null,
                "chair1SP"
                );
            // One layer above the base UI layer. Every chair starts hidden until SetMsg activates
            // the current speaker's chair.
            mSpChair1.SetLayer(CharaLayerDef.BASE_UI_LAYER + 1);
            mSpChair1.SetActive(false);

            // 青スプライト
            Vector2[] uv2 = m.CalcUVPosition(553, 492, 783, 749);
            NgSpriteData[] chair2Sprite = new NgSpriteData[1]{
					new NgSpriteData(
						"sel1",
						sizeChair.x, sizeChair.y,
						posChair,
						uv2[0], uv2[1], uv2[2], uv2[3],
						new Color32((byte)255, (byte)255, (byte)255, (byte)255), new Color32((byte)255, (byte)255, (byte)255, (byte)255), new Color32((byte)255, (byte)255, (byte)255, (byte)255), new Color32((byte)255, (byte)255, (byte)255, (byte)255),
						0.0f, 0.0f
					)
			};
            mSpChair2 = new NgSprite(
                chair2Sprite,
                m,
                null,
                "chair2SP"
                );
            mSpChair2.SetLayer(CharaLayerDef.BASE_UI_LAYER + 1);
            mSpChair2.SetActive(false);

            // 白スプライト
            Vector2[] uv3 = m.CalcUVPosition(787, 492, 1017, 749);
            NgSpriteData[] chair3Sprite = new NgSpriteData[1]{
					new NgSpriteData(
						"sel1",
						sizeChair.x, sizeChair.y,
						posChair,
						uv3[0], uv3[1], uv3[2], uv3[3],
						new Color32((byte)255, (byte)255, (byte)255, (byte)255), new Color32((byte)255, (byte)255, (byte)255, (byte)255), new Color32((byte)255, (byte)255, (byte)255, (byte)255), new Color32((byte)255, (byte)255, (byte)255, (byte)255),
						0.0f, 0.0f
					)
			};
            mSpChair3 = new NgSprite(
                chair3Sprite,
                m,
                null,
                "chair3SP"
                );
            mSpChair3.SetLayer(CharaLayerDef.BASE_UI_LAYER + 1);
            mSpChair3.SetActive(false);
        }
        // _UNUSE and NONE mark that no menu has been seen yet.
        mMainMenuOld = E_MENU_MAIN._UNUSE;
        mMainMenuSubOld = E_MENU_SUB.NONE;
        // -1 lies outside every range GetRandomMsg checks, so the first pick in any range is
        // random.
        mMsgIDTmp = -1;
        mNPCType = E_NPC_TYPE.NONE;
        mNPCAnimKing = E_ANIM_NO.NORMAL;
    }

    /// <summary>
    /// ウィンドウのタイプ
    /// NGUIで選択した文字が見切れる問題を解消するため、ウィンドウサイズを2種類設定する
    /// </summary>
    public static bool IsBigWindow()
    {
        // SetMsg selects C only for messages longer than 22 characters. Returns false when no
        // instance exists.
        return sInstance != null && sInstance.mWindowType == E_TALK_WINDOW_TYPE.C;
    }

    /// <summary>
    /// ウィンドウの表示が終了しているか
    /// </summary>
    public static bool IsEndCaption()
    {
        // Returns false while no instance exists.
        return sInstance != null && sInstance.mTalkWindow.IsEndCaption;
    }

    /// <summary>
    /// インスタンス生成
    /// </summary>
    public static bool Create()
    {
        // Calling Create again keeps the existing instance. The constructor reads
        // GameData.Instance and NgSpriteMaterialDB.Instance, so both must be ready at first
        // creation.
        if (sInstance == null)
        {
            sInstance = new NPCTalkManage();
        }

        return (sInstance != null);
    }

    /// <summary>
    /// インスタンス削除
    /// </summary>
    public static void Delete()
    {
        if (sInstance != null)
        {
            // The static reference is cleared whether or not there was an instance to destroy.
            sInstance.Destroy();
        }
        sInstance = null;
    }

    /// <summary>
    /// 開放
    /// </summary>
    private void Destroy()
    {
        // Releases in reverse of construction order (chairs, characters, then the talk window),
        // setting each field to null after destroying it.
        if (mSpChair3 != null)
        {
            mSpChair3.Destroy();
            mSpChair3 = null;
        }
        if (mSpChair2 != null)
        {
            mSpChair2.Destroy();
            mSpChair2 = null;
        }
        if (mSpChair1 != null)
        {
            mSpChair1.Destroy();
            mSpChair1 = null;
        }
        if (mNPCPlayer != null)
        {
            mNPCPlayer.Destroy();
            mNPCPlayer = null;
        }
        if (mNPCShopper != null)
        {
            mNPCShopper.Destroy();
            mNPCShopper = null;
        }
        if (mNPCKing != null)
        {
            mNPCKing.Destroy();
            mNPCKing = null;
        }
        if (mTalkWindow != null)
        {
            mTalkWindow.Destroy();
            mTalkWindow = null;
        }
    }

    /// <summary>
    /// モーション再生
    /// </summary>
    public static void PlayMotion(E_NPC_TYPE npcType, E_ANIM_NO animNo)
    {
        if (sInstance != null)
        {
            sInstance.PlayMotionCore(npcType, animNo);
        }
    }

    /// <summary>
    /// モーション再生
    /// </summary>
    public void PlayMotionCore(E_NPC_TYPE npcType, E_ANIM_NO animNo)
    {
        // NONE or an unlisted type matches no case and is ignored. A king animation set here is
        // replaced on the next Update, because SetMsg reapplies mNPCAnimKing every frame.
        switch (npcType)
        {
            case E_NPC_TYPE.KING: if (mNPCKing != null) { mNPCKing.SetAnim(animNo); } break;
            case E_NPC_TYPE.SHOPPER: if (mNPCShopper != null) { mNPCShopper.SetAnim(animNo); } break;
            case E_NPC_TYPE.PLAYER: if (mNPCPlayer != null) { mNPCPlayer.SetAnim(animNo); } break;
        }
    }

    /// <summary>
    /// 更新
    /// </summary>
    public static void Update(MenuShopUI shopUI, MenuEquipUI equipUI, E_MENU_MAIN mainMenu, E_MENU_SUB subMenu)
    {
        if (sInstance != null)
        {
            sInstance.UpdateCore(shopUI, equipUI, mainMenu, subMenu);
        }
    }

    /// <summary>
    /// 更新
    /// </summary>
    private void UpdateCore(MenuShopUI shopUI, MenuEquipUI equipUI, E_MENU_MAIN mainMenu, E_MENU_SUB subMenu)
    {
        // Order matters: JudgeNPC reads mMainMenuSubOld before it is overwritten below, and SetMsg
        // needs the speaker and text that JudgeNPC just chose.
        JudgeNPC(shopUI, equipUI, mainMenu, subMenu);
        SetMsg(mMsg);
        if (mTalkWindow != null)
        {
            mTalkWindow.Update();
        }
        mMainMenuOld = mainMenu;
        mMainMenuSubOld = subMenu;
    }


    /// <summary>
    /// 登場するNPCの判定
    /// </summary>
    private void JudgeNPC(MenuShopUI shopUI, MenuEquipUI equipUI, E_MENU_MAIN mainMenu, E_MENU_SUB subMenu)
    {
        // チュートリアル中なら王様固定
        if (TutorialSystem.IsTutorial())
        {
            // During the tutorial the king always speaks the tutorial's current message. This
            // branch does not reset mNPCAnimKing, so it keeps its last value.
            int msgID = -1;

            mNPCType = E_NPC_TYPE.KING;

            // メッセージ取得
            TutorialSystem ts = TutorialSystem.Instance;
            if (ts != null)
            {
                msgID = ts.MsgID;
            }
            string msg = null;
            // A missing TutorialSystem or a negative ID leaves msg null, which leads to the hidden
            // case below.
            if (msgID >= 0)
            {
                msg = MsgDatabase.Instance.GetMsg(msgID);
                // メッセージが異なっていたら情報更新
                mMsgIDTmp = msgID;
            }

            if (msg != null)
            {
                if (mMsg == null)
                {
                    mMsg = msg;
                }
                else
                {
                    if (!mMsg.Equals(msg))
                    {
                        mMsg = msg;
                    }
                }
            }
            else
            {
                // Without tutorial text, both speaker and message are cleared so SetMsg hides the
                // window.
                mNPCType = E_NPC_TYPE.NONE;
                mMsg = null;
            }
        }
        else
        {
            int msgID = -1;
            string msg = null;
            // Speaker and king animation are reset every frame and rebuilt from the menu. A menu
            // not handled below leaves the speaker NONE, which hides the window.
            mNPCType = E_NPC_TYPE.NONE;
            mNPCAnimKing = E_ANIM_NO.NORMAL;

            //================================
            // メインメニューによって登場するNPCが異なる
            //================================
            // キング
            if (mainMenu == E_MENU_MAIN.DUNGEON)
            {
                mNPCType = E_NPC_TYPE.KING;

                // Checks run in priority order: the first-play greeting, each login bonus, the
                // greeting before any field visit, then the clear or failure lines. Each case has
                // a separate ID used when MenuDungeonUI.IsHellOpen is true.
                if (!NgFlag.IsSet(GameFlag.GAME_FIRST_PLAY))
                {
                    // 最初の挨拶
                    msgID = 2050;
                }
                else if (NgFlag.IsSet(GameFlag.LOGIN_BONUS_EXP25))
                {
                    // 経験値２５％ボーナスの挨拶
                    if (MenuDungeonUI.IsHellOpen())
                    {
                        msgID = 2450;
                    }
                    else
                    {
                        msgID = 2000;
                    }
                }
                else if (NgFlag.IsSet(GameFlag.LOGIN_BONUS_GOLD25))
                {
                    // ゴールド２５％ボーナスの挨拶
                    if (MenuDungeonUI.IsHellOpen())
                    {
                        msgID = 2451;
                    }
                    else
                    {
                        msgID = 2001;
                    }
                }
                else if (NgFlag.IsSet(GameFlag.LOGIN_BONUS_ITEM25))
                {
                    // アイテムドロップ率２５％上昇ボーナスの挨拶
                    if (MenuDungeonUI.IsHellOpen())
                    {
                        msgID = 2452;
                    }
                    else
                    {
                        msgID = 2002;
                    }
                }
                else if (NgFlag.IsSet(GameFlag.LOGIN_BONUS_DEATH_MARCH))
                {
                    // 死の行軍継続ボーナス
                    if (MenuDungeonUI.IsHellOpen())
                    {
                        msgID = 2453;
                    }
                    else
                    {
                        msgID = 2003;
                    }
                }
                else if (!GameData.Instance.IsGoToField)
                {
                    // 通常挨拶
                    if (MenuDungeonUI.IsHellOpen())
                    {
                        msgID = GetRandomMsg(2460, 2470);
                    }
                    else
                    {
                        // Draws from 2400 to 2409; the upper bound is exclusive.
                        msgID = GetRandomMsg(2400, 2410);
                    }

                }
                else if (GameData.Instance.IsClearStage)
                {
                    // ステージクリアのお祝いメッセージ
                    if (GameData.Instance.IsOpenNewStage)
                    {
                        // ステージ開放のお祝いメッセージ
                        int openStageCount = GameData.Instance.CountOpenDungeon();

                        // Indexed by how many dungeons are open: with 3 open, msgID = 2100 + 3 - 1
                        // = 2102.
                        msgID = 2100 + openStageCount - 1;
                    }
                    else if (MenuDungeonUI.IsHellOpen())
                    {
                        msgID = GetRandomMsg(2430, 2440);
                    }
                    else
                    {
                        msgID = GetRandomMsg(2220, 2230);
                    }
                    // ちょっとうれしい
                    mNPCAnimKing = E_ANIM_NO.PLEASURE;
                }
                else
                {
                    // ステージクリア失敗
                    if (MenuDungeonUI.IsHellOpen())
                    {
                        // After a failure the king gets SORROW, just as any clear gets PLEASURE;
                        // the hell check below can still replace either with MAOU.
                        msgID = GetRandomMsg(2440, 2450);
                    }
                    else
                    {
                        msgID = GetRandomMsg(2230, 2240);
                    }
                    // ちょっとかなしい

                    mNPCAnimKing = E_ANIM_NO.SORROW;
                }
            }
            // 王様
            else if (mainMenu == E_MENU_MAIN.HOME)
            {
                // The home menu also shows the king, with no flag checks and the NORMAL animation
                // set above.
                mNPCType = E_NPC_TYPE.KING;
                if (MenuDungeonUI.IsHellOpen())
                {
                    msgID = GetRandomMsg(2420, 2430);
                }
                else
                {
                    msgID = GetRandomMsg(2300, 2320);
                }
            }
            // 店員さんの紹介
            else if (mainMenu == E_MENU_MAIN.SHOP)
            {
                mNPCType = E_NPC_TYPE.SHOPPER;
                // This random line survives only if no purchase flag is set and no description is
                // found below, because the database lookup at the end runs only while msg is null.
                msgID = GetRandomMsg(2350, 2360);

                if (NgFlag.IsSet(GameFlag.SHOP_BUY))
                {
                    // 購入するとお礼ワード
                    msgID = GetRandomMsg(2360, 2370);
                }
                else
                {
                    // 購入ボタンが選択されていなかったら、装備あるいはアイテム紹介
                    bool bWomen = GameData.Instance.IsWomen();
                    // Uses last update's sub menu, not the subMenu argument, together with that
                    // list's selection index in shopUI. When a description becomes msg, mMsgIDTmp
                    // is not updated.
                    switch (mMainMenuSubOld)
                    {
                        case E_MENU_SUB.SHOP_ITEM:
                            {
                                int index = shopUI.ItemSelectIndex;
                                ItemParam ip = new ItemParam();
                                // If the lookup fails, msg stays null and the random shop line
                                // above is shown instead.
                                if (ItemParamTable.GetShopItemParam(index, ref ip))
                                {
                                    Item item = new Item(E_ITEM_TYPE.ITEM, ip.mID, 1);
                                    msg = ItemDataBase.Instance.GetDesc(item, bWomen);
                                }
                            }
                            break;
                        case E_MENU_SUB.SHOP_WEAPON:
                            {
                                int index = shopUI.WeaponSelectIndex;
                                EquipParam ep = new EquipParam();
                                if (WeaponParamTable.GetShopItemParam(index, ref ep, true))
                                {
                                    Item item = new Item(E_ITEM_TYPE.WEAPON, ep.mID, 1);
                                    msg = ItemDataBase.Instance.GetDesc(item, bWomen);
                                }
                            }
                            break;
                        case E_MENU_SUB.SHOP_PROTECTOR:
                            {
                                int index = shopUI.ProtectorSelectIndex;
                                EquipParam ep = new EquipParam();
                                if (ProtectorParamTable.GetShopItemParam(index, ref ep, true))
                                {
                                    Item item = new Item(E_ITEM_TYPE.PROTECTOR, ep.mID, 1);
                                    msg = ItemDataBase.Instance.GetDesc(item, bWomen);
                                }
                            }
                            break;
                        case E_MENU_SUB.SHOP_CHARGE:
                            {
                                int index = shopUI.ChargeSelectIndex;
                                ItemParam ip = new ItemParam();
                                if (ItemParamTable.GetChargeShopItemParam(index, ref ip))
                                {
                                    Item item = new Item(E_ITEM_TYPE.ITEM, ip.mID, 1);
                                    msg = ItemDataBase.Instance.GetDesc(item, bWomen);
                                }
                            }
                            break;
                        default: break;
                    }
                }
            }
            // 装備・合成さんの紹介
            else if (mainMenu == E_MENU_MAIN.EQUIP)
            {
                // Item equip shows only the description of equipUI.EquipItemTmp. msgID stays -1,
                // so if the lookup fails no new text is chosen and mMsg keeps its previous value.
                if (subMenu == E_MENU_SUB.EQUIP_ITEM)
                {
                    mNPCType = E_NPC_TYPE.PLAYER;
                    {
                        // アイテム装備
                        bool bWomen = GameData.Instance.IsWomen();
                        Item item = equipUI.EquipItemTmp;
                        ItemParam ip = new ItemParam();
                        if (ItemParamTable.GetItemParam(item, ref ip))
                        {
                            Item i = new Item(E_ITEM_TYPE.ITEM, ip.mID, 1);
                            msg = ItemDataBase.Instance.GetDesc(i, bWomen);
                        }
                    }
                }
                else
                {
                    // Other equip sub menus leave the speaker NONE, which hides the window.
                    switch (subMenu)
                    {
                        case E_MENU_SUB.NONE:
                        case E_MENU_SUB.EQUIP_WEAPON:
                        case E_MENU_SUB.EQUIP_PROTECTOR:
                            {
                                mNPCType = E_NPC_TYPE.PLAYER;
                                msgID = GetRandomMsg(2210, 2220);
                            }
                            break;
                        default: break;
                    }
                }
            }

            //魔王城が出現したら怒る
            if (MenuDungeonUI.IsHellOpen())
            {
                // Checked after every menu branch, so while IsHellOpen is true the king shows MAOU
                // whatever animation was picked above.
                mNPCAnimKing = E_ANIM_NO.MAOU;
            }

            //================================
            // メッセージ
            //================================
            if (msgID >= 0 && msg == null)
            {
                // Reached only when a message ID was chosen and no item description already filled
                // msg.
                msg = MsgDatabase.Instance.GetMsg(msgID);
                // メッセージが異なっていたら情報更新
                mMsgIDTmp = msgID;
            }

            // A null msg leaves mMsg unchanged here, whereas the tutorial branch clears it.
            if (msg != null)
            {
                if (mMsg == null)
                {
                    mMsg = msg;
                }
                else
                {
                    if (!mMsg.Equals(msg))
                    {
                        mMsg = msg;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Keeps the previous pick while it still falls in the requested range, so a random line does
    /// not change every frame. Example: with mMsgIDTmp 2405, GetRandomMsg(2400, 2410) returns 2405;
    /// with 2050 it draws a new value from 2400 to 2409.
    /// </summary>
    private int GetRandomMsg(int minID, int maxID)
    {
        if (minID <= mMsgIDTmp && mMsgIDTmp < maxID)
        {
            return mMsgIDTmp;
        }
        else
        {
            // The integer Range overload excludes maxID.
            return UnityEngine.Random.Range(minID, maxID);
        }
    }

    /// <summary>
    /// クリア
    /// </summary>
    public static void Clear()
    {
        if (sInstance != null)
        {
            sInstance.ClearCore();
        }
    }

    /// <summary>
    /// クリア
    /// </summary>
    private void ClearCore()
    {
        if (mTalkWindow != null)
        {
            // Hides the window and all chairs; the character sprites stay as they are until the
            // next SetMsg sets their visibility.
            mTalkWindow.DispWindow(E_TALK_WINDOW_TYPE.NONE, false);
        }

        if (mSpChair1 != null)
        {
            mSpChair1.SetActive(false);
        }
        if (mSpChair2 != null)
        {
            mSpChair2.SetActive(false);
        }
        if (mSpChair3 != null)
        {
            mSpChair3.SetActive(false);
        }
    }

    /// <summary>
    /// メッセージ表示
    /// </summary>
    private void SetMsg(string msg)
    {
        if (mTalkWindow != null)
        {
            NgSprite targetChairSP = null;

            // The king uses chair 3, the player chair 1 and the shopper chair 2; NONE leaves no
            // chair.
            switch (mNPCType)
            {
                case E_NPC_TYPE.KING: targetChairSP = mSpChair3; break;
                case E_NPC_TYPE.PLAYER: targetChairSP = mSpChair1; break;
                case E_NPC_TYPE.SHOPPER: targetChairSP = mSpChair2; break;
            }
            // フキダシの表示/非表示
            bool disp = true;
            // The window is hidden when there is no text or no speaker.
            if (msg == null || mNPCType == E_NPC_TYPE.NONE)
            {
                disp = false;
            }

            // メッセージの長さを計算
            int msgLength = 0;
            if (msg != null)
            {
                msgLength = msg.Length;
            }

            //***********************
            // ウィンドウタイプ
            //***********************
            // NGUIで選択した文字が見切れる問題を解消するため、ウィンドウサイズを2種類設定する
            mWindowType = E_TALK_WINDOW_TYPE.A;
            // 23 characters or more use type C and 22 or fewer use A; a null message counts as
            // length 0.
            if (msgLength > 22)
            {
                mWindowType = E_TALK_WINDOW_TYPE.C;
            }

            // Shows or hides the window with its size type before passing the text in.
            mTalkWindow.DispWindow(mWindowType, disp);
            mTalkWindow.SetMsg(msg);
            // Only turns the speaker's chair on; chairs are switched off in ClearCore, not here.
            if (targetChairSP != null)
            {
                targetChairSP.SetActive(true);
            }
        }

        // Each character is shown only when it is the current speaker, yet all three have Update
        // called every frame.
        if (mNPCKing != null)
        {
            mNPCKing.SetActive(mNPCType == E_NPC_TYPE.KING);
            // The king's animation is reapplied every frame from mNPCAnimKing before its update.
            mNPCKing.SetAnim(mNPCAnimKing);
            mNPCKing.Update();
        }
        if (mNPCShopper != null)
        {
            mNPCShopper.SetActive(mNPCType == E_NPC_TYPE.SHOPPER);
            mNPCShopper.Update();
            // Once a shopper animation reports its end, the shopper is set back to NORMAL.
            if (mNPCShopper.IsEndAnim())
            {
                mNPCShopper.SetAnim(E_ANIM_NO.NORMAL);
            }
        }
        if (mNPCPlayer != null)
        {
            // The player is never given an animation here; it keeps whatever PlayMotion last set.
            mNPCPlayer.SetActive(mNPCType == E_NPC_TYPE.PLAYER);
            mNPCPlayer.Update();
        }
    }
}
