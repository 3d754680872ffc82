/*
 * Holds the boss's sprite animation clips as static tables built when the class is first used, and
 * hands one out through GetAnim by animation number. Each clip wraps a one-entry table keyed
 * "body" around an array of frame entries. GetAnim only chooses among these prebuilt clips, so
 * callers never build them. Static field initializers run in textual order, so each frame array
 * must stay above the table that reads it, and each table above its clip, or the later field would
 * capture null.
 */
using TalvoVel;

public class BossAnim
{
	
	/// <summary>
	/// Four entries whose first four arguments step by 256 along the row starting at 0, each with
	/// 10 as the last argument. Its clip is the only one in this class built with true as the first
	/// argument; every other clip passes false.
	/// </summary>
	private static NgSpriteAnimUVData[] waitAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 0, 256, 256, 10 ),
		new NgSpriteAnimUVData( 256, 0, 512, 256, 10 ),
		new NgSpriteAnimUVData( 512, 0, 768, 256, 10 ),
		new NgSpriteAnimUVData( 768, 0, 1024, 256, 10 ),
	};
	private static NgSpriteAnimUVDataTable[] waitAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", waitAnimData )
	};
	private static NgSpriteAnimUVClip waitAnimClip = new NgSpriteAnimUVClip( true, waitAnimDataTable );
	
	/// <summary>
	/// Same column steps as the wait entries, but on the row starting at 256, with 20 as every last
	/// argument.
	/// </summary>
	private static NgSpriteAnimUVData[] attackAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 256, 256, 512, 20 ),
		new NgSpriteAnimUVData( 256, 256, 512, 512, 20 ),
		new NgSpriteAnimUVData( 512, 256, 768, 512, 20 ),
		new NgSpriteAnimUVData( 768, 256, 1024, 512, 20 ),
	};
	private static NgSpriteAnimUVDataTable[] attackAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", attackAnimData )
	};
	private static NgSpriteAnimUVClip attackAnimClip = new NgSpriteAnimUVClip( false, attackAnimDataTable );
	
	/// <summary>
	/// Reuses the attack entries' coordinates. Only the first entry differs, taking 60 instead of
	/// 20 as its last argument, so edits to the attack array are not picked up here.
	/// </summary>
	private static NgSpriteAnimUVData[] skillAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 256, 256, 512, 60 ),
		new NgSpriteAnimUVData( 256, 256, 512, 512, 20 ),
		new NgSpriteAnimUVData( 512, 256, 768, 512, 20 ),
		new NgSpriteAnimUVData( 768, 256, 1024, 512, 20 ),
	};
	private static NgSpriteAnimUVDataTable[] skillAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", skillAnimData )
	};
	private static NgSpriteAnimUVClip skillAnimClip = new NgSpriteAnimUVClip( false, skillAnimDataTable );
	
	/// <summary>
	/// Only three entries, on the row starting at 512; the first takes 10 and the next two take 15.
	/// </summary>
	private static NgSpriteAnimUVData[] damageAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 512, 256, 768, 10 ),
		new NgSpriteAnimUVData( 256, 512, 512, 768, 15 ),
		new NgSpriteAnimUVData( 512, 512, 768, 768, 15 ),
	};
	private static NgSpriteAnimUVDataTable[] damageAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", damageAnimData )
	};
	private static NgSpriteAnimUVClip damageAnimClip = new NgSpriteAnimUVClip( false, damageAnimDataTable );
	
	/// <summary>
	/// Mixes rows: the first two entries repeat attack coordinates from the 256 row, then four
	/// entries cover the whole row starting at 768, for six entries in all.
	/// </summary>
	private static NgSpriteAnimUVData[] killerTechniqueAnimData1 = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 256, 256, 512, 20 ),
		new NgSpriteAnimUVData( 256, 256, 512, 512, 20 ),
		new NgSpriteAnimUVData( 0, 768, 256, 1024, 10 ),
		new NgSpriteAnimUVData( 256, 768, 512, 1024, 10 ),
		new NgSpriteAnimUVData( 512, 768, 768, 1024, 10 ),
		new NgSpriteAnimUVData( 768, 768, 1024, 1024, 10 ),
	};
	private static NgSpriteAnimUVDataTable[] killerTechniqueAnimDataTable1 = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", killerTechniqueAnimData1 )
	};
	private static NgSpriteAnimUVClip killerTechniqueAnimClip1 = new NgSpriteAnimUVClip( false, killerTechniqueAnimDataTable1 );
	
	/// <summary>
	/// Same 768-row coordinates as the last four entries of the first killer technique array, but
	/// each takes 20 instead of 10.
	/// </summary>
	private static NgSpriteAnimUVData[] killerTechniqueAnimData2 = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 0, 768, 256, 1024, 20 ),
		new NgSpriteAnimUVData( 256, 768, 512, 1024, 20 ),
		new NgSpriteAnimUVData( 512, 768, 768, 1024, 20 ),
		new NgSpriteAnimUVData( 768, 768, 1024, 1024, 20 ),
	};
	private static NgSpriteAnimUVDataTable[] killerTechniqueAnimDataTable2 = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", killerTechniqueAnimData2 )
	};
	private static NgSpriteAnimUVClip killerTechniqueAnimClip2 = new NgSpriteAnimUVClip( false, killerTechniqueAnimDataTable2 );
	
	/// <summary>
	/// A single entry at the fourth cell of the 512 row, which the three damage entries leave
	/// unused.
	/// </summary>
	private static NgSpriteAnimUVData[] loseAnimData = new NgSpriteAnimUVData[] {
		new NgSpriteAnimUVData( 768, 512, 1024, 768, 10 ),
	};
	private static NgSpriteAnimUVDataTable[] loseAnimDataTable = new NgSpriteAnimUVDataTable[] {
		new NgSpriteAnimUVDataTable( "body", loseAnimData )
	};
	private static NgSpriteAnimUVClip loseAnimClip = new NgSpriteAnimUVClip( false, loseAnimDataTable );
	
	/// <summary>
	/// Maps an animation number to one of the seven prebuilt clips. Any other value, including
	/// WALK, ATTACK_LOOP and ESCAPE, which only the enemy side handles, falls through to a newly
	/// constructed default clip on every call.
	/// </summary>
	public static NgSpriteAnimUVClip GetAnim( E_ANIM_NO anim )
	{
		switch( anim )
		{
			case E_ANIM_NO.WAIT:
				return waitAnimClip;
			case E_ANIM_NO.ATTACK:
				return attackAnimClip;
			case E_ANIM_NO.SKILL:
				return skillAnimClip;
			case E_ANIM_NO.DAMAGE:
				return damageAnimClip;
			case E_ANIM_NO.KILLER_TECHNIAUE1:
				return killerTechniqueAnimClip1;
			case E_ANIM_NO.KILLER_TECHNIAUE2:
				return killerTechniqueAnimClip2;
			case E_ANIM_NO.LOSE:
				return loseAnimClip;
			default:
				break;
		}
		return new NgSpriteAnimUVClip();
	}
}
