/**
 * これはソースジェネレーターによって自動生成されたソースです。
 * 直接修正しないようにお願いします。
 */
public class StageSetHell2
{
    /// <summary>
    /// A to E step by 20, from 1003 to 1083. F is the extra value used in the third table of every
    /// group.
    /// </summary>
    private static int A = 1003;
    private static int B = 1023;
    private static int C = 1043;
    private static int D = 1063;
    private static int E = 1083;
    private static int F = 235;
    private static int TRESURE = -1;
    /// <summary>
    /// Tables come in groups of three per value: the value alone, the value followed by TRESURE,
    /// and the value followed by F. For example, table9 to table11 are the D group.
    /// </summary>
    private static int[] table0 = {A};
    private static int[] table1 = {A, TRESURE};
    private static int[] table2 = {A, F};
    private static int[] table3 = {B};
    private static int[] table4 = {B, TRESURE};
    private static int[] table5 = {B, F};
    private static int[] table6 = {C};
    private static int[] table7 = {C, TRESURE};
    private static int[] table8 = {C, F};
    private static int[] table9 = {D};
    private static int[] table10 = {D, TRESURE};
    private static int[] table11 = {D, F};
    private static int[] table12 = {E};
    private static int[] table13 = {E, TRESURE};
    private static int[] table14 = {E, F};

    /// <summary>
    /// Every set gives its group the same 65, 25 and 10, which sum to 100, and set k uses the k-th
    /// value, so set1 uses A.
    /// </summary>
    private static StageSetData[] set1 = {
        new StageSetData(table0, 65),
        new StageSetData(table1, 25),
        new StageSetData(table2, 10)
    };
    private static StageSetData[] set2 = {
        new StageSetData(table3, 65),
        new StageSetData(table4, 25),
        new StageSetData(table5, 10)
    };
    private static StageSetData[] set3 = {
        new StageSetData(table6, 65),
        new StageSetData(table7, 25),
        new StageSetData(table8, 10)
    };
    private static StageSetData[] set4 = {
        new StageSetData(table9,  65),
        new StageSetData(table10, 25),
        new StageSetData(table11, 10)
    };
    private static StageSetData[] set5 = {
        new StageSetData(table12, 65),
        new StageSetData(table13, 25),
        new StageSetData(table14, 10)
    };

    /// <summary>
    /// Index 0 is set1 with A and index 4 is set5 with E. A sixth value would need a new group of
    /// three tables, a new set and a new entry here.
    /// </summary>
    public static StageSetDataTable[] setTable = 
    {
        new StageSetDataTable(set1),
        new StageSetDataTable(set2),
        new StageSetDataTable(set3),
        new StageSetDataTable(set4),
        new StageSetDataTable(set5)
    };
} 
//StageSetDataTableの作成
//STAGE_HELL2のSetDataTable作成完了
