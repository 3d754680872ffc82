/*
    E_NUMBER_PREFIX
        - 数値のプレフィックスID
*/
public enum E_NUMBER_PREFIX
{
	/// <summary>
	/// NONE is zero, so a default value adds no prefix.
	/// </summary>
	NONE		= 0,		// なし
	YEN			= 1,		// 円（マークだけつける）
}
