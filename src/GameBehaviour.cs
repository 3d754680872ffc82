/*
 * Drives one game scene. On its first Update it builds the town, the ending or a field, tested in
 * that order. On the next Update it turns the NgFade overlay off, and from then on it only
 * forwards Update each frame to whichever scene singletons currently exist. Awake publishes the
 * component as Instance, and OnDestroy tears down whichever setup the same tests select. Field and
 * ending setups create a "Tmp" child object that parents the player, pet, king and event objects,
 * so destroying it removes them together.
 */
using UnityEngine;
using System;
using TalvoVel;

public class GameBehaviour : MonoBehaviour {
	/// <summary>
	/// Set in Awake and cleared in OnDestroy; CreatePet does nothing while it is null.
	/// </summary>
	private static GameBehaviour	sInstance = null;

	private GameObject		mTmpObj;
	/// <summary>
	/// Startup step counter: 0 builds the scene, 1 disables the fade, and any larger value leaves
	/// only the per-frame forwarding below.
	/// </summary>
	private int				mSeq = 0;

    public GameBehaviour() {
		
	}

    public static GameBehaviour Instance {
        get {
            return( sInstance );
        }
    }

	public GameObject TmpObj {
		get {
			return( mTmpObj );
		}
	}

	private void Awake() {
		sInstance = this;
	}

	private void OnDestroy() {
		// Uses the same IsTown and IsEnding tests as the first Update step, so teardown matches
		// the setup only while the level name and the ending state are unchanged since then.
		if( this.IsTown() == true ) {
			DeleteHome();
		}
		else if( this.IsEnding() == true ) {
			this.DeleteEnding();
		}
		else {
			DeleteField();
		}

		sInstance = null;
	}

	private void Update() {
		switch( mSeq ) {
			case 0:
				// The town test wins: the ending path is taken only when the loaded level is not
				// "field00".
				if( IsTown() == true ) {
					this.CreateHome();
				}
				else if( this.IsEnding() == true ) {
					this.CreateEnding();
				}
				else {
					this.CreateField();
				}
				// Advancing the counter means the scene is built exactly once; the fade is turned
				// off on the following frame, not in the same one.
				mSeq++;
				break;

			case 1:
				NgFade.Instance.SetEnable( false );
				mSeq++;
				break;

			default:
				break;
		}

		// Each singleton belongs to some scenes only, so each is ticked only when its Instance is
		// non-null.
		var cmp = BGObjSprit.Instance;
		if( cmp != null ){
			cmp.Update();
		}

		var cmp2 = BGObjCemetery.Instance;
		if( cmp2 != null ){
			cmp2.Update();
		}


		EventManage em = EventManage.Instance;
		if( em != null ) {
			em.Update();
		}

		BattleOperator bo = BattleOperator.Instance;
		if( bo != null ) {
			bo.Update();
		}

		Town tw = Town.Instance;
		if( tw != null ) {
			tw.Update();
		}

		Filter filter = Filter.Instance;
		if( filter != null ) {
			filter.Update();
		}
	}

	/// <summary>
	/// Static so that other code can spawn the pet once the scene exists. Nothing happens without a
	/// live instance or when the equipped pet item is not a pet. Both points are shifted left: a
	/// base of (-300, y) gives a start of (-380, y), and the revival point moves 64 units left.
	/// </summary>
	public static void CreatePet( Vector2 basePos, Vector2 revivalPos, bool isRevival ) {
		if( sInstance == null ) {
			return;
		}

		GameObject obj;
		Pet pet;

		if( GameData.Instance.EquipPet.IsPet == true ) {
			obj = new GameObject( "Pet" );
			if( obj != null ) {
				obj.AddComponent( "Pet" );
				pet = obj.GetComponent< Pet >();
				if( pet != null ) {
					pet.PosInit = new Vector2( basePos.x - 80f, basePos.y );
					pet.PosRevival = new Vector2( revivalPos.x - 64f, revivalPos.y );
					pet.IsRevival = isRevival;
				}

				// The town creates no Tmp object, so a pet made there stays at the scene root.
				if( sInstance.mTmpObj != null ) {
					obj.transform.parent = sInstance.mTmpObj.transform;
				}
			}
		}
	}

	private void CreateHome() {
		PurchaseManage pm = PurchaseManage.Instance;
		if( pm != null ) {
			// Same purchase check as CreateField: the drop bonus flag is set before the scene
			// objects are built.
			if( pm.IsPurchaseSpecial() == true ) {
				NgDebugLog.Log( "is purchase special" );
				NgFlag.SetFlag( GameFlag.DROP_DOUBLE_BONUS );
			}
		}

		MenuBGUI.Create();
		Town.Create();
	
		// StartTown zeroes the field position and handles the login time, so the SaveGame call
		// right after it stores that reset state.
		GameData.Instance.StartTown();

		// セーブ.
		GameManage.Instance.SaveGame();

		// 全効果音停止.
		SEPlayer.StopAll();

		Town.PlayTownBGM( false );

		// チュートリアルシステム.
		TutorialSystem ts = TutorialSystem.Instance;
		if( ts != null ) {
			ts.Start();
		}
	}

	private void DeleteHome() {
		TutorialSystem ts = TutorialSystem.Instance;
		if( ts != null ) {
			ts.End();
		}

		// Stops the music with argument 10, the same call DeleteField makes.
		NgBGMPlayer.Stop( 10 );

		Town.Delete();
		MenuBGUI.Delete();
	}

	private void CreateField() {
		PurchaseManage pm = PurchaseManage.Instance;
		if( pm != null ) {
			if( pm.IsPurchaseSpecial() == true ) {
				NgDebugLog.Log( "is purchase special" );
				NgFlag.SetFlag( GameFlag.DROP_DOUBLE_BONUS );
			}
		}

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// 一時保存.
		mTmpObj = new GameObject( "Tmp" );
		// The root for per-scene objects is a child of this object, and DeleteField and
		// DeleteEnding destroy it explicitly.
		if( mTmpObj != null ) {
			mTmpObj.transform.parent = this.gameObject.transform;
		}

		// マップ.
		int no = GameData.Instance.FieldResourceNo;
		// Map and stage start from the resource number GameData already holds, as set by
		// SetFieldNo or by loading a save.
		BG.Create( no );
		GameData.Instance.StartStage( no, false );

		// バトル.
		BattleOperator.Create();
		BattleUI.Create();

		// ミニマップ.
		MiniMap.Create();

		// 画面加工.
        Filter.Create();
		
		// イベント.
		EventManage.Create( mTmpObj );

		// EventManage was just created with the Tmp root; the enemies are created through it
		// immediately afterwards.
		EventManage em = EventManage.Instance;
		if( em != null ) {
			em.CreateEnemy();
		}

		// プレイヤー.
		GameObject playerObj;
		Player player;


		playerObj = new GameObject( "Player" );
		if( playerObj != null ) {
			playerObj.AddComponent( "Player" );
			player = playerObj.GetComponent< Player >();
			if( player != null ) {
                // The player starts 64 units beyond the left edge of the base display, on the
                // shared character baseline, and the pet is given the same base point.
                player.PosInit = new Vector2(-GameManage.BASE_DISPLAY_SIZE.x * 0.5f - 64f,
                                                CharaDef.CHARA_BASE_Y_POS);
			}

			if( mTmpObj != null ) {
				playerObj.transform.parent = mTmpObj.transform;
			}
		}

		// ペット
        CreatePet(new Vector2(-GameManage.BASE_DISPLAY_SIZE.x * 0.5f - 64f,
                                CharaDef.CHARA_BASE_Y_POS), Vector2.zero, false);

		// ゲームフィールドのBGMを再生する
		if( em != null ) {
			// Field music starts last, after enemies, player and pet exist, through the
			// EventManage instance fetched earlier.
			em.PlayFieldBGM();
		}
	}

	private void DeleteField() {
		NgBGMPlayer.Stop( 10 );


		// The treasure store is merged into the inventory before anything else is torn down, so
		// items picked up in the field reach the inventory on every exit from a field scene.
		GameData gd = GameData.Instance;
		if( gd != null ) {
			gd.MergeTreasureItem();
		}

		EventManage em = EventManage.Instance;
		if( em != null ) {
			// Enemies are removed through EventManage before EventManage itself is deleted.
			em.DeleteEnemyAll();
		}


		BG.Delete();

		// イベント.
		EventManage.Delete();

		// ミニマップ.
		MiniMap.Delete();

		// バトル.
		BattleUI.Delete();

		// 画面加工.
		Filter.Delete();

		BattleOperator.Delete();

		// 一時保存.
		if( mTmpObj != null ) {
			// Destroying the root also removes the player, pet and everything else parented under
			// it.
			GameObject.Destroy( mTmpObj );
			mTmpObj = null;
		}
	}

	private void CreateEnding() {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// 一時保存.
		mTmpObj = new GameObject( "Tmp" );
		if( mTmpObj != null ) {
			mTmpObj.transform.parent = this.gameObject.transform;
		}

		// マップ.
		int no = GameData.Instance.FieldResourceNo;
		BG.Create( no );
		// The map and, below, the map objects are built but hidden; the ending event started below
		// runs the scene.
		BG.SetActive( false );
		GameData gd = GameData.Instance;
		if( gd != null ) {
			// Passing true keeps the stage-clear and new-stage state from the stage just finished.
			gd.StartStage( no, true );
		}

		// 画面加工.
		Filter.Create();

		// イベント.
		EventManage.Create( mTmpObj );

		EventManage em = EventManage.Instance;
		if( em != null ) {
			em.StartEvent( E_EVENT_NO.ENDING );
		}

		// マップオブジェクト.
		int stageIdx = GameData.Instance.FieldIndex;
		int fieldNo = GameData.Instance.FieldResourceNo;

		BGObj.Create( no, stageIdx, fieldNo, false );
		BGObj.OpenSetData();
		BGObj.SetActive( false );

		// プレイヤー.
		GameObject playerObj;
		Player player;

		playerObj = new GameObject( "Player" );
		if( playerObj != null ) {
			playerObj.AddComponent( "Player" );
			player = playerObj.GetComponent< Player >();
			if( player != null ) {
                // The player is placed 224 units (64 × 3.5) left of the display edge and the king
                // 128 units left, so the king stands to the player's right.
                player.PosInit = new Vector2(-GameManage.BASE_DISPLAY_SIZE.x * 0.5f - 64f * 3.5f,
                                                CharaDef.CHARA_BASE_Y_POS);
			}

			if( mTmpObj != null ) {
				playerObj.transform.parent = mTmpObj.transform;
			}
		}

		// 王様.
		GameObject kingObj;
		King king;

		kingObj = new GameObject( "King" );
		if( kingObj != null ) {
			kingObj.AddComponent( "King" );
			king = kingObj.GetComponent< King >();
			if( king != null ) {
                king.PosInit = new Vector2(-GameManage.BASE_DISPLAY_SIZE.x * 0.5f - 64f * 2,
                                            CharaDef.CHARA_BASE_Y_POS);
			}

			if( mTmpObj != null ) {
				kingObj.transform.parent = mTmpObj.transform;
			}
		}
	}

	private void DeleteEnding() {
		BGObj.Delete();
		BG.Delete();

		// イベント.
		EventManage.Delete();

		// 画面加工.
		Filter.Delete();

		// 一時保存.
		if( mTmpObj != null ) {
			GameObject.Destroy( mTmpObj );
			mTmpObj = null;
		}
	}

	private bool IsTown() {
		string name = Application.loadedLevelName;
		if( name == null ) {
			return( false );
		}

		// The town is recognized only by the exact level name "field00"; a null name counts as not
		// being the town.
		return( name.Equals( "field00" ) );
	}

	private bool IsEnding() {
		GameManage gm = GameManage.Instance;
		if( gm == null ) {
			return( false );
		}

		return( gm.IsEndingScene() );
	}

	private string GetFieldName() {
		string name = "tex_bg";
		int no = GameData.Instance.FieldResourceNo;

		// Builds a texture name from the resource number: resource 3 gives "tex_bg3".
		return( name + no );
	}
}
