/*
 * Holds the player's persistent state as one shared instance: battle stats, job, current field,
 * pet and player death records, play time, equipment, three item stores, per-stage modifiers,
 * login data and a flag array. Create installs the instance and hands the flag array to NgFlag.
 * Scene code then calls StartTown or StartStage to reset per-visit values, and timer callbacks add
 * play time and stamina. Items reach the main store either directly through SetItem, which fires
 * CallbackSetItem to set new-item flags, or later through MergeTreasureItem. Serialize and
 * Deserialize write and read the saved values in one fixed order.
 */
using UnityEngine;
using System.IO;
using System;

/**
 * ゲームデータ
 */
public class GameData
{
	//!< シングルトン
	private static GameData	sInstance = null;

	/*--- バトルパラメータ ---*/
	private BattleParam		mPlayerBattleParam;			//!< プレイヤーのバトルパラメータ
	private E_JOB_TYPE		mPlayerJobType;				//!< プレイヤーの職業

	/*--- プレイヤーの情報 ---*/
	private int					mFieldNo;				//!< フィールドNo
	private int					mFieldIndex;			//!< フィールド内でのインデックス
	private int					mFieldResourceNo;		//!< フィールドのリソースNo.
	private int					mPetDeadFieldNo;		//!< ペットが死亡した時のフィールドNo
	private int					mPetDeadFieldIndex;		//!< ペットが死亡した時のフィールド内でのインデックス
	private Vector2				mPetDeadPos;			//!< ペットが死亡した時のフィールド上の座標
	private Item				mPetDeadItem;			//!< ペットが死亡した時に連れていたペット
	private int					mPlayerDeadFieldNo;		//!< プレイヤーが死亡した時のフィールドNo
	private int					mPlayerDeadFieldIndex;	//!< プレイヤーが死亡した時のフィールド内でのインデックス
	private Vector2				mPlayerDeadPos;			//!< プレイヤーが死亡した時のフィールド上の座標
	private GameTime			mGameTime;				//!< ゲーム内時間
	private GameItemData		mPlayerDeadItem;		//!< プレイヤーが死亡した時に持っていたアイテム
	private GameEquipData		mEquip;					//!< 装備アイテム
	private GameItemData		mItem;					//!< 所持アイテム
	private GameItemData		mGetItem;				//!< 宝箱から取得したアイテム
	private GamePlayerPowerUp	mPowerUp;				//!< パワーアップ情報
	private GameOptionData		mOptionData;			//!< オプション用の設定データ
	private GameLoginTime		mLoginTime;				//!< ログイン時間情報
	private TreasureProbCorrect	mTreasureProbCor;		//!< 宝箱の入手確立に対する補正値
	private int					mExpCor;				//!< 獲得経験値補正
	private int					mMoneyCor;				//!< 獲得金額補正
	private int					mEncountCor;			//!< エンカウント補正
	private int					mLoopCount;				//!< 周回数
	private int					mLoopCountMax;			//!< 周回数の最大値
	private bool				mIsDeathMarch;			//!< 死の行軍が発動したか
	private bool				mIsClearStage;			//!< ステージクリア状態
	private bool				mIsEscapeStage;			//!< 逃げた状態
	private bool				mIsEscapePrepair;		//!< 逃げた準備状態
	private bool				mIsOpenNewStage;		//!< 新規にダンジョンが開放されたか
	private bool				mIsGoToField;			//!< フィールド（町）に戻れるか

	/// <summary>
	/// Passed to NgFlag in Create and saved in full, length first, by Serialize; the constructor
	/// sizes it to 1024 entries.
	/// </summary>
	private int[]				mFlagWork;				//!< フラグワーク

	/**
	 * コンストラクタ
	 */
	public GameData()
	{
		// The play clock is capped at 1000 hours; GameTime.AddTime stops the total just below
		// that.
		mGameTime = new GameTime(1000);
		// Only the main store gets the acquisition callback. The treasure and death stores pass
		// null, so their items set no new-item flags until they are merged into the main store.
		mItem = new GameItemData( CallbackSetItem );
		mGetItem = new GameItemData( null );
		mPlayerDeadItem = new GameItemData( null );
		mLoginTime = new GameLoginTime();
		// The loop count starts at 1, so stamina costs are multiplied by one until it is raised.
		mLoopCount = 1;
		mOptionData.mBGMSetting = 1;
		mOptionData.mSESetting = 1;
		mFlagWork = new int[1024];

		// Both death records start as -1 with a zero position. ClearPlayerDeadField merges the
		// death store into the treasure store, so both stores must already exist at this point.
		ClearPetDeadField();
		ClearPlayerDeadField();
	}

	public static GameData Instance 
	{
		get { return sInstance; }
	}

	public BattleParam PlayerBattleParam
	{
		get { return mPlayerBattleParam; }
		set { mPlayerBattleParam = value; }
	}
	public E_JOB_TYPE PlayerJobType
	{
		get { return mPlayerJobType; }
		set { mPlayerJobType = value; }
	}
	public int FieldNo
	{
		get { return mFieldNo; }
	}
	public int FieldIndex
	{
		get { return mFieldIndex; }
	}
	public int FieldResourceNo
	{
		get { return mFieldResourceNo; }
	}
	public int TotalHour
	{
		// Whole hours of play, not wrapped at 24; TotalMinute and TotalSecond are the remainders
		// within that hour.
		get { return mGameTime.Hour; }
	}
	public int TotalMinute
	{
		get { return mGameTime.Minute; }
	}
	public int TotalSecond
	{
		get { return mGameTime.Second; }
	}
	public GameItemData TreasureItem
	{
		get { return mGetItem; }
	}
	public GameOptionData OptionData
	{
		get { return mOptionData; }
		set { mOptionData = value; }
	}
	public int PetDeadFieldNo 
	{
		get { return mPetDeadFieldNo; }
	}
	public int PetDeadFieldIndex 
	{
		get { return mPetDeadFieldIndex; }
	}
	public Vector2 PetDeadPos 
	{
		get { return mPetDeadPos; }
	}
	public Item PetDeadItem
	{
		get { return mPetDeadItem; }
	}
	public int PlayerDeadFieldNo 
	{
		get { return mPlayerDeadFieldNo; }
	}
	public int PlayerDeadFieldIndex 
	{
		get { return mPlayerDeadFieldIndex; }
	}
	public Vector2 PlayerDeadPos 
	{
		get { return mPlayerDeadPos; }
	}
	public GameItemData PlayerDeadItem
	{
		get { return mPlayerDeadItem; }
	}
	
	public Item EquipWeapon
	{
		get { return mEquip.mWeapon; }
		// The item is stored first. Attack and weight are copied from WeaponParamTable only when
		// the lookup succeeds; otherwise the previous weapon's values stay in the battle
		// parameter.
		set {	mEquip.mWeapon = value;
				EquipParam param = new EquipParam();
				if( WeaponParamTable.GetItemParam( value, ref param ) )
				{
					mPlayerBattleParam.mWeapon.mAttack = param.mValue;
					mPlayerBattleParam.mWeapon.mWeight = param.mWeight;
				}
			}
	}
	public Item EquipProtector
	{
		get { return mEquip.mProtector; }
		// Works like EquipWeapon, but fills defence and weight from ProtectorParamTable.
		set {	mEquip.mProtector = value;
				EquipParam param = new EquipParam();
				if( ProtectorParamTable.GetItemParam( value, ref param ) )
				{
					mPlayerBattleParam.mProtector.mDeffence = param.mValue;
					mPlayerBattleParam.mProtector.mWeight = param.mWeight;
				}
			}
	}
	public Item EquipItem1
	{
		get { return mEquip.mItem1; }
		set { mEquip.mItem1 = value; }
	}

	public Item EquipItem2
	{
		get { return mEquip.mItem2; }
		set { mEquip.mItem2 = value; }
	}

	public Item EquipItem3
	{
		get { return mEquip.mItem3; }
		set { mEquip.mItem3 = value; }
	}

	public Item EquipPet
	{
		get { return mEquip.mPet; }
		set { mEquip.mPet = value; }
	}

	/// <summary>
	/// Recomputes the pet bonus from scratch. The temporary parameters are cleared, the equipped
	/// pet's skill is looked up by item ID, the pet's rarity picks one of four percentages, and the
	/// skill effect decides which base stats get that percentage added. Because of the clear,
	/// repeated calls do not stack bonuses.
	/// </summary>
	public void UpdatePetStatus()
	{
		//一時パラメータをクリア
		mPlayerBattleParam.mTmp.Clear();

		Item	petItem = mEquip.mPet;
		SkillParam	skill = new SkillParam();
		// A pet whose ID has no skill entry leaves the temporary parameters cleared, which means
		// no bonus.
		if( SkillParamTable.GetSkillParamByID( petItem.mID, ref skill ) )
		{
			// -1 marks a rarity outside the four cases, and no bonus is then applied; a percentage
			// of 0 passes the check but adds 0.
			int	cor = -1;
			switch( petItem.GetRare() )
			{
			case E_ITEM_PET_RARE.NORMAL:	cor = skill.mParam1;	break;
			case E_ITEM_PET_RARE.RARE:		cor = skill.mParam2;	break;
			case E_ITEM_PET_RARE.SUPER_RARE:cor = skill.mParam3;	break;
			case E_ITEM_PET_RARE.ULTRA_RARE:cor = skill.mParam4;	break;
			}
			if( cor >= 0 )
			{
				switch( skill.mEffect )
				{
				case E_SKILL_EFFECT.VITAL_UP:
					mPlayerBattleParam.mTmp.mVital1+= CalcParamCorrect( mPlayerBattleParam.mBase.mVital, cor );
					break;
				case E_SKILL_EFFECT.SPEED_UP:
					mPlayerBattleParam.mTmp.mSpeed1+= CalcParamCorrect( mPlayerBattleParam.mBase.mSpeed, cor );
					break;
				case E_SKILL_EFFECT.ATTACK_UP:
					mPlayerBattleParam.mTmp.mPower1+= CalcParamCorrect( mPlayerBattleParam.mBase.mPower, cor );
					mPlayerBattleParam.mTmp.mMagic1+= CalcParamCorrect( mPlayerBattleParam.mBase.mMagic, cor );
					break;
				case E_SKILL_EFFECT.LUCK_UP:
					mPlayerBattleParam.mTmp.mLuck1+= CalcParamCorrect( mPlayerBattleParam.mBase.mLuck, cor );
					break;
				case E_SKILL_EFFECT.ALL_STATUS_UP:
					// ALL_STATUS_UP applies the same percentage to all five base stats at once.
					mPlayerBattleParam.mTmp.mVital1+= CalcParamCorrect( mPlayerBattleParam.mBase.mVital, cor );
					mPlayerBattleParam.mTmp.mMagic1+= CalcParamCorrect( mPlayerBattleParam.mBase.mMagic, cor );
					mPlayerBattleParam.mTmp.mSpeed1+= CalcParamCorrect( mPlayerBattleParam.mBase.mSpeed, cor );
					mPlayerBattleParam.mTmp.mPower1+= CalcParamCorrect( mPlayerBattleParam.mBase.mPower, cor );
					mPlayerBattleParam.mTmp.mLuck1+= CalcParamCorrect( mPlayerBattleParam.mBase.mLuck, cor );
					break;
				}
			}
		}
	}
	/// <summary>
	/// Takes a percentage of a stat and rounds it up. For example, param 25 with cor 10 gives 25 ×
	/// 0.1 = 2.5, and the ceiling is 3. With a positive stat and percentage, the result is at least
	/// 1.
	/// </summary>
	private int CalcParamCorrect( int param, int cor )
	{
		float	correct = param*( (float)cor*0.01f );
		correct = (float)System.Math.Ceiling( (double)correct );
		return (int)correct;
	}

	
	public TreasureProbCorrect PlayerTreasureProbCorrect
	{
		get { return mTreasureProbCor; }
	}
	
	public int PlayerExpCorrect
	{
		get { return mExpCor; }
		set { mExpCor = value; }
	}

	public int PlayerMoneyCorrect
	{
		get { return mMoneyCor; }
		set { mMoneyCor = value; }
	}
	
	public int EncountCorrect
	{
		get { return mEncountCor; }
		set { mEncountCor = value; }
	}

	public int LoopCount
	{
		get { return mLoopCount; }
		set { mLoopCount = value; }
	}
	public int LoopCountMax
	{
		get { return mLoopCountMax; }
		set { mLoopCountMax = value; }
	}
	
	public bool IsDeathMarch
	{
		get { return mIsDeathMarch; }
		set { mIsDeathMarch = value; }
	}
	
	public bool IsClearStage
	{
		get { return mIsClearStage; }
		set { mIsClearStage = value; }
	}

	public bool IsEscapeStage
	{
		get { return mIsEscapeStage; }
		set { mIsEscapeStage = value; }
	}
	
	public bool IsEscapePrepair
	{
		get { return mIsEscapePrepair; }
		set { mIsEscapePrepair = value; }
	}
	
	public bool IsOpenNewStage
	{
		get { return mIsOpenNewStage; }
		set { mIsOpenNewStage = value; }
	}
	
	public bool IsGoToField
	{
		get { return mIsGoToField; }
		set { mIsGoToField = value; }
	}


	/**
	 * 作成
	 * @note データをチェンジする時は、強制的に上書きする
	 */
	public static bool Create( GameData data )
	{
		// A new instance is set up only when none exists; otherwise the argument is ignored and
		// the call just reports true. Only a new instance rebinds NgFlag to its own flag array.
		if( sInstance == null )
		{
			//!< シングルトン作成
			if( data != null )	sInstance = data;
			else				sInstance = new GameData();

			if( sInstance != null )
			{
				NgFlag.Delete();
				NgFlag.Create( sInstance.mFlagWork, GameFlag.NAMES );
			}
			
		}
		return (sInstance != null);
	}

	/**
	 * 破棄
	 */	
	public static void Delete()
	{
		// Only drops the reference; NgFlag is reset and rebound by the next Create.
		sInstance = null;
	}


	/**
	 * 時間更新通知（1分刻み）
	 * @param hour		時
	 * @param minute	分
	 * @param second	秒
	 */
	public static void CallbackUpdateMinute( int hour, int minute, int second )
	{
		if( sInstance != null )
		{
			// Each minute tick adds one stamina by reading the battle parameter, calling
			// AddStamina on it and assigning it back to the instance.
			BattleParam work = sInstance.mPlayerBattleParam;
			work.AddStamina( 1 );
			sInstance.mPlayerBattleParam = work;
		}
	}

	/**
	 * 時間更新通知（1秒刻み）
	 * @param hour		時
	 * @param minute	分
	 * @param second	秒
	 */
	public static void CallbackUpdateSecond( int hour, int minute, int second )
	{
		if( sInstance != null )
		{
			// Each second tick advances the play clock by one second, up to the hour cap enforced
			// in GameTime.
			sInstance.AddTime( 1 );
		}
	}
	
	/**
	 * フィールド上で経過した時間を加算
	 * @param second	経過時間（秒）
	 */
	public void AddTime( int second )
	{
		mGameTime.AddTime( second );
	}
	
	/**
	 * ダンジョンが攻略可能かどうか
	 * @param loopCount	周回数
	 * @return 可能＝＞True
	 */
	public bool IsPlayDungeon( int loopCount = -1 )
	{
		// The dungeon is playable when current stamina covers the entry cost. For example, stamina
		// 12 against a cost of 15 (5 per loop × 3 loops) returns false.
		BattleParam work = PlayerBattleParam;
		int stamina = work.mVital.mStamina;
		int lost_stamina = this.CalcLostStamina( loopCount );
		
		return (stamina >= lost_stamina);
	}

	/**
	 * 【アイテムを入手した時】性別判定
	 * ※ 女はレアリティが上がる。
	 */
	public bool IsWomen()
	{
		// Only the WIZARD job counts here.
		return (mPlayerJobType == E_JOB_TYPE.WIZARD);
	}

	/**
	 * スタミナが満タンかどうかを判定
	 * @return	満タン＝＞True
	 */
	public bool IsFullStamina()
	{
		int stamina = mPlayerBattleParam.mVital.mStamina;
		int max_stamina = mPlayerBattleParam.mVital.mMaxStamina;
		// Full once stamina reaches or exceeds the maximum.
		return (max_stamina <= stamina);
	}
	
	/**
	 * スタミナの消費量を計算
	 * @param loopCount	周回数
	 */
	public int CalcLostStamina( int loopCount = -1 )
	{
		// Any negative loop count falls back to the stored one; the cost is looked up for the
		// current field number and index.
		if( loopCount < 0 ) loopCount = mLoopCount;
		int fieldNo = FieldNo;
		int fieldIndex = FieldIndex;
		return this.CalcLostStamina( loopCount, fieldNo, fieldIndex );
	}
	public int CalcLostStamina( int loopCount, int fieldNo, int fieldIndex )
	{
		int lost_stamina = 0;
		StageSetData	setData = new StageSetData();
		if( StageSetManage.GetStageSetData( fieldNo, fieldIndex, ref setData, ref lost_stamina ) )
		{
			// The stage's base cost is multiplied by the loop count, for example 5 × 3 = 15. When
			// the lookup fails, the value is returned as the lookup left it, without scaling.
			lost_stamina*= loopCount;
		}
		return lost_stamina;
	}

	public void SetFieldNo( int fieldNo )
	{
		this.mFieldNo = fieldNo;
		// Groups field numbers five at a time into resource numbers: 1–5 give 1, 7 gives 2, 41–43
		// give 9, 44–48 give 10 and 99 gives 99. Any other number, including 0 and 49, keeps the
		// default of 1.
		this.mFieldResourceNo = 1;	// 未設定の場合は1
		switch( this.mFieldNo )
		{
		case 1:		case 2:		case 3:		case 4:		case 5:		this.mFieldResourceNo = 1;	break;
		case 6:		case 7:		case 8:		case 9:		case 10:	this.mFieldResourceNo = 2;	break;
		case 11:	case 12:	case 13:	case 14:	case 15:	this.mFieldResourceNo = 3;	break;
		case 16:	case 17:	case 18:	case 19:	case 20:	this.mFieldResourceNo = 4;	break;
		case 21:	case 22:	case 23:	case 24:	case 25:	this.mFieldResourceNo = 5;	break;
		case 26:	case 27:	case 28:	case 29:	case 30:	this.mFieldResourceNo = 6;	break;
		case 31:	case 32:	case 33:	case 34:	case 35:	this.mFieldResourceNo = 7;	break;
		case 36:	case 37:	case 38:	case 39:	case 40:	this.mFieldResourceNo = 8;	break;
		case 41:	case 42:	case 43:				this.mFieldResourceNo = 9;	break;
		case 44:	case 45:	case 46:	case 47:	case 48:	this.mFieldResourceNo = 10;	break;
		case 99:	this.mFieldResourceNo = 99;	break;
		}
		NgDebugLog.Log("[GameData] Set Field No. " + this.mFieldNo );
	}
	public void NextFieldIndex()
	{
		// Moves to the next index within the same field; StartStage sets it back to 0.
		++this.mFieldIndex;
	}

	public void StartTown()
	{
		// Returning to town zeroes the field number, index and resource number and resets the loop
		// count to 1 before the login is processed.
		mFieldNo = 0;
		mFieldIndex = 0;
		mFieldResourceNo = 0;
		mLoopCount = 1;
		UpdateLoginTime();
	}

	/**
	 * ログイン時刻更新
	 */
	public void UpdateLoginTime()
	{
		// The counter is read before SetLoginTime runs, so a change caused by this login can be
		// detected below.
		int	login_bonus_count = mLoginTime.LoginCount;

		System.DateTime		now = System.DateTime.Now;
		
		System.DateTime login_time = GetLoginTime();
		// A stored login later than the device clock ends the method before anything is written.
		// Turning the clock back therefore grants neither stamina nor a bonus, and the later
		// stored time is kept.
		if( login_time > now )
		{
			//タイムワープ対策：過去にさかのぼった時は、回復処理は行わない
			return;
		}
		// The login day counter advances only while the TUTORIAL_LOOP flag is set; without it,
		// only the stored time moves.
		bool is_tutorial = NgFlag.IsSet( GameFlag.TUTORIAL_LOOP );
		SetLoginTime( now, is_tutorial );
		if( login_time <= now )
		{
			//初回起動時以外：スタミナ補正
			TimeSpan amount_time = now - login_time;	//今回起動と過去起動の差を求める
			// One stamina per whole minute since the previous login, with seconds dropped. For
			// example, 1 day, 2 hours and 5 minutes give 1440 + 120 + 5 = 1565.
			int amount_stamina = amount_time.Days*60*24 + amount_time.Hours*60 + amount_time.Minutes;
			mPlayerBattleParam.AddStamina( amount_stamina );
			NgDebugLog.Log( "!!! login add stamina " + amount_stamina );
			
			int login_count = mLoginTime.LoginCount;
			// A bonus is given only when SetLoginTime moved the counter, which happens on a
			// different calendar date.
			if( login_bonus_count != login_count )
			{
				//ログインボーナス加算
				int				flag_no = -1;
				Item			item = new Item( E_ITEM_TYPE.ITEM, 0, 1 );
				// The new counter value, 0 to 6, picks the bonus item ID and its flag; the bonuses
				// of values 1–3 repeat for 4–6.
				switch( login_count )
				{
				case 0:
					item.mID = 20;	//死の行軍
					flag_no = GameFlag.LOGIN_BONUS_DEATH_MARCH;
					break;
				case 1:	case 4: 
					item.mID = 10;	//超経験値
					flag_no = GameFlag.LOGIN_BONUS_EXP25;
					break;
				case 2:	case 5: 
					item.mID = 9;	//超金額
					flag_no = GameFlag.LOGIN_BONUS_GOLD25;
					break;
				case 3:	case 6: 
					item.mID = 8;	//超アイテム
					flag_no = GameFlag.LOGIN_BONUS_ITEM25;
					break;
				}
				// The bonus flag is set only if the item fitted into the main store, which also
				// fires CallbackSetItem for it.
				if( SetItem( item ) )
				{
					NgFlag.SetFlag( flag_no );
				}
				string	name = ItemDataBase.Instance.GetName( item, this.IsWomen() );
				if( name != null )
				{
					NgDebugLog.Log( "***** Get Login Bonus : " + name + " *****" );
				}
			}
			
		}
	}

	/**
	 * ステージに入ったときに呼ばれる
	 * @param fieldNo
	 * @param isEnding	エンディングに入る場合はTRUE
	 */
	public void StartStage( int fieldNo, bool isEnding )
	{
		// Resets everything that applies to one dungeon visit: field index, treasure, encounter,
		// EXP and money modifiers, power-up counters, and the death-march and escape states.
		this.mFieldIndex = 0;
		this.mTreasureProbCor.SetProb( 0, 0, 0, 0 );
		this.EncountCorrect = 0;
		this.mPowerUp.StartStage();
		this.mExpCor = 0;
		this.mMoneyCor = 0;

		this.mIsDeathMarch = false;

		this.mIsEscapeStage = false;


		this.mIsEscapePrepair = false;
		// Going back to the field is re-enabled at every stage start, including the ending.
		this.mIsGoToField = true;

		//エンディングはステージクリアを維持する
		if( !isEnding ) {
			// Skipped for the ending, so the clear state and the OPEN_NEW_STAGE flag from the
			// finished stage stay visible there.
			this.mIsClearStage = false;
			this.mIsOpenNewStage = false;
			NgFlag.ClearFlag( GameFlag.OPEN_NEW_STAGE );
		}
	}
	
	/// <summary>
	/// Incoming parameters always lose their temporary bonuses and get HP restored to maximum
	/// before they replace the stored ones.
	/// </summary>
	public void SetPlayerBattleParam( BattleParam battleParam )
	{
		//一時パラメータをクリア
		battleParam.mTmp.Clear();

		//体力を回復
		battleParam.RecoverMaxHP();

		//プレイヤー情報を更新
		this.mPlayerBattleParam = battleParam;
	}
	public void RecoverStaminaMax()
	{
		// Adds a full maximum's worth of stamina in one call; any limit on the total comes from
		// AddStamina.
		int staminaMax = mPlayerBattleParam.mVital.mMaxStamina;
		mPlayerBattleParam.AddStamina( staminaMax );
	}

	/**
	 * ペットを死なせる
	 * @param fieldNo
	 * @param fieldIndex
	 * @param playerPos
	 */
	public void SetPetDeadField( int fieldNo, int fieldIndex, Vector2 playerPos, Item petItem )
	{
		//リビングデッドを探す
		if( mPetDeadItem.IsPet )
		{
			// When an earlier dead pet is still recorded, it is searched for among the owned pets
			// by equality. The index counts only non-empty slots, the same way SetOwnItem counts
			// them.
			int index = -1;
			int numPet = CountOwnItemNum(E_ITEM_TYPE.PET);
			Item item = new Item();
			for( int i=0; i < numPet; ++i )
			{
				if( GetOwnItem(E_ITEM_TYPE.PET, i, ref item) )
				{
					if( mPetDeadItem.IsEqual( item ) )
					{
						index = i;
						break;
					}
				}
			}
			//発見したら復活
			if( index >= 0 )
			{
				// The matching entry's count is reset by rarity (ultra rare 16, super rare 4,
				// normal and rare 1) and written back at the same index.
				E_ITEM_PET_RARE	rare = item.GetRare();
				switch( rare )
				{
				case E_ITEM_PET_RARE.ULTRA_RARE:	item.mNum = 16;	break;
				case E_ITEM_PET_RARE.SUPER_RARE:	item.mNum = 4;	break;
				case E_ITEM_PET_RARE.NORMAL:
				case E_ITEM_PET_RARE.RARE:			item.mNum = 1;	break;
				}
				SetOwnItem( E_ITEM_TYPE.PET, index, item );
			}
		}
		// The new death always replaces the record, whether or not an older pet was found above.
		mPetDeadFieldNo = fieldNo;
		mPetDeadFieldIndex = fieldIndex;
		mPetDeadPos = playerPos;
		mPetDeadItem = petItem;
	}
	public void ClearPetDeadField()
	{
		// A field number and index of -1 mean no dead pet; Serialize saves these values unchanged.
		mPetDeadFieldNo = -1;
		mPetDeadFieldIndex = -1;
		mPetDeadPos = Vector2.zero;
		mPetDeadItem.ClearItem();
	}

	/**
	 * プレイヤーが死亡した情報をセット
	 * @param fieldNo
	 * @param fieldIndex
	 * @param playerPos
	 */
	public void SetPlayerDeadField( int fieldNo, int fieldIndex, Vector2 playerPos )
	{
		mPlayerDeadFieldNo = fieldNo;
		mPlayerDeadFieldIndex = fieldIndex;
		mPlayerDeadPos = playerPos;
		//ロストするアイテムと消費しないアイテムを選り分ける
		mPlayerDeadItem.Copy( mGetItem );
		// After the copy the treasure store is empty, and the death store holds this run's
		// treasure until ClearPlayerDeadField merges it back.
		mGetItem.ClearItem();
	}
	public void ClearPlayerDeadField()
	{
		// Merge goes through SetItem, so entries stack onto matching treasure entries. An entry
		// refused at its cap or for lack of a free slot is not carried over, and the death store
		// is cleared afterwards.
		mGetItem.Merge( mPlayerDeadItem );
		mPlayerDeadFieldNo = -1;
		mPlayerDeadFieldIndex = -1;
		mPlayerDeadPos = Vector2.zero;
		mPlayerDeadItem.ClearItem();
	}
	
	/**
	 * 開放しているダンジョンの数をカウント
	 * @return	開放ダンジョンの数
	 */
	public int CountOpenDungeon()
	{
		// Counts the set flags among NgFlag numbers 0 to 99. For example, flags 0, 1 and 4 set
		// give 3.
		int	flag_no = 0;
		int	num_flag = 100;
		int	num_open = 0;
		for( int i=0; i < num_flag; ++i )
		{
			if( NgFlag.IsSet( flag_no + i ) )
			{
				num_open++;
			}
		}
		
		return num_open;
	}

	//---- 宝箱
	public void SetTreasureProbCorrect( int probPoor, int probNormal, int probRare, int probSuperRare )
	{
		mTreasureProbCor.SetProb( probPoor, probNormal, probRare, probSuperRare );
	}
	public void GetTreasureProbCorrect( ref int probPoor, ref int probNormal, ref int probRare, ref int probSuperRare )
	{
		probPoor = mTreasureProbCor.mProbPoor;
		probNormal = mTreasureProbCor.mProbNormal;
		probRare = mTreasureProbCor.mProbRare;
		probSuperRare = mTreasureProbCor.mProbSuperRare;
	}
	//---- 金銭
	/**
	 * 所持金を取得
	 * @return	所持金
	 */
	public int GetMoney()
	{
		int money = mPlayerBattleParam.mLV.mMoney;
		return money;
	}
	/**
	 * 所持金を設定
	 * @param	money	所持金
	 */
	public void SetMoney( int money )
	{
		// Clamps into the range 0 to S_MAX_MONEY: -5 stores 0, and anything above the maximum
		// stores the maximum.
		if( money < 0 )						money = 0;
		else if( money > BattleParam.S_MAX_MONEY )	money = BattleParam.S_MAX_MONEY;
		mPlayerBattleParam.mLV.mMoney = money;
	}
	//---- ログイン時刻情報
	/**
	 * ログイン時刻情報を更新
	 */
	public void SetLoginTime( System.DateTime dateTime, bool isUpLoginCount )
	{
		// Delegates to GameLoginTime, which advances the day counter only on a new calendar date
		// and only when isUpLoginCount is true.
		mLoginTime.SetLoginTime( dateTime, isUpLoginCount );
	}

	/**
	 * ログイン時刻を取得
	 * @return	ログイン時刻
	 */
	public System.DateTime GetLoginTime()
	{
		return mLoginTime.LoginTime;
	}

	/**
	 * ログイン回数を取得
	 * @return
	 */
	public int GetLoginCount()
	{
		return mLoginTime.LoginCount;
	}

	//---- パワーアップ
	public bool IsFullPower()
	{
		return mPowerUp.IsFullPower();
	}

	public bool IsFullSpeed()
	{
		return mPowerUp.IsFullSpeed();
	}

	public bool IsFullVital()
	{
		return mPowerUp.IsFullVital();
	}

	public bool IsFullMagic()
	{
		return mPowerUp.IsFullMagic();
	}

	public bool IsFullLuck()
	{
		return mPowerUp.IsFullLuck();
	}
	
	public bool IsFullMove()
	{
		return mPowerUp.IsFullMove();
	}
	
	public void PowerUpPower()
	{
		// Each call raises the counter by one and records this stat as the latest power-up type.
		// The counter itself has no limit here; only the CalcPowerUp values are capped.
		mPowerUp.mPower += 1;
		mPowerUp.mType = E_POWERUP_TYPE.POWER;
	}

	public void PowerUpSpeed()
	{
		mPowerUp.mSpeed += 1;
		mPowerUp.mType = E_POWERUP_TYPE.SPEED;
	}

	public void PowerUpVital()
	{
		mPowerUp.mVital	+= 1;
		mPowerUp.mType = E_POWERUP_TYPE.VITAL;
	}

	public void PowerUpMagic()
	{
		mPowerUp.mMagic += 1;
		mPowerUp.mType = E_POWERUP_TYPE.MAGIC;
	}

	public void PowerUpLuck()
	{
		mPowerUp.mLuck	+= 1;
		mPowerUp.mType = E_POWERUP_TYPE.LUCK;
	}

	public void PowerUpMove()
	{
		mPowerUp.mMove	+= 1;
		mPowerUp.mType = E_POWERUP_TYPE.MOVE;
	}

	public int CalcPowerUpPower()
	{
		return mPowerUp.CalcPower();
	}

	public int CalcPowerUpSpeed()
	{
		return mPowerUp.CalcSpeed();
	}

	public int CalcPowerUpVital()
	{
		return mPowerUp.CalcVital();
	}

	public int CalcPowerUpMagic()
	{
		return mPowerUp.CalcMagic();
	}

	public int CalcPowerUpLuck()
	{
		return mPowerUp.CalcLuck();
	}

	public float CalcPowerUpMove()
	{
		return mPowerUp.CalcMove();
	}

	public E_POWERUP_TYPE GetPowerUpType()
	{
		return mPowerUp.mType;
	}

	public void ClearPowerUp()
	{
		// Performs the same reset StartStage does: every counter goes to 0 and the type to NONE.
		mPowerUp.StartStage();
	}

	//---- アイテム
	public bool SetItem( Item item )
	{
		// Adds to the main store, so a successful addition fires CallbackSetItem. False means the
		// type is NONE, the matching stack is at its cap or no slot is free.
		if( mItem != null ) {
			return mItem.SetItem( item );
		}
		return false;
	}
	
	/**
	 * 宝箱から獲得したアイテム設定
	 * @param	item	アイテム情報
	 */
	public bool SetTreasureItem( Item item )
	{
		// The treasure store has no callback; new-item flags are set when MergeTreasureItem later
		// moves the entries into the main store.
		if( mGetItem != null ) {
			return mGetItem.SetItem( item );
		}
		return false;
	}
	
	/**
	 * 宝箱から入手した持ち物を統合
	 */
	public void MergeTreasureItem()
	{
		// Merges and then clears, so each treasure entry is added once; entries that Merge could
		// not place are gone after the clear.
		mItem.Merge( mGetItem );
		mGetItem.ClearItem();
	}

	/**
	 * @brief 指定したアイテムを消費：消費用
	 * @param	type	アイテム種別
	 * @param	index	所持アイテムのインデックス
	 */
	public bool DecOwnItem( E_ITEM_TYPE type, int index )
	{
		// The index counts non-empty slots only: with slots [A, empty, B], index 1 reaches B.
		// Returns false when the type has no array or the index is past the last owned entry.
		Item[] items = mItem.GetItems( type );
		if( items == null )		return false;
		int	ownItem = 0;
		for( int i=0; i < items.Length; ++i )
		{
			if( !items[ i ].IsNone )
			{
				if( ownItem++ == index )
				{
					items[ i ].DecItem();
					return true;
				}
			}
		}
		return false;
	}

	/**
	 * @brief 指定したアイテムを消去：装備中のペットを死なせる用
	 * @param	type	アイテム種別
	 * @param	index	所持アイテムのインデックス
	 */
	public void ClearOwnItem( E_ITEM_TYPE type, int index )
	{
		// Empties the indexed owned entry where it lies; a later first acquisition of that type
		// can reuse the slot, because SetItem fills the first empty one.
		Item[] items = mItem.GetItems( type );
		if( items == null )		return;
		int	ownItem = 0;
		for( int i=0; i < items.Length; ++i )
		{
			if( !items[ i ].IsNone )
			{
				if( ownItem++ == index )
				{
					items[ i ].ClearItem();
					return;
				}
			}
		}
	}

	/**
	 * @brief 指定したインデックスのアイテムを変える：ペットの復活用
	 * @param	type		アイテム種別
	 * @param	index		所持アイテムのインデックス
	 * @param	ownItem		所持アイテム
	 */
	public void SetOwnItem( E_ITEM_TYPE type, int index, Item ownItem )
	{
		// Replaces the entry at the same non-empty-slot index that GetOwnItem uses; an index past
		// the owned entries changes nothing.
		Item[] items = mItem.GetItems( type );
		if( items == null )		return;
		int		ownIndex = 0;
		for( int i=0; i < items.Length; ++i )
		{
			if( !items[ i ].IsNone )
			{
				if( ownIndex++ == index )
				{
					items[ i ] = ownItem;
					break;
				}
			}
		}
	}

	/**
	 * @brief 指定したアイテムを取得
	 * @param	type		アイテム種別
	 * @param	index		所持アイテムのインデックス
	 * @param	ownItem		[IN/OUT]入手したアイテム
	 * @param	isReverse	[IN] 所持アイテムを逆順で取得する場合はTRUE
	 * @return	取得できた場合はTRUE
	 */
	public bool GetOwnItem( E_ITEM_TYPE type, int index, ref Item ownItem, bool isReverse = false )
	{
		Item[] items = mItem.GetItems( type );
		if( items == null )
		{
			return false;
		}
		int		ownIndex = 0;
		// With isReverse the count starts from the last slot: for [A, empty, B], index 0 gives B
		// and index 1 gives A. ownItem is left untouched when false is returned.
		if( !isReverse )
		{
			for( int i=0; i < items.Length; ++i )
			{
				if( !items[ i ].IsNone )
				{
					if( ownIndex++ == index )
					{
						ownItem = items[ i ];
						return true;
					}
				}
			}
		}
		else
		{
			for( int i=items.Length-1; i >= 0; --i )
			{
				if( !items[ i ].IsNone )
				{
					if( ownIndex++ == index )
					{
						ownItem = items[ i ];
						return true;
					}
				}
			}
		}
		return false;
	}

	/**
	 * @brief 所持しているアイテムの個数を取得。
	 * @param	item	アイテム
	 * @return	アイテムの個数
	 */
	
	public int GetOwnItemNum( Item item )
	{
		// Scans every slot of the item's type and returns the count of the first equal entry, or 0
		// when none matches.
		Item[] items = mItem.GetItems( item.mType );
		if( items == null )		return 0;
		foreach( Item ownItem in items )
		{
			if( ownItem.IsEqual( item ) )
			{
				return ( ownItem.mNum );
			}
		}
		return 0;
	}
	
	/**
	 * @brief 所持上限数になっているか判定
	 * @param	item	アイテム
	 * @return	判定結果
	 */
	
	public bool IsOwnItemMaxNum( Item item )
	{
		// Returns false both when the entry is below its cap and when it is not owned at all.
		Item[] items = mItem.GetItems( item.mType );
		if( items == null )		return false;
		foreach( Item ownItem in items )
		{
			if( ownItem.IsEqual( item ) )
			{
				return ( ownItem.IsMaxNum() );
			}
		}
		return false;
	}

	/**
	 * 【主に装備中のペットを死なせる用】
	 * 指定したアイテムが何種類 所持しているかゲット
	 * @param type アイテムタイプ
	 * @return 指定したタイプのアイテム種類数
	 */
	public int CountOwnItemNum( E_ITEM_TYPE type )
	{
		// Counts occupied slots, not quantities: three of one pet and one of another give 2 here,
		// while GameItemData.GetItemNum gives 4.
		Item[] items = mItem.GetItems( type );
		if( items == null ) return 0;
		int kind = 0;
		foreach( Item item in items )
		{
			if( !item.IsNone )
			{
				++kind;
			}
		}
		return kind;
	}


	//---- シリアライズ
	
	/**
	 * シリアライズ
	 * @return	シリアライズしたデータ
	 */
	public MemoryStream Serialize()
	{
		// The order of writes is the save format. Deserialize reads the same fields, in the same
		// order and with the same types, so any field added, removed or moved must change both
		// methods.
		MemoryStream	memStream = new MemoryStream();
		BinaryWriter	wbin = new BinaryWriter( memStream );

		//	base param
		wbin.Write( mPlayerBattleParam.mBase.mPower );
		wbin.Write( mPlayerBattleParam.mBase.mSpeed );
		wbin.Write( mPlayerBattleParam.mBase.mVital );
		wbin.Write( mPlayerBattleParam.mBase.mMagic );
		wbin.Write( mPlayerBattleParam.mBase.mLuck );
		//	vital
		wbin.Write( mPlayerBattleParam.mVital.mHP );
		wbin.Write( mPlayerBattleParam.mVital.MaxHP );
		wbin.Write( mPlayerBattleParam.mVital.mStamina );
		wbin.Write( mPlayerBattleParam.mVital.mMaxStamina );
		//	weapon
		wbin.Write( mPlayerBattleParam.mWeapon.mAttack );
		wbin.Write( mPlayerBattleParam.mWeapon.mWeight );
		//	protector
		wbin.Write( mPlayerBattleParam.mProtector.mDeffence );
		wbin.Write( mPlayerBattleParam.mProtector.mWeight );
		//	level
		wbin.Write( mPlayerBattleParam.mLV.mLV );
		wbin.Write( mPlayerBattleParam.mLV.mExperience );
		wbin.Write( mPlayerBattleParam.mLV.mNext );
		wbin.Write( mPlayerBattleParam.mLV.mMoney );
		wbin.Write( mPlayerBattleParam.mLV.mTreasure );
		wbin.Write( mPlayerBattleParam.mLV.mBonus );
		//	temporary param
		wbin.Write( mPlayerBattleParam.mTmp.mRndSpeed );
		wbin.Write( mPlayerBattleParam.mTmp.mPower1 );
		wbin.Write( mPlayerBattleParam.mTmp.mSpeed1 );
		wbin.Write( mPlayerBattleParam.mTmp.mVital1 );
		wbin.Write( mPlayerBattleParam.mTmp.mMagic1 );
		wbin.Write( mPlayerBattleParam.mTmp.mLuck1 );
		wbin.Write( mPlayerBattleParam.mTmp.mPowerUp );
		wbin.Write( mPlayerBattleParam.mTmp.mSpeedUp );
		wbin.Write( mPlayerBattleParam.mTmp.mVitalUp );
		wbin.Write( mPlayerBattleParam.mTmp.mMagicUp );
		wbin.Write( mPlayerBattleParam.mTmp.mLuckUp );
		wbin.Write( mPlayerBattleParam.mTmp.mPowerRatio1 );
		wbin.Write( mPlayerBattleParam.mTmp.mSpeedRatio1 );
		wbin.Write( mPlayerBattleParam.mTmp.mVitalRatio1 );
		wbin.Write( mPlayerBattleParam.mTmp.mMagicRatio1 );
		wbin.Write( mPlayerBattleParam.mTmp.mLuckRatio1 );
		wbin.Write( mPlayerBattleParam.mTmp.mPowerRatio2 );
		wbin.Write( mPlayerBattleParam.mTmp.mSpeedRatio2 );
		wbin.Write( mPlayerBattleParam.mTmp.mVitalRatio2 );
		wbin.Write( mPlayerBattleParam.mTmp.mMagicRatio2 );
		wbin.Write( mPlayerBattleParam.mTmp.mLuckRatio2 );
		wbin.Write( mPlayerBattleParam.mTmp.mPowerRatio3 );
		wbin.Write( mPlayerBattleParam.mTmp.mSpeedRatio3 );
		wbin.Write( mPlayerBattleParam.mTmp.mVitalRatio3 );
		wbin.Write( mPlayerBattleParam.mTmp.mMagicRatio3 );
		wbin.Write( mPlayerBattleParam.mTmp.mLuckRatio3 );
		wbin.Write( mPlayerBattleParam.mTmp.mPowerRatio4 );
		wbin.Write( mPlayerBattleParam.mTmp.mSpeedRatio4 );
		wbin.Write( mPlayerBattleParam.mTmp.mVitalRatio4 );
		wbin.Write( mPlayerBattleParam.mTmp.mMagicRatio4 );
		wbin.Write( mPlayerBattleParam.mTmp.mLuckRatio4 );
		//	skill
		wbin.Write( mPlayerBattleParam.mSkill.mSkillNo );
		//	job type
		wbin.Write( (int)mPlayerJobType );
		//	field
		wbin.Write( 0 );
		// Field number, index and resource number are written as three zeros. After a load they
		// are all 0, the same values StartTown sets.
		wbin.Write( 0 );
		wbin.Write( 0 );
		//	pet dead field
		wbin.Write( mPetDeadFieldNo );
		wbin.Write( mPetDeadFieldIndex );
		wbin.Write( mPetDeadPos.x );
		wbin.Write( mPetDeadPos.y );
		wbin.Write( (int)mPetDeadItem.mType );
		wbin.Write( mPetDeadItem.mID );
		wbin.Write( mPetDeadItem.mNum );
		//	player dead field
		wbin.Write( mPlayerDeadFieldNo );
		wbin.Write( mPlayerDeadFieldIndex );
		wbin.Write( mPlayerDeadPos.x );
		wbin.Write( mPlayerDeadPos.y );
		//	ゲーム内時間
		wbin.Write( mGameTime.TotalSecond );
		// The total seconds are written as a long of 8 bytes, followed by the hour cap as an int.
		wbin.Write( mGameTime.HourMax );
		//	player dead item
		for( int i=0; i < mPlayerDeadItem.mOwnItem.Length; ++i )
		{
			// Every slot of every array is written as type, ID and count. Array lengths are not
			// stored, so the reader's arrays must have the same lengths, 50 per type as built by
			// GameItemData.
			wbin.Write( (int)mPlayerDeadItem.mOwnItem[ i ].mType );
			wbin.Write( mPlayerDeadItem.mOwnItem[ i ].mID );
			wbin.Write( mPlayerDeadItem.mOwnItem[ i ].mNum );
		}
		for( int i=0; i < mPlayerDeadItem.mOwnWeapon.Length; ++i )
		{
			wbin.Write( (int)mPlayerDeadItem.mOwnWeapon[ i ].mType );
			wbin.Write( mPlayerDeadItem.mOwnWeapon[ i ].mID );
			wbin.Write( mPlayerDeadItem.mOwnWeapon[ i ].mNum );
		}
		for( int i=0; i < mPlayerDeadItem.mOwnProtector.Length; ++i )
		{
			wbin.Write( (int)mPlayerDeadItem.mOwnProtector[ i ].mType );
			wbin.Write( mPlayerDeadItem.mOwnProtector[ i ].mID );
			wbin.Write( mPlayerDeadItem.mOwnProtector[ i ].mNum );
		}
		for( int i=0; i < mPlayerDeadItem.mOwnPet.Length; ++i )
		{
			wbin.Write( (int)mPlayerDeadItem.mOwnPet[ i ].mType );
			wbin.Write( mPlayerDeadItem.mOwnPet[ i ].mID );
			wbin.Write( mPlayerDeadItem.mOwnPet[ i ].mNum );
		}
		//	persona	装備中
		wbin.Write( (int)mEquip.mWeapon.mType );
		wbin.Write( mEquip.mWeapon.mID );
		wbin.Write( mEquip.mWeapon.mNum );
		wbin.Write( (int)mEquip.mProtector.mType );
		wbin.Write( mEquip.mProtector.mID );
		wbin.Write( mEquip.mProtector.mNum );
		wbin.Write( (int)mEquip.mItem1.mType );
		wbin.Write( mEquip.mItem1.mID );
		wbin.Write( mEquip.mItem1.mNum );
		wbin.Write( (int)mEquip.mItem2.mType );
		wbin.Write( mEquip.mItem2.mID );
		wbin.Write( mEquip.mItem2.mNum );
		wbin.Write( (int)mEquip.mItem3.mType );
		wbin.Write( mEquip.mItem3.mID );
		wbin.Write( mEquip.mItem3.mNum );
		wbin.Write( (int)mEquip.mPet.mType );
		wbin.Write( mEquip.mPet.mID );
		wbin.Write( mEquip.mPet.mNum );
		//	item	所持アイテム
		for( int i=0; i < mItem.mOwnItem.Length; ++i )
		{
			wbin.Write( (int)mItem.mOwnItem[ i ].mType );
			wbin.Write( mItem.mOwnItem[ i ].mID );
			wbin.Write( mItem.mOwnItem[ i ].mNum );
		}
		for( int i=0; i < mItem.mOwnWeapon.Length; ++i )
		{
			wbin.Write( (int)mItem.mOwnWeapon[ i ].mType );
			wbin.Write( mItem.mOwnWeapon[ i ].mID );
			wbin.Write( mItem.mOwnWeapon[ i ].mNum );
		}
		for( int i=0; i < mItem.mOwnProtector.Length; ++i )
		{
			wbin.Write( (int)mItem.mOwnProtector[ i ].mType );
			wbin.Write( mItem.mOwnProtector[ i ].mID );
			wbin.Write( mItem.mOwnProtector[ i ].mNum );
		}
		for( int i=0; i < mItem.mOwnPet.Length; ++i )
		{
			wbin.Write( (int)mItem.mOwnPet[ i ].mType );
			wbin.Write( mItem.mOwnPet[ i ].mID );
			wbin.Write( mItem.mOwnPet[ i ].mNum );
		}
		//	宝箱から入手したアイテム（未拾得）
		for( int i=0; i < mGetItem.mOwnItem.Length; ++i )
		{
			wbin.Write( (int)mGetItem.mOwnItem[ i ].mType );
			wbin.Write( mGetItem.mOwnItem[ i ].mID );
			wbin.Write( mGetItem.mOwnItem[ i ].mNum );
		}
		for( int i=0; i < mGetItem.mOwnWeapon.Length; ++i )
		{
			wbin.Write( (int)mGetItem.mOwnWeapon[ i ].mType );
			wbin.Write( mGetItem.mOwnWeapon[ i ].mID );
			wbin.Write( mGetItem.mOwnWeapon[ i ].mNum );
		}
		for( int i=0; i < mGetItem.mOwnProtector.Length; ++i )
		{
			wbin.Write( (int)mGetItem.mOwnProtector[ i ].mType );
			wbin.Write( mGetItem.mOwnProtector[ i ].mID );
			wbin.Write( mGetItem.mOwnProtector[ i ].mNum );
		}
		for( int i=0; i < mGetItem.mOwnPet.Length; ++i )
		{
			wbin.Write( (int)mGetItem.mOwnPet[ i ].mType );
			wbin.Write( mGetItem.mOwnPet[ i ].mID );
			wbin.Write( mGetItem.mOwnPet[ i ].mNum );
		}
		// パワーアップ情報
		wbin.Write( mPowerUp.mPower );
		wbin.Write( mPowerUp.mSpeed );
		wbin.Write( mPowerUp.mVital );
		wbin.Write( mPowerUp.mMagic );
		wbin.Write( mPowerUp.mLuck );
		wbin.Write( mPowerUp.mMove );
		wbin.Write( (int)mPowerUp.mType );
		//オプション用データ
		wbin.Write( mOptionData.mBGMSetting );
		wbin.Write( mOptionData.mSESetting );
		//ログイン時刻情報
		wbin.Write( mLoginTime.LoginTime.Ticks );
		// The login time is stored as DateTime ticks and rebuilt from them on load, followed by
		// the day counter.
		wbin.Write( mLoginTime.LoginCount );
		//宝箱の入手確率補正
		wbin.Write( mTreasureProbCor.mProbPoor );
		wbin.Write( mTreasureProbCor.mProbNormal );
		wbin.Write( mTreasureProbCor.mProbRare );
		wbin.Write( mTreasureProbCor.mProbSuperRare );
		//	EXP補正値
		wbin.Write( mExpCor );
		//	お金補正値
		wbin.Write( mMoneyCor );
		//エンカウント補正値
		wbin.Write( mEncountCor );
		//	周回数
		wbin.Write( mLoopCount );
		//	死の行進発動済みかどうか
		wbin.Write( mIsDeathMarch );
		//	ステージクリアかどうか
		wbin.Write( mIsClearStage );
		//	逃げた状態
		wbin.Write( mIsEscapeStage );

		{
			// Unlike the item arrays, the flag array is written with its length first.
			wbin.Write( mFlagWork.Length );
			for (int i = 0; i < mFlagWork.Length; i++) {
				wbin.Write (mFlagWork [i]);
			}
		}
		
		// The returned stream's position is at the end of the written data.
		return memStream;
	}

	/**
	 * デシリアライズ
	 * @param	memStream	デシリアライズ元
	 */
	public void Deserialize( MemoryStream memStream )
	{
		// A null stream leaves all state as it is, and reading starts at the stream's current
		// position. Values that are not in the format, such as mLoopCountMax, mIsEscapePrepair,
		// mIsOpenNewStage and mIsGoToField, keep their current values.
		if( memStream == null )		return;
		
		BinaryReader	rbin = new BinaryReader( memStream );

		//	base param
		mPlayerBattleParam.mBase.mPower = rbin.ReadInt32();
		mPlayerBattleParam.mBase.mSpeed = rbin.ReadInt32();
		mPlayerBattleParam.mBase.mVital = rbin.ReadInt32();
		mPlayerBattleParam.mBase.mMagic = rbin.ReadInt32();
		mPlayerBattleParam.mBase.mLuck = rbin.ReadInt32();
		//	vital
		mPlayerBattleParam.mVital.mHP = rbin.ReadInt32();
		mPlayerBattleParam.mVital.MaxHP = rbin.ReadInt32();
		mPlayerBattleParam.mVital.mStamina = rbin.ReadInt32();
		mPlayerBattleParam.mVital.mMaxStamina = rbin.ReadInt32();
		//	weapon
		mPlayerBattleParam.mWeapon.mAttack = rbin.ReadInt32();
		mPlayerBattleParam.mWeapon.mWeight = rbin.ReadInt32();
		//	protector
		mPlayerBattleParam.mProtector.mDeffence = rbin.ReadInt32();
		mPlayerBattleParam.mProtector.mWeight = rbin.ReadInt32();
		//	level
		mPlayerBattleParam.mLV.mLV = rbin.ReadInt32();
		mPlayerBattleParam.mLV.mExperience = rbin.ReadInt32();
		mPlayerBattleParam.mLV.mNext = rbin.ReadInt32();
		mPlayerBattleParam.mLV.mMoney = rbin.ReadInt32();
		mPlayerBattleParam.mLV.mTreasure = rbin.ReadInt32();
		mPlayerBattleParam.mLV.mBonus = rbin.ReadInt32();
		//	temporary param
		mPlayerBattleParam.mTmp.mRndSpeed = rbin.ReadInt32();
		mPlayerBattleParam.mTmp.mPower1 = rbin.ReadInt32();
		mPlayerBattleParam.mTmp.mSpeed1 = rbin.ReadInt32();
		mPlayerBattleParam.mTmp.mVital1 = rbin.ReadInt32();
		mPlayerBattleParam.mTmp.mMagic1 = rbin.ReadInt32();
		mPlayerBattleParam.mTmp.mLuck1 = rbin.ReadInt32();
		mPlayerBattleParam.mTmp.mPowerUp = rbin.ReadInt32();
		mPlayerBattleParam.mTmp.mSpeedUp = rbin.ReadInt32();
		mPlayerBattleParam.mTmp.mVitalUp = rbin.ReadInt32();
		mPlayerBattleParam.mTmp.mMagicUp = rbin.ReadInt32();
		mPlayerBattleParam.mTmp.mLuckUp = rbin.ReadInt32();
		// The ratio fields were written through the float overload and are read back with
		// ReadSingle.
		mPlayerBattleParam.mTmp.mPowerRatio1 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mSpeedRatio1 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mVitalRatio1 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mMagicRatio1 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mLuckRatio1 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mPowerRatio2 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mSpeedRatio2 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mVitalRatio2 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mMagicRatio2 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mLuckRatio2 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mPowerRatio3 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mSpeedRatio3 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mVitalRatio3 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mMagicRatio3 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mLuckRatio3 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mPowerRatio4 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mSpeedRatio4 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mVitalRatio4 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mMagicRatio4 = rbin.ReadSingle();
		mPlayerBattleParam.mTmp.mLuckRatio4 = rbin.ReadSingle();
		//	skill
		mPlayerBattleParam.mSkill.mSkillNo = rbin.ReadInt32();
		//	job type
		mPlayerJobType = (E_JOB_TYPE)rbin.ReadInt32();
		//	field
		mFieldNo = rbin.ReadInt32();
		// These read back the three zeros that Serialize writes for the field position.
		mFieldIndex = rbin.ReadInt32();
		mFieldResourceNo = rbin.ReadInt32();
		//	pet dead field
		mPetDeadFieldNo = rbin.ReadInt32();
		mPetDeadFieldIndex = rbin.ReadInt32();
		mPetDeadPos.x = rbin.ReadSingle();
		mPetDeadPos.y = rbin.ReadSingle();
		mPetDeadItem.mType = (E_ITEM_TYPE)rbin.ReadInt32();
		mPetDeadItem.mID = rbin.ReadInt32();
		mPetDeadItem.mNum = rbin.ReadInt32();
		//	player dead field
		mPlayerDeadFieldNo = rbin.ReadInt32();
		mPlayerDeadFieldIndex = rbin.ReadInt32();
		mPlayerDeadPos.x = rbin.ReadSingle();
		mPlayerDeadPos.y = rbin.ReadSingle();
		//	ゲーム内時間
		mGameTime.TotalSecond = rbin.ReadInt64();
		mGameTime.HourMax = rbin.ReadInt32();
		//	アイテム落した時に持っていたアイテム
		for( int i=0; i < mPlayerDeadItem.mOwnItem.Length; ++i )
		{
			mPlayerDeadItem.mOwnItem[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mPlayerDeadItem.mOwnItem[ i ].mID = rbin.ReadInt32();
			mPlayerDeadItem.mOwnItem[ i ].mNum= rbin.ReadInt32();
		}
		for( int i=0; i < mPlayerDeadItem.mOwnWeapon.Length; ++i )
		{
			mPlayerDeadItem.mOwnWeapon[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mPlayerDeadItem.mOwnWeapon[ i ].mID = rbin.ReadInt32();
			mPlayerDeadItem.mOwnWeapon[ i ].mNum= rbin.ReadInt32();
		}
		for( int i=0; i < mPlayerDeadItem.mOwnProtector.Length; ++i )
		{
			mPlayerDeadItem.mOwnProtector[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mPlayerDeadItem.mOwnProtector[ i ].mID = rbin.ReadInt32();
			mPlayerDeadItem.mOwnProtector[ i ].mNum= rbin.ReadInt32();
		}
		for( int i=0; i < mPlayerDeadItem.mOwnPet.Length; ++i )
		{
			mPlayerDeadItem.mOwnPet[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mPlayerDeadItem.mOwnPet[ i ].mID = rbin.ReadInt32();
			mPlayerDeadItem.mOwnPet[ i ].mNum= rbin.ReadInt32();
		}
		//	persona 装備
		mEquip.mWeapon.mType = (E_ITEM_TYPE)rbin.ReadInt32();
		mEquip.mWeapon.mID   = rbin.ReadInt32();
		mEquip.mWeapon.mNum  = rbin.ReadInt32();
		mEquip.mProtector.mType = (E_ITEM_TYPE)rbin.ReadInt32();
		mEquip.mProtector.mID   = rbin.ReadInt32();
		mEquip.mProtector.mNum  = rbin.ReadInt32();
		mEquip.mItem1.mType = (E_ITEM_TYPE)rbin.ReadInt32();
		mEquip.mItem1.mID   = rbin.ReadInt32();
		mEquip.mItem1.mNum  = rbin.ReadInt32();
		mEquip.mItem2.mType = (E_ITEM_TYPE)rbin.ReadInt32();
		mEquip.mItem2.mID   = rbin.ReadInt32();
		mEquip.mItem2.mNum  = rbin.ReadInt32();
		mEquip.mItem3.mType = (E_ITEM_TYPE)rbin.ReadInt32();
		mEquip.mItem3.mID   = rbin.ReadInt32();
		mEquip.mItem3.mNum  = rbin.ReadInt32();
		mEquip.mPet.mType = (E_ITEM_TYPE)rbin.ReadInt32();
		mEquip.mPet.mID   = rbin.ReadInt32();
		mEquip.mPet.mNum  = rbin.ReadInt32();
		//	item 所持アイテム
		for( int i=0; i < mItem.mOwnItem.Length; ++i )
		{
			mItem.mOwnItem[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mItem.mOwnItem[ i ].mID = rbin.ReadInt32();
			mItem.mOwnItem[ i ].mNum= rbin.ReadInt32();
		}
		for( int i=0; i < mItem.mOwnWeapon.Length; ++i )
		{
			mItem.mOwnWeapon[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mItem.mOwnWeapon[ i ].mID = rbin.ReadInt32();
			mItem.mOwnWeapon[ i ].mNum= rbin.ReadInt32();
		}
		for( int i=0; i < mItem.mOwnProtector.Length; ++i )
		{
			mItem.mOwnProtector[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mItem.mOwnProtector[ i ].mID = rbin.ReadInt32();
			mItem.mOwnProtector[ i ].mNum= rbin.ReadInt32();
		}
		for( int i=0; i < mItem.mOwnPet.Length; ++i )
		{
			mItem.mOwnPet[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mItem.mOwnPet[ i ].mID = rbin.ReadInt32();
			mItem.mOwnPet[ i ].mNum= rbin.ReadInt32();
		}
		//	宝箱から入手したアイテム（未拾得）
		for( int i=0; i < mGetItem.mOwnItem.Length; ++i )
		{
			mGetItem.mOwnItem[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mGetItem.mOwnItem[ i ].mID = rbin.ReadInt32();
			mGetItem.mOwnItem[ i ].mNum= rbin.ReadInt32();
		}
		for( int i=0; i < mGetItem.mOwnWeapon.Length; ++i )
		{
			mGetItem.mOwnWeapon[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mGetItem.mOwnWeapon[ i ].mID = rbin.ReadInt32();
			mGetItem.mOwnWeapon[ i ].mNum= rbin.ReadInt32();
		}
		for( int i=0; i < mGetItem.mOwnProtector.Length; ++i )
		{
			mGetItem.mOwnProtector[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mGetItem.mOwnProtector[ i ].mID = rbin.ReadInt32();
			mGetItem.mOwnProtector[ i ].mNum= rbin.ReadInt32();
		}
		for( int i=0; i < mGetItem.mOwnPet.Length; ++i )
		{
			mGetItem.mOwnPet[ i ].mType = (E_ITEM_TYPE)rbin.ReadInt32();
			mGetItem.mOwnPet[ i ].mID = rbin.ReadInt32();
			mGetItem.mOwnPet[ i ].mNum= rbin.ReadInt32();
		}
		
		// パワーアップ情報
		mPowerUp.mPower					= rbin.ReadInt32();
		mPowerUp.mSpeed					= rbin.ReadInt32();
		mPowerUp.mVital					= rbin.ReadInt32();
		mPowerUp.mMagic					= rbin.ReadInt32();
		mPowerUp.mLuck					= rbin.ReadInt32();
		mPowerUp.mMove					= rbin.ReadInt32();
		mPowerUp.mType					= (E_POWERUP_TYPE)rbin.ReadInt32();
		
		//オプション用データ
		mOptionData.mBGMSetting			= rbin.ReadInt32();
		mOptionData.mSESetting			= rbin.ReadInt32();

		//ログイン時刻情報
		long login_time_ticks			= rbin.ReadInt64();
		// new DateTime(ticks) restores the moment but not the original DateTimeKind.
		mLoginTime.LoginTime			= new System.DateTime( login_time_ticks );
		mLoginTime.LoginCount			= rbin.ReadInt32();
		
		//宝箱の入手確率補正
		mTreasureProbCor.mProbPoor		= rbin.ReadInt32();
		mTreasureProbCor.mProbNormal	= rbin.ReadInt32();
		mTreasureProbCor.mProbRare		= rbin.ReadInt32();
		mTreasureProbCor.mProbSuperRare	= rbin.ReadInt32();
		//	EXP補正値
		mExpCor							= rbin.ReadInt32();
		//	お金補正値
		mMoneyCor						= rbin.ReadInt32();
		//エンカウント補正値
		mEncountCor						= rbin.ReadInt32();
		//	周回数
		mLoopCount						= rbin.ReadInt32();
		//	死の行進発動済みかどうか
		mIsDeathMarch					= rbin.ReadBoolean();
		//	ステージクリアかどうか
		mIsClearStage					= rbin.ReadBoolean();
		//	逃げた状態
		mIsEscapeStage					= rbin.ReadBoolean();

		{
			// The stored length decides how many flags are read into the existing 1024-entry
			// array; entries beyond that length keep their current values.
			int flag_work_length = rbin.ReadInt32();
			for (int i = 0; i < flag_work_length; i++) {
				mFlagWork[i] = rbin.ReadInt32();
			}
		}
	}
	
	/**
	 * アイテムを入手した時のコールバック
	 * @param item	アイテム
	 */ 
	public void CallbackSetItem( Item item )
	{
		// Turns an item into its new-item flag by adding the item ID to a per-type base; for
		// example, a weapon with ID 3 sets NEW_WEAPON_GET_00 + 3. It also runs when an existing
		// stack grows, which sets the same flag again. Other types leave the number at -1, and no
		// flag is set.
		int flag_no = -1;
		switch( item.mType )
		{
		case E_ITEM_TYPE.ITEM:		flag_no = GameFlag.NEW_ITEM_GET_00		+ item.mID;	break;
		case E_ITEM_TYPE.WEAPON:	flag_no = GameFlag.NEW_WEAPON_GET_00	+ item.mID;	break;
		case E_ITEM_TYPE.PROTECTOR:	flag_no = GameFlag.NEW_PROTECTOR_GET_00	+ item.mID;	break;
		case E_ITEM_TYPE.PET:		flag_no = GameFlag.NEW_PET_GET_00		+ item.mID;	break;
		}
		if( flag_no >= 0 )
		{
			NgFlag.SetFlag( flag_no );
		}
	}
}
