// ゲームマスタ上に保存する装備系統データ
public struct GameEquipData
{
    /// <summary>
    /// One field per slot: weapon, protector, three items, pet.
    /// </summary>
    public Item mWeapon;
    public Item mProtector;
    public Item mItem1;
    public Item mItem2;
    public Item mItem3;
    public Item mPet;
}
