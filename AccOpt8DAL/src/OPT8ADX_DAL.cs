using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ADXHost;

namespace AccOpt8DAL
{
    /// <summary>
    /// ADXのデータ一覧の1件（会社・期）
    /// </summary>
    public struct ADXDATA
    {
        /// <summary>データNo（勘定科目内訳書のデータNo、未登録は0）</summary>
        public int DatNo;
        /// <summary>サーバNo</summary>
        public int DatSrvNo;
        /// <summary>会社No</summary>
        public int DatKshtNo;
        /// <summary>本店No</summary>
        public int DatKshtHontenNo;
        /// <summary>支店No</summary>
        public int DatKshtSitenNo;
        /// <summary>最新名</summary>
        public string DatSaishinName;
        /// <summary>会社名</summary>
        public string DatkaishaName;
        /// <summary>決算期</summary>
        public short Datkessanki;
        /// <summary>期首日</summary>
        public int DatAtStart;
        /// <summary>期末日</summary>
        public int DatAtEnd;
        /// <summary>備考</summary>
        public string DatBiko;
    }

    /// <summary>
    /// ADXとの接続（ADXCreate で作成）
    /// </summary>
    public class ADX
    {
        /// <summary>ADXの設定</summary>
        internal Dictionary<string, string> Settings;
        /// <summary>ADXのデータ一覧</summary>
        internal List<HostData> DataList;

        /// <summary>
        /// 設定の数値（ない時は0）
        /// </summary>
        internal int GetInt(string strKey)
        {
            int n;
            return int.TryParse(GetString(strKey), out n) ? n : 0;
        }

        /// <summary>
        /// 設定の文字列（ない時は空）
        /// </summary>
        internal string GetString(string strKey)
        {
            string str;
            return Settings.TryGetValue(strKey, out str) ? str : string.Empty;
        }
    }

    /// <summary>
    /// ADX（会計プログラム）インターフェース
    /// </summary>
    public class OPT8ADX_DAL
    {
        #region"メンバー変数"
        /// <summary>ADXとの接続</summary>
        private ADX _ADX;

        /// <summary>プログラムフォルダ</summary>
        public string PRGDIR;
        /// <summary>作業フォルダ</summary>
        public string PRGWORKDIR;
        /// <summary>データNo（勘定科目内訳書のデータNo、未登録は0）</summary>
        public int DatNo;
        /// <summary>データID（GUID）</summary>
        public string DatDataIDStr = string.Empty;
        /// <summary>最新名</summary>
        public string DatSaishinName = string.Empty;
        /// <summary>会社名</summary>
        public string DatkaishaName = string.Empty;
        /// <summary>期首日</summary>
        public int DatAtStart;
        /// <summary>期末日</summary>
        public int DatAtEnd;
        /// <summary>備考</summary>
        public string DatBiko = string.Empty;
        /// <summary>決算期</summary>
        public short Datkessanki;
        /// <summary>データベースサーバ</summary>
        public string SQLServer = string.Empty;
        /// <summary>データベースユーザー</summary>
        public string User = string.Empty;
        /// <summary>データベースパスワード</summary>
        public string PassWord = string.Empty;
        /// <summary>データパス</summary>
        public string DataPath = string.Empty;
        /// <summary>データベース名</summary>
        public string BaseName = string.Empty;
        /// <summary>納品パッケージ（0:1PC 1:サーバ 2:クライアント）</summary>
        public int PackageType;
        /// <summary>ADXへのウィンドウメッセージ</summary>
        public int ADXTOWMMSG;
        /// <summary>現在のサーバNo</summary>
        public int ADXCurSrvNo;
        /// <summary>奇数行の色</summary>
        public int ADXWinColorKisugyo;
        /// <summary>偶数行の色</summary>
        public int ADXWinColorGusuGyo;
        /// <summary>フォントサイズ</summary>
        public int ADXFontSize;
        /// <summary>フォント名</summary>
        public string ADXFontName = string.Empty;
        /// <summary>太字</summary>
        public int ADXFontBold;
        /// <summary>斜体</summary>
        public int ADXFontItalic;
        /// <summary>和暦表示（1:和暦 0:西暦）</summary>
        public int ADXGengoHyoji;

        /// <summary>同じ会社の前期以前のデータ数</summary>
        public long pPrevDATACnt { get; private set; }
        #endregion

        /// <summary>
        /// ADXとの接続を作成
        /// </summary>
        /// <returns>0:正常 -1:異常</returns>
        public int ADXCreate()
        {
            List<HostData> lstData;
            Dictionary<string, string> settings = Host.Load(out lstData);
            if (settings == null)
            {
                return -1;
            }
            _ADX = new ADX { Settings = settings, DataList = lstData };
            return 0;
        }

        /// <summary>
        /// ADXの選択中データ・接続情報・画面設定を読み込む
        /// </summary>
        /// <returns>0:正常 -1:異常</returns>
        public int ADXLoad()
        {
            if (_ADX == null)
            {
                return -1;
            }
            SQLServer = _ADX.GetString("Server");
            User = _ADX.GetString("User");
            PassWord = _ADX.GetString("Password");
            BaseName = _ADX.GetString("Database");
            DataPath = _ADX.GetString("DataPath");
            ADXTOWMMSG = _ADX.GetInt("ToWMMsg");
            ADXFontName = _ADX.GetString("FontName");
            ADXFontSize = _ADX.GetInt("FontSize");
            ADXFontBold = _ADX.GetInt("FontBold");
            ADXFontItalic = _ADX.GetInt("FontItalic");
            ADXWinColorKisugyo = _ADX.GetInt("ColorKisugyo");
            ADXWinColorGusuGyo = _ADX.GetInt("ColorGusuGyo");
            ADXGengoHyoji = _ADX.GetInt("GengoHyoji");
            HostData cur = _ADX.DataList.Find(d => d.No == _ADX.GetInt("CurrentData"));
            if (cur == null)
            {
                return -1;
            }
            DatDataIDStr = cur.DataID;
            DatSaishinName = cur.SaishinName;
            DatkaishaName = cur.KaishaName;
            DatAtStart = cur.AtStart;
            DatAtEnd = cur.AtEnd;
            DatBiko = cur.Biko;
            Datkessanki = cur.Kessanki;
            pPrevDATACnt = _ADX.DataList.FindAll(d => d.SrvNo == cur.SrvNo && d.KshtNo == cur.KshtNo && d.AtStart < cur.AtStart).Count;
            return 0;
        }

        /// <summary>
        /// LAN情報（納品パッケージ・サーバNo）の取得
        /// </summary>
        /// <returns>0:正常 -1:異常</returns>
        public int ADXLANINFO()
        {
            if (_ADX == null)
            {
                return -1;
            }
            PackageType = _ADX.GetInt("PackageType");
            ADXCurSrvNo = _ADX.GetInt("SrvNo");
            return 0;
        }

        /// <summary>
        /// 元号表の取得（元号表はホストが持ち、GetADXComGengo がその都度読む）
        /// </summary>
        /// <returns>0:正常</returns>
        public int ADXGetGengoCreate()
        {
            return 0;
        }

        /// <summary>
        /// 元号表の解放（ホストが持つので解放するものはない）
        /// </summary>
        /// <returns>0:正常</returns>
        public int ADXGetGengoRelease()
        {
            return 0;
        }

        /// <summary>
        /// バイナリのデータIDを文字列にする
        /// </summary>
        /// <param name="pGUID">データID</param>
        /// <param name="sGUID">文字列</param>
        public void GUIDConvert(byte[] pGUID, ref string sGUID)
        {
            sGUID = new Guid(pGUID).ToString();
        }

        /// <summary>
        /// 西暦と和暦の変換（モードは Common の TYPE_～ に合わせる）
        ///   1:和暦文字列（"R.06/03/31"）→西暦数値  2:西暦数値→西暦文字列（"2024/03/31"）
        ///   3:西暦数値→和暦文字列（"R.06/03/31"） 5:西暦数値→和暦（元年）文字列（"令和 6年 3月31日"）
        /// 日が00の時（年月のみ）は月の1日で元号を決める
        /// </summary>
        /// <param name="nMode">モード</param>
        /// <param name="lDate">西暦数値（yyyymmdd）</param>
        /// <param name="strDate">文字列</param>
        /// <returns>0:正常 -1:異常</returns>
        public long GetADXComGengo(int nMode, ref long lDate, ref string strDate)
        {
            Era[] gengo = Host.Eras;
            if (nMode == 1)
            {
                string[] parts = (strDate ?? string.Empty).Split('.', '/');
                int nYear, nMonth, nDay;
                Era era = Array.Find(gengo, g => parts.Length == 4 && string.Equals(g.Initial, parts[0].Trim(), StringComparison.OrdinalIgnoreCase));
                if (era == null || !int.TryParse(parts[1], out nYear) || !int.TryParse(parts[2], out nMonth) || !int.TryParse(parts[3], out nDay))
                {
                    return -1;
                }
                lDate = (era.Start / 10000 + nYear - 1) * 10000L + nMonth * 100 + nDay;
                return 0;
            }
            long y = lDate / 10000, m = lDate / 100 % 100, d = lDate % 100;
            if (nMode == 2)
            {
                strDate = string.Format("{0:0000}/{1:00}/{2:00}", y, m, d);
                return 0;
            }
            Era cur = null;
            foreach (Era g in gengo)
            {
                if (g.Start <= y * 10000 + m * 100 + Math.Max(d, 1))
                {
                    cur = g;
                }
            }
            if (cur == null || (nMode != 3 && nMode != 5))
            {
                return -1;
            }
            long nEraYear = y - cur.Start / 10000 + 1;
            strDate = nMode == 3
                ? string.Format("{0}.{1:00}/{2:00}/{3:00}", cur.Initial, nEraYear, m, d)
                : string.Format("{0}{1}年{2,2}月{3,2}日", cur.Name, nEraYear == 1 ? "元" : string.Format("{0,2}", nEraYear), m, d);
            return 0;
        }

        /// <summary>
        /// ADXのデータ一覧（全会社・全期）をファイルに出力させて読み込む
        /// </summary>
        /// <param name="strPath">出力ファイル</param>
        /// <param name="lstData">データ一覧</param>
        /// <returns>件数 -1:異常</returns>
        public long ADXDATAFileOutPut(string strPath, ref ADXDATA[] lstData)
        {
            if (Host.WriteDataList(strPath) == -1)
            {
                return -1;
            }
            List<ADXDATA> lst = new List<ADXDATA>();
            foreach (string strLine in File.ReadAllLines(strPath, Encoding.UTF8))
            {
                string[] f = strLine.Split('\t');
                lst.Add(new ADXDATA
                {
                    DatNo = OPT8DBIF_DAL.GetKDATNoByGUID(f[5]),
                    DatSrvNo = int.Parse(f[1]), DatKshtNo = int.Parse(f[2]), DatKshtHontenNo = int.Parse(f[3]), DatKshtSitenNo = int.Parse(f[4]),
                    DatSaishinName = f[6], DatkaishaName = f[7], Datkessanki = short.Parse(f[8]),
                    DatAtStart = int.Parse(f[9]), DatAtEnd = int.Parse(f[10]), DatBiko = f[11],
                });
            }
            lstData = lst.ToArray();
            return lstData.Length;
        }

        /// <summary>
        /// ADXのデータ一覧からデータIDのデータを探す（ない時はnull）
        /// </summary>
        internal static HostData FindHostData(string strGUID)
        {
            List<HostData> lstData;
            Host.Load(out lstData);
            return lstData.Find(d => string.Equals(d.DataID, strGUID, StringComparison.OrdinalIgnoreCase));
        }
    }
}
