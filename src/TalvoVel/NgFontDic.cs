/*
 * Maps characters to cells of a fixed-grid bitmap font texture and turns a cell into four UV
 * corners. One of two loaders builds the map. Load takes text whose lines mirror the texture rows.
 * LoadFromFMTFormat reads 'char id=' lines with x and y positions, sorts them by row then x, and
 * numbers them in that order. NgFont calls CalcFontUV for each glyph it places.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TalvoVel
{

// Font1文字の構造体
public struct NgFontUNICODE
{
	public char mChara;
	public int mSortNo;
	/// <summary>
	/// Orders entries by mSortNo ascending, for List.Sort in LoadFromFMTFormat.
	/// </summary>
	public static int CompareNgFontUNICODE(NgFontUNICODE x, NgFontUNICODE y)
	{
		if( x.mSortNo < y.mSortNo )
		{	
			return -1;
		}else
		if( x.mSortNo > y.mSortNo )
		{	
			return 1;
		}else
		{
			return 0;
		}
	}
}



// ビットマップフォントデータの登録情報クラス
[System.Serializable]
public class NgFontDic
{
	public int mTexWidth;
	public int mTexHeight;
	public int mFontWidth;
	public int mFontHeight;
	public int mFontNumPerLine;			// 1行分のフォント数
	public int mFontLineNum;			// フォントの行数
	public float mSizeU;
	public float mSizeV;
	public int mDicNum;					// 登録数
	public Dictionary<char, int> mFontDic; 	// 文字 <--> フォント画像INDEX

	/// <summary>
	/// Cell counts use integer division, e.g. a 512x256 texture with 32x32 cells gives 16 per line,
	/// 8 lines, mSizeU 0.0625 and mSizeV 0.125.
	/// </summary>
	public NgFontDic(int texWidth, int texHeight, int fontWidth, int fontHeight)
	{
		mTexWidth = texWidth;
		mTexHeight = texHeight;
		mFontWidth = fontWidth;
		mFontHeight = fontHeight;
		mFontNumPerLine = mTexWidth / fontWidth;
		mFontLineNum = mTexHeight / fontHeight;
		mSizeU = 1.0f / (float)mFontNumPerLine;
		mSizeV = 1.0f / (float)mFontLineNum;
		mFontDic = new Dictionary<char, int>();
	}

	/// <summary>
	/// Returns -1 for characters never registered.
	/// </summary>
	public int GetIndex(char c)
	{
		int index = 0;
		if( mFontDic.TryGetValue(c, out index) )
		{
			return index;
		}else
		{
			return -1;
		}
	}

	public Vector2[] CalcFontUV(char c)
	{
		Vector2[] uv = new Vector2[4];

		int index = GetIndex(c);
		if(index<0)
		{
			return uv;
		}
		
		// Cells are numbered row-major from the top, and v is flipped because row 0 sits at v = 1.
		// With 16 per line and mSizeV 0.125, index 17 gives tx 1, ty 1, u 0.0625 to 0.125, v 0.875
		// to 0.75.
		int tx = index % mFontNumPerLine;
		int ty = index / mFontNumPerLine;
		
		float u = (float)tx * mSizeU;
		float v = (float)ty * mSizeV;
		
		float u0 = u;
		float v0 = 1.0f - v;
		float u1 = u + mSizeU;
		float v1 = 1.0f - v - mSizeV;

		// Corner order is left-top, right-top, right-bottom, left-bottom.
		int uvinlt = 0;
		int uvinrt = 1;
		int uvinlb = 3;
		int uvinrb = 2;

		uv[uvinlt].x = u0;
		uv[uvinlt].y = v0;
		uv[uvinrt].x = u1;
		uv[uvinrt].y = v0;
		uv[uvinlb].x = u0;
		uv[uvinlb].y = v1;
		uv[uvinrb].x = u1;
		uv[uvinrb].y = v1;

		return uv;
	}
	
    /// <summary>
    /// Line n is texture row n and each character's column is its cell, so index = row *
    /// mFontNumPerLine + column. A repeated character keeps its first index but still takes a
    /// column. Closing the reader also closes memStream.
    /// </summary>
    public static NgFontDic Load(MemoryStream memStream, int texWidth, int texHeight, int fontWidth, int fontHeight)
	{
		NgFontDic fontDic = new NgFontDic(texWidth, texHeight, fontWidth, fontHeight);

		StreamReader sr = new StreamReader(memStream, Encoding.UTF8);

		int No = 0;
		while (sr.Peek () >= 0) 
		{
			//1行ずつ読込
			string str = sr.ReadLine ();
			int recordNo = 0;
			foreach(char c in str)
			{
				if( fontDic.mFontDic.ContainsKey(c) == false )
				{
					int index = No * fontDic.mFontNumPerLine + recordNo;
					fontDic.mFontDic.Add(c, index);
					fontDic.mDicNum ++;
				}
				recordNo ++;
			}

			No ++;
 		}
        sr.Close();

		return fontDic;
    }
	
    public static NgFontDic LoadFromFMTFormat(MemoryStream memStream, int texWidth, int texHeight, int fontWidth, int fontHeight)
	{
		NgFontDic fontDic = new NgFontDic(texWidth, texHeight, fontWidth, fontHeight);

		System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("UNICODE");
		System.Text.Encoding utf8Enc = System.Text.Encoding.GetEncoding("utf-8");

		
		List<NgFontUNICODE> list = new List<NgFontUNICODE>();
		StreamReader sr = new StreamReader(memStream, Encoding.UTF8);

		int No = 0;
		while (sr.Peek () >= 0) 
		{
			//１行ずつ読み込む
			string str = sr.ReadLine ();
			if(str==null)
			{
				continue;
			}
			// １行がchar idで始まっているかどうか
			if(!str.StartsWith("char id="))
			{
				continue;
			}
			
			// 半角スペースで区切る
			string[] strArray = str.Split(' ');
			if(strArray==null)
			{
				continue;
			}


			int x = -1;
			int y = -1;
			string wide = null;

			// Tokens match by prefix, so xoffset= or yoffset= never count as x or y; x and y stay
			// -1 when absent.
			foreach(string numValue in strArray)
			{
				string searchID = "id=";
				if(numValue.StartsWith(searchID))
				{
					int end = numValue.Length;
					int start = searchID.Length;
					wide = numValue.Substring(start, end-start);
				}
				
				string searchX = "x=";
				if(numValue.StartsWith(searchX))
				{
					x = System.Convert.ToInt32(numValue.Substring(searchX.Length));
				}
				
				string searchY = "y=";
				if(numValue.StartsWith(searchY))
				{
					y = System.Convert.ToInt32(numValue.Substring(searchY.Length));
				}
			}
			if( wide==null )
			{
				continue;
			}


			// The id text is round-tripped between the encoding named UNICODE and UTF-8, then
			// parsed as a decimal code; Convert.ToInt32 and Convert.ToChar throw on non-numeric
			// ids or codes outside char range.
			byte[] sjis = sjisEnc.GetBytes (wide);
			byte[] utf8 = System.Text.Encoding.Convert (sjisEnc, utf8Enc, sjis);
			wide = utf8Enc.GetString (utf8);
			
			int wideCode = System.Convert.ToInt32(wide);
			if(wideCode < 0)
			{
				continue;
			}
			// char値で取る
			char wideChara = System.Convert.ToChar(wideCode);
			NgFontUNICODE element = new NgFontUNICODE();
			element.mChara = wideChara;
			// Row outweighs x, e.g. fontHeight 32, x 64, y 32 gives 64 + 1 * 2048 = 2112, so rows
			// stay apart only while x is below 2048.
			element.mSortNo = x + y / fontHeight * 2048;

			list.Add(element);
		}
		
		list.Sort(NgFontUNICODE.CompareNgFontUNICODE);
		
		// Indices follow sorted position from 0, and No advances even for duplicates, so later
		// characters keep their position.
		foreach(NgFontUNICODE element in list)
		{
			char c = element.mChara;

			if( fontDic.mFontDic.ContainsKey(c) == false )
			{
				int index = No;
				fontDic.mFontDic.Add(element.mChara, index);
				fontDic.mDicNum ++;

				NgDebugLog.Log(element.mChara + ", " + No);
			}
			No ++;
		}
		
		sr.Close();

		return fontDic;
    }
}

}
