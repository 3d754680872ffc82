/*
 * Runs turn-based battles between the registered characters and holds the static stat, hit, damage
 * and status-effect formulas they use. StartBattle registers a player, an enemy and a pet through
 * BattleInterface; each Update then advances the state machine in ExecBattle by one step and
 * checks for a result in CheckResult. Each turn checks for item use, rolls a random speed for
 * every character, sorts them fastest first, and lets each act in order. Damage, drain, revival
 * and escape run as numbered sequences that wait for the characters' animations through the
 * interface. A win, loss or draw sends callbacks, grants experience to the player, and stops
 * further updates.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// バトル処理
/// </summary>
public class BattleOperator {
	/// <summary>バトルオペレータインスタンス</summary>
	private static BattleOperator sInstance = null;


	/// <summary>バトルキャラ配列</summary>
	private List<BattleInterface> mBattleChara = null;
	/// <summary>攻撃キャラ</summary>
	private BattleInterface mAttackChara = null;
	/// <summary>防御キャラ</summary>
	private BattleInterface mDeffenceChara = null;
	/// <summary>アイテムキャラ</summary>
	private BattleInterface mItemChara = null;
	/// <summary>逃げたキャラ</summary>
	private BattleInterface mEscapeChara = null;

	/// <summary>処理結果</summary>
	private E_BATTLE_RESULT mResult = E_BATTLE_RESULT.NONE;
	/// <summary>処理結果一時保存用</summary>
	private E_BATTLE_RESULT mResultTmp = E_BATTLE_RESULT.NONE;

	/// <summary>ダメージ表示クラス</summary>
	private BattleDamage mDamage = null;


	/// <summary>シーケンス番号</summary>
	private int mSeq = 0;
	/// <summary>汎用カウンタ</summary>
	private int mWait = 0;
	/// <summary>実行番号</summary>
	private int mExecNum = 0;

	/// <summary>ダメージ値</summary>
	private int mDamageNum = 0;
	/// <summary>回復値</summary>
	private int mRecoverNum = 0;
	/// <summary>アイテム引数</summary>
	private int mItemParam;
	/// <summary>ターン数</summary>
	private int mTurnNum = 0;

	/// <summary>アイテム効果</summary>
	private E_ITEM_EFFECT mItemEffect = E_ITEM_EFFECT.NONE;

	/// <summary>回避判定フラグ</summary>
	private bool mIsAvoid = false;
	/// <summary>クリティカル判定フラグ</summary>
	private bool mIsCritical = false;
	/// <summary>状態変化判定フラグ</summary>
	private bool mIsSkill = false;
	/// <summary>必殺技かどうか</summary>
	private bool mIsOneOrEight = false;
	/// <summary>戦闘開始フラグ</summary>
	private bool mIsStartBattle = false;
	/// <summary>戦闘終了フラグ</summary>
	private bool mIsEndBattle = false;
	/// <summary>生き返った判定フラグ</summary>
	private bool mIsRevival = false;
	/// <summary>強制ホームに戻された判定フラグ</summary>
	private bool mIsForceReturnHome = false;
	/// <summary>逃走判定フラグ</summary>
	private bool mIsEscape = false;

	/// <summary>状態変化</summary>
	private E_STATUS_CHANGE mStatusChange;
	/// <summary>ダメージ間隔</summary>
	private float mStatusInterval = 0.0f;
	/// <summary>状態変化時間</summary>
	private float mStatusTime = 0.0f;
	/// <summary>状態変化比率（間隔）</summary>
	private float mStatusRatioInter = 0.0f;
	/// <summary>状態変化比率（固定）</summary>
	private float mStatusRatioFix = 0.0f;

	/// <summary>状態変化確率</summary>
	private int mStatusProb = 0;

	/// <summary>
	/// プロパティ：操作インスタンス
	/// </summary>
	public static BattleOperator Instance{
		// Holds null until Create runs and again after Delete, so callers must check it before
		// use.
		get{ return sInstance; }
	}

	/// <summary>
	/// プロパティ：ターン数
	/// </summary>
	public int TurnNum{
		get{ return mTurnNum; }
	}

	/// <summary>
	/// プロパティ：処理結果
	/// </summary>
	/// <returns>処理結果</returns>
	public E_BATTLE_RESULT Result{
		get{ return mResult; }
	}

	/// <summary>
	/// プロパティ：バトル開始判定を取得
	/// </summary>
	/// <returns>バトル開始判定</returns>
	public bool IsStartBattle{
		get{ return mIsStartBattle; }
	}

	/// <summary>
	/// プロパティ：バトル終了判定を取得
	/// </summary>
	/// <returns>バトル終了判定</returns>
	public bool IsEndBattle{
		get{ return mIsEndBattle; }
	}

	/// <summary>
	/// プロパティ：バトル中
	/// </summary>
	public bool IsUnderBattle{
		// Goes false when a result is reached, because CheckResult sets the end flag, or when
		// EndBattle clears the start flag.
		get{ return IsStartBattle && !IsEndBattle; }
	}

	/// <summary>
	/// コンストラクタ
	/// </summary>
	private BattleOperator(){
		// The character list and the damage popup display are made once per instance and reused
		// for every later battle; StartBattle only clears the list.
		mBattleChara = new List<BattleInterface>();
		mDamage = new BattleDamage();
	}

	/// <summary>
	/// 作成
	/// </summary>
	/// <returns>成否</returns>
	public static bool Create(){
		// Calling Create again keeps the existing instance and its state, so it returns true on
		// every call.
		if( sInstance == null ){
			sInstance = new BattleOperator();
		}
		return (sInstance != null);
	}

	/// <summary>
	/// 削除
	/// </summary>
	public static void Delete(){
		// Only the static reference is cleared; from then on the static SetDamage does nothing
		// until Create runs again.
		sInstance = null;
	}

	/// <summary>
	/// 戦闘開始
	/// </summary>
	/// <param name="player">プレイヤー</param>
	/// <param name="enemy">エネミー</param>
	/// <param name="pet">ペット</param>
	public void StartBattle( BattleInterface player, BattleInterface enemy, BattleInterface pet ){
		// Sequence 0 makes the first Update start with the item check; mExecNum is not reset here
		// because sequence 1 sets it before any character acts.
		mSeq = 0;
		mResult = E_BATTLE_RESULT.NONE;
		mResultTmp = E_BATTLE_RESULT.NONE;
		mIsStartBattle = true;
		mIsEndBattle = false;
		mTurnNum = 0;

		// Characters are added in the order player, enemy, pet, and a null argument is skipped.
		// This order lasts only until sequence 1 first sorts the list by speed, and each added
		// character gets BATTLE_START.
		mBattleChara.Clear();
		EntryInterface( player );
		EntryInterface( enemy );
		EntryInterface( pet );
	}

	/// <summary>
	/// インターフェイスのエントリー
	/// </summary>
	/// <param name="bi">インターフェイス</param>
	private void EntryInterface( BattleInterface bi ){
		if( bi == null ){
			return;
		}
		mBattleChara.Add( bi );
		bi.BattleCallback( E_BATTLE_CB.BATTLE_START );
	}

	/// <summary>
	/// 戦闘終了
	/// </summary>
	public void EndBattle(){
		// The list is cleared only after a result was reached, so ending a battle early keeps the
		// characters registered until the next StartBattle.
		if( mIsEndBattle ){
			mBattleChara.Clear();
		}
		mIsStartBattle = false;
	}

	/// <summary>
	/// 更新
	/// </summary>
	public void Update(){
		// Damage popups update before the battle check, so numbers shown in the last step keep
		// animating after the battle ends.
		mDamage.Update();
		if( !mIsStartBattle || mIsEndBattle ){
			return;
		}
		// CheckResult runs in the same call as the step, so a result copied in sequence 100 sends
		// its callbacks in that same frame.
		ExecBattle();
		CheckResult();
	}

	/// <summary>
	/// バトル実行
	/// </summary>
	private void ExecBattle(){
		// mSeq selects the step: 0 item check, 1 turn setup, 2 to 6 one character's action, 10 to
		// 12 item use, 20 to 22 revival, 50 escape, and 100 result. Each Update runs at most one
		// case, and a value with no case (101 after the result) does nothing.
		switch( mSeq ){
		case 0:{  // アイテム使用キャラ検索
			// HP recovery takes priority over status-change recovery. After an item finishes,
			// sequence 12 returns here, so several items can be used before the turn starts.
			if( SearchItemChara( E_ITEM_EFFECT.RECOVER_HP ) ){
				mRecoverNum = mItemParam;
				mSeq = 10;
			}else if( SearchItemChara( E_ITEM_EFFECT.RECOVER_STATUS_CHANGE ) ){
				mRecoverNum = mItemParam;
				mSeq = 10;
			}else{
				// This branch is reached only when no item is used, and it clears the item and
				// escape state of the previous turn.
				mItemChara = null;
				mItemEffect = E_ITEM_EFFECT.NONE;
				mItemParam = 0;
				mEscapeChara = null;
				++mSeq;
			}
		}break;
		case 1:{  // ターンの初期設定
			mExecNum = 0;

			foreach( BattleInterface bi in mBattleChara ){
				if( bi == null ){
					continue;
				}
				// The random speed is taken from the base speed alone. For example, a base speed
				// of 57 gives CalcRandom a range of 0 to 4, and that value stays fixed for the
				// whole turn.
				BattleParam bp = bi.GetBattleParam();
				int speed = bp.mBase.mSpeed;
				int rnd = CalcRandom( speed );
				bp.mTmp.mRndSpeed = rnd;
				bi.SetBattleParam( bp );
				bi.BattleCallback( E_BATTLE_CB.TURN_START );
			}
			// CompareSpeed returns y minus x, so the list is sorted fastest first, and mExecNum
			// counts through it in that order.
			mBattleChara.Sort( CompareSpeed );
			++mSeq;
		}break;
		case 2:{  // 戦闘の初期設定
			mIsAvoid = false;
			mIsCritical = false;
			mIsSkill = false;
			mIsOneOrEight = false;
			mIsEscape = false;

			// mExecNum indexes the list sorted in sequence 1. Players target the first enemy in
			// the list, and enemies target the first player.
			mAttackChara = mBattleChara[mExecNum];

			if( mAttackChara.GetCharaType() == E_CHARA_TYPE.PLAYER ){
				mDeffenceChara = SearchEnemy();
			}else if( mAttackChara.GetCharaType() == E_CHARA_TYPE.ENEMY ){
				mDeffenceChara = SearchPlayer();
			}
			// Pets never attack. They jump straight to the end check, which also moves to the next
			// actor.
			if( mAttackChara.GetCharaType() == E_CHARA_TYPE.PET ){
				mSeq = 6;
				return;
			}
			// With no target found, the result is set directly to a loss without going through
			// sequence 100, and CheckResult ends the battle in this same Update.
			if( mDeffenceChara == null ){
				mResult = E_BATTLE_RESULT.PLAYER_LOSE;
				return;
			}

			mAttackChara.PlayWait();
			mDeffenceChara.PlayWait();

			// An escape by the attacker is checked first. Once an escape is set, the action deals
			// no damage and sequence 3 moves to sequence 50.
			bool attackEscape = mAttackChara.IsEscape();
			bool deffenceEscape = mDeffenceChara.IsEscape();
			if( attackEscape ){
				mEscapeChara = mAttackChara;
				mIsEscape = true;
			}else if( deffenceEscape ){
				mEscapeChara = mDeffenceChara;
				mIsEscape = true;
			}
			if( mEscapeChara == null ){
				mIsEscape = false;
			}

			// Returns whether the attacker uses a status-change skill this action, and writes its
			// effect, interval, duration and two ratios into the fields that sequence 4 later
			// applies.
			mIsSkill = mAttackChara.GetStatusChange( ref mStatusChange, ref mStatusInterval, ref mStatusTime, ref mStatusRatioInter, ref mStatusRatioFix );
			if( mIsEscape ){
				mDamageNum = 0;
			}else if( mIsSkill ){
				E_STATUS_CHANGE_TYPE type = StatusChange.GetType( mStatusChange );
				// Only debuff skills can be avoided, and for them CalcAvoid halves the chance.
				// Buff skills go to the attacker itself and cannot miss.
				if( type == E_STATUS_CHANGE_TYPE.DEBUFF ){
					mIsAvoid = CalcAvoid( mDeffenceChara, mAttackChara, false, mIsSkill );
				}
				// Only HP drain among the skills deals damage, and it is computed without a
				// critical because the critical flag is still false here.
				if( mStatusChange == E_STATUS_CHANGE.DRAIN_HP ){
					mDamageNum = CalcDamage( mAttackChara, mDeffenceChara, mIsCritical );
				}else{
					mDamageNum = 0;
				}
			}else{
				// With the ONE_OR_EIGHT status, CalcAvoid ignores the stats and uses a flat 80%
				// avoid chance.
				mIsOneOrEight = mAttackChara.IsStatusChange( E_STATUS_CHANGE.ONE_OR_EIGHT );
				mIsAvoid = CalcAvoid( mDeffenceChara, mAttackChara, mIsOneOrEight, mIsSkill );
				if( mIsAvoid ){
					mDamageNum = 0;
				}else{
					mIsCritical = false;
					// Killer techniques and ONE_OR_EIGHT attacks skip the critical roll, so they
					// can never be critical.
					if( mAttackChara.IsKillerTechnique() || mIsOneOrEight ){
						mIsCritical = false;
					}else{
						mIsCritical = CalcCritical( mAttackChara, mDeffenceChara );
					}
					mDamageNum = CalcDamage( mAttackChara, mDeffenceChara, mIsCritical );
					// The multipliers apply only to positive damage. A killer technique doubles it
					// after CalcDamage has already quartered the defence, and ONE_OR_EIGHT
					// multiplies it by four.
					if( mDamageNum > 0 ){
						if( mAttackChara.IsKillerTechnique() ){
							mDamageNum *= 2;
						}else if( mIsOneOrEight ){
							mDamageNum *= 4;
						}else if( mIsCritical ){
							// Multiplying by 1.0 and rounding up leaves the value the same, so a
							// critical gets its extra damage from CalcDamage setting the defence
							// to zero.
							float fdmg = mDamageNum * 1.0f;
							mDamageNum = (int)Mathf.Ceil( fdmg );
						}
					}
				}
			}
			++mSeq;
		}break;
		case 3:{  // 攻撃モーション
			// An escape shows a log message and plays the escape motion on whoever escaped. It
			// skips the damage steps, and sequence 50 waits for that motion to end.
			if( mIsEscape ){
				BattleUI ui = BattleUI.Instance;
				if( ui != null ){
					ui.SetLogMsg( 4103, E_BATTLE_LOG.NONE );
				}
				mEscapeChara.BattleCallback( E_BATTLE_CB.ESCAPE );
				mSeq = 50;
			}else if( mIsSkill ){
				mAttackChara.BattleCallback( E_BATTLE_CB.SKILL );
				++mSeq;
			}else{
				mAttackChara.BattleCallback( E_BATTLE_CB.ATTACK );
				++mSeq;
			}
		}break;
		case 4:{  // ダメージ
			// The attacker's animation decides when the hit lands. Until IsHitFrame returns true
			// this case repeats each Update, and nothing is applied.
			if( mAttackChara.IsHitFrame( mIsAvoid, mIsSkill, mIsCritical ) ){
				mIsRevival = false;
				if( mIsSkill ){
					if( mIsAvoid ){
						mDeffenceChara.BattleCallback( E_BATTLE_CB.AVOID );
					}else{
						E_STATUS_CHANGE_TYPE type = StatusChange.GetType( mStatusChange );
						if( type == E_STATUS_CHANGE_TYPE.BUFF ){
							// A buff goes on the attacker. A debuff goes on the defender, plays
							// its damage reaction, and for HP drain also applies mDamageNum.
							mAttackChara.SetStatusChange( mStatusChange, mStatusInterval, mStatusTime, mStatusRatioInter, mStatusRatioFix );
						}else{
							mDeffenceChara.SetStatusChange( mStatusChange, mStatusInterval, mStatusTime, mStatusRatioInter, mStatusRatioFix );
							mDeffenceChara.BattleCallback( E_BATTLE_CB.SKILL_DAMAGE );
							if( mStatusChange == E_STATUS_CHANGE.DRAIN_HP ){
								ExecDamage( true );
							}
						}
					}
				}else{
					if( mIsAvoid ){
						mDeffenceChara.BattleCallback( E_BATTLE_CB.AVOID );
					}else{
						// ExecDamage may set mIsRevival, which sequence 5 reads to decide whether
						// to jump to the revival steps.
						ExecDamage( false );
					}
				}
				++mSeq;
			}
		}break;
		case 5:{  // ダメージ終了
			// Waits until the attack animation and the damage reaction have both finished. For an
			// avoided action or a buff the defender does not need to finish, because it reacted
			// differently or was not hit.
			bool atkEnd = mAttackChara.IsEndAttack();
			bool defEnd = mDeffenceChara.IsEndDamage();
			if( mIsAvoid ){
				defEnd = true;
			}
			E_STATUS_CHANGE_TYPE type = StatusChange.GetType( mStatusChange );
			if( type == E_STATUS_CHANGE_TYPE.BUFF ){
				defEnd = true;
			}
			if( atkEnd ){
				if( defEnd ){
					// A defender brought to 0 HP who holds a revival item goes to sequence 20
					// before the end check, so the end check sees the revived HP.
					if( mIsRevival ){
						mSeq = 20;
					}else{
						++mSeq;
					}
				}
			}
		}break;
		case 6:{  // 戦闘終了チェック
			int playerNum = 0;
			int deadPlayerNum = 0;
			int enemyNum = 0;
			int deadEnemyNum = 0;
			// The counts start at zero and are filled in by CountDeadChara. Pets are not counted,
			// so a pet surviving does not keep the battle going.
			CountDeadChara( ref playerNum, ref deadPlayerNum, ref enemyNum, ref deadEnemyNum );
			// Lose is checked before win, so if both sides are down at once the battle counts as a
			// loss. A list with no player also counts as a loss, since both counts are zero.
			if( playerNum == deadPlayerNum ){
				mSeq = 100;
				mResultTmp = E_BATTLE_RESULT.PLAYER_LOSE;
			}else if( enemyNum == deadEnemyNum ){
				mSeq = 100;
				mResultTmp = E_BATTLE_RESULT.PLAYER_WIN;
			}else{
				// After the last character in the sorted list acts, the turn count goes up, every
				// character gets TURN_END, and the next turn starts again at the item check.
				++mExecNum;
				if( mExecNum >= mBattleChara.Count ){
					mSeq = 0;
					++mTurnNum;
					foreach( BattleInterface bi in mBattleChara ){
						if( bi == null ){
							continue;
						}
						bi.BattleCallback( E_BATTLE_CB.TURN_END );
					}
				}else{
					mSeq = 2;
				}
			}
		}break;
		case 10:{  // アイテム使用モーション
			// The item user plays the motion that matches the effect, and the 20-step wait lets it
			// run before the effect applies.
			if( mItemChara != null ){
				if( mItemEffect == E_ITEM_EFFECT.RECOVER_HP ){
					mItemChara.BattleCallback( E_BATTLE_CB.USE_ITEM_RECOVER_HP );
				}else if( mItemEffect == E_ITEM_EFFECT.RECOVER_STATUS_CHANGE ){
					mItemChara.BattleCallback( E_BATTLE_CB.USE_ITEM_RECOVER_STATUS_CHANGE );
				}
				mWait = 20;
			}
			++mSeq;
		}break;
		case 11:{  // アイテム回復
			// The wait is counted in Update calls, not seconds: with mWait at 20, the effect
			// applies on the 20th call of this case.
			if( --mWait <= 0 ){
				if( mItemChara != null ){
					if( mItemEffect == E_ITEM_EFFECT.RECOVER_HP ){
						BattleParam bp = mItemChara.GetBattleParam();
						bp.RecoverHP( mRecoverNum );
						mItemChara.SetBattleParam( bp );
						Vector2 pos = mItemChara.GetPos();
						pos.y += 32.0f;
						if( mRecoverNum >= 10 ){
							// Numbers of two or more digits are moved left by half their drawn
							// width to center them; a single digit keeps the character's position.
							pos.x -= NumberDrawer.CalcDrawWidth( mRecoverNum, E_NUMBER_TYPE.S, 0.0f ) * 0.5f;
						}
						mDamage.SetDamage( pos, mRecoverNum, 1.0f, MenuCommon.RECOVER_COLOR );
					}else if( mItemEffect == E_ITEM_EFFECT.RECOVER_STATUS_CHANGE ){
						int num = mItemChara.CountStatusChangeNum();
						// The loop runs from the highest index down. If RecoverStatusChange
						// removes entries, the lower indices still to be visited keep their
						// positions.
						for( int i=num-1; i>=0; --i ){
							mItemChara.RecoverStatusChange( i );
						}
						// A positive item parameter also gives immunity to debuffs, with the
						// parameter used as its duration.
						if( mItemParam > 0 ){
							mItemChara.SetStatusChange( E_STATUS_CHANGE.INVALID_DEBUFF, 0.0f, (float)mItemParam, 0.0f, 0.0f );
						}
					}
				}
				++mSeq;
			}
		}break;
		case 12:{  // アイテム回復終了待ち
			// Going back to sequence 0 checks for more item users before the turn setup runs.
			if( mItemChara.IsEndItem() ){
				mSeq = 0;
			}
		}break;
		case 20:{  // 蘇生モーション開始
			// mItemChara and mRecoverNum were set by the revival search in ExecDamage when the
			// defender's HP reached zero.
			mItemChara.BattleCallback( E_BATTLE_CB.USE_ITEM_REVIVAL );
			mWait = 20;
			++mSeq;
		}break;
		case 21:{  // 蘇生モーション終了待ち
			if( --mWait <= 0 ){
				BattleParam bp = mItemChara.GetBattleParam();
				// The temporary max-HP bonus is set to twice the base maximum, so CalcMaxHP
				// reports three times the base. For example, a MaxHP of 100 gives 100 plus 200,
				// which is 300, before the recovery is applied.
				bp.mTmp.mMaxHP = bp.mVital.MaxHP * 2;
				bp.RecoverHP( mRecoverNum );
				mItemChara.SetBattleParam( bp );
				Vector2 pos = mItemChara.GetPos();
				pos.y += 32.0f;
				if( mRecoverNum >= 10 ){
					pos.x -= NumberDrawer.CalcDrawWidth( mRecoverNum, E_NUMBER_TYPE.S, 0.0f ) * 0.5f;
				}
				mDamage.SetDamage( pos, mRecoverNum, 1.0f, MenuCommon.RECOVER_COLOR );
				++mSeq;
			}
		}break;
		case 22:{  // アイテム回復終了待ち
			if( mItemChara.IsEndItem() ){
				mIsRevival = false;
				// The revival flag is cleared before going back to sequence 5, so the next check
				// there moves on to the end check and does not repeat the revival.
				mSeq = 5;
			}
		}break;
		case 50:{
			if( mEscapeChara.IsEndEscape() ){
				mSeq = 100;
				// A finished escape ends the battle as a draw for both sides.
				mResultTmp = E_BATTLE_RESULT.PLAYER_DRAW;
			}
		}break;
		case 100:{  // 処理結果
			// The result is copied only here, so CheckResult acts once per battle. The step then
			// moves to 101, which has no case.
			mResult = mResultTmp;
			++mSeq;
		}break;
		}
	}

	/// <summary>
	/// 戦闘結果を調べる
	/// </summary>
	private void CheckResult(){
		// Does nothing while the result is NONE. Once a result is reached it sends the result
		// callbacks and BATTLE_END, and sets the end flag so Update does no more steps.
		if( mResult == E_BATTLE_RESULT.PLAYER_WIN ){
			// 経験値とお金の取得
			int exp = 0;
			int money = 0;
			// The corrections are percentages added on top of each enemy's base reward.
			int expCorrect = GameData.Instance.PlayerExpCorrect;
			int moneyCorrect = GameData.Instance.PlayerMoneyCorrect;
			foreach( BattleInterface bi in mBattleChara ){
				if( bi == null ){
					continue;
				}
				if( bi.GetCharaType() != E_CHARA_TYPE.ENEMY ){
					continue;
				}
				BattleParam bp = bi.GetBattleParam();
				int tmpExp = bp.mLV.mExperience;
				if( tmpExp > 0 ){
					// Example: an enemy worth 50 experience with a correction of 20 gives 50 × 0.2
					// = 10 extra, rounded up. With the double bonus flag, another 50 is added, for
					// a total of 110.
					int corrExp = (int)Mathf.Ceil( tmpExp * (expCorrect * 0.01f) );
					int doubleExp = 0;
					if( NgFlag.IsSet(GameFlag.DROP_DOUBLE_BONUS) ){
						doubleExp = tmpExp;
					}
					tmpExp += corrExp;
					tmpExp += doubleExp;
				}
				int tmpMoney = bp.mLV.mMoney;
				if( tmpMoney > 0 ){
					int corrMoney = (int)Mathf.Ceil( tmpMoney * (moneyCorrect * 0.01f) );
					int doubleMoney = 0;
					if( NgFlag.IsSet(GameFlag.DROP_DOUBLE_BONUS) ){
						doubleMoney = tmpMoney;
					}
					tmpMoney += corrMoney;
					tmpMoney += doubleMoney;
				}
				exp += tmpExp;
				money += tmpMoney;
			}
			// Every player receives the full total through GetExperience. Pets only get the WIN
			// callback, and enemies get LOSE.
			foreach( BattleInterface bi in mBattleChara ){
				if( bi == null ){
					continue;
				}
				if( bi.GetCharaType() == E_CHARA_TYPE.PLAYER || bi.GetCharaType() == E_CHARA_TYPE.PET ){
					if( bi.GetCharaType() == E_CHARA_TYPE.PLAYER ){
						GetExperience( bi, exp );
					}
					bi.BattleCallback( E_BATTLE_CB.WIN );
				}else if( bi.GetCharaType() == E_CHARA_TYPE.ENEMY ){
					bi.BattleCallback( E_BATTLE_CB.LOSE );
				}
			}
			mIsEndBattle = true;
		}else if( mResult == E_BATTLE_RESULT.PLAYER_LOSE ){
			foreach( BattleInterface bi in mBattleChara ){
				if( bi == null ){
					continue;
				}
				if( bi.GetCharaType() == E_CHARA_TYPE.PLAYER || bi.GetCharaType() == E_CHARA_TYPE.PET ){
					bi.BattleCallback( E_BATTLE_CB.LOSE );
				}else if( bi.GetCharaType() == E_CHARA_TYPE.ENEMY ){
					bi.BattleCallback( E_BATTLE_CB.WIN );
				}
			}
			mIsEndBattle = true;
		}else if( mResult == E_BATTLE_RESULT.PLAYER_DRAW ){
			foreach( BattleInterface bi in mBattleChara ){
				if( bi == null ){
					continue;
				}
				bi.BattleCallback( E_BATTLE_CB.DRAW );
			}
			mIsEndBattle = true;
		}
		// BATTLE_END is sent after the result-specific callbacks, to every registered character.
		if( mIsEndBattle ){
			foreach( BattleInterface bi in mBattleChara ){
				if( bi == null ){
					continue;
				}
				bi.BattleCallback( E_BATTLE_CB.BATTLE_END );
			}
		}
	}

	/// <summary>
	/// ダメージの実行
	/// </summary>
	private void ExecDamage( bool isHPDrain ){
		// The defender's HP is lowered by mDamageNum and kept at zero or above. The popup and,
		// when asked, the drain healing of the attacker follow, then the DAMAGE reaction and, if
		// HP reached zero, either a revival or death.
		BattleParam bp = mDeffenceChara.GetBattleParam();
		bp.mVital.mHP -= mDamageNum;
		if( bp.mVital.mHP < 0 ){
			bp.mVital.mHP = 0;
		}
		mDeffenceChara.SetBattleParam( bp );
		Vector2 drawPos = mDeffenceChara.GetPos();
		drawPos.y += 32.0f;
		// Centering works the same way as the other damage popups: numbers with two or more digits
		// are moved left by half their drawn width.
		if( mDamageNum >= 10 ){
			drawPos.x -= NumberDrawer.CalcDrawWidth( mDamageNum, E_NUMBER_TYPE.S, 0.0f ) * 0.5f;
		}
		float scale = 1.0f;
		if( mIsCritical ){
			// Critical hits draw their number at double size, and any drain popup in the same call
			// uses that size too.
			scale = 2.0f;
		}
		mDamage.SetDamage( drawPos, mDamageNum, scale, MenuCommon.DAMAGE_COLOR );
		if( isHPDrain ){
			// The drain heal is the damage times the skill's fixed ratio, with the fraction
			// dropped. For example, 42 damage with a ratio of 0.5 heals 21.
			int recoverNum = (int)(mDamageNum * mStatusRatioFix);
			BattleParam bpAtk = mAttackChara.GetBattleParam();
			bpAtk.RecoverHP( recoverNum );
			mAttackChara.SetBattleParam( bpAtk );
			Vector2 drawPosAtk = mAttackChara.GetPos();
			drawPosAtk.y += 32.0f;
			if( recoverNum >= 10 ){
				drawPosAtk.x -= NumberDrawer.CalcDrawWidth( recoverNum, E_NUMBER_TYPE.S, 0.0f ) * 0.5f;
			}
			mDamage.SetDamage( drawPosAtk, recoverNum, scale, MenuCommon.RECOVER_COLOR );
		}
		mDeffenceChara.BattleCallback( E_BATTLE_CB.DAMAGE );
		// Searches for any character holding a revival item, not only the defender. If one is
		// found, DEAD is not sent and sequence 5 moves to the revival steps.
		if( bp.mVital.mHP <= 0 ){
			mIsRevival = SearchItemChara( E_ITEM_EFFECT.REVIVAL );
			if( mIsRevival ){
				mRecoverNum = mItemParam;
			}else{
				mDeffenceChara.BattleCallback( E_BATTLE_CB.DEAD );
			}
		}
	}

	/// <summary>
	/// アイテムを使用するキャラを検索する
	/// </summary>
	/// <param name="itemEffect">アイテム効果</param>
	/// <returns>成否</returns>
	private bool SearchItemChara( E_ITEM_EFFECT itemEffect ){
		// Clears the previous selection first, so a failed search leaves no item user set.
		// mItemParam is passed to IsOwnItem by reference on each check.
		mItemChara = null;
		mItemEffect = E_ITEM_EFFECT.NONE;
		foreach( BattleInterface bi in mBattleChara ){
			if( bi == null ){
				continue;
			}
			// The first character in list order that both wants to use the item and owns it is
			// chosen.
			if( bi.IsUseItem( itemEffect ) && bi.IsOwnItem(itemEffect, ref mItemParam) ){
				mItemChara = bi;
				mItemEffect = itemEffect;
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// エネミーを検索する
	/// </summary>
	/// <returns>エネミー</returns>
	private BattleInterface SearchEnemy(){
		// Returns the first enemy in the current list order, whatever its HP, or null if the list
		// has none.
		foreach( BattleInterface bi in mBattleChara ){
			if( bi == null ){
				continue;
			}
			if( bi.GetCharaType() == E_CHARA_TYPE.ENEMY ){
				return bi;
			}
		}
		return null;
	}

	/// <summary>
	/// プレイヤーを検索する
	/// </summary>
	/// <returns>プレイヤー</returns>
	private BattleInterface SearchPlayer(){
		foreach( BattleInterface bi in mBattleChara ){
			if( bi == null ){
				continue;
			}
			if( bi.GetCharaType() == E_CHARA_TYPE.PLAYER ){
				return bi;
			}
		}
		return null;
	}

	/// <summary>
	/// ペットを検索する
	/// </summary>
	/// <returns>ペット</returns>
	public BattleInterface SearchPet(){
		foreach( BattleInterface bi in mBattleChara ){
			if( bi == null ){
				continue;
			}
			if( bi.GetCharaType() == E_CHARA_TYPE.PET ){
				return bi;
			}
		}
		return null;
	}

	/// <summary>
	/// 死んでいるキャラをカウントする
	/// </summary>
	/// <param name="playerNum">プレイヤー数</param>
	/// <param name="deadPlayerNum">死亡プレイヤー数</param>
	/// <param name="enemyNum">エネミー数</param>
	/// <param name="deadEnemyNum">死亡エネミー数</param>
	private void CountDeadChara( ref int playerNum, ref int deadPlayerNum, ref int enemyNum, ref int deadEnemyNum ){
		// Adds to the values passed in instead of resetting them, so callers must pass zeros. A
		// character counts as dead at 0 HP or less.
		foreach( BattleInterface bi in mBattleChara ){
			if( bi == null ){
				continue;
			}
			if( bi.GetCharaType() == E_CHARA_TYPE.PLAYER ){
				++playerNum;
				BattleParam bp = bi.GetBattleParam();
				if( bp.mVital.mHP <= 0 ){
					++deadPlayerNum;
				}
			}else if( bi.GetCharaType() == E_CHARA_TYPE.ENEMY ){
				++enemyNum;
				BattleParam bp = bi.GetBattleParam();
				if( bp.mVital.mHP <= 0 ){
					++deadEnemyNum;
				}
			}
		}
	}

	/// <summary>
	/// 経験値を取得し、レベルアップする
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="exp">経験値</param>
	private void GetExperience( BattleInterface btInterface, int exp ){
		// A character with NO_EXP gets no experience and no level-ups from this battle.
		if( btInterface.IsStatusChange( E_STATUS_CHANGE.NO_EXP ) ){
			return;
		}
		BattleParam param = btInterface.GetBattleParam();
		param.mLV.mExperience += exp;
		// Experience is capped before the level check, so a level-up can only be reached within
		// the cap.
		if( param.mLV.mExperience >= BattleParam.S_MAX_EXP ){
			param.mLV.mExperience = BattleParam.S_MAX_EXP;
		}
		while( true ){
			// Keeps levelling up while the experience reaches the next threshold, so one battle
			// can grant several levels. The loop ends when ExecLVUp refuses at the maximum level.
			if( param.mLV.mNext <= param.mLV.mExperience ){
				if( ExecLVUp( btInterface, ref param ) == true ){  // レベルアップ
					continue;
				}
			}
			break;
		}
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// レベルアップ
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>成否</returns>
	private bool ExecLVUp( BattleInterface btInterface, ref BattleParam param ){
		// Returns false at the maximum level, which ends the loop in GetExperience and leaves the
		// threshold unchanged.
		if( param.mLV.mLV >= BattleParam.S_MAX_LV ){
			return false;
		}

		// レベルデータ処理
		++param.mLV.mLV;
		// The next threshold grows by ten times the new level: going from level 5 to 6 adds 60.
		param.mLV.mNext += param.mLV.mLV * 10;

		// ヒットポイント
		int vitalUp = ( param.mBase.mVital >> 1 ) / 2;
		param.RecoverHP( vitalUp );
		param.AddMaxHp( vitalUp, false );

		// 能力上昇
		int powerUp = 0;
		int speedUp = 0;
		int vitalUp2 = 0;
		// Levels 2 to 100 raise all three stats by 1. Levels 101 to 300 raise two stats chosen by
		// level modulo 4, levels 301 to 500 raise one chosen by modulo 5, and higher levels raise
		// none.
		if( param.mLV.mLV <= 100 ){  // LV 2～100
			// 3パターンのうち、均等
			powerUp = 1;
			speedUp = 1;
			vitalUp2 = 1;
		}else if( param.mLV.mLV <= 300 ){  // LV 101～300
			// 攻撃、速さ、体力のうち2つ
			int rnd = param.mLV.mLV % 4;
			switch( rnd ){
			case 0:{  // 攻撃、速さ
				powerUp = 1;
				speedUp = 1;
			}break;
			case 1:{  // 速さ、体力
				speedUp = 1;
				vitalUp2 = 1;
			}break;
			case 2:{  // 攻撃、速さ
				powerUp = 1;
				speedUp = 1;
			}break;
			case 3:{  // 攻撃、体力
				powerUp = 1;
				vitalUp2 = 1;
			}break;
			}
		}else if( param.mLV.mLV <= 500 ){  // LV 301～500
			// 攻撃or魔力、速さ、体力どれか 5回に1回
			int rnd = param.mLV.mLV % 5;
			switch( rnd ){
			case 0:{  // 攻撃
				powerUp = 1;
			}break;
			case 1:{  // 速さ
				speedUp = 1;
			}break;
			case 2:{  // 体力
				vitalUp2 = 1;
			}break;
			case 3:{  // 速さ
				speedUp = 1;
			}break;
			case 4:{  // 魔力
				powerUp = 1;
			}break;
			}
		}

		// Warriors put the power gain into power and wizards put it into magic. Any other job type
		// gets none of these three gains.
		if( btInterface.GetJobType() == E_JOB_TYPE.WARRIOR ){
			param.AddMaxPower( powerUp );
			param.AddMaxSpeed( speedUp );
			param.AddMaxVital( vitalUp2 );
		}else if( btInterface.GetJobType() == E_JOB_TYPE.WIZARD ){
			param.AddMaxMagic( powerUp );
			param.AddMaxSpeed( speedUp );
			param.AddMaxVital( vitalUp2 );
		}

		// 残振りポイント
		int basePoint = 3;
		if( param.mLV.mLV <= 200 ){
			basePoint = 1;
		}else if( param.mLV.mLV <= 500 ){
			basePoint = 2;
		}
		param.AddMaxBonus( basePoint );

		// スタミナ回復
		if( (param.mLV.mLV & 0x01) != 0 ){
			param.AddStamina( 1 );
			param.AddMaxStamina( 1 );
		}

		// レベルアップ
		btInterface.BattleCallback( E_BATTLE_CB.LV_UP );

		return true;
	}

	/// <summary>
	/// 戦闘ステータス ・ 力を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>力</returns>
	public static int CalcPowerBase( BattleParam param ){
		// Adds the flat temporary boost after the ratios, so that boost is not scaled by status
		// effects.
		int power = CalcPowerBaseWithoutPowerUp( param );
		return power + param.mTmp.mPowerUp;
	}

	/// <summary>
	/// 戦闘ステータス ・ 能力値の上昇値を除いた力を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>力</returns>
	public static int CalcPowerBaseWithoutPowerUp( BattleParam param ){
		int power = param.mBase.mPower + param.mTmp.mPower1;
		// The base stat plus its flat bonus is multiplied by four effect ratios, one per slot:
		// burn or frostbite, curse, single-stat down, and all-stat down. The fraction is dropped.
		// Example: (40 + 5) × 0.8 × 1 × 1 × 1 = 36.
		power = (int)(power * param.mTmp.mPowerRatio1 * param.mTmp.mPowerRatio2 * param.mTmp.mPowerRatio3 * param.mTmp.mPowerRatio4);

		return power;
	}

	/// <summary>
	/// 戦闘ステータス ・ 攻撃力を計算する
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="jobType">職業タイプ</param>
	/// <returns>攻撃力</returns>
	public static int CalcAttack( BattleInterface btInterface, E_JOB_TYPE jobType ){
		if( btInterface == null ){
			return 0;
		}
		BattleParam param = btInterface.GetBattleParam();
		return CalcAttack( param, jobType );
	}

	/// <summary>
	/// 戦闘ステータス ・ 攻撃力を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <param name="jobType">職業タイプ</param>
	/// <returns>攻撃力</returns>
	public static int CalcAttack( BattleParam param, E_JOB_TYPE jobType ){
		int power = CalcPowerBase( param );
		int weapon = 0;
		// Weapon attack adds to physical attack only for warriors; CalcMagic adds it only for
		// wizards.
		if( jobType == E_JOB_TYPE.WARRIOR ){
			weapon = param.mWeapon.mAttack;
		}
		return power + weapon;
	}

	/// <summary>
	/// 戦闘ステータス ・ 生命を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>生命</returns>
	public static int CalcVitalBase( BattleParam param ){
		int vital = CalcVitalBaseWithoutPowerUp( param );
		return vital + param.mTmp.mVitalUp;
	}

	/// <summary>
	/// 戦闘ステータス ・ 能力値の上昇値を除いた生命を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>生命</returns>
	public static int CalcVitalBaseWithoutPowerUp( BattleParam param ){
		int vital = param.mBase.mVital + param.mTmp.mVital1;
		vital = (int)(vital * param.mTmp.mVitalRatio1 * param.mTmp.mVitalRatio2 * param.mTmp.mVitalRatio3 * param.mTmp.mVitalRatio4);

		return vital;
	}

	/// <summary>
	/// 戦闘ステータス ・ 防御力を計算する
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <returns>防御力</returns>
	public static int CalcDeffence( BattleInterface btInterface ){
		if( btInterface == null ){
			return 0;
		}
		BattleParam param = btInterface.GetBattleParam();
		return CalcDeffence( param );
	}

	/// <summary>
	/// 戦闘ステータス ・ 防御力を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>防御力</returns>
	public static int CalcDeffence( BattleParam param ){
		// Defence is half of effective vitality plus armor. Example: vitality 61 gives 30, and
		// armor 12 brings it to 42.
		int vital = CalcVitalBase( param ) >> 1;
		int protector = param.mProtector.mDeffence;
		return vital + protector;
	}

	/// <summary>
	/// 戦闘ステータス ・ 素早さを計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>素早さ</returns>
	public static int CalcSpeedBase( BattleParam param ){
		int speed = CalcSpeedBaseWithoutPowerUp( param );
		return speed + param.mTmp.mSpeedUp;
	}

	/// <summary>
	/// 戦闘ステータス ・ 能力値の上昇値を除いた素早さを計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>素早さ</returns>
	public static int CalcSpeedBaseWithoutPowerUp( BattleParam param ){
		int speed = param.mBase.mSpeed + param.mTmp.mSpeed1;
		speed = (int)(speed * param.mTmp.mSpeedRatio1 * param.mTmp.mSpeedRatio2 * param.mTmp.mSpeedRatio3 * param.mTmp.mSpeedRatio4);

		return speed;
	}

	/// <summary>
	/// 戦闘ステータス ・ 素早さを計算する
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <returns>素早さ</returns>
	public static int CalcSpeed( BattleInterface btInterface ){
		if( btInterface == null ){
			return 0;
		}
		BattleParam param = btInterface.GetBattleParam();
		return CalcSpeed( param );
	}

	/// <summary>
	/// 戦闘ステータス ・ 素早さを計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>素早さ</returns>
	public static int CalcSpeed( BattleParam param ){
		int speed = CalcSpeedBase( param );
		// Weapon and armor weight lower speed, and the result is kept at zero or above.
		int weapon = param.mWeapon.mWeight;
		int protector = param.mProtector.mWeight;
		int result = speed - weapon - protector;
		if( result < 0 ){
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// 戦闘ステータス ・ 魔力を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>魔力</returns>
	public static int CalcMagicBase( BattleParam param ){
		int magic = CalcMagicBaseWithoutPowerUp( param );
		return magic + param.mTmp.mMagicUp;
	}

	/// <summary>
	/// 戦闘ステータス ・ 能力値の上昇値を除いた魔力を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>魔力</returns>
	public static int CalcMagicBaseWithoutPowerUp( BattleParam param ){
		int magic = param.mBase.mMagic + param.mTmp.mMagic1;
		magic = (int)(magic * param.mTmp.mMagicRatio1 * param.mTmp.mMagicRatio2 * param.mTmp.mMagicRatio3 * param.mTmp.mMagicRatio4);

		return magic;
	}

	/// <summary>
	/// 戦闘ステータス ・ 魔法攻撃力を計算する
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="jobType">職業タイプ</param>
	/// <returns>魔法攻撃力</returns>
	public static int CalcMagic( BattleInterface btInterface, E_JOB_TYPE jobType ){
		if( btInterface == null ){
			return 0;
		}
		BattleParam param = btInterface.GetBattleParam();
		return CalcMagic( param, jobType );
	}

	/// <summary>
	/// 戦闘ステータス ・ 魔法攻撃力を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <param name="jobType">職業タイプ</param>
	/// <returns>魔法攻撃力</returns>
	public static int CalcMagic( BattleParam param, E_JOB_TYPE jobType ){
		int magic = CalcMagicBase( param );
		int weapon = 0;
		if( jobType == E_JOB_TYPE.WIZARD ){
			weapon = param.mWeapon.mAttack;
		}
		return magic + weapon;
	}

	/// <summary>
	/// 戦闘ステータス ・ 幸運を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>幸運</returns>
	public static int CalcLuckBase( BattleParam param ){
		int luck = CalcLuckBaseWithoutPowerUp( param );
		return luck + param.mTmp.mLuckUp;
	}

	/// <summary>
	/// 戦闘ステータス ・ 能力値の上昇値を除いた幸運を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>幸運</returns>
	public static int CalcLuckBaseWithoutPowerUp( BattleParam param ){
		int luck = param.mBase.mLuck + param.mTmp.mLuck1;
		luck = (int)(luck * param.mTmp.mLuckRatio1 * param.mTmp.mLuckRatio2 * param.mTmp.mLuckRatio3 * param.mTmp.mLuckRatio4);

		return luck;
	}

	/// <summary>
	/// 戦闘ステータス ・ 幸運を計算する
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <returns>幸運</returns>
	public static int CalcLuck( BattleInterface btInterface ){
		if( btInterface == null ){
			return 0;
		}
		BattleParam param = btInterface.GetBattleParam();
		return CalcLuck( param );
	}

	/// <summary>
	/// 戦闘ステータス ・ 幸運を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>幸運</returns>
	public static int CalcLuck( BattleParam param ){
		int luck = CalcLuckBase( param );
		return luck;
	}

	/// <summary>
	/// 戦闘ステータス ・ 生命を計算する
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <returns>最大ヒットポイント</returns>
	public static int CalcMaxHP( BattleInterface btInterface ){
		if( btInterface == null ){
			return 0;
		}
		BattleParam param = btInterface.GetBattleParam();
		return CalcMaxHP( param );
	}

	/// <summary>
	/// 戦闘ステータス ・ 生命を計算する
	/// </summary>
	/// <param name="param">戦闘パラメータ</param>
	/// <returns>最大ヒットポイント</returns>
	public static int CalcMaxHP( BattleParam param ){
		// The temporary max-HP bonus, such as the one revival sets, adds to the base maximum.
		int maxHP = param.mVital.MaxHP;
		maxHP += param.mTmp.mMaxHP;
		return maxHP;
	}

	/// <summary>
	/// 回避率を計算する
	/// </summary>
	/// <param name="def">防御側</param>
	/// <param name="atk">攻撃側</param>
	/// <param name="isOneOrEight">必殺技判定</param>
	/// <param name="isEnemySkill">エネミー技判定</param>
	/// <returns>成否</returns>
	public static bool CalcAvoid( BattleInterface def, BattleInterface atk, bool isOneOrEight, bool isEnemySkill ){
		// Both branches roll a number from 0 to 9999 and avoid when it is at or below the
		// threshold. A threshold of 7999 gives exactly 80%.
		if( isOneOrEight ){
			// 80%回避
			int ok = 7999;
			int num = UnityEngine.Random.Range( 0, 10000 );
			if( num > ok ){
				return false;
			}
		}else{
			// 50パラメータ + 幸運のランダム + 素早さ差（攻撃側をマイナス、防御側をプラス）
			int avoidBase = 500;
			int luck = CalcLuck( def );
			int rndLuck = CalcRandom( luck );
			int addLuck = luck + rndLuck;
			int speedAtk = CalcSpeedAddRandom( atk );
			int speedDef = CalcSpeedAddRandom( def );
			int diff = speedDef - speedAtk;
			if( diff < 0 ){
				return false;
			}
			// Example: luck 30 with a random bonus of 1 gives 31, and a speed lead of 10 adds 40,
			// so the threshold is 571, a 5.72% chance. For a skill it is halved to 285. A slower
			// defender never avoids.
			int avoid = avoidBase + addLuck + (diff << 2);
			if( isEnemySkill ){
				avoid >>= 1;
			}
			if( avoid > 9999 ){
				avoid = 9999;
			}
			int num = UnityEngine.Random.Range( 0, 10000 );
			if( num > avoid ){
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// クリティカル率を計算する
	/// </summary>
	/// <param name="atk">攻撃側</param>
	/// <param name="def">防御側</param>
	/// <returns>成否</returns>
	public static bool CalcCritical( BattleInterface atk, BattleInterface def ){
		// 5パーセントパラメータ + 攻撃側レベル + 幸運差（攻撃側をプラス、防御側をマイナス）
		int critBase = 500;
		// Example: attacker level 20, attacker luck 42 after its random bonus and defender luck 21
		// after its random bonus. The difference of 21 halves to 10, so the threshold is 530, a
		// 5.31% chance. If the defender's rolled luck is higher, there is no critical.
		BattleParam param = atk.GetBattleParam();
		int levelAtk = param.mLV.mLV;
		critBase += levelAtk;
		int luckAtk = CalcLuck( atk );
		int rndLuckAtk = CalcRandom( luckAtk );
		int addLuckAtk = luckAtk + rndLuckAtk;
		int luckDef = CalcLuck( def );
		int rndLuckDef = CalcRandom( luckDef );
		int addLuckDef = luckDef + rndLuckDef;
		int diff = addLuckAtk - addLuckDef;
		if( diff < 0 ){
			return false;
		}
		int luck = diff >> 1;
		int crit = critBase + luck;
		if( crit > 9999 ){
			crit = 9999;
		}
		int num = UnityEngine.Random.Range( 0, 10000 );
		if( num > crit ){
			return false;
		}
		return true;
	}

	/// <summary>
	/// ダメージを計算する
	/// </summary>
	/// <param name="atk">攻撃側</param>
	/// <param name="def">防御側</param>
	/// <param name="isCritical">クリティカル判定</param>
	/// <returns>ダメージ値</returns>
	public static int CalcDamage( BattleInterface atk, BattleInterface def, bool isCritical ){
		// 攻撃力はパラメータ+乱数
		int power = 0;
		// Wizards attack with magic and every other job with physical attack, and both sides add a
		// random bonus of up to a tenth.
		E_JOB_TYPE type = atk.GetJobType();
		if( type == E_JOB_TYPE.WIZARD ){
			power = CalcMagic( atk, type );
		}else{
			power = CalcAttack( atk, type );
		}
		// 防御力はパラメータ+乱数
		int deffence = CalcDeffence( def );
		int rndPower = CalcRandom( power );
		int rndDeffence = CalcRandom( deffence );
		int pow = power + rndPower;
		int def2 = deffence + rndDeffence;
		// A killer technique divides defence by four, and a critical ignores defence completely.
		// The killer check comes first, so both never apply together.
		if( atk.IsKillerTechnique() ){
			def2 >>= 2;
		}else if( isCritical ){
			def2 = 0;
		}
		int dmg = pow - def2;
		// When defence matches or exceeds power, the hit does 0 or 1 damage at random.
		if( dmg <= 0 ){
			int rnd = UnityEngine.Random.Range( 0, 2 );
			dmg = rnd;
		}
		return dmg;
	}

	/// <summary>
	/// 毒ダメージを計算する
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="ratio">ダメージ比率</param>
	public static void CalcPoisonDamage( BattleInterface btInterface, float ratio = 0.05f ){
		BattleParam param = btInterface.GetBattleParam();
		int hp = param.mVital.mHP;
		if( hp > 0 ){
			int maxHP = CalcMaxHP( param );
			// Example: max HP 130 at the default 5% gives 6.5, rounded up to 7.
			int dmg = (int)Mathf.Ceil( maxHP * ratio );
			hp -= dmg;
			if( hp <= 0 ){
				// Poison never brings HP below 1, and a character already at 0 HP is left
				// unchanged.
				hp = 1;
			}
			param.mVital.mHP = hp;
			btInterface.SetBattleParam( param );
		}
	}

	/// <summary>
	/// 火傷開始時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	public static void CalcStartBurn( BattleInterface btInterface ){
		BattleParam param = btInterface.GetBattleParam();
		// Burn uses vitality ratio slot 1, and both start and end reset it to 1.0. The damage
		// calls then lower it step by step.
		param.mTmp.mVitalRatio1 = 1.0f;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 火傷終了時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	public static void CalcEndBurn( BattleInterface btInterface ){
		BattleParam param = btInterface.GetBattleParam();
		param.mTmp.mVitalRatio1 = 1.0f;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 火傷ダメージの計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="vitalRatio">生命比率</param>
	/// <param name="damageRatio">ダメージ比率</param>
	public static void CalcBurnDamage( BattleInterface btInterface, float vitalRatio, float damageRatio ){
		BattleParam param = btInterface.GetBattleParam();
		int hp = param.mVital.mHP;
		if( hp > 0 ){
			int maxHP = CalcMaxHP( param );
			int dmg = (int)Mathf.Ceil( maxHP * damageRatio );
			hp -= dmg;
			if( hp <= 0 ){
				hp = 1;
			}
			param.mVital.mHP = hp;
			// The vitality penalty builds up with each call and is only undone by the start or end
			// reset. HP is kept at 1 or more, as with poison.
			param.mTmp.mVitalRatio1 -= vitalRatio;
			btInterface.SetBattleParam( param );
		}
	}

	/// <summary>
	/// 凍傷開始時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	public static void CalcStartFrostBite( BattleInterface btInterface ){
		BattleParam param = btInterface.GetBattleParam();
		// Frostbite uses speed ratio slot 1 in the same way burn uses vitality ratio slot 1.
		param.mTmp.mSpeedRatio1 = 1.0f;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 凍傷終了時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	public static void CalcEndFrostBite( BattleInterface btInterface ){
		BattleParam param = btInterface.GetBattleParam();
		param.mTmp.mSpeedRatio1 = 1.0f;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 凍傷ダメージの計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="speedRatio">素早さ比率</param>
	/// <param name="damageRatio">ダメージ比率</param>
	public static void CalcFrostBiteDamage( BattleInterface btInterface, float speedRatio, float damageRatio ){
		BattleParam param = btInterface.GetBattleParam();
		int hp = param.mVital.mHP;
		if( hp > 0 ){
			int maxHP = CalcMaxHP( param );
			int dmg = (int)Mathf.Ceil( maxHP * damageRatio );
			hp -= dmg;
			if( hp <= 0 ){
				hp = 1;
			}
			param.mVital.mHP = hp;
			// Each damage call lowers speed a little more until the end call resets it to 1.0.
			param.mTmp.mSpeedRatio1 -= speedRatio;
			btInterface.SetBattleParam( param );
		}
	}

	/// <summary>
	/// 呪い開始時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="index">パラメータのインデックス</param>
	/// <param name="ratio">比率</param>
	public static void CalcStartCurse( BattleInterface btInterface, int index, float ratio ){
		BattleParam param = btInterface.GetBattleParam();
		// Curse uses ratio slot 2: index 0 covers both power and magic, 1 speed, 2 vitality, 3
		// luck. Any other index still writes the parameters back unchanged.
		switch( index ){
		case 0:  // 力、魔力
			param.mTmp.mPowerRatio2 = ratio;
			param.mTmp.mMagicRatio2 = ratio;
			break;
		case 1:  // 素早さ
			param.mTmp.mSpeedRatio2 = ratio;
			break;
		case 2:  // 生命
			param.mTmp.mVitalRatio2 = ratio;
			break;
		case 3:  // 幸運
			param.mTmp.mLuckRatio2 = ratio;
			break;
		}
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 呪い終了時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="index">パラメータのインデックス</param>
	public static void CalcEndCurse( BattleInterface btInterface, int index ){
		BattleParam param = btInterface.GetBattleParam();
		// Resets only the slot-2 ratio chosen by the index, so other curses and effects keep their
		// values.
		switch( index ){
		case 0:  // 力、魔力
			param.mTmp.mPowerRatio2 = 1.0f;
			param.mTmp.mMagicRatio2 = 1.0f;
			break;
		case 1:  // 素早さ
			param.mTmp.mSpeedRatio2 = 1.0f;
			break;
		case 2:  // 生命
			param.mTmp.mVitalRatio2 = 1.0f;
			break;
		case 3:  // 幸運
			param.mTmp.mLuckRatio2 = 1.0f;
			break;
		}
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 攻撃低下開始時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="ratio">比率</param>
	public static void CalcStartDownAttack( BattleInterface btInterface, float ratio ){
		BattleParam param = btInterface.GetBattleParam();
		// Attack down uses ratio slot 3 for both power and magic, so it stacks by multiplication
		// with curse and all-stat down.
		param.mTmp.mPowerRatio3 = ratio;
		param.mTmp.mMagicRatio3 = ratio;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 攻撃低下終了時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	public static void CalcEndDownAttack( BattleInterface btInterface ){
		BattleParam param = btInterface.GetBattleParam();
		param.mTmp.mPowerRatio3 = 1.0f;
		param.mTmp.mMagicRatio3 = 1.0f;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 素早さ低下開始時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="ratio">比率</param>
	public static void CalcStartDownSpeed( BattleInterface btInterface, float ratio ){
		BattleParam param = btInterface.GetBattleParam();
		param.mTmp.mSpeedRatio3 = ratio;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 素早さ低下終了時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	public static void CalcEndDownSpeed( BattleInterface btInterface ){
		BattleParam param = btInterface.GetBattleParam();
		param.mTmp.mSpeedRatio3 = 1.0f;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 生命低下開始時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="ratio">比率</param>
	public static void CalcStartDownVital( BattleInterface btInterface, float ratio ){
		BattleParam param = btInterface.GetBattleParam();
		param.mTmp.mVitalRatio3 = ratio;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 生命低下終了時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	public static void CalcEndDownVital( BattleInterface btInterface ){
		BattleParam param = btInterface.GetBattleParam();
		param.mTmp.mVitalRatio3 = 1.0f;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 幸運低下開始時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="ratio">比率</param>
	public static void CalcStartDownLuck( BattleInterface btInterface, float ratio ){
		BattleParam param = btInterface.GetBattleParam();
		param.mTmp.mLuckRatio3 = ratio;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 幸運低下終了時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	public static void CalcEndDownLuck( BattleInterface btInterface ){
		BattleParam param = btInterface.GetBattleParam();
		param.mTmp.mLuckRatio3 = 1.0f;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 全能力低下開始時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="ratio">比率</param>
	public static void CalcStartDownAll( BattleInterface btInterface, float ratio ){
		BattleParam param = btInterface.GetBattleParam();
		// All-stat down uses ratio slot 4 for all five stats, separate from the single-stat slots.
		param.mTmp.mPowerRatio4 = ratio;
		param.mTmp.mSpeedRatio4 = ratio;
		param.mTmp.mVitalRatio4 = ratio;
		param.mTmp.mMagicRatio4 = ratio;
		param.mTmp.mLuckRatio4 = ratio;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 全能力低下終了時の計算式
	/// 0.1秒毎に呼んでほしい
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	public static void CalcEndDownAll( BattleInterface btInterface ){
		BattleParam param = btInterface.GetBattleParam();
		param.mTmp.mPowerRatio4 = 1.0f;
		param.mTmp.mSpeedRatio4 = 1.0f;
		param.mTmp.mVitalRatio4 = 1.0f;
		param.mTmp.mMagicRatio4 = 1.0f;
		param.mTmp.mLuckRatio4 = 1.0f;
		btInterface.SetBattleParam( param );
	}

	/// <summary>
	/// 再生回復の計算式
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <param name="recover">回復値</param>
	public static int CalcRegeneRecover( BattleInterface btInterface, int recover ){
		BattleParam param = btInterface.GetBattleParam();
		// Regeneration always heals at least 1, and it returns the amount it used so the caller
		// can show it.
		if( recover <= 0 ){
			recover = 1;
		}
		param.RecoverHP( recover );
		btInterface.SetBattleParam( param );

		return recover;
	}

	/// <summary>
	/// 素早さにランダムを足した値を計算する
	/// </summary>
	/// <param name="btInterface">インターフェイス</param>
	/// <returns>素早さ</returns>
	public static int CalcSpeedAddRandom( BattleInterface btInterface ){
		if( btInterface == null ){
			return 0;
		}
		int speed = CalcSpeed( btInterface );
		// A character with zero effective speed gets no random bonus. Otherwise this adds the
		// per-turn roll stored in sequence 1.
		if( speed <= 0 ){
			speed = 0;
		}else{
			BattleParam param = btInterface.GetBattleParam();
			speed += param.mTmp.mRndSpeed;
		}
		return speed;
	}

	/// <summary>
	/// ランダム計算式
	/// </summary>
	/// <param name="val">値</param>
	/// <returns>算出値</returns>
	public static int CalcRandom( int val ){
		int result = 0;
		// UnityEngine.Random.Range with ints excludes the maximum, so any value below 10 gives 0.
		// Larger values give 0 to val/10 − 1; for example, 57 gives 0 to 4.
		if( val < 5 ){
			result = UnityEngine.Random.Range( 0, 1 );
		}else if( val < 10 ){
			result = UnityEngine.Random.Range( 0, 1 );
		}else{
			result = UnityEngine.Random.Range( 0, val/10 );
		}
		return result;
	}

	/// <summary>
	/// 正逆比較演算用
	/// </summary>
	/// <param name="x">インターフェイスX</param>
	/// <param name="y">インターフェイスY</param>
	/// <returns>速さ比較の演算結果</returns>
	public static int CompareSpeed( BattleInterface x, BattleInterface y ){
		// A null entry compares as slower than any character, so sorting puts nulls after the real
		// characters.
		if( x == null && y == null ){
			return 0;
		}
		if( x == null ){
			int ySpeed = CalcSpeedAddRandom( y );
			return ySpeed;
		}
		if( y == null ){
			int xSpeed = CalcSpeedAddRandom( x );
			return 0 - xSpeed;
		}
		int xSpeed2 = CalcSpeedAddRandom( x );
		int ySpeed2 = CalcSpeedAddRandom( y );
		return (ySpeed2 - xSpeed2);
	}

	/// <summary>
	/// 描画数値を設定する
	/// </summary>
	public static void SetDamage( Vector2 pos, int num, float scale, Color32 color ){
		// Lets code outside the battle show a number through the current instance. It does nothing
		// when no instance exists.
		if( sInstance != null ){
			sInstance.SetDamageCore( pos, num, scale, color );
		}
	}

	/// <summary>
	/// 描画数値を設定する
	/// </summary>
	public void SetDamageCore( Vector2 pos, int num, float scale, Color32 color ){
		// Uses the same offset and centering as the built-in popups, so callers pass the
		// character's raw position.
		pos.y += 32.0f;
		if( num >= 10 ){
			pos.x -= NumberDrawer.CalcDrawWidth( num, E_NUMBER_TYPE.S, 0.0f ) * 0.5f;
		}
		mDamage.SetDamage( pos, num, scale, color );
	}
}
