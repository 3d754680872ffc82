/*
 * Plays the ending as a step-by-step cutscene and then hands control to the staff roll. Create
 * builds one shared instance. Its constructor cuts up to seven scene sprites and one full-screen
 * final sprite from two textures, chosen by the player's job. Each Update call advances one step
 * of the mSeq state machine. Non-negative phases run the illustrated scene (with mSeqSub driving
 * its many sub-steps), the fades and a touch wait, and negative phases forward updates to
 * EndingStaffRollUI until it ends. Callers poll IsDispStaffRoll, IsComical and IsEnd, and Delete
 * releases every sprite.
 */
using System;
using UnityEngine;
using TalvoVel;

/// <summary>
/// エンディングのＵＩ表示
/// </summary>
public class EndingUI {
    /*
     * クラス変数
     */

    private static EndingUI sInstance;	// インスタンス

    /*
     * メンバ変数
     */

    private EndingStaffRollUI mStaffRoll;				// スタッフロールＵＩ
    /// <summary>
    /// mTex1 to mTex7 are cut from the first texture, and all of them stay null when its material
    /// is not found, which is why every use is null-checked.
    /// </summary>
    private NgSprite mTex1;								// テクスチャ 1	
    private NgSprite mTex2;								// テクスチャ 2	
    private NgSprite mTex3;								// テクスチャ 3	
    private NgSprite mTex4;								// テクスチャ 4	
    private NgSprite mTex5;								// テクスチャ 5	
    private NgSprite mTex6;								// テクスチャ 6	
	private NgSprite mTex7;								// テクスチャ 7	
    /// <summary>
    /// Full-screen sprite from the second texture, shown alone after the black fade in phase 4.
    /// </summary>
    private NgSprite mTexLast;							// テクスチャ ラスト	
	/// <summary>
	/// Start of a pan, copied from mPosOffset so the pan continues from wherever the picture
	/// currently sits.
	/// </summary>
	private Vector2 mPosSrc;							// 補間座標	(始点)
	private Vector2 mPosDst;							// 補間座標	(終点)
	/// <summary>
	/// Last offset passed to SetTexOffset; the pans read it as their start point.
	/// </summary>
	private Vector2 mPosOffset;							// 現在座標	
	/// <summary>
	/// Main phase: 0 to 13 run the scene and fades, -1 to -4 run the staff roll, and -5 matches no
	/// case, so Update then does nothing.
	/// </summary>
	private int mSeq;                                   // シーケンス
    /// <summary>
    /// Sub-step used only inside phase 1; phase 0 resets it to 0.
    /// </summary>
    private int mSeqSub;                                // シーケンスサブ
    /// <summary>
    /// Frame countdown for the waits; each waiting step decrements it once per Update and moves on
    /// at zero or below.
    /// </summary>
    private int mWait;                                  // ウエイト
    private int mPosTableIndex;							// 座標配置テーブルインデックス
	/// <summary>
	/// Progress of the current ramp from 0 to 1; each ramp adds a fixed step per Update and clamps
	/// at 1, so a step of 1/180 takes about 180 updates.
	/// </summary>
	private float mInter;								// 補間
	/// <summary>
	/// Raised in phase 11, when the final sprite is hidden and the ending BGM starts.
	/// </summary>
	private bool mIsDispStaffRoll;						// スタッフロール表示
	/// <summary>
	/// Raised when the staff roll reports its comical part, at the same moment the BGM is switched.
	/// </summary>
	private bool mIsComical;							// コミカル発生
	/// <summary>
	/// Raised only after the last black fade-out has finished.
	/// </summary>
	private bool mIsEnd;								// 終了

    /*
     * クラス定数
     */

	// 座標配置テーブル
	private static readonly Vector2[] sPosTable = new Vector2 [] {
		new Vector2( 176, -452 ), new Vector2(-(156), -433 ), new Vector2(  0, -165 ),
		new Vector2(	 0,  167 ), new Vector2( 144,  (960/2-26 )), new Vector2(-(166),  457 )
	};

    /*
     * クラスメソッド
     */

    // 作成
    public static bool Create() {
        // Only the first call builds the instance; later calls keep the existing one and just
        // report true.
        if (sInstance == null) {
            sInstance = new EndingUI();
        }
        return (sInstance != null);
    }

    // 破棄
    public static void Delete() {
        // Sprites and the staff roll are released before the reference is dropped; with no
        // instance the call only clears the null.
        if (sInstance != null) {
            sInstance.Destroy();
        }
        sInstance = null;
    }

    // インスタンス取得
    public static EndingUI Instance {
        get { return sInstance; }
    }

    // スタッフロール表示
    public bool IsDispStaffRoll {
        get { return mIsDispStaffRoll; }
    }

    // コミカル発生
    public bool IsComical {
        get { return mIsComical; }
    }

    // 終了
    public bool IsEnd {
        get { return mIsEnd; }
    }

    /*
     * プライベートメソッド
     */

    /// <summary>
    /// 作成
    /// </summary>
    private EndingUI() {
        // テクスチャ名取得
        string tex1File = "tex_ending1";
        // These defaults hold for every job other than WIZARD, and also when GameData has no
        // instance.
        string tex2File = "tex_ending2";
        GameData gd = GameData.Instance;
        if (gd != null) {
            E_JOB_TYPE jobType = gd.PlayerJobType;
            if (jobType == E_JOB_TYPE.WIZARD) {
                // WIZARD uses a second pair of textures; the slicing below is the same for both
                // pairs.
                tex1File = "tex_ending3";
                tex2File = "tex_ending4";
            }
        }
        // テクスチャ
        NgSpriteMaterial spMat = NgSpriteMaterialDB.Instance.Search(tex1File);
        // When this material is missing, mTex1 to mTex7 all stay null, and the scene steps still
        // run through their timing without drawing them.
        if (spMat != null) {
            float srcWidth = 578;   // 横幅
            float srcHeight = 320; // 縦幅
            mTex1 = SpriteUtility.Create(tex1File, 0, 0, 578, 320, srcWidth, srcHeight, new Vector2(0, 165), 0, 0, 2, false, "ending_sp1");
            float srcWidth2 = 578;   // 横幅
            float srcHeight2 = 320; // 縦幅
            mTex2 = SpriteUtility.Create(tex1File, 0, 321, 578, 640, srcWidth2, srcHeight2, new Vector2(0, 165), 0, 0, 2, false, "ending_sp2");
            float srcWidth3 = 578;   // 横幅
            float srcHeight3 = 288; // 縦幅
            mTex3 = SpriteUtility.Create(tex1File, 0, 641, 578, 928, srcWidth3, srcHeight3, new Vector2(0, -167), 0, 0, 2, false, "ending_sp3");
            float srcWidth4 = 256; // 横幅
            float srcHeight4 = 256; // 縦幅
            mTex4= SpriteUtility.Create(tex1File, 608, 0, 864, 256, srcWidth4, srcHeight4, new Vector2(0, 0), 0, 0, 2, false, "ending_sp2");
            float srcWidth5 = 293;   // 横幅
            float srcHeight5 = 256; // 縦幅
            mTex5 = SpriteUtility.Create(tex1File, 608, 257, 901, 512, srcWidth5, srcHeight5, new Vector2(156, 433), 0, 0, 2, false, "ending_sp2");
            float srcWidth6 = 320; // 横幅
            float srcHeight6 = 224; // 縦幅
            mTex6 = SpriteUtility.Create(tex1File, 608, 513, 928, 736, srcWidth6, srcHeight6, new Vector2(-144, -454), 0, 0, 2, false, "ending_sp2");
            float srcWidth7 = 320;   // 横幅
            float srcHeight7 = 224; // 縦幅
            mTex7= SpriteUtility.Create(tex1File, 608, 737, 928, 960, srcWidth7, srcHeight7, new Vector2(166, -457), 0, 0, 2, false, "ending_sp2");
        }
        // テクスチャ 2
        spMat = NgSpriteMaterialDB.Instance.Search(tex2File);
        if (spMat != null) {
            // Four UV values, one for each corner of the single quad built below.
            Vector2[] uv = spMat.CalcUVPosition(0, 0, 577, 1023);
            NgSpriteData[] spDat = new NgSpriteData[] { 
                // body
                new NgSpriteData( "body"/* キー */, GameManage.BASE_DISPLAY_SIZE.x, GameManage.BASE_DISPLAY_SIZE.y, new Vector2( 0, 0 ),
                uv[0], uv[1], uv[2], uv[3], new Color32( 0xFF, 0xFF, 0xFF, 0xFF ), new Color32( 0xFF, 0xFF, 0xFF, 0xFF ), new Color32( 0xff, 0xff, 0xff, 0xff ), new Color32( 0xff, 0xff, 0xff, 0xff ), 0.0f, 0.0f )
            };
            // One quad the size of GameManage.BASE_DISPLAY_SIZE with all four corner colours
            // opaque white, so the texture shows unchanged.
            mTexLast = new NgSprite( spDat, spMat, null, "endingSp2" );
            if ( mTexLast != null ) {
                mTexLast.SetLayer( 2 );
                // Hidden until phase 4 swaps it in under full black.
                mTexLast.SetActive( false );
            }
        }
        // Created even when both textures are missing, so the staff roll phases still have
        // something to update.
        mStaffRoll = new EndingStaffRollUI();
    }

    /// <summary>
    /// 破棄
    /// </summary>
    private void Destroy() {
        // Each reference is nulled after its Destroy, so a repeated call skips it.
        if (mStaffRoll != null) {
            mStaffRoll.Destroy();
            mStaffRoll = null;
        }
        if (mTexLast != null) {
            mTexLast.Destroy();
            mTexLast = null;
        }
        if (mTex7 != null) {
            mTex7.Destroy();
            mTex7 = null;
        }
		if (mTex6 != null) {
            mTex6.Destroy();
            mTex6 = null;
        }
        if (mTex5 != null) {
            mTex5.Destroy();
            mTex5 = null;
        }
        if (mTex4 != null) {
            mTex4.Destroy();
            mTex4 = null;
        }
        if (mTex3 != null) {
            mTex3.Destroy();
            mTex3 = null;
        }
		if (mTex2 != null) {
            mTex2.Destroy();
            mTex2 = null;
        }
        if (mTex1 != null) {
            mTex1.Destroy();
            mTex1 = null;
        }
    }

	/// <summary>
	/// テクスチャオフセット	
	/// </summary>
	private void SetTexOffset( Vector2 ofs ) {
		// Moves the seven scene sprites together as one picture; mTexLast is left out, and the
		// shown steps hide the seven whenever it is visible.
		if ( mTex1 != null ) { mTex1.SetOffsetPos( ofs ); }
		if ( mTex2 != null ) { mTex2.SetOffsetPos( ofs ); }
		if ( mTex3 != null ) { mTex3.SetOffsetPos( ofs ); }
		if ( mTex4 != null ) { mTex4.SetOffsetPos( ofs ); }
		if ( mTex5 != null ) { mTex5.SetOffsetPos( ofs ); }
		if ( mTex6 != null ) { mTex6.SetOffsetPos( ofs ); }
		if ( mTex7 != null ) { mTex7.SetOffsetPos( ofs ); }
		// Stored even when every sprite is null, so the pans still have a start point.
		mPosOffset = ofs;
	}

    /// <summary>
    /// 更新
    /// </summary>
    public void Update() {
        // Non-negative phases count up through the scene, and the staff roll phases count down
        // from -1.
        if (mSeq >= 0) {
            switch (mSeq) {
                // ---------------------------------------------
                //「あれ…ここは？ … ん…？」
                case 0:
                    // Moves into phase 1 at its first sub-step.
                    mWait = 120; mSeqSub = 0;
                    mSeq++;
                    break;
                case 1:
                    switch ( mSeqSub ) {
						case 0:
							// Starts the picture shifted down 226 units; sub-step 20 later pans it
							// up from there.
							SetTexOffset( new Vector2( 0.0f, -226.0f ) );
                            if ( mTex4 != null ) {
                                // mTex4 appears at zero scale and only grows once sub-step 1 sets
                                // its scale.
                                mTex4.SetPos( new Vector2( -176, 452 ) ); 
                                mTex4.SetScale( Vector3.zero );
                                mTex4.SetActive( true );
                            }
                            mInter = 0;
                            mSeqSub++;
                            break;
                        case 1:
                            // Over about 180 updates, mTex4 scales from 0.5 to 1 (scl =
                            // mInter*0.5+0.5, e.g. 0.75 at halfway) while mTex1 slides from one
                            // display width to the right into place at 0.
                            mInter += 1 / 180.0f;
                            if ( mInter >= 1.0f ) {
                                mInter = 1.0f;
                                mSeqSub++;
                                // This 60 is the pause counted down in sub-step 2.
                                mWait = 60;
                            }
                            if ( mTex4 != null ) {
                                float scl = mInter * 0.5f+0.5f;
                                mTex4.SetScale( new Vector3( scl, scl, scl ) );
                            }
                            if ( mTex1 != null ) {
                                Vector2 bs = GameManage.BASE_DISPLAY_SIZE;
                                Vector3 s = Vector3.Lerp(
                                    new Vector3( bs.x, 0, 0 ),
                                    Vector3.zero,
                                    mInter
                                );
                                mTex1.SetPos( s );
                                mTex1.SetActive( true );
                            }
                            break;
                        case 2:
                            // After the pause the ramp is reset, so the first crossfade starts
                            // from 0.
                            if ( --mWait <= 0 ) {
                                mInter = 0;
                                mSeqSub++;
                            }
                            break;
                        case 3:
                            // First of five crossfades between mTex1 and mTex2, each faster than
                            // the last: steps of 1/100, 1/50, 1/25, 0.06 and 0.08 take about 100,
                            // 50, 25, 17 and 13 updates.
                            mInter += 1 / 100.0f;
                            if ( mInter >= 1.0f ) {
                                mInter = 1.0f;
                                mWait = 60;
                                mSeqSub++;
                            }
                            // alpha follows mInter; e.g. mInter 0.5 gives 127, so mTex1 gets 128
                            // and mTex2 gets 127. The clamp keeps both 0xff - alpha and the byte
                            // cast within 0 to 255.
                            int alpha = (int)( mInter * 0xff );
                            if ( alpha > 0xff ) { alpha = 0xff; }
                            if (mTex1 != null) {
                                mTex1.SetActive( true );
                                mTex1.SetColorAll( new Color32( 0xff, 0xff, 0xff, (byte)( 0xff - alpha ) ) );
                            }
                            if (mTex2 != null) {
                                mTex2.SetActive( true );
                                mTex2.SetColorAll( new Color32( 0xff, 0xff, 0xff, (byte)alpha ) );
                            }
                            break;
                        case 4:
                            // Sub-steps 4, 6, 8 and 10 only reset the ramp, costing one update
                            // between fades.
                            mInter = 0;
                            mSeqSub++;
                            break;
                        case 5:
                            // Reverse direction: mTex1 fades back in while mTex2 fades out, and
                            // the fades keep alternating this way.
                            mInter += 1 / 50.0f;
                            if ( mInter >= 1.0f ) {
                                mInter = 1.0f;
                                mWait = 60;
                                mSeqSub++;
                            }
                            alpha = (int)( mInter * 0xff );
                            if ( alpha > 0xff ) { alpha = 0xff; }
                            if ( mTex1 != null ) {
                                mTex1.SetColorAll( new Color32( 0xff, 0xff, 0xff, (byte)alpha ) );
                            }
                            if (mTex2 != null) {
                                mTex2.SetColorAll( new Color32( 0xff, 0xff, 0xff, (byte)( 0xff - alpha ) ) );
                            }
                            break;
                        case 6:
                            mInter = 0;
                            mSeqSub++;
                            break;
                        case 7:
                            mInter += 1 / 25.0f;
                            if ( mInter >= 1.0f ) {
                                mInter = 1.0f;
                                mWait = 60;
                                mSeqSub++;
                            }
                            alpha = (int)( mInter * 0xff );
                            if ( alpha > 0xff ) { alpha = 0xff; }
                            if ( mTex1 != null ) {
                                mTex1.SetActive( true );
                                mTex1.SetColorAll( new Color32( 0xff, 0xff, 0xff, (byte)( 0xff - alpha ) ) );
                            }
                            if ( mTex2 != null ) {
                                mTex2.SetActive( true );
                                mTex2.SetColorAll( new Color32( 0xff, 0xff, 0xff, (byte)alpha ) );
                            }
                            break;
                        case 8:
                            mInter = 0;
                            mSeqSub++;
                            break;
                        case 9:
                            mInter += 0.06f;
                            if ( mInter >= 1.0f ) {
                                mInter = 1.0f;
                                mWait = 60;
                                mSeqSub++;
                            }
                            alpha = (int)( mInter * 0xff );
                            if ( alpha > 0xff ) { alpha = 0xff; }
                            if ( mTex1 != null ) {
                                mTex1.SetColorAll( new Color32( 0xff, 0xff, 0xff, (byte)alpha ) );
                            }
                            if ( mTex2 != null ) {
                                mTex2.SetColorAll( new Color32( 0xff, 0xff, 0xff, (byte)( 0xff - alpha ) ) );
                            }
                            break;
                        case 10:
                            mInter = 0;
                            mSeqSub++;
                            break;
                        case 11:
                            mInter += 0.08f;
                            if ( mInter >= 1.0f ) {
                                mInter = 1.0f;
                                mWait = 60;
                                mSeqSub++;
                            }
                            alpha = (int)( mInter * 0xff );
                            if ( alpha > 0xff ) { alpha = 0xff; }
                            if ( mTex1 != null ) {
                                mTex1.SetColorAll( new Color32( 0xff, 0xff, 0xff, (byte)alpha ) );
                            }
                            if ( mTex2 != null ) {
                                mTex2.SetColorAll( new Color32( 0xff, 0xff, 0xff, (byte)( 0xff - alpha ) ) );
                            }
                            break;
                        case 12:
                            // Counts down the 60 set when the last crossfade finished, then goes
                            // on to the sprite swap.
                            if ( --mWait <= 0 ) {
                                mSeqSub++;
                            }
                            break;
						case 13:
                            // mTex4 is replaced by mTex5, then 5 updates pass before the white
                            // flash.
                            if ( mTex4 != null ) {
                                mTex4.SetActive( false );
                            }
                            if ( mTex5 != null ) {
                                mTex5.SetActive( true );
                            }
                            mWait = 5;
							mSeqSub++;
                            break;
                        case 14:
                            if ( --mWait <= 0 ) {
                                mSeqSub++;
                            }
							break;
						case 15:
                            // White fade-out stepping 1/60 per update, with the HEAL sound;
                            // sub-step 16 waits for it to finish.
                            NgFade.Instance.SetFadeOutWhite( 1 / 60.0f );
                            SEPlayer.Play(E_SE_NO.HEAL, false);
                            mSeqSub++;
							break;
                        case 16:
                            if ( NgFade.Instance.IsEnd() ) {
                                // Changes made under full white: mTex4 returns, mTex1 is hidden
                                // and mTex2 is left fully opaque, so the fade-in reveals the new
                                // state at once.
                                if ( mTex4 != null ) {
                                    mTex4.SetActive( true );
                                }
                                if ( mTex1 != null ) {
                                    mTex1.SetActive( false );
                                }
                                if ( mTex2 != null ) {
                                    mTex2.SetColorAll( new Color32( 0xff, 0xff, 0xff, (byte)0xff ) );
                                }
                                mSeqSub++;
                            }
							break;
						case 17:
							NgFade.Instance.SetFadeInWhite( 1/60.0f );
                            mSeqSub++;
							break;
                        case 18:
                            if ( NgFade.Instance.IsEnd() ) {
                                mSeqSub++;
                            }
							break;
						case 19:
							mWait = 60;
							mInter = 0;
							// Pans from the current offset, (0,-226) from sub-step 0, to (0,167)
							// in steps of 0.01, about 100 updates.
							mPosSrc  = mPosOffset;
							mPosDst  = new Vector2( 0.0f, 167.0f ); 
							mSeqSub++;
							break;
						case 20:
							mInter += 0.01f;
							if ( mInter >= 1.0f ) {
								mInter = 1.0f;
								mSeqSub++;
							}
							Vector2 pos = Vector2.Lerp( mPosSrc, mPosDst, mInter );
							SetTexOffset( pos );
							break;
						case 21:
							if ( --mWait <= 0 ) {
								// Ramp reset here so sub-step 22 starts its slide from 0.
								mInter = 0;
								mSeqSub++;
							}
							break;
						case 22:
                            mInter += 1 / 180.0f;
                            if ( mInter >= 1.0f ) {
                                mInter = 1.0f;
                                mWait = 120;
                                mSeqSub++;
                            }
							// mTex3 slides in from one display width to the left, mirroring
							// mTex1's entry, over about 180 updates, followed by a 120-update
							// pause.
							if ( mTex3 != null ) {
                                Vector2 bs = GameManage.BASE_DISPLAY_SIZE;
                                Vector3 s = Vector3.Lerp(
                                    -new Vector3( bs.x, 0, 0 ),
                                    Vector3.zero,
                                    mInter
                                );
                                mTex3.SetPos( s );
                                mTex3.SetActive( true );
                            }
							break;
						case 23:
                            if ( --mWait <= 0 ) {
                                mSeqSub++;
                            }
                            break;
						case 24:
							if ( mTex6 != null ) {
								mTex6.SetActive( true );
							}
							// The offset jumps without a pan to bring mTex6 into view, and the
							// CRITICAL sound plays as its 120-update shake starts.
							SetTexOffset( new Vector2(  144,  454 ) );
                            mWait = 120;
                            SEPlayer.Play(E_SE_NO.CRITICAL, false);
                            mSeqSub++;
							break;
                        case 25:
                            if ( mTex6 != null ) {
                                Vector2 pos2 = Vector2.zero;
                                // Each update puts mTex6 at a new random point within 5 units of
                                // its rest position, giving the shake; it goes back to zero when
                                // the countdown ends.
                                pos2.x = UnityEngine.Random.Range( -5.0f, +5.0f );
                                pos2.y = UnityEngine.Random.Range( -5.0f, +5.0f );
                                mTex6.SetPos( pos2 );
                            }
							if ( --mWait <= 0 ) {
                                if ( mTex6 != null ) {
                                    mTex6.SetPos( Vector2.zero );
                                }
	                            mSeqSub++;
							}
						    break;
					// 同様でリソースの差分処理
						case 26:
							if ( mTex7 != null ) {
								mTex7.SetActive( true );
							}
							// Same steps as sub-steps 24 and 25, this time for mTex7 at its own
							// offset.
							SetTexOffset( new Vector2(  -(166), 457 ) );
                            mWait = 120;
                            SEPlayer.Play(E_SE_NO.CRITICAL, false);
                            mSeqSub++;
							break;
						case 27:
                            if ( mTex7 != null ) {
                                Vector2 pos2 = Vector2.zero;
                                pos2.x = UnityEngine.Random.Range( -5.0f, +5.0f );
                                pos2.y = UnityEngine.Random.Range( -5.0f, +5.0f );
                                mTex7.SetPos( pos2 );
                            }
							if ( --mWait <= 0 ) {
                                if ( mTex7 != null ) {
                                    mTex7.SetPos( Vector2.zero );
                                }
	                            mSeqSub++;
							}
						    break;
						case 28:
							// Pans from the mTex7 view back to offset zero in steps of 0.01, about
							// 100 updates.
							mPosSrc  = mPosOffset;
							mPosDst  = Vector2.zero;
							mInter = 0;
							mSeqSub++;
							break;
						case 29:
							mInter += 0.01f;
							if ( mInter >= 1.0f ) {
								mInter = 1.0f;
								mSeqSub++;
							}
							Vector2 pos3 = Vector2.Lerp( mPosSrc, mPosDst, mInter );
							SetTexOffset( pos3 );
							break;
						case 30:
							mWait = 120;
							mSeqSub++;
							break;
						case 31:
							// Ends phase 1 after a 120-update pause.
							if ( --mWait <= 0 ) {
								mSeq++;
							}
							break;
                    }
                    break;
                //「…ん、んん…と、ととルヴィナだ…」
                case 2:
                    if ( --mWait <= 0 ) {
                        mSeq++;
                    }
                    break;
                // ---------------------------------------------
                case 3:
                    // Black fade-out; phase 4 swaps all scene sprites for mTexLast once the screen
                    // is fully black.
                    NgFade.Instance.SetFadeOutBlack( 1 / 60.0f );
                    mSeq++;
                    break;
                case 4:
                    if ( NgFade.Instance.IsEnd() ) {
                        if ( mTex1 != null ) { mTex1.SetActive( false ); }
                        if ( mTex2 != null ) { mTex2.SetActive( false ); }
                        if ( mTex3 != null ) { mTex3.SetActive( false ); }
                        if ( mTex4 != null ) { mTex4.SetActive( false ); }
                        if ( mTex5 != null ) { mTex5.SetActive( false ); }
                        if ( mTex6 != null ) { mTex6.SetActive( false ); }
                        if ( mTex7 != null ) { mTex7.SetActive( false ); }
                        if ( mTexLast != null ) { mTexLast.SetActive( true ); }
                        mSeq++;
                    }
                    break;
                case 5:
                    NgFade.Instance.SetFadeInBlack( 1 / 60.0f );
                    mSeq++;
                    break;
                case 6:
                    // Holds the final picture for 120 updates before any touch is accepted.
                    if ( NgFade.Instance.IsEnd() ) {
                        mWait = 120;
                        mSeq++;
                    }
                    break;
                // ---------------------------------------------
                // ウエイト
                case 7:
                    if ( --mWait <= 0 ) {
                        mSeq++;
                    }
                    break;
                // キー操作待ち
                case 8:
                    // Any touch release moves on; touches during the phase 7 wait are not read.
                    if ( NgInput.GetAnyTouchEndPoint() ) {
                        mSeq++;
                    }
                    break;
                // ---------------------------------------------
                case 9:
                    mSeq++;
                    break;
                case 10:
                    NgFade.Instance.SetFadeOutBlack( 1 / 60.0f );
                    mSeq++;
                    break;
                // ---------------------------------------------
                // ラスト降りる
                case 11:
                    // Under full black, the final sprite is hidden, the staff roll flag is raised,
                    // the ending BGM starts looping and the backgrounds are shown before the
                    // fade-in.
                    if ( NgFade.Instance.IsEnd() ) {
                        if ( mTexLast != null ) {
                            mTexLast.SetActive( false );
                        }
                        mIsDispStaffRoll = true;		// スタッフロール表示
                        NgBGMPlayer.Play( "bgm_ed01", 0, true );
                        BG.SetActive(true);
                        BGObj.SetActive(true);
						mSeq++;
					}
					break;
				case 12:
                    NgFade.Instance.SetFadeInBlack( 1 / 60.0f );
                    mSeq++;
                    break;
                case 13:
                    if ( NgFade.Instance.IsEnd() ) {
                        // Jumps into the negative staff roll phases, the only place mStaffRoll is
                        // updated.
                        mSeq = -1;
                    }
                    break;
            }
        } else {
            switch ( mSeq ) {
                // ---------------------------------------------
                // スタッフロール
                case -1:
                    // mStaffRoll.Update runs on every call in phases -1 and -2; once it reports
                    // IsComical, the second BGM plays without looping.
                    if ( mStaffRoll != null ) {
                        mStaffRoll.Update();
                        if ( mStaffRoll.IsComical ) {
                            NgBGMPlayer.Play( "bgm_ed02", 0, false );
                            mIsComical = true;
                            mSeq--;
                        }
                    }
                    break;
                case -2:
                    if ( mStaffRoll != null ) {
                        mStaffRoll.Update();
                        // When the staff roll ends, a black fade-out starts, and IsEnd turns true
                        // only after it completes.
                        if ( mStaffRoll.IsEnd ) { 
                            mSeq--; 
                        } 
                    }
                    break;
				case -3:
					NgFade.Instance.SetFadeOutBlack( 1 / 60.0f );
					mSeq--;
					break;
				case -4:
					if ( NgFade.Instance.IsEnd() ) {
						mIsEnd = true;
						mSeq--;
					}
					break;
            }
        }
    }
}
