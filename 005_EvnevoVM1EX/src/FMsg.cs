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
        /// <summary>表示する行数の上限</summary>
        private const int C_MAX_LINES = 1000;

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
        public void AddLine(string line)
        {
            if (IsDisposed || !IsHandleCreated) return;
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(AddLine), line);
                return;
            }
            lstLog.Items.Add(line);
            if (lstLog.Items.Count > C_MAX_LINES)
            {
                lstLog.Items.RemoveAt(0);
            }
            lstLog.TopIndex = lstLog.Items.Count - 1;
        }

        /// <summary>
        /// メッセージ受信
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == CData.WM_COPYDATA)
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
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 閉じるボタンでは隠すだけにする
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            base.OnFormClosing(e);
        }
    }
}
