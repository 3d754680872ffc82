/*
 * Builds and runs the battle-screen HUD as a single lazily created instance. Create builds it: the
 * constructor makes sprites from the "tex_UI_battle000" atlas (the main multi-entry sprite, the
 * magic backdrop, the result backdrop and the pulsing escape overlay), plus the HP bar and the
 * icon, dialogue, retry and level-up helpers, and caches equipment and pet names. Update(player)
 * runs every frame: it advances the helpers, pulses and enables the escape overlay, then draws the
 * log and either item counts, status and HP or the result log. DispBattleResult and
 * EndBattleResult set flags that Update reads, and a tap on the escape entry starts escape
 * preparation when IsEscapable allows. Delete tears everything down and clears Instance, so Create
 * must run before Instance is used.
 */
using UnityEngine;
using TalvoVel;

// <summary>
// バトル用UI
// </summary>
public class BattleUI
{
    // 戦闘全般のSprite
    private NgSprite mSprite = null;

    // 魔術使い用の背景Sprite
    private NgSprite mSpriteMagic = null;

    // 戦闘結果の背景Sprite
    private NgSprite mSpriteResult = null;

    // 逃走時の文字滲み出し用Sprite
    private NgSprite mSpriteEscapeAdd = null;

    // HPバー
    private HPBar mHPBar = null;

    // アイコン
    private BattleUIIcon mIcon = null;

    // ログ
    private BattleLog mLog;

    // 台詞
    private BattleUIProduction mProduction = null;

    // リトライ選択
    private BattleUIRetry mRetry = null;

    // レベルアップ用エフェクト
    private BattleLVUpEft mLVUpEft = null;

    // シーケンス
    private int mSeq = 0;

    // 滲みシーケンス
    private int mSeqAdd = 0;

    // 補間値
    private float mInter = 0.0f;

    // 装備名
    private string mWeaponName = null;
    /// <summary>
    /// Like the weapon name, this is resolved once in the constructor, so equipment changed later
    /// is not reflected until the instance is rebuilt.
    /// </summary>
    private string mProtectorName = null;

    // ペット名
    private string mPetName = null;

    // スキル名
    private string mSkillName = null;

    // アイテムリスト
    private System.Collections.Generic.List<Item> mItemList = null;

    // レベルアップ演出のスケーリング
    private float mLVUpScale = 1.0f;
    /// <summary>
    /// Per-call step for mLVUpScale: positive while growing, negative while shrinking, zero when
    /// idle. CreateEffectLVUp sets it to 0.05.
    /// </summary>
    private float mLVUpScaleSpeed = 0.0f;

    // HPの表示・非表示
    private bool mIsHPDisp = true;

    // 戦闘結果表示フラグ
    private bool mIsDispResult = false;

    // 戦闘終了時の戦闘画面フラグ
    private bool mIsEndBattleResult = false;

    // シングルトンバトルUIクラス
    private static BattleUI sInstance = null;

    /// <summary>
    /// Null until Create has run and again after Delete; callers must not assume it is set.
    /// </summary>
    public static BattleUI Instance
    {
        get { return sInstance; }
    }

    // バフ・デバフ色
    private readonly Color32 mBuffColor = new Color32(255, 255, 0, 255);
    private readonly Color32 mDebuffColor = new Color32(128, 128, 128, 255);

    // 卵アイコンポジション
    private readonly Vector2 mPosEggIcon = new Vector2(-50.0f, 536.0f);
    /// <summary>
    /// Besides placing the egg sprite, Update draws the pet count 30 units to the right of this
    /// point; the other icon positions work the same way.
    /// </summary>
    public Vector2 PosEggIcon
    {
        get { return mPosEggIcon; }
    }

    // 武器アイコンポジション
    private readonly Vector2 mPosWeaponIcon = new Vector2(50.0f, 536.0f);
    public Vector2 PosWeaponIcon
    {
        get { return mPosWeaponIcon; }
    }

    // 防具アイコンポジション
    private readonly Vector2 mPosProtectorIcon = new Vector2(150.0f, 536.0f);
    public Vector2 PosProtectorIcon
    {
        get { return mPosProtectorIcon; }
    }

    // アイテムアイコンポジション
    private readonly Vector2 mPosItemIcon = new Vector2(250.0f, 536.0f);
    public Vector2 PosItemIcon
    {
        get { return mPosItemIcon; }
    }

    //----------------------------------
    // 生成
    //----------------------------------
    public static bool Create()
    {
        // Repeated calls keep the existing instance. The result is true once an instance exists,
        // even if its constructor returned early without sprites.
        if (sInstance == null)
        {
            // インスタンス作成
            sInstance = new BattleUI();
        }
        return sInstance != null;
    }

    // コンストラクタ
    private BattleUI()
    {
        // The log, level-up effect and item list are created before the atlas lookup, so they
        // exist even on the early return. Delete calls mLog.Destroy without a null check and
        // relies on this.
        mLog = new BattleLog(64);
        mLVUpEft = new BattleLVUpEft();
        mItemList = new System.Collections.Generic.List<Item>();

        // UV矩形計算
        NgSpriteMaterial data = NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");
        // With no atlas, every sprite, the HP bar, icon, production and retry helpers and all
        // cached names stay null. The null checks in the other methods are what let the class run
        // in that state.
        if (data == null)
        {
            return;
        }

        {
            // 共通背景
            Vector2[] posBody = data.CalcUVPosition(0, 416, 597, 1023);
            // The sizes equal the UV rectangle's extent counted inclusively: 597 - 0 + 1 = 598
            // wide and 1023 - 416 + 1 = 608 tall.
            float sizeX = 598;
            float sizeY = 608;

            // 戦闘画面横幅を考慮して移動させる
            Vector2 size = GameManage.BASE_DISPLAY_SIZE;
            // The body is placed at y = -centerY. For example, a base height of 1280 gives (1280 -
            // 608) / 2 = 336, so the body centre sits at -336 and its lower edge at -640, the
            // bottom of a centred 1280-high screen.
            float centerY = (size.y - sizeY) * 0.5f;

            // 逃走ゲージ
            Vector2[] posEscape = data.CalcUVPosition(726, 0, 1024, 72);
            // The escape gauge is 298 wide, matching 1024 - 726. Its x position of sizeEscapeX *
            // 0.5 = 149 puts its left edge at x = 0.
            float sizeEscapeX = 298.0f;
            float sizeEscapeY = 72.0f;

            // 職業アイコン
            Vector2[] posJob = null;
            // Only WARRIOR takes the first rectangle; any other job type gets the second.
            if (GameData.Instance.PlayerJobType == E_JOB_TYPE.WARRIOR)
            {
                // 剣士
                posJob = data.CalcUVPosition(413, 188, 518, 222);
            }
            else
            {
                // 魔術師
                posJob = data.CalcUVPosition(413, 222, 518, 256);
            }
            float sizeJobX = 105.0f;
            float sizeJobY = 34.0f;

            // HPバー
            Vector2[] posHP = data.CalcUVPosition(413, 256, 465, 290);
            // The HP entry's position is built from HALF_DISPLAY_SIZE, 42 in from the left edge
            // and 70 down from the top, so it stays anchored to the top-left corner whatever the
            // display size.
            float sizeHPX = 52.0f;
            float sizeHPY = 34.0f;

            // 卵アイコン
            Vector2[] posEgg = data.CalcUVPosition(896, 135, 928, 167);
            float sizeEggX = 32.0f;
            float sizeEggY = 32.0f;

            // 武器アイコン
            Vector2[] posWeapon = data.CalcUVPosition(928, 199, 960, 231);
            float sizeWeaponX = 32.0f;
            float sizeWeaponY = 32.0f;

            // 防具アイコン
            Vector2[] posProtector = data.CalcUVPosition(960, 199, 992, 231);
            float sizeProtectorX = 32.0f;
            float sizeProtectorY = 32.0f;

            // アイテムアイコン
            Vector2[] posItem = data.CalcUVPosition(992, 199, 1024, 231);
            float sizeItemX = 32.0f;
            float sizeItemY = 32.0f;

            // 設定用
            NgSpriteData[] config = new[]
		    {
                // 戦闘背景
                new NgSpriteData("body", sizeX, sizeY, new Vector2(0.0f, -centerY), posBody[0], posBody[1], posBody[2], posBody[3],
				    new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), 0.0f, 0.0f),

                // 逃走ゲージ
                new NgSpriteData("escape", sizeEscapeX, sizeEscapeY, new Vector2(sizeEscapeX * 0.5f, 10.0f), posEscape[0], posEscape[1], posEscape[2], posEscape[3],
				    new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), sizeEscapeX, sizeEscapeY),

                // 職業アイコン
                new NgSpriteData("job", sizeJobX, sizeJobY, new Vector2(-240.0f, 10.0f), posJob[0], posJob[1], posJob[2], posJob[3],
				    new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), 0.0f, 0.0f),

                // HPバー
                new NgSpriteData("hp", sizeHPX, sizeHPY, new Vector2(42.0f - GameManage.HALF_DISPLAY_SIZE.x, GameManage.HALF_DISPLAY_SIZE.y - 70.0f), posHP[0], posHP[1], posHP[2], posHP[3],
				    new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), sizeHPX, sizeHPY),

                // 卵アイコン
                new NgSpriteData("egg", sizeEggX, sizeEggY, mPosEggIcon, posEgg[0], posEgg[1], posEgg[2], posEgg[3],
				    new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), 0.0f, 0.0f),

                // 武器アイコン
                new NgSpriteData("weapon", sizeWeaponX, sizeWeaponY, mPosWeaponIcon, posWeapon[0], posWeapon[1], posWeapon[2], posWeapon[3],
				    new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), 0.0f, 0.0f),

                // 防具アイコン
                new NgSpriteData("protector", sizeProtectorX, sizeProtectorY, mPosProtectorIcon, posProtector[0], posProtector[1], posProtector[2], posProtector[3],
				    new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), 0.0f, 0.0f),

                // アイテムアイコン
                new NgSpriteData("item", sizeItemX, sizeItemY, mPosItemIcon, posItem[0], posItem[1], posItem[2], posItem[3],
				    new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 255), 0.0f, 0.0f),
            };

            // The layer and touch handler are only registered when the sprite was built;
            // DetectTouch is then called for touches on any of its entries.
            mSprite = new NgSprite(config, data, null, "battleUI");
            if (mSprite != null)
            {
                mSprite.SetLayer(CharaLayerDef.BATTLE_UI_LAYER);	// 描画優先
                // タッチ検知を登録する
                mSprite.EntryDetectCollideTouch(this.DetectTouch);
            }
        }

        // 戦闘魔法の背景用メニュースプライト作成
        bool is_bg_magic = false;
        {
            // is_bg_magic stays false when GameData is missing or the job is not WIZARD, and it is
            // passed straight into the magic backdrop's creation.
            GameData gameData = GameData.Instance;
            if (gameData != null)
            {
                is_bg_magic = gameData.PlayerJobType == E_JOB_TYPE.WIZARD;
            }

            // 背景のバトルメニューを作成する
            mSpriteMagic = SpriteUtility.Create(
                "tex_UI_battle000",				// テクスチャ名
                10,						// テクスチャ位置(X)
                300,						// テクスチャ位置(Y)
                433,						// テクスチャ位置(X)
                337,						// テクスチャ位置(Y)
                424.0f,						// スプライトサイズX
                38.0f,						// スプライトサイズY
                new Vector2(-75.0f, -193.0f), 0, 0, CharaLayerDef.BATTLE_UI_LAYER - 1, is_bg_magic, "sprite_magic"
                , null, null, "body");
        }

        // 戦闘結果の背景用メニュースプライト作成
        mSpriteResult = SpriteUtility.Create(
            "tex_menu3",				// テクスチャ名
            512,						// テクスチャ位置(X)
            320,						// テクスチャ位置(Y)
            1023,						// テクスチャ位置(X)
            419,						// テクスチャ位置(Y)
            512.0f,						// スプライトサイズX
            100.0f,						// スプライトサイズY
            new Vector2(0.0f, -50.0f), 0, 0, CharaLayerDef.BATTLE_UI_LAYER, false, "sprite_result"
            , null, null, "body");

        // 逃走可能ゲージ滲み出し用
        {
            // The overlay uses its own atlas rectangle and is drawn one layer below the main UI,
            // over the escape gauge.
            Vector2[] posBody = data.CalcUVPosition(726, 239, 1023, 298);
            float sizeX = 296;
            float sizeY = 57;

            // This starting colour equals the end colour "b" that Update interpolates towards, so
            // the overlay starts at full pulse strength until the first Update.
            Color32 white = new Color32(128, 128, 128, 128);

            // 設定用
            NgSpriteData[] config = new[]
		    {
                // 逃走滲み用ゲージ
                new NgSpriteData("escape", sizeX, sizeY, Vector2.zero, posBody[0], posBody[1], posBody[2], posBody[3],
				    white, white, white, white, 0.0f, 0.0f),
            };

            mSpriteEscapeAdd = new NgSprite(config, data, null, "battleUI_escape_add");
            if (mSpriteEscapeAdd != null)
            {
                mSpriteEscapeAdd.ChangeShader(1);
                // The x of 148 (half of 296) roughly centres the 296-wide overlay on the 298-wide
                // gauge at x 149, and y 10 matches the gauge.
                mSpriteEscapeAdd.SetPos(new Vector2(sizeX * 0.5f, 10.0f));
                mSpriteEscapeAdd.SetLayer(CharaLayerDef.BATTLE_UI_LAYER - 1);	// 描画優先
            }
        }

        // HPバー
        mHPBar = new HPBar("tex_UI_battle000", 200, 32, 138, 16, 0, 42, 266, 84, 21, 13, 245, 32, CharaLayerDef.BATTLE_UI_LAYER);

        // アイコン
        mIcon = new BattleUIIcon();

        // 台詞
        mProduction = new BattleUIProduction();

        // リトライ
        mRetry = new BattleUIRetry();

        // 男女判定
        bool is_women = GameData.Instance.IsWomen();

        // 武器
        Item eqWep = GameData.Instance.EquipWeapon;
        // is_women is passed in so the item database can pick a name variant.
        mWeaponName = ItemDataBase.Instance.GetName(eqWep, is_women);

        // 防具
        Item eqProtector = GameData.Instance.EquipProtector;
        mProtectorName = ItemDataBase.Instance.GetName(eqProtector, is_women);

        // ペット
        Item eqPet = GameData.Instance.EquipPet;
        mPetName = PetDataBase.Instance.GetName(eqPet);
        // The pet's skill name is cached alongside the pet name; ClearPetName nulls both.
        mSkillName = PetDataBase.Instance.GetSkill(eqPet);
    }

    //----------------------------------
    // 削除
    //----------------------------------
    public static void Delete()
    {
        // Each owned part is destroyed and its field nulled. The null checks let Delete run after
        // a constructor that returned early.
        if (sInstance != null)
        {
            if (sInstance.mLVUpEft != null)
            {
                sInstance.mLVUpEft.Destroy();
                sInstance.mLVUpEft = null;
            }

            if (sInstance.mRetry != null)
            {
                sInstance.mRetry.Destroy();
                sInstance.mRetry = null;
            }

            if (sInstance.mProduction != null)
            {
                sInstance.mProduction.Destroy();
                sInstance.mProduction = null;
            }

            if (sInstance.mIcon != null)
            {
                sInstance.mIcon.Destroy();
                sInstance.mIcon = null;
            }

            // mLog has no null check here because the constructor creates it before any early
            // return.
            sInstance.mLog.Destroy();

            if (sInstance.mHPBar != null)
            {
                sInstance.mHPBar.Destroy();
                sInstance.mHPBar = null;
            }

            if (sInstance.mSpriteEscapeAdd != null)
            {
                sInstance.mSpriteEscapeAdd.Destroy();
                sInstance.mSpriteEscapeAdd = null;
            }

            if (sInstance.mSpriteResult != null)
            {
                sInstance.mSpriteResult.Destroy();
                sInstance.mSpriteResult = null;
            }

            if (sInstance.mSpriteMagic != null)
            {
                sInstance.mSpriteMagic.Destroy();
                sInstance.mSpriteMagic = null;
            }

            if (sInstance.mSprite != null)
            {
                sInstance.mSprite.Destroy();
                sInstance.mSprite = null;
            }
        }

        // Clearing the singleton lets the next Create build a fresh instance with all flags,
        // sequences and scales back at their defaults.
        sInstance = null;
    }

    public void SetLogMsg(int msgNo, E_BATTLE_LOG log)
    {
        // When the message database is missing, the message is dropped silently and nothing
        // reaches the log.
        MsgDatabase msgDB = MsgDatabase.Instance;
        if (msgDB == null)
        {
            return;
        }

        // The message number is resolved to text here, and then the string overload does the
        // actual logging.
        string msg = msgDB.GetMsg(msgNo);

        SetLogMsg(msg, log);
    }

    public void SetLogMsg(string msg, E_BATTLE_LOG log)
    {
        // The log kind is passed through unchanged; the BattleLog decides how it is shown.
        mLog.SetLogMsg(msg, log);
    }

    //----------------------------------
    // 更新
    //----------------------------------
    public void Update(Player player)
    {
        // The helpers advance first each frame, before the overlay pulse and the status drawing
        // below.
        if (mIcon != null)
        {
            mIcon.Update(player);
        }

        if (mProduction != null)
        {
            mProduction.Update();
        }

        if (mRetry != null)
        {
            mRetry.Update();
        }

        if (mLVUpEft != null)
        {
            mLVUpEft.Update();
        }

        if (mSpriteEscapeAdd != null)
        {
            Color32 a = new Color32(0, 0, 0, 0);
            Color32 b = new Color32(128, 128, 128, 128);

            // 0.027777778 is 1/36, so one rise from 0 to 1 takes 36 Update calls normally and 12
            // when pinch speed triples the step (3/36 = 1/12). A full up-and-down pulse is
            // therefore 72 calls, or 24 in a pinch.
            float spd = 0.027777778f;	// 滲み速度

            float pSpd = 1.0f;
            // player is dereferenced here whenever the overlay exists, so callers must pass a
            // non-null player in that case. The null check further down only guards the status
            // section.
            if (player.IsPinch() == true)
            {
                pSpd = 3.0f;
            }

            // State 0 runs once to reset mInter. After that the sequence alternates between 1
            // (rising, clamped at 1) and 2 (falling, clamped at 0) and never returns to 0.
            switch (mSeqAdd)
            {
                case 0:
                    mInter = 0.0f;
                    mSeqAdd++;
                    break;

                // 上昇
                case 1:
                    mInter += spd * pSpd;
                    if (mInter >= 1.0f)
                    {
                        mInter = 1.0f;
                        mSeqAdd++;
                    }
                    break;

                // 下降
                case 2:
                    mInter -= spd * pSpd;
                    if (mInter <= 0.0f)
                    {
                        mInter = 0.0f;
                        mSeqAdd--;
                    }
                    break;
            }

            // mInter = 0 gives fully transparent black and mInter = 1 gives (128,128,128,128), so
            // the overlay fades in and out.
            mSpriteEscapeAdd.SetColorInterporate(a, b, mInter);		// 補間色変更

            // 逃走可能判定
            if (IsEscapable() == false)
            {
                mSpriteEscapeAdd.SetActive(false);
                mSprite.SetColor(MenuCommon.UNUSE_COLOR, 1);
            }
            else
            {
                if (mIsDispResult == true || mIsEndBattleResult == true)		// 戦闘結果中は非表示
                {
                    mSpriteEscapeAdd.SetActive(false);
                }
                else
                {
                    mSpriteEscapeAdd.SetActive(true);
                }

                mSprite.SetColor(MenuCommon.USE_COLOR, 1);
            }
        }

        Vector2 size = GameManage.HALF_DISPLAY_SIZE;
        Vector2 posM = new Vector2(size.x, GameManage.HALF_DISPLAY_SIZE.y);

        // ステータス系
        Color32 colDef = new Color32(255, 255, 255, 255);
        Color32 colGain = new Color32(224, 224, 16, 255);

        // The log is given a layer of 1 when the main sprite exists and BATTLE_UI_LAYER - 1 when
        // it does not.
        int layerCnt = CharaLayerDef.BATTLE_UI_LAYER - 1;
        if (mSprite != null)
        {
            layerCnt = 1;
        }

        // アイテムデータ
        GameItemData gameItemData = GameData.Instance.TreasureItem;
        // 表示位置
        Vector2 pos = MenuCommon.FONT_MERGIN2;

        // The regular log is updated every frame. The result log is updated as well only while
        // mIsDispResult is set.
        mLog.Update(posM, pos, layerCnt);

        // 戦闘結果
        if (mIsDispResult)
        {
            mLog.UpdateResult(posM, pos, layerCnt);
        }
        else
        {
            // Item counts, status and HP are drawn only while the result screen is not shown. Each
            // count uses the small number type, left-aligned at its icon position plus 30 on x.
            int petCnt = gameItemData.GetItemNum(E_ITEM_TYPE.PET);
            NumberDrawer.Draw(
                E_NUMBER_TYPE.S,
                petCnt,
                new Vector2(mPosEggIcon.x + 30.0f, mPosEggIcon.y),
                new Color32(255, 255, 255, 255),
                Vector2.zero,
                CharaLayerDef.BASE_UI_LAYER,
                E_NUMBER_POS.LEFT,
                -1,
                1.0f,
                E_NUMBER_PREFIX.NONE,
                false);

            int weaponCnt = gameItemData.GetItemNum(E_ITEM_TYPE.WEAPON);
            NumberDrawer.Draw(
                E_NUMBER_TYPE.S,
                weaponCnt,
                new Vector2(mPosWeaponIcon.x + 30.0f, mPosWeaponIcon.y),
                new Color32(255, 255, 255, 255),
                Vector2.zero,
                CharaLayerDef.BASE_UI_LAYER,
                E_NUMBER_POS.LEFT,
                -1,
                1.0f,
                E_NUMBER_PREFIX.NONE,
                false);

            int attachmentCnt = gameItemData.GetItemNum(E_ITEM_TYPE.PROTECTOR);
            NumberDrawer.Draw(
                E_NUMBER_TYPE.S,
                attachmentCnt,
                new Vector2(mPosProtectorIcon.x + 30.0f, mPosProtectorIcon.y),
                new Color32(255, 255, 255, 255),
                Vector2.zero,
                CharaLayerDef.BASE_UI_LAYER,
                E_NUMBER_POS.LEFT,
                -1,
                1.0f,
                E_NUMBER_PREFIX.NONE,
                false);

            int itemCnt = gameItemData.GetItemNum(E_ITEM_TYPE.ITEM);
            NumberDrawer.Draw(
                E_NUMBER_TYPE.S,
                itemCnt,
                new Vector2(mPosItemIcon.x + 30.0f, mPosItemIcon.y),
                new Color32(255, 255, 255, 255),
                Vector2.zero,
                CharaLayerDef.BASE_UI_LAYER,
                E_NUMBER_POS.LEFT,
                -1,
                1.0f,
                E_NUMBER_PREFIX.NONE,
                false);

            // Everything below needs a player. With null, the level-up scale animation also
            // pauses.
            if (player != null)
            {
                // レベルアップ演出
                {
                    // After CreateEffectLVUp, the scale grows by 0.05 per call from 1.0 and clamps
                    // at 1.2 after about four calls. The speed then flips to -0.05, the scale
                    // shrinks back, clamps at 1.0 and the speed becomes 0, which stops the
                    // animation.
                    if (mLVUpScaleSpeed > 0.0f)
                    {
                        mLVUpScale += mLVUpScaleSpeed;
                        if (mLVUpScale >= 1.2f)
                        {
                            mLVUpScaleSpeed = -mLVUpScaleSpeed;
                            mLVUpScale = 1.2f;
                        }
                    }
                    else if (mLVUpScaleSpeed < 0.0f)
                    {
                        mLVUpScale += mLVUpScaleSpeed;
                        if (mLVUpScale <= 1.0f)
                        {
                            mLVUpScaleSpeed = 0.0f;
                            mLVUpScale = 1.0f;
                        }
                    }
                }

                // ステータス表示用に調整
                BattleParam bp = player.GetBattleParam();
                // bp is passed by ref so MenuUIStatus can adjust the copy used for display. HP is
                // read from that same bp just below, after the call.
                E_JOB_TYPE job = player.GetJobType();
                MenuUIStatus.Update(
                    ref bp,
                    job,
                    Vector2.zero,
                    Vector2.zero,
                    player.GetItemName(0),
                    player.GetItemName(1),
                    player.GetItemName(2),
                    mSkillName,
                    mWeaponName,
                    mProtectorName,
                    mPetName,
                    mIsHPDisp,
                    player.IsPinch(),
                    mLVUpScale);

                // HPゲージ
                if (mHPBar != null)
                {
                    // The maximum is recomputed from the battle parameters each frame rather than
                    // cached, so stat changes show up immediately.
                    int hp = bp.mVital.mHP;
                    int hpMax = BattleOperator.CalcMaxHP(bp);

                    // The bar's position is reset to a fixed point near the icon row on every
                    // frame.
                    mHPBar.SetPos(
                        new Vector2(-208.0f, 536.0f),
                        Vector2.zero,
                        new Vector2(-12.0f, 0.0f));
                    mHPBar.SetHP(
                        hp,
                        hpMax);
                }
            }
        }
    }

    //--------------------------------------------------
    // 逃走可能かどうか
    //--------------------------------------------------
    private bool IsEscapable()
    {
        // 各種ロック判定
        {
            // Escape is refused while an escape is already being prepared, which stops a second
            // tap from starting another.
            GameData gameData = GameData.Instance;
            if (gameData != null && gameData.IsEscapePrepair == true)
            {
                return false;
            }
        }

        // Escape is also refused until the TUTORIAL_LOOP flag is set.
        if (NgFlag.IsSet(GameFlag.TUTORIAL_LOOP) == false)
        {
            return false;
        }

        // The event manager is used here without a null check, unlike in DetectTouch.
        EventManage em = EventManage.Instance;
        E_EVENT_NO no = em.EventNo;

        // ペット復活イベント中又は、プレイヤー敗北中はロック
        if (no == E_EVENT_NO.PET_REVIVAL || no == E_EVENT_NO.PLAYER_LOSE)
        {
            return false;
        }

        return true;
    }

    // <summary>
    // 戦闘結果画面へ
    // </summary>
    public void DispBattleResult()
    {
        // This flag makes Update draw the result log instead of counts, status and HP, and keeps
        // the escape overlay hidden. Neither result flag is cleared in this class.
        mIsDispResult = true;

        if (mSprite != null)
        {
            mSprite.SetActive(false);
        }
        
        if (mSpriteMagic != null)
        {
            mSpriteMagic.SetActive(false);
        }

        if (mSpriteResult != null)
        {
            mSpriteResult.SetActive(true);
        }

        if (mSpriteEscapeAdd != null)
        {
            mSpriteEscapeAdd.SetActive(false);
        }

        // ログ部を非表示にする
        mLog.SetActive(false);

        if (mLVUpEft != null)
        {
            // Any level-up effect still playing is removed so it does not show over the result
            // screen.
            mLVUpEft.DeleteEffect();
        }
    }

    // <summary>
    // 戦闘終了時 戦闘画面へ
    // </summary>
    public void EndBattleResult()
    {
        // Unlike DispBattleResult, this hides the result backdrop too and ends the log. In Update
        // the flag only affects the escape overlay.
        mIsEndBattleResult = true;

        if (mSprite != null)
        {
            mSprite.SetActive(false);
        }

        if (mSpriteMagic != null)
        {
            mSpriteMagic.SetActive(false);
        }

        if (mSpriteResult != null)
        {
            mSpriteResult.SetActive(false);
        }

        if (mSpriteEscapeAdd != null)
        {
            mSpriteEscapeAdd.SetActive(false);
        }

        // ログ部を非表示にする
        mLog.SetActive(false);
        mLog.End();
    }

    // <summary>
    // 表示中判定
    // </summary>
    public bool IsDisp()
    {
        // This reports the main sprite's active state: false without a main sprite and after
        // either result method has hidden it.
        if (mSprite != null)
        {
            return mSprite.IsActive();
        }

        return false;
    }

    // <summary>
    // HP表示切替
    // </summary>
    public void DispHP(bool isDisp)
    {
        // The flag is also passed to MenuUIStatus on each Update, so the status display follows it
        // as well as the bar.
        mIsHPDisp = isDisp;

        if (mHPBar != null)
        {
            mHPBar.SetActive(isDisp);
        }

        // 透明化
        if (mSprite != null)
        {
            // Entry 3 ("hp") of the main sprite is given zero alpha.
            mSprite.SetColor(new Color32(255, 255, 255, 0), 3);
        }
    }

    // <summary>
    // アイコン表示切替
    // </summary>
    public void DispIcon(bool isDisp)
    {
        if (mIcon != null)
        {
            mIcon.DispIcon(isDisp);
        }
    }

    // <summary>
    // ログ表示切替
    // </summary>
    public void DispLog(bool isDisp)
    {
        mLog.SetActive(isDisp);
    }

    // <summary>
    // ペット名クリア
    // </summary>
    public void ClearPetName()
    {
        // After this, Update passes null pet and skill names to MenuUIStatus.
        mSkillName = null;
        mPetName = null;
    }

    //--------------------------------------------------
    // 値変動時のプラスエフェクトを生成する
    //--------------------------------------------------
    public void CreateEffectPlus(Vector2 pos)
    {
        if (mIcon != null)
        {
            // This forwards to the icon helper and does nothing if there is none.
            mIcon.CreatePlusEffect(pos);
        }
    }

    //--------------------------------------------------
    // 値変動時のマイナスエフェクトを生成する
    //--------------------------------------------------
    public void CreateEffectMinus(Vector2 pos)
    {
        if (mIcon != null)
        {
            mIcon.CreateMinusEffect(pos);
        }
    }

    //--------------------------------------------------
    // レベルアップエフェクトを生成する
    //--------------------------------------------------
    public void CreateEffectLVUp()
    {
        if (mLVUpEft != null)
        {
            mLVUpEft.CreateEffect();
        }

        // This starts or restarts the scale pulse. Calling it mid-pulse sets the speed positive
        // again from the current scale, so growth resumes towards 1.2.
        mLVUpScaleSpeed = 0.05f;
    }

    //--------------------------------------------------
    // 台詞処理
    //--------------------------------------------------
    public void Start(E_BATTLE_UI_PRODUCTION_TYPE type)
    {
        if (mProduction != null)
        {
            mProduction.Start(type);
        }
    }

    public bool IsEnd()
    {
        // With no production helper this returns true, so callers waiting on dialogue do not
        // block.
        bool ret = true;

        if (mProduction != null)
        {
            if (mProduction.IsEnd() == false)
            {
                ret = false;
            }
        }

        return ret;
    }

    //--------------------------------------------------
    // ログの終了を見る
    //--------------------------------------------------
    public bool IsLogEnd()
    {
        // This reports the log's own end state; the log is ended by EndBattleResult calling
        // mLog.End.
        return mLog.IsEnd;
    }

    //--------------------------------------------------
    // リトライ処理
    //--------------------------------------------------
    // リトライ表示切替
    public void DispRetry(bool isDisp)
    {
        if (mRetry != null)
        {
            mRetry.SetDisp(isDisp);
        }
    }

    // リトライタイプ取得
    public E_RETRY_TYPE GetRetry()
    {
        if (mRetry != null)
        {
            return mRetry.Type;
        }

        // Without a retry helper, NONE is reported.
        return E_RETRY_TYPE.NONE;

    }

    // 終了判定
    public bool IsRetryActive()
    {
        // Without a retry helper this reports inactive.
        if (mRetry != null)
        {
            return mRetry.IsActive();
        }

        return false;
    }

    //--------------------------------------------------
    // クリック検知
    //--------------------------------------------------
    private void DetectTouch(NgSprite sprite,
                             int index,
                             NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide)
    {
        //  マウスダウンならアニメ再生
        if (touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START)
        {
            // A touch start on any entry of the main sprite plays the button animation, including
            // entries other than the escape button.
            sprite.SetAnimClip(MenuUIAnim.btnAnimClip);
        }

        // Only a tap on entry 1, the "escape" entry, triggers escape. The dimmed entry still
        // receives touches, so the IsEscapable check below is what blocks locked taps.
        if ((touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP)
         && (index == 1))
        {
            //  逃走ボタンクリック

            if (IsEscapable() == false)
            {
                return;
            }

            // The decision sound still plays after the check passes, even when there is no event
            // manager to start the escape.
            EventManage em = EventManage.Instance;
            if (em != null)
            {
                // 逃走準備
                em.EscapePrepair();
            }

            // SE再生
            SEPlayer.Play(E_SE_NO.DECISION, false);
        }
    }

}
