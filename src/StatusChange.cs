/*
 * Tracks up to 16 timed status effects in a fixed array of StatusChangeWork slots and reports each
 * slot's lifecycle through a delegate. SetStatusChange does one of three things: it blocks debuffs
 * while INVALID_DEBUFF is held, refreshes the duration of a status already present, or fills the
 * first empty slot and reports START. Update reads Time.deltaTime, so it must run once per frame.
 * It counts every slot down, reports INTERVAL ticks that lower mRatio, and reports END before
 * clearing an expired slot. RecoverStatusChange removes debuffs by their position among debuff
 * slots.
 */
using System;
using UnityEngine;

public struct StatusChangeData
{
	public E_STATUS_CHANGE mStatus;
	public float mInterval;
	public float mTime;
	public float mRatioInter;
	public float mRatioFix;
	public int mProbability;

	public StatusChangeData(E_STATUS_CHANGE status, float interval, float time, float ratioInter, float ratioFix, int prob)
	{
		this.mStatus = status;
		this.mInterval = interval;
		this.mTime = time;
		this.mRatioInter = ratioInter;
		this.mRatioFix = ratioFix;
		this.mProbability = prob;
	}
}

public struct StatusChangeWork
{
	public E_STATUS_CHANGE mStatus;
	public float mInterval;
	public float mIntervalLength;

	public float mTime;
	public float mRatio;

	public float mRatioInter;
	public float mRatioFix;

	public int mCurseIndex;

	/// <summary>
	/// This is only called for a slot that is already empty. mRatio starts at 1, and mCurseIndex
	/// comes from the int overload of Random.Range, so it is 0 to 3.
	/// </summary>
	public void Set(E_STATUS_CHANGE status, float interval, float time, float ratioInter, float ratioFix)
	{ 
		int curseIndex = UnityEngine.Random.Range(0, 4);

		this.mStatus = status;
		this.mInterval = interval;
		this.mIntervalLength = interval;
		this.mTime = time;
		this.mRatio = 1f;
		this.mRatioInter = ratioInter;
		this.mRatioFix = ratioFix;
		this.mCurseIndex = curseIndex;
	}

	/// <summary>
	/// Re-applying an active status only resets mTime: the interval, ratio and curse index keep
	/// running, and no second START is reported.
	/// </summary>
	public void Override(E_STATUS_CHANGE status, float interval, float time, float ratioInter, float ratioFix)
	{
		if (mStatus != status) return;
		this.mTime = time;
	}

	public void Clear()
	{
		this.mStatus = E_STATUS_CHANGE.NONE;
		this.mInterval = 0;
		this.mIntervalLength = 0;
		this.mTime = 0;
		this.mRatio = 1;
		this.mRatioInter = 0.01f;
		this.mRatioFix = 1;
		this.mCurseIndex = 0;
	}
}	

public class StatusChange
{
	private StatusChangeWork[] mWorkList;

	private DelegateStatusChange mChangeDelegate;

	public StatusChange(DelegateStatusChange changeDelegate)
	{
		mWorkList = new StatusChangeWork[16];
		mChangeDelegate = changeDelegate;
	}

	/// <summary>
	/// INVALID_DEBUFF and REGENE are the only buffs. Any other member, including one added later,
	/// is treated as a debuff.
	/// </summary>
	public static E_STATUS_CHANGE_TYPE GetType(E_STATUS_CHANGE status)
	{
		switch (status)
		{
			case E_STATUS_CHANGE.NONE:
				return E_STATUS_CHANGE_TYPE.NONE;

			case E_STATUS_CHANGE.INVALID_DEBUFF:
			case E_STATUS_CHANGE.REGENE:
				return E_STATUS_CHANGE_TYPE.BUFF;

			default:
				return E_STATUS_CHANGE_TYPE.DEBUFF;
		}
	}

	public void SetStatusChange(E_STATUS_CHANGE status, float interval, float time, float ratioInter, float ratioFix)
	{
		if(mWorkList == null)
		{
			return;
		}

		E_STATUS_CHANGE_TYPE type = GetType(status);

		// This check runs before the duplicate search, so while INVALID_DEBUFF is held no debuff
		// is added or refreshed. Debuffs already present are not removed here.
		if (type == E_STATUS_CHANGE_TYPE.DEBUFF)
		{
			for(int i=0; i<mWorkList.Length; i++)
			{
				if(mWorkList[i].mStatus == E_STATUS_CHANGE.INVALID_DEBUFF)
				{
					return;
				}
			}
		}

		for (int i = 0; i < mWorkList.Length; i++)
		{
			if (mWorkList[i].mStatus == status)
			{
				mWorkList[i].Override(status, interval, time, ratioInter, ratioFix);
				return;
			}
		}

		// If all 16 slots are taken, the new status is dropped without a START call.
		for (int i = 0; i < mWorkList.Length; i++)
		{
			if (mWorkList[i].mStatus == E_STATUS_CHANGE.NONE)
			{
				mWorkList[i].Set(status, interval, time, ratioInter, ratioFix);
				// In the delegate arguments ratioFix comes before ratioInter, which is the reverse
				// of the Set parameters.
				mChangeDelegate(E_STATUS_CHANGE_TIMING.START, mWorkList[i].mStatus, mWorkList[i].mRatio, mWorkList[i].mRatioFix, mWorkList[i].mRatioInter, mWorkList[i].mCurseIndex);
				break;
			}
		}
	}

	public int GetStatusNum()
	{
		int num = 0;
		if(mWorkList == null)
		{
			return num;
		}
		foreach(StatusChangeWork work in mWorkList)
		{
			if(work.mStatus != E_STATUS_CHANGE.NONE)
			{
				num++;
			}
		}
		return num;
	}

	public int GetDebuffStatusNum()
	{
		int num = 0;
		if (mWorkList == null)
		{
			return num;
		}
		foreach (StatusChangeWork work in mWorkList)
		{
			E_STATUS_CHANGE_TYPE type = GetType(work.mStatus);
			if(type == E_STATUS_CHANGE_TYPE.DEBUFF)
			{
				num++;
			}
		}
		return num;
	}

	public bool IsStatusChange(E_STATUS_CHANGE statusChange)
	{
		if (mWorkList == null)
		{
			return false;
		}

		if (statusChange == E_STATUS_CHANGE.NONE)
		{
			return false;
		}

		for (int i = 0; i < mWorkList.Length; i++)
		{
			if ((mWorkList[i].mStatus != E_STATUS_CHANGE.NONE) && (mWorkList[i].mStatus == statusChange))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// index counts only active slots, in slot order and including buffs. With slots 1 and 3
	/// active, index 0 gives slot 1, index 1 gives slot 3, and index 2 returns false. work receives
	/// a copy of the struct.
	/// </summary>
	public bool GetStatusChange(int index, ref StatusChangeWork work)
	{
		if (mWorkList == null)
		{
			return false;
		}
		int j = 0;
		for (int i = 0; i < mWorkList.Length; i++)
		{
			if (mWorkList[i].mStatus != E_STATUS_CHANGE.NONE)
			{
				if (index == j)
				{
					work = mWorkList[i];
					return true;
				}
				j++;
			}
		}
		return false;
	}

	/// <summary>
	/// Unlike GetStatusChange, index here counts only debuff slots, matching GetDebuffStatusNum.
	/// END is reported before Clear, so the delegate still sees the slot's values.
	/// </summary>
	public E_STATUS_CHANGE RecoverStatusChange(int index)
	{
		if (mWorkList == null)
		{
			return E_STATUS_CHANGE.NONE;
		}
		int j = 0;
		for (int i = 0; i < mWorkList.Length; i++)
		{
			E_STATUS_CHANGE_TYPE type = GetType(mWorkList[i].mStatus);
			if (type == E_STATUS_CHANGE_TYPE.DEBUFF)
			{
				if (index == j)
				{
					E_STATUS_CHANGE status = mWorkList[i].mStatus;
					mChangeDelegate(E_STATUS_CHANGE_TIMING.END, mWorkList[i].mStatus, mWorkList[i].mRatio, mWorkList[i].mRatioFix, mWorkList[i].mRatioInter, mWorkList[i].mCurseIndex);
					mWorkList[i].Clear();
					return status;
				}
				j++;
			}
		}
		return E_STATUS_CHANGE.NONE;
	}

	public void Update()
	{
		if (mWorkList == null)
		{
			return;
		}
		// Slots are changed through mWorkList[i], so the array element itself is updated; changes
		// to a local copy of the struct would be lost. A slot with negative mTime is never counted
		// down and never expires in this method.
		for (int i = 0; i< mWorkList.Length; i++)
		{
			if (mWorkList[i].mStatus != E_STATUS_CHANGE.NONE)
			{
				if(mWorkList[i].mTime >= 0)
				{
					mWorkList[i].mTime -= Time.deltaTime;
					if(mWorkList[i].mTime <= 0)
					{
						mChangeDelegate(E_STATUS_CHANGE_TIMING.END, mWorkList[i].mStatus, mWorkList[i].mRatio, mWorkList[i].mRatioFix, mWorkList[i].mRatioInter, mWorkList[i].mCurseIndex);
						mWorkList[i].Clear();
						continue;
					}
				}
				mWorkList[i].mInterval -= Time.deltaTime;
				// The interval is reset to its full length, which drops any overshoot, so at most
				// one tick fires per frame. With length 1.0 and deltaTime 0.4 the interval reads
				// 0.6, 0.2, then -0.2 and ticks. With ratioInter 0.25, mRatio goes from 1 to 0.75,
				// 0.5, 0.25, then 0 and stays there.
				if (mWorkList[i].mInterval <= 0)
				{
					mWorkList[i].mRatio -= mWorkList[i].mRatioInter;
					if (mWorkList[i].mRatio < 0)
					{
						mWorkList[i].mRatio = 0;
					}
					mChangeDelegate(E_STATUS_CHANGE_TIMING.INTERVAL, mWorkList[i].mStatus, mWorkList[i].mRatio, mWorkList[i].mRatioFix, mWorkList[i].mRatioInter, mWorkList[i].mCurseIndex);
					mWorkList[i].mInterval = mWorkList[i].mIntervalLength;
				}
			}
		}
	}
}
