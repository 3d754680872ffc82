/*
 * Holds a static table mapping an alias to a resource path, which NgResouce consults when a path
 * fails to load or is not cached.
 */
using System.Collections.Generic;

namespace TalvoVel
{
    public sealed class NgResourceAlias
    {
        private static NgResourceAlias sInstance = null;
        private Dictionary<string, string> mAliasDic;

        // コンストラクタ
        public NgResourceAlias()
        {
            mAliasDic = new Dictionary<string, string>();
        }

        // インスタンス取得
        public static NgResourceAlias Instance { get { return sInstance; } }

        // 作成
        public static bool Create()
        {
            if (sInstance == null)
            {
                sInstance = new NgResourceAlias();
            }

            return (sInstance != null);
        }

        // 解放
        public static void Delete()
        {
            sInstance = null;
        }

        // 変換テーブルにファイル名を登録する
        public void EntryAlias(string filePath, string fileAlias)
        {
            // 未登録なら追加
            if (!mAliasDic.ContainsKey(fileAlias))
            {
                mAliasDic.Add(fileAlias, filePath);
            }
        }

        // 変換テーブルからファイル名を削除する
        public void ReleaseAlias(string fileAlias)
        {
            mAliasDic.Remove(fileAlias);
        }

        // 変換テーブルからファイル名をすべて削除する
        public void ReleaseAliasAll()
        {
            mAliasDic.Clear();
        }

        // 変換テーブルからファイルパスを取得する
        public bool GetFileName(string filePath, out string filePathFromAlias)
        {
            // The argument is looked up as the alias key; on a miss the out value is null and
            // false is returned.
            return mAliasDic.TryGetValue(filePath, out filePathFromAlias);
        }
    }
}
