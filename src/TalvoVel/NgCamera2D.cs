/*
 * Builds and owns one orthographic camera object under the sprite manager's root object. Create
 * makes it once, with a Camera, AudioListener, GUILayer and an NgCameraUpdate relay. The static
 * callback setters find that relay and hand it delegates, and Delete destroys the object. Static
 * members do nothing or return null, black or zero when no instance exists, while SetPos and
 * SetRoll act on the instance reached through Instance.
 */
using System;
using UnityEngine;

namespace TalvoVel
{
/// <summary>
/// カメラ制御.
/// </summary>
public sealed class NgCamera2D
{
	private static readonly string	sName = "NgCamera2D";

	private GameObject	mGameObject;			// シーン上に生成するゲームオブジェクト.
	private Color 		mBackGroundColor;		// カメラの角っこに映る色.

	private static NgCamera2D	sInstance;

	public static GameObject GameObj
	{
		get { return ( sInstance == null ) ? null : sInstance.mGameObject; }
	}

	public static Color BackGroundColor
	{
		get { return ( sInstance == null ) ? Color.black : sInstance.mBackGroundColor; }
		// Writes are dropped when there is no camera object, so the cached color and the camera's
		// color stay equal.
		set {
			if ( ( sInstance != null ) && ( sInstance.mGameObject != null ) ) {
				sInstance.mBackGroundColor = value;
				sInstance.mGameObject.camera.backgroundColor = value;
			}
		}
	}

	// インスタンス取得.
	public static NgCamera2D Instance
	{
		get { return sInstance; }
	}

	// 名前取得.
	public static string Name
	{
		get { return sName; }
	}

	// コンストラクタ.
	private NgCamera2D( float orthographicSize, int depth, CameraClearFlags clearFlag, float clipNear, float clipFar )
	{
		mBackGroundColor = Color.black;

		// ゲームオブジェクトのインスタンスを生成.
		mGameObject = new GameObject( sName );
		if ( mGameObject != null ) {
			// The camera sits 10 units back on local z and looks along its default forward axis
			// toward z 0.
			mGameObject.transform.parent = NgSpriteManage.GameObj.transform;
			mGameObject.transform.localPosition = new Vector3( 0.0f, 0.0f, -10.0f );

			mGameObject.AddComponent<Camera>();
			mGameObject.AddComponent<AudioListener>();
			mGameObject.AddComponent<GUILayer>();
			// The component is added by type name. The callback setters look it up with
			// GetComponent, so without it they do nothing.
			mGameObject.AddComponent( "NgCameraUpdate" );

			mGameObject.camera.depth = depth;
			mGameObject.camera.clearFlags = clearFlag;
			mGameObject.camera.orthographic = true;
			mGameObject.camera.orthographicSize = orthographicSize;
			mGameObject.camera.nearClipPlane = clipNear;
			mGameObject.camera.farClipPlane = clipFar;
			mGameObject.camera.backgroundColor = mBackGroundColor;
			// Transparent objects sort by distance along the view direction, which matches the
			// orthographic projection.
			mGameObject.camera.transparencySortMode = TransparencySortMode.Orthographic;
		}
	}

	// インスタンスの生成.
	public static bool Create( float orthographicSize, int depth = 0, CameraClearFlags clearFlag = CameraClearFlags.Skybox, float clipNear = 0.1f, float clipFar = 10000.0f )
	{
		// Later calls keep the first camera and ignore their arguments.
		if ( sInstance == null ) {
			sInstance = new NgCamera2D( orthographicSize, depth, clearFlag, clipNear, clipFar );
		}

		return ( sInstance != null );
	}


	// インスタンスの解放.
	public static void Delete()
	{
		if ( sInstance != null ) {
			UnityEngine.Object.Destroy( sInstance.mGameObject );
		}
		sInstance = null;
	}

	// Update()の際のコールバックをセット.
	public static void SetCallbackUpdate( NgCameraUpdate.CallbackUpdate cb )
	{
		if ( sInstance != null ) {
			NgCameraUpdate	com = sInstance.mGameObject.GetComponent< NgCameraUpdate >();
			if ( com != null ) {
				com.SetCallbackUpdate( cb );
			}
		}
	}

	// LateUpdate()の際のコールバックをセット.
	public static void SetCallbackLateUpdate( NgCameraUpdate.CallbackLateUpdate cb )
	{
		if ( sInstance != null ) {
			NgCameraUpdate	com = sInstance.mGameObject.GetComponent< NgCameraUpdate >();
			if ( com != null ) {
				com.SetCallbackLateUpdate( cb );
			}
		}
	}

	// OnPostRender()の際のコールバックをセット.
	public static void SetCallbackOnPostRender( NgCameraUpdate.CallbackOnPostRender cb )
	{
		if ( sInstance != null ) {
			NgCameraUpdate	com = sInstance.mGameObject.GetComponent< NgCameraUpdate >();
			if ( com != null ) {
				com.SetCallbackOnPostRender( cb );
			}
		}
	}


	// ワールド座標 -> スクリーン座標.
	public static Vector3 CalcScreenPos( float x, float y, float z = 1.0f )
	{
		if ( sInstance != null ) {
			return sInstance.CalcScreenPosCore( x, y, z );
		}

		return Vector3.zero;
	}

	// ワールド座標 -> スクリーン座標.
	private Vector3 CalcScreenPosCore( float x, float y, float z = 1.0f )
	{
		Vector3	work;

		if ( mGameObject == null ) {
			return Vector3.zero;
		}
		if ( mGameObject.camera == null ) {
			return Vector3.zero;
		}

		// In the result, x and y are pixels from the bottom-left of the screen and z is the
		// distance from the camera in world units.
		work = new Vector3( x, y, z );
		work = mGameObject.camera.WorldToScreenPoint( work );

		return work;
	}

	public void SetPos( Vector2 pos )
	{
		if ( mGameObject == null ) {
			return;
		}

		// Only x and y change, so the camera keeps its depth.
		Vector3	work = mGameObject.transform.position;
		work.x = pos.x;
		work.y = pos.y;

		mGameObject.transform.position = work;
	}


	public void SetRoll( Quaternion q )
	{
		if ( mGameObject == null ) {
			return;
		}

		mGameObject.transform.rotation = q;
	}

	/// <summary>
	/// Unlike the Quaternion overload, this adds the Euler rotation to the current one, so repeated
	/// calls accumulate.
	/// </summary>
	public void SetRoll( Vector3 euler )
	{
		if ( mGameObject == null ) {
			return;
		}

		mGameObject.transform.Rotate( euler );
	}


}


}
