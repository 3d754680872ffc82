/*
 * Runs a frame-driven event state machine for field and battle screens: which event is active,
 * scripted step by step, and what happens when it ends. Characters register in a fixed table of 64
 * EventInterface slots, and every query and broadcast scans that table. Each Update first runs
 * CheckEvent, which starts an event from screen position or player–enemy contact only when none is
 * running. It then runs ExecEvent, which advances the active event's step through mSeqNo. Every
 * event's final step calls EndEvent, which returns to idle or moves on to a reserved escape.
 * Several steps change scene, rebuild enemies, set game flags or drive fades through shared
 * singletons.
 */
using UnityEngine;
using TalvoVel;

/*---------------*/
// <<START>>
/*---------------*/
public class EventManage
{
	//-----------------

	private static EventManage sInstance = null;

	/// <summary>
	/// Every Enemy and TreasureBoxObj GameObject built in CreateEnemy is put under this object's
	/// transform when it is not null.
	/// </summary>
	private GameObject mParent = null;
	/// <summary>
	/// Sprites for the boss-defeat cut-in. They are created in step 3 of ExecEventStageClear,
	/// shown, moved and faded in later steps, and destroyed and nulled in step 14.
	/// </summary>
	private NgSprite mTex1 = null;
	private NgSprite mTex2 = null;
	private NgSprite mTex3 = null;
	/// <summary>
	/// Name of the texture picked in step 2 of ExecEventStageClear. Step 3 compares it to choose
	/// between the special layout and the normal layout.
	/// </summary>
	private string mTexName = null;
	/// <summary>
	/// Active event. NONE together with mSeqNo -1 means idle, and IsUnderEvent needs both a value
	/// above NONE and a non-negative step.
	/// </summary>
	private E_EVENT_NO mEventNo = E_EVENT_NO.NONE;
	/// <summary>
	/// Set by StartEventReserve. EndEvent reads it only when an ENCOUNT ends, and only an ESCAPE
	/// value there moves the manager on.
	/// </summary>
	private E_EVENT_NO mEventNoReserve = E_EVENT_NO.NONE;
	/// <summary>
	/// Chosen in step 4 or 5 of ExecEventPlayerLose. Step 9 calls Retry for RETRY and ReturnHome
	/// for any other value.
	/// </summary>
	private E_RETRY_TYPE mRetryType = E_RETRY_TYPE.NONE;
	/// <summary>
	/// Step counter inside the active event. Each ExecEvent* switch reads it, 0 starts an event,
	/// and -1 marks idle.
	/// </summary>
	private int mSeqNo = -1;
	private static readonly int EVENT_INTERFACE_NUM = 64;
	/// <summary>
	/// Registration table scanned by every lookup and broadcast. Empty slots are null and are
	/// skipped everywhere.
	/// </summary>
	private EventInterface[] mEventInterface = null;

	/// <summary>
	/// Position of the first registered player, captured when escape or escape-preparation
	/// callbacks are sent.
	/// </summary>
	private Vector2 mEscapePos = Vector2.zero;
	/// <summary>
	/// Interpolation value from 0 to 1. The boss-appear pulse and the stage-clear slide and fade
	/// each reset it before use.
	/// </summary>
	private float mInter = 0.0f;
	/// <summary>
	/// Per-frame step for mInter in ExecEventBossAppear. Its sign flips at 0 and at 1, so the pulse
	/// bounces back and forth.
	/// </summary>
	private float mInterSpeed = 0.0f;
	/// <summary>
	/// Frame countdown for timed steps. Those steps decrement it before testing, so a value of 60
	/// waits 60 Update calls.
	/// </summary>
	private int mWait = 0;
	/// <summary>
	/// Counts direction changes in the ending walk. Even values mean walking right and odd values
	/// mean walking left.
	/// </summary>
	private int mCount = 0;
	/// <summary>
	/// Set by CreateEnemy when FieldResourceNo is above 4. PlayFieldBGM then picks bgm_field02.
	/// </summary>
	private bool mIsSecondHalf = false;
	/// <summary>
	/// Boss flags are recomputed by CreateEnemy for each screen and are not cleared by
	/// DeleteEnemyAll. Stage-clear and BGM logic therefore still see the values from the screen
	/// just built.
	/// </summary>
	private bool mIsBossExist = false;
	private bool mIsLastBossExist = false;

	//-----------------
	// 初期化
	//-----------------
	private EventManage(GameObject parent)
	{
		// The parent is kept only from the first Create call, because later Create calls return
		// early.
		mParent = parent;
		mEventInterface = new EventInterface[ EVENT_INTERFACE_NUM ];
	}

	//-----------------
	// インスタンス取得
	//-----------------
	public static EventManage Instance
	{
		get { return sInstance; }
	}

	//-----------------
	// イベント番号取得
	//-----------------
	public E_EVENT_NO EventNo
	{
		get { return mEventNo; }
	}

	//-----------------
	// 生成
	//-----------------
	public static bool Create(GameObject parent)
	{
		// Create does nothing when an instance already exists, so a second call keeps the first
		// parent. Because the constructor cannot fail, the return value is true after any call.
		if(sInstance == null)
		{
			sInstance = new EventManage(parent);
		}

		return (sInstance != null);
	}

	//-----------------
	// 削除
	//-----------------
	public static void Delete()
	{
		// Only drops the static reference; registered interfaces and any cut-in sprites are not
		// released here.
		sInstance = null;
	}

	//-----------------
	// イベント登録
	//-----------------
	public void Entry(EventInterface evInterface)
	{
		// Fills the first null slot. When all 64 slots are taken the interface is not stored and
		// nothing reports it. Registering the same interface twice takes two slots.
		for(int i=0; i<mEventInterface.Length; i++)
		{
			EventInterface eventInterface = mEventInterface[i];
			if(eventInterface == null)
			{
				mEventInterface[i] = evInterface;
				break;
			}
		}
	}

	//-----------------
	// イベント解除
	//-----------------
	public void Release(EventInterface evInterface)
	{
		// Clears only the first slot that holds this reference. A duplicate registration keeps its
		// second slot.
		for(int i=0; i<mEventInterface.Length; i++)
		{
			EventInterface eventInterface = mEventInterface[i];
			if(eventInterface == evInterface)
			{
				mEventInterface[i] = null;
				break;
			}
		}
	}

	//-----------------
	// イベント開始
	//-----------------
	public void StartEvent(E_EVENT_NO eventNo)
	{
		//============
		// 逃走の場合はイベント中は無効
		//============
		if(eventNo == E_EVENT_NO.ESCAPE)
		{
			//すでにイベント中
			if(IsUnderEvent() && mEventNo != E_EVENT_NO.ENCOUNT)
			{
				return;
			}
		}

		mEventNo = eventNo;
		mSeqNo = 0;
	}

	//-----------------
	// 強制イベント開始
	// 現在のイベントを強制的に終了させて引数のイベントに移行
	//-----------------
	public void StartEventForce(E_EVENT_NO eventNo)
	{
		// EndEvent runs first so a pending ENCOUNT-to-ESCAPE hand-off clears mEventNoReserve. The
		// assignments below then override whatever event EndEvent chose.
		EndEvent();

		mEventNo = eventNo;
		mSeqNo = 0;
	}

	//-----------------
	// 予約イベント開始
	// イベントが終了すると引数のイベントに移行
	//-----------------
	public void StartEventReserve(E_EVENT_NO eventNo)
	{
		// Only stores the value. It takes effect when EndEvent later ends an ENCOUNT while the
		// battle result is not PLAYER_LOSE.
		mEventNoReserve = eventNo;
	}

	//-----------------
	// イベント中かどうか
	//-----------------
	public bool IsUnderEvent()
	{
		// The check depends on enum order, so every event value must compare greater than NONE.
		if(mEventNo > E_EVENT_NO.NONE && mSeqNo >= 0)
		{
			return true;
		}

		return false;
	}
	//-----------------
	// 指定されたイベント中かどうか
	//-----------------
	public bool IsUnderEvent(E_EVENT_NO eventNo)
	{
		// False whenever the manager is idle, even if eventNo is NONE.
		if(IsUnderEvent())
		{
			if(mEventNo == eventNo)
			{
				return true;
			}
		}

		return false;
	}

	//-----------------
	// イベント終了
	//-----------------
	public void EndEvent()
	{
		//============
		// 予約されているイベントがEncountで
		// 逃げるコマンドが選択された時
		// 敗北してしまうのを回避
		//============
		if(mEventNo == E_EVENT_NO.ENCOUNT)
		{
			// When the BattleOperator singleton is missing on this path, no field changes. The
			// ENCOUNT event stays active at its current step, and ExecEventBattle ends it on a
			// later frame.
			if(mEventNoReserve == E_EVENT_NO.ESCAPE)
			{
				BattleOperator battleOperator = BattleOperator.Instance;
				if(battleOperator != null)
				{
					//プレイヤー敗北でない
					if(battleOperator.Result != E_BATTLE_RESULT.PLAYER_LOSE)
					{
						// Moves from the battle straight into the escape sequence at step 0 and
						// consumes the reservation.
						mEventNo = mEventNoReserve;
						mEventNoReserve = E_EVENT_NO.NONE;
						mSeqNo = 0;
					}
					//プレイヤー敗北時は何もしない
					else
					{
						// A lost battle ends the event but leaves mEventNoReserve set to ESCAPE.
						mEventNo = E_EVENT_NO.NONE;
						mSeqNo = -1;
					}
				}
			}
			//上記以外の時は逃げられない
			else
			{
				mEventNo = E_EVENT_NO.NONE;
				mSeqNo = -1;
			}
		}
		//ウンイベント上記以外は無条件で終了
		else
		{
			mEventNo = E_EVENT_NO.NONE;
			mSeqNo = -1;
		}
	}

	//-----------------
	// プレイヤーインターフェース取得
	//-----------------
	public EventInterface GetPlayerInterface()
	{
		// Returns the first registered PLAYER interface in slot order, or null when none is
		// registered.
		foreach(EventInterface eventInterface in mEventInterface)
		{
			if(eventInterface == null)
			{
				continue;
			}
			if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
			{
				return eventInterface;
			}
		}

		return null;
	}

	//-----------------
	// ペットインターフェース取得
	//-----------------
	public EventInterface GetPetInterface()
	{
		// Returns the first registered PET interface in slot order, or null when none is
		// registered.
		foreach(EventInterface eventInterface in mEventInterface)
		{
			if(eventInterface == null)
			{
				continue;
			}
			if(eventInterface.GetCharaType() == E_CHARA_TYPE.PET)
			{
				return eventInterface;
			}
		}

		return null;
	}

	//-----------------
	// 更新
	//-----------------
	public void Update()
	{
		// CheckEvent runs before ExecEvent, so an event started this frame runs its step 0 in the
		// same Update call.
		CheckEvent();
		ExecEvent();

		//背景オブジェクト
		BGObj bgObj = BGObj.Instance;
		if(bgObj != null)
		{
			bgObj.Update();
		}
	}

	//-----------------
	// イベントチェック
	//-----------------
	private void CheckEvent()
	{
		//イベント中は無条件で抜ける
		if(IsUnderEvent())
		{
			// While an event is running, no new screen, stage or encounter event can start from
			// here.
			return;
		}

		//============
		// プレイヤー系のチェック
		//============
		foreach(EventInterface eventInterface in mEventInterface)
		{
			if(eventInterface == null)
			{
				continue;
			}
			// Each registered player is tested in slot order. The first one at a screen end starts
			// STAGE_CLEAR or CHANGE_SCREEN and the method returns.
			if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
			{
				//円画面外に到達したか
				if(eventInterface.IsArrivalScreenEnd())
				{
					//ゲーム終了か
					if(IsStageEnd())
					{
						// IsStageEnd is true when the current FieldIndex is the last entry of the
						// field's stage set.
						StartEvent(E_EVENT_NO.STAGE_CLEAR);
					}
					//次画面へ移行
					else
					{
						StartEvent(E_EVENT_NO.CHANGE_SCREEN);
					}
					return;
				}
				//円画面開始位置まで戻ったか
				else if(eventInterface.IsArrivalScreenStart())
				{
					//ボスが出現するか
					if(mIsBossExist)
					{
						//次のステージセットがEndか
						if(IsStageEnd())
						{
							// This branch does not return. The contact check below still runs in
							// this call, and a contact there replaces BOSS_APPEAR with ENCOUNT.
							StartEvent(E_EVENT_NO.BOSS_APPEAR);
						}
					}
				}
				//スクロールでステージの一番左まで行ったか
				else if(eventInterface.IsArrivalStageStart())
				{
					StartEvent(E_EVENT_NO.STAGE_START);
				}
			}
		}

		//============
		// ペット系のチェック
		//============

		//ペットの取得
		EventInterface petInterface = GetPetInterface();

		// Tests every registered player against every registered enemy. The first sprite contact
		// found starts one battle and ends the check.
		foreach(EventInterface eventInterface1 in mEventInterface)
		{
			if(eventInterface1 == null)
			{
				continue;
			}
			if(eventInterface1.GetCharaType() == E_CHARA_TYPE.PLAYER)
			{
				foreach(EventInterface eventInterface2 in mEventInterface)
				{
					if(eventInterface2 == null)
					{
						continue;
					}
					if(eventInterface2.GetCharaType() == E_CHARA_TYPE.ENEMY)
					{
						// Compares the two characters' sprites through NgSpriteUtility. Only the
						// mIsContact field of the result is used.
						NgSpriteCollide collision = NgSpriteUtility.DetectCollisionSprite(eventInterface1.GetSprite(), eventInterface2.GetSprite());
						if(collision.mIsContact)
						{
							//戦闘オペレータに登録
							BattleOperator battleOperator = BattleOperator.Instance;
							if(battleOperator != null)
							{
								//攻撃キャラ, 敵キャラ, 回復キャラオブジェクトの登録
								battleOperator.StartBattle(eventInterface1.GetBattleInterface(),
								 eventInterface2.GetBattleInterface(),
								 ((petInterface != null) ? petInterface.GetBattleInterface() : null));

								//戦闘開始
								StartEvent(E_EVENT_NO.ENCOUNT);
							}

							// The method returns on contact even when BattleOperator is missing,
							// and in that case no event starts.
							return;
						}
					}
				}
			}
		}
	}

	//--------------------
	//イベント実行部
	//--------------------
	private void ExecEvent()
	{
		// Only one handler runs per frame. Event numbers not listed here, including NONE, do
		// nothing.
		if(mEventNo == E_EVENT_NO.CHANGE_SCREEN)
		{
			ExecEventChangeScreen();
		}
		else if(mEventNo == E_EVENT_NO.ESCAPE)
		{
			ExecEventEscape();
		}
		else if(mEventNo == E_EVENT_NO.ENCOUNT)
		{
			ExecEventBattle();
		}
		else if(mEventNo == E_EVENT_NO.PLAYER_LOSE)
		{
			ExecEventPlayerLose();
		}
		else if(mEventNo == E_EVENT_NO.STAGE_CLEAR)
		{
			ExecEventStageClear();
		}
		else if(mEventNo == E_EVENT_NO.BOSS_DESTROY)
		{
			ExecEventBossDestroy();
		}
		else if(mEventNo == E_EVENT_NO.STAGE_START)
		{
			ExecEventStageStart();
		}
		else if(mEventNo == E_EVENT_NO.PET_REVIVAL)
		{
			ExecEventPetRevival();
		}
		else if(mEventNo == E_EVENT_NO.ENDING)
		{
			ExecEventEnding();
		}
		else if(mEventNo == E_EVENT_NO.BOSS_APPEAR)
		{
			ExecEventBossAppear();
		}
		else if(mEventNo == E_EVENT_NO.ESCAPE_PREPAIR)
		{
			ExecEventEscapePrepair();
		}
	}

	//---------
	// ボス破壊イベント実行部
	//---------
	private void ExecEventBossDestroy()
	{
		switch(mSeqNo)
		{
			case( 0 ):
			{
				// Step 0 runs once. It starts the win motion, stops BGM, plays the win sound,
				// shows the result UI and hides the minimap. It also clears IsEscapeStage.
				EventInterface player = GetPlayerInterface();
				if(player != null)
				{
					player.PlayMotion(E_ANIM_NO.WIN);
				}

				//ＢＧＭ停止
				NgBGMPlayer.Stop(10);
				//勝利SE再生
				SEPlayer.Play(E_SE_NO.WIN, false);

				//バトルUIの勝利演出
				BattleUI battleUI = BattleUI.Instance;
				if(battleUI != null)
				{
					battleUI.DispHP(false);
					battleUI.DispIcon(false);
					battleUI.Start(E_BATTLE_UI_PRODUCTION_TYPE.STAGE_CLEAR);
					battleUI.DispBattleResult();
				}

				//ミニマップをOFF
				MiniMap miniMap = MiniMap.Instance;
				if(miniMap != null)
				{
					miniMap.SetActive(false);
				}

				GameData gameData = GameData.Instance;
				if(gameData != null)
				{
					gameData.IsEscapeStage = false;
				}

				mSeqNo ++;
				break;
			}
			case( 1 ):
			{
				// isMotion becomes true when any registered player has finished its motion.
				bool isMotion = false;
				foreach(EventInterface eventInterface in mEventInterface)
				{
					if(eventInterface == null)
					{
						continue;
					}
					if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
					{
						if(eventInterface.IsEndMotion())
						{
							isMotion = true;
						}
					}
				}

				bool isBattleResultEnd = false;
				bool isBattleUILogEnd = false;

				// With no BattleUI both flags stay false, so this step never advances.
				BattleUI battleUI = BattleUI.Instance;
				if(battleUI != null)
				{
					if(battleUI.IsEnd())
					{
						isBattleResultEnd = true;
					}
					if(battleUI.IsLogEnd())
					{
						isBattleUILogEnd = true;
					}
				}

				//プレイヤーの勝利演出が終了してかつバトルリザルトが終了してかつログが終了した時
				if(isMotion && isBattleResultEnd && isBattleUILogEnd)
				{
					mSeqNo ++;
				}
				break;
			}
			case( 2 ):
			{
				EventInterface player = GetPlayerInterface();
				if(player != null)
				{
					player.PlayMotion(E_ANIM_NO.WALK);
				}

				// The player is set walking before EndEvent returns the manager to idle.
				EndEvent();
				break;
			}
		}
	}

	//-------------
	// ステージ開始
	//-------------
	private void ExecEventStageStart()
	{
		switch(mSeqNo)
		{
			case( 0 ):
			{
				//QUEST START
				BattleUI.Instance.Start(E_BATTLE_UI_PRODUCTION_TYPE.QUEST_START);

				EventInterface player = GetPlayerInterface();
				if(player != null)
				{
					player.EventCallback(E_EVENT_NO.STAGE_START, 0);
					player.PlayMotion(E_ANIM_NO.USE_ITEM);
				}

				SEPlayer.Play(E_SE_NO.WORD2, false);
				mSeqNo ++;
				break;
			}
			case( 1 ):
			{
				// When no player is registered this step never advances.
				EventInterface player = GetPlayerInterface();
				if(player != null)
				{
					if(player.IsEndMotion())
					{
						mSeqNo ++;
					}
				}
				break;
			}
			case( 2 ):
			{
				EventInterface player = GetPlayerInterface();
				if(player != null)
				{
					player.PlayMotion(E_ANIM_NO.WALK);
				}

				EndEvent();
				break;
			}
		}
	}

	//-------------
	// ペット蘇生
	//-------------
	private void ExecEventPetRevival()
	{
		switch(mSeqNo)
		{
			case( 0 ):
			{
				// Every registered player uses the pet-revival item and plays the item motion.
				foreach(EventInterface eventInterface in mEventInterface)
				{
					if(eventInterface == null)
					{
						continue;
					}
					if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
					{
						eventInterface.PlayMotion(E_ANIM_NO.USE_ITEM);
						eventInterface.UseItem(E_ITEM_EFFECT.PET_REVIVAL);
					}
				}

				mSeqNo ++;
				break;
			}
			case( 1 ):
			{
				// Waits for the players' item motion to finish. The counter advances once for each
				// player whose motion has ended.
				foreach(EventInterface eventInterface in mEventInterface)
				{
					if(eventInterface == null)
					{
						continue;
					}
					if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
					{
						if(eventInterface.IsEndMotion())
						{
							mSeqNo ++;
						}
					}
				}
				break;
			}

			//奥の暗幕
			case( 2 ):
			{
				mSeqNo ++;
				// The back-layer black filter goes from clear to alpha 0xc0. The last argument is
				// 1 / mWait, which is 0.1 for mWait 10.
				mWait = 10;

				//暗幕
				Filter filter = Filter.Instance;
				if(filter != null)
				{
					filter.SetColorInterporate(E_FILTER_LAYER.BACK, new Color32(0x00, 0x00, 0x00, 0x00), new Color32(0x00, 0x00, 0x00, 0xc0), 1.0f / (float)mWait);
				}
				break;
			}
			case( 3 ):
			{
				// After the 10-frame wait, every registered interface gets the PET_REVIVAL
				// callback. The cemetery object then revives the pet and a 120-frame wait begins.
				if(--mWait <= 0)
				{
					//セットした回復イベントコールバック
					foreach(EventInterface eventInterface in mEventInterface)
					{
						if(eventInterface == null)
						{
							continue;
						}
						eventInterface.EventCallback(E_EVENT_NO.PET_REVIVAL, 0);
					}

					//ペットの墓生成
					BGObjCemetery bgObjCemetery = BGObjCemetery.Instance;
					if(bgObjCemetery != null)
					{
						bgObjCemetery.RevivalPet();
					}

					//蘇生SE再生
					SEPlayer.Play(E_SE_NO.REVIVAL, false);

					mWait = 120;
					mSeqNo ++;
				}
				break;
			}
			case( 4 ):
			{
				// After 120 frames the back filter turns off. If the cemetery holds a pet item,
				// its name from PetDataBase is written to the battle log.
				if(--mWait <= 0)
				{
					//おくの暗幕終了
					Filter filter = Filter.Instance;
					if(filter != null)
					{
						filter.SetActive(E_FILTER_LAYER.BACK, false);
					}

					//ペットの墓
					BGObjCemetery bgObjCemetery = BGObjCemetery.Instance;
					if(bgObjCemetery != null)
					{
						Item item = bgObjCemetery.PetItem;
						if(item.IsPet)
						{
							PetDataBase petDataBase = PetDataBase.Instance;
							if(petDataBase != null)
							{
								string name = petDataBase.GetName(item);

								BattleUI battleUI = BattleUI.Instance;
								if(battleUI != null)
								{
									battleUI.SetLogMsg(name, E_BATTLE_LOG.REVIVAL_PET);
								}
							}
						}
					}

					mSeqNo ++;
				}
				break;
			}
			case( 5 ):
			{
				// Players and the pet go back to walking, and the pet also moves to the pet sprite
				// layer.
				foreach(EventInterface eventInterface in mEventInterface)
				{
					if(eventInterface == null)
					{
						continue;
					}
					if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
					{
						eventInterface.PlayMotion(E_ANIM_NO.WALK);
					}
					else if(eventInterface.GetCharaType() == E_CHARA_TYPE.PET)
					{
						eventInterface.PlayMotion(E_ANIM_NO.WALK);
						eventInterface.SetLayer(CharaLayerDef.PET_LAYER);
					}
				}

				mSeqNo ++;
				break;
			}
			case( 6 ):
			{
				EndEvent();
				break;
			}
		}
	}

	//-------------
	// エンディング
	//-------------
	private void ExecEventEnding()
	{
		// The instance is read before the switch, so on the step-0 frame it is the value from
		// before EndingUI.Create. The Update call at the bottom uses the new instance from the
		// next frame onward.
		EndingUI endingUI = EndingUI.Instance;

		switch(mSeqNo)
		{
			case( 0 ):
			{
				//エンディング生成
				EndingUI.Create();

				//プレイヤーの取得
				EventInterface player = SearchPlayer();
				if(player != null)
				{
					// The player stands still until the staff roll begins, then walks slowly at
					// 0.1 per frame in step 1.
					player.SetSpeed(Vector2.zero);
				}

				mCount = 0;
				mSeqNo ++;
			
				break;
			}
			//スタッフロール表示開始
			case( 1 ):
			{
				if(endingUI != null)
				{
					if(endingUI.IsDispStaffRoll)
					{
						EventInterface player = SearchPlayer();
						if(player != null)
						{
							player.PlayMotion(E_ANIM_NO.TOBOTOBO);
							player.SetSpeed(new Vector2(0.1f, 0.0f));
						}

						mSeqNo ++;
					}
				}
				break;
			}
			//コメディが終了したら開始
			case( 2 ):
			{
				if(endingUI != null)
				{
					//コメディ部
					if(endingUI.IsComical)
					{
						// Player and king move right at the same speed from their initial
						// positions. The player's angry motion is ANGRY2 for the WIZARD job and
						// ANGRY1 otherwise.
						Vector2 speed = new Vector2(4.0f, 0.0f);

						EventInterface player = SearchPlayer();
						if(player != null)
						{
							Vector2 initPos = player.GetInitPos();
							player.SetPos(initPos);
							E_ANIM_NO animNo = E_ANIM_NO.ANGRY1;
							GameData gameData = GameData.Instance;
							if(gameData != null)
							{
								if(gameData.PlayerJobType == E_JOB_TYPE.WIZARD)
								{
									animNo = E_ANIM_NO.ANGRY2;
								}
							}
							player.PlayMotion(animNo);
							player.SetSpeed(speed);
						}

						EventInterface king = SearchKing();
						if(king != null)
						{
							king.SetSpeed(speed);
						}

						mCount = 0;
						mSeqNo ++;
					}
				}
				break;
			}
			//３往復までプレイヤーとキングを左右に歩かせる
			case( 3 ):
			{
				// On even counts both characters walk right. When the player passes the mirror of
				// its start plus 32 units, both jump to their mirrored starts and head left. With
				// an initial x of -200 the turn happens at x 232, and the player is placed at 200.
				if((mCount & 1) == 0)
				{
					bool isChange = false;
					//プレイヤーの取得
					EventInterface player = SearchPlayer();
					//キングの取得
					EventInterface king = SearchKing();
					if(player != null && king != null)
					{
						Vector2 initPos = player.GetInitPos();
						Vector2 playerPos = player.GetPos();
						if(playerPos.x >= -initPos.x + 32)
						{
							isChange = true;
						}

						if(isChange)
						{
							Vector2 pos = player.GetInitPos();
							pos.x = -pos.x;
							player.SetPos(pos);

							Vector2 kingPos = king.GetInitPos();
							kingPos.x = -kingPos.x;
							king.SetPos(kingPos);

							//スピードを逆にする
							player.SetSpeed(new Vector2(-4.0f, 0.0f));
							king.SetSpeed(new Vector2(-4.0f, 0.0f));

							//左右反転にする
							NgSprite playerSprite = player.GetSprite();
							if(playerSprite != null)
							{
								playerSprite.SwapUV(NgSprite.E_VERTEX_UV_SWAP.LR);
							}

							//左右反転にする
							NgSprite kingSprite = king.GetSprite();
							if(kingSprite != null)
							{
								kingSprite.SwapUV(NgSprite.E_VERTEX_UV_SWAP.LR);
							}

							mCount ++;
						}
					}
				}
				else
				{
					// On odd counts both characters walk left. When the player passes its start
					// minus 32 units, both return to their initial positions, head right and drop
					// the flip. With an initial x of -200 the turn happens at x -232.
					bool isChange = false;
					//プレイヤーの取得
					EventInterface player = SearchPlayer();
					//キングの取得
					EventInterface king = SearchKing();
					if(player != null && king != null)
					{
						Vector2 initPos = player.GetInitPos();
						Vector2 playerPos = player.GetPos();
						if(playerPos.x <= initPos.x - 32)
						{
							isChange = true;
						}

						if(isChange)
						{
							Vector2 pos = player.GetInitPos();
							pos.x = pos.x;
							player.SetPos(pos);

							Vector2 kingPos = king.GetInitPos();
							kingPos.x = kingPos.x;
							king.SetPos(kingPos);

							//スピードを逆にする
							player.SetSpeed(new Vector2(4.0f, 0.0f));
							king.SetSpeed(new Vector2(4.0f, 0.0f));

							//左右反転を元に戻す
							NgSprite playerSprite = player.GetSprite();
							if(playerSprite != null)
							{
								playerSprite.SwapUV(NgSprite.E_VERTEX_UV_SWAP.NONE);
							}

							//左右反転を元に戻す
							NgSprite kingSprite = king.GetSprite();
							if(kingSprite != null)
							{
								kingSprite.SwapUV(NgSprite.E_VERTEX_UV_SWAP.NONE);
							}

							mCount ++;
						}
					}
				}
				// The step ends after the sixth turn, when mCount reaches 6. That is three walks
				// out and back.
				if(mCount > 5)
				{
					mSeqNo ++;
				}
				break;
			}
			//エンディング演出終了
			case( 4 ):
			{
				if(endingUI != null)
				{
					if(endingUI.IsEnd)
					{
						// EndingUI is deleted only after it reports IsEnd; while it is null this
						// step waits.
						EndingUI.Delete();

						mSeqNo ++;
					}
				}

				break;
			}
			//帰還
			case( 5 ):
			{
				// ReturnHome stores the player's battle parameters and loads field00. No case
				// handles the resulting step 6, so only the endingUI.Update call below keeps
				// running each frame.
				ReturnHome();
				mSeqNo ++;
				break;
			}
		}

		if(endingUI != null)
		{
			endingUI.Update();
		}
	}

	//-----------------
	// ボス出現
	//-----------------
	private void ExecEventBossAppear()
	{
		switch(mSeqNo)
		{
			case( 0 ):
			{
				// The 30-frame wait times the laugh sound. At 0.025 per frame, the red pulse takes
				// 40 frames to go from 0 to 1 and 40 to come back.
				mWait = 30;
				mInter = 0.0f;
				mInterSpeed = 0.025f;

				//BOSS APPEAR
				BattleUI battleUI = BattleUI.Instance;
				if(battleUI != null)
				{
					battleUI.Start(E_BATTLE_UI_PRODUCTION_TYPE.BOSS_APPEAR);
				}

				mSeqNo ++;
				break;
			}
			case( 1 ):
			{
				// The equality test fires the laugh sound exactly once, on the frame mWait reaches
				// 0. Later frames push mWait below zero and do not match again.
				if(--mWait == 0)
				{
					//ボスのウィザード笑いSE
					SEPlayer.Play(E_SE_NO.BOSS_LAUGH, false);
				}

				if(mInterSpeed > 0)
				{
					mInter += mInterSpeed;
					if(mInter >= 1.0f)
					{
						mInter = 1.0f;
						mInterSpeed = -mInterSpeed;
					}
				}
				else if(mInterSpeed < 0)
				{
					mInter += mInterSpeed;
					if(mInter <= 0.0f)
					{
						mInter = 0.0f;
						mInterSpeed = -mInterSpeed;
					}
				}

				Filter filter = Filter.Instance;
				if(filter != null)
				{
					// The front filter blends between transparent red and red at alpha 0x90 by
					// mInter. The pulse repeats until the boss-appear UI reports IsEnd.
					filter.SetColorInterporate(E_FILTER_LAYER.FRONT, new Color32(0x80, 0x00, 0x00, 0x00), new Color32(0x80, 0x00, 0x00, 0x90), mInter);
				}

				BattleUI battleUI = BattleUI.Instance;
				if(battleUI != null)
				{
					if(battleUI.IsEnd())
					{
						mSeqNo ++;
					}
				}

				break;
			}
			case( 2 ):
			{
				Filter filter = Filter.Instance;
				if(filter != null)
				{
					// The front filter is turned off before the event ends so the pulse does not
					// stay on screen.
					filter.SetActive(E_FILTER_LAYER.FRONT, false);
				}

				EndEvent();
				break;
			}
		}
	}

	//-------------
	// ステージクリア
	//-------------
	private void ExecEventStageClear()
	{
		// This fade duration is used for the first fade-out and for the fade-ins of steps 4 and
		// 50.
		float time = 0.1f;

		switch(mSeqNo)
		{
			case( 0 ):
			{
				//ステージコンプリート
				SEPlayer.StopAll();

				//Fadeアウト
				NgFade.Instance.SetFadeOutBlack(time);

				//ステージクリアフラグのセット
				//第一ステージクリアで、クリアフラグがまだなければ新規取得可能
				GameData gameData = GameData.Instance;
				if(gameData != null)
				{
					gameData.IsClearStage = true;
					int fieldNo = gameData.FieldNo;
					// The field number itself is used as the clear flag. It is tested before
					// SetFlag below, so IsOpenNewStage is set only the first time this field is
					// cleared.
					if(!NgFlag.IsSet(fieldNo))
					{
						gameData.IsOpenNewStage = true;
						NgFlag.SetFlag(GameFlag.OPEN_NEW_STAGE);
					}
					NgFlag.SetFlag(fieldNo);

					//ゲーム開始フラグセット
					NgFlag.SetFlag(GameFlag.GAME_FIRST_PLAY);
					if(gameData.IsOpenNewStage)
					{
						//ショップ
						//アイテム
						{
							ItemParam itemParam = new ItemParam();
							// For each shop item table entry whose unlock flag is already set, the
							// matching "new" flag is set at NEW_SHOP_ITEM_GET_00 plus the item's
							// ID. The weapon and protector blocks do the same with their own
							// tables and base flags.
							for(int i=0, num=ItemParamTable.GetShopItemParamNumWithoutFlag(); i<num; i++)
							{
								if(ItemParamTable.GetShopItemParamWithoutFlag(i, ref itemParam))
								{
									if(NgFlag.IsSet(itemParam.mFlagNo))
									{
										int flagNo = GameFlag.NEW_SHOP_ITEM_GET_00 + itemParam.mID;
										NgFlag.SetFlag(flagNo);
									}
								}
							}
						}
						//武器
						{
							EquipParam weaponParam = new EquipParam();
							for(int i=0, num=WeaponParamTable.GetShopItemParamNumWithoutFlag(); i<num; i++)
							{
								if(WeaponParamTable.GetShopItemParamWithoutFlag(i, ref weaponParam))
								{
									if(NgFlag.IsSet(weaponParam.mFlagNo))
									{
										int flagNo = GameFlag.NEW_SHOP_WEAPON_GET_00 + weaponParam.mID;
										NgFlag.SetFlag(flagNo);
									}
								}
							}
						}
						//防具
						{
							EquipParam protectorParam = new EquipParam();
							for(int i=0, num=ProtectorParamTable.GetShopItemParamNumWithoutFlag(); i<num; i++)
							{
								if(ProtectorParamTable.GetShopItemParamWithoutFlag(i, ref protectorParam))
								{
									if(NgFlag.IsSet(protectorParam.mFlagNo))
									{
										int flagNo = GameFlag.NEW_SHOP_PROTECTOR_GET_00 + protectorParam.mID;
										NgFlag.SetFlag(flagNo);
									}
								}
							}
						}
					}
				}

				mSeqNo ++;
				break;
			}
			case( 1 ):
			{
				//フィルターが終了したら次の処理へ
				if(NgFade.Instance.IsEnd())
				{
					mSeqNo ++;
				}
				break;
			}
			case( 2 ):
			{
				// DeleteEnemyAll also advances FieldIndex. mIsBossExist is not reset there, so the
				// boss check below still sees the screen that was just cleared.
				DeleteEnemyAll();

				// 100 is the step that leaves the event. Only a boss with a first-time cut-in
				// changes it to 3.
				int nextSeqNo = 100;

				//ボスがいたか
				if(mIsBossExist)
				{
					int fieldResourceNo = 0;
					GameData gameData = GameData.Instance;
					if(gameData != null)
					{
						fieldResourceNo = gameData.FieldResourceNo;
					}
					switch(fieldResourceNo)
					{
						case(1):
						{
							// For resource numbers 1 to 8, each cut-in texture is chosen only
							// while its own flag is unset. Setting the flag here means a later
							// clear of the same resource skips to step 100.
							if(!NgFlag.IsSet(GameFlag.EVENT_BOSS_DESTROY_01))
							{
								mTexName = "tex_boss_destroy_01";
								nextSeqNo = 3;
								NgFlag.SetFlag(GameFlag.EVENT_BOSS_DESTROY_01);
							}
							break;
						}
						case(2):
						{
							if(!NgFlag.IsSet(GameFlag.EVENT_BOSS_DESTROY_02))
							{
								mTexName = "tex_boss_destroy_02";
								nextSeqNo = 3;
								NgFlag.SetFlag(GameFlag.EVENT_BOSS_DESTROY_02);
							}
							break;
						}
						case(3):
						{
							if(!NgFlag.IsSet(GameFlag.EVENT_BOSS_DESTROY_03))
							{
								mTexName = "tex_boss_destroy_03";
								nextSeqNo = 3;
								NgFlag.SetFlag(GameFlag.EVENT_BOSS_DESTROY_03);
							}
							break;
						}
						case(4):
						{
							if(!NgFlag.IsSet(GameFlag.EVENT_BOSS_DESTROY_04))
							{
								mTexName = "tex_boss_destroy_04";
								nextSeqNo = 3;
								NgFlag.SetFlag(GameFlag.EVENT_BOSS_DESTROY_04);
							}
							break;
						}
						case(5):
						{
							if(!NgFlag.IsSet(GameFlag.EVENT_BOSS_DESTROY_05))
							{
								mTexName = "tex_boss_destroy_05";
								nextSeqNo = 3;
								NgFlag.SetFlag(GameFlag.EVENT_BOSS_DESTROY_05);
							}
							break;
						}
						case(6):
						{
							if(!NgFlag.IsSet(GameFlag.EVENT_BOSS_DESTROY_06))
							{
								mTexName = "tex_boss_destroy_06";
								nextSeqNo = 3;
								NgFlag.SetFlag(GameFlag.EVENT_BOSS_DESTROY_06);
							}
							break;
						}
						case(7):
						{
							if(!NgFlag.IsSet(GameFlag.EVENT_BOSS_DESTROY_07))
							{
								mTexName = "tex_boss_destroy_07";
								nextSeqNo = 3;
								NgFlag.SetFlag(GameFlag.EVENT_BOSS_DESTROY_07);
							}
							break;
						}
						case(8):
						{
							if(!NgFlag.IsSet(GameFlag.EVENT_BOSS_DESTROY_08))
							{
								mTexName = "tex_boss_destroy_08";
								nextSeqNo = 3;
								NgFlag.SetFlag(GameFlag.EVENT_BOSS_DESTROY_08);
							}
							break;
						}
						case(10):
						{
							//魔王撃破の時
							if(gameData.FieldNo == 48)
							{
								mTexName = "tex_boss_destroy_10";
								nextSeqNo = 3;
							}
							break;
						}
						default:
						{
							break;
						}
					}
				}

				mSeqNo = nextSeqNo;

				break;
			}
			case( 3 ):
			{
				BG.SetActive(false);
				BGObj.SetActive(false);

				BattleUI battleUI = BattleUI.Instance;
				if(battleUI != null)
				{
					battleUI.EndBattleResult();
				}

				NonActivePlayer();
				NonActivePet();

				//魔王を倒した時の特別処理
				if(mTexName.Equals("tex_boss_destroy_10"))
				{
					mTex1 = SpriteUtility.Create(mTexName, 0, 0, 576, 1023, 639.0144f, 1134.9163f, Vector2.zero, 0, 0, CharaLayerDef.BASE_UI_LAYER - 5, true, "ev_tex1", null, null, "body");
					int texX = 0x00000242; //578
					int texY = 0x00000000;
					int texW = 0x000003ff; //1023
					int texH = 0x000001ff; //511
					float x = 536.4f;
					float y = 614.4f;
					GameData gameData = GameData.Instance;
					if(gameData != null)
					{
						if(gameData.IsWomen())
						{
							texX = 0x00000242; //578
							texY = 0x00000200; //512
							texW = 0x000003ff; //1023
							texH = 0x000003ff; //1023
						}
					}
					mTex2 = SpriteUtility.Create(mTexName, texX, texY, texW, texH, x, y, new Vector2(0, -254), 0, 0, CharaLayerDef.BASE_UI_LAYER - 6, true, "ev_tex2", null, null, "body");

					mSeqNo = 50;
				}
				else
				{
				
					// The normal layout creates mTex2 and mTex3 hidden (false argument). Steps 6
					// and 9 make them active when their animations begin.
					mTex1 = SpriteUtility.Create(mTexName, 0, 0, 568, 639, (568.0f * 1.14f), 729.6f, Vector2.zero, 0, 0, CharaLayerDef.BASE_UI_LAYER - 5, true, "ev_tex1", null, null, "body");
					int texX = 0x0000023a; //570
					int texY = 0x00000000;
					int texW = 0x000003ff; //1023
					int texH = 0x000001ff; //511
					float x = 588.9f;
					float y = 664.3f;
					GameData gameData = GameData.Instance;
					if(gameData != null)
					{
						if(gameData.IsWomen())
						{
							texX = 0x0000023a; //570
							texY = 0x00000200; //512
							texW = 0x000003ff; //1023
							texH = 0x000003ff; //1023
						}
					}
					mTex2 = SpriteUtility.Create(mTexName, texX, texY, texW, texH, x, y, Vector2.zero, 0, 0, CharaLayerDef.BASE_UI_LAYER - 6, false, "ev_tex2", null, null, "body");
					mTex3 = SpriteUtility.Create(mTexName, 0, 0x00000280, 0x000001b1, 0x000003a8, 0x000001b1, 0x00000128, Vector2.zero, 0, 0, CharaLayerDef.BASE_UI_LAYER - 6, false, "ev_tex3", null, null, "body");
					mSeqNo ++;
				}
				break;
			}
			case( 4 ):
			{
				//Fade
				NgFade.Instance.SetFadeInBlack(time);
				mSeqNo ++;
				break;
			}
			case( 5 ):
			{
				if(NgFade.Instance.IsEnd())
				{
					mInter = 0.0f;
					mSeqNo ++;
				}
				break;
			}
			case( 6 ):
			{
				// A step of 1/60 per frame makes the slide last 60 frames: mTex2 moves from x -400
				// to -50, reaching -225 at the halfway point.
				mInter += (1.0f / 60.0f); //★時間
				if(mInter >= 1.0f)
				{
					//看板出現SE
					SEPlayer.Play(E_SE_NO.PAUSE, false);
					mInter = 1.0f;
					mSeqNo ++;
				}

				//看板アニメーション
				if(mTex2 != null)
				{
					Vector2 pos = Vector2.Lerp(new Vector2(-400, -25), new Vector2(-50, -25), mInter);
					mTex2.SetActive(true);
					mTex2.SetPos(pos);
				}

				break;
			}
			case( 7 ):
			{
				mWait = 60;
				mSeqNo ++;
				break;
			}
			case( 8 ):
			{
				// Holds the finished slide for the 60 frames set in step 7.
				if(--mWait <= 0)
				{
					mSeqNo ++;
				}
				break;
			}
			case( 9 ):
			{
				//討伐3連達成カット
				if(mTex3 != null)
				{
					mTex3.SetActive(true);
					mTex3.SetPos(new Vector2(100.0f, 350.0f));

					SEPlayer.Play(E_SE_NO.CRITICAL, false);
				}

				mWait = 60;
				mSeqNo ++;
				break;
			}
			case( 10 ):
			{
				// For 60 frames, on every frame where mWait is a multiple of 5, mTex3 gets a
				// random offset within ±8 horizontally and ±5 vertically. The offset is cleared
				// when the wait runs out.
				if(--mWait <= 0)
				{
					if(mTex3 != null)
					{
						mTex3.SetOffsetPos(Vector2.zero);
					}

					mSeqNo ++;
				}
				else if(mWait % 5 == 0)
				{
					float x = Random.Range(-8.0f, 8.0f);
					float y = Random.Range(-5.0f, 5.0f);
					
					if(mTex3 != null)
					{
						mTex3.SetOffsetPos(new Vector2(x, y));
					}
				}

				break;
			}
			//ボス討伐前待機演出
			case( 11 ):
			{
				mWait = 60;
				mSeqNo ++;
				break;
			}
			case( 12 ):
			{
				if(--mWait <= 0)
				{
					mInter = 0.0f;
					mSeqNo ++;
				}
				break;
			}
			case( 13 ):
			{
				// All three sprites fade out together over 60 frames. At mInter 0.5 the alpha is
				// 255 - 127 = 128.
				mInter += (1.0f / 60.0f); //★時間
				if(mInter >= 1.0f)
				{
					mInter = 1.0f;
					mSeqNo ++;
				}

				int alpha = 0xff - (int)(mInter * 0xff);
				Color32 color = new Color32(0xff, 0xff, 0xff, (byte)alpha);

				if(mTex1 != null)
				{
					mTex1.SetColorAll(color);
				}

				if(mTex2 != null)
				{
					mTex2.SetColorAll(color);
				}

				if(mTex3 != null)
				{
					mTex3.SetColorAll(color);
				}

				break;
			}
			case( 14 ):
			{
				// The one-second fade-in is started and the sprites destroyed. Step 100 runs on
				// the next frame without waiting for the fade to finish.
				NgFade.Instance.SetFadeInBlack(1.0f);

				if(mTex3 != null)
				{
					mTex3.Destroy();
					mTex3 = null;
				}

				if(mTex2 != null)
				{
					mTex2.Destroy();
					mTex2 = null;
				}

				if(mTex1 != null)
				{
					mTex1.Destroy();
					mTex1 = null;
				}

				mSeqNo = 100;

				break;
			}
			//魔王討伐時の特別処理
			case( 50 ):
			{
				// This sequence plays menu BGM, fades in, waits 60 frames and then waits for any
				// touch. After that it continues at step 11.
				NgBGMPlayer.Play("bgm_menu", 0, true, 1.0f);

				NgFade.Instance.SetFadeInBlack(time);
				mSeqNo ++;
				break;
			}
			case( 51 ):
			{
				if(NgFade.Instance.IsEnd())
				{
					mWait = 60;
					mSeqNo ++;
				}
				break;
			}
			case( 52 ):
			{
				if(--mWait <= 0)
				{
					mSeqNo ++;
				}
				break;
			}
			//タッチ待ち
			case( 53 ):
			{
				if(NgInput.GetAnyTouchEndPoint())
				{
					mSeqNo ++;
				}
				break;
			}
			case( 54 ):
			{
				//通常通りに戻る
				mSeqNo = 11;
				break;
			}
			case( 100 ):
			{
				NgBGMPlayer.Stop(0);

				//ラスボス出現フラグ
				if(mIsLastBossExist)
				{
					GoToEnding();
				}
				else
				{
					//現在のループ数を返す
					bool isGoToTitle = true;
					GameData gameData = GameData.Instance;
					if(gameData != null)
					{
						int loopCount = gameData.LoopCount;
						// LoopCount is decremented and stored back. At 1 it becomes 0 and the game
						// returns home; at 3 it becomes 2 and the current scene is reloaded
						// through Retry.
						if(--loopCount <= 0)
						{
							isGoToTitle = true;
						}
						else
						{
							isGoToTitle = false;
						}
						gameData.LoopCount = loopCount;
					}

					if(isGoToTitle)
					{
						ReturnHome();
					}
					else
					{
						Retry();
					}
				}

				// EndEvent runs after the scene change request, so the manager is idle on the next
				// frame.
				EndEvent();
				break;
			}
		}
	}

	//-----------------
	// 逃走準備
	//-----------------
	private void ExecEventEscapePrepair()
	{
		switch(mSeqNo)
		{
			case( 0 ):
			{
				bool isFirst = false;

				// The callback goes to every registered interface, but only the first player's
				// position is stored.
				foreach(EventInterface eventInterface in mEventInterface)
				{
					if(eventInterface == null)
					{
						continue;
					}

					eventInterface.EventCallback(E_EVENT_NO.ESCAPE_PREPAIR, 0);
					if(!isFirst)
					{
						//プレイヤの座標取得
						if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
						{
							mEscapePos = eventInterface.GetPos();
							isFirst = true;
						}
					}
				}

				GameData gameData = GameData.Instance;
				if(gameData != null)
				{
					gameData.IsEscapePrepair = true;
				}

				// The check matters because this handler is reached only while ESCAPE_PREPAIR is
				// active; EndEvent then returns to idle after the single step.
				if(mEventNo == E_EVENT_NO.ESCAPE_PREPAIR)
				{
					EndEvent();
				}
				break;
			}
		}
	}

	//-----------------
	// 逃げる
	//-----------------
	private void ExecEventEscape()
	{
		// Fade-out duration of 1/60 for the escape sequence.
		float time = 1.0f / 60.0f;

		switch(mSeqNo)
		{
			case( 0 ):
			{
				// Step 0 broadcasts the ESCAPE callback, stores the first player's position and
				// flags the stage as escaped. BossDestroy clears that flag again.
				bool isFirst = false;

				foreach(EventInterface eventInterface in mEventInterface)
				{
					if(eventInterface == null)
					{
						continue;
					}

					eventInterface.EventCallback(E_EVENT_NO.ESCAPE, 0);
					if(!isFirst)
					{
						//プレイヤの座標取得
						if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
						{
							mEscapePos = eventInterface.GetPos();
							isFirst = true;
						}
					}
				}

				GameData gameData = GameData.Instance;
				if(gameData != null)
				{
					gameData.IsEscapeStage = true;
				}

				mSeqNo ++;
				break;
			}
			//バトルUIのにげるを開始
			case( 1 ):
			{
				BattleUI battleUI = BattleUI.Instance;
				if(battleUI != null)
				{
					battleUI.DispHP(false);
					battleUI.DispIcon(false);
					battleUI.DispLog(false);
					battleUI.Start(E_BATTLE_UI_PRODUCTION_TYPE.ESCAPE);
				}

				//ミニマップをOFF
				MiniMap miniMap = MiniMap.Instance;
				if(miniMap != null)
				{
					miniMap.SetActive(false);
				}

				mSeqNo ++;
				break;
			}
			//バトルUIのにげるが終了したら次の処理へ移行
			case( 2 ):
			{
				// BattleUI.Instance is read here without a local null check, unlike step 1.
				if(BattleUI.Instance.IsEnd())
				{
					mSeqNo ++;
				}
				break;
			}
			//フィルターを開始
			case( 3 ):
			{
				NgFade.Instance.SetFadeOutBlack(time);
				mSeqNo ++;
				break;
			}
			//フィルターが終了したら次の処理へ
			case( 4 ):
			{
				if(NgFade.Instance.IsEnd())
				{
					mSeqNo ++;
				}
				break;
			}
			//エネミー削除
			case( 5 ):
			{
				// Enemies and background objects are removed under full black before leaving for
				// field00.
				DeleteEnemyAll();

				mSeqNo ++;
				break;
			}
			//プレイヤを待機状態にしてフィールドに移動
			//フィールドのプレイヤのインターフェースの座標を逃走時点に変更
			//次フィールドに移行
			case( 6 ):
			{
				ReturnHome();

				EndEvent();
				break;
			}
		}
	}

	//-----------------
	// 次の画面へ移動
	//-----------------
	private void ExecEventChangeScreen()
	{
		float time = 0.1f;

		switch(mSeqNo)
		{
			case( 0 ):
			{
				// The fade-out, rebuild and fade-in each take their own step. The screen is only
				// rebuilt once the fade-out reports IsEnd.
				NgFade.Instance.SetFadeOutBlack(time);
				mSeqNo ++;
				break;
			}
			case( 1 ):
			{
				//フィルターが終了したら次の処理へ
				if(NgFade.Instance.IsEnd())
				{
					mSeqNo ++;
				}
				break;
			}
			//次の画面に移行
			case( 2 ):
			{
				// Every registered interface gets the CHANGE_SCREEN callback before enemies are
				// rebuilt.
				foreach(EventInterface eventInterface in mEventInterface)
				{
					if(eventInterface == null)
					{
						continue;
					}

					eventInterface.EventCallback(mEventNo, 0);
				}

				// DeleteEnemyAll advances FieldIndex before CreateEnemy reads it, so the new
				// enemies, boss flags and IsStageEnd all refer to the next screen.
				DeleteEnemyAll();

				//エネミー生成
				CreateEnemy();

				mSeqNo ++;
				break;
			}
			case( 3 ):
			{
				NgFade.Instance.SetFadeInBlack(time);
				mSeqNo ++;
				break;
			}
			//フィルターを終了させる
			case( 4 ):
			{
				//フィルターが終了したら終了する
				if(NgFade.Instance.IsEnd())
				{
					// The fade is disabled once the fade-in completes. Field BGM is then chosen
					// from the boss flags CreateEnemy just set.
					NgFade.Instance.SetEnable(false);

					PlayFieldBGM();

					//終了
					EndEvent();
				}
				break;
			}
		}
	}

	//-------------
	// 戦闘イベント終了のチェック
	//-------------
	public void ExecEventBattle()
	{
		// Polled each frame while ENCOUNT is active. With no BattleOperator the event never ends
		// here.
		BattleOperator battleOperator = BattleOperator.Instance;

		if(battleOperator != null)
		{
			//すべての戦闘が終了
			if(battleOperator.IsEndBattle)
			{
				battleOperator.EndBattle();

				// EndEvent either returns to idle or, when ESCAPE was reserved and the player did
				// not lose, starts the escape sequence.
				EndEvent();
			}
		}
	}

	//-------------
	// プレイヤー死亡
	//-------------
	public void ExecEventPlayerLose()
	{
		// Fade-out duration used in step 7.
		float time = 0.1f;

		switch(mSeqNo)
		{
			//ＢＧＭ停止
			//プレイヤー敗北モーション
			case( 0 ):
			{
				//ＢＧＭ停止
				NgBGMPlayer.Stop(30);

				//プレイヤー敗北モーション
				EventInterface player = GetPlayerInterface();
				if(player != null)
				{
					player.PlayMotion(E_ANIM_NO.LOSE);
				}

				mSeqNo ++;
				break;
			}
			//プレイヤー敗北モーションが終了したら次の処理へ
			case( 1 ):
			{
				// With no registered player this step never advances.
				EventInterface player = GetPlayerInterface();
				if(player != null)
				{
					if(player.IsEndMotion())
					{
						mSeqNo ++;
					}
				}
				break;
			}
			//バトルUIの死亡演出開始
			case( 2 ):
			{
				BattleUI.Instance.Start(E_BATTLE_UI_PRODUCTION_TYPE.LOSE);
				mSeqNo ++;
				break;
			}
			//バトルUIの演出が終了したら次の処理へ移行
			case( 3 ):
			{
				if(BattleUI.Instance.IsEnd())
				{
					mSeqNo ++;
				}
				break;
			}
			//バトルUIのリトライ可能なら、リトライボタン生成
			case( 4 ):
			{
				//現在のループ数を返す
				bool isRetry = true;
				bool isPlayDungeon = true;
				GameData gameData = GameData.Instance;
				if(gameData != null)
				{
					// LoopCount is decremented and stored. If it reaches 0 or below, the retry
					// button is shown when IsPlayDungeon(1) is true; otherwise the flow skips to
					// step 7 with NONE, which later means ReturnHome. If the count stays positive,
					// the flow skips to step 7 with RETRY.
					int loopCount = gameData.LoopCount;
					if(--loopCount <= 0)
					{
						isRetry = true;
					}
					else
					{
						isRetry = false;
					}
					gameData.LoopCount = loopCount;

					isPlayDungeon = gameData.IsPlayDungeon(1);
				}

				//リトライ回数が残っている場合はリトライボタンを表示
				if(isRetry)
				{
					//プレイ中のエリアにエウレカが残っていたら表示
					if(isPlayDungeon)
					{
						//RETRY ボタンを表示
						BattleUI.Instance.DispRetry(true);

						mSeqNo ++;
					}
					//残っていない場合はタイトルから
					else
					{
						//最終フロアで、なおかつエウレカを拾っているのでゲームクリア可能
						mSeqNo = 7;
						mRetryType = E_RETRY_TYPE.NONE;
					}
				}
				//リトライ回数が無ければタイトルへ
				else
				{
					mSeqNo = 7;
					mRetryType = E_RETRY_TYPE.RETRY;
				}
				break;
			}
			//リトライorタイトル選択の終了待ち
			case( 5 ):
			{
				// Polled every frame until the battle UI reports a choice other than NONE.
				mRetryType = BattleUI.Instance.GetRetry();

				if(mRetryType != E_RETRY_TYPE.NONE)
				{
					//RETRY ボタンの非表示
					BattleUI.Instance.DispRetry(false);

					mSeqNo ++;
				}
				break;
			}
			//リトライボタン非表示待ち
			case( 6 ):
			{
				// Waits for the retry button to finish hiding before the fade starts.
				if(!BattleUI.Instance.IsRetryActive())
				{
					mSeqNo ++;
				}
				break;
			}
			//Fade処理(フィルター)
			//死亡情報のインスタンス(死亡しただけじゃない情報とマージされてる)を設定
			case( 7 ):
			{
				//Fade
				NgFade.Instance.SetFadeOutBlack(time);

				//死亡した場所の情報をセーブ
				GameData gameData = GameData.Instance;
				if(gameData != null)
				{
					//座標は
					Vector2 vec = new Vector2();
					EventInterface player = GetPlayerInterface();
					if(player != null)
					{
						vec = player.GetPos();
					}

					//プレイヤー死亡した情報をセット
					gameData.SetPlayerDeadField(gameData.FieldNo, gameData.FieldIndex, vec);

					//ペット死亡バージョン
					Item item = gameData.EquipPet;
					if(item.IsPet)
					{
						int itemIndex = -1;
						int num = gameData.CountOwnItemNum(E_ITEM_TYPE.PET);
						Item pet = new Item();
						// When an owned pet equal to the equipped one is found, the loop breaks,
						// so pet holds that owned entry for SetPetDeadField.
						for(int i=0; i<num; i++)
						{
							if(gameData.GetOwnItem(E_ITEM_TYPE.PET, i, ref pet))
							{
								if(item.IsEqual(pet))
								{
									itemIndex = i;
									break;
								}
							}
						}
						
						//装備ペットを解除
						gameData.EquipPet = new Item();

						//死亡したペット情報をセット
						gameData.SetPetDeadField(gameData.FieldNo, gameData.FieldIndex, vec, pet);
					}
				}

				mSeqNo ++;
				break;
			}
			//Fable終了で次の処理へ
			case( 8 ):
			{
				if(NgFade.Instance.IsEnd())
				{
					mSeqNo ++;
				}
				break;
			}
			//ゲーム終了位置によって処理を分けて終わる
			case( 9 ):
			{
				//リトライ
				if(mRetryType == E_RETRY_TYPE.RETRY)
				{
					// RETRY reloads the current scene through Retry; any other choice goes to
					// field00.
					Retry();
				}
				//タイトルに戻る
				else
				{
					ReturnHome();
				}

				EndEvent();
				break;
			}
		}
	}

	//-----------------
	// 逃走準備
	//-----------------
	public void EscapePrepair()
	{
		// Runs the same broadcast and position capture as step 0 of ExecEventEscapePrepair, but as
		// a direct call. It neither touches the event state nor calls EndEvent.
		bool isFirst = false;

		foreach(EventInterface eventInterface in mEventInterface)
		{
			if(eventInterface == null)
			{
				continue;
			}

			eventInterface.EventCallback(E_EVENT_NO.ESCAPE_PREPAIR, 0);
			if(!isFirst)
			{
				//プレイヤの座標取得
				if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
				{
					mEscapePos = eventInterface.GetPos();
					isFirst = true;
				}
			}
		}

		GameData gameData = GameData.Instance;
		if(gameData != null)
		{
			gameData.IsEscapePrepair = true;
		}
	}

	//-----------------
	// プレイヤー検索
	//-----------------
	private EventInterface SearchPlayer()
	{
		return SearchChara(E_CHARA_TYPE.PLAYER);
	}

	//-----------------
	// キング検索
	//-----------------
	private EventInterface SearchKing()
	{
		return SearchChara(E_CHARA_TYPE.KING);
	}

	//-----------------
	// ペット検索
	//-----------------
	private EventInterface SearchPet()
	{
		return SearchChara(E_CHARA_TYPE.PET);
	}

	//-----------------
	// キャラクター検索
	//-----------------
	private EventInterface SearchChara(E_CHARA_TYPE type)
	{
		// Returns the first registered interface of the given type in slot order, or null when
		// none matches. The Search* helpers wrap this for PLAYER, KING and PET.
		foreach(EventInterface eventInterface in mEventInterface)
		{
			if(eventInterface == null)
			{
				continue;
			}
			if(eventInterface.GetCharaType() == type)
			{
				return eventInterface;
			}
		}

		return null;
	}

	//=================
	// ゲーム終了か
	// 現フロアの次のフロアが無いか
	//=================
	private bool IsLastStage()
	{
		// True when FieldIndex is at or past the last entry. For a stage length of 3, index 2
		// gives true and index 1 gives false. With no GameData the result is false.
		GameData gameData = GameData.Instance;
		if(gameData != null)
		{
			int fieldNo = gameData.FieldNo;
			int index = gameData.FieldIndex;
			int length = StageSetManage.GetStageLength(fieldNo);

			if(length - 1 <= index)
			{
				return true;
			}
		}

		return false;
	}

	//=================
	// ステージ終了か
	// 現在のステージセット番号 +1 が終端かどうか
	//=================
	private bool IsStageEnd()
	{
		// The same test as IsLastStage in another form: length 3 with index 2 gives 3 <= 3, so
		// true. A missing GameData gives false.
		GameData gameData = GameData.Instance;
		if(gameData != null)
		{
			int fieldNo = gameData.FieldNo;
			int index = gameData.FieldIndex;
			int length = StageSetManage.GetStageLength(fieldNo);

			if(length <= index + 1)
			{
				return true;
			}
		}

		return false;
	}

	//-----------------
	// 拠点へ帰還
	//-----------------
	private void ReturnHome()
	{
		//バトルパラメーターを反映する
		foreach(EventInterface eventInterface in mEventInterface)
		{
			if(eventInterface == null)
			{
				continue;
			}

			// Only the first registered player's battle parameters are copied into GameData before
			// the scene changes.
			if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
			{
				BattleInterface battleInterface = eventInterface.GetBattleInterface();
				BattleParam battleParam = battleInterface.GetBattleParam();
				GameData.Instance.SetPlayerBattleParam(battleParam);
				break;
			}
		}

		GameManage.Instance.ChangeScene("field00");
	}

	//-----------------
	// タイトルへ帰還
	//-----------------
	private void ReturnTitle()
	{
		// Loads the title scene directly, without saving battle parameters.
		GameManage.Instance.ChangeScene("title");
	}

	//-----------------
	// エンディングへ
	//-----------------
	private void GoToEnding()
	{
		//バトルパラメーターを反映する
		foreach(EventInterface eventInterface in mEventInterface)
		{
			if(eventInterface == null)
			{
				continue;
			}

			if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
			{
				BattleInterface battleInterface = eventInterface.GetBattleInterface();
				BattleParam battleParam = battleInterface.GetBattleParam();
				GameData.Instance.SetPlayerBattleParam(battleParam);
				break;
			}
		}

		// The field number is set to 99 before the ending scene loads.
		GameData.Instance.SetFieldNo(99);
		GameManage.Instance.ChangeScene("field99");
	}

	//-----------------
	// リトライ
	//-----------------
	private void Retry()
	{
		//バトルパラメーターを反映する
		foreach(EventInterface eventInterface in mEventInterface)
		{
			if(eventInterface == null)
			{
				continue;
			}

			if(eventInterface.GetCharaType() == E_CHARA_TYPE.PLAYER)
			{
				BattleInterface battleInterface = eventInterface.GetBattleInterface();
				BattleParam battleParam = battleInterface.GetBattleParam();
				GameData.Instance.SetPlayerBattleParam(battleParam);
				break;
			}
		}

		{
			// Reloads whichever scene is current, after saving the player's battle parameters.
			string sceneName = GameManage.Instance.GetSceneName();
			GameManage.Instance.ChangeScene(sceneName);
		}
	}

	//-----------------
	//エネミー生成
	//-----------------
	public void CreateEnemy()
	{
		// All three screen flags are reset, so a table with no boss entry leaves both boss flags
		// false.
		mIsBossExist = false;
		mIsLastBossExist = false;
		mIsSecondHalf = false;

		int fieldNo = GameData.Instance.FieldNo;
		int fieldIndex = GameData.Instance.FieldIndex;
		int fieldResNo = GameData.Instance.FieldResourceNo;

		bool stageEnd = IsStageEnd();
		

		// Resource numbers 5 and above count as the second half for BGM.
		if(fieldResNo > 4) {
			mIsSecondHalf = true;
		}
		StageSetData stageSetData = new StageSetData();
		int stageSetIndex = 0;
		if(StageSetManage.GetStageSetData(fieldNo, fieldIndex, ref stageSetData, ref stageSetIndex))
		{
			int encountCorrect = GameData.Instance.EncountCorrect;
			int[] enemyNoTable = stageSetData.mEnemyNoTable;
			// The raw enemy table is converted using EncountCorrect before it is counted and
			// placed.
			enemyNoTable = StageSetManage.ConvEnemySetTable(enemyNoTable, encountCorrect);
			//開始位置
			float basePos = 0.0f;
			// Slots are 100 units apart and the last one always sits at x 200. For 3 entries the
			// slots are at 0, 100 and 200; for 5 entries they run from -200 to 200. Any other
			// count starts at 0.
			switch(enemyNoTable.Length)
			{
				case( 1 ):
				{
					basePos = 200;
					break;
				}
				case( 2 ):
				{
					basePos = 100;
					break;
				}
				case( 3 ):
				{
					basePos = 0;
					break;
				}
				case( 4 ):
				{
					basePos = -100;
					break;
				}
				case( 5 ):
				{
					basePos = -200;
					break;
				}
				default:
				{
					basePos = 0;
					break;
				}
			}
			//デスマーチ
			bool isDeathMarch = GameData.Instance.IsDeathMarch;
			//仮置き　１体分を別タイミングで生成
			int enemyNum = 0;
			// Counts enemy entries only; negative entries become treasure boxes.
			foreach(int enemyNo in enemyNoTable)
			{
				if(enemyNo >= 0)
				{
					enemyNum ++;
				}
			}
			//生成
			{
				// i counts enemies placed so far, so i == enemyNum - 1 marks the last enemy slot.
				// That enemy gets IsLastEnemy only on the final screen of the stage.
				int i = 0;
				for(int loop=0, num=enemyNoTable.Length; loop<num; loop++)
				{
					int enemyNo = enemyNoTable[loop];
					Vector2 position = new Vector2(basePos + (loop * 100), CharaDef.CHARA_BASE_Y_POS);
					if(enemyNo >= 0)
					{
						if(isDeathMarch)
						{
							Vector2 vec = position;
							// In death-march mode each enemy slot spawns 5 copies, 20 units apart.
							// Only the fifth copy in the last enemy slot can be flagged
							// IsLastEnemy.
							for(int j=0; j<5; j++)
							{
								GameObject enemyYaml = new GameObject("Enemy");
								enemyYaml.AddComponent("Enemy");
								if(mParent != null)
								{
									enemyYaml.transform.parent = mParent.transform;
								}

								Enemy enemy = enemyYaml.GetComponent<Enemy>();
								if(enemy != null)
								{
									enemy.Pos = vec;
									enemy.EnemyNo = enemyNo;

									//ラスト画面の最後のエネミー
									if(stageEnd && j == 4 && i == enemyNum - 1)
									
									{
										enemy.IsLastEnemy = true;
									}
								}

								vec.x += 20;
							}
						}
						else
						{
							GameObject enemyYaml = new GameObject("Enemy");
							enemyYaml.AddComponent("Enemy");
							if(mParent != null)
							{
								enemyYaml.transform.parent = mParent.transform;
							}

							Enemy enemy = enemyYaml.GetComponent<Enemy>();
							if(enemy != null)
							{
								enemy.Pos = position;
								enemy.EnemyNo = enemyNo;

								//ラスト画面の最後のエネミー
								if(stageEnd && i == enemyNum - 1)
								{
									enemy.IsLastEnemy = true;
								}
							}
						}
						
						//ボスがいる
						if(enemyNo >= 1000)
						{
							mIsBossExist = true;
						}

						//ラスト画面のボス
						if(enemyNo == 1110)
						{
							mIsLastBossExist = true;
						}

						i ++;
					}
					//宝箱
					else
					{
						GameObject treasureYaml = new GameObject("Treasure");
						treasureYaml.AddComponent("TreasureBoxObj");
						if(mParent != null)
						{
							treasureYaml.transform.parent = mParent.transform;
						}

						TreasureBoxObj treasure = treasureYaml.GetComponent<TreasureBoxObj>();
						if(treasure != null)
						{
							treasure.Pos = position;

							int money = 0;
							Item item = new Item();
							E_TREASURE_TYPE et = E_TREASURE_TYPE.NONE;
							if(TreasureTableStage.GetTreasure(fieldNo, ref money, ref item, ref et))
							{
								// A positive money amount makes a money box; otherwise the box
								// holds the item returned by TreasureTableStage.
								if(money > 0)
								{
									treasure.TreasureMoney = money;
									treasure.TreasureType = et;
								}
								else
								{
									treasure.TreasureItem = item;
									treasure.TreasureType = et;
								}
							}
						}
					}
				}
			}
		}

		{
			// Background objects are built with the boss flag just computed.
			BGObj.Create(fieldNo, fieldIndex, fieldResNo, mIsBossExist);
			BGObj.OpenSetData();

			//墓場
			int petDeadFieldNo = GameData.Instance.PetDeadFieldNo;
			int petDeadFieldIndex = GameData.Instance.PetDeadFieldIndex;
			// The pet's cemetery object appears only on the exact field number and index where the
			// pet died.
			if(fieldNo == petDeadFieldNo && fieldIndex == petDeadFieldIndex)
			{
				Vector2 petDeadPos = GameData.Instance.PetDeadPos;
				Item petDeadItem = GameData.Instance.PetDeadItem;
				BGObjCemetery.Create(petDeadPos, petDeadItem);
			}

			//墓場（スプライト版）
			int playerDeadFieldNo = GameData.Instance.PlayerDeadFieldNo;
			int playerDeadFieldIndex = GameData.Instance.PlayerDeadFieldIndex;
			// The player's death marker sprite appears only on the exact field and index recorded
			// by SetPlayerDeadField.
			if(fieldNo == playerDeadFieldNo && fieldIndex == playerDeadFieldIndex)
			{
				Vector2 playerDeadPos = GameData.Instance.PlayerDeadPos;
				BGObjSprit.Create(playerDeadPos);
			}
		}
	}

	//----------------
	// プレイヤーを非表示
	//----------------
	public void NonActivePlayer()
	{
		// Searches the whole scene with FindObjectsOfType instead of the registration table.
		Player[] players = GetPlayerObj();
		if(players != null)
		{
			foreach(Player player in players)
			{
				if(player != null)
				{
					player.SetActive(false);
				}
			}
		}
	}

	//----------------
	// ペットを非表示
	//----------------
	public void NonActivePet()
	{
		Pet[] pets = GetPetObj();
		if(pets != null)
		{
			foreach(Pet pet in pets)
			{
				if(pet != null)
				{
					pet.SetActive(false);
				}
			}
		}
	}

	//----------------
	//全エネミーの削除
	//----------------
	public void DeleteEnemyAll()
	{
		GameData gameData = GameData.Instance;
		if(gameData != null)
		{
			// This also advances GameData to the next field index, so every caller moves the stage
			// forward.
			gameData.NextFieldIndex();
		}

		BGObjSprit.Delete();
		BGObjCemetery.Delete();
		BGObj.Delete();

		// Enemies and treasure boxes are found scene-wide. A null result means none exist.
		Enemy[] enemies = GetEnemyObj();
		if(enemies != null)
		{
			foreach(Enemy enemy in enemies)
			{
				enemy.Destroy();
			}
		}

		TreasureBoxObj[] treasures = GetTreasureObj();
		if(treasures != null)
		{
			foreach(TreasureBoxObj treasure in treasures)
			{
				treasure.Destroy();
			}
		}
	}

	//---------------
	//プレイヤーの取得
	//---------------
	public Player[] GetPlayerObj()
	{
		// Null is returned for an empty result as well as a missing one, so callers check only for
		// null.
		Player[] player = Object.FindObjectsOfType(typeof(Player)) as Player[];
		if(player == null)
		{
			return null;
		}

		if(player.Length <= 0)
		{
			return null;
		}

		return player; //それを返す
	}

	//---------------
	//ペットの取得
	//---------------
	public Pet[] GetPetObj()
	{
		// Same as GetPlayerObj: an empty or missing result gives null.
		Pet[] pets = Object.FindObjectsOfType(typeof(Pet)) as Pet[];
		if(pets == null)
		{
			return null;
		}

		if(pets.Length <= 0)
		{
			return null;
		}

		return pets; //それを返す
	}

	//---------------
	//エネミーの取得
	//---------------
	public Enemy[] GetEnemyObj()
	{
		// An empty or missing result gives null.
		Enemy[] enemy = Object.FindObjectsOfType(typeof(Enemy)) as Enemy[];
		if(enemy == null)
		{
			return null;
		}
		
		if(enemy.Length <= 0)
		{
			return null;
		}

		return enemy; //それを返す
	}

	//---------------
	//宝箱の取得
	//---------------
	public TreasureBoxObj[] GetTreasureObj()
	{
		// An empty or missing result gives null.
		TreasureBoxObj[] treasure = Object.FindObjectsOfType(typeof(TreasureBoxObj)) as TreasureBoxObj[];
		if(treasure == null)
		{
			return null;
		}
		
		if(treasure.Length <= 0)
		{
			return null;
		}

		return treasure; //それを返す
	}

    //---------------
    //現在の状態によってフィールドBGMを再生する
    //---------------
    public void PlayFieldBGM()
	{
		//二重再生を防ぐために現在鳴っているか取得
		string playing = NgBGMPlayer.GetPlayBGMName();

		//初期でフィールド１
		string fieldBGM = "bgm_field01";

		//ラスト面
		if(mIsLastBossExist)
		{
			// Priority is last boss, then boss, then second half, then bgm_field01.
			fieldBGM = "bgm_last_boss";
		}
		//ボスの有無
		else if(mIsBossExist)
		{
			fieldBGM = "bgm_boss";
		}
		//前半＝１　後半＝２
		else if(mIsSecondHalf)
		{
			fieldBGM = "bgm_field02";
		}

		// A new track starts only when nothing is playing or a different track is playing, so the
		// same field BGM continues without restarting.
		if(playing == null)
		{
			//フィールドBGM再生
			NgBGMPlayer.Play(fieldBGM, 0, true, 1.0f);
		}
		else if(!playing.Equals(fieldBGM))
		{
			//フィールドBGM再生
			NgBGMPlayer.Play(fieldBGM, 0, true, 1.0f);
		}
	}
}
