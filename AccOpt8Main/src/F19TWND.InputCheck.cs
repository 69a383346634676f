/*
 * Validates the input panel of the F19TWND form before a row is registered, builds the record from
 * it, and positions the grid cursor. CheckInputData normalizes the four YYYYMM date masks and
 * decides whether every field is blank, asking before a blank row is accepted. It then checks the
 * registration number (only when bR60301Format is set), the amount length, and each date mask in
 * turn. It stops at the first failure, showing a message and focusing the offending control. It
 * also rewrites the masks, filling an empty date with a default, and GetTInputData later reads
 * those same controls, stripping line breaks and appending "/01" to each date. ShowFocusedRows
 * moves the grid's current cell across the two grid rows that make up each record.
 */
using System;
using System.Data;
using System.Windows.Forms;


using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;

using AccOpt8DAL;



namespace AccOpt8Main
{
    public partial class F19TWND : Form
    {

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>
        /// true - OK
        /// false - NG</returns>
        private bool CheckInputData()
        {

            // テキストボックス入力後に正規化処理を実行
            imMask0.Text = Common.CorrectDateTime(imMask0.Text, Define.UtiwakeSho_Define.DateType.YYYYMM);
            // The same normalization is applied to all four masks, so the emptiness test and the
            // CheckDateTimeInput calls below both see the corrected text rather than what was
            // typed.
            imMask1.Text = Common.CorrectDateTime(imMask1.Text, Define.UtiwakeSho_Define.DateType.YYYYMM);
            imMask2.Text = Common.CorrectDateTime(imMask2.Text, Define.UtiwakeSho_Define.DateType.YYYYMM);
            imMask3.Text = Common.CorrectDateTime(imMask3.Text, Define.UtiwakeSho_Define.DateType.YYYYMM);


            // nInputChk receives the error code from CheckDateTimeInput for each mask in turn.
            // bEmptyInputChk starts true and is cleared as soon as any field is found to hold
            // input, so it stays true only when every field is blank.
            int nInputChk = 0;
            bool bEmptyInputChk = true;
            string strMoney = string.Empty;
            string strTemp = null;


            // 空白入力状態を判定
            if (true == bR60301Format)
            {
                // With the bR60301Format layout the registration number box imText3 also counts
                // toward "has input". Whitespace-only text is treated as empty because each value
                // is trimmed before testing.
                if ((string.IsNullOrEmpty(imText3.Text.Trim()))
                && (string.IsNullOrEmpty(imText0.Text.Trim()))
                && (string.IsNullOrEmpty(imText1.Text.Trim())) && string.IsNullOrEmpty(imText2.Text.Trim()))
                // 全てが空入力で登録しようとしている場合の処理
                {

                }
                else
                {
                    // 1つでも入力されていたら空入力ではない
                    bEmptyInputChk = false;
                }
            }
            else
            {
                // Without bR60301Format only the three text boxes imText0 to imText2 are
                // considered, and imText3 is ignored here.
                if ((string.IsNullOrEmpty(imText0.Text.Trim())) && (string.IsNullOrEmpty(imText1.Text.Trim()))
                && string.IsNullOrEmpty(imText2.Text.Trim()))
                // 全てが空入力で登録しようとしている場合の処理
                {

                }
                else
                {
                    // 1つでも入力されていたら空入力ではない
                    bEmptyInputChk = false;
                }
            }

            // 入力データチェック

            strTemp = imMask0.Text;
            // Separators are removed after trimming, so a mask holding only its punctuation counts
            // as empty. For example, "  /  " trims to "/" and then becomes "", so the flag is not
            // cleared.
            strTemp = strTemp.Trim();
            strTemp = strTemp.Replace("/", string.Empty);
            strTemp = strTemp.Replace(".", string.Empty);

            // strTemp has already been trimmed, so this test only distinguishes real digits from
            // nothing.
            if (!string.IsNullOrEmpty(strTemp.Trim()))
            {
                bEmptyInputChk = false;
            }

            // Same separator-stripping emptiness test as imMask0, applied to the second date mask.
            strTemp = imMask1.Text;
            strTemp = strTemp.Trim();
            strTemp = strTemp.Replace("/", string.Empty);
            strTemp = strTemp.Replace(".", string.Empty);

            if (!string.IsNullOrEmpty(strTemp.Trim()))
            {
                bEmptyInputChk = false;
            }

            // Same separator-stripping emptiness test, applied to the third date mask.
            strTemp = imMask2.Text;
            strTemp = strTemp.Trim();
            strTemp = strTemp.Replace("/", string.Empty);
            strTemp = strTemp.Replace(".", string.Empty);

            if (!string.IsNullOrEmpty(strTemp.Trim()))
            {
                bEmptyInputChk = false;
            }

            // Same separator-stripping emptiness test, applied to the fourth date mask.
            strTemp = imMask3.Text;
            strTemp = strTemp.Trim();
            strTemp = strTemp.Replace("/", string.Empty);
            strTemp = strTemp.Replace(".", string.Empty);

            if (!string.IsNullOrEmpty(strTemp.Trim()))
            {
                bEmptyInputChk = false;
            }

            // A selected or typed 取引区分 in Combo0 counts as input, even though its value is never
            // validated further down.
            if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                bEmptyInputChk = false;
            }

            // The amount counts as input only when it is nonzero after commas are removed. For
            // example, "1,000" becomes 1000 and clears the flag, while "0" leaves the row blank.
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bEmptyInputChk = false;
            }

            // The question is asked only when every checked field is blank. The default button is
            // Button2 (No), so pressing Enter declines. On No, focus returns to Combo0 and the
            // check fails. On Yes, validation continues with the blank values.
            if (bEmptyInputChk == true)
            {

                DialogResult dlr;

                // 登録確認メッセージ
                dlr = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (dlr == DialogResult.Yes)
                {
                    // "はい"
                }
                else
                {
                    // "いいえ"
                    Combo0.Focus();
                    return false;
                }
            }

            // Registration number rules apply only to the bR60301Format layout. An empty imText3
            // skips all of them.
            if (true == bR60301Format)
            {

                // Length is measured on the raw text, untrimmed. There are exactly two accepted
                // shapes: 13 characters not starting with 'T', checked by CheckHojinNumber, or 14
                // characters starting with 'T', checked by CheckInvoiceNumber. Every other length
                // or prefix combination is rejected.
                if ((imText3.Text.Length > 0))
                {
                    // Anything under 13 characters is rejected outright, with the digit-count
                    // message.
                    if (imText3.Text.Length < 13)
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        imText3.Focus();
                        return false;
                    }
                    else if (imText3.Text.Length == 13 && imText3.Text[0] == 'T')
                    {
                        // A 'T' prefix on 13 characters leaves only 12 after the prefix, so it
                        // gets the same digit-count message as a short entry.
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        imText3.Focus();
                        return false;
                    }
                    else if (imText3.Text.Length == 13 && imText3.Text[0] != 'T')
                    {
                        // For a 13-character value the whole string is passed to CheckHojinNumber.
                        // When that check fails, the message says the number is invalid rather
                        // than the wrong length.
                        if (false == Common.CheckHojinNumber(imText3.Text))
                        {
                            MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            imText3.Focus();
                            return false;
                        }
                    }
                    else if (imText3.Text.Length == 14 && imText3.Text[0] == 'T')
                    {
                        // For a 14-character value starting with 'T', the whole string including
                        // the prefix is passed to CheckInvoiceNumber.
                        if (false == Common.CheckInvoiceNumber(imText3.Text))
                        {
                            MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            imText3.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        // This catches the remaining cases: 14 characters without a 'T', or 15 or
                        // more characters.
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        imText3.Focus();
                        return false;
                    }
                }
            }


            // The limit counts characters after commas are removed. For example, "99,999,999,999"
            // becomes 11 characters and passes, while any 12-character amount fails. A minus sign
            // also counts toward the 11. On failure the amount is reset to "0" before focus
            // returns.
            strMoney = cTxtMoney.Text.Replace(",", string.Empty);
            if (strMoney.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cTxtMoney.Text = "0";

                cTxtMoney.Focus();

                return false;
            }


            // 取引区分のチェックは未入力を許すので行わない

            nInputChk = Common.CheckDateTimeInput(imMask0.Text, Define.UtiwakeSho_Define.DateType.YYYYMM);
            // An empty start date is not an error here. nRow divides the grid row index by 2
            // because each record occupies two grid rows; for example, Index 5 maps to record 2.
            // When nRow equals lstData.Count the cursor is on the new-entry row, and today's date
            // is filled in.
            if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_EMPTY)
            {
                int nRow = 0;
                string strDateTime = string.Empty;

                nRow = grdTWND.CurrentRow.Index / 2;
                // ヘッダが空行状態かをチェック
                strDateTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                // strDateTime already holds today's date from the line above, so the new-entry row
                // only needs the assignment.
                if (nRow == this.lstData.Count)
                {
                    this.imMask0.Text = strDateTime;
                }
                else
                {
                    // For an existing record the stored F19T_K_Start is converted. If that yields
                    // an empty string, today's date is used. Otherwise the form is switched back
                    // to display mode through SetDispMode and the check fails.
                    strDateTime = Common.ConvertToDateTime(this.lstData[nRow].F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (strDateTime == string.Empty)
                    {
                        strDateTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        this.imMask0.Text = strDateTime;
                    }
                    else
                    {
                        AccOpt8Main.Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
                        return false;
                    }
                }
            }
            // nInputChk is not recomputed after an empty mask is given a default. The default date
            // is therefore not validated here, and none of the error codes below can match once
            // the empty case has been taken.
            if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_OUTOFDATERANGE)
            {
                // Each error branch follows the same steps. It shows the message, rebuilds the
                // mask text through EditDateMaskCharacter and FillZeroDate, and focuses the box.
                // bIgnoreEvent is raised only around the Focus call. Finally it highlights the
                // part in error: for text like "2024/05", Select(5, 2) covers "05".
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask0.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask0.Text = strTemp;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(5, 2);

                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_NONEFORWESTERNYEAR)
            {
                // A year that is not four digits gets its own message. Select(0, 4) highlights the
                // year portion, for example "2024" in "2024/05".
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask0.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask0.Text = strTemp;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(0, 4);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_UNNECESSARYINPUT)
            {
                // Same recovery steps as the other errors, but Select(2, 2) highlights the third
                // and fourth characters instead.
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask0.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask0.Text = strTemp;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(2, 2);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_EMPTYERA)
            {
                // When an era is reported as missing, only the first character is highlighted with
                // Select(0, 1).
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask0.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask0.Text = strTemp;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(0, 1);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_INVILIDDATE)
            {
                // An invalid date gets the generic message, and the month portion is highlighted,
                // as for an out-of-range date.
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask0.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask0.Text = strTemp;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(5, 2);
                return false;
            }

            // The second date mask goes through exactly the same sequence as imMask0. An empty
            // value falls back through the same two-rows-per-record lookup, and each error code
            // gets the same message and highlight.
            nInputChk = Common.CheckDateTimeInput(imMask1.Text, Define.UtiwakeSho_Define.DateType.YYYYMM);
            if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_EMPTY)
            {
                int nRow = 0;
                string strDateTime = string.Empty;

                // Same record index calculation as for imMask0: the current grid row divided by 2.
                nRow = grdTWND.CurrentRow.Index / 2;
                // ヘッダが空行状態かをチェック
                strDateTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                if (nRow == this.lstData.Count)
                {
                    this.imMask1.Text = strDateTime;
                }
                else
                {
                    // As in the imMask0 branch, the stored record's F19T_K_Start decides between
                    // filling today's date and returning to display mode.
                    strDateTime = Common.ConvertToDateTime(this.lstData[nRow].F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (strDateTime == string.Empty)
                    {
                        strDateTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        this.imMask1.Text = strDateTime;
                    }
                    else
                    {
                        AccOpt8Main.Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
                        return false;
                    }
                }
            }
            // The error branches for imMask1 mirror those for imMask0, with the same messages and
            // the same selection ranges.
            if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_OUTOFDATERANGE)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask1.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask1.Text = strTemp;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                imMask1.Select(5, 2);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_NONEFORWESTERNYEAR)
            {
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask1.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask1.Text = strTemp;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                imMask1.Select(0, 4);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_UNNECESSARYINPUT)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask1.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask1.Text = strTemp;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                imMask1.Select(2, 2);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_EMPTYERA)
            {
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask1.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask1.Text = strTemp;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                imMask1.Select(0, 1);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_INVILIDDATE)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask1.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask1.Text = strTemp;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                imMask1.Select(5, 2);
                return false;
            }

            // The third date mask uses the same check and fallback sequence.
            nInputChk = Common.CheckDateTimeInput(imMask2.Text, Define.UtiwakeSho_Define.DateType.YYYYMM);
            if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_EMPTY)
            {
                int nRow = 0;
                string strDateTime = string.Empty;

                nRow = grdTWND.CurrentRow.Index / 2;
                // ヘッダが空行状態かをチェック
                strDateTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                // Cursor on the new-entry row: today's date is written into imMask2.
                if (nRow == this.lstData.Count)
                {
                    this.imMask2.Text = strDateTime;
                }
                else
                {
                    strDateTime = Common.ConvertToDateTime(this.lstData[nRow].F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, "/"); ;
                    if (strDateTime == string.Empty)
                    {
                        strDateTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        this.imMask2.Text = strDateTime;
                    }
                    else
                    {
                        AccOpt8Main.Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
                        return false;
                    }
                }
            }
            // The error branches for imMask2 repeat the same message, rebuild, focus and highlight
            // pattern.
            if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_OUTOFDATERANGE)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask2.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask2.Text = strTemp;
                FillZeroDate(imMask2);
                bIgnoreEvent = true;
                imMask2.Focus();
                bIgnoreEvent = false;
                imMask2.Select(5, 2);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_NONEFORWESTERNYEAR)
            {
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask2.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask2.Text = strTemp;
                FillZeroDate(imMask2);
                bIgnoreEvent = true;
                imMask2.Focus();
                bIgnoreEvent = false;
                imMask2.Select(0, 4);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_UNNECESSARYINPUT)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask2.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask2.Text = strTemp;
                FillZeroDate(imMask2);
                bIgnoreEvent = true;
                imMask2.Focus();
                bIgnoreEvent = false;
                imMask2.Select(2, 2);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_EMPTYERA)
            {
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask2.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask2.Text = strTemp;
                FillZeroDate(imMask2);
                bIgnoreEvent = true;
                imMask2.Focus();
                bIgnoreEvent = false;
                imMask2.Select(0, 1);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_INVILIDDATE)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask2.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask2.Text = strTemp;
                FillZeroDate(imMask2);
                bIgnoreEvent = true;
                imMask2.Focus();
                bIgnoreEvent = false;
                imMask2.Select(5, 2);
                return false;
            }

            // The fourth date mask uses the same sequence. Here the error tests are chained with
            // else if directly onto the empty case, which gives the same outcome because the codes
            // are distinct.
            nInputChk = Common.CheckDateTimeInput(imMask3.Text, Define.UtiwakeSho_Define.DateType.YYYYMM);
            if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_EMPTY)
            {
                int nRow = 0;
                string strDateTime = string.Empty;

                nRow = grdTWND.CurrentRow.Index / 2;
                // ヘッダが空行状態かをチェック
                strDateTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                // Cursor on the new-entry row: today's date is written into imMask3.
                if (nRow == this.lstData.Count)
                {
                    this.imMask3.Text = strDateTime;
                }
                else
                {
                    strDateTime = Common.ConvertToDateTime(this.lstData[nRow].F19T_K_Start.ToString(), Common.EDateType.EDateTypeSura, "/"); ;
                    if (strDateTime == string.Empty)
                    {
                        strDateTime = Common.ConvertToDateTime(System.DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        this.imMask3.Text = strDateTime;
                    }
                    else
                    {
                        AccOpt8Main.Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
                        return false;
                    }
                }
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_OUTOFDATERANGE)
            {
                // The error branches for imMask3 repeat the same pattern as the other three masks.
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask3.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask3.Text = strTemp;
                FillZeroDate(imMask3);
                bIgnoreEvent = true;
                imMask3.Focus();
                bIgnoreEvent = false;
                imMask3.Select(5, 2);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_NONEFORWESTERNYEAR)
            {
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask3.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask3.Text = strTemp;
                FillZeroDate(imMask3);
                bIgnoreEvent = true;
                imMask3.Focus();
                bIgnoreEvent = false;
                imMask3.Select(0, 4);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_UNNECESSARYINPUT)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask3.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask3.Text = strTemp;
                FillZeroDate(imMask3);
                bIgnoreEvent = true;
                imMask3.Focus();
                bIgnoreEvent = false;
                imMask3.Select(2, 2);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_EMPTYERA)
            {
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask3.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask3.Text = strTemp;
                FillZeroDate(imMask3);
                bIgnoreEvent = true;
                imMask3.Focus();
                bIgnoreEvent = false;
                imMask3.Select(0, 1);
                return false;
            }
            else if (nInputChk == (int)Common.CheckDateTimeInputErrorCode.DATEERROR_INVILIDDATE)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTemp = imMask3.Text;
                strTemp = EditDateMaskCharacter(strTemp);
                imMask3.Text = strTemp;
                FillZeroDate(imMask3);
                bIgnoreEvent = true;
                imMask3.Focus();
                bIgnoreEvent = false;
                imMask3.Select(5, 2);
                return false;
            }

            // Reached only when every check passes, including a blank row the user confirmed with
            // Yes.
            return true;
        }




        /// <summary>
        /// 入力されたデータをSTの形式で返す
        /// </summary>
        /// <returns></returns>
        private F19T GetTInputData()
        {
            // The record is built directly from the control values. The key fields come from
            // ADX8Dlg.nKDATNo and ADX8Dlg.nUtiwakeID. Free-text fields have tabs, CR and LF
            // removed and trailing whitespace trimmed, but leading spaces are kept. Each YYYYMM
            // mask gets "/01" appended to form a full date, so "2024/05" is converted as
            // "2024/05/01". The amount is parsed as a decimal after commas are stripped, so
            // "1,234" becomes 1234.
            F19T tInputData = new F19T
            {
                F19T_KDAT_No = ADX8Dlg.nKDATNo,
                F19T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID,
                F19T_Kind = Combo0.Text,
                F19T_Number = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F19T_Name = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F19T_Address = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F19T_K_Start = AccOpt8Main.Common.ConvertDateStringToNumber(imMask0.Text + "/01", Define.UtiwakeSho_Define.DateType.YYYYMM),
                F19T_K_End = AccOpt8Main.Common.ConvertDateStringToNumber(imMask1.Text + "/01", Define.UtiwakeSho_Define.DateType.YYYYMM),
                F19T_P_Start = AccOpt8Main.Common.ConvertDateStringToNumber(imMask2.Text + "/01", Define.UtiwakeSho_Define.DateType.YYYYMM),
                F19T_P_End1 = AccOpt8Main.Common.ConvertDateStringToNumber(imMask3.Text + "/01", Define.UtiwakeSho_Define.DateType.YYYYMM),
                F19T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty)),
                F19T_Tekiyo = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd()
            };

            // The returned object is new on each call, and the form keeps no reference to it.
            return tInputData;
        }



        /// <summary>
        /// フォーカス表示行
        /// </summary>
        /// <param name="nBeforeCurrentRowIndex">移動先Idx</param>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // 入力モードのデータ編集エリア表示時はデータのない行へのフォーカスを防止する
            if (true == this.pnFunctionBarInput.Visible)
            {
                // This does nothing unless the input function bar is visible. Rows.Count - 2 marks
                // the start of the last two grid rows. Indexes before it first jump ahead into a
                // later record, while indexes in that final pair only step forward by one.
                if (nBeforeCurrentRowIndex < (grdTWND.Rows.Count - 2))
                {
                    // Even and odd starting rows both land on the second row of the following
                    // record. For example, from index 4 the cell moves to row 7 (4 + 3), and from
                    // index 5 it also moves to row 7 (5 + 2).
                    if ((nBeforeCurrentRowIndex % 2) == 0)
                    {
                        this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex + 3].Cells[0];
                    }
                    else
                    {
                        this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex + 2].Cells[0];
                    }
                }
                else
                {
                    // CurrentCell is cleared before stepping to the next row, so the following
                    // assignment is a fresh selection rather than a move from the current cell.
                    this.grdTWND.CurrentCell = null;
                    this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
                }
                // Whatever intermediate row was chosen, the current cell always ends on
                // nBeforeCurrentRowIndex, column 0.
                this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }
        }







    }	// end F19TWND class
}// end AccOpt8Main namespace
