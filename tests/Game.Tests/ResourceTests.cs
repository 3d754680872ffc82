using System.IO;
using TalvoVel;
using UnityEngine;
using Xunit;

public class ResourceTests
{
	[Fact]
	public void TheStartLoadsTheShippedDataAndReachesTheTitle()
	{
		Fresh.Run(() =>
		{
			Play.Start();
			// Two frames to reach the title.
			Play.Frames(2);
			Assert.Equal("title", Application.loadedLevelName);

			Assert.False(string.IsNullOrEmpty(MsgDatabase.Instance.GetMsg(100)));
			// An id with no message gives null, not an empty string.
			Assert.Null(MsgDatabase.Instance.GetMsg(-1));

			Item club = new Item(E_ITEM_TYPE.WEAPON, 1, 1);
			string warriorName = ItemDataBase.Instance.GetName(club, false);
			// true asks for the wizard's name of the same weapon.
			string wizardName = ItemDataBase.Instance.GetName(club, true);
			Assert.False(string.IsNullOrEmpty(warriorName));
			Assert.False(string.IsNullOrEmpty(wizardName));
			Assert.NotEqual(warriorName, wizardName);
		});
	}

	[Fact]
	public void TheFontDictionaryHoldsEveryCharacterOfEveryMessage()
	{
		Fresh.Run(() =>
		{
			Play.Start();
			TextAsset dicTxt;
			Assert.True(NgResouce.Instance.SearchAsset("fontDic", out dicTxt));
			NgFontDic dic = NgFontDic.Load(new MemoryStream(dicTxt.bytes), 1024, 1024, 32, 32);
			int messages = 0;
			// The ids 0 to 29999 are scanned, skipping those without a message.
			for (int id = 0; id < 30000; id++)
			{
				string msg = MsgDatabase.Instance.GetMsg(id);
				if (msg == null)
				{
					continue;
				}
				messages++;
				foreach (char c in msg)
				{
					Assert.True(dic.GetIndex(c) >= 0, "message " + id + " uses '" + c + "'");
				}
			}
			// Guards against a scan that found almost nothing.
			Assert.True(messages > 400);
		});
	}
}
