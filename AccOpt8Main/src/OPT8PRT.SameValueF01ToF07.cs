/*
 * Builds output rows for two statement layouts, and for seven record types decides which printed
 * fields are replaced by a repeat marker. AddC0AG24P and AddC09H04P take one row of already
 * formatted strings. During a counting pass (bTempFile) they only bump allRecord for the current
 * nIndexUtiwake. In Excel mode they emit one delimited text line, and in print or preview mode
 * they split long text into two lines and pass it to prtPreview. The F01T to F07T SameValue
 * methods compare the current record with the previous one on the listed field numbers and open a
 * new zero subtotal entry for each change. They then fill prtValue with either the current text or
 * the marker chosen by prtParam.nSameLineOPT. All of them work through shared class fields such as
 * nType, nCSVIndex, bR60301Format, miniTotal1, miniTotal and nKeyDictMiniTotal.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using AccOpt8DAL;
using AccOpt8BLL;

namespace AccOpt8Main
{
    public partial class OPT8PRT
    {

        #region AddC0AG24P

        /// <summary>
        /// Emits one row of the layout whose fields are reg number, total/kind, deal, name, address
        /// and money. sDataType only matters in Excel mode, and sLineNo is only forwarded to the
        /// preview.
        /// </summary>
        private void AddC0AG24P(string sLineNo, string sRegNumber, string sTotal, string sKind, string sDeal, string sName, string sAddress, string sMoney, string sDataType)
        {
            // A temp-file pass only counts rows per nIndexUtiwake entry and produces no output, so
            // the real pass can rely on these counts.
            if (bTempFile)
            {
                // Counts every call here, including rows that the Excel branch below would later
                // skip as empty or as data type "1".
                allRecord[nIndexUtiwake] = allRecord[nIndexUtiwake] + 1;
                return;
            }

            // Set by EncodeStringData through its ref parameter to the number of encoded bytes to
            // write.
            int nDataLen = 0;

            switch (nType)
            {
                // Excel output is built as one text line: each value is wrapped in MyKakomiChar
                // and the values are joined by MyKugiriChar.
                case ETypePrint.ETypeExcel:
                    string sCSVLine = string.Empty;
                    // Only when nCSVIndex is 0 does the line start with an extra data-type column,
                    // so the column count differs by one between the two nCSVIndex modes.
                    if (nCSVIndex == 0)
                    {
                        // Type "1" is written out as "0" in this mode instead of being dropped.
                        if (sDataType == "1")
                            sDataType = "0";

                        sCSVLine = sCSVLine + MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                    }
                    else
                    {
                        // In the other mode a type "1" row produces no line at all.
                        if (sDataType == "1")
                            return;
                    }

                    // Rows whose content fields are all empty are skipped only when nCSVIndex is
                    // non-zero; with nCSVIndex 0 an all-empty row is still written with its
                    // data-type column.
                    if (nCSVIndex != 0)
                    {
                        if (bR60301Format)
                        {
                            // With bR60301Format the reg number also counts as content, so a row
                            // with only a reg number is kept.
                            if (sRegNumber == "" && sTotal == "" && sKind == "" && sDeal == "" && sName == "" && sAddress == "" && sMoney == "")
                                return;
                        }
                        else
                        {
                            // Without bR60301Format the reg number is not part of the line, so it
                            // is ignored when testing for an empty row.
                            if (sTotal == "" && sKind == "" && sDeal == "" && sName == "" && sAddress == "" && sMoney == "")
                                return;
                        }
                    }

                    // sTotal and sKind are concatenated into a single column in every layout, for
                    // example "A" and "B" give the field "AB".
                    if (bR60301Format)
                    {
                        if (nCSVIndex != 0)
                        {
                            // With nCSVIndex non-zero the reg number comes third, after total/kind
                            // and deal, giving six columns.
                            sCSVLine = sCSVLine + MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar
                                + MyKakomiChar + sDeal + MyKakomiChar + MyKugiriChar
                                + MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar
                                + MyKakomiChar + sName + MyKakomiChar + MyKugiriChar
                                + MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar                                
                                + MyKakomiChar + sMoney + MyKakomiChar;
                        }
                        else
                        {
                            // With nCSVIndex 0 the reg number is the first content column, right
                            // after the data-type column.
                            sCSVLine = sCSVLine + MyKakomiChar + sRegNumber + MyKakomiChar + MyKugiriChar
                                + MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar
                                + MyKakomiChar + sDeal + MyKakomiChar + MyKugiriChar
                                + MyKakomiChar + sName + MyKakomiChar + MyKugiriChar
                                + MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar                                
                                + MyKakomiChar + sMoney + MyKakomiChar;
                        }
                    }
                    else
                    {
                        // Without bR60301Format the reg number is not written, which leaves five
                        // content columns.
                        sCSVLine = sCSVLine + MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar
                            + MyKakomiChar + sDeal + MyKakomiChar + MyKugiriChar
                            + MyKakomiChar + sName + MyKakomiChar + MyKugiriChar
                            + MyKakomiChar + sAddress + MyKakomiChar + MyKugiriChar                            
                            + MyKakomiChar + sMoney + MyKakomiChar;
                    }
                    
                    // Each call yields exactly one complete line, terminated by the platform
                    // newline.
                    sCSVLine = sCSVLine + System.Environment.NewLine;

                    // In multi mode lines are appended to a text buffer indexed by
                    // ADX8Dlg.nUtiwakeID - 1 and nCurrentPage instead of being encoded and written
                    // to fileStream straight away.
                    if (bExcelMulti)
                        TempFileExcelMulti[ADX8Dlg.nUtiwakeID - 1, nCurrentPage] += sCSVLine;
                    else
                        fileStream.Write(EncodeStringData(sCSVLine, ref nDataLen), 0, nDataLen);

                    break;
                // Print and preview share one path: each long text goes either to a single-line
                // slot or to a two-line pair, and the slots it does not use stay empty.
                case ETypePrint.ETypePrint:
                case ETypePrint.ETypePreview:
                    string prtDeal1 = string.Empty;
                    string prtDeal2 = string.Empty;
                    string prtDeal = string.Empty;
                    string prtName1 = string.Empty;
                    string prtName2 = string.Empty;
                    string prtName = string.Empty;
                    string prtAddress1 = string.Empty;
                    string prtAddress2 = string.Empty;
                    string prtAddress = string.Empty;

                    // The limit is the byte length under sjisEncoding, not the character count, so
                    // a double-byte character uses two of the 16 bytes.
                    if (sjisEncoding.GetBytes(sDeal).Length <= 16)
                        prtDeal = sDeal;
                    else
                    {
                        // Over 16 bytes, StringDevide fills prtDeal1 and prtDeal2 and prtDeal
                        // stays empty. For example a 20-byte deal text leaves prtDeal as "".
                        StringDevide(sDeal, 16, ref prtDeal1, ref prtDeal2);
                    }

                    if (sjisEncoding.GetBytes(sName).Length <= 16)
                        prtName = sName;
                    else
                    {
                        StringDevide(sName, 16, ref prtName1, ref prtName2);
                    }

                    // The address allows 30 bytes, against 16 for deal and name.
                    if (sjisEncoding.GetBytes(sAddress).Length <= 30)
                        prtAddress = sAddress;
                    else
                    {
                        StringDevide(sAddress, 30, ref prtAddress1, ref prtAddress2);
                    }

                    // The preview receives all three slots of each field and can tell from which
                    // ones are empty whether a field is printed on one line or two.
                    prtPreview.AddC0AG24P(sLineNo, sRegNumber, sTotal, sKind, prtDeal1, prtDeal2, prtDeal, prtName1, prtName2, prtName, prtAddress1, prtAddress2, prtAddress, sMoney);
                    
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region AddC09H04P

        /// <summary>
        /// Emits one row of the layout whose fields are total/kind, item, money and tekiyo. It
        /// follows the same counting, Excel and print paths as AddC0AG24P, but has no reg-number or
        /// bR60301Format variants.
        /// </summary>
        private void AddC09H04P(string sLineNo, string sTotal, string sKind, 
            string sItem, string sMoney, string sTekiyo, string sDataType)
        {
            // The counting pass is the same as in AddC0AG24P: it bumps allRecord for nIndexUtiwake
            // and returns without output.
            if (bTempFile)
            {
                allRecord[nIndexUtiwake] = allRecord[nIndexUtiwake] + 1;
                return;
            }
            
            int nDataLen = 0;

            switch (nType)
            {
                case ETypePrint.ETypeExcel:
                    string sCSVLine = string.Empty;
                    // Only nCSVIndex 0 adds the leading data-type column, rewriting type "1" as
                    // "0". Otherwise a type "1" row is dropped.
                    if (nCSVIndex == 0)
                    {
                        if (sDataType == "1")
                            sDataType = "0";

                        sCSVLine = sCSVLine + MyKakomiChar + sDataType + MyKakomiChar + MyKugiriChar;
                    }
                    else
                    {
                        if (sDataType == "1")
                            return;
                    }

                    // With nCSVIndex non-zero, a row with all five content fields empty writes
                    // nothing.
                    if (nCSVIndex != 0)
                    {
                        if  (sTotal == "" && sKind == "" && sItem == "" && sMoney == "" && sTekiyo == "")
                            return;
                    }

                    // Total and kind share one column, followed by item, money and tekiyo: four
                    // content columns.
                    sCSVLine = sCSVLine + MyKakomiChar + sTotal + sKind + MyKakomiChar + MyKugiriChar
                        + MyKakomiChar + sItem + MyKakomiChar + MyKugiriChar
                        + MyKakomiChar + sMoney + MyKakomiChar + MyKugiriChar
                        + MyKakomiChar + sTekiyo + MyKakomiChar;
                    sCSVLine = sCSVLine + System.Environment.NewLine;
                    // Unlike AddC0AG24P, this layout always writes straight to fileStream and has
                    // no bExcelMulti buffer.
                    fileStream.Write(EncodeStringData(sCSVLine, ref nDataLen), 0, nDataLen);
                    
                    break;
                // Item and tekiyo both use a 30-byte sjisEncoding limit for one line.
                case ETypePrint.ETypePrint:
                case ETypePrint.ETypePreview:
                    string prtItem1 = string.Empty;
                    string prtItem2 = string.Empty;
                    string prtItem = string.Empty;
                    string prtTekiyo1 = string.Empty;
                    string prtTekiyo2 = string.Empty;

                    if (sjisEncoding.GetBytes(sItem).Length <= 30)
                        prtItem = sItem;
                    else
                    {
                        StringDevide(sItem, 30, ref prtItem1, ref prtItem2);
                    }

                    // A short tekiyo goes into prtTekiyo1 with prtTekiyo2 left empty, because
                    // tekiyo has no separate single-line slot, unlike item.
                    if (sjisEncoding.GetBytes(sTekiyo).Length <= 30)
                        prtTekiyo1 = sTekiyo;
                    else
                    {
                        StringDevide(sTekiyo, 30, ref prtTekiyo1, ref prtTekiyo2);
                    }

                    // prtItem is non-empty only for a short item; a long item arrives as prtItem1
                    // and prtItem2 instead.
                    prtPreview.AddC09H04P(sLineNo, sTotal, sKind, prtItem1, prtItem2, prtItem
                            , sMoney, prtTekiyo1, prtTekiyo2);
                    
                    break;
                default:
                    break;
            }
        }

        #endregion
        
        #region F01TSameValue

        /// <summary>
        /// Compares curValue with preValue on the comma-separated field numbers in strFieldNo and
        /// returns true if any of them differs. It also fills prtValue with the text to print,
        /// where a field equal to the previous row's value is replaced by the marker. EditID is not
        /// read here.
        /// </summary>
        private bool F01TSameValue(int EditID, F01T preValue, F01T curValue, ref F01T prtValue, string strFieldNo, bool bSkipSame)
        {
            bool bDiffValue = false;
            // The marker depends on nSameLineOPT: 1 and 2 select two different marker texts. Any
            // other non-zero value leaves the marker empty, so repeated fields print blank.
            string str止め = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                str止め = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                str止め = "   〃   ";
            }

            // Each entry must parse as an int: an empty strFieldNo splits to one empty entry, and
            // int.Parse then throws.
            string[] strTemp = strFieldNo.Split(',');
            for (int i = 0; i < strTemp.Length; i++)
            {
                // Values are read as strings through GetValueByIFMTNo and compared by value, so ""
                // and a non-empty string count as different.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i])) != preValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i])))
                {
                    bDiffValue = true;
                    // One zero entry is appended per differing field, not per row. For example,
                    // field numbers "1,2" with both fields changed add two entries to miniTotal1.
                    miniTotal1.Add(decimal.Zero);
                }
            }

            // With option 0 no marker is used and the current record is printed as is.
            if (prtParam.nSameLineOPT == 0)
                prtValue = curValue;
            else
            {
                // A field becomes the marker only if it equals the previous value, is non-empty,
                // and bSkipSame is false. For example previous "X" and current "X" print the
                // marker, while "" and "" print "".
                prtValue.F01T_Bank = curValue.F01T_Bank == preValue.F01T_Bank
                    && curValue.F01T_Bank != string.Empty && !bSkipSame
                    ? prtValue.F01T_Bank = str止め
                    : prtValue.F01T_Bank = curValue.F01T_Bank;
                // The same rule applies field by field, so Branch can show the marker while Bank
                // shows its own text.
                prtValue.F01T_Branch = curValue.F01T_Branch == preValue.F01T_Branch
                   && curValue.F01T_Branch != string.Empty && !bSkipSame
                   ? prtValue.F01T_Branch = str止め
                   : prtValue.F01T_Branch = curValue.F01T_Branch;
                prtValue.F01T_Kind = curValue.F01T_Kind == preValue.F01T_Kind
                            && curValue.F01T_Kind != string.Empty && !bSkipSame
                            ? prtValue.F01T_Kind = str止め
                            : prtValue.F01T_Kind = curValue.F01T_Kind;
                prtValue.F01T_Number = curValue.F01T_Number == preValue.F01T_Number
                            && curValue.F01T_Number != string.Empty && !bSkipSame
                            ? prtValue.F01T_Number = str止め
                            : prtValue.F01T_Number = curValue.F01T_Number;
                prtValue.F01T_Tekiyo = curValue.F01T_Tekiyo == preValue.F01T_Tekiyo
                            && curValue.F01T_Tekiyo != string.Empty && !bSkipSame
                            ? prtValue.F01T_Tekiyo = str止め
                            : prtValue.F01T_Tekiyo = curValue.F01T_Tekiyo;
            }

            // Callers can use the result to tell that a compared field changed from the previous
            // row; the zero subtotal entries have already been added by then.
            return bDiffValue;
        }

        #endregion

        #region F02TSameValue

        /// <summary>
        /// Same comparison and marker rules as F01TSameValue, applied to the F02T fields. EditID is
        /// not read here.
        /// </summary>
        private bool F02TSameValue(int EditID, F02T preValue, F02T curValue, ref F02T prtValue, string strFieldNo, bool bSkipSame)
        {
            bool bDiffValue = false;
            string str止め = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                str止め = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                str止め = "   〃   ";
            }

            string[] strTemp = strFieldNo.Split(',');
            for (int i = 0; i < strTemp.Length; i++)
            {
                // Here the field lookup also receives bR60301Format, so the same field number can
                // map to a different value depending on that flag.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i]), bR60301Format) != preValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i]), bR60301Format))
                {
                    bDiffValue = true;
                    miniTotal1.Add(decimal.Zero);
                }
            }

            // Option 0 bypasses the marker and prints curValue unchanged.
            if (prtParam.nSameLineOPT == 0)
                prtValue = curValue;
            else
            {
                // Each of the seven F02T text fields is tested on its own, using equal to
                // previous, non-empty, and bSkipSame false.
                prtValue.F02T_Bank = curValue.F02T_Bank == preValue.F02T_Bank
                    && curValue.F02T_Bank != string.Empty && !bSkipSame
                    ? prtValue.F02T_Bank = str止め
                    : prtValue.F02T_Bank = curValue.F02T_Bank;
                prtValue.F02T_Branch = curValue.F02T_Branch == preValue.F02T_Branch
                   && curValue.F02T_Branch != string.Empty && !bSkipSame
                   ? prtValue.F02T_Branch = str止め
                   : prtValue.F02T_Branch = curValue.F02T_Branch;
                prtValue.F02T_Number = curValue.F02T_Number == preValue.F02T_Number
                            && curValue.F02T_Number != string.Empty && !bSkipSame
                            ? prtValue.F02T_Number = str止め
                            : prtValue.F02T_Number = curValue.F02T_Number;
                prtValue.F02T_Drawer = curValue.F02T_Drawer == preValue.F02T_Drawer
                            && curValue.F02T_Drawer != string.Empty && !bSkipSame
                            ? prtValue.F02T_Drawer = str止め
                            : prtValue.F02T_Drawer = curValue.F02T_Drawer;
                prtValue.F02T_Other1 = curValue.F02T_Other1 == preValue.F02T_Other1
                            && curValue.F02T_Other1 != string.Empty && !bSkipSame
                            ? prtValue.F02T_Other1 = str止め
                            : prtValue.F02T_Other1 = curValue.F02T_Other1;
                prtValue.F02T_Other2 = curValue.F02T_Other2 == preValue.F02T_Other2
                            && curValue.F02T_Other2 != string.Empty && !bSkipSame
                            ? prtValue.F02T_Other2 = str止め
                            : prtValue.F02T_Other2 = curValue.F02T_Other2;
                prtValue.F02T_Tekiyo = curValue.F02T_Tekiyo == preValue.F02T_Tekiyo
                            && curValue.F02T_Tekiyo != string.Empty && !bSkipSame
                            ? prtValue.F02T_Tekiyo = str止め
                            : prtValue.F02T_Tekiyo = curValue.F02T_Tekiyo;
            }

           // Returns true if at least one listed field differed.
           return bDiffValue;
        }

        #endregion

        #region F03TSameValue

        /// <summary>
        /// Same comparison and marker rules as F01TSameValue, applied to the F03T fields, with
        /// lookups depending on bR60301Format.
        /// </summary>
        private bool F03TSameValue(int EditID, F03T preValue, F03T curValue, ref F03T prtValue
            , string strFieldNo, bool bSkipSame)
        {
            bool bDiffValue = false;
            string str止め = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                str止め = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                str止め = "   〃   ";
            }

            string[] strTemp = strFieldNo.Split(',');
            for (int i = 0; i < strTemp.Length; i++)
            {
                // Every differing field number adds its own zero entry to miniTotal1.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i]), bR60301Format) != preValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i]), bR60301Format))
                {
                    bDiffValue = true;
                    miniTotal1.Add(decimal.Zero);
                }
            }

            if (prtParam.nSameLineOPT == 0)
                prtValue = curValue;
            else
            {
                // Kind, number, name, address and tekiyo each take the marker independently when
                // they repeat the previous non-empty value and bSkipSame is false.
                prtValue.F03T_Kind = curValue.F03T_Kind == preValue.F03T_Kind
                    && curValue.F03T_Kind != string.Empty && !bSkipSame
                    ? prtValue.F03T_Kind = str止め
                    : prtValue.F03T_Kind = curValue.F03T_Kind;
                prtValue.F03T_Number = curValue.F03T_Number == preValue.F03T_Number
                   && curValue.F03T_Number != string.Empty && !bSkipSame
                   ? prtValue.F03T_Number = str止め
                   : prtValue.F03T_Number = curValue.F03T_Number;
                prtValue.F03T_Name = curValue.F03T_Name == preValue.F03T_Name
                            && curValue.F03T_Name != string.Empty && !bSkipSame
                            ? prtValue.F03T_Name = str止め
                            : prtValue.F03T_Name = curValue.F03T_Name;
                prtValue.F03T_Address = curValue.F03T_Address == preValue.F03T_Address
                            && curValue.F03T_Address != string.Empty && !bSkipSame
                            ? prtValue.F03T_Address = str止め
                            : prtValue.F03T_Address = curValue.F03T_Address;
                prtValue.F03T_Tekiyo = curValue.F03T_Tekiyo == preValue.F03T_Tekiyo
                            && curValue.F03T_Tekiyo != string.Empty && !bSkipSame
                            ? prtValue.F03T_Tekiyo = str止め
                            : prtValue.F03T_Tekiyo = curValue.F03T_Tekiyo;
            }

            // Returns true if any listed field changed.
            return bDiffValue;
        }

        #endregion

        #region F04TSameValue
        
        /// <summary>
        /// Same comparison and marker rules as F01TSameValue, applied to the F04T fields, with
        /// lookups depending on bR60301Format.
        /// </summary>
        private bool F04TSameValue(int EditID, F04T preValue, F04T curValue, ref F04T prtValue
            , string strFieldNo, bool bSkipSame)
        {
            bool bDiffValue = false;
            string str止め = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                str止め = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                str止め = "   〃   ";
            }

            string[] strTemp = strFieldNo.Split(',');
            for (int i = 0; i < strTemp.Length; i++)
            {
                // A zero entry is appended to miniTotal1 for each listed field that differs.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i]),bR60301Format) != preValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i]),bR60301Format))
                {
                    bDiffValue = true;
                    miniTotal1.Add(decimal.Zero);
                }
            }

            if (prtParam.nSameLineOPT == 0)
                prtValue = curValue;
            else
            {
                // Kind, name, address, relate and deal are compared with the instance Equals
                // method, which is called on curValue's field, while number is compared with ==.
                prtValue.F04T_Kind = curValue.F04T_Kind.Equals(preValue.F04T_Kind)
                    && curValue.F04T_Kind != string.Empty && !bSkipSame
                    ? prtValue.F04T_Kind = str止め
                    : prtValue.F04T_Kind = curValue.F04T_Kind;
                prtValue.F04T_Number = curValue.F04T_Number == preValue.F04T_Number
                   && curValue.F04T_Number != string.Empty && !bSkipSame
                   ? prtValue.F04T_Number = str止め
                   : prtValue.F04T_Number = curValue.F04T_Number;
                prtValue.F04T_Name = curValue.F04T_Name.Equals(preValue.F04T_Name)
                            && curValue.F04T_Name != string.Empty && !bSkipSame
                            ? prtValue.F04T_Name = str止め
                            : prtValue.F04T_Name = curValue.F04T_Name;
                prtValue.F04T_Address = curValue.F04T_Address.Equals(preValue.F04T_Address)
                            && curValue.F04T_Address != string.Empty && !bSkipSame
                            ? prtValue.F04T_Address = str止め
                            : prtValue.F04T_Address = curValue.F04T_Address;
                prtValue.F04T_Relate = curValue.F04T_Relate.Equals(preValue.F04T_Relate)
                            && curValue.F04T_Relate != string.Empty && !bSkipSame
                            ? prtValue.F04T_Relate = str止め
                            : prtValue.F04T_Relate = curValue.F04T_Relate;
                // Deal follows the same rule as the other fields: the marker only when it repeats
                // a non-empty previous value and bSkipSame is false.
                prtValue.F04T_Deal = curValue.F04T_Deal.Equals(preValue.F04T_Deal)
                            && curValue.F04T_Deal != string.Empty && !bSkipSame
                            ? prtValue.F04T_Deal = str止め
                            : prtValue.F04T_Deal = curValue.F04T_Deal;                
            }

            // Returns true if any listed field differed.
            return bDiffValue;
        }
        #endregion

        #region F05TSameValue

        /// <summary>
        /// Same marker rules as F01TSameValue for the F05T fields, but a change opens a new keyed
        /// entry in each miniTotal dictionary instead of appending to miniTotal1.
        /// </summary>
        private bool F05TSameValue(int EditID, F05T preValue, F05T curValue, ref F05T prtValue, string strFieldNo, bool bSkipSame)
        {
            bool bDiffValue = false;
            string str止め = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                str止め = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                str止め = "   〃   ";
            }

            string[] strTemp = strFieldNo.Split(',');
            for (int i = 0; i < strTemp.Length; i++)
            {
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i]), bR60301Format) != preValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i]), bR60301Format))
                {
                    bDiffValue = true;

                    // The number of dictionaries to extend comes from GetListIndexMoney(nEditID),
                    // the class field, and not from the EditID parameter.
                    for (int j = 0; j < UchiwakeData_BLL.GetListIndexMoney(nEditID).Count; j++)
                    {
                        // Every miniTotal dictionary gets a zero under the same key, so their keys
                        // stay aligned across all the money columns.
                        miniTotal[j].Add(nKeyDictMiniTotal, decimal.Zero);
                    }
                    // Advances the shared key after each differing field, so the next Add uses a
                    // key different from the one just added. Two differing fields therefore use
                    // two consecutive keys.
                    nKeyDictMiniTotal++;
                }
            }

            if (prtParam.nSameLineOPT == 0)
                prtValue = curValue;
            else
            {
                // Name, number, address, relate and tanpo each become the marker only when equal
                // to a non-empty previous value and bSkipSame is false.
                prtValue.F05T_Name = curValue.F05T_Name == preValue.F05T_Name
                    && curValue.F05T_Name != string.Empty && !bSkipSame
                    ? prtValue.F05T_Name = str止め
                    : prtValue.F05T_Name = curValue.F05T_Name;
                prtValue.F05T_Number = curValue.F05T_Number == preValue.F05T_Number
                   && curValue.F05T_Number != string.Empty && !bSkipSame
                   ? prtValue.F05T_Number = str止め
                   : prtValue.F05T_Number = curValue.F05T_Number;
                prtValue.F05T_Address = curValue.F05T_Address == preValue.F05T_Address
                            && curValue.F05T_Address != string.Empty && !bSkipSame
                            ? prtValue.F05T_Address = str止め
                            : prtValue.F05T_Address = curValue.F05T_Address;                
                prtValue.F05T_Relate = curValue.F05T_Relate == preValue.F05T_Relate
                            && curValue.F05T_Relate != string.Empty && !bSkipSame
                            ? prtValue.F05T_Relate = str止め
                            : prtValue.F05T_Relate = curValue.F05T_Relate;
                prtValue.F05T_Tanpo = curValue.F05T_Tanpo == preValue.F05T_Tanpo
                            && curValue.F05T_Tanpo != string.Empty && !bSkipSame
                            ? prtValue.F05T_Tanpo = str止め
                            : prtValue.F05T_Tanpo = curValue.F05T_Tanpo;
            }

            // Returns true if any listed field changed.
            return bDiffValue;
        }
        #endregion

        #region F06TSameValue

        /// <summary>
        /// Same comparison and marker rules as F01TSameValue for kind, item and tekiyo, with a
        /// miniTotal1 entry per differing field. EditID is not read here.
        /// </summary>
        private bool F06TSameValue(int EditID, F06T preValue, F06T curValue
            , ref F06T prtValue, string strFieldNo, bool bSkipSame)
        {
            bool bDiffValue = false;
            string str止め = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                str止め = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                str止め = "   〃   ";
            }

            string[] strTemp = strFieldNo.Split(',');
            for (int i = 0; i < strTemp.Length; i++)
            {
                // Unlike F02T to F05T, the field lookup here does not receive bR60301Format.
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i])) != preValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i])))
                {
                    bDiffValue = true;
                    miniTotal1.Add(decimal.Zero);
                }
            }

            if (prtParam.nSameLineOPT == 0)
                prtValue = curValue;
            else
            {
                // All three fields are compared with the instance Equals method called on
                // curValue's field.
                prtValue.F06T_Kind = curValue.F06T_Kind.Equals(preValue.F06T_Kind) 
                    && curValue.F06T_Kind != string.Empty && !bSkipSame
                    ? prtValue.F06T_Kind = str止め
                    : prtValue.F06T_Kind = curValue.F06T_Kind;
                prtValue.F06T_Item = curValue.F06T_Item.Equals(preValue.F06T_Item)
                   && curValue.F06T_Item != string.Empty && !bSkipSame
                   ? prtValue.F06T_Item = str止め
                   : prtValue.F06T_Item = curValue.F06T_Item;
                prtValue.F06T_Tekiyo = curValue.F06T_Tekiyo.Equals(preValue.F06T_Tekiyo)
                            && curValue.F06T_Tekiyo != string.Empty && !bSkipSame
                            ? prtValue.F06T_Tekiyo = str止め
                            : prtValue.F06T_Tekiyo = curValue.F06T_Tekiyo;                
            }

            // Returns true if any listed field differed.
            return bDiffValue;
        }

        #endregion

        #region F07TSameValue

        /// <summary>
        /// Compares F07T records like the other SameValue methods and keys new subtotal entries
        /// like F05TSameValue, but treats kubun, kind and brand as one group when deciding on the
        /// marker.
        /// </summary>
        private bool F07TSameValue(int EditID, F07T preValue, F07T curValue
            , ref F07T prtValue, string strFieldNo, bool bSkipSame)
        {
            bool bDiffValue = false;
            string str止め = string.Empty;
            if (prtParam.nSameLineOPT == 1)
            {
                str止め = "同 上";
            }
            else if (prtParam.nSameLineOPT == 2)
            {
                str止め = "   〃   ";
            }

            string[] strTemp = strFieldNo.Split(',');
            for (int i = 0; i < strTemp.Length; i++)
            {
                if (curValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i])) != preValue.GetValueByIFMTNo<string>(int.Parse(strTemp[i])))
                {
                    bDiffValue = true;
                    // Adds a zero under nKeyDictMiniTotal to each miniTotal dictionary, one per
                    // money column reported by GetListIndexMoney(nEditID).
                    for (int j = 0; j < UchiwakeData_BLL.GetListIndexMoney(nEditID).Count; j++)
                    {
                        miniTotal[j].Add(nKeyDictMiniTotal, decimal.Zero);
                    }
                    // Moves to the next key after each differing field so that keys are not reused
                    // by the adds just made.
                    nKeyDictMiniTotal++;
                }
            }

            if (prtParam.nSameLineOPT == 0)
                prtValue = curValue;
            else
            {
                // The group repeats only if kubun and kind are both equal and non-empty and brand
                // is equal, where brand may be empty on both rows, and bSkipSame is false.
                if (curValue.F07T_Kubun == preValue.F07T_Kubun && curValue.F07T_Kubun != string.Empty && !bSkipSame
                   && curValue.F07T_Kind == preValue.F07T_Kind && curValue.F07T_Kind != string.Empty && !bSkipSame
                   && curValue.F07T_Brand == preValue.F07T_Brand && !bSkipSame)
                {
                    // A repeated group prints a single marker in the kind column, with kubun and
                    // brand blank. For example previous and current both ("A", "B", "C") print "",
                    // marker, "".
                    prtValue.F07T_Kubun = string.Empty;
                    prtValue.F07T_Kind = str止め;
                    prtValue.F07T_Brand = string.Empty;
                }
                else
                {
                    // If any one of the three differs, all three are printed with their current
                    // values, even the ones that repeat.
                    prtValue.F07T_Kubun = curValue.F07T_Kubun;
                    prtValue.F07T_Kind = curValue.F07T_Kind;
                    prtValue.F07T_Brand = curValue.F07T_Brand;
                }

                // Name, address, reason and tekiyo are still tested one by one, independently of
                // the kubun, kind and brand group.
                prtValue.F07T_Name = curValue.F07T_Name == preValue.F07T_Name
                    && curValue.F07T_Name != string.Empty && !bSkipSame
                    ? prtValue.F07T_Name = str止め
                    : prtValue.F07T_Name = curValue.F07T_Name;
                prtValue.F07T_Address = curValue.F07T_Address == preValue.F07T_Address
                   && curValue.F07T_Address != string.Empty && !bSkipSame
                   ? prtValue.F07T_Address = str止め
                   : prtValue.F07T_Address = curValue.F07T_Address;
                prtValue.F07T_Reason = curValue.F07T_Reason == preValue.F07T_Reason
                            && curValue.F07T_Reason != string.Empty && !bSkipSame
                            ? prtValue.F07T_Reason = str止め
                            : prtValue.F07T_Reason = curValue.F07T_Reason;                
                prtValue.F07T_Tekiyo = curValue.F07T_Tekiyo == preValue.F07T_Tekiyo
                            && curValue.F07T_Tekiyo != string.Empty && !bSkipSame
                            ? prtValue.F07T_Tekiyo = str止め
                            : prtValue.F07T_Tekiyo = curValue.F07T_Tekiyo;                
            }

            // Returns true if any listed field changed.
            return bDiffValue;
        }

        #endregion
    }
}
