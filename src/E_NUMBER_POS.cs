/*
    E_NUMBER_POS
        - 数値の配置寄せID
*/
public enum E_NUMBER_POS
{
	/// <summary>
	/// A default value reads as LEFT because LEFT is zero.
	/// </summary>
	LEFT		= 0,		// 左寄せ
	RIGHT		= 1,		// 右寄せ
	CENTER		= 2,		// 中央寄せ
}
