/**
 * これはソースジェネレーターによって自動生成されたソースです。
 * 直接修正しないようにお願いします。
 */
public class StageSetHell1
{
    private static int A = 25;
    /// <summary>
    /// B and C are both 85, so tables that mix B and C still hold one repeated number. Giving them
    /// different values changes every table that names either.
    /// </summary>
    private static int B = 85;
    private static int C = 85;
    private static int D = 115;
    private static int E = 145;
    private static int F = 58;
    private static int KEEPER = 149;
    private static int BOSS = 1091;
    private static int TRESURE = -1;
    private static int[] table0 = {A, A, A, A, A};
    private static int[] table1 = {A, B, A, B, A};
    private static int[] table2 = {A, B, A, B, C};
    private static int[] table3 = {B, C, B, KEEPER};
    private static int[] table4 = {B, B, C, D, D};
    private static int[] table5 = {C, C, D, D, E};
    private static int[] table6 = {D, D, E, E, E};
    private static int[] table7 = {C, D, E, BOSS};
    private static int[] table8 = {A, B, A, C, TRESURE};
    private static int[] table9 = {B, C, D, E, TRESURE};
    private static int[] table10 = {A, B, A, C, F};
    private static int[] table11 = {B, C, D, E, F};

    /// <summary>
    /// set1 to set3 use the same five tables and move weight away from table0 (50, 40, then 20).
    /// Each set still totals 100, for example 50 + 30 + 5 + 5 + 10.
    /// </summary>
    private static StageSetData[] set1 = {
        new StageSetData(table0,  50),
        new StageSetData(table1,  30),
        new StageSetData(table2,  5),
        new StageSetData(table8,  5),
        new StageSetData(table10, 10)
    };
    /// <summary>
    /// table8 is listed with 0 here and in set3, which keeps the five-table layout of set1.
    /// </summary>
    private static StageSetData[] set2 = {
        new StageSetData(table0,  40),
        new StageSetData(table1,  40),
        new StageSetData(table2,  10),
        new StageSetData(table8,  0),
        new StageSetData(table10, 10)
    };
    private static StageSetData[] set3 = {
        new StageSetData(table0,  20),
        new StageSetData(table1,  40),
        new StageSetData(table2,  30),
        new StageSetData(table8,  0),
        new StageSetData(table10, 10)
    };
    private static StageSetData[] set4 = {
        new StageSetData(table3, 100)
    };
    /// <summary>
    /// set5 to set7 use table4, table5, table6, table9 and table11, each set totalling 100, and
    /// table11 stays at 10 in all three.
    /// </summary>
    private static StageSetData[] set5 = {
        new StageSetData(table4,  40),
        new StageSetData(table5,  25),
        new StageSetData(table6,  20),
        new StageSetData(table9,  5),
        new StageSetData(table11, 10)
    };
    private static StageSetData[] set6 = {
        new StageSetData(table4,  35),
        new StageSetData(table5,  35),
        new StageSetData(table6,  15),
        new StageSetData(table9,  5),
        new StageSetData(table11, 10)
    };
    /// <summary>
    /// Here table9, the TRESURE table of this group, is listed with 0.
    /// </summary>
    private static StageSetData[] set7 = {
        new StageSetData(table4,  25),
        new StageSetData(table5,  35),
        new StageSetData(table6,  30),
        new StageSetData(table9,  0),
        new StageSetData(table11, 10)
    };
    /// <summary>
    /// set8 holds only table7, the one table with BOSS.
    /// </summary>
    private static StageSetData[] set8 = {
        new StageSetData(table7, 100)
    };

    /// <summary>
    /// There are eight entries: index 3 is set4 with the KEEPER table, and index 7 is set8 with
    /// BOSS.
    /// </summary>
    public static StageSetDataTable[] setTable = 
    {
        new StageSetDataTable(set1),
        new StageSetDataTable(set2),
        new StageSetDataTable(set3),
        new StageSetDataTable(set4),
        new StageSetDataTable(set5),
        new StageSetDataTable(set6),
        new StageSetDataTable(set7),
        new StageSetDataTable(set8)
    };
} 
//StageSetDataTableの作成
//STAGE_HELL1のSetDataTable作成完了
