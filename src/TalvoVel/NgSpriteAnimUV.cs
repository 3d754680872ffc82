using UnityEngine;

namespace TalvoVel
{
	/// <summary>
	/// One UV animation frame, given as integer texture-pixel edges plus a count.
	/// </summary>
	[System.Serializable]
	/// <summary>
	/// スプライトアニメーションに使用するUV情報を保持するデータ構造体.
	/// </summary>
	public struct NgSpriteAnimUVData
	{
		/// <summary>
		/// Pixel edges like these are the form NgSpriteMaterial.CalcUVPosition turns into 0..1 UVs.
		/// </summary>
		public int		mTexLeft;	// テクスチャ左位置.
		public int		mTexTop;	// テクスチャ上位置.
		public int		mTexRight;	// テクスチャ右位置.
		public int		mTexBottom;	// テクスチャ下位置.
		public int		mCount;		// 経過カウント.

		/// <summary>
		/// 初期化.
		/// </summary>
		public NgSpriteAnimUVData(int texLeft, int texTop, int texRight, int texBottom, int count)
		{
			mTexLeft		= texLeft;
			mTexTop			= texTop;
			mTexRight		= texRight;
			mTexBottom		= texBottom;
			mCount			= count;
		}
	} // public struct NgSpriteAnimUVData

	[System.Serializable]
	/// <summary>
	/// UVテーブルヘッダー.
	/// </summary>
	public struct NgSpriteAnimUVDataHeader
	{
		/// <summary>
		/// Name a table is looked up by.
		/// </summary>
		public string	mName;		// テーブル名前.

		/// <summary>
		/// 初期化.
		/// </summary>
		public NgSpriteAnimUVDataHeader(string name)
		{
			mName			= name;
		}
	} // public struct NgSpriteAnimUVDataHeader

	[System.Serializable]
	/// <summary>
	/// スプライトアニメーションに使用するUV情報を保持する配列とヘッダー情報を保持する構造体.
	/// </summary>
	public struct NgSpriteAnimUVDataTable
	{
		public NgSpriteAnimUVDataHeader	mHeader;// ヘッダー.
		/// <summary>
		/// Frames in play order.
		/// </summary>
		public NgSpriteAnimUVData[]		mAnim;	// UV情報配列.

		/// <summary>
		/// 初期化.
		/// </summary>
		public NgSpriteAnimUVDataTable(string name, NgSpriteAnimUVData[] anim)
		{
			mHeader		= new NgSpriteAnimUVDataHeader(name);
			mAnim		= anim;
		}
	} // public struct NgSpriteAnimUVDataTable

	[System.Serializable]
	/// <summary>
	/// スプライトアニメーションに使用するデータテーブルの情報を保持する構造体.
	/// </summary>
	public struct NgSpriteAnimUVDataTableHeader
	{
		/// <summary>
		/// Whether the whole clip wraps after its last frame.
		/// </summary>
		public bool		mIsLoop;		// アニメーションはループするか？.

		/// <summary>
		/// 初期化.
		/// </summary>
		public NgSpriteAnimUVDataTableHeader(bool isLoop)
		{
			mIsLoop				= isLoop;
		}
	} // public struct NgSpriteAnimUVDataTableHeader

	[System.Serializable]
	/// <summary>
	/// スプライトアニメーションに使用するUVデータを保持する配列とヘッダー情報を保持する構造体.
	/// </summary>
	public struct NgSpriteAnimUVClip
	{
		public NgSpriteAnimUVDataTableHeader	mHeader;	// クリップヘッダー.
		public NgSpriteAnimUVDataTable[]		mTable;		// UVデータテーブル配列.

		/// <summary>
		/// 初期化.
		/// </summary>
		public NgSpriteAnimUVClip(bool isLoop, NgSpriteAnimUVDataTable[] table)
		{
			mHeader			= new NgSpriteAnimUVDataTableHeader(isLoop);
			mTable			= table;
		}
	} // public struct NgSpriteAnimUVClip
} // namespace TalvoVel
