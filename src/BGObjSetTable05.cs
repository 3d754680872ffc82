/*
 * Holds six fixed sets of background object placements and hands one out by index. Each set is a
 * static readonly array of BGObjSetData, and each entry pairs a name, an E_BG_OBJ_TYPE layer, a
 * position and a scale. In every entry shown, the position is (0, 0) and the scale is Vector2.one,
 * so the sets differ only in how many entries they have and which layers those entries use. Names
 * restart at "obj1" in each set and are unique only within that set, while the same layer can
 * appear more than once in a set. GetTable is the only way to reach the arrays: indices 0 through
 * 4 select the regular sets, 5 selects the boss set, and any other value yields null.
 */
using UnityEngine;

//=============================================================
// 背景オブジェクト配置データテーブル.
//=============================================================
public class BGObjSetTable05
{
    /// <summary>背景オブジェクトデータ</summary>
    private static readonly BGObjSetData[] sSetData1 = new BGObjSetData[]
    {
        new BGObjSetData("obj1",    E_BG_OBJ_TYPE.LAYER_02_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj2",    E_BG_OBJ_TYPE.LAYER_02_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj3",    E_BG_OBJ_TYPE.LAYER_03_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj4",    E_BG_OBJ_TYPE.LAYER_04_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj5",    E_BG_OBJ_TYPE.LAYER_04_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj6",    E_BG_OBJ_TYPE.LAYER_04_05,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj7",    E_BG_OBJ_TYPE.LAYER_05_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj8",    E_BG_OBJ_TYPE.LAYER_06_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj9",    E_BG_OBJ_TYPE.LAYER_06_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj10",   E_BG_OBJ_TYPE.LAYER_06_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj11",   E_BG_OBJ_TYPE.LAYER_06_02,  new Vector2(0f, 0f),    Vector2.one),
    };
    /// <summary>背景オブジェクトデータ</summary>
    private static readonly BGObjSetData[] sSetData2 = new BGObjSetData[]
    {
        new BGObjSetData("obj1",    E_BG_OBJ_TYPE.LAYER_02_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj2",    E_BG_OBJ_TYPE.LAYER_02_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj3",    E_BG_OBJ_TYPE.LAYER_02_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj4",    E_BG_OBJ_TYPE.LAYER_03_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj5",    E_BG_OBJ_TYPE.LAYER_04_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj6",    E_BG_OBJ_TYPE.LAYER_04_04,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj7",    E_BG_OBJ_TYPE.LAYER_04_05,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj8",    E_BG_OBJ_TYPE.LAYER_04_06,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj9",    E_BG_OBJ_TYPE.LAYER_04_07,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj10",   E_BG_OBJ_TYPE.LAYER_05_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj11",   E_BG_OBJ_TYPE.LAYER_05_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj12",   E_BG_OBJ_TYPE.LAYER_05_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj13",   E_BG_OBJ_TYPE.LAYER_06_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj14",   E_BG_OBJ_TYPE.LAYER_06_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj15",   E_BG_OBJ_TYPE.LAYER_06_02,  new Vector2(0f, 0f),    Vector2.one),
    };
    /// <summary>背景オブジェクトデータ</summary>
    private static readonly BGObjSetData[] sSetData3 = new BGObjSetData[]
    {
        new BGObjSetData("obj1",    E_BG_OBJ_TYPE.LAYER_02_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj2",    E_BG_OBJ_TYPE.LAYER_03_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj3",    E_BG_OBJ_TYPE.LAYER_04_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj4",    E_BG_OBJ_TYPE.LAYER_04_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj5",    E_BG_OBJ_TYPE.LAYER_05_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj6",    E_BG_OBJ_TYPE.LAYER_05_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj7",    E_BG_OBJ_TYPE.LAYER_05_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj8",    E_BG_OBJ_TYPE.LAYER_06_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj9",    E_BG_OBJ_TYPE.LAYER_06_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj10",   E_BG_OBJ_TYPE.LAYER_06_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj11",   E_BG_OBJ_TYPE.LAYER_06_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj12",   E_BG_OBJ_TYPE.LAYER_06_03,  new Vector2(0f, 0f),    Vector2.one),
    };
    /// <summary>背景オブジェクトデータ</summary>
    private static readonly BGObjSetData[] sSetData4 = new BGObjSetData[]
    {
        new BGObjSetData("obj1",    E_BG_OBJ_TYPE.LAYER_02_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj2",    E_BG_OBJ_TYPE.LAYER_02_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj3",    E_BG_OBJ_TYPE.LAYER_02_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj4",    E_BG_OBJ_TYPE.LAYER_03_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj5",    E_BG_OBJ_TYPE.LAYER_04_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj6",    E_BG_OBJ_TYPE.LAYER_04_04,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj7",    E_BG_OBJ_TYPE.LAYER_04_05,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj8",    E_BG_OBJ_TYPE.LAYER_04_06,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj9",    E_BG_OBJ_TYPE.LAYER_04_07,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj10",   E_BG_OBJ_TYPE.LAYER_05_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj11",   E_BG_OBJ_TYPE.LAYER_05_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj12",   E_BG_OBJ_TYPE.LAYER_06_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj13",   E_BG_OBJ_TYPE.LAYER_06_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj14",   E_BG_OBJ_TYPE.LAYER_06_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj15",   E_BG_OBJ_TYPE.LAYER_06_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj16",   E_BG_OBJ_TYPE.LAYER_06_03,  new Vector2(0f, 0f),    Vector2.one),
    };
    /// <summary>背景オブジェクトデータ</summary>
    private static readonly BGObjSetData[] sSetData5 = new BGObjSetData[]
    {
        new BGObjSetData("obj1",    E_BG_OBJ_TYPE.LAYER_02_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj2",    E_BG_OBJ_TYPE.LAYER_02_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj3",    E_BG_OBJ_TYPE.LAYER_02_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj4",    E_BG_OBJ_TYPE.LAYER_03_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj5",    E_BG_OBJ_TYPE.LAYER_04_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj6",    E_BG_OBJ_TYPE.LAYER_04_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj7",    E_BG_OBJ_TYPE.LAYER_05_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj8",    E_BG_OBJ_TYPE.LAYER_05_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj9",    E_BG_OBJ_TYPE.LAYER_05_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj10",   E_BG_OBJ_TYPE.LAYER_06_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj11",   E_BG_OBJ_TYPE.LAYER_06_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj12",   E_BG_OBJ_TYPE.LAYER_06_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj13",   E_BG_OBJ_TYPE.LAYER_06_02,  new Vector2(0f, 0f),    Vector2.one),
    };
    /// <summary>ボス戦データ</summary>
    private static readonly BGObjSetData[] sBossSetData = new BGObjSetData[]
    {
        new BGObjSetData("obj1",    E_BG_OBJ_TYPE.LAYER_02_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj2",    E_BG_OBJ_TYPE.LAYER_02_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj3",    E_BG_OBJ_TYPE.LAYER_02_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj4",    E_BG_OBJ_TYPE.LAYER_03_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj5",    E_BG_OBJ_TYPE.LAYER_04_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj6",    E_BG_OBJ_TYPE.LAYER_04_01,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj7",    E_BG_OBJ_TYPE.LAYER_04_04,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj8",    E_BG_OBJ_TYPE.LAYER_04_05,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj9",    E_BG_OBJ_TYPE.LAYER_05_02,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj10",   E_BG_OBJ_TYPE.LAYER_05_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj11",   E_BG_OBJ_TYPE.LAYER_06_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj12",   E_BG_OBJ_TYPE.LAYER_06_00,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj13",   E_BG_OBJ_TYPE.LAYER_06_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj14",   E_BG_OBJ_TYPE.LAYER_06_03,  new Vector2(0f, 0f),    Vector2.one),
        new BGObjSetData("obj15",   E_BG_OBJ_TYPE.LAYER_06_03,  new Vector2(0f, 0f),    Vector2.one),
    };
    /// <summary>
    /// BGOBJ情報のテーブルを返す
    /// </summary>
    /// <param name="index">何セット目か(0 - 5まで)</param>
    /// <returns>BGオブジェクト情報</returns>
    public static BGObjSetData[] GetTable(int index)
    {
        // The index picks a set by direct mapping with no clamping or wrapping. For example,
        // GetTable(3) returns sSetData4, which has 16 entries from "obj1" to "obj16", while
        // GetTable(6) falls to the default branch. Each call returns the same shared array
        // instance rather than a new array, because arrays are reference types. If a caller
        // overwrites an element, every later caller that receives that set sees the change, even
        // though readonly stops the field itself from being reassigned.
        switch (index)
        {
            // Index 0 gives the first set of 11 entries. Its last four entries use LAYER_06_01
            // twice and then LAYER_06_02 twice, so one layer can hold two objects in the same set.
            case 0: return sSetData1;
            // Index 1 gives the second set of 15 entries. It covers layers from LAYER_02_00 up to
            // LAYER_06_02, with LAYER_05_03 and LAYER_06_02 each used twice.
            case 1: return sSetData2;
            // Index 2 gives the third set of 12 entries. It is the only regular set that ends with
            // LAYER_06_03.
            case 2: return sSetData3;
            // Index 3 gives the fourth set, which is the largest set at 16 entries. It includes
            // LAYER_02_01 twice and four entries on the 06 layers.
            case 3: return sSetData4;
            // Index 4 gives the fifth set of 13 entries, the last of the regular sets. The next
            // index after it is the boss set rather than another regular set.
            case 4: return sSetData5;
            // Index 5 gives the boss data of 15 entries. Its last three entries all use
            // LAYER_06_03, which no regular set repeats three times. Adding another regular set
            // without renumbering would mean choosing a new case value, since 5 is already taken
            // by the boss data.
            case 5: return sBossSetData;// 5でボスだよ.
            // Negative indices and any value above 5 land here and leave the switch without
            // returning. Control then reaches the null return below.
            default: break;
        }
        // The method reaches this line only for an index outside 0 to 5. Callers that might pass
        // such an index need to check for null, because reading Length or iterating over the
        // result would throw a NullReferenceException.
        return null;
    }
}
