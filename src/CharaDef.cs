/// <summary>
/// Shared base Y positions: 256 for characters, 128 for background.
/// </summary>
public class CharaDef
{
	public static float 	CHARA_BASE_Y_POS = 128.0f + 128.0f;
	public static float 	BG_BASE_Y_POS = 64.0f + 64.0f;
	
}
