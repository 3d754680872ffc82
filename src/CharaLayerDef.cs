/// <summary>
/// Holds the layer numbers that sprites and effects pass to SetLayer and CreateEffect. The values
/// are static and not read-only, so they can be changed at run time. Several share a number:
/// player, enemy, pet and king all use 20, and battle UI uses 15. The retry panel uses 9, and its
/// text uses 9 - 1 = 8. Background layers run from 100 for land to 2000 for sky, with back objects
/// stepping down from 1800 to 1000.
/// </summary>
public class CharaLayerDef
{
	
	// キャラ.
	public static int 	PLAYER_LAYER = 20;
	
	public static int 	ENEMY_LAYER = 20;
	
	public static int 	PET_LAYER = 20;
	
	public static int 	KING_LAYER = 20;
	
	public static int 	PET_FRONT_LAYER = 15;
	
	public static int 	NPC_LAYER = 15;
		
	public static int	TREASURE_BOX_LAYER = 30;

	public static int	DEAD_OBJ_LAYER = 30;


	public static int	FILTER_FRONT_LAYER = 10;
	
	public static int	FILTER_BACK_LAYER = 19;
	
	public static int	BASE_UI_LAYER = 15;
						
	public static int	TALK_WINDOW_UI_LAYER = 15;
						
	public static int	BATTLE_UI_LAYER = 15; 
	
	public static int	BATTLE_UI_RETRY_LAYER = 9; 
						
	public static int	EFT_HIT_LAYER = 10;
	
	public static int	EFT_ENEMY_SKILL_LAYER = 30;
			
	public static int	EFT_POWERUP_LAYER = 30;
	
	public static int	EFT_ITEM_GET_LAYER = 10;
	
	public static int	EFT_WARP_LAYER = 10;
	
	public static int	EFT_REVIVAL_LAYER = 10;
	
	public static int	EFT_RECOVER_LAYER = 10;
	
	public static int	EFT_MUSOU_LAYER = 40;
	
	public static int	EFT_STAGECLEAR_LAYER = 30;
	
	public static int	EFT_FIREFLOWER_LAYER = 30;
	
	// 背景.
	public static int	BG_LAND_LAYER = 100;
	
	public static int	BG_SKY_LAYER = 2000;
	
	public static int	BG_OBJ_FRONT_LAYER = 200;
	
	public static int	BG_OBJ_BACK_01_LAYER = 1800;
	
	public static int	BG_OBJ_BACK_02_LAYER = 1750;
	
	public static int	BG_OBJ_BACK_03_LAYER = 1600;
	
	public static int	BG_OBJ_BACK_04_LAYER = 1450;
	
	public static int	BG_OBJ_BACK_05_LAYER = 1300;
	
	public static int	BG_OBJ_BACK_06_LAYER = 1150;
	
	public static int	BG_OBJ_BACK_07_LAYER = 1000;
	
	//HPバー
	public static int	HB_BAR_FRONT_LAYER = 20;
	
	public static int	HB_BAR_BACK_LAYER = 30;
	
}
