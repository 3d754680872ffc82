/*
	E_POWERUP_TYPE
		- パワーアップタイプID
*/
public enum E_POWERUP_TYPE						
{
	/// <summary>
	/// NONE is zero, so a default value means no power-up.
	/// </summary>
	NONE	= 0,			// なし
	POWER	= 1,			// 力
	SPEED	= 2,			// 早さ
	VITAL	= 3,			// 体力
	MAGIC	= 4,			// 魔力
	LUCK	= 5,			// 運
	MOVE	= 6,			// 移動
}
