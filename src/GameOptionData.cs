/*
    ゲーム全体の選択済みオプション情報
*/
public struct GameOptionData
{
	/// <summary>
	/// Both settings default to 0 in a new struct.
	/// </summary>
	public int		mBGMSetting;	// BGM設定
	public int		mSESetting;		// SE設定
}
