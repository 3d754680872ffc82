/*
 * Draws the dungeon-select map menu. It builds day and night map sprites, a sun, pulsing stars,
 * animated mountain and castle parts, an optional hell area and a player sprite. Each frame it
 * walks the player between map points and lists the open dungeons of the chosen stage. Update runs
 * UpdateCommon first, which hides the per-row stamina and cemetery sprites and the scroll bar.
 * UpdateDungeonSelect then shows them again only for the rows it draws, so the two calls must stay
 * in that order. Stage and dungeon availability come from NgFlag bits counted by static helpers,
 * and a positive choice in the play-count popup sets IsEnd.
 */
using System;
using System.IO;
using UnityEngine;
using TalvoVel;

/// <summary>
/// Per-instance sprites and walking state live in the fields at the end; the position and message
/// tables are static and shared by every instance.
/// </summary>
public class MenuDungeonUI {
	public MenuDungeonUI() {
		// The popup, arrows and scroll bar are created without conditions. The map sprites below
		// each depend on a material lookup and stay null when it fails, which is why every later
		// use checks for null.
		mPlayCount = new MenuDungeonPlayCountUI();

		mArrowUD = new MenuUIArrowUD();

		mScrollBar = new MenuUIScrollBar(
			new Vector2( 24f, 224f ),
			new Vector2( 20f, 216f ),
			CharaLayerDef.BASE_UI_LAYER - 2,
			179
			);

		//背景.
		NgSpriteMaterial material;
		// uvlb is reused by every block below, and each block overwrites it from its own material
		// before building sprite data.
		Vector2[] uvlb;

		// 昼マップ.
		material = NgSpriteMaterialDB.Instance.Search( "tex_menu_map" );
		if ( material != null ) {
			// CalcUVPosition turns a texel rectangle into the four UV corners passed to
			// NgSpriteData as [0]..[3]; here the 0..511 box is stretched to 640x640.
			uvlb = material.CalcUVPosition( 0, 0, 511, 511 );

			NgSpriteData[] datas = new NgSpriteData[] {
				new NgSpriteData(
					"map",
					640f, 640f,
					new Vector2( 0f, 480f - 320f ),
					uvlb[0], uvlb[1], uvlb[2], uvlb[3],
					SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE
				)
			};

			// The day and night maps share size, position and layer +5, so SetActive can swap one
			// for the other without moving anything.
			mMapBGDay = new NgSprite( datas, material, null, "map1" );
			if ( mMapBGDay != null ) {
				mMapBGDay.SetLayer( CharaLayerDef.BASE_UI_LAYER + 5 );
			}
		}

		// 夜マップ.
		material = NgSpriteMaterialDB.Instance.Search( "tex_menu_map2" );
		if ( material != null ) {
			uvlb = material.CalcUVPosition( 0, 0, 511, 511 );

			NgSpriteData[] datas = new NgSpriteData[] {
				new NgSpriteData(
					"map",
					640f, 640f,
					new Vector2( 0f, 480f - 320f ),
					uvlb[0], uvlb[1], uvlb[2], uvlb[3],
					SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE
				)
			};

			mMapBGKight = new NgSprite( datas, material, null, "map2" );
			if ( mMapBGKight != null ) {
				mMapBGKight.SetLayer( CharaLayerDef.BASE_UI_LAYER + 5 );
			}
		}

		//太陽.
		mMapSun = SpriteUtility.Create( "tex_menu_sun",
										 0, 0, 219, 219,
										 220f, 220f,
										 Vector2.zero,
										 0, 0,
										 CharaLayerDef.BASE_UI_LAYER + 4,
										 true,"map_sun",
										 null, null );
		if ( mMapSun != null ) {
			mMapSun.SetPos(new Vector2( - 200f, 480f - ( 320f - 160f ) + 30f ) );
		}

		//星.
		Vector4[] uvtbl = new Vector4[] {
			new Vector4( 0, 0, 63, 63 ),
			new Vector4( 64, 0, 95, 31 ),
			new Vector4( 96, 0, 127, 31 ),
			new Vector4( 64, 32, 95, 63 ),
			new Vector4( 96, 32, 127, 63 ),
			new Vector4( 0, 64, 31, 95 ),
			new Vector4( 32, 64, 63, 95 ),
			new Vector4( 64, 64, 95, 95 ),
			new Vector4( 96, 64, 127, 95 ),
			new Vector4( 0, 96, 31, 127 ),
			new Vector4( 32, 96, 63, 127 ),
			new Vector4( 64, 96, 95, 127 ),
			new Vector4( 96, 96, 127, 127 ),
		};

		Vector2[] spos = new Vector2[] {
			new Vector2( -30f, 330f ),
			new Vector2( 64f, 480f - 320f + 380f - 320f + 160f ),
			new Vector2( 122f, 480f - 320f + 420f - 320f + 160f ),
			new Vector2( -128f, 480f - 320f + 454f - 349f + 160 ),
			new Vector2( -250f, 280f ) ,
			new Vector2( -72f, 480f - 320f + 380f - 320f + 160f ),
			new Vector2( 24f, 480f - 320f + 410f - 320f + 160f ),
			new Vector2( 265f, 480f - 320f + 430f - 320f + 160f ),

			new Vector2( -114f, 480f - 320f + 423f - 320f + 160f - 70f ),
			new Vector2( -47f, 480f - 320f + 420f - 320f + 160f ),
			new Vector2( -84f, 300f ),
			new Vector2( -160f, 291f ),
			new Vector2( -294f, 480f - 320f + 418f - 320f + 160f ),
		};

		// uvtbl and spos must hold the same count. The loop sizes the array from uvtbl and reads
		// spos[i] for each star, so a shorter spos would throw IndexOutOfRangeException.
		mMapStar = new NgSprite[ uvtbl.Length ];
		if ( mMapStar != null ) {
			for ( int i = 0; i < mMapStar.Length; i++ ) {
				// Sprite size is the UV box span: the first entry 0..63 gives 63x63 and 64..95
				// gives 31x31. All stars use the name "map_star" and layer +4.
				mMapStar[ i ] = SpriteUtility.Create( "tex_menu_moon",
													 ( int )uvtbl[ i ].x, ( int )uvtbl[ i ].y, ( int )uvtbl[ i ].z, ( int )uvtbl[ i ].w,
													 (  uvtbl[ i ].z - uvtbl[ i ].x ), ( uvtbl[ i ].w - uvtbl[ i ].y ),
													 Vector2.zero,
													 0, 0,
													 CharaLayerDef.BASE_UI_LAYER + 4,
													 true,"map_star",
													 null, null );
				if ( mMapStar[ i ] != null ) {
					mMapStar[ i ].SetPos( spos[ i ] );
				}
			}
		}

		//マップ（昼	）のパーツ.
		material = NgSpriteMaterialDB.Instance.Search( "tex_menu_mapparts" );
		if ( material != null ) {
			uvlb = material.CalcUVPosition( 0, 0, 63, 63 );

			NgSpriteData[] datas = new NgSpriteData[] {
				new NgSpriteData(
					"body",
					80f, 80f,
					new Vector2( 280f, 212f ),
					uvlb[0], uvlb[1], uvlb[2], uvlb[3],
					SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE
				)
			};

			mMapMountainPartsDay = new NgSprite( datas, material, null, "mapParts1" );
			if ( mMapMountainPartsDay != null ) {
				mMapMountainPartsDay.SetLayer( CharaLayerDef.BASE_UI_LAYER + 4 );

				// The mountain part is animated by a UV clip, not by position. The day and night
				// copies sit at the same place and differ only in the clip they play.
				NgSpriteAnimUVClip clip = MenuUIAnim.fireMountain1AnimClip;
				mMapMountainPartsDay.SetAnimClip( clip );
			}
		}

		// マップ（夜）のパーツ.
		material = NgSpriteMaterialDB.Instance.Search( "tex_menu_mapparts" );
		// The same material is looked up again, so the night parts share the texture of the day
		// parts.
		if ( material != null ) {
			uvlb = material.CalcUVPosition( 0, 0, 63, 63 );

			NgSpriteData[] datas = new NgSpriteData[] {
				new NgSpriteData(
					"body",
					80f, 80f,
					new Vector2( 280f, 212f),
					uvlb[0], uvlb[1], uvlb[2], uvlb[3],
					SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE
				)
			};

			mMapMountainPartsKnight = new NgSprite( datas, material, null, "mapParts2" );
			if ( mMapMountainPartsKnight != null ) {
				mMapMountainPartsKnight.SetLayer( CharaLayerDef.BASE_UI_LAYER + 4 );

				NgSpriteAnimUVClip clip = MenuUIAnim.fireMountain2AnimClip;
				mMapMountainPartsKnight.SetAnimClip( clip );
			}
		}

		//マップ（昼）の城.
		if ( material != null ) {
			// The day castle reads texel rows 128..160 and the night castle reads rows 192..224;
			// both are drawn at 160x40 at the same spot.
			uvlb = material.CalcUVPosition( 0, 128, 127, 160 );

			NgSpriteData[] datas = new NgSpriteData[] {
				new NgSpriteData(
					"body",
					160f, 40f,
					new Vector2( 106f, -6f ),
					uvlb[0], uvlb[1], uvlb[2], uvlb[3],
					SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE
				)
			};

			mMapCastlePartsDay = new NgSprite( datas, material, null, "castleParts1" );
			if ( mMapCastlePartsDay != null ) {
				mMapCastlePartsDay.SetLayer( CharaLayerDef.BASE_UI_LAYER + 4 );
				NgSpriteAnimUVClip clip = MenuUIAnim.castleParts1AnimClip;
				mMapCastlePartsDay.SetAnimClip( clip );
			}
		}

		//マップ（夜）の城.
		if ( material != null ) {
			uvlb = material.CalcUVPosition( 0, 192, 127, 224 );

			NgSpriteData[] datas = new NgSpriteData[] {
				new NgSpriteData(
					"body",
					160f, 40f,
					new Vector2( 106f, -6f ),
					uvlb[0], uvlb[1], uvlb[2], uvlb[3],
					SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE
				)
			};

			mMapCastlePartsKnight = new NgSprite( datas, material, null, "castleParts2" );
			if ( mMapCastlePartsKnight != null ) {
				mMapCastlePartsKnight.SetLayer( CharaLayerDef.BASE_UI_LAYER + 4 );
				NgSpriteAnimUVClip clip = MenuUIAnim.castleParts2AnimClip;
				mMapCastlePartsKnight.SetAnimClip( clip );
			}
		}

		// 地獄.
		material = NgSpriteMaterialDB.Instance.Search( "tex_menu_hell" );
		if ( material != null ) {
			uvlb = material.CalcUVPosition( 0, 0, 255, 255 );

			NgSpriteData[] datas = new NgSpriteData[] {
				new NgSpriteData(
					"map",
					320f, 320f,
					new Vector2( - 164f, 306f ),
					uvlb[0], uvlb[1], uvlb[2], uvlb[3],
					SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE
				)
			};

			mMapHellParts = new NgSprite( datas, material, null, "hellparts" );
			if ( mMapHellParts != null ) {
				mMapHellParts.SetLayer( CharaLayerDef.BASE_UI_LAYER + 4 );
			}
		}

		// プレイヤー.
		string playerTexName = "tex_player00";
		// Only the WIZARD job switches texture; every other job keeps tex_player00.
		if ( GameData.Instance.PlayerJobType == E_JOB_TYPE.WIZARD ) {
			playerTexName = "tex_player01";
		}

		material = NgSpriteMaterialDB.Instance.Search( playerTexName );
		if ( material != null ) {
			uvlb = material.CalcUVPosition( 0, 0, 128, 128 );

			NgSpriteData[] datas = new NgSpriteData[] {
				new NgSpriteData(
					"body",
					128, 128,
					new Vector2( 0f, 0f ),
					uvlb[0], uvlb[1], uvlb[2], uvlb[3],
					SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE
				)
			};

			mSPPlayer = new NgSprite( datas, material, null, "bgSP" );
			if ( mSPPlayer != null ) {
				mSPPlayer.SetLayer( CharaLayerDef.BASE_UI_LAYER + 3 );
				// The player starts at the single point of sPlayerPosTblInit, which matches the
				// mPlayerPosTblIndex of -1 set at the end of the constructor.
				mSPPlayer.SetPos( sPlayerPosTblInit.mPoints[ 0 ] );

				NgSpriteAnimUVClip clip = PlayerAnim.GetAnim( E_ANIM_NO.WAIT );
				mSPPlayer.SetAnimClip( clip );
			}
		}

		//背景.
		material = NgSpriteMaterialDB.Instance.Search( "tex_menu" );
		if ( material != null ) {
			Vector2[] frame1UvLB = material.CalcUVPosition( 600, 265, 651, 274 );
			Vector2[] frame2UvLB = material.CalcUVPosition( 600, 274, 651, 355 );
			// Two strips make up this sprite: frame1 (9 high) at y -160 and frame2 (415 high) at y
			// -363, both stretched to the full base display width.
			NgSpriteData[] spBGFuncScroll = new NgSpriteData[] {
				new NgSpriteData(
					"frame2",
					GameManage.BASE_DISPLAY_SIZE.x, 415f,
					new Vector2( 0f, -363f ),
					frame2UvLB[0], frame2UvLB[1], frame2UvLB[2], frame2UvLB[3],
					SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE
				),
				new NgSpriteData(
					"frame1",
					GameManage.BASE_DISPLAY_SIZE.x, 9f,
					new Vector2( 0f, -160f ),
					frame1UvLB[0], frame1UvLB[1], frame1UvLB[2], frame1UvLB[3],
					SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE, SpriteUtility.WHITE
				)
			};

			mSPBG = new NgSprite( spBGFuncScroll, material, null, "mapBG" );
			if ( mSPBG != null ) {
				mSPBG.SetLayer( CharaLayerDef.BASE_UI_LAYER + 4 );
			}
		}


		// The cemetery and stamina sprites are created hidden (false). UpdateDungeonSelect shows
		// and places them for each list row it draws.
		mSPCemetery = SpriteUtility.Create( "tex_menu3", 
										  352, 296, 352 + 56, 296 + 64,
										  56f, 64f,
										  Vector2.zero,
										  0, 0,
										  CharaLayerDef.BASE_UI_LAYER - 1,
										  false,
										  "sp_cemetery",
										  null, null );

		// There are three stamina frames, one per visible list row. The count must cover
		// sMenuSelectPosTable's length, because the row loop reads mSPStamina[i] for every visible
		// row i.
		mSPStamina = new NgSprite[ 3 ];
		if ( mSPStamina != null ) {
			for ( int i = 0; i < mSPStamina.Length; i++ ) {
				mSPStamina[ i ] = SpriteUtility.Create( "tex_menu3",
													  352, 368, 480, 368 + 24,
													  128f, 24f,
													  Vector2.zero,
													  0, 0,
													  CharaLayerDef.BASE_UI_LAYER - 1,
													  false,
													  "sp_stamina",
													  null, null );
			}
		}


		// WALK is the default move look. UpdateCommon switches to ESCAPE when the target changes
		// mid-walk and returns to WALK on arrival.
		mAnimNo = E_ANIM_NO.WALK;
		mCource = new MapPointCource( 32 );

		// A value of -1 means no stage is chosen and the player stands at the initial point.
		// UpdateCommon treats any negative position index as sPlayerPosTblInit.
		mDungeonSelIndex = -1;
		mPlayerPosTblIndex = -1;
		mPlayerPosTblIndexDst = -1;
		mSelIndex = -1;

		// These are the per-frame scale steps for the pulsing sun and stars. The sign gives the
		// direction, and UpdateCommon flips it at the bounds.
		mScaleSpeedSun = 0.002f;
		mScaleSpeedStar = 0.002f;
	}

	// ダンジョンリスト表示最大値;.
	private static readonly int		DISP_LINE_NUM	= 10;

	// メニュー選択位置テーブル.
	private static Vector2[] sMenuSelectPosTable	= new Vector2[] {
		new Vector2(   0f, 480f - 320f - 380f ),
		new Vector2(   0f, 480f - 320f - 460f ),
		new Vector2(   0f, 480f - 320f - 540f ),
	};

	// メッセージIDテーブル（表示ダンジョン名）.
	private static readonly int[] sMsgIDTableDungeonStage1 = new int[] {
		100,
		101,
		102,
		103,
		104,
	};

	private static readonly int[] sMsgIDTableDungeonStage2 = new int[] {
		105,
		106,
		107,
		108,
		109,
	};

	private static readonly int[] sMsgIDTableDungeonStage3 = new int[] {
		110,
		111,
		112,
		113,
		114,
	};

	private static readonly int[] sMsgIDTableDungeonStage4 = new int[] {
		115,
		116,
		117,
		118,
		119,
	};

	private static readonly int[] sMsgIDTableDungeonStage5 = new int[] {
		120,
		121,
		122,
		123,
		124,
	};

	private static readonly int[] sMsgIDTableDungeonStage6 = new int[] {
		125,
		126,
		127,
		128,
		129,
	};

	private static readonly int[] sMsgIDTableDungeonStage7 = new int[] {
		130,
		131,
		132,
		133,
		134,
	};

	private static readonly int[] sMsgIDTableDungeonStage8 = new int[] {
		135,
		136,
		137,
		138,
		139,
	};

	/// <summary>
	/// This table holds only three IDs, matching the three flags (40..42) that CountOpenDungeon(8)
	/// checks. Each table must be at least as long as its stage's open count, because visible rows
	/// index it directly.
	/// </summary>
	private static readonly int[] sMsgIDTableDungeonStage9 = new int[] {
		140,
		141,
		142,
	};

	private static readonly int[] sMsgIDTableDungeonStage10 = new int[] {
		143,
		144,
		145,
		146,
		147,
	};

	// プレイヤー位置指定テーブル.
	private static readonly Vector2[] sPlayerPosTblCore0 = new Vector2[] {
		new Vector2(   100, 218f + 50 - 480f + 320f - 160f ),
	};

	/// <summary>
	/// Each table is a stop on the map path, picked by stage number; Core2 is the only one with two
	/// points.
	/// </summary>
	private static readonly Vector2[] sPlayerPosTblCore1 = new Vector2[] {
		new Vector2(  -60f, -32f ),
	};

	private static readonly Vector2[] sPlayerPosTblCore2 = new Vector2[] {
		new Vector2( -120f, 28f ),
		new Vector2( -250f, 8f ),
	};

	private static readonly Vector2[] sPlayerPosTblCore3 = new Vector2[] {
		new Vector2( -200, 428f + 50 - 480f + 320f - 160f ),
	};

	private static readonly Vector2[] sPlayerPosTblCore4 = new Vector2[] {
		new Vector2( - 80, 378f + 50 - 480f + 320f - 160f ),
	};

	private static readonly Vector2[] sPlayerPosTblCore5 = new Vector2[] {
		new Vector2(    5, 238f ),
	};

	private static readonly Vector2[] sPlayerPosTblCore6 = new Vector2[] {
		new Vector2(  115, 438f + 50 - 480f + 320f - 160f ),
	};

	private static readonly Vector2[] sPlayerPosTblCore7 = new Vector2[] {
		new Vector2(  285, 168f ),
	};

	private static readonly Vector2[] sPlayerPosTblCore8 = new Vector2[] {
		new Vector2(  195, 498f + 50 - 480f + 320f - 160f ),
	};

	private static readonly Vector2[] sPlayerPosTblCore9 = new Vector2[] {
		new Vector2(  195, 548f + 50 - 480f + 320f - 160f ),
	};

	private static readonly Vector2[] sPlayerPosTblCore10 = new Vector2[] {
		new Vector2( -200, 368f ),
	};

	/// <summary>
	/// This is the start point used whenever a position index is -1.
	/// </summary>
	private static readonly MapPoint	sPlayerPosTblInit				= new MapPoint( sPlayerPosTblCore0 );

	/// <summary>
	/// The table is indexed by stage number 0..9, the same value as mDungeonSelIndex, so it needs
	/// one entry per stage.
	/// </summary>
	private static readonly MapPoint[]	sPlayerPosTbl	= new MapPoint[] {
		new MapPoint( sPlayerPosTblCore1 ),
		new MapPoint( sPlayerPosTblCore2 ),
		new MapPoint( sPlayerPosTblCore3 ),
		new MapPoint( sPlayerPosTblCore4 ),
		new MapPoint( sPlayerPosTblCore5 ),
		new MapPoint( sPlayerPosTblCore6 ),
		new MapPoint( sPlayerPosTblCore7 ),
		new MapPoint( sPlayerPosTblCore8 ),
		new MapPoint( sPlayerPosTblCore9 ),
		new MapPoint( sPlayerPosTblCore10 ),
	};

	// メニュータイプ.
	public E_MENU_DUNGEON_TYPE Type {
		// Only DUNGEON_SELECT makes Update rebuild the dungeon list; any other type runs the
		// shared walking and animation step alone.
		get { return mType; }
		set { mType = value; }
	}

	// 終了したか.
	public bool IsEnd {
		get { return mIsEnd; }
	}

	// ループカウント表示中か.
	public bool IsDispLoopCount {
		get {
			// When there is no popup object, no loop count can be shown.
			if ( mPlayCount == null ) {
				return false;
			}
			return mPlayCount.IsDisp;
		}
	}

	// ダンジョン選択インデックス.
	public int DungeonSelIndex {
		get { return mDungeonSelIndex; }
		set { mDungeonSelIndex = value; mDispListIndexOffset2 = 0; }
	}

	// 終了処理.
	public void Destroy() {
		// Each sprite is destroyed and its field nulled, so a second Destroy call skips
		// everything. The order roughly reverses the constructor's.
		if ( mSPStamina != null ) {
			for ( int i = mSPStamina.Length - 1; i >= 0; i-- ) {
				if ( mSPStamina[ i ] != null ) {
					mSPStamina[ i ].Destroy();
					mSPStamina[ i ] = null;
				}
			}
			mSPStamina = null;
		}

		if ( mSPCemetery != null ) {
			mSPCemetery.Destroy();
			mSPCemetery = null;
		}

		if ( mSPBG != null ) {
			mSPBG.Destroy();
			mSPBG = null;
		}

		if ( mSPPlayer != null ) {
			mSPPlayer.Destroy();
			mSPPlayer = null;
		}

		if ( mMapHellParts != null ) {
			mMapHellParts.Destroy();
			mMapHellParts = null;
		}

		if ( mMapCastlePartsKnight != null ) {
			mMapCastlePartsKnight.Destroy();
			mMapCastlePartsKnight = null;
		}

		if ( mMapCastlePartsDay != null ) {
			mMapCastlePartsDay.Destroy();
			mMapCastlePartsDay = null;
		}

		if ( mMapMountainPartsKnight != null ) {
			mMapMountainPartsKnight.Destroy();
			mMapMountainPartsKnight = null;
		}

		if ( mMapMountainPartsDay != null ) {
			mMapMountainPartsDay.Destroy();
			mMapMountainPartsDay = null;
		}

		if ( mMapSun != null ) {
			mMapSun.Destroy();
			mMapSun = null;
		}

		if ( mMapStar != null ) {
			for ( int i = mMapStar.Length - 1; i >= 0; i-- ) {
				if ( mMapStar[ i ] != null ) {
					mMapStar[ i ].Destroy();
					mMapStar[ i ] = null;
				}
			}
			mMapStar = null;
		}

		if ( mMapBGKight != null ) {
			mMapBGKight.Destroy();
			mMapBGKight = null;
		}

		if ( mMapBGDay != null ) {
			mMapBGDay.Destroy();
			mMapBGDay = null;
		}

		if ( mScrollBar != null ) {
			mScrollBar.Destroy();
			mScrollBar = null;
		}

		if ( mArrowUD != null ) {
			mArrowUD.Destroy();
			mArrowUD = null;
		}

		if ( mPlayCount != null ) {
			mPlayCount.Destroy();
			mPlayCount = null;
		}
	}

	// 開放済みの個数を数える.
	public static int CountOpenDungeon() {
		// This counts set flags 0..99 across all stages; for example, flags 0, 1 and 5 set gives
		// 3. IsOpenStage compares this total with its thresholds.
		int start = 0;
		int max = 100;

		int num = 0;

		for ( int i = 0; i < max; i++ ) {
			if ( NgFlag.IsSet( start + i ) ) {
				num++;
			}
		}

		return num;
	}

	// 指定ステージでダンジョン開放数を数える.
	public static int CountOpenDungeon( int stageNo ) {
		int start = 0;
		int max = 0;

		// Stages 0..7 cover five flags each, starting at 5*stageNo. Stage 8 covers 40..42 and
		// stage 9 covers 43..47. Any other stageNo leaves max at 0, so the result is 0.
		switch ( stageNo ) {
			case 0:
			start = 0;
			max = 5;
			break;

			case 1:
			start = 5;
			max = 5;
			break;

			case 2:
			start = 10;
			max = 5;
			break;

			case 3:
			start = 15;
			max = 5;
			break;

			case 4:
			start = 20;
			max = 5;
			break;

			case 5:
			start = 25;
			max = 5;
			break;

			case 6:
			start = 30;
			max = 5;
			break;

			case 7:
			start = 35;
			max = 5;
			break;

			case 8:
			start = 40;
			max = 3;
			break;

			case 9:
			start = 43;
			max = 5;
			break;
		}

		int num = 0;

		for ( int i = 0; i < max; i++ ) {
			if ( NgFlag.IsSet( start + i ) ) {
				num++;
			}
		}

		return num;
	}

	// ワールド数を数える.
	public static int CountOpenStage() {
		// 解放済みダンジョン数を取得.
		int openDungeonNum = CountOpenDungeon();

		int num = 0;

		// This counts the stages whose threshold the total reaches. Thresholds rise with stage
		// number, so the result is the highest open stage plus one: 12 open dungeons reach 1, 6
		// and 11, giving 3.
		for ( int i = 0; i < 10; i++ ) {
			if ( IsOpenStage( i, openDungeonNum ) ) {
				num++;
			}
		}

		return num;
	}

	// 指定ステージでワールド数を数える.
	public static int CountOpenStage( int stageNo ) {
		// 解放済みダンジョン数を取得.
		int openDungeonNum = CountOpenDungeon( stageNo );

		int num = 0;

		// One stage's own count is fed into the same ten thresholds. A stage has at most five
		// flags and the second threshold is 6, so the result is 1 if any dungeon of that stage is
		// open, else 0.
		for ( int i = 0; i < 10; i++ ) {
			if ( IsOpenStage( i, openDungeonNum ) ) {
				num++;
			}
		}

		return num;
	}

	// ステージ開放か.
	// openDungeonNum:	あらかじめ解放済みダンジョン数を持っている場合は指定可能;.
	public static bool IsOpenStage( int stageNo, int openDungeonNum = -1 ) {
		// 解放済みダンジョン数を取得（指定がなかった場合の処理;)
		if ( openDungeonNum < 0 ) {
			// A negative argument, including the default -1, recounts all 100 flags. Passing a
			// count lets a loop over the ten stages reuse one count instead of rescanning each
			// time.
			openDungeonNum = CountOpenDungeon();
		}

		// Stage n opens at 5n+1 open dungeons for n up to 8; for example, stage 3 needs 16. Stage
		// 9 needs 44, right after stage 8's three dungeons. Unknown stage numbers return false.
		switch ( stageNo ) {
			case 0:
				if ( openDungeonNum >= 1 ) {
					return true;
				}
				break;

			case 1:
				if ( openDungeonNum >= 6 ) {
					return true;
				}
				break;

			case 2:
				if ( openDungeonNum >= 11 ) {
					return true;
				}
				break;

			case 3:
				if ( openDungeonNum >= 16 ) {
					return true;
				}
				break;

			case 4:
				if ( openDungeonNum >= 21 ) {
					return true;
				}
				break;

			case 5:
				if ( openDungeonNum >= 26 ) {
					return true;
				}
				break;

			case 6:
				if ( openDungeonNum >= 31 ) {
					return true;
				}
				break;

			case 7:
				if ( openDungeonNum >= 36 ) {
					return true;
				}
				break;

			case 8:
				if ( openDungeonNum >= 41 ) {
					return true;
				}
				break;

			case 9:
				if ( openDungeonNum >= 44 ) {
					return true;
				}
				break;
		}
		return false;
	}

	// 地獄ワールドが解放されているか.
	public static bool IsHellOpen() {
		// Hell needs all ten stages open, which under the thresholds means at least 44 open
		// dungeons.
		int openStageNum = CountOpenStage();

		if ( openStageNum >= 10 ) {
			return true;
		}

		return false;
	}

	// メニューのアクティブ設定.
	public void SetActive( bool isActive ) {
		if ( isActive == true ) {
			// Day or night is decided once here from the current hour and is not checked again per
			// frame. The map switches only on the next SetActive(true).
			bool isNight = IsKnight();

			if ( mMapBGDay != null ) {
				mMapBGDay.SetActive( !isNight );
			}

			if ( mMapSun != null ) {
				mMapSun.SetActive( !isNight );
			}

			if ( mMapMountainPartsDay != null ) {
				mMapMountainPartsDay.SetActive( !isNight );
			}

			if ( mMapCastlePartsDay != null ) {
				mMapCastlePartsDay.SetActive( !isNight );
			}
			if ( mMapBGKight != null ) {
				mMapBGKight.SetActive( isNight );
			}

			if ( mMapStar != null ) {
				for (int i = 0; i < mMapStar.Length; i++ ) {
					if ( mMapStar[ i ] != null ) {
						mMapStar[ i ].SetActive( isNight );
					}
				}
			}

			if ( mMapMountainPartsKnight != null ) {
				mMapMountainPartsKnight.SetActive( isNight );
			}

			if ( mMapCastlePartsKnight != null ) {
				mMapCastlePartsKnight.SetActive( isNight );
			}
		}
		else { // Other.
			if ( mMapBGDay != null ) {
				mMapBGDay.SetActive( false );
			}

			if ( mMapSun != null ) {
				mMapSun.SetActive( false );
			}

			if ( mMapMountainPartsDay != null ) {
				mMapMountainPartsDay.SetActive( false );
			}

			if ( mMapCastlePartsDay != null ) {
				mMapCastlePartsDay.SetActive( false );
			}

			if ( mMapBGKight != null ) {
				mMapBGKight.SetActive( false );
			}

			if ( mMapStar != null ) {
				for (int i = 0; i < mMapStar.Length; i++ ) {
					if ( mMapStar[ i ] != null ) {
						mMapStar[ i ].SetActive( false );
					}
				}
			}

			if ( mMapMountainPartsKnight != null ) {
				mMapMountainPartsKnight.SetActive( false );
			}

			if ( mMapCastlePartsKnight != null ) {
				mMapCastlePartsKnight.SetActive( false );
			}
		}

		// 開放されていない場合は非表示;.
		if ( mMapHellParts != null ) {
			// The hell part shows only when the menu is active and hell is open; otherwise it is
			// hidden.
			bool findIsActive = ( isActive == true && IsHellOpen() == true );
			mMapHellParts.SetActive( findIsActive );
		}

		if ( mSPPlayer != null ) {
			mSPPlayer.SetActive( isActive );
		}

		if ( mSPBG != null ) {
			mSPBG.SetActive( isActive );
		}
	}

	// 夜か（19時～5時）.
	private bool IsKnight() {
		// Hours 19..23 and 0..4 count as night, so 4 is night and 5 is day. Any hour outside both
		// ranges returns false.
		int date_h = NgTime.DateHour;

		// 19時～24時未満.
		if ( 19 <= date_h && date_h < 24 ) {
			return true;
		}

		// 0時～5時未満.
		if ( 0 <= date_h && date_h < 5 ) {
			return true;
		}

		return false;
	}

	// 新規ダンジョン開放が発生したか.
	public static bool IsOpenNewStage() {
		return NgFlag.IsSet( GameFlag.OPEN_NEW_STAGE );
	}

	// 更新.
	public void Update( MenuUI menuUI ) {
		// UpdateCommon runs for every menu type before the type-specific step.
		UpdateCommon();

		switch ( mType ) {
			case E_MENU_DUNGEON_TYPE.DUNGEON_SELECT:
			{
				UpdateDungeonSelect( menuUI );
			}
			break;
		}
	}

	// ダンジョン選択メニューの更新.
	private void UpdateDungeonSelect( MenuUI menuUI ) {
		int[] msgIDTable = null;

		// A value of 0..9 picks that stage's message table. For -1 or any other value the table
		// stays null and the whole list is skipped, but the popup handling at the end still runs.
		switch ( mDungeonSelIndex ) {
			case 0:
			{
				msgIDTable = sMsgIDTableDungeonStage1;
			}
			break;

			case 1:
			{
				msgIDTable = sMsgIDTableDungeonStage2;
			}
			break;

			case 2:
			{
				msgIDTable = sMsgIDTableDungeonStage3;
			}
			break;

			case 3:
			{
				msgIDTable = sMsgIDTableDungeonStage4;
			}
			break;

			case 4:
			{
				msgIDTable = sMsgIDTableDungeonStage5;
			}
			break;

			case 5:
			{
				msgIDTable = sMsgIDTableDungeonStage6;
			}
			break;

			case 6:
			{
				msgIDTable = sMsgIDTableDungeonStage7;
			}
			break;

			case 7:
			{
				msgIDTable = sMsgIDTableDungeonStage8;
			}
			break;

			case 8:
			{
				msgIDTable = sMsgIDTableDungeonStage9;
			}
			break;

			case 9:
			{
				msgIDTable = sMsgIDTableDungeonStage10;
			}
			break;

		}

		if ( msgIDTable != null ) {
			MenuUIButtonSelect instanceSelect = MenuUIButtonSelect.Instance;
			MenuUIIcon instanceIcon = MenuUIIcon.Instance;

			if ( instanceSelect != null && instanceIcon != null ) {
				// ポップアップが表示中か.
				bool isOpenPopup = false;
				if ( mPlayCount != null ) {
					isOpenPopup = mPlayCount.IsDisp;
				}

				// ポップアップが開いていないときは押されたかの確認.
				if ( isOpenPopup == false ) {
					// 決定なら.
					int findSelectIndex = instanceSelect.GetSelectIndex( E_MENU_SEL_TYPE.C );
					// A negative result is treated as no press. Presses are read only while the
					// popup is closed, so the list cannot reopen it.
					if ( findSelectIndex >= 0 ) {
						// The visible row plus the scroll offset gives the index into the stage
						// table; for example, row 1 with offset 2 reads entry 3.
						int selIndex = findSelectIndex +  mDispListIndexOffset2;
						
						// The message ID's last two digits plus one give the field number; for
						// example, ID 107 gives 8 and ID 142 gives 43.
						int dungeonNo = ( msgIDTable[ selIndex ] % 100 ) + 1;
						GameData.Instance.SetFieldNo( dungeonNo );

						// Field 43 (ID 142, the last entry of sMsgIDTableDungeonStage9) sets
						// LOCK_USE_STAGE_LOOP. Every other choice clears it, so the flag never
						// carries over from an earlier pick.
						if ( dungeonNo == 43 ) {
							NgFlag.SetFlag( GameFlag.LOCK_USE_STAGE_LOOP );
						}
						else {
							NgFlag.ClearFlag( GameFlag.LOCK_USE_STAGE_LOOP );
						}

						if ( mPlayCount != null ) {
							mPlayCount.SetDisp( true );
						}

						// The chosen table index is kept so the row loop can compare it against
						// each drawn index.
						mSelIndex = selIndex;
					}
				}

				// Entries are cleared and registered again every frame. The press read above
				// therefore refers to the rows registered on the previous frame.
				instanceSelect.Clear();

				// Visible rows are capped at the three positions in sMenuSelectPosTable, so 5 open
				// dungeons show 3 at a time.
				int num = CountOpenDungeon( mDungeonSelIndex );
				if ( num > sMenuSelectPosTable.Length ) {
					num = sMenuSelectPosTable.Length;
				}

				// This is the full count of open dungeons in the stage. SwipeY, the arrows and the
				// scroll bar compare it with the visible count. SwipeY limits mDispListIndexOffset2
				// only on a swipe, so choosing a stage (DungeonSelIndex) puts it back to the top.
				int dispListIndexNum = CountOpenDungeon( mDungeonSelIndex );
				MenuInput.SwipeY(
					dispListIndexNum,
					num,
					ref mDispListIndexOffset2,
					1
					);

				if ( mArrowUD != null ) {
					mArrowUD.SetPos(
						new Vector2( 0f, 480f - 320f - 335f ),
						new Vector2( 0f, 480f - 320f - 585f )
						);
					mArrowUD.SetDisp( mDispListIndexOffset2, num, dispListIndexNum );
				}

				if ( mScrollBar != null ) {
					mScrollBar.Update(
						new Vector2( 300f, -300f ),
						dispListIndexNum,
						num,
						mDispListIndexOffset2
						);
				}
				
				E_MENU_STATE menuState = E_MENU_STATE.USE;

				// Row i shows table entry i + offset and takes its screen position from
				// sMenuSelectPosTable[i].
				for ( int i = 0; i < num; i++ ) {
					int index = i + mDispListIndexOffset2;

					Color32 colSel = new Color32( 0xFF, 0xFF, 0xFF, 0xFF );
					if ( index == mSelIndex ) {
						colSel = MenuCommon.SEL_COLOR;
					}

					string msg = MsgDatabase.Instance.GetMsg( msgIDTable[ index ] );
					if ( msg != null ) {
						Vector2 selectPos = sMenuSelectPosTable[ i ];
						int len = msg.Length;
						// Each row is registered under its message ID with type C, which is the
						// type GetSelectIndex reads on the next frame.
						instanceSelect.Entry(
							selectPos,
							msgIDTable[ index ],
							E_MENU_SEL_TYPE.C,
							menuState,
							new Vector2( -150f, 0f )
							);
						// This shows the row's stamina frame again after UpdateCommon hid it,
						// placed 100 right of the row; the price is drawn 180 right of the row.
						if ( mSPStamina[ i ] != null ) {
							mSPStamina[ i ].SetActive( true );
							mSPStamina[ i ].SetPos( new Vector2( selectPos.x + 100, selectPos.y ) );
						}
						
						// Stamina.
						int dungeonNo = ( msgIDTable[ index ] % 100 ) + 1;
						int staminaPrice = 0;
						int petDeadFieldNo = -1;
						GameData gd = GameData.Instance;
						if ( gd != null ) {
							// The cost comes from CalcLostStamina for this field. With no GameData
							// the price shows 0, and petDeadFieldNo stays -1, which no field
							// number from the formula can equal.
							staminaPrice = gd.CalcLostStamina( 1, dungeonNo, 0 );
							petDeadFieldNo = gd.PetDeadFieldNo;
						}
						NumberDrawer.Draw(
							E_NUMBER_TYPE.S,
							staminaPrice,
							new Vector2( selectPos.x + 180, selectPos.y ),
							SpriteUtility.WHITE,
							Vector2.zero,
							CharaLayerDef.BASE_UI_LAYER - 1
							);
						
						// The single cemetery sprite marks the row whose field matches
						// PetDeadFieldNo, 240 left of that row.
						if ( petDeadFieldNo == dungeonNo ) {
							if ( mSPCemetery != null ) {
								mSPCemetery.SetActive( true );
								mSPCemetery.SetPos( new Vector2( selectPos.x - 240, selectPos.y ) );
							}
						}

						// The new-stage icon appears only on the last open dungeon of the newest
						// open stage, only while OPEN_NEW_STAGE is set, and only if that row is
						// visible. With 3 stages open, that is the last open row of stage index 2.
						if ( index == ( dispListIndexNum - 1 ) ) {
							int openStageNum = CountOpenStage();
							if ( ( ( ( openStageNum - 1 ) == mDungeonSelIndex ) && IsOpenNewStage() == true ) ) {
								instanceIcon.Entry(
									new Vector2( selectPos.x - 248, selectPos.y + 24 ),
									CharaLayerDef.BASE_UI_LAYER - 2
									);
							}
						}
					}
				}
			}
		}

		// The popup is updated every frame it is shown, even when no stage table was chosen above.
		if ( mPlayCount != null && mPlayCount.IsDisp == true ) {
			mPlayCount.Update();

			int decide = mPlayCount.Decide;

			// A positive decision ends the menu, and the item-use pose plays only if the player is
			// standing (mSeq 0), so a walk in progress keeps its animation. A negative decision
			// only closes the popup; zero keeps it open.
			if ( decide > 0 ) {
				if ( mSeq == 0 ) {
					if ( mSPPlayer != null ) {
						NgSpriteAnimUVClip clip = PlayerAnim.GetAnim( E_ANIM_NO.USE_ITEM );
						mSPPlayer.SetAnimClip( clip );
					}
				}
				mIsEnd = true;
			}
			else if( decide < 0 ) {
				mPlayCount.SetDisp( false );
			}
		}
	}

	/// <summary>
	/// The player's walk is a three-step sequence in mSeq: 0 plans the next leg or idles, 1 moves
	/// along the leg, and 2 snaps to the end and returns to 0. Each leg moves one table index, so
	/// going from -1 to stage 2 takes the legs -1→0, 0→1 and 1→2.
	/// </summary>
	private void UpdateCommon() {
		
		switch ( mSeq ) {
			case 0:
			{
				// 目的地が現在地と異なる場合は目的地移動.
				if ( mDungeonSelIndex != mPlayerPosTblIndexDst ) {
					if ( mPlayerPosTblIndex != mPlayerPosTblIndexDst ) {
						mAnimNo = E_ANIM_NO.ESCAPE;
					}

					mPlayerPosTblIndexDst = mDungeonSelIndex;
				}

				// A leg starts only when a real target exists and the player is not already there.
				if ( mPlayerPosTblIndexDst >= 0 && mPlayerPosTblIndexDst != mPlayerPosTblIndex ) {
					NgSpriteAnimUVClip clip = PlayerAnim.GetAnim( mAnimNo );
					if ( mSPPlayer != null ) {
						mSPPlayer.SetAnimClip( clip );
					}

					int srcIndex = mPlayerPosTblIndex;
					int dstIndex = srcIndex;

					// A negative source always steps to index 0 in the PLUS direction; otherwise
					// the step is one index toward the target.
					if (srcIndex < 0) {
						dstIndex = mPlayerPosTblIndex + 1;
						mDir = E_MENU_DUNGEON_DIR.PLUS;
					}
					else if ( srcIndex > mPlayerPosTblIndexDst ) {
						dstIndex = mPlayerPosTblIndex - 1;
						mDir = E_MENU_DUNGEON_DIR.MINUS;
					}
					else if ( srcIndex < mPlayerPosTblIndexDst ) {
						dstIndex = mPlayerPosTblIndex + 1;
						mDir = E_MENU_DUNGEON_DIR.PLUS;
					}

					// Negative indices map to the initial point, so the first leg starts at
					// sPlayerPosTblInit.
					mCource.SetPoint(
										 srcIndex >= 0 ? sPlayerPosTbl[ srcIndex ] : sPlayerPosTblInit,
										 dstIndex >= 0 ? sPlayerPosTbl[ dstIndex ] : sPlayerPosTblInit,
										 mDir,
										 mAnimNo != E_ANIM_NO.ESCAPE ? ( 0.02f ) : ( 0.04f )
										 );
					// After this increment the idle branch below is skipped and mWait resets, so
					// the idle timer counts only frames spent standing.
					mSeq++;
				}

				// 待機:.
				if ( mSeq == 0 ) {
					mWait++;
					// After 600 idle frames the player plays ATTACK_LOOP or SORROW at random, and
					// the count restarts. Random.Range(0, 2) with ints returns 0 or 1.
					if ( mWait >= 600 ) {
						E_ANIM_NO animNo = E_ANIM_NO.ATTACK_LOOP;
						switch ( UnityEngine.Random.Range( 0, 2 ) ) {
							case 0: animNo = E_ANIM_NO.ATTACK_LOOP;	break;
							case 1: animNo = E_ANIM_NO.SORROW;	break;
						}

						if ( mSPPlayer != null ) {
							NgSpriteAnimUVClip clip = PlayerAnim.GetAnim( animNo );
							mSPPlayer.SetAnimClip( clip );
						}
						mWait = 0;
					}
				}
				else {
					mWait = 0;
				}
			}
			break;

			// 歩行中は歩行のUpdate.
			case 1:
			{
				// The leg's end index is computed the same way as in step 0. mPlayerPosTblIndexDst
				// changes only in step 0, so a target chosen mid-leg waits until this leg ends.
				int srcIndex = mPlayerPosTblIndex;
				int dstIndex = srcIndex;
				if ( srcIndex < 0 ) {
					dstIndex = mPlayerPosTblIndex + 1;
				}
				else if ( srcIndex > mPlayerPosTblIndexDst ) {
					dstIndex = mPlayerPosTblIndex - 1;
				}
				else if ( srcIndex < mPlayerPosTblIndexDst ) {
					dstIndex = mPlayerPosTblIndex + 1;
				}

				Vector2 v0 = new Vector2();
				// A negative index has no course point, so the initial point is used directly.
				if ( srcIndex < 0 ) {
					v0 = sPlayerPosTblInit.mPoints[ 0 ];
				}
				else {
					mCource.GetPointSrc( ref v0 );
				}
				Vector2 v1 = new Vector2();
				if ( dstIndex < 0 ) {
					v1 = sPlayerPosTblInit.mPoints[ 0 ];
				}
				else {
					mCource.GetPointDst( ref v1 );
				}

				// The position is interpolated between the course's current source and destination
				// by Inter, the progress along the current part.
				Vector2 srcPos = Vector2.Lerp(
									v0,
									v1,
									mCource.Inter
								);
								
				if ( mSPPlayer != null ) {
					// The sprite's facing comes from comparing with last frame's position. Moving
					// left mirrors the UV (LR); moving right or standing still restores it. SwapUV
					// is called only when the facing changes.
					Vector2 prePos = ( Vector2 )mSPPlayer.GetPos();
					mSPPlayer.SetPos( srcPos );
					float diffX = srcPos.x - prePos.x;
					if ( diffX < 0f ) {
						if ( mSPPlayer.UVSwap != NgSprite.E_VERTEX_UV_SWAP.LR ) {
							mSPPlayer.SwapUV( NgSprite.E_VERTEX_UV_SWAP.LR );
						}
					}
					else {
						if ( mSPPlayer.UVSwap != NgSprite.E_VERTEX_UV_SWAP.NONE ) {
							mSPPlayer.SwapUV( NgSprite.E_VERTEX_UV_SWAP.NONE );
						}
					}
				}
				
				// When Inter reaches 1 the course moves to its next part. Only when the course
				// reports its end does the player's index become the leg's end and the sequence
				// advance.
				mCource.Update();
				if ( mCource.Inter >= 1.0f ) {
					mCource.Next();
					if ( mCource.IsEnd() == true ) {
						mDstPos = v1;
						mPlayerPosTblIndex = dstIndex;
						mSeq++;
					}
				}
			}
			break;

			// 歩行終了.
			case 2:
			{
				if ( mSPPlayer != null ) {
					// The sprite snaps to the exact end point so no interpolation gap is left.
					mSPPlayer.SetPos( mDstPos );
				}

				// WAIT and the WALK look are restored only at the final target. At an intermediate
				// index, step 0 starts the next leg on the next frame with the current look.
				if ( mPlayerPosTblIndexDst == mPlayerPosTblIndex ) {
					NgSpriteAnimUVClip clip = PlayerAnim.GetAnim( E_ANIM_NO.WAIT );
					if ( mSPPlayer != null ) {
						mSPPlayer.SetAnimClip( clip );
					}
					mAnimNo = E_ANIM_NO.WALK;
				}

				mSeq = 0;
			}
			break;
		}

		// These per-row sprites are hidden every frame, and the list code shows only the ones for
		// rows it draws.
		if ( mSPCemetery != null ) {
			mSPCemetery.SetActive( false );
		}
		if ( mSPStamina != null ) {
			for ( int i = 0; i < mSPStamina.Length; i++ ) {
				if ( mSPStamina[ i ] != null ) {
					mSPStamina[ i ].SetActive( false );
				}
			}
		}

		if ( mArrowUD != null ) {
			mArrowUD.Update();
		}

		if ( mScrollBar != null ) {
			mScrollBar.SetDisp( false );
		}
		
		if ( mMapSun != null ) {
			Vector3 scale = mMapSun.GetScale();

			// The sun's scale grows by 0.002 per frame until x reaches 1.05, then shrinks to 0.95
			// and turns again. From 1.0 the first turn comes after about 25 frames.
			if ( mScaleSpeedSun > 0 ) {
				scale.x = scale.x + ( mScaleSpeedSun );
				scale.y = scale.y + ( mScaleSpeedSun );
	
				if ( scale.x >= 1.05f ) {
					mScaleSpeedSun = -mScaleSpeedSun;
				}
			}
			else if ( mScaleSpeedSun < 0 ) {
				scale.x = scale.x + ( mScaleSpeedSun );
				scale.y = scale.y + ( mScaleSpeedSun );
	
				if ( scale.x <= 0.95f ) {
					mScaleSpeedSun = -mScaleSpeedSun;
				}
			}
			mMapSun.SetScale( scale );
		}

		if ( mMapStar != null ) {
			// All stars share one speed, which is flipped once after the loop so they stay in
			// step. The bounds are 0.9 and 1.1.
			bool isChange = false;
			for (int i = 0; i < mMapStar.Length; i++ ) {
				if ( mMapStar[ i ] != null ) {
					Vector3 scale = mMapStar[ i ].GetScale();
					
					if ( mScaleSpeedStar > 0 ) {
						scale.x = scale.x + ( mScaleSpeedStar );
						scale.y = scale.y + ( mScaleSpeedStar );
			
						if ( scale.x >= 1.10f ) {
							isChange = true;
						}
					}
					else if ( mScaleSpeedStar < 0 ) {
						scale.x = scale.x + ( mScaleSpeedStar );
						scale.y = scale.y + ( mScaleSpeedStar );
			
						if ( scale.x <= 0.9f ) {
							isChange = true;
						}
					}
					mMapStar[ i ].SetScale( scale );
				}
			}
			if ( isChange == true ) {
				mScaleSpeedStar = -mScaleSpeedStar;
			}
		}
	}






	// メニュータイプ.
	private E_MENU_DUNGEON_TYPE				mType;
	// マップ移動向き.
	private E_MENU_DUNGEON_DIR				mDir;
	// マップBG(昼).
	private NgSprite						mMapBGDay;
	// マップBG(夜).
	private NgSprite						mMapBGKight;
	// 太陽.
	private NgSprite						mMapSun;
	// マップBG(星).
	private NgSprite[]						mMapStar;
	// 山(昼).
	private NgSprite						mMapMountainPartsDay;
	// 山(夜).
	private NgSprite						mMapMountainPartsKnight;
	// 城(昼).
	private NgSprite						mMapCastlePartsDay;
	// 城(夜).
	private NgSprite						mMapCastlePartsKnight;
	// 地獄.
	private NgSprite						mMapHellParts;

	// プレイヤースプライト.
	private NgSprite						mSPPlayer;

	// 背景.
	private NgSprite						mSPBG;
	// 墓.
	private NgSprite						mSPCemetery;

	// スタミナ.
	private NgSprite[]						mSPStamina;

	// 座標更新用:移動先.
	private Vector2							mDstPos;
	// 表示ダンジョンインデックス.
	private int								mDungeonSelIndex;
	// カーソル位置移動経路.
	private MapPointCource					mCource;
	// 表示リストインデックスオフセット;2;(ページ０～数ページのインデックス）.
	private int								mDispListIndexOffset2;
	// プレイヤーの座標指定テーブルのインデックス.
	private int								mPlayerPosTblIndex;
	// プレイヤーの座標指定テーブルのインデックス：移動先.
	private int								mPlayerPosTblIndexDst;
	// 移動の見た目を決める用.
	private E_ANIM_NO						mAnimNo;
	// 待機カウンタ.
	private int								mWait;
	// 処理順.
	private int								mSeq;
	// ダンジョンリスト用カーソル位置.
	private int								mSelIndex;
	
	// 回数サブメニュー.
	private MenuDungeonPlayCountUI			mPlayCount;
	/// <summary>
	/// The arrows and scroll bar are placed and refreshed each frame from the list offset, the
	/// visible row count and the full open count.
	/// </summary>
	private MenuUIArrowUD					mArrowUD;
	private MenuUIScrollBar					mScrollBar;

	// 太陽スケールアップダウン.
	private float							mScaleSpeedSun;
	// 星スケールアップダウン.
	private float							mScaleSpeedStar;

	/// <summary>
	/// This is set once the popup confirms, and nothing in this class clears it.
	/// </summary>
	private bool mIsEnd;
}
