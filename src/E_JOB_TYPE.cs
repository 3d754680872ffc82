/*
	職業IDを扱う定数
*/
public enum E_JOB_TYPE
{
    /// <summary>
    /// NONE is -1 so that WARRIOR can start at zero; a default-initialised field therefore reads as
    /// WARRIOR, not NONE.
    /// </summary>
    NONE = -1,			// なし
    WARRIOR = 0,		// 戦士
    WIZARD = 1,			// 魔法使い
}
