/// <summary>
/// Assigns fixed integer values 0 to 1599 to named flags and keeps a parallel array of text labels,
/// NAMES, where the label for value i sits at index i. The values fall into three ranges: STAGE_nnn
/// at 0..99, individually named values and number-only slots at 100..199, and, from 200, fourteen
/// blocks of 100 GET and READ values. Those blocks cover items, weapons, protectors, pets, and the
/// shop's items, weapons and protectors. The class has only static fields and no methods, so the
/// one rule it keeps is its layout. NAMES must hold one entry per value, in the same ascending
/// order, for a lookup by value to reach the right label. Within the blocks, every value can be
/// computed from its kind and its two-digit slot.
/// </summary>
public class GameFlag
{
    /// <summary>
    /// Text labels indexed by flag value: the entry at position i belongs to the field whose value
    /// is i. For example, NAMES[GameFlag.STAGE_042] is "STAGE_042", and
    /// NAMES[GameFlag.NEW_PET_READ_05] is the entry at 905. The array holds 1600 entries, one for
    /// each value from 0 to 1599, and an index of 1600 or a negative index throws
    /// IndexOutOfRangeException. The number-only slots from 117 up are labelled with bare digits
    /// such as "117", while slot 107 is labelled "FLAG_107". readonly fixes only the array
    /// reference: any code can still overwrite an element, and every reader shares this one array.
    /// </summary>
    public static readonly string[] NAMES = {
        "STAGE_000",
        "STAGE_001",
        "STAGE_002",
        "STAGE_003",
        "STAGE_004",
        "STAGE_005",
        "STAGE_006",
        "STAGE_007",
        "STAGE_008",
        "STAGE_009",
        "STAGE_010",
        "STAGE_011",
        "STAGE_012",
        "STAGE_013",
        "STAGE_014",
        "STAGE_015",
        "STAGE_016",
        "STAGE_017",
        "STAGE_018",
        "STAGE_019",
        "STAGE_020",
        "STAGE_021",
        "STAGE_022",
        "STAGE_023",
        "STAGE_024",
        "STAGE_025",
        "STAGE_026",
        "STAGE_027",
        "STAGE_028",
        "STAGE_029",
        "STAGE_030",
        "STAGE_031",
        "STAGE_032",
        "STAGE_033",
        "STAGE_034",
        "STAGE_035",
        "STAGE_036",
        "STAGE_037",
        "STAGE_038",
        "STAGE_039",
        "STAGE_040",
        "STAGE_041",
        "STAGE_042",
        "STAGE_043",
        "STAGE_044",
        "STAGE_045",
        "STAGE_046",
        "STAGE_047",
        "STAGE_048",
        "STAGE_049",
        "STAGE_050",
        "STAGE_051",
        "STAGE_052",
        "STAGE_053",
        "STAGE_054",
        "STAGE_055",
        "STAGE_056",
        "STAGE_057",
        "STAGE_058",
        "STAGE_059",
        "STAGE_060",
        "STAGE_061",
        "STAGE_062",
        "STAGE_063",
        "STAGE_064",
        "STAGE_065",
        "STAGE_066",
        "STAGE_067",
        "STAGE_068",
        "STAGE_069",
        "STAGE_070",
        "STAGE_071",
        "STAGE_072",
        "STAGE_073",
        "STAGE_074",
        "STAGE_075",
        "STAGE_076",
        "STAGE_077",
        "STAGE_078",
        "STAGE_079",
        "STAGE_080",
        "STAGE_081",
        "STAGE_082",
        "STAGE_083",
        "STAGE_084",
        "STAGE_085",
        "STAGE_086",
        "STAGE_087",
        "STAGE_088",
        "STAGE_089",
        "STAGE_090",
        "STAGE_091",
        "STAGE_092",
        "STAGE_093",
        "STAGE_094",
        "STAGE_095",
        "STAGE_096",
        "STAGE_097",
        "STAGE_098",
        "STAGE_099",
        "BTL_ATK_99999",
        "BTL_DMG_99999",
        "BTL_ATK_INVALID",
        "BTL_DMG_INVALID",
        "DROP_ALL_BONUS",
        "STAMINA_UNLOST",
        "GAME_FIRST_PLAY",
        "FLAG_107",
        "SHOP_BUY",
        "OPEN_NEW_STAGE",
        "BONUS_UPDATE",
        "TUTORIAL_DUNGEON",
        "TUTORIAL_SHOP",
        "TUTORIAL_ITEM",
        "TUTORIAL_BONUS",
        "TUTORIAL_PET",
        "TUTORIAL_LOOP",
        "117",
        "118",
        "119",
        "USE_STAGE_LOOP",
        "SHOP_BUY_ITEM",
        "SHOP_BUY_WEAPON",
        "SHOP_BUY_PROTECTOR",
        "EXEC_LVUP_BONUS",
        "LOCK_USE_STAGE_LOOP",
        "126",
        "127",
        "128",
        "129",
        "LOCK_UI_DUNGEON",
        "LOCK_UI_EQUIP",
        "LOCK_UI_PET",
        "LOCK_UI_SHOP",
        "LOCK_UI_HOME",
        "LOCK_UI_EQUIP_WEAPON",
        "LOCK_UI_EQUIP_PROTECTOR",
        "LOCK_UI_EQUIP_ITEM",
        "LOCK_UI_SHOP_WEAPON",
        "LOCK_UI_SHOP_PROTECTOR",
        "LOCK_UI_SHOP_ITEM",
        "LOCK_UI_SHOP_CHARGE",
        "LOCK_UI_HOME_LVUP_BONUS",
        "LOCK_UI_HOME_LOGIN_BONUS",
        "LOCK_UI_HOME_OPTION",
        "LOCK_UI_ALL1",
        "LOCK_UI_RETURN",
        "LOCK_UI_ALL2",
        "LOCK_UI_EQUIP_STATUS",
        "149",
        "TUTORIAL_END_DUNGEON",
        "TUTORIAL_END_LOOP",
        "152",
        "153",
        "154",
        "155",
        "156",
        "157",
        "158",
        "159",
        "EVENT_BOSS_DESTROY_01",
        "EVENT_BOSS_DESTROY_02",
        "EVENT_BOSS_DESTROY_03",
        "EVENT_BOSS_DESTROY_04",
        "EVENT_BOSS_DESTROY_05",
        "EVENT_BOSS_DESTROY_06",
        "EVENT_BOSS_DESTROY_07",
        "EVENT_BOSS_DESTROY_08",
        "EVENT_BOSS_DESTROY_09",
        "169",
        "LOGIN_BONUS_EXP25",
        "LOGIN_BONUS_GOLD25",
        "LOGIN_BONUS_ITEM25",
        "LOGIN_BONUS_DEATH_MARCH",
        "174",
        "175",
        "176",
        "177",
        "178",
        "179",
        "180",
        "181",
        "182",
        "183",
        "184",
        "185",
        "186",
        "187",
        "188",
        "189",
        "190",
        "191",
        "192",
        "193",
        "194",
        "195",
        "196",
        "197",
        "198",
        "199",
        "NEW_ITEM_GET_00",
        "NEW_ITEM_GET_01",
        "NEW_ITEM_GET_02",
        "NEW_ITEM_GET_03",
        "NEW_ITEM_GET_04",
        "NEW_ITEM_GET_05",
        "NEW_ITEM_GET_06",
        "NEW_ITEM_GET_07",
        "NEW_ITEM_GET_08",
        "NEW_ITEM_GET_09",
        "NEW_ITEM_GET_10",
        "NEW_ITEM_GET_11",
        "NEW_ITEM_GET_12",
        "NEW_ITEM_GET_13",
        "NEW_ITEM_GET_14",
        "NEW_ITEM_GET_15",
        "NEW_ITEM_GET_16",
        "NEW_ITEM_GET_17",
        "NEW_ITEM_GET_18",
        "NEW_ITEM_GET_19",
        "NEW_ITEM_GET_20",
        "NEW_ITEM_GET_21",
        "NEW_ITEM_GET_22",
        "NEW_ITEM_GET_23",
        "NEW_ITEM_GET_24",
        "NEW_ITEM_GET_25",
        "NEW_ITEM_GET_26",
        "NEW_ITEM_GET_27",
        "NEW_ITEM_GET_28",
        "NEW_ITEM_GET_29",
        "NEW_ITEM_GET_30",
        "NEW_ITEM_GET_31",
        "NEW_ITEM_GET_32",
        "NEW_ITEM_GET_33",
        "NEW_ITEM_GET_34",
        "NEW_ITEM_GET_35",
        "NEW_ITEM_GET_36",
        "NEW_ITEM_GET_37",
        "NEW_ITEM_GET_38",
        "NEW_ITEM_GET_39",
        "NEW_ITEM_GET_40",
        "NEW_ITEM_GET_41",
        "NEW_ITEM_GET_42",
        "NEW_ITEM_GET_43",
        "NEW_ITEM_GET_44",
        "NEW_ITEM_GET_45",
        "NEW_ITEM_GET_46",
        "NEW_ITEM_GET_47",
        "NEW_ITEM_GET_48",
        "NEW_ITEM_GET_49",
        "NEW_ITEM_GET_50",
        "NEW_ITEM_GET_51",
        "NEW_ITEM_GET_52",
        "NEW_ITEM_GET_53",
        "NEW_ITEM_GET_54",
        "NEW_ITEM_GET_55",
        "NEW_ITEM_GET_56",
        "NEW_ITEM_GET_57",
        "NEW_ITEM_GET_58",
        "NEW_ITEM_GET_59",
        "NEW_ITEM_GET_60",
        "NEW_ITEM_GET_61",
        "NEW_ITEM_GET_62",
        "NEW_ITEM_GET_63",
        "NEW_ITEM_GET_64",
        "NEW_ITEM_GET_65",
        "NEW_ITEM_GET_66",
        "NEW_ITEM_GET_67",
        "NEW_ITEM_GET_68",
        "NEW_ITEM_GET_69",
        "NEW_ITEM_GET_70",
        "NEW_ITEM_GET_71",
        "NEW_ITEM_GET_72",
        "NEW_ITEM_GET_73",
        "NEW_ITEM_GET_74",
        "NEW_ITEM_GET_75",
        "NEW_ITEM_GET_76",
        "NEW_ITEM_GET_77",
        "NEW_ITEM_GET_78",
        "NEW_ITEM_GET_79",
        "NEW_ITEM_GET_80",
        "NEW_ITEM_GET_81",
        "NEW_ITEM_GET_82",
        "NEW_ITEM_GET_83",
        "NEW_ITEM_GET_84",
        "NEW_ITEM_GET_85",
        "NEW_ITEM_GET_86",
        "NEW_ITEM_GET_87",
        "NEW_ITEM_GET_88",
        "NEW_ITEM_GET_89",
        "NEW_ITEM_GET_90",
        "NEW_ITEM_GET_91",
        "NEW_ITEM_GET_92",
        "NEW_ITEM_GET_93",
        "NEW_ITEM_GET_94",
        "NEW_ITEM_GET_95",
        "NEW_ITEM_GET_96",
        "NEW_ITEM_GET_97",
        "NEW_ITEM_GET_98",
        "NEW_ITEM_GET_99",
        "NEW_ITEM_READ_00",
        "NEW_ITEM_READ_01",
        "NEW_ITEM_READ_02",
        "NEW_ITEM_READ_03",
        "NEW_ITEM_READ_04",
        "NEW_ITEM_READ_05",
        "NEW_ITEM_READ_06",
        "NEW_ITEM_READ_07",
        "NEW_ITEM_READ_08",
        "NEW_ITEM_READ_09",
        "NEW_ITEM_READ_10",
        "NEW_ITEM_READ_11",
        "NEW_ITEM_READ_12",
        "NEW_ITEM_READ_13",
        "NEW_ITEM_READ_14",
        "NEW_ITEM_READ_15",
        "NEW_ITEM_READ_16",
        "NEW_ITEM_READ_17",
        "NEW_ITEM_READ_18",
        "NEW_ITEM_READ_19",
        "NEW_ITEM_READ_20",
        "NEW_ITEM_READ_21",
        "NEW_ITEM_READ_22",
        "NEW_ITEM_READ_23",
        "NEW_ITEM_READ_24",
        "NEW_ITEM_READ_25",
        "NEW_ITEM_READ_26",
        "NEW_ITEM_READ_27",
        "NEW_ITEM_READ_28",
        "NEW_ITEM_READ_29",
        "NEW_ITEM_READ_30",
        "NEW_ITEM_READ_31",
        "NEW_ITEM_READ_32",
        "NEW_ITEM_READ_33",
        "NEW_ITEM_READ_34",
        "NEW_ITEM_READ_35",
        "NEW_ITEM_READ_36",
        "NEW_ITEM_READ_37",
        "NEW_ITEM_READ_38",
        "NEW_ITEM_READ_39",
        "NEW_ITEM_READ_40",
        "NEW_ITEM_READ_41",
        "NEW_ITEM_READ_42",
        "NEW_ITEM_READ_43",
        "NEW_ITEM_READ_44",
        "NEW_ITEM_READ_45",
        "NEW_ITEM_READ_46",
        "NEW_ITEM_READ_47",
        "NEW_ITEM_READ_48",
        "NEW_ITEM_READ_49",
        "NEW_ITEM_READ_50",
        "NEW_ITEM_READ_51",
        "NEW_ITEM_READ_52",
        "NEW_ITEM_READ_53",
        "NEW_ITEM_READ_54",
        "NEW_ITEM_READ_55",
        "NEW_ITEM_READ_56",
        "NEW_ITEM_READ_57",
        "NEW_ITEM_READ_58",
        "NEW_ITEM_READ_59",
        "NEW_ITEM_READ_60",
        "NEW_ITEM_READ_61",
        "NEW_ITEM_READ_62",
        "NEW_ITEM_READ_63",
        "NEW_ITEM_READ_64",
        "NEW_ITEM_READ_65",
        "NEW_ITEM_READ_66",
        "NEW_ITEM_READ_67",
        "NEW_ITEM_READ_68",
        "NEW_ITEM_READ_69",
        "NEW_ITEM_READ_70",
        "NEW_ITEM_READ_71",
        "NEW_ITEM_READ_72",
        "NEW_ITEM_READ_73",
        "NEW_ITEM_READ_74",
        "NEW_ITEM_READ_75",
        "NEW_ITEM_READ_76",
        "NEW_ITEM_READ_77",
        "NEW_ITEM_READ_78",
        "NEW_ITEM_READ_79",
        "NEW_ITEM_READ_80",
        "NEW_ITEM_READ_81",
        "NEW_ITEM_READ_82",
        "NEW_ITEM_READ_83",
        "NEW_ITEM_READ_84",
        "NEW_ITEM_READ_85",
        "NEW_ITEM_READ_86",
        "NEW_ITEM_READ_87",
        "NEW_ITEM_READ_88",
        "NEW_ITEM_READ_89",
        "NEW_ITEM_READ_90",
        "NEW_ITEM_READ_91",
        "NEW_ITEM_READ_92",
        "NEW_ITEM_READ_93",
        "NEW_ITEM_READ_94",
        "NEW_ITEM_READ_95",
        "NEW_ITEM_READ_96",
        "NEW_ITEM_READ_97",
        "NEW_ITEM_READ_98",
        "NEW_ITEM_READ_99",
        "NEW_WEAPON_GET_00",
        "NEW_WEAPON_GET_01",
        "NEW_WEAPON_GET_02",
        "NEW_WEAPON_GET_03",
        "NEW_WEAPON_GET_04",
        "NEW_WEAPON_GET_05",
        "NEW_WEAPON_GET_06",
        "NEW_WEAPON_GET_07",
        "NEW_WEAPON_GET_08",
        "NEW_WEAPON_GET_09",
        "NEW_WEAPON_GET_10",
        "NEW_WEAPON_GET_11",
        "NEW_WEAPON_GET_12",
        "NEW_WEAPON_GET_13",
        "NEW_WEAPON_GET_14",
        "NEW_WEAPON_GET_15",
        "NEW_WEAPON_GET_16",
        "NEW_WEAPON_GET_17",
        "NEW_WEAPON_GET_18",
        "NEW_WEAPON_GET_19",
        "NEW_WEAPON_GET_20",
        "NEW_WEAPON_GET_21",
        "NEW_WEAPON_GET_22",
        "NEW_WEAPON_GET_23",
        "NEW_WEAPON_GET_24",
        "NEW_WEAPON_GET_25",
        "NEW_WEAPON_GET_26",
        "NEW_WEAPON_GET_27",
        "NEW_WEAPON_GET_28",
        "NEW_WEAPON_GET_29",
        "NEW_WEAPON_GET_30",
        "NEW_WEAPON_GET_31",
        "NEW_WEAPON_GET_32",
        "NEW_WEAPON_GET_33",
        "NEW_WEAPON_GET_34",
        "NEW_WEAPON_GET_35",
        "NEW_WEAPON_GET_36",
        "NEW_WEAPON_GET_37",
        "NEW_WEAPON_GET_38",
        "NEW_WEAPON_GET_39",
        "NEW_WEAPON_GET_40",
        "NEW_WEAPON_GET_41",
        "NEW_WEAPON_GET_42",
        "NEW_WEAPON_GET_43",
        "NEW_WEAPON_GET_44",
        "NEW_WEAPON_GET_45",
        "NEW_WEAPON_GET_46",
        "NEW_WEAPON_GET_47",
        "NEW_WEAPON_GET_48",
        "NEW_WEAPON_GET_49",
        "NEW_WEAPON_GET_50",
        "NEW_WEAPON_GET_51",
        "NEW_WEAPON_GET_52",
        "NEW_WEAPON_GET_53",
        "NEW_WEAPON_GET_54",
        "NEW_WEAPON_GET_55",
        "NEW_WEAPON_GET_56",
        "NEW_WEAPON_GET_57",
        "NEW_WEAPON_GET_58",
        "NEW_WEAPON_GET_59",
        "NEW_WEAPON_GET_60",
        "NEW_WEAPON_GET_61",
        "NEW_WEAPON_GET_62",
        "NEW_WEAPON_GET_63",
        "NEW_WEAPON_GET_64",
        "NEW_WEAPON_GET_65",
        "NEW_WEAPON_GET_66",
        "NEW_WEAPON_GET_67",
        "NEW_WEAPON_GET_68",
        "NEW_WEAPON_GET_69",
        "NEW_WEAPON_GET_70",
        "NEW_WEAPON_GET_71",
        "NEW_WEAPON_GET_72",
        "NEW_WEAPON_GET_73",
        "NEW_WEAPON_GET_74",
        "NEW_WEAPON_GET_75",
        "NEW_WEAPON_GET_76",
        "NEW_WEAPON_GET_77",
        "NEW_WEAPON_GET_78",
        "NEW_WEAPON_GET_79",
        "NEW_WEAPON_GET_80",
        "NEW_WEAPON_GET_81",
        "NEW_WEAPON_GET_82",
        "NEW_WEAPON_GET_83",
        "NEW_WEAPON_GET_84",
        "NEW_WEAPON_GET_85",
        "NEW_WEAPON_GET_86",
        "NEW_WEAPON_GET_87",
        "NEW_WEAPON_GET_88",
        "NEW_WEAPON_GET_89",
        "NEW_WEAPON_GET_90",
        "NEW_WEAPON_GET_91",
        "NEW_WEAPON_GET_92",
        "NEW_WEAPON_GET_93",
        "NEW_WEAPON_GET_94",
        "NEW_WEAPON_GET_95",
        "NEW_WEAPON_GET_96",
        "NEW_WEAPON_GET_97",
        "NEW_WEAPON_GET_98",
        "NEW_WEAPON_GET_99",
        "NEW_WEAPON_READ_00",
        "NEW_WEAPON_READ_01",
        "NEW_WEAPON_READ_02",
        "NEW_WEAPON_READ_03",
        "NEW_WEAPON_READ_04",
        "NEW_WEAPON_READ_05",
        "NEW_WEAPON_READ_06",
        "NEW_WEAPON_READ_07",
        "NEW_WEAPON_READ_08",
        "NEW_WEAPON_READ_09",
        "NEW_WEAPON_READ_10",
        "NEW_WEAPON_READ_11",
        "NEW_WEAPON_READ_12",
        "NEW_WEAPON_READ_13",
        "NEW_WEAPON_READ_14",
        "NEW_WEAPON_READ_15",
        "NEW_WEAPON_READ_16",
        "NEW_WEAPON_READ_17",
        "NEW_WEAPON_READ_18",
        "NEW_WEAPON_READ_19",
        "NEW_WEAPON_READ_20",
        "NEW_WEAPON_READ_21",
        "NEW_WEAPON_READ_22",
        "NEW_WEAPON_READ_23",
        "NEW_WEAPON_READ_24",
        "NEW_WEAPON_READ_25",
        "NEW_WEAPON_READ_26",
        "NEW_WEAPON_READ_27",
        "NEW_WEAPON_READ_28",
        "NEW_WEAPON_READ_29",
        "NEW_WEAPON_READ_30",
        "NEW_WEAPON_READ_31",
        "NEW_WEAPON_READ_32",
        "NEW_WEAPON_READ_33",
        "NEW_WEAPON_READ_34",
        "NEW_WEAPON_READ_35",
        "NEW_WEAPON_READ_36",
        "NEW_WEAPON_READ_37",
        "NEW_WEAPON_READ_38",
        "NEW_WEAPON_READ_39",
        "NEW_WEAPON_READ_40",
        "NEW_WEAPON_READ_41",
        "NEW_WEAPON_READ_42",
        "NEW_WEAPON_READ_43",
        "NEW_WEAPON_READ_44",
        "NEW_WEAPON_READ_45",
        "NEW_WEAPON_READ_46",
        "NEW_WEAPON_READ_47",
        "NEW_WEAPON_READ_48",
        "NEW_WEAPON_READ_49",
        "NEW_WEAPON_READ_50",
        "NEW_WEAPON_READ_51",
        "NEW_WEAPON_READ_52",
        "NEW_WEAPON_READ_53",
        "NEW_WEAPON_READ_54",
        "NEW_WEAPON_READ_55",
        "NEW_WEAPON_READ_56",
        "NEW_WEAPON_READ_57",
        "NEW_WEAPON_READ_58",
        "NEW_WEAPON_READ_59",
        "NEW_WEAPON_READ_60",
        "NEW_WEAPON_READ_61",
        "NEW_WEAPON_READ_62",
        "NEW_WEAPON_READ_63",
        "NEW_WEAPON_READ_64",
        "NEW_WEAPON_READ_65",
        "NEW_WEAPON_READ_66",
        "NEW_WEAPON_READ_67",
        "NEW_WEAPON_READ_68",
        "NEW_WEAPON_READ_69",
        "NEW_WEAPON_READ_70",
        "NEW_WEAPON_READ_71",
        "NEW_WEAPON_READ_72",
        "NEW_WEAPON_READ_73",
        "NEW_WEAPON_READ_74",
        "NEW_WEAPON_READ_75",
        "NEW_WEAPON_READ_76",
        "NEW_WEAPON_READ_77",
        "NEW_WEAPON_READ_78",
        "NEW_WEAPON_READ_79",
        "NEW_WEAPON_READ_80",
        "NEW_WEAPON_READ_81",
        "NEW_WEAPON_READ_82",
        "NEW_WEAPON_READ_83",
        "NEW_WEAPON_READ_84",
        "NEW_WEAPON_READ_85",
        "NEW_WEAPON_READ_86",
        "NEW_WEAPON_READ_87",
        "NEW_WEAPON_READ_88",
        "NEW_WEAPON_READ_89",
        "NEW_WEAPON_READ_90",
        "NEW_WEAPON_READ_91",
        "NEW_WEAPON_READ_92",
        "NEW_WEAPON_READ_93",
        "NEW_WEAPON_READ_94",
        "NEW_WEAPON_READ_95",
        "NEW_WEAPON_READ_96",
        "NEW_WEAPON_READ_97",
        "NEW_WEAPON_READ_98",
        "NEW_WEAPON_READ_99",
        "NEW_PROTECTOR_GET_00",
        "NEW_PROTECTOR_GET_01",
        "NEW_PROTECTOR_GET_02",
        "NEW_PROTECTOR_GET_03",
        "NEW_PROTECTOR_GET_04",
        "NEW_PROTECTOR_GET_05",
        "NEW_PROTECTOR_GET_06",
        "NEW_PROTECTOR_GET_07",
        "NEW_PROTECTOR_GET_08",
        "NEW_PROTECTOR_GET_09",
        "NEW_PROTECTOR_GET_10",
        "NEW_PROTECTOR_GET_11",
        "NEW_PROTECTOR_GET_12",
        "NEW_PROTECTOR_GET_13",
        "NEW_PROTECTOR_GET_14",
        "NEW_PROTECTOR_GET_15",
        "NEW_PROTECTOR_GET_16",
        "NEW_PROTECTOR_GET_17",
        "NEW_PROTECTOR_GET_18",
        "NEW_PROTECTOR_GET_19",
        "NEW_PROTECTOR_GET_20",
        "NEW_PROTECTOR_GET_21",
        "NEW_PROTECTOR_GET_22",
        "NEW_PROTECTOR_GET_23",
        "NEW_PROTECTOR_GET_24",
        "NEW_PROTECTOR_GET_25",
        "NEW_PROTECTOR_GET_26",
        "NEW_PROTECTOR_GET_27",
        "NEW_PROTECTOR_GET_28",
        "NEW_PROTECTOR_GET_29",
        "NEW_PROTECTOR_GET_30",
        "NEW_PROTECTOR_GET_31",
        "NEW_PROTECTOR_GET_32",
        "NEW_PROTECTOR_GET_33",
        "NEW_PROTECTOR_GET_34",
        "NEW_PROTECTOR_GET_35",
        "NEW_PROTECTOR_GET_36",
        "NEW_PROTECTOR_GET_37",
        "NEW_PROTECTOR_GET_38",
        "NEW_PROTECTOR_GET_39",
        "NEW_PROTECTOR_GET_40",
        "NEW_PROTECTOR_GET_41",
        "NEW_PROTECTOR_GET_42",
        "NEW_PROTECTOR_GET_43",
        "NEW_PROTECTOR_GET_44",
        "NEW_PROTECTOR_GET_45",
        "NEW_PROTECTOR_GET_46",
        "NEW_PROTECTOR_GET_47",
        "NEW_PROTECTOR_GET_48",
        "NEW_PROTECTOR_GET_49",
        "NEW_PROTECTOR_GET_50",
        "NEW_PROTECTOR_GET_51",
        "NEW_PROTECTOR_GET_52",
        "NEW_PROTECTOR_GET_53",
        "NEW_PROTECTOR_GET_54",
        "NEW_PROTECTOR_GET_55",
        "NEW_PROTECTOR_GET_56",
        "NEW_PROTECTOR_GET_57",
        "NEW_PROTECTOR_GET_58",
        "NEW_PROTECTOR_GET_59",
        "NEW_PROTECTOR_GET_60",
        "NEW_PROTECTOR_GET_61",
        "NEW_PROTECTOR_GET_62",
        "NEW_PROTECTOR_GET_63",
        "NEW_PROTECTOR_GET_64",
        "NEW_PROTECTOR_GET_65",
        "NEW_PROTECTOR_GET_66",
        "NEW_PROTECTOR_GET_67",
        "NEW_PROTECTOR_GET_68",
        "NEW_PROTECTOR_GET_69",
        "NEW_PROTECTOR_GET_70",
        "NEW_PROTECTOR_GET_71",
        "NEW_PROTECTOR_GET_72",
        "NEW_PROTECTOR_GET_73",
        "NEW_PROTECTOR_GET_74",
        "NEW_PROTECTOR_GET_75",
        "NEW_PROTECTOR_GET_76",
        "NEW_PROTECTOR_GET_77",
        "NEW_PROTECTOR_GET_78",
        "NEW_PROTECTOR_GET_79",
        "NEW_PROTECTOR_GET_80",
        "NEW_PROTECTOR_GET_81",
        "NEW_PROTECTOR_GET_82",
        "NEW_PROTECTOR_GET_83",
        "NEW_PROTECTOR_GET_84",
        "NEW_PROTECTOR_GET_85",
        "NEW_PROTECTOR_GET_86",
        "NEW_PROTECTOR_GET_87",
        "NEW_PROTECTOR_GET_88",
        "NEW_PROTECTOR_GET_89",
        "NEW_PROTECTOR_GET_90",
        "NEW_PROTECTOR_GET_91",
        "NEW_PROTECTOR_GET_92",
        "NEW_PROTECTOR_GET_93",
        "NEW_PROTECTOR_GET_94",
        "NEW_PROTECTOR_GET_95",
        "NEW_PROTECTOR_GET_96",
        "NEW_PROTECTOR_GET_97",
        "NEW_PROTECTOR_GET_98",
        "NEW_PROTECTOR_GET_99",
        "NEW_PROTECTOR_READ_00",
        "NEW_PROTECTOR_READ_01",
        "NEW_PROTECTOR_READ_02",
        "NEW_PROTECTOR_READ_03",
        "NEW_PROTECTOR_READ_04",
        "NEW_PROTECTOR_READ_05",
        "NEW_PROTECTOR_READ_06",
        "NEW_PROTECTOR_READ_07",
        "NEW_PROTECTOR_READ_08",
        "NEW_PROTECTOR_READ_09",
        "NEW_PROTECTOR_READ_10",
        "NEW_PROTECTOR_READ_11",
        "NEW_PROTECTOR_READ_12",
        "NEW_PROTECTOR_READ_13",
        "NEW_PROTECTOR_READ_14",
        "NEW_PROTECTOR_READ_15",
        "NEW_PROTECTOR_READ_16",
        "NEW_PROTECTOR_READ_17",
        "NEW_PROTECTOR_READ_18",
        "NEW_PROTECTOR_READ_19",
        "NEW_PROTECTOR_READ_20",
        "NEW_PROTECTOR_READ_21",
        "NEW_PROTECTOR_READ_22",
        "NEW_PROTECTOR_READ_23",
        "NEW_PROTECTOR_READ_24",
        "NEW_PROTECTOR_READ_25",
        "NEW_PROTECTOR_READ_26",
        "NEW_PROTECTOR_READ_27",
        "NEW_PROTECTOR_READ_28",
        "NEW_PROTECTOR_READ_29",
        "NEW_PROTECTOR_READ_30",
        "NEW_PROTECTOR_READ_31",
        "NEW_PROTECTOR_READ_32",
        "NEW_PROTECTOR_READ_33",
        "NEW_PROTECTOR_READ_34",
        "NEW_PROTECTOR_READ_35",
        "NEW_PROTECTOR_READ_36",
        "NEW_PROTECTOR_READ_37",
        "NEW_PROTECTOR_READ_38",
        "NEW_PROTECTOR_READ_39",
        "NEW_PROTECTOR_READ_40",
        "NEW_PROTECTOR_READ_41",
        "NEW_PROTECTOR_READ_42",
        "NEW_PROTECTOR_READ_43",
        "NEW_PROTECTOR_READ_44",
        "NEW_PROTECTOR_READ_45",
        "NEW_PROTECTOR_READ_46",
        "NEW_PROTECTOR_READ_47",
        "NEW_PROTECTOR_READ_48",
        "NEW_PROTECTOR_READ_49",
        "NEW_PROTECTOR_READ_50",
        "NEW_PROTECTOR_READ_51",
        "NEW_PROTECTOR_READ_52",
        "NEW_PROTECTOR_READ_53",
        "NEW_PROTECTOR_READ_54",
        "NEW_PROTECTOR_READ_55",
        "NEW_PROTECTOR_READ_56",
        "NEW_PROTECTOR_READ_57",
        "NEW_PROTECTOR_READ_58",
        "NEW_PROTECTOR_READ_59",
        "NEW_PROTECTOR_READ_60",
        "NEW_PROTECTOR_READ_61",
        "NEW_PROTECTOR_READ_62",
        "NEW_PROTECTOR_READ_63",
        "NEW_PROTECTOR_READ_64",
        "NEW_PROTECTOR_READ_65",
        "NEW_PROTECTOR_READ_66",
        "NEW_PROTECTOR_READ_67",
        "NEW_PROTECTOR_READ_68",
        "NEW_PROTECTOR_READ_69",
        "NEW_PROTECTOR_READ_70",
        "NEW_PROTECTOR_READ_71",
        "NEW_PROTECTOR_READ_72",
        "NEW_PROTECTOR_READ_73",
        "NEW_PROTECTOR_READ_74",
        "NEW_PROTECTOR_READ_75",
        "NEW_PROTECTOR_READ_76",
        "NEW_PROTECTOR_READ_77",
        "NEW_PROTECTOR_READ_78",
        "NEW_PROTECTOR_READ_79",
        "NEW_PROTECTOR_READ_80",
        "NEW_PROTECTOR_READ_81",
        "NEW_PROTECTOR_READ_82",
        "NEW_PROTECTOR_READ_83",
        "NEW_PROTECTOR_READ_84",
        "NEW_PROTECTOR_READ_85",
        "NEW_PROTECTOR_READ_86",
        "NEW_PROTECTOR_READ_87",
        "NEW_PROTECTOR_READ_88",
        "NEW_PROTECTOR_READ_89",
        "NEW_PROTECTOR_READ_90",
        "NEW_PROTECTOR_READ_91",
        "NEW_PROTECTOR_READ_92",
        "NEW_PROTECTOR_READ_93",
        "NEW_PROTECTOR_READ_94",
        "NEW_PROTECTOR_READ_95",
        "NEW_PROTECTOR_READ_96",
        "NEW_PROTECTOR_READ_97",
        "NEW_PROTECTOR_READ_98",
        "NEW_PROTECTOR_READ_99",
        "NEW_PET_GET_00",
        "NEW_PET_GET_01",
        "NEW_PET_GET_02",
        "NEW_PET_GET_03",
        "NEW_PET_GET_04",
        "NEW_PET_GET_05",
        "NEW_PET_GET_06",
        "NEW_PET_GET_07",
        "NEW_PET_GET_08",
        "NEW_PET_GET_09",
        "NEW_PET_GET_10",
        "NEW_PET_GET_11",
        "NEW_PET_GET_12",
        "NEW_PET_GET_13",
        "NEW_PET_GET_14",
        "NEW_PET_GET_15",
        "NEW_PET_GET_16",
        "NEW_PET_GET_17",
        "NEW_PET_GET_18",
        "NEW_PET_GET_19",
        "NEW_PET_GET_20",
        "NEW_PET_GET_21",
        "NEW_PET_GET_22",
        "NEW_PET_GET_23",
        "NEW_PET_GET_24",
        "NEW_PET_GET_25",
        "NEW_PET_GET_26",
        "NEW_PET_GET_27",
        "NEW_PET_GET_28",
        "NEW_PET_GET_29",
        "NEW_PET_GET_30",
        "NEW_PET_GET_31",
        "NEW_PET_GET_32",
        "NEW_PET_GET_33",
        "NEW_PET_GET_34",
        "NEW_PET_GET_35",
        "NEW_PET_GET_36",
        "NEW_PET_GET_37",
        "NEW_PET_GET_38",
        "NEW_PET_GET_39",
        "NEW_PET_GET_40",
        "NEW_PET_GET_41",
        "NEW_PET_GET_42",
        "NEW_PET_GET_43",
        "NEW_PET_GET_44",
        "NEW_PET_GET_45",
        "NEW_PET_GET_46",
        "NEW_PET_GET_47",
        "NEW_PET_GET_48",
        "NEW_PET_GET_49",
        "NEW_PET_GET_50",
        "NEW_PET_GET_51",
        "NEW_PET_GET_52",
        "NEW_PET_GET_53",
        "NEW_PET_GET_54",
        "NEW_PET_GET_55",
        "NEW_PET_GET_56",
        "NEW_PET_GET_57",
        "NEW_PET_GET_58",
        "NEW_PET_GET_59",
        "NEW_PET_GET_60",
        "NEW_PET_GET_61",
        "NEW_PET_GET_62",
        "NEW_PET_GET_63",
        "NEW_PET_GET_64",
        "NEW_PET_GET_65",
        "NEW_PET_GET_66",
        "NEW_PET_GET_67",
        "NEW_PET_GET_68",
        "NEW_PET_GET_69",
        "NEW_PET_GET_70",
        "NEW_PET_GET_71",
        "NEW_PET_GET_72",
        "NEW_PET_GET_73",
        "NEW_PET_GET_74",
        "NEW_PET_GET_75",
        "NEW_PET_GET_76",
        "NEW_PET_GET_77",
        "NEW_PET_GET_78",
        "NEW_PET_GET_79",
        "NEW_PET_GET_80",
        "NEW_PET_GET_81",
        "NEW_PET_GET_82",
        "NEW_PET_GET_83",
        "NEW_PET_GET_84",
        "NEW_PET_GET_85",
        "NEW_PET_GET_86",
        "NEW_PET_GET_87",
        "NEW_PET_GET_88",
        "NEW_PET_GET_89",
        "NEW_PET_GET_90",
        "NEW_PET_GET_91",
        "NEW_PET_GET_92",
        "NEW_PET_GET_93",
        "NEW_PET_GET_94",
        "NEW_PET_GET_95",
        "NEW_PET_GET_96",
        "NEW_PET_GET_97",
        "NEW_PET_GET_98",
        "NEW_PET_GET_99",
        "NEW_PET_READ_00",
        "NEW_PET_READ_01",
        "NEW_PET_READ_02",
        "NEW_PET_READ_03",
        "NEW_PET_READ_04",
        "NEW_PET_READ_05",
        "NEW_PET_READ_06",
        "NEW_PET_READ_07",
        "NEW_PET_READ_08",
        "NEW_PET_READ_09",
        "NEW_PET_READ_10",
        "NEW_PET_READ_11",
        "NEW_PET_READ_12",
        "NEW_PET_READ_13",
        "NEW_PET_READ_14",
        "NEW_PET_READ_15",
        "NEW_PET_READ_16",
        "NEW_PET_READ_17",
        "NEW_PET_READ_18",
        "NEW_PET_READ_19",
        "NEW_PET_READ_20",
        "NEW_PET_READ_21",
        "NEW_PET_READ_22",
        "NEW_PET_READ_23",
        "NEW_PET_READ_24",
        "NEW_PET_READ_25",
        "NEW_PET_READ_26",
        "NEW_PET_READ_27",
        "NEW_PET_READ_28",
        "NEW_PET_READ_29",
        "NEW_PET_READ_30",
        "NEW_PET_READ_31",
        "NEW_PET_READ_32",
        "NEW_PET_READ_33",
        "NEW_PET_READ_34",
        "NEW_PET_READ_35",
        "NEW_PET_READ_36",
        "NEW_PET_READ_37",
        "NEW_PET_READ_38",
        "NEW_PET_READ_39",
        "NEW_PET_READ_40",
        "NEW_PET_READ_41",
        "NEW_PET_READ_42",
        "NEW_PET_READ_43",
        "NEW_PET_READ_44",
        "NEW_PET_READ_45",
        "NEW_PET_READ_46",
        "NEW_PET_READ_47",
        "NEW_PET_READ_48",
        "NEW_PET_READ_49",
        "NEW_PET_READ_50",
        "NEW_PET_READ_51",
        "NEW_PET_READ_52",
        "NEW_PET_READ_53",
        "NEW_PET_READ_54",
        "NEW_PET_READ_55",
        "NEW_PET_READ_56",
        "NEW_PET_READ_57",
        "NEW_PET_READ_58",
        "NEW_PET_READ_59",
        "NEW_PET_READ_60",
        "NEW_PET_READ_61",
        "NEW_PET_READ_62",
        "NEW_PET_READ_63",
        "NEW_PET_READ_64",
        "NEW_PET_READ_65",
        "NEW_PET_READ_66",
        "NEW_PET_READ_67",
        "NEW_PET_READ_68",
        "NEW_PET_READ_69",
        "NEW_PET_READ_70",
        "NEW_PET_READ_71",
        "NEW_PET_READ_72",
        "NEW_PET_READ_73",
        "NEW_PET_READ_74",
        "NEW_PET_READ_75",
        "NEW_PET_READ_76",
        "NEW_PET_READ_77",
        "NEW_PET_READ_78",
        "NEW_PET_READ_79",
        "NEW_PET_READ_80",
        "NEW_PET_READ_81",
        "NEW_PET_READ_82",
        "NEW_PET_READ_83",
        "NEW_PET_READ_84",
        "NEW_PET_READ_85",
        "NEW_PET_READ_86",
        "NEW_PET_READ_87",
        "NEW_PET_READ_88",
        "NEW_PET_READ_89",
        "NEW_PET_READ_90",
        "NEW_PET_READ_91",
        "NEW_PET_READ_92",
        "NEW_PET_READ_93",
        "NEW_PET_READ_94",
        "NEW_PET_READ_95",
        "NEW_PET_READ_96",
        "NEW_PET_READ_97",
        "NEW_PET_READ_98",
        "NEW_PET_READ_99",
        "NEW_SHOP_ITEM_GET_00",
        "NEW_SHOP_ITEM_GET_01",
        "NEW_SHOP_ITEM_GET_02",
        "NEW_SHOP_ITEM_GET_03",
        "NEW_SHOP_ITEM_GET_04",
        "NEW_SHOP_ITEM_GET_05",
        "NEW_SHOP_ITEM_GET_06",
        "NEW_SHOP_ITEM_GET_07",
        "NEW_SHOP_ITEM_GET_08",
        "NEW_SHOP_ITEM_GET_09",
        "NEW_SHOP_ITEM_GET_10",
        "NEW_SHOP_ITEM_GET_11",
        "NEW_SHOP_ITEM_GET_12",
        "NEW_SHOP_ITEM_GET_13",
        "NEW_SHOP_ITEM_GET_14",
        "NEW_SHOP_ITEM_GET_15",
        "NEW_SHOP_ITEM_GET_16",
        "NEW_SHOP_ITEM_GET_17",
        "NEW_SHOP_ITEM_GET_18",
        "NEW_SHOP_ITEM_GET_19",
        "NEW_SHOP_ITEM_GET_20",
        "NEW_SHOP_ITEM_GET_21",
        "NEW_SHOP_ITEM_GET_22",
        "NEW_SHOP_ITEM_GET_23",
        "NEW_SHOP_ITEM_GET_24",
        "NEW_SHOP_ITEM_GET_25",
        "NEW_SHOP_ITEM_GET_26",
        "NEW_SHOP_ITEM_GET_27",
        "NEW_SHOP_ITEM_GET_28",
        "NEW_SHOP_ITEM_GET_29",
        "NEW_SHOP_ITEM_GET_30",
        "NEW_SHOP_ITEM_GET_31",
        "NEW_SHOP_ITEM_GET_32",
        "NEW_SHOP_ITEM_GET_33",
        "NEW_SHOP_ITEM_GET_34",
        "NEW_SHOP_ITEM_GET_35",
        "NEW_SHOP_ITEM_GET_36",
        "NEW_SHOP_ITEM_GET_37",
        "NEW_SHOP_ITEM_GET_38",
        "NEW_SHOP_ITEM_GET_39",
        "NEW_SHOP_ITEM_GET_40",
        "NEW_SHOP_ITEM_GET_41",
        "NEW_SHOP_ITEM_GET_42",
        "NEW_SHOP_ITEM_GET_43",
        "NEW_SHOP_ITEM_GET_44",
        "NEW_SHOP_ITEM_GET_45",
        "NEW_SHOP_ITEM_GET_46",
        "NEW_SHOP_ITEM_GET_47",
        "NEW_SHOP_ITEM_GET_48",
        "NEW_SHOP_ITEM_GET_49",
        "NEW_SHOP_ITEM_GET_50",
        "NEW_SHOP_ITEM_GET_51",
        "NEW_SHOP_ITEM_GET_52",
        "NEW_SHOP_ITEM_GET_53",
        "NEW_SHOP_ITEM_GET_54",
        "NEW_SHOP_ITEM_GET_55",
        "NEW_SHOP_ITEM_GET_56",
        "NEW_SHOP_ITEM_GET_57",
        "NEW_SHOP_ITEM_GET_58",
        "NEW_SHOP_ITEM_GET_59",
        "NEW_SHOP_ITEM_GET_60",
        "NEW_SHOP_ITEM_GET_61",
        "NEW_SHOP_ITEM_GET_62",
        "NEW_SHOP_ITEM_GET_63",
        "NEW_SHOP_ITEM_GET_64",
        "NEW_SHOP_ITEM_GET_65",
        "NEW_SHOP_ITEM_GET_66",
        "NEW_SHOP_ITEM_GET_67",
        "NEW_SHOP_ITEM_GET_68",
        "NEW_SHOP_ITEM_GET_69",
        "NEW_SHOP_ITEM_GET_70",
        "NEW_SHOP_ITEM_GET_71",
        "NEW_SHOP_ITEM_GET_72",
        "NEW_SHOP_ITEM_GET_73",
        "NEW_SHOP_ITEM_GET_74",
        "NEW_SHOP_ITEM_GET_75",
        "NEW_SHOP_ITEM_GET_76",
        "NEW_SHOP_ITEM_GET_77",
        "NEW_SHOP_ITEM_GET_78",
        "NEW_SHOP_ITEM_GET_79",
        "NEW_SHOP_ITEM_GET_80",
        "NEW_SHOP_ITEM_GET_81",
        "NEW_SHOP_ITEM_GET_82",
        "NEW_SHOP_ITEM_GET_83",
        "NEW_SHOP_ITEM_GET_84",
        "NEW_SHOP_ITEM_GET_85",
        "NEW_SHOP_ITEM_GET_86",
        "NEW_SHOP_ITEM_GET_87",
        "NEW_SHOP_ITEM_GET_88",
        "NEW_SHOP_ITEM_GET_89",
        "NEW_SHOP_ITEM_GET_90",
        "NEW_SHOP_ITEM_GET_91",
        "NEW_SHOP_ITEM_GET_92",
        "NEW_SHOP_ITEM_GET_93",
        "NEW_SHOP_ITEM_GET_94",
        "NEW_SHOP_ITEM_GET_95",
        "NEW_SHOP_ITEM_GET_96",
        "NEW_SHOP_ITEM_GET_97",
        "NEW_SHOP_ITEM_GET_98",
        "NEW_SHOP_ITEM_GET_99",
        "NEW_SHOP_ITEM_READ_00",
        "NEW_SHOP_ITEM_READ_01",
        "NEW_SHOP_ITEM_READ_02",
        "NEW_SHOP_ITEM_READ_03",
        "NEW_SHOP_ITEM_READ_04",
        "NEW_SHOP_ITEM_READ_05",
        "NEW_SHOP_ITEM_READ_06",
        "NEW_SHOP_ITEM_READ_07",
        "NEW_SHOP_ITEM_READ_08",
        "NEW_SHOP_ITEM_READ_09",
        "NEW_SHOP_ITEM_READ_10",
        "NEW_SHOP_ITEM_READ_11",
        "NEW_SHOP_ITEM_READ_12",
        "NEW_SHOP_ITEM_READ_13",
        "NEW_SHOP_ITEM_READ_14",
        "NEW_SHOP_ITEM_READ_15",
        "NEW_SHOP_ITEM_READ_16",
        "NEW_SHOP_ITEM_READ_17",
        "NEW_SHOP_ITEM_READ_18",
        "NEW_SHOP_ITEM_READ_19",
        "NEW_SHOP_ITEM_READ_20",
        "NEW_SHOP_ITEM_READ_21",
        "NEW_SHOP_ITEM_READ_22",
        "NEW_SHOP_ITEM_READ_23",
        "NEW_SHOP_ITEM_READ_24",
        "NEW_SHOP_ITEM_READ_25",
        "NEW_SHOP_ITEM_READ_26",
        "NEW_SHOP_ITEM_READ_27",
        "NEW_SHOP_ITEM_READ_28",
        "NEW_SHOP_ITEM_READ_29",
        "NEW_SHOP_ITEM_READ_30",
        "NEW_SHOP_ITEM_READ_31",
        "NEW_SHOP_ITEM_READ_32",
        "NEW_SHOP_ITEM_READ_33",
        "NEW_SHOP_ITEM_READ_34",
        "NEW_SHOP_ITEM_READ_35",
        "NEW_SHOP_ITEM_READ_36",
        "NEW_SHOP_ITEM_READ_37",
        "NEW_SHOP_ITEM_READ_38",
        "NEW_SHOP_ITEM_READ_39",
        "NEW_SHOP_ITEM_READ_40",
        "NEW_SHOP_ITEM_READ_41",
        "NEW_SHOP_ITEM_READ_42",
        "NEW_SHOP_ITEM_READ_43",
        "NEW_SHOP_ITEM_READ_44",
        "NEW_SHOP_ITEM_READ_45",
        "NEW_SHOP_ITEM_READ_46",
        "NEW_SHOP_ITEM_READ_47",
        "NEW_SHOP_ITEM_READ_48",
        "NEW_SHOP_ITEM_READ_49",
        "NEW_SHOP_ITEM_READ_50",
        "NEW_SHOP_ITEM_READ_51",
        "NEW_SHOP_ITEM_READ_52",
        "NEW_SHOP_ITEM_READ_53",
        "NEW_SHOP_ITEM_READ_54",
        "NEW_SHOP_ITEM_READ_55",
        "NEW_SHOP_ITEM_READ_56",
        "NEW_SHOP_ITEM_READ_57",
        "NEW_SHOP_ITEM_READ_58",
        "NEW_SHOP_ITEM_READ_59",
        "NEW_SHOP_ITEM_READ_60",
        "NEW_SHOP_ITEM_READ_61",
        "NEW_SHOP_ITEM_READ_62",
        "NEW_SHOP_ITEM_READ_63",
        "NEW_SHOP_ITEM_READ_64",
        "NEW_SHOP_ITEM_READ_65",
        "NEW_SHOP_ITEM_READ_66",
        "NEW_SHOP_ITEM_READ_67",
        "NEW_SHOP_ITEM_READ_68",
        "NEW_SHOP_ITEM_READ_69",
        "NEW_SHOP_ITEM_READ_70",
        "NEW_SHOP_ITEM_READ_71",
        "NEW_SHOP_ITEM_READ_72",
        "NEW_SHOP_ITEM_READ_73",
        "NEW_SHOP_ITEM_READ_74",
        "NEW_SHOP_ITEM_READ_75",
        "NEW_SHOP_ITEM_READ_76",
        "NEW_SHOP_ITEM_READ_77",
        "NEW_SHOP_ITEM_READ_78",
        "NEW_SHOP_ITEM_READ_79",
        "NEW_SHOP_ITEM_READ_80",
        "NEW_SHOP_ITEM_READ_81",
        "NEW_SHOP_ITEM_READ_82",
        "NEW_SHOP_ITEM_READ_83",
        "NEW_SHOP_ITEM_READ_84",
        "NEW_SHOP_ITEM_READ_85",
        "NEW_SHOP_ITEM_READ_86",
        "NEW_SHOP_ITEM_READ_87",
        "NEW_SHOP_ITEM_READ_88",
        "NEW_SHOP_ITEM_READ_89",
        "NEW_SHOP_ITEM_READ_90",
        "NEW_SHOP_ITEM_READ_91",
        "NEW_SHOP_ITEM_READ_92",
        "NEW_SHOP_ITEM_READ_93",
        "NEW_SHOP_ITEM_READ_94",
        "NEW_SHOP_ITEM_READ_95",
        "NEW_SHOP_ITEM_READ_96",
        "NEW_SHOP_ITEM_READ_97",
        "NEW_SHOP_ITEM_READ_98",
        "NEW_SHOP_ITEM_READ_99",
        "NEW_SHOP_WEAPON_GET_00",
        "NEW_SHOP_WEAPON_GET_01",
        "NEW_SHOP_WEAPON_GET_02",
        "NEW_SHOP_WEAPON_GET_03",
        "NEW_SHOP_WEAPON_GET_04",
        "NEW_SHOP_WEAPON_GET_05",
        "NEW_SHOP_WEAPON_GET_06",
        "NEW_SHOP_WEAPON_GET_07",
        "NEW_SHOP_WEAPON_GET_08",
        "NEW_SHOP_WEAPON_GET_09",
        "NEW_SHOP_WEAPON_GET_10",
        "NEW_SHOP_WEAPON_GET_11",
        "NEW_SHOP_WEAPON_GET_12",
        "NEW_SHOP_WEAPON_GET_13",
        "NEW_SHOP_WEAPON_GET_14",
        "NEW_SHOP_WEAPON_GET_15",
        "NEW_SHOP_WEAPON_GET_16",
        "NEW_SHOP_WEAPON_GET_17",
        "NEW_SHOP_WEAPON_GET_18",
        "NEW_SHOP_WEAPON_GET_19",
        "NEW_SHOP_WEAPON_GET_20",
        "NEW_SHOP_WEAPON_GET_21",
        "NEW_SHOP_WEAPON_GET_22",
        "NEW_SHOP_WEAPON_GET_23",
        "NEW_SHOP_WEAPON_GET_24",
        "NEW_SHOP_WEAPON_GET_25",
        "NEW_SHOP_WEAPON_GET_26",
        "NEW_SHOP_WEAPON_GET_27",
        "NEW_SHOP_WEAPON_GET_28",
        "NEW_SHOP_WEAPON_GET_29",
        "NEW_SHOP_WEAPON_GET_30",
        "NEW_SHOP_WEAPON_GET_31",
        "NEW_SHOP_WEAPON_GET_32",
        "NEW_SHOP_WEAPON_GET_33",
        "NEW_SHOP_WEAPON_GET_34",
        "NEW_SHOP_WEAPON_GET_35",
        "NEW_SHOP_WEAPON_GET_36",
        "NEW_SHOP_WEAPON_GET_37",
        "NEW_SHOP_WEAPON_GET_38",
        "NEW_SHOP_WEAPON_GET_39",
        "NEW_SHOP_WEAPON_GET_40",
        "NEW_SHOP_WEAPON_GET_41",
        "NEW_SHOP_WEAPON_GET_42",
        "NEW_SHOP_WEAPON_GET_43",
        "NEW_SHOP_WEAPON_GET_44",
        "NEW_SHOP_WEAPON_GET_45",
        "NEW_SHOP_WEAPON_GET_46",
        "NEW_SHOP_WEAPON_GET_47",
        "NEW_SHOP_WEAPON_GET_48",
        "NEW_SHOP_WEAPON_GET_49",
        "NEW_SHOP_WEAPON_GET_50",
        "NEW_SHOP_WEAPON_GET_51",
        "NEW_SHOP_WEAPON_GET_52",
        "NEW_SHOP_WEAPON_GET_53",
        "NEW_SHOP_WEAPON_GET_54",
        "NEW_SHOP_WEAPON_GET_55",
        "NEW_SHOP_WEAPON_GET_56",
        "NEW_SHOP_WEAPON_GET_57",
        "NEW_SHOP_WEAPON_GET_58",
        "NEW_SHOP_WEAPON_GET_59",
        "NEW_SHOP_WEAPON_GET_60",
        "NEW_SHOP_WEAPON_GET_61",
        "NEW_SHOP_WEAPON_GET_62",
        "NEW_SHOP_WEAPON_GET_63",
        "NEW_SHOP_WEAPON_GET_64",
        "NEW_SHOP_WEAPON_GET_65",
        "NEW_SHOP_WEAPON_GET_66",
        "NEW_SHOP_WEAPON_GET_67",
        "NEW_SHOP_WEAPON_GET_68",
        "NEW_SHOP_WEAPON_GET_69",
        "NEW_SHOP_WEAPON_GET_70",
        "NEW_SHOP_WEAPON_GET_71",
        "NEW_SHOP_WEAPON_GET_72",
        "NEW_SHOP_WEAPON_GET_73",
        "NEW_SHOP_WEAPON_GET_74",
        "NEW_SHOP_WEAPON_GET_75",
        "NEW_SHOP_WEAPON_GET_76",
        "NEW_SHOP_WEAPON_GET_77",
        "NEW_SHOP_WEAPON_GET_78",
        "NEW_SHOP_WEAPON_GET_79",
        "NEW_SHOP_WEAPON_GET_80",
        "NEW_SHOP_WEAPON_GET_81",
        "NEW_SHOP_WEAPON_GET_82",
        "NEW_SHOP_WEAPON_GET_83",
        "NEW_SHOP_WEAPON_GET_84",
        "NEW_SHOP_WEAPON_GET_85",
        "NEW_SHOP_WEAPON_GET_86",
        "NEW_SHOP_WEAPON_GET_87",
        "NEW_SHOP_WEAPON_GET_88",
        "NEW_SHOP_WEAPON_GET_89",
        "NEW_SHOP_WEAPON_GET_90",
        "NEW_SHOP_WEAPON_GET_91",
        "NEW_SHOP_WEAPON_GET_92",
        "NEW_SHOP_WEAPON_GET_93",
        "NEW_SHOP_WEAPON_GET_94",
        "NEW_SHOP_WEAPON_GET_95",
        "NEW_SHOP_WEAPON_GET_96",
        "NEW_SHOP_WEAPON_GET_97",
        "NEW_SHOP_WEAPON_GET_98",
        "NEW_SHOP_WEAPON_GET_99",
        "NEW_SHOP_WEAPON_READ_00",
        "NEW_SHOP_WEAPON_READ_01",
        "NEW_SHOP_WEAPON_READ_02",
        "NEW_SHOP_WEAPON_READ_03",
        "NEW_SHOP_WEAPON_READ_04",
        "NEW_SHOP_WEAPON_READ_05",
        "NEW_SHOP_WEAPON_READ_06",
        "NEW_SHOP_WEAPON_READ_07",
        "NEW_SHOP_WEAPON_READ_08",
        "NEW_SHOP_WEAPON_READ_09",
        "NEW_SHOP_WEAPON_READ_10",
        "NEW_SHOP_WEAPON_READ_11",
        "NEW_SHOP_WEAPON_READ_12",
        "NEW_SHOP_WEAPON_READ_13",
        "NEW_SHOP_WEAPON_READ_14",
        "NEW_SHOP_WEAPON_READ_15",
        "NEW_SHOP_WEAPON_READ_16",
        "NEW_SHOP_WEAPON_READ_17",
        "NEW_SHOP_WEAPON_READ_18",
        "NEW_SHOP_WEAPON_READ_19",
        "NEW_SHOP_WEAPON_READ_20",
        "NEW_SHOP_WEAPON_READ_21",
        "NEW_SHOP_WEAPON_READ_22",
        "NEW_SHOP_WEAPON_READ_23",
        "NEW_SHOP_WEAPON_READ_24",
        "NEW_SHOP_WEAPON_READ_25",
        "NEW_SHOP_WEAPON_READ_26",
        "NEW_SHOP_WEAPON_READ_27",
        "NEW_SHOP_WEAPON_READ_28",
        "NEW_SHOP_WEAPON_READ_29",
        "NEW_SHOP_WEAPON_READ_30",
        "NEW_SHOP_WEAPON_READ_31",
        "NEW_SHOP_WEAPON_READ_32",
        "NEW_SHOP_WEAPON_READ_33",
        "NEW_SHOP_WEAPON_READ_34",
        "NEW_SHOP_WEAPON_READ_35",
        "NEW_SHOP_WEAPON_READ_36",
        "NEW_SHOP_WEAPON_READ_37",
        "NEW_SHOP_WEAPON_READ_38",
        "NEW_SHOP_WEAPON_READ_39",
        "NEW_SHOP_WEAPON_READ_40",
        "NEW_SHOP_WEAPON_READ_41",
        "NEW_SHOP_WEAPON_READ_42",
        "NEW_SHOP_WEAPON_READ_43",
        "NEW_SHOP_WEAPON_READ_44",
        "NEW_SHOP_WEAPON_READ_45",
        "NEW_SHOP_WEAPON_READ_46",
        "NEW_SHOP_WEAPON_READ_47",
        "NEW_SHOP_WEAPON_READ_48",
        "NEW_SHOP_WEAPON_READ_49",
        "NEW_SHOP_WEAPON_READ_50",
        "NEW_SHOP_WEAPON_READ_51",
        "NEW_SHOP_WEAPON_READ_52",
        "NEW_SHOP_WEAPON_READ_53",
        "NEW_SHOP_WEAPON_READ_54",
        "NEW_SHOP_WEAPON_READ_55",
        "NEW_SHOP_WEAPON_READ_56",
        "NEW_SHOP_WEAPON_READ_57",
        "NEW_SHOP_WEAPON_READ_58",
        "NEW_SHOP_WEAPON_READ_59",
        "NEW_SHOP_WEAPON_READ_60",
        "NEW_SHOP_WEAPON_READ_61",
        "NEW_SHOP_WEAPON_READ_62",
        "NEW_SHOP_WEAPON_READ_63",
        "NEW_SHOP_WEAPON_READ_64",
        "NEW_SHOP_WEAPON_READ_65",
        "NEW_SHOP_WEAPON_READ_66",
        "NEW_SHOP_WEAPON_READ_67",
        "NEW_SHOP_WEAPON_READ_68",
        "NEW_SHOP_WEAPON_READ_69",
        "NEW_SHOP_WEAPON_READ_70",
        "NEW_SHOP_WEAPON_READ_71",
        "NEW_SHOP_WEAPON_READ_72",
        "NEW_SHOP_WEAPON_READ_73",
        "NEW_SHOP_WEAPON_READ_74",
        "NEW_SHOP_WEAPON_READ_75",
        "NEW_SHOP_WEAPON_READ_76",
        "NEW_SHOP_WEAPON_READ_77",
        "NEW_SHOP_WEAPON_READ_78",
        "NEW_SHOP_WEAPON_READ_79",
        "NEW_SHOP_WEAPON_READ_80",
        "NEW_SHOP_WEAPON_READ_81",
        "NEW_SHOP_WEAPON_READ_82",
        "NEW_SHOP_WEAPON_READ_83",
        "NEW_SHOP_WEAPON_READ_84",
        "NEW_SHOP_WEAPON_READ_85",
        "NEW_SHOP_WEAPON_READ_86",
        "NEW_SHOP_WEAPON_READ_87",
        "NEW_SHOP_WEAPON_READ_88",
        "NEW_SHOP_WEAPON_READ_89",
        "NEW_SHOP_WEAPON_READ_90",
        "NEW_SHOP_WEAPON_READ_91",
        "NEW_SHOP_WEAPON_READ_92",
        "NEW_SHOP_WEAPON_READ_93",
        "NEW_SHOP_WEAPON_READ_94",
        "NEW_SHOP_WEAPON_READ_95",
        "NEW_SHOP_WEAPON_READ_96",
        "NEW_SHOP_WEAPON_READ_97",
        "NEW_SHOP_WEAPON_READ_98",
        "NEW_SHOP_WEAPON_READ_99",
        "NEW_SHOP_PROTECTOR_GET_00",
        "NEW_SHOP_PROTECTOR_GET_01",
        "NEW_SHOP_PROTECTOR_GET_02",
        "NEW_SHOP_PROTECTOR_GET_03",
        "NEW_SHOP_PROTECTOR_GET_04",
        "NEW_SHOP_PROTECTOR_GET_05",
        "NEW_SHOP_PROTECTOR_GET_06",
        "NEW_SHOP_PROTECTOR_GET_07",
        "NEW_SHOP_PROTECTOR_GET_08",
        "NEW_SHOP_PROTECTOR_GET_09",
        "NEW_SHOP_PROTECTOR_GET_10",
        "NEW_SHOP_PROTECTOR_GET_11",
        "NEW_SHOP_PROTECTOR_GET_12",
        "NEW_SHOP_PROTECTOR_GET_13",
        "NEW_SHOP_PROTECTOR_GET_14",
        "NEW_SHOP_PROTECTOR_GET_15",
        "NEW_SHOP_PROTECTOR_GET_16",
        "NEW_SHOP_PROTECTOR_GET_17",
        "NEW_SHOP_PROTECTOR_GET_18",
        "NEW_SHOP_PROTECTOR_GET_19",
        "NEW_SHOP_PROTECTOR_GET_20",
        "NEW_SHOP_PROTECTOR_GET_21",
        "NEW_SHOP_PROTECTOR_GET_22",
        "NEW_SHOP_PROTECTOR_GET_23",
        "NEW_SHOP_PROTECTOR_GET_24",
        "NEW_SHOP_PROTECTOR_GET_25",
        "NEW_SHOP_PROTECTOR_GET_26",
        "NEW_SHOP_PROTECTOR_GET_27",
        "NEW_SHOP_PROTECTOR_GET_28",
        "NEW_SHOP_PROTECTOR_GET_29",
        "NEW_SHOP_PROTECTOR_GET_30",
        "NEW_SHOP_PROTECTOR_GET_31",
        "NEW_SHOP_PROTECTOR_GET_32",
        "NEW_SHOP_PROTECTOR_GET_33",
        "NEW_SHOP_PROTECTOR_GET_34",
        "NEW_SHOP_PROTECTOR_GET_35",
        "NEW_SHOP_PROTECTOR_GET_36",
        "NEW_SHOP_PROTECTOR_GET_37",
        "NEW_SHOP_PROTECTOR_GET_38",
        "NEW_SHOP_PROTECTOR_GET_39",
        "NEW_SHOP_PROTECTOR_GET_40",
        "NEW_SHOP_PROTECTOR_GET_41",
        "NEW_SHOP_PROTECTOR_GET_42",
        "NEW_SHOP_PROTECTOR_GET_43",
        "NEW_SHOP_PROTECTOR_GET_44",
        "NEW_SHOP_PROTECTOR_GET_45",
        "NEW_SHOP_PROTECTOR_GET_46",
        "NEW_SHOP_PROTECTOR_GET_47",
        "NEW_SHOP_PROTECTOR_GET_48",
        "NEW_SHOP_PROTECTOR_GET_49",
        "NEW_SHOP_PROTECTOR_GET_50",
        "NEW_SHOP_PROTECTOR_GET_51",
        "NEW_SHOP_PROTECTOR_GET_52",
        "NEW_SHOP_PROTECTOR_GET_53",
        "NEW_SHOP_PROTECTOR_GET_54",
        "NEW_SHOP_PROTECTOR_GET_55",
        "NEW_SHOP_PROTECTOR_GET_56",
        "NEW_SHOP_PROTECTOR_GET_57",
        "NEW_SHOP_PROTECTOR_GET_58",
        "NEW_SHOP_PROTECTOR_GET_59",
        "NEW_SHOP_PROTECTOR_GET_60",
        "NEW_SHOP_PROTECTOR_GET_61",
        "NEW_SHOP_PROTECTOR_GET_62",
        "NEW_SHOP_PROTECTOR_GET_63",
        "NEW_SHOP_PROTECTOR_GET_64",
        "NEW_SHOP_PROTECTOR_GET_65",
        "NEW_SHOP_PROTECTOR_GET_66",
        "NEW_SHOP_PROTECTOR_GET_67",
        "NEW_SHOP_PROTECTOR_GET_68",
        "NEW_SHOP_PROTECTOR_GET_69",
        "NEW_SHOP_PROTECTOR_GET_70",
        "NEW_SHOP_PROTECTOR_GET_71",
        "NEW_SHOP_PROTECTOR_GET_72",
        "NEW_SHOP_PROTECTOR_GET_73",
        "NEW_SHOP_PROTECTOR_GET_74",
        "NEW_SHOP_PROTECTOR_GET_75",
        "NEW_SHOP_PROTECTOR_GET_76",
        "NEW_SHOP_PROTECTOR_GET_77",
        "NEW_SHOP_PROTECTOR_GET_78",
        "NEW_SHOP_PROTECTOR_GET_79",
        "NEW_SHOP_PROTECTOR_GET_80",
        "NEW_SHOP_PROTECTOR_GET_81",
        "NEW_SHOP_PROTECTOR_GET_82",
        "NEW_SHOP_PROTECTOR_GET_83",
        "NEW_SHOP_PROTECTOR_GET_84",
        "NEW_SHOP_PROTECTOR_GET_85",
        "NEW_SHOP_PROTECTOR_GET_86",
        "NEW_SHOP_PROTECTOR_GET_87",
        "NEW_SHOP_PROTECTOR_GET_88",
        "NEW_SHOP_PROTECTOR_GET_89",
        "NEW_SHOP_PROTECTOR_GET_90",
        "NEW_SHOP_PROTECTOR_GET_91",
        "NEW_SHOP_PROTECTOR_GET_92",
        "NEW_SHOP_PROTECTOR_GET_93",
        "NEW_SHOP_PROTECTOR_GET_94",
        "NEW_SHOP_PROTECTOR_GET_95",
        "NEW_SHOP_PROTECTOR_GET_96",
        "NEW_SHOP_PROTECTOR_GET_97",
        "NEW_SHOP_PROTECTOR_GET_98",
        "NEW_SHOP_PROTECTOR_GET_99",
        "NEW_SHOP_PROTECTOR_READ_00",
        "NEW_SHOP_PROTECTOR_READ_01",
        "NEW_SHOP_PROTECTOR_READ_02",
        "NEW_SHOP_PROTECTOR_READ_03",
        "NEW_SHOP_PROTECTOR_READ_04",
        "NEW_SHOP_PROTECTOR_READ_05",
        "NEW_SHOP_PROTECTOR_READ_06",
        "NEW_SHOP_PROTECTOR_READ_07",
        "NEW_SHOP_PROTECTOR_READ_08",
        "NEW_SHOP_PROTECTOR_READ_09",
        "NEW_SHOP_PROTECTOR_READ_10",
        "NEW_SHOP_PROTECTOR_READ_11",
        "NEW_SHOP_PROTECTOR_READ_12",
        "NEW_SHOP_PROTECTOR_READ_13",
        "NEW_SHOP_PROTECTOR_READ_14",
        "NEW_SHOP_PROTECTOR_READ_15",
        "NEW_SHOP_PROTECTOR_READ_16",
        "NEW_SHOP_PROTECTOR_READ_17",
        "NEW_SHOP_PROTECTOR_READ_18",
        "NEW_SHOP_PROTECTOR_READ_19",
        "NEW_SHOP_PROTECTOR_READ_20",
        "NEW_SHOP_PROTECTOR_READ_21",
        "NEW_SHOP_PROTECTOR_READ_22",
        "NEW_SHOP_PROTECTOR_READ_23",
        "NEW_SHOP_PROTECTOR_READ_24",
        "NEW_SHOP_PROTECTOR_READ_25",
        "NEW_SHOP_PROTECTOR_READ_26",
        "NEW_SHOP_PROTECTOR_READ_27",
        "NEW_SHOP_PROTECTOR_READ_28",
        "NEW_SHOP_PROTECTOR_READ_29",
        "NEW_SHOP_PROTECTOR_READ_30",
        "NEW_SHOP_PROTECTOR_READ_31",
        "NEW_SHOP_PROTECTOR_READ_32",
        "NEW_SHOP_PROTECTOR_READ_33",
        "NEW_SHOP_PROTECTOR_READ_34",
        "NEW_SHOP_PROTECTOR_READ_35",
        "NEW_SHOP_PROTECTOR_READ_36",
        "NEW_SHOP_PROTECTOR_READ_37",
        "NEW_SHOP_PROTECTOR_READ_38",
        "NEW_SHOP_PROTECTOR_READ_39",
        "NEW_SHOP_PROTECTOR_READ_40",
        "NEW_SHOP_PROTECTOR_READ_41",
        "NEW_SHOP_PROTECTOR_READ_42",
        "NEW_SHOP_PROTECTOR_READ_43",
        "NEW_SHOP_PROTECTOR_READ_44",
        "NEW_SHOP_PROTECTOR_READ_45",
        "NEW_SHOP_PROTECTOR_READ_46",
        "NEW_SHOP_PROTECTOR_READ_47",
        "NEW_SHOP_PROTECTOR_READ_48",
        "NEW_SHOP_PROTECTOR_READ_49",
        "NEW_SHOP_PROTECTOR_READ_50",
        "NEW_SHOP_PROTECTOR_READ_51",
        "NEW_SHOP_PROTECTOR_READ_52",
        "NEW_SHOP_PROTECTOR_READ_53",
        "NEW_SHOP_PROTECTOR_READ_54",
        "NEW_SHOP_PROTECTOR_READ_55",
        "NEW_SHOP_PROTECTOR_READ_56",
        "NEW_SHOP_PROTECTOR_READ_57",
        "NEW_SHOP_PROTECTOR_READ_58",
        "NEW_SHOP_PROTECTOR_READ_59",
        "NEW_SHOP_PROTECTOR_READ_60",
        "NEW_SHOP_PROTECTOR_READ_61",
        "NEW_SHOP_PROTECTOR_READ_62",
        "NEW_SHOP_PROTECTOR_READ_63",
        "NEW_SHOP_PROTECTOR_READ_64",
        "NEW_SHOP_PROTECTOR_READ_65",
        "NEW_SHOP_PROTECTOR_READ_66",
        "NEW_SHOP_PROTECTOR_READ_67",
        "NEW_SHOP_PROTECTOR_READ_68",
        "NEW_SHOP_PROTECTOR_READ_69",
        "NEW_SHOP_PROTECTOR_READ_70",
        "NEW_SHOP_PROTECTOR_READ_71",
        "NEW_SHOP_PROTECTOR_READ_72",
        "NEW_SHOP_PROTECTOR_READ_73",
        "NEW_SHOP_PROTECTOR_READ_74",
        "NEW_SHOP_PROTECTOR_READ_75",
        "NEW_SHOP_PROTECTOR_READ_76",
        "NEW_SHOP_PROTECTOR_READ_77",
        "NEW_SHOP_PROTECTOR_READ_78",
        "NEW_SHOP_PROTECTOR_READ_79",
        "NEW_SHOP_PROTECTOR_READ_80",
        "NEW_SHOP_PROTECTOR_READ_81",
        "NEW_SHOP_PROTECTOR_READ_82",
        "NEW_SHOP_PROTECTOR_READ_83",
        "NEW_SHOP_PROTECTOR_READ_84",
        "NEW_SHOP_PROTECTOR_READ_85",
        "NEW_SHOP_PROTECTOR_READ_86",
        "NEW_SHOP_PROTECTOR_READ_87",
        "NEW_SHOP_PROTECTOR_READ_88",
        "NEW_SHOP_PROTECTOR_READ_89",
        "NEW_SHOP_PROTECTOR_READ_90",
        "NEW_SHOP_PROTECTOR_READ_91",
        "NEW_SHOP_PROTECTOR_READ_92",
        "NEW_SHOP_PROTECTOR_READ_93",
        "NEW_SHOP_PROTECTOR_READ_94",
        "NEW_SHOP_PROTECTOR_READ_95",
        "NEW_SHOP_PROTECTOR_READ_96",
        "NEW_SHOP_PROTECTOR_READ_97",
        "NEW_SHOP_PROTECTOR_READ_98",
        "NEW_SHOP_PROTECTOR_READ_99",
    };

    /// <summary>
    /// Stage values start the numbering at 0, so each STAGE_nnn holds the number in its own suffix
    /// and is also that stage's index in NAMES. These fields are static readonly rather than const,
    /// so their values are read at run time. That means they can't be used as switch case labels or
    /// attribute arguments, and a changed value here reaches code in other assemblies without
    /// recompiling them.
    /// </summary>
    public static readonly int STAGE_000 = 0;
    public static readonly int STAGE_001 = 1;
    public static readonly int STAGE_002 = 2;
    public static readonly int STAGE_003 = 3;
    public static readonly int STAGE_004 = 4;
    public static readonly int STAGE_005 = 5;
    public static readonly int STAGE_006 = 6;
    public static readonly int STAGE_007 = 7;
    public static readonly int STAGE_008 = 8;
    public static readonly int STAGE_009 = 9;
    /// <summary>
    /// STAGE_009 is the last single-digit value. From here the suffix has two significant digits
    /// but stays zero-padded to three places, so 10 appears as 010. The padding exists only in the
    /// name and the label, and the value is plain decimal 10.
    /// </summary>
    public static readonly int STAGE_010 = 10;
    public static readonly int STAGE_011 = 11;
    public static readonly int STAGE_012 = 12;
    public static readonly int STAGE_013 = 13;
    public static readonly int STAGE_014 = 14;
    public static readonly int STAGE_015 = 15;
    public static readonly int STAGE_016 = 16;
    public static readonly int STAGE_017 = 17;
    public static readonly int STAGE_018 = 18;
    public static readonly int STAGE_019 = 19;
    public static readonly int STAGE_020 = 20;
    public static readonly int STAGE_021 = 21;
    public static readonly int STAGE_022 = 22;
    public static readonly int STAGE_023 = 23;
    public static readonly int STAGE_024 = 24;
    public static readonly int STAGE_025 = 25;
    public static readonly int STAGE_026 = 26;
    public static readonly int STAGE_027 = 27;
    public static readonly int STAGE_028 = 28;
    public static readonly int STAGE_029 = 29;
    public static readonly int STAGE_030 = 30;
    public static readonly int STAGE_031 = 31;
    public static readonly int STAGE_032 = 32;
    public static readonly int STAGE_033 = 33;
    public static readonly int STAGE_034 = 34;
    public static readonly int STAGE_035 = 35;
    public static readonly int STAGE_036 = 36;
    public static readonly int STAGE_037 = 37;
    public static readonly int STAGE_038 = 38;
    public static readonly int STAGE_039 = 39;
    public static readonly int STAGE_040 = 40;
    public static readonly int STAGE_041 = 41;
    public static readonly int STAGE_042 = 42;
    public static readonly int STAGE_043 = 43;
    public static readonly int STAGE_044 = 44;
    public static readonly int STAGE_045 = 45;
    public static readonly int STAGE_046 = 46;
    public static readonly int STAGE_047 = 47;
    public static readonly int STAGE_048 = 48;
    public static readonly int STAGE_049 = 49;
    /// <summary>
    /// STAGE_050 = 50 is the midpoint of the hundred stage values 0..99, with 50 stage values below
    /// it and 49 above.
    /// </summary>
    public static readonly int STAGE_050 = 50;
    public static readonly int STAGE_051 = 51;
    public static readonly int STAGE_052 = 52;
    public static readonly int STAGE_053 = 53;
    public static readonly int STAGE_054 = 54;
    public static readonly int STAGE_055 = 55;
    public static readonly int STAGE_056 = 56;
    public static readonly int STAGE_057 = 57;
    public static readonly int STAGE_058 = 58;
    public static readonly int STAGE_059 = 59;
    public static readonly int STAGE_060 = 60;
    public static readonly int STAGE_061 = 61;
    public static readonly int STAGE_062 = 62;
    public static readonly int STAGE_063 = 63;
    public static readonly int STAGE_064 = 64;
    public static readonly int STAGE_065 = 65;
    public static readonly int STAGE_066 = 66;
    public static readonly int STAGE_067 = 67;
    public static readonly int STAGE_068 = 68;
    public static readonly int STAGE_069 = 69;
    public static readonly int STAGE_070 = 70;
    public static readonly int STAGE_071 = 71;
    public static readonly int STAGE_072 = 72;
    public static readonly int STAGE_073 = 73;
    public static readonly int STAGE_074 = 74;
    public static readonly int STAGE_075 = 75;
    public static readonly int STAGE_076 = 76;
    public static readonly int STAGE_077 = 77;
    public static readonly int STAGE_078 = 78;
    public static readonly int STAGE_079 = 79;
    public static readonly int STAGE_080 = 80;
    public static readonly int STAGE_081 = 81;
    public static readonly int STAGE_082 = 82;
    public static readonly int STAGE_083 = 83;
    public static readonly int STAGE_084 = 84;
    public static readonly int STAGE_085 = 85;
    public static readonly int STAGE_086 = 86;
    public static readonly int STAGE_087 = 87;
    public static readonly int STAGE_088 = 88;
    public static readonly int STAGE_089 = 89;
    public static readonly int STAGE_090 = 90;
    public static readonly int STAGE_091 = 91;
    public static readonly int STAGE_092 = 92;
    public static readonly int STAGE_093 = 93;
    public static readonly int STAGE_094 = 94;
    public static readonly int STAGE_095 = 95;
    public static readonly int STAGE_096 = 96;
    public static readonly int STAGE_097 = 97;
    public static readonly int STAGE_098 = 98;
    /// <summary>
    /// STAGE_099 = 99 is the highest stage value. The three-digit suffix could name more, but value
    /// 100 already belongs to BTL_ATK_99999. A STAGE_100 would therefore collide with it unless
    /// every later value and the NAMES array were shifted together.
    /// </summary>
    public static readonly int STAGE_099 = 99;
    /// <summary>
    /// From 100 to 199 each value has its own name rather than a numbered series, so no value here
    /// can be derived from its name by arithmetic. The digits in BTL_ATK_99999 are part of the
    /// name, not its value, which is 100.
    /// </summary>
    public static readonly int BTL_ATK_99999 = 100;
    /// <summary>
    /// Each DMG value sits right after its ATK partner, so DMG = ATK + 1: 100 → 101 for the 99999
    /// pair and 102 → 103 for the INVALID pair.
    /// </summary>
    public static readonly int BTL_DMG_99999 = 101;
    /// <summary>
    /// The INVALID pair follows the 99999 pair, so each INVALID value is its 99999 counterpart plus
    /// 2; for example, BTL_ATK_99999 at 100 pairs with BTL_ATK_INVALID at 102.
    /// </summary>
    public static readonly int BTL_ATK_INVALID = 102;
    public static readonly int BTL_DMG_INVALID = 103;
    public static readonly int DROP_DOUBLE_BONUS = 104;
    public static readonly int STAMINA_UNLOST = 105;
    public static readonly int GAME_FIRST_PLAY = 106;
    /// <summary>
    /// FLAG_107 carries only its number in its name. Its NAMES label is "FLAG_107", unlike the
    /// later number-only slots, whose labels are the digits alone.
    /// </summary>
    public static readonly int FLAG_107 = 107;
    /// <summary>
    /// SHOP_BUY at 108 is a value separate from SHOP_BUY_ITEM, SHOP_BUY_WEAPON and
    /// SHOP_BUY_PROTECTOR at 121..123. None of those is computed from it; the difference 121 − 108
    /// = 13 is simply the count of values defined in between, plus one.
    /// </summary>
    public static readonly int SHOP_BUY = 108;
    /// <summary>
    /// OPEN_NEW_STAGE (109) is a single value, not tied to any STAGE_nnn; each stage's own value
    /// lies in 0..99.
    /// </summary>
    public static readonly int OPEN_NEW_STAGE = 109;
    /// <summary>
    /// BONUS_UPDATE (110) stands alone. The other values with BONUS in their names are spread over
    /// the range with no common step: TUTORIAL_BONUS 114, EXEC_LVUP_BONUS 124,
    /// LOCK_UI_HOME_LVUP_BONUS 142, LOCK_UI_HOME_LOGIN_BONUS 143, and LOGIN_BONUS_ at 170..173.
    /// </summary>
    public static readonly int BONUS_UPDATE = 110;
    /// <summary>
    /// The six TUTORIAL_ values run consecutively from 111 to 116 in the order DUNGEON, SHOP, ITEM,
    /// BONUS, PET, LOOP. A loop from TUTORIAL_DUNGEON to TUTORIAL_LOOP inclusive therefore visits
    /// exactly these six values.
    /// </summary>
    public static readonly int TUTORIAL_DUNGEON = 111;
    public static readonly int TUTORIAL_SHOP = 112;
    public static readonly int TUTORIAL_ITEM = 113;
    public static readonly int TUTORIAL_BONUS = 114;
    /// <summary>
    /// TUTORIAL_PET (115), LOCK_UI_PET (132) and the NEW_PET_ blocks at 800..999 share the word
    /// PET, but their values are set independently, with no offset between them.
    /// </summary>
    public static readonly int TUTORIAL_PET = 115;
    /// <summary>
    /// TUTORIAL_LOOP = 116 ends the tutorial run. TUTORIAL_END_LOOP (151) is 35 above it, while
    /// TUTORIAL_END_DUNGEON (150) is 39 above TUTORIAL_DUNGEON, so an end value can't be derived
    /// from its start value by one fixed offset.
    /// </summary>
    public static readonly int TUTORIAL_LOOP = 116;
    /// <summary>
    /// FLAG_117 to FLAG_119 carry only numbers, and their NAMES labels are the bare strings "117",
    /// "118" and "119" rather than the field names. Code that matches labels to field names has to
    /// treat these as plain digits.
    /// </summary>
    public static readonly int FLAG_117 = 117;
    public static readonly int FLAG_118 = 118;
    public static readonly int FLAG_119 = 119;
    /// <summary>
    /// USE_STAGE_LOOP (120) and LOCK_USE_STAGE_LOOP (125) are five apart, with the three SHOP_BUY_
    /// values and EXEC_LVUP_BONUS between them; the two are independent values.
    /// </summary>
    public static readonly int USE_STAGE_LOOP = 120;
    /// <summary>
    /// SHOP_BUY_ITEM, SHOP_BUY_WEAPON and SHOP_BUY_PROTECTOR run 121, 122, 123, in the same item,
    /// weapon, protector order as the GET blocks at 200, 400 and 600. There is no arithmetic link
    /// between them, though: SHOP_BUY_WEAPON is 122 and isn't derived from 400.
    /// </summary>
    public static readonly int SHOP_BUY_ITEM = 121;
    public static readonly int SHOP_BUY_WEAPON = 122;
    public static readonly int SHOP_BUY_PROTECTOR = 123;
    /// <summary>
    /// EXEC_LVUP_BONUS (124) and LOCK_UI_HOME_LVUP_BONUS (142) share part of their names but are 18
    /// apart and defined independently.
    /// </summary>
    public static readonly int EXEC_LVUP_BONUS = 124;
    public static readonly int LOCK_USE_STAGE_LOOP = 125;
    /// <summary>
    /// FLAG_126 to FLAG_129 are number-only slots labelled "126" to "129" in NAMES. After them, the
    /// LOCK_UI_ values begin at 130.
    /// </summary>
    public static readonly int FLAG_126 = 126;
    public static readonly int FLAG_127 = 127;
    public static readonly int FLAG_128 = 128;
    public static readonly int FLAG_129 = 129;
    /// <summary>
    /// The LOCK_UI_ values cover 130..148, 19 in all. The first five are the screens DUNGEON,
    /// EQUIP, PET, SHOP and HOME at 130..134. The sub-entries that follow are grouped by screen:
    /// EQUIP at 135..137, SHOP at 138..141 and HOME at 142..144.
    /// </summary>
    public static readonly int LOCK_UI_DUNGEON = 130;
    /// <summary>
    /// LOCK_UI_EQUIP is 131, and its sub-entries WEAPON, PROTECTOR and ITEM are 135, 136 and 137.
    /// The gap from screen to first sub-entry is 4 here, 5 for SHOP and 8 for HOME, so sub-entries
    /// can't be computed from their screen value.
    /// </summary>
    public static readonly int LOCK_UI_EQUIP = 131;
    /// <summary>
    /// LOCK_UI_PET (132) and LOCK_UI_DUNGEON (130) are the only screens without sub-entries among
    /// 135..144.
    /// </summary>
    public static readonly int LOCK_UI_PET = 132;
    /// <summary>
    /// LOCK_UI_SHOP is 133, and its sub-entries start at LOCK_UI_SHOP_WEAPON (138), five higher.
    /// </summary>
    public static readonly int LOCK_UI_SHOP = 133;
    /// <summary>
    /// LOCK_UI_HOME is 134, and its sub-entries LVUP_BONUS, LOGIN_BONUS and OPTION sit at 142..144,
    /// eight higher.
    /// </summary>
    public static readonly int LOCK_UI_HOME = 134;
    public static readonly int LOCK_UI_EQUIP_WEAPON = 135;
    public static readonly int LOCK_UI_EQUIP_PROTECTOR = 136;
    public static readonly int LOCK_UI_EQUIP_ITEM = 137;
    /// <summary>
    /// The shop sub-entries list WEAPON, PROTECTOR, ITEM and CHARGE at 138..141, whereas SHOP_BUY_
    /// at 121..123 puts ITEM first. SHOP_BUY_ITEM is 121 but LOCK_UI_SHOP_ITEM is 140, while
    /// SHOP_BUY_WEAPON is 122 and LOCK_UI_SHOP_WEAPON is 138, so no single offset pairs the two
    /// series.
    /// </summary>
    public static readonly int LOCK_UI_SHOP_WEAPON = 138;
    public static readonly int LOCK_UI_SHOP_PROTECTOR = 139;
    public static readonly int LOCK_UI_SHOP_ITEM = 140;
    /// <summary>
    /// LOCK_UI_SHOP_CHARGE (141) is the only shop sub-entry with no SHOP_BUY_ counterpart among
    /// 121..123.
    /// </summary>
    public static readonly int LOCK_UI_SHOP_CHARGE = 141;
    public static readonly int LOCK_UI_HOME_LVUP_BONUS = 142;
    /// <summary>
    /// LOCK_UI_HOME_LOGIN_BONUS at 143 is independent of the LOGIN_BONUS_ values at 170..173.
    /// </summary>
    public static readonly int LOCK_UI_HOME_LOGIN_BONUS = 143;
    /// <summary>
    /// LOCK_UI_HOME_OPTION (144) is the last of the per-screen sub-entries; the ALL1, RETURN and
    /// ALL2 values follow.
    /// </summary>
    public static readonly int LOCK_UI_HOME_OPTION = 144;
    /// <summary>
    /// LOCK_UI_ALL1 (145) and LOCK_UI_ALL2 (147) are separate values with LOCK_UI_RETURN (146)
    /// between them, and no shown code links them.
    /// </summary>
    public static readonly int LOCK_UI_ALL1 = 145;
    public static readonly int LOCK_UI_RETURN = 146;
    public static readonly int LOCK_UI_ALL2 = 147;
    /// <summary>
    /// LOCK_UI_EQUIP_STATUS at 148 belongs to the EQUIP screen by name but lies after ALL2, apart
    /// from the other EQUIP sub-entries at 135..137. A range test of 135..137 leaves it out.
    /// </summary>
    public static readonly int LOCK_UI_EQUIP_STATUS = 148;
    /// <summary>
    /// FLAG_149, labelled "149" in NAMES, separates the LOCK_UI_ run from the tutorial end values
    /// at 150.
    /// </summary>
    public static readonly int FLAG_149 = 149;
    /// <summary>
    /// TUTORIAL_END_DUNGEON (150) and TUTORIAL_END_LOOP (151) are the only end values. The other
    /// four TUTORIAL_ values, at 112 to 115, have no END counterpart.
    /// </summary>
    public static readonly int TUTORIAL_END_DUNGEON = 150;
    public static readonly int TUTORIAL_END_LOOP = 151;
    /// <summary>
    /// FLAG_152 to FLAG_159 are eight number-only slots labelled "152" to "159". After them,
    /// EVENT_BOSS_DESTROY_01 falls on 160.
    /// </summary>
    public static readonly int FLAG_152 = 152;
    public static readonly int FLAG_153 = 153;
    public static readonly int FLAG_154 = 154;
    public static readonly int FLAG_155 = 155;
    public static readonly int FLAG_156 = 156;
    public static readonly int FLAG_157 = 157;
    public static readonly int FLAG_158 = 158;
    public static readonly int FLAG_159 = 159;
    /// <summary>
    /// EVENT_BOSS_DESTROY_ runs from _01 at 160 to _09 at 168, so suffix k maps to 159 + k. There
    /// is no _00, and a suffix of 10 would give 169, which is FLAG_169 rather than a boss value.
    /// </summary>
    public static readonly int EVENT_BOSS_DESTROY_01 = 160;
    public static readonly int EVENT_BOSS_DESTROY_02 = 161;
    public static readonly int EVENT_BOSS_DESTROY_03 = 162;
    public static readonly int EVENT_BOSS_DESTROY_04 = 163;
    /// <summary>
    /// EVENT_BOSS_DESTROY_05 = 164, that is 159 + 5, the middle of the nine boss values.
    /// </summary>
    public static readonly int EVENT_BOSS_DESTROY_05 = 164;
    public static readonly int EVENT_BOSS_DESTROY_06 = 165;
    public static readonly int EVENT_BOSS_DESTROY_07 = 166;
    public static readonly int EVENT_BOSS_DESTROY_08 = 167;
    /// <summary>
    /// EVENT_BOSS_DESTROY_09 = 168 is the last boss value, giving 168 − 160 + 1 = 9 values in the
    /// run.
    /// </summary>
    public static readonly int EVENT_BOSS_DESTROY_09 = 168;
    /// <summary>
    /// FLAG_169, labelled "169", separates the boss values from the login bonus values that begin
    /// at 170.
    /// </summary>
    public static readonly int FLAG_169 = 169;
    /// <summary>
    /// The four LOGIN_BONUS_ values run 170..173. The 25 in EXP25, GOLD25 and ITEM25 is part of
    /// each name and has no relation to the values.
    /// </summary>
    public static readonly int LOGIN_BONUS_EXP25 = 170;
    public static readonly int LOGIN_BONUS_GOLD25 = 171;
    public static readonly int LOGIN_BONUS_ITEM25 = 172;
    /// <summary>
    /// LOGIN_BONUS_DEATH_MARCH (173) closes the login bonus run and has no 25 suffix. The
    /// number-only slots begin at 174.
    /// </summary>
    public static readonly int LOGIN_BONUS_DEATH_MARCH = 173;
    /// <summary>
    /// FLAG_174 through FLAG_199 are 26 number-only slots, each labelled in NAMES with its digits
    /// alone, such as "174". After them, the GET blocks start at 200.
    /// </summary>
    public static readonly int FLAG_174 = 174;
    public static readonly int FLAG_175 = 175;
    public static readonly int FLAG_176 = 176;
    public static readonly int FLAG_177 = 177;
    public static readonly int FLAG_178 = 178;
    public static readonly int FLAG_179 = 179;
    public static readonly int FLAG_180 = 180;
    public static readonly int FLAG_181 = 181;
    public static readonly int FLAG_182 = 182;
    public static readonly int FLAG_183 = 183;
    public static readonly int FLAG_184 = 184;
    public static readonly int FLAG_185 = 185;
    public static readonly int FLAG_186 = 186;
    public static readonly int FLAG_187 = 187;
    public static readonly int FLAG_188 = 188;
    public static readonly int FLAG_189 = 189;
    public static readonly int FLAG_190 = 190;
    public static readonly int FLAG_191 = 191;
    public static readonly int FLAG_192 = 192;
    public static readonly int FLAG_193 = 193;
    public static readonly int FLAG_194 = 194;
    public static readonly int FLAG_195 = 195;
    public static readonly int FLAG_196 = 196;
    public static readonly int FLAG_197 = 197;
    public static readonly int FLAG_198 = 198;
    /// <summary>
    /// FLAG_199 = 199 is the last value of the 100..199 range. From 200 on, every value follows the
    /// block layout block × 100 + slot.
    /// </summary>
    public static readonly int FLAG_199 = 199;
    /// <summary>
    /// Fourteen blocks of 100 values start here, each holding slots 00..99 in order, so a field's
    /// value is its block start plus its two-digit suffix. Block starts climb by 100, with GET at
    /// even hundreds and READ at odd hundreds: item 200/300, weapon 400/500, protector 600/700, pet
    /// 800/900, shop item 1000/1100, shop weapon 1200/1300 and shop protector 1400/1500.
    /// </summary>
    public static readonly int NEW_ITEM_GET_00 = 200;
    /// <summary>
    /// To split a value v from 200 up into its parts, use integer division. v / 100 gives the
    /// block, even for GET and odd for READ. v / 100 / 2 − 1 gives the kind: 0 item, 1 weapon, 2
    /// protector, 3 pet, 4 shop item, 5 shop weapon, 6 shop protector. v % 100 gives the slot.
    /// </summary>
    public static readonly int NEW_ITEM_GET_01 = 201;
    public static readonly int NEW_ITEM_GET_02 = 202;
    public static readonly int NEW_ITEM_GET_03 = 203;
    public static readonly int NEW_ITEM_GET_04 = 204;
    /// <summary>
    /// Slot 05 across the seven GET blocks gives 205, 405, 605, 805, 1005, 1205 and 1405. In
    /// general the GET value for kind k and slot n is 200 × (k + 1) + n, and the READ value is that
    /// plus 100.
    /// </summary>
    public static readonly int NEW_ITEM_GET_05 = 205;
    public static readonly int NEW_ITEM_GET_06 = 206;
    public static readonly int NEW_ITEM_GET_07 = 207;
    public static readonly int NEW_ITEM_GET_08 = 208;
    public static readonly int NEW_ITEM_GET_09 = 209;
    /// <summary>
    /// NEW_ITEM_GET_10 = 210, the block start 200 plus suffix 10. The suffix is decimal, so slot 10
    /// is ten past slot 00.
    /// </summary>
    public static readonly int NEW_ITEM_GET_10 = 210;
    public static readonly int NEW_ITEM_GET_11 = 211;
    public static readonly int NEW_ITEM_GET_12 = 212;
    public static readonly int NEW_ITEM_GET_13 = 213;
    public static readonly int NEW_ITEM_GET_14 = 214;
    public static readonly int NEW_ITEM_GET_15 = 215;
    public static readonly int NEW_ITEM_GET_16 = 216;
    public static readonly int NEW_ITEM_GET_17 = 217;
    public static readonly int NEW_ITEM_GET_18 = 218;
    public static readonly int NEW_ITEM_GET_19 = 219;
    public static readonly int NEW_ITEM_GET_20 = 220;
    public static readonly int NEW_ITEM_GET_21 = 221;
    public static readonly int NEW_ITEM_GET_22 = 222;
    public static readonly int NEW_ITEM_GET_23 = 223;
    public static readonly int NEW_ITEM_GET_24 = 224;
    public static readonly int NEW_ITEM_GET_25 = 225;
    public static readonly int NEW_ITEM_GET_26 = 226;
    public static readonly int NEW_ITEM_GET_27 = 227;
    public static readonly int NEW_ITEM_GET_28 = 228;
    public static readonly int NEW_ITEM_GET_29 = 229;
    public static readonly int NEW_ITEM_GET_30 = 230;
    public static readonly int NEW_ITEM_GET_31 = 231;
    public static readonly int NEW_ITEM_GET_32 = 232;
    public static readonly int NEW_ITEM_GET_33 = 233;
    public static readonly int NEW_ITEM_GET_34 = 234;
    public static readonly int NEW_ITEM_GET_35 = 235;
    public static readonly int NEW_ITEM_GET_36 = 236;
    /// <summary>
    /// NEW_ITEM_GET_37 = 237 = 200 + 37. Reading it back, 237 / 100 = 2 names the item GET block
    /// and 237 % 100 = 37 the slot.
    /// </summary>
    public static readonly int NEW_ITEM_GET_37 = 237;
    public static readonly int NEW_ITEM_GET_38 = 238;
    public static readonly int NEW_ITEM_GET_39 = 239;
    public static readonly int NEW_ITEM_GET_40 = 240;
    public static readonly int NEW_ITEM_GET_41 = 241;
    public static readonly int NEW_ITEM_GET_42 = 242;
    public static readonly int NEW_ITEM_GET_43 = 243;
    public static readonly int NEW_ITEM_GET_44 = 244;
    public static readonly int NEW_ITEM_GET_45 = 245;
    public static readonly int NEW_ITEM_GET_46 = 246;
    public static readonly int NEW_ITEM_GET_47 = 247;
    public static readonly int NEW_ITEM_GET_48 = 248;
    public static readonly int NEW_ITEM_GET_49 = 249;
    /// <summary>
    /// NEW_ITEM_GET_50 = 250 is the middle slot of the block: slots 00..49 lie in 200..249 and
    /// slots 50..99 in 250..299.
    /// </summary>
    public static readonly int NEW_ITEM_GET_50 = 250;
    public static readonly int NEW_ITEM_GET_51 = 251;
    public static readonly int NEW_ITEM_GET_52 = 252;
    public static readonly int NEW_ITEM_GET_53 = 253;
    public static readonly int NEW_ITEM_GET_54 = 254;
    /// <summary>
    /// NEW_ITEM_GET_55 = 255 is the largest value in this class that fits in an unsigned byte.
    /// Every value from 256 on needs at least 9 bits, and the highest, 1599, needs 11.
    /// </summary>
    public static readonly int NEW_ITEM_GET_55 = 255;
    public static readonly int NEW_ITEM_GET_56 = 256;
    public static readonly int NEW_ITEM_GET_57 = 257;
    public static readonly int NEW_ITEM_GET_58 = 258;
    public static readonly int NEW_ITEM_GET_59 = 259;
    public static readonly int NEW_ITEM_GET_60 = 260;
    public static readonly int NEW_ITEM_GET_61 = 261;
    public static readonly int NEW_ITEM_GET_62 = 262;
    public static readonly int NEW_ITEM_GET_63 = 263;
    public static readonly int NEW_ITEM_GET_64 = 264;
    public static readonly int NEW_ITEM_GET_65 = 265;
    public static readonly int NEW_ITEM_GET_66 = 266;
    public static readonly int NEW_ITEM_GET_67 = 267;
    public static readonly int NEW_ITEM_GET_68 = 268;
    public static readonly int NEW_ITEM_GET_69 = 269;
    public static readonly int NEW_ITEM_GET_70 = 270;
    public static readonly int NEW_ITEM_GET_71 = 271;
    public static readonly int NEW_ITEM_GET_72 = 272;
    public static readonly int NEW_ITEM_GET_73 = 273;
    public static readonly int NEW_ITEM_GET_74 = 274;
    public static readonly int NEW_ITEM_GET_75 = 275;
    public static readonly int NEW_ITEM_GET_76 = 276;
    public static readonly int NEW_ITEM_GET_77 = 277;
    public static readonly int NEW_ITEM_GET_78 = 278;
    public static readonly int NEW_ITEM_GET_79 = 279;
    public static readonly int NEW_ITEM_GET_80 = 280;
    public static readonly int NEW_ITEM_GET_81 = 281;
    public static readonly int NEW_ITEM_GET_82 = 282;
    public static readonly int NEW_ITEM_GET_83 = 283;
    public static readonly int NEW_ITEM_GET_84 = 284;
    public static readonly int NEW_ITEM_GET_85 = 285;
    public static readonly int NEW_ITEM_GET_86 = 286;
    public static readonly int NEW_ITEM_GET_87 = 287;
    public static readonly int NEW_ITEM_GET_88 = 288;
    public static readonly int NEW_ITEM_GET_89 = 289;
    public static readonly int NEW_ITEM_GET_90 = 290;
    public static readonly int NEW_ITEM_GET_91 = 291;
    public static readonly int NEW_ITEM_GET_92 = 292;
    public static readonly int NEW_ITEM_GET_93 = 293;
    public static readonly int NEW_ITEM_GET_94 = 294;
    public static readonly int NEW_ITEM_GET_95 = 295;
    public static readonly int NEW_ITEM_GET_96 = 296;
    public static readonly int NEW_ITEM_GET_97 = 297;
    public static readonly int NEW_ITEM_GET_98 = 298;
    /// <summary>
    /// NEW_ITEM_GET_99 = 299 ends the item GET block. The two-digit suffix allows at most 100
    /// slots, and a slot 100 would land on 300, which is already NEW_ITEM_READ_00.
    /// </summary>
    public static readonly int NEW_ITEM_GET_99 = 299;
    /// <summary>
    /// READ blocks mirror their GET block 100 values higher, so for any slot n the READ value is
    /// the GET value plus 100: NEW_ITEM_GET_37 at 237 pairs with NEW_ITEM_READ_37 at 337.
    /// Subtracting 100 from a READ value gives its GET partner.
    /// </summary>
    public static readonly int NEW_ITEM_READ_00 = 300;
    public static readonly int NEW_ITEM_READ_01 = 301;
    public static readonly int NEW_ITEM_READ_02 = 302;
    public static readonly int NEW_ITEM_READ_03 = 303;
    public static readonly int NEW_ITEM_READ_04 = 304;
    public static readonly int NEW_ITEM_READ_05 = 305;
    public static readonly int NEW_ITEM_READ_06 = 306;
    public static readonly int NEW_ITEM_READ_07 = 307;
    public static readonly int NEW_ITEM_READ_08 = 308;
    public static readonly int NEW_ITEM_READ_09 = 309;
    public static readonly int NEW_ITEM_READ_10 = 310;
    public static readonly int NEW_ITEM_READ_11 = 311;
    public static readonly int NEW_ITEM_READ_12 = 312;
    public static readonly int NEW_ITEM_READ_13 = 313;
    public static readonly int NEW_ITEM_READ_14 = 314;
    public static readonly int NEW_ITEM_READ_15 = 315;
    public static readonly int NEW_ITEM_READ_16 = 316;
    public static readonly int NEW_ITEM_READ_17 = 317;
    public static readonly int NEW_ITEM_READ_18 = 318;
    public static readonly int NEW_ITEM_READ_19 = 319;
    public static readonly int NEW_ITEM_READ_20 = 320;
    public static readonly int NEW_ITEM_READ_21 = 321;
    public static readonly int NEW_ITEM_READ_22 = 322;
    public static readonly int NEW_ITEM_READ_23 = 323;
    public static readonly int NEW_ITEM_READ_24 = 324;
    public static readonly int NEW_ITEM_READ_25 = 325;
    public static readonly int NEW_ITEM_READ_26 = 326;
    public static readonly int NEW_ITEM_READ_27 = 327;
    public static readonly int NEW_ITEM_READ_28 = 328;
    public static readonly int NEW_ITEM_READ_29 = 329;
    public static readonly int NEW_ITEM_READ_30 = 330;
    public static readonly int NEW_ITEM_READ_31 = 331;
    public static readonly int NEW_ITEM_READ_32 = 332;
    public static readonly int NEW_ITEM_READ_33 = 333;
    public static readonly int NEW_ITEM_READ_34 = 334;
    public static readonly int NEW_ITEM_READ_35 = 335;
    public static readonly int NEW_ITEM_READ_36 = 336;
    /// <summary>
    /// NEW_ITEM_READ_37 = 337. Here 337 / 100 = 3 is odd, marking a READ value; 3 / 2 − 1 = 0 in
    /// integer division is the item kind; and 337 % 100 = 37 is the slot.
    /// </summary>
    public static readonly int NEW_ITEM_READ_37 = 337;
    public static readonly int NEW_ITEM_READ_38 = 338;
    public static readonly int NEW_ITEM_READ_39 = 339;
    public static readonly int NEW_ITEM_READ_40 = 340;
    public static readonly int NEW_ITEM_READ_41 = 341;
    public static readonly int NEW_ITEM_READ_42 = 342;
    public static readonly int NEW_ITEM_READ_43 = 343;
    public static readonly int NEW_ITEM_READ_44 = 344;
    public static readonly int NEW_ITEM_READ_45 = 345;
    public static readonly int NEW_ITEM_READ_46 = 346;
    public static readonly int NEW_ITEM_READ_47 = 347;
    public static readonly int NEW_ITEM_READ_48 = 348;
    public static readonly int NEW_ITEM_READ_49 = 349;
    public static readonly int NEW_ITEM_READ_50 = 350;
    public static readonly int NEW_ITEM_READ_51 = 351;
    public static readonly int NEW_ITEM_READ_52 = 352;
    public static readonly int NEW_ITEM_READ_53 = 353;
    public static readonly int NEW_ITEM_READ_54 = 354;
    public static readonly int NEW_ITEM_READ_55 = 355;
    public static readonly int NEW_ITEM_READ_56 = 356;
    public static readonly int NEW_ITEM_READ_57 = 357;
    public static readonly int NEW_ITEM_READ_58 = 358;
    public static readonly int NEW_ITEM_READ_59 = 359;
    public static readonly int NEW_ITEM_READ_60 = 360;
    public static readonly int NEW_ITEM_READ_61 = 361;
    public static readonly int NEW_ITEM_READ_62 = 362;
    public static readonly int NEW_ITEM_READ_63 = 363;
    public static readonly int NEW_ITEM_READ_64 = 364;
    public static readonly int NEW_ITEM_READ_65 = 365;
    public static readonly int NEW_ITEM_READ_66 = 366;
    public static readonly int NEW_ITEM_READ_67 = 367;
    public static readonly int NEW_ITEM_READ_68 = 368;
    public static readonly int NEW_ITEM_READ_69 = 369;
    public static readonly int NEW_ITEM_READ_70 = 370;
    public static readonly int NEW_ITEM_READ_71 = 371;
    public static readonly int NEW_ITEM_READ_72 = 372;
    public static readonly int NEW_ITEM_READ_73 = 373;
    public static readonly int NEW_ITEM_READ_74 = 374;
    public static readonly int NEW_ITEM_READ_75 = 375;
    public static readonly int NEW_ITEM_READ_76 = 376;
    public static readonly int NEW_ITEM_READ_77 = 377;
    public static readonly int NEW_ITEM_READ_78 = 378;
    public static readonly int NEW_ITEM_READ_79 = 379;
    public static readonly int NEW_ITEM_READ_80 = 380;
    public static readonly int NEW_ITEM_READ_81 = 381;
    public static readonly int NEW_ITEM_READ_82 = 382;
    public static readonly int NEW_ITEM_READ_83 = 383;
    public static readonly int NEW_ITEM_READ_84 = 384;
    public static readonly int NEW_ITEM_READ_85 = 385;
    public static readonly int NEW_ITEM_READ_86 = 386;
    public static readonly int NEW_ITEM_READ_87 = 387;
    public static readonly int NEW_ITEM_READ_88 = 388;
    public static readonly int NEW_ITEM_READ_89 = 389;
    public static readonly int NEW_ITEM_READ_90 = 390;
    public static readonly int NEW_ITEM_READ_91 = 391;
    public static readonly int NEW_ITEM_READ_92 = 392;
    public static readonly int NEW_ITEM_READ_93 = 393;
    public static readonly int NEW_ITEM_READ_94 = 394;
    public static readonly int NEW_ITEM_READ_95 = 395;
    public static readonly int NEW_ITEM_READ_96 = 396;
    public static readonly int NEW_ITEM_READ_97 = 397;
    public static readonly int NEW_ITEM_READ_98 = 398;
    /// <summary>
    /// NEW_ITEM_READ_99 = 399 is the last item value. The next value, 400, belongs to weapons, so
    /// item and weapon values never overlap.
    /// </summary>
    public static readonly int NEW_ITEM_READ_99 = 399;
    /// <summary>
    /// Weapon GET values start at 400, exactly 200 above the item GET block. For the same slot n,
    /// the weapon GET value is the item GET value plus 200: NEW_ITEM_GET_12 at 212 pairs with
    /// NEW_WEAPON_GET_12 at 412.
    /// </summary>
    public static readonly int NEW_WEAPON_GET_00 = 400;
    public static readonly int NEW_WEAPON_GET_01 = 401;
    public static readonly int NEW_WEAPON_GET_02 = 402;
    public static readonly int NEW_WEAPON_GET_03 = 403;
    public static readonly int NEW_WEAPON_GET_04 = 404;
    public static readonly int NEW_WEAPON_GET_05 = 405;
    public static readonly int NEW_WEAPON_GET_06 = 406;
    public static readonly int NEW_WEAPON_GET_07 = 407;
    public static readonly int NEW_WEAPON_GET_08 = 408;
    public static readonly int NEW_WEAPON_GET_09 = 409;
    public static readonly int NEW_WEAPON_GET_10 = 410;
    public static readonly int NEW_WEAPON_GET_11 = 411;
    public static readonly int NEW_WEAPON_GET_12 = 412;
    public static readonly int NEW_WEAPON_GET_13 = 413;
    public static readonly int NEW_WEAPON_GET_14 = 414;
    public static readonly int NEW_WEAPON_GET_15 = 415;
    public static readonly int NEW_WEAPON_GET_16 = 416;
    public static readonly int NEW_WEAPON_GET_17 = 417;
    public static readonly int NEW_WEAPON_GET_18 = 418;
    public static readonly int NEW_WEAPON_GET_19 = 419;
    public static readonly int NEW_WEAPON_GET_20 = 420;
    public static readonly int NEW_WEAPON_GET_21 = 421;
    public static readonly int NEW_WEAPON_GET_22 = 422;
    public static readonly int NEW_WEAPON_GET_23 = 423;
    public static readonly int NEW_WEAPON_GET_24 = 424;
    public static readonly int NEW_WEAPON_GET_25 = 425;
    public static readonly int NEW_WEAPON_GET_26 = 426;
    public static readonly int NEW_WEAPON_GET_27 = 427;
    public static readonly int NEW_WEAPON_GET_28 = 428;
    public static readonly int NEW_WEAPON_GET_29 = 429;
    public static readonly int NEW_WEAPON_GET_30 = 430;
    public static readonly int NEW_WEAPON_GET_31 = 431;
    public static readonly int NEW_WEAPON_GET_32 = 432;
    public static readonly int NEW_WEAPON_GET_33 = 433;
    public static readonly int NEW_WEAPON_GET_34 = 434;
    public static readonly int NEW_WEAPON_GET_35 = 435;
    public static readonly int NEW_WEAPON_GET_36 = 436;
    /// <summary>
    /// NEW_WEAPON_GET_37 = 437. Here 437 / 100 = 4 is even, so GET; 4 / 2 − 1 = 1 is the weapon
    /// kind; and 437 % 100 = 37 is the slot.
    /// </summary>
    public static readonly int NEW_WEAPON_GET_37 = 437;
    public static readonly int NEW_WEAPON_GET_38 = 438;
    public static readonly int NEW_WEAPON_GET_39 = 439;
    public static readonly int NEW_WEAPON_GET_40 = 440;
    public static readonly int NEW_WEAPON_GET_41 = 441;
    public static readonly int NEW_WEAPON_GET_42 = 442;
    public static readonly int NEW_WEAPON_GET_43 = 443;
    public static readonly int NEW_WEAPON_GET_44 = 444;
    public static readonly int NEW_WEAPON_GET_45 = 445;
    public static readonly int NEW_WEAPON_GET_46 = 446;
    public static readonly int NEW_WEAPON_GET_47 = 447;
    public static readonly int NEW_WEAPON_GET_48 = 448;
    public static readonly int NEW_WEAPON_GET_49 = 449;
    public static readonly int NEW_WEAPON_GET_50 = 450;
    public static readonly int NEW_WEAPON_GET_51 = 451;
    public static readonly int NEW_WEAPON_GET_52 = 452;
    public static readonly int NEW_WEAPON_GET_53 = 453;
    public static readonly int NEW_WEAPON_GET_54 = 454;
    public static readonly int NEW_WEAPON_GET_55 = 455;
    public static readonly int NEW_WEAPON_GET_56 = 456;
    public static readonly int NEW_WEAPON_GET_57 = 457;
    public static readonly int NEW_WEAPON_GET_58 = 458;
    public static readonly int NEW_WEAPON_GET_59 = 459;
    public static readonly int NEW_WEAPON_GET_60 = 460;
    public static readonly int NEW_WEAPON_GET_61 = 461;
    public static readonly int NEW_WEAPON_GET_62 = 462;
    public static readonly int NEW_WEAPON_GET_63 = 463;
    public static readonly int NEW_WEAPON_GET_64 = 464;
    public static readonly int NEW_WEAPON_GET_65 = 465;
    public static readonly int NEW_WEAPON_GET_66 = 466;
    public static readonly int NEW_WEAPON_GET_67 = 467;
    public static readonly int NEW_WEAPON_GET_68 = 468;
    public static readonly int NEW_WEAPON_GET_69 = 469;
    public static readonly int NEW_WEAPON_GET_70 = 470;
    public static readonly int NEW_WEAPON_GET_71 = 471;
    public static readonly int NEW_WEAPON_GET_72 = 472;
    public static readonly int NEW_WEAPON_GET_73 = 473;
    public static readonly int NEW_WEAPON_GET_74 = 474;
    public static readonly int NEW_WEAPON_GET_75 = 475;
    public static readonly int NEW_WEAPON_GET_76 = 476;
    public static readonly int NEW_WEAPON_GET_77 = 477;
    public static readonly int NEW_WEAPON_GET_78 = 478;
    public static readonly int NEW_WEAPON_GET_79 = 479;
    public static readonly int NEW_WEAPON_GET_80 = 480;
    public static readonly int NEW_WEAPON_GET_81 = 481;
    public static readonly int NEW_WEAPON_GET_82 = 482;
    public static readonly int NEW_WEAPON_GET_83 = 483;
    public static readonly int NEW_WEAPON_GET_84 = 484;
    public static readonly int NEW_WEAPON_GET_85 = 485;
    public static readonly int NEW_WEAPON_GET_86 = 486;
    public static readonly int NEW_WEAPON_GET_87 = 487;
    public static readonly int NEW_WEAPON_GET_88 = 488;
    public static readonly int NEW_WEAPON_GET_89 = 489;
    public static readonly int NEW_WEAPON_GET_90 = 490;
    public static readonly int NEW_WEAPON_GET_91 = 491;
    public static readonly int NEW_WEAPON_GET_92 = 492;
    public static readonly int NEW_WEAPON_GET_93 = 493;
    public static readonly int NEW_WEAPON_GET_94 = 494;
    public static readonly int NEW_WEAPON_GET_95 = 495;
    public static readonly int NEW_WEAPON_GET_96 = 496;
    public static readonly int NEW_WEAPON_GET_97 = 497;
    public static readonly int NEW_WEAPON_GET_98 = 498;
    /// <summary>
    /// NEW_WEAPON_GET_99 = 499 closes the weapon GET block, one below NEW_WEAPON_READ_00.
    /// </summary>
    public static readonly int NEW_WEAPON_GET_99 = 499;
    /// <summary>
    /// NEW_WEAPON_READ_00 = 500 = NEW_WEAPON_GET_00 + 100, the same GET-to-READ step of 100 as in
    /// the item blocks.
    /// </summary>
    public static readonly int NEW_WEAPON_READ_00 = 500;
    public static readonly int NEW_WEAPON_READ_01 = 501;
    public static readonly int NEW_WEAPON_READ_02 = 502;
    public static readonly int NEW_WEAPON_READ_03 = 503;
    public static readonly int NEW_WEAPON_READ_04 = 504;
    public static readonly int NEW_WEAPON_READ_05 = 505;
    public static readonly int NEW_WEAPON_READ_06 = 506;
    public static readonly int NEW_WEAPON_READ_07 = 507;
    public static readonly int NEW_WEAPON_READ_08 = 508;
    public static readonly int NEW_WEAPON_READ_09 = 509;
    public static readonly int NEW_WEAPON_READ_10 = 510;
    public static readonly int NEW_WEAPON_READ_11 = 511;
    public static readonly int NEW_WEAPON_READ_12 = 512;
    public static readonly int NEW_WEAPON_READ_13 = 513;
    public static readonly int NEW_WEAPON_READ_14 = 514;
    public static readonly int NEW_WEAPON_READ_15 = 515;
    public static readonly int NEW_WEAPON_READ_16 = 516;
    public static readonly int NEW_WEAPON_READ_17 = 517;
    public static readonly int NEW_WEAPON_READ_18 = 518;
    public static readonly int NEW_WEAPON_READ_19 = 519;
    public static readonly int NEW_WEAPON_READ_20 = 520;
    public static readonly int NEW_WEAPON_READ_21 = 521;
    public static readonly int NEW_WEAPON_READ_22 = 522;
    public static readonly int NEW_WEAPON_READ_23 = 523;
    public static readonly int NEW_WEAPON_READ_24 = 524;
    public static readonly int NEW_WEAPON_READ_25 = 525;
    public static readonly int NEW_WEAPON_READ_26 = 526;
    public static readonly int NEW_WEAPON_READ_27 = 527;
    public static readonly int NEW_WEAPON_READ_28 = 528;
    public static readonly int NEW_WEAPON_READ_29 = 529;
    public static readonly int NEW_WEAPON_READ_30 = 530;
    public static readonly int NEW_WEAPON_READ_31 = 531;
    public static readonly int NEW_WEAPON_READ_32 = 532;
    public static readonly int NEW_WEAPON_READ_33 = 533;
    public static readonly int NEW_WEAPON_READ_34 = 534;
    public static readonly int NEW_WEAPON_READ_35 = 535;
    public static readonly int NEW_WEAPON_READ_36 = 536;
    /// <summary>
    /// NEW_WEAPON_READ_37 = 537 = 500 + 37. Here 537 / 100 = 5 is odd, so READ, and 5 / 2 − 1 = 1
    /// is the weapon kind.
    /// </summary>
    public static readonly int NEW_WEAPON_READ_37 = 537;
    public static readonly int NEW_WEAPON_READ_38 = 538;
    public static readonly int NEW_WEAPON_READ_39 = 539;
    public static readonly int NEW_WEAPON_READ_40 = 540;
    public static readonly int NEW_WEAPON_READ_41 = 541;
    public static readonly int NEW_WEAPON_READ_42 = 542;
    public static readonly int NEW_WEAPON_READ_43 = 543;
    public static readonly int NEW_WEAPON_READ_44 = 544;
    public static readonly int NEW_WEAPON_READ_45 = 545;
    public static readonly int NEW_WEAPON_READ_46 = 546;
    public static readonly int NEW_WEAPON_READ_47 = 547;
    public static readonly int NEW_WEAPON_READ_48 = 548;
    public static readonly int NEW_WEAPON_READ_49 = 549;
    public static readonly int NEW_WEAPON_READ_50 = 550;
    public static readonly int NEW_WEAPON_READ_51 = 551;
    public static readonly int NEW_WEAPON_READ_52 = 552;
    public static readonly int NEW_WEAPON_READ_53 = 553;
    public static readonly int NEW_WEAPON_READ_54 = 554;
    public static readonly int NEW_WEAPON_READ_55 = 555;
    public static readonly int NEW_WEAPON_READ_56 = 556;
    public static readonly int NEW_WEAPON_READ_57 = 557;
    public static readonly int NEW_WEAPON_READ_58 = 558;
    public static readonly int NEW_WEAPON_READ_59 = 559;
    public static readonly int NEW_WEAPON_READ_60 = 560;
    public static readonly int NEW_WEAPON_READ_61 = 561;
    public static readonly int NEW_WEAPON_READ_62 = 562;
    public static readonly int NEW_WEAPON_READ_63 = 563;
    public static readonly int NEW_WEAPON_READ_64 = 564;
    public static readonly int NEW_WEAPON_READ_65 = 565;
    public static readonly int NEW_WEAPON_READ_66 = 566;
    public static readonly int NEW_WEAPON_READ_67 = 567;
    public static readonly int NEW_WEAPON_READ_68 = 568;
    public static readonly int NEW_WEAPON_READ_69 = 569;
    public static readonly int NEW_WEAPON_READ_70 = 570;
    public static readonly int NEW_WEAPON_READ_71 = 571;
    public static readonly int NEW_WEAPON_READ_72 = 572;
    public static readonly int NEW_WEAPON_READ_73 = 573;
    public static readonly int NEW_WEAPON_READ_74 = 574;
    public static readonly int NEW_WEAPON_READ_75 = 575;
    public static readonly int NEW_WEAPON_READ_76 = 576;
    public static readonly int NEW_WEAPON_READ_77 = 577;
    public static readonly int NEW_WEAPON_READ_78 = 578;
    public static readonly int NEW_WEAPON_READ_79 = 579;
    public static readonly int NEW_WEAPON_READ_80 = 580;
    public static readonly int NEW_WEAPON_READ_81 = 581;
    public static readonly int NEW_WEAPON_READ_82 = 582;
    public static readonly int NEW_WEAPON_READ_83 = 583;
    public static readonly int NEW_WEAPON_READ_84 = 584;
    public static readonly int NEW_WEAPON_READ_85 = 585;
    public static readonly int NEW_WEAPON_READ_86 = 586;
    public static readonly int NEW_WEAPON_READ_87 = 587;
    public static readonly int NEW_WEAPON_READ_88 = 588;
    public static readonly int NEW_WEAPON_READ_89 = 589;
    public static readonly int NEW_WEAPON_READ_90 = 590;
    public static readonly int NEW_WEAPON_READ_91 = 591;
    public static readonly int NEW_WEAPON_READ_92 = 592;
    public static readonly int NEW_WEAPON_READ_93 = 593;
    public static readonly int NEW_WEAPON_READ_94 = 594;
    public static readonly int NEW_WEAPON_READ_95 = 595;
    public static readonly int NEW_WEAPON_READ_96 = 596;
    public static readonly int NEW_WEAPON_READ_97 = 597;
    public static readonly int NEW_WEAPON_READ_98 = 598;
    /// <summary>
    /// NEW_WEAPON_READ_99 = 599 is the last weapon value; protectors begin at 600.
    /// </summary>
    public static readonly int NEW_WEAPON_READ_99 = 599;
    /// <summary>
    /// Protector GET values start at 600, which is 400 above the item GET block and 200 above the
    /// weapon GET block. Slot 5 is 605 here, 405 for weapons and 205 for items.
    /// </summary>
    public static readonly int NEW_PROTECTOR_GET_00 = 600;
    public static readonly int NEW_PROTECTOR_GET_01 = 601;
    public static readonly int NEW_PROTECTOR_GET_02 = 602;
    public static readonly int NEW_PROTECTOR_GET_03 = 603;
    public static readonly int NEW_PROTECTOR_GET_04 = 604;
    public static readonly int NEW_PROTECTOR_GET_05 = 605;
    public static readonly int NEW_PROTECTOR_GET_06 = 606;
    public static readonly int NEW_PROTECTOR_GET_07 = 607;
    public static readonly int NEW_PROTECTOR_GET_08 = 608;
    public static readonly int NEW_PROTECTOR_GET_09 = 609;
    public static readonly int NEW_PROTECTOR_GET_10 = 610;
    public static readonly int NEW_PROTECTOR_GET_11 = 611;
    public static readonly int NEW_PROTECTOR_GET_12 = 612;
    public static readonly int NEW_PROTECTOR_GET_13 = 613;
    public static readonly int NEW_PROTECTOR_GET_14 = 614;
    public static readonly int NEW_PROTECTOR_GET_15 = 615;
    public static readonly int NEW_PROTECTOR_GET_16 = 616;
    public static readonly int NEW_PROTECTOR_GET_17 = 617;
    public static readonly int NEW_PROTECTOR_GET_18 = 618;
    public static readonly int NEW_PROTECTOR_GET_19 = 619;
    public static readonly int NEW_PROTECTOR_GET_20 = 620;
    public static readonly int NEW_PROTECTOR_GET_21 = 621;
    public static readonly int NEW_PROTECTOR_GET_22 = 622;
    public static readonly int NEW_PROTECTOR_GET_23 = 623;
    public static readonly int NEW_PROTECTOR_GET_24 = 624;
    public static readonly int NEW_PROTECTOR_GET_25 = 625;
    public static readonly int NEW_PROTECTOR_GET_26 = 626;
    public static readonly int NEW_PROTECTOR_GET_27 = 627;
    public static readonly int NEW_PROTECTOR_GET_28 = 628;
    public static readonly int NEW_PROTECTOR_GET_29 = 629;
    public static readonly int NEW_PROTECTOR_GET_30 = 630;
    public static readonly int NEW_PROTECTOR_GET_31 = 631;
    public static readonly int NEW_PROTECTOR_GET_32 = 632;
    public static readonly int NEW_PROTECTOR_GET_33 = 633;
    public static readonly int NEW_PROTECTOR_GET_34 = 634;
    public static readonly int NEW_PROTECTOR_GET_35 = 635;
    public static readonly int NEW_PROTECTOR_GET_36 = 636;
    public static readonly int NEW_PROTECTOR_GET_37 = 637;
    public static readonly int NEW_PROTECTOR_GET_38 = 638;
    public static readonly int NEW_PROTECTOR_GET_39 = 639;
    public static readonly int NEW_PROTECTOR_GET_40 = 640;
    public static readonly int NEW_PROTECTOR_GET_41 = 641;
    public static readonly int NEW_PROTECTOR_GET_42 = 642;
    public static readonly int NEW_PROTECTOR_GET_43 = 643;
    public static readonly int NEW_PROTECTOR_GET_44 = 644;
    public static readonly int NEW_PROTECTOR_GET_45 = 645;
    public static readonly int NEW_PROTECTOR_GET_46 = 646;
    public static readonly int NEW_PROTECTOR_GET_47 = 647;
    public static readonly int NEW_PROTECTOR_GET_48 = 648;
    /// <summary>
    /// NEW_PROTECTOR_GET_49 = 649 = 600 + 49, and 6 / 2 − 1 = 2 is the protector kind.
    /// </summary>
    public static readonly int NEW_PROTECTOR_GET_49 = 649;
    public static readonly int NEW_PROTECTOR_GET_50 = 650;
    public static readonly int NEW_PROTECTOR_GET_51 = 651;
    public static readonly int NEW_PROTECTOR_GET_52 = 652;
    public static readonly int NEW_PROTECTOR_GET_53 = 653;
    public static readonly int NEW_PROTECTOR_GET_54 = 654;
    public static readonly int NEW_PROTECTOR_GET_55 = 655;
    public static readonly int NEW_PROTECTOR_GET_56 = 656;
    public static readonly int NEW_PROTECTOR_GET_57 = 657;
    public static readonly int NEW_PROTECTOR_GET_58 = 658;
    public static readonly int NEW_PROTECTOR_GET_59 = 659;
    public static readonly int NEW_PROTECTOR_GET_60 = 660;
    public static readonly int NEW_PROTECTOR_GET_61 = 661;
    public static readonly int NEW_PROTECTOR_GET_62 = 662;
    public static readonly int NEW_PROTECTOR_GET_63 = 663;
    public static readonly int NEW_PROTECTOR_GET_64 = 664;
    public static readonly int NEW_PROTECTOR_GET_65 = 665;
    public static readonly int NEW_PROTECTOR_GET_66 = 666;
    public static readonly int NEW_PROTECTOR_GET_67 = 667;
    public static readonly int NEW_PROTECTOR_GET_68 = 668;
    public static readonly int NEW_PROTECTOR_GET_69 = 669;
    public static readonly int NEW_PROTECTOR_GET_70 = 670;
    public static readonly int NEW_PROTECTOR_GET_71 = 671;
    public static readonly int NEW_PROTECTOR_GET_72 = 672;
    public static readonly int NEW_PROTECTOR_GET_73 = 673;
    public static readonly int NEW_PROTECTOR_GET_74 = 674;
    public static readonly int NEW_PROTECTOR_GET_75 = 675;
    public static readonly int NEW_PROTECTOR_GET_76 = 676;
    public static readonly int NEW_PROTECTOR_GET_77 = 677;
    public static readonly int NEW_PROTECTOR_GET_78 = 678;
    public static readonly int NEW_PROTECTOR_GET_79 = 679;
    public static readonly int NEW_PROTECTOR_GET_80 = 680;
    public static readonly int NEW_PROTECTOR_GET_81 = 681;
    public static readonly int NEW_PROTECTOR_GET_82 = 682;
    public static readonly int NEW_PROTECTOR_GET_83 = 683;
    public static readonly int NEW_PROTECTOR_GET_84 = 684;
    public static readonly int NEW_PROTECTOR_GET_85 = 685;
    public static readonly int NEW_PROTECTOR_GET_86 = 686;
    public static readonly int NEW_PROTECTOR_GET_87 = 687;
    public static readonly int NEW_PROTECTOR_GET_88 = 688;
    public static readonly int NEW_PROTECTOR_GET_89 = 689;
    public static readonly int NEW_PROTECTOR_GET_90 = 690;
    public static readonly int NEW_PROTECTOR_GET_91 = 691;
    public static readonly int NEW_PROTECTOR_GET_92 = 692;
    public static readonly int NEW_PROTECTOR_GET_93 = 693;
    public static readonly int NEW_PROTECTOR_GET_94 = 694;
    public static readonly int NEW_PROTECTOR_GET_95 = 695;
    public static readonly int NEW_PROTECTOR_GET_96 = 696;
    public static readonly int NEW_PROTECTOR_GET_97 = 697;
    public static readonly int NEW_PROTECTOR_GET_98 = 698;
    /// <summary>
    /// NEW_PROTECTOR_GET_99 = 699 ends the protector GET block.
    /// </summary>
    public static readonly int NEW_PROTECTOR_GET_99 = 699;
    /// <summary>
    /// Protector READ values start at 700 = 600 + 100, so NEW_PROTECTOR_GET_49 at 649 pairs with
    /// NEW_PROTECTOR_READ_49 at 749.
    /// </summary>
    public static readonly int NEW_PROTECTOR_READ_00 = 700;
    public static readonly int NEW_PROTECTOR_READ_01 = 701;
    public static readonly int NEW_PROTECTOR_READ_02 = 702;
    public static readonly int NEW_PROTECTOR_READ_03 = 703;
    public static readonly int NEW_PROTECTOR_READ_04 = 704;
    public static readonly int NEW_PROTECTOR_READ_05 = 705;
    public static readonly int NEW_PROTECTOR_READ_06 = 706;
    public static readonly int NEW_PROTECTOR_READ_07 = 707;
    public static readonly int NEW_PROTECTOR_READ_08 = 708;
    public static readonly int NEW_PROTECTOR_READ_09 = 709;
    public static readonly int NEW_PROTECTOR_READ_10 = 710;
    public static readonly int NEW_PROTECTOR_READ_11 = 711;
    public static readonly int NEW_PROTECTOR_READ_12 = 712;
    public static readonly int NEW_PROTECTOR_READ_13 = 713;
    public static readonly int NEW_PROTECTOR_READ_14 = 714;
    public static readonly int NEW_PROTECTOR_READ_15 = 715;
    public static readonly int NEW_PROTECTOR_READ_16 = 716;
    public static readonly int NEW_PROTECTOR_READ_17 = 717;
    public static readonly int NEW_PROTECTOR_READ_18 = 718;
    public static readonly int NEW_PROTECTOR_READ_19 = 719;
    public static readonly int NEW_PROTECTOR_READ_20 = 720;
    public static readonly int NEW_PROTECTOR_READ_21 = 721;
    public static readonly int NEW_PROTECTOR_READ_22 = 722;
    public static readonly int NEW_PROTECTOR_READ_23 = 723;
    public static readonly int NEW_PROTECTOR_READ_24 = 724;
    public static readonly int NEW_PROTECTOR_READ_25 = 725;
    public static readonly int NEW_PROTECTOR_READ_26 = 726;
    public static readonly int NEW_PROTECTOR_READ_27 = 727;
    public static readonly int NEW_PROTECTOR_READ_28 = 728;
    public static readonly int NEW_PROTECTOR_READ_29 = 729;
    public static readonly int NEW_PROTECTOR_READ_30 = 730;
    public static readonly int NEW_PROTECTOR_READ_31 = 731;
    public static readonly int NEW_PROTECTOR_READ_32 = 732;
    public static readonly int NEW_PROTECTOR_READ_33 = 733;
    public static readonly int NEW_PROTECTOR_READ_34 = 734;
    public static readonly int NEW_PROTECTOR_READ_35 = 735;
    public static readonly int NEW_PROTECTOR_READ_36 = 736;
    public static readonly int NEW_PROTECTOR_READ_37 = 737;
    public static readonly int NEW_PROTECTOR_READ_38 = 738;
    public static readonly int NEW_PROTECTOR_READ_39 = 739;
    public static readonly int NEW_PROTECTOR_READ_40 = 740;
    public static readonly int NEW_PROTECTOR_READ_41 = 741;
    public static readonly int NEW_PROTECTOR_READ_42 = 742;
    public static readonly int NEW_PROTECTOR_READ_43 = 743;
    public static readonly int NEW_PROTECTOR_READ_44 = 744;
    public static readonly int NEW_PROTECTOR_READ_45 = 745;
    public static readonly int NEW_PROTECTOR_READ_46 = 746;
    public static readonly int NEW_PROTECTOR_READ_47 = 747;
    public static readonly int NEW_PROTECTOR_READ_48 = 748;
    /// <summary>
    /// NEW_PROTECTOR_READ_49 = 749. Here 7 is odd, so READ; 7 / 2 − 1 = 2 is the protector kind;
    /// and the slot is 49.
    /// </summary>
    public static readonly int NEW_PROTECTOR_READ_49 = 749;
    public static readonly int NEW_PROTECTOR_READ_50 = 750;
    public static readonly int NEW_PROTECTOR_READ_51 = 751;
    public static readonly int NEW_PROTECTOR_READ_52 = 752;
    public static readonly int NEW_PROTECTOR_READ_53 = 753;
    public static readonly int NEW_PROTECTOR_READ_54 = 754;
    public static readonly int NEW_PROTECTOR_READ_55 = 755;
    public static readonly int NEW_PROTECTOR_READ_56 = 756;
    public static readonly int NEW_PROTECTOR_READ_57 = 757;
    public static readonly int NEW_PROTECTOR_READ_58 = 758;
    public static readonly int NEW_PROTECTOR_READ_59 = 759;
    public static readonly int NEW_PROTECTOR_READ_60 = 760;
    public static readonly int NEW_PROTECTOR_READ_61 = 761;
    public static readonly int NEW_PROTECTOR_READ_62 = 762;
    public static readonly int NEW_PROTECTOR_READ_63 = 763;
    public static readonly int NEW_PROTECTOR_READ_64 = 764;
    public static readonly int NEW_PROTECTOR_READ_65 = 765;
    public static readonly int NEW_PROTECTOR_READ_66 = 766;
    public static readonly int NEW_PROTECTOR_READ_67 = 767;
    public static readonly int NEW_PROTECTOR_READ_68 = 768;
    public static readonly int NEW_PROTECTOR_READ_69 = 769;
    public static readonly int NEW_PROTECTOR_READ_70 = 770;
    public static readonly int NEW_PROTECTOR_READ_71 = 771;
    public static readonly int NEW_PROTECTOR_READ_72 = 772;
    public static readonly int NEW_PROTECTOR_READ_73 = 773;
    public static readonly int NEW_PROTECTOR_READ_74 = 774;
    public static readonly int NEW_PROTECTOR_READ_75 = 775;
    public static readonly int NEW_PROTECTOR_READ_76 = 776;
    public static readonly int NEW_PROTECTOR_READ_77 = 777;
    public static readonly int NEW_PROTECTOR_READ_78 = 778;
    public static readonly int NEW_PROTECTOR_READ_79 = 779;
    public static readonly int NEW_PROTECTOR_READ_80 = 780;
    public static readonly int NEW_PROTECTOR_READ_81 = 781;
    public static readonly int NEW_PROTECTOR_READ_82 = 782;
    public static readonly int NEW_PROTECTOR_READ_83 = 783;
    public static readonly int NEW_PROTECTOR_READ_84 = 784;
    public static readonly int NEW_PROTECTOR_READ_85 = 785;
    public static readonly int NEW_PROTECTOR_READ_86 = 786;
    public static readonly int NEW_PROTECTOR_READ_87 = 787;
    public static readonly int NEW_PROTECTOR_READ_88 = 788;
    public static readonly int NEW_PROTECTOR_READ_89 = 789;
    public static readonly int NEW_PROTECTOR_READ_90 = 790;
    public static readonly int NEW_PROTECTOR_READ_91 = 791;
    public static readonly int NEW_PROTECTOR_READ_92 = 792;
    public static readonly int NEW_PROTECTOR_READ_93 = 793;
    public static readonly int NEW_PROTECTOR_READ_94 = 794;
    public static readonly int NEW_PROTECTOR_READ_95 = 795;
    public static readonly int NEW_PROTECTOR_READ_96 = 796;
    public static readonly int NEW_PROTECTOR_READ_97 = 797;
    public static readonly int NEW_PROTECTOR_READ_98 = 798;
    /// <summary>
    /// NEW_PROTECTOR_READ_99 = 799 is the last protector value.
    /// </summary>
    public static readonly int NEW_PROTECTOR_READ_99 = 799;
    /// <summary>
    /// Pet GET values start at 800 = 200 × 4, continuing the step of 200 between kinds. Pets are
    /// the only kind without a shop block: the shop blocks from 1000 hold only items, weapons and
    /// protectors, and 800 + 800 would be 1600, past the last value 1599.
    /// </summary>
    public static readonly int NEW_PET_GET_00 = 800;
    public static readonly int NEW_PET_GET_01 = 801;
    public static readonly int NEW_PET_GET_02 = 802;
    public static readonly int NEW_PET_GET_03 = 803;
    public static readonly int NEW_PET_GET_04 = 804;
    public static readonly int NEW_PET_GET_05 = 805;
    public static readonly int NEW_PET_GET_06 = 806;
    public static readonly int NEW_PET_GET_07 = 807;
    public static readonly int NEW_PET_GET_08 = 808;
    public static readonly int NEW_PET_GET_09 = 809;
    public static readonly int NEW_PET_GET_10 = 810;
    public static readonly int NEW_PET_GET_11 = 811;
    public static readonly int NEW_PET_GET_12 = 812;
    public static readonly int NEW_PET_GET_13 = 813;
    public static readonly int NEW_PET_GET_14 = 814;
    public static readonly int NEW_PET_GET_15 = 815;
    public static readonly int NEW_PET_GET_16 = 816;
    public static readonly int NEW_PET_GET_17 = 817;
    public static readonly int NEW_PET_GET_18 = 818;
    public static readonly int NEW_PET_GET_19 = 819;
    public static readonly int NEW_PET_GET_20 = 820;
    public static readonly int NEW_PET_GET_21 = 821;
    public static readonly int NEW_PET_GET_22 = 822;
    public static readonly int NEW_PET_GET_23 = 823;
    public static readonly int NEW_PET_GET_24 = 824;
    public static readonly int NEW_PET_GET_25 = 825;
    public static readonly int NEW_PET_GET_26 = 826;
    public static readonly int NEW_PET_GET_27 = 827;
    public static readonly int NEW_PET_GET_28 = 828;
    public static readonly int NEW_PET_GET_29 = 829;
    public static readonly int NEW_PET_GET_30 = 830;
    public static readonly int NEW_PET_GET_31 = 831;
    public static readonly int NEW_PET_GET_32 = 832;
    public static readonly int NEW_PET_GET_33 = 833;
    public static readonly int NEW_PET_GET_34 = 834;
    public static readonly int NEW_PET_GET_35 = 835;
    public static readonly int NEW_PET_GET_36 = 836;
    public static readonly int NEW_PET_GET_37 = 837;
    public static readonly int NEW_PET_GET_38 = 838;
    public static readonly int NEW_PET_GET_39 = 839;
    public static readonly int NEW_PET_GET_40 = 840;
    public static readonly int NEW_PET_GET_41 = 841;
    public static readonly int NEW_PET_GET_42 = 842;
    public static readonly int NEW_PET_GET_43 = 843;
    public static readonly int NEW_PET_GET_44 = 844;
    public static readonly int NEW_PET_GET_45 = 845;
    public static readonly int NEW_PET_GET_46 = 846;
    public static readonly int NEW_PET_GET_47 = 847;
    public static readonly int NEW_PET_GET_48 = 848;
    /// <summary>
    /// NEW_PET_GET_49 = 849, and 8 / 2 − 1 = 3 is the pet kind.
    /// </summary>
    public static readonly int NEW_PET_GET_49 = 849;
    public static readonly int NEW_PET_GET_50 = 850;
    public static readonly int NEW_PET_GET_51 = 851;
    public static readonly int NEW_PET_GET_52 = 852;
    public static readonly int NEW_PET_GET_53 = 853;
    public static readonly int NEW_PET_GET_54 = 854;
    public static readonly int NEW_PET_GET_55 = 855;
    public static readonly int NEW_PET_GET_56 = 856;
    public static readonly int NEW_PET_GET_57 = 857;
    public static readonly int NEW_PET_GET_58 = 858;
    public static readonly int NEW_PET_GET_59 = 859;
    public static readonly int NEW_PET_GET_60 = 860;
    public static readonly int NEW_PET_GET_61 = 861;
    public static readonly int NEW_PET_GET_62 = 862;
    public static readonly int NEW_PET_GET_63 = 863;
    public static readonly int NEW_PET_GET_64 = 864;
    public static readonly int NEW_PET_GET_65 = 865;
    public static readonly int NEW_PET_GET_66 = 866;
    public static readonly int NEW_PET_GET_67 = 867;
    public static readonly int NEW_PET_GET_68 = 868;
    public static readonly int NEW_PET_GET_69 = 869;
    public static readonly int NEW_PET_GET_70 = 870;
    public static readonly int NEW_PET_GET_71 = 871;
    public static readonly int NEW_PET_GET_72 = 872;
    public static readonly int NEW_PET_GET_73 = 873;
    public static readonly int NEW_PET_GET_74 = 874;
    public static readonly int NEW_PET_GET_75 = 875;
    public static readonly int NEW_PET_GET_76 = 876;
    public static readonly int NEW_PET_GET_77 = 877;
    public static readonly int NEW_PET_GET_78 = 878;
    public static readonly int NEW_PET_GET_79 = 879;
    public static readonly int NEW_PET_GET_80 = 880;
    public static readonly int NEW_PET_GET_81 = 881;
    public static readonly int NEW_PET_GET_82 = 882;
    public static readonly int NEW_PET_GET_83 = 883;
    public static readonly int NEW_PET_GET_84 = 884;
    public static readonly int NEW_PET_GET_85 = 885;
    public static readonly int NEW_PET_GET_86 = 886;
    public static readonly int NEW_PET_GET_87 = 887;
    public static readonly int NEW_PET_GET_88 = 888;
    public static readonly int NEW_PET_GET_89 = 889;
    public static readonly int NEW_PET_GET_90 = 890;
    public static readonly int NEW_PET_GET_91 = 891;
    public static readonly int NEW_PET_GET_92 = 892;
    public static readonly int NEW_PET_GET_93 = 893;
    public static readonly int NEW_PET_GET_94 = 894;
    public static readonly int NEW_PET_GET_95 = 895;
    public static readonly int NEW_PET_GET_96 = 896;
    public static readonly int NEW_PET_GET_97 = 897;
    public static readonly int NEW_PET_GET_98 = 898;
    /// <summary>
    /// NEW_PET_GET_99 = 899 ends the pet GET block.
    /// </summary>
    public static readonly int NEW_PET_GET_99 = 899;
    /// <summary>
    /// Pet READ values start at 900, following NEW_PET_GET_n + 100 = NEW_PET_READ_n; for example,
    /// 849 → 949.
    /// </summary>
    public static readonly int NEW_PET_READ_00 = 900;
    public static readonly int NEW_PET_READ_01 = 901;
    public static readonly int NEW_PET_READ_02 = 902;
    public static readonly int NEW_PET_READ_03 = 903;
    public static readonly int NEW_PET_READ_04 = 904;
    public static readonly int NEW_PET_READ_05 = 905;
    public static readonly int NEW_PET_READ_06 = 906;
    public static readonly int NEW_PET_READ_07 = 907;
    public static readonly int NEW_PET_READ_08 = 908;
    public static readonly int NEW_PET_READ_09 = 909;
    public static readonly int NEW_PET_READ_10 = 910;
    public static readonly int NEW_PET_READ_11 = 911;
    public static readonly int NEW_PET_READ_12 = 912;
    public static readonly int NEW_PET_READ_13 = 913;
    public static readonly int NEW_PET_READ_14 = 914;
    public static readonly int NEW_PET_READ_15 = 915;
    public static readonly int NEW_PET_READ_16 = 916;
    public static readonly int NEW_PET_READ_17 = 917;
    public static readonly int NEW_PET_READ_18 = 918;
    public static readonly int NEW_PET_READ_19 = 919;
    public static readonly int NEW_PET_READ_20 = 920;
    public static readonly int NEW_PET_READ_21 = 921;
    public static readonly int NEW_PET_READ_22 = 922;
    public static readonly int NEW_PET_READ_23 = 923;
    public static readonly int NEW_PET_READ_24 = 924;
    public static readonly int NEW_PET_READ_25 = 925;
    public static readonly int NEW_PET_READ_26 = 926;
    public static readonly int NEW_PET_READ_27 = 927;
    public static readonly int NEW_PET_READ_28 = 928;
    public static readonly int NEW_PET_READ_29 = 929;
    public static readonly int NEW_PET_READ_30 = 930;
    public static readonly int NEW_PET_READ_31 = 931;
    public static readonly int NEW_PET_READ_32 = 932;
    public static readonly int NEW_PET_READ_33 = 933;
    public static readonly int NEW_PET_READ_34 = 934;
    public static readonly int NEW_PET_READ_35 = 935;
    public static readonly int NEW_PET_READ_36 = 936;
    public static readonly int NEW_PET_READ_37 = 937;
    public static readonly int NEW_PET_READ_38 = 938;
    public static readonly int NEW_PET_READ_39 = 939;
    public static readonly int NEW_PET_READ_40 = 940;
    public static readonly int NEW_PET_READ_41 = 941;
    public static readonly int NEW_PET_READ_42 = 942;
    public static readonly int NEW_PET_READ_43 = 943;
    public static readonly int NEW_PET_READ_44 = 944;
    public static readonly int NEW_PET_READ_45 = 945;
    public static readonly int NEW_PET_READ_46 = 946;
    public static readonly int NEW_PET_READ_47 = 947;
    public static readonly int NEW_PET_READ_48 = 948;
    /// <summary>
    /// NEW_PET_READ_49 = 949. Here 9 is odd, so READ, and 9 / 2 − 1 = 3 in integer division is the
    /// pet kind.
    /// </summary>
    public static readonly int NEW_PET_READ_49 = 949;
    public static readonly int NEW_PET_READ_50 = 950;
    public static readonly int NEW_PET_READ_51 = 951;
    public static readonly int NEW_PET_READ_52 = 952;
    public static readonly int NEW_PET_READ_53 = 953;
    public static readonly int NEW_PET_READ_54 = 954;
    public static readonly int NEW_PET_READ_55 = 955;
    public static readonly int NEW_PET_READ_56 = 956;
    public static readonly int NEW_PET_READ_57 = 957;
    public static readonly int NEW_PET_READ_58 = 958;
    public static readonly int NEW_PET_READ_59 = 959;
    public static readonly int NEW_PET_READ_60 = 960;
    public static readonly int NEW_PET_READ_61 = 961;
    public static readonly int NEW_PET_READ_62 = 962;
    public static readonly int NEW_PET_READ_63 = 963;
    public static readonly int NEW_PET_READ_64 = 964;
    public static readonly int NEW_PET_READ_65 = 965;
    public static readonly int NEW_PET_READ_66 = 966;
    public static readonly int NEW_PET_READ_67 = 967;
    public static readonly int NEW_PET_READ_68 = 968;
    public static readonly int NEW_PET_READ_69 = 969;
    public static readonly int NEW_PET_READ_70 = 970;
    public static readonly int NEW_PET_READ_71 = 971;
    public static readonly int NEW_PET_READ_72 = 972;
    public static readonly int NEW_PET_READ_73 = 973;
    public static readonly int NEW_PET_READ_74 = 974;
    public static readonly int NEW_PET_READ_75 = 975;
    public static readonly int NEW_PET_READ_76 = 976;
    public static readonly int NEW_PET_READ_77 = 977;
    public static readonly int NEW_PET_READ_78 = 978;
    public static readonly int NEW_PET_READ_79 = 979;
    public static readonly int NEW_PET_READ_80 = 980;
    public static readonly int NEW_PET_READ_81 = 981;
    public static readonly int NEW_PET_READ_82 = 982;
    public static readonly int NEW_PET_READ_83 = 983;
    public static readonly int NEW_PET_READ_84 = 984;
    public static readonly int NEW_PET_READ_85 = 985;
    public static readonly int NEW_PET_READ_86 = 986;
    public static readonly int NEW_PET_READ_87 = 987;
    public static readonly int NEW_PET_READ_88 = 988;
    public static readonly int NEW_PET_READ_89 = 989;
    public static readonly int NEW_PET_READ_90 = 990;
    public static readonly int NEW_PET_READ_91 = 991;
    public static readonly int NEW_PET_READ_92 = 992;
    public static readonly int NEW_PET_READ_93 = 993;
    public static readonly int NEW_PET_READ_94 = 994;
    public static readonly int NEW_PET_READ_95 = 995;
    public static readonly int NEW_PET_READ_96 = 996;
    public static readonly int NEW_PET_READ_97 = 997;
    public static readonly int NEW_PET_READ_98 = 998;
    /// <summary>
    /// NEW_PET_READ_99 = 999 is the last non-shop value; every value from 1000 belongs to a shop
    /// block.
    /// </summary>
    public static readonly int NEW_PET_READ_99 = 999;
    /// <summary>
    /// Shop item GET values start at 1000, which is 800 above NEW_ITEM_GET_00. The same step of 800
    /// holds for weapons and protectors. For any slot n, NEW_SHOP_ITEM_GET_n = NEW_ITEM_GET_n + 800
    /// (so 212 → 1012), and likewise NEW_SHOP_WEAPON_READ_n = NEW_WEAPON_READ_n + 800.
    /// </summary>
    public static readonly int NEW_SHOP_ITEM_GET_00 = 1000;
    public static readonly int NEW_SHOP_ITEM_GET_01 = 1001;
    public static readonly int NEW_SHOP_ITEM_GET_02 = 1002;
    public static readonly int NEW_SHOP_ITEM_GET_03 = 1003;
    public static readonly int NEW_SHOP_ITEM_GET_04 = 1004;
    public static readonly int NEW_SHOP_ITEM_GET_05 = 1005;
    public static readonly int NEW_SHOP_ITEM_GET_06 = 1006;
    public static readonly int NEW_SHOP_ITEM_GET_07 = 1007;
    public static readonly int NEW_SHOP_ITEM_GET_08 = 1008;
    public static readonly int NEW_SHOP_ITEM_GET_09 = 1009;
    public static readonly int NEW_SHOP_ITEM_GET_10 = 1010;
    public static readonly int NEW_SHOP_ITEM_GET_11 = 1011;
    public static readonly int NEW_SHOP_ITEM_GET_12 = 1012;
    public static readonly int NEW_SHOP_ITEM_GET_13 = 1013;
    public static readonly int NEW_SHOP_ITEM_GET_14 = 1014;
    public static readonly int NEW_SHOP_ITEM_GET_15 = 1015;
    public static readonly int NEW_SHOP_ITEM_GET_16 = 1016;
    public static readonly int NEW_SHOP_ITEM_GET_17 = 1017;
    public static readonly int NEW_SHOP_ITEM_GET_18 = 1018;
    public static readonly int NEW_SHOP_ITEM_GET_19 = 1019;
    public static readonly int NEW_SHOP_ITEM_GET_20 = 1020;
    public static readonly int NEW_SHOP_ITEM_GET_21 = 1021;
    public static readonly int NEW_SHOP_ITEM_GET_22 = 1022;
    public static readonly int NEW_SHOP_ITEM_GET_23 = 1023;
    public static readonly int NEW_SHOP_ITEM_GET_24 = 1024;
    public static readonly int NEW_SHOP_ITEM_GET_25 = 1025;
    public static readonly int NEW_SHOP_ITEM_GET_26 = 1026;
    public static readonly int NEW_SHOP_ITEM_GET_27 = 1027;
    public static readonly int NEW_SHOP_ITEM_GET_28 = 1028;
    public static readonly int NEW_SHOP_ITEM_GET_29 = 1029;
    public static readonly int NEW_SHOP_ITEM_GET_30 = 1030;
    public static readonly int NEW_SHOP_ITEM_GET_31 = 1031;
    public static readonly int NEW_SHOP_ITEM_GET_32 = 1032;
    public static readonly int NEW_SHOP_ITEM_GET_33 = 1033;
    public static readonly int NEW_SHOP_ITEM_GET_34 = 1034;
    public static readonly int NEW_SHOP_ITEM_GET_35 = 1035;
    public static readonly int NEW_SHOP_ITEM_GET_36 = 1036;
    /// <summary>
    /// NEW_SHOP_ITEM_GET_37 = 1037. Here 1037 / 100 = 10 is even, so GET; 10 / 2 − 1 = 4 is the
    /// shop item kind; and the slot is 37.
    /// </summary>
    public static readonly int NEW_SHOP_ITEM_GET_37 = 1037;
    public static readonly int NEW_SHOP_ITEM_GET_38 = 1038;
    public static readonly int NEW_SHOP_ITEM_GET_39 = 1039;
    public static readonly int NEW_SHOP_ITEM_GET_40 = 1040;
    public static readonly int NEW_SHOP_ITEM_GET_41 = 1041;
    public static readonly int NEW_SHOP_ITEM_GET_42 = 1042;
    public static readonly int NEW_SHOP_ITEM_GET_43 = 1043;
    public static readonly int NEW_SHOP_ITEM_GET_44 = 1044;
    public static readonly int NEW_SHOP_ITEM_GET_45 = 1045;
    public static readonly int NEW_SHOP_ITEM_GET_46 = 1046;
    public static readonly int NEW_SHOP_ITEM_GET_47 = 1047;
    public static readonly int NEW_SHOP_ITEM_GET_48 = 1048;
    public static readonly int NEW_SHOP_ITEM_GET_49 = 1049;
    public static readonly int NEW_SHOP_ITEM_GET_50 = 1050;
    public static readonly int NEW_SHOP_ITEM_GET_51 = 1051;
    public static readonly int NEW_SHOP_ITEM_GET_52 = 1052;
    public static readonly int NEW_SHOP_ITEM_GET_53 = 1053;
    public static readonly int NEW_SHOP_ITEM_GET_54 = 1054;
    public static readonly int NEW_SHOP_ITEM_GET_55 = 1055;
    public static readonly int NEW_SHOP_ITEM_GET_56 = 1056;
    public static readonly int NEW_SHOP_ITEM_GET_57 = 1057;
    public static readonly int NEW_SHOP_ITEM_GET_58 = 1058;
    public static readonly int NEW_SHOP_ITEM_GET_59 = 1059;
    public static readonly int NEW_SHOP_ITEM_GET_60 = 1060;
    public static readonly int NEW_SHOP_ITEM_GET_61 = 1061;
    public static readonly int NEW_SHOP_ITEM_GET_62 = 1062;
    public static readonly int NEW_SHOP_ITEM_GET_63 = 1063;
    public static readonly int NEW_SHOP_ITEM_GET_64 = 1064;
    public static readonly int NEW_SHOP_ITEM_GET_65 = 1065;
    public static readonly int NEW_SHOP_ITEM_GET_66 = 1066;
    public static readonly int NEW_SHOP_ITEM_GET_67 = 1067;
    public static readonly int NEW_SHOP_ITEM_GET_68 = 1068;
    public static readonly int NEW_SHOP_ITEM_GET_69 = 1069;
    public static readonly int NEW_SHOP_ITEM_GET_70 = 1070;
    public static readonly int NEW_SHOP_ITEM_GET_71 = 1071;
    public static readonly int NEW_SHOP_ITEM_GET_72 = 1072;
    public static readonly int NEW_SHOP_ITEM_GET_73 = 1073;
    public static readonly int NEW_SHOP_ITEM_GET_74 = 1074;
    public static readonly int NEW_SHOP_ITEM_GET_75 = 1075;
    public static readonly int NEW_SHOP_ITEM_GET_76 = 1076;
    public static readonly int NEW_SHOP_ITEM_GET_77 = 1077;
    public static readonly int NEW_SHOP_ITEM_GET_78 = 1078;
    public static readonly int NEW_SHOP_ITEM_GET_79 = 1079;
    public static readonly int NEW_SHOP_ITEM_GET_80 = 1080;
    public static readonly int NEW_SHOP_ITEM_GET_81 = 1081;
    public static readonly int NEW_SHOP_ITEM_GET_82 = 1082;
    public static readonly int NEW_SHOP_ITEM_GET_83 = 1083;
    public static readonly int NEW_SHOP_ITEM_GET_84 = 1084;
    public static readonly int NEW_SHOP_ITEM_GET_85 = 1085;
    public static readonly int NEW_SHOP_ITEM_GET_86 = 1086;
    public static readonly int NEW_SHOP_ITEM_GET_87 = 1087;
    public static readonly int NEW_SHOP_ITEM_GET_88 = 1088;
    public static readonly int NEW_SHOP_ITEM_GET_89 = 1089;
    public static readonly int NEW_SHOP_ITEM_GET_90 = 1090;
    public static readonly int NEW_SHOP_ITEM_GET_91 = 1091;
    public static readonly int NEW_SHOP_ITEM_GET_92 = 1092;
    public static readonly int NEW_SHOP_ITEM_GET_93 = 1093;
    public static readonly int NEW_SHOP_ITEM_GET_94 = 1094;
    public static readonly int NEW_SHOP_ITEM_GET_95 = 1095;
    public static readonly int NEW_SHOP_ITEM_GET_96 = 1096;
    public static readonly int NEW_SHOP_ITEM_GET_97 = 1097;
    public static readonly int NEW_SHOP_ITEM_GET_98 = 1098;
    /// <summary>
    /// NEW_SHOP_ITEM_GET_99 = 1099, which is NEW_ITEM_GET_99 (299) + 800.
    /// </summary>
    public static readonly int NEW_SHOP_ITEM_GET_99 = 1099;
    /// <summary>
    /// Shop item READ values start at 1100, 100 above their GET block as for every other kind; for
    /// example, 1037 → 1137.
    /// </summary>
    public static readonly int NEW_SHOP_ITEM_READ_00 = 1100;
    public static readonly int NEW_SHOP_ITEM_READ_01 = 1101;
    public static readonly int NEW_SHOP_ITEM_READ_02 = 1102;
    public static readonly int NEW_SHOP_ITEM_READ_03 = 1103;
    public static readonly int NEW_SHOP_ITEM_READ_04 = 1104;
    public static readonly int NEW_SHOP_ITEM_READ_05 = 1105;
    public static readonly int NEW_SHOP_ITEM_READ_06 = 1106;
    public static readonly int NEW_SHOP_ITEM_READ_07 = 1107;
    public static readonly int NEW_SHOP_ITEM_READ_08 = 1108;
    public static readonly int NEW_SHOP_ITEM_READ_09 = 1109;
    public static readonly int NEW_SHOP_ITEM_READ_10 = 1110;
    public static readonly int NEW_SHOP_ITEM_READ_11 = 1111;
    public static readonly int NEW_SHOP_ITEM_READ_12 = 1112;
    public static readonly int NEW_SHOP_ITEM_READ_13 = 1113;
    public static readonly int NEW_SHOP_ITEM_READ_14 = 1114;
    public static readonly int NEW_SHOP_ITEM_READ_15 = 1115;
    public static readonly int NEW_SHOP_ITEM_READ_16 = 1116;
    public static readonly int NEW_SHOP_ITEM_READ_17 = 1117;
    public static readonly int NEW_SHOP_ITEM_READ_18 = 1118;
    public static readonly int NEW_SHOP_ITEM_READ_19 = 1119;
    public static readonly int NEW_SHOP_ITEM_READ_20 = 1120;
    public static readonly int NEW_SHOP_ITEM_READ_21 = 1121;
    public static readonly int NEW_SHOP_ITEM_READ_22 = 1122;
    public static readonly int NEW_SHOP_ITEM_READ_23 = 1123;
    public static readonly int NEW_SHOP_ITEM_READ_24 = 1124;
    public static readonly int NEW_SHOP_ITEM_READ_25 = 1125;
    public static readonly int NEW_SHOP_ITEM_READ_26 = 1126;
    public static readonly int NEW_SHOP_ITEM_READ_27 = 1127;
    public static readonly int NEW_SHOP_ITEM_READ_28 = 1128;
    public static readonly int NEW_SHOP_ITEM_READ_29 = 1129;
    public static readonly int NEW_SHOP_ITEM_READ_30 = 1130;
    public static readonly int NEW_SHOP_ITEM_READ_31 = 1131;
    public static readonly int NEW_SHOP_ITEM_READ_32 = 1132;
    public static readonly int NEW_SHOP_ITEM_READ_33 = 1133;
    public static readonly int NEW_SHOP_ITEM_READ_34 = 1134;
    public static readonly int NEW_SHOP_ITEM_READ_35 = 1135;
    public static readonly int NEW_SHOP_ITEM_READ_36 = 1136;
    /// <summary>
    /// NEW_SHOP_ITEM_READ_37 = 1137. Here 11 is odd, so READ, and 11 / 2 − 1 = 4 is the shop item
    /// kind. The value also equals NEW_ITEM_READ_37 (337) + 800.
    /// </summary>
    public static readonly int NEW_SHOP_ITEM_READ_37 = 1137;
    public static readonly int NEW_SHOP_ITEM_READ_38 = 1138;
    public static readonly int NEW_SHOP_ITEM_READ_39 = 1139;
    public static readonly int NEW_SHOP_ITEM_READ_40 = 1140;
    public static readonly int NEW_SHOP_ITEM_READ_41 = 1141;
    public static readonly int NEW_SHOP_ITEM_READ_42 = 1142;
    public static readonly int NEW_SHOP_ITEM_READ_43 = 1143;
    public static readonly int NEW_SHOP_ITEM_READ_44 = 1144;
    public static readonly int NEW_SHOP_ITEM_READ_45 = 1145;
    public static readonly int NEW_SHOP_ITEM_READ_46 = 1146;
    public static readonly int NEW_SHOP_ITEM_READ_47 = 1147;
    public static readonly int NEW_SHOP_ITEM_READ_48 = 1148;
    public static readonly int NEW_SHOP_ITEM_READ_49 = 1149;
    public static readonly int NEW_SHOP_ITEM_READ_50 = 1150;
    public static readonly int NEW_SHOP_ITEM_READ_51 = 1151;
    public static readonly int NEW_SHOP_ITEM_READ_52 = 1152;
    public static readonly int NEW_SHOP_ITEM_READ_53 = 1153;
    public static readonly int NEW_SHOP_ITEM_READ_54 = 1154;
    public static readonly int NEW_SHOP_ITEM_READ_55 = 1155;
    public static readonly int NEW_SHOP_ITEM_READ_56 = 1156;
    public static readonly int NEW_SHOP_ITEM_READ_57 = 1157;
    public static readonly int NEW_SHOP_ITEM_READ_58 = 1158;
    public static readonly int NEW_SHOP_ITEM_READ_59 = 1159;
    public static readonly int NEW_SHOP_ITEM_READ_60 = 1160;
    public static readonly int NEW_SHOP_ITEM_READ_61 = 1161;
    public static readonly int NEW_SHOP_ITEM_READ_62 = 1162;
    public static readonly int NEW_SHOP_ITEM_READ_63 = 1163;
    public static readonly int NEW_SHOP_ITEM_READ_64 = 1164;
    public static readonly int NEW_SHOP_ITEM_READ_65 = 1165;
    public static readonly int NEW_SHOP_ITEM_READ_66 = 1166;
    public static readonly int NEW_SHOP_ITEM_READ_67 = 1167;
    public static readonly int NEW_SHOP_ITEM_READ_68 = 1168;
    public static readonly int NEW_SHOP_ITEM_READ_69 = 1169;
    public static readonly int NEW_SHOP_ITEM_READ_70 = 1170;
    public static readonly int NEW_SHOP_ITEM_READ_71 = 1171;
    public static readonly int NEW_SHOP_ITEM_READ_72 = 1172;
    public static readonly int NEW_SHOP_ITEM_READ_73 = 1173;
    public static readonly int NEW_SHOP_ITEM_READ_74 = 1174;
    public static readonly int NEW_SHOP_ITEM_READ_75 = 1175;
    public static readonly int NEW_SHOP_ITEM_READ_76 = 1176;
    public static readonly int NEW_SHOP_ITEM_READ_77 = 1177;
    public static readonly int NEW_SHOP_ITEM_READ_78 = 1178;
    public static readonly int NEW_SHOP_ITEM_READ_79 = 1179;
    public static readonly int NEW_SHOP_ITEM_READ_80 = 1180;
    public static readonly int NEW_SHOP_ITEM_READ_81 = 1181;
    public static readonly int NEW_SHOP_ITEM_READ_82 = 1182;
    public static readonly int NEW_SHOP_ITEM_READ_83 = 1183;
    public static readonly int NEW_SHOP_ITEM_READ_84 = 1184;
    public static readonly int NEW_SHOP_ITEM_READ_85 = 1185;
    public static readonly int NEW_SHOP_ITEM_READ_86 = 1186;
    public static readonly int NEW_SHOP_ITEM_READ_87 = 1187;
    public static readonly int NEW_SHOP_ITEM_READ_88 = 1188;
    public static readonly int NEW_SHOP_ITEM_READ_89 = 1189;
    public static readonly int NEW_SHOP_ITEM_READ_90 = 1190;
    public static readonly int NEW_SHOP_ITEM_READ_91 = 1191;
    public static readonly int NEW_SHOP_ITEM_READ_92 = 1192;
    public static readonly int NEW_SHOP_ITEM_READ_93 = 1193;
    public static readonly int NEW_SHOP_ITEM_READ_94 = 1194;
    public static readonly int NEW_SHOP_ITEM_READ_95 = 1195;
    public static readonly int NEW_SHOP_ITEM_READ_96 = 1196;
    public static readonly int NEW_SHOP_ITEM_READ_97 = 1197;
    public static readonly int NEW_SHOP_ITEM_READ_98 = 1198;
    /// <summary>
    /// NEW_SHOP_ITEM_READ_99 = 1199 ends the shop item values.
    /// </summary>
    public static readonly int NEW_SHOP_ITEM_READ_99 = 1199;
    /// <summary>
    /// Shop weapon GET values start at 1200, which is NEW_WEAPON_GET_00 (400) + 800 and also
    /// NEW_SHOP_ITEM_GET_00 (1000) + 200. This keeps the step of 200 between kinds inside the shop
    /// range.
    /// </summary>
    public static readonly int NEW_SHOP_WEAPON_GET_00 = 1200;
    public static readonly int NEW_SHOP_WEAPON_GET_01 = 1201;
    public static readonly int NEW_SHOP_WEAPON_GET_02 = 1202;
    public static readonly int NEW_SHOP_WEAPON_GET_03 = 1203;
    public static readonly int NEW_SHOP_WEAPON_GET_04 = 1204;
    public static readonly int NEW_SHOP_WEAPON_GET_05 = 1205;
    public static readonly int NEW_SHOP_WEAPON_GET_06 = 1206;
    public static readonly int NEW_SHOP_WEAPON_GET_07 = 1207;
    public static readonly int NEW_SHOP_WEAPON_GET_08 = 1208;
    public static readonly int NEW_SHOP_WEAPON_GET_09 = 1209;
    public static readonly int NEW_SHOP_WEAPON_GET_10 = 1210;
    public static readonly int NEW_SHOP_WEAPON_GET_11 = 1211;
    public static readonly int NEW_SHOP_WEAPON_GET_12 = 1212;
    public static readonly int NEW_SHOP_WEAPON_GET_13 = 1213;
    public static readonly int NEW_SHOP_WEAPON_GET_14 = 1214;
    public static readonly int NEW_SHOP_WEAPON_GET_15 = 1215;
    public static readonly int NEW_SHOP_WEAPON_GET_16 = 1216;
    public static readonly int NEW_SHOP_WEAPON_GET_17 = 1217;
    public static readonly int NEW_SHOP_WEAPON_GET_18 = 1218;
    public static readonly int NEW_SHOP_WEAPON_GET_19 = 1219;
    public static readonly int NEW_SHOP_WEAPON_GET_20 = 1220;
    public static readonly int NEW_SHOP_WEAPON_GET_21 = 1221;
    public static readonly int NEW_SHOP_WEAPON_GET_22 = 1222;
    public static readonly int NEW_SHOP_WEAPON_GET_23 = 1223;
    public static readonly int NEW_SHOP_WEAPON_GET_24 = 1224;
    public static readonly int NEW_SHOP_WEAPON_GET_25 = 1225;
    public static readonly int NEW_SHOP_WEAPON_GET_26 = 1226;
    public static readonly int NEW_SHOP_WEAPON_GET_27 = 1227;
    public static readonly int NEW_SHOP_WEAPON_GET_28 = 1228;
    public static readonly int NEW_SHOP_WEAPON_GET_29 = 1229;
    public static readonly int NEW_SHOP_WEAPON_GET_30 = 1230;
    public static readonly int NEW_SHOP_WEAPON_GET_31 = 1231;
    public static readonly int NEW_SHOP_WEAPON_GET_32 = 1232;
    public static readonly int NEW_SHOP_WEAPON_GET_33 = 1233;
    public static readonly int NEW_SHOP_WEAPON_GET_34 = 1234;
    public static readonly int NEW_SHOP_WEAPON_GET_35 = 1235;
    public static readonly int NEW_SHOP_WEAPON_GET_36 = 1236;
    /// <summary>
    /// NEW_SHOP_WEAPON_GET_37 = 1237. Here 12 is even, so GET, and 12 / 2 − 1 = 5 is the shop
    /// weapon kind.
    /// </summary>
    public static readonly int NEW_SHOP_WEAPON_GET_37 = 1237;
    public static readonly int NEW_SHOP_WEAPON_GET_38 = 1238;
    public static readonly int NEW_SHOP_WEAPON_GET_39 = 1239;
    public static readonly int NEW_SHOP_WEAPON_GET_40 = 1240;
    public static readonly int NEW_SHOP_WEAPON_GET_41 = 1241;
    public static readonly int NEW_SHOP_WEAPON_GET_42 = 1242;
    public static readonly int NEW_SHOP_WEAPON_GET_43 = 1243;
    public static readonly int NEW_SHOP_WEAPON_GET_44 = 1244;
    public static readonly int NEW_SHOP_WEAPON_GET_45 = 1245;
    public static readonly int NEW_SHOP_WEAPON_GET_46 = 1246;
    public static readonly int NEW_SHOP_WEAPON_GET_47 = 1247;
    public static readonly int NEW_SHOP_WEAPON_GET_48 = 1248;
    public static readonly int NEW_SHOP_WEAPON_GET_49 = 1249;
    public static readonly int NEW_SHOP_WEAPON_GET_50 = 1250;
    public static readonly int NEW_SHOP_WEAPON_GET_51 = 1251;
    public static readonly int NEW_SHOP_WEAPON_GET_52 = 1252;
    public static readonly int NEW_SHOP_WEAPON_GET_53 = 1253;
    public static readonly int NEW_SHOP_WEAPON_GET_54 = 1254;
    public static readonly int NEW_SHOP_WEAPON_GET_55 = 1255;
    public static readonly int NEW_SHOP_WEAPON_GET_56 = 1256;
    public static readonly int NEW_SHOP_WEAPON_GET_57 = 1257;
    public static readonly int NEW_SHOP_WEAPON_GET_58 = 1258;
    public static readonly int NEW_SHOP_WEAPON_GET_59 = 1259;
    public static readonly int NEW_SHOP_WEAPON_GET_60 = 1260;
    public static readonly int NEW_SHOP_WEAPON_GET_61 = 1261;
    public static readonly int NEW_SHOP_WEAPON_GET_62 = 1262;
    public static readonly int NEW_SHOP_WEAPON_GET_63 = 1263;
    public static readonly int NEW_SHOP_WEAPON_GET_64 = 1264;
    public static readonly int NEW_SHOP_WEAPON_GET_65 = 1265;
    public static readonly int NEW_SHOP_WEAPON_GET_66 = 1266;
    public static readonly int NEW_SHOP_WEAPON_GET_67 = 1267;
    public static readonly int NEW_SHOP_WEAPON_GET_68 = 1268;
    public static readonly int NEW_SHOP_WEAPON_GET_69 = 1269;
    public static readonly int NEW_SHOP_WEAPON_GET_70 = 1270;
    public static readonly int NEW_SHOP_WEAPON_GET_71 = 1271;
    public static readonly int NEW_SHOP_WEAPON_GET_72 = 1272;
    public static readonly int NEW_SHOP_WEAPON_GET_73 = 1273;
    public static readonly int NEW_SHOP_WEAPON_GET_74 = 1274;
    public static readonly int NEW_SHOP_WEAPON_GET_75 = 1275;
    public static readonly int NEW_SHOP_WEAPON_GET_76 = 1276;
    public static readonly int NEW_SHOP_WEAPON_GET_77 = 1277;
    public static readonly int NEW_SHOP_WEAPON_GET_78 = 1278;
    public static readonly int NEW_SHOP_WEAPON_GET_79 = 1279;
    public static readonly int NEW_SHOP_WEAPON_GET_80 = 1280;
    public static readonly int NEW_SHOP_WEAPON_GET_81 = 1281;
    public static readonly int NEW_SHOP_WEAPON_GET_82 = 1282;
    public static readonly int NEW_SHOP_WEAPON_GET_83 = 1283;
    public static readonly int NEW_SHOP_WEAPON_GET_84 = 1284;
    public static readonly int NEW_SHOP_WEAPON_GET_85 = 1285;
    public static readonly int NEW_SHOP_WEAPON_GET_86 = 1286;
    public static readonly int NEW_SHOP_WEAPON_GET_87 = 1287;
    public static readonly int NEW_SHOP_WEAPON_GET_88 = 1288;
    public static readonly int NEW_SHOP_WEAPON_GET_89 = 1289;
    public static readonly int NEW_SHOP_WEAPON_GET_90 = 1290;
    public static readonly int NEW_SHOP_WEAPON_GET_91 = 1291;
    public static readonly int NEW_SHOP_WEAPON_GET_92 = 1292;
    public static readonly int NEW_SHOP_WEAPON_GET_93 = 1293;
    public static readonly int NEW_SHOP_WEAPON_GET_94 = 1294;
    public static readonly int NEW_SHOP_WEAPON_GET_95 = 1295;
    public static readonly int NEW_SHOP_WEAPON_GET_96 = 1296;
    public static readonly int NEW_SHOP_WEAPON_GET_97 = 1297;
    public static readonly int NEW_SHOP_WEAPON_GET_98 = 1298;
    /// <summary>
    /// NEW_SHOP_WEAPON_GET_99 = 1299, which is NEW_WEAPON_GET_99 (499) + 800.
    /// </summary>
    public static readonly int NEW_SHOP_WEAPON_GET_99 = 1299;
    /// <summary>
    /// Shop weapon READ values start at 1300. For slot 37 the four weapon values are 437, 537, 1237
    /// and 1337: GET and READ, then each shifted by 800 for the shop.
    /// </summary>
    public static readonly int NEW_SHOP_WEAPON_READ_00 = 1300;
    public static readonly int NEW_SHOP_WEAPON_READ_01 = 1301;
    public static readonly int NEW_SHOP_WEAPON_READ_02 = 1302;
    public static readonly int NEW_SHOP_WEAPON_READ_03 = 1303;
    public static readonly int NEW_SHOP_WEAPON_READ_04 = 1304;
    public static readonly int NEW_SHOP_WEAPON_READ_05 = 1305;
    public static readonly int NEW_SHOP_WEAPON_READ_06 = 1306;
    public static readonly int NEW_SHOP_WEAPON_READ_07 = 1307;
    public static readonly int NEW_SHOP_WEAPON_READ_08 = 1308;
    public static readonly int NEW_SHOP_WEAPON_READ_09 = 1309;
    public static readonly int NEW_SHOP_WEAPON_READ_10 = 1310;
    public static readonly int NEW_SHOP_WEAPON_READ_11 = 1311;
    public static readonly int NEW_SHOP_WEAPON_READ_12 = 1312;
    public static readonly int NEW_SHOP_WEAPON_READ_13 = 1313;
    public static readonly int NEW_SHOP_WEAPON_READ_14 = 1314;
    public static readonly int NEW_SHOP_WEAPON_READ_15 = 1315;
    public static readonly int NEW_SHOP_WEAPON_READ_16 = 1316;
    public static readonly int NEW_SHOP_WEAPON_READ_17 = 1317;
    public static readonly int NEW_SHOP_WEAPON_READ_18 = 1318;
    public static readonly int NEW_SHOP_WEAPON_READ_19 = 1319;
    public static readonly int NEW_SHOP_WEAPON_READ_20 = 1320;
    public static readonly int NEW_SHOP_WEAPON_READ_21 = 1321;
    public static readonly int NEW_SHOP_WEAPON_READ_22 = 1322;
    public static readonly int NEW_SHOP_WEAPON_READ_23 = 1323;
    public static readonly int NEW_SHOP_WEAPON_READ_24 = 1324;
    public static readonly int NEW_SHOP_WEAPON_READ_25 = 1325;
    public static readonly int NEW_SHOP_WEAPON_READ_26 = 1326;
    public static readonly int NEW_SHOP_WEAPON_READ_27 = 1327;
    public static readonly int NEW_SHOP_WEAPON_READ_28 = 1328;
    public static readonly int NEW_SHOP_WEAPON_READ_29 = 1329;
    public static readonly int NEW_SHOP_WEAPON_READ_30 = 1330;
    public static readonly int NEW_SHOP_WEAPON_READ_31 = 1331;
    public static readonly int NEW_SHOP_WEAPON_READ_32 = 1332;
    public static readonly int NEW_SHOP_WEAPON_READ_33 = 1333;
    public static readonly int NEW_SHOP_WEAPON_READ_34 = 1334;
    public static readonly int NEW_SHOP_WEAPON_READ_35 = 1335;
    public static readonly int NEW_SHOP_WEAPON_READ_36 = 1336;
    /// <summary>
    /// NEW_SHOP_WEAPON_READ_37 = 1337. Here 13 is odd, so READ, and 13 / 2 − 1 = 5 is the shop
    /// weapon kind.
    /// </summary>
    public static readonly int NEW_SHOP_WEAPON_READ_37 = 1337;
    public static readonly int NEW_SHOP_WEAPON_READ_38 = 1338;
    public static readonly int NEW_SHOP_WEAPON_READ_39 = 1339;
    public static readonly int NEW_SHOP_WEAPON_READ_40 = 1340;
    public static readonly int NEW_SHOP_WEAPON_READ_41 = 1341;
    public static readonly int NEW_SHOP_WEAPON_READ_42 = 1342;
    public static readonly int NEW_SHOP_WEAPON_READ_43 = 1343;
    public static readonly int NEW_SHOP_WEAPON_READ_44 = 1344;
    public static readonly int NEW_SHOP_WEAPON_READ_45 = 1345;
    public static readonly int NEW_SHOP_WEAPON_READ_46 = 1346;
    public static readonly int NEW_SHOP_WEAPON_READ_47 = 1347;
    public static readonly int NEW_SHOP_WEAPON_READ_48 = 1348;
    public static readonly int NEW_SHOP_WEAPON_READ_49 = 1349;
    public static readonly int NEW_SHOP_WEAPON_READ_50 = 1350;
    public static readonly int NEW_SHOP_WEAPON_READ_51 = 1351;
    public static readonly int NEW_SHOP_WEAPON_READ_52 = 1352;
    public static readonly int NEW_SHOP_WEAPON_READ_53 = 1353;
    public static readonly int NEW_SHOP_WEAPON_READ_54 = 1354;
    public static readonly int NEW_SHOP_WEAPON_READ_55 = 1355;
    public static readonly int NEW_SHOP_WEAPON_READ_56 = 1356;
    public static readonly int NEW_SHOP_WEAPON_READ_57 = 1357;
    public static readonly int NEW_SHOP_WEAPON_READ_58 = 1358;
    public static readonly int NEW_SHOP_WEAPON_READ_59 = 1359;
    public static readonly int NEW_SHOP_WEAPON_READ_60 = 1360;
    public static readonly int NEW_SHOP_WEAPON_READ_61 = 1361;
    public static readonly int NEW_SHOP_WEAPON_READ_62 = 1362;
    public static readonly int NEW_SHOP_WEAPON_READ_63 = 1363;
    public static readonly int NEW_SHOP_WEAPON_READ_64 = 1364;
    public static readonly int NEW_SHOP_WEAPON_READ_65 = 1365;
    public static readonly int NEW_SHOP_WEAPON_READ_66 = 1366;
    public static readonly int NEW_SHOP_WEAPON_READ_67 = 1367;
    public static readonly int NEW_SHOP_WEAPON_READ_68 = 1368;
    public static readonly int NEW_SHOP_WEAPON_READ_69 = 1369;
    public static readonly int NEW_SHOP_WEAPON_READ_70 = 1370;
    public static readonly int NEW_SHOP_WEAPON_READ_71 = 1371;
    public static readonly int NEW_SHOP_WEAPON_READ_72 = 1372;
    public static readonly int NEW_SHOP_WEAPON_READ_73 = 1373;
    public static readonly int NEW_SHOP_WEAPON_READ_74 = 1374;
    public static readonly int NEW_SHOP_WEAPON_READ_75 = 1375;
    public static readonly int NEW_SHOP_WEAPON_READ_76 = 1376;
    public static readonly int NEW_SHOP_WEAPON_READ_77 = 1377;
    public static readonly int NEW_SHOP_WEAPON_READ_78 = 1378;
    public static readonly int NEW_SHOP_WEAPON_READ_79 = 1379;
    public static readonly int NEW_SHOP_WEAPON_READ_80 = 1380;
    public static readonly int NEW_SHOP_WEAPON_READ_81 = 1381;
    public static readonly int NEW_SHOP_WEAPON_READ_82 = 1382;
    public static readonly int NEW_SHOP_WEAPON_READ_83 = 1383;
    public static readonly int NEW_SHOP_WEAPON_READ_84 = 1384;
    public static readonly int NEW_SHOP_WEAPON_READ_85 = 1385;
    public static readonly int NEW_SHOP_WEAPON_READ_86 = 1386;
    public static readonly int NEW_SHOP_WEAPON_READ_87 = 1387;
    public static readonly int NEW_SHOP_WEAPON_READ_88 = 1388;
    public static readonly int NEW_SHOP_WEAPON_READ_89 = 1389;
    public static readonly int NEW_SHOP_WEAPON_READ_90 = 1390;
    public static readonly int NEW_SHOP_WEAPON_READ_91 = 1391;
    public static readonly int NEW_SHOP_WEAPON_READ_92 = 1392;
    public static readonly int NEW_SHOP_WEAPON_READ_93 = 1393;
    public static readonly int NEW_SHOP_WEAPON_READ_94 = 1394;
    public static readonly int NEW_SHOP_WEAPON_READ_95 = 1395;
    public static readonly int NEW_SHOP_WEAPON_READ_96 = 1396;
    public static readonly int NEW_SHOP_WEAPON_READ_97 = 1397;
    public static readonly int NEW_SHOP_WEAPON_READ_98 = 1398;
    /// <summary>
    /// NEW_SHOP_WEAPON_READ_99 = 1399 ends the shop weapon values.
    /// </summary>
    public static readonly int NEW_SHOP_WEAPON_READ_99 = 1399;
    /// <summary>
    /// Shop protector GET values start at 1400, which is NEW_PROTECTOR_GET_00 (600) + 800. This is
    /// the last kind, kind 6, since 14 / 2 − 1 = 6.
    /// </summary>
    public static readonly int NEW_SHOP_PROTECTOR_GET_00 = 1400;
    public static readonly int NEW_SHOP_PROTECTOR_GET_01 = 1401;
    public static readonly int NEW_SHOP_PROTECTOR_GET_02 = 1402;
    public static readonly int NEW_SHOP_PROTECTOR_GET_03 = 1403;
    public static readonly int NEW_SHOP_PROTECTOR_GET_04 = 1404;
    public static readonly int NEW_SHOP_PROTECTOR_GET_05 = 1405;
    public static readonly int NEW_SHOP_PROTECTOR_GET_06 = 1406;
    public static readonly int NEW_SHOP_PROTECTOR_GET_07 = 1407;
    public static readonly int NEW_SHOP_PROTECTOR_GET_08 = 1408;
    public static readonly int NEW_SHOP_PROTECTOR_GET_09 = 1409;
    public static readonly int NEW_SHOP_PROTECTOR_GET_10 = 1410;
    public static readonly int NEW_SHOP_PROTECTOR_GET_11 = 1411;
    public static readonly int NEW_SHOP_PROTECTOR_GET_12 = 1412;
    public static readonly int NEW_SHOP_PROTECTOR_GET_13 = 1413;
    public static readonly int NEW_SHOP_PROTECTOR_GET_14 = 1414;
    public static readonly int NEW_SHOP_PROTECTOR_GET_15 = 1415;
    public static readonly int NEW_SHOP_PROTECTOR_GET_16 = 1416;
    public static readonly int NEW_SHOP_PROTECTOR_GET_17 = 1417;
    public static readonly int NEW_SHOP_PROTECTOR_GET_18 = 1418;
    public static readonly int NEW_SHOP_PROTECTOR_GET_19 = 1419;
    public static readonly int NEW_SHOP_PROTECTOR_GET_20 = 1420;
    public static readonly int NEW_SHOP_PROTECTOR_GET_21 = 1421;
    public static readonly int NEW_SHOP_PROTECTOR_GET_22 = 1422;
    public static readonly int NEW_SHOP_PROTECTOR_GET_23 = 1423;
    public static readonly int NEW_SHOP_PROTECTOR_GET_24 = 1424;
    public static readonly int NEW_SHOP_PROTECTOR_GET_25 = 1425;
    public static readonly int NEW_SHOP_PROTECTOR_GET_26 = 1426;
    public static readonly int NEW_SHOP_PROTECTOR_GET_27 = 1427;
    public static readonly int NEW_SHOP_PROTECTOR_GET_28 = 1428;
    public static readonly int NEW_SHOP_PROTECTOR_GET_29 = 1429;
    public static readonly int NEW_SHOP_PROTECTOR_GET_30 = 1430;
    public static readonly int NEW_SHOP_PROTECTOR_GET_31 = 1431;
    public static readonly int NEW_SHOP_PROTECTOR_GET_32 = 1432;
    public static readonly int NEW_SHOP_PROTECTOR_GET_33 = 1433;
    public static readonly int NEW_SHOP_PROTECTOR_GET_34 = 1434;
    public static readonly int NEW_SHOP_PROTECTOR_GET_35 = 1435;
    public static readonly int NEW_SHOP_PROTECTOR_GET_36 = 1436;
    /// <summary>
    /// NEW_SHOP_PROTECTOR_GET_37 = 1437. Here 1437 / 100 = 14 is even, so GET, with kind 6 and slot
    /// 37. Subtracting 800 gives NEW_PROTECTOR_GET_37, which is 637.
    /// </summary>
    public static readonly int NEW_SHOP_PROTECTOR_GET_37 = 1437;
    public static readonly int NEW_SHOP_PROTECTOR_GET_38 = 1438;
    public static readonly int NEW_SHOP_PROTECTOR_GET_39 = 1439;
    public static readonly int NEW_SHOP_PROTECTOR_GET_40 = 1440;
    public static readonly int NEW_SHOP_PROTECTOR_GET_41 = 1441;
    public static readonly int NEW_SHOP_PROTECTOR_GET_42 = 1442;
    public static readonly int NEW_SHOP_PROTECTOR_GET_43 = 1443;
    public static readonly int NEW_SHOP_PROTECTOR_GET_44 = 1444;
    public static readonly int NEW_SHOP_PROTECTOR_GET_45 = 1445;
    public static readonly int NEW_SHOP_PROTECTOR_GET_46 = 1446;
    public static readonly int NEW_SHOP_PROTECTOR_GET_47 = 1447;
    public static readonly int NEW_SHOP_PROTECTOR_GET_48 = 1448;
    public static readonly int NEW_SHOP_PROTECTOR_GET_49 = 1449;
    public static readonly int NEW_SHOP_PROTECTOR_GET_50 = 1450;
    public static readonly int NEW_SHOP_PROTECTOR_GET_51 = 1451;
    public static readonly int NEW_SHOP_PROTECTOR_GET_52 = 1452;
    public static readonly int NEW_SHOP_PROTECTOR_GET_53 = 1453;
    public static readonly int NEW_SHOP_PROTECTOR_GET_54 = 1454;
    public static readonly int NEW_SHOP_PROTECTOR_GET_55 = 1455;
    public static readonly int NEW_SHOP_PROTECTOR_GET_56 = 1456;
    public static readonly int NEW_SHOP_PROTECTOR_GET_57 = 1457;
    public static readonly int NEW_SHOP_PROTECTOR_GET_58 = 1458;
    public static readonly int NEW_SHOP_PROTECTOR_GET_59 = 1459;
    public static readonly int NEW_SHOP_PROTECTOR_GET_60 = 1460;
    public static readonly int NEW_SHOP_PROTECTOR_GET_61 = 1461;
    public static readonly int NEW_SHOP_PROTECTOR_GET_62 = 1462;
    public static readonly int NEW_SHOP_PROTECTOR_GET_63 = 1463;
    public static readonly int NEW_SHOP_PROTECTOR_GET_64 = 1464;
    public static readonly int NEW_SHOP_PROTECTOR_GET_65 = 1465;
    public static readonly int NEW_SHOP_PROTECTOR_GET_66 = 1466;
    public static readonly int NEW_SHOP_PROTECTOR_GET_67 = 1467;
    public static readonly int NEW_SHOP_PROTECTOR_GET_68 = 1468;
    public static readonly int NEW_SHOP_PROTECTOR_GET_69 = 1469;
    public static readonly int NEW_SHOP_PROTECTOR_GET_70 = 1470;
    public static readonly int NEW_SHOP_PROTECTOR_GET_71 = 1471;
    public static readonly int NEW_SHOP_PROTECTOR_GET_72 = 1472;
    public static readonly int NEW_SHOP_PROTECTOR_GET_73 = 1473;
    public static readonly int NEW_SHOP_PROTECTOR_GET_74 = 1474;
    public static readonly int NEW_SHOP_PROTECTOR_GET_75 = 1475;
    public static readonly int NEW_SHOP_PROTECTOR_GET_76 = 1476;
    public static readonly int NEW_SHOP_PROTECTOR_GET_77 = 1477;
    public static readonly int NEW_SHOP_PROTECTOR_GET_78 = 1478;
    public static readonly int NEW_SHOP_PROTECTOR_GET_79 = 1479;
    public static readonly int NEW_SHOP_PROTECTOR_GET_80 = 1480;
    public static readonly int NEW_SHOP_PROTECTOR_GET_81 = 1481;
    public static readonly int NEW_SHOP_PROTECTOR_GET_82 = 1482;
    public static readonly int NEW_SHOP_PROTECTOR_GET_83 = 1483;
    public static readonly int NEW_SHOP_PROTECTOR_GET_84 = 1484;
    public static readonly int NEW_SHOP_PROTECTOR_GET_85 = 1485;
    public static readonly int NEW_SHOP_PROTECTOR_GET_86 = 1486;
    public static readonly int NEW_SHOP_PROTECTOR_GET_87 = 1487;
    public static readonly int NEW_SHOP_PROTECTOR_GET_88 = 1488;
    public static readonly int NEW_SHOP_PROTECTOR_GET_89 = 1489;
    public static readonly int NEW_SHOP_PROTECTOR_GET_90 = 1490;
    public static readonly int NEW_SHOP_PROTECTOR_GET_91 = 1491;
    public static readonly int NEW_SHOP_PROTECTOR_GET_92 = 1492;
    public static readonly int NEW_SHOP_PROTECTOR_GET_93 = 1493;
    public static readonly int NEW_SHOP_PROTECTOR_GET_94 = 1494;
    public static readonly int NEW_SHOP_PROTECTOR_GET_95 = 1495;
    public static readonly int NEW_SHOP_PROTECTOR_GET_96 = 1496;
    public static readonly int NEW_SHOP_PROTECTOR_GET_97 = 1497;
    public static readonly int NEW_SHOP_PROTECTOR_GET_98 = 1498;
    /// <summary>
    /// NEW_SHOP_PROTECTOR_GET_99 = 1499, which is NEW_PROTECTOR_GET_99 (699) + 800.
    /// </summary>
    public static readonly int NEW_SHOP_PROTECTOR_GET_99 = 1499;
    /// <summary>
    /// Shop protector READ values start at 1500, the last of the fourteen blocks. 1500 is 1400 +
    /// 100, and also NEW_PROTECTOR_READ_00 (700) + 800.
    /// </summary>
    public static readonly int NEW_SHOP_PROTECTOR_READ_00 = 1500;
    public static readonly int NEW_SHOP_PROTECTOR_READ_01 = 1501;
    public static readonly int NEW_SHOP_PROTECTOR_READ_02 = 1502;
    public static readonly int NEW_SHOP_PROTECTOR_READ_03 = 1503;
    public static readonly int NEW_SHOP_PROTECTOR_READ_04 = 1504;
    public static readonly int NEW_SHOP_PROTECTOR_READ_05 = 1505;
    public static readonly int NEW_SHOP_PROTECTOR_READ_06 = 1506;
    public static readonly int NEW_SHOP_PROTECTOR_READ_07 = 1507;
    public static readonly int NEW_SHOP_PROTECTOR_READ_08 = 1508;
    public static readonly int NEW_SHOP_PROTECTOR_READ_09 = 1509;
    public static readonly int NEW_SHOP_PROTECTOR_READ_10 = 1510;
    public static readonly int NEW_SHOP_PROTECTOR_READ_11 = 1511;
    public static readonly int NEW_SHOP_PROTECTOR_READ_12 = 1512;
    public static readonly int NEW_SHOP_PROTECTOR_READ_13 = 1513;
    public static readonly int NEW_SHOP_PROTECTOR_READ_14 = 1514;
    public static readonly int NEW_SHOP_PROTECTOR_READ_15 = 1515;
    public static readonly int NEW_SHOP_PROTECTOR_READ_16 = 1516;
    public static readonly int NEW_SHOP_PROTECTOR_READ_17 = 1517;
    public static readonly int NEW_SHOP_PROTECTOR_READ_18 = 1518;
    public static readonly int NEW_SHOP_PROTECTOR_READ_19 = 1519;
    public static readonly int NEW_SHOP_PROTECTOR_READ_20 = 1520;
    public static readonly int NEW_SHOP_PROTECTOR_READ_21 = 1521;
    public static readonly int NEW_SHOP_PROTECTOR_READ_22 = 1522;
    public static readonly int NEW_SHOP_PROTECTOR_READ_23 = 1523;
    public static readonly int NEW_SHOP_PROTECTOR_READ_24 = 1524;
    public static readonly int NEW_SHOP_PROTECTOR_READ_25 = 1525;
    public static readonly int NEW_SHOP_PROTECTOR_READ_26 = 1526;
    public static readonly int NEW_SHOP_PROTECTOR_READ_27 = 1527;
    public static readonly int NEW_SHOP_PROTECTOR_READ_28 = 1528;
    public static readonly int NEW_SHOP_PROTECTOR_READ_29 = 1529;
    public static readonly int NEW_SHOP_PROTECTOR_READ_30 = 1530;
    public static readonly int NEW_SHOP_PROTECTOR_READ_31 = 1531;
    public static readonly int NEW_SHOP_PROTECTOR_READ_32 = 1532;
    public static readonly int NEW_SHOP_PROTECTOR_READ_33 = 1533;
    public static readonly int NEW_SHOP_PROTECTOR_READ_34 = 1534;
    public static readonly int NEW_SHOP_PROTECTOR_READ_35 = 1535;
    public static readonly int NEW_SHOP_PROTECTOR_READ_36 = 1536;
    /// <summary>
    /// NEW_SHOP_PROTECTOR_READ_37 = 1537. Here 15 is odd, so READ, and 15 / 2 − 1 = 6 is the shop
    /// protector kind.
    /// </summary>
    public static readonly int NEW_SHOP_PROTECTOR_READ_37 = 1537;
    public static readonly int NEW_SHOP_PROTECTOR_READ_38 = 1538;
    public static readonly int NEW_SHOP_PROTECTOR_READ_39 = 1539;
    public static readonly int NEW_SHOP_PROTECTOR_READ_40 = 1540;
    public static readonly int NEW_SHOP_PROTECTOR_READ_41 = 1541;
    public static readonly int NEW_SHOP_PROTECTOR_READ_42 = 1542;
    public static readonly int NEW_SHOP_PROTECTOR_READ_43 = 1543;
    public static readonly int NEW_SHOP_PROTECTOR_READ_44 = 1544;
    public static readonly int NEW_SHOP_PROTECTOR_READ_45 = 1545;
    public static readonly int NEW_SHOP_PROTECTOR_READ_46 = 1546;
    public static readonly int NEW_SHOP_PROTECTOR_READ_47 = 1547;
    public static readonly int NEW_SHOP_PROTECTOR_READ_48 = 1548;
    public static readonly int NEW_SHOP_PROTECTOR_READ_49 = 1549;
    public static readonly int NEW_SHOP_PROTECTOR_READ_50 = 1550;
    public static readonly int NEW_SHOP_PROTECTOR_READ_51 = 1551;
    public static readonly int NEW_SHOP_PROTECTOR_READ_52 = 1552;
    public static readonly int NEW_SHOP_PROTECTOR_READ_53 = 1553;
    public static readonly int NEW_SHOP_PROTECTOR_READ_54 = 1554;
    public static readonly int NEW_SHOP_PROTECTOR_READ_55 = 1555;
    public static readonly int NEW_SHOP_PROTECTOR_READ_56 = 1556;
    public static readonly int NEW_SHOP_PROTECTOR_READ_57 = 1557;
    public static readonly int NEW_SHOP_PROTECTOR_READ_58 = 1558;
    public static readonly int NEW_SHOP_PROTECTOR_READ_59 = 1559;
    public static readonly int NEW_SHOP_PROTECTOR_READ_60 = 1560;
    public static readonly int NEW_SHOP_PROTECTOR_READ_61 = 1561;
    public static readonly int NEW_SHOP_PROTECTOR_READ_62 = 1562;
    public static readonly int NEW_SHOP_PROTECTOR_READ_63 = 1563;
    public static readonly int NEW_SHOP_PROTECTOR_READ_64 = 1564;
    public static readonly int NEW_SHOP_PROTECTOR_READ_65 = 1565;
    public static readonly int NEW_SHOP_PROTECTOR_READ_66 = 1566;
    public static readonly int NEW_SHOP_PROTECTOR_READ_67 = 1567;
    public static readonly int NEW_SHOP_PROTECTOR_READ_68 = 1568;
    public static readonly int NEW_SHOP_PROTECTOR_READ_69 = 1569;
    public static readonly int NEW_SHOP_PROTECTOR_READ_70 = 1570;
    public static readonly int NEW_SHOP_PROTECTOR_READ_71 = 1571;
    public static readonly int NEW_SHOP_PROTECTOR_READ_72 = 1572;
    public static readonly int NEW_SHOP_PROTECTOR_READ_73 = 1573;
    public static readonly int NEW_SHOP_PROTECTOR_READ_74 = 1574;
    public static readonly int NEW_SHOP_PROTECTOR_READ_75 = 1575;
    public static readonly int NEW_SHOP_PROTECTOR_READ_76 = 1576;
    public static readonly int NEW_SHOP_PROTECTOR_READ_77 = 1577;
    public static readonly int NEW_SHOP_PROTECTOR_READ_78 = 1578;
    public static readonly int NEW_SHOP_PROTECTOR_READ_79 = 1579;
    public static readonly int NEW_SHOP_PROTECTOR_READ_80 = 1580;
    public static readonly int NEW_SHOP_PROTECTOR_READ_81 = 1581;
    public static readonly int NEW_SHOP_PROTECTOR_READ_82 = 1582;
    public static readonly int NEW_SHOP_PROTECTOR_READ_83 = 1583;
    public static readonly int NEW_SHOP_PROTECTOR_READ_84 = 1584;
    public static readonly int NEW_SHOP_PROTECTOR_READ_85 = 1585;
    public static readonly int NEW_SHOP_PROTECTOR_READ_86 = 1586;
    public static readonly int NEW_SHOP_PROTECTOR_READ_87 = 1587;
    public static readonly int NEW_SHOP_PROTECTOR_READ_88 = 1588;
    public static readonly int NEW_SHOP_PROTECTOR_READ_89 = 1589;
    public static readonly int NEW_SHOP_PROTECTOR_READ_90 = 1590;
    public static readonly int NEW_SHOP_PROTECTOR_READ_91 = 1591;
    public static readonly int NEW_SHOP_PROTECTOR_READ_92 = 1592;
    public static readonly int NEW_SHOP_PROTECTOR_READ_93 = 1593;
    public static readonly int NEW_SHOP_PROTECTOR_READ_94 = 1594;
    public static readonly int NEW_SHOP_PROTECTOR_READ_95 = 1595;
    public static readonly int NEW_SHOP_PROTECTOR_READ_96 = 1596;
    public static readonly int NEW_SHOP_PROTECTOR_READ_97 = 1597;
    public static readonly int NEW_SHOP_PROTECTOR_READ_98 = 1598;
    /// <summary>
    /// NEW_SHOP_PROTECTOR_READ_99 = 1599 is the highest value and matches the last NAMES index,
    /// NAMES.Length − 1 = 1599. A new value of 1600 needs a matching label appended to NAMES;
    /// otherwise, looking up its label throws IndexOutOfRangeException.
    /// </summary>
    public static readonly int NEW_SHOP_PROTECTOR_READ_99 = 1599;
}
