/*
 * Loads pet names, skill names and descriptions from the binary pet TextAsset into a singleton and
 * looks them up by item. The asset is a run of fixed 772-byte records: a 4-byte ID at offset 0,
 * then three 256-byte zero-terminated UTF-8 fields at offsets 4, 260 and 516. Create builds the
 * instance once, and its constructor decodes every record into PetName objects. The Get methods
 * then search that array for a pet-type item's ID. Delete drops the instance, so Instance returns
 * null until Create runs again.
 */
using UnityEngine;
using TalvoVel;
using System;

// ペットの名前データ
public class PetName
{
    public int mID;             // ID
    public string mName;        // 名前
    public string mSkill;       // スキル名
    public string mDesc;        // 説明

    /// <summary>
    /// A plain holder; name, skill or description is null when its field in the asset is empty.
    /// </summary>
    public PetName(int id, string name, string skill, string desc)
    {
        mID = id;
        mName = name;
        mSkill = skill;
        mDesc = desc;
    }
}

///ペット名データベース
public class PetDataBase
{
    //定数
    static readonly int S_DATA_LENGTH = 772;                // 1つのデータの大きさ
    /// <summary>
    /// Each text field is 256 bytes, so a record is 4 + 3 * 256 = 772 bytes.
    /// </summary>
    static readonly int S_BUF_SIZE = 256;                   // 文字列のサイズ

    // 静的メンバ変数
    static private PetDataBase sInstance = null;

    // メンバ変数
    private PetName[] mName;                                // 名前

    // 個数の取得
    public int PetNum
    {
        get
        {
            // Zero before any records are loaded.
            if (mName == null) { return 0; }
            return mName.Length;
        }
    }

    // コンストラクタ
    private PetDataBase()
    {
        // Each Conv call fetches the asset and copies the record again, so the constructor reads
        // every record four times.
        int num = ConvNum();
        mName = new PetName[num];
        if (mName != null)
        {
            for (int i = 0; i < num; i++)
            {
                int id = ConvID(i);
                string name = ConvName(i);
                string skill = ConvSkill(i);
                string desc = ConvDesc(i);
                mName[i] = new PetName(id, name, skill, desc);
            }
        }
    }

    // インスタンスの取得
   static public PetDataBase Instance
   {
        get
        {
            return sInstance;
        }
   }

    // 生成
    static public bool Create()
    {
        // Repeated calls keep the existing instance, so the asset is parsed once per Create and
        // Delete cycle.
        if (sInstance == null)
        {
            sInstance = new PetDataBase();
        }
        return ((sInstance != null) ? true : false);
    }

    // 削除
    static public void Delete()
    {
        // Only the reference is dropped; the next Create parses the asset again.
        sInstance = null;
    }

    // 名前を取得
    public string GetName(Item item)
    {
        // Null when the item is not a pet or no record has its ID, and the same holds for the
        // skill and description getters.
        PetName pn = Search(item);
        if (pn == null) { return null; }
        return pn.mName;
    }

    // スキル名を取得
    public string GetSkill(Item item)
    {
        PetName pn = Search(item);
        if (pn == null) { return null; }
        return pn.mSkill;
    }

    // 説明文を取得
    public string GetDesc(Item item)
    {
        PetName pn = Search(item);
        if (pn == null) { return null; }
        return pn.mDesc;
    }

	//--- プライベート関数 ---

    // 名前の検索
    private PetName Search(Item item)
    {
        PetName[] list = null;
        // A non-pet item leaves list null, so the search returns null.
        if (item.mType == E_ITEM_TYPE.PET)
        {
            list = mName;
        }
        if (list != null)
        {
            foreach (PetName it in list)
            {
                // A linear scan that returns the first match, so with duplicate IDs the later
                // records are never found.
                if (item.mID == it.mID)
                {
                    return it;
                }
            }
        }
        return null;
    }

    // ファイルからデータを読み込み、名前リストに変換
    private int ConvNum()
    {
        byte[] buf = GetAsset();
        if (buf == null) { return 0; }
        // Integer division drops a trailing partial record; for example, 1600 bytes gives 2
        // records.
        int num = (int)(buf.Length / S_DATA_LENGTH);
        return num;
    }

    // ID取得
    private int ConvID(int index)
    {
        byte[] buf = GetData(index);
        if (buf == null) { return -1; }
        // Reads the first four bytes in the machine's byte order; -1 marks a missing record.
        return BitConverter.ToInt32(buf, 0);
    }

    // 名前取得
    private string ConvName(int index)
    {
        byte[] buf = GetData(index);
        if (buf == null) { return null; }
        int count = 0;
        // Counts bytes up to the first zero. With no terminator all 256 bytes are taken, and a
        // zero first byte yields null instead of an empty string.
        for (int i = 0; i < S_BUF_SIZE; i++)
        {
            byte c = buf[4 + i];
            if (c == 0)
            {
                break;
            }
            count++;
        }
        if (count <= 0) { return null; }
        byte[] name = new byte[count];
        Array.Copy(buf, 4, name, 0, count);

        //名前のバイト文字をstringに変換
        string ret = System.Text.Encoding.UTF8.GetString(name);
        return ret;
    }

    // スキル取得
    private string ConvSkill(int index)
    {
        byte[] buf = GetData(index);
        if (buf == null) { return null; }
        int count = 0;
        for (int i = 0; i < S_BUF_SIZE; i++)
        {
            // The skill field starts at 4 + 256 = 260.
            byte c = buf[4 + S_BUF_SIZE + i];
            if (c == 0)
            {
                break;
            }
            count++;
        }
        if (count <= 0) { return null; }
        byte[] name = new byte[count];
        Array.Copy(buf, 4 + S_BUF_SIZE, name, 0, count);

        //名前のバイト文字をstringに変換
        string ret = System.Text.Encoding.UTF8.GetString(name);
        return ret;
    }

    // 説明取得
    private string ConvDesc(int index)
    {
        byte[] buf = GetData(index);
        if (buf == null) { return null; }
        int count = 0;
        for (int i = 0; i < S_BUF_SIZE; i++)
        {
            // The description field starts at 4 + 512 = 516.
            byte c = buf[4 + S_BUF_SIZE + S_BUF_SIZE + i];
            if (c == 0)
            {
                break;
            }
            count++;
        }
        if (count <= 0) { return null; }
        byte[] name = new byte[count];
        Array.Copy(buf, 4 + S_BUF_SIZE + S_BUF_SIZE, name, 0, count);

        //名前のバイト文字をstringに変換
        string ret = System.Text.Encoding.UTF8.GetString(name);
        return ret;
    }
    // ファイルを読み込む
    private byte[] GetAsset()
    {
        TextAsset text = null;
        // A failed search and a null asset both return null, which makes the record count zero.
        if (NgResouce.Instance.SearchAsset<TextAsset>("pet", out text) == false)
        {
            return null;
        }

        if (text == null) { return null; }

        return text.bytes;
    }

    private byte[] GetData(int index)
    {
        byte[] buf = GetAsset();
        if (buf == null)
        {
            return null;
        } 
        int num = (int)(buf.Length / S_DATA_LENGTH);
        // An out-of-range index returns null instead of throwing.
        if (0 <= index && index < num)
        {
            byte[] data = new byte[S_DATA_LENGTH];
            // Copies one whole record, so callers index fields from 0 within it.
            Array.Copy(buf, index * S_DATA_LENGTH, data, 0, S_DATA_LENGTH);
            return data;
        }
        return null;
    }

    private byte[] GetData(Item item)
    {
        byte[] buf = GetAsset();
        if (buf == null)
        {
            return null;
        }
        int num = (int)(buf.Length / S_DATA_LENGTH);
        for (int i = 0; i < num; i++)
        {
            // Reads IDs straight from the raw buffer at each record start and returns a copy of
            // the first matching record, or null.
            int id = BitConverter.ToInt32(buf, i * S_DATA_LENGTH);
            if (id == item.mID)
            {
                byte[] data = new byte[S_DATA_LENGTH];
                Array.Copy(buf, i * S_DATA_LENGTH, data, 0, S_DATA_LENGTH);
                return data;
            }
        }
        return null;
    }
}
