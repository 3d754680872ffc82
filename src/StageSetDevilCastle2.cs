/**
 * これはソースジェネレーターによって自動生成されたソースです。
 * 直接修正しないようにお願いします。
 */
public class StageSetDevilCastle2
{
    /// <summary>
    /// As in the tables below, A to C and BOSS must be declared first, because a table initialized
    /// before a value it names would read 0.
    /// </summary>
    private static int A = 275;
    private static int B = 285;
    private static int C = 295;
    private static int BOSS = 1090;
    private static int TRESURE = -1;
    private static int[] table0 = {A, A, A, A};
    private static int[] table1 = {A, A, B, B};
    private static int[] table2 = {A, B, B, B, TRESURE};
    private static int[] table3 = {A, B, A, B, C};
    private static int[] table4 = {B, B, B, C, C};
    private static int[] table5 = {B, B, C, C, C};
    private static int[] table6 = {A, B, C, BOSS};
    /// <summary>
    /// table7 is the array passed to set1, set2, set4, set5 and set6, each time with 10 against 90,
    /// so every one of those sets totals 100.
    /// </summary>
    private static int[] table7 = {A, B, C, TRESURE};

    private static StageSetData[] set1 = {
        new StageSetData(table0, 90),
        new StageSetData(table7, 10)
    };
    private static StageSetData[] set2 = {
        new StageSetData(table1, 90),
        new StageSetData(table7, 10)
    };
    /// <summary>
    /// set3 gives all 100 to table2, which already ends in TRESURE, instead of pairing it with
    /// table7.
    /// </summary>
    private static StageSetData[] set3 = {
        new StageSetData(table2, 100)
    };
    private static StageSetData[] set4 = {
        new StageSetData(table3, 90),
        new StageSetData(table7, 10)
    };
    private static StageSetData[] set5 = {
        new StageSetData(table4, 90),
        new StageSetData(table7, 10)
    };
    private static StageSetData[] set6 = {
        new StageSetData(table5, 90),
        new StageSetData(table7, 10)
    };
    /// <summary>
    /// set7 is the only set that reaches BOSS, through table6.
    /// </summary>
    private static StageSetData[] set7 = {
        new StageSetData(table6, 100)
    };

    /// <summary>
    /// Index 0 is set1 and index 6 is set7, the BOSS set.
    /// </summary>
    public static StageSetDataTable[] setTable = 
    {
        new StageSetDataTable(set1),
        new StageSetDataTable(set2),
        new StageSetDataTable(set3),
        new StageSetDataTable(set4),
        new StageSetDataTable(set5),
        new StageSetDataTable(set6),
        new StageSetDataTable(set7)
    };
} 
//StageSetDataTableの作成
//STAGE_DEVIL_CASTLE2のSetDataTable作成完了
