/**
 * これはソースジェネレーターによって自動生成されたソースです。
 * 直接修正しないようにお願いします。
 */
public class StageSetMakai5
{
    private static int A = 28;
    /// <summary>
    /// B and C are both 88, so table4 and table6 hold the same numbers, and every table naming B or
    /// C repeats one value.
    /// </summary>
    private static int B = 88;
    private static int C = 88;
    private static int D = 118;
    private static int F = 232;
    private static int BOSS = 1070;
    private static int TRESURE = -1;
    private static int[] table0 = {A, A, A, B};
    private static int[] table1 = {A, B, A, B};
    private static int[] table2 = {A, A, A, A, A};
    private static int[] table3 = {A, A, B, C};
    private static int[] table4 = {B, B, C, C};
    /// <summary>
    /// table5 has F on both sides of TRESURE, and set6 uses it alone at 100.
    /// </summary>
    private static int[] table5 = {F, TRESURE, F};
    private static int[] table6 = {B, B, C, C};
    private static int[] table7 = {B, C, B, C, C};
    private static int[] table8 = {A, B, C, C, C};
    private static int[] table9 = {B, C, B, D};
    private static int[] table10 = {C, C, D, D};
    private static int[] table11 = {A, B, C, D, D};
    /// <summary>
    /// table12 is the only table with BOSS, and it is used only by set13.
    /// </summary>
    private static int[] table12 = {F, F, F, BOSS};
    /// <summary>
    /// table13 and table15 end in TRESURE, while table14 and table16 end in F. set4 and set5 list
    /// both table13 and table14; every other set apart from set6 and set13 lists exactly one of
    /// these four.
    /// </summary>
    private static int[] table13 = {A, B, A, B, TRESURE};
    private static int[] table14 = {B, B, C, C, F};
    private static int[] table15 = {A, B, C, D, TRESURE};
    private static int[] table16 = {A, B, C, D, F};

    /// <summary>
    /// Every set totals 100, for example 20 + 40 + 30 + 10 in set2. The only sets whose last table
    /// gets 10 are set2, set9 and set11, and each of those is an F table.
    /// </summary>
    private static StageSetData[] set1 = {
        new StageSetData(table0,  30),
        new StageSetData(table1,  25),
        new StageSetData(table2,  20),
        new StageSetData(table13, 25)
    };
    private static StageSetData[] set2 = {
        new StageSetData(table0,  20),
        new StageSetData(table1,  40),
        new StageSetData(table2,  30),
        new StageSetData(table14, 10)
    };
    private static StageSetData[] set3 = {
        new StageSetData(table0,  20),
        new StageSetData(table1,  25),
        new StageSetData(table2,  30),
        new StageSetData(table13, 25)
    };
    /// <summary>
    /// set4 and set5 drop table0 to table2 for table3 and table4, and give numbers to both a
    /// TRESURE table and an F table.
    /// </summary>
    private static StageSetData[] set4 = {
        new StageSetData(table3,  30),
        new StageSetData(table4,  25),
        new StageSetData(table13, 20),
        new StageSetData(table14, 25)
    };
    private static StageSetData[] set5 = {
        new StageSetData(table3,  20),
        new StageSetData(table4,  25),
        new StageSetData(table13, 30),
        new StageSetData(table14, 25)
    };
    private static StageSetData[] set6 = {
        new StageSetData(table5, 100)
    };
    /// <summary>
    /// set7 to set9 use table6 to table8. set10 to set12 use table9 to table11, whose entries add
    /// D.
    /// </summary>
    private static StageSetData[] set7 = {
        new StageSetData(table6,  30),
        new StageSetData(table7,  25),
        new StageSetData(table8,  20),
        new StageSetData(table16, 25)
    };
    private static StageSetData[] set8 = {
        new StageSetData(table6,  30),
        new StageSetData(table7,  25),
        new StageSetData(table8,  20),
        new StageSetData(table15, 25)
    };
    private static StageSetData[] set9 = {
        new StageSetData(table6,  20),
        new StageSetData(table7,  40),
        new StageSetData(table8,  30),
        new StageSetData(table16, 10)
    };
    private static StageSetData[] set10 = {
        new StageSetData(table9,  30),
        new StageSetData(table10, 25),
        new StageSetData(table11, 20),
        new StageSetData(table15, 25)
    };
    private static StageSetData[] set11 = {
        new StageSetData(table9,  20),
        new StageSetData(table10, 40),
        new StageSetData(table11, 30),
        new StageSetData(table16, 10)
    };
    private static StageSetData[] set12 = {
        new StageSetData(table9,  20),
        new StageSetData(table10, 25),
        new StageSetData(table11, 30),
        new StageSetData(table15, 25)
    };
    private static StageSetData[] set13 = {
        new StageSetData(table12, 100)
    };

    /// <summary>
    /// There are thirteen entries: index 5 is set6, and index 12 is set13 with BOSS.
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
//STAGE_MAKAI5のSetDataTable作成完了
