/*
 * Runs received messages one at a time on a worker thread. AddTask queues a MSG under a lock, and
 * the thread polls the queue, hands each message to a new CViewerAction and then frees its
 * unmanaged payload. Start must be called before queued messages are processed, and End stops the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// 非同期メッセージ処理
    /// </summary>
    public class CTask
    {
        #region メンバ

        private Thread _thread;
        private bool _endFlg;
        /// <summary>
        /// Queued messages still own their unmanaged data buffers until they are processed or the
        /// finalizer runs.
        /// </summary>
        private Queue<MSG> _que = new Queue<MSG>();

        /// <summary>
        /// Static, so every CTask instance shares one lock.
        /// </summary>
        private static object _lockObj = new object();

        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CTask()
        {
            _thread = null;
            _que.Clear();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CTask()
        {
            _thread = null;

            // 残っているデータを解放する
            foreach (MSG msg in _que)
            {
                // Messages that were never processed still own their unmanaged buffers, so those
                // buffers are freed here.
                if (msg.data != System.IntPtr.Zero)
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(msg.data);
                }
            }

            _que = null;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 処理開始
        /// </summary>
        public void Start()
        {
            // A new Thread is a foreground thread by default, so End must be called for the
            // process to exit.
            _thread = new Thread(ThreadFunction);
            _thread.Start();
        }

        /// <summary>
        /// 処理終了
        /// </summary>
        public void End()
        {
            // Only sets the flag. The loop exits after its current sleep or action, and End does
            // not wait for it.
            _endFlg = true;

        }

        /// <summary>
        /// 処理引数登録
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public void AddTask(MSG msg)
        {
            lock (_lockObj)
            {
                _que.Enqueue(msg);
            }
        }

        /// <summary>
        /// 処理関数
        /// </summary>
        private void ThreadFunction()
        {
            while (!_endFlg)
            {
                // Each pass sleeps 10 ms before checking, so a queued message waits at least that
                // long.
                Thread.Sleep(10);
                MSG msg = new MSG();

                try
                {
                    // The continue inside the lock still runs the finally, where FreeMemory skips
                    // the default MSG's Zero data.
                    lock (_lockObj)
                    {
                        // キューにタスクが無い場合はスルー
                        if (_que.Count == 0) continue;

                        // タスクの取出
                        msg = _que.Dequeue();
                    }

                    // A fresh CViewerAction handles each message; its payload is freed in the
                    // finally even if the action throws.
                    CViewerAction act = new CViewerAction();
                    act.Action(msg);
                }
                finally
                {
                    //メモリ解放
                    CCom.FreeMemory(msg.data);
                }
            }
        }

        #endregion
    }
}
