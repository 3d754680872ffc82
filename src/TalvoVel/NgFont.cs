/*
 * Lays out a string as a row-and-line grid of pooled sprites, one per visible character, each
 * textured with atlas UVs from the NgFontDic. EntryText appends glyphs after those placed by
 * earlier calls. While walking the raw string it reads inline tags such as <color(r,g,b,a)>,
 * <size(w,h)>, <mergin(x,y)>, <offset1(x,y)>, <layer(n)> and <br>. If a bound slot remains, it
 * stores the text's bounding rectangle there. Each glyph sprite is stamped with that slot index so
 * SetFontRGBByBound can recolor one entry later. ReleaseText hides the pool and rewinds every
 * counter, so layout starts again from sprite 0.
 */
using UnityEngine;
using TalvoVel;
using System.Text.RegularExpressions;

namespace TalvoVel
{
// フォント描画
public class NgFont
{
	/// <summary>
	/// Sprite pool of fontMaxNum entries; FontUseNum counts those handed out since the last
	/// ReleaseText.
	/// </summary>
	private NgSprite[] mSprite;
	private NgFontBound[] mBounds;
	private NgSpriteMaterial mSpMaterial;
	private NgFontDic mDic;
	private int mEntryIndexStart;
	private int mEntryIndexEnd;
	private int mFontEntryNumPerLine;
	/// <summary>
	/// Next free bound slot, also written into each new glyph's UserWork.
	/// </summary>
	private int mBoundUseNum;
	private Regex mRex;

	public NgFont(NgSpriteMaterial spMaterial, NgFontDic fontDic, int fontMaxNum, int captionNum, int boundNum, float width = 32, float height = 32, GameObject parent = null)
	{
		mSpMaterial = spMaterial;
		mDic = fontDic;
		mFontEntryNumPerLine = 0;
		
		FontMaxNum = fontMaxNum;
		Width = width;
		Height = height;
		Line = 0;

		mSprite = new NgSprite[fontMaxNum];
		if(mSprite!=null)
		{
			// Every sprite is built up front and hidden, with UserWork -1 meaning it belongs to no
			// bound.
			for(int i=0; i<fontMaxNum; i++)
			{
				mSprite[i] = new NgSprite(Width, Height, mSpMaterial, parent, "NgFont");
				mSprite[i].SetActive( false );
				mSprite[i].UserWork = -1;
			}
		}

		// With boundNum 0 or less no bounds are kept, and EntryText then returns -1.
		if( boundNum>0 )
		{
			mBounds = new NgFontBound[boundNum];
		}

		// Matches each <...> tag (lazily, and across newlines because of Singleline) and each CRLF
		// pair, so the stripped copy holds only the characters counted against dispNum and the
		// pool.
		mRex = new Regex("<.*?>|" + "\r\n", RegexOptions.Singleline);
	}


	// プロパティ定義
	public Vector3 Pos {get; set;}
	public float Width {get; set;}
	public float Height {get; set;}
	public int Line {get; private set;}

	public int FontMaxNum {get; private set;}
	public int FontUseNum {get; private set;}
	
	public bool IsEntryEnd {get; set;}
	
	public int BoundUseNum
	{
		get
		{
			return mBoundUseNum;
		}
		set
		{
			mBoundUseNum = value;
		}
	}

	// 制御用
	public void Destroy()
	{
		if(mSprite!=null)
		{
			for(int i=0; i<mSprite.Length; i++)
			{
				if(mSprite[i]!=null)
				{
					mSprite[i].Destroy();
				}
			}
		}
	}
	
	public void Update()
	{
	}
	
	/// <summary>
	/// Returns the bound slot that received the rectangle, or -1 in these cases: str is null or
	/// empty after stripping, the pool lacks room, or no bound slot remains (glyphs are still shown
	/// in that last case). isEndCaption is true when the whole stripped text fits within dispNum or
	/// dispNum is negative.
	/// </summary>
	public int EntryText(string str, Vector2 pos, Vector2 mergin, Color32 fontColor, int layer, int dispNum, int fontNumPerLine, out bool isEndCaption)
	{
		int result = -1;

		if(str==null)
		{
			isEndCaption = false;
			return result;
		}

		string str2 = mRex.Replace(str, string.Empty);

		int num = str2.Length;

		if( num<=0 )
		{
			isEndCaption = false;
			return result;
		}
		
		// 表示文字数制限
		if( dispNum>=0 )
		{
			if( num > dispNum )
			{
				num = dispNum;
				isEndCaption = false;
			}else
			{
				isEndCaption = true;
			}
		}else
		{
			isEndCaption = true;
		}
		
		// Rejects the whole text unless num more sprites fit with one to spare, e.g. pool 64, 40
		// in use, num 23 gives 63 <= 63 and fails.
		if( mSprite.Length-1 <= FontUseNum+num )
		{
			NgDebugLog.Log("NgFont Buffer is full.");
			return result;
		}

		Vector2 startPos = pos;

		if(mSprite==null)
		{
			return result;
		}

		mEntryIndexStart = FontUseNum;

		mFontEntryNumPerLine = 0;
		IsEntryEnd = false;

		int i = 0;

		Vector2 fontSize = new Vector2(Width, Height);
		Vector2 defaultFontMergin = mergin;
		Vector2[] offsets = new Vector2[3];

		// Bounds start inverted so the first glyph's rectangle replaces them; y grows upward, so
		// LeftTop keeps the largest y and RightBottom the smallest.
		Vector2 rectLeftTop = new Vector2(float.MaxValue, float.MinValue);
		Vector2 rectRightBottom = new Vector2(float.MinValue, float.MaxValue);

		Vector2 rectLeftTopF = new Vector2(0, 0);
		Vector2 rectRightBottomF = new Vector2(0, 0);

		int defaultLayer = layer;
		
		// j walks the raw string including tags, while i counts only stripped characters, so the
		// loop stops once num visible characters have been consumed.
		for(int j = 0; i<num; j++)
		{
			//1文字取得(制御コード抽出用)
			char c = str[j];


			// i2 scans from just after '<' to the matching '>', jumping over each known keyword,
			// or one character at a time otherwise. j += i2 lands on '>', and the loop's j++ moves
			// past it. Closing forms restore the defaults passed in. Tags never advance i because
			// the regex already removed them from num.
			if( c=='<' && str.IndexOf('>', j) >= 0 )
			{
				int i2 = 1;
				while( str[j+i2] != '>' )
				{
					string substr = str.Substring(j+i2);
					if( substr.StartsWith("/color"))
					{
						i2 += 6;
						// A closing color tag resets to opaque white, not to the fontColor
						// argument.
						fontColor.r = 255;
						fontColor.g = 255;
						fontColor.b = 255;
						fontColor.a = 255;
					}else if( substr.StartsWith("color"))
					{
						i2 += 5;
						string param = str.Substring(j+i2);
						string[] paramArray = null;
						int paramLen = 0; 
						// Reads the text between the first '(' and ')' after the keyword, e.g.
						// "(255,128,0,255)" gives four strings and paramLen 15; each must parse as
						// a byte or byte.Parse throws.
						ParseTextTagParam(param, out paramArray, out paramLen);
						byte r = byte.Parse(paramArray[0]);
						byte g = byte.Parse(paramArray[1]);
						byte b = byte.Parse(paramArray[2]);
						byte a = byte.Parse(paramArray[3]);

						fontColor.r = r;
						fontColor.g = g;
						fontColor.b = b;
						fontColor.a = a;

						i2 += paramLen;
					}else if( substr.StartsWith("br"))
					{
						// Moves to a new line at the starting x, one base Height plus the current
						// vertical margin lower.
						i2 += 2;
						pos.x = startPos.x;
						pos.y -= (Height + defaultFontMergin.y);
						Line ++;
						mFontEntryNumPerLine=0;
					}else if( substr.StartsWith("/size"))
					{
						i2 += 5;
						fontSize.x = Width;
						fontSize.y = Height;
					}else if( substr.StartsWith("size"))
					{
						i2 += 4;
						string param = str.Substring(j+i2);
						string[] paramArray = null;
						int paramLen = 0; 
						ParseTextTagParam(param, out paramArray, out paramLen);
						fontSize.x = float.Parse(paramArray[0]);
						fontSize.y = float.Parse(paramArray[1]);
					}else if( substr.StartsWith("/mergin"))
					{
						i2 += 7;
						defaultFontMergin = mergin;
					}else if( substr.StartsWith("mergin"))
					{
						i2 += 6;
						string param = str.Substring(j+i2);
						string[] paramArray = null;
						int paramLen = 0; 
						ParseTextTagParam(param, out paramArray, out paramLen);
						defaultFontMergin.x = float.Parse(paramArray[0]);
						defaultFontMergin.y = float.Parse(paramArray[1]);
					}else if( substr.StartsWith("/offset1"))
					{
						i2 += 7;
						offsets[0].x = 0;
						offsets[0].y = 0;
					}else if( substr.StartsWith("offset1"))
					{
						i2 += 6;
						string param = str.Substring(j+i2);
						string[] paramArray = null;
						int paramLen = 0; 
						ParseTextTagParam(param, out paramArray, out paramLen);
						offsets[0].x = float.Parse(paramArray[0]);
						offsets[0].y = float.Parse(paramArray[1]);
					}else if( substr.StartsWith("/offset2"))
					{
						i2 += 7;
						offsets[1].x = 0;
						offsets[1].y = 0;
					}else if( substr.StartsWith("offset2"))
					{
						i2 += 6;
						string param = str.Substring(j+i2);
						string[] paramArray = null;
						int paramLen = 0; 
						ParseTextTagParam(param, out paramArray, out paramLen);
						offsets[1].x = float.Parse(paramArray[0]);
						offsets[1].y = float.Parse(paramArray[1]);
					}else if( substr.StartsWith("/offset3"))
					{
						i2 += 7;
						offsets[2].x = 0;
						offsets[2].y = 0;
					}else if( substr.StartsWith("offset3"))
					{
						i2 += 6;
						string param = str.Substring(j+i2);
						string[] paramArray = null;
						int paramLen = 0; 
						ParseTextTagParam(param, out paramArray, out paramLen);
						offsets[2].x = float.Parse(paramArray[0]);
						offsets[2].y = float.Parse(paramArray[1]);
					}else if( substr.StartsWith("/layer"))
					{
						i2 += 6;
						defaultLayer = layer;
					}else if( substr.StartsWith("layer"))
					{
						i2 += 5;
						string param = str.Substring(j+i2);
						string[] paramArray = null;
						int paramLen = 0; 
						ParseTextTagParam(param, out paramArray, out paramLen);
						defaultLayer = int.Parse(paramArray[0]);
					}else
					{
						i2 += 1;
					}
				}
				
				j += i2;
			}else
			if( c=='\\' && i+1 != num && str[j+1] == 'n' )
			{
				// 最終文字以外
				if( i+1 != num )
				{
					char c2 = str[j+1];
					
					// 改行コード
					if( c2 == 'n' )
					{
						pos.x = startPos.x;
						pos.y -= (Height + defaultFontMergin.y);
						j++;
						i+=2;
						Line ++;
						mFontEntryNumPerLine=0;
					}
				}
			}else
			{
				// The glyph is centred at pos plus the three tag offsets, sized by the current
				// size tag, and tagged with the pending bound slot.
				if( FontUseNum < FontMaxNum )
				{
					if( mSprite[FontUseNum] != null )
					{
						Vector2 entryPos = pos;
						for(int k=0; k< offsets.Length; k++)
						{
							entryPos += offsets[k];
						}

						mSprite[FontUseNum].SetSize(fontSize.x, fontSize.y);
						mSprite[FontUseNum].SetPos(entryPos);
						mSprite[FontUseNum].SetLayer(defaultLayer);
						mSprite[FontUseNum].SetColorAll(fontColor);

						mSprite[FontUseNum].UserWork = mBoundUseNum;

						mSprite[FontUseNum].SetActive( true );
						
						// Glyph rectangle, e.g. centre (10,20) with size 32x32 gives left -6, top
						// 36, right 26, bottom 4.
						rectLeftTopF.x = entryPos.x - fontSize.x * 0.5f;
						rectLeftTopF.y = entryPos.y + fontSize.y * 0.5f;

						rectRightBottomF.x = entryPos.x + fontSize.x * 0.5f;
						rectRightBottomF.y = entryPos.y - fontSize.y * 0.5f;

						if(rectLeftTop.x > rectLeftTopF.x)
						{
							rectLeftTop.x = rectLeftTopF.x;
						}
						if(rectLeftTop.y < rectLeftTopF.y)
						{
							rectLeftTop.y = rectLeftTopF.y;
						}

						if(rectRightBottom.x < rectRightBottomF.x)
						{
							rectRightBottom.x = rectRightBottomF.x;
						}
						if(rectRightBottom.y > rectRightBottomF.y)
						{
							rectRightBottom.y = rectRightBottomF.y;
						}

						// A character missing from the dictionary gets four zero UVs.
						Vector2[] uvs = mDic.CalcFontUV(c);
						mSprite[FontUseNum].SetUV(uvs);

						// Advance uses the base Width, so a size tag changes glyph scale but not
						// spacing.
						pos.x += Width + defaultFontMergin.x;

						FontUseNum ++;
						mFontEntryNumPerLine ++;

						if( mFontEntryNumPerLine >= fontNumPerLine && i<(num-1) )
						{
							bool bnext = false;
							// 最終文字以外
							if( i+1 != num )
							{
								char nc = str[j+1];
								if( nc == '\uFF0E' )
								{
									bnext = true;
								}
							}

							if( bnext == false )
							{
								pos.x = startPos.x;
								pos.y -= (Height + defaultFontMergin.y);
								Line ++;
								mFontEntryNumPerLine=0;
							}
						}
					}

					i++;
				}
			}
		}
		// Counts the entry's final line, so Line accumulates across calls until ReleaseText.
		Line ++;

		mEntryIndexEnd = FontUseNum;

		// Stores the rectangle only while a slot remains, returning the index already stamped on
		// the glyphs and moving the counter on.
		if(mBounds!=null  &&  mBoundUseNum<mBounds.Length)
		{
			mBounds[mBoundUseNum].LeftTop = rectLeftTop;
			mBounds[mBoundUseNum].RightBottom = rectRightBottom;

			result = mBoundUseNum;

			mBoundUseNum++;
		}

		
		return result;
	}

	/// <summary>
	/// Hides every sprite in the pool, not only those in use, so the next EntryText starts at
	/// sprite 0 and bound slot 0.
	/// </summary>
	public void ReleaseText()
	{
		if(mSprite!=null)
		{
			for(int i=0; i<mSprite.Length; i++)
			{
				if(mSprite[i]!=null)
				{
					mSprite[i].SetActive( false );
					mSprite[i].UserWork = -1;
				}
			}
		}

		FontUseNum = 0;
		Line = 0;

		IsEntryEnd = false;
		mEntryIndexStart = 0;
		mEntryIndexEnd = 0;
		mFontEntryNumPerLine=0;

		mBoundUseNum = 0;
	}

	/// <summary>
	/// Copies a bound only for slots filled since the last ReleaseText; otherwise, or when no
	/// bounds were allocated, returns false.
	/// </summary>
	public bool GetFontBound(int boundIndex, ref NgFontBound bound)
	{
		if(mBounds==null)
		{
			return false;
		}

		if(0<=boundIndex  &&  boundIndex<BoundUseNum)
		{
			bound = mBounds[boundIndex];
			return true;
		}
		return false;
	}

	/// <summary>
	/// Sets the RGB of every in-use glyph whose UserWork equals a slot index returned by EntryText.
	/// </summary>
	public void SetFontRGBByBound(int boundIndex, Color32 rgb)
	{
		for(int i=0; i<FontUseNum; i++)
		{
			if(mSprite[i]!=null  &&  mSprite[i].UserWork==boundIndex)
			{
				mSprite[i].SetRGBAll(rgb);
			}
		}
	}

	// パラメータ２～４桁の括弧付けを取得
	private static bool ParseTextTagParam(string ss, out string[] param, out int paramLen)
	{
		int a1 = ss.IndexOf('(');

		int a2 = ss.IndexOf(')');

		paramLen = a2-a1+1;
		string param0 = ss.Substring(a1+1, paramLen-2);
		param = param0.Split(',');

		return true;
	}
}

}
