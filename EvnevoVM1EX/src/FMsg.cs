using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// 通信メッセージウィンドウ
    /// MA1からのWM_COPYDATAを受信してタスクへ渡す。ログも表示する。
    /// </summary>
    public class FMsg : Form
    {
        private CData _data;
        private ListBox lstLog;

        public FMsg(CData data)
        {
            _data = data;

            lstLog = new ListBox();
            lstLog.Dock = DockStyle.Fill;
            lstLog.HorizontalScrollbar = true;
            lstLog.IntegralHeight = false;
            Controls.Add(lstLog);

            Text = "通信メッセージ";
            ClientSize = new Size(600, 300);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
        }

        /// <summary>
        /// ログを1行追加
        /// </summary>
        public void AddLog(string line)
        {
            if (IsDisposed || !IsHandleCreated) return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(AddLog), line);
                return;
            }
            lstLog.Items.Add(line);
            lstLog.TopIndex = lstLog.Items.Count - 1;
        }

        /// <summary>
        /// メッセージ受信
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM.WM_COPYDATA)
            {
                // 受信データを複写してタスクのキューに積む（解放はタスク側）
                MSG msg = CCom.GetMessage(m);
                if (_data.Task != null)
                {
                    _data.Task.AddTask(msg);
                }
                else
                {
                    CCom.FreeMemory(msg.data);
                }
                m.Result = (IntPtr)RESULT.OK;
                return;
            }
            base.WndProc(ref m);
        }
    }
}
