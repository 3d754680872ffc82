/// <summary>
/// Zako behaviour, indexed like BattleParamTable.ENEMY_PARAM_TBL (row i for the zako first met in
/// field i + 1). Rows are built from nine integers as in BossAITable: pattern, four actions, four
/// conditions. Every zako only attacks: slot 1 is ATTACK with no condition, the rest NONE.
/// </summary>
public class EnemyAITable
{
	// === define : AITable Data ===
	public static readonly EnemyAIData[] ENEMY_AI_TBL =
	{
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
		new EnemyAIData( 1, 0,-1,-1,-1, 0,0,0,0 ),
	};
}
