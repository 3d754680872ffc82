/*
 * Bundles a contact flag with two first-hit numbers.
 */
namespace TalvoVel
{
	// スプライトの接触情報
	public struct NgSpriteCollide
	{
		public bool	mIsContact;
		public int	mFirstHitNoL;
		public int	mFirstHitNoR;
	}
}
