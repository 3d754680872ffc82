/*
 * Drives the player character through a side-scrolling run with automatic battles. Awake builds
 * the sprite and the effect objects, then layers weapon, protector and pet-skill bonuses onto the
 * battle parameters taken from GameData. Start sets the base speed, and Update moves the player
 * each frame by the summed speed parts unless an event, a battle or death holds it still. The
 * battle flow drives it through BattleCallback. StatusChange calls CallbackStatusChange at the
 * start, the interval ticks and the end of each status, and that call is passed on to the pet that
 * BattleOperator finds. Three item slots are used up through UseItem and ExecUseItem, and
 * OnDestroy writes what is left back to GameData.
 */
using UnityEngine;

// プレイヤークラス.
public class Player : MonoBehaviour, BattleInterface,IEffect2DActor,EventInterface
{
	// テクスチャサイズ
	private static readonly int SP_TEX_SIZE_X = 128;
	private static readonly int SP_TEX_SIZE_Y = 128;
	// スプライトサイズ
	private static readonly float SP_SIZE = 128.0f;
	// 衝突用画像サイズ
	private static readonly float SP_COLLI_SIZE = 64.0f;

	/// <summary>
	/// Sprite owned by this component; built in Awake and destroyed in OnDestroy. Update, SetAnim
	/// and the IsEnd* checks call it directly, so they rely on Awake having created it.
	/// </summary>
	TalvoVel.NgSprite		mSprite = null;				//!< スプライト.
	
	/// <summary>
	/// Each Effect2D is constructed empty in Awake and only shows something after CreateEffect.
	/// Update ticks every one of them each frame whether or not it is showing.
	/// </summary>
	Effect2D				mEftHit = null;				//!< 被弾エフェクト
	Effect2D				mEftLVUp = null;			//!< レベルアップエフェクト
	Effect2D				mEftMiss = null;			//!< 外れエフェクト
	Effect2D				mEftMagic = null;			//!< 魔法エフェクト
	Effect2D				mEftPowerUp = null;			//!< パワーアップエフェクト
	Effect2D				mEftParamUp = null;			//!< パラメータアップエフェクト
	Effect2D				mEftSurprise = null;		//!< 驚きエフェクト
	Effect2D				mEftWarp = null;			//!< ワープエフェクト
	Effect2D				mEftImpact = null;			//!< インパクトエフェクト
	Effect2D				mEftDead = null;			//!< 死亡エフェクト
	Effect2D				mEftRecover = null;			//!< 回復エフェクト
	Effect2D				mEftPoison = null;			//!< 毒状態エフェクト
	Effect2D				mEftMusou = null;			//!< 無双状態エフェクト
	Effect2D				mEftDebuff			= null;	//!< 弱体エフェクト

	/// <summary>
	/// Taken from GameData in Awake. mBase holds the stats, and mTmp collects the temporary bonuses
	/// from the pet, power-ups and status changes. SetBattleParam can replace it.
	/// </summary>
	BattleParam				mBattleParam;				//!< バトルパラメータ
	StatusChange			mStatusChange		= null;	//!< 状態変化

	/// <summary>
	/// Read from GameData in Awake. WIZARD selects the second texture, and the job also picks the
	/// attack effects and hit sounds.
	/// </summary>
	E_JOB_TYPE				mJobType			= E_JOB_TYPE.NONE;

	/// <summary>
	/// Last clip passed to SetAnim. The DRAW callback checks it so that an escape animation is not
	/// replaced by walking.
	/// </summary>
	E_ANIM_NO				mAnimNo				= E_ANIM_NO.NONE;	//!< アニメーション

	/// <summary>
	/// Assigned through PosInit before Start, which copies it into mPos. CHANGE_SCREEN resets x to
	/// it. Its mirror -mPosInit.x is where screen arrival ends and is the right edge handed to the
	/// minimap.
	/// </summary>
	Vector2					mPosInit;					//!< 初期座標
	Vector2					mPos;						//!< 座標
	/// <summary>
	/// Base speed, set to (3,0) in Start. GetSpeed adds it to mSpeed2..mSpeed4 and scales the sum
	/// by mSpeedCor2. PlayEscape doubles it and flips its sign.
	/// </summary>
	Vector2					mSpeed1;					//!< 速度（基本）
	/// <summary>
	/// Correction from the pet SLOW skill, added once in Start from mSpeedCor1.
	/// </summary>
	Vector2					mSpeed2;					//!< 速度（セット倍率）
	/// <summary>
	/// Running total of MOVE_UP and MOVE_DOWN items, each rounded up to a whole unit.
	/// </summary>
	Vector2					mSpeed3;					//!< 速度（アイテム）
	/// <summary>
	/// Stride power-up value from GameData, written by PowerUpCallback index 5.
	/// </summary>
	Vector2					mSpeed4;					//!< 速度（パワーアップ）
	/// <summary>
	/// Speed used instead of GetSpeed only while the ENDING event runs. It is set through SetSpeed,
	/// and PlayEscape does not flip it.
	/// </summary>
	Vector2					mSpeed5;					//!< 速度（イベント）
	public Vector2 PosInit {
		get { return(mPosInit);		}
		set { mPosInit = value;		}
	}
	ViewParam				mViewParam;					//!< ビューパラメータ

	/// <summary>
	/// Knockback offset that is added to the drawn position only, so mPos itself never moves back.
	/// </summary>
	CharaKnockBack			mKnockBack = new CharaKnockBack();	//!< ノックバック

	/// <summary>
	/// Three item slots copied from GameData in Awake. UseItem empties a slot by setting mType to
	/// NONE, and OnDestroy writes the slots back.
	/// </summary>
	Item					mItem1				= Item.Empty;	//!< アイテム１
	Item					mItem2				= Item.Empty;	//!< アイテム２
	Item					mItem3				= Item.Empty;	//!< アイテム３

	/// <summary>
	/// Cached display names for GetItemName; a slot's name becomes null when its item is used.
	/// </summary>
	string					mItemName1			= null;		//!< アイテム名１
	string					mItemName2			= null;		//!< アイテム名２
	string					mItemName3			= null;		//!< アイテム名３
	
	/// <summary>
	/// Percent speed correction from the pet SLOW skill, stored as a negative value. Start turns it
	/// into mSpeed2.x, and UNBIND_PET zeroes it.
	/// </summary>
	int						mSpeedCor1			= 0;		//!< スピード補正１
	/// <summary>
	/// Multiplier on the whole summed speed. DOWN_MOVE sets it to ratioFix, and the end of
	/// DOWN_MOVE puts it back to 1.
	/// </summary>
	float					mSpeedCor2			= 1.0f;		//!< スピード補正２
	/// <summary>
	/// Exposes the item-based x speed delta held in mSpeed3.
	/// </summary>
	public float SpeedCor3 {
		get {
			return(mSpeed3.x);
		}
	}

	/// <summary>
	/// Frame countdown for IsHitFrame. The ATTACK callback sets it to 20, or to 30 for the wizard's
	/// killer technique.
	/// </summary>
	int						mWait				= 0;

	/// <summary>
	/// Turns started in the current battle, reset at BATTLE_START. CalcTurnStart receives the value
	/// before the increment, so the first turn sees 0.
	/// </summary>
	int						mTurnNum			= 0;		//!< ターン数
	/// <summary>
	/// Tracks the killer-technique chance across turns and battles. Its IsMusou result drives the
	/// musou effect at BATTLE_END.
	/// </summary>
	PlayerKillerTechProb	mKillerTechProb		= new PlayerKillerTechProb();

	/// <summary>
	/// Latched from mKillerTechProb at each TURN_START and read when ATTACK picks the normal or the
	/// special attack.
	/// </summary>
	bool					mIsKillerTech		= false;	//!< 必殺技
	
	/// <summary>
	/// One-shot latch for IsArrivalScreenStart; IsArrivalScreenEnd clears it again.
	/// </summary>
	bool					mIsArrivalScreenStart	= false;	//!< 画面に進入を開始した？
	/// <summary>
	/// One-shot latch so that IsArrivalStageStart reports true at most once.
	/// </summary>
	bool					mIsStageStartEvent		= false;	//!< ステージ開始イベント

	/// <summary>
	/// Set by ESCAPE_PREPAIR; while a battle runs, the escape waits until BATTLE_END. LOSE clears
	/// it.
	/// </summary>
	bool					mIsEscape			= false;	//!< 逃げる？
	/// <summary>
	/// Guards PlayEscape so the speed reversal and the escape event happen once.
	/// </summary>
	bool					mIsEscapeExec		= false;	//!< 逃げるを実行済み
	
	/// <summary>
	/// Moving state of the previous frame, compared in Update to start, pause or resume the walk
	/// sound only on a change.
	/// </summary>
	bool					mIsMoved			= false;	//!< 移動している?
	
	/// <summary>
	/// Keeps the level-up popup, sound and UI effect to one showing per battle; reset at
	/// BATTLE_START and BATTLE_END.
	/// </summary>
	bool					mIsExecLVUPProduction = false;	//!< レベルアップ演出を実行済み？
	
	//! 初期化.
	private void Awake()
	{
		// Reset before the pet skill below may overwrite the corrections.
		mSpeedCor1 = 0;
		mSpeedCor2 = 1.0f;

		mJobType = GameData.Instance.PlayerJobType;

		// 現在使用しているキャラデータから一定の座標と、キャラ毎のアニメーションを取得.
		string tex_name = "tex_player00";
		float collsion_sx = SP_COLLI_SIZE;
		float collsion_sy = SP_COLLI_SIZE;
		// Every job other than WIZARD keeps the first texture.
		if (mJobType == E_JOB_TYPE.WIZARD) {
			tex_name = "tex_player01";
		}

		// マテリアル取得.
		TalvoVel.NgSpriteMaterial material = TalvoVel.NgSpriteMaterialDB.Instance.Search(tex_name);
		// UVs for the top-left 128x128 cell; uv[0..3] feed the four corners of the body quad
		// below.
		Vector2[] uv =material.CalcUVPosition(0, 0, SP_TEX_SIZE_X, SP_TEX_SIZE_Y);

		Color32 color = new Color32(255, 255, 255, 255);
		TalvoVel.NgSpriteData[] spData = {
			new TalvoVel.NgSpriteData("body", SP_SIZE, SP_SIZE, new Vector2(0.0f, 0.0f),
			                         uv[0], uv[1], uv[2], uv[3],
			                         color, color, color, color, collsion_sx, collsion_sy)
		};
		mSprite = new TalvoVel.NgSprite(spData, material, null, "playerSP");

		if (mSprite != null) {
			mSprite.SetLayer(CharaLayerDef.PLAYER_LAYER);
			// Start has not yet copied mPosInit into mPos, so the sprite sits at the default
			// position until Update places it.
			mSprite.SetPos(mPos);

			// アニメーション設定.
			SetAnim(E_ANIM_NO.WALK);
		}
		
		mEftHit = new Effect2D();
		mEftLVUp = new Effect2D();
		mEftMiss = new Effect2D();
		mEftMagic = new Effect2D();
		mEftPowerUp = new Effect2D();
		mEftParamUp = new Effect2D();
		mEftSurprise = new Effect2D();
		mEftWarp = new Effect2D();
		mEftImpact = new Effect2D();
		mEftDead = new Effect2D();
		mEftRecover = new Effect2D();
		mEftPoison = new Effect2D();
		mEftMusou = new Effect2D();
		mEftDebuff = new Effect2D();

		// パラメータシートから読み込み.
		mBattleParam = GameData.Instance.PlayerBattleParam;
		// Clears leftover temporary bonuses before the pet and equipment values are applied again.
		mBattleParam.mTmp.Clear();

		EquipParam param;

		param = new EquipParam();
		// When the lookup fails, the weapon's attack and weight keep their current values; the
		// protector below works the same way.
		if (WeaponParamTable.GetItemParam(GameData.Instance.EquipWeapon, ref param)) {
			mBattleParam.mWeapon.mAttack = param.mValue;
			mBattleParam.mWeapon.mWeight = param.mWeight;
		}

		param = new EquipParam();
		if (ProtectorParamTable.GetItemParam(GameData.Instance.EquipProtector, ref param)) {
			mBattleParam.mProtector.mDeffence = param.mValue;
			mBattleParam.mProtector.mWeight = param.mWeight;
		}
		
		// StatusChange keeps this callback and calls it when each status starts, ticks and ends.
		mStatusChange = new StatusChange(CallbackStatusChange);

		Item petItem = GameData.Instance.EquipPet;
		// Only a pet item applies a skill. The skill row is found by the pet's item ID.
		if (petItem.IsPet) {
			SkillParam skillParam;
			skillParam = new SkillParam();
			if (SkillParamTable.GetSkillParamByID(petItem.mID, ref skillParam)) {

				int param1 = -1;
				// Rarity picks which of the four skill params is used. A rarity outside these
				// cases leaves -1, and the check below then skips the skill.
				switch (petItem.GetRare()) {
				case E_ITEM_PET_RARE.NORMAL		: param1 = skillParam.mParam1; break;
				case E_ITEM_PET_RARE.RARE		: param1 = skillParam.mParam2; break;
				case E_ITEM_PET_RARE.SUPER_RARE	: param1 = skillParam.mParam3; break;
				case E_ITEM_PET_RARE.ULTRA_RARE	: param1 = skillParam.mParam4; break;
				}
				// A negative param means no effect.
				if (param1 >= 0) {
					switch (skillParam.mEffect) {
					// Example for VITAL_UP: base vital 45 with param1 10 gives ceil(4.5) = 5 added
					// to mTmp.mVital1.
					case E_SKILL_EFFECT.VITAL_UP		: mBattleParam.mTmp.mVital1			+= CalcParamCorrect(mBattleParam.mBase.mVital		, param1);	break;
					case E_SKILL_EFFECT.SPEED_UP		: mBattleParam.mTmp.mSpeed1			+= CalcParamCorrect(mBattleParam.mBase.mSpeed		, param1);	break;
					// Stored negated; with param1 50, Start adds ceil(3 * -0.5) = -1 to mSpeed2.x.
					case E_SKILL_EFFECT.SLOW			: mSpeedCor1 = -param1;																	break;
					case E_SKILL_EFFECT.ATTACK_UP		: mBattleParam.mTmp.mPower1			+= CalcParamCorrect(mBattleParam.mBase.mPower		, param1);
						  																					mBattleParam.mTmp.mMagic1			+= CalcParamCorrect(mBattleParam.mBase.mMagic		, param1);	break;
					case E_SKILL_EFFECT.LUCK_UP			: mBattleParam.mTmp.mLuck1			+= CalcParamCorrect(mBattleParam.mBase.mLuck		, param1);	break;
					// GOLD_UP and EXP_UP overwrite the GameData correction, while items add to it.
					case E_SKILL_EFFECT.GOLD_UP			: GameData.Instance.PlayerMoneyCorrect				= param1;									break;
					case E_SKILL_EFFECT.ITEM_UP			: GameData.Instance.SetTreasureProbCorrect(param1, param1, param1, param1);				break;
					case E_SKILL_EFFECT.EXP_UP			: GameData.Instance.PlayerExpCorrect				= param1;									break;
					case E_SKILL_EFFECT.ALL_STATUS_UP	: mBattleParam.mTmp.mVital1			+= CalcParamCorrect(mBattleParam.mBase.mVital		, param1);
						  																					mBattleParam.mTmp.mMagic1			+= CalcParamCorrect(mBattleParam.mBase.mMagic		, param1);
						  																					mBattleParam.mTmp.mSpeed1			+= CalcParamCorrect(mBattleParam.mBase.mSpeed		, param1);
						  																					mBattleParam.mTmp.mPower1			+= CalcParamCorrect(mBattleParam.mBase.mPower		, param1);
						  																					mBattleParam.mTmp.mLuck1			+= CalcParamCorrect(mBattleParam.mBase.mLuck		, param1);	break;
					// Starts regeneration with a 3-turn interval, a duration of -1 and param1 as
					// the per-interval amount.
					case E_SKILL_EFFECT.REGENE			: SetStatusChange(E_STATUS_CHANGE.REGENE, 3.0f, -1.0f, param1, 0.0f);						break;
					}
				}
			}
		}
		// Selects the female variant of item names.
		bool isWoman = GameData.Instance.IsWomen();

		// アイテム取得.
		mItem1 = GameData.Instance.EquipItem1;
		mItem2 = GameData.Instance.EquipItem2;
		mItem3 = GameData.Instance.EquipItem3;
		
		mItemName1 = ItemDataBase.Instance.GetName(mItem1, isWoman);
		mItemName2 = ItemDataBase.Instance.GetName(mItem2, isWoman);
		mItemName3 = ItemDataBase.Instance.GetName(mItem3, isWoman);
		
		EventManage mgr = EventManage.Instance;
		if (mgr != null) {
			// Registers for EventCallback; OnDestroy releases the entry.
			mgr.Entry(this);
		}
	}
	
	//! 削除.
	public void Destroy()
	{
		// Destroys the whole GameObject, which triggers OnDestroy and its cleanup.
		Destroy(base.gameObject);
	}
	
	/// <summary>
	/// Returns cor percent of param, rounded up. Example: param 37 and cor 15 give 5.55, which
	/// becomes 6.
	/// </summary>
	int CalcParamCorrect(int param, int cor)
	{
		float tmp = param * ((float)cor * 0.01f);
		tmp = (float)System.Math.Ceiling(tmp);
		return((int)tmp);
	}
	
	// Use this for initialization.
	void Start ()
	{
		// PosInit must be set before Start runs for the player to start there.
		mPos = mPosInit;
		
		// Base walking speed: 3 units per frame to the right.
		mSpeed1.x = 3.0f;
		mSpeed1.y = 0.0f;
		
		// Only the pet SLOW skill makes mSpeedCor1 non-zero. Example with -20: ceil(3 * -0.2) =
		// ceil(-0.6), which rounds to 0, so small slowdowns have no effect.
		if (mSpeedCor1 != 0) {
			float tmp = Mathf.Ceil(mSpeed1.x * ((float)mSpeedCor1 * 0.01f));
			mSpeed2.x += tmp;
		}
	}
	
	//! 破棄.
	void OnDestroy()
	{
		// Writes the slots back, including ones emptied by UseItem, so items used in this scene
		// stay used.
		GameData gameDate = GameData.Instance;
		if (gameDate != null) {
			GameData.Instance.EquipItem1 = mItem1;
			GameData.Instance.EquipItem2 = mItem2;
			GameData.Instance.EquipItem3 = mItem3;
		}

		EventManage mgr = EventManage.Instance;
		if (mgr != null) {
			// Matches the Entry made in Awake.
			mgr.Release(this);
		}

		// The first seven effects are also set to null after deletion; the rest keep their
		// objects.
		if (mEftDebuff != null) {
			mEftDebuff.DeleteEffect();
			mEftDebuff = null;
		}
		if (mEftMusou != null) {
			mEftMusou.DeleteEffect();
			mEftMusou = null;
		}
		if (mEftPoison != null) {
			mEftPoison.DeleteEffect();
			mEftPoison = null;
		}
		if (mEftRecover != null) {
			mEftRecover.DeleteEffect();
			mEftRecover = null;
		}
		if (mEftDead != null) {
			mEftDead.DeleteEffect();
			mEftDead = null;
		}
		if (mEftPowerUp != null) {
			mEftPowerUp.DeleteEffect();
			mEftPowerUp = null;
		}
		if (mEftParamUp != null) {
			mEftParamUp.DeleteEffect();
			mEftParamUp = null;
		}
		if (mEftMagic != null) {
			mEftMagic.DeleteEffect();
		}
		if (mEftHit != null) {
			mEftHit.DeleteEffect();
		}
		if (mEftLVUp != null) {
			mEftLVUp.DeleteEffect();
		}
		if (mEftMiss != null) {
			mEftMiss.DeleteEffect();
		}
		if (mEftSurprise != null) {
			mEftSurprise.DeleteEffect();
		}
		if (mEftWarp != null) {
			mEftWarp.DeleteEffect();
		}
		if (mEftImpact != null) {
			mEftImpact.DeleteEffect();
		}

		// スプライト破棄.
		if(mSprite != null) {
			// The sprite is released last, after the effects.
			mSprite.Destroy();
			mSprite = null;
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// UI更新.
		BattleUI battleUI = BattleUI.Instance;
		if (battleUI != null) {
			// The battle UI pulls its display values from this player every frame.
			battleUI.Update(this);
		}
		
		MiniMap miniMap = MiniMap.Instance;
		if (miniMap != null) {
			// Passes the current position and the run's range, mPosInit.x to -mPosInit.x.
			miniMap.Update(GetPos(), mPosInit.x, -mPosInit.x);
		}

		// エフェクト更新.
		if (mEftHit != null) {
			// Effects are ticked before movement, so their positions follow the player from the
			// previous frame.
			mEftHit.Update();
		}
		if (mEftLVUp != null) {
			mEftLVUp.Update();
		}
		if (mEftMiss != null) {
			mEftMiss.Update();
		}
		if (mEftMagic != null) {
			mEftMagic.Update();
		}
		if (mEftPowerUp != null) {
			mEftPowerUp.Update();
		}
		if (mEftParamUp != null) {
			mEftParamUp.Update();
		}
		if (mEftSurprise != null) {
			mEftSurprise.Update();
		}
		if (mEftWarp != null) {
			mEftWarp.Update();
		}
		if (mEftImpact != null) {
			mEftImpact.Update();
		}
		if (mEftDead != null) {
			mEftDead.Update();
		}
		if (mEftRecover != null) {
			mEftRecover.Update();
		}
		if (mEftPoison != null) {
			mEftPoison.Update();
		}
		if (mEftMusou != null) {
			mEftMusou.Update();
		}
		if (mEftDebuff != null) {
			mEftDebuff.Update();
		}
		mKnockBack.Update();
		
		if (mStatusChange != null) {
			// The status update may call CallbackStatusChange during this frame, changing
			// mSpeedCor2 before GetSpeed reads it below.
			mStatusChange.Update();
		}

		// キャラ移動.
		Vector2 speed = GetSpeed();
		
		// Movement defaults to on, and the walk sound is allowed to start.
		bool bMoved			= true;			//!< 移動
		bool bMoveEffectOff	= false;		//!< 移動エフェクトオフ
		EventManage eventMgr = EventManage.Instance;
		if (eventMgr != null) {
			// During an event, ENDING moves at mSpeed5 and ESCAPE moves only while no battle is
			// running. Any other event stops the player. The walk sound is never started during an
			// event.
			if (eventMgr.IsUnderEvent()) {
				// 移動処理.
				if (eventMgr.EventNo == E_EVENT_NO.ENDING) {
					bMoved = true;
					speed = mSpeed5;
				}
				else if (eventMgr.EventNo == E_EVENT_NO.ESCAPE) {
					BattleOperator battleOperator = BattleOperator.Instance;
					// If BattleOperator is missing, bMoved keeps its default true.
					if (battleOperator != null) {
						if (battleOperator.IsUnderBattle) {
							bMoved = false;
						}
						else {
							bMoved = true;
						}
					}
				}
				else {
					bMoved = false;
				}
				bMoveEffectOff = true;
			}
		}

		// A dead player never moves, even in ENDING or ESCAPE.
		if (mBattleParam.mVital.mHP <= 0) {	// 死亡.
			bMoved = false;
		}
		
		bool bIsEndingScene = false;
		GameManage gameMgr = GameManage.Instance;
		if (gameMgr != null) {
			bIsEndingScene = gameMgr.IsEndingScene();
		}

		// The walk sound changes only on a moving/stopped transition. Starting plays it looped, or
		// unpauses it if it is already playing, and stopping pauses it. The ending scene stops it
		// outright.
		if (!bIsEndingScene) {
			if (mIsMoved != bMoved) {
				if (mIsMoved == false) {
					if (!bMoveEffectOff) {
						if (!TalvoVel.NgSEPlayer.IsPlay("se_walk")) {
							TalvoVel.NgSEPlayer.Play("se_walk", true);
						}
						else {
							TalvoVel.NgSEPlayer.UnPause("se_walk");
						}
					}
				}
				else {
					TalvoVel.NgSEPlayer.Pause("se_walk");
				}
			}
		}
		else {
			TalvoVel.NgSEPlayer.Stop("se_walk");
		}

		mIsMoved = bMoved;

		if (bMoved) {
			// Movement is per frame, not scaled by frame time.
			mPos += speed;
		}
		
		// The drawn position includes the knockback offset, while mPos stays on the walking line.
		Vector2 dispPos = mPos + mKnockBack.mPos;
		mSprite.SetPos(dispPos);
	}
	
	//! アニメ設定.
	public void SetAnim(E_ANIM_NO anim)
	{
		// Records the clip number and swaps the sprite's UV animation to the clip PlayerAnim maps
		// it to.
		mAnimNo = anim;
		TalvoVel.NgSpriteAnimUVClip playerAnimClip = PlayerAnim.GetAnim(anim);
		mSprite.SetAnimClip(playerAnimClip);
	}
	
	/// <summary>
	/// Index 0 to 2 maps to the three slots. Any other index, or a used slot, gives null.
	/// </summary>
	public string GetItemName(int index)
	{
		switch (index) {
		case 0:		return(mItemName1);
		case 1:		return(mItemName2);
		case 2:		return(mItemName3);
		}
		return(null);
	}
	
	//! HPが３割以下か？
	public bool IsPinch()
	{
		// True when HP is at or below 30 percent of the max. Example: 30 of 100 gives 0.3, which
		// counts as a pinch.
		float hp = (float)mBattleParam.mVital.mHP;
		float max = BattleOperator.CalcMaxHP(mBattleParam);
		float ratio = hp / max;
		if (ratio <= 0.3f) {
			return(true);
		}
		return(false);
	}

	//! 死んでいる？.
	public bool IsDead()
	{
		// Zero or negative HP counts as dead.
		int hp = mBattleParam.mVital.mHP;
		return(hp <= 0 ? true : false);
	}
	
	public E_CHARA_TYPE GetCharaType()
	{
		return(E_CHARA_TYPE.PLAYER);
	}
	
	public E_JOB_TYPE GetJobType()
	{
		return(mJobType);
	}
	
	public BattleParam GetBattleParam()
	{
		return(mBattleParam);
	}
	
	public void SetBattleParam(BattleParam param)
	{
		mBattleParam = param;
	}
	
	public BattleInterface GetBattleInterface()
	{
		return(this);
	}

	//! 画面への進入を開始した？
	public bool IsArrivalScreenStart()
	{
		// True only on the first call where x has reached -75 percent of half the display width.
		// With a half width of 480, that is x >= -360.
		if (!mIsArrivalScreenStart) {
			if (mPos.x >= -GameManage.HALF_DISPLAY_SIZE.x * 0.75f) {
				mIsArrivalScreenStart = true;
				return(true);
			}
		}
		return(false);
	}

	//! 画面への進入を終了した？
	public bool IsArrivalScreenEnd()
	{
		// Once x reaches the mirror of the start position, the start latch is cleared so the next
		// screen can report its arrival again.
		if (mPos.x >= -mPosInit.x) {
			mIsArrivalScreenStart = false;
			return(true);
		}
		return(false);
	}

	//! ステージ開始イベント？
	public bool IsArrivalStageStart()
	{
		// Only while the base speed points right. After PlayEscape flips mSpeed1, this always
		// returns false.
		float dirX = mSpeed1.x;
		if (dirX <= 0) {
			return(false);
		}
		if (!mIsStageStartEvent) {
			// The threshold is 85 percent of half the width to the left, earlier than the
			// screen-arrival check. It reports true once.
			if (mPos.x >= -GameManage.HALF_DISPLAY_SIZE.x * 0.85f) {
				mIsStageStartEvent = true;
				return(true);
			}
		}
		return(false);
	}

	public TalvoVel.NgSprite GetSprite()
	{
		return(mSprite);
	}
	/// <summary>
	/// Toggles the sprite and the four status effects that can stay on. Short-lived hit and popup
	/// effects are left alone.
	/// </summary>
	public void SetActive(bool isActive)
	{
		if(mSprite != null) {
			mSprite.SetActive(isActive);
		}
		if (mEftParamUp != null) {
			mEftParamUp.SetActive(isActive);
		}
		if (mEftPoison != null) {
			mEftPoison.SetActive(isActive);
		}
		if (mEftMusou != null) {
			mEftMusou.SetActive(isActive);
		}
		if (mEftDebuff != null) {
			mEftDebuff.SetActive(isActive);
		}
	}
	public void SetPos(Vector2 pos)
	{
		mPos = pos;
		if(mSprite != null) {
			mSprite.SetPos(mPos);
		}
	}
	public void SetSpeed(Vector2 speed)
	{
		// Only the ENDING event reads this speed.
		mSpeed5 = speed;
	}
	public void SetLayer(int layer)
	{
		if(mSprite != null) {
			mSprite.SetLayer(layer);
		}
	}


	
	// ----------------------------------------------
	// BattelInterfaceの実装用.
	// ----------------------------------------------

	public void PowerUpCallback(int index)
	{
		// Popups appear 32 units above the player's position.
		Vector2 tmpOffs = new Vector2(0.0f, SP_SIZE * 0.25f);

		GameData gd = GameData.Instance;
		if (gd != null) {
			// Screen position of the status numbers; each stat's plus mark is offset from it
			// below.
			Vector2 basePos = MenuUIStatus.CalcDispPosBaseParam();
			switch (index)
			{
			case 0 :		// パワー.
				// Each stat case raises it only when it is not yet full, and then copies the
				// recomputed total bonus into mTmp.
				if (!gd.IsFullPower()) {
					gd.PowerUpPower();
					mBattleParam.mTmp.mPowerUp = gd.CalcPowerUpPower();

					if (mEftPowerUp != null) {
						int width = 87;
						int height = 21;
						// The source rectangle in the UI texture is 87x21 at (265,42). It is drawn
						// at double size, 174x42.
						mEftPowerUp.CreateEffect("tex_UI_battle000", mPos + tmpOffs, width*2, height*2,
						                         CharaLayerDef.EFT_POWERUP_LAYER, 265, 63-21, 265+87, 63,
						                         60, true, 0, new Vector2(0.0f, 1.0f));
					}

					// The plus mark is moved right by the drawn width of the base value plus the
					// bonus value, so it lands after both numbers.
					int tmpPow = BattleOperator.CalcPowerBaseWithoutPowerUp(mBattleParam);
					int tmpPowUp = mBattleParam.mTmp.mPowerUp;

					float sizeX = NumberDrawer.CalcDrawWidth(tmpPow  , E_NUMBER_TYPE.L, MenuCommon.FONT_MERGIN.x);
					sizeX += NumberDrawer.CalcDrawWidth(tmpPowUp, E_NUMBER_TYPE.L, MenuCommon.FONT_MERGIN.x);
					Vector2 posCor = new Vector2(sizeX, 0.0f);
					
					BattleUI.Instance.CreateEffectPlus(basePos + posCor);
				}
				break;
			case 1 :		// 素早さ
				if (!gd.IsFullSpeed()) {
					gd.PowerUpSpeed();
					mBattleParam.mTmp.mSpeedUp = gd.CalcPowerUpSpeed();

					if (mEftPowerUp != null) {
						int width = 87;
						int height = 21;
						mEftPowerUp.CreateEffect("tex_UI_battle000", mPos + tmpOffs, width*2, height*2,
						                         CharaLayerDef.EFT_POWERUP_LAYER, 265, 84-21, 265+87, 84,
						                         60, true, 0, new Vector2(0.0f, 1.0f));
					}

					int tmpSpe = BattleOperator.CalcSpeedBaseWithoutPowerUp(mBattleParam);
					int tmpSpeUp = mBattleParam.mTmp.mSpeedUp;

					float sizeX = NumberDrawer.CalcDrawWidth(tmpSpe  , E_NUMBER_TYPE.L, MenuCommon.FONT_MERGIN.x);
					sizeX += NumberDrawer.CalcDrawWidth(tmpSpeUp, E_NUMBER_TYPE.L, MenuCommon.FONT_MERGIN.x);
					// Each stat row has its own y offset from basePos: 0, -100, -50, 0 and -150
					// for indices 0 to 4.
					Vector2 posCor = new Vector2(sizeX, -100.0f);

					BattleUI.Instance.CreateEffectPlus(basePos + posCor);
				}
				break;
			case 2 :		// 体力
				if (!gd.IsFullVital()) {
					gd.PowerUpVital();
					mBattleParam.mTmp.mVitalUp = gd.CalcPowerUpVital();

					if (mEftPowerUp != null) {
						int width = 101;
						int height = 21;
						mEftPowerUp.CreateEffect("tex_UI_battle000", mPos + tmpOffs, width*2, height*2,
						                         CharaLayerDef.EFT_POWERUP_LAYER, 352, 63-21, 352+101, 63,
						                         60, true, 0, new Vector2(0.0f, 1.0f));
					}

					int tmpVit = BattleOperator.CalcVitalBaseWithoutPowerUp(mBattleParam);
					int tmpVitUp = mBattleParam.mTmp.mVitalUp;

					float sizeX = NumberDrawer.CalcDrawWidth(tmpVit  , E_NUMBER_TYPE.L, MenuCommon.FONT_MERGIN.x);
					sizeX += NumberDrawer.CalcDrawWidth(tmpVitUp, E_NUMBER_TYPE.L, MenuCommon.FONT_MERGIN.x);
					Vector2 posCor = new Vector2(sizeX, -50.0f);

					BattleUI.Instance.CreateEffectPlus(basePos + posCor);
				}
				break;
			case 3 :		// 魔力
				if (!gd.IsFullMagic()) {
					gd.PowerUpMagic();
					mBattleParam.mTmp.mMagicUp = gd.CalcPowerUpMagic();

					if (mEftPowerUp != null) {
						int width = 90;
						int height = 21;
						mEftPowerUp.CreateEffect("tex_UI_battle000", mPos + tmpOffs, width*2, height*2,
						                         CharaLayerDef.EFT_POWERUP_LAYER, 352, 84-21, 352+90, 84,
						                         60, true, 0, new Vector2(0.0f, 1.0f));
					}

					int tmpMag = BattleOperator.CalcMagicBaseWithoutPowerUp(mBattleParam);
					int tmpMagUp = mBattleParam.mTmp.mMagicUp;

					float sizeX = NumberDrawer.CalcDrawWidth(tmpMag  , E_NUMBER_TYPE.L, MenuCommon.FONT_MERGIN.x);
					sizeX += NumberDrawer.CalcDrawWidth(tmpMagUp, E_NUMBER_TYPE.L, MenuCommon.FONT_MERGIN.x);
					Vector2 posCor = new Vector2(sizeX, 0.0f);

					BattleUI.Instance.CreateEffectPlus(basePos + posCor);
				}
				break;
			case 4 :		// 運
				if (!gd.IsFullLuck()) {
					gd.PowerUpLuck();
					mBattleParam.mTmp.mLuckUp = gd.CalcPowerUpLuck();

					if (mEftPowerUp != null) {
						int width = 62;
						int height = 21;
						mEftPowerUp.CreateEffect("tex_UI_battle000", mPos + tmpOffs, width*2, height*2,
						                         CharaLayerDef.EFT_POWERUP_LAYER, 453, 63-21, 453+62, 63,
						                         60, true, 0, new Vector2(0.0f, 1.0f));
					}

					int tmpLuc = BattleOperator.CalcLuckBaseWithoutPowerUp(mBattleParam);
					int tmpLucUp = mBattleParam.mTmp.mLuckUp;

					float sizeX = NumberDrawer.CalcDrawWidth(tmpLuc  , E_NUMBER_TYPE.L, MenuCommon.FONT_MERGIN.x);
					sizeX += NumberDrawer.CalcDrawWidth(tmpLucUp, E_NUMBER_TYPE.L, MenuCommon.FONT_MERGIN.x);
					Vector2 posCor = new Vector2(sizeX, -150.0f);

					BattleUI.Instance.CreateEffectPlus(basePos + posCor);
				}
				break;
			case 5 :		// 歩幅
				if (!gd.IsFullMove()) {
					gd.PowerUpMove();
					// Stride goes straight into the speed sum through mSpeed4. No plus mark is
					// shown.
					mSpeed4.x = gd.CalcPowerUpMove();

					if (mEftPowerUp != null) {
						int width = 79;
						int height = 21;
						mEftPowerUp.CreateEffect("tex_UI_battle000", mPos + tmpOffs, width*2, height*2,
						                         CharaLayerDef.EFT_POWERUP_LAYER, 442, 84-21, 442+79, 84,
						                         60, true, 0, new Vector2(0.0f, 1.0f));
					}
				}
				break;
			}
		}

		// パワーアップエフェクト.
		if ((0 <= index) && (index < 6)) {
			if (mEftParamUp != null) {
				mEftParamUp.CreateEffect("tex_effect", mPos, 128.0f, 128.0f,
				                        CharaLayerDef.EFT_WARP_LAYER, Effect2DAnim.paramUpAnimClip, true);
				mEftParamUp.SetActor(this, E_EFFECT_ACTOR.TRACE);
			}
			TalvoVel.NgSEPlayer.Play("se_buff", false, 1.0f);
		}
	}
	
	public void MoneyCallback(int money)
	{
		// While NO_GOLD_DROP is active, picked-up gold is thrown away.
		if (mStatusChange.IsStatusChange(E_STATUS_CHANGE.NO_GOLD_DROP)) {
			return;
		}
		mBattleParam.mLV.mMoney += money;
	}
	
	/// <summary>
	/// Handles events from EventManage. At STAGE_START, each UseItem call spends at most one held
	/// item with that effect, running its effect again through ExecUseItem.
	/// </summary>
	public void EventCallback(E_EVENT_NO eventNo, int index)
	{
		if (eventNo == E_EVENT_NO.CHANGE_SCREEN) {
			// Only x is reset; y keeps its value.
			mPos.x = mPosInit.x;
			mSprite.SetPos(mPos);
		}
		if (eventNo == E_EVENT_NO.ESCAPE_PREPAIR) {
			BattleOperator battleOpe = BattleOperator.Instance;
			if (battleOpe != null) {
				// In battle only the flag is set, and BattleCallback BATTLE_END runs the escape.
				// Outside battle it runs at once. With no BattleOperator, nothing happens.
				if (battleOpe.IsUnderBattle) {
					mIsEscape = true;
				}
				else {
					mIsEscape = true;
					PlayEscape();
				}
			}
		}
		// ステージ開始.
		if (eventNo == E_EVENT_NO.STAGE_START) {
			// 死神の行進を使っていたら解除.
			UseItem(E_ITEM_EFFECT.DEATH_MARCH);
			// ドロップ確率が上がっていたら解除.
			UseItem(E_ITEM_EFFECT.DROP_ITEM_BONUS);
			// ゴールドドロップ率が上がっていたら解除.
			UseItem(E_ITEM_EFFECT.DROP_GOLD_BONUS);
			// 経験値ドロップ率が上がっていたら解除.
			UseItem(E_ITEM_EFFECT.DROP_EXP_BONUS);
			// 敵出現率が上がっていたら解除.
			UseItem(E_ITEM_EFFECT.ENCOUNT_UP);
			// 敵出現率が下がっていたら解除.
			UseItem(E_ITEM_EFFECT.ENCOUNT_DOWN);
			// 移動速度が上がっていたら解除.
			UseItem(E_ITEM_EFFECT.MOVE_UP);
			// 移動速度が下がっていたら解除.
			UseItem(E_ITEM_EFFECT.MOVE_DOWN);
		}
		// ペットが復活していたら解除.
		if (eventNo == E_EVENT_NO.PET_REVIVAL) {
			// Spends one held item with the PET_REVIVAL effect, if any.
			UseItem(E_ITEM_EFFECT.PET_REVIVAL);
		}
	}

	//! 逃走開始.
	void PlayEscape()
	{
		if (!mIsEscapeExec) {
			// Reverses direction and doubles the base speed: x 3 becomes -6, and the other parts
			// are negated, so the whole sum runs left. mSpeed5 is not changed.
			mSpeed1 = -mSpeed1 * 2.0f;
			mSpeed2 = -mSpeed2;
			mSpeed3 = -mSpeed3;
			mSpeed4 = -mSpeed4;
			
			SetAnim(E_ANIM_NO.ESCAPE);
			SEPlayer.Play(E_SE_NO.ESCAPE, false);

			BattleOperator battleOpe = BattleOperator.Instance;
			EventManage eventMgr = EventManage.Instance;
			if ((eventMgr != null) && (battleOpe != null)) {
				// Inside a battle the ESCAPE event is reserved; otherwise it is forced to start
				// now.
				if (battleOpe.IsUnderBattle) {
					eventMgr.StartEventReserve(E_EVENT_NO.ESCAPE);
				}
				else {
					eventMgr.StartEventForce(E_EVENT_NO.ESCAPE);
				}
			}
			mIsEscapeExec = true;
		}
	}

	//! アニメーション開始.
	public void PlayMotion(E_ANIM_NO animNo)
	{
		SetAnim(animNo);
	}
	//! アニメーションの終了を待っている？.
	public bool IsEndMotion()
	{
		// With no sprite, any motion counts as finished.
		if (mSprite == null) {
			return(true);
		}
		return(mSprite.IsEndUVAnim());
	}
	//! アイテム使用.
	public void ExecUseItem(Item item, ItemParam itemParam)
	{
		// The use sound and the battle log line come first, whatever the effect.
		SEPlayer.Play(E_SE_NO.ITEM_USE, false);

		// アイテム名取得.
		string itemName = null;
		ItemDataBase dataBase = ItemDataBase.Instance;
		if (dataBase != null) {
			bool isWoman = false;
			GameData gd = GameData.Instance;
			if (gd != null) {
				isWoman = gd.IsWomen();
			}
			itemName = dataBase.GetName(item, isWoman);
		}
		// UI展開.
		BattleUI battleUI = BattleUI.Instance;
		if (battleUI != null) {
			battleUI.SetLogMsg(itemName, E_BATTLE_LOG.USE_ITEM);
		}

		// アイテム効果.
		switch (itemParam.mEffect) {
		case E_ITEM_EFFECT.DEATH_MARCH: {
			GameData.Instance.IsDeathMarch = true;
		} break;
		case E_ITEM_EFFECT.DROP_ITEM_BONUS: {
			// The item's param is added to all four treasure probability corrections.
			int prob1 = 0, prob2 = 0, prob3 = 0, prob4 = 0;
			GameData.Instance.GetTreasureProbCorrect(ref prob1, ref prob2, ref prob3, ref prob4);
			prob1 += itemParam.mParam;
			prob2 += itemParam.mParam;
			prob3 += itemParam.mParam;
			prob4 += itemParam.mParam;
			GameData.Instance.SetTreasureProbCorrect(prob1, prob2, prob3, prob4);
		} break;
		case E_ITEM_EFFECT.DROP_GOLD_BONUS: {
			GameData.Instance.PlayerMoneyCorrect += itemParam.mParam;
		} break;
		case E_ITEM_EFFECT.DROP_EXP_BONUS: {
			GameData.Instance.PlayerExpCorrect += itemParam.mParam;
		} break;
		case E_ITEM_EFFECT.DROP_DOUBLE_BONUS: {
			GameData.Instance.PlayerMoneyCorrect += itemParam.mParam;
			GameData.Instance.PlayerExpCorrect += itemParam.mParam;
		} break;
		case E_ITEM_EFFECT.ENCOUNT_UP: {
			// The encounter correction moves by exactly 1 each time, whatever the item param is.
			GameData.Instance.EncountCorrect += 1;
		} break;
		case E_ITEM_EFFECT.ENCOUNT_DOWN: {
			GameData.Instance.EncountCorrect -= 1;
		} break;
		case E_ITEM_EFFECT.MOVE_UP: {
			// Percent of the base speed, rounded up. Example: base 3 and param 30 give ceil(0.9) =
			// 1 added to mSpeed3.x.
			float tmp = Mathf.Ceil(mSpeed1.x * ((float)itemParam.mParam * 0.01f));
			mSpeed3.x += tmp;
		} break;
		case E_ITEM_EFFECT.MOVE_DOWN: {
			float tmp = Mathf.Ceil(mSpeed1.x * ((float)itemParam.mParam * 0.01f));
			mSpeed3.x -= tmp;
		} break;
		}
	}
	//! アイテム使用.
	public void UseItem(E_ITEM_EFFECT itemEft)
	{
		// Checks slots 1 to 3 in order and uses the first item whose effect matches, or the first
		// item at all when itemEft is NONE. At most one item is used per call.
		ItemParam param = new ItemParam();

		if (mItem1.IsItem) {
			ItemParamTable.GetItemParam(mItem1, ref param);
			if ((param.mEffect == itemEft) || (itemEft == E_ITEM_EFFECT.NONE)) {
				ExecUseItem(mItem1, param);
				// Emptying the type is what makes IsItem false for this slot later.
				mItem1.mType = E_ITEM_TYPE.NONE;
				mItemName1 = null;
				return;
			}
		}
		if (mItem2.IsItem) {
			ItemParamTable.GetItemParam(mItem2, ref param);
			if ((param.mEffect == itemEft) || (itemEft == E_ITEM_EFFECT.NONE)) {
				ExecUseItem(mItem2, param);
				mItem2.mType = E_ITEM_TYPE.NONE;
				mItemName2 = null;
				return;
			}
		}
		if (mItem3.IsItem) {
			ItemParamTable.GetItemParam(mItem3, ref param);
			if ((param.mEffect == itemEft) || (itemEft == E_ITEM_EFFECT.NONE)) {
				ExecUseItem(mItem3, param);
				mItem3.mType = E_ITEM_TYPE.NONE;
				mItemName3 = null;
				return;
			}
		}
	}
	//! 待機.
	public void PlayWait()
	{
		SetAnim(E_ANIM_NO.WAIT);
	}
	
	//! 攻撃の終了を待っている？.
	public bool IsEndAttack()
	{
		// All three IsEnd* checks read the same flag, the end of whatever UV clip is playing.
		return(mSprite.IsEndUVAnim());
	}

	//! ダメージアニメーションの終了を待っている？.
	public bool IsEndDamage()
	{
		return(mSprite.IsEndUVAnim());
	}
		
	//! アイテムアニメーションの終了を待っている？.
	public bool IsEndItem()
	{
		return(mSprite.IsEndUVAnim());
	}
	public bool IsEndEscape()
	{
		// Escape never waits on an animation.
		return(true);
	}
	/// <summary>
	/// mWait is pre-decremented on each call. After ATTACK sets 20, the 20th call returns true and
	/// plays the sound. Later calls return true again and replay the sound while mWait stays at or
	/// below zero.
	/// </summary>
	public bool IsHitFrame(bool isAvoid, bool isSkill, bool isCritical)
	{
		// ヒット開始.
		if (--mWait <= 0) {
			// SE再生.
			if (isAvoid) {
				// A miss plays the miss sound for every job. A critical hit plays its own sound.
				// Jobs other than WARRIOR and WIZARD get no sound on a normal hit.
				SEPlayer.Play(E_SE_NO.MISS, false);
			}
			else {
				if (isCritical) {
					SEPlayer.Play(E_SE_NO.CRITICAL, false);
				}
				else {
					if (mJobType == E_JOB_TYPE.WARRIOR) {
						SEPlayer.Play(E_SE_NO.CUT, false);
					}
					else if (mJobType == E_JOB_TYPE.WIZARD) {
						SEPlayer.Play(E_SE_NO.MAGIC, false);
					}
				}
			}

			return(true);
		}
		return(false);
	}
	
	//! アイテム所持.
	public bool IsOwnItem(E_ITEM_EFFECT itemEft, ref int param)
	{
		// Writes the param of the first matching slot and returns true. param is left untouched
		// when false.
		ItemParam itemParam = new ItemParam();
		
		if (mItem1.IsItem) {
			ItemParamTable.GetItemParam(mItem1, ref itemParam);
			if (itemEft == itemParam.mEffect) {
				param = itemParam.mParam;
				return(true);
			}
		}
		if (mItem2.IsItem) {
			ItemParamTable.GetItemParam(mItem2, ref itemParam);
			if (itemEft == itemParam.mEffect) {
				param = itemParam.mParam;
				return(true);
			}
		}
		if (mItem3.IsItem) {
			ItemParamTable.GetItemParam(mItem3, ref itemParam);
			if (itemEft == itemParam.mEffect) {
				param = itemParam.mParam;
				return(true);
			}
		}
		return(false);
	}
	public bool IsUseItem(E_ITEM_EFFECT itemEft)
	{
		// RECOVER_HP is wanted in a pinch. REVIVAL and FORCE_ESCAPE are wanted only when dead.
		if (itemEft == E_ITEM_EFFECT.RECOVER_HP) {
			return(IsPinch());
		}
		if (itemEft == E_ITEM_EFFECT.REVIVAL) {
			return(IsDead());
		}
		if (itemEft == E_ITEM_EFFECT.FORCE_ESCAPE) {
			return(IsDead());
		}
		if (itemEft == E_ITEM_EFFECT.RECOVER_STATUS_CHANGE) {
			if (mStatusChange != null) {
				// Status recovery is wanted if any active status is of the DEBUFF type.
				int num = mStatusChange.GetStatusNum();
				StatusChangeWork work = new StatusChangeWork();
				for (int i = 0; i < num; ++i) {
					// 状態変化情報取得.
					if (mStatusChange.GetStatusChange(i, ref work)) {
						E_STATUS_CHANGE_TYPE type = StatusChange.GetType(work.mStatus);
						if (type == E_STATUS_CHANGE_TYPE.DEBUFF) {
							return(true);
						}
					}
				}
			}
		}
		return(false);
	}

	//! 必殺技を発動している？.
	public bool IsKillerTechnique()
	{
		return(mIsKillerTech);
	}

	//! 逃げた？.
	public bool IsEscape()
	{
		return(mIsEscape);
	}
	
	// 状態異常コールバック.
	public void CallbackStatusChange(E_STATUS_CHANGE_TIMING timing, E_STATUS_CHANGE status,
	                                 float ratio, float ratioFix, float ratioInter,
	                                 int curseParamIndex)
	{
		// StatusChange calls this at START, INTERVAL and END for one status; each timing has its
		// own switch below.
		BattleUI battleUI = BattleUI.Instance;
		E_STATUS_CHANGE_TYPE type = StatusChange.GetType(status);

		// ターンスタート直後.
		if (timing == E_STATUS_CHANGE_TIMING.START) {
			// 弱体エフェクト表示
			if (type == E_STATUS_CHANGE_TYPE.DEBUFF) {
				// All debuffs share one effect; it is created only when not already showing.
				if ((mEftDebuff != null) && !mEftDebuff.IsCreate) {	// 作成中じゃないとき.
					mEftDebuff.CreateEffect("tex_effect", mPos, 128.0f, 128.0f, CharaLayerDef.EFT_RECOVER_LAYER,
					                        Effect2DAnim.debuffAnimClip, false, 0);
					mEftDebuff.SetActor(this, E_EFFECT_ACTOR.TRACE);
				}
			}
			switch (status) {
			case E_STATUS_CHANGE.POISON :		// 毒.
			{
				if (mEftPoison != null) {
					mEftPoison.CreateEffect("tex_effect", mPos, 128.0f, 128.0f, CharaLayerDef.EFT_RECOVER_LAYER,
						                        Effect2DAnim.poisonAnimClip, false, 0);
					mEftPoison.SetActor(this, E_EFFECT_ACTOR.TRACE);
				}
				if (battleUI != null) {
					// Log numbers are message IDs looked up by BattleUI.
					battleUI.SetLogMsg(4010, E_BATTLE_LOG.NONE);
				}
			} break;
			case E_STATUS_CHANGE.BURN :		// 炎症.
			{
				BattleOperator.CalcStartBurn(GetBattleInterface());
				
				if (battleUI != null) {
					battleUI.SetLogMsg(4011, E_BATTLE_LOG.NONE);
				}
			} break;
			case E_STATUS_CHANGE.FROSTBITE :		// 凍傷.
			{
				BattleOperator.CalcStartFrostBite(GetBattleInterface());
				
				if (battleUI != null) {
					battleUI.SetLogMsg(4012, E_BATTLE_LOG.NONE);
				}
			} break;
			case E_STATUS_CHANGE.CURSE :			// 呪い.
			{
				// Curse starts with the given param index and a fixed 0.5 ratio.
				BattleOperator.CalcStartCurse(GetBattleInterface(), curseParamIndex, 0.5f);
				
				if (battleUI != null) {
					battleUI.SetLogMsg(4013, E_BATTLE_LOG.NONE);
				}
			} break;
			case E_STATUS_CHANGE.ONE_OR_EIGHT :		// やみ.
			{
				if (battleUI != null) {
					battleUI.SetLogMsg(4014, E_BATTLE_LOG.NONE);
				}
			} break;
			case E_STATUS_CHANGE.THIEF :			// 停止.
			{
				if (mEftSurprise != null) {
					float width = 64.0f;
					float height = 64.0f;
					float tmpX = 0.0f;
					// The surprise mark is 64x64, placed 32 + 32 = 64 units above the player.
					float tmpY = width * 0.5f + 32.0f;
					mEftSurprise.CreateEffect("tex_UI_battle000", new Vector2(mPos.x+tmpX, mPos.y+tmpY), width, height,
					                          CharaLayerDef.EFT_HIT_LAYER, 896, 384, 1024, 512,
					                          60, true, 0, new Vector2(0.0f, 0.0f));
				}
				
				// While THIEF is active the hero spends the first held item, whatever its effect.
				UseItem(E_ITEM_EFFECT.NONE);
				
				if (battleUI != null) {
					battleUI.SetLogMsg(4015, E_BATTLE_LOG.NONE);
				}
			} break;
			case E_STATUS_CHANGE.DOWN_VITAL :	// 体力低下.
			{
				BattleOperator.CalcStartDownVital(GetBattleInterface(), ratioFix);
				
				if (battleUI != null) {
					battleUI.SetLogMsg(4016, E_BATTLE_LOG.NONE);
				}
			} break;
			case E_STATUS_CHANGE.UNUSE :	// 魔力低下.
			{
			} break;
			case E_STATUS_CHANGE.DOWN_SPEED :	// 素早さ低下.
			{
				BattleOperator.CalcStartDownSpeed(GetBattleInterface(), ratioFix);
				
				if (battleUI != null) {
					battleUI.SetLogMsg(4018, E_BATTLE_LOG.NONE);
				}
			} break;
			case E_STATUS_CHANGE.DOWN_ATTACK :	// 攻撃力低下.
			{
				BattleOperator.CalcStartDownAttack(GetBattleInterface(), ratioFix);
				
				if (battleUI != null) {
					battleUI.SetLogMsg(4019, E_BATTLE_LOG.NONE);
				}
			} break;
			case E_STATUS_CHANGE.DOWN_LUCK :	 	// 運低下.
			{
				BattleOperator.CalcStartDownLuck(GetBattleInterface(), ratioFix);
				
				if (battleUI != null) {
					battleUI.SetLogMsg(4020, E_BATTLE_LOG.NONE);
				}
			} break;
			case E_STATUS_CHANGE.DOWN_MOVE :	 	// 歩幅低下.
			{
				// Example: with ratioFix 0.5, a plain base speed of 3 becomes 1.5. The walk sound
				// also drops to 70 percent of its start pitch.
				mSpeedCor2 = ratioFix;
				
				if (battleUI != null) {
					battleUI.SetLogMsg(4021, E_BATTLE_LOG.NONE);
				}
				float startPitch = TalvoVel.NgSEPlayer.GetStartPitch("se_walk");
				TalvoVel.NgSEPlayer.SetPitch("se_walk", startPitch * 0.7f);
			} break;
			case E_STATUS_CHANGE.DOWN_ALL :	 	// 全能力低下.
			{
				BattleOperator.CalcStartDownAll(GetBattleInterface(), ratioFix);
				
				if (battleUI != null) {
					battleUI.SetLogMsg(4022, E_BATTLE_LOG.NONE);
				}
			} break;
				
			case E_STATUS_CHANGE.LUCK_UP :	 		// 運上昇.
				if (battleUI != null) {
					battleUI.SetLogMsg(4023, E_BATTLE_LOG.NONE);
				}
				break;
			case E_STATUS_CHANGE.MOVE_UP :	 		// 歩幅上昇.
				if (battleUI != null) {
					battleUI.SetLogMsg(4024, E_BATTLE_LOG.NONE);
				}
				break;
			case E_STATUS_CHANGE.NO_GOLD_DROP :	 	// ゴールド入手できない.
				if (battleUI != null) {
					battleUI.SetLogMsg(4025, E_BATTLE_LOG.NONE);
				}
				break;
			case E_STATUS_CHANGE.UNBIND_POWER_UP :	 	// 能力リセット.
				{
					GameData gd = GameData.Instance;
					if (gd != null) {
						// バックアップ情報クリア.
						gd.ClearPowerUp();
						
						mBattleParam.mTmp.mPowerUp = gd.CalcPowerUpPower();
						mBattleParam.mTmp.mSpeedUp = gd.CalcPowerUpSpeed();
						mBattleParam.mTmp.mVitalUp = gd.CalcPowerUpVital();
						mBattleParam.mTmp.mMagicUp = gd.CalcPowerUpMagic();
						mBattleParam.mTmp.mLuckUp  = gd.CalcPowerUpLuck();
						
						if (battleUI != null) {
							battleUI.SetLogMsg(4026, E_BATTLE_LOG.NONE);
						}
					}
				}
				break;
			case E_STATUS_CHANGE.DEATH_MARCH :	 	// 死神の行進.
				if (battleUI != null) {
					battleUI.SetLogMsg(4027, E_BATTLE_LOG.NONE);
				}
				break;
			case E_STATUS_CHANGE.UNBIND_PET :	 	// ペットがドロップした.
				{
					GameData gd = GameData.Instance;
					if (gd != null) {
						Item petItem = gd.EquipPet;
						// Only a real pet's bonuses are cleared: the temporary stats, the speed
						// correction and the GameData loot corrections.
						if (petItem.IsPet) {
							// ペット分のパラメータをクリア.
							mBattleParam.mTmp.mPower1 = 0;
							mBattleParam.mTmp.mVital1 = 0;
							mBattleParam.mTmp.mSpeed1 = 0;
							mBattleParam.mTmp.mMagic1 = 0;
							mBattleParam.mTmp.mLuck1 = 0;
							mSpeedCor1 = 0;
							// ペット分の戦利品取得率をクリア.
							gd.PlayerMoneyCorrect = 0;
							gd.SetTreasureProbCorrect(0, 0, 0, 0);
							gd.PlayerExpCorrect = 0;
							
							if (battleUI != null) {
								battleUI.SetLogMsg(4028, E_BATTLE_LOG.NONE);
							}
						}
						// The pet slot and its UI name are cleared even when the slot did not hold
						// a pet.
						gd.EquipPet = Item.Empty;
						BattleUI.Instance.ClearPetName();
					}
				}
				break;
			}

		}
		// ターン途中.
		else if (timing == E_STATUS_CHANGE_TIMING.INTERVAL) {
			switch (status) {
			case E_STATUS_CHANGE.POISON :		// 毒.
				// ダメージ計算.
				BattleOperator.CalcPoisonDamage(GetBattleInterface(), ratioInter);
				break;
			case E_STATUS_CHANGE.BURN :			// 炎症.
				// ダメージ計算.
				BattleOperator.CalcBurnDamage(GetBattleInterface(), ratioInter, ratioInter);
				break;
			case E_STATUS_CHANGE.FROSTBITE :	// 凍傷.
				// ダメージ計算.
				BattleOperator.CalcFrostBiteDamage(GetBattleInterface(), ratioInter, ratioInter);
				break;
			case E_STATUS_CHANGE.CURSE :		// 呪い.
				break;
			case E_STATUS_CHANGE.ONE_OR_EIGHT :		// やみ.
				break;
			case E_STATUS_CHANGE.REGENE :		// 再生.
				// ダメージ計算.
				if (!IsDead()) {
					// While the sprite is hidden the heal number is not shown, and the return also
					// skips forwarding this call to the pet below.
					int heal = BattleOperator.CalcRegeneRecover(GetBattleInterface(), (int)ratioInter);
					if ((mSprite != null) && (!mSprite.IsActive())) {
						return;
					}
					BattleOperator.SetDamage(mPos, heal, 1.0f, MenuCommon.RECOVER_COLOR);		// 回復.
				}
				break;
			}

		}
		// 状態異常終了直後.
		else if (timing == E_STATUS_CHANGE_TIMING.END) {
			// 弱体エフェクト終了.
			if (type == E_STATUS_CHANGE_TYPE.DEBUFF) {
				// 弱体．最後の1つの時、エフェクトを削除.
				int num = mStatusChange.GetDebuffStatusNum();	// 終了直後なのでここには1が渡る.
				// The count still includes the debuff that is ending, so 1 means it was the last
				// one and the shared effect goes away.
				if (num <= 1 ) {
					if (mEftDebuff != null) {
						mEftDebuff.DeleteEffect();
					}
				}
			}

			switch (status) {
			case E_STATUS_CHANGE.POISON :		// 毒.
				if (mEftPoison != null) {
					mEftPoison.DeleteEffect();
				}
				break;
			case E_STATUS_CHANGE.BURN :		// 炎症.
				// 計算終わり.
				BattleOperator.CalcEndBurn(GetBattleInterface());
				break;
			case E_STATUS_CHANGE.FROSTBITE :	// 凍傷.
				// 計算終わり.
				BattleOperator.CalcEndFrostBite(GetBattleInterface());
				break;
			case E_STATUS_CHANGE.CURSE :		// 呪い.
				// 計算終わり.
				BattleOperator.CalcEndCurse(GetBattleInterface(), curseParamIndex);
				break;
			case E_STATUS_CHANGE.ONE_OR_EIGHT :		// やみ.
				break;
			case E_STATUS_CHANGE.THIEF :		// 停止.
				break;
				
			case E_STATUS_CHANGE.DOWN_VITAL :	// 体力低下.
				BattleOperator.CalcEndDownVital(GetBattleInterface());
				break;
			case E_STATUS_CHANGE.UNUSE :	// 魔力低下.
				break;
			case E_STATUS_CHANGE.DOWN_SPEED :	// 素早さ低下.
				BattleOperator.CalcEndDownSpeed(GetBattleInterface());
				break;
			case E_STATUS_CHANGE.DOWN_ATTACK :	// 攻撃力低下.
				BattleOperator.CalcEndDownAttack(GetBattleInterface());
				break;
			case E_STATUS_CHANGE.DOWN_LUCK :	 // 運低下.
				BattleOperator.CalcEndDownLuck(GetBattleInterface());
				break;
			case E_STATUS_CHANGE.DOWN_MOVE :	 	// 歩幅低下.
				// Undoes DOWN_MOVE: full speed and normal walk pitch.
				mSpeedCor2 = 1.0f;
				float startPitch = TalvoVel.NgSEPlayer.GetStartPitch("se_walk");
				TalvoVel.NgSEPlayer.SetPitch("se_walk", startPitch);
				break;
			case E_STATUS_CHANGE.DOWN_ALL :	 	// 全能力低下.
				BattleOperator.CalcEndDownAll(GetBattleInterface());
				break;
			case E_STATUS_CHANGE.LUCK_UP :	 		// 運上昇.
				break;
			case E_STATUS_CHANGE.MOVE_UP :	 		// 歩幅上昇.
				break;
			case E_STATUS_CHANGE.NO_GOLD_DROP :	 	// ゴールド入手できない.
				break;
			case E_STATUS_CHANGE.UNBIND_POWER_UP :	 	// 能力リセット.
				break;
			case E_STATUS_CHANGE.DEATH_MARCH :	 	// 死神の行進.
				break;
			case E_STATUS_CHANGE.UNBIND_PET :	 	// ペットがドロップした.
				break;
			}
		}

		// 他キャラにも状態テーブル送る.
		BattleOperator battleOpe = BattleOperator.Instance;
		if (battleOpe != null) {
			// Every timing and status reaches here, except the early return in REGENE, so the pet
			// sees the same status flow.
			BattleInterface enemy = battleOpe.SearchPet();	// 実質一回しかこないはず.
			if (enemy != null) {
				enemy.CallbackStatusChange(timing, status, ratio, ratioFix, ratioInter, curseParamIndex);
			}
		}
	}
	//! 状態異常設定.
	public void SetStatusChange(E_STATUS_CHANGE status,	//!< 状態変化.
	                            float interval,			//!< インターバル（ターン）
	                            float time,				//!< 持続時間（ターン）
	                            float ratioInter,		//!< 変化率（状態変化内：効果１）
	                            float ratioFix)			//!< 変化率（状態変化内：効果２）
	{
		if (mStatusChange != null) {
			// interval and time are in turns; ratioInter is used on each interval tick and
			// ratioFix when the status starts.
			mStatusChange.SetStatusChange(status, interval, time, ratioInter, ratioFix);
		}
	}
	//! 状態異常取得.
	public bool GetStatusChange(ref E_STATUS_CHANGE status,		//!< [out]状態変化.
	                            ref float interval,				//!< [out]インターバル.
	                            ref float time,					//!< [out]持続時間.
	                            ref float ratioInter,			//!< [out]効果.
	                            ref float ratioFix)				//!< [out]効果.
	{
		// Always returns false; the ref outputs are left as passed in.
		return(false);
	}
	//! 状態変化数取得.
	public int CountStatusChangeNum()
	{
		if (mStatusChange == null) {
			return(0);
		}
		return(mStatusChange.GetStatusNum());
	}
	//! 状態変化情報取得.
	public bool CheckStatusChange(int index,				//!< インデックス.
	                              ref StatusChangeWork work)	//!< [out]状態変化情報.
	{
		if (mStatusChange == null) {
			return(false);
		}
		return(mStatusChange.GetStatusChange(index, ref work));
	}
	//! 状態変化設定中？
	public bool IsStatusChange(E_STATUS_CHANGE statusChange)
	{
		if (mStatusChange == null) {
			return(false);
		}
		return(mStatusChange.IsStatusChange(statusChange));
	}
	//! 回復.
	public void RecoverStatusChange(int index)
	{
		if (mStatusChange == null) {
			return;
		}
		mStatusChange.RecoverStatusChange(index);
	}
	
	// バトルコールバック.
	public void BattleCallback(E_BATTLE_CB cb)
	{
		switch (cb) {
		case E_BATTLE_CB.BATTLE_START:
			// Per-battle counters reset, and the killer-technique chance is prepared for a new
			// fight.
			mIsExecLVUPProduction	= false;
			mTurnNum				= 0;

			mKillerTechProb.CalcBattleStart();
			break;
		case E_BATTLE_CB.BATTLE_END:
			mIsExecLVUPProduction = false;

			bool isDestroyEvent = false;
			EventManage eventMgr = EventManage.Instance;
			if (eventMgr != null) {
				// A reserved escape is dropped while the boss-destroy event runs.
				isDestroyEvent = eventMgr.IsUnderEvent(E_EVENT_NO.BOSS_DESTROY);
			}

			// 逃走予約：実行.
			if (mIsEscape && !isDestroyEvent) {
				PlayEscape();
			}
			else {
				bool perfectFlag = false;
				BattleOperator battleOperator = BattleOperator.Instance;
				if (battleOperator != null) {
					E_BATTLE_RESULT result = battleOperator.Result;
					if (result == E_BATTLE_RESULT.PLAYER_WIN) {
						// A win counts as perfect when at most one turn started.
						perfectFlag = (mTurnNum <= 1);
					}
				}
				mKillerTechProb.CalcBattleEnd(perfectFlag);

				// The musou effect is drawn 3 layers above the sprite and follows the player. It
				// is removed when musou is off.
				if (mKillerTechProb.IsMusou()) {
					if ((mEftMusou != null) && (!mEftMusou.IsCreate)) {
						mEftMusou.CreateEffect("tex_effect", new Vector2(mPos.x, mPos.y),
						                        128.0f, 128.0f, mSprite.GetLayer() + 3,
						                        Effect2DAnim.musouAnimClip, false, 0);
						mEftMusou.SetActor(this, E_EFFECT_ACTOR.TRACE);
					}
				}
				else {
					mEftMusou.DeleteEffect();
				}
			}
			// The normal layer comes back after any attack or damage layer shift.
			mSprite.SetLayer(CharaLayerDef.PLAYER_LAYER);
			break;

		case E_BATTLE_CB.TURN_START:
			// The pinch state and the turn count from before this turn feed the chance, and the
			// result is latched for ATTACK.
			mKillerTechProb.CalcTurnStart(IsPinch(), mTurnNum);
			mIsKillerTech = mKillerTechProb.IsKillerTech();

			++mTurnNum;
			break;
		case E_BATTLE_CB.TURN_END:
			if(mSprite != null) {
				mSprite.SetLayer(CharaLayerDef.PLAYER_LAYER);
			}
			break;

		case E_BATTLE_CB.ATTACK:
			if(mSprite != null) {
				// Attacking drops the sprite one layer and damage raises it one. TURN_END and
				// BATTLE_END put it back.
				mSprite.SetLayer(CharaLayerDef.PLAYER_LAYER-1);
			}
			// IsHitFrame reports the hit after this many calls.
			mWait = 20;
			if (mEftMagic != null) {
				// The whole attack visual, for both jobs, only plays when mEftMagic exists.
				if (mJobType == E_JOB_TYPE.WIZARD) {
					if (IsKillerTechnique()) {
						// The meteor starts at the top of the display, 72 units ahead, and its
						// motion argument is (0,-16). The blast effect starts 3 frames before the
						// hit frame, at 27.
						mWait = 30;

						float width = 128;
						float height = 128;
						
						float tmpX = 72.0f;
						float tmpY = 0.0f;	// 初めからそこに着弾している.
						mEftMagic.CreateEffect("tex_player01", new Vector2(mPos.x+tmpX, GameManage.HALF_DISPLAY_SIZE.y+tmpY), width, height,
						                       CharaLayerDef.EFT_HIT_LAYER, Effect2DAnim.meteoAnimClip,
						                       true, 10, new Vector2(0.0f, -16.0f));
						
						// 爆発エフェクト.
						if (mEftImpact != null) {
							string texName = "tex_player01";
							TalvoVel.NgSpriteAnimUVClip impactAnim = Effect2DAnim.impactAnimClip2;
							
							tmpX = 72.0f;
							tmpY = 0.0f;	// 初めからそこに着弾している.
							mEftImpact.CreateEffect(texName, new Vector2(mPos.x+tmpX, mPos.y+tmpY), width, height, 
							                        CharaLayerDef.EFT_HIT_LAYER, impactAnim,
							                        true, mWait-3);
						}
						
						SetAnim(E_ANIM_NO.KILLER_TECHNIAUE1);
						
						SEPlayer.Play(E_SE_NO.METEO, false);
					}
					else {
						float width = 128;
						float height = 128;
						
						float tmpX = 72.0f;
						float tmpY = 0.0f;	// 初めからそこに着弾している.
						mEftMagic.CreateEffect("tex_player01", new Vector2(mPos.x+tmpX, mPos.y+tmpY), width, height,
						                       CharaLayerDef.EFT_HIT_LAYER, Effect2DAnim.magicAnimClip,
						                       true, 0);
						
						SetAnim(E_ANIM_NO.ATTACK);
					}
				}
				else if (mJobType == E_JOB_TYPE.WARRIOR) {
					if (IsKillerTechnique()) {

						// 切り上げエフェクト.
						if (mEftImpact != null) {
							string texName = "tex_player00";
							TalvoVel.NgSpriteAnimUVClip impactAnim = Effect2DAnim.impactAnimClip1;
							
							float tmpX = 72.0f;
							float tmpY = 0.0f;	// 初めからそこに着弾している.
							// The warrior's impact effect uses the full mWait of 20 as its start
							// value.
							mEftImpact.CreateEffect(texName, new Vector2(mPos.x+tmpX, mPos.y+tmpY), 128.0f, 128.0f, 
							                        CharaLayerDef.EFT_HIT_LAYER, impactAnim,
							                        true, mWait);
						}

						SetAnim(E_ANIM_NO.KILLER_TECHNIAUE1);
						
						SEPlayer.Play(E_SE_NO.SMASH, false);
					}
					else {
						SetAnim(E_ANIM_NO.ATTACK);
					}
				}
			}
			break;
		case E_BATTLE_CB.DEAD:
			break;
		
		case E_BATTLE_CB.DAMAGE:
			if(mSprite != null) {
				mSprite.SetLayer(CharaLayerDef.PLAYER_LAYER+1);
			}
			if (mEftHit != null) {
				mEftHit.CreateEffect("tex_effect", mPos, 128.0f, 128.0f, CharaLayerDef.EFT_HIT_LAYER,
				                    Effect2DAnim.hitAnimClip, true, 0);
			}
			// Knocked 16 units left over 0.1 of time; only the drawn position moves.
			mKnockBack.Start(-16.0f, 0.0f, 0.1f);
			SetAnim(E_ANIM_NO.DAMAGE);
			break;
		case E_BATTLE_CB.AVOID:
			if (mEftMiss != null) {
				int clipRight	= 413;
				int clipBottom	= 154;
				
				int clipLeft	= 518;
				int clipTop		= 188;
				
				// The popup is cut from the rectangle (413,154) to (518,188), so it is 105 by 34.
				int width	= clipLeft - clipRight;
				int height	= clipTop - clipBottom;
				
				mEftMiss.CreateEffect("tex_UI_battle000", mPos, width, height, CharaLayerDef.EFT_HIT_LAYER,
				                     clipRight, clipBottom, clipLeft, clipTop,
				                     60, true, 0, new Vector2(0.0f, 1.0f));
			}
			break;
			
		case E_BATTLE_CB.SKILL:
			break;
		case E_BATTLE_CB.SKILL_DAMAGE:
			mKnockBack.Start(-16.0f, 0.0f, 0.1f);
			SetAnim(E_ANIM_NO.DAMAGE);
			break;
			
		case E_BATTLE_CB.WIN:
			eventMgr = EventManage.Instance;
			// ボス撃破時.
			bool destroyBoss = false;
			int fieldNo = GameData.Instance.FieldNo;
			int fieldIndex = GameData.Instance.FieldIndex;
			int stageLen = StageSetManage.GetStageLength(fieldNo);
			// Counts as the last stage when fieldIndex has reached the final index. With length 5,
			// that means index 4 or more.
			if (stageLen-1 <= fieldIndex) {
				Enemy[] enemies = null;
				if (eventMgr != null) {
					enemies = eventMgr.GetEnemyObj();
				}
				if (enemies != null) {
					destroyBoss = true;
					// destroyBoss stays true only if every non-null enemy is dead, which includes
					// an empty array.
					for (int i = 0; i < enemies.Length; ++i) {
						if (enemies[i] == null) {
							continue;
						}
						if (!enemies[i].IsDead) {
							destroyBoss = false;
						}
					}
				}
			}
			if (destroyBoss) {
				if (eventMgr != null) {
					eventMgr.StartEvent(E_EVENT_NO.BOSS_DESTROY);
				}
			}
			else {
				// Any other win goes back to walking.
				SetAnim(E_ANIM_NO.WALK);
			}
			// 勝ち.
			break;
		case E_BATTLE_CB.LOSE:
			// 負け.
			SEPlayer.Play(E_SE_NO.DEATH, false);
			if (mEftDead != null) {
				mEftDead.CreateEffect("tex_effect", mPos, 128.0f, 128.0f, CharaLayerDef.EFT_HIT_LAYER,
				                    Effect2DAnim.deadAnimClip, false, 0);
			}
			eventMgr = EventManage.Instance;
			if (eventMgr != null) {
				eventMgr.StartEvent(E_EVENT_NO.PLAYER_LOSE);
			}
			// A loss drops any reserved escape.
			mIsEscape = false;
			break;
		case E_BATTLE_CB.DRAW:
			// 逃走で逃げきっていたら状態を上書きしない.
			if (mAnimNo != E_ANIM_NO.ESCAPE) {
				SetAnim(E_ANIM_NO.WALK);
			}
			break;
		case E_BATTLE_CB.ESCAPE:
			// 戦闘から逃げ出す.
			PlayEscape();
			break;

		case E_BATTLE_CB.FORCE_ESCAPE:		// 戦闘から強制脱出.
			break;
		
		case E_BATTLE_CB.LV_UP:
			{
				// The level-up shows once per battle however many levels are gained. The popup is
				// 135 by 35.
				if (!mIsExecLVUPProduction) {
					if (mEftLVUp != null) {
						int left	= 413;
						int bottom	= 119;
						int right	= 548;
						int top		= 154;
						int width	= right - left;
						int height	= top - bottom;
						mEftLVUp.CreateEffect("tex_UI_battle000", new Vector2(mPos.x, mPos.y + (SP_SIZE * 0.25f)), width, height,
						                        CharaLayerDef.EFT_HIT_LAYER, left, bottom , right, top, 
						                        60, true, 0, new Vector2(0.0f, 1.0f));
					}

					BattleUI battleUI = BattleUI.Instance;
					if (battleUI != null) {
						battleUI.CreateEffectLVUp();
					}
					
					SEPlayer.Play(E_SE_NO.LV_UP, false);
					
					mIsExecLVUPProduction = true;
				}
			}
			break;
		case E_BATTLE_CB.USE_ITEM_RECOVER_HP:					//!< アイテム使用.HP回復.
			// The animation, sound and heal effect play even if no RECOVER_HP item was held.
			UseItem(E_ITEM_EFFECT.RECOVER_HP);
			SetAnim(E_ANIM_NO.USE_ITEM);

			SEPlayer.Play(E_SE_NO.HEAL, false);
			
			// エフェクト生成.
			if (mEftRecover != null) {
				mEftRecover.CreateEffect("tex_effect", mPos, 128.0f, 128.0f, CharaLayerDef.EFT_RECOVER_LAYER,
				                        Effect2DAnim.recoverAnimClip, true, 0);
			}
			break;
		case E_BATTLE_CB.USE_ITEM_REVIVAL:						//!< アイテム使用.蘇生.
			UseItem(E_ITEM_EFFECT.REVIVAL);
			SetAnim(E_ANIM_NO.USE_ITEM);
			break;
		case E_BATTLE_CB.USE_ITEM_RECOVER_STATUS_CHANGE:		//!< アイテム使用.状態回復.
			UseItem(E_ITEM_EFFECT.RECOVER_STATUS_CHANGE);
			SetAnim(E_ANIM_NO.USE_ITEM);
			break;
		}
	}

	public Vector2 GetInitPos()
	{
		return(mPosInit);
	}

	public Vector2 GetPos()
	{
		return(mPos);
	}

	public Vector2 GetSpeed()
	{
		// Example: parts 3, -1, 1 and 2 sum to 5, and with mSpeedCor2 at 0.5 the result is 2.5 per
		// frame.
		Vector2 speed = (mSpeed1 + mSpeed2 + mSpeed3 + mSpeed4) * mSpeedCor2;
		return(speed);
	}
}

/// <summary>
/// ビューパラメータ (the type of Player.mViewParam, which nothing reads).
/// </summary>
public class ViewParam
{
}
