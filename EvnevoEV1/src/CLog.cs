using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;

namespace Evnevo.EV1
{
    /// <summary>
    /// [共通] ログ出力（ファイルと通信メッセージウィンドウ）
    /// </summary>
    public class CLog
    {
        private static readonly CLog _instance = new CLog();
        private readonly object _lockObj = new object();

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CLog Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// ログの表示先（通信メッセージウィンドウ）
        /// </summary>
        public FMsg FMsg { get; set; }

        private CLog()
        {
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="msg"></param>
        public void Out(string msg)
        {
            string line = string.Format("{0:yyyy/MM/dd HH:mm:ss.fff} {1}", DateTime.Now, msg);
            lock (_lockObj)
            {
                try
                {
                    string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), CComDef.C_LOG_FILE);
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.AppendAllText(file, line + Environment.NewLine);
                }
                catch
                {
                    // ログが書けなくても処理は続ける
                }
            }
            if (FMsg != null)
            {
                FMsg.AddLog(line);
            }
        }

        /// <summary>
        /// 例外のログ出力
        /// </summary>
        /// <param name="method">発生したメソッド</param>
        /// <param name="ex"></param>
        public void OutErrorMsg(string method, Exception ex)
        {
            Out(string.Format("★[ERR]{0}: {1}", method, ex));
        }

        /// <summary>
        /// 送信メッセージのログ出力
        /// </summary>
        /// <param name="hwnd">送信先</param>
        /// <param name="id">メッセージID</param>
        /// <param name="data">送信データ</param>
        /// <param name="data2">送信データ（明細）</param>
        public void OutSendMsg(IntPtr hwnd, int id, object data, object data2 = null)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("[SEND]{0}({1}) hwnd={2}", CCom.GetMsgIDName(id), id, hwnd);
            AppendFields(sb, data);
            if (data2 is IEnumerable items)
            {
                foreach (object item in items)
                {
                    sb.Append(" |");
                    AppendFields(sb, item);
                }
            }
            Out(sb.ToString());
        }

        /// <summary>
        /// 相互運用データの項目を「名前=値」で追加する（証憑キーはUUID表記）
        /// </summary>
        private static void AppendFields(StringBuilder sb, object data)
        {
            if (data == null || data is IntPtr)
            {
                return;
            }
            foreach (FieldInfo f in data.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object v = f.GetValue(data);
                if (v is byte[] b)
                {
                    v = b.Length == 16 ? new Guid(b).ToString("N") : BitConverter.ToString(b);
                }
                sb.AppendFormat(" {0}={1}", f.Name, v);
            }
        }
    }
}
