/*
 * Holds five parallel sprite arrays for a shop entry's attack, defence, weight, price and
 * owned-count values, each sized by spNum. Destroy releases every sprite and drops the arrays, and
 * Update only deactivates every non-null sprite.
 */
using UnityEngine;
using TalvoVel;

/// <summary>
/// メニューシステム内ショップＷＰ用構造体.
/// </summary>
public struct MenuShopWP
{
	/// <summary>
	/// 攻撃力値.
	/// </summary>
	public NgSprite[]	mSPAttack;
	/// <summary>
	/// 防御力値.
	/// </summary>
	public NgSprite[]	mSPDeffence;
	/// <summary>
	/// 重さ.
	/// </summary>
	public NgSprite[]	mSPWeight;
	/// <summary>
	/// 値段.
	/// </summary>
	public NgSprite[]	mSPMoney;
	/// <summary>
	/// 所有数.
	/// </summary>
	public NgSprite[]	mSPOwn;
	
	/// <summary>
	/// コンストラクタ.
	/// </summary>
	/// <param name="spNum">スプライト用配列数.</param>
	public		MenuShopWP (int spNum)
	{
		// A negative spNum makes these allocations throw OverflowException; the default struct
		// value instead leaves all five arrays null, which Destroy and Update both tolerate.
		mSPAttack = new NgSprite[spNum];
		mSPDeffence = new NgSprite[spNum];
		mSPWeight = new NgSprite[spNum];
		mSPMoney = new NgSprite[spNum];
		mSPOwn = new NgSprite[spNum];
	}
	
	/// <summary>
	/// 解放.
	/// </summary>
	public void	Destroy ()
	{
		// Because this is a struct, nulling the array fields affects only the copy Destroy is
		// called on, while the elements nulled inside the shared arrays are seen by every copy.
		if (mSPOwn != null) {
			for (int i = mSPOwn.Length - 1; i >= 0; i--) {
				if (mSPOwn [i] != null) {
					mSPOwn [i].Destroy ();
					mSPOwn [i] = null;
				}
			}
			mSPOwn = null;
		}	
		if (mSPMoney != null) {
			for (int i = mSPMoney.Length - 1; i >= 0; i--) {
				if (mSPMoney [i] != null) {
					mSPMoney [i].Destroy ();
					mSPMoney [i] = null;
				}
			}
			mSPMoney = null;
		}
		if (mSPWeight != null) {
			for (int i = mSPWeight.Length - 1; i >= 0; i--) {
				if (mSPWeight [i] != null) {
					mSPWeight [i].Destroy ();
					mSPWeight [i] = null;
				}
			}
			mSPWeight = null;
		}
		if (mSPDeffence != null) {
			for (int i = mSPDeffence.Length - 1; i >= 0; i--) {
				if (mSPDeffence [i] != null) {
					mSPDeffence [i].Destroy ();
					mSPDeffence [i] = null;
				}
			}
			mSPDeffence = null;
		}
		if (mSPAttack != null) {
			for (int i = mSPAttack.Length - 1; i >= 0; i--) {
				if (mSPAttack [i] != null) {
					mSPAttack [i].Destroy ();
					mSPAttack [i] = null;
				}
			}
			mSPAttack = null;
		}
	}
	
	/// <summary>
	/// 更新.
	/// </summary>
	public void	Update ()
	{
		// 攻撃力
		if (mSPAttack != null) {
			// Nothing in this method turns a sprite back on, so each call leaves all of these
			// sprites hidden.
			for (int i = 0; i < mSPAttack.Length; i++) {
				if (mSPAttack [i] != null) {
					mSPAttack [i].SetActive (false);
				}
			}
		}
		
		// 防御力
		if (mSPDeffence != null) {
			for (int i = 0; i < mSPDeffence.Length; i++) {
				if (mSPDeffence [i] != null) {
					mSPDeffence [i].SetActive (false);
				}
			}
		}
		
		// 重さ.
		if (mSPWeight != null) {
			for (int i = 0; i < mSPWeight.Length; i++) {
				if (mSPWeight [i] != null) {
					mSPWeight [i].SetActive (false);
				}
			}
		}
		
		// 値段.
		if (mSPMoney != null) {
			for (int i = 0; i < mSPMoney.Length; i++) {
				if (mSPMoney [i] != null) {
					mSPMoney [i].SetActive (false);
				}
			}
		}
		
		// 所持数.
		if (mSPOwn != null) {
			for (int i = 0; i < mSPOwn.Length; i++) {
				if (mSPOwn [i] != null) {
					mSPOwn [i].SetActive (false);
				}
			}
		}
	}
}
