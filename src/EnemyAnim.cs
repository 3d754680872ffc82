/*
 * Holds an ordinary enemy's sprite animation clips as static tables and returns one through
 * GetAnim by animation number. It has the same shape as the boss clips, but its coordinates step
 * by 128 instead of 256. Each clip wraps a one-entry table keyed "body" around its frame array.
 * Several arrays repeat the same coordinates with other last arguments, so editing one row's
 * numbers leaves its copies elsewhere unchanged. Fields initialize in textual order, so each array
 * must precede its table and each table its clip.
 */
using TalvoVel;

public class EnemyAnim
{
	
	/// <summary>
	/// Four entries stepping by 128 across the row starting at 0, each with 10 as the last
	/// argument; its clip passes true as the first argument.
	/// </summary>
	private static NgSpriteAnimUVData[] waitAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 0, 128, 128, 10 ),
		new NgSpriteAnimUVData( 128, 0, 256, 128, 10 ),
		new NgSpriteAnimUVData( 256, 0, 384, 128, 10 ),
		new NgSpriteAnimUVData( 384, 0, 512, 128, 10 ),
	};
	private static NgSpriteAnimUVDataTable[] waitAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", waitAnimData )
	};
	private static NgSpriteAnimUVClip waitAnimClip = new NgSpriteAnimUVClip( true, waitAnimDataTable );
	
	/// <summary>
	/// The same four column steps on the row starting at 128, with a clip built with false.
	/// </summary>
	private static NgSpriteAnimUVData[] attackAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 128, 128, 256, 10 ),
		new NgSpriteAnimUVData( 128, 128, 256, 256, 10 ),
		new NgSpriteAnimUVData( 256, 128, 384, 256, 10 ),
		new NgSpriteAnimUVData( 384, 128, 512, 256, 10 ),
	};
	private static NgSpriteAnimUVDataTable[] attackAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", attackAnimData )
	};
	private static NgSpriteAnimUVClip attackAnimClip = new NgSpriteAnimUVClip( false, attackAnimDataTable );
	
	/// <summary>
	/// Concatenates copies of the wait entries and then the attack entries, eight in all, and is
	/// built with true unlike the plain attack clip. Changing either source array does not change
	/// these copies.
	/// </summary>
	private static NgSpriteAnimUVData[] attackLoopAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 0, 128, 128, 10 ),
		new NgSpriteAnimUVData( 128, 0, 256, 128, 10 ),
		new NgSpriteAnimUVData( 256, 0, 384, 128, 10 ),
		new NgSpriteAnimUVData( 384, 0, 512, 128, 10 ),
		new NgSpriteAnimUVData( 0, 128, 128, 256, 10 ),
		new NgSpriteAnimUVData( 128, 128, 256, 256, 10 ),
		new NgSpriteAnimUVData( 256, 128, 384, 256, 10 ),
		new NgSpriteAnimUVData( 384, 128, 512, 256, 10 ),
	};
	private static NgSpriteAnimUVDataTable[] attackLoopAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", attackLoopAnimData )
	};
	private static NgSpriteAnimUVClip attackLoopAnimClip = new NgSpriteAnimUVClip( true, attackLoopAnimDataTable );
	
	/// <summary>
	/// Attack coordinates again, with only the first entry's last argument raised from 10 to 30.
	/// </summary>
	private static NgSpriteAnimUVData[] skillAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 128, 128, 256, 30 ),
		new NgSpriteAnimUVData( 128, 128, 256, 256, 10 ),
		new NgSpriteAnimUVData( 256, 128, 384, 256, 10 ),
		new NgSpriteAnimUVData( 384, 128, 512, 256, 10 ),
	};
	private static NgSpriteAnimUVDataTable[] skillAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", skillAnimData )
	};
	private static NgSpriteAnimUVClip skillAnimClip = new NgSpriteAnimUVClip( false, skillAnimDataTable );
	
	/// <summary>
	/// Three entries on the row starting at 256: 10, then 15 and 15. The fourth cell of that row
	/// goes to the lose clip.
	/// </summary>
	private static NgSpriteAnimUVData[] damageAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 256, 128, 384, 10 ),
		new NgSpriteAnimUVData( 128, 256, 256, 384, 15 ),
		new NgSpriteAnimUVData( 256, 256, 384, 384, 15 ),
	};
	private static NgSpriteAnimUVDataTable[] damageAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", damageAnimData )
	};
	private static NgSpriteAnimUVClip damageAnimClip = new NgSpriteAnimUVClip( false, damageAnimDataTable );
	
	/// <summary>
	/// Four entries along the row starting at 384, built with true as the clip's first argument.
	/// </summary>
	private static NgSpriteAnimUVData[] walkAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 384, 128, 512, 10 ),
		new NgSpriteAnimUVData( 128, 384, 256, 512, 10 ),
		new NgSpriteAnimUVData( 256, 384, 384, 512, 10 ),
		new NgSpriteAnimUVData( 384, 384, 512, 512, 10 ),
	};
	private static NgSpriteAnimUVDataTable[] walkAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", walkAnimData )
	};
	private static NgSpriteAnimUVClip walkAnimClip = new NgSpriteAnimUVClip( true, walkAnimDataTable );
	
	/// <summary>
	/// One entry, the fourth cell of the 256 row.
	/// </summary>
	private static NgSpriteAnimUVData[] loseAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 384, 256, 512, 384, 10 ),
	};
	private static NgSpriteAnimUVDataTable[] loseAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", loseAnimData )
	};
	private static NgSpriteAnimUVClip loseAnimClip = new NgSpriteAnimUVClip( false, loseAnimDataTable );
	
	/// <summary>
	/// Same coordinates as the walk entries, but with 5 instead of 10 as every last argument; also
	/// built with true.
	/// </summary>
	private static NgSpriteAnimUVData[] escapeAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 384, 128, 512, 5 ),
		new NgSpriteAnimUVData( 128, 384, 256, 512, 5 ),
		new NgSpriteAnimUVData( 256, 384, 384, 512, 5 ),
		new NgSpriteAnimUVData( 384, 384, 512, 512, 5 ),
	};
	private static NgSpriteAnimUVDataTable[] escapeAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", escapeAnimData )
	};
	private static NgSpriteAnimUVClip escapeAnimClip = new NgSpriteAnimUVClip( true, escapeAnimDataTable );
	
	/// <summary>
	/// Maps one of eight animation numbers to its prebuilt clip. Anything else, such as the
	/// boss-only KILLER_TECHNIAUE1 and KILLER_TECHNIAUE2, gets a newly constructed default clip on
	/// each call.
	/// </summary>
	public static NgSpriteAnimUVClip GetAnim( E_ANIM_NO anim )
	{
		switch( anim )
		{
			case E_ANIM_NO.WAIT:
				return waitAnimClip;
			case E_ANIM_NO.ATTACK:
				return attackAnimClip;
			case E_ANIM_NO.ATTACK_LOOP:
				return attackLoopAnimClip;
			case E_ANIM_NO.SKILL:
				return skillAnimClip;
			case E_ANIM_NO.DAMAGE:
				return damageAnimClip;
			case E_ANIM_NO.WALK:
				return walkAnimClip;
			case E_ANIM_NO.LOSE:
				return loseAnimClip;
			case E_ANIM_NO.ESCAPE:
				return escapeAnimClip;
			default:
				break;
		}
		return new NgSpriteAnimUVClip();
	}
}
