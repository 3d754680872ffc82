/*
 * Represents one non-player character as a single 256 by 256 sprite, cut from the top-left 256 by
 * 256 texels of a named texture, with an animation clip chosen by its type. The constructor builds
 * the sprite hidden at the given position. SetActive shows or hides it, SetAnim swaps the clip,
 * and IsEndAnim reports when the current UV animation has finished.
 */
using UnityEngine;

public class NPC
{
	private readonly static int 	SP_TEX_SIZE_X = 256;
	private readonly static int 	SP_TEX_SIZE_Y = 256;
	private readonly static float 	SP_SIZE       = 256.0f;

	public NPC( string texName, Vector2 pos, E_NPC_TYPE type )
	{
		mType = type;
		mPos = pos;
		// With no material for texName there is no sprite, and every method that uses it then does
		// nothing or returns false.
		TalvoVel.NgSpriteMaterial material = TalvoVel.NgSpriteMaterialDB.Instance.Search( texName );
		if( material != null )
		{
			Color32 col = new Color32( (byte)255, (byte)255, (byte)255, (byte)255 );

			Vector2[] uv;

			uv = material.CalcUVPosition( 0, 0, SP_TEX_SIZE_X, SP_TEX_SIZE_Y );
			TalvoVel.NgSpriteData[] data = new TalvoVel.NgSpriteData[]{
				new TalvoVel.NgSpriteData( "body", SP_SIZE, SP_SIZE, new Vector2(0.0f, 0.0f), uv[0],uv[1],uv[2],uv[3], col,col,col,col, 0,0 ),
			};
			mSprite = new TalvoVel.NgSprite( data, material, null, "npcSP" );
			if( mSprite != null )
			{
				mSprite.SetPos( mPos );
				mSprite.SetLayer( CharaLayerDef.NPC_LAYER );
				mSprite.SetActive( false );
			}

			//アニメ！
			SetAnim( E_ANIM_NO.NORMAL );
		}
	}
	public TalvoVel.NgSprite Sprite		{	get { return mSprite; } }
	/// <summary>
	/// Setting Pos changes only the stored value; the sprite keeps the position it was given in the
	/// constructor.
	/// </summary>
	public Vector2	Pos 				{	get { return mPos; } 				set { mPos = value; } }
	public E_NPC_TYPE Type				{	get { return mType; } }

	public void Destroy()
	{
		if( mSprite != null )
		{
			mSprite.Destroy();
		}
	}
	public void Update()
	{}

	//アニメ設定
	public void SetAnim( E_ANIM_NO anim )
	{
		if( mSprite != null )
		{
			// A request for the current number is ignored and SetAnimClip is not called again;
			// mAnimNo starts at the default E_ANIM_NO value.
			if( mAnimNo != anim )
			{
				mAnimNo = anim;

				// Types other than KING, SHOPPER and PLAYER record the number but get no clip.
				switch( mType )
				{
					case E_NPC_TYPE.KING:
				    {
				        TalvoVel.NgSpriteAnimUVClip anmClip = NPCAnimKing.GetAnim( anim );
				        mSprite.SetAnimClip(anmClip);
				    }
					break;
					case E_NPC_TYPE.SHOPPER:
				    {
				        TalvoVel.NgSpriteAnimUVClip anmClip = NPCAnimShopper.GetAnim( anim );
				        mSprite.SetAnimClip(anmClip);
				    }
					break;
					case E_NPC_TYPE.PLAYER:
				    {
				        TalvoVel.NgSpriteAnimUVClip anmClip = NPCAnimPlayer.GetAnim( anim );
				        mSprite.SetAnimClip(anmClip);
				    }
					break;
				}
			}
		}
	}
	//アニメ終了検出
	public bool IsEndAnim()
	{
		return (mSprite != null)? mSprite.IsEndUVAnim() : false;
	}

	//表示非表示
	public void SetActive( bool isActive )
	{
		if( mSprite != null )
		{
			mSprite.SetActive( isActive );
		}
	}

	private TalvoVel.NgSprite	mSprite;
	private Vector2				mPos;
	private E_NPC_TYPE			mType;
	private E_ANIM_NO			mAnimNo;
}
