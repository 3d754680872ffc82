/**
 * これはソースジェネレーターによって自動生成されたソースです。
 * 直接修正しないようにお願いします。
 */
public class StageSetHell4
{
    /// <summary>
    /// A to E are spaced 20 apart, from 1012 to 1092. F is the extra value used in the last table
    /// of each group.
    /// </summary>
    private static int A = 1012;
    private static int B = 1032;
    private static int C = 1052;
    private static int D = 1072;
    private static int E = 1092;
    private static int F = 237;
    private static int TRESURE = -1;
    /// <summary>
    /// Tables come in groups of three per value: the base run, the run plus TRESURE, and the run
    /// plus F. A to D repeat twice and E three times, so table12 is {E, E, E} and table14 is {E, E,
    /// E, F}.
    /// </summary>
    private static int[] table0 = {A, A};
    private static int[] table1 = {A, A, TRESURE};
    private static int[] table2 = {A, A, F};
    private static int[] table3 = {B, B};
    private static int[] table4 = {B, B, TRESURE};
    private static int[] table5 = {B, B, F};
    private static int[] table6 = {C, C};
    private static int[] table7 = {C, C, TRESURE};
    private static int[] table8 = {C, C, F};
    private static int[] table9 = {D, D};
    private static int[] table10 = {D, D, TRESURE};
    private static int[] table11 = {D, D, F};
    private static int[] table12 = {E, E, E};
    private static int[] table13 = {E, E, E, TRESURE};
    private static int[] table14 = {E, E, E, F};

    /// <summary>
    /// Each set gives its group 65, 25 and 10, which sum to 100, and set k draws on the k-th value.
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
    /// Index 0 is set1 with A, and index 4 is set5 with the three-E tables.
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
//STAGE_HELL4のSetDataTable作成完了
