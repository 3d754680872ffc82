/*
 * Drives the title scene: Awake stops sound effects, loads the "title" resources and save data,
 * then creates TitleUI and the menu background. Update ticks TitleUI each frame and, once it
 * reports IsEnd, asks GameManage for "field00"; OnDestroy releases both.
 */
using UnityEngine;

using TalvoVel;
public class TitleBehaviour : MonoBehaviour {
  private int mSeq = 0;
  private TitleUI mUI;

  void Awake() {
    // 登録されているものをすべて止める
    SEPlayer.StopAll();

    // タイトル用リソースを登録
    NgResouce rm = NgResouce.Instance;
    rm.LoadFolderFromResource( "title" );

    // セーブデータを読み込む
    GameManage gm = GameManage.Instance;
    if ( gm != null ) {
      gm.LoadSaveData();
    }

    // タイトルUI生成
    this.mUI = new TitleUI();

    // メニュー背景生成
    MenuBGUI.Create();
  }

  void OnDestroy() {
    MenuBGUI.Delete();
    if ( this.mUI != null ) this.mUI.Destroy();
  }

	// Update is called once per frame
	void Update () {
    if ( this.mUI != null ) this.mUI.Update();

    switch ( this.mSeq ) {
      case 0:
        if ( ( mUI != null )
        &&   ( mUI.IsEnd ) ) {
          this.mSeq++;
        }
        break;
      case 1:
        GameManage.Instance.ChangeScene( "field00" );
        // mSeq moves to 2, which no case handles, so the scene change is requested only once.
        this.mSeq++;
        break;
    }
	}
}
