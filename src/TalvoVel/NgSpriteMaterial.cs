/*
 * Wraps one texture and builds one Material per given shader, with that texture as its main
 * texture. A material's index matches its shader's position in the array passed to the
 * constructor. Getters return false on a missing texture, missing arrays or an index out of range.
 * CalcUVPosition turns a pixel rectangle on the texture into four UV corners.
 */
using UnityEngine;

namespace TalvoVel
{
	public class NgSpriteMaterial
	{
		private Texture2D	mTexture;
		private Shader[]	mShaders;
		private Material[]	mMaterials;

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="tex">テクスチャ.</param>
		/// <param name="shaders">シェーダー.</param>
		public NgSpriteMaterial(Texture2D tex, Shader[] shaders)
		{
			// With a null shader array the constructor returns at once, leaving the texture,
			// shaders and materials all null, so every getter afterwards returns false.
			if (shaders == null)
			{
				return;
			}

			mTexture	= tex;
			mShaders	= new Shader[shaders.Length];
			if (mShaders == null)
			{
				return;
			}
			for (int i = 0; i < shaders.Length; i++)
			{
				mShaders[i]		= shaders[i];
			}

			mMaterials	= new Material[shaders.Length];
			if (mMaterials == null)
			{
				return;
			}
			for (int i = 0; i < shaders.Length; i++)
			{
				// Every material shares the same texture object, so each shader variant draws the
				// same image.
				mMaterials[i]	= new Material(mShaders[i]);
				mMaterials[i].mainTexture = mTexture;
			}
		}

		//===================================================//
		//取得.	//
		//===================================================//

		/// <summary>
		/// テクスチャを取得.
		/// </summary>
		public Texture2D Texture { get { return mTexture; } }

		/// <summary>
		/// マテリアルを取得.
		/// </summary>
		/// <param name="index">シェーダー配列番号.</param>
		/// <param name="material">マテリアル.</param>
		/// <returns>成功したかどうか.</returns>
		public bool GetMaterial(int index, ref Material material)
		{
			if (mMaterials == null)
			{
				return false;
			}

			if (0 <= index && index < mMaterials.Length)
			{
				material = mMaterials[index];
				return true;
			}

			return false;
		}

		//! シェーダーを取得する.
		public bool GetShader(int index, ref Shader shader)
		{
			if (mShaders == null)
			{
				return false;
			}

			if (0 <= index && index < mShaders.Length)
			{
				shader = mShaders[index];
				return true;
			}

			return false;
		}

		//===================================================//
		//機能.	//
		//===================================================//

		//! テクスチャサイズを取得.
		public bool GetTextureSize(ref int width, ref int height)
		{
			if (mTexture == null)
			{
				return false;
			}

			width	= mTexture.width;
			height	= mTexture.height;
			return true;
		}

		//! UVから実際の位置を計算.
		public Vector2[] CalcUVPosition(int left, int top, int right, int bottom)
		{
			int texWidth	= 0;
			int texHeight	= 0;
			if (GetTextureSize(ref texWidth, ref texHeight) == false)
			{
				// Returns null rather than UVs when there is no texture, so callers must check
				// before indexing.
				return null;
			}

			return CalcUVPosition(texWidth, texHeight, left, top, right, bottom);
		}

		//! UVから実際の位置を計算.本体.
		public static Vector2[] CalcUVPosition(int texWidth, int texHeight, int left, int top, int right, int bottom)
		{
			// V is flipped, because UV origin is bottom-left while pixel rows count from the top.
			// For example, on a 256x256 texture, (0,2,255,254) gives left 0, right about 0.996,
			// top 1 - 2/256 ≈ 0.992 and bottom 1 - 254/256 ≈ 0.008.
			float lf = (float)left				/ (float)texWidth;
			float rg = (float)right				/ (float)texWidth;
			float tp = 1.0f - (float)top		/ (float)texHeight;
			float bm = 1.0f - (float)bottom		/ (float)texHeight;

			Vector2[] uv =
			{
					new Vector2(lf, tp),
					new Vector2(rg, tp),
					new Vector2(rg, bm),
					new Vector2(lf, bm)
			};

			return uv;
		}
	}
}
