using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Evnevo.EV1
{
    /// <summary>
    /// [共通] 画面設定ファイル（MA1 APバージョンごと、マイドキュメント配下）
    /// </summary>
    public class CEV1Ini
    {
        private static readonly CEV1Ini _instance = new CEV1Ini();
        private string _file;

        // 項目と既定値
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>
        {
            { "ModeRendohyoji", "1" },      // 連動表示（1:ON）
            { "ModeJidotenpu", "0" },       // 自動貼付（1:ON）
            { "SizeThumbnail", "100" },     // サムネイル倍率
            { "SizeView", "100" },          // 証憑倍率
            { "SizeForm", "" },             // 画面位置・サイズ（左,上,幅,高さ）
            { "SizeSprit", "180" },         // サムネイル領域の幅
            { "SLineDisp", "0" },           // 証憑番号ライン表示（1:表示）
            { "SLinePos", "0" },            // 証憑番号ライン位置
        };

        /// <summary>
        /// インスタンス
        /// </summary>
        public static CEV1Ini Instance
        {
            get { return _instance; }
        }

        public string ModeRendohyoji { get { return _values["ModeRendohyoji"]; } set { _values["ModeRendohyoji"] = value; } }
        public string ModeJidotenpu { get { return _values["ModeJidotenpu"]; } set { _values["ModeJidotenpu"] = value; } }
        public string SizeThumbnail { get { return _values["SizeThumbnail"]; } set { _values["SizeThumbnail"] = value; } }
        public string SizeView { get { return _values["SizeView"]; } set { _values["SizeView"] = value; } }
        public string SizeForm { get { return _values["SizeForm"]; } set { _values["SizeForm"] = value; } }
        public string SizeSprit { get { return _values["SizeSprit"]; } set { _values["SizeSprit"] = value; } }
        public string SLineDisp { get { return _values["SLineDisp"]; } set { _values["SLineDisp"] = value; } }
        public string SLinePos { get { return _values["SLinePos"]; } set { _values["SLinePos"] = value; } }

        private CEV1Ini()
        {
        }

        /// <summary>
        /// 読込（ファイルがなければ既定値）
        /// </summary>
        /// <param name="apVersion">MA1 APバージョン</param>
        public void Read(string apVersion)
        {
            _file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), string.Format(CComDef.C_INI_FILE, apVersion));
            if (!File.Exists(_file))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(_file))
            {
                int pos = line.IndexOf('=');
                if (pos > 0 && _values.ContainsKey(line.Substring(0, pos).Trim()))
                {
                    _values[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            if (_file == null)
            {
                return;
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_file));
                File.WriteAllLines(_file, _values.Select(kv => kv.Key + "=" + kv.Value));
            }
            catch (Exception ex)
            {
                CLog.Instance.OutErrorMsg(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
