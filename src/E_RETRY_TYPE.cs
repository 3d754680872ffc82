/*
    終了ダイアログの状態定数
*/
public enum E_RETRY_TYPE
{
    /// <summary>
    /// NONE is zero, so a default value means no button is chosen yet.
    /// </summary>
    NONE = 0,		// なし
    RETRY = 1,		// リトライボタン選択
    RETURN = 2,		// ダンジョン選択に戻るボタン選択
}
