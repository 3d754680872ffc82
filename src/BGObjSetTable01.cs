/*
 * Holds six fixed arrays of BGObjSetData entries and hands one out through GetTable, which maps
 * indexes 0 to 4 onto the five numbered tables and 5 onto the boss table. Each entry pairs a name
 * with an E_BG_OBJ_TYPE layer value and two Vector2 values. In every entry here the first vector
 * is (0, 0) and the second is Vector2.one, so the tables differ only in length and in which layer
 * values they list. The static initializer builds the arrays once, and no code here changes them
 * afterwards.
 */
using UnityEngine;

/// <summary>
/// Every member is static, and the class keeps no state beyond the six arrays.
/// </summary>
public class BGObjSetTable01
{
    /// <summary>
    /// Sixteen entries, named obj1 to obj16 in order. Like every table in this file, it opens with
    /// LAYER_02_00 and then LAYER_03_00. The rest runs through layer 05 and 06 values with repeats,
    /// such as four LAYER_06_01 entries in a row. Nothing in this file rejects a repeated layer
    /// value, and each repeat still carries its own name.
    /// </summary>
    static readonly BGObjSetData[] sSetData1 = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_05_05, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_05_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_05_04, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj16", E_BG_OBJ_TYPE.LAYER_06_04, new Vector2(0.0f, 0.0f), Vector2.one),
    };
    /// <summary>
    /// Fifteen entries. After the shared opening three, LAYER_05_03 appears five times, split
    /// around two LAYER_05_04 entries, and the table closes with five LAYER_06_00 entries. Returned
    /// for index 1.
    /// </summary>
    static readonly BGObjSetData[] sSetData2 = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_05_03, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_05_04, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_05_04, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_03, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_03, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_05_03, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_05_03, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj15", E_BG_OBJ_TYPE.LAYER_06_00, new Vector2(0.0f, 0.0f), Vector2.one),
    };
    /// <summary>
    /// Fourteen entries, and the only table in this file without a LAYER_03_01 entry, so its third
    /// item is already a layer 05 value. It groups three LAYER_05_02, three LAYER_05_03 and five
    /// LAYER_05_05 entries before a single LAYER_06_05. Returned for index 2.
    /// </summary>
    static readonly BGObjSetData[] sSetData3 = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_05_02, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_05_03, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_03, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_03, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_05_05, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_05_05, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_05_05, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_05_05, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj13", E_BG_OBJ_TYPE.LAYER_05_05, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj14", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(0.0f, 0.0f), Vector2.one),
    };
    /// <summary>
    /// Twelve entries: the opening three, five LAYER_05_01 entries, then two each of LAYER_06_01
    /// and LAYER_06_05. Returned for index 3.
    /// </summary>
    static readonly BGObjSetData[] sSetData4 = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_05_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(0.0f, 0.0f), Vector2.one)
    };
    /// <summary>
    /// Twelve entries, eight of them LAYER_06_01, following a single LAYER_05_04. Returned for
    /// index 4.
    /// </summary>
    static readonly BGObjSetData[] sSetData5 = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_05_04, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj10", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj11", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj12", E_BG_OBJ_TYPE.LAYER_06_01, new Vector2(0.0f, 0.0f), Vector2.one)
    };
    /// <summary>
    /// Nine entries, the shortest table here: the opening three, four LAYER_05_04 entries and two
    /// LAYER_06_05 entries. Reached only through index 5, which sits just past the five numbered
    /// tables.
    /// </summary>
    static readonly BGObjSetData[] sBossSetData = new BGObjSetData[]
    {
        new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_03_01, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_05_04, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_05_04, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_05_04, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj7", E_BG_OBJ_TYPE.LAYER_05_04, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj8", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(0.0f, 0.0f), Vector2.one),
        new BGObjSetData("obj9", E_BG_OBJ_TYPE.LAYER_06_05, new Vector2(0.0f, 0.0f), Vector2.one),
    };
    
    /// <summary>
    /// Picks a table by zero-based index: 0 gives sSetData1, 1 gives sSetData2 and so on up to 4
    /// for sSetData5, while 5 gives sBossSetData. Any other value, negative ones included, yields
    /// null, so a caller must check the result before reading its Length or looping over it. For
    /// example, GetTable(6) falls through the switch and returns null rather than throwing.
    /// </summary>
    public static BGObjSetData[] GetTable( int index )
    {
        switch ( index )
        {
            // The array itself is returned, not a copy. The readonly field only stops the field
            // from being reassigned, so a caller that overwrites a slot of the returned array
            // changes the table for every later caller.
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
