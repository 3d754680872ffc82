/*
 * Writes a memory stream's bytes to a file under Application.persistentDataPath and reads one back
 * into a memory stream. Optional caller-supplied encrypt and decrypt callbacks receive the bytes
 * and a password. Save and Load join the same base path and file name, so a file is read back
 * under the name it was saved with. Reading it back also needs a decrypt callback that reverses
 * the encryptor, given the same password.
 */
using UnityEngine;

using System;
using System.IO;
using SysExIO = System.IO;

namespace TalvoVel
{
    /****************************************************************
     * 【NgSaveLoadクラス】
     *
     * 暗号化を行うなどの時に使用する、ファイルの
     * セーブ、ロードクラス。
     *
     ***************************************************************/
    public class NgSaveLoad
    {
        // ベースパス
        static readonly string DEFAULT_PATH = Application.persistentDataPath;

        // コールバック宣言：セーブデータの暗号化
        public delegate byte[] CallbackEncrypt(byte[] data, string password);
        // コールバック宣言：セーブデータの復号
        public delegate byte[] CallbackDecrypt(byte[] data, string password);

        /********************************************
         *
         * セーブ処理
         * 
         *****************************************/
        public bool Save(string filename, MemoryStream memStream, CallbackEncrypt enc = null, string passWord = null)
        {
            if (filename == null || memStream == null)
            {
                return false;
            }

            // パス生成
            Directory.CreateDirectory(DEFAULT_PATH);

            // ファイルストリームクラスをインスタンス化
            FileStream filestream = new FileStream(DEFAULT_PATH + "/" + filename, SysExIO.FileMode.Create, FileAccess.Write);
            if (filestream == null)
            {
                return false;
            }

            //ファイルライタを作成する
            BinaryWriter bw = new BinaryWriter(filestream);
            if (bw == null)
            {
                return false;
            }

            //コレクションの出力の横着
            byte[] writeBuffer = memStream.GetBuffer();
            byte[] saveBuffer = new byte[writeBuffer.Length];

            Array.Copy(writeBuffer, saveBuffer, saveBuffer.Length);

            if (enc != null)
            {
                // 暗号化データを生成
                saveBuffer = enc(saveBuffer, passWord);
            }

            //セーブデータをファイル出力する
            bw.Write(saveBuffer, 0, saveBuffer.Length);

            //ファイルストリームを閉じる
            bw.Close();
            filestream.Close();

            return true;
        }

        /********************************************
         *
         * ロード処理
         * 
         *****************************************/
        public MemoryStream Load(string filename, CallbackDecrypt dec = null, string password = null)
        {
            // A file that is not there yet (an empty slot) gives null, as no name does.
            if (filename == null || !File.Exists(DEFAULT_PATH + "/" + filename))
            {
                return null;
            }

            //ファイルストリームクラスをインスタンス化
            FileStream filestream = new FileStream(DEFAULT_PATH + "/" + filename, SysExIO.FileMode.Open, FileAccess.Read);
            if (filestream == null)
            {
                return null;
            }

            //ファイルのデータを全て読み込みbyte配列作成
            byte[] loadBuffer = new byte[filestream.Length];
            // The whole file is read in one call, and its length is cast to int, so files must
            // stay under 2 GB.
            filestream.Read(loadBuffer, 0, (int)filestream.Length);
            if (dec != null)
            {
                // 復号したデータを生成
                loadBuffer = dec(loadBuffer, password);
            }

            //メモリストリームクラスのインスタンス化、byte配列書き出し
            MemoryStream memStream = new MemoryStream();
            memStream.Write(loadBuffer, 0, loadBuffer.Length);
            // Rewound so the caller reads from the start; otherwise the position would sit at the
            // end of the written data.
            memStream.Position = 0;

            // ファイルストリームを閉じる
            filestream.Close();

            return memStream;
        }
    }
}
