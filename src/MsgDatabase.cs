/*
 * Loads every message record from the msg resource into a list once, then looks messages up by
 * numeric ID. Create builds the single shared instance on its first call and reuses it afterwards;
 * Delete drops the reference. If the resource is missing, the list stays null and every lookup
 * returns null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//メッセージDB
public class MsgDatabase
{
	//-----------------------------------------------
	//パブリック関数
	//-----------------------------------------------

	public static MsgDatabase Instance	{	get { return sInstance; } }		//インスタンス

	//実体作成(作ってあれば何もしない)
	public static bool Create()
    {
        if( sInstance == null )
		{
			sInstance = new MsgDatabase();
		}
		// Returns true whenever an instance exists after the call.
		return (sInstance != null);
    }
    public static void Delete()
    {
        sInstance = null;
    }

    /// <summary>
    /// スプラッシュメッセージ取得
    /// </summary>
    /// <returns>スプラッシュメッセージ</returns>
    /// <param name="id">I d.</param>
	public string GetMsg( int id )
	{
		if( mMsgList == null )
		{
			return null;
		}
		// Linear search; with duplicate IDs the first record in file order wins.
		foreach( MsgData msgData in mMsgList )
		{
            if (msgData.mID == id)
            {
                return msgData.mStr;
            }
		}
		return null;
	}

	//-----------------------------------------------
	//プライベート関数
	//-----------------------------------------------
	//コンストラクタ
	private MsgDatabase()
	{
		TalvoVel.NgResouce resource = TalvoVel.NgResouce.Instance;
        UnityEngine.TextAsset data;
        if (resource != null && resource.SearchAsset("msg", out data))
        {
            //データ読み込み
            mMsgList = new List<MsgData>();
            // Layout: a 32-bit record count at byte 0 and an alignment at byte 4, then records
            // from byte 8, each a 32-bit ID, a 32-bit byte length and that many UTF-8 bytes;
            // BitConverter reads them in the machine's byte order.
            mMsgNum = System.BitConverter.ToInt32(data.bytes, 0);
            mAlign = System.BitConverter.ToInt32(data.bytes, 4);
            int pos = 0;
            for (int i = 0; i < mMsgNum; ++i)
            {
                //ID
                int id = System.BitConverter.ToInt32(data.bytes, 8 + pos);
                //文字列長
                int strLen = System.BitConverter.ToInt32(data.bytes, 12 + pos);
                //文字列
                byte[] temp = new byte[strLen];
                Array.Copy(data.bytes, 16 + pos, temp, 0, strLen);
                string str = System.Text.Encoding.UTF8.GetString(temp);
                //登録
                MsgData msgData;
                // MsgData is a struct, so the record is added to the list by value.
                msgData.mID = id;
                msgData.mStr = str;
                mMsgList.Add(msgData);

                //配置補正
                int nextPos = NgMisc.CalcAlignment(8 + strLen, mAlign);
                pos += nextPos;
            }
        }
	}

    //-----------------------------------------------
    //変数
    //-----------------------------------------------
	private static MsgDatabase sInstance;

	private int mMsgNum;
	private int mAlign;
	private List<MsgData>	mMsgList;	//メッセージリスト
}
