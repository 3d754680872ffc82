/*
 * In-game debug overlay, advanced by Update once per frame and drawn by DrawOnGUI from a GUI pass.
 * The W key cycles between hidden, flag editing and BG object editing. Flag mode pages through
 * NgFlag thirty entries at a time and toggles the entry under the cursor. BG mode nudges the
 * position and scale of the selected BGObj entry and can write every entry to a binary file under
 * Assets/Resources. Both modes read the NgFlag, BGObj and GameManage singletons each frame.
 */
using UnityEngine;
using System.Text;
using System.IO;


namespace TalvoVel
{
/// <summary>
/// デバッグ用画面表示.
/// </summary>
[ExecuteInEditMode]
public class NgDebugWindow
{
	////////////////////////////////////////
	// メンバ変数.
	////////////////////////////////////////
	private static NgDebugWindow	sInstance;
	private static readonly int		DISP_NUM = 30;

	/// <summary>
	/// The buffer is reused on every draw by resetting its length, so no new buffer is built per
	/// frame.
	/// </summary>
	private StringBuilder			text;
	/// <summary>
	/// Together with mIndex, this selects flag number mIndex + mPage * DISP_NUM; page 2, row 5
	/// gives flag 65.
	/// </summary>
	private int						mPage;							// ページ.
	private int						mIndex;							// ページ内index.

	private Vector2					mEditPos;						// 編集中座標.
	private Vector2					mEditScale;						// 編集中の拡縮値.

	private int						mBGObjIndex;					// BGObjのインデックス.

	private E_DEBUG_EDIT_TYPE		mEditType	= E_DEBUG_EDIT_TYPE.FLAG;


	////////////////////////////////////////
	/// プロパティ定義.
	////////////////////////////////////////
	// インスタンス取得.
	public static NgDebugWindow Instance
	{
		get { return sInstance; }
	}

	// 今見ているかどうか取得か設定.
	public bool IsShow
	{
		get;
		set;
	}


	////////////////////////////////////////
	// コンストラクタ.
	////////////////////////////////////////
	private NgDebugWindow()
	{
		text = new StringBuilder( 4096 );
	}


	////////////////////////////////////////
	// メソッド郡.
	////////////////////////////////////////
	// インスタンスの生成.
	public static bool Create()
	{
		if ( sInstance == null ) {
			sInstance = new NgDebugWindow();
		}

		return ( sInstance != null );
	}


	// インスタンスの解放.
	public static void Delete()
	{
		sInstance = null;
	}


	// 更新.
	public void Update()
	{
		// 編集タイプ.
		if ( Input.GetKeyDown( KeyCode.W ) ) {
			// W moves from hidden to FLAG to VAR and back to hidden; opening the window always
			// starts in FLAG mode.
			if ( IsShow ) {
				switch ( mEditType ) {
				case E_DEBUG_EDIT_TYPE.FLAG:	mEditType = E_DEBUG_EDIT_TYPE.VAR; break;
				case E_DEBUG_EDIT_TYPE.VAR:	IsShow = false; break;
				}
			} else {
				mEditType = E_DEBUG_EDIT_TYPE.FLAG;
				IsShow = true;
			}
		}


		if ( !IsShow ) {
			return;
		}

		switch ( mEditType ) {
		case E_DEBUG_EDIT_TYPE.FLAG:
			// フラグチェックの時.
			if ( Input.GetKeyDown( KeyCode.RightArrow ) ) {
				// Pages have no upper bound; pages past the named flags draw only their header.
				mPage ++;
			} else if ( Input.GetKeyDown( KeyCode.LeftArrow ) ) {
				if ( --mPage < 0 ) {
					mPage = 0;
				}
			}

			// index.
			if ( Input.GetKeyDown( KeyCode.DownArrow ) ) {
				// The cursor wraps within the 30 rows of a page.
				if ( ++mIndex >= DISP_NUM ) {
					mIndex = 0;
				}
			} else if ( Input.GetKeyDown( KeyCode.UpArrow ) ) {
				if ( --mIndex < 0 ) {
					mIndex = DISP_NUM - 1;
				}
			}

			// フラグ変更.
			if ( Input.GetKeyDown( KeyCode.Space ) ) {
				int disp_num  = DISP_NUM;
				int index	  = mIndex + ( mPage * disp_num );
				bool isSet	  = NgFlag.IsSet( index );

				if ( isSet ) {
					NgFlag.ClearFlag( index );
				} else {
					NgFlag.SetFlag( index );
				}
			}
			break;

		case E_DEBUG_EDIT_TYPE.VAR:
			// 座標の変更.
			mEditPos.x	= 0f;
			mEditPos.y	= 0f;
			mEditScale.x = 0f;
			mEditScale.y = 0f;
			// The edit values were just cleared, so they hold only this frame's change. An arrow
			// moves 1 unit, or 10 with either Shift held, or changes the scale by 0.1 with S held;
			// S takes priority over Shift.
			if ( Input.GetKeyDown( KeyCode.RightArrow ) ) {
				if ( Input.GetKey( KeyCode.S ) ) {
					mEditScale.x += 0.1f;
				} else if ( Input.GetKey( KeyCode.LeftShift ) || Input.GetKey( KeyCode.RightShift ) ) {
					mEditPos.x += 10f;
				} else {
					mEditPos.x += 1f;
				}
			} else if ( Input.GetKeyDown( KeyCode.LeftArrow ) ) {
				if ( Input.GetKey( KeyCode.S ) ) {
					mEditScale.x -= 0.1f;
				} else if ( Input.GetKey( KeyCode.LeftShift ) || Input.GetKey( KeyCode.RightShift ) ) {
					mEditPos.x -= 10f;
				} else {
					mEditPos.x -= 1f;
				}
			}
			if ( Input.GetKeyDown( KeyCode.DownArrow ) ) {
				if ( Input.GetKey( KeyCode.S ) ) {
					mEditScale.y -= 0.1f;
				} else if ( Input.GetKey( KeyCode.LeftShift ) || Input.GetKey( KeyCode.RightShift ) ) {
					mEditPos.y -= 10f;
				} else {
					mEditPos.y -= 1f;
				}
			} else if ( Input.GetKeyDown( KeyCode.UpArrow ) ) {
				if ( Input.GetKey( KeyCode.S ) ) {
					mEditScale.y += 0.1f;
				} else if ( Input.GetKey( KeyCode.LeftShift ) || Input.GetKey( KeyCode.RightShift ) ) {
					mEditPos.y += 10f;
				} else {
					mEditPos.y += 1f;
				}
			}

			// BG Object表示切り替え.
			BGObj	bg = BGObj.Instance;
			if ( Input.GetKeyDown( KeyCode.Space ) && ( bg != null ) ) {
				int bgObjNum = bg.GetBGObjNum();
				// Space steps to the next object and wraps to 0 after the last one.
				if ( ++mBGObjIndex >= bgObjNum ) {
					mBGObjIndex = 0;
				}
			}
			if ( bg != null ) {
				int bgObjNum = bg.GetBGObjNum();
				// This clamps the index when the object count shrinks; with no objects it becomes
				// -1.
				if ( mBGObjIndex >= bgObjNum ) {
					mBGObjIndex = bgObjNum - 1;
				}
			}


			// セーブ処理.
			if ( Input.GetKeyDown( KeyCode.Q ) ) {
				// The path is Assets/Resources/<scene>/bgObj_<scene name from its sixth
				// character>_<table index>.bytes. A scene named Scene01 with pattern 2 gives
				// Assets/Resources/Scene01/bgObj_01_2.bytes.
				string scene_name = GameManage.Instance.GetSceneName();
				string suffix	  = scene_name.Substring( 5 );
				int bg_pattern	  = 0;
				if ( bg != null ) {
					bg_pattern = bg.GetBGObjTableIndex();
				}
				string filename	  = "Assets/Resources/" + scene_name + "/bgObj_" + suffix + "_" + bg_pattern + ".bytes";

				// FileMode.Create overwrites any existing file; when there are no BG objects, the
				// file is left empty.
				FileStream		file   = new FileStream( filename, FileMode.Create, FileAccess.ReadWrite );
				BinaryWriter	writer = new BinaryWriter( file );
				BGObjData		bgObjData = new BGObjData();

				int bg_num = ( bg != null ) ? bg.GetBGObjNum() : 0;
				if ( bg_num > 0 ) {
					// The layout is the object count, then for each object an int record size, the
					// name's UTF-8 bytes, the edit position x and y, and the sprite scale x and y.
					// BinaryWriter writes these as little-endian 4-byte ints and floats.
					writer.Write( bg_num );

					for ( int ii = 0; ii < bg_num; ii ++ ) {
						if ( bg.GetBGObj( ii, ref bgObjData ) ) {
							// A 4-character name gives 4 + 4 + 8 + 8 = 24.
							int size = 4			// 文字列長も記録する.
												+ bgObjData.mName.Length	// 文字列の長さ.
												+ 8							// 座標.
												+ 8;						// 拡縮値.
							writer.Write( size );

							string	workStr	  = bgObjData.mName;
							byte[]	workBin	  = System.Text.Encoding.UTF8.GetBytes( workStr );
							writer.Write( workBin );

							writer.Write( bgObjData.mEditPos.x );
							writer.Write( bgObjData.mEditPos.y );

							Vector3	scale = bgObjData.mSprite.GetScale();
							writer.Write( scale.x );
							writer.Write( scale.y );
						}
					}
				}

				writer.Close();
				file.Close();
				
				NgDebugLog.Log( "***** Bg Obj Data Save Complete *****" );
			}


			// BG Objデータの編集.
			if ( bg != null ) {
				BGObjData	data = new BGObjData();
				// This frame's changes are added to the selected object's stored edit position and
				// to its sprite scale, and the edited data is handed back through SetBGObj.
				if ( bg.GetBGObj( mBGObjIndex, ref data ) ) {
					if ( data.mSprite != null ) {
						Vector2	workPos = data.mEditPos;
						workPos += mEditPos;

						Vector2	workScale = data.mSprite.GetScale();
						workScale += mEditScale;
						data.mSprite.SetScale( workScale );

						data.mEditPos = workPos;
						bg.SetBGObj( mBGObjIndex, ref data );
					}
				}
			}
			break;
		}
	}


	// 画面描画.
	public void DrawOnGUI()
	{
		// Draws only in play mode and only while the window is shown.
		if ( !Application.isPlaying ) {
			return;
		}

		if ( !IsShow ) {
			return;
		}

		text.Length = 0;

		switch ( mEditType ) {
		case E_DEBUG_EDIT_TYPE.FLAG:	DrawFlagEdit();		break;
		case E_DEBUG_EDIT_TYPE.VAR:	DrawVarEdit();		break;
		}

		// 出力.
		GUI.Box( new Rect( 5f, 5f, 386f, 512f ), string.Empty );
		// The box and the label share one rect, so the box acts as a backdrop for the text.
		GUI.Label( new Rect( 5f, 5f, 386f, 512f ), text.ToString() );
	}


	// フラグ編集用行の描画.
	private void DrawFlagEdit()
	{
		// テキスト組み立て.
		text.AppendLine( "Flag Edit (Page " + mPage + ")" );
		int disp_num	= DISP_NUM;
		for ( int ii = 0; ii < disp_num; ii ++ ) {
			int		index	= ii + ( mPage * disp_num );
			bool	isSet	= NgFlag.IsSet( index );
			string	name	= NgFlag.GetFlagName( index );
			string	prefix	= ( ii == mIndex ) ? "> " : "  ";

			// Rows whose flag has no name are skipped, so the cursor can sit on a row that is not
			// drawn.
			if ( name != null ) {
				text.AppendLine( prefix + name + ( isSet ? " true" : " false" ) );
			}
		} 
	}


	// 変数編集用行の描画.
	private void DrawVarEdit()
	{

		// テキスト組み立て.
		BGObj	bg = BGObj.Instance;
		if ( bg != null ) {
			text.AppendLine( "BG Obj Edit( Pattern " + bg.GetBGObjTableIndex() + " )" );
			BGObjData	bgObj = new BGObjData();
			if ( bg.GetBGObj( mBGObjIndex, ref bgObj ) ) {
				if ( bgObj.mSprite != null ) {
					Vector3	scale = bgObj.mSprite.GetScale();
					text.AppendLine( "name    " + ( ( bgObj.mName != null ) ? bgObj.mName : "????" ) );
					text.AppendLine( "pos   x " + bgObj.mEditPos.x );
					text.AppendLine( "pos   y " + bgObj.mEditPos.y );
					text.AppendLine( "scale x " + scale.x );
					text.AppendLine( "scale y " + scale.y );
				}
			}
		}
	}

	

}

}
