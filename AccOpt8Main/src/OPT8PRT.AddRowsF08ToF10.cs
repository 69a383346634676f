/*
 * These methods are part of a print or export routine, and each takes one record's fields as
 * strings and routes them to one of three outputs depending on shared state. When bTempFile is
 * set, a call only increments allRecord[nIndexUtiwake]. In ETypeExcel mode, the fields are joined
 * into one line, with each field wrapped in MyKakomiChar and fields separated by MyKugiriChar.
 * That line is encoded by EncodeStringData and written to fileStream, or, in one method when
 * bExcelMulti is set, buffered in TempFileExcelMulti. nCSVIndex and bR60301Format choose the
 * column layout and the date style. In ETypePreview and ETypePrint modes, long text fields are
 * split in two with StringDevide and passed to the matching method on prtPreview.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using AccOpt8BLL;
using PelteTo;

namespace AccOpt8Main
{
    public partial class OPT8PRT
    {
        /// <summary>
        /// Thêm data CSV(A7.04)
        /// </summary>
        /// <param name="sLineNo"></param>
        /// <param name="sRegNumber"></param>
        /// <param name="sTotal"></param>
        /// <param name="sKind"></param>
        /// <param name="sUse"></param>
        /// <param name="sArea"></param>
        /// <param name="sPlace"></param>
        /// <param name="sMoney"></param>
        /// <param name="sMoveDate"></param>
        /// <param name="sReason"></param>
        /// <param name="sPrice"></param>
        /// <param name="sBook"></param>
        /// <param name="sName"></param>
        /// <param name="sAddress"></param>
        /// <param name="sGetDate"></param>
        /// <param name="sDataType"></param>
        private void AddC0A704P(string sLineNo, string sRegNumber, string sTotal, string sKind, string sUse, string sArea,
                string sPlace, string sMoney, string sMoveDate, string sReason, string sPrice, string sBook, string sName,
                string sAddress, string sGetDate, string sDataType)
        {
            // When bTempFile is set, nothing is output and the only effect is one increment of
            // allRecord[nIndexUtiwake]. The count therefore includes records that the ETypeExcel
            // branch would later drop for their data type or for being all empty.
            if (bTempFile) { allRecord[nIndexUtiwake]++; return; }
            // EncodeStringData sets nLength through ref to the byte count of the array it returns,
            // and Write then uses that count.
            int nLength = 0;
            string sLine;
            // The ETypeExcel case builds and writes a delimited line, while the preview and print
            // cases share one path to prtPreview. Any other nType value falls through the switch
            // and does nothing.
            switch (nType)
            {
                case ETypePrint.ETypeExcel:
                    // Both date lists are read by index further down, including when the date
                    // string is empty. The code therefore needs GetTimeValue to return at least
                    // three entries for sMoveDate and two for sGetDate.
                    List<string> sMTime = Common.GetTimeValue(sMoveDate);
                    List<string> sGTime = Common.GetTimeValue(sGetDate);

                    // The line is built up by appending: first an optional type column, then the
                    // data columns.
                    sLine = string.Empty;
                    //タイプ種類
                    if (nCSVIndex == 0)
                    {
                        // In layout 0 the first column carries the data type, and a type of "1" is
                        // rewritten as "0". Such rows are kept there, only relabelled.
                        if (sDataType == "1") sDataType = "0";
                        sLine += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                    }
                    else
                    {
                        // In every other layout, rows whose type is "1" are dropped: break leaves
                        // the switch before anything is written.
                        if (sDataType == "1") break;
                    }

                    // Layout 0 writes each part of a date as its own column. Other layouts join
                    // the parts with "・" into one column, so the two layouts have different column
                    // counts.
                    if (nCSVIndex == 0)
                    {
                        //##### One Company (R6.3.1,R6.3.on Form)
                        if (bR60301Format)
                        {
                            // This layout has 16 data columns after the type column. sTotal and
                            // sKind are concatenated into a single field with no separator between
                            // them. sRegNumber sits between sBook and sName, and the get date
                            // contributes only its first two parts. The last field has no trailing
                            // separator.
                            sLine += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sUse + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sArea + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[1] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[2] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sReason + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPrice + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBook + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGTime[1] + MyKakomiChar;
                        }
                        else  //５年様式
                        {
                            // This is the same order as the R60301 layout but without the
                            // sRegNumber column, giving 15 data columns.
                            sLine += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sUse + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sArea + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[1] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[2] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sReason + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPrice + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBook + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGTime[1] + MyKakomiChar;
                        }
                    }
                    else
                    {
                        // A record whose printed fields are all empty is skipped, and no line is
                        // written. sRegNumber takes part in the test only when its column is
                        // output, that is, in the R60301 layout. sLineNo and sDataType are not
                        // tested.
                        if (bR60301Format)
                        {
                            if (sRegNumber == "" && sTotal == "" && sKind == "" && sUse == "" &&
                                sArea == "" && sPlace == "" && sMoney == "" && sMoveDate == "" &&
                                sReason == "" && sPrice == "" && sBook == "" && sName == "" &&
                                sAddress == "" && sGetDate == "") break;
                        }
                        else
                        {
                            if (sTotal == "" && sKind == "" && sUse == "" &&
                                sArea == "" && sPlace == "" && sMoney == "" && sMoveDate == "" &&
                                sReason == "" && sPrice == "" && sBook == "" && sName == "" && sAddress == "" && sGetDate == "") break;
                        }

                        // The joined dates stay empty when the source date is empty, so the column
                        // is written as an empty wrapped field and the column count does not
                        // change. For example, parts 5, 4 and 1 give "5・4・1".
                        string sMoveDate1 = "";
                        string sGetDate1 = "";
                        if (sMoveDate != string.Empty)
                        {
                            sMoveDate1 = sMTime[0] + "・" + sMTime[1] + "・" + sMTime[2];
                        }

                        if (sGetDate != string.Empty)
                        {
                            // The get date joins only its first two parts, matching the two
                            // get-date columns in layout 0.
                            sGetDate1 = sGTime[0] + "・" + sGTime[1];
                        }

                        if (bR60301Format)
                        {
                            if (nCSVIndex != 0)
                            {
                                // The R60301 form of the joined layout has 13 columns, with
                                // sRegNumber placed after sBook.
                                sLine += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sUse + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sArea + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sMoveDate1 + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sReason + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sPrice + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sBook + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sGetDate1 + MyKakomiChar;
                            }
                            else
                            {
                                sLine += MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sUse + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sArea + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoveDate1 + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sReason + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPrice + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBook + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGetDate1 + MyKakomiChar;
                            }
                        }
                        else
                        {
                            // This joined layout without sRegNumber has 12 columns.
                            sLine += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sUse + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sArea + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoveDate1 + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sReason + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPrice + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBook + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGetDate1 + MyKakomiChar;
                        }
                    }

                    // Each record becomes exactly one line ending in Environment.NewLine.
                    string sLine0 = sLine + Environment.NewLine;

                    fileStream.Write(this.EncodeStringData(sLine0, ref nLength), 0, nLength);
                    break;

                case ETypePrint.ETypePreview:
                case ETypePrint.ETypePrint:
                    // These receive the two halves of each field that is split for the printed
                    // form.
                    string Kind1 = string.Empty;
                    string Kind2 = string.Empty;
                    string Use1 = string.Empty;
                    string Use2 = string.Empty;
                    string Place1 = string.Empty;
                    string Place2 = string.Empty;
                    string Address2 = string.Empty;
                    string Address3 = string.Empty;
                    // A non-empty date shorter than 10 characters gets exactly one leading space,
                    // so a 9-character value becomes 10 and an 8-character value becomes 9. Dates
                    // of 10 or more characters are left unchanged.
                    if (!string.IsNullOrEmpty(sMoveDate) && sMoveDate.Length < 10)
                    {
                        sMoveDate = " " + sMoveDate;
                    }
                    if (!string.IsNullOrEmpty(sGetDate) && sGetDate.Length < 10)
                    {
                        sGetDate = " " + sGetDate;
                    }

                    if (!string.IsNullOrEmpty(sGetDate))
                    {
                        // After padding, the last two characters of the get date are removed. For
                        // example, a 10-character value keeps its first 8. A 1-character value "X"
                        // becomes " X" and then the empty string.
                        sGetDate = sGetDate.Remove(sGetDate.Length - 2, 2);
                    }

                    // StringDevide fills the two ref strings from one field, using the given
                    // width. The widths here are 26 for address, 10 for use, 30 for place and 10
                    // for kind, and the halves replace the originals in the preview call.
                    this.StringDevide(sAddress, 26, ref Address2, ref Address3);
                    this.StringDevide(sUse, 10, ref Use1, ref Use2);
                    this.StringDevide(sPlace, 30, ref Place1, ref Place2);
                    this.StringDevide(sKind, 10, ref Kind1, ref Kind2);

                    // sDataType is not passed on, so preview and print receive rows of every data
                    // type, unlike the non-zero CSV layouts.
                    prtPreview.AddC0A704P(sLineNo, sRegNumber, sTotal, Kind1, Kind2, Use1, Use2,
                    sArea, Place1, Place2, sMoney, sMoveDate, sReason, sPrice, sBook, sName,
                    Address2, Address3, sGetDate);
                    break;
            }
        }

        /// <summary>
        /// Thêm data CSV(A8.04)
        /// </summary>
        /// <param name="sLineNo"></param>
        /// <param name="sRegNumber"></param>
        /// <param name="sTotal"></param>
        /// <param name="sDrawer"></param>
        /// <param name="sDrawDate"></param>
        /// <param name="sPayDate"></param>
        /// <param name="sBank"></param>
        /// <param name="sBranch"></param>
        /// <param name="sMoney"></param>
        /// <param name="sTekiyo"></param>
        /// <param name="sDataType"></param>
        private void AddC0A804P(string sLineNo, string sRegNumber, string sTotal, string sDrawer, string sDrawDate,
            string sPayDate, string sBank, string sBranch, string sMoney, string sTekiyo, string sDataType)
        {
            // As in the other methods, a temp-file pass only counts the record.
            if (bTempFile) { allRecord[nIndexUtiwake]++; return; }
            int nLength = 0;
            string sLine;
            switch (nType)
            {
                case ETypePrint.ETypeExcel:
                    // Both the draw date and the pay date are read as three parts, at indices 0 to
                    // 2, in every layout.
                    List<string> sMTime = Common.GetTimeValue(sDrawDate);
                    List<string> sOTime = Common.GetTimeValue(sPayDate);

                    sLine = string.Empty;
                    //タイプ種類
                    if (nCSVIndex == 0)
                    {
                        // In layout 0 a type of "1" is written as "0" in the first column instead
                        // of being dropped.
                        if (sDataType == "1") sDataType = "0";
                        sLine += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                    }
                    else
                    {
                        // Outside layout 0, rows of type "1" are left out of the file.
                        if (sDataType == "1") break;
                    }

                    if (nCSVIndex == 0)
                    {
                        //##### One Company (R6.3.1,R6.3.on Form)
                        if (bR60301Format)
                        {
                            // In this R60301 layout sRegNumber comes first, ahead of the combined
                            // sTotal and sDrawer field, which gives 12 data columns.
                            sLine += MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTotal + sDrawer + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[1] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[2] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sOTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sOTime[1] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sOTime[2] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBank + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBranch + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                        else  //５年様式
                        {
                            // Without R60301 the sRegNumber column is absent, leaving 11 data
                            // columns.
                            sLine += MyKakomiChar + sTotal + sDrawer + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[1] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[2] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sOTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sOTime[1] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sOTime[2] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBank + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBranch + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                    }
                    else
                    {
                        if (bR60301Format)
                        {
                            // All-empty records are not written. sRegNumber counts only in the
                            // R60301 layout, where it is a column.
                            if (sRegNumber == "" && sTotal == "" && sDrawer == "" && sDrawDate == "" &&
                                sPayDate == "" && sBank == "" && sBranch == "" && sMoney == "" && sTekiyo == "") break;
                        }
                        else
                        {
                            if (sTotal == "" && sDrawer == "" && sDrawDate == "" &&
                                sPayDate == "" && sBank == "" && sBranch == "" && sMoney == "" && sTekiyo == "") break;
                        }

                        // Each date is joined from three parts only when its source string is
                        // non-empty; otherwise the column stays empty.
                        string sDrawDate11 = "";
                        string sPayDate11 = "";
                        if (sDrawDate != string.Empty)
                        {
                            sDrawDate11 = sMTime[0] + "・" + sMTime[1] + "・" + sMTime[2];
                        }

                        if (sPayDate != string.Empty)
                        {
                            sPayDate11 = sOTime[0] + "・" + sOTime[1] + "・" + sOTime[2];
                        }

                        // In the joined layouts sRegNumber again leads the row when R60301 is set
                        // (8 columns); otherwise the row has 7 columns.
                        if (bR60301Format)
                        {
                            //##### One Company (R6.3.1,R6.3.on Form)
                            sLine += MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTotal + sDrawer + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sDrawDate11 + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPayDate11 + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBank + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBranch + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                        else
                        {
                            sLine += MyKakomiChar + sTotal + sDrawer + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sDrawDate11 + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPayDate11 + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBank + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sBranch + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                    }
                    // The record is written as soon as it is built. This method has no buffered
                    // multi-sheet path.
                    string sLine0 = sLine + Environment.NewLine;

                    fileStream.Write(this.EncodeStringData(sLine0, ref nLength), 0, nLength);
                    break;

                case ETypePrint.ETypePreview:
                case ETypePrint.ETypePrint:
                    // These hold the first and second halves of the four fields that are split for
                    // printing.
                    string dDrawer1 = string.Empty;
                    string dDrawer2 = string.Empty;
                    string dBank1 = string.Empty;
                    string dBank2 = string.Empty;
                    string dBranch1 = string.Empty;
                    string dBranch2 = string.Empty;
                    string dTekiyo1 = string.Empty;
                    string dTekiyo2 = string.Empty;

                    // Both dates get one leading space when they are non-empty and shorter than 10
                    // characters. Unlike AddC0A704P, neither date is then shortened.
                    if (!string.IsNullOrEmpty(sDrawDate) && sDrawDate.Length < 10)
                    {
                        sDrawDate = " " + sDrawDate;
                    }

                    if (!string.IsNullOrEmpty(sPayDate) && sPayDate.Length < 10)
                    {
                        sPayDate = " " + sPayDate;
                    }

                    // The split widths are 16 for the drawer, 8 for the bank and the branch, and
                    // 20 for the tekiyo. The dates and the money are passed through unsplit.
                    this.StringDevide(sDrawer, 16, ref dDrawer1, ref dDrawer2);
                    this.StringDevide(sBank, 8, ref dBank1, ref dBank2);
                    this.StringDevide(sBranch, 8, ref dBranch1, ref dBranch2);
                    this.StringDevide(sTekiyo, 20, ref dTekiyo1, ref dTekiyo2);

                    // sDataType is not forwarded, so the data type has no effect on preview or
                    // print output.
                    prtPreview.AddC0A804P(sLineNo, sRegNumber, sTotal, dDrawer1, dDrawer2, sDrawDate, sPayDate,
                    dBank1, dBank2, dBranch1, dBranch2, sMoney, dTekiyo1, dTekiyo2);
                    break;
            }
        }

        /// <summary>
        /// Thêm data CSV(A9.04)
        /// </summary>
        /// <param name="sLineNo"></param>
        /// <param name="sRegNumber"></param>
        /// <param name="sTotal"></param>
        /// <param name="sKind"></param>
        /// <param name="sName"></param>
        /// <param name="sAddress"></param>
        /// <param name="sMoney"></param>
        /// <param name="sTekiyo"></param>
        /// <param name="sDataType"></param>
        private void AddC0A904P(string sLineNo, string sRegNumber, string sTotal, string sKind, string sName, 
            string sAddress, string sMoney, string sTekiyo, string sDataType)
        {
            // The temp-file pass counts the record and skips all formatting.
            if (bTempFile) { allRecord[nIndexUtiwake]++; return; }
            int nLength = 0;

            // This record type has no date fields, so no GetTimeValue parsing is done.
            switch (nType)
            {
                case ETypePrint.ETypeExcel:
                    string sLine1 = string.Empty;
                    //タイプ種類
                    if (nCSVIndex == 0)
                    {
                        // In layout 0 a type of "1" becomes "0" and stays in the output.
                        if (sDataType == "1") sDataType = "0";
                        sLine1 += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                    }
                    else
                    {
                        // In the other layouts, type "1" rows produce no line.
                        if (sDataType == "1") break;
                    }
                    // The all-empty skip applies only outside layout 0, so in layout 0 a record
                    // with every field empty is still written as a line of empty fields.
                    if (nCSVIndex != 0)
                    {
                        if (bR60301Format)
                        {
                            if (sRegNumber == "" && sTotal == "" && sKind == "" && sName == "" &&
                                sAddress == "" && sMoney == "" && sTekiyo == "") break;
                        }
                        else
                        {
                            if (sTotal == "" && sKind == "" && sName == "" &&
                                sAddress == "" && sMoney == "" && sTekiyo == "") break;
                        }
                    }

                    // This method uses one column order for all nCSVIndex values, with sRegNumber
                    // second, right after the combined sTotal and sKind field, giving 6 data
                    // columns. Only the type column differs between layouts.
                    if (bR60301Format)
                    {
                        //##### One Company (R6.3.1,R6.3.on Form)
                        sLine1 += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                  MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                  MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                  MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                  MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                  MyKakomiChar + sTekiyo + MyKakomiChar;
                    }
                    else //５年様式
                    {
                        // Without R60301 the row has 5 data columns.
                        sLine1 += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                  MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                  MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                  MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                  MyKakomiChar + sTekiyo + MyKakomiChar;
                    }

                    string sLine2 = sLine1 + Environment.NewLine;

                    // EncodeStringData reports the byte length through nLength, and exactly that
                    // many bytes are written.
                    fileStream.Write(this.EncodeStringData(sLine2, ref nLength), 0, nLength);
                    break;

                case ETypePrint.ETypePreview:
                case ETypePrint.ETypePrint:
                    string Kind1 = string.Empty;
                    string Kind2 = string.Empty;
                    string Name1 = string.Empty;
                    string Name2 = string.Empty;
                    string Address1 = string.Empty;
                    string Address2 = string.Empty;
                    string Address3 = string.Empty;
                    string Tekiyo1 = string.Empty;
                    string Tekiyo2 = string.Empty;

                    // Only the tekiyo is split by StringDevide here, at width 16. Kind, name and
                    // address are routed by their encoded length instead.
                    this.StringDevide(sTekiyo, 16, ref Tekiyo1, ref Tekiyo2);
                    // The byte length under sjisEncoding decides the slot. A kind longer than 8
                    // bytes goes whole into Kind2, and one of 8 bytes or fewer goes into Kind1, so
                    // at most one of the two is non-empty. For example, a 9-byte kind goes to
                    // Kind2.
                    if (sjisEncoding.GetBytes(sKind).Length > 8)
                    {
                        Kind2 = sKind;
                    }
                    else
                    {
                        Kind1 = sKind;
                    }

                    // A name longer than 16 bytes goes whole into Name2. Otherwise it goes into
                    // Name1, and the other slot stays empty.
                    if (sjisEncoding.GetBytes(sName).Length > 16)
                    {
                        Name2 = sName;
                    }
                    else
                    {
                        Name1 = sName;
                    }

                    // An address longer than 30 bytes is split into Address1 and Address2, leaving
                    // Address3 empty. A shorter address goes whole into Address3, leaving the
                    // first two empty.
                    if (sjisEncoding.GetBytes(sAddress).Length > 30)
                    {
                        this.StringDevide(sAddress, 30, ref Address1, ref Address2);
                    }
                    else
                    {
                        Address3 = sAddress;
                    }

                    // The preview receives either the pair of split address parts or the single
                    // Address3, never both filled.
                    prtPreview.AddC0A904P(sLineNo, sRegNumber, sTotal, Kind1, Kind2, Name1, Name2,
                    Address1, Address2, Address3, sMoney, Tekiyo1, Tekiyo2);
                    break;
            }
        }

        /// <summary>
        /// Thêm data CSV(AF1.04)
        /// </summary>
        private void AddC0AF14P(string sLineNo, string sRegNumber, string sTotal, string sKind, string sUse,
            string sPlace, string sName, string sAddress, string sPStart, string sPEnd, string sMoney,
            string sTekiyo, string sDataType)
        {
            // A temp-file pass only increments the record count for nIndexUtiwake.
            if (bTempFile) { allRecord[nIndexUtiwake]++; return; }
            int nLength = 0;
            string sLine;
            switch (nType)
            {
                case ETypePrint.ETypeExcel:

                    // When sPStart is non-empty and shorter than 8 characters, " 00" is appended
                    // to both sPStart and sPEnd. The choice depends on sPStart's length alone, so
                    // sPEnd gets the suffix even if it is empty or already long.
                    if (sPStart.Length < 8 && !string.IsNullOrEmpty(sPStart))
                    {
                        sPStart += " 00";
                        sPEnd += " 00";
                    }
                    List<string> sMTime = Common.GetTimeValue(sPStart);
                    List<string> sGTime = Common.GetTimeValue(sPEnd);

                    // If the third part of the start date is "00", the third part of both dates is
                    // cleared, so the third column is empty for start and end together. In joined
                    // layouts this yields values such as "A・B・".
                    if (sMTime[2] == "00")
                    {
                        sMTime[2] = "";
                        sGTime[2] = "";
                    }

                    sLine = string.Empty;
                    //タイプ種類
                    if (nCSVIndex == 0)
                    {
                        // In layout 0 a type of "1" is written as "0" rather than dropped.
                        if (sDataType == "1") sDataType = "0";
                        sLine += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                    }
                    else
                    {
                        // Outside layout 0, type "1" rows are not written or buffered.
                        if (sDataType == "1") break;
                    }

                    if (nCSVIndex == 0)
                    {
                        //##### One Company (R6.3.1,R6.3.on Form)
                        if (bR60301Format)
                        {
                            // This R60301 layout of layout 0 places sRegNumber after sPlace and
                            // writes three columns for each period date, giving 14 data columns.
                            sLine += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sUse + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[1] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[2] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGTime[1] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGTime[2] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                        else //５年様式
                        {
                            // Without R60301 the sRegNumber column is left out, leaving 13 data
                            // columns.
                            sLine += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sUse + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[1] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMTime[2] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGTime[0] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGTime[1] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sGTime[2] + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                    }
                    else
                    {
                        if (bR60301Format)
                        {
                            // An all-empty record is skipped. Because of the " 00" suffix step
                            // above, the two period dates are compared after any suffix has been
                            // added.
                            if (sRegNumber == "" && sTotal == "" && sKind == "" && sUse == "" &&
                                sPlace == "" && sName == "" && sAddress == "" && sPStart == "" &&
                                sPEnd == "" && sMoney == "" && sTekiyo == "") break;
                        }
                        else
                        {
                            if (sTotal == "" && sKind == "" && sUse == "" &&
                                sPlace == "" && sName == "" && sAddress == "" && sPStart == "" &&
                                sPEnd == "" && sMoney == "" && sTekiyo == "") break;
                        }

                        // Each joined period date uses all three parts and stays empty when its
                        // source string is empty.
                        string sPStart2 = "";
                        string sPEnd2 = "";
                        if (sPStart != string.Empty)
                        {
                            sPStart2 = sMTime[0] + "・" + sMTime[1] + "・" + sMTime[2];
                        }

                        if (sPEnd != string.Empty)
                        {
                            sPEnd2 = sGTime[0] + "・" + sGTime[1] + "・" + sGTime[2];
                        }

                        if (bR60301Format)
                        {
                            //##### One Company (R6.3.1,R6.3.on Form)
                            if (nCSVIndex != 0)
                            {
                                // In the joined R60301 layout, sRegNumber follows sPlace, giving
                                // 10 columns.
                                sLine += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sUse + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sPStart2 + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sPEnd2 + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sTekiyo + MyKakomiChar;
                            }
                            else
                            {
                                sLine += MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sUse + MyKakomiChar + MyKugiriChar +
                                      MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPStart2 + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPEnd2 + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTekiyo + MyKakomiChar;
                            }
                        }
                        else//５年様式
                        {
                            // The joined layout without sRegNumber has 9 columns.
                            sLine += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sUse + MyKakomiChar + MyKugiriChar +
                                      MyKakomiChar + sPlace + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPStart2 + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sPEnd2 + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                     MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                    }
                    string sLine0 = sLine + Environment.NewLine;

                    // When bExcelMulti is set, the line is appended to the in-memory
                    // TempFileExcelMulti cell for the current nUtiwakeID and nCurrentPage instead
                    // of being written. The row index is nUtiwakeID - 1, so nUtiwakeID must be at
                    // least 1. Only this method has this buffered path.
                    if (bExcelMulti)
                        this.TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] += sLine0;
                    else
                        fileStream.Write(this.EncodeStringData(sLine0, ref nLength), 0, nLength);
                    break;

                case ETypePrint.ETypePreview:
                case ETypePrint.ETypePrint:
                    //Convert Date

                    string sKind1 = string.Empty;
                    // These hold the two halves of kind, place, address and tekiyo for the printed
                    // form.
                    string sKind2 = string.Empty;
                    string sPlace1 = string.Empty;
                    string sPlace2 = string.Empty;
                    string sAddress1 = string.Empty;
                    string sAddress2 = string.Empty;
                    string sTekiyo1 = string.Empty;
                    string sTekiyo2 = string.Empty;
                    // Here the leading space depends on ADX8Dlg.bWareki and not on length. Any
                    // non-empty period date gets it when bWareki is true, and none does otherwise.
                    if (!string.IsNullOrEmpty(sPStart) && ADX8Dlg.bWareki)
                    {
                        sPStart = " " + sPStart;
                    }

                    if (!string.IsNullOrEmpty(sPEnd) && ADX8Dlg.bWareki)
                    {
                        sPEnd = " " + sPEnd;
                    }

                    // The split widths are 8 for kind, 26 for place and address, and 16 for
                    // tekiyo. sUse and sName are passed to the preview unsplit.
                    this.StringDevide(sKind, 8, ref sKind1, ref sKind2);
                    this.StringDevide(sPlace, 26, ref sPlace1, ref sPlace2);
                    this.StringDevide(sAddress, 26, ref sAddress1, ref sAddress2);
                    this.StringDevide(sTekiyo, 16, ref sTekiyo1, ref sTekiyo2);

                    // sDataType is not forwarded, so preview and print include every data type.
                    // The period dates reach the preview without the " 00" suffix, which is added
                    // only in the ETypeExcel branch.
                    prtPreview.AddC0AF14P(sLineNo, sRegNumber, sTotal, sKind1, sKind2, sUse, sPlace1, sPlace2,
                        sName, sAddress1, sAddress2, sPStart, sPEnd, sMoney, sTekiyo1, sTekiyo2);
                    break;
            }
        }
    }
}
