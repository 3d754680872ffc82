/*
 * Drives a single sprite character that registers with the event manager on Awake and releases
 * itself when destroyed. Start builds a one-cell 128x128 sprite from the top-left of the tex_king2
 * material, sets the walk animation and layer, then places it at PosInit, so PosInit must be set
 * before Start runs. Each frame its position advances by mSpeed unless an event other than the
 * ending is under way, and the sprite follows. Many battle interface members give fixed answers or
 * do nothing.
 */
using UnityEngine;
using TalvoVel;


public class King : MonoBehaviour, BattleInterface, EventInterface
{
	/// <summary>
	/// Only the top-left 128x128 region of the texture is used, through CalcUVPosition(0, 0, 128,
	/// 128).
	/// </summary>
	private static readonly int SP_TEX_SIZE_X	= 128;	// テクスチャの左上から使用するサイズX.
	private static readonly int SP_TEX_SIZE_Y	= 128;	// テクスチャの左上から使用するサイズY.

	private static readonly float SP_SIZE		= 128.0f;	// サイズ.
	private static readonly float SP_COLLI_SIZE	= 64.0f;	// 当たり判定サイズ.

	private NgSprite mSprite = null;

	/// <summary>
	/// Copied into mPos by Start, so setting PosInit takes effect only before Start.
	/// </summary>
	private Vector2 mPosInit;
	private Vector2 mPos;
	private Vector2 mSpeed;
	private float mRot;
	private float mRotSpeed;

	public Vector2 PosInit
	{
		get
		{
			return mPosInit;
		}
		set
		{
			mPosInit = value;
		}
	}

	void Awake()
	{
		EventManage ev_man = EventManage.Instance;
		if (ev_man != null){
			// Registration happens in Awake, before Start creates the sprite.
			ev_man.Entry(this);	// イベン管理にEntry.
		}
	}

	void Start(){
		NgSpriteMaterial mat = NgSpriteMaterialDB.Instance.Search("tex_king2");
		if (mat != null){
			Color32 col = new Color32(255, 255, 255, 255);
			// Holds four corners, passed below in the order bottom-left, bottom-right, top-left,
			// top-right.
			Vector2[] uv_pos = mat.CalcUVPosition(0, 0, SP_TEX_SIZE_X, SP_TEX_SIZE_Y);	// テクスチャの左上から、矩形トリミングする場合.

			NgSpriteData[]	data_table =
			{
				// タグ,
				// 回転時に矩形トリミングで使うサイズX,
				// 回転時に矩形トリミングで使うサイズY,
				// 中心からのずれ,
				// 反転無し時の左下の座標,
				// 反転無し時の右下の座標,
				// 反転無し時の左上の座標,
				// 反転無し時の右上の座標,
				// 左下の座標の色,
				// 右下の座標の色,
				// 左上の座標の色,
				// 右上の座標の色,
				// 当たり判定用左下オフセット（表示上での原点）,
				// 当たり判定用右上オフセット（表示上での原点）.
				new NgSpriteData	("body", SP_SIZE, SP_SIZE, Vector2.zero, uv_pos[0], uv_pos[1], uv_pos[2], uv_pos[3], col, col, col, col, SP_SIZE, SP_SIZE),
			};

			mSprite = new NgSprite(data_table, mat, null, "kingSP");
			if (mSprite != null){
				// Runs after mSprite is assigned, because SetAnim does nothing when the sprite is
				// null.
				SetAnim(E_ANIM_NO.WALK);
				mSprite.SetLayer(CharaLayerDef.KING_LAYER);	// レイヤー指定.
			}
		}

		// Runs even when the material is missing, so mPos still starts at PosInit.
		SetPos(mPosInit);	// 初期位置へ.
	}

	/// <summary>
	/// Unregisters from EventManage, destroys the sprite and nulls it so a later call skips it,
	/// then destroys the GameObject.
	/// </summary>
	private void Destroy()
	{
		EventManage ev_man = EventManage.Instance;
		if (ev_man != null){
			ev_man.Release(this);	// イベン管理にRelease.
		}

		if (mSprite != null){
			mSprite.Destroy();
			mSprite = null;
		}

		Destroy(gameObject);
	}

	void OnDestroy()
	{
		Destroy();
	}

	// Update is called once per frame
	void Update()
	{
		bool is_update = true;
		EventManage ev_man = EventManage.Instance;
		if (ev_man != null){
			// Movement freezes during any event except ENDING, during which the king keeps moving.
			if (ev_man.IsUnderEvent() == true){	// NPC入場中.
				if (ev_man.EventNo == E_EVENT_NO.ENDING){
					is_update = true;
				} else {
					is_update = false;
				}
			}
		}

		if (is_update == true){
			mPos += mSpeed;
		}

		// The sprite is repositioned every frame even while frozen, so SetPos calls made elsewhere
		// appear.
		Vector2 pos = mPos;
		mSprite.SetPos(pos);
	}

	public void SetAnim(E_ANIM_NO anim)
	{
		// Clips come from the EnemyAnim table, keyed by E_ANIM_NO.
		NgSpriteAnimUVClip clip = EnemyAnim.GetAnim(anim);
		if (mSprite != null){
			mSprite.SetAnimClip(clip);
		}
	}

	public E_CHARA_TYPE GetCharaType()
	{
		return E_CHARA_TYPE.KING;
	}
	public E_JOB_TYPE GetJobType()
	{
		return E_JOB_TYPE.NONE;
	}
	public BattleParam GetBattleParam()
	{
		// The king carries no battle stats: a zeroed BattleParam comes back and SetBattleParam
		// discards its argument.
		return default(BattleParam);
	}
	public void SetBattleParam(BattleParam param)
	{
	}

	public BattleInterface GetBattleInterface()
	{
		return this;
	}
	/// <summary>
	/// The arrival checks report false.
	/// </summary>
	public bool IsArrivalScreenStart(){
		return false;
	}
	public bool IsArrivalScreenEnd(){
		return false;
	}

	public bool IsArrivalStageStart(){
		return false;
	}
	public NgSprite GetSprite(){
		return mSprite;
	}
	public void SetActive(bool isActive)
	{
		if (mSprite != null){
			mSprite.SetActive(isActive);
		}
	}
	public void SetPos(Vector2 pos)
	{
		mPos = pos;
		if (mSprite != null){
			mSprite.SetPos(mPos);
		}
	}
	public void SetSpeed(Vector2 speed)
	{
		mSpeed = speed;
	}
	public void SetLayer(int layer)
	{
		if (mSprite != null){
			mSprite.SetLayer(layer);
		}
	}
	public Vector2 GetInitPos(){
		return mPosInit;
	}
	public Vector2 GetPos(){
		return mPos;
	}
	public Vector2 GetSpeed(){
		return mSpeed;
	}
	public void PowerUpCallback(int index)
	{
	}
	public void MoneyCallback(int money)
	{
	}
	public void EventCallback(E_EVENT_NO eventNo, int index)
	{
	}
	public void PlayMotion(E_ANIM_NO animNo)
	{
		SetAnim(animNo);
	}
	public bool IsEndMotion()
	{
		// Reports the motion finished when there is no sprite, so a caller waiting on it does not
		// stall.
		if (mSprite != null){
			return mSprite.IsEndUVAnim();	// UVアニメの終了待ち.
		}

		return true;
	}
	public void UseItem(E_ITEM_EFFECT itemEft)
	{
	}
	public void PlayWait()
	{
	}
	/// <summary>
	/// IsEndAttack through IsHitFrame return true, so a battle step waiting on the king completes
	/// at once.
	/// </summary>
	public bool IsEndAttack()
	{
		return true;
	}
	public bool IsEndDamage()
	{
		return true;
	}
	public bool IsEndItem()
	{
		return true;
	}
	public bool IsEndEscape()
	{
		return true;
	}
	public bool IsHitFrame(bool isAvoid, bool isSkill, bool isCritical)
	{
		return true;
	}
	/// <summary>
	/// The item, killer-technique and escape queries report false.
	/// </summary>
	public bool IsOwnItem(E_ITEM_EFFECT itemEft, ref int param)
	{
		return false;
	}
	public bool IsUseItem(E_ITEM_EFFECT itemEft)
	{
		return false;
	}
	public bool IsKillerTechnique()
	{
		return false;
	}
	public bool IsEscape()
	{
		return false;
	}
	/// <summary>
	/// The status-change members ignore their input, report none and count 0.
	/// </summary>
	public void CallbackStatusChange(E_STATUS_CHANGE_TIMING timing, E_STATUS_CHANGE status, float ratio, float ratioFix, float ratioInter, int curseParamIndex)
	{
	}
	public void SetStatusChange(E_STATUS_CHANGE status, float interval, float time, float ratioInter, float ratioFix)
	{
	}
	public bool GetStatusChange(ref E_STATUS_CHANGE status, ref float interval, ref float time, ref float ratioInter, ref float ratioFix)
	{
		return false;
	}
	public int CountStatusChangeNum()
	{
		return 0;
	}
	public bool CheckStatusChange(int index, ref StatusChangeWork work)
	{
		return false;
	}
	public bool IsStatusChange(E_STATUS_CHANGE statusChange)
	{
		return false;
	}
	public void RecoverStatusChange(int index)
	{
	}
	public void BattleCallback(E_BATTLE_CB cb)
	{
	}
}
