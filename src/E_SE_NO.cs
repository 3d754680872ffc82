/*
	テーブルと一致していないと再生できないので編集不可
*/
public enum E_SE_NO
{
	/// <summary>
	/// Values run 0 to 30 in order with no gaps. Inserting or reordering a member would renumber
	/// every member after it, which breaks the required match with the table.
	/// </summary>
	BUY                 = 0,
	CANCEL              = 1,
	CHANGE              = 2,
	CRITICAL            = 3,
	CUT                 = 4,
	DEATH               = 5,
	DECISION            = 6,
	ESCAPE              = 7,
	HEAL                = 8,
	HIT                 = 9,
	ITEM_GET            = 10,
	ITEM_USE            = 11,
	LV_UP               = 12,
	MAGIC               = 13,
	METEO               = 14,
	MISS                = 15,
	PAUSE               = 16,
	REVIVAL             = 17,
	SELECT              = 18,
	SMASH               = 19,
	SURPRISE            = 20,
	TRANSFER1			= 21,
	TRANSFER2			= 22,
	WALK				= 23,
	WIN					= 24,
	WORD				= 25,
	WORD2				= 26,
	SKILL				= 27,
	BOSS_SKILL			= 28,
	BOSS_CHARGE			= 29,
	BOSS_LAUGH			= 30,
	//  使うときはテーブルの確認もお願いします
}
