/*
 * Turns integers into digit strings and registers them for display through one of three fonts (S,
 * L, LL), all held by a single static instance. Create must succeed before Draw, DrawSlash or
 * DrawColon do anything, because each one returns silently while Instance is null. Draw builds the
 * text itself from an optional prefix, a sign, padding and digits. EntryText then scales the
 * chosen font for one call, shifts x for alignment, registers the string and restores the size.
 * Update and ReleaseText pass through to every font, and Delete destroys them and clears the
 * instance so Create can build again.
 */
using UnityEngine;
using TalvoVel;

/// <summary>
/// 文字列として表現された数値を描画する (Singleton)
/// </summary>
public class NumberDrawer
{
    // 唯一のインスタンス
    private static NumberDrawer sInstance;

    // 表示フォント
    private NgFont mFontS;
    /// <summary>
    /// E_NUMBER_TYPE.S selects mFontS, L selects mFontL and LL selects mFontLL, both in EntryText
    /// and in CalcDrawWidth.
    /// </summary>
    private NgFont mFontL;
    private NgFont mFontLL;

    // コンストラクタ
    private NumberDrawer(NgSpriteMaterial fontSpMatS, NgFontDic fontDicS,
                         NgSpriteMaterial fontSpMatL, NgFontDic fontDicL,
                         NgSpriteMaterial fontSpMatLL, NgFontDic fontDicLL,
                         GameObject parent,
                         int fontNumS, int fontNumL, int fontNumLL,
                         float fontWidthS, float fontHeightS,
                         float fontWidthL, float fontHeightL,
                         float fontWidthLL, float fontHeightLL)
    {
        // All three fonts get the same zero size rates; only material, dictionary, count and glyph
        // width and height differ per size.
        int mSizeRate_W = 0;
        int mSizeRate_H = 0;

        // Fonts are built in S, L, LL order, and all of them go under the same parent GameObject.
        mFontS = new NgFont(fontSpMatS, fontDicS, fontNumS, mSizeRate_W, mSizeRate_H, fontWidthS, fontHeightS, parent);
        mFontL = new NgFont(fontSpMatL, fontDicL, fontNumL, mSizeRate_W, mSizeRate_H, fontWidthL, fontHeightL, parent);
        mFontLL = new NgFont(fontSpMatLL, fontDicLL, fontNumLL, mSizeRate_W, mSizeRate_H, fontWidthLL, fontHeightLL, parent);
    }

    /// <summary>
    /// 唯一のインスタンス取得
    /// </summary>
    public static NumberDrawer Instance
    {
        get
        {
            // Null until Create runs, and null again after Delete, so callers must check it as the
            // static draw helpers do.
            return sInstance;
        }
    }

    /// <summary>
    /// 生成
    /// </summary>
    public static bool Create(NgSpriteMaterial fontSpMatS, NgFontDic fontDicS,
                              NgSpriteMaterial fontSpMatL, NgFontDic fontDicL,
                              NgSpriteMaterial fontSpMatLL, NgFontDic fontDicLL,
                              GameObject parent,
                              int fontNumS, int fontNumL, int fontNumLL,
                              float fontWidthS, float fontHeightS,
                              float fontWidthL, float fontHeightL,
                              float fontWidthLL, float fontHeightLL)
    {
        // If an instance already exists, all arguments are ignored and the existing fonts are
        // kept.
        if (sInstance == null)
            sInstance = new NumberDrawer(fontSpMatS, fontDicS, fontSpMatL, fontDicL, fontSpMatLL, fontDicLL, parent, fontNumS, fontNumL, fontNumLL, fontWidthS, fontHeightS, fontWidthL, fontHeightL, fontWidthLL, fontHeightLL);

        // True whenever an instance exists, whether it was just built or built by an earlier call.
        return sInstance != null;
    }

    /// <summary>
    /// 削除
    /// </summary>
    public static void Delete()
    {
        if (sInstance != null)
        {
            // Fonts are destroyed in reverse of creation order: LL, L, then S.
            if (sInstance.mFontLL != null)
                sInstance.mFontLL.Destroy();
            if (sInstance.mFontL != null)
                sInstance.mFontL.Destroy();
            if (sInstance.mFontS != null)
                sInstance.mFontS.Destroy();
        }
        // Cleared even when nothing was created, so later Draw calls become no-ops until Create
        // runs again.
        sInstance = null;
    }

    /// <summary>
    /// 更新
    /// </summary>
    public void Update()
    {
        if (mFontS != null)
            mFontS.Update();
        if (mFontL != null)
            mFontL.Update();
        if (mFontLL != null)
            mFontLL.Update();
    }

    /// <summary>
    /// 描画する数字を文字列に変換
    /// </summary>
    public static string ConvString(int number)
    {
        // Unlike Draw, each digit's text comes from MsgDatabase entry 20000 plus the digit, so
        // digit 7 reads message 20007; MsgDatabase.Instance must exist.
        string returnStr = string.Empty;

        if (number < 0)
        {
            returnStr = "-";
            number = -number;
        }

        // The digit count decides how many of the smallest powers of ten in digitArray are used.
        int digit = CountDigit(number);

        // Only nine powers of ten, so only values of at most nine digits stay inside this array.
        int[] digitArray = new int[9]
        {
            100000000,
            10000000,
            1000000,
            100000,
            10000,
            1000,
            100,
            10,
            1
        };

        for (int i = 0; i < digit; ++i)
        {
            // Example: for 305, digit is 3, so indices 6, 7 and 8 give n = 100, 10, 1 and p = 3,
            // 0, 5.
            int n = digitArray[digitArray.Length - digit + i];

            int p = number / n;
            // Subtracting the extracted digit leaves number below n, so the next p is always 0 to
            // 9.
            number -= n * p;

            // 文字列に変換
            returnStr += MsgDatabase.Instance.GetMsg(20000 + p);
        }

        return returnStr;
    }

    /// <summary>
    /// 描画
    /// </summary>
    /// <param name="type">使用する描画タイプ</param>
    /// <param name="number">描画する数字</param>
    /// <param name="fontPos">描画位置</param>
    /// <param name="fontColor">フォントの色</param>
    /// <param name="fontMergin">フォントの数値と数値の間の余白</param>
    /// <param name="fontLayer">表示レイヤー</param>
    /// <param name="numberPos">数値を描画する時に座標をどこ基準で描画するか</param>
    /// <param name="digitNum">桁数</param>
    /// <param name="scale">拡大率</param>
    /// <param name="prefix">フィールド前方に文字列を描画</param>
    public static void Draw(E_NUMBER_TYPE type, int number, Vector2 fontPos, Color32 fontColor, Vector2 fontMergin,
                            int fontLayer, E_NUMBER_POS numberPos = E_NUMBER_POS.LEFT, int digitNum = -1, float scale = 1.0f, E_NUMBER_PREFIX prefix = E_NUMBER_PREFIX.NONE, bool isZeroFill = false)
    {
        // With no instance nothing is registered and no error is raised.
        NumberDrawer num = Instance;
        if (num == null) return;

        string str = string.Empty;

        // プレフィックスをセット
        if (prefix == E_NUMBER_PREFIX.YEN) str += "Y";

        if (number < 0)
        {
            str += "-";
            number = -number;
        }
       
        int digit = CountDigit(number);

        // digitNum counts digits only, not the sign or prefix, and pads after the sign: -42 with
        // digitNum 5 and zero fill gives "-00042", or "-   42" without zero fill. A value of 0 or
        // less turns padding off, and longer numbers are never cut.
        if (digitNum > 0)
        {
            if (digit < digitNum)
            {
                int zeroDigit = digitNum - digit;
                for (int i = 0; i < zeroDigit; ++i)
                {
                    if (isZeroFill)
                    {
                        str += "0";
                    }
                    else
                    {
                        str += " ";
                    }
                }
            }
        }

        int[] digitArray = new int[9]
        {
            100000000,
            10000000,
            1000000,
            100000,
            10000,
            1000,
            100,
            10,
            1
        };

        // Numberの文字列表現 配列
        string[] numberArray = new string[12]
        {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "-",
            "/"
        };

        // Uses the same digit extraction as ConvString, but reads glyphs from the local table, so
        // Draw does not depend on MsgDatabase.
        for (int i = 0; i < digit; ++i)
        {
            int n = digitArray[digitArray.Length - digit + i];

            int p = number / n;
            number -= n * p;

            // 文字列に変換
            str += numberArray[p];
        }

        // Alignment and scale are applied only in EntryText, after the whole string, padding
        // included, is built.
        num.EntryText(type, str, fontPos, fontColor, fontMergin, fontLayer, numberPos, scale);
    }

    /// <summary>
    /// /記号を描画
    /// </summary>
    public static void DrawSlash(E_NUMBER_TYPE type, Vector2 fontPos, Color32 fontColor, Vector2 fontMergin,
                            int fontLayer, float scale = 1.0f)
    {
        NumberDrawer num = Instance;
        if (num == null) return;

        // A single character, so the fixed LEFT alignment would not move it anyway.
        string str = "/";

        num.EntryText(type, str, fontPos, fontColor, fontMergin, fontLayer, E_NUMBER_POS.LEFT, scale);
    }

    /// <summary>
    /// :記号を描画
    /// </summary>
    public static void DrawColon(E_NUMBER_TYPE type, Vector2 fontPos, Color32 fontColor, Vector2 fontMergin,
                            int fontLayer, float scale = 1.0f)
    {
        NumberDrawer num = Instance;
        if (num == null) return;

        // Same path as DrawSlash, with a colon character.
        string str = ":";

        num.EntryText(type, str, fontPos, fontColor, fontMergin, fontLayer, E_NUMBER_POS.LEFT, scale);
    }

    #region 非公開関数
    /// <summary>
    /// 文字列を登録
    /// </summary>
    private void EntryText(E_NUMBER_TYPE type, string str, Vector2 fontPos, Color32 fontColor, Vector2 fontMergin,
                            int fontLayer, E_NUMBER_POS numberPos, float scale)
    {
        // A null string draws nothing; an empty string still reaches the font.
        if (str == null)
            return;

        // The length includes the prefix, sign and padding spaces, so alignment treats each of
        // them as one full glyph width.
        int nowStrLength = str.Length;

        // Sを描画
        if (type == E_NUMBER_TYPE.S)
        {
            if (mFontS != null)
            {
                // Width and Height belong to the font itself, so they are saved here and restored
                // after registering to keep the scale from leaking into later calls.
                float oldWidth = mFontS.Width;
                float oldHeight = mFontS.Height;

                mFontS.Width = mFontS.Width * scale;
                mFontS.Height = mFontS.Height * scale;

                // Shifts use the scaled width and ignore fontMergin. Example with width 20 and
                // "123": CENTER moves x left by 20 and RIGHT by 40, so the given x becomes the
                // middle glyph or the last glyph position.
                switch (numberPos)
                {
                    case E_NUMBER_POS.CENTER:
                        {
                            if (nowStrLength > 1)
                            {
                                fontPos.x = fontPos.x - (nowStrLength - 1) * mFontS.Width * 0.5f;
                            }
                        }
                        break;
                    case E_NUMBER_POS.RIGHT:
                        {
                            if (nowStrLength > 1)
                            {
                                fontPos.x = fontPos.x - (nowStrLength - 1) * mFontS.Width;
                            }
                        }
                        break;
                    default:
                        break;
                }

                bool isOverrideNgPage = false;
                mFontS.EntryText(str, fontPos, fontMergin, fontColor, fontLayer, -1, 99, out isOverrideNgPage);

                // Restores the unscaled size so the next call and CalcDrawWidth see the base
                // width.
                mFontS.Width = oldWidth;
                mFontS.Height = oldHeight;
            }
        }

        // Lを描画
        if (type == E_NUMBER_TYPE.L)
        {
            // Same steps as the S branch, using mFontL.
            if (mFontL != null)
            {
                float oldWidth = mFontL.Width;
                float oldHeight = mFontL.Height;

                mFontL.Width = mFontL.Width * scale;
                mFontL.Height = mFontL.Height * scale;

                switch (numberPos)
                {
                    case E_NUMBER_POS.CENTER:
                        {
                            if (nowStrLength > 1)
                            {
                                fontPos.x = fontPos.x - (nowStrLength - 1) * mFontL.Width * 0.5f;
                            }
                        }
                        break;
                    case E_NUMBER_POS.RIGHT:
                        {
                            if (nowStrLength > 1)
                            {
                                fontPos.x = fontPos.x - (nowStrLength - 1) * mFontL.Width;
                            }
                        }
                        break;
                    default:
                        break;
                }

                bool isOverrideNgPage = false;
                mFontL.EntryText(str, fontPos, fontMergin, fontColor, fontLayer, -1, 99, out isOverrideNgPage);

                mFontL.Width = oldWidth;
                mFontL.Height = oldHeight;
            }
        }

        // LLを描画
        else if (type == E_NUMBER_TYPE.LL)
        {
            // Same steps as the S branch, using mFontLL.
            if (mFontLL != null)
            {
                float oldWidth = mFontLL.Width;
                float oldHeight = mFontLL.Height;

                mFontLL.Width = mFontLL.Width * scale;
                mFontLL.Height = mFontLL.Height * scale;

                switch (numberPos)
                {
                    case E_NUMBER_POS.CENTER:
                        {
                            if (nowStrLength > 1)
                            {
                                fontPos.x = fontPos.x - (nowStrLength - 1) * mFontLL.Width * 0.5f;
                            }
                        }
                        break;
                    case E_NUMBER_POS.RIGHT:
                        {
                            if (nowStrLength > 1)
                            {
                                fontPos.x = fontPos.x - (nowStrLength - 1) * mFontLL.Width;
                            }
                        }
                        break;
                    default:
                        break;
                }

                bool isOverrideNgPage = false;
                mFontLL.EntryText(str, fontPos, fontMergin, fontColor, fontLayer, -1, 99, out isOverrideNgPage);

                mFontLL.Width = oldWidth;
                mFontLL.Height = oldHeight;
            }
        }
    }

    /// <summary>
    /// 登録した文字列を解放
    /// </summary>
    public void ReleaseText()
    {
        // Releases the strings registered on every font, in LL, L, S order.
        if (mFontLL != null)
            mFontLL.ReleaseText();
        if (mFontL != null)
            mFontL.ReleaseText();
        if (mFontS != null)
            mFontS.ReleaseText();
    }

    /// <summary>
    /// 桁数を計算
    /// </summary>
    public static int CountDigit(int number)
    {
        int digit = 0;

        // Divides by 10 until zero: 305 becomes 30, then 3, then 0, giving 3 digits.
        while (0 < number)
        {
            number /= 10;
            ++digit;
        }

        // 0の場合を考慮
        if (digit == 0)
        {
            // Zero and negative input both skip the loop and count as 1 digit, which is why
            // callers negate first.
            digit = 1;
        }

        return digit;
    }

    /// <summary>
    /// フォント描画幅を計算する
    /// </summary>
    public static float CalcDrawWidth(int number, E_NUMBER_TYPE type = E_NUMBER_TYPE.S, float merginX = 0.0f)
    {
        // 桁数を取得
        int digit = NumberDrawer.CountDigit(number);

        // フォント描画サイズを取得
        float fontWidth = 0.0f;
        // Uses the unscaled base width; with no instance or no matching font the width stays 0 and
        // only the margins count.
        NumberDrawer num = NumberDrawer.Instance;
        if (num != null)
        {
            switch (type)
            {
                case E_NUMBER_TYPE.S:
                    {
                        if (num.mFontS != null)
                        {
                            fontWidth = num.mFontS.Width;
                        }
                    }
                    break;
                case E_NUMBER_TYPE.L:
                    {
                        if (num.mFontL != null)
                        {
                            fontWidth = num.mFontL.Width;
                        }
                    }
                    break;
                case E_NUMBER_TYPE.LL:
                    {
                        if (num.mFontLL != null)
                        {
                            fontWidth = num.mFontLL.Width;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        // Ignores sign, prefix, padding and scale, and adds one margin per digit, the last
        // included. Example: 305 with width 20 and merginX 2 gives 3 * 20 + 3 * 2 = 66.
        return (fontWidth * digit) + (merginX * digit);
    }
    #endregion
}
