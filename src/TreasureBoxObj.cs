/*
 * Attaches a treasure box to a Unity GameObject. Pos, TreasureItem, TreasureMoney and TreasureType
 * must be set before Start, which builds the TreasureBoxDrop from them. Update forwards each frame
 * and destroys the GameObject once the box reports IsEnd.
 */
using UnityEngine;
using TalvoVel;

public class TreasureBoxObj : MonoBehaviour
{
	Vector2 mPos;
	Item mTreasureItem;
	int mTreasureMoney;

	TreasureBoxDrop mTreasureBox;

	E_TREASURE_TYPE mTreasureType;

	bool mIsDestroy;

	public Vector2 Pos{
		get{ return(mPos);}
		set{ mPos = value;}
	}
	public Item TreasureItem{
		get{ return(mTreasureItem);}
		set{ mTreasureItem = value;}
	}
	public int TreasureMoney{
		get{ return(mTreasureMoney);}
		set{ mTreasureMoney = value;}
	}
	public E_TREASURE_TYPE TreasureType{
		set{ mTreasureType = value;}
	}

	void Awake ()
	{
	}

	void Start ()
	{
		// An unset type falls back to POOR, so the box always has closed-box UVs.
		if(mTreasureType == E_TREASURE_TYPE.NONE){
			mTreasureType = E_TREASURE_TYPE.POOR;
		}

		Treasure data = new Treasure(mTreasureType, mTreasureItem);
		mTreasureBox = new TreasureBoxDrop(data, mPos, mTreasureMoney);
	}
	
	void OnDestroy()
	{
		Destroy();
	}

	void Update ()
	{
		if(mTreasureBox != null){
			mTreasureBox.Update();

			if(mTreasureBox.IsEnd){
				Destroy();
			}
		}
	}

	public void Destroy()
	{
		// The flag makes Destroy run only once, whether it is called from Update, by the owner, or
		// from OnDestroy when the object is later removed.
		if(mIsDestroy){
			return;
		}

		if(mTreasureBox != null){
			mTreasureBox.Destroy();
			mTreasureBox = null;
		}

		//	解放が呼ばれた時はゲームオブジェクトも壊す.
		Destroy(this.gameObject);

		mIsDestroy = true;
	}
}
