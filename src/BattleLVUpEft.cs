/*
 * Drives three Effect2D instances as one level-up burst. CreateEffect starts each one at its own
 * offset, one layer below the battle UI. Update must be called every frame to advance them.
 * DeleteEffect stops them but keeps them for reuse, while Destroy also drops the references so
 * later calls do nothing.
 */
using UnityEngine;

public class BattleLVUpEft
{
	Effect2D mEft1;
	Effect2D mEft2;
	Effect2D mEft3;
	
	public BattleLVUpEft()
	{
		mEft1 = new Effect2D();
		mEft2 = new Effect2D();
		mEft3 = new Effect2D();
	}
	
	public void Destroy()
	{
		if( mEft3 != null ) { mEft3.DeleteEffect(); mEft3 = null; }
		if( mEft2 != null ) { mEft2.DeleteEffect(); mEft2 = null; }
		if( mEft1 != null ) { mEft1.DeleteEffect(); mEft1 = null; }
	}
	
	public void Update()
	{
		if( mEft1 != null ) mEft1.Update();
		if( mEft2 != null ) mEft2.Update();
		if( mEft3 != null ) mEft3.Update();
	}
	
	public void CreateEffect()
	{
		if( mEft1 != null ) mEft1.CreateEffect( "tex_effect", new Vector2( -103, 23 ), 128, 128, CharaLayerDef.BATTLE_UI_LAYER - 1, Effect2DAnim.stageClearAnimClip, true );
		// Only the second and third effects pass an extra argument (4 and 7); the first call omits
		// it.
		if( mEft2 != null ) mEft2.CreateEffect( "tex_effect", new Vector2( -53, 32 ), 128, 128, CharaLayerDef.BATTLE_UI_LAYER - 1, Effect2DAnim.stageClearAnimClip, true, 4 );
		if( mEft3 != null ) mEft3.CreateEffect( "tex_effect", new Vector2( -77, -13 ), 128, 128, CharaLayerDef.BATTLE_UI_LAYER - 1, Effect2DAnim.stageClearAnimClip, true, 7 );
	}
	
	public void DeleteEffect()
	{
		if( mEft1 != null ) mEft1.DeleteEffect();
		if( mEft2 != null ) mEft2.DeleteEffect();
		if( mEft3 != null ) mEft3.DeleteEffect();
	}
	
}
