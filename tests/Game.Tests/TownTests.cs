/*
 * Plays the town after a new game and checks its menus, the first lesson, dungeon choice, the
 * login bonus and the options. Shown and Playing search the whole scene for active sprites by name
 * and texture and for a playing clip. Pause queues a pause event for the current frame and runs
 * two frames, so the file checks after it see what the pause left. The taps at y -500 and x -256,
 * -128, 0, 128 and 256 are the five tabs, and (-253, 484) is back.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TownTests
{
	/// <summary>How many sprites of this name and texture are on show (the talking NPC is npcSP).</summary>
	private static int Shown(string name, string texture)
	{
		int count = 0;
		foreach (MeshRenderer r in (MeshRenderer[])UnityEngine.Object.FindObjectsOfType(typeof(MeshRenderer)))
		{
			// An inactive object, or one with a different texture, is not counted.
			if (r.gameObject.name == name && r.gameObject.activeSelf && r.sharedMaterial.mainTexture.name == texture) { count++; }
		}
		return count;
	}

	private static bool Playing(string clip)
	{
		foreach (AudioSource s in (AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)))
		{
			// A source with no clip is skipped before its name is read.
			if (s.clip != null && s.clip.name == clip && s.isPlaying) { return true; }
		}
		return false;
	}

	private static void Pause()
	{
		Engine.QueueEvent(Engine.frameCount, "pause");
		Play.Frames(2);
	}

	[Fact]
	public void TheFirstLessonLocksTheTownSavesNothingAndEndsInDungeonOne()
	{
		Fresh.Run(() =>
		{
			Play.NewGame(0, E_JOB_TYPE.WARRIOR);
			Assert.True(TutorialSystem.IsTutorial(E_TUTORIAL_NO.DUNGEON));
			string file = Path.Combine(Application.persistentDataPath, "save1.bin");
			// The save bytes from the start are kept to show that the lesson does not rewrite
			// them.
			byte[] saved = File.ReadAllBytes(file);
			Play.TapLessonDialog(-20);
			Assert.False(NgFlag.IsSet(GameFlag.LOCK_UI_DUNGEON));
			Play.Tap(128, -500);
			// During the lesson the shop tab does nothing and no main menu opens.
			Assert.Equal(E_MENU_MAIN.NONE, Town.Instance.Menu.MenuMain);
			Pause();
			// Pausing mid-lesson leaves the save file byte for byte as it was.
			Assert.Equal(saved, File.ReadAllBytes(file));

			Play.Tap(-256, -500);
			Play.TapLessonDialog(-120);
			Play.Tap(-140, -220);
			Play.TapLessonDialog(-120);
			Play.Tap(0, -220);
			Play.TapLessonDialog(-120);
			Play.Tap(-100, -80);
			Assert.Equal("field01", Application.loadedLevelName);
			Assert.False(TutorialSystem.IsTutorial());
			Assert.True(NgFlag.IsSet(GameFlag.TUTORIAL_END_DUNGEON));
			Assert.False(NgFlag.IsSet(GameFlag.LOCK_UI_RETURN));
			Pause();
			// Once the first dungeon starts, a pause does write the file, and after reloading, its
			// stamina matches the live value.
			Assert.NotEqual(saved, File.ReadAllBytes(file));
			GameManage.Instance.LoadSaveData();
			Assert.Equal(GameData.Instance.PlayerBattleParam.mVital.mStamina, GameManage.Instance.GetSaveData(0).PlayerBattleParam.mVital.mStamina);
		});
	}

	[Fact]
	public void TheTabsTheBackButtonAndWhoTalks()
	{
		Fresh.Run(() =>
		{
			Play.PastShopTutorial(0, E_JOB_TYPE.WARRIOR);
			MenuUI menu = Town.Instance.Menu;
			Play.Tap(-256, -500);
			Assert.Equal(E_MENU_MAIN.DUNGEON, menu.MenuMain);
			Assert.Equal(1, Shown("npcSP", "tex_king"));
			// With LOCK_UI_EQUIP set the equip tab is ignored and the dungeon menu stays; clearing
			// the locks below lets it open.
			Play.Tap(-128, -500);
			Assert.Equal(E_MENU_MAIN.DUNGEON, menu.MenuMain);

			NgFlag.ClearFlag(GameFlag.LOCK_UI_EQUIP);
			NgFlag.ClearFlag(GameFlag.LOCK_UI_PET);
			Play.Tap(-128, -500);
			Assert.Equal(E_MENU_MAIN.EQUIP, menu.MenuMain);
			Assert.Equal(1, Shown("npcSP", "tex_player_menu00"));
			Play.Tap(0, -500);
			Assert.Equal(E_MENU_SUB.PET_GALLERY, menu.MenuSub);
			Play.Tap(128, -500);
			Assert.Equal(1, Shown("npcSP", "tex_npc00"));
			Play.Tap(70, 364);
			Assert.Equal(E_MENU_SUB.SHOP_WEAPON, menu.MenuSub);
			Play.Tap(-253, 484);
			Assert.Equal(E_MENU_SUB.NONE, menu.MenuSub);
			Play.Tap(256, -500);
			Assert.Equal(E_MENU_MAIN.HOME, menu.MenuMain);
			Assert.Equal(1, Shown("npcSP", "tex_king"));
		});
	}

	[Fact]
	public void ADungeonIsChosenWithItsLoopCountAndTheRunTakesTheStamina()
	{
		Fresh.Run(() =>
		{
			Play.PastShopTutorial(0, E_JOB_TYPE.WARRIOR);
			GameData data = GameData.Instance;
			// USE_STAGE_LOOP is set so the loop selector is offered.
			NgFlag.SetFlag(GameFlag.USE_STAGE_LOOP);
			int stamina = data.PlayerBattleParam.mVital.mStamina;
			Play.Tap(-256, -500);
			Play.Tap(-140, -220);
			Play.Tap(0, -300);
			Assert.Equal(2, data.FieldNo);
			// LOCK_UI_ALL2 is set while the second dungeon's confirm is up; (100, -80) backs out
			// and releases it without leaving the town.
			Assert.True(NgFlag.IsSet(GameFlag.LOCK_UI_ALL2));
			Play.Tap(100, -80);
			Assert.False(NgFlag.IsSet(GameFlag.LOCK_UI_ALL2));

			Play.Tap(0, -220);
			Play.Tap(157, 220);
			Assert.Equal(2, data.LoopCount);
			// The cost is read once the loop count is 2, and departure must take exactly that from
			// the stamina noted before.
			int cost = data.CalcLostStamina(-1);
			Play.Tap(-100, -80);
			Assert.Equal("field01", Application.loadedLevelName);
			Assert.Equal(1, data.FieldNo);
			Assert.Equal(stamina - cost, data.PlayerBattleParam.mVital.mStamina);
		});
	}

	[Fact]
	public void AWorldChosenAfterAScrolledOneListsItsOpenDungeonsFromTheTop()
	{
		string dir = Fresh.NewFolder();
		Fresh.Run(() => Play.NewGame(0, E_JOB_TYPE.WARRIOR, data => StageClearTests.Cleared(data, 8)), dir);
		Fresh.Run(() =>
		{
			Play.ContinueToTown(0);
			Play.Tap(-256, -500);
			Play.Tap(-140, -220);
			Play.SwipeUp();
			Play.Tap(-253, 484);
			// The second world's list opens at its top, so its first row is dungeon 6 even though
			// the first world's list was scrolled.
			Play.Tap(140, -220);
			Play.Tap(0, -220);
			Assert.Equal(6, GameData.Instance.FieldNo);
		}, dir);
	}

	[Fact]
	public void ANewDayGivesTheLoginBonusOnEnteringTheTownAndItsStamp()
	{
		Fresh.Run(() =>
		{
			Play.PastShopTutorial(0, E_JOB_TYPE.WARRIOR);
			// Moving the last login to yesterday makes the next town entry count as a new day.
			GameData.Instance.SetLoginTime(DateTime.Now.AddDays(-1), false);
			NgFlag.SetFlag(GameFlag.TUTORIAL_LOOP);
			Play.Tap(256, -500);
			Play.Tap(70, 114);
			// Home, options and the title button lead back to the title; the four centre taps pass
			// the title screens before slot 0 continues.
			Play.Tap(-200, -50);
			for (int i = 0; i < 4; i++)
			{
				Play.Tap(0, 0, 140);
			}
			Play.TapSlot(0);
			Play.Until(() => Application.loadedLevelName == "field00", 300);
			Play.Frames(10);

			GameData data = GameData.Instance;
			Assert.Equal(1, data.GetLoginCount());
			Assert.True(NgFlag.IsSet(GameFlag.LOGIN_BONUS_EXP25));
			Play.Tap(256, -500);
			Play.Tap(70, 239);
			Assert.Equal(E_MENU_SUB.HOME_LOGIN_BONUS, Town.Instance.Menu.MenuSub);
			Assert.Equal(1, Shown("decideSP", "tex_menu"));
			Play.Tap(-256, -500);
			// Leaving the login bonus screen clears LOGIN_BONUS_EXP25.
			Assert.False(NgFlag.IsSet(GameFlag.LOGIN_BONUS_EXP25));
		});
	}

	[Fact]
	public void OptionsTurnMusicAndSoundOffShowHelpAndSaveOnReturningToTheTitle()
	{
		Fresh.Run(() =>
		{
			Play.PastShopTutorial(0, E_JOB_TYPE.WARRIOR);
			MenuUI menu = Town.Instance.Menu;
			Play.Tap(256, -500);
			Play.Tap(70, 114);
			Assert.True(Playing("bgm_menu"));
			Play.Tap(170, 320);
			// The two taps at x 170 turn music and sound off, and the menu music stops at once.
			Play.Tap(170, 180);
			Assert.False(Playing("bgm_menu"));
			Play.Tap(100, -50);
			Assert.True(menu.MenuHome.IsHelpDisp);
			Play.Tap(-253, 484);
			Assert.False(menu.MenuHome.IsHelpDisp);
			Play.Tap(-200, -50);
			Assert.Equal("title", Application.loadedLevelName);
			// Returning to the title saved slot 0 with both settings at 0.
			GameOptionData option = GameManage.Instance.GetSaveData(0).OptionData;
			Assert.Equal(0, option.mBGMSetting);
			Assert.Equal(0, option.mSESetting);
		});
	}
}
