/*
 * Forwards Unity's Update, LateUpdate and OnPostRender messages to one delegate each, so code that
 * is not a MonoBehaviour can hook them. Each setter replaces its delegate rather than adding to
 * it, and a null delegate skips the call.
 */
using UnityEngine;

public class NgCameraUpdate : MonoBehaviour
{
	// ---- デリゲート定義 -----.
	public delegate void CallbackUpdate();
	public delegate void CallbackLateUpdate();
	public delegate void CallbackOnPostRender();


	private CallbackUpdate			mCBUpdate;
	private CallbackLateUpdate		mCBLateUpdate;
	private CallbackOnPostRender	mCBOnPostRender;


	// Update is called once per frame
	void Update ()
	{
		if ( mCBUpdate != null ) {
			mCBUpdate();
		}
	}


	// Updateの際のコールバックをセット.
	public void SetCallbackUpdate( CallbackUpdate cb )
	{
		mCBUpdate = cb;
	}


	// LateUpdateの際のコールバックをセット.
	public void SetCallbackLateUpdate( CallbackLateUpdate cb )
	{
		mCBLateUpdate = cb;
	}


	// OnPostRenderのコールバックをセット.
	public void SetCallbackOnPostRender( CallbackOnPostRender cb )
	{
		mCBOnPostRender = cb;
	}


	void LateUpdate()
	{
		if ( mCBLateUpdate != null ) {
			mCBLateUpdate();
		}
	}

	/// <summary>
	/// Unity sends this only to scripts on an object that has a Camera.
	/// </summary>
	void OnPostRender()
	{
		if ( mCBOnPostRender != null ) {
			mCBOnPostRender();
		}
	}

}
