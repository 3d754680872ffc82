/*
 * Picks a random treasure drop from a fixed table of entries, each with four tiers. GetTreasure
 * takes an entry index and tries the tiers in order: super rare, rare, normal, poor. It draws a
 * new 0–99 roll for each tier and stops at the first roll that falls under that tier's adjusted
 * percentage. Each percentage is first doubled while the DROP_DOUBLE_BONUS game flag is set, then
 * raised by a per-tier percentage correction the caller passes in a TreasureProbCorrect. On a hit,
 * the tier and its item are written into the caller's Treasure and true is returned; otherwise the
 * Treasure is left as it was and false is returned.
 */
using UnityEngine;

/// <summary>
/// Static-only holder with no instance state, so every caller reads the same sTable.
/// </summary>
public class TreasureTable
{
	/// <summary>
	/// Rows are addressed only by position, which is the index passed to GetTreasure, so inserting
	/// or removing a row shifts every later index. GetTreasure reads each row's four item fields
	/// and four probability fields; which constructor argument fills which field is decided by
	/// TreasureParam. A row whose four probability fields are all zero can never drop anything,
	/// because doubling zero gives zero and the correction is skipped when prob is zero.
	/// </summary>
	private static TreasureParam[] sTable = new TreasureParam[]
	{
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 18, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 16, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 19, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 16, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 19, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 19, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 8, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 9, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 10, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 18, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 19, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 5, 1, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 5, 1, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 5, 1, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 5, 1, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 5, 1, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 5, 1, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 5, 1, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 5, 1, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 5, 1, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 5, 1, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 6, 0, 4, 8, 16), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 6, 0, 4, 8, 16), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 100, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, 15, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 4, 8, 15), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 4, 8, 15), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 4, 8, 15), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 4, 8, 15), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 4, 8, 15), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 4, 8, 15), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 4, 8, 15), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 4, E_ITEM_TYPE.WEAPON, 4, E_ITEM_TYPE.ITEM, 6, 0, 5, 25, 25), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 7, E_ITEM_TYPE.WEAPON, 7, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 11, E_ITEM_TYPE.WEAPON, 11, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 17, E_ITEM_TYPE.WEAPON, 17, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 22, E_ITEM_TYPE.WEAPON, 22, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 27, E_ITEM_TYPE.WEAPON, 27, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 34, E_ITEM_TYPE.WEAPON, 34, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 40, E_ITEM_TYPE.WEAPON, 40, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 40, E_ITEM_TYPE.WEAPON, 39, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 42, E_ITEM_TYPE.WEAPON, 42, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 42, E_ITEM_TYPE.WEAPON, 42, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 45, E_ITEM_TYPE.WEAPON, 45, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 46, E_ITEM_TYPE.WEAPON, 46, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 49, E_ITEM_TYPE.WEAPON, 49, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 20, E_ITEM_TYPE.PROTECTOR, 49, E_ITEM_TYPE.WEAPON, 49, E_ITEM_TYPE.ITEM, 6, 0, 5, 5, 5), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 8, 1, 0), 
		new TreasureParam (E_ITEM_TYPE.PET, 0, E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 3, E_ITEM_TYPE.ITEM, 0, 10, 5, 3, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
		new TreasureParam (E_ITEM_TYPE.ITEM, 2, E_ITEM_TYPE.ITEM, 1, E_ITEM_TYPE.ITEM, 0, E_ITEM_TYPE.PET, 0, 0, 0, 0, 0), 
	} ;
// string.Pattern is "Param[PetSuperRare]  Param[PetRare]  Param[PetNormal]  Param[PetPoor]  Param[SuperRare]  Param[Rare]  Param[Normal]  Param[Poor]  Prob[SuperRare]  Prob[Rare]  Prob[Normal]  Prob[Poor]"
	
	public static bool GetTreasure(int index, ref Treasure treasure, ref TreasureProbCorrect treasureProb)
	{
		// Any index outside 0..Length-1, including a negative one, goes straight to return false
		// without touching treasure.
		if( 0 <= index && index < sTable.Length )
		{
			TreasureParam			item = sTable[index];
			// Read once before the loop, so all four tiers in one call see the same flag state.
			bool 					isDoubleBonus = NgFlag.IsSet(GameFlag.DROP_DOUBLE_BONUS);
			// Reassigned at the start of every tier, so no value carries over from one tier to the
			// next.
			int						prob = 0;
			
			// Tiers are tried one after another, so a later tier only gets its chance after every
			// earlier tier missed. Example with tier values 10, 5, 3, 0 and no bonuses: super rare
			// 10%, rare 0.90×5% = 4.5%, normal 0.90×0.95×3% ≈ 2.57%, poor never, and no drop about
			// 82.9% of the time.
			for( int i = 0; i < 4; ++i )
			{
				// The integer overload of Random.Range excludes its upper bound, so rand is 0..99.
				// A fresh roll is drawn on every iteration, even for a tier with zero chance, so
				// each call that reaches the poor tier consumes four values from Unity's shared
				// random state.
				int		rand = UnityEngine.Random.Range( 0, 100 );

				// The loop counter selects the tier: 0 super rare, 1 rare, 2 normal, 3 poor.
				switch( i )
				{
				case 0:
					prob = item.mProbSuperRare;
					if( isDoubleBonus == true )
					{	// ダブル補正
						// Doubling happens before the correction, so the correction then scales
						// the doubled value: a base of 10 becomes 20 here.
						prob += prob;
					}
					// TABLEによる確率補正
					if( prob > 0 && treasureProb.mProbSuperRare > 0 )
					{
						// The correction is a percentage of the current prob, rounded up to a
						// whole point. For example, prob 20 with mProbSuperRare 50 adds
						// ceil(20×0.5) = 10, giving 30. Prob 15 with 10 adds ceil(1.5) = 2, giving
						// 17. Zero or negative corrections are skipped by the guard above, so the
						// correction can only raise the chance.
						int		spProb = (int)Mathf.Ceil(((float)prob * ((float)treasureProb.mProbSuperRare*0.01f)));
						// Since both prob and the correction are positive in this branch, the
						// rounded-up amount is at least one point.
						prob += spProb;	// 補正確率を追加する
					}
					
					// The strict comparison makes prob the number of winning rolls out of 100:
					// prob 30 wins on rand 0..29. A prob of 100 or more, reachable through
					// doubling plus correction, always hits, and a prob of 0 never does.
					if( prob > rand )
					{
						// The caller's treasure fields are written only on a hit, and the type and
						// item always come from the same tier.
						treasure.mType = E_TREASURE_TYPE.SUPER_RARE;
						treasure.mItem = item.mItemSuperRare;
						
						// Returning here ends the loop, so at most one tier is awarded per call
						// and later tiers are not rolled.
						return true;
					}
					// A miss falls through to the next iteration, which rolls the next tier.
					break;
					
				case 1:
					// Same steps as the super rare case, using the rare percentage, the rare
					// correction and the rare item.
					prob = item.mProbRare;
					if( isDoubleBonus == true )
					{	// ダブル補正
						prob += prob;
					}
					// TABLEによる確率補正
					if( prob > 0 && treasureProb.mProbRare > 0 )
					{
						int		spProb = (int)Mathf.Ceil(((float)prob * ((float)treasureProb.mProbRare*0.01f)));
						prob += spProb;	// 補正確率を追加する
					}
					
					if( prob > rand )
					{
						treasure.mType = E_TREASURE_TYPE.RARE;
						treasure.mItem = item.mItemRare;
						
						return true;
					}
					break;
					
				case 2:
					// Same steps again for the normal tier, with its own percentage, correction
					// and item.
					prob = item.mProbNormal;
					if( isDoubleBonus == true )
					{	// ダブル補正
						prob += prob;
					}
					// TABLEによる確率補正
					if( prob > 0 && treasureProb.mProbNormal > 0 )
					{
						int		spProb = (int)Mathf.Ceil(((float)prob * ((float)treasureProb.mProbNormal*0.01f)));
						prob += spProb;	// 補正確率を追加する
					}
					
					if( prob > rand )
					{
						treasure.mType = E_TREASURE_TYPE.NORMAL;
						treasure.mItem = item.mItemNormal;
						
						return true;
					}
					break;
					
				case 3:
					// The poor tier is the last chance; a miss here ends the loop and leads to
					// return false.
					prob = item.mProbPoor;
					if( isDoubleBonus == true )
					{	// ダブル補正
						prob += prob;
					}
					// TABLEによる確率補正
					if( prob > 0 && treasureProb.mProbPoor > 0 )
					{
						int		spProb = (int)Mathf.Ceil(((float)prob * ((float)treasureProb.mProbPoor*0.01f)));
						prob += spProb;	// 補正確率を追加する
					}
					
					if( prob > rand )
					{
						treasure.mType = E_TREASURE_TYPE.POOR;
						treasure.mItem = item.mItemPoor;
						
						return true;
					}
					break;
				}
			}
		}

		// Reached on a bad index or when all four tiers miss. In both cases treasure is unchanged,
		// so callers must check the return value before reading it.
		return false;
	}
}
