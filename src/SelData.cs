using TalvoVel;

// ゲームマスタ上に保存するシーン情報データ
internal struct SelData
{
	/// <summary>
	/// mStr names the scene to switch to next.
	/// </summary>
	public NgSprite	mSprite;		// スプライト
	public string	mStr;			// 次のシーン切り替えのときに、何のシーンに切り替えるかの情報
}
