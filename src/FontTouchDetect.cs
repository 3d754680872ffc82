/*
 * Finds which on-screen text bounds the current touch start, move and end points fall in. Each
 * bound index in the caller's list is fetched from the shared FontDrawer, converted to screen
 * coordinates, and tested against each touch point that is present. For each kind of touch, the
 * first matching index is stored in FontTouchDetectInfo, or -1 when none matches.
 */
using UnityEngine;
using TalvoVel;

//-------------------------------------------
// フォントのタッチ検出のステート
//-------------------------------------------
public struct FontTouchDetectInfo {
    /// <summary>
    /// Each field holds a caller-supplied bound index, or -1 for no hit.
    /// </summary>
    public int mTouchStartBoundIndex;
    public int mTouchMoveBoundIndex;
    public int mTouchEndBoundIndex;

    public FontTouchDetectInfo(int sIndex, int mIndex, int eIndex) {
        mTouchStartBoundIndex = sIndex;
        mTouchMoveBoundIndex = mIndex;
        mTouchEndBoundIndex = eIndex;
    }
}

//-------------------------------------------
// フォントのタッチ検出
//-------------------------------------------
public class FontTouchDetect {
    /*
     * クラスメソッド
     */

    /// <summary>
    /// バウンド情報配列とタッチ情報の当たり判定
    /// </summary>
    /// NOTE:該当インデックスがどのステートかはFontTouchDetectInfoの結果を参照
    /// <param name="boundIndexes">バウンドインデックスの情報配列</param>
    public static FontTouchDetectInfo Detect(int[] boundIndexes) {
        // 初期化
        Vector2 stPos;
        stPos = new Vector2();
        // Each Get reports whether that kind of touch exists this time; its point is tested only
        // when it does.
        bool stState = NgInput.GetTouchStartPoint(ref stPos.x, ref stPos.y);

        Vector2 mPos;
        mPos = new Vector2();
        bool mState = NgInput.GetTouchMovePoint(ref mPos.x, ref mPos.y);

        Vector2 eStPos;
        eStPos = new Vector2();
        bool eStState = NgInput.GetTouchEndPoint(ref eStPos.x, ref eStPos.y);

        // The result holds the caller's index values, not positions in boundIndexes.
        FontTouchDetectInfo ret = new FontTouchDetectInfo(-1, -1, -1);

        // 当たり判定
        NgFontBound bound;
        bound = new NgFontBound();
        for (int i = 0; i < boundIndexes.Length; i++) {
            int bIndex = boundIndexes[i];
            // FontDrawer.Instance is used without a null check, so FontDrawer.Create must have run
            // first; indices for which GetFontBound fails are skipped.
            if (FontDrawer.Instance.GetFontBound(bIndex, ref bound)) {

                //-----------
                // 画面長さのチェック
                Vector3 leftFix = NgCamera2D.CalcScreenPos(bound.Left, bound.Top, 1);
                Vector3 rightDown = NgCamera2D.CalcScreenPos(bound.Right, bound.Bottom, 1);
                bound.Left = leftFix.x;
                bound.Top = leftFix.y;
                bound.Right = rightDown.x;
                bound.Bottom = rightDown.y;
                //-----------

                // タッチスタート
                if (stState                                                 // タッチ有り
                    && bound.Left <= stPos.x && stPos.x <= bound.Right      // x幅
                    && bound.Bottom <= stPos.y && stPos.y <= bound.Top      // y幅
                    && ret.mTouchStartBoundIndex < 0) {                     // 未検出
                    ret.mTouchStartBoundIndex = bIndex;                     // 検出
                }
                // タッチムーブ
                if (mState                                                  // タッチ有り
                    && bound.Left <= mPos.x && mPos.x <= bound.Right        // x幅
                    && bound.Bottom <= mPos.y && mPos.y <= bound.Top        // y幅
                    && ret.mTouchMoveBoundIndex < 0) {                       // 未検出
                    ret.mTouchMoveBoundIndex = bIndex;                      // 検出
                }
                // タッチエンド
                if (eStState                                                // タッチ有り
                    && bound.Left <= eStPos.x && eStPos.x <= bound.Right    // x幅
                    && bound.Bottom <= eStPos.y && eStPos.y <= bound.Top    // y幅
                    && ret.mTouchEndBoundIndex < 0) {                       // 未検出
                    ret.mTouchEndBoundIndex = bIndex;                       // 検出
                }
            }
        }

        return ret;
    }

}
