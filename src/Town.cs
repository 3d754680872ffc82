/*
 * Runs the town menu screen as a single instance made by Create and released by Delete; the owner
 * calls Update each frame. Update resets an idle countdown on touch movement and lets the screen
 * sleep after about 30 seconds without it. It then steps mSeq: when the menu reports it has ended,
 * it plays a sound, fades to black and stops the BGM; once the fade finishes it destroys the menu;
 * finally it loads the field scene and deducts travel stamina.
 */
using UnityEngine;
using TalvoVel;

public class Town
{
	static Town	sInstance;

	MenuUI	mMenu;

	/// <summary>
	/// Seconds left before the screen may sleep; it counts down by Time.deltaTime and goes back to
	/// mDefaultSleepTimeLength on any touch movement.
	/// </summary>
	float	mDefaultSleepTime;
	float	mDefaultSleepTimeLength;

	/// <summary>
	/// 0 waits for the menu to close, 1 waits for the fade, 2 changes scene; after step 2 it
	/// reaches 3, which matches no case, so later Update calls only run the sleep timer.
	/// </summary>
	int	mSeq;

	//	コンストラクタ.
	Town()
	{
		//	メニュー.
		mMenu = new MenuUI();

		MenuBGUI menuBG = MenuBGUI.Instance;
		if(menuBG != null){
			menuBG.SetMsg(E_MENU_BG_MSG.CASTLE);
		}

		mDefaultSleepTimeLength = 30.0f;
		mDefaultSleepTime = mDefaultSleepTimeLength;
	}

	public static Town Instance
	{
		get
		{
			return sInstance;
		}
	}

	public MenuUI Menu
	{
		get
		{
			return mMenu;
		}
	}

	public static bool Create()
	{
		// Calling Create a second time keeps the existing instance, and no second menu is built.
		if (sInstance == null)
		{
			sInstance = new Town ();
		}

		return (sInstance != null);
	}

	public static void Delete()
	{
		if (sInstance != null)
		{
			sInstance.Destroy ();

			sInstance = null;
		}
	}

	//	街の BGM を再生.
	public static void PlayTownBGM(bool isForcePlay = false)
	{
		string curPlayBGM = NgBGMPlayer.GetPlayBGMName();

		if(isForcePlay){
			//	強制再生の場合
			NgBGMPlayer.Play("bgm_menu", 0, true, 1.0f);  // BGM 再生.
		}else{
			// A null name means no BGM is playing; a different name means another track is
			// playing. Only "bgm_menu" already playing skips the restart.
			if(curPlayBGM == null){
				//	BGM 鳴ってない時は無条件で再生.
				NgBGMPlayer.Play("bgm_menu", 0, true, 1.0f);  // BGM 再生.
			}
			else if(curPlayBGM != "bgm_menu"){
				//	鳴ってる BGM が違う場合のみ再生.
				NgBGMPlayer.Play("bgm_menu", 0, true, 1.0f);  // BGM 再生.
			}
		}
	}

	void Destroy()
	{
		if ( mMenu != null )
		{
			mMenu.Destroy ();
			mMenu = null;
		}
	}

	public void Update()
	{
		//	スリープ.
		if(NgInput.Instance.IsTouchMove){
			mDefaultSleepTime = mDefaultSleepTimeLength;
		}
		else{
			mDefaultSleepTime = mDefaultSleepTime - Time.deltaTime;
			// Once it reaches zero, Screen.sleepTimeout is set again on every idle frame until a
			// touch movement resets the countdown.
			if(mDefaultSleepTime <= 0){
				//	アイドル状態の時にスリープにする
				Screen.sleepTimeout = SleepTimeout.SystemSetting;
			}
		}

		if(mMenu != null){
			mMenu.Update();
		}

		switch(mSeq){
			//	待機.
			case 0:
				//	メニュー終了チェック.
				if((mMenu != null)&&(mMenu.IsEnd)){
					//	メニューが閉じた.
					SEPlayer.Play(E_SE_NO.DECISION, false);

					NgFade.Instance.SetFadeOutBlack(1.0f / 40.0f);
					NgBGMPlayer.Stop ( 60 );  // BGM ストップ.

					++mSeq;
				}
				break;

			//	ウェイト.
			case 1:
				if(NgFade.Instance.IsEnd())
				{
					if ( mMenu != null )
					{
						mMenu.Destroy ();
						mMenu = null;
					}

					++mSeq;
				}
				
				break;

			//	フィールドへ.
			case 2:
			{
				GameData gameData = GameData.Instance;
				if(gameData != null){
					int fieldIndex = gameData.FieldResourceNo;
					// "{0:D2}" pads to two digits, so a FieldResourceNo of 3 gives "field03" and
					// 12 gives "field12".
					string fieldName = "field" + string.Format("{0:D2}", fieldIndex);

					GameManage.Instance.ChangeScene(fieldName);

					{
						//	移動でスタミナをへらす.
						int lostStamina = gameData.CalcLostStamina(-1);	//	スタミナをへらす.
						BattleParam param = gameData.PlayerBattleParam;
						param.mVital.mStamina -= lostStamina;
						// The stamina cost is clamped so it never drives stamina below zero.
						if(param.mVital.mStamina < 0){
							param.mVital.mStamina = 0;
						}

						gameData.PlayerBattleParam = param;
					}

				}

				// mSeq advances even when GameData is missing, so the scene change is tried only
				// once.
				++mSeq;
				break;
			}
		}
	}
}
