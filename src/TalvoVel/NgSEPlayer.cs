/*
 * Plays sound effects by name through a fixed pool of AudioSource components on one GameObject,
 * looking clips up in NgAudioDB. Play takes the first slot that is neither paused nor playing, so
 * when every slot is busy the sound is dropped. Stop, Pause and UnPause act on every slot whose
 * recorded name matches, or on every named slot when the name is null. The static wrappers forward
 * to the single instance made by Create, so Create must run before any of them. Update is a plain
 * method, not a component message, and its caller runs it so finished slots are checked.
 */
using UnityEngine;

namespace TalvoVel
{
    /****************************************************************
     * 【NgSEPlayerクラス】
     *
     * SE再生管理を行う。
     * 再生数の上限以上音を鳴らしたい時に対応。
     * パン、ピッチの指定は簡易的に行える。
     *
     ***************************************************************/
    public sealed class NgSEPlayer
    {
        private static NgSEPlayer sInstance = null;
        /// <summary>
        /// One entry per AudioSource; each slot also records the name, pause flag, clip length and
        /// starting pitch of what it last played.
        /// </summary>
        private NgAudioPlay[] mAudios;
        private GameObject mGameObj;
        private bool mIsSEOff;

        // コンストラクタ
        public NgSEPlayer(GameObject parent, int sourceNum)
        {
            // オブジェクトを生成
            mGameObj = new GameObject("NgSEPlayer");
            if (mGameObj == null)
            {
                return;
            }

            // オブジェクトをparentに格納
            if (parent != null)
            {
                mGameObj.transform.parent = parent.transform;
            }

            // ソース数が不正
            if (sourceNum <= 0)
            {
                // With no sources mAudios stays null, so PlayCore finds no slot and plays nothing;
                // the GameObject still exists and is destroyed by Delete.
                return;
            }

            // オーディオソース作成
            mAudios = new NgAudioPlay[sourceNum];
            if (mAudios != null)
            {
                for (int i = 0; i < sourceNum; ++i)
                {
                    // All sources share the one GameObject, so destroying it in Delete removes the
                    // whole pool.
                    mAudios[i].PlaySource = mGameObj.AddComponent<AudioSource>();
                }
            }
        }

        // インスタンス取得
        public static NgSEPlayer Instance
        {
            get { return sInstance; }
        }

        // 作成
        public static bool Create(GameObject parent, int sourceNum)
        {
            if (sInstance == null)
            {
                sInstance = new NgSEPlayer(parent, sourceNum);
            }

            return (sInstance != null);
        }

        // 削除
        public static void Delete()
        {
            if (sInstance != null)
            {
                if (sInstance.mGameObj != null)
                {
                    // Destroying the GameObject takes all its AudioSources with it; the static
                    // reference is cleared either way.
                    GameObject.Destroy(Instance.mGameObj);
                }
            }

            sInstance = null;
        }

        // 再生
        public static void Play(string name, bool isLoop = false, float volume = 1.0f)
        {
            Instance.PlayCore(name, isLoop, volume);
        }

        private void PlayCore(string name, bool isLoop, float volume)
        {
            // SEオフモードならなにもしない
            if (mIsSEOff)
            {
                return;
            }

            // Looks the clip up by name in NgAudioDB, where NgResouce registers clips under their
            // cache keys; an unknown name plays nothing.
            var clip = NgAudioDB.Instance.Search(name);
            if (clip == null)
            {
                return;
            }

            // 再生処理
            if (mAudios != null)
            {
                // Slots are scanned in order, so the lowest free index is reused first. A paused
                // slot is passed over even though its source is not playing, so UnPause can resume
                // it.
                for (int i = 0; i < mAudios.Length; ++i)
                {
                    // ポーズ中のオーディオはスキップ
                    if (mAudios[i].IsPause)
                    {
                        continue;
                    }

                    var source = mAudios[i].PlaySource;
                    if (source.isPlaying)
                    {
                        continue;
                    }

                    // ボリュームを０～１で補正
                    volume = Mathf.Clamp(volume, 0.0f, 1.0f);

                    // 再生
                    source.panLevel = 0.0f;
                    source.clip = clip;
                    source.loop = isLoop;
                    source.volume = volume;
                    source.Play();

                    // 再生情報を保存
                    mAudios[i].Name = name;
                    mAudios[i].IsPause = false;
                    mAudios[i].Length = (clip != null) ? clip.length : 0.0f;
                    // The source pitch at play time is recorded so Stop can restore it after
                    // SetPitch has changed it.
                    mAudios[i].StartPitch = source.pitch;

                    break;
                }
            }
        }

        // ある音が再生しているか判定する
        public static bool IsPlay(string name)
        {
            return Instance.IsPlayCore(name);
        }
        public bool IsPlayCore(string name)
        {
            for (int i = 0; i < mAudios.Length; ++i)
            {
                // 名前がNULLならスキップ
                if (mAudios[i].Name == null)
                {
                    continue;
                }

                // A slot counts as playing while it still carries a name, whether or not its
                // source is producing sound, so a paused slot also matches.
                bool isFound = (name != null) ? mAudios[i].Name.Equals(name) : true;
                if (isFound && mAudios[i].PlaySource != null)
                {
                    return true;
                }
            }

            return false;
        }

        // ある音を停止する
        public static void Stop(string name)
        {
            Instance.StopCore(name);
        }
        private void StopCore(string name)
        {
            for (int i = 0; i < mAudios.Length; ++i)
            {
                // 名前がNULLならスキップ
                if (mAudios[i].Name == null)
                {
                    continue;
                }

                bool isFound = (name != null) ? mAudios[i].Name.Equals(name) : true;
                if (isFound && mAudios[i].PlaySource != null)
                {
                    // ピッチ再設定してあったら初期化
                    mAudios[i].PlaySource.Stop();
                    var startPitch = mAudios[i].StartPitch;
                    // A start pitch of 0 or less is treated as unrecorded and left alone.
                    if (startPitch > 0)
                    {
                        mAudios[i].SetPitch(startPitch);
                    }

                    mAudios[i].Init();
                }
            }
        }

        // すべての音を停止する
        public static void StopAll()
        {
            Instance.StopAllCore();
        }
        private void StopAllCore()
        {
            // Unlike StopCore this does not check Name, so every slot with a source is stopped and
            // reset.
            for (int i = 0; i < mAudios.Length; ++i)
            {
                if (mAudios[i].PlaySource != null)
                {
                    // ピッチ再設定してあったら初期化
                    mAudios[i].PlaySource.Stop();
                    var startPitch = mAudios[i].StartPitch;
                    if (startPitch > 0)
                    {
                        mAudios[i].SetPitch(startPitch);
                    }

                    mAudios[i].Init();
                }
            }
        }

        // ある音をポーズする
        public static void Pause(string name)
        {
            Instance.PauseCore(name);
        }
        private void PauseCore(string name)
        {
            for (int i = 0; i < mAudios.Length; ++i)
            {
                // 名前がNULLならスキップ
                if (mAudios[i].Name == null)
                {
                    continue;
                }

                bool isFound = (name != null) ? mAudios[i].Name.Equals(name) : true;
                if (isFound && mAudios[i].PlaySource != null)
                {
                    mAudios[i].PlaySource.Pause();
                    // The flag makes PlayCore pass over this slot, so no other sound takes it
                    // while it waits to be resumed.
                    mAudios[i].IsPause = true;
                }
            }
        }

        // すべての音をポーズする
        public static void PauseAll()
        {
            Instance.PauseAllCore();
        }
        private void PauseAllCore()
        {
            for (int i = 0; i < mAudios.Length; ++i)
            {
                if (mAudios[i].Name != null && mAudios[i].PlaySource != null)
                {
                    mAudios[i].PlaySource.Pause();
                    mAudios[i].IsPause = true;
                }
            }
        }

        // ある音のポーズを解除する
        public static void UnPause(string name)
        {
            Instance.UnPauseCore(name);
        }

        // すべての音のポーズを解除する
        public static void UnPauseAll()
        {
            Instance.UnPauseCore(null);
        }

        private void UnPauseCore(string name)
        {
            for (int i = 0; i < mAudios.Length; ++i)
            {
                // 名前がNULLならスキップ
                if (mAudios[i].Name == null)
                {
                    continue;
                }

                bool isFound = (name != null) ? mAudios[i].Name.Equals(name) : true;
                // Only slots flagged by PauseCore or PauseAllCore are restarted, and the flag is
                // cleared so PlayCore can reuse them once they finish.
                if (isFound && mAudios[i].PlaySource != null && mAudios[i].IsPause)
                {
                    mAudios[i].PlaySource.Play();
                    mAudios[i].IsPause = false;
                }
            }
        }

        // SE再生のオンオフ
        public static void SetSEOff(bool isSEOff)
        {
            Instance.SetSEOffCore(isSEOff);
        }
        private void SetSEOffCore(bool isSEOff)
        {
            mIsSEOff = isSEOff;

            // Turning SE off also stops every slot at once; turning it back on plays nothing until
            // the next Play.
            if (mIsSEOff)
            {
                StopAll();
            }
        }

        // 再生音のピッチを設定する
        public static void SetPitch(string name, float pitch)
        {
            Instance.SetPitchCore(name, pitch);
        }

        private void SetPitchCore(string name, float pitch)
        {
            // A null name changes nothing here, unlike Stop and Pause where null means every slot.
            if (name == null)
            {
                return;
            }

            for (int i = 0; i < mAudios.Length; ++i)
            {
                // 名前がNULLならスキップ
                if (mAudios[i].Name == null)
                {
                    continue;
                }

                bool isFound = mAudios[i].Name.Equals(name);
                if (isFound)
                {
                    mAudios[i].SetPitch(pitch);
                }
            }
        }
        public static float GetStartPitch(string name)
        {
            return Instance.GetStartPitchCore(name);
        }
        private float GetStartPitchCore(string name)
        {
            // Returns the start pitch of the first slot carrying this name; 0.0 means no match or
            // a null name.
            if (name == null)
            {
                return 0.0f;
            }

            for (int i = 0; i < mAudios.Length; ++i)
            {
                // 名前がNULLならスキップ
                if (mAudios[i].Name == null)
                {
                    continue;
                }

                bool isFound = mAudios[i].Name.Equals(name);
                if (isFound)
                {
                    return mAudios[i].StartPitch;
                }
            }

            return 0.0f;
        }

        // 再生終了時のクリア処理
        public void Update()
        {
            // Paused slots are skipped, so only running or idle slots go through CheckPlayEnd.
            for (int i = 0; i < mAudios.Length; ++i)
            {
                // ポーズ中ならスキップ
                if (mAudios[i].IsPause)
                {
                    continue;
                }

                // 再生終了してるか
                mAudios[i].CheckPlayEnd();
            }
        }
    }
}
