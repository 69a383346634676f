/*
 * Saves a PrintOption to a single file in the temp folder and restores it from there. WriteLogFile
 * turns every public property into text, joins the values with '#', Base64-encodes the UTF-8
 * result and overwrites the file. ReadLogFile reverses the encoding, splits on '#' and assigns
 * fields 0 to 26 back to named properties by position. The two methods are coupled only by that
 * field order, so adding, removing or reordering a PrintOption property needs a matching change in
 * ReadLogFile. A missing or unreadable file makes ReadLogFile return null.
 */
using AccOpt8DAL;
using System;
using System.IO;
using System.Reflection;

namespace AccOpt8BLL
{
    public class PrintOption_BLL
    {
        /// <summary> 区切り文字 </summary>
        private const char OPT8_SPLIT = '#';

        /// <summary> 一時ファイル名 </summary>
        private const string OPT8_LOCALFILE = "SACCOPT8LG";

        /// <summary> 一時ファイル名 </summary>
        private string strSaveFilePath = System.IO.Path.GetTempPath() + OPT8_LOCALFILE;


        /// <summary>
        /// 文字列をBase64にエンコード
        /// </summary>
        private string Base64Encode(string strInputText)
        {
            // 変換元 UTF8 文字列を取得
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(strInputText);

            //  変換元UTF8 文字列の変換
            return System.Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Base64Data のデコード
        /// </summary>
        private string Base64Decode(string strBase64EncodeData)
        {
            //  変換元 Base64 文字列を取得
            byte[] bytes = System.Convert.FromBase64String(strBase64EncodeData);

            //  変換元UTF8 文字列の変換
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// ログファイルを書き込み
        /// </summary>
        /// <param name="objPrintOption"></param>
        public void WriteLogFile(PrintOption objPrintOption)
        {
            // A null option leaves any existing file untouched.
            if (objPrintOption == null)
            {
                return;
            }

            string strLogString = string.Empty;
            if (!File.Exists(strSaveFilePath))
            {
                File.Create(strSaveFilePath).Close();
            }

            //プロパティ値を列挙する
            foreach (PropertyInfo p in objPrintOption.GetType().GetProperties())
            {
                string writestr = "";
                // Each public property is written as its ToString() text followed by '#', and a
                // null value becomes an empty field. For example, PrinterName "P1" and Printerhdc
                // 0 start the string as "P1#0#". The trailing '#' makes Split later return one
                // extra empty element.
                if (p.GetValue(objPrintOption, null) != null)
                {
                    writestr = p.GetValue(objPrintOption, null).ToString();
                }

                // No value may contain '#'. A name such as "A#B" would split into two fields and
                // shift every later index that ReadLogFile reads.
                strLogString = strLogString + writestr + OPT8_SPLIT;
            }

            // The joined string is UTF-8 encoded and then Base64 encoded, and WriteAllText
            // replaces any earlier content.
            strLogString = Base64Encode(strLogString);
            File.WriteAllText(strSaveFilePath, strLogString);
        }

        /// <summary>
        /// ログファイル読込
        /// </summary>
        public PrintOption ReadLogFile()
        {
            // Any exception inside is caught and turned into a null result, the same as a missing
            // file. Examples are malformed Base64, or fewer than 27 fields so that an index
            // throws.
            try
            {
                // 印刷オプションオブジェクト
                PrintOption objPrintOption = new PrintOption();
                // ファイルが存在している場合は、ファイルを全て取得し
                if (File.Exists(strSaveFilePath))
                {
                    // ファイルの読取
                    string fileText = File.ReadAllText(strSaveFilePath);
                    // Decoding must mirror WriteLogFile: Base64 to bytes, then UTF-8 to text.
                    fileText = Base64Decode(fileText);
                    // 区切り文字で文字列配列
                    string[] strItemArray = fileText.Split(OPT8_SPLIT);
                    // Text fields such as index 0 are taken as written; an empty field stays an
                    // empty string.
                    objPrintOption.PrinterName = strItemArray[0];

                    int intWK = 0;
                    // TryParse sets its out value to the type default when parsing fails. An
                    // unparsable or empty field therefore becomes 0 or false instead of failing
                    // the read.
                    int.TryParse(strItemArray[1], out intWK);
                    objPrintOption.Printerhdc = intWK;

                    intWK = 0;
                    int.TryParse(strItemArray[2], out intWK);
                    objPrintOption.Formhdc = intWK;

                    bool isWK = false;
                    bool.TryParse(strItemArray[3], out isWK);
                    objPrintOption.AllPage = isWK;// 「全ページ」にチェックを入れる

                    short sWK = 0;
                    short.TryParse(strItemArray[4], out sWK);
                    objPrintOption.PrintPageNum = sWK;// 印刷総ページ数を初期化

                    isWK = false;
                    bool.TryParse(strItemArray[5], out isWK);
                    objPrintOption.PrintCollate = isWK;// 「順番」にチェックを入れる

                    sWK = 0;
                    short.TryParse(strItemArray[6], out sWK);
                    objPrintOption.StartPage = sWK;// 開始ページ

                    sWK = 0;
                    short.TryParse(strItemArray[7], out sWK);
                    objPrintOption.Endpage = sWK;// 終了ページ

                    intWK = 0;
                    int.TryParse(strItemArray[8], out intWK);
                    objPrintOption.MaxPage = intWK;// 最大ページ

                    sWK = 0;
                    short.TryParse(strItemArray[9], out sWK);
                    objPrintOption.Oriantation = sWK;// 向き

                    intWK = 0;
                    int.TryParse(strItemArray[10], out intWK);
                    objPrintOption.RituSmall = intWK;

                    sWK = 0;
                    short.TryParse(strItemArray[11], out sWK);
                    objPrintOption.PaperBin = sWK;// 用紙トレイ

                    sWK = 0;
                    short.TryParse(strItemArray[12], out sWK);
                    objPrintOption.DateMode = sWK;   // 日付モード

                    objPrintOption.DatePrint = strItemArray[13];   // 日付印刷

                    sWK = 0;
                    short.TryParse(strItemArray[14], out sWK);
                    objPrintOption.Size = sWK;

                    objPrintOption.DriverName = strItemArray[15];   // プリントドライバ名
                    objPrintOption.Port = strItemArray[16];   // ポート

                    isWK = false;
                    bool.TryParse(strItemArray[17], out isWK);
                    objPrintOption.PagePrint = isWK;

                    float fWK = 0;
                    float.TryParse(strItemArray[18], out fWK);
                    // float.ToString and float.TryParse both use the current culture, so the
                    // margins round-trip only while the culture stays the same between write and
                    // read.
                    objPrintOption.LeftMargin = fWK;   // 左余白

                    fWK = 0;
                    float.TryParse(strItemArray[19], out fWK);
                    objPrintOption.TopMargin = fWK;   // 上余白

                    objPrintOption.KaishaName = strItemArray[20];   // 会社名
                    objPrintOption.AccoutOffice = strItemArray[21];   // 会計事務所名

                    objPrintOption.LOGEXPORTFILE = strItemArray[22];   // エクスポートファイル保存場所
                    objPrintOption.LOGIMPORTFILE = strItemArray[23];   // インポートファイル保存場所
                    objPrintOption.LOGEXCELFILE = strItemArray[24];   // エクセルファイル保存場所

                    sWK = 0;
                    short.TryParse(strItemArray[25], out sWK);
                    objPrintOption.LOGEXPORTREQ = sWK;   // エクスポート時の実行可否指示

                    isWK = false;
                    bool.TryParse(strItemArray[26], out isWK);
                    objPrintOption.LOGEXCELEACH = isWK;   // 各帳表専用のExcelWBKを出力
                }
                else
                {
                    // When no file has been saved, the result is null, not a default PrintOption.
                    return null;
                }

                return objPrintOption;
            }
            catch
            {
                return null;
            }
        }
    }
}
