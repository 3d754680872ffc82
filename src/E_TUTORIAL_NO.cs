/*
 *  チュートリアルでの現在の状態（最高稼動チュートリアル）
 */
public enum E_TUTORIAL_NO
{
	/// <summary>
	/// Members after DUNGEON take consecutive values, so inserting a step renumbers every later
	/// tutorial stage.
	/// </summary>
	NONE				= 0,	// 無し
	DUNGEON				= 1,	// ダンジョン選択

	SHOP					,	// 宿へ
	PET					,	// 武器屋へ
	ITEM				,
	BONUS				,	// ログインボーナス
	LOOP					// 二回目ループ
}
