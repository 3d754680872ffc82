/*
 * Value type pairing a cached Resources object with its runtime type and the folder it was loaded
 * from, stored per key in NgResouce.
 */
using System;
using UnityEngine;
namespace TalvoVel
{
    /****************************************************************
     * 【NgResourceDataクラス】
     *
     * Ngリソース情報を扱う構造体。
     *
     ***************************************************************/
    public struct NgResourceData
    {
        private Type mResType;           // リソース種別
        private UnityEngine.Object mResObj;          // リソースオブジェクト
        /// <summary>
        /// Null for assets loaded one by one and set for folder loads. Being a struct, a copy read
        /// from the dictionary can change without touching the stored entry.
        /// </summary>
        private string mResFolderName;   // フォルダ名

        // コンストラクタ
        public NgResourceData(Type type, UnityEngine.Object obj, string folderName)
        {
            mResType = type;
            mResObj = obj;
            mResFolderName = folderName;
        }

        // プロパティ
        public Type ResType { get { return mResType; } set { mResType = value; } }
        public UnityEngine.Object ResObj { get { return mResObj; } set { mResObj = value; } }
        public string ResFolderName { get { return mResFolderName; } set { mResFolderName = value; } }
    }
}
