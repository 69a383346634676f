/*
 * Gathers the data for each statement form, turns it into printed pages, a preview or a CSV/Excel
 * export, and formats the numbers and subtotal labels that appear in them. The per-form lists
 * lstF01TData to lstF22TData are filled either by the Set methods or by SelectDataTable, and
 * GetGokeiString reads them by row index. PrintReport and ShowPreview first call ModifyAllReport
 * for a range of form IDs, then hand off to prtPreview. Both close and dispose prtPreview when
 * they finish. ExcuteExcel stores the delimiter, enclosure and nCSVIndex in fields before
 * MyTextCSV runs; GetFloatAsString later reads nCSVIndex and nType to pick its number layout.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing.Printing;
using PelteTo;

using System.Diagnostics;
using System.IO;

namespace AccOpt8Main
{
    public partial class OPT8PRT
    {
        #region GetFloatAsString(double Float)
        /// <summary>
        /// Formats a value with two decimals under ja-JP rules, so 1234.5 becomes "1,234.50", or
        /// "1234.50" when the output is CSV going through the Excel path.
        /// </summary>
        private String GetFloatAsString(double Float)
        {
            String sString = String.Empty;
            // A new culture object is built on every call, so clearing the separators below never
            // affects other formatting in the program.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(
                "ja-JP");
            culture.NumberFormat.CurrencySymbol = string.Empty;

            //CSV出力・・・区切り文字　１　３桁カンマ編集なし
            if (nCSVIndex == 1 && nType == ETypePrint.ETypeExcel)
            {
                // With the thousands separator cleared, a grouping comma cannot be mistaken for a
                // CSV delimiter; the same value 1234.5 gives "1234.50".
                culture.NumberFormat.NumberGroupSeparator = string.Empty;
                sString = string.Format(culture, "{0:N2}", Float);
            }
            else
            {
                sString = string.Format(culture, "{0:N2}", Float);
            }

            return sString;
        }
        #endregion

        #region GetGokeiString(int editID, string fieldNo, int index)
        /// <summary>
        /// 科目が合計科目かどうかを判定し、表示内容を設定します
        /// </summary>
        /// <param name="editID"></param>
        /// <param name="fieldNo"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetGokeiString(int editID, string fieldNo, int index)
        {
            String strRet = string.Empty;
            // Each comma-separated entry must parse as an integer. An empty fieldNo splits into
            // one empty entry, and Int32.Parse then throws.
            string[] aStrFieldNo = fieldNo.Split(new char[] { ',' });
            string strValue = "";

            // strRet is overwritten on every pass, so only the last field number decides the
            // label. For example, with "3,5" only field 5 is used.
            for (int i = 0; i < aStrFieldNo.Length; i++)
            {
                //摘要欄１及び２の少なくとも一つに記入のされている科目
                if (AccOpt8BLL.UchiwakeData_BLL.PrintOut(editID, Int32.Parse(aStrFieldNo[i])) == true)
                {
                    // The 2400, 2700 and 3100 edit IDs read the same lists as 2, 5 and 9. Any
                    // other editID leaves strValue unchanged, so a first unmatched field yields
                    // just "計".
                    switch (editID)
                    {
                        case 2:
                        case 2400:
                            strValue = lstF02TData[index].GetValueByIFMTNo<string>(Int32.Parse(aStrFieldNo[i]), bR60301Format);
                            break;
                        case 5:
                        case 2700:
                            strValue = lstF05TData[index].GetValueByIFMTNo<string>(Int32.Parse(aStrFieldNo[i]), bR60301Format);
                            break;
                        case 9:
                        case 3100:
                            strValue = lstF09TData[index].GetValueByIFMTNo<string>(Int32.Parse(aStrFieldNo[i]), bR60301Format);
                            break;
                        case 13:
                            // Form 13 uses the overload without bR60301Format, so the format
                            // switch has no effect on its value.
                            strValue = lstF13TData[index].GetValueByIFMTNo<string>(Int32.Parse(aStrFieldNo[i]));
                            break;
                    }

                    // The row's own field value gets "計" appended, giving a named total such as
                    // "<value>計" rather than the generic subtotal label.
                    strRet = strValue + "計";
                }
                //摘要欄１及び２に記入のない科目
                else
                {
                    strRet = "小  計";
                }
            }

            return strRet;
        }
        #endregion

        #region PrintReport(プリントセッティング,.....)
        /// <summary>
        /// Unless called from the P030 dialog, builds the reports for the chosen form or group,
        /// then prints them with the margins from the print options. After printing, the preview
        /// object is disposed.
        /// </summary>
        public void PrintReport(PrinterSettings printerSetting, bool IsP030DlgCall = false, bool bZeiForm = false, bool bOther = false)
        {
            //02.02.26明細付箋が選択されていても勝手にデータをセットしない為追加された。
            if (IsP030DlgCall == false)
            {
                // Forms that share a tax layout are built together. Each case passes the group's
                // first ID and one past its last, matching the ID, ID+1 call used for a single
                // form.
                if (bZeiForm)
                {
                    switch (nUtiwakeID)
                    {
                        case 4:
                        case 5:
                            // lstKUIT is zero-based, so index 3 and 4 are the entries for forms 4
                            // and 5. Marking them for printing makes both forms of the group print
                            // together.
                            ADX8Dlg.lstKUIT[3].KUIT_Print = ADX8Dlg.lstKUIT[4].KUIT_Print = true;
                            ModifyAllReport(4, 6, bOther);
                            break;
                        case 11:
                        case 12:
                            ADX8Dlg.lstKUIT[10].KUIT_Print = ADX8Dlg.lstKUIT[11].KUIT_Print = true;
                            ModifyAllReport(11, 13, bOther);
                            break;
                        case 17:
                        case 18:
                        case 19:
                            ADX8Dlg.lstKUIT[16].KUIT_Print = ADX8Dlg.lstKUIT[17].KUIT_Print = ADX8Dlg.lstKUIT[18].KUIT_Print = true;
                            ModifyAllReport(17, 20, bOther);
                            break;
                        case 20:
                        case 21:
                            ADX8Dlg.lstKUIT[19].KUIT_Print = ADX8Dlg.lstKUIT[20].KUIT_Print = true;
                            ModifyAllReport(20, 22, bOther);
                            break;
                    }
                }
                //一括印刷
                else if (nUtiwakeID != 99)   //04.03.09 一括印刷に対応
                {
                    // The test uses this instance's nUtiwakeID, but the range comes from
                    // ADX8Dlg.nUtiwakeID.
                    ModifyAllReport(ADX8Dlg.nUtiwakeID, ADX8Dlg.nUtiwakeID + 1);
                }
                //一括印刷
                else if (nUtiwakeID == 99)
                {
                    // ID 99 means batch printing, so the whole span from 1 up to 27 is built in
                    // one call.
                    ModifyAllReport(1, 27);
                }
            }
            if (prtPreview != null)
            {
                // The margins are converted to whole numbers before they reach the preview's print
                // call.
                prtPreview.PrintReport(printerSetting, Convert.ToInt32(ADX8Dlg.objPrtOption.LeftMargin), Convert.ToInt32(ADX8Dlg.objPrtOption.TopMargin));

                DisposeMemory();
            }
        }
        #endregion

        /// <summary>
        /// Expects prtPreview to be non-null. PrintReport only calls this inside its null check;
        /// the preview is unusable afterwards.
        /// </summary>
        public void DisposeMemory()
        {
            prtPreview.DisposeMemory();
            prtPreview.Close();
            prtPreview.Dispose();
        }

        #region ShowPreview(ズーム率、そのたの設定....)
        /// <summary>
        /// Same report building as PrintReport, but it does not set KUIT_Print and builds nothing
        /// for ID 99. When bCountPage is true, it only builds the reports and shows no dialog.
        /// </summary>
        public void ShowPreview(bool bZeiForm = false, bool bOther = false, bool bCountPage = false)
        {
            //04.03.09 一括印刷に対応
            if (nUtiwakeID != 99)
            {
                if (bZeiForm)
                {
                    switch (nUtiwakeID)
                    {
                        case 4:
                        case 5:
                            ModifyAllReport(4, 6, bOther);
                            break;
                        case 11:
                        case 12:
                            ModifyAllReport(11, 13, bOther);
                            break;
                        case 17:
                        case 18:
                        case 19:
                            ModifyAllReport(17, 20, bOther);
                            break;
                        case 20:
                        case 21:
                            ModifyAllReport(20, 22, bOther);
                            break;
                    }
                }
                else
                {
                    ModifyAllReport(ADX8Dlg.nUtiwakeID, ADX8Dlg.nUtiwakeID + 1);
                }
            }
            
            // When counting pages, the dialog is skipped entirely and prtPreview stays open.
            if (prtPreview != null && bCountPage == false)
            {
                ADX8Dlg.objPrtOption.MaxPage = MaxPage();
                nStartPage = ADX8Dlg.printDialog.PrinterSettings.FromPage;
                nEndPage = ADX8Dlg.printDialog.PrinterSettings.ToPage;
                // If either requested bound exceeds the page count, the full range is used. For
                // example, with 5 pages, from 2 to 8 gives 1 to 5.
                if ((ADX8Dlg.printDialog.PrinterSettings.FromPage > ADX8Dlg.objPrtOption.MaxPage) ||
                    (ADX8Dlg.printDialog.PrinterSettings.ToPage > ADX8Dlg.objPrtOption.MaxPage))
                {
                    nStartPage = 1;
                    nEndPage = ADX8Dlg.objPrtOption.MaxPage;
                }
                else
                {
                    // A reversed range keeps its start and runs to the end, so from 4 to 2 with 5
                    // pages gives 4 to 5.
                    if (ADX8Dlg.printDialog.PrinterSettings.FromPage > ADX8Dlg.printDialog.PrinterSettings.ToPage)
                    {
                        nEndPage = ADX8Dlg.objPrtOption.MaxPage;
                    }
                }
                // The all-pages option overrides any range already chosen above.
                if (ADX8Dlg.objPrtOption.AllPage == true)
                {
                    nStartPage = 1;
                    nEndPage = ADX8Dlg.objPrtOption.MaxPage;
                }
                prtPreview.SetPageRange(nStartPage, nEndPage);

                // The preview is modal; once it is closed it is disposed, so a later call needs a
                // new prtPreview.
                prtPreview.ShowDialog();
                prtPreview.Close();
                prtPreview.Dispose();
            }
        }
        #endregion

        #region データをセット
        /// <summary>
        /// Each setter stores the caller's list reference as given; later changes the caller makes
        /// to that list show up in the output.
        /// </summary>
        public void SetF01TData(List<AccOpt8DAL.F01T> lstF01TData)
        {
            this.lstF01TData = lstF01TData;
        }

        public void SetF02TData(List<AccOpt8DAL.F02T> lstF02TData)
        {
            this.lstF02TData = lstF02TData;
        }
        public void SetF03TData(List<AccOpt8DAL.F03T> lstF03TData)
        {
            this.lstF03TData = lstF03TData;
        }
        public void SetF04TData(List<AccOpt8DAL.F04T> lstF04TData)
        {
            this.lstF04TData = lstF04TData;
        }
        public void SetF05TData(List<AccOpt8DAL.F05T> lstF05TData)
        {
            this.lstF05TData = lstF05TData;
        }
        public void SetF06TData(List<AccOpt8DAL.F06T> lstF06TData)
        {
            this.lstF06TData = lstF06TData;
        }
        public void SetF07TData(List<AccOpt8DAL.F07T> lstF07TData)
        {
            this.lstF07TData = lstF07TData;
        }
        public void SetF08TData(List<AccOpt8DAL.F08T> lstF08TData)
        {
            this.lstF08TData = lstF08TData;
        }
        public void SetF09TData(List<AccOpt8DAL.F09T> lstF09TData)
        {
            this.lstF09TData = lstF09TData;
        }
        public void SetF10TData(List<AccOpt8DAL.F10T> lstF10TData)
        {
            this.lstF10TData = lstF10TData;
        }
        public void SetF11TData(List<AccOpt8DAL.F11T> lstF11TData)
        {
            this.lstF11TData = lstF11TData;
        }
        public void SetF12TData(List<AccOpt8DAL.F12T> lstF12TData)
        {
            this.lstF12TData = lstF12TData;
        }
        public void SetF13TData(List<AccOpt8DAL.F13T> lstF13TData)
        {
            this.lstF13TData = lstF13TData;
        }
        public void SetF14TData(List<AccOpt8DAL.F14T> lstF14TData)
        {
            this.lstF14TData = lstF14TData;
        }
        public void SetF15TData(List<AccOpt8DAL.F15T> lstF15TData)
        {
            this.lstF15TData = lstF15TData;
        }
        public void SetF16TData(List<AccOpt8DAL.F16T> lstF16TData)
        {
            this.lstF16TData = lstF16TData;
        }
        public void SetF17TData(List<AccOpt8DAL.F17T> lstF17TData)
        {
            this.lstF17TData = lstF17TData;
        }
        public void SetF18TData(List<AccOpt8DAL.F18T> lstF18TData)
        {
            this.lstF18TData = lstF18TData;
        }
        public void SetF19TData(List<AccOpt8DAL.F19T> lstF19TData)
        {
            this.lstF19TData = lstF19TData;
        }
        public void SetF20TData(List<AccOpt8DAL.F20T> lstF20TData)
        {
            this.lstF20TData = lstF20TData;
        }
        public void SetF21TData(List<AccOpt8DAL.F21T> lstF21TData)
        {
            this.lstF21TData = lstF21TData;
        }
        public void SetF22TData(List<AccOpt8DAL.F22T> lstF22TData)
        {
            this.lstF22TData = lstF22TData;
        }
        //04.03.07 文章データ読込み追加 bigen
        public void SetF81TData()
        {
            // Any exception from the load is swallowed, leaving lstF81TData as it was, possibly
            // null.
            try
            {
                lstF81TData = AccOpt8BLL.F81T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Unlike SetF81TData, failures here propagate to the caller.
        /// </summary>
        public void SetF82TData()
        {
            lstF82TData = AccOpt8BLL.F82T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
        }
        #endregion

        #region Excel起動
        /// <summary>
        /// アドバンEX8プリンタからEXCELを呼び出し
        /// </summary>
        /// <returns>
        ///		true   正常終了
        ///     false  異常
        ///     
        /// v59.02.18　CSVの全角文字の件、EXCELのカスタムを使用したら、全角文字は解決する、ようなので、全角の修正は止める
        /// </returns>
        public bool ExcuteExcel(
                    int nFormIndex, 			// 出力する帳票の種類（勘定科目内訳書＝２１）
                    int nCSVIndex, 				// ０：EXCEL／１：ＣＳＶ
                    string sCSVChr, 			// 渡す区切り文字
                    string sCSVXtr, 			// 渡す囲み文字
                    string sCSVFile, 			// ファイルネーム
                    bool bCSVOut)				// 文字を全角で返すかどうか
        {
            // Returns false if Excel is missing, the template copy fails or Excel fails to start.
            // CSV output always returns true once MyTextCSV returns.
            bool bRF;

            bRF = true;

            //受け継いだ区切り文字囲み文字を保存する
            this.MyKugiriChar = sCSVChr;      //受け継いだ区切り文字を保存する
            // These fields must be set before MyTextCSV runs, because GetFloatAsString reads
            // nCSVIndex to decide on comma grouping.
            this.MyKakomiChar = sCSVXtr;      //受け継いだ囲み文字を保存する
            this.nCSVIndex = nCSVIndex;

            //文字列、実数 見分けて
            MyTextCSV(nFormIndex, nCSVIndex, sCSVChr, sCSVXtr,
                        sCSVFile, bCSVOut);
            //ここまで処理してあるデータはCSVＯＫ
            if (nCSVIndex == 0)
            {
                // The ProgID lookup returns null when Excel is not registered (Mono, which has no
                // COM registration, throws instead), so the user is stopped before any template
                // copy is attempted.
                Type officeType = null;
                try
                {
                    officeType = Type.GetTypeFromProgID("Excel.Application");
                }
                catch (NotImplementedException)
                {
                }
                if (officeType == null)
                {
                    MessageBox.Show("システムにEXCELがインストールされていないので" +
                                    "\nEXCEL形式の出力はできません。",
                                    "勘定科目内訳書", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return (false);
                }

                try
                {
                    string tempFileName;
                    // The format flag picks between two templates, but both are copied to the same
                    // target name.
                    tempFileName = bR60301Format ? "adx8xls3.xlt" : "adx8xls2.xlt";

                    // The template in the application folder overwrites adx8xls2.xls in the temp
                    // folder. A copy that fails, for example because the file is already open,
                    // lands in the catch block.
                    File.Copy(AppDomain.CurrentDomain.BaseDirectory + tempFileName,
                            System.IO.Path.GetTempPath() + "adx8xls2.xls", true);
                }
                catch (Exception er)
                {
                    Console.WriteLine("Debug Exception.Message: {0}", er.Message);

                    // The message tells the user an Excel file is currently being created, and the
                    // method returns false without starting Excel.
                    MessageBox.Show("現在、ＥＸＣＥＬファイル作成中です。",
                                    "勘定科目内訳書",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bRF = false;
                    return false;
                }

                try
                {
                    // The .xls path is opened through the shell, so the program registered for
                    // that file type starts it.
                    Process.Start(System.IO.Path.GetTempPath() + "adx8xls2.xls");
                }
                catch (Exception er)
                {
                    Console.WriteLine("Debug Exception.Message: {0}", er.Message);
                    MessageBox.Show("ＥＸＣＥＬの起動に失敗しました。",
                                    "勘定科目内訳書",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bRF = false;
                }
            }

            else
            {
                // CSV output needs no further step here beyond MyTextCSV.
                bRF = true;
            }


            return (bRF);
        }
        #endregion

        #region SelectDataTable()
        /// <summary>
        /// Loads the list for the current form from the data layer, replacing the previous list;
        /// lists for other forms are left unchanged.
        /// </summary>
        private void SelectDataTable()
        {
            // The field nUtiwakeID is a one-based index into lstKUIT and must lie within it. The
            // local variable of the same name holds that entry's form ID.
            int nUtiwakeID = ADX8Dlg.lstKUIT[this.nUtiwakeID - 1].KUIT_UtiwakeID;
            //内訳別書式の出力
            switch (nUtiwakeID)
            {
                case 1:
                    lstF01TData = AccOpt8BLL.F01T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 2:
                    lstF02TData = AccOpt8BLL.F02T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 3:
                    lstF03TData = AccOpt8BLL.F03T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 4:
                case 5:
                    // For grouped forms, every list in the group is loaded with fixed IDs,
                    // whichever member was selected.
                    lstF04TData = AccOpt8BLL.F04T_BLL.GetData(ADX8Dlg.nKDATNo, 4);
                    lstF05TData = AccOpt8BLL.F05T_BLL.GetData(ADX8Dlg.nKDATNo, 5);
                    break;
                case 6:
                    lstF06TData = AccOpt8BLL.F06T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 7:
                    lstF07TData = AccOpt8BLL.F07T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 8:
                    lstF08TData = AccOpt8BLL.F08T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 9:
                    lstF09TData = AccOpt8BLL.F09T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 10:
                    lstF10TData = AccOpt8BLL.F10T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 11:
                case 12:
                    lstF11TData = AccOpt8BLL.F11T_BLL.GetData(ADX8Dlg.nKDATNo, 11);
                    lstF12TData = AccOpt8BLL.F12T_BLL.GetData(ADX8Dlg.nKDATNo, 12);
                    break;
                case 13:
                    lstF13TData = AccOpt8BLL.F13T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 14:
                    lstF14TData = AccOpt8BLL.F14T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 15:
                    lstF15TData = AccOpt8BLL.F15T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 16:
                    lstF16TData = AccOpt8BLL.F16T_BLL.GetData(ADX8Dlg.nKDATNo, nUtiwakeID);
                    break;
                case 17:
                case 18:
                case 19:
                    lstF17TData = AccOpt8BLL.F17T_BLL.GetData(ADX8Dlg.nKDATNo, 17);
                    lstF18TData = AccOpt8BLL.F18T_BLL.GetData(ADX8Dlg.nKDATNo, 18);
                    lstF19TData = AccOpt8BLL.F19T_BLL.GetData(ADX8Dlg.nKDATNo, 19);
                    break;
                case 20:
                case 21:
                    lstF20TData = AccOpt8BLL.F20T_BLL.GetData(ADX8Dlg.nKDATNo, 20);
                    lstF21TData = AccOpt8BLL.F21T_BLL.GetData(ADX8Dlg.nKDATNo, 21);
                    break;
                default:    //その他内訳
                    // Other statements are routed by their edit ID, where the 2400 to 4300 values
                    // share the lists of layouts 2 to 21. An unknown edit ID loads nothing.
                    int nEditID = ADX8Dlg.lstKUIT[this.nUtiwakeID - 1].KUIT_EditID;
                    switch (nEditID)
                    {
                        case 1:
                            // These loads pass ADX8Dlg.nUtiwakeID and a table name rather than the
                            // local form ID.
                            lstF01TData = AccOpt8BLL.F01T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F01T");
                            break;
                        case 2:
                        case 2400:
                            lstF02TData = AccOpt8BLL.F02T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F02T");
                            break;
                        case 3:
                        case 2500:
                            lstF03TData = AccOpt8BLL.F03T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F03T");
                            break;
                        case 4:
                        case 2600:
                            lstF04TData = AccOpt8BLL.F04T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F04T");
                            break;
                        case 5:
                        case 2700:
                            lstF05TData = AccOpt8BLL.F05T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F05T");
                            break;
                        case 6:
                            lstF06TData = AccOpt8BLL.F06T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F06T");
                            break;
                        case 7:
                            lstF07TData = AccOpt8BLL.F07T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F07T");
                            break;
                        case 8:
                        case 3000:
                            lstF08TData = AccOpt8BLL.F08T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F08T");
                            break;
                        case 9:
                        case 3100:
                            lstF09TData = AccOpt8BLL.F09T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F09T");
                            break;
                        case 10:
                        case 3200:
                            lstF10TData = AccOpt8BLL.F10T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F10T");
                            break;
                        case 11:
                        case 3300:
                            lstF11TData = AccOpt8BLL.F11T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F11T");
                            break;
                        case 12:
                            lstF12TData = AccOpt8BLL.F12T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F12T");
                            break;
                        case 13:
                            lstF13TData = AccOpt8BLL.F13T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F13T");
                            break;
                        case 14:
                        case 3600:
                            lstF14TData = AccOpt8BLL.F14T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F14T");
                            break;
                        case 15:
                            lstF15TData = AccOpt8BLL.F15T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F15T");
                            break;
                        case 16:
                            lstF16TData = AccOpt8BLL.F16T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F16T");
                            break;
                        case 17:
                        case 3900:
                            lstF17TData = AccOpt8BLL.F17T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F17T");
                            break;
                        case 18:
                        case 4000:
                            lstF18TData = AccOpt8BLL.F18T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F18T");
                            break;
                        case 19:
                        case 4100:
                            lstF19TData = AccOpt8BLL.F19T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F19T");
                            break;
                        case 20:
                        case 4200:
                            lstF20TData = AccOpt8BLL.F20T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F20T");
                            break;
                        case 21:
                        case 4300:
                            lstF21TData = AccOpt8BLL.F21T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F21T");
                            break;
                        case 22:
                            // Layout 22 loads with GetData, not by table name.
                            lstF22TData = AccOpt8BLL.F22T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            break;

                    }
                    break;
            }
        }
        #endregion
    }
}
