/*
 * Acts as the persistent root component of the game. Awake builds the camera, resource, audio,
 * input, sprite, font and number-drawing singletons in a fixed order, keeps itself alive across
 * scene loads, publishes itself as Instance and loads the title scene. Each frame, Update and
 * LateUpdate drive those singletons in turn, and OnPostRender releases text queued by the font and
 * number drawers. ChangeScene records the outgoing scene name so OnLevelWasLoaded can unload that
 * scene's resource folder and load the new one. It also reads and writes the encrypted save slots
 * listed in SAVE_FILE_TABLE, with the chosen slot held in mSaveIndex.
 */
using UnityEngine;
using System;
using System.IO;
using TalvoVel;


public class GameManage : MonoBehaviour
{
	public static readonly Vector2 BASE_DISPLAY_SIZE = new Vector2(640, 1136);	// 作成するゲームの、デザイン上ベースとする画面サイズ.
	/// <summary>
	/// Half of 640x1136, i.e. 320x568; its y value 568 is passed to NgCamera2D.Create, and both
	/// values place FONT_BASE_POS.
	/// </summary>
	public static readonly Vector2 HALF_DISPLAY_SIZE = BASE_DISPLAY_SIZE * 0.5f;

	/// <summary>
	/// Assigned only at the end of Awake, so Instance returns null to any code that runs during
	/// Awake's setup.
	/// </summary>
	private static GameManage sInstance = null;

	/// <summary>
	/// Texture and glyph cell sizes for the main font, passed to NgFontDic.Load.
	/// </summary>
	public static readonly int FONT_TEX_WIDTH = 1024;
	public static readonly int FONT_TEX_HEIGHT = 1024;
	public static readonly int FONT_WIDTH = 32;
	public static readonly int FONT_HEIGHT = 32;

	/// <summary>
	/// Cell sizes for the three number styles; each pair goes with the matching texture size below
	/// when its dictionary is loaded.
	/// </summary>
	public static readonly int NUMBER_S_WIDTH = 16;
	public static readonly int NUMBER_S_HEIGHT = 32;
	public static readonly int NUMBER_L_WIDTH = 32;
	public static readonly int NUMBER_L_HEIGHT = 32;
	public static readonly int NUMBER_LL_WIDTH = 256;
	public static readonly int NUMBER_LL_HEIGHT = 256;

	public static readonly int NUMBER_S_TEX_WIDTH = 128;
	public static readonly int NUMBER_S_TEX_HEIGHT = 128;
	public static readonly int NUMBER_L_TEX_WIDTH = 128;
	public static readonly int NUMBER_L_TEX_HEIGHT = 128;
	public static readonly int NUMBER_LL_TEX_WIDTH = 1024;
	public static readonly int NUMBER_LL_TEX_HEIGHT = 1024;

	public static readonly Vector2 FONT_SIZE = new Vector2(FONT_WIDTH, FONT_HEIGHT);
	/// <summary>
	/// Two glyph heights in from the top-left corner of the centred screen: x = -320 + 64 = -256, y
	/// = 568 - 64 = 504.
	/// </summary>
	public static readonly Vector3 FONT_BASE_POS = new Vector3(-HALF_DISPLAY_SIZE.x + FONT_HEIGHT*2, HALF_DISPLAY_SIZE.y - FONT_HEIGHT*2, 0);

	/// <summary>
	/// One entry per SAVE_FILE_TABLE slot after LoadSaveData; an entry stays null when its file
	/// gave no data.
	/// </summary>
	private GameData[] mSaveData = null;
	/// <summary>
	/// Index into both mSaveData and SAVE_FILE_TABLE; LoadSaveData resets it to -1, which makes
	/// GetSaveDataFilename return null until a slot is chosen.
	/// </summary>
	private int mSaveIndex = 0;

	private GoogleIABEventListener mIABListener = null;
	private GameObject mGameObjIABEventListener = null;

	public static readonly string[] SAVE_FILE_TABLE =
	{
		"save1.bin",
		"save2.bin",
		"save3.bin",
		"save4.bin",
	};
	/// <summary>
	/// The same key goes to NgCrypt.Encrypt when saving and NgCrypt.Decrypt when loading, so both
	/// paths must share it.
	/// </summary>
	private static readonly string ENC_PASS = "ENC_PASS_PLACEHOLDER";

	public static GameManage Instance
	{
		get
		{
			return sInstance;
		}
	}

	public int GetSaveDataIndex()
	{
		return mSaveIndex;
	}
	/// <summary>
	/// Ignored before LoadSaveData has allocated mSaveData, and for out-of-range indices; the
	/// previous slot then stays selected.
	/// </summary>
	public void SetSaveDataIndex(int index)
	{
		if (mSaveData == null){
			return;
		}

		if ((0 <= index) && (index < mSaveData.Length)){
			mSaveIndex = index;
		}
	}
	/// <summary>
	/// Returns null for the -1 set by LoadSaveData or any other out-of-range index, and SaveGame
	/// and LoadGame then do nothing.
	/// </summary>
	public string GetSaveDataFilename()
	{
		int index = GetSaveDataIndex();

		if ((0 <= index) && (index < SAVE_FILE_TABLE.Length)){
			return SAVE_FILE_TABLE[index];
		} else {
			return null;
		}
	}
	/// <summary>
	/// Null can mean no table yet, an out-of-range index, or a slot whose file held no data.
	/// </summary>
	public GameData GetSaveData(int index)
	{
		if (mSaveData == null){
			return null;
		}

		if ((0 <= index) && (index < mSaveData.Length)){
			return mSaveData[index];
		} else {
			return null;
		}
	}
	public int GetSaveDataNum()
	{
		if (mSaveData == null){
			return 0;
		} else {
			return mSaveData.Length;
		}
	}

	// Use this for initialization
	void Awake()
	{
		// Fixes the frame rate at 60 and leaves screen dimming to the device setting.
		Application.targetFrameRate = 60;
		Screen.sleepTimeout = SleepTimeout.SystemSetting;

		PurchaseManage.Create();

		NgSpriteManage.Create(this.gameObject);

		int display_w;
		int display_h;
		{
			// The device's current resolution is used only by NgFade; the camera is sized from the
			// fixed design size instead.
			Resolution res = Screen.currentResolution;
			display_w = res.width;
			display_h = res.height;
		}

		Vector2 display_size = HALF_DISPLAY_SIZE;

		NgCamera2D.Create(display_size.y, 0, CameraClearFlags.Skybox, 0.1f, 10000.0f);
		NgCamera2D.BackGroundColor = Color.white;
		// After the camera renders, OnPostRender releases the text queued by FontDrawer and
		// NumberDrawer.
		NgCamera2D.SetCallbackOnPostRender(this.OnPostRender);

		// The camera, NgResouce and NgSpriteMaterialDB must exist before the block below, which
		// parents FontRoot under the camera and searches assets and materials.
		NgResourceAlias.Create();
		NgResouce.Create();
		NgAudioDB.Create();
		NgInput.Create();
		NgSpriteMaterialDB.Create();
		NgSpriteDetectCollide.Create();

		NgFade.Create(display_w, display_h);

		NgBGMPlayer.Create(this.gameObject);
		NgSEPlayer.Create(this.gameObject, 8);

		CameraUtility.Create();

		TutorialSystem.Create();

		{
			// The SearchAsset results below are read through .bytes directly, so fontDic,
			// number1Dic and number2Dic must be found once the init folder is loaded.
			NgResouce resorce = NgResouce.Instance;

			// 初期ロードのアセット群
			resorce.LoadFolderFromResource("init");

			// フォントテクスチャの作成
			GameObject obj = new GameObject("FontRoot");
			// FontRoot sits under the camera object and is handed to both FontDrawer and
			// NumberDrawer as their parent object.
			obj.transform.parent = NgCamera2D.GameObj.transform;
			obj.transform.localPosition = Vector3.zero;
			{
				TextAsset	dicTxt = null;
				resorce.SearchAsset("fontDic", out dicTxt);
				MemoryStream	dicStream = new MemoryStream(dicTxt.bytes);

				NgFontDic dic = NgFontDic.Load(dicStream, FONT_TEX_WIDTH, FONT_TEX_HEIGHT, FONT_WIDTH, FONT_HEIGHT);
				NgSpriteMaterial mat = NgSpriteMaterialDB.Instance.Search("font0000");


				//// 文字表示機能
				FontDrawer.Create(mat, dic, obj, 300, 4, 64, FONT_SIZE.x, FONT_SIZE.y);
			}


				//// 数値表示機能

				// 小サイズ数値表示.
			NgSpriteMaterial mat_num1 = NgSpriteMaterialDB.Instance.Search("number0000");
			TextAsset	dicTxt1 = null;
			resorce.SearchAsset("number1Dic", out dicTxt1);
			MemoryStream	dicStream1 = new MemoryStream(dicTxt1.bytes);

			NgFontDic num1_dic = NgFontDic.Load(dicStream1, NUMBER_S_TEX_WIDTH, NUMBER_S_TEX_HEIGHT, NUMBER_S_WIDTH, NUMBER_S_HEIGHT);

				// 大サイズ数値表示.
			NgSpriteMaterial mat_num2 = NgSpriteMaterialDB.Instance.Search("number0001");
			TextAsset	dicTxt2 = null;
			resorce.SearchAsset("number2Dic", out dicTxt2);
			MemoryStream	dicStream2 = new MemoryStream(dicTxt2.bytes);

			NgFontDic num2_dic = NgFontDic.Load(dicStream2, NUMBER_L_TEX_WIDTH, NUMBER_L_TEX_HEIGHT, NUMBER_L_WIDTH, NUMBER_L_HEIGHT);

				// Money専用(256).
			NgSpriteMaterial mat_numl = NgSpriteMaterialDB.Instance.Search("number0002");
			TextAsset	dicTxt3 = null;
			resorce.SearchAsset("number2Dic", out dicTxt3);
			MemoryStream	dicStream3 = new MemoryStream(dicTxt3.bytes);

			// The money style loads the number2Dic dictionary with 1024-square texture and
			// 256-square cell sizes and pairs it with material number0002.
			NgFontDic numl_dic = NgFontDic.Load(dicStream3, NUMBER_LL_TEX_WIDTH, NUMBER_LL_TEX_HEIGHT, NUMBER_LL_WIDTH, NUMBER_LL_HEIGHT);

			// The item and pet databases are created before NumberDrawer; OnDestroy deletes
			// NumberDrawer before PetDataBase, reversing this order.
			ItemDataBase.Create();
			PetDataBase.Create();	// カードベース

			NumberDrawer.Create(mat_num1, num1_dic, mat_num2, num2_dic, mat_numl, numl_dic, obj, 96, 96, 4, NUMBER_S_WIDTH, NUMBER_S_HEIGHT, NUMBER_L_WIDTH, NUMBER_L_HEIGHT, NUMBER_LL_WIDTH, NUMBER_LL_HEIGHT);
		}

		MsgDatabase.Create();

		// Keeps this object through Application.LoadLevel, so its Update keeps driving the
		// singletons in every scene.
		DontDestroyOnLoad(this);

		sInstance = this;

		// Loading title triggers OnLevelWasLoaded, which attaches TitleBehaviour; mSceneNameOld
		// becomes the scene that held this object.
		ChangeScene("title");
	}

	private void OnDestroy()
	{
		// While a game exists, its field folder is unloaded by number, e.g. FieldResourceNo 3
		// gives "field03".
		GameData game_data = GameData.Instance;
		if (game_data != null){
			int no = game_data.FieldResourceNo;
			string folder_name = string.Format("field{0:D2}", no);

			NgResouce resorce = NgResouce.Instance;
			resorce.UnLoadFolderFromResource(folder_name);
		}

		TutorialSystem.Delete();

		CameraUtility.Delete();

		NumberDrawer.Delete();	// カードベースの前

		MsgDatabase.Delete();

		PetDataBase.Delete();	// カードベースの後
		ItemDataBase.Delete();

		GameData.Delete();
		NgFlag.Delete();

		PurchaseManage.Delete();

		// Sets screen dimming back to the device setting on shutdown.
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}

	/// <summary>
	/// "init" names the resource folder that is never unloaded on scene change, and "field" is the
	/// prefix that marks gameplay scenes.
	/// </summary>
	struct LOADED_LEVEL_NAME
	{
		public const string INIT	= "init";
		public const string FIELD	= "field";
	};

	/// <summary>
	/// Scene active when ChangeScene was last called; read after the next load to unload that
	/// scene's folder.
	/// </summary>
	private string mSceneNameOld = null;

	private void OnLevelWasLoaded()
	{
		{
			// Every previous folder except init is unloaded, e.g. moving from field02 to title
			// unloads "field02".
			if ( (mSceneNameOld != null) && (mSceneNameOld.Equals(LOADED_LEVEL_NAME.INIT) == false)){
				NgResouce resorce = NgResouce.Instance;
				resorce.UnLoadFolderFromResource(mSceneNameOld);
			}
		}

		// A field scene loads the resource folder of the same name, spawns GameBehaviour and
		// starts NgTime with GameData's minute and second callbacks.
		if (Application.loadedLevelName.StartsWith(LOADED_LEVEL_NAME.FIELD)){
			string name = Application.loadedLevelName;
			{
				NgResouce resorce = NgResouce.Instance;
				resorce.LoadFolderFromResource(name);
			}

			GameObject obj = new GameObject("GameBehaviour");
			obj.AddComponent("GameBehaviour");

			NgTime.Create();
			{
				NgTime ngtime = NgTime.Instance;
				if (ngtime != null){
					ngtime.SetCallbackMinute(GameData.CallbackUpdateMinute);
					ngtime.SetCallbackSecond(GameData.CallbackUpdateSecond);
				}
			}
		} else {
			if (Application.loadedLevelName.Equals("title")){
				GameObject obj = new GameObject("TitleBehaviour");
				obj.AddComponent("TitleBehaviour");
			}

			// Any non-field scene deletes NgTime, stopping those callbacks; only title gets a
			// behaviour object.
			NgTime.Delete();
		}
	}

	/// <summary>
	/// Reads and decrypts every slot; only a non-empty stream becomes a GameData, so missing or
	/// empty files leave that slot null. The index reset means SetSaveDataIndex must choose a slot
	/// before SaveGame or LoadGame will act.
	/// </summary>
	public void LoadSaveData()
	{
		mSaveIndex = -1;
		mSaveData = new GameData[SAVE_FILE_TABLE.Length];
		if (mSaveData != null){
			NgSaveLoad saver = new NgSaveLoad();

			for (int i = 0; i < mSaveData.Length; i++){
				MemoryStream stream = saver.Load(SAVE_FILE_TABLE[i], NgCrypt.Decrypt, ENC_PASS);
				if ( (stream != null) && (stream.Length > 0) ){
					mSaveData[i] = new GameData();
					if (mSaveData[i] != null){
						mSaveData[i].Deserialize(stream);
					}
				}
			}
		}
	}

	// Update is called once per frame
	void Update()
	{
		{
			// Update order: purchases, sound, clock, fade, input, camera, sprites and collision,
			// text drawers, menu UI, tutorial; each missing singleton is skipped.
			PurchaseManage purchase = PurchaseManage.Instance;
			if (purchase != null){
				purchase.Update();
			}
		}

		// 音声.
		{
			NgSEPlayer se = NgSEPlayer.Instance;
			if (se != null){
				se.Update();
			}
			NgBGMPlayer bgm = NgBGMPlayer.Instance;
			if (bgm != null){
				bgm.Update();
			}
		}

		{
			NgTime ngtime = NgTime.Instance;
			if (ngtime != null){
				ngtime.Update();
			}
		}

		{
			NgFade fade = NgFade.Instance;
			if (fade != null){
				fade.Update();
			}
		}

		NgInput.Update();

		{
			CameraUtility camutl = CameraUtility.Instance;
			if (camutl != null){
				camutl.Update();
			}
		}

		{
			NgSpriteManage sprite = NgSpriteManage.Instance;
			if (sprite != null){
				sprite.Update();
			}

			NgSpriteDetectCollide sprite_col = NgSpriteDetectCollide.Instance;
			if (sprite_col != null){
				sprite_col.Update();
			}
		}

		{
			FontDrawer font = FontDrawer.Instance;
			if (font != null){
				font.Update();
			}

			NumberDrawer number = NumberDrawer.Instance;
			if (number != null){
				number.Update();
			}
		}

		{
			MenuBGUI menu_bg = MenuBGUI.Instance;
			if (menu_bg != null){
				menu_bg.Update();
			}

			MenuUIButtonPM menu_button = MenuUIButtonPM.Instance;
			if (menu_button != null){
				// The menu button singleton is cleared each frame rather than updated.
				menu_button.Clear();
			}

			MenuUIIcon icon = MenuUIIcon.Instance;
			if (icon != null){
				icon.Update();
			}
		}

		{
			TutorialSystem ts = TutorialSystem.Instance;
			if (ts != null){
				ts.Update();
			}
		}
	}

	// 遅延更新.
	void LateUpdate()
	{
		{
			// Sprites get a second pass after every Update has run.
			NgSpriteManage sprite = NgSpriteManage.Instance;
			if (sprite != null){
				sprite.LateUpdate();
			}
		}
	}

	private void OnApplicationPause(bool pauseStatus)
	{
		{
			// Backgrounding stamps the login time and tries to save; SaveGame's own checks may
			// still skip writing.
			GameData game_data = GameData.Instance;
			if (game_data != null){
				game_data.UpdateLoginTime();
				SaveGame();
			}
		}

		NgDebugLog.Log("OnApplicationPause");
	}

	private void OnPostRender()
	{
		{
			// Text submitted during this frame's Update is released after rendering, so it is
			// drawn once per submission.
			FontDrawer font = FontDrawer.Instance;
			if (font != null){
				font.ReleaseText();
			}
			NumberDrawer num = NumberDrawer.Instance;
			if (num != null){
				num.ReleaseText();
			}
		}
	}

	private void OnGUI()
	{
		{
			NgFade fade = NgFade.Instance;
			if (fade != null){
				// The fade is drawn through Unity's immediate-mode GUI pass.
				fade.DrawOnGUI();
			}
		}
	}

	public void StartGame()
	{
	}

	public bool IsSameScene(string sceneName)
	{
		if (Application.loadedLevelName.Equals(sceneName)){
			return true;
		}
		return false;
	}

	public bool IsEndingScene()
	{
		// The scene named field99 counts as the ending.
		return IsSameScene("field99");
	}

	public void ChangeScene(string sceneName)
	{
		if (sceneName == null){
			return;
		}

		// Read by OnLevelWasLoaded to unload the folder of the scene being left.
		mSceneNameOld = Application.loadedLevelName;

		NgDebugLog.Log("Change Scene : " + mSceneNameOld + " -> " + sceneName);

		Application.LoadLevel(sceneName);
	}

	public string GetSceneName()
	{
		return Application.loadedLevelName;
	}

	public void SaveGame()
	{
		GameData game_data = GameData.Instance;
		if (game_data != null){
			// Nothing is written during a tutorial, before GameFlag.STAGE_000 is set, or with no
			// slot selected; otherwise GameData is serialized and encrypted into the selected
			// slot's file.
			if (TutorialSystem.Instance != null){
				// チュートリアル中は保存しない.
				if (TutorialSystem.IsTutorial()){
					return;
				}
			}

			if (NgFlag.IsSet(GameFlag.STAGE_000) == false){ // スタート地点を出るまでは保存しない.
				return;
			}

			string filename = Instance.GetSaveDataFilename();
			if (filename != null){
				MemoryStream stream = game_data.Serialize();

				NgSaveLoad saver = new NgSaveLoad();
				saver.Save(filename, stream, NgCrypt.Encrypt, ENC_PASS);
			}
		}
	}

	public void LoadGame()
	{
		GameData game_data = GameData.Instance;
		if (game_data != null){
			// Reads the selected slot into the existing GameData.Instance instead of creating a
			// new object; does nothing while the slot index is -1.
			string filename = Instance.GetSaveDataFilename();
			if (filename != null){
				NgSaveLoad saver = new NgSaveLoad();
				MemoryStream stream = saver.Load(filename, NgCrypt.Decrypt, ENC_PASS);
				game_data.Deserialize(stream);
			}
		}
	}
}
