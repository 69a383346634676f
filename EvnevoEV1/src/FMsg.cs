using System;
using System.Windows.Forms;

namespace Evnevo.EV1
{
    /// <summary>
    /// 通信メッセージウィンドウ
    /// MA1からのメッセージ（WM_COPYDATA）を受けてタスクに渡す。通常は非表示で、
    /// 設定「ShowMsgWindow」のときは通信ログを表示する。
    /// </summary>
    public partial class FMsg : Form
    {
        private CData _data;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public FMsg(CData data)
        {
            _data = data;
            InitializeComponent();
        }

        /// <summary>
        /// メッセージ受信
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg != WM.WM_COPYDATA)
            {
                base.WndProc(ref m);
                return;
            }
            // 受信データは複写してタスクに渡す（解放はタスク側）
            MSG msg = CCom.GetMessage(m);
            CLog.Instance.Out(string.Format("[RECV]{0}({1}) hwnd={2} size={3}", CCom.GetMsgIDName(msg.id), msg.id, msg.hwnd, msg.size));
            if (_data.Task != null)
            {
                _data.Task.AddTask(msg);
            }
            else
            {
                CCom.FreeMemory(msg.data);
            }
            m.Result = (IntPtr)RESULT.OK;
        }

        /// <summary>
        /// ログ表示
        /// </summary>
        /// <param name="line"></param>
        public void AddLog(string line)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            this.BeginInvoke(new Action(() => this.txtLog.AppendText(line + Environment.NewLine)));
        }
    }
}
