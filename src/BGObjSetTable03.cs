/*
 * Holds six fixed arrays of background-object placements and hands one out by an integer index.
 * Each entry pairs a name with a layer value from E_BG_OBJ_TYPE, a zero Vector2 and Vector2.one.
 * GetTable maps indices 0 to 4 to five ordinary sets and index 5 to the boss set. The arrays are
 * built once in static initializers, so every call for the same index returns the same array
 * instance rather than a new one. An index outside 0 to 5 yields null.
 */
using UnityEngine;


/// <summary>
/// All fields and GetTable are static, so callers reach the tables through GetTable without an
/// instance; the public constructor exists but the class keeps no per-instance state.
/// </summary>
public class BGObjSetTable03
{
    /// <summary>
    /// Does nothing; an instance gives access to no extra data, since the tables belong to the
    /// type.
    /// </summary>
    public BGObjSetTable03()
    {
    }

    /// <summary>
    /// Set returned for index 0, with fourteen entries. Names run obj1 to obj14 and restart in each
    /// table, so a name is unique only inside its own array. LAYER_05_00 appears twice (obj4 and
    /// obj5), so one layer value can carry several entries.
    /// </summary>
    private static readonly BGObjSetData[] sSetData1 = new BGObjSetData[]
    {
        new BGObjSetData( "obj1",       E_BG_OBJ_TYPE.LAYER_02_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj2",       E_BG_OBJ_TYPE.LAYER_03_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj3",       E_BG_OBJ_TYPE.LAYER_04_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj4",       E_BG_OBJ_TYPE.LAYER_05_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj5",       E_BG_OBJ_TYPE.LAYER_05_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj6",       E_BG_OBJ_TYPE.LAYER_05_01, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj7",       E_BG_OBJ_TYPE.LAYER_05_02, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj8",       E_BG_OBJ_TYPE.LAYER_05_03, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj9",       E_BG_OBJ_TYPE.LAYER_06_02, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj10",      E_BG_OBJ_TYPE.LAYER_06_03, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj11",      E_BG_OBJ_TYPE.LAYER_06_04, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj12",      E_BG_OBJ_TYPE.LAYER_06_05, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj13",      E_BG_OBJ_TYPE.LAYER_06_06, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj14",      E_BG_OBJ_TYPE.LAYER_06_13, new Vector2( 000.0f, 000.0f ), Vector2.one ),
    };

    /// <summary>
    /// Set for index 1, with thirteen entries. LAYER_02_00 and LAYER_03_00 open every table. After
    /// the opening entries, this set uses 06_07 and 06_08 once each, then puts two entries on each
    /// of 06_09, 06_10, 06_11 and 06_12.
    /// </summary>
    private static readonly BGObjSetData[] sSetData2 = new BGObjSetData[]
    {
        new BGObjSetData( "obj1",       E_BG_OBJ_TYPE.LAYER_02_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj2",       E_BG_OBJ_TYPE.LAYER_03_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj3",       E_BG_OBJ_TYPE.LAYER_04_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj4",       E_BG_OBJ_TYPE.LAYER_06_07, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj5",       E_BG_OBJ_TYPE.LAYER_06_08, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj6",       E_BG_OBJ_TYPE.LAYER_06_09, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj7",       E_BG_OBJ_TYPE.LAYER_06_09, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj8",       E_BG_OBJ_TYPE.LAYER_06_10, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj9",       E_BG_OBJ_TYPE.LAYER_06_10, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj10",      E_BG_OBJ_TYPE.LAYER_06_11, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj11",      E_BG_OBJ_TYPE.LAYER_06_11, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj12",      E_BG_OBJ_TYPE.LAYER_06_12, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj13",      E_BG_OBJ_TYPE.LAYER_06_12, new Vector2( 000.0f, 000.0f ), Vector2.one ),
    };

    /// <summary>
    /// Set for index 2, with ten entries and no repeated layer: after the common opening it steps
    /// once through each of 06_07 to 06_13 in order.
    /// </summary>
    private static readonly BGObjSetData[] sSetData3 = new BGObjSetData[]
    {
        new BGObjSetData( "obj1",       E_BG_OBJ_TYPE.LAYER_02_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj2",       E_BG_OBJ_TYPE.LAYER_03_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj3",       E_BG_OBJ_TYPE.LAYER_04_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj4",       E_BG_OBJ_TYPE.LAYER_06_07, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj5",       E_BG_OBJ_TYPE.LAYER_06_08, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj6",       E_BG_OBJ_TYPE.LAYER_06_09, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj7",       E_BG_OBJ_TYPE.LAYER_06_10, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj8",       E_BG_OBJ_TYPE.LAYER_06_11, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj9",       E_BG_OBJ_TYPE.LAYER_06_12, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj10",      E_BG_OBJ_TYPE.LAYER_06_13, new Vector2( 000.0f, 000.0f ), Vector2.one ),
    };

    /// <summary>
    /// Set for index 3, with eleven entries. Layers repeat heavily here: four entries on 06_07, two
    /// on 06_08 and two on 06_13. The number of entries per layer therefore differs from table to
    /// table.
    /// </summary>
    private static readonly BGObjSetData[] sSetData4 = new BGObjSetData[]
    {
        new BGObjSetData( "obj1",       E_BG_OBJ_TYPE.LAYER_02_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj2",       E_BG_OBJ_TYPE.LAYER_03_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj3",       E_BG_OBJ_TYPE.LAYER_04_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj4",       E_BG_OBJ_TYPE.LAYER_06_07, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj5",       E_BG_OBJ_TYPE.LAYER_06_07, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj6",       E_BG_OBJ_TYPE.LAYER_06_07, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj7",       E_BG_OBJ_TYPE.LAYER_06_07, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj8",       E_BG_OBJ_TYPE.LAYER_06_08, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj9",       E_BG_OBJ_TYPE.LAYER_06_08, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj10",      E_BG_OBJ_TYPE.LAYER_06_13, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj11",      E_BG_OBJ_TYPE.LAYER_06_13, new Vector2( 000.0f, 000.0f ), Vector2.one ),
    };

    /// <summary>
    /// Set for index 4, with fourteen entries. Unlike the others, its layers are not in ascending
    /// order (05_03 comes before 05_01, and 06_06 before a second 05_00). Code reading these arrays
    /// cannot assume they are sorted by layer.
    /// </summary>
    private static readonly BGObjSetData[] sSetData5 = new BGObjSetData[]
    {
        new BGObjSetData( "obj1",       E_BG_OBJ_TYPE.LAYER_02_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj2",       E_BG_OBJ_TYPE.LAYER_03_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj3",       E_BG_OBJ_TYPE.LAYER_03_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj4",       E_BG_OBJ_TYPE.LAYER_04_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj5",       E_BG_OBJ_TYPE.LAYER_05_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj6",       E_BG_OBJ_TYPE.LAYER_05_03, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj7",       E_BG_OBJ_TYPE.LAYER_05_01, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj8",       E_BG_OBJ_TYPE.LAYER_05_03, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj9",       E_BG_OBJ_TYPE.LAYER_05_03, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj10",      E_BG_OBJ_TYPE.LAYER_06_06, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj11",      E_BG_OBJ_TYPE.LAYER_05_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj12",      E_BG_OBJ_TYPE.LAYER_05_02, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj13",      E_BG_OBJ_TYPE.LAYER_05_02, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj14",      E_BG_OBJ_TYPE.LAYER_05_01, new Vector2( 000.0f, 000.0f ), Vector2.one ),
    };

    /// <summary>
    /// Set for index 5, with ten entries: three on 05_04, which no other table uses, and three on
    /// 06_13.
    /// </summary>
    private static readonly BGObjSetData[] sBossSetData = new BGObjSetData[]
    {
        new BGObjSetData( "obj1",       E_BG_OBJ_TYPE.LAYER_02_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj2",       E_BG_OBJ_TYPE.LAYER_03_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj3",       E_BG_OBJ_TYPE.LAYER_03_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj4",       E_BG_OBJ_TYPE.LAYER_04_00, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj5",       E_BG_OBJ_TYPE.LAYER_05_04, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj6",       E_BG_OBJ_TYPE.LAYER_05_04, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj7",       E_BG_OBJ_TYPE.LAYER_05_04, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj8",       E_BG_OBJ_TYPE.LAYER_06_13, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj9",       E_BG_OBJ_TYPE.LAYER_06_13, new Vector2( 000.0f, 000.0f ), Vector2.one ),
        new BGObjSetData( "obj10",      E_BG_OBJ_TYPE.LAYER_06_13, new Vector2( 000.0f, 000.0f ), Vector2.one ),
    };

    /// <summary>
    /// Picks a table by position. The mapping is fixed by the switch, not by the field names, so
    /// reordering the cases changes which set a caller gets. It returns the stored array itself.
    /// The readonly modifier stops the field being reassigned but not its slots being replaced, so
    /// a caller that writes into the result changes it for every later call.
    /// </summary>
    public static BGObjSetData[] GetTable( int index )
    {
        // Example: GetTable(2) falls to case 2 and returns sSetData3, the ten-entry set;
        // GetTable(6) matches no case and falls through.
        switch ( index )
        {
        case 0:   return sSetData1;
        case 1:   return sSetData2;
        case 2:   return sSetData3;
        case 3:   return sSetData4;
        case 4:   return sSetData5;
        // This is the last valid index, and the boss set is reachable only through 5.
        case 5:   return sBossSetData;
        }
        
        // Reached for negative indices and anything above 5, so callers must handle null rather
        // than expect an empty array.
        return null;
    }
}
