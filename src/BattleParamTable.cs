/// <summary>
/// Battle parameter rows, each built by the BattleParam constructor: power, speed, vital, magic,
/// luck, max HP, level, experience, money, treasure (a TreasureTable row) and, for players, max
/// stamina. Copying a row out gives the caller its own struct.
/// PLAYER_PARAM_TBL: [0] warrior, [1] wizard (ParamTablePlayer). PET_PARAM_TBL: [0] (ParamTablePet).
/// ENEMY_PARAM_TBL: row i for the zako first met in field i + 1; enemies grow with the field and
/// their treasure walks the pet-dropping TreasureTable rows 0-29. BOSS_PARAM_TBL: row i for boss
/// number 1000 + i, in step with BossAITable.BOSS_AI_TBL (12 runs of ten); a boss takes the numbers
/// of the field it is first met in (the last boss 1110 those of the next field) and the equipment
/// treasure rows 71-85 in field order. A row no stage asks for repeats the used row above it
/// (1010 and 1011 the one below).
/// </summary>
public class BattleParamTable
{
	// === define : BattleParam Data ===
	public static readonly BattleParam[] PLAYER_PARAM_TBL =
	{
		new BattleParam( 10, 8, 10, 3, 5, 60, 1, 0, 0, 0, 30 ),	// warrior
		new BattleParam( 3, 9, 8, 11, 8, 55, 1, 0, 0, 0, 30 ),	// wizard
	};

	/// <summary>
	/// This row passes only ten arguments; the max stamina that player rows give as an eleventh is
	/// left out. Every stat, the max HP and the level are 1, and experience, money and treasure are
	/// 0.
	/// </summary>
	public static readonly BattleParam[] PET_PARAM_TBL =
	{
		new BattleParam( 1, 1, 1, 1, 1, 1, 1, 0, 0, 0 ),
	};

	/// <summary>
	/// Row i is read for field i + 1, so 47 rows cover fields 1-47. For example, field 12 reads row
	/// 11: power 65, max HP 120, level 17, money 270 and treasure row 6. In every row magic is 0
	/// and luck is the field number plus two, so field 1 has luck 3 and field 47 has luck 49. The
	/// treasure column rises by at most one per row, so neighbouring fields share a treasure row.
	/// The stats jump between fields 5 and 6: power goes from 16 to 28, max HP from 40 to 58 and
	/// level from 5 to 8.
	/// </summary>
	public static readonly BattleParam[] ENEMY_PARAM_TBL =
	{
		// fields 1-5
		new BattleParam( 12, 4, 6, 0, 3, 20, 1, 2, 15, 0 ),	// 15 a head: the first clear of dungeon 1 (nine) pays the 130 of the shop lesson
		new BattleParam( 13, 5, 8, 0, 4, 26, 2, 3, 15, 0 ),
		new BattleParam( 14, 5, 8, 0, 5, 30, 3, 4, 29, 1 ),
		new BattleParam( 15, 6, 10, 0, 6, 36, 4, 5, 46, 1 ),
		new BattleParam( 16, 6, 10, 0, 7, 40, 5, 7, 66, 2 ),
		// fields 6-10
		new BattleParam( 28, 6, 19, 0, 8, 58, 8, 7, 88, 3 ),
		new BattleParam( 31, 7, 21, 0, 9, 64, 9, 7, 110, 3 ),
		new BattleParam( 35, 7, 23, 0, 10, 70, 11, 7, 140, 4 ),
		new BattleParam( 38, 7, 25, 0, 11, 76, 12, 10, 170, 5 ),
		new BattleParam( 47, 8, 31, 0, 12, 92, 14, 12, 200, 5 ),
		// fields 11-15
		new BattleParam( 56, 9, 36, 0, 13, 110, 16, 14, 230, 6 ),
		new BattleParam( 65, 10, 41, 0, 14, 120, 17, 17, 270, 6 ),
		new BattleParam( 74, 10, 47, 0, 15, 140, 19, 20, 300, 7 ),
		new BattleParam( 84, 11, 52, 0, 16, 160, 21, 23, 340, 8 ),
		new BattleParam( 93, 12, 58, 0, 17, 170, 24, 26, 380, 8 ),
		// fields 16-20
		new BattleParam( 100, 14, 64, 0, 18, 190, 26, 29, 420, 9 ),
		new BattleParam( 110, 15, 70, 0, 19, 210, 28, 32, 460, 10 ),
		new BattleParam( 120, 16, 76, 0, 20, 230, 31, 35, 510, 10 ),
		new BattleParam( 130, 18, 82, 0, 21, 240, 34, 38, 560, 11 ),
		new BattleParam( 140, 19, 88, 0, 22, 260, 37, 42, 600, 11 ),
		// fields 21-25
		new BattleParam( 160, 21, 94, 0, 23, 280, 40, 46, 650, 12 ),
		new BattleParam( 170, 23, 100, 0, 24, 300, 43, 49, 700, 13 ),
		new BattleParam( 180, 25, 110, 0, 25, 320, 46, 53, 760, 13 ),
		new BattleParam( 190, 27, 110, 0, 26, 340, 49, 57, 810, 14 ),
		new BattleParam( 200, 29, 120, 0, 27, 360, 52, 62, 860, 15 ),
		// fields 26-30
		new BattleParam( 220, 31, 130, 0, 28, 380, 56, 66, 920, 15 ),
		new BattleParam( 230, 33, 130, 0, 29, 400, 60, 70, 980, 16 ),
		new BattleParam( 240, 35, 140, 0, 30, 420, 63, 75, 1000, 17 ),
		new BattleParam( 260, 38, 150, 0, 31, 440, 67, 79, 1100, 17 ),
		new BattleParam( 270, 40, 150, 0, 32, 460, 71, 84, 1200, 18 ),
		// fields 31-35
		new BattleParam( 280, 43, 160, 0, 33, 480, 76, 89, 1200, 18 ),
		new BattleParam( 300, 46, 170, 0, 34, 500, 80, 94, 1300, 19 ),
		new BattleParam( 320, 48, 180, 0, 35, 530, 84, 99, 1300, 20 ),
		new BattleParam( 330, 51, 180, 0, 36, 550, 89, 100, 1400, 20 ),
		new BattleParam( 350, 54, 190, 0, 37, 570, 93, 110, 1500, 21 ),
		// fields 36-40
		new BattleParam( 360, 57, 200, 0, 38, 590, 98, 120, 1500, 22 ),
		new BattleParam( 380, 61, 200, 0, 39, 620, 103, 120, 1600, 22 ),
		new BattleParam( 400, 64, 210, 0, 40, 640, 108, 130, 1700, 23 ),
		new BattleParam( 420, 67, 220, 0, 41, 660, 113, 130, 1800, 23 ),
		new BattleParam( 440, 71, 230, 0, 42, 690, 118, 140, 1800, 24 ),
		// fields 41-43
		new BattleParam( 460, 74, 240, 0, 43, 710, 124, 140, 1900, 25 ),
		new BattleParam( 480, 78, 240, 0, 44, 740, 129, 150, 2000, 25 ),
		new BattleParam( 500, 82, 250, 0, 45, 760, 135, 160, 2100, 26 ),
		// fields 44-47
		new BattleParam( 520, 86, 260, 0, 46, 780, 140, 160, 2100, 27 ),
		new BattleParam( 540, 90, 270, 0, 47, 810, 146, 170, 2200, 27 ),
		new BattleParam( 560, 94, 280, 0, 48, 840, 152, 180, 2300, 28 ),
		new BattleParam( 590, 98, 290, 0, 49, 860, 158, 180, 2400, 29 ),
	};

	/// <summary>
	/// The index is the boss number minus 1000. For example, boss 1063 reads row 63, the fourth row
	/// of the 1060 run: a field-45 row with power 830, max HP 2100 and treasure row 82. Magic is 0
	/// in every row. Apart from the field-5 rows, which have luck 12, a boss's luck is twice its
	/// field plus five, so field 20 gives 45. The field-45, field-47 and field-48 rows repeat the
	/// same values across the runs, so changing one of those bosses means editing every copy.
	/// </summary>
	public static readonly BattleParam[] BOSS_PARAM_TBL =
	{
		// 1000-1009 : 1000 field 5, 1003 field 45
		new BattleParam( 17, 6, 11, 0, 12, 70, 5, 70, 660, 71 ),
		new BattleParam( 17, 6, 11, 0, 12, 70, 5, 70, 660, 71 ),
		new BattleParam( 17, 6, 11, 0, 12, 70, 5, 70, 660, 71 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		// 1010-1019 : 1012 field 46
		new BattleParam( 880, 100, 390, 0, 97, 2200, 157, 1800, 23000, 83 ),
		new BattleParam( 880, 100, 390, 0, 97, 2200, 157, 1800, 23000, 83 ),
		new BattleParam( 880, 100, 390, 0, 97, 2200, 157, 1800, 23000, 83 ),
		new BattleParam( 880, 100, 390, 0, 97, 2200, 157, 1800, 23000, 83 ),
		new BattleParam( 880, 100, 390, 0, 97, 2200, 157, 1800, 23000, 83 ),
		new BattleParam( 880, 100, 390, 0, 97, 2200, 157, 1800, 23000, 83 ),
		new BattleParam( 880, 100, 390, 0, 97, 2200, 157, 1800, 23000, 83 ),
		new BattleParam( 880, 100, 390, 0, 97, 2200, 157, 1800, 23000, 83 ),
		new BattleParam( 880, 100, 390, 0, 97, 2200, 157, 1800, 23000, 83 ),
		new BattleParam( 880, 100, 390, 0, 97, 2200, 157, 1800, 23000, 83 ),
		// 1020-1029 : 1020 field 10, 1023 field 45
		new BattleParam( 55, 9, 43, 0, 25, 240, 19, 120, 2000, 72 ),
		new BattleParam( 55, 9, 43, 0, 25, 240, 19, 120, 2000, 72 ),
		new BattleParam( 55, 9, 43, 0, 25, 240, 19, 120, 2000, 72 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		// 1030-1039 : 1030 field 30, 1032 field 47
		new BattleParam( 350, 45, 220, 0, 65, 1200, 76, 840, 12000, 76 ),
		new BattleParam( 350, 45, 220, 0, 65, 1200, 76, 840, 12000, 76 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		// 1040-1049 : 1040 field 15, 1043 field 45
		new BattleParam( 110, 14, 81, 0, 35, 450, 29, 260, 3800, 73 ),
		new BattleParam( 110, 14, 81, 0, 35, 450, 29, 260, 3800, 73 ),
		new BattleParam( 110, 14, 81, 0, 35, 450, 29, 260, 3800, 73 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		// 1050-1059 : 1050 field 35, 1052 field 47
		new BattleParam( 470, 61, 270, 0, 75, 1500, 98, 1100, 15000, 77 ),
		new BattleParam( 470, 61, 270, 0, 75, 1500, 98, 1100, 15000, 77 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		// 1060-1069 : 1060 field 20, 1063 field 45
		new BattleParam( 170, 22, 120, 0, 45, 680, 42, 420, 6000, 74 ),
		new BattleParam( 170, 22, 120, 0, 45, 680, 42, 420, 6000, 74 ),
		new BattleParam( 170, 22, 120, 0, 45, 680, 42, 420, 6000, 74 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		// 1070-1079 : 1070 field 40, 1072 field 47
		new BattleParam( 630, 80, 320, 0, 85, 1800, 123, 1400, 18000, 78 ),
		new BattleParam( 630, 80, 320, 0, 85, 1800, 123, 1400, 18000, 78 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		// 1080-1089 : 1080 field 25, 1083 field 45
		new BattleParam( 250, 32, 170, 0, 55, 930, 57, 620, 8600, 75 ),
		new BattleParam( 250, 32, 170, 0, 55, 930, 57, 620, 8600, 75 ),
		new BattleParam( 250, 32, 170, 0, 55, 930, 57, 620, 8600, 75 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		new BattleParam( 830, 100, 380, 0, 95, 2100, 151, 1700, 22000, 82 ),
		// 1090-1099 : 1090 field 42, 1091 field 44, 1092 field 47
		new BattleParam( 700, 88, 340, 0, 89, 1900, 134, 1500, 20000, 79 ),
		new BattleParam( 790, 96, 370, 0, 93, 2000, 145, 1600, 21000, 81 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		new BattleParam( 930, 110, 400, 0, 99, 2200, 163, 1800, 24000, 84 ),
		// 1100-1109 : 1100 field 43, 1102 field 48
		new BattleParam( 740, 92, 350, 0, 91, 2000, 140, 1600, 21000, 80 ),
		new BattleParam( 740, 92, 350, 0, 91, 2000, 140, 1600, 21000, 80 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		// 1110-1119 : 1110 field 43, 1112 field 48
		new BattleParam( 790, 96, 370, 0, 93, 2000, 145, 1600, 21000, 80 ),
		new BattleParam( 790, 96, 370, 0, 93, 2000, 145, 1600, 21000, 80 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
		new BattleParam( 980, 120, 410, 0, 101, 2300, 169, 1800, 24000, 85 ),
	};
}
