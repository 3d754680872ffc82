/*
 * Shows a stage counter in the battle UI through a single shared instance. Create builds one
 * sprite from the tex_UI_battle000 material, and each call to Update draws the current stage
 * number and the total stage count as digits. SetActive toggles the sprite, and Delete destroys it
 * and clears the instance. Update reads GameData and StageSetManage and keeps no state of its own.
 */
using UnityEngine;
using TalvoVel;

public class MiniMap
{
    private MiniMap()
    {
        NgSpriteMaterial material = NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");
        // A missing material makes the constructor return early and leaves mSPStage null. The
        // instance still exists, and Update still draws the numbers.
        if (material == null)
        {
            return;
        }

        this.mSPStage = SpriteUtility.Create(
            "tex_UI_battle000",
            520,
            256,
            632,
            290,
            132.0f,
            34.0f,
            new Vector2(100.0f, GameManage.HALF_DISPLAY_SIZE.y - 70.0f),
            0,
            0,
            CharaLayerDef.BASE_UI_LAYER,
            true,
            "stage",
            null,
            null,
            "body");
    }
    
    /********/
    /* 静的 */
    /********/
    //インスタンス
    private static MiniMap sInstance;
    public static MiniMap Instance
    {
        get
        {
            return sInstance;
        }
    }

    /// <summary>
    /// 生成
    /// </summary>
    /// <returns>成否</returns>
    public static bool Create()
    {
        if (sInstance == null)
        {
            sInstance = new MiniMap();
        }

        // new never yields null, so this is true whenever the method returns.
        return sInstance != null;
    }

    /// <summary>
    /// 削除
    /// </summary>
    public static void Delete()
    {
        if (sInstance != null)
        {
            // Destroy releases the sprite before the reference is dropped. Calling Delete with no
            // instance just leaves sInstance null.
            sInstance.Destroy();
        }

        sInstance = null;
    }

    /// <summary>
    /// インスタンスの破棄
    /// </summary>
    private void Destroy()
    {
        if (this.mSPStage != null)
        {
            this.mSPStage.Destroy();
            this.mSPStage = null;
        }
    }

    /********/
    /* 更新 */
    /********/
    public void Update(Vector2 playerPos, float playerStartPosX, float playerEndPosX)
    {
        // Drawing is skipped only when the sprite exists and is inactive. A null sprite does not
        // stop it.
        if ((this.mSPStage != null) && (this.mSPStage.IsActive() == false))
        {
            return;
        }
        GameData gameData = GameData.Instance;

        int fieldNo = 0;
        if (gameData != null)
        {
            fieldNo = gameData.FieldNo;
        }

        int stageNum = StageSetManage.GetStageLength(fieldNo);
        if (stageNum <= 0)
        {
            return;
        }

        int stageIndex = 0;
        if (gameData != null)
        {
            // FieldIndex is turned into a 1-based number for display. Without GameData the shown
            // index is 0.
            stageIndex = gameData.FieldIndex + 1;
        }

        // 「現在のステージ数」/「総ステージ数」表示
        Vector2 pos = new Vector2(285.0f, GameManage.HALF_DISPLAY_SIZE.y - 70.0f);
        int drawLayer = CharaLayerDef.BASE_UI_LAYER;
        // Numbers are laid out right to left from x = 285. The total is right-aligned there, then
        // pos moves left by its width and the slash is drawn. pos then moves left by
        // CalcDrawWidth's width for the digit 0 plus the font margin, and the current index is
        // right-aligned at that point, giving index/total.
        NumberDrawer.Draw(E_NUMBER_TYPE.L, stageNum, pos, MenuCommon.USE_COLOR, MenuCommon.FONT_MERGIN, drawLayer, E_NUMBER_POS.RIGHT, 2, 1.0f, E_NUMBER_PREFIX.NONE, false);
        float stageNumWidth = NumberDrawer.CalcDrawWidth(stageNum, E_NUMBER_TYPE.L, MenuCommon.FONT_MERGIN.x);
        pos.x -= stageNumWidth;
        NumberDrawer.DrawSlash(E_NUMBER_TYPE.L, pos, MenuCommon.USE_COLOR, MenuCommon.FONT_MERGIN, drawLayer, 1.0f);
        float slashWidth = NumberDrawer.CalcDrawWidth(0, E_NUMBER_TYPE.L, 0.0f);
        pos.x -= slashWidth;
        pos.x -= MenuCommon.FONT_MERGIN.x;
        NumberDrawer.Draw(E_NUMBER_TYPE.L, stageIndex, pos, MenuCommon.USE_COLOR, MenuCommon.FONT_MERGIN, drawLayer, E_NUMBER_POS.RIGHT, 2, 1.0f, E_NUMBER_PREFIX.NONE, false);
    }

    public void SetActive(bool isActive)
    {
        if (this.mSPStage != null)
        {
            this.mSPStage.SetActive(isActive);
        }
    }

    /**********/
    /* メンバ */
    /**********/
    private NgSprite mSPStage;
}
