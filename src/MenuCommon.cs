/*
 * Holds shared menu colours and font offsets, and builds a chain of points for moving between two
 * map positions. SetPoint fills MapPointCource's buffer from a source and a destination MapPoint
 * in the chosen direction and resets progress. Update then raises the interpolation value,
 * GetPointSrc and GetPointDst give the ends of the current segment, Next steps to the following
 * segment with the value back at zero, and IsEnd reports when no segment remains.
 */
using UnityEngine;

//----------------------------------------------------------------
// 色・フォント座標共通定義
//----------------------------------------------------------------
public class MenuCommon
{
  
  public static readonly Color32 USE_COLOR = new Color32(255, 255, 255, 255);	//使用色
  public static readonly Color32 UNUSE_COLOR = new Color32(96, 96, 96, 255);	//未使用色
  public static readonly Color32 FONT_COLOR = new Color32(255,255,255,255);		//文字色
  public static readonly Color32 SEL_COLOR = new Color32(66, 255, 35, 255);		//選択色
  public static readonly Color32 UNSEL_COLOR = new Color32(96, 96, 96, 255);	//未選択色
  public static readonly Color32 PLUS_COLOR = new Color32(255, 255, 0, 255);	//プラス色
  public static readonly Color32 MINUS_COLOR = new Color32(96, 96, 96, 255);	//マイナス色
  public static readonly Color32 UP_COLOR = new Color32(255, 135, 135, 255);	//UP色
  public static readonly Color32 DOWN_COLOR = new Color32(0, 115, 170, 255);	//DOWN色
  public static readonly Color32 PINCH_COLOR = new Color32(224, 224, 16, 255);	//ピンチ色
  public static readonly Color32 RECOVER_COLOR = new Color32(32, 255, 32, 255);	//回復色
  public static readonly Color32 DAMAGE_COLOR = new Color32(255, 255, 255, 255);	//ダメージ色
  public static readonly Color32 EQUIP_COLOR = new Color32(224, 224, 16, 255);	//装備色

/// <summary>
/// Vector2 offsets for placing text; the two variants differ only in the X shift, -5 or -12.
/// </summary>
public static readonly Vector2 FONT_MERGIN = new Vector2(-5,0);					//フォント補正値
  public static readonly Vector2 FONT_MERGIN2 = new Vector2(-12,0);				//フォント補正値
}

//----------------------------------------------------------------
// マップ用　座標情報
//----------------------------------------------------------------
public struct MapPoint
{
  /// <summary>
  /// Copying this struct copies only the array reference, so all copies share the same points.
  /// </summary>
  public Vector2[] mPoints;

  public MapPoint( Vector2[] points)
  {
    mPoints = points;
  }
}

//----------------------------------------------------------------
// コース生成情報
//----------------------------------------------------------------
public struct MapPointCource
{
  Vector2[] mPoints ;//描画座標
  E_MENU_DUNGEON_DIR mDir;//展開方向
  int mEntryNum;          //登録数
  int mIndex;            //展開Index
  float mInter;           //補間値
  /// <summary>
  /// Amount added to Inter by each Update; the constructor default of 0.02 takes 50 updates to
  /// reach 1.0.
  /// </summary>
  float mInterSpeed;      //補間速度

  //----------------------------------------------------------------
  // 初期化
  //----------------------------------------------------------------
  public MapPointCource( int maxPointNum)
  {
    mPoints = new Vector2[maxPointNum];
    mDir = E_MENU_DUNGEON_DIR.PLUS;
    mEntryNum = 0;
    mIndex = 0;
    mInter = 0.0f;
    mInterSpeed = 0.02f;
  }

  public float Inter{ get { return mInter; } }

  //----------------------------------------------------------------
  // 離脱/到着ポイントを与える
  //----------------------------------------------------------------
  public void SetPoint( MapPoint src,MapPoint dst , E_MENU_DUNGEON_DIR dir , float interSpeed)
  {
    int srcNum = src.mPoints.Length;
    int dstNum = dst.mPoints.Length;

    int entryNum = srcNum + dstNum;
    // When the combined count reaches the buffer capacity, the call is ignored and the previous
    // course and progress stay in place.
    if (entryNum >= mPoints.Length) return;

    mEntryNum = 0;
    mDir = dir;
    mInter = 0.0f;
    mInterSpeed = interSpeed;
    // PLUS joins the last source point to every destination point in order: a 3-point source and a
    // 2-point destination give src[2], dst[0], dst[1].
    if (mDir == E_MENU_DUNGEON_DIR.PLUS)
    {
      mPoints[mEntryNum++] = src.mPoints[srcNum - 1];
      for (int p = 0; p < dstNum; ++p)
      {
        mPoints[mEntryNum++] = dst.mPoints[p];
      }
    }
    else
    if (mDir == E_MENU_DUNGEON_DIR.MINUS)
    {
      // MINUS walks the source backwards and ends on the last destination point: the same inputs
      // give src[2], src[1], src[0], dst[1].
      for (int p = srcNum-1; p >= 0;--p)
      {
        mPoints[mEntryNum++] = src.mPoints[p];
      }
      mPoints[mEntryNum++] = dst.mPoints[dstNum - 1];
    }
    mIndex = 0;
  }

  //----------------------------------------------------------------
  public bool GetPointSrc( ref Vector2 src)//離脱ポイント取得
  {
    src = mPoints[mIndex];
    return true;
  }

  //----------------------------------------------------------------
  public bool GetPointDst( ref Vector2 dst)//離脱先の次の先のポイント取得
  {
    // Reads the entry after the current one, so it stays inside the filled entries only while
    // IsEnd is false.
    int p = mIndex + 1;
    dst = mPoints[p];
    return true;
  }

  //----------------------------------------------------------------
  // 補間値の更新
  //----------------------------------------------------------------
  public void Update()
  {
    // Inter is not clamped; it keeps growing until Next resets it.
    mInter += mInterSpeed;
  }

  //----------------------------------------------------------------
  //  次へ
  //----------------------------------------------------------------
  public void Next()
  {
    mIndex++;
    mInter = 0;
  }

  //----------------------------------------------------------------
  //  終了
  //----------------------------------------------------------------
  public bool IsEnd()
  {
    // The course ends once the index reaches the last entry, because no following point remains;
    // with no entries (a direction other than PLUS or MINUS) lastIndex is -1 and this is true at
    // once.
    int lastIndex = mEntryNum - 1;
    if (mIndex >= lastIndex)
    {
      return true;
    }
    return false;
  }

}
