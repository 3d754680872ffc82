//--------------------------------------------------------------------
//	キャラクター戦闘パラメータ
//--------------------------------------------------------------------

//能力について説明します
//
//基礎体力は職業タイプによって本来の実力値からくる数値です
//職業性質依存、レベル依存ではない要素も含まれています
//本来、基礎体力という言葉はダメ数式内では出てきません
//最大HPに影響を与える本質的要素は最大HPだからです
//
//最大HPはレベルと基礎体力に依存して計算出来ます(BattleOperatorのスクリプト内にある)
//
//レベルは能動経験値・受動経験値に依存します
//現在のレベルは int LV
//次レベルの必要経験値は int Next
//現在の能動経験値は int Experience
//
//基礎体力は職業タイプと直接影響しない要素と合わせて
//実際のダメージ算出に用いられる能力値が決まります
//パラメータの数値変更は6種類(基礎体力なので能力自体は5つ)
//具体的には
//実際のダメージ計算で使われるのは	int mPower, int mSpeed, int mVital, int mMagic, int mLuck
//HPでの変更の場合、HP計算は別スクリプトにある
//最大HPの変更にも影響が及ぶため
//HP変更がMaxを上回った場合には
//	Vital変更
//	経験値変更
//	武器変更
//	防具変更
//	以上を行った場合に影響が及び最大HPが変化することがあるので注意も必要


/// <summary>
/// DB上にはない
/// 計算データによって計算を行う
/// </summary>
public struct BattleParam
{
	/// <summary>
	/// Base ability values that the AddMax* methods below raise or lower; each is capped at
	/// S_MAX_BASE_PARAM on the way up but has no lower bound.
	/// </summary>
	public BattleLvParam		mBase;						//基礎体力
	/// <summary>
	/// Current and maximum HP and stamina; the HP helpers below read the maximum from
	/// BattleOperator.CalcMaxHP rather than from this field's MaxHP.
	/// </summary>
	public BattleVitalParam		mVital;						//HP
	public BattleWeaponParam	mWeapon;					//武器
	public BattleProtectorParam	mProtector;					//防具
	public BattleLVParam		mLV;						//LV(Virtualプレイヤーのみ使用)
	/// <summary>
	/// Battle-only modifiers; the constructor and BattleTemporaryParam.Clear put them into the same
	/// neutral state.
	/// </summary>
	public BattleTemporaryParam	mTmp;						//ステートなど計算影響式
	public BattleSkillParam		mSkill;						//スキルパラメータ



	/// <summary>
	/// All stats are set straight from the arguments with no clamping, so values above the S_MAX_*
	/// caps are kept until an Add method touches them. Equipment, bonus and temporary modifiers
	/// start neutral.
	/// </summary>
	public BattleParam(
		int power,
		int speed,
		int vital,
		int magic,
		int luck,
		int maxHp,
		int lv,
		int exp,
		int money,
		int treasure,
		int maxStamina = 0
	){
		mBase.mPower = power;
		mBase.mSpeed = speed;
		mBase.mVital = vital;
		mBase.mMagic = magic;
		mBase.mLuck = luck;
		// Chained assignment gives the character full HP and full stamina at creation; with the
		// default maxStamina of 0 both stamina values are 0.
		mVital.MaxHP = mVital.mHP = maxHp;
		mVital.mMaxStamina = mVital.mStamina = maxStamina;

		mWeapon.mWeight = mWeapon.mAttack = 0;
		mProtector.mWeight = mProtector.mDeffence = 0;

		mLV.mLV = lv;
		// The next-level requirement is derived only from the level, e.g. lv 5 gives mNext 50 and
		// lv 0 gives 0; the exp argument plays no part in it.
		mLV.mNext = mLV.mLV * 10;
		mLV.mExperience = exp;
		mLV.mMoney = money;
		mLV.mTreasure = treasure;
		mLV.mBonus = 0;

		mTmp.mRndSpeed = 0;
		mTmp.mPower1 = 0;
		mTmp.mSpeed1 = 0;
		mTmp.mVital1 = 0;
		mTmp.mMagic1 = 0;
		mTmp.mLuck1 = 0;

		mTmp.mPowerUp = 0;
		mTmp.mSpeedUp = 0;
		mTmp.mVitalUp = 0;
		mTmp.mMagicUp = 0;
		mTmp.mLuckUp = 0;

		mTmp.mMaxHP = 0;

		// Ratios start at 1 and the additive fields at 0, so multiplying or adding them leaves a
		// stat unchanged until a state changes them.
		mTmp.mPowerRatio1 = 1f;
		mTmp.mSpeedRatio1 = 1f;
		mTmp.mVitalRatio1 = 1f;
		mTmp.mMagicRatio1 = 1f;
		mTmp.mLuckRatio1 = 1f;

		mTmp.mPowerRatio2 = 1f;
		mTmp.mSpeedRatio2 = 1f;
		mTmp.mVitalRatio2 = 1f;
		mTmp.mMagicRatio2 = 1f;
		mTmp.mLuckRatio2 = 1f;

		mTmp.mPowerRatio3 = 1f;
		mTmp.mSpeedRatio3 = 1f;
		mTmp.mVitalRatio3 = 1f;
		mTmp.mMagicRatio3 = 1f;
		mTmp.mLuckRatio3 = 1f;
		
		mTmp.mPowerRatio4 = 1f;
		mTmp.mSpeedRatio4 = 1f;
		mTmp.mVitalRatio4 = 1f;
		mTmp.mMagicRatio4 = 1f;
		mTmp.mLuckRatio4 = 1f;

		// -1 is stored here rather than the struct default of 0.
		mSkill.mSkillNo = -1;
	}

	//----------------------------------------------
	//定数
	//----------------------------------------------
	public static readonly int	S_MAX_MONEY = 9999999;
	public static readonly int	S_MAX_EXP = 9999999;
	public static readonly int	S_MAX_BONUS = 99999999;
	/// <summary>
	/// Shared by the five base-stat methods and also by AddMaxStamina as its ceiling.
	/// </summary>
	public static readonly int	S_MAX_BASE_PARAM = 999;
	public static readonly int	S_MAX_HP = 99999;
	public static readonly int	S_MAX_LV = 999;

	//----------------------------------------------
	//HP関連
	//----------------------------------------------
	public void RecoverHP( int recover )
	{
		// The ceiling comes from BattleOperator.CalcMaxHP, not from mVital.MaxHP, so it can depend
		// on whatever that method reads from this struct.
		int player_maxhp = BattleOperator.CalcMaxHP(this);
		// Only the upper bound is enforced; a negative recover lowers HP with no floor, e.g. HP 5
		// with recover -8 leaves -3.
		mVital.mHP += recover;
		
		if(mVital.mHP > player_maxhp)
		{
			mVital.mHP = player_maxhp;
		}
	}
	//----------------------------------------------
	//完全回復
	//----------------------------------------------
	public void RecoverMaxHP()
	{
		//----------------------------------------------
		//最大HPを計算する
		//----------------------------------------------
		int player_maxhp = BattleOperator.CalcMaxHP(this);
		// HP is set to the computed maximum whether it was below or above it.
		mVital.mHP = player_maxhp;

	} // RecoverMaxHP

	//----------------------------------------------
	//スタミナ増減
	//----------------------------------------------
	public void AddStamina(int addMaxValue) {
		// The result is clamped to 0..mMaxStamina, e.g. stamina 10, max 20, add 15 gives 25 and
		// then 20; add -30 gives -20 and then 0.
		mVital.mStamina += addMaxValue;
		if (mVital.mStamina < 0) {
			mVital.mStamina = 0;
		}
		else if(mVital.mStamina > mVital.mMaxStamina) {
			mVital.mStamina = mVital.mMaxStamina;
		}
	}

	//----------------------------------------------
	//スタミナ上限増減
	//----------------------------------------------
	public void AddMaxStamina(int addMaxValue) {
		// Only the maximum changes. Current stamina is not lowered with it, so after a decrease
		// mStamina can sit above mMaxStamina until AddStamina clamps it.
		mVital.mMaxStamina += addMaxValue;
		// Stamina uses the base-parameter cap of 999, not S_MAX_HP.
		if (mVital.mMaxStamina >= S_MAX_BASE_PARAM) {
			mVital.mMaxStamina = S_MAX_BASE_PARAM;
		}
	}

	//----------------------------------------------
	//最大HP値の変更
	//	＋ー値
	//----------------------------------------------
	public void AddMaxHp( int addMaxValue , bool isMaxHP )
	{
		//----------------------------------------------
		//最大値を取得する
		//----------------------------------------------
		mVital.MaxHP += addMaxValue;

		//----------------------------------------------
		//最大値以上を超えた場合は制限値で留める
		//----------------------------------------------
		if(mVital.MaxHP > S_MAX_HP)
		{
			// Capping happens before the optional full recovery, so RecoverMaxHP runs against the
			// already clamped value.
			mVital.MaxHP = S_MAX_HP;
		}

		//----------------------------------------------
		//指定があれば全回復する
		//----------------------------------------------
		if(isMaxHP == true)
		{
			// Refills HP from BattleOperator.CalcMaxHP, not from the MaxHP value just adjusted;
			// with isMaxHP false, current HP is left as it was.
			RecoverMaxHP();
		}

	} // AddMaxHp

	//----------------------------------------------
	//ボーナス値の変更
	//	＋ー値
	//----------------------------------------------
	public void AddMaxBonus( int addMaxBonus )
	{
		//----------------------------------------------
		//最大値を取得する
		//----------------------------------------------
		mLV.mBonus += addMaxBonus;

		//----------------------------------------------
		//最大値以上を超えた場合は制限値で留める
		//----------------------------------------------
		if(mLV.mBonus > S_MAX_BONUS)
		{
			mLV.mBonus = S_MAX_BONUS;
		}

	} // AddMaxBonus

	//----------------------------------------------
	//力増減
	//----------------------------------------------
	public void AddMaxPower( int addMaxValue )
	{
		//----------------------------------------------
		//最大値を取得する
		//----------------------------------------------
		mBase.mPower += addMaxValue;

		//----------------------------------------------
		//最大値以上を超えた場合は制限値で留める
		//----------------------------------------------
		if(mBase.mPower > S_MAX_BASE_PARAM)
		{
			mBase.mPower = S_MAX_BASE_PARAM;
		}

	} // AddMaxPower

	//----------------------------------------------
	//速さ増減
	//----------------------------------------------
	public void AddMaxSpeed( int addMaxValue )
	{
		//----------------------------------------------
		//最大値を取得する
		//----------------------------------------------
		mBase.mSpeed += addMaxValue;
		
		//----------------------------------------------
		//最大値以上を超えた場合は制限値で留める
		//----------------------------------------------
		if(mBase.mSpeed > S_MAX_BASE_PARAM)
		{
			mBase.mSpeed = S_MAX_BASE_PARAM;
		}
		
	} // AddMaxSpeed


	//----------------------------------------------
	//生命増減
	//----------------------------------------------
	public void AddMaxVital( int addMaxValue )
	{
		//----------------------------------------------
		//最大値を取得する
		//----------------------------------------------
		mBase.mVital += addMaxValue;

		//----------------------------------------------
		//最大値以上を超えた場合は制限値で留める
		//----------------------------------------------
		if(mBase.mVital > S_MAX_BASE_PARAM)
		{
			mBase.mVital = S_MAX_BASE_PARAM;
		}
		
	} // AddMaxVital

	//----------------------------------------------
	//魔力増減
	//----------------------------------------------
	public void AddMaxMagic( int addMaxValue )
	{
		//----------------------------------------------
		//最大値を取得する
		//----------------------------------------------
		mBase.mMagic += addMaxValue;
		
		//----------------------------------------------
		//最大値以上を超えた場合は制限値で留める
		//----------------------------------------------
		if(mBase.mMagic > S_MAX_BASE_PARAM)
		{
			mBase.mMagic = S_MAX_BASE_PARAM;
		}
		
	} // AddMaxMagic
	
	//----------------------------------------------
	//運増減
	//----------------------------------------------
	public void AddMaxLuck( int addMaxValue )
	{
		//----------------------------------------------
		//最大値を取得する
		//----------------------------------------------
		mBase.mLuck += addMaxValue;
		
		//----------------------------------------------
		//最大値以上を超えた場合は制限値で留める
		//----------------------------------------------
		if(mBase.mLuck > S_MAX_BASE_PARAM)
		{
			mBase.mLuck = S_MAX_BASE_PARAM;
		}
		
	} // AddMaxLuck
	
	//----------------------------------------------
	//金を増やす
	//----------------------------------------------
	public void AddMoney( int money )
	{
		//----------------------------------------------
		//現在の金額に
		//与えられる値を加算
		//----------------------------------------------
		int lLastMoney = mLV.mMoney;
		lLastMoney += money;
		
		//----------------------------------------------
		//現在の金額はマックス以上になるならば
		//マックスに留める
		//----------------------------------------------
		if(lLastMoney > S_MAX_MONEY)
		{
			lLastMoney = S_MAX_MONEY;
		}
		
		//----------------------------------------------
		//最終的な金額を
		//経験値パラメータに設定する
		//----------------------------------------------
		mLV.mMoney = lLastMoney;

	} // AddMoney
	
	//----------------------------------------------
	//基礎パラメータをカンストしているかどうか
	//----------------------------------------------
	public bool IsMaxBaseParam( E_JOB_TYPE jobType )
	{
		//----------------------------------------------
		//基礎パラメータ取得
		//----------------------------------------------
		int lPower = mBase.mPower;
		int lSpeed = mBase.mSpeed;
		int lVital = mBase.mVital;
		int lMagic = mBase.mMagic;
		int lLuck = mBase.mLuck;
		
		//----------------------------------------------
		//職業依存で計算
		//力、生命、速さ、運と
		//魔、生命、速さ、運の二種類で計算する
		//----------------------------------------------
		switch( jobType )
		{
		//----------------------------------------------
		//基礎体力だから単純力技戦士パターンです！
		//----------------------------------------------
		case E_JOB_TYPE.WARRIOR:
			// A warrior counts as maxed when power, speed, vital and luck are all at least 999;
			// magic is ignored. Using >= also accepts values that exceed the cap, as the
			// constructor can set.
			if(	lPower >= S_MAX_BASE_PARAM &&
				lSpeed >= S_MAX_BASE_PARAM &&
				lVital >= S_MAX_BASE_PARAM &&
				lLuck >= S_MAX_BASE_PARAM	)
			{
				return true;
			}
			break;
		//----------------------------------------------
		//基礎体力だから単純魔法使いパターンです！
		//----------------------------------------------
		case E_JOB_TYPE.WIZARD:
			// A wizard checks magic in place of power, so power is ignored; the other three stats
			// are the same as for a warrior.
			if(	lMagic >= S_MAX_BASE_PARAM &&
				lSpeed >= S_MAX_BASE_PARAM &&
				lVital >= S_MAX_BASE_PARAM &&
				lLuck >= S_MAX_BASE_PARAM	)
			{
				return true;
			}
			break;


		} // switch

		// Reached when the checked stats fall short, and for any job type other than WARRIOR and
		// WIZARD, which therefore never count as maxed.
		return false;

	} // IsMaxBaseParam



} // struct



//--------------------------------------------------------------------
//HP
//--------------------------------------------------------------------
public struct BattleVitalParam
{
	public int mHP;								//現在のHP
	/// <summary>
	/// Kept private behind MaxHP, but the property adds no checks, so any int can be stored.
	/// </summary>
	private int	mMaxHP;							//最大HP
	public int		mStamina;					//現在のスタミナ
	public int		mMaxStamina;				//最大スタミナ

	//----------------------------------------------
	//最大体力取得
	//----------------------------------------------
	public int MaxHP
	{
		// Plain pass-through; callers such as AddMaxHp apply their own capping.
		get { return mMaxHP; }
		set { mMaxHP = value; }

	} // MaxHP

} // struct

//--------------------------------------------------------------------
//バトルテンポラリー
//	ゲーム中にしか使わない設定のパラメータ
//--------------------------------------------------------------------
public struct BattleTemporaryParam
{
	/// <summary>
	/// Reset to 0 by Clear and by the BattleParam constructor, along with every other int field
	/// here.
	/// </summary>
	public int mRndSpeed;						//最大LVが処理の基準の場合(バトル速度がランダムになる)
	public int mPower1;							//力１段階(乗算)
	public int mSpeed1;							//速さ１段階(乗算)
	public int mVital1;							//生命１段階(乗算)
	public int mMagic1;							//魔力１段階(乗算)
	public int mLuck1;							//運１段階(乗算)
	public int mPowerUp;						//力増幅段階(加算)
	public int mSpeedUp;						//速さ増幅段階(加算)
	public int mVitalUp;						//生命増幅段階(加算)
	public int mMagicUp;						//魔力増幅段階(比率乗算)
	public int mLuckUp;							//運増幅段階(比率乗算)

	/// <summary>
	/// Additive modifier, so 0 is its neutral value.
	/// </summary>
	public int mMaxHP;							//最大HP段階(加算)

	/// <summary>
	/// The float ratios come in four groups of five stats each, and all of them are neutral at 1.
	/// </summary>
	public float mPowerRatio1;					//力１段階(乗算)
	public float mSpeedRatio1;					//速さ１段階(乗算)
	public float mVitalRatio1;					//生命１段階(乗算)
	public float mMagicRatio1;					//魔力１段階(乗算)
	public float mLuckRatio1;					//運１段階(乗算)

	public float mPowerRatio2;					//力２段階(乗算)
	public float mSpeedRatio2;					//速さ２段階(乗算)
	public float mVitalRatio2;					//生命２段階(乗算)
	public float mMagicRatio2;					//魔力２段階(乗算)
	public float mLuckRatio2;					//運２段階(乗算)

	public float mPowerRatio3;					//力３段階(乗算)
	public float mSpeedRatio3;					//速さ３段階(乗算)
	public float mVitalRatio3;					//生命３段階(乗算)
	public float mMagicRatio3;					//魔力３段階(乗算)
	public float mLuckRatio3;					//運３段階(乗算)

	public float mPowerRatio4;					//力４段階(乗算)
	public float mSpeedRatio4;					//速さ４段階(乗算)
	public float mVitalRatio4;					//生命４段階(乗算)
	public float mMagicRatio4;					//魔力４段階(乗算)
	public float mLuckRatio4;					//運４段階(乗算)

	//----------------------------------------------
	//クリア
	//----------------------------------------------
	public void Clear()
	{
		// Must stay in step with the mTmp block in the BattleParam constructor so that a cleared
		// struct and a newly built one start out the same. Because this is a struct, Clear only
		// resets the copy it is called on.
		mRndSpeed = 0;
		mPower1 = 0;
		mSpeed1 = 0;
		mVital1 = 0;
		mMagic1 = 0;
		mLuck1 = 0;
		mPowerUp = 0;
		mSpeedUp = 0;
		mVitalUp = 0;
		mMagicUp = 0;
		mLuckUp = 0;

		mMaxHP = 0;

		mPowerRatio1 = 1f;
		mSpeedRatio1 = 1f;
		mVitalRatio1 = 1f;
		mMagicRatio1 = 1f;
		mLuckRatio1 = 1f;

		mPowerRatio2 = 1f;
		mSpeedRatio2 = 1f;
		mVitalRatio2 = 1f;
		mMagicRatio2 = 1f;
		mLuckRatio2 = 1f;

		mPowerRatio3 = 1f;
		mSpeedRatio3 = 1f;
		mVitalRatio3 = 1f;
		mMagicRatio3 = 1f;
		mLuckRatio3 = 1f;
		
		mPowerRatio4 = 1f;
		mSpeedRatio4 = 1f;
		mVitalRatio4 = 1f;
		mMagicRatio4 = 1f;
		mLuckRatio4 = 1f;

	} // Clear

} // BattleTemporaryParam
