/*
 * Holds six fixed arrays of BGObjSetData entries and returns one through GetTable, with indexes 0
 * to 4 selecting the numbered tables and 5 the boss table, the same mapping and null fallback as
 * BGObjSetTable01. Unlike that class, every entry here has a y of -50 in its first vector and a
 * spread of x values. Every table here also includes a LAYER_04_00 entry as obj4. The second
 * vector is (1, 1) in all entries, the same value as Vector2.one. No code here writes to the
 * arrays after the static initializer fills them.
 */
using UnityEngine;

/// <summary>
/// Only static members exist, and the class shares no state with BGObjSetTable01 even though both
/// use the same field names.
/// </summary>
public class BGObjSetTable02
{
    /// <summary>
    /// Eleven entries. Here obj2 is LAYER_03_01 and obj3 is LAYER_03_00, the reverse of every later
    /// table in this file, and both sit at x -48, whereas later tables put LAYER_03_01 at x 96. The
    /// last four entries share the position (-196, -50) but use four different layer values, so
    /// position alone does not tell entries apart.
    /// </summary>
    static readonly BGObjSetData[] sSetData1 = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(-48.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(-48.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(96.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(128.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_06_02, new Vector2(-128.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_05_06, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_07, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
    };
    /// <summary>
    /// Eleven entries following the common opening of obj1 at x 0, obj2 at -48, obj3 at 96 and obj4
    /// at 0. Then come x 128 and -128 for obj5 and obj6, and -196 for obj7 through obj11. Entries
    /// are not ordered by layer, as LAYER_06_08 comes before LAYER_06_04. Returned for index 1.
    /// </summary>
    static readonly BGObjSetData[] sSetData2 = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(-48.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(96.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_05_06, new Vector2(128.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(-128.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_03, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_08, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_04, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
    };
    /// <summary>
    /// Sixteen entries, the longest table in this file, and the only one besides sSetData5 with no
    /// layer 05 value. Entries obj5 to obj16 are all layer 06 with several repeats, such as
    /// LAYER_06_04 at both x 128 and x -196. Returned for index 2.
    /// </summary>
    static readonly BGObjSetData[] sSetData3 = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(-48.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(96.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_06_04, new Vector2(128.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_06_08, new Vector2(-128.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_06_04, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_06_08, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_02, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_06, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_06, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj16", E_BG_OBJ_TYPE.LAYER_06_07, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
    };
    /// <summary>
    /// Twelve entries whose later part is entirely layer 05, with no layer 06 value at all.
    /// LAYER_05_00 appears at x 128 and again at x -196, and LAYER_05_06 at x -128 and -196.
    /// Returned for index 3.
    /// </summary>
    static readonly BGObjSetData[] sSetData4 = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(-48.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(96.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(128.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_05_06, new Vector2(-128.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_06, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_03, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_05_04, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_05_03, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),


    };
    /// <summary>
    /// Fourteen entries, and the only table here that skips x 128 and -128: after the opening four,
    /// every entry sits at (-196, -50). It is also the only place LAYER_06_09 is used in either
    /// file. Returned for index 4.
    /// </summary>
    static readonly BGObjSetData[] sSetData5 = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(-48.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(96.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_06_02, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_03, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_06, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_06, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_09, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_07, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_07, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
    };

    /// <summary>
    /// Twelve entries, reached only through index 5. It alone places an entry at x 32 (obj6,
    /// LAYER_05_01). LAYER_05_05 appears twice, at x 128 and -128, before five layer 06 entries at
    /// x -196.
    /// </summary>
    static readonly BGObjSetData[] sBossSetData = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(-48.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(96.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_04_00, new Vector2(0.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_05_05, new Vector2(128.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(32.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_05, new Vector2(-128.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_04, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_06, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_06, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(-196.0f, -50.0f), new Vector2(1.0f, 1.0f)),
    };

    /// <summary>
    /// Maps a zero-based index onto one of the six tables: 0 to 4 select sSetData1 to sSetData5,
    /// and 5 selects sBossSetData. Any other value, negative or above 5, reaches the final return
    /// and gives null instead of throwing, so callers must test for null; for instance,
    /// GetTable(-1) returns null.
    /// </summary>
    public static BGObjSetData[] GetTable( int index )
    {
        switch ( index )
        {
            // The shared array itself comes back, not a copy, so writing into a slot of the result
            // alters the table seen by every later call.
            case 0: return sSetData1;
            case 1: return sSetData2;
            case 2: return sSetData3;
            case 3: return sSetData4;
            case 4: return sSetData5;
            case 5: return sBossSetData;
        }
        return null;
    }
}
