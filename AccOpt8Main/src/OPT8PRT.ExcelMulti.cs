/*
 * Writes the rows of one detail schedule, picked by nUtiwakeID, into an Excel sheet or into
 * preview data. Each case walks its record list in order and uses nZeroLineOPT to drop zero or
 * empty records or print them blank. It asks the type's comparison method whether a group ends
 * before the current record, writes subtotal and control rows at such a break, then writes the
 * detail row, while curRowCount tracks the position on a page of KUIT_MaxLineCnt rows. Amounts
 * feed the shared matrixTotal grid and the subtotal collections. After the loop a case may write a
 * trailing subtotal, pad the page, write the grand total and start a new Excel page.
 */
using System;
using System.Collections.Generic;

namespace AccOpt8Main
{
    public partial class OPT8PRT
    {
        /// <summary>
        /// Takes no parameters. The schedule, its records, prtParam options, output mode nType,
        /// bTempFile and bR60301Format all come from fields, so the record list for the chosen
        /// schedule must be filled before the call. Every row goes through an AddC0 writer whose
        /// last argument marks the row kind. Here "0" marks detail and blank padding rows, "1"
        /// marks control rows, "4" marks subtotal and total rows, and "3" marks the total of the
        /// case 5 block.
        /// </summary>
        private void AddExcelMulti()
        {
            // The progress indicator is set up only when nCSVIndex is 1. Any other value leaves
            // the indicator untouched and goes straight to building rows.
            if (nCSVIndex == 1)
            {
                OPT8SYS.PrgBarSet(0, 1, 20, "EXCEL出力", "作成中です。");
            }
            // nUtiwakeID is used 1-based against lstKUIT, so a value of 4 reads lstKUIT[3].
            // nEditID is assigned before InitPrintInfo runs.
            nEditID = ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID;
            InitPrintInfo();
            List<int> nMoneyIndexList = new List<int>();
            List<string> nMoneyFormatNoList = new List<string>();
            // These are the money column indices for this edit ID. Each entry is a second index
            // into matrixTotal and gets one accumulation per kept record. The total rows read
            // entry 0, and case 5 also reads entry 1, so those entries must exist when a total row
            // is built.
            nMoneyIndexList = AccOpt8BLL.UchiwakeData_BLL.GetListIndexMoney(ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID);
            // Index of the group whose subtotal is being collected. It starts at 0 and moves up by
            // one at each group break while the subtotal option is on. Subtotal slots are opened
            // elsewhere, so the accumulation code checks this index against the slot count before
            // adding.
            int nMinitotalArrayCounter = 0;
            // nIdx is derived from ADX8Dlg.nUtiwakeID, not from the unqualified nUtiwakeID used
            // for nEditID and the switch. It selects the lstKUIT entry whose KUIT_MaxLineCnt,
            // KUIT_UtiwakeID and KUIT_EditID drive paging, totals and comparisons inside every
            // case.
            int nIdx = ADX8Dlg.nUtiwakeID - 1;
            // Field number from the TLMT lookup for this schedule's edit ID and TLMT number. It is
            // passed unchanged to every comparison call and to every GetGokeiString call.
            string strTLMTFieldNo = AccOpt8BLL.TLMT_BLL.GetTLMTFieldNo(ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_EditID, ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_TLMT_No);
            // Set to true right after a subtotal, control or padding row and to false right after
            // a detail row. Together with curRowCount == 0 it decides the last argument of the
            // comparison calls. That argument is true for the first detail after a page start or
            // after such a row.
            bool isMinitotalPage = false;
            // Raised at the top of each pass, in Excel mode only, when the list entry before the
            // current one passes the type's null check, and cleared once a break is handled. It
            // opens a second route to the subtotal and control rows. Because it is only set when
            // nType is Excel, it has no effect on preview output.
            bool isNewLine = false;
            // Records that the trailing subtotal row was written after the loop. That row is not
            // followed by UpdateLineInPage, so the padding code uses this flag to count one extra
            // occupied row.
            bool isSpecialCord = false;
            bool isAllTotalPage = false;
            // Row position on the current page. UpdateLineInPage updates it by reference after
            // each counted row, and the loops put it back to 0 once it reaches KUIT_MaxLineCnt. A
            // value of 0 therefore means the next row opens a page.
            int curRowCount = 0;
            // Holds the label text from GetGokeiString. Only the case 5 block prints it, as the
            // subtotal label; the other blocks print fixed labels.
            string strGokei = string.Empty;
            // These formatted cell strings are not reset per record. The zero-line handling
            // assigns them for each kept record, and the total code reuses resultStrFieldMoney for
            // the grand-total text afterwards.
            string resultStrFieldMoney = string.Empty;
            string resultStrFieldInterestMoney = string.Empty;
            string resultStrFieldRate = string.Empty;

            // Each schedule has its own block, and paired labels such as 4 and 2600 run the same
            // block. The blocks share one skeleton and differ in record type, row writer, column
            // layout, label placement and how the last page is closed before the total.
            switch (nUtiwakeID)
            {
                //借入金（計算書）
                case 4:
                case 2600:
                    {
                        // Cleared so that, when the leading records are skipped, the first kept
                        // record finds it still null. That record then takes its previous list
                        // entry as the comparison base.
                        F04TPreValue = null;
                        // Each record is compared only with the one kept before it. A group
                        // therefore ends wherever the comparison reports a change between
                        // neighbours, so the list order decides the grouping.
                        for (int i = 0; i < lstF04TData.Count; i++)
                        {
                            // A fresh display record on each pass. The comparison call fills it
                            // through ref. The detail row takes every column from it except the
                            // line number and the amount.
                            AccOpt8DAL.F04T hideResult = new AccOpt8DAL.F04T();

                            // The i > 0 test keeps the look-back in range. The flag is raised from
                            // the previous list entry even when that entry was dropped by the skip
                            // checks below.
                            if (i > 0 && IsF04TNotNull(lstF04TData[i - 1])
                                && nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = true;
                            }

                            // Zero handling for a record that passes the null check. Under
                            // nZeroLineOPT 0 a zero F04T_Money drops the record completely: it
                            // gets no row, is not compared, and adds nothing to any total. Under
                            // option 1 the zero is formatted like any amount. Under option 2 the
                            // row is kept but its amount cell is blank.
                            if (IsF04TNotNull(lstF04TData[i]))
                            {
                                if (lstF04TData[i].F04T_Money == 0 && prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (lstF04TData[i].F04T_Money == 0)
                                    {
                                        if (prtParam.nZeroLineOPT == 0)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF04TData[i].F04T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 1)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF04TData[i].F04T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 2)
                                        {
                                            resultStrFieldMoney = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        // A nonzero amount is formatted whatever nZeroLineOPT
                                        // holds; the option only matters when the amount is
                                        // exactly 0.
                                        resultStrFieldMoney = GetCurrencyAsString(lstF04TData[i].F04T_Money, true);
                                    }
                                }
                            }
                            else
                            {
                                // A record that fails the null check is dropped under nZeroLineOPT
                                // 0. Under any other option it still produces a row with a blank
                                // amount, takes part in the group comparison, and its F04T_Money
                                // is still added to the totals below.
                                if (prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    resultStrFieldMoney = string.Empty;
                                }
                            }

                            //最初の1行印字
                            if (i == 0)
                            {
                                // Index 0 is written from the record's own fields rather than from
                                // hideResult, because nothing precedes it. It also becomes the
                                // first comparison base.
                                F04TPreValue = lstF04TData[i];
                                AddC0A414P(lstF04TData[i].F04T_LineNo.ToString(), lstF04TData[i].F04T_Number, string.Empty, lstF04TData[i].F04T_Kind,
                                    lstF04TData[i].F04T_Name, lstF04TData[i].F04T_Address, lstF04TData[i].F04T_Relate,
                                    resultStrFieldMoney, lstF04TData[i].F04T_Deal.ToString(), "0");

                                // Opens subtotal slot 0 for the first group. The counter is still
                                // 0 here, so this record's amount goes into this slot in the
                                // accumulation loop.
                                miniTotal1.Add(0);
                                UpdateLineInPage(ref curRowCount);
                            }
                            else
                            {
                                // Reached only when index 0 was skipped and no row has been
                                // written yet. Example under nZeroLineOPT 0 with amounts [0, 500,
                                // 300]: index 0 is dropped. At index 1 the dropped record becomes
                                // the base and slot 0 is opened, and index 1 then passes through
                                // the normal break check against it.
                                if (F04TPreValue == null
                                    && !(i > lstF04TData.Count))
                                {
                                    F04TPreValue = lstF04TData[i - 1];
                                    strGokei = GetGokeiString(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, strTLMTFieldNo, i);
                                    miniTotal1.Add(0);
                                }

                                // A true result is handled as a group break before the current
                                // record. The last argument is false only when the page already
                                // has rows and the previous row was a detail row. At a page start,
                                // or after a subtotal, control or padding row, it is true.
                                if (F04TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID,
                                            F04TPreValue, lstF04TData[i], ref hideResult, strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true))
                                {
                                    // Subtotal rows are only considered when the subtotal option
                                    // is on. Within this branch the counter advances even when the
                                    // row itself is suppressed.
                                    if (prtParam.bMiniTotalOPT)
                                    {
                                        // Both routes need nZeroLineOPT to be nonzero or the
                                        // group's subtotal to be nonzero. The first route also
                                        // needs the previous list entry to pass the null check;
                                        // the second needs isNewLine in Excel mode. Example under
                                        // option 0: a group summing to 0 gets no row, while one
                                        // summing to 1200 does.
                                        if ((!(prtParam.nZeroLineOPT == 0 && !(miniTotal1[nMinitotalArrayCounter] != 0))
                                            && IsF04TNotNull(lstF04TData[i - 1]))
                                            || ((isNewLine == true && (nType == ETypePrint.ETypeExcel)
                                            && (prtParam.nZeroLineOPT != 0 || miniTotal1[nMinitotalArrayCounter] != 0))))
                                        {
                                            // The subtotal label is the third argument and the
                                            // slot amount, formatted with the false flag, is the
                                            // eighth. The row is counted, and isMinitotalPage
                                            // makes the re-run comparison below pass true.
                                            AddC0A414P("0", string.Empty, "小  計", string.Empty, string.Empty, string.Empty, string.Empty,
                                                GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), string.Empty, "4");

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        // Advances even when the subtotal row was suppressed, so
                                        // the next group never continues the previous slot. No
                                        // slot is opened here; the accumulation guard skips adding
                                        // while the counter is past the last slot.
                                        nMinitotalArrayCounter++;
                                    }

                                    // Control rows follow a break when CheckNullData accepts the
                                    // previous record's list data, or when isNewLine is set in
                                    // Excel mode. Either way the page must already hold rows, so a
                                    // break exactly at a page start writes none.
                                    if (((AccOpt8BLL.UchiwakeData_BLL.CheckNullData(ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID, F04TPreValue.GetListData())
                                        && curRowCount != 0))
                                        || (isNewLine == true && (nType == ETypePrint.ETypeExcel) && curRowCount != 0))
                                    {
                                        //制御文字の処理
                                        if (prtParam.nCtlfOPT == 1)
                                        {
                                            // nCtlfOPT 1 writes a single kind "1" row with every
                                            // column empty and counts it.
                                            AddC0A414P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                string.Empty, string.Empty, "1");
                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }
                                        if (prtParam.nCtlfOPT == 2)
                                        {
                                            //明細行最大まで制御文字の印字
                                            for (int j = curRowCount; j < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt; j++)
                                            {
                                                // nCtlfOPT 2 writes kind "1" rows from the current
                                                // position to the page end. With KUIT_MaxLineCnt 20
                                                // and curRowCount 14, j runs from 14 to 19, so six
                                                // rows are written.
                                                AddC0A414P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                string.Empty, string.Empty, "1");

                                                UpdateLineInPage(ref curRowCount);
                                                isMinitotalPage = true;
                                            }
                                        }
                                    }

                                    // Cleared only after a break has been handled. Without a break
                                    // the flag stays raised, and it can still trigger the trailing
                                    // subtotal after the loop.
                                    if (nType == ETypePrint.ETypeExcel && isNewLine == true)
                                    {
                                        isNewLine = false;
                                    }
                                }

                                //最少判定
                                F04TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, F04TPreValue, lstF04TData[i], ref hideResult,
                                    strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true);

                                // The comparison just above runs a second time with its last
                                // argument recomputed, because subtotal and control rows may have
                                // changed curRowCount and isMinitotalPage. Its result is ignored;
                                // the call only refills hideResult. The base moves to the current
                                // record only now, because both calls must compare against the
                                // previous record.
                                F04TPreValue = lstF04TData[i];
                                // The line number and amount come from the current record, and
                                // every other column comes from hideResult. Those cells therefore
                                // show whatever the second comparison left in the display record.
                                AddC0A414P(lstF04TData[i].F04T_LineNo.ToString(), hideResult.F04T_Number, string.Empty, hideResult.F04T_Kind,
                                    hideResult.F04T_Name, hideResult.F04T_Address, hideResult.F04T_Relate, resultStrFieldMoney,
                                    hideResult.F04T_Deal, "0");

                                UpdateLineInPage(ref curRowCount);
                                // Cleared after a detail row, so the next record's comparison
                                // passes false unless the page wraps first.
                                isMinitotalPage = false;

                                //明細行最大に達した場合
                                if (curRowCount >= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt)
                                {
                                    // Page wrap: with KUIT_MaxLineCnt 20, once the count reaches
                                    // 20 it goes back to 0. The next record's comparison then runs
                                    // with its last argument true, as at any page start.
                                    curRowCount = 0;
                                }
                            }
                            //合計用額
                            for (int j = 0; j < nMoneyIndexList.Count; j++)
                            {
                                // For each money column index, the record's single F04T_Money is
                                // added to the matrixTotal cell at [KUIT_UtiwakeID, index]. Only
                                // records that got past the skip checks reach here, blank-amount
                                // rows included.
                                matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[j]] += lstF04TData[i].F04T_Money;

                                if (nMinitotalArrayCounter < miniTotal1.Count)
                                {
                                    // The current group's slot receives the same amount once per
                                    // money index. This happens only while the counter points at a
                                    // slot that exists.
                                    miniTotal1[nMinitotalArrayCounter] += lstF04TData[i].F04T_Money;
                                }
                            }
                        }

                        //小計
                        if ((prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter && IsF04TNotNull(lstF04TData[lstF04TData.Count - 1])) || (isNewLine == true && (nType == ETypePrint.ETypeExcel) && prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter))
                        {
                            // Trailing subtotal for the last group. It is written when subtotals
                            // are on and a slot is still open, that is miniTotal1.Count is above
                            // the counter. The last list entry must also pass the null check, or
                            // isNewLine must have survived in Excel mode. No UpdateLineInPage
                            // follows, so in Excel mode isSpecialCord records the uncounted row.
                            if (nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = false;
                                isSpecialCord = true;
                            }

                            // This row skips the zero test used at group breaks, so a subtotal of
                            // 0 is still printed here when the conditions above hold.
                            AddC0A414P("0", string.Empty, "小  計", string.Empty, string.Empty, string.Empty, string.Empty,
                                GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), string.Empty, "4");
                        }

                        // With a temp file in Excel mode, the last page is padded with blank kind
                        // "0" rows to the page end. No total row and no new page are written in
                        // this mode.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == true)
                        {
                            if (prtParam.bAllTotalOPT && lstF04TData.Count > 0)
                            {
                                // Padding start. A full page, where curRowCount equals
                                // KUIT_MaxLineCnt, counts as 0.
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF04TNotNull(lstF04TData[lstF04TData.Count - 1])) || isSpecialCord == true)
                                {
                                    // The uncounted trailing subtotal adds one row, wrapping to 0
                                    // at the page size. With 20 rows per page, curRowCount 17
                                    // gives 18, and 19 plus the subtotal gives 20, which becomes 0
                                    // and so yields a whole blank page.
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // The upper bound is inclusive, so rows from the start through
                                // KUIT_MaxLineCnt - 1 are written. A 20-row page starting at 18
                                // gets rows 18 and 19.
                                for (int i = tempLineCount; i <= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0A414P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                    string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }
                            }
                        }

                        // Final Excel output. Padding stops one row short of the page end so that
                        // the grand-total row fills the last row, and then the sheet moves to a
                        // new page.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == false)
                        {
                            if (prtParam.bAllTotalOPT && lstF04TData.Count > 0)
                            {
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF04TNotNull(lstF04TData[lstF04TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // When curRowCount is KUIT_MaxLineCnt - 1 and a trailing subtotal
                                // exists, that subtotal has taken the page's last row. One advance
                                // makes the count include it before padding starts on the next
                                // page. The single & evaluates both operands but gives the same
                                // result as &&.
                                if (curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1 & isSpecialCord == true)
                                {
                                    UpdateLineInPage(ref curRowCount);
                                }

                                // The upper bound is exclusive. With 20 rows per page, a start of
                                // 18 pads only row 18 and leaves row 19 for the total, while a
                                // start of 0 pads 19 rows.
                                for (int i = tempLineCount; i < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0A414P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                    string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }

                                resultStrFieldMoney = string.Empty;
                                if (lstF04TData.Count > 0)
                                {
                                    // The grand total is the first money column's matrixTotal
                                    // cell, as the loop filled it for this schedule.
                                    resultStrFieldMoney = GetCurrencyAsString(matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[0]], true);
                                }

                                // Written whenever bAllTotalOPT is on and the list has records,
                                // with the amount formatted using the true flag, unlike subtotals.
                                AddC0A414P("0", string.Empty, "計", string.Empty, string.Empty, string.Empty,
                                                string.Empty, resultStrFieldMoney, string.Empty, "4");
                            }

                            // Runs whether or not the total option is set, so every final Excel
                            // output of this schedule ends its page here. The temp-file path never
                            // reaches it.
                            AddExcelNewPage();
                        }
                        break;
                    }
                //貸付け金（計算書）
                case 5:
                case 2700:
                    {
                        // Loan block, handling two money columns through keyed subtotal
                        // collections rather than the single miniTotal1 list. The base starts null
                        // as in the other blocks.
                        F05TPreValue = null;
                        for (int i = 0; i < lstF05TData.Count; i++)
                        {
                            // The display record for this pass, later filled by F05TSameValue and
                            // used for every column except the line number and the three formatted
                            // figures.
                            AccOpt8DAL.F05T hideResult = new AccOpt8DAL.F05T();

                            // Same look-back as the other blocks, applied to F05T entries. It is
                            // active only in Excel output.
                            if (i > 0 && IsF05TNotNull(lstF05TData[i - 1])
                                && nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = true;
                            }

                            if (IsF05TNotNull(lstF05TData[i]))
                            {
                                // Under nZeroLineOPT 0, a record passing the null check is dropped
                                // only when both its amount and its interest are 0. A record with
                                // amount 0 and interest 300 is kept, and the option 0 branch below
                                // then formats the zero amount.
                                if (lstF05TData[i].F05T_Money == 0 && lstF05TData[i].F05T_Interest == 0 && prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (lstF05TData[i].F05T_Money == 0)
                                    {
                                        if (prtParam.nZeroLineOPT == 0)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF05TData[i].F05T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 1)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF05TData[i].F05T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 2)
                                        {
                                            resultStrFieldMoney = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        resultStrFieldMoney = GetCurrencyAsString(lstF05TData[i].F05T_Money, true);
                                    }

                                    // Interest follows the amount's rules. A value of exactly 0 is
                                    // formatted under options 0 and 1 and left blank under 2; any
                                    // nonzero value is always formatted.
                                    if (lstF05TData[i].F05T_Interest == 0)
                                    {
                                        if (prtParam.nZeroLineOPT == 0)
                                        {
                                            resultStrFieldInterestMoney = GetCurrencyAsString(lstF05TData[i].F05T_Interest, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 1)
                                        {
                                            resultStrFieldInterestMoney = GetCurrencyAsString(lstF05TData[i].F05T_Interest, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 2)
                                        {
                                            resultStrFieldInterestMoney = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        resultStrFieldInterestMoney = GetCurrencyAsString(lstF05TData[i].F05T_Interest, true);
                                    }

                                    // The rate ignores nZeroLineOPT. A rate of 0 gives a blank
                                    // cell, and any other value is formatted with three decimals
                                    // in the current culture, so 1.5 becomes 1.500.
                                    if (lstF05TData[i].F05T_Rate == 0)
                                    {
                                        resultStrFieldRate = string.Empty;
                                    }
                                    else
                                    {
                                        resultStrFieldRate = string.Format("{0:N3}", lstF05TData[i].F05T_Rate);
                                    }
                                }
                            }
                            else
                            {
                                // Under options other than 0, a record that fails the null check
                                // clears all three strings. This stops the previous record's
                                // figures from reaching its row.
                                if (prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    resultStrFieldMoney = string.Empty;
                                    resultStrFieldInterestMoney = string.Empty;
                                    resultStrFieldRate = string.Empty;
                                }
                            }

                            //最初の1行印字
                            if (i == 0)
                            {
                                // Unlike the other blocks, the first row here also computes the
                                // label for the first group, from index 0.
                                strGokei = GetGokeiString(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, strTLMTFieldNo, i);
                                F05TPreValue = lstF05TData[i];
                                // The first row is written from the record's own fields, with the
                                // number converted through ToString; later rows take the number
                                // from hideResult.
                                AddC0A424P(lstF05TData[i].F05T_LineNo.ToString(), lstF05TData[i].F05T_Number.ToString(), string.Empty,
                                    lstF05TData[i].F05T_Name, lstF05TData[i].F05T_Relate, lstF05TData[i].F05T_Address,
                                    resultStrFieldMoney, resultStrFieldInterestMoney, resultStrFieldRate, lstF05TData[i].F05T_Tanpo, "0");

                                // Opens one zero entry per money column, each in its own
                                // collection under the shared key nKeyDictMiniTotal, and then
                                // advances that key. The entries are read back with
                                // nMinitotalArrayCounter as the key.
                                for (int j = 0; j < nMoneyIndexList.Count; j++)
                                {
                                    miniTotal[j].Add(nKeyDictMiniTotal, 0);
                                }
                                nKeyDictMiniTotal++;
                                UpdateLineInPage(ref curRowCount);
                            }
                            else
                            {
                                // Late-base branch for a skipped index 0. It also opens the
                                // per-column entries and computes the label for the group that
                                // starts at this index.
                                if (F05TPreValue == null
                                    && !(i > lstF05TData.Count))
                                {
                                    F05TPreValue = lstF05TData[i - 1];
                                    strGokei = GetGokeiString(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, strTLMTFieldNo, i);
                                    for (int j = 0; j < nMoneyIndexList.Count; j++)
                                    {
                                        miniTotal[j].Add(nKeyDictMiniTotal, 0);
                                    }
                                    nKeyDictMiniTotal++;
                                }

                                // As in the other blocks, a true result means the previous group
                                // ends before this record. The last argument is true at a page
                                // start or after a non-detail row.
                                if (F05TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID,
                                            F05TPreValue, lstF05TData[i], ref hideResult, strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true))
                                {
                                    if (prtParam.bMiniTotalOPT)
                                    {
                                        // Both routes reduce to the same value test: nZeroLineOPT
                                        // is nonzero, or either column's subtotal is nonzero.
                                        // Under option 0, an amount subtotal of 0 with an interest
                                        // subtotal of 40 still gets a row, while both 0 gets none.
                                        if (!(prtParam.nZeroLineOPT == 0 && !(miniTotal[0][nMinitotalArrayCounter] != 0) && !(miniTotal[1][nMinitotalArrayCounter] != 0))
                                            && IsF05TNotNull(lstF05TData[i - 1])
                                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel) && (!(prtParam.nZeroLineOPT == 0 && !(miniTotal[0][nMinitotalArrayCounter] != 0))
                                            || miniTotal[1][nMinitotalArrayCounter] != 0)))
                                        {
                                            // bR60301Format moves the group label from the fourth
                                            // argument to the second. Both column subtotals are
                                            // printed with the false format flag in the seventh
                                            // and eighth arguments.
                                            if (bR60301Format == true)
                                            {
                                                AddC0A424P("0", strGokei, string.Empty, string.Empty, string.Empty,
                                                    string.Empty, GetCurrencyAsString(miniTotal[0][nMinitotalArrayCounter], false),
                                                    GetCurrencyAsString(miniTotal[1][nMinitotalArrayCounter], false),
                                                    string.Empty, string.Empty, "4");
                                            }
                                            else
                                            {
                                                AddC0A424P("0", string.Empty, string.Empty, strGokei, string.Empty,
                                                    string.Empty, GetCurrencyAsString(miniTotal[0][nMinitotalArrayCounter], false),
                                                    GetCurrencyAsString(miniTotal[1][nMinitotalArrayCounter], false),
                                                    string.Empty, string.Empty, "4");
                                            }

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }
                                        // Advances past the closed group even when its row was
                                        // suppressed; the guarded accumulation below skips any key
                                        // that has no entry yet.
                                        nMinitotalArrayCounter++;
                                    }

                                    // The label for the group starting at this record is computed
                                    // only after the previous group's subtotal has used the older
                                    // label. Each subtotal row therefore shows the label computed
                                    // at its group's first record.
                                    strGokei = GetGokeiString(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, strTLMTFieldNo, i);
                                    // This block checks the previous record with IsF05TNotNull
                                    // instead of CheckNullData. && binds tighter than ||, so the
                                    // first route is that null check combined with a non-empty
                                    // page.
                                    if (IsF05TNotNull(F05TPreValue) && curRowCount != 0 || (isNewLine == true && (nType == ETypePrint.ETypeExcel) && curRowCount != 0))
                                    {
                                        //制御文字の処理
                                        if (prtParam.nCtlfOPT == 1)
                                        {
                                            // A single control row with ten empty value arguments
                                            // and kind "1", which is counted and marks the next
                                            // comparison as following a non-detail row.
                                            AddC0A424P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                string.Empty, string.Empty, "1");
                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        if (prtParam.nCtlfOPT == 2)
                                        {
                                            //明細行最大まで制御文字の印字
                                            for (int j = curRowCount; j < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt; j++)
                                            {
                                                // Fills the remaining rows of the page with control
                                                // rows. With 20 rows per page and the count at 16,
                                                // four rows are written.
                                                AddC0A424P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                string.Empty, string.Empty, "1");
                                                UpdateLineInPage(ref curRowCount);
                                                isMinitotalPage = true;
                                            }
                                        }
                                    }

                                    // The Excel look-back flag is cleared once the break is fully
                                    // handled.
                                    if (nType == ETypePrint.ETypeExcel && isNewLine == true)
                                    {
                                        isNewLine = false;
                                    }
                                }

                                //最少判定
                                F05TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, F05TPreValue, lstF05TData[i], ref hideResult
                                    , strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true);

                                // The base moves forward only after both comparison calls, so each
                                // call sees the record kept just before this one.
                                F05TPreValue = lstF05TData[i];
                                // The amount, interest and rate come from the strings formatted
                                // above, the line number from the record, and the remaining text
                                // columns from hideResult.
                                AddC0A424P(lstF05TData[i].F05T_LineNo.ToString(), hideResult.F05T_Number, string.Empty,
                                    hideResult.F05T_Name, hideResult.F05T_Relate, hideResult.F05T_Address, resultStrFieldMoney,
                                    resultStrFieldInterestMoney, resultStrFieldRate, hideResult.F05T_Tanpo, "0");

                                UpdateLineInPage(ref curRowCount);
                                isMinitotalPage = false;

                                //明細行最大に達した場合
                                if (curRowCount >= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt)
                                {
                                    curRowCount = 0;
                                }
                            }

                            //合計用額
                            for (int j = 0; j < nMoneyIndexList.Count; j++)
                            {
                                // Each money column takes its own value from the record through
                                // GetValueByIFMTNo, using the column index and bR60301Format. The
                                // single-amount blocks instead add the same field to every column.
                                matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[j]] += lstF05TData[i].GetValueByIFMTNo<decimal>(nMoneyIndexList[j], bR60301Format);

                                // The per-column entry for the current key is updated only while
                                // the counter is below that collection's Count.
                                if (nMinitotalArrayCounter < miniTotal[j].Count)
                                {
                                    miniTotal[j][nMinitotalArrayCounter] += lstF05TData[i].GetValueByIFMTNo<decimal>(nMoneyIndexList[j], bR60301Format);
                                }
                            }
                        }

                        //ExcelのSheetを分ける為の判定
                        if ((prtParam.bMiniTotalOPT && nKeyDictMiniTotal > nMinitotalArrayCounter && IsF05TNotNull(lstF05TData[lstF05TData.Count - 1]))
                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                            && prtParam.bMiniTotalOPT && nKeyDictMiniTotal > nMinitotalArrayCounter))
                        {
                            // Trailing subtotal. Open entries are detected by comparing the key
                            // counter nKeyDictMiniTotal, not a collection Count, with
                            // nMinitotalArrayCounter. isSpecialCord is set whenever this row is
                            // written, not only in Excel mode.
                            if (nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = false;
                            }

                            // The same label placement as at group breaks: the second argument
                            // under bR60301Format, the fourth otherwise.
                            if (bR60301Format == true)
                            {
                                AddC0A424P("0", strGokei, string.Empty, string.Empty, string.Empty, string.Empty,
                                    GetCurrencyAsString(miniTotal[0][nMinitotalArrayCounter], false),
                                     GetCurrencyAsString(miniTotal[1][nMinitotalArrayCounter], false),
                                     string.Empty, string.Empty, "4");
                            }
                            else
                            {
                                AddC0A424P("0", string.Empty, string.Empty, strGokei, string.Empty, string.Empty,
                                       GetCurrencyAsString(miniTotal[0][nMinitotalArrayCounter], false),
                                       GetCurrencyAsString(miniTotal[1][nMinitotalArrayCounter], false),
                                       string.Empty, string.Empty, "4");
                            }

                            isSpecialCord = true;
                        }


                        //ExcelのSheetを分ける
                        if (nType == ETypePrint.ETypeExcel && bTempFile == false)
                        {
                            // Final Excel output for this schedule writes no blank padding. It
                            // only adjusts the page counter and writes the total row.
                            if (prtParam.bAllTotalOPT && lstF05TData.Count > 0)
                            {
                                string strFieldMoney = string.Empty;
                                string strFieldInterestMoney = string.Empty;

                                if (lstF05TData.Count > 0)
                                {
                                    // Totals for the first and second money columns come from
                                    // matrixTotal, so nMoneyIndexList needs at least two entries
                                    // here.
                                    strFieldMoney = GetCurrencyAsString(matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[0]], true);
                                    strFieldInterestMoney = GetCurrencyAsString(matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[1]], true);
                                }

                                // Lowers nCurrentPage when the position has returned to 0, no
                                // trailing subtotal was written, the last list entry fails the
                                // null check and the page is above 1.
                                if (lstF05TData.Count > 0 && curRowCount == 0 && !IsF05TNotNull(lstF05TData[lstF05TData.Count - 1]) && nCurrentPage > 1 && isSpecialCord == false)
                                {
                                    nCurrentPage--;
                                }

                                // A second lowering applies whenever the position is 0 without a
                                // trailing subtotal. Both can fire in one call: at page 3 with a
                                // null last entry, the page counter drops to 1.
                                if (curRowCount == 0 && isSpecialCord == false)
                                {
                                    nCurrentPage--;
                                }
                                // The total row uses kind "3", and bR60301Format again moves its
                                // label from the fourth argument to the second.
                                if (bR60301Format == true)
                                {
                                    AddC0A424P("0", string.Empty, "計", string.Empty, string.Empty, string.Empty, strFieldMoney,
                                    strFieldInterestMoney, string.Empty, string.Empty, "3");
                                }
                                else
                                {
                                    AddC0A424P("0", string.Empty, string.Empty, "計", string.Empty, string.Empty, strFieldMoney,
                                    strFieldInterestMoney, string.Empty, string.Empty, "3");
                                }
                            }
                            isSpecialCord = false;
                            // The sheet moves to a new page after the total, or without a total
                            // when the option is off.
                            AddExcelNewPage();
                        }

                        // For preview output, the collected rows are bound to the preview through
                        // the edit ID. This block and the blocks for 20 and 21 do this; the other
                        // blocks do not.
                        if (nType != ETypePrint.ETypeExcel)
                        {
                            prtPreview.SetDataSource(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID);
                        }

                        break;
                    }
                //未収金（計算書）
                case 11:
                case 3300:
                    {
                        // The same single-amount flow as the case 4 block, written through
                        // AddC0AA14P. It differs in how the last-but-one row is handled before the
                        // total.
                        F11TPreValue = null;
                        for (int i = 0; i < lstF11TData.Count; i++)
                        {
                            // The display record is refreshed on every pass, so no hidden-column
                            // state carries over from the previous record.
                            AccOpt8DAL.F11T hideResult = new AccOpt8DAL.F11T();

                            // Raises the Excel look-back flag from the previous F11T entry,
                            // whether or not that entry was kept.
                            if (i > 0 && IsF11TNotNull(lstF11TData[i - 1])
                                && nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = true;
                            }

                            // F11T_Money alone decides the skip. Under nZeroLineOPT 0 a zero
                            // amount drops the record, which then gets no row, no comparison and
                            // no totals.
                            if (IsF11TNotNull(lstF11TData[i]))
                            {
                                if (lstF11TData[i].F11T_Money == 0 && prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (lstF11TData[i].F11T_Money == 0)
                                    {
                                        if (prtParam.nZeroLineOPT == 0)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF11TData[i].F11T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 1)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF11TData[i].F11T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 2)
                                        {
                                            resultStrFieldMoney = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        resultStrFieldMoney = GetCurrencyAsString(lstF11TData[i].F11T_Money, true);
                                    }
                                }
                            }
                            else
                            {
                                // A record failing the null check is dropped under option 0; under
                                // other options it is written with a blank amount.
                                if (prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    resultStrFieldMoney = string.Empty;
                                }
                            }

                            //最初の1行印字
                            if (i == 0)
                            {
                                // The first record becomes the comparison base before its row is
                                // written from its own fields.
                                F11TPreValue = lstF11TData[i];
                                AddC0AA14P(lstF11TData[i].F11T_LineNo.ToString(), lstF11TData[i].F11T_Number.ToString(), string.Empty,
                                    lstF11TData[i].F11T_Kind, lstF11TData[i].F11T_Name, lstF11TData[i].F11T_Address,
                                    lstF11TData[i].F11T_Relate, resultStrFieldMoney, lstF11TData[i].F11T_Deal.ToString(), "0");
                                // The first subtotal slot is opened for the group that index 0
                                // starts.
                                miniTotal1.Add(0);
                                UpdateLineInPage(ref curRowCount);
                            }
                            else
                            {
                                // Reached when index 0 was skipped: the previous list entry
                                // becomes the base and a slot is opened for the first kept group.
                                if (F11TPreValue == null
                                    && !(i > lstF11TData.Count))
                                {
                                    F11TPreValue = lstF11TData[i - 1];
                                    strGokei = GetGokeiString(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, strTLMTFieldNo, i);
                                    miniTotal1.Add(0);
                                }

                                // The == true comparison is the same as testing the result
                                // directly; a true result closes the previous group.
                                if (F11TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID,
                                          F11TPreValue, lstF11TData[i], ref hideResult, strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true) == true)
                                {
                                    if (prtParam.bMiniTotalOPT)
                                    {
                                        // The subtotal row is written under the same value test as
                                        // case 4: nZeroLineOPT is nonzero or the slot is nonzero,
                                        // combined with the previous-entry null check or the Excel
                                        // look-back.
                                        if (!(prtParam.nZeroLineOPT == 0 && !(miniTotal1[nMinitotalArrayCounter] != 0))
                                            && IsF11TNotNull(lstF11TData[i - 1]) == true
                                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                                            && (prtParam.nZeroLineOPT != 0 || miniTotal1[nMinitotalArrayCounter] != 0)))
                                        {
                                            AddC0AA14P("0", string.Empty, "小  計", string.Empty, string.Empty, string.Empty, string.Empty,
                                                GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), string.Empty, "4");

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        // Moves to the next group whether or not the subtotal row
                                        // appeared.
                                        nMinitotalArrayCounter++;
                                    }
                                    // Control rows need CheckNullData on the previous record's
                                    // list data, or the Excel look-back, plus a page that already
                                    // holds rows.
                                    if (((AccOpt8BLL.UchiwakeData_BLL.CheckNullData(ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID, F11TPreValue.GetListData())
                                        && curRowCount != 0))
                                        || (isNewLine == true && (nType == ETypePrint.ETypeExcel) && curRowCount != 0))
                                    {
                                        //制御文字の処理
                                        if (prtParam.nCtlfOPT == 1)
                                        {
                                            // A single empty control row of kind "1".
                                            AddC0AA14P("0", string.Empty, string.Empty, string.Empty,
                                                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "1");
                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        if (prtParam.nCtlfOPT == 2)
                                        {
                                            //明細行最大まで制御文字の印字
                                            for (int j = curRowCount; j < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt; j++)
                                            {
                                                // Control rows fill the page from the current
                                                // position to its end, for example six rows when 14
                                                // of 20 are used.
                                                AddC0AA14P("0", string.Empty, string.Empty, string.Empty,
                                                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "1");
                                                UpdateLineInPage(ref curRowCount);
                                                isMinitotalPage = true;
                                            }
                                        }
                                    }

                                    // The look-back flag is cleared only after a break.
                                    if (nType == ETypePrint.ETypeExcel && isNewLine == true)
                                    {
                                        isNewLine = false;
                                    }
                                }

                                //最少判定
                                F11TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, F11TPreValue, lstF11TData[i], ref hideResult
                                    , strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true);

                                // The base advances after both comparison calls have used the
                                // previous record.
                                F11TPreValue = lstF11TData[i];
                                // Line number and amount come from the current record; number,
                                // kind, name, address, relation and deal come from hideResult.
                                AddC0AA14P(lstF11TData[i].F11T_LineNo.ToString(), hideResult.F11T_Number, string.Empty,
                                    hideResult.F11T_Kind, hideResult.F11T_Name, hideResult.F11T_Address,
                                    hideResult.F11T_Relate, resultStrFieldMoney, hideResult.F11T_Deal, "0");

                                // Counting the detail row and clearing isMinitotalPage makes the
                                // next comparison pass false unless a page start intervenes.
                                UpdateLineInPage(ref curRowCount);
                                isMinitotalPage = false;

                                //明細行最大に達した場合
                                if (curRowCount >= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt)
                                {
                                    // Wraps the page position once the count reaches
                                    // KUIT_MaxLineCnt.
                                    curRowCount = 0;
                                }
                            }

                            //合計用額
                            for (int j = 0; j < nMoneyIndexList.Count; j++)
                            {
                                // F11T_Money is added to the grand-total cell of every money
                                // column index.
                                matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[j]] += lstF11TData[i].F11T_Money;

                                if (nMinitotalArrayCounter < miniTotal1.Count)
                                {
                                    // The slot is updated only while the counter still points
                                    // inside miniTotal1.
                                    miniTotal1[nMinitotalArrayCounter] += lstF11TData[i].F11T_Money;
                                }
                            }
                        }

                        //小計
                        if ((prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter && IsF11TNotNull(lstF11TData[lstF11TData.Count - 1]))
                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                            && prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter))
                        {
                            // The trailing subtotal marks isSpecialCord in Excel mode, because the
                            // row is not counted through UpdateLineInPage.
                            if (nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = false;
                                isSpecialCord = true;
                            }

                            // The last group's subtotal, written without the zero test used at
                            // breaks.
                            AddC0AA14P("0", string.Empty, "小  計", string.Empty, string.Empty, string.Empty, string.Empty,
                                GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), string.Empty, "4");
                        }

                        // The temp-file path pads the last page completely with blank rows and
                        // writes no total.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == true)
                        {
                            if (prtParam.bAllTotalOPT && lstF11TData.Count > 0)
                            {
                                // The start position treats a full page as 0 and adds one for the
                                // uncounted trailing subtotal, wrapping at the page size.
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF11TNotNull(lstF11TData[lstF11TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // The inclusive bound pads through the final row of the page.
                                for (int i = tempLineCount; i <= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AA14P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }
                            }
                        }

                        // The final-output path pads to one row short of the page end, then writes
                        // the total and a new page.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == false)
                        {
                            if (prtParam.bAllTotalOPT && lstF11TData.Count > 0)
                            {
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF11TNotNull(lstF11TData[lstF11TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Unlike case 4, this advance at the last-but-one row does not
                                // depend on isSpecialCord. With 20 rows and curRowCount 19 but no
                                // trailing subtotal, the start is 19: the line is advanced,
                                // nCurrentPage is lowered, padding writes nothing, and the total
                                // follows.
                                if (curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1)
                                {
                                    UpdateLineInPage(ref curRowCount);
                                    if (tempLineCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1)
                                    {
                                        // Taken only when no trailing subtotal added a row; with
                                        // one, the start would have wrapped to 0.
                                        nCurrentPage--;
                                    }
                                }

                                // The exclusive bound leaves the page's last row for the total
                                // row.
                                for (int i = tempLineCount; i < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AA14P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }

                                resultStrFieldMoney = string.Empty;
                                if (lstF11TData.Count > 0)
                                {
                                    // The first money column's grand total, formatted with the
                                    // true flag.
                                    resultStrFieldMoney = GetCurrencyAsString(matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[0]], true);
                                }

                                // Total row with its label in the third argument and the amount in
                                // the eighth.
                                AddC0AA14P("0", string.Empty, "計", string.Empty, string.Empty, string.Empty, string.Empty, resultStrFieldMoney, string.Empty, "4");
                            }
                            // Closes this schedule's Excel page whether or not a total was
                            // written.
                            AddExcelNewPage();
                        }
                        break;
                    }
                //未払金
                case 12:
                    {
                        // Block with a date column and a six-argument writer, AddC0AA24P; it has
                        // only one case label.
                        F12TPreValue = null;
                        for (int i = 0; i < lstF12TData.Count; i++)
                        {
                            // The display record whose F12T_Date also reports how the date cell is
                            // shown.
                            AccOpt8DAL.F12T hideResult = new AccOpt8DAL.F12T();

                            if (i > 0 && IsF12TNotNull(lstF12TData[i - 1])
                                && nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = true;
                            }

                            // F12T_Money decides the zero skip as in the other single-amount
                            // blocks.
                            if (IsF12TNotNull(lstF12TData[i]))
                            {
                                if (lstF12TData[i].F12T_Money == 0 && prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (lstF12TData[i].F12T_Money == 0)
                                    {
                                        if (prtParam.nZeroLineOPT == 0)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF12TData[i].F12T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 1)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF12TData[i].F12T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 2)
                                        {
                                            resultStrFieldMoney = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        resultStrFieldMoney = GetCurrencyAsString(lstF12TData[i].F12T_Money, true);
                                    }
                                }
                            }
                            else
                            {
                                // Under option 0, a record that fails the null check is dropped
                                // before any row or total.
                                if (prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    resultStrFieldMoney = string.Empty;
                                }
                            }

                            //最初の1行印字
                            if (i == 0)
                            {
                                F12TPreValue = lstF12TData[i];
                                // The date is formatted through Common.ConvertToDateTime with
                                // EDateTypeSura and a space, and every period is then removed. The
                                // second argument is left empty.
                                AddC0AA24P(lstF12TData[i].F12T_LineNo.ToString(), string.Empty,
                                    Common.ConvertToDateTime(lstF12TData[i].F12T_Date.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    lstF12TData[i].F12T_Kind, resultStrFieldMoney, "0");
                                // Opens the first subtotal slot.
                                miniTotal1.Add(0);
                                UpdateLineInPage(ref curRowCount);
                            }
                            else
                            {
                                // Late-base branch used when index 0 was skipped.
                                if (F12TPreValue == null
                                    && !(i > lstF12TData.Count))
                                {
                                    F12TPreValue = lstF12TData[i - 1];
                                    strGokei = GetGokeiString(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, strTLMTFieldNo, i);
                                    miniTotal1.Add(0);
                                }

                                // Declared per record and filled only after the second comparison
                                // decides how the date cell looks.
                                string strDate = string.Empty;
                                // Here the last argument is also true at the half-page row. With
                                // KUIT_MaxLineCnt 20, a record at row 10 is compared as at a page
                                // start. The division is integer, so a 15-row page uses row 7.
                                if (F12TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID,
                                          F12TPreValue, lstF12TData[i], ref hideResult, strTLMTFieldNo, (curRowCount != 0 && curRowCount != ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt / 2 && !isMinitotalPage) ? false : true) == true)
                                {
                                    if (prtParam.bMiniTotalOPT)
                                    {
                                        if (!(prtParam.nZeroLineOPT == 0 && !(miniTotal1[nMinitotalArrayCounter] != 0))
                                            && IsF12TNotNull(lstF12TData[i - 1]) == true
                                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                                            && (prtParam.nZeroLineOPT != 0 || miniTotal1[nMinitotalArrayCounter] != 0)))
                                        {
                                            // Subtotal row for this writer, with the label in the
                                            // second argument and the amount in the fifth.
                                            AddC0AA24P("0", "小  計", string.Empty, string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), "4");

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        // Advances to the next group after the subtotal decision.
                                        nMinitotalArrayCounter++;
                                    }

                                    // Control rows follow the same CheckNullData or look-back test
                                    // as in the other single-amount blocks.
                                    if (((AccOpt8BLL.UchiwakeData_BLL.CheckNullData(ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID, F12TPreValue.GetListData())
                                        && curRowCount != 0))
                                        || (isNewLine == true && (nType == ETypePrint.ETypeExcel) && curRowCount != 0))
                                    {

                                        //制御文字の処理
                                        if (prtParam.nCtlfOPT == 1)
                                        {
                                            // One empty control row.
                                            AddC0AA24P("0", string.Empty, string.Empty, string.Empty,
                                                    string.Empty, "1");
                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        if (prtParam.nCtlfOPT == 2)
                                        {
                                            //明細行最大まで制御文字の印字
                                            for (int j = curRowCount; j < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt; j++)
                                            {
                                                // Fills the rest of the page with control rows.
                                                AddC0AA24P("0", string.Empty, string.Empty, string.Empty,
                                                string.Empty, "1");

                                                UpdateLineInPage(ref curRowCount);
                                                isMinitotalPage = true;
                                            }
                                        }
                                    }
                                    // Clears the look-back flag after the break.
                                    if (nType == ETypePrint.ETypeExcel && isNewLine == true)
                                    {
                                        isNewLine = false;
                                    }
                                }

                                //最少判定
                                F12TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, F12TPreValue, lstF12TData[i], ref hideResult
                                    , strTLMTFieldNo, (curRowCount != 0 && curRowCount != ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt / 2 && !isMinitotalPage) ? false : true);

                                // The base advances before the date text is chosen; the date
                                // itself is still read from the current record.
                                F12TPreValue = lstF12TData[i];

                                // The comparison reports the date cell through
                                // hideResult.F12T_Date. A value of 1 selects the first fixed text
                                // and 2 selects the padded ditto mark. Any other value prints the
                                // current record's own date in the first row's format.
                                if (hideResult.F12T_Date == 1)
                                {
                                    strDate = "同 上";
                                }
                                else if (hideResult.F12T_Date == 2)
                                {
                                    strDate = "   〃   ";
                                }
                                else
                                {
                                    // Same conversion as the first row: EDateTypeSura with a
                                    // space, then periods stripped.
                                    strDate = Common.ConvertToDateTime(lstF12TData[i].F12T_Date.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty);
                                }

                                // Detail row with the number column left empty, the chosen date
                                // text, the kind from hideResult and the formatted amount.
                                AddC0AA24P(lstF12TData[i].F12T_LineNo.ToString(), string.Empty,
                                     strDate,
                                     hideResult.F12T_Kind, resultStrFieldMoney, "0");

                                // Counts the row and marks the previous row as a detail row.
                                UpdateLineInPage(ref curRowCount);
                                isMinitotalPage = false;

                                //明細行最大に達した場合
                                if (curRowCount >= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt)
                                {
                                    // Page wrap at KUIT_MaxLineCnt.
                                    curRowCount = 0;
                                }
                            }

                            //合計用額
                            for (int j = 0; j < nMoneyIndexList.Count; j++)
                            {
                                // F12T_Money is added to each money column's grand-total cell.
                                matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[j]] += lstF12TData[i].F12T_Money;

                                if (nMinitotalArrayCounter < miniTotal1.Count)
                                {
                                    // The guarded subtotal update.
                                    miniTotal1[nMinitotalArrayCounter] += lstF12TData[i].F12T_Money;
                                }
                            }
                        }

                        //小計
                        if ((prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter && IsF12TNotNull(lstF12TData[lstF12TData.Count - 1]))
                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                            && prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter))
                        {
                            // An uncounted trailing subtotal is flagged for the padding math in
                            // Excel mode.
                            if (nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = false;
                                isSpecialCord = true;
                            }

                            // Trailing subtotal in this writer's layout.
                            AddC0AA24P("0", "小  計", string.Empty, string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), "4");
                        }

                        // Temp-file padding with no total row.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == true)
                        {
                            if (prtParam.bAllTotalOPT && lstF12TData.Count > 0)
                            {
                                // Padding start with a full page counted as 0 and one row added
                                // for the trailing subtotal.
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF12TNotNull(lstF12TData[lstF12TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Pads through the last row of the page.
                                for (int i = tempLineCount; i <= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AA24P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }
                            }
                        }

                        // Final output: pad, total, new page.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == false)
                        {
                            if (prtParam.bAllTotalOPT && lstF12TData.Count > 0)
                            {
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF12TNotNull(lstF12TData[lstF12TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Here the advance at the last-but-one row is unconditional and
                                // leaves nCurrentPage unchanged.
                                if (curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1)
                                {
                                    UpdateLineInPage(ref curRowCount);
                                }

                                // Pads up to the row before the total.
                                for (int i = tempLineCount; i < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AA24P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }

                                resultStrFieldMoney = string.Empty;
                                if (lstF12TData.Count > 0)
                                {
                                    // Grand total taken from the first money column.
                                    resultStrFieldMoney = GetCurrencyAsString(matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[0]], true);
                                }

                                // Total row with the label in the second argument and the amount
                                // in the fifth.
                                AddC0AA24P("0", "計", string.Empty, string.Empty, resultStrFieldMoney, "4");
                            }
                            // Starts the next Excel page.
                            AddExcelNewPage();
                        }

                        break;
                    }
                //手形借入金
                case 17:
                case 3900:
                    {
                        // Block with a thirteen-argument writer and two period dates.
                        F17TPreValue = null;
                        for (int i = 0; i < lstF17TData.Count; i++)
                        {
                            AccOpt8DAL.F17T hideResult = new AccOpt8DAL.F17T();

                            if (i > 0 && IsF17TNotNull(lstF17TData[i - 1])
                                && nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = true;
                            }

                            // F17T_Money drives the zero skip.
                            if (IsF17TNotNull(lstF17TData[i]))
                            {
                                if (lstF17TData[i].F17T_Money == 0 && prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (lstF17TData[i].F17T_Money == 0)
                                    {
                                        if (prtParam.nZeroLineOPT == 0)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF17TData[i].F17T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 1)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF17TData[i].F17T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 2)
                                        {
                                            resultStrFieldMoney = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        resultStrFieldMoney = GetCurrencyAsString(lstF17TData[i].F17T_Money, true);
                                    }
                                }
                            }
                            else
                            {
                                // Records that fail the null check are dropped under option 0 and
                                // written blank otherwise.
                                if (prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    resultStrFieldMoney = string.Empty;
                                }
                            }

                            //最初の1行印字
                            if (i == 0)
                            {
                                F17TPreValue = lstF17TData[i];
                                // First row with both period dates converted through
                                // ConvertToDateTime with EDateTypeSura and stripped of periods.
                                AddC0AF14P(lstF17TData[i].F17T_LineNo.ToString(), lstF17TData[i].F17T_Number.ToString(), string.Empty,
                                    lstF17TData[i].F17T_Kind, lstF17TData[i].F17T_Use, lstF17TData[i].F17T_Place,
                                    lstF17TData[i].F17T_Name, lstF17TData[i].F17T_Address,
                                    Common.ConvertToDateTime(lstF17TData[i].F17T_P_Start.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    Common.ConvertToDateTime(lstF17TData[i].F17T_P_End.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    resultStrFieldMoney, lstF17TData[i].F17T_Tekiyo, "0");

                                // First subtotal slot.
                                miniTotal1.Add(0);
                                UpdateLineInPage(ref curRowCount);
                            }
                            else
                            {
                                // Late base when index 0 was skipped.
                                if (F17TPreValue == null
                                    && !(i > lstF17TData.Count))
                                {
                                    F17TPreValue = lstF17TData[i - 1];
                                    strGokei = GetGokeiString(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, strTLMTFieldNo, i);
                                    miniTotal1.Add(0);
                                }

                                // A true result closes the previous group.
                                if (F17TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID,
                                            F17TPreValue, lstF17TData[i], ref hideResult, strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true) == true)
                                {
                                    if (prtParam.bMiniTotalOPT)
                                    {
                                        // The subtotal value test is the same as in the other
                                        // single-amount blocks.
                                        if (!(prtParam.nZeroLineOPT == 0 && !(miniTotal1[nMinitotalArrayCounter] != 0))
                                            && IsF17TNotNull(lstF17TData[i - 1]) == true
                                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                                            && (prtParam.nZeroLineOPT != 0 || miniTotal1[nMinitotalArrayCounter] != 0)))
                                        {
                                            // Thirteen-argument writer: the subtotal label is the
                                            // third argument and the amount the eleventh.
                                            AddC0AF14P("0", string.Empty, "小  計", string.Empty, string.Empty,
                                                string.Empty, string.Empty, string.Empty, string.Empty,
                                                string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), string.Empty, "4");

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        // The counter advances even when the row is suppressed.
                                        nMinitotalArrayCounter++;
                                    }

                                    // Control-row test on the previous record's list data or the
                                    // Excel look-back.
                                    if (((AccOpt8BLL.UchiwakeData_BLL.CheckNullData(ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID, F17TPreValue.GetListData())
                                        && curRowCount != 0))
                                        || (isNewLine == true && (nType == ETypePrint.ETypeExcel) && curRowCount != 0))
                                    {

                                        //制御文字の処理
                                        if (prtParam.nCtlfOPT == 1)
                                        {
                                            // A single control row with all eleven value arguments
                                            // empty.
                                            AddC0AF14P("0", string.Empty, string.Empty, string.Empty,
                                                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                    string.Empty, string.Empty, string.Empty, "1");

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        if (prtParam.nCtlfOPT == 2)
                                        {
                                            //明細行最大まで制御文字の印字
                                            for (int j = curRowCount; j < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt; j++)
                                            {
                                                // Control rows to the page end.
                                                AddC0AF14P("0", string.Empty, string.Empty, string.Empty,
                                                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                string.Empty, string.Empty, string.Empty, "1");

                                                UpdateLineInPage(ref curRowCount);
                                                isMinitotalPage = true;
                                            }
                                        }
                                    }

                                    // Clears the look-back flag after the break.
                                    if (nType == ETypePrint.ETypeExcel && isNewLine == true)
                                    {
                                        isNewLine = false;
                                    }
                                }

                                //最少判定
                                F17TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, F17TPreValue, lstF17TData[i], ref hideResult
                                    , strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true);

                                // The base advances after both comparisons.
                                F17TPreValue = lstF17TData[i];
                                // Both period dates come from the current record, not hideResult,
                                // so they print on every row whatever the comparison decided.
                                AddC0AF14P(lstF17TData[i].F17T_LineNo.ToString(), hideResult.F17T_Number,
                                    string.Empty, hideResult.F17T_Kind, hideResult.F17T_Use, hideResult.F17T_Place,
                                    hideResult.F17T_Name, hideResult.F17T_Address,
                                    Common.ConvertToDateTime(lstF17TData[i].F17T_P_Start.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    Common.ConvertToDateTime(lstF17TData[i].F17T_P_End.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    resultStrFieldMoney, hideResult.F17T_Tekiyo, "0");

                                // Counts the detail row.
                                UpdateLineInPage(ref curRowCount);
                                isMinitotalPage = false;

                                //明細行最大に達した場合
                                if (curRowCount >= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt)
                                {
                                    // Page wrap.
                                    curRowCount = 0;
                                }
                            }

                            //合計用額
                            for (int j = 0; j < nMoneyIndexList.Count; j++)
                            {
                                // Grand total by money column.
                                matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[j]] += lstF17TData[i].F17T_Money;

                                if (nMinitotalArrayCounter < miniTotal1.Count)
                                {
                                    // Guarded subtotal update.
                                    miniTotal1[nMinitotalArrayCounter] += lstF17TData[i].F17T_Money;
                                }
                            }
                        }

                        //小計
                        if ((prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter && IsF17TNotNull(lstF17TData[lstF17TData.Count - 1]))
                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                            && prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter))
                        {
                            // Flags the uncounted trailing subtotal in Excel mode.
                            if (nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = false;
                                isSpecialCord = true;
                            }

                            // Trailing subtotal, label third and amount eleventh.
                            AddC0AF14P("0", string.Empty, "小  計", string.Empty, string.Empty,
                                 string.Empty, string.Empty, string.Empty, string.Empty,
                                 string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), string.Empty, "4");
                        }

                        // Temp-file padding only.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == true)
                        {
                            if (prtParam.bAllTotalOPT && lstF17TData.Count > 0)
                            {
                                // Padding start: a full page is counted as 0, plus one row for the
                                // trailing subtotal.
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF17TNotNull(lstF17TData[lstF17TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Inclusive padding to the page end.
                                for (int i = tempLineCount; i <= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AF14P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }
                            }
                        }

                        // Final Excel output for this block.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == false)
                        {
                            if (prtParam.bAllTotalOPT && lstF17TData.Count > 0)
                            {
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF17TNotNull(lstF17TData[lstF17TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // The advance at the last-but-one row applies only with a trailing
                                // subtotal, as in case 4.
                                if (curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1 & isSpecialCord == true)
                                {
                                    UpdateLineInPage(ref curRowCount);
                                }

                                // Padding leaves one row for the total.
                                for (int i = tempLineCount; i < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AF14P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }

                                // The grand-total text is rebuilt from matrixTotal.
                                resultStrFieldMoney = string.Empty;
                                if (lstF17TData.Count > 0)
                                {
                                    resultStrFieldMoney = GetCurrencyAsString(matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[0]], true);
                                }

                                // Total row in the thirteen-argument layout.
                                AddC0AF14P("0", string.Empty, "計", string.Empty, string.Empty,
                                            string.Empty, string.Empty, string.Empty, string.Empty,
                                            string.Empty, resultStrFieldMoney, string.Empty, "4");
                            }
                            // New Excel page.
                            AddExcelNewPage();
                        }
                        break;
                    }
                //手形貸付金
                case 18:
                case 4000:
                    {
                        // Block with a ten-argument writer whose label position depends on
                        // bR60301Format.
                        F18TPreValue = null;
                        for (int i = 0; i < lstF18TData.Count; i++)
                        {
                            AccOpt8DAL.F18T hideResult = new AccOpt8DAL.F18T();

                            if (i > 0 && IsF18TNotNull(lstF18TData[i - 1])
                                && nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = true;
                            }

                            // F18T_Money drives the zero skip.
                            if (IsF18TNotNull(lstF18TData[i]))
                            {
                                if (lstF18TData[i].F18T_Money == 0 && prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (lstF18TData[i].F18T_Money == 0)
                                    {
                                        if (prtParam.nZeroLineOPT == 0)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF18TData[i].F18T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 1)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF18TData[i].F18T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 2)
                                        {
                                            resultStrFieldMoney = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        resultStrFieldMoney = GetCurrencyAsString(lstF18TData[i].F18T_Money, true);
                                    }
                                }
                            }
                            else
                            {
                                if (prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    resultStrFieldMoney = string.Empty;
                                }
                            }

                            //最初の1行印字
                            if (i == 0)
                            {
                                F18TPreValue = lstF18TData[i];
                                // First row with the pay date converted and stripped of periods.
                                AddC0AF24P(lstF18TData[i].F18T_LineNo.ToString(), lstF18TData[i].F18T_Number.ToString(), string.Empty,
                                    lstF18TData[i].F18T_Name, lstF18TData[i].F18T_Address,
                                    Common.ConvertToDateTime(lstF18TData[i].F18T_PayDate.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    resultStrFieldMoney, lstF18TData[i].F18T_Deal,
                                    lstF18TData[i].F18T_Tekiyo, "0");
                                // First subtotal slot.
                                miniTotal1.Add(0);
                                UpdateLineInPage(ref curRowCount);
                            }
                            else
                            {
                                // Late base when index 0 was skipped.
                                if (F18TPreValue == null
                                    && !(i > lstF18TData.Count))
                                {
                                    F18TPreValue = lstF18TData[i - 1];
                                    strGokei = GetGokeiString(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, strTLMTFieldNo, i);
                                    miniTotal1.Add(0);
                                }

                                // The this. prefix changes nothing; the call behaves like the
                                // other comparison calls.
                                if (this.F18TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID,
                                            F18TPreValue, lstF18TData[i], ref hideResult, strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true) == true)
                                {
                                    if (prtParam.bMiniTotalOPT)
                                    {
                                        if (!(prtParam.nZeroLineOPT == 0 && !(miniTotal1[nMinitotalArrayCounter] != 0))
                                            && IsF18TNotNull(lstF18TData[i - 1]) == true
                                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                                            && (prtParam.nZeroLineOPT != 0 || miniTotal1[nMinitotalArrayCounter] != 0)))
                                        {
                                            // bR60301Format puts the subtotal label in the second
                                            // argument, otherwise it goes in the fifth. The amount
                                            // is the seventh argument either way.
                                            if (bR60301Format == true)
                                            {
                                                AddC0AF24P("0", "小  計", string.Empty, string.Empty, string.Empty,
                                                    string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), string.Empty,
                                                    string.Empty, "4");
                                            }
                                            else
                                            {
                                                AddC0AF24P("0", string.Empty, string.Empty, string.Empty, "小  計",
                                                    string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), string.Empty,
                                                    string.Empty, "4");
                                            }

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        // Advances to the next group.
                                        nMinitotalArrayCounter++;
                                    }

                                    // Control-row test.
                                    if (((AccOpt8BLL.UchiwakeData_BLL.CheckNullData(ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID, F18TPreValue.GetListData())
                                        && curRowCount != 0))
                                        || (isNewLine == true && (nType == ETypePrint.ETypeExcel) && curRowCount != 0))
                                    {

                                        //制御文字の処理
                                        if (prtParam.nCtlfOPT == 1)
                                        {
                                            // A single control row.
                                            AddC0AF24P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                    string.Empty, string.Empty, "1");

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        if (prtParam.nCtlfOPT == 2)
                                        {
                                            //明細行最大まで制御文字の印字
                                            for (int j = curRowCount; j < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt; j++)
                                            {
                                                // Control rows to the page end.
                                                AddC0AF24P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                string.Empty, string.Empty, "1");

                                                UpdateLineInPage(ref curRowCount);
                                                isMinitotalPage = true;
                                            }
                                        }
                                    }

                                    // Clears the look-back flag.
                                    if (nType == ETypePrint.ETypeExcel && isNewLine == true)
                                    {
                                        isNewLine = false;
                                    }
                                }

                                //最少判定
                                F18TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, F18TPreValue, lstF18TData[i], ref hideResult
                                    , strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true);

                                // The base advances.
                                F18TPreValue = lstF18TData[i];
                                // The pay date comes from the current record on every row; the
                                // other text columns come from hideResult.
                                AddC0AF24P(lstF18TData[i].F18T_LineNo.ToString(), hideResult.F18T_Number, string.Empty, hideResult.F18T_Name,
                                    hideResult.F18T_Address, Common.ConvertToDateTime(lstF18TData[i].F18T_PayDate.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    resultStrFieldMoney, hideResult.F18T_Deal, hideResult.F18T_Tekiyo, "0"
                                    );

                                // Counts the detail row.
                                UpdateLineInPage(ref curRowCount);
                                isMinitotalPage = false;

                                //明細行最大に達した場合
                                if (curRowCount >= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt)
                                {
                                    // Page wrap.
                                    curRowCount = 0;
                                }
                            }

                            //合計用額
                            for (int j = 0; j < nMoneyIndexList.Count; j++)
                            {
                                // Grand total by money column.
                                matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[j]] += lstF18TData[i].F18T_Money;

                                if (nMinitotalArrayCounter < miniTotal1.Count)
                                {
                                    // Guarded subtotal update.
                                    miniTotal1[nMinitotalArrayCounter] += lstF18TData[i].F18T_Money;
                                }
                            }
                        }

                        //小計
                        if ((prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter && IsF18TNotNull(lstF18TData[lstF18TData.Count - 1]))
                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                            && prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter))
                        {
                            if (nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = false;
                                isSpecialCord = true;
                            }

                            // Trailing subtotal with the same label placement rule as at breaks.
                            if (bR60301Format == true)
                            {
                                AddC0AF24P("0", "小  計", string.Empty, string.Empty, string.Empty,
                                    string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), string.Empty,
                                    string.Empty, "4");
                            }
                            else
                            {
                                AddC0AF24P("0", string.Empty, string.Empty, string.Empty, "小  計",
                                    string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false),
                                    string.Empty, string.Empty, "4");
                            }
                        }

                        // Temp-file padding only.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == true)
                        {
                            if (prtParam.bAllTotalOPT && lstF18TData.Count > 0)
                            {
                                // Padding start, computed as in the other blocks.
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF18TNotNull(lstF18TData[lstF18TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Inclusive padding to the page end.
                                for (int i = tempLineCount; i <= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AF24P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                    string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }
                            }
                        }

                        // Final Excel output.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == false)
                        {
                            if (prtParam.bAllTotalOPT && lstF18TData.Count > 0)
                            {
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF18TNotNull(lstF18TData[lstF18TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Advance at the last-but-one row only with a trailing subtotal.
                                if (curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1 & isSpecialCord == true)
                                {
                                    UpdateLineInPage(ref curRowCount);
                                }

                                // Padding leaves the last row for the total.
                                for (int i = tempLineCount; i < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AF24P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                    string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }

                                resultStrFieldMoney = string.Empty;
                                if (lstF18TData.Count > 0)
                                {
                                    // First money column's grand total.
                                    resultStrFieldMoney = GetCurrencyAsString(matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[0]], true);
                                }
                                // The total label follows the same placement rule as the subtotal
                                // label.
                                if (bR60301Format == true)
                                {
                                    AddC0AF24P("0", "計", string.Empty, string.Empty, string.Empty,
                                            string.Empty, resultStrFieldMoney, string.Empty, string.Empty, "4");
                                }
                                else
                                {
                                    AddC0AF24P("0", string.Empty, string.Empty, string.Empty, "計",
                                            string.Empty, resultStrFieldMoney, string.Empty, string.Empty, "4");
                                }
                            }
                            // New Excel page.
                            AddExcelNewPage();
                        }
                        break;
                    }
                //賞与引当金
                case 19:
                case 4100:
                    {
                        // Block with four dates and a thirteen-argument writer.
                        F19TPreValue = null;
                        for (int i = 0; i < lstF19TData.Count; i++)
                        {
                            AccOpt8DAL.F19T hideResult = new AccOpt8DAL.F19T();

                            if (i > 0 && IsF19TNotNull(lstF19TData[i - 1])
                                && nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = true;
                            }

                            // F19T_Money drives the zero skip.
                            if (IsF19TNotNull(lstF19TData[i]))
                            {
                                if (lstF19TData[i].F19T_Money == 0 && prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (lstF19TData[i].F19T_Money == 0)
                                    {
                                        if (prtParam.nZeroLineOPT == 0)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF19TData[i].F19T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 1)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF19TData[i].F19T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 2)
                                        {
                                            resultStrFieldMoney = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        resultStrFieldMoney = GetCurrencyAsString(lstF19TData[i].F19T_Money, true);
                                    }
                                }
                            }
                            else
                            {
                                if (prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    resultStrFieldMoney = string.Empty;
                                }
                            }

                            //最初の1行印字
                            if (i == 0)
                            {
                                F19TPreValue = lstF19TData[i];
                                // Four dates are converted, the two K dates and the two P dates,
                                // each through ConvertToDateTime with EDateTypeSura and stripped
                                // of periods.
                                AddC0AF34P(lstF19TData[i].F19T_LineNo.ToString(), lstF19TData[i].F19T_Number.ToString(), string.Empty,
                                    lstF19TData[i].F19T_Kind, lstF19TData[i].F19T_Name, lstF19TData[i].F19T_Address,
                                    Common.ConvertToDateTime(lstF19TData[i].F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    Common.ConvertToDateTime(lstF19TData[i].F19T_K_End.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    Common.ConvertToDateTime(lstF19TData[i].F19T_P_Start.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    Common.ConvertToDateTime(lstF19TData[i].F19T_P_End1.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    resultStrFieldMoney, lstF19TData[i].F19T_Tekiyo, "0");

                                // First subtotal slot.
                                miniTotal1.Add(0);
                                UpdateLineInPage(ref curRowCount);
                            }
                            else
                            {
                                // Late base when index 0 was skipped.
                                if (F19TPreValue == null
                                    && !(i > lstF19TData.Count))
                                {
                                    F19TPreValue = lstF19TData[i - 1];
                                    strGokei = GetGokeiString(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, strTLMTFieldNo, i);
                                    miniTotal1.Add(0);
                                }

                                // Break check against the previous record.
                                if (F19TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID,
                                           F19TPreValue, lstF19TData[i], ref hideResult, strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true) == true)
                                {
                                    if (prtParam.bMiniTotalOPT)
                                    {
                                        // The same subtotal value test as the other single-amount
                                        // blocks.
                                        if (!(prtParam.nZeroLineOPT == 0 && !(miniTotal1[nMinitotalArrayCounter] != 0))
                                            && IsF19TNotNull(lstF19TData[i - 1]) == true
                                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                                            && (prtParam.nZeroLineOPT != 0 || miniTotal1[nMinitotalArrayCounter] != 0)))
                                        {
                                            // Subtotal row with the label third and the amount
                                            // eleventh.
                                            AddC0AF34P("0", string.Empty, "小  計", string.Empty, string.Empty,
                                                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), string.Empty, "4");

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        // Advances the counter.
                                        nMinitotalArrayCounter++;
                                    }

                                    // Control-row test.
                                    if (((AccOpt8BLL.UchiwakeData_BLL.CheckNullData(ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID, F19TPreValue.GetListData())
                                        && curRowCount != 0))
                                        || (isNewLine == true && (nType == ETypePrint.ETypeExcel) && curRowCount != 0))
                                    {

                                        //制御文字の処理
                                        if (prtParam.nCtlfOPT == 1)
                                        {
                                            // A single control row.
                                            AddC0AF34P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                    string.Empty, string.Empty, string.Empty,
                                                    string.Empty, string.Empty, string.Empty, "1");

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        if (prtParam.nCtlfOPT == 2)
                                        {
                                            //明細行最大まで制御文字の印字
                                            for (int j = curRowCount; j < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt; j++)
                                            {
                                                // Control rows to the page end.
                                                AddC0AF34P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                string.Empty, string.Empty, string.Empty,
                                                string.Empty, string.Empty, string.Empty, "1");

                                                UpdateLineInPage(ref curRowCount);
                                                isMinitotalPage = true;
                                            }
                                        }
                                    }

                                    // Clears the look-back flag.
                                    if (nType == ETypePrint.ETypeExcel && isNewLine == true)
                                    {
                                        isNewLine = false;
                                    }
                                }

                                //最少判定
                                F19TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, F19TPreValue, lstF19TData[i], ref hideResult
                                    , strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true);

                                // The base advances.
                                F19TPreValue = lstF19TData[i];
                                // All four dates come from the current record, so they are never
                                // hidden by the comparison.
                                AddC0AF34P(lstF19TData[i].F19T_LineNo.ToString(), hideResult.F19T_Number,
                                    string.Empty, hideResult.F19T_Kind, hideResult.F19T_Name, hideResult.F19T_Address,
                                    Common.ConvertToDateTime(lstF19TData[i].F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    Common.ConvertToDateTime(lstF19TData[i].F19T_K_End.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    Common.ConvertToDateTime(lstF19TData[i].F19T_P_Start.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    Common.ConvertToDateTime(lstF19TData[i].F19T_P_End1.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty),
                                    resultStrFieldMoney, hideResult.F19T_Tekiyo, "0");

                                // Counts the detail row.
                                UpdateLineInPage(ref curRowCount);
                                isMinitotalPage = false;

                                //明細行最大に達した場合
                                if (curRowCount >= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt)
                                {
                                    // Page wrap.
                                    curRowCount = 0;
                                }
                            }

                            //合計用額
                            for (int j = 0; j < nMoneyIndexList.Count; j++)
                            {
                                // Grand total by money column.
                                matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[j]] += lstF19TData[i].F19T_Money;

                                if (nMinitotalArrayCounter < miniTotal1.Count)
                                {
                                    // Guarded subtotal update.
                                    miniTotal1[nMinitotalArrayCounter] += lstF19TData[i].F19T_Money;
                                }
                            }
                        }

                        //小計
                        if ((prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter && IsF19TNotNull(lstF19TData[lstF19TData.Count - 1]))
                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                            && prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter))
                        {
                            // Flags the trailing subtotal in Excel mode.
                            if (nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = false;
                                isSpecialCord = true;
                            }

                            // Trailing subtotal row.
                            AddC0AF34P("0", string.Empty, "小  計", string.Empty, string.Empty,
                                 string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                 GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), string.Empty, "4");
                        }

                        // Temp-file padding only.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == true)
                        {
                            if (prtParam.bAllTotalOPT && lstF19TData.Count > 0)
                            {
                                // Padding start.
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF19TNotNull(lstF19TData[lstF19TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Inclusive padding.
                                for (int i = tempLineCount; i <= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AF34P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }
                            }
                        }

                        // Final Excel output.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == false)
                        {
                            if (prtParam.bAllTotalOPT && lstF19TData.Count > 0)
                            {
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF19TNotNull(lstF19TData[lstF19TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Advance only with a trailing subtotal.
                                if (curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1 & isSpecialCord == true)
                                {
                                    UpdateLineInPage(ref curRowCount);
                                }

                                // Padding leaves one row for the total.
                                for (int i = tempLineCount; i < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AF34P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }

                                resultStrFieldMoney = string.Empty;
                                if (lstF19TData.Count > 0)
                                {
                                    // First money column's grand total.
                                    resultStrFieldMoney = GetCurrencyAsString(matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[0]], true);
                                }

                                // Total row.
                                AddC0AF34P("0", string.Empty, "計", string.Empty, string.Empty,
                                            string.Empty, string.Empty, string.Empty, string.Empty,
                                            string.Empty, resultStrFieldMoney, string.Empty, "4");
                            }
                            // New Excel page.
                            AddExcelNewPage();
                        }
                        break;
                    }
                //賞与引当繰返額
                case 20:
                case 4200:
                    {
                        // Block with a nine-argument writer.
                        F20TPreValue = null;
                        for (int i = 0; i < lstF20TData.Count; i++)
                        {
                            AccOpt8DAL.F20T hideResult = new AccOpt8DAL.F20T();

                            if (i > 0 && IsF20TNotNull(lstF20TData[i - 1])
                                && nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = true;
                            }

                            // F20T_Money drives the zero skip.
                            if (IsF20TNotNull(lstF20TData[i]))
                            {
                                if (lstF20TData[i].F20T_Money == 0 && prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (lstF20TData[i].F20T_Money == 0)
                                    {
                                        if (prtParam.nZeroLineOPT == 0)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF20TData[i].F20T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 1)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF20TData[i].F20T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 2)
                                        {
                                            resultStrFieldMoney = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        resultStrFieldMoney = GetCurrencyAsString(lstF20TData[i].F20T_Money, true);
                                    }
                                }
                            }
                            else
                            {
                                if (prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    resultStrFieldMoney = string.Empty;
                                }
                            }

                            // Index 0 is written in full from its own fields; later indices go
                            // through the break check.
                            if (i == 0)
                            {
                                F20TPreValue = lstF20TData[i];
                                // First row with the kind, deal, name and address taken directly
                                // from the record.
                                AddC0AG14P(lstF20TData[i].F20T_LineNo.ToString(), lstF20TData[i].F20T_Number.ToString(), string.Empty, lstF20TData[i].F20T_Kind,
                                    lstF20TData[i].F20T_Deal, lstF20TData[i].F20T_Name, lstF20TData[i].F20T_Address,
                                    resultStrFieldMoney, "0");
                                // First subtotal slot.
                                miniTotal1.Add(0);
                                UpdateLineInPage(ref curRowCount);
                            }
                            else
                            {
                                // Late base when index 0 was skipped.
                                if (F20TPreValue == null
                                    && !(i > lstF20TData.Count))
                                {
                                    F20TPreValue = lstF20TData[i - 1];
                                    strGokei = GetGokeiString(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, strTLMTFieldNo, i);
                                    miniTotal1.Add(0);
                                }

                                // Break check.
                                if (F20TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID,
                                            F20TPreValue, lstF20TData[i], ref hideResult, strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true) == true)
                                {
                                    if (prtParam.bMiniTotalOPT)
                                    {
                                        // The same subtotal value test as the other single-amount
                                        // blocks.
                                        if (!(prtParam.nZeroLineOPT == 0 && !(miniTotal1[nMinitotalArrayCounter] != 0))
                                            && IsF20TNotNull(lstF20TData[i - 1]) == true
                                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                                            && (prtParam.nZeroLineOPT != 0 || miniTotal1[nMinitotalArrayCounter] != 0)))
                                        {
                                            // Nine-argument writer: the subtotal label is third
                                            // and the amount eighth.
                                            AddC0AG14P("0", string.Empty, "小  計", string.Empty, string.Empty,
                                                string.Empty, string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), "4");

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        // Advances the counter.
                                        nMinitotalArrayCounter++;
                                    }

                                    // Control-row test.
                                    if (((AccOpt8BLL.UchiwakeData_BLL.CheckNullData(ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID, F20TPreValue.GetListData())
                                        && curRowCount != 0))
                                        || (isNewLine == true && (nType == ETypePrint.ETypeExcel) && curRowCount != 0))
                                    {

                                        //制御文字の処理
                                        if (prtParam.nCtlfOPT == 1)
                                        {
                                            // A single control row.
                                            AddC0AG14P("0", string.Empty, string.Empty, string.Empty,
                                                        string.Empty, string.Empty, string.Empty, string.Empty, "1");

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        if (prtParam.nCtlfOPT == 2)
                                        {
                                            //明細行最大まで制御文字の印字
                                            for (int j = curRowCount; j < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt; j++)
                                            {
                                                // Control rows to the page end.
                                                AddC0AG14P("0", string.Empty, string.Empty, string.Empty,
                                                        string.Empty, string.Empty, string.Empty, string.Empty, "1");

                                                UpdateLineInPage(ref curRowCount);
                                                isMinitotalPage = true;
                                            }
                                        }
                                    }

                                    // Clears the look-back flag.
                                    if (nType == ETypePrint.ETypeExcel && isNewLine == true)
                                    {
                                        isNewLine = false;
                                    }
                                }

                                //最少判定
                                F20TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, F20TPreValue, lstF20TData[i], ref hideResult
                                    , strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true);

                                // The base advances.
                                F20TPreValue = lstF20TData[i];
                                // Detail row from hideResult columns, the record's line number and
                                // the formatted amount.
                                AddC0AG14P(lstF20TData[i].F20T_LineNo.ToString(), hideResult.F20T_Number, string.Empty,
                                    hideResult.F20T_Kind, hideResult.F20T_Deal, hideResult.F20T_Name,
                                    hideResult.F20T_Address, resultStrFieldMoney, "0");

                                // Counts the detail row.
                                UpdateLineInPage(ref curRowCount);
                                isMinitotalPage = false;

                                //明細行最大に達した場合
                                if (curRowCount >= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt)
                                {
                                    // Page wrap.
                                    curRowCount = 0;
                                }
                            }

                            //合計用額
                            for (int j = 0; j < nMoneyIndexList.Count; j++)
                            {
                                // Grand total by money column.
                                matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[j]] += lstF20TData[i].F20T_Money;

                                if (nMinitotalArrayCounter < miniTotal1.Count)
                                {
                                    // Guarded subtotal update.
                                    miniTotal1[nMinitotalArrayCounter] += lstF20TData[i].F20T_Money;
                                }
                            }
                        }

                        //小計
                        if ((prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter && IsF20TNotNull(lstF20TData[lstF20TData.Count - 1]))
                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                            && prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter))
                        {
                            // Flags the trailing subtotal.
                            if (nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = false;
                                isSpecialCord = true;
                            }

                            // Trailing subtotal row.
                            AddC0AG14P("0", string.Empty, "小  計", string.Empty, string.Empty, string.Empty, string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), "4");
                        }

                        // Temp-file padding only.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == true)
                        {
                            if (prtParam.bAllTotalOPT && lstF20TData.Count > 0)
                            {
                                // Padding start.
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF20TNotNull(lstF20TData[lstF20TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Inclusive padding.
                                for (int i = tempLineCount; i <= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AG14P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }
                            }
                        }

                        // Final Excel output.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == false)
                        {
                            if (prtParam.bAllTotalOPT && lstF20TData.Count > 0)
                            {
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF20TNotNull(lstF20TData[lstF20TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Advance only with a trailing subtotal.
                                if (curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1 & isSpecialCord == true)
                                {
                                    UpdateLineInPage(ref curRowCount);
                                }

                                // Padding leaves one row for the total.
                                for (int i = tempLineCount; i < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AG14P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }

                                resultStrFieldMoney = string.Empty;
                                if (lstF20TData.Count > 0)
                                {
                                    // First money column's grand total.
                                    resultStrFieldMoney = GetCurrencyAsString(matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[0]], true);
                                }

                                // Total row.
                                AddC0AG14P("0", string.Empty, "計", string.Empty, string.Empty, string.Empty, string.Empty, resultStrFieldMoney, "4");
                            }

                            // New Excel page.
                            AddExcelNewPage();
                        }

                        // Preview output binds the rows through the edit ID, as in the case 5
                        // block.
                        if (nType != ETypePrint.ETypeExcel)
                        {
                            prtPreview.SetDataSource(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID);
                        }
                        break;
                    }
                //賞与未払金
                case 21:
                case 4300:
                    {
                        // Second block using a nine-argument writer, AddC0AG24P.
                        F21TPreValue = null;
                        for (int i = 0; i < lstF21TData.Count; i++)
                        {
                            AccOpt8DAL.F21T hideResult = new AccOpt8DAL.F21T();

                            if (i > 0 && IsF21TNotNull(lstF21TData[i - 1])
                                 && nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = true;
                            }

                            // F21T_Money drives the zero skip.
                            if (IsF21TNotNull(lstF21TData[i]))
                            {
                                if (lstF21TData[i].F21T_Money == 0 && prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (lstF21TData[i].F21T_Money == 0)
                                    {
                                        if (prtParam.nZeroLineOPT == 0)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF21TData[i].F21T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 1)
                                        {
                                            resultStrFieldMoney = GetCurrencyAsString(lstF21TData[i].F21T_Money, true);
                                        }
                                        else if (prtParam.nZeroLineOPT == 2)
                                        {
                                            resultStrFieldMoney = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        resultStrFieldMoney = GetCurrencyAsString(lstF21TData[i].F21T_Money, true);
                                    }
                                }
                            }
                            else
                            {
                                if (prtParam.nZeroLineOPT == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    resultStrFieldMoney = string.Empty;
                                }
                            }

                            //最初の1行印字
                            if (i == 0)
                            {
                                F21TPreValue = lstF21TData[i];
                                // First row written from the record's own fields.
                                AddC0AG24P(lstF21TData[i].F21T_LineNo.ToString(), lstF21TData[i].F21T_Number.ToString(), string.Empty, lstF21TData[i].F21T_Kind,
                                    lstF21TData[i].F21T_Deal, lstF21TData[i].F21T_Name, lstF21TData[i].F21T_Address,
                                    resultStrFieldMoney, "0");
                                // First subtotal slot.
                                miniTotal1.Add(0);
                                UpdateLineInPage(ref curRowCount);
                            }
                            else
                            {
                                // Late base when index 0 was skipped.
                                if (F21TPreValue == null
                                    && !(i > lstF21TData.Count))
                                {
                                    F21TPreValue = lstF21TData[i - 1];
                                    strGokei = GetGokeiString(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, strTLMTFieldNo, i);
                                    miniTotal1.Add(0);
                                }

                                // Break check.
                                if (F21TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID,
                                            F21TPreValue, lstF21TData[i], ref hideResult, strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true) == true)
                                {
                                    if (prtParam.bMiniTotalOPT)
                                    {
                                        // The same subtotal value test as the other single-amount
                                        // blocks.
                                        if (!(prtParam.nZeroLineOPT == 0 && !(miniTotal1[nMinitotalArrayCounter] != 0))
                                            && IsF21TNotNull(lstF21TData[i - 1]) == true
                                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                                            && (prtParam.nZeroLineOPT != 0 || miniTotal1[nMinitotalArrayCounter] != 0)))
                                        {
                                            // Subtotal row with the label third and the amount
                                            // eighth.
                                            AddC0AG24P("0", string.Empty, "小  計", string.Empty, string.Empty,
                                                string.Empty, string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), "4");
                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        // Advances the counter.
                                        nMinitotalArrayCounter++;
                                    }

                                    // Control-row test.
                                    if (((AccOpt8BLL.UchiwakeData_BLL.CheckNullData(ADX8Dlg.lstKUIT[nUtiwakeID - 1].KUIT_EditID, F21TPreValue.GetListData())
                                        && curRowCount != 0))
                                        || (isNewLine == true && (nType == ETypePrint.ETypeExcel) && curRowCount != 0))
                                    {

                                        //制御文字の処理
                                        if (prtParam.nCtlfOPT == 1)
                                        {
                                            // A single control row.
                                            AddC0AG24P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                    string.Empty, "1");

                                            UpdateLineInPage(ref curRowCount);
                                            isMinitotalPage = true;
                                        }

                                        if (prtParam.nCtlfOPT == 2)
                                        {
                                            //明細行最大まで制御文字の印字
                                            for (int j = curRowCount; j < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt; j++)
                                            {
                                                // Control rows to the page end.
                                                AddC0AG24P("0", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                                    string.Empty, "1");

                                                UpdateLineInPage(ref curRowCount);
                                                isMinitotalPage = true;
                                            }
                                        }

                                        // Here the look-back reset sits inside the control-row
                                        // block, so isNewLine is cleared only when that block ran.
                                        // Otherwise it stays raised into later records and the
                                        // trailing-subtotal test.
                                        if (nType == ETypePrint.ETypeExcel && isNewLine == true)
                                        {
                                            isNewLine = false;
                                        }
                                    }
                                }

                                //最少判定
                                F21TSameValue(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID, F21TPreValue, lstF21TData[i], ref hideResult
                                    ,strTLMTFieldNo, (curRowCount != 0 && !isMinitotalPage) ? false : true);

                                // The base advances.
                                F21TPreValue = lstF21TData[i];
                                // Detail row built from hideResult.
                                AddC0AG24P(lstF21TData[i].F21T_LineNo.ToString(), hideResult.F21T_Number, string.Empty,
                                    hideResult.F21T_Kind, hideResult.F21T_Deal, hideResult.F21T_Name,
                                    hideResult.F21T_Address, resultStrFieldMoney, "0");

                                // Counts the detail row.
                                UpdateLineInPage(ref curRowCount);
                                isMinitotalPage = false;

                                //明細行最大に達した場合
                                if (curRowCount >= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt)
                                {
                                    // Page wrap.
                                    curRowCount = 0;
                                }
                            }

                            //合計用額
                            for (int j = 0; j < nMoneyIndexList.Count; j++)
                            {
                                // Grand total by money column.
                                matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[j]] += lstF21TData[i].F21T_Money;

                                if (nMinitotalArrayCounter < miniTotal1.Count)
                                {
                                    // Guarded subtotal update.
                                    miniTotal1[nMinitotalArrayCounter] += lstF21TData[i].F21T_Money;
                                }
                            }
                        }

                        //小計
                        if ((prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter && IsF21TNotNull(lstF21TData[lstF21TData.Count - 1]))
                            || (isNewLine == true && (nType == ETypePrint.ETypeExcel)
                            && prtParam.bMiniTotalOPT && miniTotal1.Count > nMinitotalArrayCounter))
                        {
                            // Flags the trailing subtotal.
                            if (nType == ETypePrint.ETypeExcel)
                            {
                                isNewLine = false;
                                isSpecialCord = true;
                            }

                            // Trailing subtotal row.
                            AddC0AG24P("0", string.Empty, "小  計", string.Empty, string.Empty, string.Empty, string.Empty, GetCurrencyAsString(miniTotal1[nMinitotalArrayCounter], false), "4");
                        }

                        // Temp-file padding only.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == true)
                        {
                            if (prtParam.bAllTotalOPT && lstF21TData.Count > 0)
                            {
                                // Padding start.
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF21TNotNull(lstF21TData[lstF21TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Inclusive padding.
                                for (int i = tempLineCount; i <= ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AG24P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }
                            }
                        }

                        // Final Excel output.
                        if (nType == ETypePrint.ETypeExcel && bTempFile == false)
                        {
                            if (prtParam.bAllTotalOPT && lstF21TData.Count > 0)
                            {
                                int tempLineCount = curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : curRowCount;
                                if ((prtParam.bMiniTotalOPT && IsF21TNotNull(lstF21TData[lstF21TData.Count - 1])) || isSpecialCord == true)
                                {
                                    tempLineCount = tempLineCount + 1 == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt ? 0 : tempLineCount + 1;
                                }

                                // Advance only with a trailing subtotal.
                                if (curRowCount == ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1 & isSpecialCord == true)
                                {
                                    UpdateLineInPage(ref curRowCount);
                                }

                                // Padding leaves one row for the total.
                                for (int i = tempLineCount; i < ADX8Dlg.lstKUIT[nIdx].KUIT_MaxLineCnt - 1; i++)
                                {
                                    AddC0AG24P("0", string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, "0");
                                    UpdateLineInPage(ref curRowCount);
                                    isMinitotalPage = true;
                                }

                                resultStrFieldMoney = string.Empty;
                                if (lstF21TData.Count > 0)
                                {
                                    // First money column's grand total.
                                    resultStrFieldMoney = GetCurrencyAsString(matrixTotal[ADX8Dlg.lstKUIT[nIdx].KUIT_UtiwakeID, nMoneyIndexList[0]], true);
                                }

                                // Total row.
                                AddC0AG24P("0", string.Empty, "計", string.Empty, string.Empty,
                                            string.Empty, string.Empty, resultStrFieldMoney, "4");
                            }
                            // New Excel page.
                            AddExcelNewPage();
                        }

                        // Preview binding through the edit ID.
                        if (nType != ETypePrint.ETypeExcel)
                        {
                            prtPreview.SetDataSource(ADX8Dlg.lstKUIT[nIdx].KUIT_EditID);
                        }
                        break;
                    }
            }
        }
    }
}
