/*
 * Supplies the row and page helpers used while OPT8PRT prints or exports a schedule. The F16T,
 * F17T and F19T to F22T comparers each take the previous and current record of one schedule type.
 * They open a new zero subtotal slot wherever a listed grouping field changes, and they fill the
 * printed record with a same-line marker wherever a column repeats. UpdateLineInPage advances the
 * line counter after each row. At a page boundary it advances nCurrentPage and, for Excel output,
 * has AddExcelPageParam write the next page's parameter block. All of these methods share class
 * state such as prtParam, fileStream, the subtotal collections and the page counters, so they must
 * be called in the order the rows are emitted.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

using AccOpt8BLL;
using AccOpt8DAL;

namespace AccOpt8Main
{
    public partial class OPT8PRT
    {
        #region "インターフェイス継承処理"

        /// <summary>
        /// Returns true when any grouping field in strFieldNo differs between preValue and
        /// curValue, and builds prtValue as the row to print. For example, with strFieldNo "3,5",
        /// if field 3 differs and field 5 matches, one new slot is added to each money-column
        /// subtotal, the key advances once, and the method returns true. An empty strFieldNo splits
        /// into one empty entry that int.Parse rejects, so callers must pass at least one field
        /// number.
        /// </summary>
        private bool F16TSameValue(Int32 EditID, F16T preValue, F16T curValue, ref F16T prtValue, string strFieldNo, bool bSkipSame)
        {
            bool bCheckMoney = false;

            // The marker replaces a repeated column: option 1 gives the "same as above" text and
            // option 2 gives a padded ditto mark. Any other non-zero option leaves the marker
            // empty, so repeated columns print blank.
            string sameLineData = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                sameLineData = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                sameLineData = "   〃   ";
            }

            string[] strField = strFieldNo.Split(',');

            for (int j = 0; j < strField.Length; j++)
            {
                // The fields are compared as strings, and each differing field counts separately,
                // so two changed fields open two subtotal slots.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strField[j])) != preValue.GetValueByIFMTNo<string>(int.Parse(strField[j])))
                {
                    bCheckMoney = true;
                    // Adds one zero entry under the current key to the subtotal collection of
                    // every money column listed for nEditID. The shared key then advances, so the
                    // next change writes under a fresh key.
                    for (int h = 0; h < UchiwakeData_BLL.GetListIndexMoney(nEditID).Count; h++)
                    {
                        miniTotal[h].Add(nKeyDictMiniTotal, 0);
                    }
                    nKeyDictMiniTotal++;
                }
            }

            // Option 0 turns substitution off and prints the current record unchanged.
            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // Post and Job are treated as one pair: both must match the previous row and both
                // must be non-empty. Only then does Post take the marker and Job go blank, so a
                // single marker covers both. Example: previous and current both ("Sales",
                // "Manager") gives ("同 上", ""), while a change in Job alone prints both values as
                // entered.
                if (curValue.F16T_Post == preValue.F16T_Post
                    && curValue.F16T_Post != string.Empty
                    && !bSkipSame
                    && curValue.F16T_Job == preValue.F16T_Job
                    && curValue.F16T_Job != string.Empty
                    && !bSkipSame)
                {
                    // 同上
                    prtValue.F16T_Post = sameLineData;
                    prtValue.F16T_Job = string.Empty;
                }
                else
                {
                    // 入力された値
                    prtValue.F16T_Post = curValue.F16T_Post;
                    prtValue.F16T_Job = curValue.F16T_Job;
                }

                // 出力項目4-5
                prtValue.F16T_Name = (curValue.F16T_Name == preValue.F16T_Name
                    && curValue.F16T_Name != string.Empty
                    && !bSkipSame) ? prtValue.F16T_Name = sameLineData : prtValue.F16T_Name = curValue.F16T_Name;

                // 出力項目5-6
                prtValue.F16T_Address = (curValue.F16T_Address == preValue.F16T_Address
                    && curValue.F16T_Address != string.Empty
                    && !bSkipSame) ? prtValue.F16T_Address = sameLineData : prtValue.F16T_Address = curValue.F16T_Address;

                // 出力項目6-7
                prtValue.F16T_Relate = (curValue.F16T_Relate == preValue.F16T_Relate
                    && curValue.F16T_Relate != string.Empty
                    && !bSkipSame) ? prtValue.F16T_Relate = sameLineData : prtValue.F16T_Relate = curValue.F16T_Relate;

                // 出力項目7-8
                prtValue.F16T_Work = (curValue.F16T_Work == preValue.F16T_Work
                    && curValue.F16T_Work != string.Empty
                    && !bSkipSame) ? prtValue.F16T_Work = curValue.F16T_Work : prtValue.F16T_Work = curValue.F16T_Work;
            }

            return bCheckMoney;
        }

        /// <summary>
        /// Marks group changes and builds the printed row for F17T records. Field values are read
        /// with bR60301Format, and each differing grouping field appends a single 0 to the flat
        /// list miniTotal1. Kind, Number, Use, Place, Name, Address and Tekiyo each switch to the
        /// marker on their own when they equal the previous row's non-empty value and bSkipSame is
        /// false.
        /// </summary>
        private bool F17TSameValue(Int32 EditID, F17T preValue, F17T curValue, ref F17T prtValue, string strFieldNo, bool bSkipSame)
        {
            bool bCheckMoney = false;
            string sameLineData = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                sameLineData = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                sameLineData = "   〃   ";
            }

            string[] strField = strFieldNo.Split(',');
            for (int j = 0; j < strField.Length; j++)
            {
                // bR60301Format is passed to both reads, so both sides of the comparison are
                // formatted the same way.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strField[j]), bR60301Format) != preValue.GetValueByIFMTNo<string>(int.Parse(strField[j]), bR60301Format))
                {
                    bCheckMoney = true;
                    // Each changed field adds one zero running subtotal to the end of miniTotal1.
                    miniTotal1.Add(0);
                }
            }

            // With option 0 nothing is replaced.
            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // 出力項目
                prtValue.F17T_Kind = (curValue.F17T_Kind == preValue.F17T_Kind
                    && curValue.F17T_Kind != string.Empty
                    && !bSkipSame) ? prtValue.F17T_Kind = sameLineData : prtValue.F17T_Kind = curValue.F17T_Kind;

                // 出力項目
                prtValue.F17T_Number = (curValue.F17T_Number == preValue.F17T_Number
                    && curValue.F17T_Number != string.Empty
                    && !bSkipSame) ? prtValue.F17T_Number = sameLineData : prtValue.F17T_Number = curValue.F17T_Number;

                // 出力項目
                prtValue.F17T_Use = (curValue.F17T_Use == preValue.F17T_Use
                    && curValue.F17T_Use != string.Empty
                    && !bSkipSame) ? prtValue.F17T_Use = sameLineData : prtValue.F17T_Use = curValue.F17T_Use;

                // 出力項目
                prtValue.F17T_Place = (curValue.F17T_Place == preValue.F17T_Place
                    && curValue.F17T_Place != string.Empty
                    && !bSkipSame) ? prtValue.F17T_Place = sameLineData : prtValue.F17T_Place = curValue.F17T_Place;

                // 出力項目
                prtValue.F17T_Name = (curValue.F17T_Name == preValue.F17T_Name
                    && curValue.F17T_Name != string.Empty
                    && !bSkipSame) ? prtValue.F17T_Name = sameLineData : prtValue.F17T_Name = curValue.F17T_Name;

                // 出力項目
                prtValue.F17T_Address = (curValue.F17T_Address == preValue.F17T_Address
                    && curValue.F17T_Address != string.Empty
                    && !bSkipSame) ? prtValue.F17T_Address = sameLineData : prtValue.F17T_Address = curValue.F17T_Address;

                // 出力項目
                prtValue.F17T_Tekiyo = (curValue.F17T_Tekiyo == preValue.F17T_Tekiyo
                    && curValue.F17T_Tekiyo != string.Empty
                    && !bSkipSame) ? prtValue.F17T_Tekiyo = sameLineData : prtValue.F17T_Tekiyo = curValue.F17T_Tekiyo;
            }

            return bCheckMoney;
        }

        /// <summary>
        /// Marks group changes and builds the printed row for F19T records, using the same change
        /// test and miniTotal1 slot rule as the F17T comparer. Kind, Number, Name, Address and
        /// Tekiyo are each replaced independently by the marker when repeated and non-empty.
        /// </summary>
        private bool F19TSameValue(Int32 EditID, F19T preValue, F19T curValue, ref F19T prtValue, string strFieldNo, bool bSkipSame)
        {
            bool bCheckMoney = false;
            string sameLineData = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                sameLineData = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                sameLineData = "   〃   ";
            }

            string[] strField = strFieldNo.Split(',');
            for (int j = 0; j < strField.Length; j++)
            {
                // A change in any listed field opens a subtotal slot and makes the method return
                // true.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strField[j]), bR60301Format) != preValue.GetValueByIFMTNo<string>(int.Parse(strField[j]), bR60301Format))
                {
                    miniTotal1.Add(0);
                    bCheckMoney = true;
                }
            }

            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // 出力項目 
                prtValue.F19T_Kind = (curValue.F19T_Kind == preValue.F19T_Kind
                    && curValue.F19T_Kind != string.Empty
                    && !bSkipSame) ? prtValue.F19T_Kind = sameLineData : prtValue.F19T_Kind = curValue.F19T_Kind;

                prtValue.F19T_Number = (curValue.F19T_Number == preValue.F19T_Number
                    && curValue.F19T_Number != string.Empty
                    && !bSkipSame) ? prtValue.F19T_Number = sameLineData : prtValue.F19T_Number = curValue.F19T_Number;

                prtValue.F19T_Name = (curValue.F19T_Name == preValue.F19T_Name
                    && curValue.F19T_Name != string.Empty
                    && !bSkipSame) ? prtValue.F19T_Name = sameLineData : prtValue.F19T_Name = curValue.F19T_Name;

                prtValue.F19T_Address = (curValue.F19T_Address == preValue.F19T_Address
                    && curValue.F19T_Address != string.Empty
                    && !bSkipSame) ? prtValue.F19T_Address = sameLineData : prtValue.F19T_Address = curValue.F19T_Address;

                prtValue.F19T_Tekiyo = (curValue.F19T_Tekiyo == preValue.F19T_Tekiyo
                    && curValue.F19T_Tekiyo != string.Empty
                    && !bSkipSame) ? prtValue.F19T_Tekiyo = sameLineData : prtValue.F19T_Tekiyo = curValue.F19T_Tekiyo;
            }
            return bCheckMoney;
        }

        /// <summary>
        /// Marks group changes and builds the printed row for F20T records. A change in a listed
        /// field appends a zero to miniTotal1. Kind, Number, Deal, Name and Address each switch to
        /// the marker when they equal the previous non-empty value and bSkipSame is false.
        /// </summary>
        private bool F20TSameValue(Int32 EditID, F20T preValue, F20T curValue, ref F20T prtValue, string strFieldNo, bool bSkipSame)
        {
            bool bCheckMoney = false;
            string sameLineData = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                sameLineData = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                sameLineData = "   〃   ";
            }

            string[] strField = strFieldNo.Split(',');
            for (int j = 0; j < strField.Length; j++)
            {
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strField[j]), bR60301Format) != preValue.GetValueByIFMTNo<string>(int.Parse(strField[j]), bR60301Format))
                {
                    bCheckMoney = true;
                    miniTotal1.Add(0);
                }
            }

            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // 出力項目
                prtValue.F20T_Kind = (curValue.F20T_Kind == preValue.F20T_Kind
                    && curValue.F20T_Kind != string.Empty
                    && !bSkipSame) ? prtValue.F20T_Kind = sameLineData : prtValue.F20T_Kind = curValue.F20T_Kind;

                // 出力項目
                prtValue.F20T_Number = (curValue.F20T_Number == preValue.F20T_Number
                    && curValue.F20T_Number != string.Empty
                    && !bSkipSame) ? prtValue.F20T_Number = sameLineData : prtValue.F20T_Number = curValue.F20T_Number;

                // 出力項目
                prtValue.F20T_Deal = (curValue.F20T_Deal == preValue.F20T_Deal
                    && curValue.F20T_Deal != string.Empty
                    && !bSkipSame) ? prtValue.F20T_Deal = sameLineData : prtValue.F20T_Deal = curValue.F20T_Deal;

                // 出力項目
                prtValue.F20T_Name = (curValue.F20T_Name == preValue.F20T_Name
                    && curValue.F20T_Name != string.Empty
                    && !bSkipSame) ? prtValue.F20T_Name = sameLineData : prtValue.F20T_Name = curValue.F20T_Name;

                // 出力項目
                prtValue.F20T_Address = (curValue.F20T_Address == preValue.F20T_Address
                    && curValue.F20T_Address != string.Empty
                    && !bSkipSame) ? prtValue.F20T_Address = sameLineData : prtValue.F20T_Address = curValue.F20T_Address;
            }
            return bCheckMoney;
        }

        /// <summary>
        /// Marks group changes and builds the printed row for F21T records, with the same columns
        /// and rules as the F20T comparer: Kind, Number, Deal, Name and Address.
        /// </summary>
        private bool F21TSameValue(Int32 EditID, F21T preValue, F21T curValue, ref F21T prtValue, string strFieldNo, bool bSkipSame)
        {
            bool bCheckMoney = false;
            string sameLineData = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                sameLineData = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                sameLineData = "   〃   ";
            }

            string[] strField = strFieldNo.Split(',');
            for (int j = 0; j < strField.Length; j++)
            {
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strField[j]), bR60301Format) != preValue.GetValueByIFMTNo<string>(int.Parse(strField[j]), bR60301Format))
                {
                    bCheckMoney = true;
                    miniTotal1.Add(0);
                }
            }

            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // 出力項目
                prtValue.F21T_Kind = (curValue.F21T_Kind == preValue.F21T_Kind
                    && curValue.F21T_Kind != string.Empty
                    && !bSkipSame) ? prtValue.F21T_Kind = sameLineData : prtValue.F21T_Kind = curValue.F21T_Kind;

                // 出力項目
                prtValue.F21T_Number = (curValue.F21T_Number == preValue.F21T_Number
                    && curValue.F21T_Number != string.Empty
                    && !bSkipSame) ? prtValue.F21T_Number = sameLineData : prtValue.F21T_Number = curValue.F21T_Number;

                // 出力項目
                prtValue.F21T_Deal = (curValue.F21T_Deal == preValue.F21T_Deal
                    && curValue.F21T_Deal != string.Empty
                    && !bSkipSame) ? prtValue.F21T_Deal = sameLineData : prtValue.F21T_Deal = curValue.F21T_Deal;

                // 出力項目
                prtValue.F21T_Name = (curValue.F21T_Name == preValue.F21T_Name
                    && curValue.F21T_Name != string.Empty
                    && !bSkipSame) ? prtValue.F21T_Name = sameLineData : prtValue.F21T_Name = curValue.F21T_Name;

                // 出力項目
                prtValue.F21T_Address = (curValue.F21T_Address == preValue.F21T_Address
                    && curValue.F21T_Address != string.Empty
                    && !bSkipSame) ? prtValue.F21T_Address = sameLineData : prtValue.F21T_Address = curValue.F21T_Address;
            }

            return bCheckMoney;
        }

        /// <summary>
        /// Marks group changes and builds the printed row for F22T records. Unlike the F17T to F21T
        /// comparers, the grouping fields are read without the bR60301Format argument. Kind, Item
        /// and Tekiyo are the columns that can take the marker.
        /// </summary>
        private bool F22TSameValue(Int32 EditID, F22T preValue, F22T curValue, ref F22T prtValue, string strFieldNo, bool bSkipSame)
        {
            bool bCheckMoney = false;
            string sameLineData = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                sameLineData = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                sameLineData = "   〃   ";
            }

            string[] strField = strFieldNo.Split(',');
            for (int j = 0; j < strField.Length; j++)
            {
                // Each differing field appends one zero subtotal to miniTotal1.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strField[j])) != preValue.GetValueByIFMTNo<string>(int.Parse(strField[j])))
                {
                    bCheckMoney = true;
                    miniTotal1.Add(0);
                }
            }
            // Option 0 prints the current record as is; every other option runs the per-column
            // marker rule below.
            if (prtParam.nSameLineOPT == 0)
            {
                prtValue = curValue;
            }
            else
            {
                // 出力項目
                prtValue.F22T_Kind = (curValue.F22T_Kind == preValue.F22T_Kind
                    && curValue.F22T_Kind != string.Empty
                    && !bSkipSame) ? prtValue.F22T_Kind = sameLineData : prtValue.F22T_Kind = curValue.F22T_Kind;

                // 出力項目
                prtValue.F22T_Item = (curValue.F22T_Item == preValue.F22T_Item
                    && curValue.F22T_Item != string.Empty
                    && !bSkipSame) ? prtValue.F22T_Item = sameLineData : prtValue.F22T_Item = curValue.F22T_Item;

                // 出力項目
                prtValue.F22T_Tekiyo = (curValue.F22T_Tekiyo == preValue.F22T_Tekiyo
                    && curValue.F22T_Tekiyo != string.Empty
                    && !bSkipSame) ? prtValue.F22T_Tekiyo = sameLineData : prtValue.F22T_Tekiyo = curValue.F22T_Tekiyo;
            }
            return bCheckMoney;
        }

        /// <summary>
        /// Counts one more printed line. For ordinary forms, filling a page resets the counter to
        /// 0, bumps nCurrentPage and, for Excel output, starts the next page's parameter block. For
        /// tax forms (bZeiForm) only the counter wraps, using a fixed capacity per EditID, and
        /// nCurrentPage is left alone.
        /// </summary>
        private void UpdateLineInPage(ref int lineInPage, bool bZeiForm = false)
        {
            lineInPage += 1;
            if (!bZeiForm)
            {
                // Holds the zero-based position in ADX8Dlg.lstKUIT whose KUIT_MaxLineCnt limits
                // the page.
                int utiwakeIndex = 0;
                // All record format use first file excel defined "KUIT_MaxLineCnt" by utiwakeID
                if (nUtiwakeID == 99)
                    utiwakeIndex = Common.GetEditIdA(nEditID) - 1;
                else
                    utiwakeIndex = ADX8Dlg.nUtiwakeID - 1;
                // The counter runs from 0 to max-1. With KUIT_MaxLineCnt 20, the call that brings
                // the counter to 20 resets it to 0 and moves to the next page.
                if (lineInPage >= ADX8Dlg.lstKUIT[utiwakeIndex].KUIT_MaxLineCnt)
                {
                    lineInPage = 0;
                    // For schedule 10 in a non-temporary Excel export, when the table needs more
                    // than one page and page 1 has just filled, an F81T row is added with empty
                    // strings and "0". Zeroing nTotalPageExcelTableSub afterwards makes this
                    // condition fail until AddExcelPageParam sets the count again.
                    if (nType == ETypePrint.ETypeExcel
                        && !bTempFile
                        && nUtiwakeID == 10
                        && nTotalPageExcelTableSub > 1
                        && nCurrentPage == 1)
                    {
                        AddC0A904P_F81T("", "", "0");

                        nTotalPageExcelTableSub = 0;
                    }
                    // Does the same for schedule 16 with an F82T row.
                    if (nType == ETypePrint.ETypeExcel
                        && !bTempFile
                        && nUtiwakeID == 16
                        && nTotalPageExcelTableSub > 1
                        && nCurrentPage == 1)
                    {
                        AddC0AE04P_F82T("", "", "0");

                        nTotalPageExcelTableSub = 0;
                    }

                    // The page number advances before the Excel check, so the checks below compare
                    // the new page against the totals.
                    nCurrentPage += 1;
                    // Writes page output only for Excel, and only when writing the real file or
                    // when bLoopExcel is set.
                    if (nType == ETypePrint.ETypeExcel && ((!bTempFile) || bLoopExcel))
                    {
                        // Stops writing once the page total is passed: nTotalPageExcelTable when
                        // writing a single table, PageExcelMulti for this schedule when writing
                        // several. Only pages after the first get AddExcelNewPage.
                        if ((nCurrentPage <= nTotalPageExcelTable && !bExcelMulti) || (nCurrentPage <= PageExcelMulti[nUtiwakeID - 1] && bExcelMulti))
                        {
                            if (nCurrentPage > 1)
                            {
                                AddExcelNewPage(bExcelMulti);
                            }
                            AddExcelPageParam(nCurrentPage);
                        }
                    }
                }
            }
            else
            {
                // Fixed tax-form capacities: EditID 4/2600 wraps at 11 lines, 5/2700 at 7, 11/3300
                // and 12 at 12, 17/3900 at 8, 18/4000 and 19/4100 at 3, and 20/21/4200/4300 at 10.
                // Any other EditID never wraps.
                switch (nEditID)
                {
                    case 4:
                    case 2600:
                        if (lineInPage >= 11)
                        {
                            lineInPage = 0;
                        }
                        break;

                    case 5:
                    case 2700:
                        if (lineInPage >= 7)
                        {
                            lineInPage = 0;
                        }
                        break;

                    case 11:
                    case 3300:
                        if (lineInPage >= 12)
                        {
                            lineInPage = 0;
                        }
                        break;

                    case 12:
                        if (lineInPage >= 12)
                        {
                            lineInPage = 0;
                        }
                        break;

                    case 17:
                    case 3900:
                        if (lineInPage >= 8)
                        {
                            lineInPage = 0;
                        }
                        break;

                    case 18:
                    case 4000:
                        if (lineInPage >= 3)
                        {
                            lineInPage = 0;
                        }
                        break;

                    case 19:
                    case 4100:
                        if (lineInPage >= 3)
                        {
                            lineInPage = 0;
                        }
                        break;
                    case 20:
                    case 21:
                    case 4200:
                    case 4300:
                        if (lineInPage >= 10)
                        {
                            lineInPage = 0;
                        }
                        break;

                };
            }

        }

        // ****************************************
        // 関  数 : AddCSVHeader
        // クラス : 補助科目一覧帳票
        // 機  能 : なし
        // 引  数 : なし
        // 戻 り 値 : なし
        // ****************************************
        /// <summary>
        /// 補助科目一覧帳票 固定文字列出力
        /// </summary>
        private void AddCSVHeader()
        {
            // Writes two lines: the print title, then every column title for the current schedule,
            // each wrapped in MyKakomiChar. For example, titles A, B and C with a double-quote
            // enclosure and a comma separator give "A","B","C" followed by a newline.
            string sTmp = String.Empty;
            int ByteToSend = 0;

            sTmp = this.MyKakomiChar + this.prtParam.sTitle + this.MyKakomiChar + Environment.NewLine;

            // EncodeStringData fills ByteToSend, which is then used as the number of bytes to
            // write.
            fileStream.Write(EncodeStringData(sTmp, ref ByteToSend), 0, ByteToSend);

            sTmp = String.Empty;

            // The schedule is chosen by nUtiwakeID, which is one-based, hence the minus one.
            List<string> listTitle = UchiwakeData_BLL.GetTitlePrint(ADX8Dlg.lstKUIT[this.nUtiwakeID - 1].KUIT_EditID);

            for (int i = 0; i < listTitle.Count; i++)
            {
                // When the title list is empty the loop adds nothing, so the second write gets an
                // empty string with no newline.
                sTmp = sTmp + (this.MyKakomiChar + listTitle[i] + this.MyKakomiChar);

                //タイトル最後の項目を除く全ての項目の後に区切り文字を出力する
                if (i != listTitle.Count - 1)
                {
                    sTmp += this.MyKugiriChar;
                }
                else
                {
                    sTmp += Environment.NewLine;
                }
            }

            fileStream.Write(EncodeStringData(sTmp, ref ByteToSend), 0, ByteToSend);
        }

        // ****************************************
        // 関  数 : AddCSVHeaderMulti
        // クラス : 補助科目一覧帳票
        // 機  能 : なし
        // 引  数 : なし
        // 戻 り 値 : なし
        // ****************************************
        /// <summary>
        /// 補助科目一覧帳票 固定文字列出力
        /// </summary>
        private string AddCSVHeaderMulti(int nIndexUtiwakeNext)
        {
            // Builds the same two header lines as AddCSVHeader for the schedule at
            // nIndexUtiwakeNext and returns them instead of writing them. The title comes from
            // that schedule's KUIT_PrintTitle, and the index is used as given, with no minus one.
            string sTmp = String.Empty;

            string sTitle = String.Empty;

            sTitle = ADX8Dlg.lstKUIT[nIndexUtiwakeNext].KUIT_PrintTitle;
            sTmp = this.MyKakomiChar + sTitle + this.MyKakomiChar + Environment.NewLine;

            List<string> listTitle = UchiwakeData_BLL.GetTitlePrint(ADX8Dlg.lstKUIT[nIndexUtiwakeNext].KUIT_EditID);

            for (int i = 0; i < listTitle.Count; i++)
            {
                sTmp = sTmp + (this.MyKakomiChar + listTitle[i] + this.MyKakomiChar);

                //タイトル最後の項目を除く全ての項目の後に区切り文字を出力する
                if (i != listTitle.Count - 1)
                {
                    sTmp += this.MyKugiriChar;
                }
                else
                {
                    sTmp += Environment.NewLine;
                }
            }

            return sTmp;
        }

        // ****************************************
        // 関  数 : AddExcelPageParam
        // クラス : Excel貼付け用のページパラ出力
        // 機  能 : ページ数を出力する
        // 引  数 : なし
        // 戻 り 値 : なし
        // ****************************************
        /// <summary>
        /// Excel貼付け用のページパラ出力
        /// </summary>
        private void AddExcelPageParam(int nPageNo, bool bTitleTableNext = false)
        {
            // With nCSVIndex 0, writes the Excel parameter block for page nPageNo. Page 1, unless
            // bTitleTableNext is set, also gets the form name and total page count lines. Every
            // page then gets the table number, page number, title, field pattern and line count.
            // With nCSVIndex 1 only the page total is stored, and any other value does nothing.
            if (nCSVIndex == 0)
            {
                string sTmp = string.Empty;
                int ByteToSend = 0;
                // The page total is the record count divided by the page capacity, rounded up. For
                // example, 45 records at 20 lines give remainder 5 and total 3, while 40 records
                // give 2.
                int iUtiwakeCnt = allRecord[ADX8Dlg.nUtiwakeID - 1];
                int nRemainder = allRecord[ADX8Dlg.nUtiwakeID - 1] % ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_MaxLineCnt;
                int nTotalPage = allRecord[ADX8Dlg.nUtiwakeID - 1] / ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_MaxLineCnt;

                if (nRemainder > 0)
                {
                    nTotalPage = nTotalPage + 1;
                    iUtiwakeCnt = 0;
                }
                // An empty schedule still counts as one page.
                if (allRecord[ADX8Dlg.nUtiwakeID - 1] == 0)
                {
                    nTotalPage = 1;
                }

                // Line count for this page: the last page gets the remainder, or a full page when
                // the division is exact, and every other page gets KUIT_MaxLineCnt. For example,
                // 45 records at 20 lines puts 5 lines on page 3. With no records the count stays
                // 0.
                if (nPageNo == nTotalPage)
                {
                    if (nRemainder == 0 && allRecord[ADX8Dlg.nUtiwakeID - 1] > 0)
                    {
                        iUtiwakeCnt = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_MaxLineCnt;
                    }
                    else
                    {
                        iUtiwakeCnt = nRemainder;
                    }

                    // Adds one line for the grand total row when the schedule has a total line and
                    // the all-total option is on.
                    if (ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_TotalLine && prtParam.bAllTotalOPT)
                    {
                        iUtiwakeCnt += 1;
                    }
                }
                else
                {
                    iUtiwakeCnt = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_MaxLineCnt;
                }

                // On page 1 of the first schedule in the run (nIndexUtiwake equal to
                // nParmStartCnt), EditIDs 6, 10, 16, 1600 and 3200 get two extra lines.
                if (nPageNo == 1 && nIndexUtiwake == nParmStartCnt)
                {
                    switch (ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_EditID)
                    {
                        case 6:
                        case 10:
                        case 16:
                        case 1600:
                        case 3200:
                            iUtiwakeCnt = iUtiwakeCnt + 2;
                            break;
                    }
                }

                // Every count gets one more line. For example, page 1 of 45 records at 20 lines
                // for EditID 10 as the first schedule gives 20 + 2 + 1 = 23.
                iUtiwakeCnt += 1;
                // The header lines go straight to fileStream even in multi mode, ahead of the
                // buffered per-page lines.
                if (nPageNo == 1 && (!bTitleTableNext))
                {
                    // In multi mode the form name is a fixed code chosen by EditID group and
                    // bR60301Format. An EditID outside these groups leaves sTmp empty, so an empty
                    // string is written.
                    if (bExcelMulti)
                    {
                        switch (ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_EditID)
                        {
                            case 4:
                            case 5:
                            case 2600:
                            case 2700:
                                if (bR60301Format)
                                {
                                    sTmp = MyKakomiChar + "C0B404P" + MyKakomiChar + Environment.NewLine;
                                }
                                else
                                {
                                    sTmp = MyKakomiChar + "C0A404P" + MyKakomiChar + Environment.NewLine;
                                }
                                break;

                            case 11:
                            case 12:
                            case 3300:
                                if (bR60301Format)
                                {
                                    sTmp = MyKakomiChar + "C0BA04P" + MyKakomiChar + Environment.NewLine;
                                }
                                else
                                {
                                    sTmp = MyKakomiChar + "C0AA04P" + MyKakomiChar + Environment.NewLine;
                                }
                                break;
                            case 17:
                            case 18:
                            case 19:
                            case 3900:
                            case 4000:
                            case 4100:
                                if (bR60301Format)
                                {
                                    sTmp = MyKakomiChar + "C0BF04P" + MyKakomiChar + Environment.NewLine;
                                }
                                else
                                {
                                    sTmp = MyKakomiChar + "C0AF04P" + MyKakomiChar + Environment.NewLine;
                                }
                                break;

                            case 20:
                            case 21:
                            case 4200:
                            case 4300:
                                if (bR60301Format)
                                {
                                    sTmp = MyKakomiChar + "C0BG04P" + MyKakomiChar + Environment.NewLine;
                                }
                                else
                                {
                                    sTmp = MyKakomiChar + "C0AG04P" + MyKakomiChar + Environment.NewLine;
                                }
                                break;
                        }
                    }
                    else
                    {
                        sTmp = MyKakomiChar + ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_JiveFormName + MyKakomiChar + Environment.NewLine;
                    }

                    fileStream.Write(EncodeStringData(sTmp, ref ByteToSend), 0, ByteToSend);

                    // Stores the page total where UpdateLineInPage reads it to decide whether more
                    // pages are written and whether the F81T or F82T row is needed.
                    nTotalPageExcelTableSub = nTotalPage;
                    nTotalPageExcelTable = nTotalPage;

                    // The written total is the whole multi-table page count in multi mode, or this
                    // schedule's own total otherwise.
                    if (bExcelMulti)
                    {
                        sTmp = this.MyKakomiChar + nTotalPageExcelMulti.ToString() + this.MyKakomiChar + Environment.NewLine;
                    }
                    else
                    {
                        sTmp = this.MyKakomiChar + nTotalPage.ToString() + this.MyKakomiChar + Environment.NewLine;
                    }

                    fileStream.Write(EncodeStringData(sTmp, ref ByteToSend), 0, ByteToSend);
                }

                // The table number is relative to the run's first schedule. For example,
                // nParmStartCnt 2 and nIndexUtiwake 4 write "3".
                sTmp = this.MyKakomiChar + (nIndexUtiwake + 1 - nParmStartCnt).ToString() + this.MyKakomiChar + Environment.NewLine;

                // In multi mode each per-page line is appended to the buffer cell for this
                // schedule and nCurrentPage (not nPageNo) instead of being written, so the cell
                // collects the lines in this fixed order.
                if (bExcelMulti)
                {
                    TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] = TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] + sTmp;
                }
                else
                {
                    fileStream.Write(EncodeStringData(sTmp, ref ByteToSend), 0, ByteToSend);
                }

                sTmp = this.MyKakomiChar + nPageNo.ToString() + this.MyKakomiChar + Environment.NewLine;

                if (bExcelMulti)
                {
                    TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] = TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] + sTmp;
                }
                else
                {
                    fileStream.Write(EncodeStringData(sTmp, ref ByteToSend), 0, ByteToSend);
                }

                //タイトル行
                sTmp = this.MyKakomiChar + prtParam.sTitle + this.MyKakomiChar + Environment.NewLine;

                if (bExcelMulti)
                {
                    TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] = TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] + sTmp;
                }
                else
                {
                    fileStream.Write(EncodeStringData(sTmp, ref ByteToSend), 0, ByteToSend);
                }

                //画面のパターン番号
                sTmp = this.MyKakomiChar + UchiwakeData_BLL.GetFieldInfo(ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_EditID) + this.MyKakomiChar + Environment.NewLine;

                if (bExcelMulti)
                {
                    TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] = TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] + sTmp;
                }
                else
                {
                    fileStream.Write(EncodeStringData(sTmp, ref ByteToSend), 0, ByteToSend);
                }
                sTmp = this.MyKakomiChar + iUtiwakeCnt.ToString() + this.MyKakomiChar + Environment.NewLine;

                if (bExcelMulti)
                {
                    TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] = TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] + sTmp;
                }
                else
                {
                    fileStream.Write(EncodeStringData(sTmp, ref ByteToSend), 0, ByteToSend);
                }
            }
            else if (nCSVIndex == 1)
            {
                // Uses the same rounded-up page total as the nCSVIndex 0 branch, with a minimum of
                // 1, but only stores it and writes nothing.
                int nRemainder = allRecord[ADX8Dlg.nUtiwakeID - 1] % ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_MaxLineCnt;
                int nTotalPage = allRecord[ADX8Dlg.nUtiwakeID - 1] / ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_MaxLineCnt;

                if (nRemainder > 0)
                {
                    nTotalPage = nTotalPage + 1;
                }
                if (allRecord[ADX8Dlg.nUtiwakeID - 1] == 0)
                {
                    nTotalPage = 1;
                }

                nTotalPageExcelTableSub = nTotalPage;
            }
        }


        // ****************************************
        // 関  数 : GetCurrencyAsString
        // クラス : 数値型を文字列型に変換する
        // 機  能 : 数値型を文字列型に変換する
        // 引  数 : なし
        // 戻 り 値 : なし
        // ****************************************
        /// <summary>
        /// 数値型を文字列型に変換する
        /// </summary>
        private string GetCurrencyAsString(decimal currency, bool bIsNotMiniToTal = true)
        {
            // Values from -99,999,999,999 to 999,999,999,999 are formatted. Anything outside that
            // range becomes asterisks: 12 for Excel subtotal rows (bIsNotMiniToTal false) and 15
            // otherwise.
            string sReturn = string.Empty;
            if (currency <= (decimal)999999999999 && currency >= (decimal)(-99999999999))
            {
                // A newly constructed ja-JP CultureInfo is writable, so its symbol and separator
                // can be changed without touching the shared culture.
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("ja-JP");

                ci.NumberFormat.CurrencySymbol = String.Empty;

                // In Excel output with nCSVIndex 1, C0 with no symbol and no group separator turns
                // 1234567 into "1234567". Every other output uses N0 and gives "1,234,567". Both
                // zero-precision formats round away the fraction.
                if (nCSVIndex == 1 && nType == ETypePrint.ETypeExcel)
                {
                    ci.NumberFormat.CurrencyGroupSeparator = String.Empty;

                    sReturn = String.Format(ci, "{0:C0}", currency);
                }
                else
                {
                    sReturn = String.Format(ci, "{0:N0}", currency);
                }
            }
            else
            {
                // bIsNotMiniToTal is false only for subtotal rows, which in Excel output get the
                // shorter overflow mask.
                if (nType == ETypePrint.ETypeExcel && !bIsNotMiniToTal)
                    sReturn = "************";
                else
                    sReturn = "***************";
            }

            return sReturn;
        }
        #endregion
    }
}
