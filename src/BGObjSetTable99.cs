/// <summary>
/// Provides a single fixed set of six background objects, one each of LAYER_02_00, 03_00, 04_00 and
/// 05_00 plus LAYER_06_00 and 06_01. GetTable takes no index and returns that same shared array on
/// every call, never null.
/// </summary>
public class BGObjSetTable99
{
	private static readonly BGObjSetData[] sSetData1 = new BGObjSetData[]
	{
		new BGObjSetData("obj1", E_BG_OBJ_TYPE.LAYER_02_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj2", E_BG_OBJ_TYPE.LAYER_03_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj3", E_BG_OBJ_TYPE.LAYER_04_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj4", E_BG_OBJ_TYPE.LAYER_05_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj5", E_BG_OBJ_TYPE.LAYER_06_00, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
		new BGObjSetData("obj6", E_BG_OBJ_TYPE.LAYER_06_01, new UnityEngine.Vector2(0f, 0f), UnityEngine.Vector2.one),
	};

	public static BGObjSetData[] GetTable()
	{ 
		return sSetData1;
	}


} 
