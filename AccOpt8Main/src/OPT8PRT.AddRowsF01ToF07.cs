/*
 * Turns detail rows for several report forms into one of three outputs, chosen by the shared
 * fields bTempFile and nType. When bTempFile is set, each call only adds one to
 * allRecord[nIndexUtiwake]. For the Excel type, each call builds a line whose values are each
 * wrapped in MyKakomiChar and joined by MyKugiriChar. That line is encoded with EncodeStringData
 * and written to fileStream, or appended to the TempFileExcelMulti page buffer when bExcelMulti is
 * set. For preview and print, long text is split into several shorter strings and passed to the
 * matching prtPreview method. nCSVIndex picks the export layout: layout 0 adds a leading data-type
 * column and page-marker lines, while other layouts drop empty rows and rows of data type "1".
 */
#region

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using PelteTo;


#endregion

namespace AccOpt8Main
{
    public partial class OPT8PRT
    {
        #region Monitor Method

        /// <summary>
        /// Adds a page-break record to the export, but only in layout 0. With bExcelMulti set, the
        /// record goes into the in-memory buffer slot for the current ADX8Dlg.nUtiwakeID and page.
        /// Otherwise it is written straight to fileStream. bExcelMulti2 forces the slot at index
        /// nCurrentPage - 1 instead of choosing it by comparing page counts.
        /// </summary>
        private void AddExcelNewPage(bool bExcelMulti2 = false)
        {
            // A missing stream or any layout other than 0 makes this a no-op. So page markers
            // exist only in the layout that carries a data-type column.
            if (fileStream == null || nCSVIndex != 0)
            {
                return;
            }
            var outLen = 0;
            // The marker is a single enclosed value "2" followed by a newline. It sits in the same
            // first column that detail rows in layout 0 use for their data type, which the row
            // methods set to "0" or a passed-through value.
            var newPageData = MyKakomiChar + "2" + MyKakomiChar + Environment.NewLine;
            if (bExcelMulti)
            {
                // Appends the marker to the slot at nCurrentPage - 1, regardless of
                // PageExcelMulti.
                if (bExcelMulti2)
                {
                    TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage - 1] = TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage - 1] + newPageData;
                }
                else
                {
                    // The slot depends on the page count in PageExcelMulti[nUtiwakeID - 1]. For
                    // example, with nCurrentPage 3 and a count of 2, the marker goes to index 2
                    // (nCurrentPage - 1). With a count of 3 or more, it goes to index 3
                    // (nCurrentPage), the same index the buffered rows in AddC0A414P and
                    // AddC0A424P use.
                    if (nCurrentPage > PageExcelMulti[nUtiwakeID - 1])
                    {
                        TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage - 1] =
                            TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage - 1] + newPageData;
                    }
                    else
                        TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] =
                            TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] + newPageData;
                }
            }
            else
            {
                // EncodeStringData returns the encoded bytes and sets outLen. Only the first
                // outLen bytes of the returned array are written.
                fileStream.Write(EncodeStringData(newPageData, ref outLen), 0, outLen);
            }
        }

        /// <summary>
        /// Emits one row with bank, branch, kind, number, amount and description values. sLineNo is
        /// used only by the preview/print path, and sDataType only by the Excel path.
        /// </summary>
        private void AddC0A104P(string sLineNo, string sBank, string sBranch, string sKind, string sNumber,
            string sMoney, string sTekiyo, string sDataType)
        {
            // In the counting mode nothing is written. The row only raises the count for the
            // current nIndexUtiwake entry.
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
            }
            else
            {
                var outLen = 0;
                switch (nType)
                {
                    case ETypePrint.ETypeExcel:
                        var szOut = string.Empty;
                        // In layout 0 the row starts with an extra enclosed data-type column. A
                        // value of "1" is written as "0", and any other value is written
                        // unchanged.
                        if (nCSVIndex == 0)
                        {
                            if (sDataType == "1")
                            {
                                sDataType = "0";
                            }
                            szOut += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                        }
                        else
                        {
                            // In other layouts there is no data-type column, and rows of type "1"
                            // are left out of the export entirely.
                            if (sDataType == "1")
                            {
                                return;
                            }
                        }

                        if (nCSVIndex != 0)
                        {
                            // Outside layout 0, a row whose six value fields are all empty strings
                            // is skipped. In layout 0 such a row is still written as enclosed
                            // empty values.
                            if (sBank == "" && sBranch == "" && sKind == "" && sNumber == "" && sMoney == "" &&
                                sTekiyo == "")
                            {
                                return;
                            }
                        }

                        // With a double quote as MyKakomiChar and a comma as MyKugiriChar, layout
                        // 0 and bank "A", branch "B", kind "1", number "123", money "500",
                        // description "X" give "0","A","B","1","123","500","X" after the data-type
                        // column.
                        szOut += MyKakomiChar + sBank + MyKakomiChar + MyKugiriChar + MyKakomiChar + sBranch +
                                 MyKakomiChar + MyKugiriChar + MyKakomiChar + sKind + MyKakomiChar +
                                 MyKugiriChar + MyKakomiChar + sNumber + MyKakomiChar + MyKugiriChar +
                                 MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar +
                                 sTekiyo + MyKakomiChar;
                        var szLine = szOut + Environment.NewLine;
                        // Each row is encoded and written at once, so rows land in the file in
                        // call order.
                        fileStream.Write(EncodeStringData(szLine, ref outLen), 0, outLen);
                        break;
                    // Preview and print share one branch through the empty case label, so both
                    // hand the same split values to prtPreview.
                    case ETypePrint.ETypePreview:
                    
                    case ETypePrint.ETypePrint:
                        var szTekiyo1 = string.Empty;
                        var szTekiyo2 = string.Empty;
                        // The description is split with a limit of 20 into two strings, which
                        // prtPreview receives as two separate arguments.
                        StringDevide(sTekiyo, 20, ref szTekiyo1, ref szTekiyo2);
                        prtPreview.AddC0A104P(sLineNo, sBank, sBranch, sKind, sNumber, sMoney, szTekiyo1, szTekiyo2);

                        break;
                }
            }
        }

        /// <summary>
        /// Emits one row for the form with registration number, drawer, draw and pay dates, bank,
        /// branch, amount, two extra values and description. bR60301Format decides whether
        /// sRegNumber appears in the Excel output.
        /// </summary>
        private void AddC0A204P(string sLineNo, string sRegNumber, string sDrawer, string sDrawDate, string sPayDate,
            string sBank, string sBranch, string sMoney, string sOther1, string sOther2, string sTekiyo, string sDataType)
        {
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
            }
            else
            {
                var outLen = 0;
                switch (nType)
                {
                    case ETypePrint.ETypeExcel:
                        // Common.GetTimeValue gives each date as an array whose first three
                        // elements are used as separate parts. It is computed before the layout is
                        // known, so it runs even for rows that are later dropped.
                        var arrDDate = Common.GetTimeValue(sDrawDate);
                        var arrPDate = Common.GetTimeValue(sPayDate);
                        var szOut = string.Empty;
                        if (nCSVIndex == 0)
                        {
                            if (sDataType == "1")
                            {
                                sDataType = "0";
                            }
                            szOut += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                        }
                        else
                        {
                            if (sDataType == "1")
                            {
                                return;
                            }
                        }

                        // Layout 0 writes each date as three separate columns. With bR60301Format
                        // that gives 15 columns in total (data type, registration number, drawer,
                        // 3 draw-date parts, 3 pay-date parts, bank, branch, amount, two extra
                        // values, description). Without it there are 14, because the registration
                        // number is left out.
                        if (nCSVIndex == 0)
                        {
                            if (bR60301Format)
                            {
                                szOut += MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar + MyKakomiChar + sDrawer + MyKakomiChar +
                                    MyKugiriChar + MyKakomiChar + arrDDate[0] + MyKakomiChar + MyKugiriChar + MyKakomiChar + arrDDate[1] +
                                    MyKakomiChar + MyKugiriChar + MyKakomiChar + arrDDate[2] + MyKakomiChar + MyKugiriChar + MyKakomiChar +
                                    arrPDate[0] + MyKakomiChar + MyKugiriChar + MyKakomiChar + arrPDate[1] + MyKakomiChar +
                                    MyKugiriChar + MyKakomiChar + arrPDate[2] + MyKakomiChar + MyKugiriChar + MyKakomiChar + sBank +
                                     MyKakomiChar + MyKugiriChar + MyKakomiChar + sBranch + MyKakomiChar + MyKugiriChar + MyKakomiChar +
                                     sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar + sOther1 + MyKakomiChar + MyKugiriChar + MyKakomiChar +
                                     sOther2 + MyKakomiChar + MyKugiriChar + MyKakomiChar + sTekiyo + MyKakomiChar;
                            }
                            else
                            {
                                szOut += MyKakomiChar + sDrawer + MyKakomiChar + MyKugiriChar + MyKakomiChar + arrDDate[0] + MyKakomiChar + 
                                    MyKugiriChar + MyKakomiChar + arrDDate[1] + MyKakomiChar + MyKugiriChar + MyKakomiChar + arrDDate[2] +
                                     MyKakomiChar + MyKugiriChar + MyKakomiChar + arrPDate[0] + MyKakomiChar + MyKugiriChar + MyKakomiChar +
                                    arrPDate[1] + MyKakomiChar + MyKugiriChar + MyKakomiChar + arrPDate[2] + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sBank + MyKakomiChar + MyKugiriChar + MyKakomiChar + sBranch + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar + sOther1 + MyKakomiChar + MyKugiriChar +
                                    MyKakomiChar + sOther2 + MyKakomiChar + MyKugiriChar + MyKakomiChar + sTekiyo + MyKakomiChar;
                            }
                        }
                        else
                        {
                            if (bR60301Format)
                            {
                                // The empty-row test covers sRegNumber only in the bR60301Format
                                // layout, matching whether that column is written at all.
                                if (sRegNumber == "" && sDrawer == "" && sDrawDate == "" && sPayDate == "" && sBank == "" &&
                                 sBranch == "" && sMoney == "" && sOther1 == "" && sOther2 == "" && sTekiyo == "")
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (sDrawer == "" && sDrawDate == "" && sPayDate == "" && sBank == "" &&
                                sBranch == "" && sMoney == "" && sOther1 == "" && sOther2 == "" && sTekiyo == "")
                                {
                                    return;
                                }
                            }

                            string arrDDate1 = "";
                            string arrPDate1 = "";

                            // Outside layout 0 each date becomes one column, with its three parts
                            // joined by "・". An empty input date stays an empty column rather than
                            // becoming a lone pair of separators.
                            if (sDrawDate != "")
                            {
                                arrDDate1 = arrDDate[0] + "・" + arrDDate[1] + "・" + arrDDate[2];
                            }
                            if (sPayDate != "")
                            {
                                arrPDate1 = arrPDate[0] + "・" + arrPDate[1] + "・" + arrPDate[2];
                            }

                            // With the joined dates this layout has 10 columns in bR60301Format
                            // and 9 without it.
                            if (bR60301Format)
                            {
                                szOut += MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar + MyKakomiChar + sDrawer + MyKakomiChar +
                                    MyKugiriChar + MyKakomiChar + arrDDate1 + MyKakomiChar + MyKugiriChar + MyKakomiChar + arrPDate1 +
                                    MyKakomiChar + MyKugiriChar + MyKakomiChar + sBank + MyKakomiChar + MyKugiriChar + MyKakomiChar + sBranch +
                                     MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar + sOther1 +
                                     MyKakomiChar + MyKugiriChar + MyKakomiChar + sOther2 + MyKakomiChar + MyKugiriChar + MyKakomiChar + sTekiyo +
                                     MyKakomiChar;
                            }
                            else
                            {
                                szOut += MyKakomiChar + sDrawer + MyKakomiChar + MyKugiriChar + MyKakomiChar + arrDDate1 + MyKakomiChar +
                                   MyKugiriChar + MyKakomiChar + arrPDate1 + MyKakomiChar + MyKugiriChar + MyKakomiChar + sBank + MyKakomiChar +
                                   MyKugiriChar + MyKakomiChar + sBranch + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar +
                                   MyKugiriChar + MyKakomiChar + sOther1 + MyKakomiChar + MyKugiriChar + MyKakomiChar + sOther2 + MyKakomiChar +
                                   MyKugiriChar + MyKakomiChar + sTekiyo + MyKakomiChar;
                            }
                            
                        }
                        
                        var szLine = szOut + Environment.NewLine;
                        fileStream.Write(EncodeStringData(szLine, ref outLen), 0, outLen);
                        break;
                    case ETypePrint.ETypePreview:

                    case ETypePrint.ETypePrint:
                        var szDrawer1 = string.Empty;
                        var szDrawer2 = string.Empty;
                        var szBank1 = string.Empty;
                        var szBank2 = string.Empty;
                        var szBranch1 = string.Empty;
                        var szBranch2 = string.Empty;
                        var szTekiyo1 = string.Empty;
                        var szTekiyo2 = string.Empty;
                        // Dates shorter than 10 characters get one leading space, so a 9-character
                        // date becomes 10 characters before it reaches prtPreview. Null or empty
                        // dates are passed on unchanged.
                        if (!string.IsNullOrEmpty(sDrawDate) && sDrawDate.Length < 10)
                        {
                            sDrawDate = " " + sDrawDate;
                        }
                        if (!string.IsNullOrEmpty(sPayDate) && sPayDate.Length < 10)
                        {
                            sPayDate = " " + sPayDate;
                        }
                        // Drawer and description are split with a limit of 16, and bank and branch
                        // with 8. Each field becomes two strings for the preview method.
                        StringDevide(sDrawer, 16, ref szDrawer1, ref szDrawer2);
                        StringDevide(sBank, 8, ref szBank1, ref szBank2);
                        StringDevide(sBranch, 8, ref szBranch1, ref szBranch2);
                        StringDevide(sTekiyo, 16, ref szTekiyo1, ref szTekiyo2);
                        prtPreview.AddC0A204P(sLineNo, sRegNumber, szDrawer1, szDrawer2, sDrawDate, sPayDate,
                            szBank1, szBank2, szBranch1, szBranch2, sMoney, sOther1, sOther2, szTekiyo1, szTekiyo2);
                        break;
                }
            }
        }

        /// <summary>
        /// Emits one row with registration number, total, kind, name, address, amount and
        /// description. In the Excel output, sTotal and sKind are concatenated into a single
        /// column.
        /// </summary>
        private void AddC0A304P(string sLineNo, string sRegNumber, string sTotal, string sKind, string sName,
            string sAddress, string sMoney, string sTekiyo, string sDataType)
        {
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
            }
            else
            {
                var outLen = 0;
                switch (nType)
                {
                    case ETypePrint.ETypeExcel:
                        var szOut = string.Empty;
                        if (nCSVIndex == 0)
                        {
                            if (sDataType == "1")
                            {
                                sDataType = "0";
                            }
                            szOut += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                        }
                        else
                        {
                            if (sDataType == "1")
                            {
                                return;
                            }
                        }


                        // The all-empty test outside layout 0 includes sRegNumber only when
                        // bR60301Format is set.
                        if (nCSVIndex != 0)
                        {
                            if (bR60301Format)
                            {
                                if (sRegNumber == "" && sTotal == "" && sKind == "" && sName == "" && sAddress == "" &&
                                sMoney == "" && sTekiyo == "")
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (sTotal == "" && sKind == "" && sName == "" && sAddress == "" &&
                                sMoney == "" && sTekiyo == "")
                                {
                                    return;
                                }
                            }

                        }

                        // In bR60301Format the column order differs by layout. Layout 0 puts the
                        // registration number before the combined total/kind column, while other
                        // layouts put the combined column first and the registration number
                        // second.
                        if (bR60301Format)
                        {
                            if (nCSVIndex != 0)
                            {
                                szOut += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar + MyKakomiChar + sName
                            + MyKakomiChar + MyKugiriChar + MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar
                            + sTekiyo + MyKakomiChar;
                            }
                            else
                            {
                                szOut += MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar + MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + MyKakomiChar + sName
                                + MyKakomiChar + MyKugiriChar + MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar
                                + sTekiyo + MyKakomiChar;
                            }
                            
                        }
                        else
                        {
                            // Without bR60301Format there is no registration-number column,
                            // leaving six value columns.
                            szOut += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + MyKakomiChar + sName
                            + MyKakomiChar + MyKugiriChar + MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar
                            + sTekiyo + MyKakomiChar;
                        }

                        var szLine = szOut + Environment.NewLine;
                        fileStream.Write(EncodeStringData(szLine, ref outLen), 0, outLen);
                        break;
                    case ETypePrint.ETypePreview:

                    case ETypePrint.ETypePrint:
                        var szTotal1 = string.Empty;
                        var szTotal2 = string.Empty;
                        var szName1 = string.Empty;
                        var szName2 = string.Empty;
                        var szAddress1 = string.Empty;
                        var szAddress2 = string.Empty;
                        var szAddress3 = string.Empty;
                        var szTekiyo1 = string.Empty;
                        var szTekiyo2 = string.Empty;
                        // Shift_JIS byte counts decide placement: a full-width character counts as
                        // 2 bytes, so 4 full-width characters reach the 8-byte limit.
                        var ss = Encoding.GetEncoding("Shift_JIS");

                        // The kind goes whole into one of two slots rather than being split. Up to
                        // 8 bytes it goes to szTotal1, and longer text goes to szTotal2. The
                        // unsplit sTotal is passed to prtPreview separately.
                        if (ss.GetBytes(sKind).Length <= 8)
                        {
                            szTotal1 = sKind;
                        }
                        else
                            szTotal2 = sKind;

                        // A name of up to 16 bytes goes to szName1 and a longer one to szName2.
                        // Exactly one of the two is non-empty unless the name itself is empty.
                        if (ss.GetBytes(sName).Length <= 16)
                        {
                            szName1 = sName;
                        }
                        else
                        {
                            szName2 = sName;
                        }
                        // An address of up to 30 bytes is placed whole in szAddress3, leaving
                        // szAddress1 and szAddress2 empty. A longer one is split with a limit of
                        // 30 into szAddress1 and szAddress2, leaving szAddress3 empty.
                        if (ss.GetBytes(sAddress).Length <= 30)
                        {
                            szAddress3 = sAddress;
                        }
                        else
                        {
                            StringDevide(sAddress, 30, ref szAddress1, ref szAddress2);
                        }
                        // The description is split with a limit of 16 into two strings for the
                        // preview.
                        StringDevide(sTekiyo, 16, ref szTekiyo1, ref szTekiyo2);
                        prtPreview.AddC0A304P(sLineNo, sRegNumber, sTotal, szTotal1, szTotal2, szName1,
                            szName2, szAddress1, szAddress2, szAddress3, sMoney, szTekiyo1, szTekiyo2);
                        break;
                }
            }
        }

        /// <summary>
        /// Emits one row with registration number, total, kind, name, address, relation, amount and
        /// deal text. It follows the same layout rules as AddC0A304P, but its Excel line can go
        /// into the multi-sheet buffer.
        /// </summary>
        private void AddC0A414P(string sLineNo, string sRegNumber, string sTotal, string sKind,
            string sName, string sAddress, string sRelate, string sMoney, string sDeal, string sDataType)
        {
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
            }
            else
            {
                var outLen = 0;
                switch (nType)
                {
                    case ETypePrint.ETypeExcel:
                        var szOut = string.Empty;
                        if (nCSVIndex == 0)
                        {
                            if (sDataType == "1")
                            {
                                sDataType = "0";
                            }
                            szOut += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                        }
                        else
                        {
                            if (sDataType == "1")
                            {
                                return;
                            }
                        }
                        // Outside layout 0 a row is dropped when all its value fields are empty.
                        // sRegNumber is part of that test only in bR60301Format.
                        if (nCSVIndex != 0)
                        {
                            if (bR60301Format)
                            {
                                if (sRegNumber == "" && sTotal == "" && sKind == "" && sName == "" && sAddress == "" && sMoney == "" && sRelate == "" && sDeal == "")
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (sTotal == "" && sKind == "" && sName == "" && sAddress == "" && sMoney == "" && sRelate == "" && sDeal == "")
                                {
                                    return;
                                }
                            }
                            
                        }
                        // In bR60301Format, layout 0 puts the registration number first, while
                        // other layouts put the combined total/kind column first and the
                        // registration number second.
                        if (bR60301Format)
                        {
                            if (nCSVIndex != 0)
                            {
                                szOut += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar + MyKakomiChar + sName
                              + MyKakomiChar + MyKugiriChar + MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar + MyKakomiChar
                              + sRelate + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar
                              + sDeal + MyKakomiChar;
                            }
                            else
                            {
                                szOut += MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar + MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + MyKakomiChar + sName
                                    + MyKakomiChar + MyKugiriChar + MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar + MyKakomiChar
                                    + sRelate + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar
                                    + sDeal + MyKakomiChar;
                            }
                            
                        }
                        else
                        {
                            szOut += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + MyKakomiChar + sName
                              + MyKakomiChar + MyKugiriChar + MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar + MyKakomiChar
                              + sRelate + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar
                              + sDeal + MyKakomiChar;
                        }
                       
                        var szLine = szOut + Environment.NewLine;
                        // With bExcelMulti set, the line is appended to the buffer slot for
                        // ADX8Dlg.nUtiwakeID - 1 at index nCurrentPage instead of being written to
                        // fileStream. nCurrentPage must therefore be within the buffer's second
                        // dimension.
                        if (bExcelMulti)
                        {
                            TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] = TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] + szLine;
                        }
                        else
                        {
                            fileStream.Write(EncodeStringData(szLine, ref outLen), 0, outLen);
                        }
                        break;
                    case ETypePrint.ETypePreview:

                    case ETypePrint.ETypePrint:
                        var szTotal1 = string.Empty;
                        var szTotal2 = string.Empty;
                        var szName1 = string.Empty;
                        var szName2 = string.Empty;
                        var szAddress1 = string.Empty;
                        var szAddress2 = string.Empty;
                        var szAddress3 = string.Empty;
                        var szDeal1 = string.Empty;
                        var szDeal2 = string.Empty;
                        var ss = Encoding.GetEncoding("Shift_JIS");

                        // As in AddC0A304P, the kind and name are each placed whole into one of
                        // two slots, chosen by Shift_JIS byte counts of 8 and 16.
                        if (ss.GetBytes(sKind).Length <= 8)
                        {
                            szTotal1 = sKind;
                        }
                        else
                            szTotal2 = sKind;

                        if (ss.GetBytes(sName).Length <= 16)
                        {
                            szName1 = sName;
                        }
                        else
                        {
                            szName2 = sName;
                        }
                        // The address slots are the reverse of AddC0A304P. An address of up to 30
                        // bytes goes whole into szAddress1, and a longer one is split into
                        // szAddress2 and szAddress3.
                        if (ss.GetBytes(sAddress).Length <= 30)
                        {
                            szAddress1 = sAddress;
                        }
                        else
                        {
                            StringDevide(sAddress, 30, ref szAddress2, ref szAddress3);
                        }

                        // The deal text is split with a limit of 12 into two strings for
                        // prtPreview.
                        StringDevide(sDeal, 12, ref szDeal1, ref szDeal2);
                        prtPreview.AddC0A414P(sLineNo, sRegNumber, sTotal, szTotal1, szTotal2, szName1, szName2, szAddress1, szAddress2, szAddress3, sRelate, sMoney, szDeal1, szDeal2);
                        break;
                }
            }
        }

        /// <summary>
        /// Emits one row with registration number, total, name, relation, address, amount,
        /// interest, rate and a collateral-type value. Its Excel line is buffered when bExcelMulti
        /// is set, as in AddC0A414P.
        /// </summary>
        private void AddC0A424P(string sLineNo, string sRegNumber, string sTotal, string sName, string sRelate,
            string sAddress, string sMoney, string sInterest, string sRate, string sTanpo, string sDataType)
        {
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
            }
            else
            {
                var outLen = 0;
                switch (nType)
                {
                    case ETypePrint.ETypeExcel:
                        var szOut = string.Empty;
                        if (nCSVIndex == 0)
                        {
                            if (sDataType == "1")
                            {
                                sDataType = "0";
                            }
                            szOut += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                        }
                        else
                        {
                            if (sDataType == "1")
                            {
                                return;
                            }
                        }
                        // Outside layout 0 a row is dropped only when every value field is empty.
                        // sRegNumber counts toward that test only in bR60301Format.
                        if (nCSVIndex != 0)
                        {
                            if (bR60301Format)
                            {
                                if (sRegNumber == "" && sTotal == "" && sRelate == "" && sName == "" && sAddress == "" &&
                                sMoney == "" && sInterest == "" && sRate == "" && sTanpo == "")
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (sTotal == "" && sRelate == "" && sName == "" && sAddress == "" &&
                                sMoney == "" && sInterest == "" && sRate == "" && sTanpo == "")
                                {
                                    return;
                                }
                            }
                            
                        }

                        // sTotal and sName are concatenated into one column, and the registration
                        // number, when present, is the first value column in every layout.
                        if (bR60301Format)
                        {
                            szOut += MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar + MyKakomiChar + sTotal + sName + MyKakomiChar + MyKugiriChar + MyKakomiChar + sRelate
                            + MyKakomiChar + MyKugiriChar + MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar
                            + sInterest + MyKakomiChar + MyKugiriChar + MyKakomiChar + sRate + MyKakomiChar + MyKugiriChar + MyKakomiChar + sTanpo + MyKakomiChar;
                        }
                        else
                        {
                            szOut += MyKakomiChar + sTotal + sName + MyKakomiChar + MyKugiriChar + MyKakomiChar + sRelate
                            + MyKakomiChar + MyKugiriChar + MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar
                            + sInterest + MyKakomiChar + MyKugiriChar + MyKakomiChar + sRate + MyKakomiChar + MyKugiriChar + MyKakomiChar + sTanpo + MyKakomiChar;
                        }
                        var szLine = szOut + Environment.NewLine;
                        // In the multi-sheet mode the line goes to the slot at index nCurrentPage
                        // for the current ADX8Dlg.nUtiwakeID, the same slot AddExcelNewPage uses
                        // when the page count is not exceeded.
                        if (bExcelMulti)
                        {
                            TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] = TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] + szLine;
                        }
                        else
                        {
                            fileStream.Write(EncodeStringData(szLine, ref outLen), 0, outLen);
                        }
                        break;
                    case ETypePrint.ETypePreview:

                    case ETypePrint.ETypePrint:
                        var szName1 = string.Empty;
                        var szName2 = string.Empty;
                        var szAddress1 = string.Empty;
                        var szAddress2 = string.Empty;
                        var szAddress3 = string.Empty;
                        var szTanpo1 = string.Empty;
                        var szTanpo2 = string.Empty;

                        // The name and sTanpo are split in two with limits of 16 and 20. The
                        // address is spread over three strings by StringDevideThreeLine with a
                        // limit of 20.
                        StringDevide(sName, 16, ref szName1, ref szName2);
                        StringDevideThreeLine(sAddress, 20, ref szAddress1, ref szAddress2, ref szAddress3);
                        StringDevide(sTanpo, 20, ref szTanpo1, ref szTanpo2);
                        prtPreview.AddC0A424P(sLineNo, sRegNumber, sTotal, szName1, szName2, sRelate, szAddress1,
                            szAddress2, szAddress3, sMoney, sInterest, sRate, szTanpo1, szTanpo2);
                        break;
                }
            }
        }

        /// <summary>
        /// Emits one row with total, kind, item, quantity, unit price, amount and description.
        /// sTotal and sKind share one column in the Excel output.
        /// </summary>
        private void AddC0A504P(string sLineNo, string sTotal, string sKind, string sItem, string sVolume,
            string sPrice, string sMoney, string sTekiyo, string sDataType)
        {
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
            }
            else
            {
                var outLen = 0;
                switch (nType)
                {
                    case ETypePrint.ETypeExcel:
                        var szOut = string.Empty;
                        if (nCSVIndex == 0)
                        {
                            if (sDataType == "1")
                            {
                                sDataType = "0";
                            }
                            szOut += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                        }
                        else
                        {
                            if (sDataType == "1")
                            {
                                return;
                            }
                        }
                        // Outside layout 0 a row is dropped when all seven value fields are empty
                        // strings.
                        if (nCSVIndex != 0)
                        {
                            if (sTotal == "" && sKind == "" && sItem == "" && sVolume == "" && sMoney == "" && sPrice == "" && sTekiyo == "")
                            {
                                return;
                            }
                        }
                        // This form has no bR60301Format variant, so layout 0 and the other
                        // layouts differ only in the leading data-type column.
                        szOut += MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar + MyKakomiChar + sItem + MyKakomiChar + MyKugiriChar + MyKakomiChar + sVolume
                            + MyKakomiChar + MyKugiriChar + MyKakomiChar + sPrice + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar + sTekiyo + MyKakomiChar;

                        var szLine = szOut + Environment.NewLine;
                        fileStream.Write(EncodeStringData(szLine, ref outLen), 0, outLen);
                        break;
                    case ETypePrint.ETypePreview:

                    case ETypePrint.ETypePrint:
                        var szTotal1 = string.Empty;
                        var szTotal2 = string.Empty;
                        var szItem1 = string.Empty;
                        var szItem2 = string.Empty;
                        var szItem3 = string.Empty;
                        var szTekiyo1 = string.Empty;
                        var szTekiyo2 = string.Empty;
                        var s = Encoding.GetEncoding("Shift_JIS");

                        // Shift_JIS byte counts choose the slots. A kind over 8 bytes goes whole
                        // to szTotal2, otherwise to szTotal1.
                        var total = s.GetByteCount(sKind);
                        var item = s.GetByteCount(sItem);
                        if (total > 8)
                        {
                            szTotal2 = sKind;
                        }
                        else
                            szTotal1 = sKind;

                        // An item over 20 bytes is split into szItem1 and szItem2. A shorter one
                        // goes whole into szItem3, so the preview sees either the split pair or
                        // the single slot.
                        if (item > 20)
                        {
                            StringDevide(sItem, 20, ref szItem1, ref szItem2);
                        }
                        else
                        {
                            szItem3 = sItem;
                        }
                        // The two output arguments are passed in reverse order here and again to
                        // prtPreview. The preview therefore receives the parts in the same order
                        // StringDevide produces them.
                        StringDevide(sTekiyo, 20, ref szTekiyo2, ref szTekiyo1);
                        // A quantity or unit price of exactly "0.00" is blanked for the preview,
                        // so a zero prints as an empty cell. Other zero spellings such as "0" are
                        // passed through unchanged.
                        if ( sVolume.Equals("0.00") )
                        {
                            sVolume = string.Empty;
                        }
                        if (sPrice.Equals("0.00"))
                        {
                            sPrice = string.Empty;
                        }
                        prtPreview.AddC0A504P(sLineNo, sTotal, szTotal1, szTotal2, szItem1, szItem2, szItem3, sVolume,
                            sPrice, sMoney, szTekiyo2, szTekiyo1);
                        break;
                }
            }
        }

        /// <summary>
        /// Emits one row for a form with total, category, kind, brand, quantity, two amounts, a
        /// move date, reason, moved quantity and amount, name, address and description. sTotal and
        /// sKubun share one column in the Excel output.
        /// </summary>
        private void AddC0A604P(string sLineNo, string sTotal, string sKubun, string sKind, string sBrand,
            string sVolume, string sJikaMoney, string sMoney, string sMoveDate, string sReason, string sMoveVolume,
            string sMoveMoney, string sName, string sAddress, string sTekiyo, string sDataType)
        {
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
            }
            else
            {
                var outLen = 0;
                switch (nType)
                {
                    case ETypePrint.ETypeExcel:
                        // The move date is parsed into parts before the layout is known. Layout 0
                        // uses the parts as three columns, and other layouts join them.
                        var arrMveDate = Common.GetTimeValue(sMoveDate);
                        var szOut = string.Empty;
                        if (nCSVIndex == 0)
                        {
                            if (sDataType == "1")
                            {
                                sDataType = "0";
                            }
                            szOut += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                        }
                        else
                        {
                            if (sDataType == "1")
                            {
                                return;
                            }
                        }
                        // Layout 0 writes 16 columns: the data type, the combined total/category
                        // column, and 14 more, with the move date as three separate columns.
                        if (nCSVIndex == 0)
                        {
                            szOut +=
                            MyKakomiChar + sTotal + sKubun + MyKakomiChar + MyKugiriChar + MyKakomiChar + sKind + MyKakomiChar +
                            MyKugiriChar + MyKakomiChar + sBrand + MyKakomiChar + MyKugiriChar + MyKakomiChar + sVolume + MyKakomiChar +
                            MyKugiriChar + MyKakomiChar + sJikaMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoney + MyKakomiChar +
                            MyKugiriChar + MyKakomiChar + arrMveDate[0] + MyKakomiChar + MyKugiriChar + MyKakomiChar + arrMveDate[1] + MyKakomiChar +
                            MyKugiriChar + MyKakomiChar + arrMveDate[2] + MyKakomiChar + MyKugiriChar + MyKakomiChar + sReason + MyKakomiChar +
                            MyKugiriChar + MyKakomiChar + sMoveVolume + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoveMoney + MyKakomiChar +
                            MyKugiriChar + MyKakomiChar + sName + MyKakomiChar + MyKugiriChar + MyKakomiChar + sAddress + MyKakomiChar +
                            MyKugiriChar + MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                        else
                        {
                            // Outside layout 0 a row is dropped only when all fourteen input
                            // fields, including the raw move date, are empty strings.
                            if (sTotal == "" && sKubun == "" && sKind == "" && sBrand == "" && sVolume == "" &&
                                sJikaMoney == "" && sMoney == "" && sMoveDate == "" && sReason == "" && sMoveVolume == "" &&
                                sMoveMoney == "" && sName == "" && sAddress == "" && sTekiyo == "")
                            {
                                return;
                            }

                            string arrMoveDate1 = "";

                            // The move date becomes one "・"-joined column only when it is
                            // non-empty, so rows without a date get an empty column.
                            if (sMoveDate != "")
                            {
                                arrMoveDate1 = arrMveDate[0] + "・" + arrMveDate[1] + "・" + arrMveDate[2];
                            }

                            szOut +=
                                MyKakomiChar + sTotal + sKubun + MyKakomiChar + MyKugiriChar + MyKakomiChar + sKind + MyKakomiChar +
                                MyKugiriChar + MyKakomiChar + sBrand + MyKakomiChar + MyKugiriChar + MyKakomiChar + sVolume +
                                MyKakomiChar + MyKugiriChar + MyKakomiChar + sJikaMoney + MyKakomiChar + MyKugiriChar +
                                MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar + MyKakomiChar + arrMoveDate1 + MyKakomiChar +
                                MyKugiriChar + MyKakomiChar + sReason + MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoveVolume +
                                MyKakomiChar + MyKugiriChar + MyKakomiChar + sMoveMoney + MyKakomiChar + MyKugiriChar +
                                MyKakomiChar + sName + MyKakomiChar + MyKugiriChar + MyKakomiChar + sAddress + MyKakomiChar +
                                MyKugiriChar + MyKakomiChar + sTekiyo + MyKakomiChar;
                        }

                        var szLine = szOut + Environment.NewLine;
                        fileStream.Write(EncodeStringData(szLine, ref outLen), 0, outLen);
                        break;
                    case ETypePrint.ETypePreview:

                    case ETypePrint.ETypePrint:
                        var szBrand1 = string.Empty;
                        var szBrand2 = string.Empty;
                        var szAddress1 = string.Empty;
                        var szAddress2 = string.Empty;
                        var szTekiyo1 = string.Empty;
                        var szTekiyo2 = string.Empty;

                        // The brand goes whole into szBrand1 when sjisEncoding counts 12 bytes or
                        // fewer, and into szBrand2 otherwise.
                        if (sjisEncoding.GetByteCount(sBrand) <= 12)
                        {
                            szBrand1 = sBrand;
                        }
                        else
                            szBrand2 = sBrand;
                        // As in AddC0A204P, a move date shorter than 10 characters gets one
                        // leading space before it is passed on.
                        if (!string.IsNullOrEmpty(sMoveDate) && sMoveDate.Length < 10)
                        {
                            sMoveDate = " " + sMoveDate;
                        }

                        // The address is split with a limit of 26 and the description with a limit
                        // of 12, each into two strings. The other fields reach prtPreview
                        // unchanged.
                        StringDevide(sAddress, 26, ref szAddress1, ref szAddress2);
                        StringDevide(sTekiyo, 12, ref szTekiyo1, ref szTekiyo2);
                        prtPreview.AddC0A604P(sLineNo, sTotal, sKubun, sKind, szBrand1, szBrand2, sVolume, sJikaMoney, sMoney, sMoveDate, sReason, sMoveVolume, sMoveMoney, sName, szAddress1, szAddress2, szTekiyo1, szTekiyo2);
                        break;
                }
            }
        }

        #endregion
    }
}
