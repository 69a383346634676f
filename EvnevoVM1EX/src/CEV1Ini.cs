using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Evnevo.VM1EX
{
    /// <summary>
    /// INIファイル（画面サイズ・表示設定）クラス
    /// MA1アプリケーションバージョン毎のダウンロード用ルートに「キー=値」形式で保存する。
    /// </summary>
    public class CEV1Ini
    {
        private static readonly CEV1Ini _instance = new CEV1Ini();

        /// <summary>インスタンス</summary>
        public static CEV1Ini Instance
        {
            get { return _instance; }
        }

        private string _fileName = null;

        /// <summary>フォームの位置とサイズ「左,上,幅,高さ」</summary>
        public string SizeForm { get; set; } = "";
        /// <summary>サムネイル領域の幅</summary>
        public string SizeSprit { get; set; } = "180";
        /// <summary>証憑画像の拡大率</summary>
        public string SizeView { get; set; } = "100";
        /// <summary>サムネイルの拡大率</summary>
        public string SizeThumbnail { get; set; } = "100";
        /// <summary>証憑ラインの表示（1:表示）</summary>
        public string SLineDisp { get; set; } = "0";
        /// <summary>証憑ラインの位置</summary>
        public string SLinePos { get; set; } = "0";

        private CEV1Ini()
        {
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="apVersion">MA1アプリケーションバージョン</param>
        public void Read(string apVersion)
        {
            try
            {
                _fileName = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                                string.Format(CComDef.C_DOWNLOAD_PATH, apVersion)), CComDef.C_INI_FILE);
                if (!File.Exists(_fileName)) return;

                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(_fileName, Encoding.UTF8))
                {
                    int pos = line.IndexOf('=');
                    if (pos > 0)
                    {
                        values[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
                    }
                }
                // 記載のないキーは初期値のまま
                foreach (PropertyInfo pi in GetKeys())
                {
                    if (values.TryGetValue(pi.Name, out string value))
                    {
                        pi.SetValue(this, value);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            // 読み込み前（起動エラー時）は保存しない
            if (_fileName == null) return;
            try
            {
                StringBuilder buf = new StringBuilder();
                foreach (PropertyInfo pi in GetKeys())
                {
                    buf.AppendFormat("{0}={1}", pi.Name, pi.GetValue(this)).AppendLine();
                }
                Directory.CreateDirectory(Path.GetDirectoryName(_fileName));
                File.WriteAllText(_fileName, buf.ToString(), Encoding.UTF8);
            }
            catch (Exception e)
            {
                CLog.Instance.OutErrorMsg(MethodBase.GetCurrentMethod().Name, e);
            }
        }

        /// <summary>
        /// キー（文字列プロパティ）の一覧
        /// </summary>
        private PropertyInfo[] GetKeys()
        {
            return typeof(CEV1Ini).GetProperties(BindingFlags.Public | BindingFlags.Instance);
        }
    }
}
