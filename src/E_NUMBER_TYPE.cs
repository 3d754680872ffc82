/*
    E_NUMBER_TYPE
        - 数値タイプ
*/
public enum E_NUMBER_TYPE
{
    /// <summary>
    /// A default value reads as S because S is zero.
    /// </summary>
    S = 0,
    L = 1,
    LL = 2,
}
