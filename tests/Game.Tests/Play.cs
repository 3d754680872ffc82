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
		Engine.LoadFirstScene();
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

	/// <summary>A new game in an empty slot: the class, then the story screen, to the town. A change given
	/// is made to the new game's data as the town loads, before the town saves the slot.</summary>
	public static void NewGame(int slot, E_JOB_TYPE job, Action<GameData> change = null)
	{
		ToSaveSlots();
		TapSlot(slot);
		Tap(0, job == E_JOB_TYPE.WARRIOR ? 200 : -300, 200);
		Tap(0, 0, 200);
		Tap(0, 0, 0);
		Until(() => Application.loadedLevelName == "field00");
		if (change != null)
		{
			change(GameData.Instance);
		}
		Frames(10);
	}

	/// <summary>Continues the game in a filled save slot (0-3), to the town.</summary>
	public static void Continue(int slot)
	{
		ToSaveSlots();
		TapSlot(slot);
		Until(() => Application.loadedLevelName == "field00");
	}
}
