/*
 * Shows a small in-game overlay of managed heap figures: current and peak size, the size before
 * the last generation-0 collection, growth per half-second sample, time between collections and
 * frame rate. One instance lives in a static field and is managed through Create, Instance and
 * Delete. DrawOnGUI draws with GUI calls, so it must run from an OnGUI callback with IsShow set,
 * and it draws nothing outside play mode. All sampling happens inside DrawOnGUI, so the figures
 * only advance while the overlay is shown.
 */
using System;
using System.Text;
using UnityEngine;
namespace TalvoVel
{
    /****************************************************************
     * 【NgPerformAnalyzerクラス】
     *
     * Unity標準機能のメモリー状態確認機能。
     * Build Settings - Developmet Buildにチェック、各プラットフォーム
     * 用のプロファイラを使用してメモリの状態を確認する。
     * Editモードできるようにカスタムして、OnGUIの描図で確認できる
     * ようにしている。
     *
     ***************************************************************/
    [ExecuteInEditMode]
    public class NgPerformAnalyzer
    {
        private static NgPerformAnalyzer sInstance = null;
        private StringBuilder text;
        private float lastCollect;
        /// <summary>
        /// Last seen generation-0 collection count, stored as a float and compared with
        /// GC.CollectionCount(0) to detect that a collection happened since the previous draw.
        /// </summary>
        private float lastCollectNum;
        private float delta;
        private float lastDeltaTime;
        private int allocRate;
        private int lastAllocMemory;
        /// <summary>
        /// Starts far in the past so the first DrawOnGUI call samples at once. That first diff is
        /// measured from zero, so the first rate shown equals the whole heap.
        /// </summary>
        private float lastAllocSet = -9999;
        private int allocMem;
        private int collectAlloc;
        private int peakAlloc;

        public NgPerformAnalyzer()
        {
            text = new StringBuilder(1024);
        }

        // インスタンス取得
        public static NgPerformAnalyzer Instance
        {
            get { return sInstance; }
        }

        // 表示・非表示プロパティ
        public bool IsShow { get; set; }

        public static bool Create(string objName)
        {
            if (sInstance == null)
            {
                sInstance = new NgPerformAnalyzer();
            }

            return (sInstance != null);
        }

        public static void Delete()
        {
            sInstance = null;
        }

        public void DrawOnGUI()
        {
            if (!Application.isPlaying)
            {
                return;
            }

            if (!IsShow)
            {
                return;
            }

            if (lastCollectNum != System.GC.CollectionCount(0))
            {
                lastCollectNum = System.GC.CollectionCount(0);
                delta = Time.realtimeSinceStartup - lastCollect;
                lastCollect = Time.realtimeSinceStartup;
                lastDeltaTime = Time.deltaTime;
                // Runs before allocMem is refreshed below, so collectAlloc keeps the reading from
                // the previous draw, which is the last heap size seen before this collection.
                collectAlloc = allocMem;
            }

            allocMem = (int)System.GC.GetTotalMemory(false);
            peakAlloc = (allocMem > peakAlloc) ? allocMem : peakAlloc;

            // Samples heap growth at most every half second. A negative diff means a collection
            // shrank the heap, and the previous rate is kept. Example: 30,000,000 then 30,500,000
            // bytes gives allocRate 500,000, shown as 0.5MB.
            if ((Time.realtimeSinceStartup - lastAllocSet) > 0.5F)
            {
                int diff = allocMem - lastAllocMemory;
                lastAllocMemory = allocMem;
                lastAllocSet = Time.realtimeSinceStartup;

                if (diff >= 0)
                {
                    allocRate = diff;
                }
            }

            text.Length = 0;
            text.Append("Currently allocated\t\t\t");
            // Byte counts are divided by 1,000,000, so MB here means decimal megabytes.
            text.Append((allocMem / 1000000F).ToString("0.0"));
            text.Append("MB\n");

            text.Append("Peak allocated\t\t\t\t");
            text.Append((peakAlloc / 1000000F).ToString("0.0"));
            text.Append("MB (last\tcollect ");
            text.Append((collectAlloc / 1000000F).ToString("0.0"));
            text.Append(" MB)\n");

            text.Append("Allocation rate\t\t\t\t");
            text.Append((allocRate / 1000000F).ToString("0.0"));
            text.Append("MB\n");

            text.Append("Collection frequency\t\t");
            text.Append(delta.ToString("0.00"));
            text.Append("s\n");

            text.Append("Last collect delta\t\t\t");
            text.Append(lastDeltaTime.ToString("0.000"));
            text.Append("s (");
            text.Append((1.0F / lastDeltaTime).ToString("0.0"));
            text.Append(" fps)\n");

            text.Append((1.0F / Time.deltaTime).ToString("0.0") + " fps");

            GUI.Box(new Rect(5, 5, 310, 96), string.Empty);
            GUI.Label(new Rect(10, 5, 1000, 200), text.ToString());
        }
    }
}
