/*
    敵ＡＩインターフェース前方宣言
*/

public interface EnemyAI
{
	/// <summary>
	/// aiWork is passed by ref, so changes an implementation makes to it stay in the caller's
	/// struct.
	/// </summary>
	void UpdateAI( ref EnemyAIWork aiWork );

	bool IsFulfillCondition( E_ENEMY_AI_CONDITION cnd, E_STATUS_CHANGE statusChange );
	bool IsMotionKillerTechnique();
}





/// <summary>
/// As a struct, EnemyAIWork is copied on assignment.
/// </summary>
public struct EnemyAIWork
{
	public E_ENEMY_AI_PATTERN	mPattern;
	public E_ENEMY_AI_ACTION	mAction;
	public E_ENEMY_AI_CONDITION	mCondition;
	public int					mCount;
}
