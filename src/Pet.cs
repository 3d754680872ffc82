/*
 * Controls the equipped pet as a Unity component: it follows the player on the field and reacts to
 * battle and event notifications. Start builds a body sprite from the equipped pet's texture and a
 * hidden surprise sprite, and places the pet at the revival point or the initial point. Each
 * frame, Update stops following during events other than ESCAPE and while an escape countdown
 * runs; otherwise it copies the player's speed. An UNBIND_PET status switches the pet to a flung,
 * spinning arc that destroys it once it is far off-screen. Awake and Destroy register and release
 * the pet with EventManage.
 */
using UnityEngine;
using TalvoVel;

/// <summary>
/// ペットクラス
/// </summary>
public class Pet : MonoBehaviour, BattleInterface, EventInterface
{
    // 定数テーブル
    static readonly int SP_TEX_SIZE_X = 128;                        // スプライトのテクスチャサイズ
    static readonly int SP_TEX_SIZE_Y = 128;                        // スプライトのテクスチャサイズ
    /// <summary>
    /// 128 pixels times 1.0, so the sprite is drawn 128 units square, and the collision size below
    /// is half of that, 64.
    /// </summary>
    static readonly float SP_SIZE = (float)SP_TEX_SIZE_X * 1.0f;    // スプライトのサイズ
    static readonly float SP_COLLI_SIZE = SP_SIZE * 0.5f;           // スプライトのコリジョンサイズ

    // メンバ変数
    private NgSprite mSprite;               // スプライト
    /// <summary>
    /// Created inactive on the player layer in Start and torn down in Destroy.
    /// </summary>
    private NgSprite mSPSurprise;           // サプライズSP
    private Effect2D mEftWarp;              // ワープ用エフェクト
    private BattleParam mBattleParam;       // バトルパラメータ
    /// <summary>
    /// Start reads mPosInit, mPosRevival and mIsRevival only once, so callers must set them through
    /// the properties before the first frame.
    /// </summary>
    private Vector2 mPosInit;               // 初期位置座標
    private Vector2 mPosRevival;            // 復活終了位置座標
    private Vector2 mPos;                   // 位置座標
    /// <summary>
    /// Per-frame displacement in world units, added to mPos once per Update with no Time.deltaTime
    /// scaling.
    /// </summary>
    private Vector2 mSpeed;                 // 速度ベクトル
    private float mRot;                     // 回転角度
    /// <summary>
    /// Degrees added to mRot on each frame while the pet is unbound.
    /// </summary>
    private float mRotSpeed;                // 回転速度
    /// <summary>
    /// Seconds left before the escape animation starts; zero means no escape is pending.
    /// </summary>
    private float mEscapeWait;              // 逃走待ち時間
    private bool mIsRevival;                // 復活中フラグ
    /// <summary>
    /// Set by the UNBIND_PET status and not cleared anywhere here, so once it is true Update runs
    /// only the flung arc until the pet is destroyed.
    /// </summary>
    private bool mIsUnbind;                 // 拘束解除中フラグ

    /// <summary>
    /// 位置取得：初期位置
    /// </summary>
    public Vector2 PosInit { get { return mPosInit; } set { mPosInit = value; } }

    /// <summary>
    /// 位置取得：復活終了位置
    /// </summary>
    public Vector2 PosRevival { get { return mPosRevival; } set { mPosRevival = value; } }

    /// <summary>
    /// 復活フラグセット処理
    /// </summary>
    public bool IsRevival { get { return mIsRevival; } set { mIsRevival = value; } }

    /// <summary>
    /// 初期化処理：起動後１度だけ行われる
    /// </summary>
    void Awake ()
    {
        // イベント管理クラスに登録
        EventManage evt = EventManage.Instance;
        // Registration lets EventManage call EventCallback on this pet; Destroy undoes it.
        if(evt != null){
            evt.Entry(this);
        }
    }

    /// <summary>
    /// 始動処理：初回のUpdateの直前に１度だけ行われる
    /// </summary>
    void Start () 
	{
        // 初期化
        if (mIsRevival)
        {
            // 復活開始の時はプレイヤー位置に設定しておく
            mPos = mPosRevival;
        }
        else
        {
            // 通常時は初期位置に設定しておく
            mPos = mPosInit;
        }
        // The pet starts still; Update overwrites this with the player's speed while following.
        mSpeed.x = 0.0f;                                // プレイヤーの速度に応じて変化させる
        mSpeed.y = 0.0f;
        mEftWarp = new Effect2D();

        // スプライトの生成
        float sizeX = SP_COLLI_SIZE;
        float sizeY = SP_COLLI_SIZE;
        Color32 col = new Color32(255, 255, 255, 255);
        if (mIsRevival)
        {
            // A reviving pet starts fully transparent and fades in through SetColorInterporate
            // below.
            col.a = 0;
        }
        // -1 means no pet. Without GameData or with a negative ID no body sprite is made and
        // mSprite stays null.
        int id = -1;
        GameData gdata = GameData.Instance;
        if (gdata != null)
        {
            id = gdata.EquipPet.mID;
        }
        if (id >= 0)
        {
            // D2 pads the ID to two digits, so ID 3 looks up the material tex_zako03.
            string name = string.Format("tex_zako{0:D2}", id);
            NgSpriteMaterial mtrl = NgSpriteMaterialDB.Instance.Search(name);         // マテリアルの検索
            if (mtrl != null)
            {
                // UVs for the 0,0 to 128,128 pixel cell, which matches SP_TEX_SIZE_X and
                // SP_TEX_SIZE_Y.
                Vector2[] uv = mtrl.CalcUVPosition(0, 0, SP_TEX_SIZE_X, SP_TEX_SIZE_Y);
                NgSpriteData[] data =
                {
                    new NgSpriteData("body", SP_SIZE, SP_SIZE, new Vector2(0.0f, 0.0f), uv[0], uv[1], uv[2], uv[3], col, col, col, col, sizeX, sizeY), 
                };
                // スプライトの生成
                mSprite = new NgSprite(data, mtrl, null, "petSP");
                if (mSprite != null)
                {
                    mSprite.SetPos(mPos);
                    mSprite.SwapUV(NgSprite.E_VERTEX_UV_SWAP.LR);
                    if (mIsRevival)
                    {
                        // A reviving pet waits on the front pet layer while it fades in; a normal
                        // pet walks on the regular pet layer.
                        SetAnim(E_ANIM_NO.WAIT);
                        mSprite.SetLayer(CharaLayerDef.PET_FRONT_LAYER);
                        // Fades alpha from 0 to 255; the step argument is 1/60 * 0.5, about
                        // 0.0083.
                        mSprite.SetColorInterporate(new Color32(255, 255, 255, 0), new Color32(255, 255, 255, 255), 1.0f / 60.0f * 0.5f);
                    }
                    else
                    {
                        SetAnim(E_ANIM_NO.WALK);
                        mSprite.SetLayer(CharaLayerDef.PET_LAYER);
                    } 
                }
            }
        }

        // サプライズスプライトの生成
        NgSpriteMaterial mtrl2 = NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");         // マテリアルの検索
        // Same corner form as the body's 0,0,128,128 call: here 768,384 to 896,512, one 128-pixel
        // cell.
        Vector2[] uv2 = mtrl2.CalcUVPosition(128 * 6, 128 * 3, 128 * 7, 128 * 4);
        NgSpriteData[] data2 =
        {
            new NgSpriteData("body", SP_SIZE, SP_SIZE, new Vector2(0.0f, 0.0f), uv2[0], uv2[1], uv2[2], uv2[3], Color.white, Color.white, Color.white, Color.white, SP_SIZE, SP_SIZE), 
        };
        // スプライトの生成
        mSPSurprise = new NgSprite(data2, mtrl2, null, "petSP");
        if (mSPSurprise != null)
        {
            // Starts hidden and is drawn on the player layer.
            mSPSurprise.SetActive(false);
            mSPSurprise.SetLayer(CharaLayerDef.PLAYER_LAYER);
        }

        // バトルパラメータの設定
        mBattleParam = BattleParamTable.PET_PARAM_TBL[0];
    }

    /// <summary>
    /// 解放処理
    /// </summary>
    public void Destroy()
    {
        // イベント管理クラスから削除
        EventManage evt = EventManage.Instance;
        if (evt != null)
        {
            evt.Release(this);
        }

        // Each handle is nulled after release, so a second pass, such as OnDestroy running after
        // Object.Destroy below, skips these teardowns.
        if (mEftWarp != null)
        {
            // ワープエフェクト
            mEftWarp.DeleteEffect();
            mEftWarp = null;
        }

        if (mSPSurprise != null)
        {
            mSPSurprise.Destroy();
            mSPSurprise = null;
        }

        if (mSprite != null)
        {
            // スプライトの削除
            mSprite.Destroy();
            mSprite = null;
        }

        // Destroying the GameObject makes Unity call OnDestroy, which re-enters this method.
        Object.Destroy(this.gameObject);
    }

    /// <summary>
    /// 破棄処理
    /// </summary>
    void OnDestroy()
    {
        // Unity-driven destruction runs the same cleanup as an explicit Destroy call.
        Destroy();
    }

	/// <summary>
	/// 更新処理：毎フレーム１度呼ばれる
	/// </summary>
	void Update () 
	{
        // エフェクト更新
        if (mEftWarp != null)
        {
            // Updated every frame, whatever the pet's movement state.
            mEftWarp.Update();
        }

        // Following is the default; events other than ESCAPE turn it off.
        bool isMove = true;

        // 状態変更
        EventManage evt = EventManage.Instance;
        if (evt != null)
        {
            // 状態変更中ならプレイヤーを追わない
            if (evt.IsUnderEvent())
            {
                // エスケープイベント中なら動く
                if (evt.EventNo == E_EVENT_NO.ESCAPE)
                {
                    isMove = true;
                }
                else
                {
                    isMove = false;
                }
            }
        }

        // 逃げる
        if (mEscapeWait > 0.0f)
        {
            // Counts down in real seconds: Escape's 1.0 takes about 60 frames at 60 fps. Until
            // then the pet stands still; on expiry it plays ESCAPE and may move again in that same
            // frame.
            mEscapeWait -= Time.deltaTime;
            if (mEscapeWait <= 0.0f)
            {
                mEscapeWait = 0.0f;
                SetAnim(E_ANIM_NO.ESCAPE);
            }
            else
            {
                isMove = false;
            }
        }

        EventInterface player = null;
        if (evt != null)
        {
            player = evt.GetPlayerInterface();
        }
        if (player != null)
        {
            Vector2 posPlayer = player.GetPos();              // プレイヤーの位置座標取得
            // プレイヤーの左右を反転させる
            if (mPos.x > posPlayer.x)
            {
                // Applied on every frame in which the pet's x is greater than the player's.
                mSprite.SwapUV(NgSprite.E_VERTEX_UV_SWAP.LR);
            }
        }

        // 空中姿勢
        if (mIsUnbind == true)
        {
            // Starting from CallbackStatusChange's (-10, 15), one frame gives (-9.99, 14.68). y
            // drops 0.32 per frame and is held at 1 from frame 44 (15 - 0.32*44 = 0.92). x needs
            // 900 frames to reach the -1 cap, so the pet keeps rising and moving left.
            mSpeed.x += 0.01f;
            mSpeed.y -= 0.32f;
            // 横は-1まで、縦は1まで
            if (mSpeed.x > -1.0f)
            {
                mSpeed.x = -1.0f;
            }
            if (mSpeed.y < 1.0f)
            {
                mSpeed.y = 1.0f;
            }
            // 移動
            mPos += mSpeed;

            // 回転
            mRot += mRotSpeed;
            // Rotates around the Z axis by the accumulated angle; at 15 degrees per frame that is
            // one full turn every 24 frames.
            Quaternion rot = Quaternion.AngleAxis(mRot, Vector3.forward);
            mSprite.SetRot(rot);

            // 画面外に出たら消去
            if (mPos.x <= -GameManage.BASE_DISPLAY_SIZE.x * 2.0f || mPos.y >= GameManage.BASE_DISPLAY_SIZE.y * 2.0f)
            {
                Destroy();
                return;
            }
        }
        else if (isMove)
        {
            // プレイヤーの座標にほんの少しだけ左後ろに配置
            if (player != null)
            {
                // Copying the player's per-frame speed moves the pet in lockstep and keeps its
                // offset from the player; with no player it keeps its last speed.
                mSpeed = player.GetSpeed();                     // 速度取得
            }
            mPos += mSpeed;
        }

        // 位置座標をスプライトに反映
        Vector2 pos = mPos;
        mSprite.SetPos(pos);
	}

    /// <summary>
    /// アニメ設定
    /// </summary>
    /// <param name="anim"></param>
    public void SetAnim(E_ANIM_NO anim)
    {
        // アニメ設定
        NgSpriteAnimUVClip clip = EnemyAnim.GetAnim(anim);
        // EnemyAnim supplies the clip; without a body sprite the call does nothing.
        if (mSprite != null)
        {
            mSprite.SetAnimClip(clip);
        }
    }

    /// <summary>
    /// 逃走
    /// </summary>
    private void Escape()
    {
        // 一定時間後に逃げる
        mEscapeWait = 1.0f;
    }

    // [BattleInterface] キャラクタ種別取得
    public E_CHARA_TYPE GetCharaType() { return E_CHARA_TYPE.PET; }

    // [BattleInterface] ジョブ種別取得
    public E_JOB_TYPE GetJobType() { return E_JOB_TYPE.NONE; }

    // [BattleInterface] バトルパラメータ取得
    public BattleParam GetBattleParam() { return mBattleParam; }

    // [BattleInterface] バトルパラメータ設定
    public void SetBattleParam(BattleParam param) { mBattleParam = param; }

    // [BattleInterface] バトル参照クラス取得
    public BattleInterface GetBattleInterface() { return this; }

    // [BattleInterface] オープニング開始地点に到着したか
    public bool IsArrivalScreenStart() { return false; }

    // [BattleInterface] オープニング終了地点に到着したか
    public bool IsArrivalScreenEnd() { return false; }

    // [BattleInterface] ステージ開始地点に到着したか
    public bool IsArrivalStageStart() { return false; }

    // [BattleInterface] スプライトの取得
    public NgSprite GetSprite() { return mSprite; }

    // [BattleInterface] スプライトの有効・無効設定
    public void SetActive(bool isActive) 
    {
        if (mSprite != null)
        {
            // スプライトの有効・無効切り替え
            mSprite.SetActive(isActive);
        }
    }

    // [BattleInterface] 位置座標を設定
    public void SetPos(Vector2 pos) 
    {
        // The stored position is updated even without a sprite, so Update continues from it.
        mPos = pos;
        if (mSprite != null)
        {
            // スプライトに反映
            mSprite.SetPos(mPos);
        }
    }

    // [BattleInterface] 速度を設定
    public void SetSpeed(Vector2 speed) { mSpeed = speed; }

    // [BattleInterface] 表示レイヤーを設定
    public void SetLayer(int layer) 
    {
        if (mSprite != null)
        {
            // スプライトのレイヤー変更
            mSprite.SetLayer(layer);
        }
    }

    // [BattleInterface] パワーアップ通知コールバック
    public void PowerUpCallback(int index) { }

    // [BattleInterface] お金通知コールバック
    public void MoneyCallback(int money) { }

    // [EventInterface] イベント開始通知コールバック
    public void EventCallback(E_EVENT_NO eventNo, int index) 
    {
        switch (eventNo)
        {
            case E_EVENT_NO.CHANGE_SCREEN:
                // ワープ後の左を空けた中央に配置
                mPos.x = mPosInit.x;
                mSprite.SetPos(mPos);
                break;
            case E_EVENT_NO.ESCAPE:
                // This event and BattleCallback's ESCAPE both start the same one-second delay.
                Escape();
                break;
        }
    }

    // [EventInterface] モーションの再生
    public void PlayMotion(E_ANIM_NO animNo) { SetAnim(animNo); }

    // [EventInterface] モーションの再生終了チェック
    public bool IsEndMotion() { return ((mSprite == null) || (mSprite.IsEndUVAnim() == true)); }

    // [EventInterface] アイテム使用
    public void UseItem(E_ITEM_EFFECT itemEft) { }

    // [EventInterface] 待機状態にする
    public void PlayWait() { SetAnim(E_ANIM_NO.WAIT); }

    // [BattleInterface] 攻撃終了タイミングか
    public bool IsEndAttack() { return true; }

    // [BattleInterface] ダメージ喰らい終了タイミングか
    public bool IsEndDamage() { return true; }

    // [BattleInterface] アイテム使用終了タイミングか
    public bool IsEndItem() { return true; }

    // [BattleInterface] 必殺演技終了タイミングか
    public bool IsEndEscape() { return true; }

    // [BattleInterface] 攻撃かの判定タイミングか
    public bool IsHitFrame(bool isAvoid, bool isSkill, bool isCritical) { return true; }

    // [BattleInterface] アイテム所有
    public bool IsOwnItem(E_ITEM_EFFECT itemEft, ref int param) { return false; }

    // [BattleInterface] アイテム使用
    public bool IsUseItem(E_ITEM_EFFECT itemEft) { return false; }

    // [BattleInterface] 必殺技か
    public bool IsKillerTechnique() { return false; }

    // [BattleInterface] 逃走状態
    public bool IsEscape() { return false; }

    // [BattleInterface] 状態異常付与コールバック
    public void CallbackStatusChange(E_STATUS_CHANGE_TIMING timing, E_STATUS_CHANGE status, float ratio, float ratioFix, float ratioInter, int curseParamIndex)
    {
        // Only the START timing of UNBIND_PET has an effect; other statuses and the INTERVAL and
        // END timings are ignored.
        switch (timing)
        {
            case E_STATUS_CHANGE_TIMING.START:
                switch (status)
                {
                    case E_STATUS_CHANGE.UNBIND_PET:
                        // 拘束解除中
                        mIsUnbind = true;
                        // Launch values traced in Update: (-10, 15) units per frame and 15 degrees
                        // of spin per frame.
                        mSpeed.x = -10.0f;
                        mSpeed.y = 15.0f;
                        mRotSpeed = 15.0f;
                        break;
                }
                break;
            case E_STATUS_CHANGE_TIMING.INTERVAL:
                break;
            case E_STATUS_CHANGE_TIMING.END:
                break;
        }
    }

    // [BattleInterface] 状態異常をセット	
    public void SetStatusChange(E_STATUS_CHANGE status, float interval, float time, float ratioInter, float ratioFix) { }

    // [BattleInterface] 状態異常を取得
    public bool GetStatusChange(ref E_STATUS_CHANGE status, ref float interval, ref float time, ref float ratioInter, ref float ratioFix) { return false; }

    // [BattleInterface] 受けている状態異常の数
    public int CountStatusChangeNum() { return 0; }

    // [BattleInterface] 指定した状態異常をチェック
    public bool CheckStatusChange(int index, ref StatusChangeWork work) { return false; }

    // [BattleInterface] 指定した状態異常を持っているか
    public bool IsStatusChange(E_STATUS_CHANGE statusChange) { return false; }

    // [BattleInterface] 指定した状態異常を回復
    public void RecoverStatusChange(int index) { }

    // [BattleInterface] バトルコールバック
    public void BattleCallback(E_BATTLE_CB cb)
    {
        // Only BATTLE_START, WIN, LOSE and ESCAPE change the pet; the other cases do nothing.
        switch (cb)
        {
            case E_BATTLE_CB.BATTLE_START:
                // バトルかいし
                SetAnim(E_ANIM_NO.WAIT);
                break;
            case E_BATTLE_CB.ATTACK:
                // こうげき
                break;
            case E_BATTLE_CB.DAMAGE:
                // ダメージ
                break;
            case E_BATTLE_CB.AVOID:
                // かいひ
                break;
            case E_BATTLE_CB.USE_ITEM_RECOVER_HP:
                // アイテム使用
                break;
            case E_BATTLE_CB.USE_ITEM_REVIVAL:
                // アイテム使用
                break;
            case E_BATTLE_CB.WIN:
                // しょうり
                SetAnim(E_ANIM_NO.WALK);
                break;
            case E_BATTLE_CB.LOSE:
                // はいぼく
                SetAnim(E_ANIM_NO.WAIT);
                break;
            case E_BATTLE_CB.ESCAPE:
                // にげる
                Escape();
                break;
            case E_BATTLE_CB.LV_UP:
                // れべるあっぷ
                break;
        }
    }

    // [EventInterface] 位置情報を取得
    public Vector2 GetInitPos() { return mPosInit; }

    // [EventInterface] 位置情報を取得
    public Vector2 GetPos() { return mPos; }

    // [EventInterface] 速度情報を取得
    public Vector2 GetSpeed() { return mSpeed; }

}
