/*
 * Writes the rows of several statement sections either as delimited text for the Excel export or
 * as calls to prtPreview for preview and printing. Every method first checks bTempFile; in that
 * pass it only adds one to allRecord[nIndexUtiwake] and returns, so nothing is loaded or written.
 * Otherwise nType chooses the output. In the Excel path nCSVIndex selects between two layouts:
 * layout 0 has a leading data-type column and dates split into separate fields, and layout 1 has
 * no type column, dates joined with '・', and rows of type '1' dropped. The first two methods load
 * their data through SetF81TData or SetF82TData and always write a header line and then a row to
 * fileStream; the other three take their values as arguments and, when bExcelMulti is set, append
 * to TempFileExcelMulti instead of writing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using AccOpt8DAL;
using PelteTo;

namespace AccOpt8Main
{
    /// <summary>
    /// 別表八（四） 用紙印刷処理クラス
    /// </summary>
    public partial class OPT8PRT
    {
        /// <summary>
        /// C0A904P-未払配当金又は未払役員賞与金
        /// </summary>
        private void AddC0A904P_F81T(string sLineNo, string sTotal, string sDataType)
        {
            // In the counting pass the call only adds one to allRecord[nIndexUtiwake] and returns
            // before SetF81TData runs, so no data is loaded and nothing reaches fileStream.
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
                return;
            }

            // Fills lstF81TData, which every read below depends on, so this call has to come
            // before the switch; in the counting pass it is never reached.
            this.SetF81TData();

            int nLen = 0;
            // Only the Excel export produces output for this section; the preview and print cases
            // are empty, so nothing is sent to prtPreview from here.
            switch (nType)
            {
                case ETypePrint.ETypeExcel:
                    string sWkText = string.Empty;
                    string sHeader = string.Empty;
                    // Layout 0 starts the line with the data-type field and maps type '1' to '0',
                    // so a '1' never appears in that column; for example an input of '1' is
                    // written as the enclosed value '0' followed by MyKugiriChar.
                    if (nCSVIndex == 0) 
                    {
                        if (sDataType == "1") 
                        {
                            sDataType = "0";
                        }
                        sWkText += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                    }
                    else 
                    {
                        // Layout 1 drops type '1' calls entirely: this break leaves the switch
                        // before the header or the row is written, so the call produces no output
                        // at all.
                        if (sDataType == "1") 
                        {
                            break;
                        }
                    }

                    // A non-empty list is read at entries 0 to 3, so it is expected to hold at
                    // least four entries; an empty list takes the else branch and gets a row of
                    // empty fields instead.
                    if (lstF81TData.Count > 0) 
                    {
                        // Each stored date is turned into text by Common.ConvertToDateTime,
                        // stripped of every '.', and split by Common.GetTimeValue; only the first
                        // three parts of each result are read below.
                        List<string> arrF81T30Date = Common.GetTimeValue(Common.ConvertToDateTime(lstF81TData[0].F81T_Date.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".",string.Empty));
                        List<string> arrF81T31Date = Common.GetTimeValue(Common.ConvertToDateTime(lstF81TData[1].F81T_Date.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty));
                        List<string> arrF81T32Date = Common.GetTimeValue(Common.ConvertToDateTime(lstF81TData[2].F81T_Date.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty));
                        List<string> arrF81T33Date = Common.GetTimeValue(Common.ConvertToDateTime(lstF81TData[3].F81T_Date.ToString(), Common.EDateType.EDateTypeSura, " ").Replace(".", string.Empty));
                        
                        // Layout 0 writes, for each of the four entries, three separate date-part
                        // fields and then the amount from GetCurrencyAsString, giving 16 fields
                        // after the data-type field, with no delimiter after the last one.
                        if (nCSVIndex == 0)
                        {
                            sWkText +=
                            MyKakomiChar + arrF81T30Date[0] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + arrF81T30Date[1] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + arrF81T30Date[2] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + GetCurrencyAsString(lstF81TData[0].F81T_Money, true) + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + arrF81T31Date[0] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + arrF81T31Date[1] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + arrF81T31Date[2] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + GetCurrencyAsString(lstF81TData[1].F81T_Money, true) + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + arrF81T32Date[0] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + arrF81T32Date[1] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + arrF81T32Date[2] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + GetCurrencyAsString(lstF81TData[2].F81T_Money, true) + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + arrF81T33Date[0] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + arrF81T33Date[1] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + arrF81T33Date[2] + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + GetCurrencyAsString(lstF81TData[3].F81T_Money, true) + MyKakomiChar;

                        }
                        else
                        {
                            // In layout 1 a date field stays empty when the stored date's text is
                            // exactly '0'; the amount of that entry is still written.
                            string sF81T30Date = "";
                            string sF81T31Date = "";
                            string sF81T32Date = "";
                            string sF81T33Date = "";

                            if (lstF81TData[0].F81T_Date.ToString() != "0") 
                            {
                                // Joins the three date parts with '・' into one field, so parts a,
                                // b and c become a・b・c.
                                sF81T30Date = arrF81T30Date[0] + "・" + arrF81T30Date[1] + "・" + arrF81T30Date[2];
                            }

                            if (lstF81TData[1].F81T_Date.ToString() != "0") 
                            {
                                sF81T31Date = arrF81T31Date[0] + "・" + arrF81T31Date[1] + "・" + arrF81T31Date[2];
                            }
                            
                            if (lstF81TData[2].F81T_Date.ToString() != "0") 
                            {
                                sF81T32Date = arrF81T32Date[0] + "・" + arrF81T32Date[1] + "・" + arrF81T32Date[2];
                            }
                            
                            if (lstF81TData[3].F81T_Date.ToString() != "0") 
                            {
                                sF81T33Date = arrF81T33Date[0] + "・" + arrF81T33Date[1] + "・" + arrF81T33Date[2];
                            }

                            // Layout 1 starts with one empty enclosed field and then alternates
                            // the joined date and the amount for the four entries, 9 fields in
                            // total.
                            sWkText +=
                            MyKakomiChar + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + sF81T30Date + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + GetCurrencyAsString(lstF81TData[0].F81T_Money, true) + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + sF81T31Date + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + GetCurrencyAsString(lstF81TData[1].F81T_Money, true) + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + sF81T32Date + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + GetCurrencyAsString(lstF81TData[2].F81T_Money, true) + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + sF81T33Date + MyKakomiChar + MyKugiriChar +
                            MyKakomiChar + GetCurrencyAsString(lstF81TData[3].F81T_Money, true) + MyKakomiChar;
                        }

                    }
                    else 
                    {
                        // With no data the same run of 16 empty enclosed fields is appended in
                        // either layout; in layout 0 it follows the data-type field, making 17
                        // fields.
                        sWkText +=
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar;
                    }

                    // The header line goes to fileStream before the row: layout 0 uses a bare 'B'
                    // that is not wrapped in MyKakomiChar, layout 1 the enclosed section title.
                    if (nCSVIndex == 0) 
                    {
                        sHeader = "B" + Environment.NewLine;
                        // EncodeStringData sets nLen through its ref argument; C# evaluates
                        // arguments left to right, so the count passed to Write is the length set
                        // by this same call.
                        this.fileStream.Write(EncodeStringData(sHeader, ref nLen), 0, nLen);
                    }

                    if (nCSVIndex == 1) 
                    {
                        sHeader = MyKakomiChar + "未払配当金又は未払役員賞与金" + MyKakomiChar + Environment.NewLine;
                        this.fileStream.Write(EncodeStringData(sHeader, ref nLen), 0, nLen);
                    }

                    // The row gets its line end only here, after any header was written, so header
                    // and row come out as two separate lines in that order.
                    sWkText += Environment.NewLine;
                    this.fileStream.Write(EncodeStringData(sWkText, ref nLen), 0, nLen);
                    break;
                case ETypePrint.ETypePreview:
                case ETypePrint.ETypePrint:
                    break;
            }
        }

        /// <summary>
        /// C0AE04P-人件費の内訳
        /// </summary>
        private void AddC0AE04P_F82T(string sLineNo, string sTotal, string sDataType)
        {
            // As in the section above, the counting pass increments allRecord[nIndexUtiwake] and
            // returns before SetF82TData loads anything.
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
                return;
            }

            // Loads lstF82TData, which supplies every amount written below.
            this.SetF82TData();

            int nLen = 0;
            switch (nType)
            {
                case ETypePrint.ETypeExcel:
                    string sWkText = string.Empty;
                    string sHeader = string.Empty;
                    // Same data-type handling as the section above: '1' is written as '0' in
                    // layout 0 and ends the call without any output in layout 1.
                    if (nCSVIndex == 0)
                    {
                        if (sDataType == "1")
                        {
                            sDataType = "0";
                        }
                        sWkText += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                    }
                    else
                    {
                        if (sDataType == "1")
                        {
                            break;
                        }
                    }
                    
                    // An empty list yields 8 empty enclosed fields in both layouts, the same count
                    // as the 8 amount fields of a filled layout-0 row.
                    if (lstF82TData.Count == 0)
                    {
                        sWkText +=
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar + MyKugiriChar +
                               MyKakomiChar + MyKakomiChar;
                    }
                    else
                    {
                        // Layout 0 puts all four entries on one line as Total then TotalIn pairs,
                        // reading entries 0 to 3, so a non-empty list is expected to hold at least
                        // four.
                        if (nCSVIndex == 0) 
                        {
                            sWkText +=
                                        MyKakomiChar + GetCurrencyAsString(lstF82TData[0].F82T_Total, true) + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + GetCurrencyAsString(lstF82TData[0].F82T_TotalIn, true) + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + GetCurrencyAsString(lstF82TData[1].F82T_Total, true) + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + GetCurrencyAsString(lstF82TData[1].F82T_TotalIn, true) + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + GetCurrencyAsString(lstF82TData[2].F82T_Total, true) + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + GetCurrencyAsString(lstF82TData[2].F82T_TotalIn, true) + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + GetCurrencyAsString(lstF82TData[3].F82T_Total, true) + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + GetCurrencyAsString(lstF82TData[3].F82T_TotalIn, true) + MyKakomiChar;
                        }

                        // Layout 1 writes one line per entry instead: each is an empty field,
                        // Total and TotalIn, with Environment.NewLine between entries inside this
                        // one string, so a single Write emits four lines.
                        if (nCSVIndex == 1)
                        {

                            // When IsF82TNotNull returns false the row is only an empty field
                            // followed by a trailing MyKugiriChar, not the four entry lines.
                            if (IsF82TNotNull())
                            {
                                sWkText +=
                                                MyKakomiChar + MyKakomiChar + MyKugiriChar +
                                                MyKakomiChar + GetCurrencyAsString(lstF82TData[0].F82T_Total, true) + MyKakomiChar + MyKugiriChar +
                                                MyKakomiChar + GetCurrencyAsString(lstF82TData[0].F82T_TotalIn, true) + MyKakomiChar + Environment.NewLine +
                                                MyKakomiChar + MyKakomiChar + MyKugiriChar +
                                                MyKakomiChar + GetCurrencyAsString(lstF82TData[1].F82T_Total, true) + MyKakomiChar + MyKugiriChar +
                                                MyKakomiChar + GetCurrencyAsString(lstF82TData[1].F82T_TotalIn, true) + MyKakomiChar + Environment.NewLine +
                                                MyKakomiChar + MyKakomiChar + MyKugiriChar +
                                                MyKakomiChar + GetCurrencyAsString(lstF82TData[2].F82T_Total, true) + MyKakomiChar + MyKugiriChar +
                                                MyKakomiChar + GetCurrencyAsString(lstF82TData[2].F82T_TotalIn, true) + MyKakomiChar + Environment.NewLine +
                                                MyKakomiChar + MyKakomiChar + MyKugiriChar +
                                                MyKakomiChar + GetCurrencyAsString(lstF82TData[3].F82T_Total, true) + MyKakomiChar + MyKugiriChar +
                                                MyKakomiChar + GetCurrencyAsString(lstF82TData[3].F82T_TotalIn, true) + MyKakomiChar;
                            }
                            else 
                            {
                                sWkText +=
                                                MyKakomiChar + MyKakomiChar + MyKugiriChar;
                            }

                        }
                    }

                    // The layout-0 header here is 'C' wrapped in MyKakomiChar, unlike the bare 'B'
                    // of the section above; layout 1 writes the enclosed section title.
                    if (nCSVIndex == 0)
                    {
                        sHeader = MyKakomiChar + "C" + MyKakomiChar + Environment.NewLine;
                        this.fileStream.Write(EncodeStringData(sHeader, ref nLen), 0, nLen);
                    }

                    if (nCSVIndex == 1)
                    {
                        sHeader = MyKakomiChar + "人件費の内訳" + MyKakomiChar + Environment.NewLine;
                        this.fileStream.Write(EncodeStringData(sHeader, ref nLen), 0, nLen);
                    }
                    
                    // Final line end; in layout 1 it closes the fourth entry line, because the
                    // separators inside the text end only the first three.
                    sWkText += Environment.NewLine;
                    this.fileStream.Write(EncodeStringData(sWkText, ref nLen), 0, nLen);
                    break;
                case ETypePrint.ETypePreview:
                case ETypePrint.ETypePrint:
                    break;
            }
        }

        /// <summary>
        /// C0AF24P-未払配当金、未払役員賞与金、未払給与等の内訳
        /// </summary>
        private void AddC0AF24P(string sLineNo, string sRegNumber, string sTotal, string sName, string sAddress,
            string sPayDate, string sMoney, string sDeal, string sTekiyo, string sDataType)
        {
            // Counting pass: one increment of allRecord[nIndexUtiwake] per call, including calls
            // for rows that the Excel path would later drop as all-empty or as type '1'.
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
                return;
            }

            int nLen = 0;
            switch (nType)
            {
                case ETypePrint.ETypeExcel:
                    string sWkText = string.Empty;
                    // The pay date is split once up front; layout 0 reads parts 0 to 2 even when
                    // sPayDate is empty, while layout 1 uses them only for a non-empty date.
                    List<string> arrPayDate = Common.GetTimeValue(sPayDate);

                    // Same data-type rule as the sections above: '1' becomes '0' in layout 0, and
                    // in layout 1 the break ends the call with nothing written.
                    if (nCSVIndex == 0)
                    {
                        if (sDataType == "1")
                        {
                            sDataType = "0";
                        }
                        sWkText += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                    }
                    else
                    {
                        if (sDataType == "1")
                        {
                            break;
                        }
                    }

                    if (nCSVIndex == 0)
                    {
                        // bR60301Format adds the registration number as the first field after the
                        // data type; the remaining fields keep the same order in both branches.
                        if (bR60301Format)
                        {
                            // sTotal and sName share one field, concatenated without a separator,
                            // so a row with sTotal set and sName empty shows only sTotal in that
                            // column.
                            sWkText +=
                                        MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sTotal + sName + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + arrPayDate[0] + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + arrPayDate[1] + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + arrPayDate[2] + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sDeal + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sTekiyo + MyKakomiChar;

                        }
                        else
                        {
                            sWkText +=
                                        MyKakomiChar + sTotal + sName + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + arrPayDate[0] + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + arrPayDate[1] + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + arrPayDate[2] + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sDeal + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                    }
                    else
                    {
                        // Layout 1 skips a row whose fields are all empty strings, without writing
                        // even a line end; under bR60301Format the registration number also has to
                        // be empty, and sDataType is not part of the test.
                        if (bR60301Format)
                        {
                            if (sRegNumber == string.Empty &&
                            sTotal == string.Empty &&
                            sName == string.Empty &&
                            sAddress == string.Empty &&
                            sPayDate == string.Empty &&
                            sMoney == string.Empty &&
                            sDeal == string.Empty &&
                            sTekiyo == string.Empty)
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (sTotal == string.Empty &&
                            sName == string.Empty &&
                            sAddress == string.Empty &&
                            sPayDate == string.Empty &&
                            sMoney == string.Empty &&
                            sDeal == string.Empty &&
                            sTekiyo == string.Empty)
                            {
                                break;
                            }
                        }

                        // The three pay-date parts become one field joined with '・', left empty
                        // when sPayDate is empty.
                        string sF81T30Date = "";

                        if (sPayDate != string.Empty) 
                        {
                            sF81T30Date = arrPayDate[0] + "・" + arrPayDate[1] + "・" + arrPayDate[2];
                        }

                        // Layout 1 has no data-type field and one date field, so a row has 7
                        // fields with bR60301Format and 6 without, against 10 and 9 in layout 0
                        // counting the data-type field.
                        if (bR60301Format)
                        {
                            sWkText +=
                                        MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sTotal + sName + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sF81T30Date + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sDeal + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                        else
                        {
                            sWkText +=
                                        MyKakomiChar + sTotal + sName + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sF81T30Date + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sDeal + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                    }
                    sWkText += Environment.NewLine;

                    // With bExcelMulti the line is appended to the TempFileExcelMulti cell for
                    // ADX8Dlg.nUtiwakeID - 1, so that id is read as starting at 1, and page
                    // nCurrentPage; a cell that is still null acts as empty under string
                    // concatenation.
                    if (bExcelMulti)
                    {
                        TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] += sWkText;
                    }
                    else
                    {
                        // Without bExcelMulti the line is encoded and written to fileStream at
                        // once; the header lines of the first two sections have no counterpart in
                        // this section.
                        this.fileStream.Write(EncodeStringData(sWkText, ref nLen), 0, nLen);
                    }
                    break;
                case ETypePrint.ETypePreview:
                case ETypePrint.ETypePrint:
                    // Preview and print hand the row to prtPreview with address, deal and summary
                    // each split into two parts.
                    string strAddress1 = string.Empty; string strAddress2 = string.Empty;
                    string strDeal1 = string.Empty; string strDeal2 = string.Empty;
                    string strTekiyo1 = string.Empty; string strTekiyo2 = string.Empty;

                    // Only non-empty pay dates shorter than 10 characters are padded; for example
                    // a 9-character value becomes 10 characters, and one of 10 or more is left as
                    // it is.
                    if (string.IsNullOrEmpty(sPayDate) == false &&
                        sPayDate.Length < 10)
                    {
                        // 日付 1文字もしくは2文字の場合、先頭に半角空白を挿入する
                        sPayDate = " " + sPayDate;
                    }
                    // StringDevide fills the two ref strings from the text using the limit 24 for
                    // the address and 16 for deal and summary text; each pair replaces the single
                    // value in the prtPreview.AddC0AF24P call.
                    StringDevide(sAddress, 24, ref strAddress1, ref strAddress2);
                    StringDevide(sDeal, 16, ref strDeal1, ref strDeal2);
                    StringDevide(sTekiyo, 16, ref strTekiyo1, ref strTekiyo2);
                    prtPreview.AddC0AF24P(sLineNo, sRegNumber, sTotal, sName, strAddress1, strAddress2,
                            sPayDate, sMoney, strDeal1, strDeal2, strTekiyo1, strTekiyo2);
                    break;
            }
        }

        /// <summary>
        /// C0AF34P-退職給与金等の内訳
        /// </summary>
        private void AddC0AF34P(string sLineNo, string sRegNumber, string sTotal, string sKind, string sName,
            string sAddress, string sKStart, string sKEnd, string sPStart, string sPEnd1, string sMoney,
            string sTekiyo, string sDataType)
        {
            // Counting pass: the call only increments allRecord[nIndexUtiwake] and returns,
            // whatever the row holds.
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
                return;
            }

            int nLen = 0;

            switch (nType)
            {
                case ETypePrint.ETypeExcel:
                    // All four dates are split before the layout is known; only parts 0 and 1 of
                    // each are ever used, and layout 0 reads them even when the input is empty.
                    List<string> arrKStart = Common.GetTimeValue(sKStart);
                    List<string> arrKEnd = Common.GetTimeValue(sKEnd);
                    List<string> arrPStart = Common.GetTimeValue(sPStart);
                    List<string> arrPEnd1 = Common.GetTimeValue(sPEnd1);
                    string sWkText = string.Empty;

                    // Same data-type rule as above: layout 0 writes '1' as '0', layout 1 drops the
                    // whole call for type '1'.
                    if (nCSVIndex == 0)
                    {
                        if (sDataType == "1")
                        {
                            sDataType = "0";
                        }
                        sWkText += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                    }
                    else
                    {
                        if (sDataType == "1")
                        {
                            break;
                        }
                    }

                    if (nCSVIndex == 0)
                    {
                        // Layout 0 writes each of the four dates as two separate fields, 8 date
                        // fields in all, and bR60301Format places the registration number right
                        // after the data type.
                        if (bR60301Format)
                        {
                            // sTotal and sKind are concatenated into one field without a
                            // separator, the same pattern as sTotal and sName in the pay section.
                            sWkText +=
                                            MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrKStart[0] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrKStart[1] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrKEnd[0] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrKEnd[1] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrPStart[0] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrPStart[1] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrPEnd1[0] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrPEnd1[1] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                        else
                        {
                            sWkText +=
                                            MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrKStart[0] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrKStart[1] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrKEnd[0] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrKEnd[1] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrPStart[0] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrPStart[1] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrPEnd1[0] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + arrPEnd1[1] + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                    }
                    else
                    {
                        // Layout 1 skips a row when every field is an empty string, the
                        // registration number included only under bR60301Format; no line end is
                        // written for a skipped row.
                        if (bR60301Format)
                        {
                            if (sRegNumber == string.Empty &&
                            sTotal == string.Empty &&
                            sKind == string.Empty &&
                            sName == string.Empty &&
                            sAddress == string.Empty &&
                            sKStart == string.Empty &&
                            sKEnd == string.Empty &&
                            sPStart == string.Empty &&
                            sPEnd1 == string.Empty &&
                            sMoney == string.Empty &&
                            sTekiyo == string.Empty)
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (sTotal == string.Empty &&
                            sKind == string.Empty &&
                            sName == string.Empty &&
                            sAddress == string.Empty &&
                            sKStart == string.Empty &&
                            sKEnd == string.Empty &&
                            sPStart == string.Empty &&
                            sPEnd1 == string.Empty &&
                            sMoney == string.Empty &&
                            sTekiyo == string.Empty)
                            {
                                break;
                            }
                        }

                        // Each date becomes one field of its first two parts joined with '・', or
                        // stays empty when the input is empty, giving 4 date fields instead of the
                        // 8 in layout 0.
                        string sKSort = "";
                        string sKEnd_Excel = "";
                        string sPStart_Excel = "";
                        string sPEnd1_Excel = "";

                        if (sKStart != string.Empty)
                        {
                            sKSort = arrKStart[0] + "・" + arrKStart[1];
                        }

                        if (sKEnd != string.Empty)
                        {
                            sKEnd_Excel = arrKEnd[0] + "・" + arrKEnd[1];
                        }

                        if (sPStart != string.Empty)
                        {
                            sPStart_Excel = arrPStart[0] + "・" + arrPStart[1];
                        }

                        if (sPEnd1 != string.Empty)
                        {
                            sPEnd1_Excel = arrPEnd1[0] + "・" + arrPEnd1[1];
                        }

                        if (bR60301Format)
                        {
                            // In this layout-1 row the registration number follows the combined
                            // total and kind field, whereas layout 0 places it before that field,
                            // so the two exports differ in column order.
                            if (nCSVIndex != 0)
                            {
                                sWkText +=
                                         MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sKSort + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sKEnd_Excel + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sPStart_Excel + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sPEnd1_Excel + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sTekiyo + MyKakomiChar;
                            }
                            else
                            {
                                sWkText +=
                                         MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sKSort + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sKEnd_Excel + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sPStart_Excel + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sPEnd1_Excel + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sTekiyo + MyKakomiChar;
                            }
                        }
                        else
                        {
                            // Without bR60301Format there is no registration number field, and the
                            // remaining order matches the other layout-1 branch.
                            sWkText +=
                                         MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sKSort + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sKEnd_Excel + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sPStart_Excel + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sPEnd1_Excel + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar +
                                         MyKakomiChar + sTekiyo + MyKakomiChar;
                        }
                    }
                    sWkText += Environment.NewLine;

                    // Same destination rule as the pay section: the TempFileExcelMulti cell for
                    // the current id and page under bExcelMulti, otherwise fileStream directly.
                    if (bExcelMulti)
                    {
                        TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] += sWkText;
                    }
                    else
                    {
                        this.fileStream.Write(EncodeStringData(sWkText, ref nLen), 0, nLen);
                    }
                    break;
                case ETypePrint.ETypePreview:    // プレビュー

                case ETypePrint.ETypePrint:      // 印刷
                    // strKind carries the kind when it fits on one line; otherwise strSort1 and
                    // strSort2 carry its two parts and strKind stays empty, so only one of the two
                    // forms is set.
                    string strSort1 = string.Empty; string strSort2 = string.Empty;
                    string strAddress1 = string.Empty; string strAddress2 = string.Empty;
                    string strTekiyo1 = string.Empty; string strTekiyo2 = string.Empty;
                    string strKind = string.Empty;

                    // The fit test uses the byte count from sjisEncoding, not the character count:
                    // a kind of 11 bytes stays whole, while one of 12 bytes or more is split with
                    // that same limit 12.
                    if (sjisEncoding.GetBytes(sKind).Length < 12)
                    {
                        strKind = sKind;
                    }
                    else
                    {
                        StringDevide(sKind, 12, ref strSort1, ref strSort2);
                    }

                    // Address and summary are always split, with limits 24 and 16, matching the
                    // address and summary limits of the pay section.
                    StringDevide(sAddress, 24, ref strAddress1, ref strAddress2);
                    StringDevide(sTekiyo, 16, ref strTekiyo1, ref strTekiyo2);

                    // Padding has to run before the trimming below: a 1-character date becomes 2
                    // characters, so removing the last two leaves an empty string instead of
                    // calling Remove with a negative start.
                    if (string.IsNullOrEmpty(sKStart) == false &&
                        sKStart.Length < 10)
                    {
                        // 日付 1文字もしくは2文字の場合、先頭に半角空白を挿入する
                        sKStart = " " + sKStart;
                    }

                    if (string.IsNullOrEmpty(sKEnd) == false &&
                        sKEnd.Length < 10)
                    {
                        // 日付 1文字もしくは2文字の場合、先頭に半角空白を挿入する
                        sKEnd = " " + sKEnd;
                    }

                    if (string.IsNullOrEmpty(sPStart) == false &&
                        sPStart.Length < 10)
                    {
                        // 日付 1文字もしくは2文字の場合、先頭に半角空白を挿入する
                        sPStart = " " + sPStart;
                    }

                    if (string.IsNullOrEmpty(sPEnd1) == false &&
                        sPEnd1.Length < 10)
                    {
                        // 日付 1文字もしくは2文字の場合、先頭に半角空白を挿入する
                        sPEnd1 = " " + sPEnd1;
                    }

                    //プレビュー/印刷では年月日のみとする
                    if (string.IsNullOrEmpty(sKStart) == false)
                        sKStart = sKStart.Remove(sKStart.Length - 2, 2);

                    // Each non-empty date loses its last two characters; for example a
                    // 10-character value ends up 8 characters long, and a padded 9-character value
                    // likewise ends up 8.
                    if (string.IsNullOrEmpty(sKEnd) == false)
                        sKEnd = sKEnd.Remove(sKEnd.Length - 2, 2);

                    if (string.IsNullOrEmpty(sPStart) == false)
                        sPStart = sPStart.Remove(sPStart.Length - 2, 2);

                    if (string.IsNullOrEmpty(sPEnd1) == false)
                        sPEnd1 = sPEnd1.Remove(sPEnd1.Length - 2, 2);

                    // Here sTotal and the kind, whole or split, are passed as separate arguments,
                    // while the Excel path concatenates sTotal and sKind into one field.
                    prtPreview.AddC0AF34P(sLineNo, sRegNumber, sTotal, strSort1, strSort2, strKind, sName,
                            strAddress1, strAddress2, sKStart, sKEnd, sPStart, sPEnd1, sMoney, strTekiyo1, strTekiyo2);
                    break;
            }
        }

        /// <summary>
        /// C0AG14P-給与等の課税所得金額の振返し
        /// </summary>
        private void AddC0AG14P(string sLineNo, string sRegNumber, string sTotal, string sKind,
            string sDeal, string sName, string sAddress, string sMoney, string sDataType)
        {
            // Counting pass: one increment of allRecord[nIndexUtiwake] per call and no output.
            if (bTempFile)
            {
                allRecord[nIndexUtiwake]++;
                return;
            }

            int nLen = 0;
            switch (nType)
            {
                case ETypePrint.ETypeExcel:
                    string sWkText = string.Empty;
                    // Same data-type rule as the other sections: layout 0 maps '1' to '0', and
                    // layout 1 returns from the switch with nothing written.
                    if (nCSVIndex == 0)
                    {
                        if (sDataType == "1")
                        {
                            sDataType = "0";
                        }
                        sWkText += MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                    }
                    else
                    {
                        if (sDataType == "1")
                        {
                            break;
                        }
                    }

                    // Only layout 1 drops all-empty rows; in layout 0 such a row is still written
                    // with its data-type field and empty values.
                    if (nCSVIndex != 0)
                    {
                        if (bR60301Format)
                        {
                            if (sRegNumber == string.Empty &&
                            sTotal == string.Empty &&
                            sKind == string.Empty &&
                            sDeal == string.Empty &&
                            sName == string.Empty &&
                            sAddress == string.Empty &&
                            sMoney == string.Empty)
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (sTotal == string.Empty &&
                            sKind == string.Empty &&
                            sDeal == string.Empty &&
                            sName == string.Empty &&
                            sAddress == string.Empty &&
                            sMoney == string.Empty)
                            {
                                break;
                            }
                        }
                    }

                    // Under bR60301Format the field order depends on the layout: layout 1 puts the
                    // registration number third, after the combined total and kind and the deal
                    // field, while layout 0 starts with it.
                    if (bR60301Format)
                    {
                        if (nCSVIndex != 0)
                        {
                            sWkText +=
                                            MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sDeal + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sMoney + MyKakomiChar;
                        }
                        else
                        {
                            sWkText +=

                                            MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sDeal + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                            MyKakomiChar + sMoney + MyKakomiChar;
                        }
                    }
                    else
                    {
                        // Without bR60301Format both layouts share the same five fields after the
                        // optional data-type field.
                        sWkText +=

                                        MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sDeal + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sName + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar +
                                        MyKakomiChar + sMoney + MyKakomiChar;
                    }

                    sWkText += Environment.NewLine;

                    // As in the sections above, bExcelMulti routes the line into
                    // TempFileExcelMulti for the current id and page instead of writing it to
                    // fileStream.
                    if (bExcelMulti)
                    {
                        TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] += sWkText;
                    }
                    else
                    {
                        this.fileStream.Write(EncodeStringData(sWkText, ref nLen), 0, nLen);
                    }
                    break;
                case ETypePrint.ETypePreview:
                case ETypePrint.ETypePrint:
                    // For each of deal, name and address the whole value goes into the matching
                    // sort variable when it fits, and otherwise into the two split parts, with the
                    // unused form left empty.
                    string strDeal1 = string.Empty; string strDeal2 = string.Empty;
                    string sortDeal = string.Empty;
                    string strName1 = string.Empty; string strName2 = string.Empty;
                    string sortName = string.Empty;
                    string strAddress1 = string.Empty; string strAddress2 = string.Empty;
                    string sortAddress = string.Empty;

                    // This test uses <=, so a deal of exactly 16 bytes stays whole, unlike the
                    // strict < test on the kind in AddC0AF34P; a deal of 17 bytes is split with
                    // limit 16.
                    if (sjisEncoding.GetBytes(sDeal).Length <= 16)
                    {
                        sortDeal = sDeal;
                    }
                    else
                    {
                        StringDevide(sDeal, 16, ref strDeal1, ref strDeal2);
                    }

                    // The name follows the same rule with the same 16-byte limit.
                    if (sjisEncoding.GetBytes(sName).Length <= 16)
                    {
                        sortName = sName;
                    }
                    else
                    {
                        StringDevide(sName, 16, ref strName1, ref strName2);
                    }

                    // The address allows 30 bytes: an address of 30 bytes stays whole, one of 31
                    // is split with limit 30.
                    if (sjisEncoding.GetBytes(sAddress).Length <= 30)
                    {
                        sortAddress = sAddress;
                    }
                    else
                    {
                        StringDevide(sAddress, 30, ref strAddress1, ref strAddress2);
                    }

                    // sRegNumber, sTotal, sKind and sMoney pass through unchanged; only deal, name
                    // and address arrive in both the whole and the split form.
                    prtPreview.AddC0AG14P(sLineNo, sRegNumber, sTotal, sKind, strDeal1, strDeal2, sortDeal,
                        strName1, strName2, sortName, strAddress1, strAddress2, sortAddress, sMoney);
                    break;
            }
        }
    }
}
