/*
	玉箱ランク上下と挙動ランク上げの定数
*/
public enum E_TREASURE_TYPE
{
	/// <summary>
	/// Ranks run from POOR at 1 up to SUPER_RARE at 4; NONE is 0 and lies outside that range.
	/// </summary>
	NONE = 0,
	POOR = 1,					// ランク１（下限）
	NORMAL = 2,					// ランク２（ノーマルランク）
	RARE = 3,					// ランク３（レアランク）
	SUPER_RARE = 4,				// ランク４（上限）
}
