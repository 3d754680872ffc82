/**
 * これはソースジェネレーターによって自動生成されたソースです。
 * 直接修正しないようにお願いします。
 */
public class StageSetDevilCastle1
{
    /// <summary>
    /// These int fields must stay above the tables: static initializers run in textual order, so a
    /// table placed before a value it names would copy 0. Each table copies the values at that
    /// moment, so later changes to A and the rest never reach the arrays.
    /// </summary>
    private static int A = 5;
    private static int B = 15;
    private static int C = 27;
    private static int F = 57;
    private static int KEEPER = 29;
    /// <summary>
    /// TRESURE is -1, the only negative value in this class, and it appears only as the last entry
    /// of table2 and table7.
    /// </summary>
    private static int TRESURE = -1;
    private static int[] table0 = {A, A, A, A};
    private static int[] table1 = {A, A, B, B};
    private static int[] table2 = {A, B, B, B, TRESURE};
    private static int[] table3 = {A, B, A, B, C};
    private static int[] table4 = {B, B, B, C, C};
    private static int[] table5 = {B, B, C, C, C};
    private static int[] table6 = {A, B, C, KEEPER};
    private static int[] table7 = {A, B, C, TRESURE};
    private static int[] table8 = {A, B, A, F};

    /// <summary>
    /// The second constructor arguments of each set add up to 100, for example 90 + 10 here and 95
    /// + 5 in set3.
    /// </summary>
    private static StageSetData[] set1 = {
        new StageSetData(table0, 90),
        new StageSetData(table7, 10)
    };
    private static StageSetData[] set2 = {
        new StageSetData(table1, 90),
        new StageSetData(table7, 10)
    };
    private static StageSetData[] set3 = {
        new StageSetData(table2, 95),
        new StageSetData(table8, 5)
    };
    private static StageSetData[] set4 = {
        new StageSetData(table3, 70),
        new StageSetData(table7, 30)
    };
    private static StageSetData[] set5 = {
        new StageSetData(table4, 70),
        new StageSetData(table7, 30)
    };
    private static StageSetData[] set6 = {
        new StageSetData(table5, 70),
        new StageSetData(table7, 30)
    };
    /// <summary>
    /// set7 holds one table at 100, and it is the only set whose table includes KEEPER.
    /// </summary>
    private static StageSetData[] set7 = {
        new StageSetData(table6, 100)
    };

    /// <summary>
    /// Entries follow set1 to set7 in order, so index 0 is set1 and index 6 is set7. The same
    /// table7 array object goes to five of these sets.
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
//STAGE_DEVIL_CASTLE1のSetDataTable作成完了
