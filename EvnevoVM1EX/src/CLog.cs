using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// ログ出力クラス（ログファイルと通信メッセージウィンドウへ出力）
    /// </summary>
    public class CLog
    {
        private static readonly CLog _instance = new CLog();
        private static readonly object _lockObj = new object();

        /// <summary>インスタンス</summary>
        public static CLog Instance
        {
            get { return _instance; }
        }

        /// <summary>通信メッセージウィンドウ</summary>
        public FMsg FMsg { get; set; }

        private CLog()
        {
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="msg">メッセージ</param>
        public void Out(string msg)
        {
            string line = string.Format("{0:yyyy/MM/dd HH:mm:ss.fff} {1}", DateTime.Now, msg);
            lock (_lockObj)
            {
                try
                {
                    // ログはダウンロード用ルートのLogフォルダに日毎に出力する
                    string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                                    string.Format(CComDef.C_DOWNLOAD_PATH, CData.Instance.Ma1APVersion), CComDef.C_LOG_PATH);
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, string.Format("VM1EX_{0:yyyyMMdd}.log", DateTime.Now)),
                        line + Environment.NewLine, Encoding.UTF8);
                }
                catch
                {
                    // ログ出力の失敗は無視する
                }
            }
            if (FMsg != null)
            {
                FMsg.AddLog(line);
            }
        }

        /// <summary>
        /// エラーログ出力
        /// </summary>
        /// <param name="method">メソッド名</param>
        /// <param name="e">例外</param>
        public void OutErrorMsg(string method, Exception e)
        {
            Out(string.Format("★[ERR]{0}: {1}", method, e));
        }

        /// <summary>
        /// 送信メッセージログ出力
        /// </summary>
        /// <param name="hwnd">送信先</param>
        /// <param name="id">メッセージID</param>
        /// <param name="data">送信データ</param>
        public void OutSendMsg(IntPtr hwnd, int id, object data)
        {
            StringBuilder buf = new StringBuilder();
            buf.AppendFormat("[SEND]{0}({1}) hwnd={2}", CCom.GetMsgIDName(id), id, hwnd);
            // 送信データの項目を出力する
            if (data != null && !(data is IntPtr))
            {
                foreach (FieldInfo fi in data.GetType().GetFields())
                {
                    buf.AppendFormat(" {0}={1}", fi.Name, fi.GetValue(data));
                }
            }
            Out(buf.ToString());
        }
    }
}
