// ゲームマスタ上に保存する文字列テーブルデータ

public struct MsgData
{
	/// <summary>
	/// mID is stored alongside mStr to identify one string entry.
	/// </summary>
	public int mID;
	public string mStr;
}
