/*
 * Holds three parallel sprite arrays for attack, defence and weight, each sized by the
 * constructor's argument. Destroy releases every non-null sprite and drops the arrays, while
 * Update only hides every sprite. A default-constructed value has null arrays, which every method
 * checks before use.
 */
using UnityEngine;
using TalvoVel;

public struct MenuEquipWP
{
    public NgSprite[] mSPAttack;
    public NgSprite[] mSPDeffence;
    public NgSprite[] mSPWeight;

    public MenuEquipWP(int spNum)
    {
        this.mSPAttack = new NgSprite[spNum];
        this.mSPDeffence = new NgSprite[spNum];
        this.mSPWeight = new NgSprite[spNum];
    }

    /// <summary>
    /// Walks each array from its end, destroying and nulling each slot. Because this is a struct,
    /// only this copy's fields become null; other copies still reference the same arrays, whose
    /// elements are now null.
    /// </summary>
    public void Destroy()
    {
        if (this.mSPWeight != null)
        {
            for (int i = this.mSPWeight.Length - 1; i >= 0; i--)
            {
                if (this.mSPWeight[i] != null)
                {
                    this.mSPWeight[i].Destroy();
                    this.mSPWeight[i] = null;
                }
            }
            this.mSPWeight = null;
        }

        if (this.mSPDeffence != null)
        {
            for (int i = this.mSPDeffence.Length - 1; i >= 0; i--)
            {
                if (this.mSPDeffence[i] != null)
                {
                    this.mSPDeffence[i].Destroy();
                    this.mSPDeffence[i] = null;
                }
            }
            this.mSPDeffence = null;
        }

        if (this.mSPAttack != null)
        {
            for (int i = this.mSPAttack.Length - 1; i >= 0; i--)
            {
                if (this.mSPAttack[i] != null)
                {
                    this.mSPAttack[i].Destroy();
                    this.mSPAttack[i] = null;
                }
            }
            this.mSPAttack = null;
        }
    }

    /// <summary>
    /// Sets every existing sprite inactive each call; nothing here makes them visible again.
    /// </summary>
    public void Update()
    {
        if (mSPAttack != null)
        {
            for (int i = 0; i < mSPAttack.Length; i++)
            {
                if (mSPAttack[i] != null)
                {
                    mSPAttack[i].SetActive(false);
                }
            }
        }

        if (mSPDeffence != null)
        {
            for (int i = 0; i < mSPDeffence.Length; i++)
            {
                if (mSPDeffence[i] != null)
                {
                    mSPDeffence[i].SetActive(false);
                }
            }
        }

        if (mSPWeight != null)
        {
            for (int i = 0; i < mSPWeight.Length; i++)
            {
                if (mSPWeight[i] != null)
                {
                    mSPWeight[i].SetActive(false);
                }
            }
        }
    }
}
