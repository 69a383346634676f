/*
 * Validates and collects one record's input for the F14TWND form, and drives several grid and
 * masked-text-box behaviours around it. CheckInputData runs its checks in a fixed order and stops
 * at the first failure, showing a message and putting focus on the offending control.
 * GetTInputData then copies the control values into an F14T. GetNewLineNo spaces new line numbers
 * by midpoints between neighbours in lstData; the grid shows each record on two rows, so a grid
 * row index divided by 2 is an lstData position. The date masks share bIgnoreEvent,
 * sSaveUndoDateYearInfo and the _clicks/_timer pair, which handle segment selection on focus and
 * on double or triple clicks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using System.Globalization;

namespace AccOpt8Main
{
    public partial class F14TWND : Form
    {
        /// <summary>
        /// Returns false after a message and a focus change at the first failed check, or true when
        /// all checks pass. The checks run in this order: date normalisation, blank-row
        /// confirmation, registration number, amount lengths, area lengths, the year-month mask,
        /// then the year mask.
        /// </summary>
        private bool CheckInputData()
        {
            // Both masks are corrected before anything reads them, so the blank test and
            // CheckDateTimeInput below see the same text: imMask0 as year-month and imMask1 as
            // year only.
            imMask0.Text = Common.CorrectDateTime(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMM);
            imMask1.Text = Common.CorrectDateTime(imMask1.Text, UtiwakeSho_Define.DateType.YYYY);

            int nRet = 0;
            // Stays true only while every field tested below is empty or zero; any filled field
            // clears it.
            bool bBlankInput = true;

            string strInputLength = string.Empty;
            // Text fields are trimmed first, so text made only of whitespace counts as blank.
            if (!string.IsNullOrEmpty(imText1.Text.Trim()))
            {
                bBlankInput = false;
            }
            if (!string.IsNullOrEmpty(imText2.Text.Trim()))
            {
                bBlankInput = false;
            }
            if (!string.IsNullOrEmpty(imText3.Text.Trim()))
            {
                bBlankInput = false;
            }
            if (!string.IsNullOrEmpty(imText0.Text.Trim()))
            {
                bBlankInput = false;
            }
            // The registration number counts toward the blank test only when bR60301Format is set,
            // the same condition that gates its validation further down.
            if (bR60301Format)
            {
                if (!string.IsNullOrEmpty(imText4.Text.Trim()))
                {
                    bBlankInput = false;
                }
            }
            string strDate = imMask0.Text;
            strDate = strDate.Trim();
            // The separators are stripped before the emptiness test, so a mask that shows only its
            // "/" or "." literals counts as blank.
            strDate = strDate.Replace("/", string.Empty);
            strDate = strDate.Replace(".", string.Empty);
            if (!string.IsNullOrEmpty(strDate.Trim()))
            {
                bBlankInput = false;
            }

            string strDateYear = imMask1.Text;
            strDateYear = strDateYear.Trim();
            strDateYear = strDateYear.Replace("/", string.Empty);
            strDateYear = strDateYear.Replace(".", string.Empty);
            if (!string.IsNullOrEmpty(strDateYear.Trim()))
            {
                bBlankInput = false;
            }

            if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                bBlankInput = false;
            }
            // The amounts count as filled only when their comma-stripped text parses to a nonzero
            // value; "0" or "0,000" counts as blank.
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bBlankInput = false;
            }
            if (Convert.ToInt64(cTxtAllMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bBlankInput = false;
            }
            // Both "." and "," are removed before parsing, so "0.00" becomes "000", parses to 0
            // and counts as blank.
            if (Convert.ToInt64(fTxtArea.Text.Replace(".", string.Empty).Replace(",", string.Empty)) != 0)
            {
                bBlankInput = false;
            }
            // When every tested field is blank, the user is asked whether to register an empty
            // row. The default button is No (Button2). No returns false with focus on Combo0; Yes
            // lets the blank row go on through the remaining checks.
            if (bBlankInput)
            {
                DialogResult YesNoDialogResult = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME,
                                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (YesNoDialogResult == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }

            // An empty field skips this block. The length rules are: fewer than 13 characters is
            // rejected; 13 characters starting with 'T' is rejected; 13 characters without 'T'
            // goes to CheckHojinNumber; 14 characters starting with 'T' goes to
            // CheckInvoiceNumber; anything else, such as 14 characters without 'T' or 15 or more,
            // falls to the final else and is rejected.
            if (bR60301Format && imText4.Text.Length > 0)
            {
                if (imText4.Text.Length < 13)
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME,
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText4.Focus();
                    return false;
                }
                else if (imText4.Text.Length == 13 && imText4.Text[0] == 'T')
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME,
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText4.Focus();
                    return false;
                }
                else if (imText4.Text.Length == 13 && imText4.Text[0] != 'T')
                {
                    if (!Common.CheckHojinNumber(imText4.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME,
                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        imText4.Focus();
                        return false;
                    }
                }
                else if (imText4.Text.Length == 14 && imText4.Text[0] == 'T')
                {
                    if (!Common.CheckInvoiceNumber(imText4.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME,
                                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        imText4.Focus();
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME,
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText4.Focus();
                    return false;
                }
            }

            // After commas are removed, every remaining character counts, including any sign.
            // "12,345,678,901" becomes 11 characters and passes, while a 12-digit value fails,
            // resets the field to "0" and takes focus.
            strInputLength = cTxtMoney.Text.Replace(",", string.Empty);
            if (strInputLength.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }

            strInputLength = cTxtAllMoney.Text.Replace(",", string.Empty);
            if (strInputLength.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cTxtAllMoney.Text = "0";
                cTxtAllMoney.Focus();
                return false;
            }

            // Only "." is removed here, so commas count. Because Text.Length minus IndexOf(".") is
            // the dot plus the decimals, the test reduces to IndexOf(".") < 10. "123456789.5"
            // passes (dot at 9), but "1234567890.5" fails (dot at 10). With no dot, IndexOf
            // returns -1 and the bound becomes length + 10, so the test passes.
            strInputLength = fTxtArea.Text.Replace(".", string.Empty);
            if (!(strInputLength.Length < 9 + fTxtArea.Text.Length - fTxtArea.Text.IndexOf(".")))
            {
                MessageBox.Show(this, "登録できません。\r\n数値が入力範囲を超えています。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // A failing area is cleared to null rather than reset to "0" like the amounts.
                fTxtArea.Text = null;
                fTxtArea.Focus();
                return false;
            }

            strInputLength = fTxtAllArea.Text.Replace(".", string.Empty);
            if (!(strInputLength.Length < 9 + fTxtAllArea.Text.Length - fTxtAllArea.Text.IndexOf(".")))
            {
                MessageBox.Show(this, "登録できません。\r\n数値が入力範囲を超えています。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                fTxtAllArea.Text = null;
                fTxtAllArea.Focus();
                return false;
            }

            // Each negative code handled below has its own message and selection range. A code
            // with no branch here falls through to the year check.
            nRet = Common.CheckDateTimeInput(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMM);
            string strTxtData = string.Empty;
            if (nRet == -7)
            {
                // Two grid rows per record, so the row index divided by 2 gives the lstData
                // position. A value equal to lstData.Count is the row past the last stored record.
                int nCurLine = grdTWND.CurrentRow.Index / 2;
                string str = Common.ConvertToDateTime(DateTime.Now.ToString(
                        "yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                // On the row past the data, the mask is filled with today's date and validation
                // carries on to the year check.
                if (nCurLine == lstData.Count)
                {
                    imMask0.Text = str;
                }
                else
                {
                    // For a stored record, the mask falls back to its saved F14T_Date. Only if
                    // that converts to "" is today's date used; otherwise the panels go back to
                    // display mode through SetDispMode and the method returns false.
                    str = Common.ConvertToDateTime(
                            lstData[nCurLine].F14T_Date.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (str == "")
                    {
                        str = Common.ConvertToDateTime(DateTime.Now.ToString(
                                "yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        imMask0.Text = str;
                    }
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        return false;
                    }
                }
            }
            // Every error branch follows the same steps: message, tidy the text with
            // EditDateMaskCharacter and FillZeroDate, focus, then select the part to correct.
            if (nRet == -6)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTxtData = imMask0.Text;
                strTxtData = EditDateMaskCharacter(strTxtData);
                imMask0.Text = strTxtData;
                FillZeroDate(imMask0);
                // Focus is given while bIgnoreEvent is true so MskTextBox_Enter skips its
                // BeginInvoke selection, which would otherwise run after the Select below and
                // replace it.
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                // These offsets match the double-click handler: (5,2) is the range it picks for
                // caret positions 4 to 6.
                imMask0.Select(5, 2);
                return false;
            }
            // The message asks for a four-digit Western year, and the first four characters are
            // selected.
            if (nRet == -5)
            {
                MessageBox.Show(this, "西暦年を４桁で入力してください。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTxtData = imMask0.Text;
                strTxtData = EditDateMaskCharacter(strTxtData);
                imMask0.Text = strTxtData;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(0, 4);
                return false;
            }
            // (2,2) is the range the double-click handler selects in era mode for caret positions
            // 1 to 3.
            if (nRet == -4)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTxtData = imMask0.Text;
                strTxtData = EditDateMaskCharacter(strTxtData);
                imMask0.Text = strTxtData;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(2, 2);
                return false;
            }
            // The message asks for an era name, and only the first character is selected.
            if (nRet == -3)
            {
                MessageBox.Show(this, "元号を入力してください。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTxtData = imMask0.Text;
                strTxtData = EditDateMaskCharacter(strTxtData);
                imMask0.Text = strTxtData;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(0, 1);
                return false;
            }
            // Handled the same way as -6, with the same message and range.
            if (nRet == -2)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTxtData = imMask0.Text;
                strTxtData = EditDateMaskCharacter(strTxtData);
                imMask0.Text = strTxtData;
                FillZeroDate(imMask0);
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(5, 2);
                return false;
            }

            // The year-only mask is checked the same way, but only -7, -6, -5 and -3 have
            // branches; any other code reaches return true.
            nRet = Common.CheckDateTimeInput(imMask1.Text, UtiwakeSho_Define.DateType.YYYY);
            if (nRet == -7)
            {
                // The same -7 handling as above, except the stored fallback is F14T_GetDate.
                int nCurLine = grdTWND.CurrentRow.Index / 2;
                string str = Common.ConvertToDateTime(DateTime.Now.ToString(
                        "yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                if (nCurLine == lstData.Count)
                {
                    imMask1.Text = str;
                }
                else
                {
                    str = Common.ConvertToDateTime(
                            lstData[nCurLine].F14T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (str == "")
                    {
                        str = Common.ConvertToDateTime(DateTime.Now.ToString(
                                "yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        imMask1.Text = str;
                    }
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        return false;
                    }
                }
            }
            // For the year-only field, -6 selects the four year characters instead of (5,2).
            if (nRet == -6)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTxtData = imMask1.Text;
                strTxtData = EditDateMaskCharacter(strTxtData);
                imMask1.Text = strTxtData;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                imMask1.Select(0, 4);
                return false;
            }
            if (nRet == -5)
            {
                MessageBox.Show(this, "西暦年を４桁で入力してください。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTxtData = imMask1.Text;
                strTxtData = EditDateMaskCharacter(strTxtData);
                imMask1.Text = strTxtData;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                imMask1.Select(0, 4);
                return false;
            }
            if (nRet == -3)
            {
                MessageBox.Show(this, "元号を入力してください。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                strTxtData = imMask1.Text;
                strTxtData = EditDateMaskCharacter(strTxtData);
                imMask1.Text = strTxtData;
                FillZeroDate(imMask1);
                bIgnoreEvent = true;
                imMask1.Focus();
                bIgnoreEvent = false;
                imMask1.Select(0, 1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds an F14T from the current control values without checking them. The Convert calls
        /// throw on text that is not numeric, so the amount and area fields must already hold
        /// numbers.
        /// </summary>
        private F14T GetTInputData()
        {
            // Text fields lose tabs, CR and LF and are trimmed at the end only, so leading spaces
            // stay. Amounts drop commas before ToDecimal ("1,200" becomes 1200). "/01" is appended
            // to the "YYYY/MM" mask text, and "/01/01" to the "YYYY" mask text, so both convert as
            // full dates.
            F14T wk = new F14T
            {
                F14T_KDAT_No = ADX8Dlg.nKDATNo,
                F14T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID,
                F14T_Kind = Combo0.Text,
                F14T_Place = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F14T_Item = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F14T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty)),
                F14T_AllMoney = Convert.ToDecimal(cTxtAllMoney.Text.Replace(",", string.Empty)),
                F14T_AllArea = Convert.ToDouble(fTxtAllArea.Text),
                F14T_Area = Convert.ToDouble(fTxtArea.Text),
                F14T_Date = Common.ConvertDateStringToNumber(imMask0.Text + "/01", UtiwakeSho_Define.DateType.YYYYMM),
                F14T_GetDate = Common.ConvertDateStringToNumber(imMask1.Text + "/01/01", UtiwakeSho_Define.DateType.YYYY),
                F14T_Name = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F14T_Address = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F14T_Number = imText4.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd()
            };
            return wk;
        }

        /// <summary>
        /// Scrolls the grid by moving the current cell further down and then back, so the rows
        /// after the original row come into view. It acts only while the input function bar is
        /// shown.
        /// </summary>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            if (pnFunctionBarInput.Visible)
            {
                // Both rows of a record jump to the second row of the next record. Row 4 goes to
                // row 7 (+3), and row 5 goes to row 7 (+2).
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
                    // Near the end of the grid there is no next record, so the move is to the
                    // following row if one exists.
                    grdTWND.CurrentCell = null;
                    if (nBeforeCurrentRowIndex + 1 < grdTWND.Rows.Count)
                    {
                        grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
                    }
                }
                // Setting the original row last leaves the selection unchanged while the scroll
                // position from the earlier move remains.
                grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }
        }

        /// <summary>
        /// Enables or disables function-bar buttons for a mode. Buttons a mode does not name keep
        /// their state, and an unmatched mode changes nothing.
        /// </summary>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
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
                // In copy mode F5 stays enabled and is relabelled 貼り付け (paste), while F2–F4,
                // F6–F9, F11 and F12 are disabled and F1 is left alone. CopyUnMaskMode restores
                // the label コピー (copy).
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
                // Move mode does the same with F6, which shows 貼り付け (paste) until MoveUnMaskMode
                // restores 移動 (move).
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
                // With no data, F1, F3, F8 and F12 are enabled and the other display buttons are
                // disabled.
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
                // MaskAll and UnMaskAllMode cover eleven display buttons, F1–F9, F11 and F12; no
                // F10 button is set in this method.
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
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// New line numbers sit between neighbouring records' F14T_LineNo values, or 100 past the
        /// last one, so rows can be inserted without renumbering. A nNewLinePos other than -1, 0 or
        /// 1 returns 0.
        /// </summary>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            int nNewLineNo = 0;

            // nCurLineの範囲チェック
            if (nCurLine <= 0)
            {
                // nCurLineが負となることはありえないので、0にしておく
                // nCurLine==0はありえる(lstData.Count==0のとき)
                nCurLine = 0;
            }
            else if (nCurLine >= lstData.Count)
            {
                // ありえないはずだが
                nCurLine = lstData.Count;
            }

            // By the neighbours each case uses: -1 places the line above nCurLine, 1 below it, and
            // 0 after the last record.
            switch (nNewLinePos)
            {
                case -1:
                    if (nCurLine <= 0)
                    {
                        // At the top, the result is half of the first number; a first line
                        // numbered 100 gives 50.
                        nNewLineNo = lstData[0].F14T_LineNo / 2;
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            //最初の行で空行追加
                            nNewLineNo = lstData[0].F14T_LineNo / 2;
                        }
                        else
                        {
                            //最終行の空行追加の場合
                            if (nCurLine == lstData.Count)
                            {
                                // Past the last record, the midpoint of the last two is used; 900
                                // and 1000 give 950.
                                nNewLineNo = (lstData[nCurLine - 1].F14T_LineNo + lstData[nCurLine - 2].F14T_LineNo) / 2;
                            }
                            else
                            {
                                // The midpoint of the current record and the one above it. Integer
                                // division rounds down, so 200 and 300 give 250, and 200 and 225
                                // give 212.
                                nNewLineNo = (lstData[nCurLine].F14T_LineNo + lstData[nCurLine - 1].F14T_LineNo) / 2;
                            }
                        }
                    }
                    break;
                case 1:
                    // Covers the last record and, after clamping, the position past it.
                    if (nCurLine >= lstData.Count - 1)
                    {
                        //最終行の下部に空行挿入 または最終行を行貼り付け上
                        if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                        {
                            // When btnF7Disp was the last focused button and the input bar is
                            // visible, the line goes between the last two records instead of after
                            // them.
                            nNewLineNo = (lstData[lstData.Count - 1].F14T_LineNo + lstData[lstData.Count - 2].F14T_LineNo) / 2;
                        }
                        else
                        {
                            // Otherwise one step of 100 after the last record: 1000 becomes 1100.
                            nNewLineNo = lstData[lstData.Count - 1].F14T_LineNo + 100;
                        }
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F14T_LineNo + 100;
                        }
                        else
                        {
                            //空行を一番下にしてもう一度置き換えての行貼付け
                            if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                            {
                                // The btnF7Disp case uses the record above, so 300 and 400 give
                                // 350.
                                nNewLineNo = (lstData[nCurLine - 1].F14T_LineNo + lstData[nCurLine].F14T_LineNo) / 2;
                            }
                            else
                            {
                                // The midpoint of the current record and the next one; 400 and 500
                                // give 450.
                                nNewLineNo = (lstData[nCurLine].F14T_LineNo + lstData[nCurLine + 1].F14T_LineNo) / 2;
                            }
                        }
                    }
                    break;
                case 0:
                    if (nCurLine <= 0)
                    {
                        // When nCurLine is 0 the result is 100; otherwise it is 100 past the last
                        // record's number.
                        nNewLineNo = 100;
                    }
                    else
                    {
                        nNewLineNo = lstData[lstData.Count - 1].F14T_LineNo + 100;
                    }
                    break;
            }
            return nNewLineNo;
        }

        #region コントロールメソッド
        /// <summary>
        /// Custom drawing is handed to Common.ButtonPaint for the button that raised the event.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, (Button)sender);
        }

        private void MskTextBox_Enter(object sender, EventArgs e)
        {
            // The text at entry becomes the baseline that MaskTextBox_TextChanged compares
            // against.
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;
            if (!bIgnoreEvent)
            {
                if (ADX8Dlg.bWareki)
                {
                    // The selection is posted with BeginInvoke so it runs after focus handling
                    // finishes; a Select made directly inside Enter can be replaced by the caret
                    // placement that follows. Era mode selects the first character, otherwise the
                    // four year characters are selected.
                    BeginInvoke((MethodInvoker)delegate
                    {
                        ((MaskedTextBox)sender).Select(0, 1);
                    });
                }
                else
                {
                    BeginInvoke((MethodInvoker)delegate
                    {
                        ((MaskedTextBox)sender).Select(0, 4);
                    });
                }
            }
        }

        private void MaskTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            // The name is stored so later code can tell which mask last had focus.
            strLastFocusControl = ((MaskedTextBox)sender).Name;
            bCheckClick = false;
            // The baseline is reset to the text being left, so the next visit starts with
            // bTextChange false.
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;
            sSaveUndoEditDateYearInfo = string.Empty;
            bTextChange = false;
        }

        private void MaskTextBox_TextChanged(object sender, EventArgs e)
        {
            // ２重で送信された時には送信しないようにするため
            // テキスト変更かのチェックを行う　MSKテキストのTextChangeエベント内で判断
            if (!((MaskedTextBox)sender).Text.Equals(sSaveUndoDateYearInfo) && !string.IsNullOrEmpty(sSaveUndoDateYearInfo))
            {
                // Once set, this stays true until Leave clears it. An empty baseline never sets
                // it.
                bTextChange = true;
            }
        }

        /// <summary>
        /// 特殊文字の整理　日付用
        /// </summary>
        private string EditDateMaskCharacter(string strSource)
        {
            // "/"と"."で分解する
            string[] strWork = strSource.Split(new char[] { '.', '/' });
            string strRet;

            // それぞれの箇所を整理する
            for (int i = 0; i < strWork.Length; i++)
            {
                // SortCharacter moves the spaces in each part to its end.
                strWork[i] = SortCharacter(strWork[i]);
            }

            // 再度合成する
            strRet = string.Empty;
            for (int i = 0; i < strWork.Length; i++)
            {
                // The parts are joined with no separator, so "/" and "." are dropped; "1 2/3"
                // becomes "12 " + "3" = "12 3".
                strRet += strWork[i];
            }

            return strRet;
        }

        /// <summary>
        /// 分解した｢/｣と｢.｣区切りの文字を編集する
        /// </summary>
        private string SortCharacter(string strSource)
        {
            string strTarget = strSource;
            // All half-width spaces are removed, then the same number is appended, so the length
            // is kept: "1 2" becomes "12 ".
            strTarget = strTarget.Replace(" ", string.Empty);

            // 文字列前後に半角スペースが入ったときの対処
            // ※文字列後ろに""(半角スペース)が入ってしまう問題の対処
            for (int i = strTarget.Length; i < strSource.Length; i++)
            {
                strTarget += " ";
            }

            return strTarget;
        }

        /// <summary>
        /// 月や日にちが1桁のとき00にしたいときに使用
        /// 登録の時等"0000/0/0"と入力すると登録にはできない
        /// </summary>
        /// <param name="txt"></param>
        private void FillZeroDate(MaskedTextBox txt)
        {
            string strwork = txt.Text;
            string[] strWork = strwork.Split(new char[] { '.', '/' });
            string strRet = string.Empty;

            // 全桁入力でない場合
            for (int i = 0; i < strWork.Length; i++)
            {
                // A part of up to two characters that reads "0" after trimming the end becomes
                // "00"; "0" and "0 " become "00", while "05" is unchanged.
                if (strWork[i].Length <= 2)
                {
                    if (strWork[i].TrimEnd() == "0")
                    {
                        strWork[i] = "00";
                    }
                }
            }

            // 再度合成する
            strRet = string.Empty;
            for (int i = 0; i < strWork.Length; i++)
            {
                // The parts are joined without separators, the same way EditDateMaskCharacter does
                // it.
                strRet += strWork[i];
            }
            txt.Text = strRet;
        }

        // クリックイベント動作を変更に伴い処理を追加
        private void MskTextBox_Click(object sender, EventArgs e)
        {
            ((MaskedTextBox)sender).Tag = ((MaskedTextBox)sender).SelectionStart;
        }

        /// <summary>
        /// Counts left presses within a 500 ms window. The second press selects the date part under
        /// the caret and the third selects everything; right presses are ignored.
        /// </summary>
        private void MaskedTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {

            }
            else
            {
                // The timer is stopped first so a pending tick cannot reset the count in the
                // middle of a sequence.
                _timer.Stop();

                _clicks++;

                if (_clicks == 2)
                {
                    string strTemp = ((MaskedTextBox)sender).Text;
                    int nTemp;
                    // Tag holds the SelectionStart that MskTextBox_Click stored on the previous
                    // click. If it fails to parse, the position stays 0.
                    int.TryParse(((MaskedTextBox)sender).Tag.ToString(), out nTemp);

                    // A caret at the end (index equal to Length) moves onto the last character so
                    // indexing stays in range.
                    if (nTemp >= strTemp.Length && strTemp.Length > 0)
                    {
                        nTemp = strTemp.Length - 1;
                    }

                    // A caret on a separator selects just that separator.
                    if (strTemp.Length > 0 && (strTemp[nTemp] == '.' || strTemp[nTemp] == '/'))
                    {
                        ((MaskedTextBox)sender).Select(nTemp, 1);
                        return;
                    }
                    else if (nTemp < 4)
                    {
                        // Caret positions 0 to 3 select the year (0,4) in Western mode. In era
                        // mode, position 0 selects (0,1) and positions 1 to 3 select (2,2).
                        // Positions 4 to 6 select (5,2), and 7 or more select (8,2); a caret at 6
                        // gives Select(5,2).
                        if (!ADX8Dlg.bWareki)
                        {
                            ((MaskedTextBox)sender).Select(0, 4);
                        }
                        else
                        {
                            if (nTemp < 1)
                            {
                                ((MaskedTextBox)sender).Select(0, 1);
                            }
                            else
                            {
                                ((MaskedTextBox)sender).Select(2, 2);
                            }
                        }
                    }
                    else if (nTemp < 7)
                    {
                        ((MaskedTextBox)sender).Select(5, 2);
                    }
                    else
                    {
                        ((MaskedTextBox)sender).Select(8, 2);
                    }

                    _timer.Stop();
                }

                // A third press within the window selects the whole text.
                if (_clicks == 3)
                {
                    ((MaskedTextBox)sender).SelectAll();
                    _timer.Stop();
                }

                // Either half of this test is always true, so the timer starts on every left
                // press. Its Tick handler is attached once, so one handler runs on each tick.
                if ((_clicks != 2) || (_clicks != 3))
                {
                    // Each press restarts a 500 ms window in which the next press counts toward
                    // the same sequence.
                    _timer.Interval = 500;
                    _timer.Start();

                    _timer.Tick -= MaskedTextBoxTimer_Tick;
                    _timer.Tick += MaskedTextBoxTimer_Tick;
                }
            }
        }

        /// <summary>
        /// Ends the click window.
        /// </summary>
        private void MaskedTextBoxTimer_Tick(object s, EventArgs t)
        {
            _timer.Stop();
            if (_clicks == 2)
            {
                // After two presses the tick raises the count to 3, so the next press makes it 4
                // and selects nothing; the tick after that press resets the count to 0.
                _clicks++;
            }
            else
            {
                // After one press, or any count other than 2, the window expiring resets the
                // count, so presses more than 500 ms apart never add up.
                _clicks = 0;
            }
        }
        #endregion
    }
}
