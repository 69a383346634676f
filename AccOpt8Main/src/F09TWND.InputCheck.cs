/*
 * Validates and gathers the entry fields of the F09TWND form, and runs the function-key bar and
 * the date mask boxes while a row is being edited. CheckInputData must pass before GetTInputData
 * copies the fields into an F09T record. GetNewLineNo gives that record a sort line number between
 * its neighbours in lstData. The date boxes share state with the wider form: the undo text, the
 * change flag, bIgnoreEvent, and a click counter with a timer. These let a double click select one
 * date group and a triple click select all.
 */
using AccOpt8DAL;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F09TWND : Form
    {
        #region イベント処理

        #region フォームイベント

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力エラーあり - False
        /// 入力エラーなし - True</returns>
        private bool CheckInputData()
        {
            // Both dates are normalised first, so the emptiness test and CheckDateTimeInput below
            // see the corrected text rather than the raw keystrokes.
            imMask0.Text = Common.CorrectDateTime(imMask0.Text, AccOpt8Main.Define.UtiwakeSho_Define.DateType.YYYYMMDD);
            imMask1.Text = Common.CorrectDateTime(imMask1.Text, AccOpt8Main.Define.UtiwakeSho_Define.DateType.YYYYMMDD);
            var bChecked = 0;
            // Stays true only while every checked field is blank; any non-empty field clears it.
            // Combo1 is not part of this test.
            bool bNullOnly = true;

            string strMoney = string.Empty;

            if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                bNullOnly = false;
            }

            if (!string.IsNullOrEmpty(imText0.Text.Trim()))
            {
                bNullOnly = false;
            }

            // The date boxes still hold their separators when empty, so "/" and "." are stripped
            // before the blank test; a box showing only separators and spaces counts as empty.
            string strCheckString = imMask0.Text;
            strCheckString = strCheckString.Trim();
            strCheckString = strCheckString.Replace("/", string.Empty);
            strCheckString = strCheckString.Replace(".", string.Empty);
            if (!string.IsNullOrEmpty(strCheckString.Trim()))
            {
                bNullOnly = false;
            }

            strCheckString = imMask1.Text;
            strCheckString = strCheckString.Trim();
            strCheckString = strCheckString.Replace("/", string.Empty);
            strCheckString = strCheckString.Replace(".", string.Empty);
            if (!string.IsNullOrEmpty(strCheckString.Trim()))
            {
                bNullOnly = false;
            }

            if (!string.IsNullOrEmpty(Combo2.Text.Trim()))
            {
                bNullOnly = false;
            }

            // The amount counts as entered only when it is not zero once its thousands commas are
            // removed; Convert.ToInt64 parses the remaining digits.
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bNullOnly = false;
            }

            // The registration-number box only counts toward "something was entered" when the
            // R60301 layout is active.
            if (bR60301Format)
            {
                if (!string.IsNullOrEmpty(imText2.Text.Trim()))
                {
                    bNullOnly = false;
                }
            }

            if (!string.IsNullOrEmpty(imText1.Text.Trim()))
            {
                bNullOnly = false;
            }

            // When every field is blank the user is asked whether to save a blank row, with No as
            // the default button. Answering No returns focus to the first combo and stops.
            // Answering Yes lets the remaining checks run on the empty values.
            if (bNullOnly)
            {
                if (MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }



            // The registration number is checked only in the R60301 layout and only when something
            // was typed. It is sorted by length and first character: fewer than 13 chars is
            // rejected; 13 chars starting with 'T' is rejected; 13 chars without 'T' goes to
            // CheckHojinNumber; 14 chars starting with 'T' goes to CheckInvoiceNumber; anything
            // else is rejected. Example: "T" plus 13 digits is 14 chars and uses the invoice
            // check.
            if (bR60301Format && imText2.Text.Length > 0)
            {
                if (imText2.Text.Length < 13)
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText2.Focus();
                    return false;
                }
                // A 'T' prefix with only 13 chars has one digit too few for the 14-char form, so
                // it gets the digit-count message rather than a check-digit test.
                if (imText2.Text.Length == 13 && imText2.Text[0] == 'T')
                {

                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText2.Focus();
                    return false;
                }
                if (imText2.Text.Length == 13 && !(imText2.Text[0] == 'T'))
                {
                    if (!Common.CheckHojinNumber(imText2.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        imText2.Focus();
                        return false;
                    }
                }
                else if (imText2.Text.Length == 14 && imText2.Text[0] == 'T')
                {
                    if (!Common.CheckInvoiceNumber(imText2.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        imText2.Focus();
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText2.Focus();
                    return false;
                }
            }

            // Commas are removed before counting, so the limit is 11 characters of the bare value.
            // Example: "123,456,789,012" becomes "123456789012", which is 12 chars and is
            // rejected. A leading minus sign also counts toward the 11.
            strMoney = cTxtMoney.Text.Replace(",", string.Empty);
            if (strMoney.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The amount is reset to "0" as well as refocused, so the box does not keep the
                // over-long value.
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }

            // The same check sequence runs on imMask0 here and on imMask1 below. The only
            // difference is which stored date the -7 branch reads back: F09T_DrawDate here and
            // F09T_PayDate below.
            var MaskBase = this.imMask0;
            bChecked = Common.CheckDateTimeInput(MaskBase.Text, AccOpt8Main.Define.UtiwakeSho_Define.DateType.YYYYMMDD);
            string DateString = string.Empty;
            // For -7 the grid's current row is mapped to a record by halving, since the grid shows
            // each record on two rows. An index equal to lstData.Count means the row past the
            // stored records, and that row gets today's date.
            if (bChecked == -7)
            {
                int nRowIdx = grdTWND.CurrentRow.Index / 2;
                string WrkString = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");

                if (nRowIdx == lstData.Count)
                {
                    MaskBase.Text = WrkString;
                }
                else
                {
                    AccOpt8DAL.F09T drKindProperty = lstData[nRowIdx];
                    WrkString = Common.ConvertToDateTime(drKindProperty.F09T_DrawDate.ToString(), Common.EDateType.EDateTypeSura, "/");

                    // For an existing record the stored date is converted back to text. If it
                    // converts to an empty string, today's date is used. Otherwise the form is
                    // switched back to display mode and validation fails without a message.
                    if (WrkString == "")
                    {
                        WrkString = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        MaskBase.Text = WrkString;
                    }
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                        return false;
                    }
                }
            }

            // Each negative code from CheckDateTimeInput follows the same pattern: show a message,
            // close up the spaces inside each group, zero-fill lone "0" groups, focus the box, and
            // pre-select the group to fix. Here -6 and -1 select chars 8–9, -5 selects 0–3, -4
            // selects 2–3, -3 selects char 0, and -2 selects 5–6.
            if (bChecked == -6)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                // bIgnoreEvent is raised around Focus so MskTextBox_Enter does not queue its own
                // year or era selection. That queued selection would run after, and replace, the
                // Select call that follows.
                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(8, 2);
                return false;
            }

            if (bChecked == -5)
            {
                // This is the only date branch whose message asks for a four-digit year, and it
                // selects the first four chars to match.
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(0, 4);
                return false;
            }

            if (bChecked == -4)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(2, 2);
                return false;
            }

            if (bChecked == -3)
            {
                // The era prompt selects just the first character, which matches the one-char
                // selection MskTextBox_Enter makes in wareki mode.
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(0, 1);
                return false;
            }

            if (bChecked == -2)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(5, 2);
                return false;
            }

            if (bChecked == -1)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(8, 2);
                return false;
            }

            // The second date box reuses MaskBase and DateString. bChecked is overwritten, so the
            // first box's result has no effect past this point.
            MaskBase = this.imMask1;
            bChecked = Common.CheckDateTimeInput(MaskBase.Text, AccOpt8Main.Define.UtiwakeSho_Define.DateType.YYYYMMDD);
            if (bChecked == -7)
            {
                int nRowIdx = grdTWND.CurrentRow.Index / 2;
                string WrkString = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");

                if (nRowIdx == lstData.Count)
                {
                    MaskBase.Text = WrkString;
                }
                else
                {
                    AccOpt8DAL.F09T drKindProperty = lstData[nRowIdx];
                    WrkString = Common.ConvertToDateTime(drKindProperty.F09T_PayDate.ToString(), Common.EDateType.EDateTypeSura, "/");

                    if (WrkString == "")
                    {
                        WrkString = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        MaskBase.Text = WrkString;
                    }
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                        return false;
                    }
                }
            }
            if (bChecked == -6)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(8, 2);
                return false;
            }

            if (bChecked == -5)
            {
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(0, 4);
                return false;
            }

            if (bChecked == -4)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(2, 2);
                return false;
            }

            if (bChecked == -3)
            {
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(0, 1);
                return false;
            }

            if (bChecked == -2)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(5, 2);
                return false;
            }

            if (bChecked == -1)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DateString = MaskBase.Text;
                DateString = EditDateMaskCharacter(DateString);
                MaskBase.Text = DateString;
                FillZeroDate(MaskBase);

                bIgnoreEvent = true;
                MaskBase.Focus();
                bIgnoreEvent = false;
                MaskBase.Select(8, 2);
                return false;
            }

            // True is reached only when the blank-row prompt was accepted or skipped, the
            // registration number passed or was not checked, the amount fits, and neither date
            // returned a code this method handles.
            return true;
        }

        #endregion

        /// <summary>
        /// Builds a new F09T from the form's current field values, tagged with the dialog's KDAT
        /// number and utiwake ID. Call it after CheckInputData, which validates the amount and
        /// dates that are converted here.
        /// </summary>
        private AccOpt8DAL.F09T GetTInputData()
        {
            var inputData = new AccOpt8DAL.F09T
            {
                F09T_KDAT_No = ADX8Dlg.nKDATNo,
                F09T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID,
            };

            // The last-index flag is not stored in a field of its own. It is read from whether the
            // ptbxHoka picture box currently shows an image.
            if (ptbxHoka.Image == null)
            {
                inputData.F09T_LastIndex = false;
            }
            else
            {
                inputData.F09T_LastIndex = true;
            }

            inputData.F09T_Kind = Combo0.Text;
            // Free-text fields drop tab, CR and LF anywhere in the value and trim trailing
            // whitespace only, so leading spaces are kept. The number is copied whatever the
            // R60301 layout setting is.
            inputData.F09T_Number = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            inputData.F09T_Drawer = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            // The masked date text is converted to its numeric form with the same YYYYMMDD type
            // that CheckInputData used.
            inputData.F09T_DrawDate = Common.ConvertDateStringToNumber(imMask0.Text, AccOpt8Main.Define.UtiwakeSho_Define.DateType.YYYYMMDD);
            inputData.F09T_PayDate = Common.ConvertDateStringToNumber(imMask1.Text, AccOpt8Main.Define.UtiwakeSho_Define.DateType.YYYYMMDD);
            inputData.F09T_Bank = Combo2.Text;
            inputData.F09T_Branch = Combo1.Text;
            // Commas are removed before Convert.ToDecimal, matching the comma stripping in
            // CheckInputData.
            inputData.F09T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty));
            inputData.F09T_Tekiyo = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();

            return inputData;
        }

        /// <summary>
        /// Works only while the input function bar is visible. It moves the grid's current cell
        /// forward and then back to nBeforeCurrentRowIndex. Setting CurrentCell scrolls the grid to
        /// show that cell, so the rows after the edited record are brought into view before the
        /// selection returns.
        /// </summary>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex) // F09-_X, F09-_Y対応
        {
            if (pnFunctionBarInput.Visible == true)
            {
                // Rows come in pairs. An even index i moves to i+3 and an odd index i moves to
                // i+2, so both land on the second row of the next record. Example: i = 4 or i = 5
                // both go to row 7.
                if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 2)
                {
                    if ((nBeforeCurrentRowIndex % 2) == 0)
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
                    // Near the end of the grid there is no following pair, so the current cell is
                    // cleared first and then set to the next row.
                    grdTWND.CurrentCell = null;
                    grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
                }

                // The final assignment returns the current cell to the original row after the
                // temporary move.
                grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }
        }

        /// <summary>
        /// ファンクションボタン（データ入力モード）のマスク状態の変更
        /// </summary>
        /// <param name="mode">ファンクションボタンの状態</param>
        /// <remarks>
        /// 各コントロールモードに切り替わる前に、設定の変更を行う。
        /// </remarks>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each mode only touches the buttons listed under it, and any other button keeps its
            // state; a mode not listed changes nothing. The menu and copy/move modes act on the
            // display bar (Disp), InputMaskMode/InputUnMaskMode on the input bar, and the shift
            // modes only on btnF5Shift.
            switch (mode)
            {
                //　マスクメニューモードマスク
                case UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:
                    {
                        btnF2Disp.Enabled = false;
                        btnF4Disp.Enabled = false;
                        btnF5Disp.Enabled = false;
                        btnF6Disp.Enabled = false;
                        btnF7Disp.Enabled = false;
                        break;
                    }
                //　マスクメニューモードマスク解除
                case UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:
                    {
                        btnF2Disp.Enabled = true;
                        btnF4Disp.Enabled = true;
                        btnF5Disp.Enabled = true;
                        btnF6Disp.Enabled = true;
                        btnF7Disp.Enabled = true;
                        break;
                    }
                //　マスク入力モードマスク
                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
                    {
                        btnF2Input.Enabled = false;
                        btnF1Input.Enabled = false;
                        btnF3Input.Enabled = false;
                        btnF11Input.Enabled = false;
                        btnF12Input.Enabled = false;
                        break;
                    }
                //　マスク入力モードマスク解除
                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    {
                        btnF2Input.Enabled = true;
                        btnF1Input.Enabled = true;
                        btnF3Input.Enabled = true;
                        btnF11Input.Enabled = true;
                        btnF12Input.Enabled = true;
                        break;
                    }
                //　マスク伝票転送モードマスク
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    {
                        btnF5Shift.Enabled = false;
                        break;
                    }
                //　マスク伝票転送モードマスク解除
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    {
                        btnF5Shift.Enabled = true;
                        break;
                    }
                //　マスクデータコピーモードマスク
                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
                    {
                        // Copy mode disables every other display key and relabels F5 as "貼り付け"
                        // (paste). CopyUnMaskMode restores the "コピー" label and re-enables the same
                        // keys. F1 is left unchanged in both.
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
                    }
                //　マスクデータコピーモードマスク解除
                case UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
                    {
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
                    }
                //　マスクデータ移動モードマスク
                case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
                    {
                        // Move mode works the same way on F6: it is relabelled "貼り付け" while the
                        // rest are disabled, and MoveUnMaskMode puts back "移動".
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
                    }
                //　マスクデータ移動モードマスク解除
                case UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:
                    {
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
                    }
                //　ヌルデータマスクモードマスク
                case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
                    {
                        // For an empty data set only F1, F3, F8 and F12 stay usable. The actions
                        // that need an existing row are disabled.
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
                    }
                //　全マスクモードマスク
                case UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
                    {
                        // MaskAll and UnMaskAllMode switch every display key, F1–F12 except F10,
                        // together. They do not change the F5/F6 captions.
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
                    }
                //　全マスク解除モード
                case UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
                    {
                        btnF1Disp.Enabled = true;
                        btnF2Disp.Enabled = true;
                        btnF3Disp.Enabled = true;
                        btnF4Disp.Enabled = true;
                        btnF5Disp.Enabled = true;
                        btnF6Disp.Enabled = true;
                        btnF7Disp.Enabled = true;
                        btnF8Disp.Enabled = true;
                        btnF9Disp.Enabled = true;
                        btnF11Disp.Enabled = true;
                        btnF12Disp.Enabled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// 新規レコード生成時のインクリメント値から発生した、発生位置値をアプリケーション内での規定値に変換する
        /// </summary>
        /// <param name="nNewLinePos">
        /// -1: 上に行を追加する場合
        ///  0: 最後に行を追加する場合
        ///  1: 下に行を追加する場合
        /// </param>
        /// <param name="nCurLine">現在フォーカスがある行位置</param>
        /// <returns>新規レコードの行位置: 新規レコードの発生時のインクリメント値に変換して返す</returns>
        /// <remarks>最後に行を追加する場合は、パレット区分に関係なく現行に置いて最終行に付加する</remarks>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // Line numbers are kept spread out, with gaps of 100 for appended rows. An insert
            // takes the integer midpoint of its two neighbours, and 0 is returned for an unknown
            // nNewLinePos.
            int nNewLineNo = 0;

            // カレントレコードポインタを設定する。
            if (nCurLine <= 0)
            {
                // nCurLine is clamped to 0..lstData.Count first. Count itself stands for the blank
                // row after the last record.
                nCurLine = 0; // 範囲外(起動時のブランク行が選択されている)なら0行目を指定
            }
            else if (nCurLine >= lstData.Count)
            {
                nCurLine = lstData.Count; // 範囲外(起動時のブランク行が選択されている)なら最大行数を指定
            }


            switch (nNewLinePos)
            {
                case -1: //上に行を追加する場合
                    // Inserting above the first record takes half its line number. Example: a
                    // first line of 100 gives 50.
                    if (nCurLine <= 0)
                    {
                        //全体の1行目
                        nNewLineNo = lstData[0].F09T_LineNo / 2;
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F09T_LineNo / 2;
                        }
                        else
                        {
                            if (nCurLine == lstData.Count)
                            {
                                nNewLineNo = (lstData[nCurLine - 1].F09T_LineNo + lstData[nCurLine - 2].F09T_LineNo) / 2;
                            }
                            else
                            {
                                // Otherwise the midpoint of the current record and the one before
                                // it is used. Example: 100, 200, 300 with nCurLine 1 gives
                                // (200+100)/2 = 150.
                                nNewLineNo = (lstData[nCurLine].F09T_LineNo + lstData[nCurLine - 1].F09T_LineNo) / 2;
                            }
                        }

                    }
                    break;

                case 1: //下に行を追加する場合

                    // At the last record, adding below normally appends at last + 100; for 100,
                    // 200, 300 that gives 400. When the last button used was btnF7Disp and the
                    // input bar is showing, it takes the midpoint of the last two records instead,
                    // giving 250.
                    if (nCurLine >= lstData.Count - 1)
                    {
                        // 現ポインタが最終位置かつ下に追加する場合
                        //F09-_X, F09-_Y対応 start
                        if ((strLastFocusButton == btnF7Disp.Name) && (pnFunctionBarInput.Visible == true))
                        {
                            {
                                nNewLineNo = (lstData[lstData.Count - 1].F09T_LineNo + lstData[lstData.Count - 2].F09T_LineNo) / 2;
                            }
                        }
                        else
                        {
                            nNewLineNo = lstData[lstData.Count - 1].F09T_LineNo + 100;
                        }
                        //F09-_X, F09-_Y対応 end
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F09T_LineNo + 100;
                        }
                        else
                        {
                            //F09-_X, F09-_Y対応 start
                            if ((strLastFocusButton == btnF7Disp.Name) && (pnFunctionBarInput.Visible == true))
                            {
                                // In the same F7 input case, the line is placed between the
                                // previous and the current record instead of after the current
                                // one.
                                nNewLineNo = (lstData[nCurLine - 1].F09T_LineNo + lstData[nCurLine].F09T_LineNo) / 2;
                            }
                            else
                            {
                                // The usual case places the line between the current and the next
                                // record. Example: 100, 200, 300 with nCurLine 0 gives (100+200)/2
                                // = 150.
                                nNewLineNo = (lstData[nCurLine].F09T_LineNo + lstData[nCurLine + 1].F09T_LineNo) / 2;
                            };
                            //F09-_X, F09-_Y対応 end
                        }
                    }
                    break;

                case 0: //最後に行を追加する場合
                    // A current line of 0 or below gives 100 whatever the list holds. A higher
                    // line gives the last record's number plus 100.
                    if (nCurLine <= 0)
                    {
                        //新規データが０の場合
                        nNewLineNo = 100;
                    }
                    else
                    {
                        nNewLineNo = lstData[lstData.Count - 1].F09T_LineNo + 100;
                    }
                    break;
            }

            return nNewLineNo;
        }

        #region コントロールイベント

        #region ボタンコントロール

        /// <summary>
        /// ボタンコントロール Paintイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">描画イベント引数</param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // Drawing is handed to Common.ButtonPaint with the sender cast to Button, so this
            // handler may only be attached to Button controls.
            Common.ButtonPaint(e, (Button)sender);
        }

        #endregion

        #region 入力フォームコントロール

        #region MaskTextBox

        /// <summary>
        /// マスクテキストボックスにフォーカス時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MskTextBox_Enter(object sender, EventArgs e)
        {
            // The text on entry is kept as the reference value. MaskTextBox_TextChanged compares
            // against it to decide whether the user has edited the date.
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text; //対象フォーカスの日時を格納するため追加

            if (bIgnoreEvent is false)
            {
                // The selection is posted with BeginInvoke so it runs after the focus change has
                // been processed. Wareki mode selects the one-char era and western mode the
                // four-digit year. It is skipped while bIgnoreEvent is set, so CheckInputData can
                // choose the selection itself.
                if (ADX8Dlg.bWareki is true)
                {
                    BeginInvoke(new MethodInvoker(() => ((MaskedTextBox)sender).Select(0, 1)));
                }
                else
                {
                    BeginInvoke(new MethodInvoker(() => ((MaskedTextBox)sender).Select(0, 4)));
                }
            }
        }

        private void MaskTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box resets the click, first-click and change flags. It also records this
            // box as the last focused control and stores its final text as the new undo reference.
            bFirstClickTextBox = true;
            strLastFocusControl = ((MaskedTextBox)sender).Name;

            bCheckClick = false;
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;//対象フォーカスの日時を格納するため追加
            sSaveUndoEditDateYearInfo = string.Empty;//対象編集フォーカスの日時を格納するため追加
            bTextChange = false;
        }

        private void MaskTextBox_TextChanged(object sender, EventArgs e)
        {
            // bTextChange is set only once a non-empty reference exists and the text differs from
            // it. It is never cleared here; only MaskTextBox_Leave clears it.
            if (!(((MaskedTextBox)sender).Text.Equals(sSaveUndoDateYearInfo)) && !string.IsNullOrEmpty(sSaveUndoDateYearInfo))
                bTextChange = true;
        }

        /// <summary>
        /// 入力中の空白数をマスク文字数で補正する
        /// </summary>
        /// <param name="strSource">補正対象文字列</param>
        /// <returns>補正した文字列</returns>
        private string EditDateMaskCharacter(string strSource)
        {
            // Splits on "." and "/", closes up the spaces inside each group, and joins the groups
            // without separators. Example: "2024/ 5/ 3" becomes "2024" + "5 " + "3 " = "20245 3 ".
            string[] strArray = null;

            strArray = strSource.Split(new char[] { '.', '/' });

            for (int i = 0; i < strArray.Length; i++)
            {
                strArray[i] = SortCharacter(strArray[i]);
            }

            string strSource2 = string.Empty;
            for (int j = 0; j < strArray.Length; j++)
            {
                strSource2 += strArray[j];
            }

            return strSource2;
        }

        /// <summary>
        /// 補正対象文字列のマスク文字数を調整する
        /// </summary>
        /// <param name="strSource">補正対象文字列</param>
        /// <returns>補正した文字列</returns>
        private string SortCharacter(string strSource)
        {
            // Removes the spaces and pads the end back to the original length, so a group keeps
            // its width but its digits move left. Example: " 5" becomes "5 ".
            string strRet = strSource;

            strRet = strRet.Replace(" ", string.Empty);

            for (int i = strRet.Length; i < strSource.Length; i++)
            {
                strRet += " ";
            }

            return strRet;
        }

        /// <summary>
        /// 日付の入力途中の1桁を0埋めするメソッド
        /// </summary>
        /// <param name="txt">入力補助に存在するマスクドテキストボックス</param>
        private void FillZeroDate(MaskedTextBox txt)
        {
            // Only a group of at most two chars that is "0" once trailing spaces are trimmed
            // becomes "00". Other groups, such as " 0", are left as they are. The groups are then
            // rejoined without separators and written back to the box.
            string strText = txt.Text;
            string[] strTextArray = strText.Split(new char[] { '.', '/' });

            for (int i = 0; i < strTextArray.Length; i++)
            {
                if (strTextArray[i].Length <= 2)
                {
                    if (strTextArray[i].TrimEnd() == "0")
                    {
                        strTextArray[i] = "00";
                    }
                }
            }

            string strSource = string.Empty;
            for (int i = 0; i < strTextArray.Length; i++)
            {
                strSource += strTextArray[i];
            }

            txt.Text = strSource;
        }

        /// <summary>
        /// The caret position is saved in Tag when a click completes. On the second press of a
        /// double click, MouseDown reads back the position left by the first click.
        /// </summary>
        private void MskTextBox_Click(object sender, EventArgs e)
        {
            ((MaskedTextBox)sender).Tag = ((MaskedTextBox)sender).SelectionStart;
        }

        private void MaskedTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Right clicks are ignored, so they neither count toward a double click nor restart
            // the timer.
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            // Each left press stops the 500 ms timer and counts itself. Within the window, the
            // first press gives 1, the second gives 2 and selects one date group, and the third
            // gives 3 and selects all.
            _timer.Stop();
            _clicks++;
            if (_clicks == 2)
            {
                string _text = ((MaskedTextBox)sender).Text;
                int cursorPos;
                // If Tag does not parse, TryParse leaves cursorPos at 0 and the first group is
                // selected. A position at or past the end is pulled back to the last character.
                int.TryParse((((MaskedTextBox)sender).Tag).ToString(), out cursorPos);

                if (cursorPos >= _text.Length)
                {
                    cursorPos = _text.Length - 1;
                }

                // Double-clicking on a separator selects just that separator.
                if (_text[cursorPos] == '.' || _text[cursorPos] == '/')
                {
                    ((MaskedTextBox)sender).Select(cursorPos, 1);
                    return;
                }

                // The caret position picks the group. Below 4 it is the year (chars 0–3) in
                // western mode; in wareki mode position 0 selects the era and 1–3 select chars
                // 2–3. Positions 4–6 select chars 5–6, and 7 or higher select chars 8–9.
                if (cursorPos < 4)
                {
                    if (ADX8Dlg.bWareki != true)
                    {
                        ((MaskedTextBox)sender).Select(0, 4);
                    }
                    else
                    {
                        if (cursorPos < 1)
                        {
                            ((MaskedTextBox)sender).Select(0, 1);
                        }
                        else
                        {
                            ((MaskedTextBox)sender).Select(2, 2);
                        }
                    }
                }
                else if (cursorPos < 7)
                {
                    ((MaskedTextBox)sender).Select(5, 2);
                }
                else
                {
                    ((MaskedTextBox)sender).Select(8, 2);
                }
                _timer.Stop();
            }
            if (_clicks == 3)
            {
                ((MaskedTextBox)sender).SelectAll();

                _timer.Stop();
            }
            // The window restarts on every press. Presses more than 500 ms apart therefore let
            // MaskTimer_Tick reset or advance the count before the next press is counted.
            _timer.Interval = 500;
            _timer.Start();
            // The Tick handler is attached only once, so a single handler runs per tick. The
            // handler leaves a count of 2 at 3 and resets any other count to 0.
            _timer.Tick -= MaskTimer_Tick;
            _timer.Tick += MaskTimer_Tick;
        }

        private void MaskTimer_Tick(object s, EventArgs t)
        {
            // After a double click that is not followed in time, the count moves to 3. The next
            // press then counts 4 and selects nothing, and the tick after that returns the count
            // to 0.
            _timer.Stop();
            if (_clicks == 2)
                _clicks++;
            else
                _clicks = 0;
        }

        #endregion

        #endregion

        #endregion
        #endregion
    }
}
