/*
    テーブルからしか取ってこないので、エディタ上で編集は不可
*/

/*
    E_TALK_WINDOW_TYPE
        - 会話ウィンドウのタイプ
*/
public enum E_TALK_WINDOW_TYPE
{
	/// <summary>
	/// Values come only from a table, so these numbers must match the table's entries.
	/// </summary>
	NONE	= 0,
	A		= 1,
	B		= 2,
	C		= 3
}
