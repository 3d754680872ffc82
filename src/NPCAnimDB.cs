/*
 * Holds fixed sprite animation clips for a king, a shopper and a player, and returns one for a
 * given animation number. Each class builds its clips once in static fields. A frame array goes
 * into a table that binds it under the name "body", and a clip wraps that table. GetAnim switches
 * on E_ANIM_NO and returns the matching static clip. For any number the class has no case for, it
 * returns a newly constructed clip instead.
 */
using TalvoVel;

/// <summary>
/// 王様アニメデータベース
/// </summary>
public class NPCAnimKing
{


    /// <summary>
    /// 通常
    /// </summary>
    static NgSpriteAnimUVData[] normalAnimData =new NgSpriteAnimUVData[] {
			new NgSpriteAnimUVData(0, 0, 256, 256, 10),
			new NgSpriteAnimUVData(256, 0, 512, 256, 10),
			new NgSpriteAnimUVData(512, 0, 768, 256, 10),
			new NgSpriteAnimUVData(768, 0, 1024, 256, 10)
	};
    /// <summary>
    /// C# runs static field initializers in textual order, so each frame array must stay above its
    /// table and each table above its clip. A later field read too early would still hold null.
    /// </summary>
    static NgSpriteAnimUVDataTable[] normalAnimDataTable = new NgSpriteAnimUVDataTable[]{
			new NgSpriteAnimUVDataTable("body", normalAnimData)
	};
    /// <summary>
    /// The first argument is true for every King clip. NPCAnimShopper passes false for all of its
    /// clips except the normal one.
    /// </summary>
    static NgSpriteAnimUVClip normalAnimClip = new NgSpriteAnimUVClip(true, normalAnimDataTable);

    /// <summary>
    /// 怒り
    /// </summary>
    static NgSpriteAnimUVData[] maouAnimData = new NgSpriteAnimUVData[]{
			new NgSpriteAnimUVData(0, 256, 256, 512, 10),
			new NgSpriteAnimUVData(256, 256, 512, 512, 10),
			new NgSpriteAnimUVData(512, 256, 768, 512, 10),
			new NgSpriteAnimUVData(768, 256, 1024, 512, 10)
	
	};
    /// <summary>
    /// Same four-frame pattern as the normal clip, on the next band: the second and fourth
    /// arguments are 256 and 512 here instead of 0 and 256.
    /// </summary>
    static NgSpriteAnimUVDataTable[] maouAnimDataTable = new NgSpriteAnimUVDataTable[]{
			new NgSpriteAnimUVDataTable("body", maouAnimData)
	};
    static NgSpriteAnimUVClip maouAnimClip = new NgSpriteAnimUVClip(true, maouAnimDataTable);


    /// <summary>
    /// 悲しみ
    /// </summary>
    static NgSpriteAnimUVData[] sorrowAnimData = new NgSpriteAnimUVData[]{
			new NgSpriteAnimUVData(0, 512, 256, 768, 10),
			new NgSpriteAnimUVData(256, 512, 512, 768, 10),
			new NgSpriteAnimUVData(512, 512, 768, 768, 10),
			new NgSpriteAnimUVData(768, 512, 1024, 768, 10)
	};
    static NgSpriteAnimUVDataTable[] sorrowAnimDataTable = new NgSpriteAnimUVDataTable[]{
			new NgSpriteAnimUVDataTable("body", sorrowAnimData)
	};
    /// <summary>
    /// Sorrow uses the third band (512 to 768), so each emotion keeps its own band and the first
    /// and third arguments step by 256 across four frames.
    /// </summary>
    static NgSpriteAnimUVClip sorrowAnimClip = new NgSpriteAnimUVClip(true, sorrowAnimDataTable);

    /// <summary>
    /// 喜び
    /// </summary>
    static NgSpriteAnimUVData[] pleasureAnimData =new NgSpriteAnimUVData[] {
			new NgSpriteAnimUVData(0, 768, 256, 1024, 10),
			new NgSpriteAnimUVData(256, 768, 512, 1024, 10),
			new NgSpriteAnimUVData(512, 768, 768, 1024, 10),
			new NgSpriteAnimUVData(768, 768, 1024, 1024, 30)
	};
    /// <summary>
    /// In this clip the last frame has 30 instead of 10 as its final argument; every other frame in
    /// the class uses 10.
    /// </summary>
    static NgSpriteAnimUVDataTable[] pleasureAnimDataTable = new NgSpriteAnimUVDataTable[]{
			new NgSpriteAnimUVDataTable("body", pleasureAnimData)
	};
    static NgSpriteAnimUVClip pleasureAnimClip = new NgSpriteAnimUVClip(true, pleasureAnimDataTable);


    /// <summary>
    /// アニメデータ取得
    /// </summary>
    public static NgSpriteAnimUVClip GetAnim(E_ANIM_NO anim)
    {
        // Each case returns the class's static clip for that number; the clips are built by the
        // static initializers before the class is first used.
        switch (anim)
        {
            case E_ANIM_NO.NORMAL:
                return normalAnimClip;

            case E_ANIM_NO.MAOU:
                return maouAnimClip;

            case E_ANIM_NO.SORROW:
                return sorrowAnimClip;

            case E_ANIM_NO.PLEASURE:
                return pleasureAnimClip;
            default:
                break;
        }

        // Reached for any number without a case, such as E_ANIM_NO.HELLOW for the king; a new
        // default-constructed clip is made on every such call.
        return new NgSpriteAnimUVClip();
    }

}
/// <summary>
/// 店員アニメデータベース
/// </summary>
public class NPCAnimShopper
{


    /// <summary>
    /// 通常
    /// </summary>
    static NgSpriteAnimUVData[] normalAnimData = new NgSpriteAnimUVData[]{
			new NgSpriteAnimUVData(0, 0, 256, 256, 10),
			new NgSpriteAnimUVData(256, 0, 512, 256, 10),
			new NgSpriteAnimUVData(512, 0, 768, 256, 10),
			new NgSpriteAnimUVData(768, 0, 1024, 256, 10)
	};
    static NgSpriteAnimUVDataTable[] normalAnimDataTable = new NgSpriteAnimUVDataTable[]{
			new NgSpriteAnimUVDataTable("body", normalAnimData)
	};
    static NgSpriteAnimUVClip normalAnimClip = new NgSpriteAnimUVClip(true, normalAnimDataTable);
    /// <summary>
    /// 「ようこそ」アニメーション
    /// </summary>
    static NgSpriteAnimUVData[] hellowAnimData = new NgSpriteAnimUVData[]{
			new NgSpriteAnimUVData(0, 256, 256, 512, 10),
			new NgSpriteAnimUVData(256, 256, 512, 512, 10),
			new NgSpriteAnimUVData(512, 256, 768, 512, 10),
			new NgSpriteAnimUVData(768, 256, 1024, 512, 10),

			new NgSpriteAnimUVData(0, 256, 256, 512, 10),
			new NgSpriteAnimUVData(256, 256, 512, 512, 10),
			new NgSpriteAnimUVData(512, 256, 768, 512, 10),
			new NgSpriteAnimUVData(768, 256, 1024, 512, 10),

			new NgSpriteAnimUVData(0, 256, 256, 512, 10),
			new NgSpriteAnimUVData(256, 256, 512, 512, 10),
			new NgSpriteAnimUVData(512, 256, 768, 512, 10),
			new NgSpriteAnimUVData(768, 256, 1024, 512, 10)
	
	};
    /// <summary>
    /// The greeting frame array repeats the same four-frame row three times, giving twelve entries.
    /// </summary>
    static NgSpriteAnimUVDataTable[] hellowAnimDataTable = new NgSpriteAnimUVDataTable[]{
			new NgSpriteAnimUVDataTable("body", hellowAnimData)
	};
    /// <summary>
    /// Passes false, like the thanks and joy clips. NPCTalkManage.SetMsg puts the shopper back on
    /// NORMAL once IsEndAnim reports true, so the shopper returns to its normal clip after one of
    /// these.
    /// </summary>
    static NgSpriteAnimUVClip hellowAnimClip = new NgSpriteAnimUVClip(false, hellowAnimDataTable);

    /// <summary>
    /// 「ありがと」アニメーション
    /// </summary>
    static NgSpriteAnimUVData[] temomiAnimData = new NgSpriteAnimUVData[]{
			new NgSpriteAnimUVData(0, 512, 256, 768, 10),
			new NgSpriteAnimUVData(256, 512, 512, 768, 10),
			new NgSpriteAnimUVData(512, 512, 768, 768, 10),
			new NgSpriteAnimUVData(768, 512, 1024, 768, 10),

			new NgSpriteAnimUVData(0, 512, 256, 768, 10),
			new NgSpriteAnimUVData(256, 512, 512, 768, 10),
			new NgSpriteAnimUVData(512, 512, 768, 768, 10),
			new NgSpriteAnimUVData(768, 512, 1024, 768, 10),

			new NgSpriteAnimUVData(0, 512, 256, 768, 10),
			new NgSpriteAnimUVData(256, 512, 512, 768, 10),
			new NgSpriteAnimUVData(512, 512, 768, 768, 10),
			new NgSpriteAnimUVData(768, 512, 1024, 768, 10)
	};

    /// <summary>
    /// The thanks frames also repeat their row three times; GetAnim returns this clip for
    /// E_ANIM_NO.TENOMI.
    /// </summary>
    static NgSpriteAnimUVDataTable[] tenomiAnimDataTable = new NgSpriteAnimUVDataTable[]{
			new NgSpriteAnimUVDataTable("body", temomiAnimData)
	};
    static NgSpriteAnimUVClip tenomiAnimClip = new NgSpriteAnimUVClip(false, tenomiAnimDataTable);

    /// <summary>
    /// 喜び
    /// </summary>
    static NgSpriteAnimUVData[] pleasureAnimData = new NgSpriteAnimUVData[]{
			new NgSpriteAnimUVData(0, 768, 256, 1024, 10),
			new NgSpriteAnimUVData(256, 768, 512, 1024, 10),
			new NgSpriteAnimUVData(512, 768, 768, 1024, 10),
			new NgSpriteAnimUVData(768, 768, 1024, 1024, 30)
	};
    static NgSpriteAnimUVDataTable[] pleasureAnimDataTable = new NgSpriteAnimUVDataTable[]{
			new NgSpriteAnimUVDataTable("body", pleasureAnimData)
	};
    /// <summary>
    /// Unlike the King's joy clip, this one passes false, even though the frame data is identical.
    /// </summary>
    static NgSpriteAnimUVClip pleasureAnimClip = new NgSpriteAnimUVClip(false, pleasureAnimDataTable);


    /// <summary>
    /// アニメデータ取得
    /// </summary>
    public static NgSpriteAnimUVClip GetAnim(E_ANIM_NO anim)
    {
        // Only HELLOW, TENOMI, NORMAL and PLEASURE have shopper clips; MAOU or SORROW fall through
        // to the empty clip below.
        switch (anim)
        {
            case E_ANIM_NO.HELLOW:
                return hellowAnimClip;

            case E_ANIM_NO.TENOMI:
                return tenomiAnimClip;

            case E_ANIM_NO.NORMAL:
                return normalAnimClip;

            case E_ANIM_NO.PLEASURE:
                return pleasureAnimClip;

            default:
                break;
        }

        return new NgSpriteAnimUVClip();
    }

}
/// <summary>
/// プレイヤーアニメデータベース
/// </summary>
public class NPCAnimPlayer
{


    /// <summary>
    /// 通常
    /// </summary>
    static NgSpriteAnimUVData[] normalAnimData = new NgSpriteAnimUVData[] {
			new NgSpriteAnimUVData(0, 0, 256, 256, 10),
			new NgSpriteAnimUVData(256, 0, 512, 256, 10),
			new NgSpriteAnimUVData(0, 256, 256, 512, 10),
			new NgSpriteAnimUVData(256, 256, 512, 512, 10)
	};
    /// <summary>
    /// The player's normal frames walk a two-by-two block. The first two frames use the 0 to 256
    /// band in the second and fourth arguments, and the last two use the 256 to 512 band.
    /// </summary>
    static NgSpriteAnimUVDataTable[] normalAnimDataTable =new  NgSpriteAnimUVDataTable[] {
			new NgSpriteAnimUVDataTable("body", normalAnimData)
	};
    static NgSpriteAnimUVClip normalAnimClip = new NgSpriteAnimUVClip(true, normalAnimDataTable);

    /// <summary>
    /// アニメデータ取得
    /// </summary>
    public static NgSpriteAnimUVClip GetAnim(E_ANIM_NO anim)
    {
        // There is no default branch: every number other than NORMAL leaves the switch and gets
        // the empty clip below.
        switch (anim)
        {
            case E_ANIM_NO.NORMAL:
                return normalAnimClip;
        }

        return new NgSpriteAnimUVClip();
    }

}
