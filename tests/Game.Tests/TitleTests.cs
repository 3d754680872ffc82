/*
 * Exercises the title screen's save slots. A new game in slot 1 writes save2.bin and nothing else,
 * and a continue from slot 0 restores the wizard saved by an earlier run over the same folder.
 * Tapping an empty slot leaves the game on the title with that slot still empty.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void NewWarriorReachesTheTownAndTheChosenSlotIsWritten()
	{
		Fresh.Run(() =>
		{
			Play.NewGame(1, E_JOB_TYPE.WARRIOR);

			GameData data = GameData.Instance;
			Assert.Equal(E_JOB_TYPE.WARRIOR, data.PlayerJobType);
			Assert.Equal(1, data.PlayerBattleParam.mLV.mLV);
			Assert.True(NgFlag.IsSet(GameFlag.STAGE_000));
			// Slot 1 maps to save2.bin, one above its index, and slot 0's save1.bin must not
			// appear.
			Assert.Equal("save2.bin", GameManage.Instance.GetSaveDataFilename());
			Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "save2.bin")));
			Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "save1.bin")));
		});
	}

	[Fact]
	public void ContinueRestoresTheSlotWrittenOnEnteringTheTown()
	{
		string dir = Fresh.NewFolder();
		Fresh.Run(() =>
		{
			Play.NewGame(0, E_JOB_TYPE.WIZARD);
		}, dir);
		Fresh.Run(() =>
		{
			Play.ToSaveSlots();
			GameData saved = GameManage.Instance.GetSaveData(0);
			Assert.Equal(E_JOB_TYPE.WIZARD, saved.PlayerJobType);
			Play.TapSlot(0);
			Play.Until(() => Application.loadedLevelName == "field00", 300);

			GameData data = GameData.Instance;
			Assert.Equal(E_JOB_TYPE.WIZARD, data.PlayerJobType);
			Assert.Equal(saved.PlayerBattleParam.mLV.mLV, data.PlayerBattleParam.mLV.mLV);
			Assert.Equal(saved.GetMoney(), data.GetMoney());
			// Row 1 of the player table gives the base magic the restored wizard is checked
			// against.
			Assert.Equal(BattleParamTable.PLAYER_PARAM_TBL[1].mBase.mMagic, data.PlayerBattleParam.mBase.mMagic);
			Assert.True(NgFlag.IsSet(GameFlag.STAGE_000));
		}, dir);
	}

	[Fact]
	public void AnEmptySlotStartsANewGameNotAContinue()
	{
		Fresh.Run(() =>
		{
			Play.ToSaveSlots();
			Assert.Null(GameManage.Instance.GetSaveData(2));
			Play.TapSlot(2);
			// 600 frames after the tap the title scene is still loaded and slot 2 still has no
			// data.
			Play.Frames(600);
			Assert.Equal("title", Application.loadedLevelName);
			Assert.Null(GameManage.Instance.GetSaveData(2));
		});
	}
}
