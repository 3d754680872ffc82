using UnityEngine;

/// <summary>
/// A class that controls the drops that enemies leave behind.
/// </summary>
public class EnemyDrop
{
    /// <summary>
    /// Money sprite.
    /// </summary>
    private TalvoVel.NgSprite mSPMoney = null;

    /// <summary>
    /// Power up sprite.
    /// </summary>
    private TalvoVel.NgSprite mSPPowerUp = null;

    /// <summary>
    /// effect
    /// </summary>
    private Effect2D mEftMoney = null;

    /// <summary>
    /// effect
    /// </summary>
    private Effect2D mEftPowerUp = null;

    /// <summary>
    /// Speed of Power Up
    /// </summary>
    private Vector2 mSpeed1;

    /// <summary>
    /// Speed of Money
    /// </summary>
    private Vector2 mSpeed2;

    /// <summary>
    /// Power Up bounce count
    /// </summary>
    private int mDropCount1;

    /// <summary>
    /// Money bounce count
    /// </summary>
    private int mDropCount2;

    /// <summary>
    /// Power Up index number
    /// </summary>
    private int mPowerUpIndex;

	/// <summary>
	/// Amount of money granted on pickup
	/// </summary>
	private int mMoney;

    /// <summary>
    /// Enemy Drops Constructor
    /// </summary>
    /// <param name='pos'>Pos of an enemy.</param>
    /// <param name='money'>Money dropped</param>
    /// <param name='isLastEnemy'>True for the last enemy (no power up)</param>
    /// <param name='isNoDropGold'>True if no money is dropped</param>
    public EnemyDrop(Vector2 pos, int money, bool isLastEnemy,bool isNoDropGold)
    {
        // -----

		mMoney = money;

		if(money > 0){
			int max = GameData.Instance.PlayerMoneyCorrect;
			// Bonus is PlayerMoneyCorrect percent of the drop, rounded up, so any positive percent
			// adds at least 1; e.g. money 50 at 15 gives ceil(7.5) = 8, granting 58.
			int add = (int)Mathf.Ceil( money * ( max * 0.01f ) );
			mMoney += add;
		}
        mEftMoney = new Effect2D();
        mEftPowerUp = new Effect2D();

        // Initial velocities; the power up starts with less upward speed than the coin.
        mSpeed1 = new Vector2(0.15f, 2.0f);
        mSpeed2 = new Vector2(0.1f, 2.4f);

        // -----

        TalvoVel.NgSpriteMaterial mat = TalvoVel.NgSpriteMaterialDB.Instance.Search("tex_UI_battle000");
        // Without the material neither sprite is created, so IsEnd reports true at once.
        if (mat != null)
        {
            float width = 32.0f;
            float height = 32.0f;
            Vector2[] uv = mat.CalcUVPosition(896, 167, 928, 199);
            TalvoVel.NgSpriteData[] data
                = {
                    new TalvoVel.NgSpriteData( "body", width, height, new Vector2(), uv[0], uv[1], uv[2], uv[3], new Color32( 255, 255, 255, 255), new Color32( 255, 255, 255, 255),  new Color32( 255, 255, 255, 255), new Color32( 255, 255, 255, 255), 16.0f, 32.0f )
                };

            // The coin sprite exists only when gold is allowed and the adjusted amount is
            // positive; otherwise it stays null and IsEnd treats the coin as finished.
            if ( !isNoDropGold && mMoney > 0 )
            {
	            mSPMoney = new TalvoVel.NgSprite(data, mat, null, "EnemyDropMoney");
	            if (mSPMoney != null)
	            {
	                mSPMoney.SetPos(pos + new Vector2(-4.0f, -16.0f));
	                mSPMoney.SetLayer(CharaLayerDef.ENEMY_LAYER - 1);
	            }
	        }

            // The last enemy leaves no power up, so mSPPowerUp stays null.
            if (isLastEnemy == false)
            {
                // Pick one of six power ups at random
                mPowerUpIndex = Random.Range(0, 6);

                // Match the selected power up with the character's job to avoid dropping unavailable power ups
                E_JOB_TYPE playerJob = E_JOB_TYPE.NONE;
                {
                    GameData instance = GameData.Instance;

                    if ( instance != null )
                    {
                        playerJob = instance.PlayerJobType;
                    }
                }

                // Warriors never receive index 3 and wizards never receive index 0; the remapped
                // index takes the other's slot, so for those jobs it appears twice as often.
                if ( playerJob == E_JOB_TYPE.WARRIOR )
                {
                    // Warrior
                    if (mPowerUpIndex == 3) { mPowerUpIndex = 0; }
                }
                else if (playerJob == E_JOB_TYPE.WIZARD)
                {
                    // Wizard
                    if (mPowerUpIndex == 0) { mPowerUpIndex = 3; }
                }

                // Index selects the icon from the shared battle UI texture; the same index is
                // later passed to PowerUpCallback.
                switch (mPowerUpIndex)
                {
                    case 0: uv = mat.CalcUVPosition(928, 135, 960, 167); break;
                    case 1: uv = mat.CalcUVPosition(960, 135, 992, 167); break;
                    case 2: uv = mat.CalcUVPosition(992, 135, 1024, 167); break;
                    case 3: uv = mat.CalcUVPosition(928, 167, 960, 199); break;
                    case 4: uv = mat.CalcUVPosition(960, 167, 992, 199); break;
                    case 5: uv = mat.CalcUVPosition(992, 167, 1024, 199); break;
                }
                data = new TalvoVel.NgSpriteData[]
                    {
                        new TalvoVel.NgSpriteData( "body", width, height, new Vector2(), uv[0], uv[1], uv[2], uv[3], new Color32( 255, 255, 255, 255), new Color32( 255, 255, 255, 255),  new Color32( 255, 255, 255, 255), new Color32( 255, 255, 255, 255), 4.0f, 32.0f )
                    };
                mSPPowerUp = new TalvoVel.NgSprite(data, mat, null, "EnemyDropMoney");
                if (mSPPowerUp != null)
                {
                    mSPPowerUp.SetPos(pos + new Vector2(16.0f, 16.0f));
                    mSPPowerUp.SetLayer(CharaLayerDef.ENEMY_LAYER - 1);
                }
            }
        }
    }

    /// <summary>
    /// Enemy drop destructor
    /// </summary>
    public void Destroy()
    {
        // Effects are released before the sprites; each field is nulled so a repeated Destroy call
        // does nothing.
        if (mEftPowerUp != null)
        {
            mEftPowerUp.DeleteEffect();
            mEftPowerUp = null;
        }

        if (mEftMoney != null)
        {
            mEftMoney.DeleteEffect();
            mEftMoney = null;
        }

        if (mSPPowerUp != null)
        {
            mSPPowerUp.Destroy();
            mSPPowerUp = null;
        }
        if (mSPMoney != null)
        {
            mSPMoney.Destroy();
            mSPMoney = null;
        }
    }

    /// <summary>
    /// True if it's finished
    /// </summary>
    /// <returns>True if both drops are absent or finished</returns>
    public bool IsEnd()
    {
        // A drop counts as finished if it was never created or has been deactivated by pickup or
        // the boss event.
        bool powerUpEnd = false;
        if (mSPPowerUp == null)
            powerUpEnd = true;
        else
            powerUpEnd = mSPPowerUp.IsActive() == false;    // Ended when inactive

        bool moneyEnd = false;
        if (mSPMoney == null)
            moneyEnd = true;
        else
            moneyEnd = mSPMoney.IsActive() == false;    // Ended when inactive

        // End only if both are true
        return powerUpEnd && moneyEnd;
    }

    /// <summary>
    /// The method called every frame.
    /// </summary>
    public void Update()
    {
        if (mEftMoney != null)
        {
            mEftMoney.Update();
        }
        if (mEftPowerUp != null)
        {
            mEftPowerUp.Update();
        }

        bool existBossDestroyEvent = false;
        EventManage em = EventManage.Instance;
        if (em != null)
        {
            if (em.EventNo == E_EVENT_NO.BOSS_DESTROY)
            {
                existBossDestroyEvent = true;
            }
        }

        // Unlike the event check above, this dereferences EventManage.Instance and the player
        // interface with no null guard.
        EventInterface ei = EventManage.Instance.GetPlayerInterface();

        TalvoVel.NgSprite v = ei.GetSprite();

        // Ground line; a drop counts a bounce each time its next position reaches or passes below
        // this height.
        float yLimit = 220.0f;
        // Gravity pulls y down by 0.2 per frame while x gains 0.025, so both drops drift right as
        // they fall.
        mSpeed1 += new Vector2(0.025f, -0.2f);
        mSpeed2 += new Vector2(0.025f, -0.2f);

        if (mSPPowerUp != null)
        {
            if (mSPPowerUp.IsActive() == true)
            {
                if (mDropCount1 < 2)
                {
                    Vector2 pos = (Vector2)mSPPowerUp.GetPos();
                    pos += mSpeed1;
                    if (pos.y <= yLimit)
                    {
                        mSpeed1.x *= 0.6f;
                        // Bounce reverses vertical speed and keeps 90% of it, while horizontal
                        // speed keeps 60%.
                        mSpeed1.y = -mSpeed1.y * 0.9f;
                        // After the second ground contact the drop is pinned to the ground line
                        // and no longer moved, though it can still be picked up.
                        if (++mDropCount1 >= 2)
                        {
                            pos.y = yLimit;
                        }
                    }

                    mSPPowerUp.SetPos(pos);
                }

                TalvoVel.NgSpriteCollide collide = TalvoVel.NgSpriteUtility.DetectCollisionSprite(mSPPowerUp, v);
                if (collide.mIsContact == true)
                {
                    mEftPowerUp.CreateEffect("tex_effect", (Vector2)mSPPowerUp.GetPos(), 32.0f, 32.0f,
                                        CharaLayerDef.EFT_ITEM_GET_LAYER, Effect2DAnim.itemGetAnimClip, true);
                    mSPPowerUp.SetActive(false);
                    // Deactivating before the callback means this pickup is granted once, since
                    // later frames skip inactive sprites.
                    ei.PowerUpCallback(mPowerUpIndex);
                    SEPlayer.Play(E_SE_NO.ITEM_GET);

                }
                else if (existBossDestroyEvent == true)
                {
                    mSPPowerUp.SetActive(false);
                }
            }
        }

        if (mSPMoney != null && mSPMoney.IsActive()==true)
        {
            if (mDropCount2 < 2)
            {
                Vector2 pos = (Vector2)mSPMoney.GetPos();
                pos += mSpeed2;
                if (pos.y <= yLimit)
                {
                    mSpeed2.x *= 0.6f;
                    mSpeed2.y = -mSpeed2.y * 0.9f;
                    if (++mDropCount2 >= 2)
                    {
                        pos.y = yLimit;
                    }
                }

                mSPMoney.SetPos(pos);
            }

            TalvoVel.NgSpriteCollide collide = TalvoVel.NgSpriteUtility.DetectCollisionSprite(mSPMoney, v);
            if (collide.mIsContact == true)
            {
                mEftMoney.CreateEffect("tex_effect", (Vector2)mSPMoney.GetPos(), 32.0f, 32.0f,
                                    CharaLayerDef.EFT_ITEM_GET_LAYER, Effect2DAnim.itemGetAnimClip, true);
                mSPMoney.SetActive(false);
                // Grants the bonus-adjusted amount computed in the constructor, not the raw drop
                // value.
                ei.MoneyCallback(mMoney);
                SEPlayer.Play(E_SE_NO.BUY);
            }
        }
    }
}
