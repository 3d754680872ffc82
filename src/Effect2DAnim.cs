/*
 * Defines the fixed animation clips that stage effects are created with, each built in three
 * steps: an array of NgSpriteAnimUVData entries, a one-entry NgSpriteAnimUVDataTable array that
 * files those entries under the part name "body", and a public static NgSpriteAnimUVClip wrapping
 * that table. A clip is handed to the Effect2D.CreateEffect overload that takes animClip, which
 * passes it to SetAnimClip on a sprite whose single part is also named "body". Static field
 * initializers run in declaration order, so each data array must stay above its table and each
 * table above its clip.
 */
using TalvoVel;

/// <summary>
/// ステージに表示するエフェクトのアニメーション
/// </summary>
public class Effect2DAnim
{
    /// <summary>
    /// ダメージ時
    /// </summary>
    static NgSpriteAnimUVData[]         hitAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData(    0, 128,  127, 255, 5),       
        new NgSpriteAnimUVData(  128, 128,  255, 255, 5),       
        new NgSpriteAnimUVData(  256, 128,  383, 255, 5),       
        new NgSpriteAnimUVData(  384, 128,  511, 255, 5),       
    };
    /// <summary>
    /// Referring to hitAnimData works only because that array is declared above; moved above it,
    /// this table would be built around a null array.
    /// </summary>
    static NgSpriteAnimUVDataTable[]    hitAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", hitAnimData),
    };
    /// <summary>
    /// Public and not readonly, so assigning a new clip here changes what every later caller of
    /// Effect2D.CreateEffect receives. The first argument is false here and in every clip except
    /// the poison, debuff and musou ones.
    /// </summary>
    public static NgSpriteAnimUVClip    hitAnimClip = new NgSpriteAnimUVClip(false, hitAnimDataTable);

    /// <summary>
    /// 魔法攻撃時
    /// </summary>
    static NgSpriteAnimUVData[]         magicAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData(    0,  640,  128, 768, 20),       
        new NgSpriteAnimUVData(  128,  640,  256, 768, 5),       
        new NgSpriteAnimUVData(  256,  640,  384, 768, 5),       
        new NgSpriteAnimUVData(  384,  640,  512, 768, 10),       
    };
    /// <summary>
    /// Same single "body" entry pattern as the hit table; a table keyed by any other name would not
    /// match the part Effect2D builds.
    /// </summary>
    static NgSpriteAnimUVDataTable[]    magicAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", magicAnimData),
    };
    /// <summary>
    /// Its four entries share their first four values with impactAnimData1 and differ only in the
    /// fifth: 20, 5, 5, 10 here against 5 throughout there.
    /// </summary>
    public static NgSpriteAnimUVClip    magicAnimClip = new NgSpriteAnimUVClip(false, magicAnimDataTable);

    /// <summary>
    /// 敵スキル魔法攻撃時
    /// </summary>
    static NgSpriteAnimUVData[]         enemySkillAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData(    0, 256,  127, 383, 5),       
        new NgSpriteAnimUVData(  128, 256,  255, 383, 5),       
        new NgSpriteAnimUVData(  256, 256,  383, 383, 5),       
        new NgSpriteAnimUVData(  384, 256,  511, 383, 5),       
    };
    static NgSpriteAnimUVDataTable[]    enemySkillAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", enemySkillAnimData),
    };
    /// <summary>
    /// Unlike magicAnimData, every entry here ends in 5, as in the hit, item get, warp, stage
    /// clear, impact, dead and musou arrays.
    /// </summary>
    public static NgSpriteAnimUVClip    enemySkillAnimClip = new NgSpriteAnimUVClip(false, enemySkillAnimDataTable);

    /// <summary>
    /// アイテム取得時
    /// </summary>
    static NgSpriteAnimUVData[]         itemGetAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData(    0,  384,  127, 511, 5),       
        new NgSpriteAnimUVData(  128,  384,  255, 511, 5),       
        new NgSpriteAnimUVData(  256,  384,  383, 511, 5),       
        new NgSpriteAnimUVData(  384,  384,  511, 511, 5),       
    };
    static NgSpriteAnimUVDataTable[]    itemGetAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", itemGetAnimData),
    };
    /// <summary>
    /// The item get, enemy skill, hit and warp arrays have the same shape, four entries whose first
    /// values step 0, 128, 256, 384, and differ only in their second and fourth values.
    /// </summary>
    public static NgSpriteAnimUVClip    itemGetAnimClip = new NgSpriteAnimUVClip(false, itemGetAnimDataTable);

    /// <summary>
    /// ワープ演出
    /// </summary>
    static NgSpriteAnimUVData[]         warpAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData(    0,  0,  127, 127, 5),       
        new NgSpriteAnimUVData(  128,  0,  255, 127, 5),       
        new NgSpriteAnimUVData(  256,  0,  383, 127, 5),       
        new NgSpriteAnimUVData(  384,  0,  511, 127, 5),       
    };
    static NgSpriteAnimUVDataTable[]    warpAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", warpAnimData),
    };
    public static NgSpriteAnimUVClip    warpAnimClip = new NgSpriteAnimUVClip(false, warpAnimDataTable);

    /// <summary>
    /// 復活演出
    /// </summary>
    static NgSpriteAnimUVData[]         revivalAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData(    0,  512,  127, 639, 30),       
        new NgSpriteAnimUVData(  128,  512,  255, 639, 30),       
        new NgSpriteAnimUVData(  256,  512,  383, 639, 30),       
        new NgSpriteAnimUVData(  384,  512,  511, 639, 30),       
    };
    /// <summary>
    /// Declared after revivalAnimData for the same initialization order reason as every other table
    /// here.
    /// </summary>
    static NgSpriteAnimUVDataTable[]    revivalAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", revivalAnimData),
    };
    /// <summary>
    /// Every revival entry ends in 30, the largest fifth value in the class.
    /// </summary>
    public static NgSpriteAnimUVClip    revivalAnimClip = new NgSpriteAnimUVClip(false, revivalAnimDataTable);

    /// <summary>
    /// 隕石演出
    /// </summary>
    static NgSpriteAnimUVData[]         meteoAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData(  512, 640, 640, 768, 2),       
        new NgSpriteAnimUVData(  640, 640, 768, 768, 3),       
        new NgSpriteAnimUVData(  768, 640, 896, 768, 2),       
        new NgSpriteAnimUVData(  896, 640, 1024, 768, 3),

        new NgSpriteAnimUVData(  512, 640, 640, 768, 2),       
        new NgSpriteAnimUVData(  640, 640, 768, 768, 3),       
        new NgSpriteAnimUVData(  768, 640, 896, 768, 2),       
        new NgSpriteAnimUVData(  896, 640, 1024, 768, 3),
    };
    /// <summary>
    /// Eight entries whose second four repeat the first four exactly, so this one clip holds the
    /// same four-entry sequence twice.
    /// </summary>
    static NgSpriteAnimUVDataTable[]    meteoAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", meteoAnimData),
    };
    /// <summary>
    /// The fifth values alternate 2 and 3, the smallest in the class, and the third value reaches
    /// 1024 on the fourth and eighth entries.
    /// </summary>
    public static NgSpriteAnimUVClip    meteoAnimClip = new NgSpriteAnimUVClip(false, meteoAnimDataTable);

    /// <summary>
    /// 追加攻撃演出
    /// </summary>
    static NgSpriteAnimUVData[] impactAnimData1 = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData( 0,   640, 128,  768, 5),       
        new NgSpriteAnimUVData(128,  640, 256,  768, 5),       
        new NgSpriteAnimUVData(256,  640, 384,  768, 5),       
        new NgSpriteAnimUVData(384,  640, 512,  768, 5),       
    };
    /// <summary>
    /// impactAnimData1 and impactAnimData2 differ only in their second and fourth values, 640 and
    /// 768 against 768 and 896; each has its own table and clip.
    /// </summary>
    static NgSpriteAnimUVDataTable[] impactAnimDataTable1 = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", impactAnimData1),
    };
    public static NgSpriteAnimUVClip impactAnimClip1 = new NgSpriteAnimUVClip(false, impactAnimDataTable1);

    /// <summary>
    /// 追加攻撃演出
    /// </summary>
    static NgSpriteAnimUVData[] impactAnimData2 = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData( 0,   768, 128,  896, 5),       
        new NgSpriteAnimUVData(128,  768, 256,  896, 5),       
        new NgSpriteAnimUVData(256,  768, 384,  896, 5),       
        new NgSpriteAnimUVData(384,  768, 512,  896, 5),       
    };
    static NgSpriteAnimUVDataTable[] impactAnimDataTable2 = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", impactAnimData2),
    };
    /// <summary>
    /// A separate clip from impactAnimClip1, so the two can be passed to different effects
    /// independently.
    /// </summary>
    public static NgSpriteAnimUVClip impactAnimClip2 = new NgSpriteAnimUVClip(false, impactAnimDataTable2);

    /// <summary>
    /// 死亡演出
    /// </summary>
    static NgSpriteAnimUVData[] deadAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData( 0,   768, 127,  895, 5),       
        new NgSpriteAnimUVData(128,  768, 255,  895, 5),       
        new NgSpriteAnimUVData(256,  768, 383,  895, 5),       
        new NgSpriteAnimUVData(384,  768, 511,  895, 5),       
    };
    static NgSpriteAnimUVDataTable[] deadAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", deadAnimData),
    };
    public static NgSpriteAnimUVClip deadAnimClip = new NgSpriteAnimUVClip(false, deadAnimDataTable);

    /// <summary>
    /// 回復演出
    /// </summary>
    static NgSpriteAnimUVData[] recoverAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData( 0,   640, 127,  767, 10),       
        new NgSpriteAnimUVData(128,  640, 255,  767, 10),       
        new NgSpriteAnimUVData(256,  640, 383,  767, 10),       
        new NgSpriteAnimUVData(384,  640, 511,  767, 10),       
    };
    static NgSpriteAnimUVDataTable[] recoverAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", recoverAnimData),
    };
    /// <summary>
    /// Fifth value 10 on every entry, matching the poison, debuff and both fire pillar arrays.
    /// </summary>
    public static NgSpriteAnimUVClip recoverAnimClip = new NgSpriteAnimUVClip(false, recoverAnimDataTable);

    /// <summary>
    /// 毒演出
    /// </summary>
    static NgSpriteAnimUVData[] poisonAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData( 0,   896, 127, 1023, 10),       
        new NgSpriteAnimUVData(128,  896, 255, 1023, 10),       
        new NgSpriteAnimUVData(256,  896, 383, 1023, 10),       
        new NgSpriteAnimUVData(384,  896, 511, 1023, 10),       
    };
    static NgSpriteAnimUVDataTable[] poisonAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", poisonAnimData),
    };
    /// <summary>
    /// One of the three clips created with true; debuff and musou are the other two.
    /// </summary>
    public static NgSpriteAnimUVClip poisonAnimClip = new NgSpriteAnimUVClip(true, poisonAnimDataTable);

    /// <summary>
    /// デバフ演出
    /// </summary>
    static NgSpriteAnimUVData[] debuffAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData( 512, 128, 639,  255, 10),       
        new NgSpriteAnimUVData( 640, 128, 767,  255, 10),       
        new NgSpriteAnimUVData( 768, 128, 895,  255, 10),       
        new NgSpriteAnimUVData( 896, 128, 1023, 255, 10),       
    };
    static NgSpriteAnimUVDataTable[] debuffAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", debuffAnimData),
    };
    /// <summary>
    /// Created with true like poisonAnimClip; its entries take first values from 512 upward instead
    /// of from 0.
    /// </summary>
    public static NgSpriteAnimUVClip debuffAnimClip = new NgSpriteAnimUVClip(true, debuffAnimDataTable);

    /// <summary>
    /// ステータス上昇演出
    /// </summary>
    static NgSpriteAnimUVData[] paramUpAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData( 512, 768, 639,  895, 4),       
        new NgSpriteAnimUVData( 640, 768, 767,  895, 4),       
        new NgSpriteAnimUVData( 768, 768, 895,  895, 4),       
        new NgSpriteAnimUVData( 896, 768, 1023, 895, 4),       
    };
    static NgSpriteAnimUVDataTable[] paramUpAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", paramUpAnimData),
    };
    /// <summary>
    /// The paramUp entries end in 4, a value no other array in the class uses.
    /// </summary>
    public static NgSpriteAnimUVClip paramUpAnimClip = new NgSpriteAnimUVClip(false, paramUpAnimDataTable);

    /// <summary>
    /// 無双リング演出
    /// </summary>
    static NgSpriteAnimUVData[] musouAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData( 512, 896, 639,  1023, 5),       
        new NgSpriteAnimUVData( 640, 896, 767,  1023, 5),       
        new NgSpriteAnimUVData( 768, 896, 895,  1023, 5),       
        new NgSpriteAnimUVData( 896, 896,  1023, 1023, 5),       
    };
    static NgSpriteAnimUVDataTable[] musouAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", musouAnimData),
    };
    /// <summary>
    /// The last of the three clips created with true; its entries also start from a first value of
    /// 512.
    /// </summary>
    public static NgSpriteAnimUVClip musouAnimClip = new NgSpriteAnimUVClip(true, musouAnimDataTable);

    /// <summary>
    /// ステージクリア演出
    /// </summary>
    static NgSpriteAnimUVData[] stageClearAnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData( 512,   0, 639,  127, 5),       
        new NgSpriteAnimUVData( 640,   0, 767,  127, 5),       
        new NgSpriteAnimUVData( 768,   0, 895,  127, 5),       
        new NgSpriteAnimUVData( 896,   0, 1023, 127, 5),       
    };
    static NgSpriteAnimUVDataTable[] stageClearAnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", stageClearAnimData),
    };
    /// <summary>
    /// Built with false and the same 5 on every entry as the hit clip, with first values from 512
    /// to 896.
    /// </summary>
    public static NgSpriteAnimUVClip stageClearAnimClip = new NgSpriteAnimUVClip(false, stageClearAnimDataTable);

    /// <summary>
    /// 威力絶大火柱
    /// </summary>
    static NgSpriteAnimUVData[] fireFlower1AnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData( 512, 256, 639,  383, 10),   
        new NgSpriteAnimUVData( 640, 256, 767,  383, 10),   
        new NgSpriteAnimUVData( 768, 256, 895,  383, 10),   
        new NgSpriteAnimUVData( 896, 256, 1023, 383, 10),  
        new NgSpriteAnimUVData( 512, 384, 639,  511, 10),   
        new NgSpriteAnimUVData( 640, 384, 767,  511, 10),   
        new NgSpriteAnimUVData( 768, 384, 895,  511, 10),   
        new NgSpriteAnimUVData( 896, 384, 1023, 511, 10),        
    };
    /// <summary>
    /// Eight entries in two groups of four: the first group's second and fourth values are 256 and
    /// 383, the second group's 384 and 511, with the first values cycling 512, 640, 768, 896 in
    /// each.
    /// </summary>
    static NgSpriteAnimUVDataTable[] fireFlower1AnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", fireFlower1AnimData),
    };
    public static NgSpriteAnimUVClip fireFlower1AnimClip = new NgSpriteAnimUVClip(false, fireFlower1AnimDataTable);

    /// <summary>
    /// 威力大火柱
    /// </summary>
    static NgSpriteAnimUVData[] fireFlower2AnimData = new NgSpriteAnimUVData[]
    {
        new NgSpriteAnimUVData( 512, 512, 639,  639, 10),   
        new NgSpriteAnimUVData( 640, 512, 767,  639, 10),   
        new NgSpriteAnimUVData( 768, 512, 895,  639, 10),   
        new NgSpriteAnimUVData( 896, 512, 1023, 639, 10),  
        new NgSpriteAnimUVData( 512, 640, 639,  767, 10),   
        new NgSpriteAnimUVData( 640, 640, 767,  767, 10),   
        new NgSpriteAnimUVData( 768, 640, 895,  767, 10),   
        new NgSpriteAnimUVData( 896, 640, 1023, 767, 10),        
    };
    /// <summary>
    /// Same layout as fireFlower1AnimData, with the two groups at 512 and 639 and at 640 and 767
    /// instead.
    /// </summary>
    static NgSpriteAnimUVDataTable[] fireFlower2AnimDataTable = new NgSpriteAnimUVDataTable[]
    {
        new NgSpriteAnimUVDataTable("body", fireFlower2AnimData),
    };
    /// <summary>
    /// A new clip follows the same three declarations, with its table name kept as "body" to fit
    /// the single-part sprite Effect2D creates.
    /// </summary>
    public static NgSpriteAnimUVClip fireFlower2AnimClip = new NgSpriteAnimUVClip(false, fireFlower2AnimDataTable);
}
