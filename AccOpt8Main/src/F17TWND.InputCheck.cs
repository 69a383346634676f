/*
 * Validates and collects one entry row of the F17TWND form and manages the form's function-bar
 * buttons and date-mask editing. CheckInputData runs first: it normalises the two date masks, asks
 * before saving an all-blank row, checks the registration number, the amount length and both
 * dates, and on failure shows a message, moves focus to the faulty control and returns false. Only
 * after it returns true does GetTInputData copy the controls into an F17T record. GetNewLineNo
 * picks a sort number between neighbouring items of lstData for inserts. The mask handlers share
 * bIgnoreEvent, the undo strings and the _clicks/_timer pair, so changes to one handler affect the
 * others.
 */
#pragma warning disable IDE1006 // 命名スタイル

using System;
using System.Windows.Forms;
using ADX8Dlg = AccOpt8Main.ADX8Dlg;
#pragma warning disable IDE1006 // 命名スタイル
using F17T = AccOpt8DAL.F17T;
#pragma warning restore IDE1006 // 命名スタイル
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;
using System.Globalization;

namespace AccOpt8Main
{
    public partial class F17TWND : Form
    {
        /// <summary>
        /// Returns true only when the row may be saved. Each failure branch shows its own message,
        /// focuses the control involved and returns at once, so later checks run only after all
        /// earlier ones pass. The date masks are rewritten in place, including on success.
        /// </summary>
        bool CheckInputData()
        {
            // Both dates are corrected before anything else, so the blank-row test and the
            // CheckDateTimeInput calls below see the corrected text.
            imMask0.Text = Common.CorrectDateTime(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
            imMask1.Text = Common.CorrectDateTime(imMask1.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
            int nReturnCode = 0;

            // Starts as true and is cleared by any field that holds data. imText4 is not
            // consulted, so a row with only that field filled still counts as blank.
            bool bEmptyLine = true;

            if (!string.IsNullOrEmpty(imText0.Text.Trim()) || !string.IsNullOrEmpty(imText1.Text.Trim()) || !string.IsNullOrEmpty(imText2.Text.Trim()) || !string.IsNullOrEmpty(imText3.Text.Trim())
                  )
            {
                bEmptyLine = false;
            }
            // imText5 counts toward a non-blank row only when bR60301Format is set, which matches
            // the registration-number checks further down.
            if (bR60301Format && bEmptyLine)
            {
                if (!string.IsNullOrEmpty(imText5.Text.Trim()))
                {
                    bEmptyLine = false;
                }
            }

            // Separators are stripped so that a mask showing only its literals counts as empty.
            // For example, "    /  /  " trims to "/  /", loses its slashes to become "  ", and the
            // Trim below turns that into "".
            string sStrDate = imMask0.Text;
            sStrDate = sStrDate.Trim();
            sStrDate = sStrDate.Replace("/", string.Empty);
            sStrDate = sStrDate.Replace(".", string.Empty);

            if (!string.IsNullOrEmpty(sStrDate.Trim()))
            {
                bEmptyLine = false;
            }

            string sEndDate = imMask1.Text;
            sEndDate = sEndDate.Trim();
            sEndDate = sEndDate.Replace("/", string.Empty);
            sEndDate = sEndDate.Replace(".", string.Empty);

            if (!string.IsNullOrEmpty(sEndDate.Trim()))
            {
                bEmptyLine = false;
            }

            if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                bEmptyLine = false;
            }

            // Commas are removed before parsing, so "1,000" becomes 1000. Any non-zero amount,
            // negative ones included, marks the row as not blank.
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bEmptyLine = false;
            }

            //空白行が入っていた場合
            if (bEmptyLine)
            {
                // The second button (No) is the default. Pressing No returns focus to Combo0 and
                // aborts the save. Pressing Yes lets a blank row continue through the remaining
                // checks.
                DialogResult ret = System.Windows.Forms.MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (ret == DialogResult.No)
                {
                    this.Combo0.Focus();
                    return false;
                }
            }

            if (bR60301Format)
            {
                // An empty imText5 skips all of these rules. Otherwise the length and first
                // character decide the branch. Fewer than 13 characters is rejected. 13 characters
                // starting with 'T' is rejected. 13 characters not starting with 'T' go to
                // Common.CheckHojinNumber. 14 characters starting with 'T' go to
                // Common.CheckInvoiceNumber. Anything else, such as 14 characters without 'T' or
                // 15 or more, is rejected.
                if (imText5.Text.Length > 0)
                {
                    if (imText5.Text.Length < 13)
                    {
                        System.Windows.Forms.MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。",
                                                                            ADX8Dlg.strPROGRNAME,
                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                        imText5.Focus();
                        return false;
                    }
                    else if (imText5.Text.Length == 13 && (imText5.Text[0] == 'T'))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。",
                                                ADX8Dlg.strPROGRNAME,
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                        imText5.Focus();
                        return false;
                    }
                    else if (imText5.Text.Length == 13 && !(imText5.Text[0] == 'T'))
                    {
                        // Only this 13-character path, and the 14-character 'T' path below, can
                        // pass, and only when the Common check accepts the whole string.
                        if (!Common.CheckHojinNumber(imText5.Text))
                        {
                            System.Windows.Forms.MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。",
                                                    ADX8Dlg.strPROGRNAME,
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                            imText5.Focus();
                            return false;
                        }
                    }
                    else if (imText5.Text.Length == 14 && (imText5.Text[0] == 'T'))
                    {
                        if (!Common.CheckInvoiceNumber(imText5.Text))
                        {
                            System.Windows.Forms.MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。",
                                                  ADX8Dlg.strPROGRNAME,
                                                  System.Windows.Forms.MessageBoxButtons.OK,
                                                  System.Windows.Forms.MessageBoxIcon.Exclamation);
                            imText5.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        // Catches lengths the earlier branches did not match: 14 characters
                        // without a leading 'T', or more than 14.
                        System.Windows.Forms.MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。",
                                                ADX8Dlg.strPROGRNAME,
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Exclamation);
                        imText5.Focus();
                        return false;
                    }


                }
            }

            //新規 金額の文字数チェック
            string STR7 = cTxtMoney.Text.Replace(",", string.Empty);
            // The limit counts characters after comma removal, so a minus sign is included. For
            // example, "123,456,789,012" becomes "123456789012", which is 12 characters and is
            // rejected.
            if (STR7.Length > 11)
            {
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。",
                                                              ADX8Dlg.strPROGRNAME,
                                                              System.Windows.Forms.MessageBoxButtons.OK,
                                                              System.Windows.Forms.MessageBoxIcon.Exclamation);
                // The amount is reset to "0" before focusing it, so the user starts over instead
                // of editing the rejected value.
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }

            // Each negative code from Common.CheckDateTimeInput has its own branch. Only -7 can
            // fall through to the end-date check; every other negative code returns false.
            nReturnCode = Common.CheckDateTimeInput(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
            string sEditTemp = string.Empty;
            if (nReturnCode == -7)
            {
                // Each lstData item occupies two grid rows, so halving the row index gives the
                // item index. For example, grid row 5 maps to item 2.
                int nRowIdx = grdTWND.CurrentRow.Index / 2;
                string dtTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),Common.EDateType.EDateTypeSura,"/");
                //比較の結果、明細1行目のデータは未入力です。
                if (nRowIdx == this.lstData.Count)
                {
                    // An item index equal to lstData.Count means the current row is past the saved
                    // data, i.e. a new entry. Its start date is filled with today's date,
                    // converted by Common.ConvertToDateTime with "/" as separator, and validation
                    // continues.
                    imMask0.Text = dtTime;
                }
                else
                {
                    // For an existing item, the saved F17T_P_Start is converted. If the conversion
                    // gives "", today's date is used and validation continues.
                    dtTime = Common.ConvertToDateTime(lstData[nRowIdx].F17T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (dtTime == "")
                    {
                        dtTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        imMask0.Text = dtTime;
                    }
                    //元の行が未入力になる
                    else
                    {
                        // When the saved item already has a start date, the form is switched back
                        // to display mode through Common.SetDispMode and nothing is saved.
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        return false;
                    }
                }              
            }
            // The branches for -6 down to -1 share the same steps. Each shows a message, moves
            // spaces to the end of every date segment, pads lone "0" segments to "00", focuses the
            // mask and selects one part of it. Only the message and the selected range differ.
            // Here the selection is characters 8–9.
            if (nReturnCode == -6)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME,
                                                                                           System.Windows.Forms.MessageBoxButtons.OK,
                                                                                           System.Windows.Forms.MessageBoxIcon.Exclamation);

                sEditTemp = imMask0.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask0.Text = sEditTemp;
                FillZeroDate(imMask0);
                // bIgnoreEvent is raised around Focus so that MskTextBox_Enter does not post its
                // default selection. That posted selection would otherwise run after the Select
                // call below and overwrite it.
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask0.Select(8, 2);
                return false;
            }
            // For -5 the message asks for a four-digit year, and the first four characters are
            // selected.
            if (nReturnCode == -5)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME,
                                                                                           System.Windows.Forms.MessageBoxButtons.OK,
                                                                                           System.Windows.Forms.MessageBoxIcon.Exclamation);
                sEditTemp = imMask0.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask0.Text = sEditTemp;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask0.Select(0, 4);
                return false;
            }
            // For -4 the selection is characters 2–3.
            if (nReturnCode == -4)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME,
                                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                sEditTemp = imMask0.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask0.Text = sEditTemp;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask0.Select(2, 2);
                return false;
            }
            // For -3 the message asks for the era, and only the first character is selected.
            if (nReturnCode == -3)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME,
                                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                sEditTemp = imMask0.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask0.Text = sEditTemp;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask0.Select(0, 1);
                return false;
            }
            // For -2 the selection is characters 5–6.
            if (nReturnCode == -2)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME,
                                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                sEditTemp = imMask0.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask0.Text = sEditTemp;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask0.Select(5, 2);
                return false;
            }
            // For -1 the selection is characters 8–9, the same range as -6.
            if (nReturnCode == -1)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME,
                                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                sEditTemp = imMask0.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask0.Text = sEditTemp;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask0.Select(8, 2);
                return false;
            }


            // The end date repeats the start-date handling on imMask1. In the -7 case the saved
            // value used is F17T_P_End instead of F17T_P_Start.
            nReturnCode = Common.CheckDateTimeInput(imMask1.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
            if (nReturnCode == -7)
            {
                int nRowIdx = grdTWND.CurrentRow.Index/2;
                string dtTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                //比較の結果、明細1行目のデータは未入力です。
                if (nRowIdx == this.lstData.Count)
                {
                    imMask1.Text = dtTime;
                }
                else
                {
                    dtTime = Common.ConvertToDateTime(lstData[nRowIdx].F17T_P_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (dtTime == "")
                    {
                        dtTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        imMask1.Text = dtTime;
                    }
                    //元の行が未入力になる
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        return false;
                    }
                }              
            }
            // These branches mirror the start-date branches exactly, with the same messages and
            // selection ranges, but act on imMask1.
            if (nReturnCode == -6)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME,
                                                                                           System.Windows.Forms.MessageBoxButtons.OK,
                                                                                           System.Windows.Forms.MessageBoxIcon.Exclamation);
                sEditTemp = imMask1.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask1.Text = sEditTemp;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask1.Select(8, 2);
                return false;
            }
            if (nReturnCode == -5)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME,
                                                                                           System.Windows.Forms.MessageBoxButtons.OK,
                                                                                           System.Windows.Forms.MessageBoxIcon.Exclamation);
                sEditTemp = imMask1.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask1.Text = sEditTemp;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask1.Select(0, 4);
                return false;
            }
            if (nReturnCode == -4)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME,
                                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                sEditTemp = imMask1.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask1.Text = sEditTemp;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask1.Select(2, 2);
                return false;
            }
            if (nReturnCode == -3)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME,
                                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                sEditTemp = imMask1.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask1.Text = sEditTemp;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask1.Select(0, 1);
                return false;
            }
            if (nReturnCode == -2)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME,
                                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                sEditTemp = imMask1.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask1.Text = sEditTemp;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask1.Select(5, 2);
                return false;
            }
            if (nReturnCode == -1)
            {
                //日付の入力が間違っています。
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME,
                                                                                            System.Windows.Forms.MessageBoxButtons.OK,
                                                                                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                sEditTemp = imMask1.Text;
                //文字を含んだ日付の表現に変換
                sEditTemp = EditDateMaskCharacter(sEditTemp);
                imMask1.Text = sEditTemp;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                //明治・大正・昭和・平成
                imMask1.Select(8, 2);
                return false;
            }

            // Reached only when every check passed. For a blank row this also means the user
            // answered Yes to the prompt.
            return true;
        }
        /// <summary>
        /// TWND に入力されているデータから F17T_FileDataInfo(一行分のデータ構造体)を生成し返す
        /// </summary>
        /// <returns>入力データが格納された F17T_FileDataInfo</returns>
        private F17T GetTInputData()
        {
            // Tabs, line feeds and carriage returns are removed from each text field, then
            // trailing whitespace is trimmed (TrimEnd with an empty array trims whitespace). Dates
            // become numbers via Common.ConvertDateStringToNumber. The amount is parsed as a
            // decimal after comma removal. The two identifiers come from static members of
            // ADX8Dlg. This assumes CheckInputData has already accepted and normalised the
            // controls.
            F17T rTData = new F17T()
            {
                F17T_KDAT_No = ADX8Dlg.nKDATNo,
                F17T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID,
                F17T_Kind= Combo0.Text ,
                F17T_Use = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(Array.Empty<char>()),
                F17T_Place = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(Array.Empty<char>()),
                F17T_Number = imText5.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(Array.Empty<char>()),
                F17T_Name = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(Array.Empty<char>()),
                F17T_Address = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(Array.Empty<char>()),
                F17T_P_Start = Common.ConvertDateStringToNumber(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMMDD),
                F17T_P_End = Common.ConvertDateStringToNumber(imMask1.Text, UtiwakeSho_Define.DateType.YYYYMMDD),
                F17T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty)),
                F17T_Tekiyo = imText4.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(Array.Empty<char>()),
                
            };
            return rTData;
        }

        //データ変更後に、変更後の行を表示
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // Acts only while the input function bar is visible. Setting CurrentCell makes the
            // grid scroll to that cell. The current cell is first moved a few rows further down
            // and then back to the original row, which brings the rows below into view.
            if (pnFunctionBarInput.Visible)
            {

                // Rows come in pairs, so an even index is the first row of a pair and an odd index
                // is the second. For example, index 4 moves to row 7 and index 5 moves to row 7 as
                // well: both land on the second row of the next pair.
                if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 2)
                {
                    if (nBeforeCurrentRowIndex % 2 == 0)
                    {
                        grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 3].Cells[0];
                    }
                    else
                    {
                        grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 2].Cells[0];
                    }

                }
                else
                {
                    // Near the end of the grid only one row is skipped. CurrentCell is cleared
                    // first, so the following assignment is applied as a change.
                    grdTWND.CurrentCell = null;
                    grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
                }

                // The row the caller passed in always ends up as the current cell.
                grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }
        }

        /// <summary>
        /// マスクファンクションバー　ボタン使用制御
        /// </summary>
        /// <param name="mode"></param>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each Mask mode disables a group of buttons and its UnMask partner re-enables the
            // same group. The Select modes and Input modes leave every other button unchanged. No
            // mode here touches any F10 button.
            switch (mode)
            {
                case UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:
                    btnF2Disp.Enabled = false;

                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;

                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:
                    btnF2Disp.Enabled = true;

                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;

                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:

                    btnF2Input.Enabled = false;

                    btnF1Input.Enabled = false;
                    btnF11Input.Enabled = false;
                    btnF12Input.Enabled = false;

                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:

                    btnF2Input.Enabled = true;

                    btnF1Input.Enabled = true;
                    btnF11Input.Enabled = true;
                    btnF12Input.Enabled = true;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:

                    btnF5Shift.Enabled = false;

                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:

                    btnF5Shift.Enabled = true;

                    break;

                // Copy mode relabels F5 as paste and keeps it enabled while the other display
                // buttons, except F1, are disabled. CopyUnMaskMode restores the copy label and
                // re-enables them.
                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;

                    btnF5Disp.Text = "貼り付け";
                    btnF5Disp.Enabled = true;

                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;

                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;

                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;

                    btnF5Disp.Text = "コピー";
                    btnF5Disp.Enabled = true;

                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;

                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;

                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;

                // Move mode does the same with F6 as the paste button. MoveUnMaskMode puts back
                // the move label.
                case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;

                    btnF6Disp.Text = "貼り付け";
                    btnF6Disp.Enabled = true;

                    btnF7Disp.Enabled = false;

                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;

                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:


                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;

                    btnF6Disp.Text = "移動";
                    btnF6Disp.Enabled = true;

                    btnF7Disp.Enabled = true;

                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;

                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;

                // With no data, only F1, F3, F8 and F12 stay enabled on the display bar.
                case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:

                    btnF1Disp.Enabled = true;
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = false;

                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = true;

                    break;

                // MaskAll and UnMaskAllMode switch every display button F1–F9, F11 and F12
                // together.
                case UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
                    btnF1Disp.Enabled = false;
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;

                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;

                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
                    btnF1Disp.Enabled = true;
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled =  true;
                    btnF9Disp.Enabled = true;

                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;

                    break;


            }
        }

        /// <summary>
        /// 入力データ挿入時Ｎｏを獲得する
        /// 指定行の前に挿入する場合はマイナス行番号
        /// 指定行の後に挿入する場合はプラス行番号
        /// また「指定行」が「総行数＋１」を指定された場合は、最後尾確約
        /// </summary>
        /// <param name="nNewLinePos"></param>
        /// <param name="nCurLine"></param>
        /// <returns></returns>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // Returns a LineNo placed between neighbouring lstData items by averaging them, or 100
            // past the last item. Integer division floors the result, so neighbours 100 and 101
            // give 100.
            int nNewNo = 0;
            // nCurLine is clamped to the range 0 to lstData.Count before use.
            if (nCurLine <= 0)
            {
                nCurLine = 0;
            }
            else if (nCurLine >= lstData.Count)
            {
                nCurLine = lstData.Count;
            }
            switch (nNewLinePos)
            {
                //前挿入
                case -1:
                    // Insert-before at the top, or in a single-item list, halves the first LineNo.
                    // For example, 100 gives 50.
                    if (nCurLine <= 0)
                    {
                        nNewNo = lstData[0].F17T_LineNo / 2;
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewNo = lstData[0].F17T_LineNo / 2;
                        }
                        else
                        {
                            if (nCurLine == lstData.Count)
                            {
                                // When the cursor sits past the last item, the new number falls
                                // between the last two items. For example, 200 and 300 give 250.
                                nNewNo = (lstData[nCurLine - 1].F17T_LineNo + lstData[nCurLine - 2].F17T_LineNo) / 2;
                            }
                            else
                            {
                                // Otherwise it falls between the current item and the one before.
                                // For example, with 100, 200, 300 and nCurLine 2, the result is
                                // (300 + 200) / 2 = 250.
                                nNewNo = (lstData[nCurLine].F17T_LineNo + lstData[nCurLine - 1].F17T_LineNo) / 2;
                            }
                        }
                    }
                    break;
                //後挿入
                case 1:
                    // For an insert-after on or past the last item, the result depends on which
                    // button was focused last. When it was btnF7Disp and the input bar is visible,
                    // the new number is the midpoint of the last two items. Otherwise it is the
                    // last LineNo plus 100, e.g. 300 gives 400.
                    if (nCurLine >= lstData.Count - 1)
                    {
                        //明細挿入　後挿入
                        if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                        {
                            nNewNo = (lstData[lstData.Count - 1].F17T_LineNo + lstData[lstData.Count - 2].F17T_LineNo) / 2;
                        }
                        else
                        {
                            nNewNo = lstData[lstData.Count - 1].F17T_LineNo + 100;
                        }
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewNo = lstData[0].F17T_LineNo + 100;
                        }
                        else
                        {
                            // In the middle of the list, the btnF7Disp case averages the current
                            // item with the previous one. Otherwise the current item is averaged
                            // with the next: for 100, 200, 300 and nCurLine 0 that gives 150.
                            if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                            {
                                nNewNo = (lstData[nCurLine - 1].F17T_LineNo + lstData[nCurLine].F17T_LineNo) / 2;
                            }
                            else
                            {
                                nNewNo = (lstData[nCurLine].F17T_LineNo + lstData[nCurLine + 1].F17T_LineNo) / 2;
                            }

                        }
                    }
                    break;
                // Position 0 appends. When nCurLine is at or below 0, it returns 100 without
                // reading lstData. Otherwise it returns the last LineNo plus 100.
                case 0:
                    if (nCurLine <= 0)
                    {
                        nNewNo = 100;
                    }
                    else
                    {
                        nNewNo = lstData[lstData.Count - 1].F17T_LineNo + 100;
                    }
                    break;

            }
            // Any nNewLinePos other than -1, 0 or 1 leaves the result at 0.
            return nNewNo;
        }

        #region EventN

        /// <summary>
        /// ボタンを描画します
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // All button drawing is delegated to Common.ButtonPaint with the sender cast to
            // Button.
            Common.ButtonPaint(e, (System.Windows.Forms.Button)(sender));
        }

        /// <summary>
        /// TextBoxにフォーカスが当たったときイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void MskTextBox_Enter(object sender, EventArgs e)
        {
            //textboxを選ぶの前、文字列を保存、undo操作するために
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;
            //普通は、SelectText処理をします
            if (!bIgnoreEvent)
            {
                // BeginInvoke defers the selection until the current focus handling has finished.
                // The first character is selected for the wareki setting and the first four
                // otherwise. While bIgnoreEvent is set, no selection is posted, so a caller's own
                // Select stays in place.
                if (ADX8Dlg.bWareki)
                {
                    this.BeginInvoke(new MethodInvoker(() => { ((MaskedTextBox)sender).Select(0, 1); }));
                }
                else
                {
                    this.BeginInvoke(new MethodInvoker(() => { ((MaskedTextBox)sender).Select(0, 4); }));
                }
            }
        }

        /// <summary>
        /// TextBoxにフォーカスがなくなったとき処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void MaskTextBox_Leave(object sender, EventArgs e)
        {
            // On leaving a mask, the click state is reset and the control name is recorded. The
            // current text becomes the new undo baseline, which is why the edit-undo string and
            // bTextChange are cleared.
            bFirstClickTextBox = true;
            strLastFocusControl = ((MaskedTextBox)sender).Name;
            bCheckClick = false;
            //undo操作するために
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;
            sSaveUndoEditDateYearInfo = string.Empty;
            bTextChange = false;
        }
        /// <summary>
        /// テキストが変更されました
        /// 和暦の年月日格式の変更情報を保存する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void MaskTextBox_TextChanged(object sender, EventArgs e)
        {
            //textboxのデータが変更されました
            if (!((MaskedTextBox)sender).Text.Equals(sSaveUndoDateYearInfo)
                && !string.IsNullOrEmpty(sSaveUndoDateYearInfo))
            {
                // bTextChange is set only when an undo baseline exists and the text now differs
                // from it. A change made while the baseline is empty is not flagged.
                bTextChange = true;
            }
        }

        /// <summary>
        /// 文字を含んだ日付の表現
        /// </summary>
        /// <param name="strSource"></param>
        /// <returns></returns>
        private string EditDateMaskCharacter(string strSource)
        {
            //文字を含んだ日付の表現
            string[] strArr = strSource.Split(new char[] { '.', '/' });
            // Splits on '.' and '/' and pushes the spaces in each part to its end. The parts are
            // then joined with no separators. For example, "2024/ 1/ 5" becomes "2024", "1 ", "5 "
            // and then "20241 5 ".
            for (int i = 0; i < strArr.Length; i++)
            {
                //前が空欄、後に数字の並び方を変換
                strArr[i] = SortCharacter(strArr[i]);
            }
            string stemp = string.Empty;
            for (int i = 0; i < strArr.Length; i++)
            {
                stemp = stemp + strArr[i];
            }
            return stemp;
        }

        /// <summary>
        /// 前が空欄、後に数字の並び方を変換
        /// </summary>
        /// <param name="strSource"></param>
        /// <returns></returns>
        private string SortCharacter(string strSource)
        {
            // Removes every space and re-pads to the original length with trailing spaces, so " 1"
            // becomes "1 " and "  " stays "  ".
            string auto = strSource;
            auto = auto.Replace(" ", string.Empty);

            for (int i = auto.Length; i < strSource.Length; i++)
            {
                auto = auto + " ";
            }
            return auto;
        }

        /// <summary>
        /// 「0」で二文字表示（数字だけ）
        /// </summary>
        /// <param name="txt"></param>
        private void FillZeroDate(MaskedTextBox txt)
        {
            // Splits on the same separators. Any part of up to two characters that reads "0" once
            // trailing whitespace is trimmed becomes "00"; for example, "0 " becomes "00". The
            // parts are joined without separators and written back to the control.
            string tempdt = txt.Text;
            string[] strArr = tempdt.Split(new char[] { '.', '/' });
            for (int i = 0; i < strArr.Length; i++)
            {
                if (strArr[i].Length <= 2)
                {
                    if (strArr[i].TrimEnd(Array.Empty<char>()) == "0")
                    {
                        strArr[i] = "00";
                    }
                }
            }
            string dt = string.Empty;
            for (int i = 0; i < strArr.Length; i++)
            {
                dt = dt + strArr[i];
            }
            txt.Text = dt;
        }

        //カーソル位置変更
        private void MskTextBox_Click(object sender, EventArgs e)
        {
            ((MaskedTextBox)sender).Tag = ((MaskedTextBox)sender).SelectionStart;
        }

        /// <summary>
        /// Counts left and middle presses within a 500 ms window to tell single, double and triple
        /// clicks apart. Right clicks are ignored. Each press stops the timer, increments _clicks
        /// and restarts the timer.
        /// </summary>
        private void MaskedTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            //右クリックした場合は何もしない.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                return;
            }
            //タイマーを停止する
            _timer.Stop();
            _clicks = _clicks + 1;

            //クリックが2回の場合、Tag (保持したポジション）により、適当的な位置を選ぶ
            if (_clicks == 2)
            {
                string strValue = ((MaskedTextBox)sender).Text;
                int n;
                // Tag holds the caret position saved by MskTextBox_Click. If it does not parse, n
                // stays 0.
                int.TryParse(((MaskedTextBox)sender).Tag.ToString(), out n);
                // A position at or past the end is clamped to the last character, so the index
                // below stays inside the text.
                if (n >= strValue.Length)
                {
                    n = (strValue.Length) - 1;
                }
                // Double-clicking on a separator selects just that one character.
                if (strValue[n] == '.' || strValue[n] == '/')
                {
                    ((MaskedTextBox)sender).Select(n, 1);
                    return;
                }

                // Otherwise the position picks a date part. Below 4 it selects the year, which is
                // characters 0–3 for seireki. For wareki it selects the first character when n is
                // 0 and characters 2–3 otherwise. Below 7 it selects 5–6, and anything higher
                // selects 8–9. For example, a caret at 6 selects characters 5–6.
                if (n < 4)
                {
                    if (ADX8Dlg.bWareki == false)
                    {
                        ((MaskedTextBox)sender).Select(0, 4);
                    }
                    else
                    {
                        if (n < 1)
                        {
                            ((MaskedTextBox)sender).Select(0, 1);
                        }
                        else
                        {
                            ((MaskedTextBox)sender).Select(2, 2);
                        }
                    }
                }
                else if (n < 7)
                {
                    ((MaskedTextBox)sender).Select(5, 2);
                }
                else
                {
                    ((MaskedTextBox)sender).Select(8, 2);
                }

                _timer.Stop();
            }

            //クリックが3回の場合、すべてのデータを選択する
            if (_clicks == 3)
            {

                ((MaskedTextBox)sender).SelectAll();
                _timer.Stop();

            }

            //タイマーでクリック回数を管理する
            if (_clicks != 2 || _clicks != 3)
            {
                // The 500 ms interval is the window in which the next press still counts as part
                // of the same click sequence.
                _timer.Interval = 500;
                _timer.Start();
                // The Tick handler is detached before being attached, so only one copy is ever
                // registered and it runs once per tick.
                _timer.Tick -= MaskedTextBox_TimerTick;
                _timer.Tick += MaskedTextBox_TimerTick;
            }
        }

        /// <summary>
        /// When the window expires, a count of exactly 2 is raised to 3 and any other count is
        /// reset to 0.
        /// </summary>
        private void MaskedTextBox_TimerTick(object s, EventArgs t)
        {
            _timer.Stop();

            if (_clicks == 2)
            {
                _clicks += 1;
            }
            else
            {
                _clicks = 0;
            }
        }
        #endregion
    }
}

#pragma warning restore IDE1006 // 命名スタイル
