/**
 * これはソースジェネレーターによって自動生成されたソースです。
 * 直接修正しないようにお願いします。
 */
public class StageSetHell5
{
    private static int KEEPER = 1102;
    private static int BOSS = 1112;
    private static int TRESURE = -1;
    /// <summary>
    /// table0 and table1 differ only by the trailing TRESURE, and set1 gives them 50 each.
    /// </summary>
    private static int[] table0 = {KEEPER};
    private static int[] table1 = {KEEPER, TRESURE};
    private static int[] table2 = {BOSS};

    private static StageSetData[] set1 = {
        new StageSetData(table0, 50),
        new StageSetData(table1, 50)
    };
    private static StageSetData[] set2 = {
        new StageSetData(table2, 100)
    };

    /// <summary>
    /// Index 0 is the KEEPER set and index 1 is the BOSS set.
    /// </summary>
    public static StageSetDataTable[] setTable = 
    {
        new StageSetDataTable(set1),
        new StageSetDataTable(set2)
    };
} 
//StageSetDataTableの作成
//STAGE_HELL5のSetDataTable作成完了
