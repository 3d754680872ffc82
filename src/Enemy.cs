/*
 * Drives one battle enemy on screen. Start looks up the enemy number in the parameter tables and
 * builds the sprite, battle parameters, AI data, HP bar and two status-change slots from the
 * result. The battle system then steers it through BattleCallback. TURN_START runs UpdateAI, which
 * stores the chosen action in mAIWork, and IsEscape, IsKillerTechnique and GetStatusChange read
 * that action later in the turn. ATTACK, SKILL and ESCAPE load the mWait frame counter, which
 * IsHitFrame and IsEndEscape count down. LOSE starts a spinning fly-off and creates the drops, and
 * Update destroys the object once it is far off screen and its drops have finished.
 */
using UnityEngine;

using TalvoVel;

///////////////////////////////////////////////////////////////////////////////
// 
// 敵クラス
//
public class Enemy : MonoBehaviour, BattleInterface, EnemyAI, EventInterface {

	/// <summary>
	/// Sprite edge length and texture region size: SP_SIZE for normal enemies, SP_SIZE2 for bosses
	/// (enemy number 1000 or more).
	/// </summary>
	private static readonly int SP_SIZE = 128;
	private static readonly int SP_SIZE2 = 256;

	/// <summary>
	/// Collision box sizes for normal and boss sprites. Start multiplies them by mScale, so scale
	/// 1.5 gives a 96 box for a normal enemy.
	/// </summary>
	private static readonly int SP_COLLI_SIZE = 64;
	private static readonly int SP_COLLI_SIZE2 = 128;

	
	private NgSprite mSprite;		// NGスプライト

	private HPBar mHPBar;			// HPバー

	private EnemyDrop mDrop;		// ドロップ表示

	private Effect2D mEftHit;		// ヒットエフェクト
	private Effect2D mEftMiss;		// ミスエフェクト
	private Effect2D mEftSkill;		// スキルエフェクト

	private	TreasureBoxDrop	mTeasure;		// 宝箱

	private BattleParam mBattleParam;		// バトルパラメータ
	private EnemyAIData mAIData;			// AIデータ
	private CharaKnockBack mKnockBack;		// ノックバック
	private StatusChange mStatusChange;		// ステータス変化
	private StatusChangeData mStatusChangeData1;	// ステータス変化データ1
	private StatusChangeData mStatusChangeData2;	// ステータス変化データ2
	private int	mStatusChangeProb1;			// ステータス変化確率1
	private int	mStatusChangeProb2;			// ステータス変化確率2

	private int mEnemyNo;		// 敵ナンバー
	private int mTexIndex;		// テクスチャインデックス

	/// <summary>
	/// Copy of mPos taken at Start before the vertical shift. It is used as the treasure box origin
	/// and returned by GetInitPos.
	/// </summary>
	private Vector2 mBasePos = new Vector2();		// 基準位置
	/// <summary>
	/// Holds the current position: Start shifts it, SetPos overwrites it, and Update moves it while
	/// dying or escaping.
	/// </summary>
	private Vector2 mPos     = new Vector2();		// 初期位置
	/// <summary>
	/// Per-frame velocity. Update adds it to mPos only while mIsDead or mIsEscape is set.
	/// </summary>
	private Vector2 mSpeed   = new Vector2();		// スピード
	private float mRot;					// 回転
	private float mRotSpeed;			// 回転スピード
	private float mScale;				// スケール

	/// <summary>
	/// Frame countdown shared by IsHitFrame and IsEndEscape. Each call to either one decrements it,
	/// so only one of them should be polled at a time.
	/// </summary>
	private int mWait;					// 待ち時間
	private int	mTurnNum;				// ターン数

	/// <summary>
	/// Set only by the LOSE callback and drives the fly-off motion. It is separate from the IsDead
	/// property, which reads HP.
	/// </summary>
	private bool mIsDead;				// 死亡フラグ
	private bool mIsEscape;				// 逃走フラグ
	private bool	mIsBoss;			// ボスフラグ

	private bool mIsLastEnemy;			// ラスト敵フラグ

	/// <summary>
	/// Holds the action chosen at the last TURN_START. Skill, escape and killer-technique queries
	/// read it until the next turn.
	/// </summary>
	private EnemyAIWork mAIWork;		// AIワーク



	///////////////////////////////////////////////////////////////////////////
	// アクセス関数

	public NgSprite Sprite {
		get { return this.mSprite; }
	}

	public Vector2 Pos {
		get { return this.mPos; }
		set { this.mPos = value; }
	}

	public int EnemyNo {
		get { return this.mEnemyNo; }
		set { this.mEnemyNo = value; }
	}

	public bool IsDead {
		// True as soon as HP is zero or below, even before the LOSE callback has set mIsDead.
		get { return this.mBattleParam.mVital.mHP <= 0; }
	}

	public bool	IsLastEnemy {
		get { return this.mIsLastEnemy; }
		set { this.mIsLastEnemy = value; }
	}



	///////////////////////////////////////////////////////////////////////////
	// 初期化

	// ワークリセット
	void Awake()
	{
		// Registers with the event manager so this enemy receives events. OnDestroy releases the
		// registration.
		EventManage eventManage = EventManage.Instance;
		if (eventManage != null)
		{
			eventManage.Entry (this);
		}

		mEftHit = new Effect2D ();
		mEftMiss = new Effect2D ();
		mEftSkill = new Effect2D ();

		// StatusChange reports timed effects back through CallbackStatusChange, and Update ticks
		// it once per frame.
		mStatusChange = new StatusChange(CallbackStatusChange);
	}

	// 初期化
	void Start()
	{
		// 標準位置を保存
		mBasePos = mPos;

		//----------------------------------------------------------
		// 敵情報
		mStatusChangeData1 = new StatusChangeData();	// ステータス変化データ1
		mStatusChangeData2 = new StatusChangeData();	// ステータス変化データ2

		ParamTableData paramData = new ParamTableData();
		// With no table entry, everything below is skipped, leaving no sprite, battle parameters
		// or AI data.
		if (ParamTableEnemy.GetParamTableData (mEnemyNo, ref paramData))
		{
			mTexIndex = paramData.mTexIndex;
			int paramIndex = paramData.mBattleParamTableIndex;
			float scale = paramData.mScale;

			// Boss status comes from the enemy number. The parameter table index makes its own
			// separate 1000 split below.
			mIsBoss = (mEnemyNo >= 1000);

			mScale = scale;

			int spSize = SP_SIZE;
			int spColliSize = (int)((float)SP_COLLI_SIZE * mScale);
			if (mIsBoss)
			{
				spSize = SP_SIZE2;
				spColliSize = (int)((float)SP_COLLI_SIZE2 * mScale);
			}

			// 縦方向をずらす
			float subY = ((float)spSize * 0.5f * mScale) - ((float)spSize * 0.5f);
			// Shifts y by half the size gained from scaling. For a normal enemy at scale 1.5:
			// 128*0.5*1.5 - 64 = 32.
			mPos.y += subY;
			if (mIsBoss)
			{
				// Bosses get another (256-128)*0.5 = 64 added. Update subtracts the same 64 from
				// the HP bar position.
				mPos.y += ((float)SP_SIZE2 - (float)SP_SIZE) * 0.5f;
			}

			//------------------------------
			// スプライト作成
			string materialName = null;
			if (mIsBoss)
			{
				// D2 zero-pads the index, so texture index 3 gives "tex_boss03".
				materialName = string.Format ("tex_boss{0:D2}", mTexIndex);
			}
			else
			{
				materialName = string.Format ("tex_zako{0:D2}", mTexIndex);
			}
			NgSpriteMaterial ngMaterial = NgSpriteMaterialDB.Instance.Search (materialName);
			if (ngMaterial != null)
			{
				// Takes the four UV corners of the spSize square at the texture's top-left corner.
				Vector2[] uvArray = ngMaterial.CalcUVPosition (0, 0, spSize, spSize);

				NgSpriteData[] spData =
				{
					new NgSpriteData(
						"body", spSize, spSize,
						new Vector2 (0.0f, 0.0f),
						uvArray [0], uvArray [1], uvArray [2], uvArray [3],
						new Color32 (255, 255, 255, 255),
						new Color32 (255, 255, 255, 255),
						new Color32 (255, 255, 255, 255),
						new Color32 (255, 255, 255, 255),
						spColliSize, spColliSize
						)
				};

				mSprite = new NgSprite(spData, ngMaterial, null, "enemySP");
				if (mSprite != null)
				{
					mSprite.SetScale(new Vector3(scale,scale,scale));
					mSprite.SetPos (mPos);

					mSprite.SetLayer (CharaLayerDef.ENEMY_LAYER);
				}

				// アニメをセット
				SetAnim(E_ANIM_NO.WAIT);
			}

			// Indexes of 1000 and up select the boss tables using the remainder, so 1003 reads
			// boss slot 3. The battle parameters and AI data always share one index.
			if (paramIndex >= 1000)
			{
				int arrayIndex = paramIndex % 1000;
				mBattleParam = BattleParamTable.BOSS_PARAM_TBL [arrayIndex];
				mAIData = BossAITable.BOSS_AI_TBL [arrayIndex];
			}
			else
			{
				mBattleParam = BattleParamTable.ENEMY_PARAM_TBL [paramIndex];
				mAIData = EnemyAITable.ENEMY_AI_TBL [paramIndex];
			}

			//----------------------------------------------------------
			// HPバー
			mHPBar = new HPBar("bar",
			                   64, 16,
			                   60, 12,
			                   0, 0,
			                   16, 8,
			                   0, 8,
			                   16, 16,
			                   CharaLayerDef.HB_BAR_FRONT_LAYER);		// 前面
			if (mHPBar != null)
			{
				// The HP bar stays hidden until the first TURN_START and is hidden again on LOSE.
				mHPBar.SetActive (false);
				mHPBar.SetHP (mBattleParam.mVital.mHP, 
				              BattleOperator.CalcMaxHP (mBattleParam));
			}

			int statusChangeIndex1 = paramData.mStatusChangeTableIndex1;
			int statusChangeIndex2 = paramData.mStatusChangeTableIndex2;
			// The probability is copied only when the table lookup succeeds. Otherwise it stays 0,
			// and the roll in GetStatusChange (Random.Range(0,100) >= 0) always fails for that
			// slot.
			if (StatusChangeTable.GetData (statusChangeIndex1, ref mStatusChangeData1))
			{
				mStatusChangeProb1 = paramData.mStatusChangeProb1;
			}
			if (StatusChangeTable.GetData (statusChangeIndex2, ref mStatusChangeData2))
			{
				mStatusChangeProb2 = paramData.mStatusChangeProb2;
			}
		}
	}

	// 破棄時
	void OnDestroy()
	{
		EventManage eventManage = EventManage.Instance;
		if (eventManage != null)
		{
			eventManage.Release (this);
		}

		// Tears down every owned display object so nothing stays on screen after the GameObject is
		// gone.
		if (mEftSkill != null)
		{
			mEftSkill.DeleteEffect ();
			mEftSkill = null;
		}
		if (mEftMiss != null)
		{
			mEftMiss.DeleteEffect ();
			mEftMiss = null;
		}
		if (mEftHit != null)
		{
			mEftHit.DeleteEffect ();
			mEftHit = null;
		}

		if (mHPBar != null)
		{
			mHPBar.Destroy ();
			mHPBar = null;
		}

		if(mTeasure != null)
		{
			mTeasure.Destroy ();
			mTeasure = null;
		}

		if(mDrop != null)
		{
			mDrop.Destroy ();
			mDrop = null;
		}

		if (mSprite != null)
		{
			mSprite.Destroy ();
			mSprite = null;
		}
	}



	///////////////////////////////////////////////////////////////////////////
	// 更新

	void Update()
	{
		if (mStatusChange != null)
		{
			mStatusChange.Update ();
		}

		if (mHPBar != null)
		{
			// Offsets the bar by 64*mScale in y (96 at scale 1.5). For a boss, the extra 64
			// cancels the boss shift added in Start.
			Vector2 hbPos = new Vector2(mPos.x, mPos.y - 64.0f * mScale);
			if (mIsBoss)
			{
				hbPos.y -= ((float)SP_SIZE2 - (float)SP_SIZE) * 0.5f;
			}
			mHPBar.SetPos (hbPos, Vector2.zero, Vector2.zero);
			// Refreshed every frame so damage and regeneration show at once. This uses the
			// BattleInterface overload of CalcMaxHP, while Start uses the BattleParam one.
			mHPBar.SetHP (mBattleParam.mVital.mHP, 
			              BattleOperator.CalcMaxHP ((BattleInterface)this));
		}

		if (mEftHit != null)
		{
			mEftHit.Update ();
		}
		if (mEftMiss != null)
		{
			mEftMiss.Update ();
		}
		if (mEftSkill != null)
		{
			mEftSkill.Update ();
		}

		if (mTeasure != null)
		{
			mTeasure.Update ();
		}

		if (mDrop != null)
		{
			mDrop.Update ();
		}


		// The knockback offset is added only to the drawn position (workPos), so mPos itself never
		// drifts from hits.
		mKnockBack.Update ();

		if (mIsDead)
		{
			// Decelerates each frame, with both components clamped to at least 1.0. From LOSE's 10
			// and 15, y reaches 1 after about 44 frames ((15-1)/0.32), and x after about 900
			// frames.
			mSpeed.x -= 0.01f;
			mSpeed.y -= 0.32f;

			if (mSpeed.x < 1.0f)
			{
				mSpeed.x = 1.0f;
			}
			if (mSpeed.y < 1.0f)
			{
				mSpeed.y = 1.0f;
			}

			mPos += mSpeed;
			// Adds mRotSpeed (15 from LOSE) to the angle each frame, applied around the screen's z
			// axis.
			mRot += mRotSpeed;

			Quaternion rot = Quaternion.AngleAxis (mRot, Vector3.forward);
			mSprite.SetRot (rot);
		}
		else if (mIsEscape)
		{
			// Escape moves at the ESCAPE callback's x speed of 5, with y keeping whatever mSpeed
			// held before.
			mPos += mSpeed;
		}

		Vector2 workPos = mPos + mKnockBack.mPos;;

		if (mSprite != null)
		{
			mSprite.SetPos (workPos);
		}

		// Removal waits until the enemy is past twice the base display size in x or y. Even then,
		// a treasure box or drop that is still playing keeps the object alive, because both are
		// updated from this Update.
		if (mPos.x >= GameManage.BASE_DISPLAY_SIZE.x * 2.0f ||
		    mPos.y >= GameManage.BASE_DISPLAY_SIZE.y * 2.0f)
		{
			bool isDestroy = false;
			bool isDestroyTreasure = false;
			bool isDestroyDrop = false;

			if (mTeasure == null)
			{
				isDestroyTreasure = true;
			}
			else if (mTeasure.IsEnd)
			{
				isDestroyTreasure = true;
			}

			if (mDrop == null)
			{
				isDestroyDrop = true;
			}
			else if (mDrop.IsEnd ())
			{
				isDestroyDrop = true;
			}

			if (isDestroyTreasure)
			{
				if (isDestroyDrop)
				{
					// Removes the GameObject, which triggers OnDestroy and its cleanup.
					Destroy ();
				}
			}
		}
	}



	///////////////////////////////////////////////////////////////////////////
	// メソッド

	//--------------------------------------------------------------------------
	// 共通
	public void SetAnim(E_ANIM_NO anim)
	{
		// Does nothing without a sprite. Bosses and normal enemies draw their clips from separate
		// animation sets for the same animation number.
		if (mSprite == null)
		{
			return;
		}

		if (mIsBoss)
		{
			NgSpriteAnimUVClip animClip = BossAnim.GetAnim(anim);
			mSprite.SetAnimClip(animClip);
		}
		else
		{
			NgSpriteAnimUVClip animClip = EnemyAnim.GetAnim(anim);
			mSprite.SetAnimClip(animClip);
		}
	}

	//--------------------------------------------------------------------------
	// 破棄
	public void Destroy ()
	{
		// Unity destroys the object at the end of the frame, not at once.
		GameObject.Destroy (this.gameObject);
	}


	///////////////////////////////////////////////////////////////////////////
	// バトルインターフェース

	// キャラタイプをリターンします
	public E_CHARA_TYPE GetCharaType()
	{
		// Enemies always report the ENEMY type and no job.
		return E_CHARA_TYPE.ENEMY;
	}

	// 職業タイプをリターンします
	public E_JOB_TYPE GetJobType()
	{
		return E_JOB_TYPE.NONE;
	}

	// バトルパラメータアクセッサ
	public BattleParam GetBattleParam()
	{
		return mBattleParam;
	}
	public void SetBattleParam(BattleParam param)
	{
		mBattleParam = param;
	}

	// バトルインターフェースを取得
	public BattleInterface GetBattleInterface()
	{
		return this;
	}



	///////////////////////////////////////////////////////////////////////////
	// フィーバー

	// フィーバー開始演出終了
	public bool IsArrivalScreenStart()
	{
		// These staging queries never finish for an enemy, so they always return false.
		return false;
	}

	// フィーバー終了演出終了
	public bool IsArrivalScreenEnd()
	{
		return false;
	}

	// ステージ演出終了
	public bool IsArrivalStageStart()
	{
		return false;
	}



	///////////////////////////////////////////////////////////////////////////
	// 汎用

	// スプライトを取得
	public NgSprite GetSprite()
	{
		return mSprite;
	}

	// アクティブ状態を設定
	public void SetActive(bool isActive)
	{
		if (mSprite != null)
		{
			mSprite.SetActive (isActive);
		}
	}

	// パワーアップ時のコールバック
	public void PowerUpCallback(int index)
	{
	}

	// マネー加算時のコールバック
	public void MoneyCallback(int money)
	{
	}

	// 位置を設定
	public void SetPos(Vector2 pos)
	{
		// Moves the sprite at once and updates mPos, so the next Update continues from here.
		// mBasePos is not changed.
		mPos = pos;
		if (mSprite != null)
		{
			mSprite.SetPos (mPos);
		}
	}

	// 速度を設定
	public void SetSpeed(Vector2 speed)
	{
		mSpeed = speed;
	}

	// レイヤーを設定
	public void SetLayer(int layer)
	{
		if (mSprite != null)
		{
			mSprite.SetLayer (layer);
		}
	}

	// イベント通知コールバック
	public void EventCallback (E_EVENT_NO eventNo, int index)
	{
	}


	///////////////////////////////////////////////////////////////////////////
	// モーション

	// モーション再生
	public void PlayMotion(E_ANIM_NO animNo)
	{
		// Motions map directly onto the sprite's UV animations.
		SetAnim (animNo);
	}

	// モーション終了チェック
	public bool IsEndMotion()
	{
		if (mSprite == null)
		{
			// Without a sprite, this reports done so a caller waiting on the motion does not
			// stall. IsEndAttack and IsEndDamage use the same rule.
			return true;
		}
		
		return mSprite.IsEndUVAnim ();
	}

	// 待機モーション再生
	public void PlayWait()
	{
		SetAnim (E_ANIM_NO.WAIT);
	}

	// 攻撃終了を返す
	public bool IsEndAttack()
	{
		if (mSprite == null)
		{
			return true;
		}
		
		return mSprite.IsEndUVAnim ();
	}

	// ダメージ終了を返す
	public bool IsEndDamage()
	{
		if (mSprite == null)
		{
			return true;
		}
		
		return mSprite.IsEndUVAnim ();
	}



	///////////////////////////////////////////////////////////////////////////
	// アイテム

	// アイテムを使用
	public void UseItem(E_ITEM_EFFECT itemEft)
	{
	}

	// アイテムを所有しているか判定
	public bool IsOwnItem(E_ITEM_EFFECT itemEft, ref int param)
	{
		// Enemies hold no items, so every item query is negative.
		return false;
	}


	// アイテムを使用したか判定
	public bool IsUseItem(E_ITEM_EFFECT itemEft)
	{
		return false;
	}

	// アイテム使用終了を返す
	public bool IsEndItem()
	{
		return false;
	}



	///////////////////////////////////////////////////////////////////////////
	// 逃走

	// 逃走終了
	public bool IsEndEscape()
	{
		// ESCAPE loads 60, so if this is polled once per frame it turns true on the 60th call.
		if((--mWait) <= 0)
		{
			return true;
		}
		return false;
	}



	///////////////////////////////////////////////////////////////////////////
	// バトル

	// ヒットフレーム判定
	public bool	IsHitFrame(bool isAvoid, bool isSkill, bool isCritical)
	{
		// Counts down the wait set in ATTACK or SKILL. The sound plays once, on the
		// frame the hit lands.
		if ((--mWait) <= 0)
		{
			// サウンド再生
			if (isAvoid == false)
			{
				// Sound priority: critical first, then a boss killer technique, then the boss
				// attack sound, and finally the normal hit sound.
				if (isCritical)
				{
					SEPlayer.Play(E_SE_NO.CRITICAL);
				}
				else if(mIsBoss && IsKillerTechnique())
				{
					SEPlayer.Play(E_SE_NO.BOSS_SKILL);
				}
				else
				{
					if(mIsBoss)
					{
						SEPlayer.Play(E_SE_NO.BOSS_CHARGE);
					}
					else
					{
						SEPlayer.Play(E_SE_NO.HIT);
					}
				}
			}
			else
			{
				SEPlayer.Play(E_SE_NO.MISS);
			}

			return true;
		}
		return false;
	}

	// 必殺技かどうか
	public bool	IsKillerTechnique()
	{
		// Only bosses can use a killer technique. A normal enemy returns false even if its AI
		// picked that action.
		if (mIsBoss)
		{
			return IsMotionKillerTechnique ();
		}
		return false;
	}

	// 逃げるかどうか
	public bool	IsEscape()
	{
		// Reads the action picked at the last TURN_START.
		return (mAIWork.mAction == E_ENEMY_AI_ACTION.ESCAPE);
	}



	///////////////////////////////////////////////////////////////////////////
	// バトル関連コールバック
	public void BattleCallback(E_BATTLE_CB cb)
	{
		switch (cb)
		{
		case E_BATTLE_CB.TURN_START:
			if (mHPBar != null)
			{
				mHPBar.SetActive(true);
			}

			// Chooses this turn's action before the turn counter advances. Later callbacks in the
			// same turn depend on mAIWork being set here.
			UpdateAI (ref mAIWork);
			mTurnNum ++;
			break;

		case E_BATTLE_CB.NORMAL_ATTACK_ANIM:
			break;

		case E_BATTLE_CB.ATTACK:
			if(IsKillerTechnique())
			{
				// Boss numbers 1080 to 1099 play the second killer-technique animation, and all
				// other bosses play the first.
				if(1080 <= mEnemyNo && mEnemyNo <= 1099)
				{
					SetAnim(E_ANIM_NO.KILLER_TECHNIAUE2);
				}
				else
				{
					SetAnim(E_ANIM_NO.KILLER_TECHNIAUE1);
				}
				// Frames until IsHitFrame reports the hit: 40 for a killer technique, and 20
				// (normal) or 40 (boss) for a plain attack.
				mWait = 40;
			}
			else
			{
				SetAnim(E_ANIM_NO.ATTACK);
				mWait = (mIsBoss ? 40 : 20);
			}
			break;

		case E_BATTLE_CB.LOSE:
			mIsDead = true;
			// Initial fly-off velocity and spin. Update then decays the velocity each frame.
			mSpeed.x = 10.0f;
			mSpeed.y = 15.0f;
			mRotSpeed = 15.0f;
			SetAnim(E_ANIM_NO.LOSE);

			if (mHPBar != null)
			{
				mHPBar.SetActive (false);
			}

			{
				bool	isNoItem = false;		// アイテムドロップしない
				bool	isNoGold = false;		// ゴールドドロップしない

				// プレイヤーのチェック
				EventInterface eventInterf = EventManage.Instance.GetPlayerInterface();
				if(eventInterf != null)
				{
					BattleInterface battleInterf = eventInterf.GetBattleInterface();
					isNoItem = battleInterf.IsStatusChange(E_STATUS_CHANGE.NO_ITEM_DROP);
					isNoGold = battleInterf.IsStatusChange(E_STATUS_CHANGE.NO_GOLD_DROP);
				}

				// 宝箱を作成
				if(!isNoItem)
				{
					// 元データ
					int treasureIndex = mBattleParam.mLV.mTreasure;
					// Filled in from the enemy's treasure index, with the player's probability
					// correction passed by ref to the table lookup.
					Treasure treasure = new Treasure ();

					// 確率補正データ取得
					TreasureProbCorrect probCorrect = GameData.Instance.PlayerTreasureProbCorrect;

					// 宝箱データ取得
					if(TreasureTable.GetTreasure (treasureIndex, ref treasure, ref probCorrect))
					{
						// Only one treasure box is ever created, even if LOSE arrives again.
						if(mTeasure == null)
						{
							// ペットの場合はキャラテクスチャの値を使用
							if(treasure.mItem.IsPet)
							{
								// A pet item takes its ID from this enemy's texture index, so the
								// pet matches the enemy that dropped it.
								treasure.mItem.mID = mTexIndex;
							}

							// 宝箱を作成
							mTeasure = new TreasureBoxDrop (treasure, mBasePos, 0);
						}
					}
				}

				// 敵ドロップ作成
				mDrop = new EnemyDrop (mPos, mBattleParam.mLV.mMoney, mIsLastEnemy, isNoGold);
			}
			SEPlayer.Play (E_SE_NO.TRANSFER1);
			break;

		case E_BATTLE_CB.DAMAGE:
			if (mEftHit != null)
			{
				// The effect is scaled with the enemy: 128*mScale per side.
				mEftHit.CreateEffect ("tex_effect",
				                      mPos,
				                      128.0f * mScale, 128.0f * mScale,
				                      CharaLayerDef.EFT_HIT_LAYER,
				                      Effect2DAnim.hitAnimClip,
				                      true,
				                      0,
				                      new Vector2 ());
			}

			SetAnim (E_ANIM_NO.DAMAGE);
			// Starts a short knockback. Its offset is added to the drawn position in Update.
			mKnockBack.Start (16.0f, 0.0f, 0.1f);
			break;

		case E_BATTLE_CB.AVOID:
			if (mEftMiss != null)
			{
				int startX = 413;
				int startY = 154;
				int endX   = 518;
				int endY   = 188;

				// Size of the texture rectangle used for the miss effect: 105 by 34.
				int w = endX - startX;
				int h = endY - startY;

				// The miss effect drifts by (0,1) and goes from full alpha to zero alpha.
				mEftMiss.CreateEffect ("tex_UI_battle000",
				                       mPos,
				                       w, h,
				                       CharaLayerDef.EFT_HIT_LAYER,
				                       startX, startY, endX, endY,
				                       60, true, 0, new Vector2 (0.0f, 1.0f),
				                       255, 255, 255, 255,
				                       255, 255, 255, 0,
				                       10, 50);
			}
			break;

		case E_BATTLE_CB.SKILL:
			if (mEftSkill != null)
			{
				Vector2 adjPos = new Vector2();
				int index = mTexIndex;
				// Texture indices 0 to 2 get a (12,-18) offset for the skill effect, and all
				// others get (0,-2).
				if (index == 0 || 
				    index == 1 ||
				    index == 2)
				{
					adjPos.x = 12.0f;
					adjPos.y = -18.0f;
				}
				else
				{
					adjPos.y = -2.0f;
				}
				mEftSkill.CreateEffect ("tex_effect",
				                        mPos + adjPos,
				                        168.0f, 168.0f,
				                        CharaLayerDef.EFT_ENEMY_SKILL_LAYER,
				                        Effect2DAnim.enemySkillAnimClip,
				                        true,
				                        0,
				                        new Vector2 ());
			}

			SetAnim (E_ANIM_NO.SKILL);
			SEPlayer.Play (mIsBoss ?  E_SE_NO.BOSS_SKILL : E_SE_NO.SKILL);
			// Frames until IsHitFrame reports the hit: 60 for normal enemies and 80 for bosses.
			mWait = (mIsBoss ? 80 : 60);
			break;

		case E_BATTLE_CB.SKILL_DAMAGE:
			break;

		case E_BATTLE_CB.ALL_HEAL:
			break;

		case E_BATTLE_CB.ATTACK_HEAL:
			break;

		case E_BATTLE_CB.GUARD:
			break;

		case E_BATTLE_CB.ESCAPE:
			// Update moves the enemy by mSpeed while mIsEscape is set, and IsEndEscape counts down
			// the 60 frames.
			mSpeed.x = 5.0f;
			mIsEscape = true;
			mWait = 60;

			SetAnim (E_ANIM_NO.ESCAPE);

			if (mSprite != null)
			{
				// 左右反転
				mSprite.SwapUV (NgSprite.E_VERTEX_UV_SWAP.LR);
			}
			break;
		}
	}

	// 初期位置の取得
	public Vector2 GetInitPos()
	{
		// Returns the position saved at Start, before the vertical shift.
		return mBasePos;
	}

	// 位置の取得
	public Vector2 GetPos()
	{
		return mPos;
	}

	// 速度の取得
	public Vector2 GetSpeed()
	{
		return mSpeed;
	}



	///////////////////////////////////////////////////////////////////////////
	// ステータス変化

	// ステータス変化コールバック
	public void	CallbackStatusChange(
		E_STATUS_CHANGE_TIMING	timing,			// ステータス変化実行タイミング
		E_STATUS_CHANGE			status,			// ステータス変化
		float	ratio,							// 割合
		float	ratioFix,						// 固定割合
		float	ratioInter,						// 不定割合
		int		curseParamIndex
		)
	{
		switch (timing)
		{
		case E_STATUS_CHANGE_TIMING.START:
			break;

		case E_STATUS_CHANGE_TIMING.INTERVAL:
			{
				int	recover;
				switch (status)
				{
				// Regeneration is the only effect handled here, and only while HP is above zero.
				// The amount comes from ratioInter truncated to int and is shown with the recover
				// colour.
				case E_STATUS_CHANGE.REGENE:	// リジェネ
					if(!IsDead)
					{
						recover = BattleOperator.CalcRegeneRecover (
							GetBattleInterface(),
							((int)ratioInter)
							);
						BattleOperator.SetDamage (
							mPos,
							recover,
							1.0f,
							MenuCommon.RECOVER_COLOR);
					}
					break;
				}
			}
			break;

		case E_STATUS_CHANGE_TIMING.END:
			break;
		}
	}

	// ステータス変化セット
	public	void	SetStatusChange(
		E_STATUS_CHANGE	status,			// ステータス変化
		float			interval,		// 間隔
		float			time,			// 時間
		float			ratioInter,		// 不定割合
		float			ratioFix		// 固定割合
		)
	{
		if (mStatusChange != null)
		{
			// Passes the data to StatusChange, which later calls CallbackStatusChange at its
			// START, INTERVAL and END timings.
			mStatusChange.SetStatusChange (status, interval, time, ratioInter, ratioFix);
		}
	}

	// ステータス変化データ取得
	public	bool	GetStatusChange(
		ref E_STATUS_CHANGE		status,			// ステータス変化
		ref float			interval,		// 間隔
		ref float			time,			// 時間
		ref float			ratioInter,		// 不定割合
		ref float			ratioFix		// 固定割合
		)
	{
		// Returns the status-change data for the skill slot chosen this turn when its probability
		// roll succeeds, or false otherwise. The mStatusChangeProb values are not returned here.
		if (mAIWork.mAction == E_ENEMY_AI_ACTION.SKILL1)
		{
					// Random.Range with ints returns 0 to 99, so a probability of 30 succeeds on
					// rolls 0 to 29, which is 30 percent.
					if (UnityEngine.Random.Range (0, 100) >= mStatusChangeProb1)
					{
						return false;
					}
					status = mStatusChangeData1.mStatus;
					interval = mStatusChangeData1.mInterval;
					time = mStatusChangeData1.mTime;
					ratioInter = mStatusChangeData1.mRatioInter;
					ratioFix = mStatusChangeData1.mRatioFix;
					return true;
		}
		else if (mAIWork.mAction == E_ENEMY_AI_ACTION.SKILL2)
		{
					if (UnityEngine.Random.Range (0, 100) >= mStatusChangeProb2)
					{
						return false;
					}
					status = mStatusChangeData2.mStatus;
					interval = mStatusChangeData2.mInterval;
					time = mStatusChangeData2.mTime;
					ratioInter = mStatusChangeData2.mRatioInter;
					ratioFix = mStatusChangeData2.mRatioFix;
					return true;
		}

		return	false;
	}

	// ステータス変化数取得
	public	int	CountStatusChangeNum()
	{
		// Enemies report no status changes of their own, so these queries always answer none.
		return 0;
	}

	// ステータス変化チェック
	public	bool	CheckStatusChange(int index, ref StatusChangeWork work)
	{
		return false;
	}

	// ステータス変化中判定
	public	bool	IsStatusChange(E_STATUS_CHANGE statusChange)
	{
		return false;
	}

	// ステータス変化から回復させる
	public	void	RecoverStatusChange(int index)
	{
	}



	///////////////////////////////////////////////////////////////////////////
	// AI

	// AI更新
	public	void	UpdateAI(ref EnemyAIWork	aiWork)
	{
		// Checks at most four action slots in turn and takes the first whose action is set and
		// whose condition holds. RANDOM starts at a random slot and wraps, e.g. head 2 checks
		// slots 2,3,0,1. Any other pattern resumes from aiWork.mCount, so successive turns rotate
		// through the slots. If no slot qualifies, the action falls back to ATTACK.
		const int N_ACTION_NUM = 4;

		// RANDOM picks a random starting slot and wraps around the four slots.
		if(mAIData.mPattern == E_ENEMY_AI_PATTERN.RANDOM)
		{
			// 行動パターンを決定(ランダムな位置から順に確認する)
			int	head = UnityEngine.Random.Range (0, N_ACTION_NUM);
			for(int i=0; i<N_ACTION_NUM; i++)
			{
				int pos = (head + i) % N_ACTION_NUM;

				switch(pos)
				{
				case 0:
					if(IsDecideCondition(mAIData.mAction1, mAIData.mCondition1, ref aiWork))
					{
						aiWork.mAction = mAIData.mAction1;
						return;
					}
					break;

				case 1:
					if(IsDecideCondition(mAIData.mAction2, mAIData.mCondition2, ref aiWork))
					{
						aiWork.mAction = mAIData.mAction2;
						return;
					}
					break;

				case 2:
					if(IsDecideCondition(mAIData.mAction3, mAIData.mCondition3, ref aiWork))
					{
						aiWork.mAction = mAIData.mAction3;
						return;
					}
					break;

				case 3:
					if(IsDecideCondition(mAIData.mAction4, mAIData.mCondition4, ref aiWork))
					{
						aiWork.mAction = mAIData.mAction4;
						return;
					}
					break;
				}
			}
		}
		else
		{
			// 行動パターンを決定
			for(int i=0; i<N_ACTION_NUM; i++)
			{
				// Post-increment keeps advancing mCount across turns. If mCount is 5, slot 1 is
				// checked first, and if it qualifies, the next turn starts from slot 2.
				int pos = (aiWork.mCount ++) % N_ACTION_NUM;

				switch(pos)
				{
				case 0:
					if(IsDecideCondition(mAIData.mAction1, mAIData.mCondition1, ref aiWork))
					{
						aiWork.mAction = mAIData.mAction1;
						return;
					}
					break;

				case 1:
					if(IsDecideCondition(mAIData.mAction2, mAIData.mCondition2, ref aiWork))
					{
						aiWork.mAction = mAIData.mAction2;
						return;
					}
					break;

				case 2:
					if(IsDecideCondition(mAIData.mAction3, mAIData.mCondition3, ref aiWork))
					{
						aiWork.mAction = mAIData.mAction3;
						return;
					}
					break;

				case 3:
					if(IsDecideCondition(mAIData.mAction4, mAIData.mCondition4, ref aiWork))
					{
						aiWork.mAction = mAIData.mAction4;
						return;
					}
					break;
				}
			}
		}

		// 最後は攻撃(必ず条件を満たす)
		aiWork.mAction = E_ENEMY_AI_ACTION.ATTACK;
	}

	// AI決定チェック
	private bool IsDecideCondition(
		E_ENEMY_AI_ACTION		aiAction,
		E_ENEMY_AI_CONDITION	aiCondition,
		ref EnemyAIWork			aiWork
		)
	{
		// 使用しない場合
		if(aiAction == E_ENEMY_AI_ACTION.NONE)
		{
			// A slot whose action is NONE is empty and never chosen.
			return false;
		}

		// 検査用スキルの取得
		E_STATUS_CHANGE	statusChange = E_STATUS_CHANGE.NONE;
		// Skill slots pass their status effect, so the condition can test whether the player
		// already has it.
		if(aiAction == E_ENEMY_AI_ACTION.SKILL1)
		{
			statusChange = mStatusChangeData1.mStatus;
		}
		else if(aiAction == E_ENEMY_AI_ACTION.SKILL2)
		{
			statusChange = mStatusChangeData2.mStatus;
		}

		// 条件を検査
		if(IsFulfillCondition(aiCondition, statusChange))
		{
			return true;
		}

		return false;
	}

	// 条件を満たしているかチェック
	public bool	IsFulfillCondition(
		E_ENEMY_AI_CONDITION	cnd,					// 条件
		E_STATUS_CHANGE			statusChange			// 状態変化(存在しない場合はNONE)
		)
	{
		// HPが50%以下判定
		bool	isLessHp50 = false;
		int		hp = mBattleParam.mVital.mHP;
		int		maxHp = BattleOperator.CalcMaxHP (mBattleParam);
		// 50 HP out of 100 gives a ratio of 0.5, which counts as 50 percent or less.
		float	ratio = (float)hp / (float)maxHp;
		if(ratio <= 0.50f)
		{
			isLessHp50 = true;
		}

		// 状態変化中かどうか
		bool	isStatusChnaged = false;
		if(statusChange != E_STATUS_CHANGE.NONE)
		{
			// The status is checked on the player, the target of this enemy's skills.
			EventInterface	eventInterf = EventManage.Instance.GetPlayerInterface();
			if(eventInterf != null)
			{
				BattleInterface battleInterf = eventInterf.GetBattleInterface();
				isStatusChnaged = battleInterf.IsStatusChange (statusChange);
			}
		}

		// 条件を満たしているかどうか判定
		switch(cnd)
		{
		case E_ENEMY_AI_CONDITION.NONE:
			// NONE always qualifies. The two combined conditions need both checks to hold.
			return true;

		case E_ENEMY_AI_CONDITION.NON_STATUS_CHANGE:
			if(!isStatusChnaged)
			{
				return true;
			}
			break;

		case E_ENEMY_AI_CONDITION.LESS_HP50:
			if(isLessHp50)
			{
				return true;
			}
			break;

		case E_ENEMY_AI_CONDITION.NON_STATUS_CHANGE_AND_LESS_HP50:
			if(!isStatusChnaged)
			{
				if(isLessHp50)
				{
					return true;
				}
			}
			break;
		}

		return false;
	}

	// 必殺技かどうか判定(アニメ時だけ正しい)
	public	bool	IsMotionKillerTechnique()
	{
		// This reads the action chosen at the last TURN_START, so it is only meaningful between
		// that callback and the end of the turn's animation.
		return (mAIWork.mAction == E_ENEMY_AI_ACTION.KILLER_TECHNIQUE);
	}

}

/// <summary>
/// One row of AI table data: a pattern plus four action slots, each paired with the condition that
/// must hold for UpdateAI to pick it.
/// </summary>
public struct EnemyAIData
{
	public E_ENEMY_AI_PATTERN	mPattern;

	public E_ENEMY_AI_ACTION	mAction1;
	public E_ENEMY_AI_ACTION	mAction2;
	public E_ENEMY_AI_ACTION	mAction3;
	public E_ENEMY_AI_ACTION	mAction4;

	public E_ENEMY_AI_CONDITION	mCondition1;
	public E_ENEMY_AI_CONDITION	mCondition2;
	public E_ENEMY_AI_CONDITION	mCondition3;
	public E_ENEMY_AI_CONDITION	mCondition4;

	public EnemyAIData(
		int	ptn,
		int	act1, int act2, int act3, int act4,
		int	cnd1, int cnd2, int cnd3, int cnd4
		)
	{
		// Takes plain ints so the tables can be written as numbers, casting each one to its enum.
		mPattern	= (E_ENEMY_AI_PATTERN)ptn;

		mAction1	= (E_ENEMY_AI_ACTION)act1;
		mAction2	= (E_ENEMY_AI_ACTION)act2;
		mAction3	= (E_ENEMY_AI_ACTION)act3;
		mAction4	= (E_ENEMY_AI_ACTION)act4;

		mCondition1	= (E_ENEMY_AI_CONDITION)cnd1;
		mCondition2	= (E_ENEMY_AI_CONDITION)cnd2;
		mCondition3	= (E_ENEMY_AI_CONDITION)cnd3;
		mCondition4	= (E_ENEMY_AI_CONDITION)cnd4;
	}
}
