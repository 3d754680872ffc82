/*
 * Maps texture file names to NgSpriteMaterial objects, held in a single shared instance. Entry
 * wraps a texture with a fixed set of three shaders. Search tries the exact key first, then falls
 * back to an alias name resolved through NgResourceAlias.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TalvoVel
{
	public sealed class NgSpriteMaterialDB
	{
		private static NgSpriteMaterialDB					sInstance;
		private Dictionary<string, NgSpriteMaterial>		mDic = null;

		/// <summary>
		/// デフォルトコンストラクタ.
		/// </summary>
		public NgSpriteMaterialDB()
		{
			mDic = new Dictionary<string, NgSpriteMaterial>();
		}

		public static NgSpriteMaterialDB Instance { get { return sInstance; } }

		/// <summary>
		/// 生成.
		/// </summary>
		/// <returns>The create.</returns>
		public static bool Create()
		{
			if (sInstance == null)
			{
				sInstance = new NgSpriteMaterialDB();
			}

			return sInstance != null;
		}

		/// <summary>
		/// 削除.
		/// </summary>
		public static void Delete()
		{
			sInstance = null;
		}

		/// <summary>
		/// 登録.
		/// </summary>
		/// <param name="filePath">キー名.</param>
		/// <param name="tex">テクスチャ.</param>
		public void Entry(string filePath, Texture2D tex)
		{
			// 追加するのは、テクスチャと、そのテクスチャに使うシェーダーセット＋そのマテリアルセット.
			string[] shaders = {"SpriteShader", "SpriteAddShader", "SpriteSubShader"};
			Shader[] shader = new Shader[shaders.Length];

			if (shader == null)
			{
				return;
			}

			for (int i = 0; i < shaders.Length; i++)
			{
				// Material indices 0, 1 and 2 follow this order of shader names.
				shader[i] = Shader.Find(shaders[i]);
			}

			NgSpriteMaterial	data = new NgSpriteMaterial(tex, shader);
			if (data != null)
			{
				// Dictionary.Add throws ArgumentException when the key already exists, so Release
				// the old entry before re-entering the same name.
				mDic.Add(filePath, data);
			}
		}

		//! リリース.
		public void Release(string filePath)
		{
			NgSpriteMaterial data;
			if (mDic.TryGetValue(filePath, out data) == true)
			{
				mDic.Remove(filePath);
			}
		}

		//! 検索.
		public NgSpriteMaterial Search(string filePath)
		{
			// Checked here because Dictionary.TryGetValue throws ArgumentNullException on a null
			// key.
			if (filePath == null)
			{
				return null;
			}

			// そのままのキー名で検索をかけてみる.
			NgSpriteMaterial data = null;
			if (mDic.TryGetValue(filePath, out data) == true)
			{
				return data;
			}

			// ダメだった場合、送った値をエイリアスとし、構造体に保持されている名前から参照を行う.
			string fileName;
			// The alias lookup resolves to a file name and then searches again, so a chain of
			// aliases is followed one step at a time.
			if (NgResourceAlias.Instance.GetFileName(filePath, out fileName) == true)
			{
				return Search(fileName);
			}

			return null;
		}
	}
}
