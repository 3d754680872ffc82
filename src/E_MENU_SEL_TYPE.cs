/*
	選択タイプ定数
*/
public enum E_MENU_SEL_TYPE
{
	/// <summary>
	/// A default value reads as A because A is zero.
	/// </summary>
	A = 0,				// オプションXML Aタイプ
	B = 1,				// オプションXML Bタイプ
	C = 2				// オプションXML Cタイプ
}
