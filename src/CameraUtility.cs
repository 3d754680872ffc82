/*
 * Keeps one lazily created instance that passes camera position and roll to NgCamera2D.Instance
 * and runs a timed random shake. Create must run before the static setters take effect, since each
 * returns quietly while no instance exists, and Delete drops the instance. The caller drives the
 * shake by calling Update on Instance each frame; Update counts mTime down and either jitters the
 * camera or resets it to the origin.
 */
using GameDataEditor;
using UnityEngine;
using TalvoVel;
/*----------------------------------------------------------------------------*/
/*!	@file		CameraUtility.cs
	@brief		カメラユーティリティ
	@date		2013/10/22
	@attention	なし
*/
/*----------------------------------------------------------------------------*/
public class CameraUtility
{
	/// <summary>
	/// Set by Create and cleared by Delete; while it is null every static entry point does nothing.
	/// </summary>
	static CameraUtility	sInstance	= null;
    /// <summary>
    /// Half-ranges of the shake: each Update picks each axis uniformly within plus or minus this
    /// value, e.g. (4, 2) gives x in [-4, 4] and y in [-2, 2].
    /// </summary>
    Vector2 mShakeTrans;
    Vector3 mShakeRot;
    /// <summary>
    /// Seconds of shake left; it starts at 0, so Update resets the camera on every call until a
    /// shake is set.
    /// </summary>
    float mTime;
	
	//=========================================================================//
	//	パブリック関数
	//=========================================================================//
	/*------------------------------------------------------------------------*/
	// インスタンス取得
	/*------------------------------------------------------------------------*/
	public static CameraUtility	Instance
	{
		get
		{
			return sInstance;
		}
	}
	
	/*------------------------------------------------------------------------*/
	// 生成
	/*------------------------------------------------------------------------*/
	public static bool Create()
	{
		if ( sInstance == null )
		{
			sInstance	= new CameraUtility();
		}
		
		// Calling Create again keeps the existing instance and still returns true.
		return	( sInstance != null )? true : false;
	}
	
	/*------------------------------------------------------------------------*/
	// 破棄
	/*------------------------------------------------------------------------*/
	public static void Delete()
	{
		if ( sInstance != null )
		{
			sInstance.Destroy();
		}
		sInstance	= null;
	}
	void Destroy()
	{
	}

    /*------------------------------------------------------------------------*/
    // シェイク
    /*------------------------------------------------------------------------*/
    public static void SetShakeParam(float time, Vector2 shakeTrans, Vector3 shakeRot)
    {
        if (sInstance == null) { return; }

        // A new call replaces any running shake and restarts its timer rather than adding to it.
        sInstance.SetShakeParamCore(time, shakeTrans, shakeRot);
    }
    void SetShakeParamCore(float time, Vector2 shakeTrans, Vector3 shakeRot)
    {
        mTime = time;
        mShakeTrans = shakeTrans;
        mShakeRot = shakeRot;
    }

    /*------------------------------------------------------------------------*/
    // 位置
    /*------------------------------------------------------------------------*/
    public static void SetPos(Vector2 pos)
    {
        if (sInstance == null) { return; }

        sInstance.SetPosCore(pos);
    }
    void SetPosCore(Vector2 pos)
    {
        NgCamera2D camera = NgCamera2D.Instance;
        if (camera == null) { return; }
        camera.SetPos(pos);
    }

    /*------------------------------------------------------------------------*/
    // 回転
    /*------------------------------------------------------------------------*/
    public static void SetRot(Quaternion q)
    {
        if (sInstance == null) { return; }

        sInstance.SetRotCore(q);
    }
    void SetRotCore(Quaternion q)
    {
        NgCamera2D camera = NgCamera2D.Instance;
        if (camera == null) { return; }
        camera.SetRoll(q);
    }

	/*------------------------------------------------------------------------*/
	// 更新
	/*------------------------------------------------------------------------*/
    public void Update()
    {
        NgCamera2D camera = NgCamera2D.Instance;
        if (camera == null) { return; }

        // Subtracting Time.deltaTime makes the duration count in seconds whatever the frame rate.
        mTime -= Time.deltaTime;
        if (mTime <= 0.0f)
        {
            // Once the timer runs out, each call writes zero position and roll, so a pose set
            // through SetPos or SetRot lasts only until the next Update.
            camera.SetPos(Vector2.zero);
            camera.SetRoll(Vector3.zero);
        }
        else
        {
            Vector2 sVec;
            sVec.x = Random.Range(-mShakeTrans.x, mShakeTrans.x);
            sVec.y = Random.Range(-mShakeTrans.y, mShakeTrans.y);
            // The shake offset replaces the camera position outright, centred on the origin,
            // instead of adding to an earlier position.
            camera.SetPos(sVec);

            Vector3 rVec;
            rVec.x = Random.Range(-mShakeRot.x, mShakeRot.x);
            rVec.y = Random.Range(-mShakeRot.y, mShakeRot.y);
            rVec.z = Random.Range(-mShakeRot.z, mShakeRot.z);
            camera.SetRoll(rVec);
        }
    }
}
