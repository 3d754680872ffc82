//==============================================//
// スプライト                                    //
//==============================================//
using UnityEngine;

using TalvoVel;

/// <summary>
/// Builds ready-to-use single-part sprites from a rectangle of a registered texture.
/// </summary>
public class SpriteUtility {
  public static readonly Color32 WHITE = new Color32( 255, 255, 255, 255 );	// 不透明の白

  /// <summary>
  /// left, top, right and bottom give the pixel rectangle handed to CalcUVPosition; spWidth,
  /// spHeight and spPos size and place the one part, and colliWidth, colliHeight set its touch
  /// area. Returns null when texName is not in NgSpriteMaterialDB or CalcUVPosition gives null, so
  /// callers must check the result.
  /// </summary>
  public static NgSprite Create( string texName,           // テクスチャ名
                        int left, int top, int right, int bottom,
                                 float spWidth, float spHeight, 
                                 Vector2 spPos,
                                 int colliWidth, int colliHeight,
                                 int layer,
                                 bool isActive,
                                 string objName = null,
                                 GameObject parent = null,
                                 NgSprite.DetechCollideTouch detectTouch = null,
                                 string spriteDataName = "body" ) {
    NgSpriteMaterial sm = NgSpriteMaterialDB.Instance.Search( texName );
    if ( sm == null ) {
      return null;
    }

    Vector2[] uv = sm.CalcUVPosition( left, top, right, bottom );
    if ( uv == null ) {
      return null;
    }

    // One part only, using the four UV corners in the order CalcUVPosition returns them, with all
    // four Color32 arguments opaque white.
    NgSpriteData[] spData = new NgSpriteData[] {
      new NgSpriteData( 
                        spriteDataName,
                        spWidth, spHeight,
                        spPos,
                        uv[0], uv[1], uv[2], uv[3],
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        new Color32( 255, 255, 255, 255 ),
                        colliWidth, colliHeight
                      )};

    NgSprite sprite;

    sprite = new NgSprite( spData, sm, parent, objName );
    // Layer, visibility and the touch callback are applied after construction; detectTouch
    // defaults to null when the caller passes none.
    if ( sprite != null ) {
      sprite.SetLayer( layer );
      sprite.SetActive( isActive );
      sprite.EntryDetectCollideTouch( detectTouch );
    }
    return sprite;
  }
}
