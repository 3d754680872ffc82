/**
 * これはソースジェネレーターによって自動生成されたソースです。
 * 直接修正しないようにお願いします。
 */
public class StageSetHell3
{
    /// <summary>
    /// The values must stay above the tables that copy them, since static initializers run top to
    /// bottom.
    /// </summary>
    private static int A = 26;
    private static int B = 176;
    private static int C = 206;
    private static int D = 266;
    private static int E = 296;
    private static int F = 59;
    private static int KEEPER = 299;
    private static int BOSS = 1012;
    private static int TRESURE = -1;
    private static int[] table0 = {A, A, B, A, A};
    private static int[] table1 = {A, B, A, B, A};
    private static int[] table2 = {A, A, A, A, A};
    private static int[] table3 = {A, B, A, B, C};
    private static int[] table4 = {A, B, B, C, C};
    /// <summary>
    /// table5 is the only table holding both KEEPER and TRESURE, and set6 uses it alone at 100.
    /// </summary>
    private static int[] table5 = {E, E, KEEPER, TRESURE};
    private static int[] table6 = {B, B, B, C, C};
    private static int[] table7 = {B, B, C, C, D};
    private static int[] table8 = {B, C, D, C, D};
    private static int[] table9 = {C, C, D, D, E};
    /// <summary>
    /// table10 has three entries, while the other tables built from A to E have four or five.
    /// </summary>
    private static int[] table10 = {E, E, E};
    private static int[] table11 = {BOSS};
    /// <summary>
    /// table12 and table13 end in TRESURE, and table14 and table15 end in F. Every set except set6
    /// and set13 lists one table from each of these pairs.
    /// </summary>
    private static int[] table12 = {A, B, A, B, TRESURE};
    private static int[] table13 = {B, B, C, C, TRESURE};
    private static int[] table14 = {A, A, A, A, F};
    private static int[] table15 = {C, C, D, D, F};

    /// <summary>
    /// Whenever a set lists a TRESURE table, that table gets 25, while the F table moves between 5
    /// and 0. Totals stay at 100, for example 30 + 20 + 20 + 25 + 5 here.
    /// </summary>
    private static StageSetData[] set1 = {
        new StageSetData(table0,  30),
        new StageSetData(table1,  20),
        new StageSetData(table2,  20),
        new StageSetData(table12, 25),
        new StageSetData(table14, 5)
    };
    private static StageSetData[] set2 = {
        new StageSetData(table0,  20),
        new StageSetData(table1,  30),
        new StageSetData(table2,  25),
        new StageSetData(table12, 25),
        new StageSetData(table14, 0)
    };
    /// <summary>
    /// set3 replaces table0 and table1 with table3 and table4, keeping table2 at 20.
    /// </summary>
    private static StageSetData[] set3 = {
        new StageSetData(table2,  20),
        new StageSetData(table3,  30),
        new StageSetData(table4,  25),
        new StageSetData(table12, 25),
        new StageSetData(table14, 0)
    };
    /// <summary>
    /// set4 and set5 swap 40 and 30 between table3 and table4, and both lists total 100.
    /// </summary>
    private static StageSetData[] set4 = {
        new StageSetData(table3,  40),
        new StageSetData(table4,  30),
        new StageSetData(table12, 25),
        new StageSetData(table14, 5)
    };
    private static StageSetData[] set5 = {
        new StageSetData(table3,  30),
        new StageSetData(table4,  40),
        new StageSetData(table12, 25),
        new StageSetData(table14, 5)
    };
    private static StageSetData[] set6 = {
        new StageSetData(table5, 100)
    };
    /// <summary>
    /// From set7 on, the tables switch to B through E together with table13 and table15.
    /// </summary>
    private static StageSetData[] set7 = {
        new StageSetData(table6,  30),
        new StageSetData(table7,  20),
        new StageSetData(table8,  20),
        new StageSetData(table13, 25),
        new StageSetData(table15, 5)
    };
    private static StageSetData[] set8 = {
        new StageSetData(table6,  30),
        new StageSetData(table7,  20),
        new StageSetData(table8,  25),
        new StageSetData(table13, 25),
        new StageSetData(table15, 0)
    };
    /// <summary>
    /// set9 has the same entries and numbers as set8, and set10 matches set7. A change meant for
    /// one of them must be made in its own array.
    /// </summary>
    private static StageSetData[] set9 = {
        new StageSetData(table6,  30),
        new StageSetData(table7,  20),
        new StageSetData(table8,  25),
        new StageSetData(table13, 25),
        new StageSetData(table15, 0)
    };
    private static StageSetData[] set10 = {
        new StageSetData(table6,  30),
        new StageSetData(table7,  20),
        new StageSetData(table8,  20),
        new StageSetData(table13, 25),
        new StageSetData(table15, 5)
    };
    /// <summary>
    /// set11 and set12 use table9 and table10, which add D and E and drop A.
    /// </summary>
    private static StageSetData[] set11 = {
        new StageSetData(table9,  40),
        new StageSetData(table10, 35),
        new StageSetData(table13, 25),
        new StageSetData(table15, 0)
    };
    private static StageSetData[] set12 = {
        new StageSetData(table9,  40),
        new StageSetData(table10, 30),
        new StageSetData(table13, 25),
        new StageSetData(table15, 5)
    };
    private static StageSetData[] set13 = {
        new StageSetData(table11, 100)
    };

    /// <summary>
    /// There are thirteen entries: index 5 is set6 with KEEPER, and index 12 is set13 with BOSS
    /// alone.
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
        new StageSetDataTable(set8),
        new StageSetDataTable(set9),
        new StageSetDataTable(set10),
        new StageSetDataTable(set11),
        new StageSetDataTable(set12),
        new StageSetDataTable(set13)
    };
} 
//StageSetDataTableの作成
//STAGE_HELL3のSetDataTable作成完了
