/**
 * これはソースジェネレーターによって自動生成されたソースです。
 * 直接修正しないようにお願いします。
 */
public class StageSetDevilCastle3
{
    /// <summary>
    /// This class has no TRESURE value, and each of its three sets holds a single table at 100.
    /// </summary>
    private static int A = 260;
    private static int B = 200;
    private static int C = 89;
    private static int D = 171;
    private static int KEEPER = 1100;
    private static int BOSS = 1110;
    private static int[] table0 = {A, B, C, D};
    private static int[] table1 = {KEEPER};
    private static int[] table2 = {BOSS};

    private static StageSetData[] set1 = {
        new StageSetData(table0, 100)
    };
    private static StageSetData[] set2 = {
        new StageSetData(table1, 100)
    };
    private static StageSetData[] set3 = {
        new StageSetData(table2, 100)
    };

    /// <summary>
    /// Index 0 maps to the four-value table0, 1 to KEEPER alone and 2 to BOSS alone.
    /// </summary>
    public static StageSetDataTable[] setTable = 
    {
        new StageSetDataTable(set1),
        new StageSetDataTable(set2),
        new StageSetDataTable(set3)
    };
} 
//StageSetDataTableの作成
//STAGE_DEVIL_CASTLE3のSetDataTable作成完了
