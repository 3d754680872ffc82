/*
 * Defines one shared clip for the part named body, cycling four equal 64×64 texture cells laid
 * side by side, each with the value 15; BGObjSprit plays it.
 */
using UnityEngine;
using TalvoVel;

//=========================================================
// BGObjSpritアニメ
//=========================================================	
public class BGObjAnim
{
	// 開始
	private static NgSpriteAnimUVData[] spritAnimData =
	{
		new NgSpriteAnimUVData(768, 71, 832, 135, 15),
		new NgSpriteAnimUVData(832, 71, 896, 135, 15),
		new NgSpriteAnimUVData(896, 71, 960, 135, 15),
		new NgSpriteAnimUVData(960, 71, 1024, 135, 15),
	};	
	private static NgSpriteAnimUVDataTable[] spritAnimDataTable =
	{
		new NgSpriteAnimUVDataTable("body", spritAnimData),
	};
	public static NgSpriteAnimUVClip spritAnimClip = new NgSpriteAnimUVClip(true, spritAnimDataTable);	
}
