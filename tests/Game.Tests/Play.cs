using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game as a player does: the first scene, frames, and taps at design positions (origin at
/// the screen centre), sent through the stand-in's input.
/// </summary>
public static class Play
{
	public static void Start()
	{
		// Naming GameManage here loads the game's assembly, where the first scene looks for it by name.
		Assert.IsType<GameManage>(Engine.LoadFirstScene());
	}

	public static void Frames(int count)
	{
		Engine.RunUntil(Engine.frameCount + count);
	}

	/// <summary>A press and release at a design position, then frames for the game to answer.</summary>
	public static void Tap(float x, float y, int wait = 60)
	{
		Engine.QueueEvent(Engine.frameCount, "down", x + 320, y + 568);
		Engine.QueueEvent(Engine.frameCount + 2, "up", x + 320, y + 568);
		Frames(wait);
	}

	/// <summary>Runs frames until the condition holds; fails after max frames.</summary>
	public static void Until(Func<bool> condition, int max = 3000)
	{
		for (int i = 0; i < max && !condition(); i++)
		{
			Engine.Frame();
		}
		Assert.True(condition(), "not reached by frame " + Engine.frameCount);
	}

	/// <summary>From the start through the logo, the notes, the opening scroll and "tap to start", to the save slots.</summary>
	public static void ToSaveSlots()
	{
		Start();
		Frames(60);
		for (int i = 0; i < 4; i++)
		{
			Tap(0, 0, 140);
		}
	}

	/// <summary>Save slot i (0-3) of the four slot frames.</summary>
	public static void TapSlot(int slot)
	{
		Tap(0, 300 - 240 * slot, 200);
	}

	/// <summary>
	/// A new game in an empty slot: the class, then the story screen, to the town. An optional change edits
	/// GameData before the town is built, so the town's entry saves it (when it leaves no lesson to run).
	/// </summary>
	public static void NewGame(int slot, E_JOB_TYPE job, Action<GameData> change = null)
	{
		ToSaveSlots();
		TapSlot(slot);
		Tap(0, job == E_JOB_TYPE.WARRIOR ? 200 : -300, 200);
		Tap(0, 0, 200);
		Tap(0, 0, 1);
		Until(() => Application.loadedLevelName == "field00");
		if (change != null)
		{
			change(GameData.Instance);
		}
		Frames(10);
	}

	/// <summary>Marks dungeons 1 to last cleared (their stage flags; STAGE_000 is set by every new game).</summary>
	public static void ClearDungeons(int last)
	{
		for (int i = 1; i <= last; i++)
		{
			NgFlag.SetFlag(i);
		}
	}

	/// <summary>Continues from the filled slot, to the town.</summary>
	public static void ContinueToTown(int slot)
	{
		ToSaveSlots();
		TapSlot(slot);
		Until(() => Application.loadedLevelName == "field00");
		Frames(60);
	}

	/// <summary>
	/// From the town: the Dungeon tab, the world and the row of dungeon d (1-48; a list is swiped to its end
	/// when the row lies past its first screen), the loop count raised to loops, then Yes, into the field.
	/// </summary>
	public static void PickDungeon(int d, int loops = 1)
	{
		int world = d > 43 ? 9 : Math.Min((d - 1) / 5, 8);
		int row = d - 1 - (world == 9 ? 43 : world * 5);
		int shown = world;
		Tap(-256, -500);
		if (world >= 6)
		{
			SwipeUp();
			shown -= MenuDungeonUI.CountOpenStage() - 6;
		}
		Tap(shown % 2 == 0 ? -140 : 140, -220 - 80 * (shown / 2));
		if (row >= 3)
		{
			SwipeUp();
			row -= MenuDungeonUI.CountOpenDungeon(world) - 3;
		}
		Tap(0, -220 - 80 * row);
		for (int i = 1; i < loops; i++)
		{
			Tap(157, 220);
		}
		Tap(-100, -80);
		Until(() => Application.loadedLevelName != "field00", 600);
	}

	/// <summary>A drag upwards above the menu rows, which scrolls a list to its end.</summary>
	public static void SwipeUp()
	{
		Engine.QueueEvent(Engine.frameCount, "down", 320, 408);
		for (int i = 1; i <= 20; i++)
		{
			Engine.QueueEvent(Engine.frameCount + i, "move", 320, 408 + 10 * i);
		}
		Engine.QueueEvent(Engine.frameCount + 21, "up", 320, 608);
		Frames(60);
	}

	/// <summary>Waits for a lesson's dialog (it sets LOCK_UI_ALL1) and taps its button, 120 below the dialog.</summary>
	public static void TapLessonDialog(float buttonY)
	{
		Until(() => NgFlag.IsSet(GameFlag.LOCK_UI_ALL1));
		Tap(0, buttonY);
	}

	/// <summary>
	/// A new game through the first lesson (DUNGEON) and its departure for dungeon 1. The game plays the
	/// run by itself and comes back to the town with dungeon 1 cleared (135 money), where the SHOP lesson
	/// has just started (saving is off).
	/// </summary>
	public static void PastDungeonTutorial(int slot, E_JOB_TYPE job)
	{
		NewGame(slot, job);
		ToFirstDungeon();
		Until(() => Application.loadedLevelName == "field00" && NgFlag.IsSet(1), 6000);
		Frames(10);
	}

	/// <summary>
	/// PastDungeonTutorial, then the SHOP lesson: Shop tab, weapon shop, weapon 1, buy, Shop tab, armour
	/// shop, protector 1, buy and the last dialog. Ends in the town with no lesson running (saving on);
	/// Dungeon, Shop (weapons, armour) and Home are open, the rest stays locked for later lessons.
	/// </summary>
	public static void PastShopTutorial(int slot, E_JOB_TYPE job)
	{
		PastDungeonTutorial(slot, job);
		TapLessonDialog(-20);
		Tap(128, -500);
		Tap(70, 364);
		Tap(-170, 334);
		Tap(0, -95);
		Tap(128, -500);
		Tap(67, 239);
		Tap(-170, 334);
		Tap(0, -95);
		TapLessonDialog(-20);
		Until(() => !TutorialSystem.IsTutorial());
	}

	/// <summary>
	/// In the town's first lesson (DUNGEON): its dialogs, the Dungeon tab, world 1, the first dungeon row
	/// and Yes, which departs for the dungeon given (set in GameData as the row is taken; 1 by default).
	/// </summary>
	public static void ToFirstDungeon(int dungeon = 1)
	{
		TapLessonDialog(-20);
		Tap(-256, -500);
		TapLessonDialog(-120);
		Tap(-140, -220);
		TapLessonDialog(-120);
		Tap(0, -220);
		GameData.Instance.SetFieldNo(dungeon);
		TapLessonDialog(-120);
		Tap(-100, -80);
		Until(() => Application.loadedLevelName == "field01", 300);
	}
}
