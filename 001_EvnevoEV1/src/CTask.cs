/*
 * Runs queued MSG items on one background thread: callers enqueue through AddTask, and the thread
 * polls every 10 ms, takes one message under the lock, passes it to CViewerAction.Action, then
 * frees its data. Start must be called before anything runs; End lets the loop finish its current
 * pass.
 */
using System;
using System.Threading;
using Evnevo.VCAM_Acc;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Evnevo.EV1
{
    public class CTask
    {
        Thread _thread;
        /// <summary>
        /// Static, so every CTask instance shares this one lock.
        /// </summary>
        static object _lockObj = new object();
        bool _endFlg;
        Queue<MSG> _que = new Queue<MSG>();

        public CTask()
        {
            _thread = null;
            _que.Clear();
        }

        ~CTask()
        {
            _thread = null;
            foreach(MSG msg in _que)
            {
                if(msg.data != IntPtr.Zero) Marshal.FreeHGlobal(msg.data);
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
        /// The task takes over msg.data, which is freed after handling, or by the finalizer if
        /// still queued.
        /// </summary>
        public void AddTask(MSG msg)
        {
            lock (_lockObj)
            {
                _que.Enqueue(msg);
            }
        }

        private void ThreadFunction()
        {
            while (!_endFlg)
            {
                Thread.Sleep(10);

                MSG msg = new MSG();

                try
                {
                    lock (_lockObj)
                    {
                        // The finally block still runs on this continue, passing the freshly
                        // constructed MSG's data to FreeMemory.
                        if (_que.Count == 0) continue;

                        msg = _que.Dequeue();
                    }

                    CViewerAction Action = new CViewerAction();
                    Action.Action(msg);
                }
                finally
                {
                    CCom.FreeMemory(msg.data);
                }
            }
        }
    }
}
