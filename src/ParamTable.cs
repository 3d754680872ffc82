/// <summary>
/// Defines one row of character parameters and the static row arrays for the player and the pet. A
/// row holds a texture index, a battle parameter table index, a flag, a scale, and two optional
/// status-change pairs of table index and probability, which default to -1 and 0.
/// </summary>
public struct ParamTableData
{
    public ParamTableData(int tex, int battle, int flag, float scale, int status1 = -1, int prob1 = 0, int status2 = -1, int prob2 = 0)
    {
        this.mTexIndex = tex;
        this.mBattleParamTableIndex = battle;
        this.mFlag = flag;
        this.mScale = scale;
        this.mStatusChangeTableIndex1 = status1;
        this.mStatusChangeProb1 = prob1;
        this.mStatusChangeTableIndex2 = status2;
        this.mStatusChangeProb2 = prob2;
    }

    public int mTexIndex;
    public int mBattleParamTableIndex;
    public int mFlag;
    public float mScale;

    public int mStatusChangeTableIndex1;
    public int mStatusChangeProb1;
    public int mStatusChangeTableIndex2;            
    public int mStatusChangeProb2;
}

public class ParamTablePlayer
{
    /// <summary>
    /// Rows are read by array position. The two player rows differ only in texture index and battle
    /// table index.
    /// </summary>
    public static ParamTableData[] table = { 
        new ParamTableData(  0, 0, 0, 1.0f, -1, 0, -1, 0 ),
        new ParamTableData(  1, 1, 0, 1.0f, -1, 0, -1, 0 ),
    };
}

public class ParamTablePet
{
    public static ParamTableData[] table = {
        new ParamTableData(  0, 0, 0, 1.0f, -1, 0, -1, 0 ),
    };
}
