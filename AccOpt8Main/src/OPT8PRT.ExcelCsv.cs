/*
 * Writes the breakdown tables as Shift_JIS bytes into the shared fileStream, in one of two forms
 * chosen by nCSVIndex: 0 writes to a temporary file with extra header lines, and 1 writes CSV to
 * the user's path, either as one file or as one file per table. MyTextCSV opens the target and
 * writes the header lines, then calls CallExcel for each selected ID. CallExcel writes the ID 99
 * block, or picks a window of table indexes and renders it. In multi mode it runs a counting pass,
 * sizes pages with TotalPageExcelMulti and AddTableNull, then writes the buffered page blocks page
 * by page. The ID, flag and KUIT_MaxLineCnt members it changes are shared state, and it sets them
 * again before returning.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PelteTo;
using AccOpt8DAL;
using AccOpt8BLL;

namespace AccOpt8Main
{
    /// <summary>
    /// 帳票プレビュー出力クラス
    /// </summary>
    public partial class OPT8PRT
    {
        /// <summary>
        /// Excel出力呼び出しメソッド
        /// </summary>
        private void CallExcel()
        {
            // The entry with ID 99 is handled apart from the tables: it writes one block built
            // from KDATDB period and company data. It then resets nUtiwakeID and
            // ADX8Dlg.nUtiwakeID to nUtiwakeIDFirst and returns, so the window logic below never
            // runs for it. Nothing is written unless nType is ETypeExcel.
            if (nUtiwakeID == 99)
            {
                // 表紙出力
                string sCSV = "";
                int nChrLen = 0;
                if (nType == ETypePrint.ETypeExcel)
                {
                    // The company name is taken from KDATDB only when the settings read from the
                    // temp-folder log file have LOGKaisyaPrint set; otherwise an empty field is
                    // written in its place.
                    ENVLOG.MyLog logData = default(ENVLOG.MyLog);
                    string sLogFile = Path.GetTempPath() + "SACCOPT8LG";
                    LogFile.ReLogFile(sLogFile, ref logData);
                    string sKaishaName = logData.LOGKaisyaPrint ? KDATDB.KDAT_DATT_DatkaishaName : string.Empty;

                    // Builds the period label from the period number, e.g. 15 becomes 第15期; start
                    // and end dates are converted to the GengoWareki form with / as separator.
                    string sKessanki = "第" + KDATDB.KDAT_DATT_Datkessanki.ToString() + "期";
                    string sStart = Common.ConvertToDateTime(KDATDB.KDAT_DATT_DatAtStart.ToString(), Common.EDateType.EDateTypeGengoWareki, "/");
                    string sEnd = Common.ConvertToDateTime(KDATDB.KDAT_DATT_DatAtEnd.ToString(), Common.EDateType.EDateTypeGengoWareki, "/");

                    // nCSVIndex 0 writes a multi-line block of fixed values around one data row
                    // ordered period, start, end, company. Any other value writes a single row
                    // ordered company, start, end, period.
                    if (nCSVIndex == 0)
                    {
                        sCSV = MyKakomiChar + "C09004P" + MyKakomiChar + Environment.NewLine;
                        sCSV += MyKakomiChar + "1" + MyKakomiChar + Environment.NewLine;
                        sCSV += MyKakomiChar + "1" + MyKakomiChar + Environment.NewLine;
                        sCSV += MyKakomiChar + "1" + MyKakomiChar + Environment.NewLine;
                        sCSV += MyKakomiChar + "表紙" + MyKakomiChar + Environment.NewLine;
                        sCSV += MyKakomiChar + "3333" + MyKakomiChar + Environment.NewLine;
                        sCSV += MyKakomiChar + "2" + MyKakomiChar + Environment.NewLine;
                        // Each field is wrapped in MyKakomiChar, fields are joined with
                        // MyKugiriChar, and the row ends with Environment.NewLine.
                        sCSV += MyKakomiChar + "0" + MyKakomiChar + MyKugiriChar +
                                MyKakomiChar + sKessanki + MyKakomiChar + MyKugiriChar +
                                MyKakomiChar + sStart + MyKakomiChar + MyKugiriChar +
                                MyKakomiChar + sEnd + MyKakomiChar + MyKugiriChar +
                                MyKakomiChar + sKaishaName + MyKakomiChar + Environment.NewLine;
                        sCSV += MyKakomiChar + "2" + MyKakomiChar + Environment.NewLine;
                    }
                    else
                    {
                        sCSV = MyKakomiChar + sKaishaName + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + sStart + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + sEnd + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + sKessanki + MyKakomiChar + Environment.NewLine;
                    }
                    // EncodeStringData sets nChrLen to the Shift_JIS byte count of sCSV, so Write
                    // sends exactly the encoded bytes.
                    fileStream.Write(EncodeStringData(sCSV, ref nChrLen), 0, nChrLen);
                }
                // Reset so code reading nUtiwakeID after this call sees nUtiwakeIDFirst instead of
                // 99.
                nUtiwakeID = nUtiwakeIDFirst;
                ADX8Dlg.nUtiwakeID = nUtiwakeIDFirst;
                return;
            }

            // 出力対象の内訳範囲
            switch (ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_UtiwakeID)
            {
                // The window is the half-open index range [nParmStartCnt, nParmEndCnt) into
                // ADX8Dlg.lstKUIT. For the listed KUIT_UtiwakeID values it holds the single entry
                // at KUIT_UtiwakeID - 1, e.g. ID 12 gives [11, 12). The default uses the list
                // position nUtiwakeID - 1 instead, so there the window follows the selected
                // position rather than the stored ID.
                case 4:
                    nParmStartCnt = 3;
                    nParmEndCnt = 4;
                    break;
                case 5:
                    nParmStartCnt = 4;
                    nParmEndCnt = 5;
                    break;
                case 11:
                    nParmStartCnt = 10;
                    nParmEndCnt = 11;
                    break;
                case 12:
                    nParmStartCnt = 11;
                    nParmEndCnt = 12;
                    break;
                case 17:
                    nParmStartCnt = 16;
                    nParmEndCnt = 17;
                    break;
                case 18:
                    nParmStartCnt = 17;
                    nParmEndCnt = 18;
                    break;
                case 19:
                    nParmStartCnt = 18;
                    nParmEndCnt = 19;
                    break;
                case 20:
                    nParmStartCnt = 19;
                    nParmEndCnt = 20;
                    break;
                case 21:
                    nParmStartCnt = 20;
                    nParmEndCnt = 21;
                    break;
                default:
                    nParmStartCnt = nUtiwakeID - 1;
                    nParmEndCnt = nUtiwakeID;
                    break;
            }

            // 複数内訳を１シートに出力する場合の範囲と行数
            if (bExcelMulti)
            {
                // In multi mode the window widens to the whole group of tables printed on one
                // sheet, e.g. any of IDs 17, 18 or 19 gives [16, 19), three tables. The group's
                // KUIT_MaxLineCnt values are lowered so the tables can share each page, and they
                // are set to fixed values again after the pages are written. IDs outside the
                // listed groups keep the single-entry window.
                switch (ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_UtiwakeID)
                {
                    case 4:
                    case 5:
                        nParmStartCnt = 3;
                        nParmEndCnt = 5;
                        ADX8Dlg.lstKUIT[3].KUIT_MaxLineCnt = 11;
                        ADX8Dlg.lstKUIT[4].KUIT_MaxLineCnt = 7;
                        break;
                    case 11:
                    case 12:
                        nParmStartCnt = 10;
                        nParmEndCnt = 12;
                        ADX8Dlg.lstKUIT[10].KUIT_MaxLineCnt = 12;
                        ADX8Dlg.lstKUIT[11].KUIT_MaxLineCnt = 12;
                        break;
                    case 17:
                    case 18:
                    case 19:
                        nParmStartCnt = 16;
                        nParmEndCnt = 19;
                        ADX8Dlg.lstKUIT[16].KUIT_MaxLineCnt = 8;
                        ADX8Dlg.lstKUIT[17].KUIT_MaxLineCnt = 3;
                        ADX8Dlg.lstKUIT[18].KUIT_MaxLineCnt = 3;
                        break;
                    case 20:
                    case 21:
                        nParmStartCnt = 19;
                        nParmEndCnt = 21;
                        ADX8Dlg.lstKUIT[19].KUIT_MaxLineCnt = 10;
                        ADX8Dlg.lstKUIT[20].KUIT_MaxLineCnt = 10;
                        break;
                }
            }

            // allRecord gets one zeroed slot for every index below nParmEndCnt, so it can be
            // indexed directly by list index; slots before nParmStartCnt stay unused. It is
            // rebuilt on each call because TotalPageExcelMulti and AddTableNull read it for the
            // current window.
            allRecord = new List<int>();
            for (int nCnt = 0; nCnt < nParmEndCnt; nCnt++)
            {
                allRecord.Add(0);
            }

            // 件数の集計（テンポラリー出力）
            for (int nCnt = nParmStartCnt; nCnt < nParmEndCnt; nCnt++)
            {
                // This is the first pass over the window, run with bTempFile set. Each table is
                // built once so that record counts exist before any page is written. The real
                // output comes from the second pass below, which runs with bTempFile cleared.
                nIndexUtiwake = nCnt;
                bTempFile = true;
                if (bExcelMulti)
                {
                    // In multi mode nUtiwakeID and ADX8Dlg.nUtiwakeID move to each table in turn
                    // (index + 1), because SetParam, SelectDataTable and AddExcelMulti work on the
                    // current ID. With bExcelParamMulti, the parameters of nUtiwakeIDFirst are
                    // reused and only the title is swapped for the current table's
                    // KUIT_PrintTitle.
                    ADX8Dlg.nUtiwakeID = nCnt + 1;
                    nUtiwakeID = ADX8Dlg.nUtiwakeID;
                    if (bExcelParamMulti)
                    {
                        SetParam(nUtiwakeIDFirst);
                        prtParam.sTitle = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_PrintTitle;
                    }
                    else
                    {
                        SetParam(nCnt + 1);
                    }
                    SelectDataTable();
                    AddExcelMulti();
                    // Each table restarts at page 1 because all tables of the group print side by
                    // side on the same pages.
                    nCurrentPage = 1;
                }
                else
                {
                    ModifyReport();
                }
                if (bExcelMulti)
                {
                    // The page count for each table comes from its allRecord count as it stands
                    // after that table's pass.
                    PageExcelMulti[nCnt] = TotalPageExcelMulti(nCnt);
                }
            }

            // 総ページ数
            if (bExcelMulti)
            {
                // The sheet's total page count is the largest in the group. The larger of the
                // first two counts is taken, then the third if it is nonzero and larger, e.g.
                // counts 2, 5 and 3 give 5.
                if (PageExcelMulti[nParmStartCnt] > PageExcelMulti[nParmStartCnt + 1])
                {
                    nTotalPageExcelMulti = PageExcelMulti[nParmStartCnt];
                }
                else
                {
                    nTotalPageExcelMulti = PageExcelMulti[nParmStartCnt + 1];
                }
                if (nTotalPageExcelMulti < PageExcelMulti[nParmStartCnt + 2] && PageExcelMulti[nParmStartCnt + 2] != 0)
                {
                    nTotalPageExcelMulti = PageExcelMulti[nParmStartCnt + 2];
                }
                // Buffer of page blocks indexed by [list index, page]. Pages run from 1 to
                // nTotalPageExcelMulti, so column 0 is never filled, and the first dimension
                // covers every index up to nParmEndCnt.
                TempFileExcelMulti = new string[nParmEndCnt + 1, nTotalPageExcelMulti + 2];
            }

            // In single-table CSV form, the column header is written once before the data. In
            // multi mode, each table's header is instead prefixed on every page in the write loop
            // below.
            if (nCSVIndex == 1 && !bExcelMulti)
            {
                AddCSVHeader();
            }

            // Puts the shared state back on the first table of the group before AddExcelPageParam
            // writes the parameters for page 1.
            if (bExcelMulti)
            {
                nIndexUtiwake = nParmStartCnt;
                ADX8Dlg.nUtiwakeID = nParmStartCnt + 1;
                nCurrentPage = 1;
                if (bExcelParamMulti)
                {
                    SetParam(nUtiwakeIDFirst);
                    prtParam.sTitle = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_PrintTitle;
                }
                else
                {
                    SetParam(nParmStartCnt + 1);
                }
            }

            AddExcelPageParam(1, false);

            if (bExcelMulti)
            {
                int nChrLen = 0;
                string sCSV = "";
                // The second pass runs with bTempFile cleared and bLoopExcel set. AddExcelMulti
                // now produces the page blocks that the write loop below reads from
                // TempFileExcelMulti.
                bTempFile = false;
                bLoopExcel = true;

                // 内訳ごとの出力
                for (int nCnt = nParmStartCnt; nCnt < nParmEndCnt; nCnt++)
                {
                    nIndexUtiwake = nCnt;
                    ADX8Dlg.nUtiwakeID = nCnt + 1;
                    nUtiwakeID = ADX8Dlg.nUtiwakeID;
                    if (bExcelParamMulti)
                    {
                        SetParam(nUtiwakeIDFirst);
                        prtParam.sTitle = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_PrintTitle;
                    }
                    else
                    {
                        SetParam(nCnt + 1);
                    }
                    // nCurrentPage is set to 1 at the end of every iteration, so unless the calls
                    // in between change it, page-1 parameters are added again for each table after
                    // the first.
                    if (nCurrentPage == 1 && nCnt > nParmStartCnt)
                    {
                        AddExcelPageParam(1, true);
                    }
                    SelectDataTable();
                    AddExcelMulti();
                    nCurrentPage = 1;
                }

                // ページごとにまとめて書き込み
                for (int nPage = 1; nPage <= nTotalPageExcelMulti; nPage++)
                {
                    // Pages are written in order, each as the concatenated blocks of all tables in
                    // the group. In the nCSVIndex 0 form, a table with no block for a page gets a
                    // header-only block from AddTableNull. In CSV form, a missing block stays null
                    // and concatenates as empty, so only its header prefix is written.
                    int nStart = nParmStartCnt;
                    if (TempFileExcelMulti[nStart, nPage] == null && nCSVIndex == 0)
                    {
                        TempFileExcelMulti[nStart, nPage] = AddTableNull(nPage, nStart, nStart);
                    }
                    if (TempFileExcelMulti[nStart + 1, nPage] == null && nCSVIndex == 0)
                    {
                        TempFileExcelMulti[nStart + 1, nPage] = AddTableNull(nPage, nStart, nStart + 1);
                    }
                    // The third table is included only when the window holds three entries, which
                    // among the groups above happens for IDs 17 to 19.
                    if (nParmEndCnt - nParmStartCnt == 3)
                    {
                        if (TempFileExcelMulti[nStart + 2, nPage] == null && nCSVIndex == 0)
                        {
                            TempFileExcelMulti[nStart + 2, nPage] = AddTableNull(nPage, nStart, nStart + 2);
                        }
                        if (nCSVIndex == 1)
                        {
                            sCSV = AddCSVHeaderMulti(nStart) + TempFileExcelMulti[nStart, nPage] +
                                   AddCSVHeaderMulti(nStart + 1) + TempFileExcelMulti[nStart + 1, nPage] +
                                   AddCSVHeaderMulti(nStart + 2) + TempFileExcelMulti[nStart + 2, nPage];
                        }
                        else
                        {
                            sCSV = TempFileExcelMulti[nStart, nPage] + TempFileExcelMulti[nStart + 1, nPage] + TempFileExcelMulti[nStart + 2, nPage];
                        }
                    }
                    else
                    {
                        if (nCSVIndex == 1)
                        {
                            sCSV = AddCSVHeaderMulti(nStart) + TempFileExcelMulti[nStart, nPage] +
                                   AddCSVHeaderMulti(nStart + 1) + TempFileExcelMulti[nStart + 1, nPage];
                        }
                        else
                        {
                            sCSV = TempFileExcelMulti[nStart, nPage] + TempFileExcelMulti[nStart + 1, nPage];
                        }
                    }
                    // Each page is encoded and written in one call, with nChrLen set to that
                    // page's byte length.
                    fileStream.Write(EncodeStringData(sCSV, ref nChrLen), 0, nChrLen);
                }

                // 行数を元に戻す
                switch (ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_UtiwakeID)
                {
                    // Writes fixed line counts into the group's KUIT_MaxLineCnt entries, so later
                    // single-table output does not keep the reduced shared-sheet values.
                    // nUtiwakeID is now the last table of the window, which falls in the same
                    // group as the first.
                    case 4:
                    case 5:
                        ADX8Dlg.lstKUIT[3].KUIT_MaxLineCnt = 23;
                        ADX8Dlg.lstKUIT[4].KUIT_MaxLineCnt = 18;
                        break;
                    case 11:
                    case 12:
                        ADX8Dlg.lstKUIT[10].KUIT_MaxLineCnt = 23;
                        ADX8Dlg.lstKUIT[11].KUIT_MaxLineCnt = 72;
                        break;
                    case 17:
                    case 18:
                    case 19:
                        ADX8Dlg.lstKUIT[16].KUIT_MaxLineCnt = 20;
                        ADX8Dlg.lstKUIT[17].KUIT_MaxLineCnt = 18;
                        ADX8Dlg.lstKUIT[18].KUIT_MaxLineCnt = 19;
                        break;
                    case 20:
                    case 21:
                        ADX8Dlg.lstKUIT[19].KUIT_MaxLineCnt = 23;
                        ADX8Dlg.lstKUIT[20].KUIT_MaxLineCnt = 23;
                        break;
                }
                // Clears the multi-mode flags and resets the current ID, so the next call chooses
                // its mode afresh; MyTextCSV sets bExcelMulti again before each call.
                nUtiwakeID = nUtiwakeIDFirst;
                ADX8Dlg.nUtiwakeID = nUtiwakeIDFirst;
                bLoopExcel = false;
                bExcelMulti = false;
                bExcelParamMulti = false;
            }
            else
            {
                // Single-table path: the window normally holds one index, and ModifyReport writes
                // it directly. bLoopExcel is set only for the duration of that call, and the ID is
                // reset after each table.
                for (int nCnt = nParmStartCnt; nCnt < nParmEndCnt; nCnt++)
                {
                    nIndexUtiwake = nCnt;
                    bTempFile = false;
                    bLoopExcel = true;
                    ModifyReport();
                    bLoopExcel = false;
                    nUtiwakeID = nUtiwakeIDFirst;
                    ADX8Dlg.nUtiwakeID = nUtiwakeIDFirst;
                }
            }
        }

        /// <summary>
        /// 空ページのヘッダ文字列作成メソッド
        /// </summary>
        /// <param name="PageCurrentExcel">ページ番号</param>
        /// <param name="nIndexUtiwake">先頭内訳のインデックス</param>
        /// <param name="nIndexUtiwakeNext">対象内訳のインデックス</param>
        /// <returns>ヘッダ文字列</returns>
        private string AddTableNull(int PageCurrentExcel, int nIndexUtiwake, int nIndexUtiwakeNext)
        {
            // Builds a header-only block for a table that has no data on a page, using the line
            // order of a data block: position in the group, page number, title, field info, row
            // count and a fixed value. The position is relative to the window start, e.g.
            // nParmStartCnt 16 and nIndexUtiwakeNext 18 give 3. The nIndexUtiwake parameter hides
            // the member of the same name and here means the group's first table.
            string sResult = "";
            string sTitle = "";
            int nLineCnt = 1;

            sResult = MyKakomiChar + (nIndexUtiwakeNext + 1 - nParmStartCnt).ToString() + MyKakomiChar + Environment.NewLine;
            sResult = sResult + MyKakomiChar + PageCurrentExcel.ToString() + MyKakomiChar + Environment.NewLine;
            sTitle = ADX8Dlg.lstKUIT[nIndexUtiwakeNext].KUIT_PrintTitle;
            sResult = sResult + MyKakomiChar + sTitle + MyKakomiChar + Environment.NewLine;
            // GetFieldInfo takes the 1-based table number, hence the + 1.
            sResult = sResult + MyKakomiChar + UchiwakeData_BLL.GetFieldInfo(nIndexUtiwakeNext + 1) + MyKakomiChar + Environment.NewLine;

            // 最大件数
            if (allRecord[nIndexUtiwake] > allRecord[nIndexUtiwake + 1])
            {
                // nLineCnt becomes the largest count in the group, so its starting value of 1 is
                // always replaced.
                nLineCnt = allRecord[nIndexUtiwake];
            }
            else
            {
                nLineCnt = allRecord[nIndexUtiwake + 1];
            }
            // The third count is read only when allRecord has a slot for it, so a two-table group
            // compares just two counts. For example, counts 5, 9 and 12 give 12, and counts 5 and
            // 9 give 9. Every table in the group reports this shared row count.
            if (allRecord.Count - 1 >= nIndexUtiwake + 2 && nLineCnt < allRecord[nIndexUtiwake + 2])
            {
                nLineCnt = allRecord[nIndexUtiwake + 2];
            }
            sResult = sResult + MyKakomiChar + nLineCnt.ToString() + MyKakomiChar + Environment.NewLine;
            sResult = sResult + MyKakomiChar + "2" + MyKakomiChar + Environment.NewLine;
            return sResult;
        }

        /// <summary>
        /// 内訳ごとのページ数計算メソッド
        /// </summary>
        /// <param name="nIndexUtiwake">内訳のインデックス</param>
        /// <returns>ページ数</returns>
        private int TotalPageExcelMulti(int nIndexUtiwake)
        {
            // Rounds the record count up over the table's KUIT_MaxLineCnt, e.g. 25 records at 11
            // lines give 2 full pages plus a remainder of 3, so 3 pages. KUIT_MaxLineCnt must be
            // positive, or the division throws DivideByZeroException.
            int nRemain = allRecord[nIndexUtiwake] % ADX8Dlg.lstKUIT[nIndexUtiwake].KUIT_MaxLineCnt;
            int nPage = allRecord[nIndexUtiwake] / ADX8Dlg.lstKUIT[nIndexUtiwake].KUIT_MaxLineCnt;
            if (nRemain > 0)
            {
                nPage++;
            }
            // A table with no records still takes one page, so every table in the group has at
            // least one page to carry its header.
            if (allRecord[nIndexUtiwake] == 0)
            {
                nPage = 1;
            }
            return nPage;
        }

        /// <summary>
        /// 帳票CSV文字列セットメソッド
        /// </summary>
        /// <param name="nFormIndex">帳票種別</param>
        /// <param name="iCSVIndex">CSV出力形式</param>
        /// <param name="sCSVChr">区切り文字</param>
        /// <param name="sCSVXtr">囲み文字</param>
        /// <param name="sCSVFile">ファイル名</param>
        /// <param name="bCSVOut">CSV出力フラグ</param>
        private void MyTextCSV(int nFormIndex, int nCSVIndex, string sCSVChr, string sCSVXtr, string sCSVFile, bool bCSVOut)
        {
            // nCSVIndex here is the parameter, which hides the member of the same name that
            // CallExcel reads, so both must hold the same form for the output to be consistent.
            string sCSVOpen = "";
            string sCSVClose = "";
            string sExt = "";
            string sCSV = "";
            int nChrLen = 0;

            // CSVファイル作成
            if (nCSVIndex == 1)
            {
                // With nCSVIndex 1 the user's file is used as is, unless bCSVOut asks for one file
                // per table. In that case the last four characters become the extension and the
                // rest a stem, e.g. out.csv gives out and .csv, later joined as out12.csv or
                // out0.csv. Names shorter than four characters throw ArgumentOutOfRangeException.
                if (!bCSVOut)
                {
                    sCSVOpen = sCSVFile;
                }
                else
                {
                    sExt = sCSVFile.Substring(sCSVFile.Length - 4, 4);
                    sCSVOpen = sCSVFile.Substring(0, sCSVFile.Length - sExt.Length);
                }
            }
            else
            {
                // The nCSVIndex 0 form writes to a fixed name in the temp folder, and
                // FileMode.Create truncates any earlier file of that name.
                sCSVOpen = Path.GetTempPath() + "saccopt8XS";
            }
            // An already open fileStream is reused. In per-table mode no stream is opened here,
            // because the loop below opens one file per table.
            if (this.fileStream == null)
            {
                if (!bCSVOut)
                    this.fileStream = new FileStream(sCSVOpen, FileMode.Create);
            }
            // CSV出力
            if (!File.Exists(sCSVOpen) && !bCSVOut)
            {
                // The existence check is skipped in per-table mode, where sCSVOpen is only a stem
                // and no file of that name is created.
                MessageBox.Show("内部的なファイル作成に失敗しました。", "勘定科目内訳書", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The using statement disposes the stream held at this point, even on an exception.
            // Streams opened later in the per-table loop are closed inside the loop instead. If
            // fileStream is null here, using does nothing on exit.
            using (fileStream)
            {
                // ヘッダ行生成
                if (nCSVIndex == 0)
                {
                    // The nCSVIndex 0 form first writes six header lines, each one value wrapped
                    // in sCSVXtr: a fixed value, the target file name, the company name, the print
                    // date, the page-print flag and AccoutOffice.
                    sCSV = sCSVXtr + "saccopt8XSSAEF" + sCSVXtr + Environment.NewLine;
                    fileStream.Write(EncodeStringData(sCSV, ref nChrLen), 0, nChrLen);

                    sCSV = sCSVXtr + sCSVFile + sCSVXtr + Environment.NewLine;
                    fileStream.Write(EncodeStringData(sCSV, ref nChrLen), 0, nChrLen);

                    sCSV = sCSVXtr + ADX8Dlg.objPrtOption.KaishaName + sCSVXtr + Environment.NewLine;
                    fileStream.Write(EncodeStringData(sCSV, ref nChrLen), 0, nChrLen);

                    string sDate = string.Empty;
                    // DateMode 0 leaves the date blank, 1 writes today's date in GengoWareki form,
                    // and 2 adds a full-width space and the time as HH:mm; any other value also
                    // leaves it blank. The date is first formatted as yyyyMMdd with the invariant
                    // culture, so the result does not depend on the system culture.
                    switch (Convert.ToInt32(ADX8Dlg.objPrtOption.DateMode))
                    {
                        case 0:
                            sDate = string.Empty;
                            break;
                        case 1:
                            sDate = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeGengoWareki, "/");
                            break;
                        case 2:
                            sDate = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeGengoWareki, "/") + "　" + DateTime.Now.ToString("HH:mm");
                            break;
                    }

                    sCSV = sCSVXtr + sDate + sCSVXtr + Environment.NewLine;
                    fileStream.Write(EncodeStringData(sCSV, ref nChrLen), 0, nChrLen);

                    // The PagePrint flag is written as 1 or 0.
                    sCSV = ADX8Dlg.objPrtOption.PagePrint ? "1" : "0";
                    sCSV = sCSVXtr + sCSV + sCSVXtr;
                    sCSV = sCSV + Environment.NewLine;
                    fileStream.Write(EncodeStringData(sCSV, ref nChrLen), 0, nChrLen);

                    sCSV = sCSVXtr + ADX8Dlg.objPrtOption.AccoutOffice + sCSVXtr + Environment.NewLine;
                    fileStream.Write(EncodeStringData(sCSV, ref nChrLen), 0, nChrLen);
                }

                switch (nFormIndex)
                {
                    case 1:
                        // Only nFormIndex 1 produces table output; other values write just the
                        // headers and close the file. lstEditID is read at the same position as
                        // lstUtiwake, so it needs at least as many entries. When either list is
                        // null or empty, CallExcel runs once with the current nUtiwakeID.
                        if (lstUtiwake != null && lstUtiwake.Count > 0 && lstEditID != null && lstEditID.Count > 0)
                        {
                            for (int nCnt = 0; nCnt < lstUtiwake.Count; nCnt++)
                            {
                                nUtiwakeID = lstUtiwake[nCnt];
                                ADX8Dlg.nUtiwakeID = nUtiwakeID;
                                // ID 99 skips SetParam and SelectDataTable, since CallExcel writes
                                // it as its own block without table data.
                                if (nUtiwakeID != 99)
                                {
                                    SetParam(lstUtiwake[nCnt]);
                                }
                                // 内訳ごとのファイル作成
                                if (bCSVOut && nCSVIndex == 1)
                                {
                                    // In per-table mode the ID 99 block goes to the file numbered
                                    // 0, and each table goes to a file numbered by its ID.
                                    if (nUtiwakeID == 99)
                                    {
                                        sCSVClose = sCSVOpen + "0" + sExt;
                                    }
                                    else
                                    {
                                        sCSVClose = sCSVOpen + nUtiwakeID.ToString() + sExt;
                                    }
                                    if (fileStream == null)
                                    {
                                        // If a file cannot be created, that table is skipped and
                                        // nothing is written for it. fileStream stays null, so the
                                        // next table tries to open its own file.
                                        try
                                        {
                                            fileStream = new FileStream(sCSVClose, FileMode.Create);
                                        }
                                        catch
                                        {
                                            continue;
                                        }
                                    }
                                }
                                if (nUtiwakeID != 99)
                                {
                                    SelectDataTable();
                                    int nEditID = lstEditID[nCnt];
                                    // Multi mode is turned on for IDs below 22 whose edit ID is
                                    // one of the listed values. For ID 99 the previous value is
                                    // left unchanged, and CallExcel does not read it on that path.
                                    if (lstUtiwake[nCnt] < 22 &&
                                        (nEditID == 4 || nEditID == 11 || nEditID == 17 || nEditID == 20 ||
                                         nEditID == 2600 || nEditID == 3300 || nEditID == 3900 || nEditID == 4200))
                                    {
                                        bExcelMulti = true;
                                    }
                                    else
                                    {
                                        bExcelMulti = false;
                                    }
                                }
                                CallExcel();
                                // Each per-table file is closed right after its output, so the
                                // next iteration finds fileStream null and opens a new file.
                                if (bCSVOut && nCSVIndex == 1)
                                {
                                    fileStream.Close();
                                    fileStream = null;
                                }
                            }
                            // Per-table mode returns here because every stream is already closed;
                            // the close below applies only to the single shared stream.
                            if (bCSVOut && nCSVIndex == 1)
                            {
                                return;
                            }
                        }
                        else
                        {
                            CallExcel();
                        }
                        break;
                    default:
                        break;
                };
                // Closes the shared stream and clears the member so the next run opens a fresh
                // one.
                this.fileStream.Close();
                this.fileStream = null;
            }
        }
        #region 文字列関係

        /// <summary>
        /// 文字列エンコードメソッド
        /// </summary>
        /// <param name="strData">文字列</param>
        /// <param name="length">バイト長</param>
        /// <returns>変換後のバイト配列</returns>
        private byte[] EncodeStringData(string strData, ref int length)
        {
            // エンコーディングオブジェクトを得る
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // Encodes with Shift_JIS and reports the byte count through length. Callers pass that
            // count straight to Write, so the bytes written match the encoded length rather than
            // the character count, e.g. the two characters あい give 4 bytes.
            byte[] c = enc.GetBytes(strData);
            length = c.Length;
            return c;
        }

        /// <summary>
        /// 文字列セパレータメソッド
        /// </summary>
        /// <param name="strData">文字列</param>
        /// <param name="nByteLength">変換長</param>
        /// <param name="s1">行１</param>
        /// <param name="s2">行２</param>
        private void StringDevide(string strData, int nByteLength, ref string s1, ref string s2)
        {
            // エンコーディングオブジェクトを得る
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // Splits at the first character whose addition makes the prefix exceed nByteLength
            // bytes, so s1 is the longest prefix that fits and s2 is the rest. E.g. limit 4 and
            // あいう at 2 bytes each: あい is 4 bytes and あいう is 6, so the loop stops at 2, giving s1
            // あい and s2 う. If the whole text fits, only s1 is set and s2 keeps the caller's value.
            if (enc.GetBytes(strData).Length > nByteLength)
            {
                int nCnt;
                string sTemp = string.Empty;
                for (nCnt = 0; nCnt < strData.Length; nCnt++)
                {
                    // The prefix is re-encoded on every step, so the work grows with the square of
                    // the text length.
                    sTemp = sTemp + strData.Substring(nCnt, 1);
                    if (enc.GetBytes(sTemp).Length > nByteLength)
                    {
                        break;
                    }
                }
                s1 = strData.Substring(0, nCnt);
                s2 = strData.Substring(nCnt, strData.Length - s1.Length);
            }
            else
            {
                s1 = strData;
            }
        }

        /// <summary>
        /// ３行文字列セパレータメソッド
        /// </summary>
        /// <param name="strData">文字列</param>
        /// <param name="nByteLength">変換長</param>
        /// <param name="s1">行１</param>
        /// <param name="s2">行２</param>
        /// <param name="s3">行３</param>
        private void StringDevideThreeLine(string strData, int nByteLength, ref string s1, ref string s2, ref string s3)
        {
            // エンコーディングオブジェクトを得る
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // Splits into up to three lines: it splits once, then splits the remainder again if it
            // still exceeds the limit. E.g. limit 4 and あいうえお give あい, then the 6-byte うえお splits
            // into うえ and お. s3 takes the whole rest with no length limit, and s2 and s3 keep the
            // caller's values when no split reaches them.
            if (enc.GetBytes(strData).Length > nByteLength)
            {
                StringDevide(strData, nByteLength, ref s1, ref s2);
                if (enc.GetBytes(s2).Length > nByteLength)
                {
                    string sTemp = s2;
                    StringDevide(sTemp, nByteLength, ref s2, ref s3);
                }
            }
            else
            {
                s1 = strData;
            }
        }

        #endregion

        #region Nullチェック

        /// <summary>
        /// 売掛金内訳書 Nullチェックメソッド
        /// </summary>
        /// <param name="f01T">「F01T単位」クラス</param>
        private bool IsF01TNotNull(F01T f01T)
        {
            // Returns false only when every listed field is empty or zero, marking the row as
            // blank. Fields are compared with string.Empty, so a null string counts as filled and
            // makes the method return true.
            if (f01T.F01T_Bank == string.Empty && f01T.F01T_Branch == string.Empty && f01T.F01T_Kind == string.Empty && f01T.F01T_Number == string.Empty && f01T.F01T_Money == 0 && f01T.F01T_Tekiyo == string.Empty)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// 受取手形内訳書 Nullチェックメソッド
        /// </summary>
        /// <param name="f02T">「F02T単位」クラス</param>
        private bool IsF02TNotNull(F02T f02T)
        {
            // With bR60301Format, F02T_Number is also checked; in the other form, a row holding
            // only a number is treated as blank.
            if (bR60301Format)
            {
                if (f02T.F02T_Bank == string.Empty && f02T.F02T_Branch == string.Empty && f02T.F02T_Number == string.Empty && f02T.F02T_Drawer == string.Empty && f02T.F02T_Money == 0 && f02T.F02T_Tekiyo == string.Empty && f02T.F02T_DrawDate == 0 && f02T.F02T_PayDate == 0 && f02T.F02T_Other1 == string.Empty && f02T.F02T_Other2 == string.Empty)
                {
                    return false;
                }
            }
            else
            {
                if (f02T.F02T_Bank == string.Empty && f02T.F02T_Branch == string.Empty && f02T.F02T_Drawer == string.Empty && f02T.F02T_Money == 0 && f02T.F02T_Tekiyo == string.Empty && f02T.F02T_DrawDate == 0 && f02T.F02T_PayDate == 0 && f02T.F02T_Other1 == string.Empty && f02T.F02T_Other2 == string.Empty)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 貸付金使途別内訳書 Nullチェックメソッド
        /// </summary>
        /// <param name="f03T">「F03T単位」クラス</param>
        private bool IsF03TNotNull(F03T f03T)
        {
            // bR60301Format adds F03T_Number to the fields that must be empty for the row to count
            // as blank.
            if (bR60301Format)
            {
                if (f03T.F03T_Address == string.Empty && f03T.F03T_Kind == string.Empty && f03T.F03T_Name == string.Empty && f03T.F03T_Number == string.Empty && f03T.F03T_Tekiyo == string.Empty && f03T.F03T_Money == 0)
                {
                    return false;
                }
            }
            else
            {
                if (f03T.F03T_Address == string.Empty && f03T.F03T_Kind == string.Empty && f03T.F03T_Name == string.Empty && f03T.F03T_Tekiyo == string.Empty && f03T.F03T_Money == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reports whether an F04T row has any content. With bR60301Format, F04T_Number must also
        /// be empty for the row to count as blank.
        /// </summary>
        private bool IsF04TNotNull(F04T f04T)
        {
            if (bR60301Format)
            {
                if (f04T.F04T_Number == string.Empty && f04T.F04T_Address == string.Empty && f04T.F04T_Deal == string.Empty && f04T.F04T_Kind == string.Empty && f04T.F04T_Name == string.Empty && f04T.F04T_Relate == string.Empty && f04T.F04T_Money == 0)
                {
                    return false;
                }
            }
            else
            {
                if (f04T.F04T_Address == string.Empty && f04T.F04T_Deal == string.Empty && f04T.F04T_Kind == string.Empty && f04T.F04T_Name == string.Empty && f04T.F04T_Relate == string.Empty && f04T.F04T_Money == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 借入金等明細書 Nullチェックメソッド
        /// </summary>
        /// <param name="f05T">「F05T単位」クラス</param>
        private bool IsF05TNotNull(F05T f05T)
        {
            // With bR60301Format, both F05T_Kind and F05T_Number join the check; the other form
            // ignores them.
            if (bR60301Format)
            {
                if (f05T.F05T_Kind == string.Empty &&
                    f05T.F05T_Number == string.Empty &&
                    f05T.F05T_Name == string.Empty &&
                    f05T.F05T_Address == string.Empty &&
                    f05T.F05T_Relate == string.Empty &&
                    f05T.F05T_Money == 0 &&
                    f05T.F05T_Interest == 0 &&
                    f05T.F05T_Rate == 0 &&
                    f05T.F05T_Tanpo == string.Empty)
                {
                    return false;
                }
            }
            else
            {
                if (f05T.F05T_Name == string.Empty &&
                    f05T.F05T_Address == string.Empty &&
                    f05T.F05T_Relate == string.Empty &&
                    f05T.F05T_Money == 0 &&
                    f05T.F05T_Interest == 0 &&
                    f05T.F05T_Rate == 0 &&
                    f05T.F05T_Tanpo == string.Empty)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reports whether an F06T row has any content. No field depends on the format, so
        /// bR60301Format is not read.
        /// </summary>
        private bool IsF06TNotNull(F06T f06T)
        {
            if (f06T.F06T_Kind == string.Empty && f06T.F06T_Item == string.Empty && f06T.F06T_Volume == 0 && f06T.F06T_Price == 0 && f06T.F06T_Money == 0 && f06T.F06T_Tekiyo == string.Empty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 有価証券内訳書 Nullチェックメソッド
        /// </summary>
        /// <param name="f07T">「F07T単位」クラス</param>
        private bool IsF07TNotNull(F07T f07T)
        {
            // A row counts as blank only when all thirteen listed fields are empty or zero.
            if (f07T.F07T_Kubun == string.Empty && f07T.F07T_Kind == string.Empty && f07T.F07T_Brand == string.Empty && f07T.F07T_Volume == 0 && f07T.F07T_JikaMoney == 0 && f07T.F07T_Money == 0 && f07T.F07T_MoveDate == 0 && f07T.F07T_Reason == string.Empty && f07T.F07T_MoveVolume == 0 && f07T.F07T_MoveMoney == 0 && f07T.F07T_Name == string.Empty && f07T.F07T_Address == string.Empty && f07T.F07T_Tekiyo == string.Empty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 固定資産明細書 Nullチェックメソッド
        /// </summary>
        /// <param name="f08T">「F08T単位」クラス</param>
        private bool IsF08TNotNull(F08T f08T)
        {
            // bR60301Format adds F08T_Number; the date fields F08T_GetDate and F08T_MoveDate count
            // as empty at 0.
            if (bR60301Format)
            {
                if (f08T.F08T_Number == string.Empty &&
                    f08T.F08T_Kind == string.Empty &&
                    f08T.F08T_Use == string.Empty &&
                    f08T.F08T_Place == string.Empty &&
                    f08T.F08T_Reason == string.Empty &&
                    f08T.F08T_Area == 0 &&
                    f08T.F08T_Money == 0 &&
                    f08T.F08T_MoveDate == 0 &&
                    f08T.F08T_Price == 0 &&
                    f08T.F08T_Book == 0 &&
                    f08T.F08T_GetDate == 0 &&
                    f08T.F08T_Name == string.Empty &&
                    f08T.F08T_Address == string.Empty)
                {
                    return false;
                }
            }
            else
            {
                if (f08T.F08T_Kind == string.Empty &&
                    f08T.F08T_Use == string.Empty &&
                    f08T.F08T_Place == string.Empty &&
                    f08T.F08T_Reason == string.Empty &&
                    f08T.F08T_Area == 0 &&
                    f08T.F08T_Money == 0 &&
                    f08T.F08T_MoveDate == 0 &&
                    f08T.F08T_Price == 0 &&
                    f08T.F08T_Book == 0 &&
                    f08T.F08T_GetDate == 0 &&
                    f08T.F08T_Name == string.Empty &&
                    f08T.F08T_Address == string.Empty)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 支払手形内訳書 Nullチェックメソッド
        /// </summary>
        /// <param name="f09T">「F09T単位」クラス</param>
        private bool IsF09TNotNull(F09T f09T)
        {
            // bR60301Format adds F09T_Number; F09T_DrawDate and F09T_PayDate count as empty at 0.
            if (bR60301Format)
            {
                if (f09T.F09T_Number == string.Empty && f09T.F09T_Drawer == string.Empty && f09T.F09T_DrawDate == 0 && f09T.F09T_PayDate == 0 && f09T.F09T_Bank == string.Empty && f09T.F09T_Branch == string.Empty && f09T.F09T_Money == 0 && f09T.F09T_Tekiyo == string.Empty)
                {
                    return false;
                }
            }
            else
            {
                if (f09T.F09T_Drawer == string.Empty && f09T.F09T_DrawDate == 0 && f09T.F09T_PayDate == 0 && f09T.F09T_Bank == string.Empty && f09T.F09T_Branch == string.Empty && f09T.F09T_Money == 0 && f09T.F09T_Tekiyo == string.Empty)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 買掛金内訳書 Nullチェックメソッド
        /// </summary>
        /// <param name="f10T">「F10T単位」クラス</param>
        private bool IsF10TNotNull(F10T f10T)
        {
            // bR60301Format adds F10T_Number to the fields checked.
            if (bR60301Format)
            {
                if (f10T.F10T_Number == string.Empty && f10T.F10T_Kind == string.Empty && f10T.F10T_Name == string.Empty && f10T.F10T_Address == string.Empty && f10T.F10T_Money == 0 && f10T.F10T_Tekiyo == string.Empty)
                {
                    return false;
                }
            }
            else
            {
                if (f10T.F10T_Kind == string.Empty && f10T.F10T_Name == string.Empty && f10T.F10T_Address == string.Empty && f10T.F10T_Money == 0 && f10T.F10T_Tekiyo == string.Empty)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 未払金自社分内訳書 Nullチェックメソッド
        /// </summary>
        /// <param name="f11T">「F11T単位」クラス</param>
        private bool IsF11TNotNull(F11T f11T)
        {
            // bR60301Format adds F11T_Number to the fields checked.
            if (bR60301Format)
            {
                if (f11T.F11T_Number == string.Empty && f11T.F11T_Kind == string.Empty && f11T.F11T_Name == string.Empty && f11T.F11T_Address == string.Empty && f11T.F11T_Relate == string.Empty && f11T.F11T_Money == 0 && f11T.F11T_Deal == string.Empty)
                {
                    return false;
                }
            }
            else
            {
                if (f11T.F11T_Kind == string.Empty && f11T.F11T_Name == string.Empty && f11T.F11T_Address == string.Empty && f11T.F11T_Relate == string.Empty && f11T.F11T_Money == 0 && f11T.F11T_Deal == string.Empty)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 売上その他収入内訳書 Nullチェックメソッド
        /// </summary>
        /// <param name="f12T">「F12T単位」クラス</param>
        private bool IsF12TNotNull(F12T f12T)
        {
            // Only the date, kind and amount fields decide whether the row is blank.
            if (f12T.F12T_Date == 0 && f12T.F12T_Kind == string.Empty && f12T.F12T_Money == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 役員等貸付金内訳書 Nullチェックメソッド
        /// </summary>
        /// <param name="f13T">「F13T単位」クラス</param>
        private bool IsF13TNotNull(F13T f13T)
        {
            // A row is blank only when F13T_Name, F13T_Address, F13T_Relate, F13T_Money,
            // F13T_Interst, F13T_Rate and F13T_Tanpo are all empty or zero.
            if (f13T.F13T_Name == string.Empty && f13T.F13T_Address == string.Empty && f13T.F13T_Relate == string.Empty && f13T.F13T_Money == 0 && f13T.F13T_Interst == 0 && f13T.F13T_Rate == 0 && f13T.F13T_Relate == string.Empty && f13T.F13T_Tanpo == string.Empty)
            {
                return false;
            }
            return true;
        }

        #endregion

    }
}
