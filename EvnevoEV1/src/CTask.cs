/*
 * Runs a background worker that drains a queue of MSG commands. Callers enqueue with AddTask under
 * a lock, and the thread created by Start polls every 10 ms, dequeues one message, hands it to a
 * new CViewerAction and then passes its data to CCom.FreeMemory. End only sets a flag, so the loop
 * stops after its current pass.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Evnevo.EV1
{
    public class CTask
    {
        /// <summary>
        /// Static, so every CTask instance shares this one lock even though each has its own queue.
        /// </summary>
        private static object _lockObj = new object();
        
        
        private Thread _thread = null;
        private bool _endFlg = false;
        private Queue<MSG> _que = new Queue<MSG>(); //コマンドキュー
        
        public CTask()
        {
            _thread = null;
            _que.Clear();
        }

        ~CTask()
        {
            _thread = null;
            // Messages still queued here were never handled, so their unmanaged data is released
            // directly.
            foreach (var m in _que)
            {
                if (m.data != System.IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(m.data);
                }
            }
            _que = null;
        }

        public void Start()
        {
            _thread = new Thread(new ThreadStart(ThreadFunction));
            _thread.Start();
        }

        public void End()
        {
            _endFlg = true;
        }


        /// <summary>
        /// タスク追加
        /// </summary>
        /// <param name="msg"></param>
        public void AddTask(MSG msg)
        {
            lock (_lockObj)
            {
                _que.Enqueue(msg);//キューに格納
            }
        }

        private void ThreadFunction()
        {
            while (!_endFlg)
            {
                Thread.Sleep(10); //10ms待機
                
                MSG msg = new MSG();
                try
                {
                    lock (_lockObj)
                    {
                        if (_que.Count==0) //キューに何も無い
                        {
                            continue;
                        }

                        msg = _que.Dequeue();
                    }

                    CViewerAction a = new CViewerAction();
                    a.Action(msg);
                    
                }
                finally
                {
                    // Runs even if Action throws, so the worker owns releasing each handled
                    // message's data.
                    CCom.FreeMemory(msg.data);
                }
            }
        }
    }
}
