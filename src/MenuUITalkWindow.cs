/*
 * Keeps three prebuilt talk-window sprites cut from the tex_menu texture and draws a message in
 * whichever one is shown, revealing it step by step. DispWindow picks the window type and leaves
 * at most that sprite visible. SetMsg starts a new message together with a looping word sound.
 * Update, called repeatedly, advances the reveal counter and draws the text while the chosen
 * window is active. The reveal state and the sound carry across these calls, and Destroy releases
 * the sprites.
 */
using UnityEngine;

public class MenuUITalkWindow
{
	public MenuUITalkWindow()
	{
		// If tex_menu is not found, no sprite is built, and every other method then treats the
		// window as inactive.
		TalvoVel.NgSpriteMaterial material = TalvoVel.NgSpriteMaterialDB.Instance.Search( "tex_menu" );
		if( material != null )
		{
        	Vector2[] uv0;

			//左横自分Atk相手
			uv0 = material.CalcUVPosition( 7, 757, 7+457, 757+114 );
			// Each window copies the texture rectangle given to CalcUVPosition as left, top,
			// right, bottom, and w and h repeat that rectangle's size.
			float w, h;
			w = 457;
			h = 114;
			TalvoVel.NgSpriteData[] data = new TalvoVel.NgSpriteData[]{
				new TalvoVel.NgSpriteData( "talk_window1", w, h, new Vector2(92.0f, -220.0f), uv0[0],uv0[1],uv0[2],uv0[3], new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ),new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ),new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ),new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ), 0,0 ),
			};
			mSPWindow1 = new TalvoVel.NgSprite( data, material, null, "talkWindow1" );
			if( mSPWindow1 != null )
			{
				mSPWindow1.SetLayer( CharaLayerDef.TALK_WINDOW_UI_LAYER );
				// Windows start hidden; DispWindow is what shows one.
				mSPWindow1.SetActive( false );
			}
			//右横自分Q相手
			uv0 = material.CalcUVPosition( 4, 873, 4+460, 873+148 );
			w = 460;
			h = 148;
			data = new TalvoVel.NgSpriteData[]{
				new TalvoVel.NgSpriteData( "talk_window2", w, h, new Vector2(92.0f, -222.0f), uv0[0],uv0[1],uv0[2],uv0[3], new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ),new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ),new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ),new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ), 0,0 ),
			};
			mSPWindow2 = new TalvoVel.NgSprite( data, material, null, "talkWindow2" );
			if( mSPWindow2 != null )
			{
				mSPWindow2.SetLayer( CharaLayerDef.TALK_WINDOW_UI_LAYER );
				mSPWindow2.SetActive( false );
			}
			//左縦自分NPC
			uv0 = material.CalcUVPosition( 561, 757, 561+463, 757+267 );
			w = 463;
			h = 267;
			data = new TalvoVel.NgSpriteData[]{
				new TalvoVel.NgSpriteData( "talk_window3", w, h, new Vector2(96.0f, -296.0f), uv0[0],uv0[1],uv0[2],uv0[3], new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ),new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ),new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ),new Color32( (byte)255,(byte)255,(byte)255,(byte)255 ), 0,0 ),
			};
			mSPWindow3 = new TalvoVel.NgSprite( data, material, null, "talkWindow3" );
			if( mSPWindow3 != null )
			{
				mSPWindow3.SetLayer( CharaLayerDef.TALK_WINDOW_UI_LAYER );
				mSPWindow3.SetActive( false );
			}
		}
	}

	public E_TALK_WINDOW_TYPE Type		{	get { return mType;			} }
	public bool IsEndCaption			{	get { return mIsEndCaption;	} }

	public void Destroy()
	{
		// Each sprite is nulled after Destroy, so a second call does nothing and IsActive returns
		// false afterwards.
		if( mSPWindow3 != null )
		{
			mSPWindow3.Destroy();
			mSPWindow3 = null;
		}
		if( mSPWindow2 != null )
		{
			mSPWindow2.Destroy();
			mSPWindow2 = null;
		}
		if( mSPWindow1 != null )
		{
			mSPWindow1.Destroy();
			mSPWindow1 = null;
		}
	}

	public void Update()
	{
		if( IsActive() == true )
		{
			if( mMsg != null )
			{
				if( mIsEndCaption == false )
				{
					// With mCaptionSpeed at 1, mCaption rises by one every five calls and stops at
					// 128, so reaching 128 takes 640 calls unless the drawer reports the end
					// sooner.
					mCaptionCount += mCaptionSpeed;
					if( mCaptionCount >= 5 )
					{
						mCaptionCount = 0;
						if( ++mCaption > 128 )
						{
							mCaption = 128;
						}
					}
				}
				else
				{
					// Once EntryText has reported the message fully drawn, the word sound is
					// stopped on each call.
					SEPlayer.Stop( E_SE_NO.WORD );
				}
				FontDrawer.Width = 29.0f;		//横幅
				FontDrawer.Height = 29.0f;		//高さ

				Vector2 pos = new Vector2( -60.0f, -202.0f );
				// mCaption goes in as the reveal amount and the end flag comes back through
				// mIsEndCaption, which halts the counter from the next call on.
				FontDrawer.Instance.EntryText( mMsg, pos, MenuCommon.FONT_COLOR, MenuCommon.FONT_MERGIN2, CharaLayerDef.TALK_WINDOW_UI_LAYER - 1, mCaption, 22, out mIsEndCaption );

				FontDrawer.Width = GameManage.FONT_WIDTH;		//横幅
				FontDrawer.Height = GameManage.FONT_HEIGHT;		//高さ
			}
		}
		else
		{
			// A hidden window always silences the word sound, even while a message is set.
			SEPlayer.Stop( E_SE_NO.WORD );
		}
	}

	public bool IsActive()
	{
		// Only the sprite matching mType counts; a missing sprite or an unlisted type gives false.
		switch( mType )
		{
			case E_TALK_WINDOW_TYPE.A:
			if( mSPWindow1 != null )
			{
				return mSPWindow1.IsActive();
			}
			break;
			case E_TALK_WINDOW_TYPE.B:
			if( mSPWindow2 != null )
			{
				return mSPWindow2.IsActive();
			}
			break;
			case E_TALK_WINDOW_TYPE.C:
			if( mSPWindow3 != null )
			{
				return mSPWindow3.IsActive();
			}
			break;
		}
		return false;
	}

	public void DispWindow( E_TALK_WINDOW_TYPE type, bool isDisp )
	{
		if( mSPWindow1 != null )
		{
			// At most one sprite stays visible: the chosen type gets isDisp and the other two are
			// hidden, even when isDisp is false.
			mSPWindow1.SetActive( ((type == E_TALK_WINDOW_TYPE.A)? isDisp : false) );
		}
		if( mSPWindow2 != null )
		{
			mSPWindow2.SetActive( ((type == E_TALK_WINDOW_TYPE.B)? isDisp : false) );
		}
		if( mSPWindow3 != null )
		{
			mSPWindow3.SetActive( ((type == E_TALK_WINDOW_TYPE.C)? isDisp : false) );
		}

		// mType is recorded even if its sprite is missing, in which case IsActive returns false.
		mType = type;
	}

	public void SetMsg( string msg )
	{
		// A repeated identical message keeps its reveal progress and its sound; only a first or a
		// different message resets the reveal to zero and restarts the looping word sound.
		if( mMsg == null )
		{
			mCaption = 0;
			mCaptionCount = 0;
			mCaptionSpeed = 1;
			mIsEndCaption = false;

			mMsg = msg;
			SEPlayer.Stop( E_SE_NO.WORD );
			SEPlayer.Play( E_SE_NO.WORD, true );
		}
		else if( mMsg.Equals( msg ) == false )
		{
			mCaption = 0;
			mCaptionCount = 0;
			mCaptionSpeed = 1;
			mIsEndCaption = false;

			mMsg = msg;
			SEPlayer.Stop( E_SE_NO.WORD );
			SEPlayer.Play( E_SE_NO.WORD, true );
		}
	}

	private TalvoVel.NgSprite	mSPWindow1;		//左横自分Atk相手
	private TalvoVel.NgSprite	mSPWindow2;		//左横自分Q相手
	private TalvoVel.NgSprite	mSPWindow3;		//左縦自分NPC
	private E_TALK_WINDOW_TYPE	mType;
	private string				mMsg;
	private int					mCaption;
	private int					mCaptionCount;
	private int					mCaptionSpeed;
	private bool				mIsEndCaption;					//キャプション終了
}
