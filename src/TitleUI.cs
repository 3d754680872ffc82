/*
 * Runs the whole title flow as a frame-driven state machine: logo, notes screen, opening, title
 * picture, save-slot choice and, for a new game, job and story choice followed by starting player
 * setup. The constructor builds every sprite and sub-UI up front and hides all but the logo.
 * Update ticks each sub-UI and then advances mSeq; most transitions are a pair of steps, one
 * starting a fade and the next polling NgFade.IsEnd before swapping what is shown. DetectTouch
 * lets a tap skip the waiting steps 0, 5, 15 and 20, and EndTitle sets IsEnd for the owner to
 * leave the scene.
 */
using UnityEngine;

using TalvoVel;
public class TitleUI {
  private NgSprite mLogo;
  private NgSprite mNote;

  private TitleUIOpening mOpening;

  private NgSprite mTitle;
  private MenuSaveUI mSave;
  private TitleUIJob mJob;
  private TitleUIStory mStory;

  /// <summary>
  /// Seconds left in a timed step, counted down by Time.deltaTime in steps 0 and 5.
  /// </summary>
  private float mWaitTime;

  /// <summary>
  /// Current step of Update; also read and advanced by DetectTouch. EndTitle sets it to -1, which
  /// no case matches, so the flow stops there.
  /// </summary>
  private int mSeq;

  private bool mIsEnd;

  //==============================================//
  // コンストラクタ                               //
  //==============================================//
  public TitleUI() {
    //------------------------//
    // タイトル生成           //
    //------------------------//
    NgSpriteMaterial sm;
    sm = NgSpriteMaterialDB.Instance.Search( "tex_title" );

    Vector2[] logoUv;
    // Four pixel rectangles in tex_title: the full-screen title picture, the "tap" prompt and two
    // player pictures; each becomes four UV corners.
    logoUv = sm.CalcUVPosition( 0, 0, 577, 1024 );

    Vector2[] tapUv;
    tapUv = sm.CalcUVPosition( 609, 865, 896, 992 );

    Vector2[] uv1;
    uv1 = sm.CalcUVPosition( 609, 0, 944, 384 );

    Vector2[] uv2;
    uv2 = sm.CalcUVPosition( 609, 417, 944, 800 );

    // Two three-part layouts, identical except that the third part is "player1" or "player2".
    NgSpriteData[] spData1 = new NgSpriteData[] {
      new NgSpriteData( "title",
                        GameManage.BASE_DISPLAY_SIZE.x, GameManage.BASE_DISPLAY_SIZE.y,
                        new Vector2( 0, 0 ),
                        logoUv[0], logoUv[1], logoUv[2], logoUv[3],
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ), 0, 0 ),
      new NgSpriteData( "tap",
                        288, 128,
                        new Vector2( 0, -378 ),
                        tapUv[0], tapUv[1], tapUv[2], tapUv[3],
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ), 0, 0 ),
      new NgSpriteData( "player1",
                        372.6912f, 425.9328f,
                        new Vector2( 135, -35 ),
                        uv1[0], uv1[1], uv1[2], uv1[3],
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ), 0, 0 ),
    };

    NgSpriteData[] spData2 = new NgSpriteData[] {
      new NgSpriteData( "title",
                        GameManage.BASE_DISPLAY_SIZE.x, GameManage.BASE_DISPLAY_SIZE.y,
                        new Vector2( 0, 0 ),
                        logoUv[0], logoUv[1], logoUv[2], logoUv[3],
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ), 0, 0 ),
      new NgSpriteData( "tap",
                        288, 128,
                        new Vector2( 0, -378 ),
                        tapUv[0], tapUv[1], tapUv[2], tapUv[3],
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ), 0, 0 ),
      new NgSpriteData( "player2",
                        372.6912f, 425.9328f,
                        new Vector2( 135, -35 ),
                        uv2[0], uv2[1], uv2[2], uv2[3],
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ), 0, 0 ),
    };

    int hour;
    hour = NgTime.DateHour;
    // Bit 0 of the hour picks the layout: hour 13 (odd) shows spData2 with "player2", hour 14
    // (even) spData1 with "player1". Part 0 is the full-screen "title" part, which DetectTouch
    // responds to.
    this.mTitle = new NgSprite( ( ( hour & 1 ) != 0 ) ? spData2 : spData1, sm, null, "titleSp" );
    this.mTitle.SetLayer( 2 );
    this.mTitle.EntryDetectCollideTouch( DetectTouch );


    //------------------------//
    // ノート生成             //
    //------------------------//
    sm = NgSpriteMaterialDB.Instance.Search( "tex_notes" );
    // Notes and logo use the 512×512 constructor; the logo is the only one of these sprites left
    // active, so it is what step 0 shows.
    this.mNote = new NgSprite( 512, 512, sm, null, "noteSp" );
    this.mNote.SetLayer( 2 );
    this.mNote.EntryDetectCollideTouch( DetectTouch );

    //------------------------//
    // ロゴ生成               //
    //------------------------//
    sm = NgSpriteMaterialDB.Instance.Search( "tex_logo" );
    this.mLogo = new NgSprite( 512, 512, sm, null, "logoSp" );
    this.mLogo.SetLayer( 2 );
    this.mLogo.EntryDetectCollideTouch( DetectTouch );


    //------------------------//
    // セーブUI生成           //
    //------------------------//
    MenuSaveInfo[] info = null;
    // One MenuSaveInfo per save slot. A slot whose GameData is null is marked E_JOB_TYPE.NONE and
    // its other fields are not set. With zero slots info stays null and MenuSaveUI receives null.
    int num = GameManage.Instance.GetSaveDataNum();
    if ( num > 0 ) {
      info = new MenuSaveInfo[ num ];
      if ( info != null ) {
        for ( int i = 0; i < num; i++ ) {
          GameData gd = GameManage.Instance.GetSaveData( i );
          if ( gd == null ) {
            info[i].mJobType = E_JOB_TYPE.NONE;
          } else {
            info[i].mJobType = gd.PlayerJobType;
            info[i].mLV = gd.PlayerBattleParam.mLV.mLV;
            info[i].mTotalHour = gd.TotalHour;
            info[i].mTotalMinute = gd.TotalMinute;
            info[i].mTotalSecond = gd.TotalSecond;
          }
        }
      }
    }
    this.mSave = new MenuSaveUI( info );

    this.mOpening = new TitleUIOpening(); 

    this.mNote.SetActive( false );

    this.mTitle.SetActive( false );
    this.mSave.SetDisp( false );

    this.mJob = new TitleUIJob();
    this.mStory = new TitleUIStory();

    // The logo shows for 2 seconds unless tapped.
    this.mWaitTime = 2.0f;

    // White behind the logo; step 2 switches to black for the rest of the flow.
    NgCamera2D.BackGroundColor = Color.white;
  }

  public bool IsEnd {
    get {
      return this.mIsEnd;
    }
  }

  //==============================================//
  // 破棄                                         //
  //==============================================//
  public void Destroy() {
    // Sub-UIs are released before the sprites; nulling each field makes a repeated Destroy skip it
    // and makes Update's null checks skip released parts.
    if ( this.mStory != null ) {
      this.mStory.Destroy();
      this.mStory = null;
    }

    if ( this.mJob != null ) {
      this.mJob.Destroy();
      this.mJob = null;
    }

    if ( this.mOpening != null ) {
      this.mOpening.Destroy();
      this.mOpening = null;
    }

    if ( this.mSave != null ) {
      this.mSave.Destroy();
      this.mSave = null;
    }

    if ( this.mTitle != null ) {
      this.mTitle.Destroy();
      this.mTitle = null;
    }

    if ( this.mNote != null ) {
      this.mNote.Destroy();
      this.mNote = null;
    }

    if ( this.mLogo != null ) {
      this.mLogo.Destroy();
      this.mLogo = null;
    }
  }

  //==============================================//
  // 更新                                         //
  //==============================================//
  public void Update() {
    // Sub-UIs are ticked every frame before the state step, whether or not they are shown.
    if ( this.mJob != null ) this.mJob.Update();
    if ( this.mOpening != null ) this.mOpening.Update();
    if ( this.mStory != null ) this.mStory.Update();
    if ( this.mSave != null ) this.mSave.Update();


    switch ( this.mSeq ) {
//==================================================================================
// 導入
//==================================================================================
      // ロゴ表示
      case 0:
        // Countdown from 2.0: at 60 frames per second, about 120 frames. A tap skips it by moving
        // mSeq to 1 directly.
        this.mWaitTime -= Time.deltaTime;
        if ( this.mWaitTime <= 0.0f ) {
          this.mWaitTime = 0.0f;
          this.mSeq++;
        }
        break;
      // フェードアウト黒
      case 1:
        // The first step of each fade pair starts the fade and moves on at once; the next step
        // polls IsEnd each frame, so screen swaps happen only once the fade has finished.
        NgFade.Instance.SetFadeOutBlack( 0.1f );
        this.mSeq++;
        break;
      case 2:
        if ( NgFade.Instance.IsEnd() ) {
          // The logo is swapped for the notes only after the fade-out ends.
          NgCamera2D.BackGroundColor = Color.black;
          this.mLogo.SetActive( false );
          this.mNote.SetActive( true );
          this.mSeq++;
        }
        break;
      // フェードインキ
      case 3:
        NgFade.Instance.SetFadeInBlack( 0.1f );
        this.mSeq++;
        break;
      case 4:
        if ( NgFade.Instance.IsEnd() ) {
          // The notes timer is restarted at 2 seconds only after the fade-in ends, so the fade
          // time does not count toward it.
          this.mWaitTime = 2.0f;
          this.mSeq++;
        }
        break;
      // ノート表示
      case 5:
        this.mWaitTime -= Time.deltaTime;
        if ( this.mWaitTime <= 0.0f ) {
          this.mWaitTime = 0.0f;
          this.mSeq++;
        }
        break;
      // フェードアウト黒
      case 6:
        NgFade.Instance.SetFadeOutBlack( 0.1f );
        this.mSeq++;
        break;
      case 7:
        if ( NgFade.Instance.IsEnd() ) {
          this.mNote.SetActive( false );
          this.mOpening.SetDisp( true );
          // Opening music starts before the fade-in, together with the opening screen.
          NgBGMPlayer.Play( "bgm_op", 0, true );
          this.mSeq++;
        }
        break;
      // フェードインキ
      case 8:
        NgFade.Instance.SetFadeInBlack( 0.1f );
        this.mSeq++;
        break;
      case 9:
        if ( NgFade.Instance.IsEnd() ) {
          this.mSeq++;
        }
        break;
      // オープニング表示
      case 10:
        // Waits on TitleUIOpening's own end; DetectTouch ignores this step, so a tap on the
        // registered sprites does not skip it.
        if ( this.mOpening.IsEnd ) {
          this.mSeq++;
        }
        break;
      // フェードアウト黒
      case 11:
        NgFade.Instance.SetFadeOutBlack( 0.1f );
        this.mSeq++;
        break;
      case 12:
        if ( NgFade.Instance.IsEnd() ) {
          this.mOpening.SetDisp( false );
          this.mTitle.SetActive( true );
          NgBGMPlayer.Play( "bgm_menu", 0, true );
          this.mSeq++;
        }
        break;
      // フェードインキ
      case 13:
        NgFade.Instance.SetFadeInBlack( 0.1f );
        this.mSeq++;
        break;
      case 14:
        if ( NgFade.Instance.IsEnd() ) {
          this.mSeq++;
        }
        break;
      // タイトル表示
      case 15:
        // Idle: only a tap on part 0 of the title sprite, through DetectTouch, moves on to step
        // 16.
        break;
      // 決定ボタン押下時
      case 16:
        NgFade.Instance.SetFadeOutBlack( 0.1f );
        this.mSeq++;
        break;
      case 17:
        if ( NgFade.Instance.IsEnd() ) {
          this.mTitle.SetActive( false );
          this.mSave.SetDisp( true );
          // The menu background is shown and given the CHARA_SELECT message only when its instance
          // exists.
          MenuBGUI bgui = MenuBGUI.Instance;
          if ( bgui != null ) {
            bgui.SetDisp( true );
            bgui.SetMsg( E_MENU_BG_MSG.CHARA_SELECT );
          }
          this.mSeq++;
        }
        break;
      // フェードインキ
      case 18:
        NgFade.Instance.SetFadeInBlack( 0.1f );
        this.mSeq++;
        break;
      case 19:
        if ( NgFade.Instance.IsEnd() ) {
          this.mSeq++;
        }
        break;
      // セーブデータ選択
      case 20:
        // Once a slot is chosen, loading an existing save ends the title at once, skipping job and
        // story selection and InitPlayer; a new game continues to step 21.
        if ( ( mSave != null )
        &&   ( mSave.IsEnd ) ) {
          if ( this.mSave.IsLoadData ) {
            this.EndTitle();
          } else {
            this.mSeq++;
          }
        }
        break;
      // フェードアウト
      case 21:
        NgFade.Instance.SetFadeOutBlack( 0.1f );
        this.mSeq++;
        break;
      case 22:
        if ( NgFade.Instance.IsEnd() ) {
          MenuBGUI bgui = MenuBGUI.Instance;
          if ( bgui != null ) bgui.SetDisp( false );
          this.mSave.SetDisp( false );
          this.mSeq++;
        }
        break;
      // フェードイン
      case 23:
        NgFade.Instance.SetFadeInBlack( 0.1f );
        this.mSeq++;
        break;
      case 24:
        if ( NgFade.Instance.IsEnd() ) {
          this.mSeq++;
        }
        break;
      case 25:
        {
          // Runs for one frame: shows the job selection UI with the JOB_SELECT message, then waits
          // in step 26.
          MenuBGUI bgui = MenuBGUI.Instance;
          if ( bgui != null ) {
            bgui.SetDisp( true );
            bgui.SetMsg( E_MENU_BG_MSG.JOB_SELECT );
          }

          if ( this.mJob != null ) this.mJob.SetDisp( true );

          this.mSeq++;
        }
        break;
      case 26:
        // Waits until the job UI reports a decision.
        if ( ( this.mJob != null )
          && ( this.mJob.IsDecide ) ) {
          this.mSeq++;
        }
        break;
      case 27:
        NgFade.Instance.SetFadeOutBlack( 0.1f );
        this.mSeq++;
        break;
//=======================================//
// フェードアウト                        //
//=======================================//
      case 28:
        if ( NgFade.Instance.IsEnd() ) {
          MenuBGUI bgui = MenuBGUI.Instance;
          if ( bgui != null ) bgui.SetDisp( false );
          if ( this.mJob != null ) this.mJob.SetDisp( false );
          // The job UI is replaced by the story UI while the screen is faded out.
          if ( this.mStory != null ) this.mStory.SetDisp( true );
          this.mSeq++;
        }
        break;
//=======================================//
// フェードイン                          //
//=======================================//
      case 29:
        NgFade.Instance.SetFadeInBlack( 0.1f );
        this.mSeq++;
        break;
      case 30:
        if ( NgFade.Instance.IsEnd() ) {
          this.mSeq++;
        }
        break;
      case 31:
        if ( ( this.mStory != null )
          && ( this.mStory.IsDecide ) ) {
          this.mSeq++;
        }
        break;
      // フェードアウト
      case 32:
        NgFade.Instance.SetFadeOutBlack( 0.1f );
        this.mSeq++;
        break;
      case 33:
        if ( NgFade.Instance.IsEnd() ) {
          // InitPlayer runs before EndTitle, so the new game's data is filled in before the owner
          // changes scene.
          this.InitPlayer();
          this.EndTitle();
        }
        break;
    }
  }

  /// <summary>
  /// Fills GameData.Instance for a new game and does nothing when it is null. PlayerJobType picks
  /// the battle parameters: WARRIOR takes row 0 and WIZARD row 1, and any other job keeps the
  /// current ones. Then it equips and stores a weapon and a protector, sets money to 0, sets the
  /// STAGE_000 flag and adds a pet item.
  /// </summary>
  private void InitPlayer() {
    GameData gd = GameData.Instance;
    if ( gd == null ) return;
    switch ( gd.PlayerJobType ) {
      case E_JOB_TYPE.WARRIOR:
        gd.PlayerBattleParam = BattleParamTable.PLAYER_PARAM_TBL[0];
        break;
      case E_JOB_TYPE.WIZARD:
        gd.PlayerBattleParam = BattleParamTable.PLAYER_PARAM_TBL[1];
        break;
    }

    // The same Item object is both equipped and added to the item list; the protector below is
    // handled the same way.
    Item buki = new Item( E_ITEM_TYPE.WEAPON, 0, 1 );
    gd.EquipWeapon = buki;
    gd.SetItem( buki );

    Item bougu = new Item( E_ITEM_TYPE.PROTECTOR, 0, 1 );
    gd.EquipProtector = bougu;
    gd.SetItem(bougu);

    gd.SetMoney( 0 );
    NgFlag.SetFlag( GameFlag.STAGE_000 );

    gd.SetItem( new Item( E_ITEM_TYPE.PET, 0, 1 ) );
  }
  //==============================================//
  // ゲーム開始　　                               //
  //==============================================//
  private void EndTitle() {
    // With mSeq at -1 no case in Update and no check in DetectTouch matches, so both stop acting.
    this.mIsEnd = true;
    this.mSeq = -1;
  }

  /// <summary>
  /// Touch callback for the title, notes and logo sprites. START plays the button animation; TAP on
  /// part 0 during a waiting step resets its color, plays DECISION, starts a 0.025 fade-out and
  /// advances mSeq. A tap at step 5, for example, jumps to step 6, which then starts its own 0.1
  /// fade-out.
  /// </summary>
  private void DetectTouch( NgSprite sprite, int index, NgSprite.E_DETECT_TOUCH_COLLIDE touchCollide ) {
    if ( touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.START ) {
      sprite.SetAnimClip( MenuUIAnim.btnAnimClip );
    }

    if ( touchCollide == NgSprite.E_DETECT_TOUCH_COLLIDE.TAP ) {
      if ( ( this.mSeq == 0 )
        || ( this.mSeq == 5 )
        || ( this.mSeq == 15 )
        || ( this.mSeq == 20 ) ) {
        if ( index == 0 ) {
          sprite.SetColor( new Color32( 255, 255, 255, 255 ), index );
          SEPlayer.Play( E_SE_NO.DECISION );
          TalvoVel.NgFade.Instance.SetFadeOutBlack( 0.025f );
          this.mSeq++;
        }
      }
    }
  }
}
