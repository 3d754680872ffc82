/*
	決定ウィンドウに表示するボタンの種類
*/
public enum E_MENU_DECIDE_BTN
{
	/// <summary>
	/// A default value reads as BUY because BUY is zero.
	/// </summary>
	BUY = 0,				// 購入ボタン
	DECIDE = 1,				// 決定ボタン
	CANCEL = 2,				// キャンセルボタン
	UNBIND = 3,				// 解除ボタン
	RESTORE = 4,			// レストアボタン
}
