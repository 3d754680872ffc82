/*
 * Caches assets loaded from Unity Resources in a dictionary, keyed by the last path segment for
 * single loads and by the object name for folder loads. It keeps the sprite material and audio
 * databases in step with that cache. Each newly cached Texture2D is entered into
 * NgSpriteMaterialDB and each AudioClip into NgAudioDB under the same key, and both are released
 * there before the asset is unloaded. When a path fails to load, NgResourceAlias is consulted and
 * the mapped path is tried instead. The instance lives in a static field managed through Create,
 * Instance and Delete.
 */
using System.IO;
using UnityEngine;
namespace TalvoVel
{
    using System;
    using System.Collections.Generic;

    /****************************************************************
     * 【NgResouceクラス】
     *
     * Resourceを管理するクラス。
     * データベースに登録されている名前からResourceの情報を取得
     * する。
     * 名前はファイルパスなど名前が一意となる情報で登録して使用
     * していく。
     *
     ***************************************************************/
    public sealed class NgResouce
    {
        private static NgResouce sInstance = null;
        private Dictionary<string, NgResourceData> mDic;

        // コンストラクタ
        public NgResouce()
        {
            mDic = new Dictionary<string, NgResourceData>();
        }

        // インスタンス取得
        public static NgResouce Instance { get { return sInstance; } }

        // 作成
        public static bool Create()
        {
            if (sInstance == null)
            {
                sInstance = new NgResouce();
            }

            return (sInstance != null);
        }

        // 解放
        public static void Delete()
        {
            sInstance = null;
        }

        // Resouceからデータを読み出してキャッシュする
        public bool LoadFromResource(string filePath)
        {
            // Only the file name is the key: loading "SE/jump" after "BGM/jump" finds the key
            // "jump" and returns true without loading the second asset.
            var fileName = Path.GetFileName(filePath);

            // 登録済み
            if (mDic.ContainsKey(fileName))
            {
                return true;
            }

            // ロード
            var obj = Resources.Load(filePath);
            if (obj == null)
            {
                // 変換テーブルを参照して取得を試みる
                string fileNameFromAlias;
                // The whole path as passed in is looked up as an alias. On a hit the load restarts
                // with the mapped path, which is itself reduced to its file name for the key.
                if (NgResourceAlias.Instance.GetFileName(filePath, out fileNameFromAlias))
                {
                    return LoadFromResource(fileNameFromAlias);
                }
                return false;
            }

            // 追加
            var type = obj.GetType();
            // Folder name stays null for single loads, which keeps these entries out of
            // UnLoadFolderFromResource unless that is called with null.
            NgResourceData data = new NgResourceData(type, obj, null);
            mDic.Add(fileName, data);

            // ロード完了後の処理
            LoadCallback(fileName, type, obj);

            return true;
        }

        // Resourceからキャッシュしているデータを削除する
        public void UnLoadFromResource(string filePath)
        {
            // The alias lookup below uses this stripped name, not the path the caller passed.
            filePath = Path.GetFileName(filePath);

            NgResourceData data;
            if (!mDic.TryGetValue(filePath, out data))
            {
                // 変換テーブルを参照して取得を試みる
                string fileNameFromAlias = null;
                if (NgResourceAlias.Instance.GetFileName(filePath, out fileNameFromAlias))
                {
                    UnLoadFromResource(fileNameFromAlias);
                }
                return;
            }

            // アンロード前の処理
            UnLoadCallback(filePath, data.ResType, data.ResObj);

            // アンロード
            Resources.UnloadAsset(data.ResObj);

            // 削除
            data.ResObj = null;
            mDic.Remove(filePath);
        }

        // フォルダごとResourceからデータを読み出してキャッシュする
        public bool LoadFolderFromResource(string folderName)
        {
            // フォルダに属するファイルをすべて読み込み
            var objs = Resources.LoadAll(folderName);
            if (objs == null || objs.Length <= 0)
            {
                return false;
            }

            // キャッシュしていないデータは登録する
            foreach (var obj in objs)
            {
                // 登録済み
                if (mDic.ContainsKey(obj.name))
                {
                    continue;
                }

                // 追加
                var type = obj.GetType();
                // The folder name is stored so UnLoadFolderFromResource can find each entry this
                // call added. Objects already cached under the same name are skipped and keep
                // their earlier folder.
                NgResourceData data = new NgResourceData(type, obj, folderName);
                mDic.Add(obj.name, data);

                // ロード完了後の処理
                LoadCallback(obj.name, type, obj);
            }

            return true;
        }

        // フォルダごとResourceからキャッシュしているデータを削除する
        public void UnLoadFolderFromResource(string folderName)
        {
            // Keys are collected first because removing from the dictionary while enumerating its
            // Keys throws InvalidOperationException.
            var removeList = new List<string>();

            // 削除リスト作成
            foreach (var key in mDic.Keys)
            {
                NgResourceData data;
                if (mDic.TryGetValue(key, out data))
                {
                    // string.Equals treats two nulls as equal, so passing null removes every entry
                    // cached by LoadFromResource.
                    if (string.Equals(data.ResFolderName, folderName))
                    {
                        removeList.Add(key);
                    }
                }
            }

            // 削除を反映
            foreach (var key in removeList)
            {
                NgResourceData data;
                if (mDic.TryGetValue(key, out data))
                {
                    // アンロード前の処理
                    UnLoadCallback(key, data.ResType, data.ResObj);

                    // アンロード
                    Resources.UnloadAsset(data.ResObj);

                    // 削除
                    data.ResObj = null;
                    mDic.Remove(key);
                }
            }
        }

        // キャッシュしているデータを名前で検索する (false and null when absent or of another type)
        public bool SearchAsset<T>(string name, out T asset) where T : UnityEngine.Object
        {
            NgResourceData data;
            asset = mDic.TryGetValue(name, out data) ? data.ResObj as T : null;
            return (asset != null);
        }

        /*---------------------------------------------
         * ローカル関数
         --------------------------------------------*/

        // ロード後の処理をコールバックで実装
        private void LoadCallback(string filePath, Type type, UnityEngine.Object obj)
        {
            // テクスチャ
            if (type == typeof(Texture2D))
            {
                Texture2D tex = obj as Texture2D;
                NgSpriteMaterialDB.Instance.Entry(filePath, tex);
            }

            // オーディオ
            if (type == typeof(AudioClip))
            {
                AudioClip clip = obj as AudioClip;
                NgAudioDB.Instance.Entry(filePath, clip);
            }
        }

        // アンロード前の処理をコールバックで実装
        private void UnLoadCallback(string filePath, Type type, UnityEngine.Object obj)
        {
            // テクスチャ
            if (type == typeof(Texture2D))
            {
                NgSpriteMaterialDB.Instance.Release(filePath);
            }

            // オーディオ
            if (type == typeof(AudioClip))
            {
                NgAudioDB.Instance.Release(filePath);
            }
        }
    }
}
