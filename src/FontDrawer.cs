using UnityEngine;
using TalvoVel;

//-------------------------------------------
// フォント描画
//-------------------------------------------
public class FontDrawer {
    /*
     * メンバ変数
     */

    // インスタンス
    static private FontDrawer sInstance;

    // フォント
    private NgFont mFont;

    /// <summary>
    /// フォント描画(create)
    /// </summary>
    private FontDrawer(
            NgSpriteMaterial fontSpMat,
            NgFontDic fontDic,
            GameObject parent,
            int fontNum,
            int captionMax,
            int boundNum,
            float fontWidth,
            float fontHeight) {

        // The layout limits (fontNum, captionMax, boundNum) are fixed here for the life of the
        // instance. Delete must be called before Create can use different values.
        mFont = new NgFont(fontSpMat, fontDic, fontNum, captionMax, boundNum, fontWidth, fontHeight, parent);
    }


    /// <summary>
    /// フォント描画(get)
    /// </summary>
    public static FontDrawer Instance {
        get { return sInstance; }
    }

    /// <summary>
    /// フォント描画 幅(get/set)
    /// </summary>
    public static float Width {
        // With no instance, Width reads as 0 and writes are ignored, so callers need not check for
        // null.
        get {
            if (sInstance == null) {
                return 0;
            }
            return sInstance.mFont.Width;
        }
        set {
            if (sInstance != null) {
                sInstance.mFont.Width = value;
            }
        }
    }

    /// <summary>
    /// フォント描画 高さ(get/set)
    /// </summary>
    public static float Height {
        get {
            if (sInstance == null) {
                return 0;
            }
            return sInstance.mFont.Height;
        }
        set {
            if (sInstance != null) {
                sInstance.mFont.Height = value;
            }
        }
    }

    // 作成
    /// <summary>
    /// フォント描画作成
    /// </summary>
    public static bool Create(
            NgSpriteMaterial fontSpMat,
            NgFontDic fontDic,
            GameObject parent,
            int fontNum,
            int captionMax,
            int boundNum,
            float fontWidth,
            float fontHeight) {

        if (sInstance == null) {
            // Only the first Create takes effect; the arguments of later calls are ignored while
            // an instance exists.
            sInstance = new FontDrawer(fontSpMat, fontDic, parent, fontNum,captionMax, boundNum, fontWidth, fontHeight);
        }

        return (sInstance != null);
    }

    /// <summary>
    /// フォント描画削除
    /// </summary>
    public static void Delete() {
        // Only drops the reference. The NgFont and its objects under parent are not destroyed
        // here.
        sInstance = null;
    }

    /// <summary>
    /// フォント描画(update)
    /// </summary>
    public void Update() {
        if (mFont == null) {
            return;
        }
        mFont.Update();
    }

    /// <summary>
    /// 発言テキスト登録
    /// </summary>
    /// <param name="str">文字列</param>
    /// <param name="fontPos">想起位置</param>
    /// <param name="fontColor">色</param>
    /// <param name="fontMergin">文字間</param>
    /// <param name="fontLayer">想起レイヤ</param>
    /// <param name="dispNum">表示数</param>
    /// <param name="fontNumPerLine">横幅の限界要素数</param>
    /// <param name="isEndCaption">文字列の書き込みが最後まで行われているか</param>
    public int EntryText(
        string str,
        Vector2 fontPos,
        Color32 fontColor,
        Vector2 fontMergin,
        int fontLayer,
        int dispNum,
        int fontNumPerLine,
        out bool isEndCaption) {
        // -1, together with isEndCaption = false, tells the caller that no text was registered.
        if (mFont == null) {
            isEndCaption = false;
            return -1;
        }
        // The wrapper takes color before margin, but NgFont takes margin before color, so the
        // order of these two arguments is swapped here.
        return mFont.EntryText(str, fontPos, fontMergin, fontColor, fontLayer, dispNum, fontNumPerLine, out isEndCaption);
    }

    /// <summary>
    /// 発言テキスト登録解除
    /// </summary>
    public void ReleaseText() {
        if (mFont == null) {
            return;
        }
        mFont.ReleaseText();
    }

    /// <summary>
    /// フォントバウンド情報取得
    /// </summary>
    /// <param name="boundIndex">バウンドインデックス</param>
    /// <param name="bound">バウンド位置情報</param>
    public bool GetFontBound(int boundIndex, ref NgFontBound bound) {
        if (mFont == null) {
            return false;
        }
        return mFont.GetFontBound(boundIndex, ref bound);
    }

    /// <summary>
    /// 指定のバウンド位置のRGB値を変更
    /// </summary>
    /// <param name="boundIndex">バウンドインデックス</param>
    /// <param name="rgb">色</param>
    public void SetFontRGBByBound(int boundIndex, Color32 rgb) {
        if (mFont == null) {
            return;
        }
        mFont.SetFontRGBByBound(boundIndex, rgb);
    }
}

/// <summary>
/// Glyphs per line for EntryText: NgFont wraps after that many, so DEFAULT (the 99 the other
/// callers pass) never wraps a line that fits the screen.
/// </summary>
public static class MIX_TEXT {
    public const int DEFAULT = 99;
}
