/*
 * Maps a field number to the placement set used by BGObj. Fields come in blocks of five that share
 * one table class: 1–5 use table 01, 6–10 table 02, and so on up to 36–40 with table 08. Fields
 * 41–43 use table 09 and 44–48 table 10, while field 99 has its own single table.
 */
using UnityEngine;

/// <summary>
/// One placement entry: a name that edit assets match against, a type that selects the UV and
/// layer, and a position and scale.
/// </summary>
public struct BGObjSetData 
{
	public string mName;
	public E_BG_OBJ_TYPE mType;
	public Vector2 mPos;
	public Vector2 mScale;
	
	public BGObjSetData(string name, E_BG_OBJ_TYPE type, Vector2 pos, Vector2 scale)
	{
		mName = name;
		mType = type;
		mPos = pos;
		mScale.x = 1.0f;
		mScale.y = 1.0f;
	}
}

public class BGObjSetDataTable
{
	public static BGObjSetData[] GetData(int fieldNo, bool isBossField, ref int tableIndex)
	{
		switch(fieldNo)
		{
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
				if (isBossField) 
				{
					tableIndex = 5;
					return BGObjSetTable01.GetTable(5);
				}
				// Random.Range with int bounds excludes the upper bound, so normal fields draw 0–4
				// while boss fields are fixed at 5; the index is handed back through tableIndex.
				tableIndex = Random.Range(0, 5);
				return BGObjSetTable01.GetTable(tableIndex);
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
				if (isBossField) 
				{
					tableIndex = 5;
					return BGObjSetTable02.GetTable(tableIndex);
				}
				tableIndex = Random.Range(0, 5);
				return BGObjSetTable02.GetTable(tableIndex);
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
				if (isBossField) 
				{
					tableIndex = 5;
					return BGObjSetTable03.GetTable(tableIndex);
				}
				tableIndex = Random.Range(0, 5);
				return BGObjSetTable03.GetTable(tableIndex);
			case 16:
			case 17:
			case 18:
			case 19:
			case 20:
				if (isBossField) 
				{
					tableIndex = 5;
					return BGObjSetTable04.GetTable(tableIndex);
				}
				tableIndex = Random.Range(0, 5);
				return BGObjSetTable04.GetTable(tableIndex);
			case 21:
			case 22:
			case 23:
			case 24:
			case 25:
				if (isBossField) 
				{
					tableIndex = 5;
					return BGObjSetTable05.GetTable(tableIndex);
				}
				tableIndex = Random.Range(0, 5);
				return BGObjSetTable05.GetTable(tableIndex);
			case 26:
			case 27:
			case 28:
			case 29:
			case 30:
				if (isBossField) 
				{
					tableIndex = 5;
					return BGObjSetTable06.GetTable(tableIndex);
				}
				tableIndex = Random.Range(0, 5);
				return BGObjSetTable06.GetTable(tableIndex);
			case 31:
			case 32:
			case 33:
			case 34:
			case 35:
				if (isBossField) 
				{
					tableIndex = 5;
					return BGObjSetTable07.GetTable(tableIndex);
				}
				tableIndex = Random.Range(0, 5);
				return BGObjSetTable07.GetTable(tableIndex);
			case 36:
			case 37:
			case 38:
			case 39:
			case 40:
				if (isBossField) 
				{
					tableIndex = 5;
					return BGObjSetTable08.GetTable(tableIndex);
				}
				tableIndex = Random.Range(0, 5);
				return BGObjSetTable08.GetTable(tableIndex);
			case 41:
			case 42:
			case 43:
				if (isBossField) 
				{
					tableIndex = 5;
					return BGObjSetTable09.GetTable(tableIndex);
				}
				tableIndex = Random.Range(0, 5);
				return BGObjSetTable09.GetTable(tableIndex);
			case 44:
			case 45:
			case 46:
			case 47:
			case 48:
				if (isBossField) 
				{
					tableIndex = 5;
					return BGObjSetTable10.GetTable(tableIndex);
				}
				tableIndex = Random.Range(0, 5);
				return BGObjSetTable10.GetTable(tableIndex);
			case 99:
				// Field 99 leaves tableIndex unchanged, and any field number not listed returns
				// null.
				return BGObjSetTable99.GetTable();
		}
		return null;
	}
}
