/// <summary>
/// BG8ステージで用いるオブジェクト配置情報クラス.
/// </summary>
public class BGObjSetTable08
{
    /// <summary>
    /// Table returned by GetTable for index 0, with 18 rows named obj1 to obj18 in order. Its first
    /// five rows (obj1 and obj2 on LAYER_02_00, obj3 on LAYER_03_00, obj4 on LAYER_03_01, obj5 on
    /// LAYER_05_00) are the same in all six tables of this class. The rest are runs sharing one
    /// layer type: obj6 to obj9 on LAYER_04_05, obj10 to obj13 on LAYER_04_06 and obj14 to obj18 on
    /// LAYER_06_02. A layer type therefore does not pick out a single row; only the name string
    /// differs. Every row in every table passes (0, 0) as the first vector and Vector2.one as the
    /// second.
    /// </summary>
    static readonly BGObjSetData[] sSetData1 =
    {
        new BGObjSetData("obj1",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj2",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj3",  E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj4",  E_BG_OBJ_TYPE.LAYER_03_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj5",  E_BG_OBJ_TYPE.LAYER_05_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj6",  E_BG_OBJ_TYPE.LAYER_04_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj7",  E_BG_OBJ_TYPE.LAYER_04_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj8",  E_BG_OBJ_TYPE.LAYER_04_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj9",  E_BG_OBJ_TYPE.LAYER_04_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_04_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_04_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_04_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_04_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj16", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj17", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj18", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
    };
    /// <summary>
    /// Table for index 1, with 19 rows. After the shared first five rows, obj6 to obj12 use each
    /// layer type from LAYER_04_00 to LAYER_04_06 once, in ascending order. Then obj13 to obj19 use
    /// each LAYER_06 type once, in the order 00, 01, 02, 05, 06, 03, 04. Array order is therefore
    /// not sorted by layer type, so code reading these rows cannot assume that. Adding a row means
    /// giving it the next name number so the obj sequence stays unbroken.
    /// </summary>
    static readonly BGObjSetData[] sSetData2 =
    {
        new BGObjSetData("obj1",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj2",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj3",  E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj4",  E_BG_OBJ_TYPE.LAYER_03_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj5",  E_BG_OBJ_TYPE.LAYER_05_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj6",  E_BG_OBJ_TYPE.LAYER_04_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj7",  E_BG_OBJ_TYPE.LAYER_04_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj8",  E_BG_OBJ_TYPE.LAYER_04_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj9",  E_BG_OBJ_TYPE.LAYER_04_03, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_04_04, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_04_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_04_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj16", E_BG_OBJ_TYPE.LAYER_06_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj17", E_BG_OBJ_TYPE.LAYER_06_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj18", E_BG_OBJ_TYPE.LAYER_06_03, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj19", E_BG_OBJ_TYPE.LAYER_06_04, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
    };
    /// <summary>
    /// Table for index 2, with 15 rows. After the shared first five rows come three rows each of
    /// LAYER_04_01 (obj6 to obj8) and LAYER_04_02 (obj9 to obj11). Then two rows each of
    /// LAYER_06_03 (obj12, obj13) and LAYER_06_04 (obj14, obj15). It has the same length as the
    /// index 3 table but uses different layer types past the fifth row.
    /// </summary>
    static readonly BGObjSetData[] sSetData3 =
    {
        new BGObjSetData("obj1",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj2",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj3",  E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj4",  E_BG_OBJ_TYPE.LAYER_03_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj5",  E_BG_OBJ_TYPE.LAYER_05_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj6",  E_BG_OBJ_TYPE.LAYER_04_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj7",  E_BG_OBJ_TYPE.LAYER_04_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj8",  E_BG_OBJ_TYPE.LAYER_04_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj9",  E_BG_OBJ_TYPE.LAYER_04_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_04_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_04_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_03, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_03, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_04, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_04, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
    };
    /// <summary>
    /// Table for index 3, with 15 rows. After the shared first five rows, obj6 and obj7 both use
    /// LAYER_04_03, the only LAYER_04 type in this table. Then pairs of rows follow for
    /// LAYER_06_03, LAYER_06_04, LAYER_06_05 and LAYER_06_06, in ascending order from obj8 to
    /// obj15.
    /// </summary>
    static readonly BGObjSetData[] sSetData4 =
    {
        new BGObjSetData("obj1",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj2",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj3",  E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj4",  E_BG_OBJ_TYPE.LAYER_03_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj5",  E_BG_OBJ_TYPE.LAYER_05_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj6",  E_BG_OBJ_TYPE.LAYER_04_03, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj7",  E_BG_OBJ_TYPE.LAYER_04_03, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj8",  E_BG_OBJ_TYPE.LAYER_06_03, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj9",  E_BG_OBJ_TYPE.LAYER_06_03, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_04, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_04, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
    };
    /// <summary>
    /// Table for index 4, with 13 rows, the fewest of the six. After the shared first five rows, it
    /// uses LAYER_04_00, 01, 02, 04 and 05 once each on obj6 to obj10, skipping LAYER_04_03. Then
    /// LAYER_06_00, 01 and 03 once each on obj11 to obj13.
    /// </summary>
    static readonly BGObjSetData[] sSetData5 =
    {
        new BGObjSetData("obj1",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj2",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj3",  E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj4",  E_BG_OBJ_TYPE.LAYER_03_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj5",  E_BG_OBJ_TYPE.LAYER_05_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj6",  E_BG_OBJ_TYPE.LAYER_04_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj7",  E_BG_OBJ_TYPE.LAYER_04_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj8",  E_BG_OBJ_TYPE.LAYER_04_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj9",  E_BG_OBJ_TYPE.LAYER_04_04, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_04_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_03, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
    };
    /// <summary>
    /// Table for index 5, the last case GetTable handles, with 25 rows, the most of the six. Layer
    /// types past the fifth row are not grouped in one run each. LAYER_04_02 appears on obj9 and
    /// obj10 and again on obj16 to obj19, after the LAYER_04_06 run, giving six rows in all.
    /// LAYER_04_00 on obj8 also comes after the two LAYER_04_01 rows. The table ends with three
    /// rows each of LAYER_06_05 and LAYER_06_06.
    /// </summary>
    static readonly BGObjSetData[] sBossSetData =
    {
        new BGObjSetData("obj1",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj2",  E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj3",  E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj4",  E_BG_OBJ_TYPE.LAYER_03_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj5",  E_BG_OBJ_TYPE.LAYER_05_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj6",  E_BG_OBJ_TYPE.LAYER_04_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj7",  E_BG_OBJ_TYPE.LAYER_04_01, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj8",  E_BG_OBJ_TYPE.LAYER_04_00, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj9",  E_BG_OBJ_TYPE.LAYER_04_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_04_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_04_04, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_04_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_04_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_04_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_04_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj16", E_BG_OBJ_TYPE.LAYER_04_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj17", E_BG_OBJ_TYPE.LAYER_04_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj18", E_BG_OBJ_TYPE.LAYER_04_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj19", E_BG_OBJ_TYPE.LAYER_04_02, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj20", E_BG_OBJ_TYPE.LAYER_06_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj21", E_BG_OBJ_TYPE.LAYER_06_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj22", E_BG_OBJ_TYPE.LAYER_06_05, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj23", E_BG_OBJ_TYPE.LAYER_06_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj24", E_BG_OBJ_TYPE.LAYER_06_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
        new BGObjSetData("obj25", E_BG_OBJ_TYPE.LAYER_06_06, new UnityEngine.Vector2(0.0f, 0.0f), UnityEngine.Vector2.one),
    };

    /// <summary>
    /// 配置対象テーブルを返す.
    /// </summary>
    public static BGObjSetData[] GetTable(int index)
    {
        // Maps an integer to one of the six static arrays by exact match. The fields are static
        // readonly and initialized when the type is first used, so every call returns the same
        // array instance, never a copy. readonly only stops the field from being reassigned. A
        // caller that writes into an element of the returned array changes it for every later
        // caller with the same index.
        switch(index)
        {
            // Index 0 is the first table. Example: GetTable(0).Length is 18.
            case 0: return sSetData1;
            // Example: GetTable(1).Length is 19, the only table whose LAYER_04 types run 00 to 06
            // without repeats.
            case 1: return sSetData2;
            // Example: GetTable(2) and GetTable(3) both have 15 rows.
            case 2: return sSetData3;
            // Index 3 returns the table whose only LAYER_04 rows are two on LAYER_04_03.
            case 3: return sSetData4;
            // Example: GetTable(4).Length is 13.
            case 4: return sSetData5;
            // Index 5 is the highest valid index and returns sBossSetData rather than a numbered
            // table, with 25 rows.
            case 5: return sBossSetData;
            // Any other value leaves the switch here instead of returning, including negative
            // numbers and anything above 5. Control then falls through to the null return below.
            default: break;
        }

        // Result for every index outside 0 to 5. For example, GetTable(6) and GetTable(-1) both
        // return null. A caller must check for null before reading Length or iterating, or it will
        // throw a NullReferenceException. Adding a seventh table needs both a new field and a new
        // case, or its index would land here.
        return null;
    }
}
