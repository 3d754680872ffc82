/*
 * Plays a staff-roll sequence in which text strips and pictures, cut from two sprite textures,
 * rise from below the screen and leave at the top. The constructor builds every sprite inactive
 * and parks it under the bottom edge. Each Update call first advances a step counter, which
 * launches the next sprites once an earlier one has climbed to y = 0, and then moves every active
 * sprite up by mSpeedY, deactivating it past the top edge. Partway through, the speed rises and
 * IsComical turns true; once every sprite is inactive after the last launch, IsEnd turns true.
 */
using GameDataEditor;
using UnityEngine;
using TalvoVel;
/*----------------------------------------------------------------------------*/
/*!	@file		EndingStaffRollUI.cs
	@brief		エンディングスタッフ用UI
	@date		2013/12/3
	@attention	なし
*/
/*----------------------------------------------------------------------------*/
struct	EndingStaffRollUIData
{
	//=========================================================================//
	//	変数
	//=========================================================================//
	public	Vector4			mUV;
	/// <summary>
	/// When true, the constructor scales the sprite by display width over 527, which is the source
	/// width of every strip marked true.
	/// </summary>
	public	bool			mIsScale;
	
	//=========================================================================//
	//	プロトタイプ宣言
	//=========================================================================//
	public	EndingStaffRollUIData( Vector4 uv , bool isScale )
	{
		//=================================================================//
		//	初期化
		//=================================================================//
		mUV			= uv;
		mIsScale	= isScale;
	}	
};

/// <summary>
/// The owner calls Update once per call cycle until IsEnd is true, then calls Destroy to release
/// the sprites.
/// </summary>
public class EndingStaffRollUI
{
	//=========================================================================//
	//	変数
	//=========================================================================//
	NgSprite[]				mSPStr;
	/// <summary>
	/// Picture sprites from tex_staffroll2. Each index k from 0 to 8 is launched together with text
	/// index k.
	/// </summary>
	NgSprite[]				mSPPic;
	/// <summary>
	/// Current step of the switch in Update. Steps 0 to 13 run the sequence; after step 13 it
	/// becomes 14, which no case matches, so only the movement loops still run.
	/// </summary>
	int						mSeq;
	/// <summary>
	/// Amount added to each active sprite's y on every Update call, not scaled by frame time: 0.9
	/// at first and 1.7 from step 9 on.
	/// </summary>
	float					mSpeedY;
	/// <summary>
	/// Turns true at step 9 and is never reset.
	/// </summary>
	bool					mIsComical;
	/// <summary>
	/// Set only by step 13, after every text and picture has gone inactive.
	/// </summary>
	bool					mIsEnd;
	
	//=========================================================================//
	//	プロトタイプ宣言
	//=========================================================================//
	public bool IsComical
	{
		//=====================================================================//
		//	コミカル中かどうか
		//=====================================================================//
		get
		{		
			return mIsComical;
		}
	}
	
	public bool IsEnd
	{
		//=====================================================================//
		//	演出終了したかどうか
		//=====================================================================//
		get
		{		
			return mIsEnd;
		}
	}
	
	/// <summary>
	/// If a texture is not found, its array stays null; Update then returns at once, so IsEnd never
	/// becomes true.
	/// </summary>
	public EndingStaffRollUI()
	{	
		//=================================================================//
		//	初期化
		//=================================================================//
		NgSpriteMaterial sTex;
		
		//=================================================================//
		//	画像の準備
		//=================================================================//
		sTex	= NgSpriteMaterialDB.Instance.Search( "tex_staffroll1" );
		if ( sTex != null )
		{
			// Each entry gives left, top, right and bottom pixel bounds in tex_staffroll1, and
			// width and height are their differences, e.g. the first strip is 527 by 131. Entry 9
			// spans no pixels; in Update it only paces step 10.
			EndingStaffRollUIData[]	sData	= new EndingStaffRollUIData[]
			{
				new EndingStaffRollUIData( new Vector4( 0.0f , 0.0f , 527.0f , 131.0f ) , true ),
				new EndingStaffRollUIData( new Vector4( 0.0f , 131.0f , 527.0f , 265.0f ) , true ),
				new EndingStaffRollUIData( new Vector4( 0.0f , 265.0f , 527.0f , 371.0f ) , true ),
				new EndingStaffRollUIData( new Vector4( 0.0f , 371.0f , 527.0f , 481.0f ) , true ),
				new EndingStaffRollUIData( new Vector4( 0.0f , 481.0f , 527.0f , 648.0f ) , true ),
				new EndingStaffRollUIData( new Vector4( 0.0f , 648.0f , 527.0f , 762.0f ) , true ),
				new EndingStaffRollUIData( new Vector4( 0.0f , 762.0f , 527.0f , 846.0f ) , true ),
				new EndingStaffRollUIData( new Vector4( 0.0f , 846.0f , 527.0f , 930.0f ) , true ),
				new EndingStaffRollUIData( new Vector4( 0.0f , 930.0f , 308.0f , 1023.0f ) , false ),
				new EndingStaffRollUIData( new Vector4( 0.0f , 0.0f , 0.0f , 0.0f ) , false ),
				new EndingStaffRollUIData( new Vector4( 320.0f , 965.0f , 470.0f , 1023.0f ) , false ),
				new EndingStaffRollUIData( new Vector4( 527.0f , 0.0f , 1023.0f , 929.0f ) , false ),
				new EndingStaffRollUIData( new Vector4( 470.0f , 930.0f , 1023.0f , 1023.0f ) , false ),
			};
			
			mSPStr	= new NgSprite[ sData.Length ];
			if ( mSPStr != null )
			{
				Vector2	sRate	= GameManage.BASE_DISPLAY_SIZE;
				// Example: if BASE_DISPLAY_SIZE.x were 640, sRateF is 640 / 527, about 1.21, so a
				// scaled 527-wide strip spans the display width.
				float sRateF	= sRate.x / 527.0f;

				for ( int i = 0 ; i < sData.Length ; ++i )
				{
					//=========================================================//
					//	UV値の計算
					//=========================================================//
					Vector2[]	sUV	= sTex.CalcUVPosition( (int)sData[ i ].mUV.x , (int)sData[ i ].mUV.y , (int)sData[ i ].mUV.z , (int)sData[ i ].mUV.w );
					float		sW	= sData[ i ].mUV.z - sData[ i ].mUV.x;
					float		sH	= sData[ i ].mUV.w - sData[ i ].mUV.y;
				
					//=========================================================//
					//	データ生成
					//=========================================================//
					NgSpriteData[]	sSpData	= new NgSpriteData[]
					{
						new NgSpriteData( "body" , sW , sH , new Vector2( 0.0f , 0.0f ) , sUV[ 0 ] , sUV[ 1 ] , sUV[ 2 ] , sUV[ 3 ] , new Color32( 255 , 255 , 255 , 255 ) , new Color32( 255 , 255 , 255 , 255 ) , new Color32( 255 , 255 , 255 , 255 ) , new Color32( 255 , 255 , 255 , 255 ) , 0.0f , 0.0f ),
					};

					//=========================================================//
					//	スプライト生成
					//=========================================================//
					mSPStr[ i ]	= new NgSprite( sSpData , sTex , null , "staffrollSp" );
					if ( mSPStr[ i ] != null )
					{
						mSPStr[ i ].SetLayer( 2 );
						mSPStr[ i ].SetActive( false );
						// Parks the sprite fully below the bottom edge, at minus half the screen
						// height minus its unscaled height; e.g. with a half height of 240, the
						// first strip starts at y = -240 - 131 = -371.
						mSPStr[ i ].SetPos( new Vector2( 0.0f , -GameManage.HALF_DISPLAY_SIZE.y - sH ) );
						
						if ( sData[ i ].mIsScale == true )
						{
							mSPStr[ i ].SetScale( new Vector3( sRateF , sRateF , 1.0f ) );
						}
					}
				}
			}
		}
		
		sTex	= NgSpriteMaterialDB.Instance.Search( "tex_staffroll2" );
		if ( sTex != null )
		{
			// Same left, top, right, bottom layout: a 3 by 3 grid of 341-pixel tiles, read row by
			// row.
			Vector4[]	sData	= new Vector4[]
			{
				new Vector4( 0.0f , 0.0f , 341.0f , 341.0f ),
				new Vector4( 341.0f , 0.0f , 682.0f , 341.0f ),
				new Vector4( 682.0f , 0.0f , 1023.0f , 341.0f ),
				new Vector4( 0.0f , 341.0f , 341.0f , 682.0f ),
				new Vector4( 341.0f , 341.0f , 682.0f , 682.0f ),
				new Vector4( 682.0f , 341.0f , 1023.0f , 682.0f ),
				new Vector4( 0.0f , 682.0f , 341.0f , 1023.0f ),
				new Vector4( 341.0f , 682.0f , 682.0f , 1023.0f ),
				new Vector4( 682.0f , 682.0f , 1023.0f , 1023.0f ),
			};
			
			mSPPic	= new NgSprite[ sData.Length ];
			if ( mSPPic != null )
			{
				for ( int i = 0 ; i < sData.Length ; ++i )
				{
					//=========================================================//
					//	UV値の計算
					//=========================================================//
					Vector2[]	sUV	= sTex.CalcUVPosition( (int)sData[ i ].x , (int)sData[ i ].y , (int)sData[ i ].z , (int)sData[ i ].w );
					float		sW	= sData[ i ].z - sData[ i ].x;
					float		sH	= sData[ i ].w - sData[ i ].y;
				
					//=========================================================//
					//	データ生成
					//=========================================================//
					NgSpriteData[]	sSpData	= new NgSpriteData[]
					{
						new NgSpriteData( "body" , sW , sH , new Vector2( 0.0f , 0.0f ) , sUV[ 0 ] , sUV[ 1 ] , sUV[ 2 ] , sUV[ 3 ] , new Color32( 255 , 255 , 255 , 255 ) , new Color32( 255 , 255 , 255 , 255 ) , new Color32( 255 , 255 , 255 , 255 ) , new Color32( 255 , 255 , 255 , 255 ) , 0.0f , 0.0f ),
					};

					//=========================================================//
					//	スプライト生成
					//=========================================================//
					mSPPic[ i ]	= new NgSprite( sSpData , sTex , null , "staffrollSp" );
					if ( mSPPic[ i ] != null )
					{
						mSPPic[ i ].SetLayer( 2 );
						mSPPic[ i ].SetActive( false );
						mSPPic[ i ].SetPos( new Vector2( 0.0f , -GameManage.HALF_DISPLAY_SIZE.y - sH ) );
					}
				}
			}
		}
		
		// mSeq, mIsComical and mIsEnd keep their default values of 0 and false.
		mSpeedY		= 0.9f;
	}

	//*****************************************************************************
	//!	@brief	破棄
	//!	@param	なし
	//!	@retval	なし
	//*****************************************************************************
	public void Destroy()
	{
		//=================================================================//
		//	解放
		//=================================================================//
		if ( mSPPic != null )
		{
			// Releases pictures before texts, each array from last index to first. Clearing the
			// arrays makes a later Update return early and a second Destroy do nothing.
			for ( int i = mSPPic.Length - 1 ; i >= 0 ; --i )
			{
				mSPPic[ i ].Destroy();
				mSPPic[ i ]	= null;
			}
			
			mSPPic	= null;
		}
		
		if ( mSPStr != null )
		{
			for ( int i = mSPStr.Length - 1 ; i >= 0 ; --i )
			{
				mSPStr[ i ].Destroy();
				mSPStr[ i ]	= null;
			}
			
			mSPStr	= null;
		}
	}

	//*****************************************************************************
	//!	@brief	更新
	//!	@param	なし
	//!	@retval	なし
	//*****************************************************************************
	public void Update()
	{
		//=================================================================//
		//	未初期化チェック
		//=================================================================//
		if ( ( mSPStr == null )||( mSPPic == null ) )
		{
			// Both arrays must exist, because the steps below index into mSPStr and mSPPic
			// together.
			return;
		}
		
		//=================================================================//
		//	更新処理
		//=================================================================//
		switch ( mSeq )
		{
			//=============================================================//
			//	初期設定
			//=============================================================//
			case 0:
				// Step 0 launches only text 10; its climb to the centre decides when the first
				// pair appears.
				if ( mSPStr[ 10 ] != null )
				{
					mSPStr[ 10 ].SetActive( true );
				}
				++mSeq;
				
				break;
				
			//=============================================================//
			//	１番目の文章表示
			//=============================================================//
			case 1:
				{
					bool	sIsEnd	= false;
					
					if ( mSPStr[ 10 ] != null )
					{
						Vector2	sPos	= mSPStr[ 10 ].GetPos();
						
						// A sprite starts below y = -half screen height and leaves above +half
						// screen height, so y >= 0 means it has reached the middle of its climb.
						if ( sPos.y >= 0.0f )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						Vector2	sPos	= new Vector2();
						
						if ( mSPStr[ 0 ] != null )
						{
							mSPStr[ 0 ].SetActive( true );
							// The text's GetSize is read so the picture launched with it can be
							// pushed down by half the text's height. If text 0 is missing, sPos
							// stays zero and the picture is not shifted.
							sPos	= mSPStr[ 0 ].GetSize();
						}
						
						if ( mSPPic[ 0 ] != null )
						{
							mSPPic[ 0 ].SetActive( true );
							Vector2	sOffset	= mSPPic[ 0 ].GetPos();
							// Lowering the picture by half the text height places it further below
							// its parked spot; e.g. if GetSize reports 131, it starts 65.5 lower.
							sOffset.y	-= sPos.y * 0.5f;
							mSPPic[ 0 ].SetPos( sOffset );
						}
						
						// Steps 1 to 7 play this sound as each pair appears; step 8 launches its
						// pair silently.
						SEPlayer.Play( E_SE_NO.BOSS_LAUGH );
						++mSeq;
					}
				}
				break;
				
			//=============================================================//
			//	２番目の文章表示
			//=============================================================//
			case 2:
				{
					bool	sIsEnd	= false;
					
					// Steps 2 to 8 repeat step 1 one index higher. Each waits for the picture of
					// the previous pair to reach the centre, so the pairs follow one another at
					// the spacing set by that climb.
					if ( mSPPic[ 0 ] != null )
					{
						Vector2	sPos	= mSPPic[ 0 ].GetPos();
						
						if ( sPos.y >= 0.0f )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						Vector2	sPos	= new Vector2();
						
						if ( mSPStr[ 1 ] != null )
						{
							mSPStr[ 1 ].SetActive( true );
							sPos	= mSPStr[ 1 ].GetSize();
						}
						
						if ( mSPPic[ 1 ] != null )
						{
							mSPPic[ 1 ].SetActive( true );
							Vector2	sOffset	= mSPPic[ 1 ].GetPos();
							sOffset.y	-= sPos.y * 0.5f;
							mSPPic[ 1 ].SetPos( sOffset );
						}
						
						SEPlayer.Play( E_SE_NO.BOSS_LAUGH );
						++mSeq;
					}
				}
				break;

			//=============================================================//
			//	３番目の文章表示
			//=============================================================//
			case 3:
				{
					bool	sIsEnd	= false;
					
					if ( mSPPic[ 1 ] != null )
					{
						Vector2	sPos	= mSPPic[ 1 ].GetPos();
						
						if ( sPos.y >= 0.0f )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						Vector2	sPos	= new Vector2();
						
						if ( mSPStr[ 2 ] != null )
						{
							mSPStr[ 2 ].SetActive( true );
							sPos	= mSPStr[ 2 ].GetSize();
						}
						
						if ( mSPPic[ 2 ] != null )
						{
							mSPPic[ 2 ].SetActive( true );
							Vector2	sOffset	= mSPPic[ 2 ].GetPos();
							sOffset.y	-= sPos.y * 0.5f;
							mSPPic[ 2 ].SetPos( sOffset );
						}
						
						SEPlayer.Play( E_SE_NO.BOSS_LAUGH );
						++mSeq;
					}
				}
				break;

			//=============================================================//
			//	４番目の文章表示
			//=============================================================//
			case 4:
				{
					bool	sIsEnd	= false;
					
					if ( mSPPic[ 2 ] != null )
					{
						Vector2	sPos	= mSPPic[ 2 ].GetPos();
						
						if ( sPos.y >= 0.0f )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						Vector2	sPos	= new Vector2();
						
						if ( mSPStr[ 3 ] != null )
						{
							mSPStr[ 3 ].SetActive( true );
							sPos	= mSPStr[ 3 ].GetSize();
						}
						
						if ( mSPPic[ 3 ] != null )
						{
							mSPPic[ 3 ].SetActive( true );
							Vector2	sOffset	= mSPPic[ 3 ].GetPos();
							sOffset.y	-= sPos.y * 0.5f;
							mSPPic[ 3 ].SetPos( sOffset );
						}
						
						SEPlayer.Play( E_SE_NO.BOSS_LAUGH );
						++mSeq;
					}
				}
				break;
				
			//=============================================================//
			//	５番目の文章表示
			//=============================================================//
			case 5:
				{
					bool	sIsEnd	= false;
					
					if ( mSPPic[ 3 ] != null )
					{
						Vector2	sPos	= mSPPic[ 3 ].GetPos();
						
						if ( sPos.y >= 0.0f )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						Vector2	sPos	= new Vector2();
						
						if ( mSPStr[ 4 ] != null )
						{
							mSPStr[ 4 ].SetActive( true );
							sPos	= mSPStr[ 4 ].GetSize();
						}
						
						if ( mSPPic[ 4 ] != null )
						{
							mSPPic[ 4 ].SetActive( true );
							Vector2	sOffset	= mSPPic[ 4 ].GetPos();
							sOffset.y	-= sPos.y * 0.5f;
							mSPPic[ 4 ].SetPos( sOffset );
						}
						
						SEPlayer.Play( E_SE_NO.BOSS_LAUGH );
						++mSeq;
					}
				}
				break;

			//=============================================================//
			//	６番目の文章表示
			//=============================================================//
			case 6:
				{
					bool	sIsEnd	= false;
					
					if ( mSPPic[ 4 ] != null )
					{
						Vector2	sPos	= mSPPic[ 4 ].GetPos();
						
						if ( sPos.y >= 0.0f )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						Vector2	sPos	= new Vector2();
						
						if ( mSPStr[ 5 ] != null )
						{
							mSPStr[ 5 ].SetActive( true );
							sPos	= mSPStr[ 5 ].GetSize();
						}
						
						if ( mSPPic[ 5 ] != null )
						{
							mSPPic[ 5 ].SetActive( true );
							Vector2	sOffset	= mSPPic[ 5 ].GetPos();
							sOffset.y	-= sPos.y * 0.5f;
							mSPPic[ 5 ].SetPos( sOffset );
						}
						
						SEPlayer.Play( E_SE_NO.BOSS_LAUGH );
						++mSeq;
					}
				}
				break;
				
			//=============================================================//
			//	７番目の文章表示
			//=============================================================//
			case 7:
				{
					bool	sIsEnd	= false;
					
					if ( mSPPic[ 5 ] != null )
					{
						Vector2	sPos	= mSPPic[ 5 ].GetPos();
						
						if ( sPos.y >= 0.0f )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						Vector2	sPos	= new Vector2();
						
						if ( mSPStr[ 6 ] != null )
						{
							mSPStr[ 6 ].SetActive( true );
							sPos	= mSPStr[ 6 ].GetSize();
						}
						
						if ( mSPPic[ 6 ] != null )
						{
							mSPPic[ 6 ].SetActive( true );
							Vector2	sOffset	= mSPPic[ 6 ].GetPos();
							sOffset.y	-= sPos.y * 0.5f;
							mSPPic[ 6 ].SetPos( sOffset );
						}
						
						SEPlayer.Play( E_SE_NO.BOSS_LAUGH );
						++mSeq;
					}
				}
				break;
				
			//=============================================================//
			//	８番目の文章表示
			//=============================================================//
			case 8:
				{
					bool	sIsEnd	= false;
					
					if ( mSPPic[ 6 ] != null )
					{
						Vector2	sPos	= mSPPic[ 6 ].GetPos();
						
						if ( sPos.y >= 0.0f )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						Vector2	sPos	= new Vector2();
						
						if ( mSPStr[ 7 ] != null )
						{
							mSPStr[ 7 ].SetActive( true );
							sPos	= mSPStr[ 7 ].GetSize();
						}
						
						if ( mSPPic[ 7 ] != null )
						{
							mSPPic[ 7 ].SetActive( true );
							Vector2	sOffset	= mSPPic[ 7 ].GetPos();
							sOffset.y	-= sPos.y * 0.5f;
							mSPPic[ 7 ].SetPos( sOffset );
						}
						
						++mSeq;
					}
				}
				break;
				
			//=============================================================//
			//	９番目の文章表示
			//=============================================================//
			case 9:
				{
					bool	sIsEnd	= false;
					
					if ( mSPPic[ 7 ] != null )
					{
						Vector2	sPos	= mSPPic[ 7 ].GetPos();
						
						// Unlike the earlier steps, step 9 waits until picture 7 reaches the
						// height at which the movement loop deactivates it, which means it has
						// fully left the top.
						if ( sPos.y >= GameManage.HALF_DISPLAY_SIZE.y + mSPPic[ 7 ].GetSize().y )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						if ( mSPStr[ 9 ] != null )
						{
							mSPStr[ 9 ].SetActive( true );
						}

						// From here IsComical reports true, and every active sprite rises by 1.7
						// per call instead of 0.9.
						mIsComical	= true;
						mSpeedY		= 1.7f;
						++mSeq;
					}
				}
				break;

			//=============================================================//
			//	１０番目の文章表示
			//=============================================================//
			case 10:
				{
					bool	sIsEnd	= false;
					
					if ( mSPStr[ 9 ] != null )
					{
						// Step 10 waits for text 9 to reach the centre and then launches pair 8;
						// that text strip is one of those not scaled.
						Vector2	sPos	= mSPStr[ 9 ].GetPos();
						
						if ( sPos.y >= 0.0f )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						Vector2	sPos	= new Vector2();
						
						if ( mSPStr[ 8 ] != null )
						{
							mSPStr[ 8 ].SetActive( true );
							sPos	= mSPStr[ 8 ].GetSize();
						}
						
						if ( mSPPic[ 8 ] != null )
						{
							mSPPic[ 8 ].SetActive( true );
							Vector2	sOffset	= mSPPic[ 8 ].GetPos();
							sOffset.y	-= sPos.y * 0.5f;
							mSPPic[ 8 ].SetPos( sOffset );
						}
						
						++mSeq;
					}
				}
				break;
				
			//=============================================================//
			//	１１番目の文章表示
			//=============================================================//
			case 11:
				{
					bool	sIsEnd	= false;
					
					if ( mSPPic[ 8 ] != null )
					{
						Vector2	sPos	= mSPPic[ 8 ].GetPos();
						
						if ( sPos.y >= 0.0f )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						// Steps 11 and 12 each launch one text with no picture, after the sprite
						// launched before it reaches the centre.
						if ( mSPStr[ 11 ] != null )
						{
							mSPStr[ 11 ].SetActive( true );
						}
						
						++mSeq;
					}
				}
				break;

			//=============================================================//
			//	１２番目の文章表示
			//=============================================================//
			case 12:
				{
					bool	sIsEnd	= false;
					
					if ( mSPStr[ 11 ] != null )
					{
						Vector2	sPos	= mSPStr[ 11 ].GetPos();
						
						if ( sPos.y >= 0.0f )
						{
							sIsEnd	= true;
						}
					}
					
					if ( sIsEnd == true )
					{
						if ( mSPStr[ 12 ] != null )
						{
							mSPStr[ 12 ].SetActive( true );
						}
						++mSeq;
					}
				}
				break;

			//=============================================================//
			//	終了チェック
			//=============================================================//
			case 13:
				{
					// Step 13 holds until no text or picture is still active, that is, until the
					// last launched sprites have left the top. Only then does IsEnd turn true.
					bool	sIsEnd	= true;
					
					for ( int i = 0 ; i < mSPStr.Length ; ++i )
					{
						if ( mSPStr[ i ].IsActive() == true )
						{
							sIsEnd	= false;
							break;
						}
					}
					
					for ( int i = 0 ; i < mSPPic.Length ; ++i )
					{
						if ( mSPPic[ i ].IsActive() == true )
						{
							sIsEnd	= false;
							break;
						}
					}
					
					if ( sIsEnd == true )
					{
						mIsEnd	= true;
						// mSeq becomes 14, which matches no case.
						++mSeq;
					}
				}
				break;
		}

		//=================================================================//
		//	スプライトの移動
		//=================================================================//
		for ( int i = 0 ; i < mSPStr.Length ; ++i )
		{
			// Movement runs after the switch, so a sprite activated in this call already rises by
			// one step in the same call.
			if ( mSPStr[ i ].IsActive() == true )
			{
				Vector2	sPos	= mSPStr[ i ].GetPos();
				
				sPos.y	+= mSpeedY;
				mSPStr[ i ].SetPos( sPos );
				
				Vector2	sSize	= mSPStr[ i ].GetSize();
				// Deactivates the sprite once its y is at least half the screen height plus its
				// reported height; e.g. with a half height of 240 and a size of 131, that is y >=
				// 371.
				if ( sPos.y >= GameManage.HALF_DISPLAY_SIZE.y + sSize.y )
				{
					mSPStr[ i ].SetActive( false );
				}
			}
		}

		// Pictures move by the same rule and speed, so texts and pictures keep their spacing as
		// they rise.
		for ( int i = 0 ; i < mSPPic.Length ; ++i )
		{
			if ( mSPPic[ i ].IsActive() == true )
			{
				Vector2	sPos	= mSPPic[ i ].GetPos();
				
				sPos.y	+= mSpeedY;
				mSPPic[ i ].SetPos( sPos );
				
				Vector2	sSize	= mSPPic[ i ].GetSize();
				if ( sPos.y >= GameManage.HALF_DISPLAY_SIZE.y + sSize.y )
				{
					mSPPic[ i ].SetActive( false );
				}
			}
		}
	}
};
