/*
 * Drives one stage effect sprite through its life: a CreateEffect overload clears any previous
 * sprite with DeleteEffect, looks up the texture in NgSpriteMaterialDB, builds a one-part NgSprite
 * and stores wait, speed, color and lifetime settings. Each Update call then counts down the
 * display wait, starts a color interpolation once its own wait expires, moves the sprite by the
 * speed, snaps it to a traced actor, and for auto-deleting effects ends it when the frame count or
 * the UV animation runs out. The expected order is CreateEffect, then SetActor if needed, then
 * repeated Update calls, each counted as one frame, until IsCreate turns false.
 */
using UnityEngine;
using TalvoVel;

/// <summary>
/// ステージに表示するエフェクト
/// </summary>
public class Effect2D
{
    /// <summary>
    /// 表示するアクターのインターフェース
    /// </summary>
    private IEffect2DActor mActor;

    /// <summary>
    /// 表示するアクターのタイプ
    /// </summary>
    private E_EFFECT_ACTOR mActorType;

    /// <summary>
    /// スプライト
    /// </summary>
    private NgSprite mSprite;

    /// <summary>
    /// スピード
    /// </summary>
    private Vector2 mSpeed;

    /// <summary>
    /// 初期色
    /// </summary>
    private Color32 mInitColor;

    /// <summary>
    /// 徐々に変化する色
    /// </summary>
    private Color32 mChangeColor;

    /// <summary>
    /// 表示しているフレーム数（削除で利用）
    /// </summary>
    private int mCount;

    /// <summary>
    /// 表示しているフレーム数（色変化で利用）
    /// </summary>
    private int mCountColor;

    /// <summary>
    /// 表示しているフレーム数（表示で利用）
    /// </summary>
    private int mWaitFrame;

    /// <summary>
    /// 表示しているフレーム数（色変化で利用）
    /// </summary>
    private int mWaitFrameColor;

    /// <summary>
    /// エフェクトの作成を行っているか
    /// </summary>
    private bool mIsCreate;

    /// <summary>
    /// 自動削除を行うか
    /// </summary>
    private bool mIsAutoDelete;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public Effect2D()
    {
    }

    /// <summary>
    /// エフェクトが作成されているか
    /// </summary>
    public bool IsCreate
    {
        get
        {
            // True from any CreateEffect call until DeleteEffect runs, including the DeleteEffect
            // that Update triggers on auto deletion, so polling this shows when an auto-deleting
            // effect has ended. It is also true when the texture lookup failed and no sprite
            // exists, in which case Update does nothing.
            return mIsCreate;
        }
    }

    /// <summary>
    /// エフェクトが自動削除を行うか
    /// </summary>
    public bool IsAutoDelete
    {
        get
        {
            // Cleared to false by DeleteEffect, so it reads false both before creation and after
            // an effect has ended.
            return mIsAutoDelete;
        }
    }

    /// <summary>
    /// 表示オブジェクトのアクティブ状態を設定
    /// </summary>
    /// <param name="isActive">アクティブ状態</param>
    public void SetActive(bool isActive)
    {
        // Before creation or after deletion this does nothing. Calling it with true during the
        // display wait shows the sprite early, while Update still counts the wait down and skips
        // movement until it expires.
        if (mIsCreate)
        {
            if (mSprite != null)
            {
                mSprite.SetActive(isActive);
            }
        }
    }

    /// <summary>
    /// エフェクト生成
    /// </summary>
    /// <param name="texName">テクスチャの名前</param>
    /// <param name="pos">位置</param>
    /// <param name="spWidth">スプライトの幅</param>
    /// <param name="spHeight">スプライトの高さ</param>
    /// <param name="layer">描画レイヤー</param>
    /// <param name="animClip">アメーションクリップ</param>
    /// <param name="isAutoDelete">自動削除を行うか</param>
    /// <param name="waitFrame">エフェクト表示までのウェイト数</param>
    /// <param name="speed">スピード</param>
    public void CreateEffect(
        string texName,
        Vector2 pos,
        float spWidth,
        float spHeight,
        int layer,
        NgSpriteAnimUVClip animClip,
        bool isAutoDelete = true,
        int waitFrame = 0,
        Vector2 speed = new Vector2())
    {
        // 削除
        DeleteEffect();

        // スピード
        mSpeed = speed;

        // スプライトの作成
        if (mSprite == null)
        {
            // テクスチャの取得
            NgSpriteMaterial ngSPMat = NgSpriteMaterialDB.Instance.Search(texName);

            // 生成
            if (ngSPMat != null)
            {
                // 初期UV座標
                Vector2[] uv = ngSPMat.CalcUVPosition(0, 0, 0, 0);

                // スプライトデータ作成
                var spData = new NgSpriteData[]
                {
                    new NgSpriteData(
                        "body",
                        spWidth,
                        spHeight,
                        new Vector2(0.0f, 0.0f),
                        uv[0],
                        uv[1],
                        uv[2],
                        uv[3],
                        new Color32(255, 255, 255, 255),
                        new Color32(255, 255, 255, 255),
                        new Color32(255, 255, 255, 255),
                        new Color32(255, 255, 255, 255),
                        0.0f,
                        0.0f),
                };

                // スプライトの作成
                mSprite = new NgSprite(spData, ngSPMat, null, "effectSP");
                // The sprite has a single part named "body", the name every clip table in
                // Effect2DAnim is keyed by, and all four of its colors start white.
                if (mSprite != null)
                {
                    // レイヤーを設定
                    mSprite.SetLayer(layer);

                    // 座標を設定
                    mSprite.SetPos((Vector3)pos);

                    // アニメーションの開始
                    mSprite.SetAnimClip(animClip);

                    // Update activates it when the wait runs out: with waitFrame 3, the first two
                    // Update calls decrement to 2 and 1 and return early, and the third reaches 0,
                    // activates the sprite and continues with movement in the same call.
                    if (waitFrame > 0)
                    {
                        // 表示までウェイトフレームがある場合、非アクティブにする
                        mSprite.SetActive(false);
                    }
                }
            }

            // This overload never sets up a color change, because mWaitFrameColor -1 keeps both
            // color branches from firing. mCount stays 0 from DeleteEffect, so an auto-deleting
            // effect made here ends only when IsEndUVAnim reports the animation finished.
            mInitColor = new Color32(255, 255, 255, 255);
            mChangeColor = new Color32(255, 255, 255, 255);
            mWaitFrame = waitFrame;
            mWaitFrameColor = -1;

            // 自動削除を行うか
            mIsAutoDelete = isAutoDelete;

            // エフェクトが作成済である
            mIsCreate = true;
        }
    }

    /// <summary>
    /// エフェクト生成
    /// </summary>
    /// <param name="texName">テクスチャの名前</param>
    /// <param name="pos">位置</param>
    /// <param name="spWidth">スプライトの幅</param>
    /// <param name="spHeight">スプライトの高さ</param>
    /// <param name="layer">描画レイヤー</param>
    /// <param name="uvLeft">UVの左端位置</param>
    /// <param name="uvTop">UVの上端位置</param>
    /// <param name="uvRight">UVの右端位置</param>
    /// <param name="uvBottom">UVの下端位置</param>
    /// <param name="count">表示しているフレーム数</param>
    /// <param name="isAutoDelete">自動削除を行うか</param>
    /// <param name="waitFrame">エフェクト表示までのウェイト数</param>
    /// <param name="speed">スピード</param>
    /// <param name="initR">初期色（赤）</param>
    /// <param name="initG">初期色（緑）</param>
    /// <param name="initB">初期色（青）</param>
    /// <param name="initA">透明度</param>
    /// <param name="changeR">徐々に変化する色（赤）</param>
    /// <param name="changeG">徐々に変化する色（緑）</param>
    /// <param name="changeB">徐々に変化する色（青）</param>
    /// <param name="changeA">透明度</param>
    /// <param name="countColor">表示しているフレーム数</param>
    /// <param name="waitFrameColor">エフェクト色変化までのウェイト数</param>
    public void CreateEffect(
            string texName,
            Vector2 pos,
            float spWidth,
            float spHeight,
            int layer,
            int uvLeft,
            int uvTop,
            int uvRight,
            int uvBottom,
            int count,
            bool isAutoDelete = true,
            int waitFrame = 0,
            Vector2 speed = new Vector2(),
            byte initR = 255,
            byte initG = 255,
            byte initB = 255,
            byte initA = 255,
            byte changeR = 255,
            byte changeG = 255,
            byte changeB = 255,
            byte changeA = 255,
            int countColor = 0,
            int waitFrameColor = -1)
    {
        // 削除
        DeleteEffect();

        // 自動削除を行うか
        mIsAutoDelete = isAutoDelete;

        // スピード
        mSpeed = speed;
        // All settings are stored before the sprite is built, and mIsCreate is set even when the
        // texture lookup below fails, leaving an effect that Update skips.
        mInitColor = new Color32(initR, initG, initB, initA);
        mChangeColor = new Color32(changeR, changeG, changeB, changeA);
        // Lifetime for auto deletion, counted only on Update calls after the display wait; 0 or
        // less means no frame limit.
        mCount = count;
        mCountColor = countColor;
        mWaitFrame = waitFrame;
        // -1 means no color change, 0 starts it right at creation below, and a positive value is
        // counted down in Update.
        mWaitFrameColor = waitFrameColor;

        // エフェクトが作成済である
        mIsCreate = true;

        // スプライトの作成
        if (mSprite == null)
        {
            // テクスチャの取得
            NgSpriteMaterial ngSPMat = NgSpriteMaterialDB.Instance.Search(texName);

            // 生成
            if (ngSPMat != null)
            {
                // 初期UV座標
                Vector2[] uv = ngSPMat.CalcUVPosition(uvLeft, uvTop, uvRight, uvBottom);

                // スプライトデータ作成
                var spData = new NgSpriteData[]
                {
                    new NgSpriteData(
                        "body",
                        spWidth,
                        spHeight,
                        new Vector2(0.0f, 0.0f),
                        uv[0],
                        uv[1],
                        uv[2],
                        uv[3],
                        new Color32(initR, initG, initB, initA),
                        new Color32(initR, initG, initB, initA),
                        new Color32(initR, initG, initB, initA),
                        new Color32(initR, initG, initB, initA),
                        0.0f,
                        0.0f),
                };

                // スプライトの作成
                mSprite = new NgSprite(spData, ngSPMat, null, "effectSP");
                // This overload sets no animation clip, so the sprite keeps the fixed UV rectangle
                // from CalcUVPosition, and count is the frame limit Update checks.
                if (mSprite != null)
                {
                    // レイヤーを設定
                    mSprite.SetLayer(layer);

                    // 座標を設定
                    mSprite.SetPos((Vector3)pos);

                    if (waitFrame > 0)
                    {
                        // 表示までウェイトフレームがある場合、非アクティブにする
                        mSprite.SetActive(false);
                    }

                    // Only an exact 0 starts the interpolation here; Update's branch requires a
                    // positive value, so 0 would never fire there.
                    if (mWaitFrameColor == 0)
                    {
                        float step = 1.0f;
                        if (mCountColor > 0)
                        {
                            // The step is the reciprocal of countColor: countColor 4 gives 0.25
                            // and 30 gives about 0.033, while 0 or a negative value falls back to
                            // 1.0 rather than dividing by zero.
                            step = 1.0f / mCountColor;
                        }

                        mSprite.SetColorInterporate(
                            mInitColor,
                            mChangeColor,
                            step);
                    }
                }
            }
        }
    }

    /// <summary>
    /// エフェクト削除
    /// </summary>
    public void DeleteEffect()
    {
        // With nothing created this only resets the fields. mInitColor and mCountColor are left as
        // they are; each overload sets mInitColor again, and mCountColor is read only when a color
        // change is enabled.
        if (mSprite != null)
        {
            mSprite.Destroy();
        }
        mSprite = null;

        mSpeed = Vector2.zero;
        mChangeColor = new Color32(255, 255, 255, 255);
        mCount = 0;
        mWaitFrame = 0;
        mWaitFrameColor = -1;

        // 自動削除を行わない
        mIsAutoDelete = false;

        // エフェクトが作成されていない
        mIsCreate = false;

        // 表示するアクター
        mActor = null;
        // Because both CreateEffect overloads begin with DeleteEffect, the actor binding is lost
        // on every create, so SetActor has to be called after CreateEffect.
        mActorType = E_EFFECT_ACTOR.NONE;
    }

    /// <summary>
    /// アクター設定
    /// </summary>
    /// <param name="actor">アクター</param>
    /// <param name="actorType">アクターのタイプ</param>
    public void SetActor(IEffect2DActor actor, E_EFFECT_ACTOR actorType)
    {
        // 表示するアクター
        mActor = actor;
        // Only E_EFFECT_ACTOR.TRACE changes behaviour in Update; any other type is stored but has
        // no effect.
        mActorType = actorType;
    }

    /// <summary>
    /// エフェクト更新
    /// </summary>
    public void Update()
    {
        if (!mIsCreate)
        {
            return;
        }

        // 有効なオブジェクトであること
        if (mSprite != null)
        {
            // アクティブ化までのウェイト
            if (mWaitFrame > 0)
            {
                // While the wait is still running, everything else in this call is skipped, so
                // movement, color and lifetime counters do not start until the activation call.
                mWaitFrame--;
                if (mWaitFrame <= 0)
                {
                    // アクティブ化まで時間がかかる場合は、表示オブジェクトを
                    // アクティブ化
                    mSprite.SetActive(true);
                }
                else
                {
                    // アクティブ化まで時間がかかる場合
                    return;
                }
            }

            // 色変化までのウェイト
            if (mWaitFrameColor > 0)
            {
                // This countdown starts on the activation call itself: waitFrameColor 10 starts
                // the interpolation on the tenth Update counting from there. It runs even when
                // auto deletion is off.
                mWaitFrameColor--;
                if (mWaitFrameColor <= 0)
                {
                    // Same reciprocal step as the waitFrameColor 0 case in CreateEffect.
                    float step = 1.0f;
                    if (mCountColor > 0)
                    {
                        step = 1.0f / mCountColor;
                    }

                    mSprite.SetColorInterporate(
                        mInitColor,
                        mChangeColor,
                        step);
                }
            }
            
            // スピードを反映
            Vector3 pos = mSprite.GetPos();
            // Speed is added once per Update call, not scaled by time: a speed of (2, -1) moves
            // the sprite 2 units in x and -1 in y on each call.
            pos.x += mSpeed.x;
            pos.y += mSpeed.y;
            mSprite.SetPos(pos);

            // 表示するアクターを保持している場合、座標を更新
            if (mActor != null)
            {
                // For TRACE the actor's position replaces the one just moved by speed, so speed
                // has no lasting effect on a traced effect. Other actor types fall through with no
                // change.
                switch (mActorType)
                {
                    case E_EFFECT_ACTOR.TRACE:
                        {
                            Vector2 ePos = mActor.GetPos();
                            mSprite.SetPos((Vector3)ePos);
                        }
                        break;
                }
            }

            // 自動削除を行うか
            if (mIsAutoDelete)
            {
                // 表示が終了したか
                bool isEnd = false;

                // 表示フレームカウント 設定値との比較
                if (mCount > 0)
                {
                    // With count 2 and no wait, the first Update decrements to 1 and the second
                    // reaches 0 and deletes the effect.
                    mCount--;
                    if (mCount <= 0)
                    {
                        isEnd = true;
                    }
                }

                // UV用アニメーション
                if (mSprite.IsEndUVAnim())
                {
                    // Checked on every call, so the animation finishing ends the effect even when
                    // frames remain on mCount.
                    isEnd = true;
                }

                // After deletion mIsCreate is false, so later Update calls return at the top until
                // CreateEffect is called again.
                if (isEnd)
                {
                    // スプライトの削除
                    DeleteEffect();
                }
            }
        }
    }
}
