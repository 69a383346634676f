/*
 * Runs a worker thread that wakes every 10 ms, dequeues one MSG under a lock, passes it to a new
 * CViewerAction and then releases its data through CCom.FreeMemory. AddTask may be called from any
 * thread; Start launches the loop and End stops it.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Evnevo.VM1EX
{
    public class CTask
    {
        private Thread _thread;
        private bool _endFlg = false;
        private Queue<MSG> _que = new Queue<MSG>();
        /// <summary>
        /// Static, so all CTask instances share one lock although each has its own queue.
        /// </summary>
        private static object _lockObj = new object();

        public CTask()
        {
            _thread = null;
            _que.Clear();
        }

        ~CTask()
        {
            _thread = null;
            // ＱＵＥにメモリ確保していたら解放
            foreach (var msg in _que)
            {
                if(msg.data != System.IntPtr.Zero) Marshal.FreeHGlobal(msg.data);
            }
            _que = null;
        }

        /// <summary>
        /// スレッド開始(スレッド化)
        /// </summary>
        public void Start()
        {
            _thread = new System.Threading.Thread(ThreadFunction);
            _thread.Start();
        }

        /// <summary>
        /// スレッド終了
        /// </summary>
        public void End()
        {
            // フラグ監視により自発的終了
            _endFlg = true;
        }

        public void AddTask(MSG msg)
        {
            lock (_lockObj)
            {
                _que.Enqueue(msg);
            }
        }
        private void ThreadFunction()
        {
            // End only sets the flag, so one more sleep and one message may still run before the
            // loop exits.
            while (!_endFlg)
            {
                // スリープ(10msec)
                System.Threading.Thread.Sleep(10);
                MSG msg = default(MSG);
                // The finally block also runs when continue skips an empty pass, handing the
                // default MSG's data to CCom.FreeMemory.
                try
                {
                    lock (_lockObj)
                    {
                        // キューにデータがあるかをチェック
                        if (_que.Count == 0) continue;

                        // データ取得
                        msg = _que.Dequeue();
                    }
                    CViewerAction action = new CViewerAction();
                    action.Action(msg);
                }
                finally
                {
                    // メッセージに付帯しているデータをハードウェアが解放
                    CCom.FreeMemory(msg.data);
                }
            }
        }
    }
}
