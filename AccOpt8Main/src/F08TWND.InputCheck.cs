/*
 * Validates and collects the input fields of the F08TWND form, and keeps its grid position,
 * function-bar buttons and date masks in step with editing. CheckInputData normalizes both date
 * masks and asks before saving a blank row. It then checks the registration number, the amount
 * lengths, the area length and both dates, and on the first failure it shows a message, focuses
 * the field and returns false. GetTInputData turns the controls into an F08T record and relies on
 * those checks having passed. GetNewLineNo picks a line number between neighbouring records of
 * lstData, and the mask event handlers share sSaveUndoDateYearInfo, bTextChange and bIgnoreEvent
 * with the checks.
 */
using System;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;
using System.Globalization;

namespace AccOpt8Main
{
    public partial class F08TWND : Form
    {
        #region Public Function

        /// <summary>
        /// 入力データのチェック
        /// </summary>
        /// <returns>true:OK false:NG</returns>
        private bool CheckInputData()
        {
            // nResult receives the status code from Common.CheckDateTimeInput; only the negative
            // codes handled below stop the save, and any other value lets the checks continue.
            int nResult = 0;
            // bEmpty starts true and each field found filled clears it; it only decides whether to
            // ask about saving a blank row and never blocks the save by itself.
            bool bEmpty = true;
            string sData = string.Empty;

            //サーバー側のめくり日付で日付型をチェック
            imMask0.Text = Common.CorrectDateTime(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
            imMask1.Text = Common.CorrectDateTime(imMask1.Text, UtiwakeSho_Define.DateType.YYYYMM);

#region データ未入力のチェック
            //用途
            if (!string.IsNullOrEmpty(imText0.Text.Trim()))
            {
                bEmpty = false;
            }

            // The registration number field counts toward emptiness only when bR60301Format is
            // set; otherwise imText4 is ignored here and in the number validation further down.
            if (bR60301Format == true)
            {
                // 登録番号(法人番号)
                if (!string.IsNullOrEmpty(imText4.Text.Trim()))
                {
                    bEmpty = false;
                }
            }

            // 氏名
            if (!string.IsNullOrEmpty(imText2.Text.Trim()))
            {
                bEmpty = false;
            }

            //住所
            if (!string.IsNullOrEmpty(imText3.Text.Trim()))
            {
                bEmpty = false;
            }

            //場所・目的
            if (!string.IsNullOrEmpty(imText1.Text.Trim()))
            {
                bEmpty = false;
            }

            //日付１
            string sDate = this.imMask0.Text;
            // The separators '/' and '.' are stripped before the emptiness test, so a mask that
            // shows only its literal separators and spaces counts as empty.
            sDate = sDate.Trim();
            sDate = sDate.Replace("/", string.Empty);
            sDate = sDate.Replace(".", string.Empty);
            if (!string.IsNullOrEmpty(sDate.Trim()))
            {
                bEmpty = false;
            }

            //日付２
            string sDate1 = this.imMask1.Text;
            sDate1 = sDate1.Trim();
            sDate1 = sDate1.Replace("/", string.Empty);
            sDate1 = sDate1.Replace(".", string.Empty);
            if (!string.IsNullOrEmpty(sDate1.Trim()))
            {
                bEmpty = false;
            }

            //種類
            if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                bEmpty = false;
            }

            //取得の事由
            if (!string.IsNullOrEmpty(Combo1.Text.Trim()))
            {
                bEmpty = false;
            }

            //償却
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                // Any nonzero amount marks the input as not empty. The amount controls must hold
                // numeric text such as "0", since Convert.ToInt64 throws FormatException on empty
                // or non-numeric text, and commas are stripped first so "1,000" reads as 1000.
                bEmpty = false;
            }

            //価格
            if (Convert.ToInt64(cTxtPrice.Text.Replace(",", string.Empty)) != 0)
            {
                bEmpty = false;
            }

            //帳簿価額
            if (Convert.ToInt64(cTxtBook.Text.Replace(",", string.Empty)) != 0)
            {
                bEmpty = false;
            }

            //面積
            if (Convert.ToDouble(fTxtArea.Text.Replace(".", string.Empty).Replace(",", string.Empty)) != 0)
            {
                // A nonzero area marks the input as not empty; removing dots and commas before
                // parsing keeps zero as zero, so "0.00" becomes "000" and reads as 0, while "12.5"
                // becomes "125".
                bEmpty = false;
            }

            // When every field is empty the user is asked whether to save a blank row, with No as
            // the default button; No returns false with focus on Combo0, while Yes falls through
            // to the remaining checks.
            if (bEmpty)
            {
                DialogResult iRet = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (iRet == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }
#endregion

#region データ入力のチェック

            // 登録番号(法人番号) 
            if (bR60301Format == true && imText4.Text.Length > 0)
            {
                // This runs only for a non-empty field with bR60301Format set. Under 13
                // characters, or 13 starting with 'T', is a wrong digit count; 13 without 'T' goes
                // to Common.CheckHojinNumber; 14 starting with 'T', such as "T1234567890123", goes
                // to Common.CheckInvoiceNumber; any other shape, such as 15 characters or 14
                // without 'T', is rejected.
                if (imText4.Text.Length < 13)
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText4.Focus();
                    return false;
                }
                else if (imText4.Text.Length == 13 && imText4.Text[0] == 'T')
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText4.Focus();
                    return false;
                }
                else if (imText4.Text.Length == 13 && imText4.Text[0] != 'T')
                {
                    if (!Common.CheckHojinNumber(imText4.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        imText4.Focus();
                        return false;
                    }
                }
                else if (imText4.Text.Length == 14 && imText4.Text[0] == 'T')
                {
                    if (!Common.CheckInvoiceNumber(imText4.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        imText4.Focus();
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText4.Focus();
                    return false;
                }
            }

            //償却
            sData = cTxtMoney.Text.Replace(",", string.Empty);
            // Each amount may have at most 11 characters once commas are removed;
            // "123,456,789,012" becomes "123456789012" (12 characters) and is rejected, and the
            // field is reset to "0" and focused. The three amounts are checked in order, so only
            // the first failing one is reported.
            if (sData.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }

            //価格
            sData = cTxtPrice.Text.Replace(",", string.Empty);
            if (sData.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cTxtPrice.Text = "0";
                cTxtPrice.Focus();
                return false;
            }

            //帳簿価額
            sData = cTxtBook.Text.Replace(",", string.Empty);
            if (sData.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cTxtBook.Text = "0";
                cTxtBook.Focus();
                return false;
            }

            // The allowed length depends on where the dot sits: for "1234567.89" the text length
            // is 10 and the dot is at index 7, so the limit is 9 + 3 = 12, and the 9 characters
            // left after removing the dot pass. A failing value clears the field and focuses it.
            sData = this.fTxtArea.Text.Replace(".", string.Empty);
            if (sData.Length >= (9 + (this.fTxtArea.Text.Length - this.fTxtArea.Text.IndexOf("."))))
            {
                MessageBox.Show(this, "登録できません。\r\n数値が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                fTxtArea.Text = null;
                fTxtArea.Focus();
                return false;
            }

            // 年月日入力チェック(移動年月日)
            nResult = Common.CheckDateTimeInput(this.imMask0.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
            if (nResult == -7)
            {
                // Each record takes two grid rows, so halving the current grid row index gives the
                // record index in lstData; an index equal to lstData.Count means the row after the
                // last record.
                int nNowRow = this.grdTWND.CurrentRow.Index / 2;
                sData = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                // The row past the last record gets today's date. An existing record uses its
                // stored F08T_MoveDate and falls back to today only when that converts to an empty
                // string; otherwise Common.SetDispMode is called with the panels and grid, and
                // false is returned without a message.
                if (nNowRow == this.lstData.Count)
                {
                    this.imMask0.Text = sData;
                }
                else
                {
                    sData = Common.ConvertToDateTime(lstData[nNowRow].F08T_MoveDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (sData == "")
                    {
                        sData = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        this.imMask0.Text = sData;
                    }
                    else
                    {
                        Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
                        return false;
                    }
                }
            }
            // When the -7 case fills in a date, nResult keeps that value, so none of these
            // branches match and validation goes on with the filled-in text.
            if (nResult == -6)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sData = this.imMask0.Text;
                sData = EditDateMaskCharacter(sData);
                this.imMask0.Text = sData;
                FillZeroDate(this.imMask0);
                // bIgnoreEvent is raised only around Focus, so MskTextBox_Enter does not post its
                // own year or era selection, which would run later and replace the Select call
                // that follows.
                bIgnoreEvent = true;
                this.imMask0.Focus();
                bIgnoreEvent = false;
                this.imMask0.Select(8, 2);
                return false;
            }
            else if (nResult == -5)
            {
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sData = this.imMask0.Text;
                sData = EditDateMaskCharacter(sData);
                this.imMask0.Text = sData;
                FillZeroDate(this.imMask0);
                bIgnoreEvent = true;
                this.imMask0.Focus();
                bIgnoreEvent = false;
                this.imMask0.Select(0, 4);
                return false;
            }
            else if (nResult == -4)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sData = this.imMask0.Text;
                sData = EditDateMaskCharacter(sData);
                this.imMask0.Text = sData;
                FillZeroDate(this.imMask0);
                bIgnoreEvent = true;
                this.imMask0.Focus();
                bIgnoreEvent = false;
                this.imMask0.Select(2, 2);
                return false;
            }
            else if (nResult == -3)
            {
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sData = this.imMask0.Text;
                sData = EditDateMaskCharacter(sData);
                this.imMask0.Text = sData;
                FillZeroDate(this.imMask0);

                bIgnoreEvent = true;
                this.imMask0.Focus();
                bIgnoreEvent = false;
                this.imMask0.Select(0, 1);
                return false;
            }
            else if (nResult == -2)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sData = this.imMask0.Text;
                sData = EditDateMaskCharacter(sData);
                this.imMask0.Text = sData;
                FillZeroDate(this.imMask0);
                bIgnoreEvent = true;
                this.imMask0.Focus();
                bIgnoreEvent = false;
                this.imMask0.Select(5, 2);
                return false;
            }
            else if (nResult == -1)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sData = this.imMask0.Text;
                sData = EditDateMaskCharacter(sData);
                this.imMask0.Text = sData;
                FillZeroDate(this.imMask0);
                bIgnoreEvent = true;
                this.imMask0.Focus();
                bIgnoreEvent = false;
                this.imMask0.Select(8, 2);
                return false;
            }

            // 年月日入力チェック(取得年月)
            nResult = Common.CheckDateTimeInput(this.imMask1.Text, UtiwakeSho_Define.DateType.YYYYMM);
            if (nResult == -7)
            {
                // Same record lookup as for the first date: two grid rows per record, and the row
                // past the last record gets today's date.
                int nNowRow = this.grdTWND.CurrentRow.Index / 2;
                sData = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                if (nNowRow == this.lstData.Count)
                {
                    this.imMask1.Text = sData;
                }
                else
                {
                    sData = Common.ConvertToDateTime(lstData[nNowRow].F08T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (sData == "")
                    {
                        sData = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        this.imMask1.Text = sData;
                    }
                    else
                    {
                        Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
                        return false;
                    }
                }
            }
            if (nResult == -6)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sData = this.imMask1.Text;
                sData = EditDateMaskCharacter(sData);
                this.imMask1.Text = sData;
                FillZeroDate(this.imMask1);
                bIgnoreEvent = true;
                this.imMask1.Focus();
                bIgnoreEvent = false;
                this.imMask1.Select(5, 2);
                return false;
            }
            else if (nResult == -5)
            {
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sData = this.imMask1.Text;
                sData = EditDateMaskCharacter(sData);
                this.imMask1.Text = sData;
                FillZeroDate(this.imMask1);
                bIgnoreEvent = true;
                this.imMask1.Focus();
                bIgnoreEvent = false;
                this.imMask1.Select(0, 4);
                return false;
            }
            else if (nResult == -4)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sData = this.imMask1.Text;
                sData = EditDateMaskCharacter(sData);
                this.imMask1.Text = sData;
                FillZeroDate(this.imMask1);
                bIgnoreEvent = true;
                this.imMask1.Focus();
                bIgnoreEvent = false;
                this.imMask1.Select(2, 2);
                return false;
            }
            else if (nResult == -3)
            {
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sData = this.imMask1.Text;
                sData = EditDateMaskCharacter(sData);
                this.imMask1.Text = sData;
                FillZeroDate(this.imMask1);
                bIgnoreEvent = true;
                this.imMask1.Focus();
                bIgnoreEvent = false;
                this.imMask1.Select(0, 1);
                return false;
            }
            else if (nResult == -2)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                sData = this.imMask1.Text;
                sData = EditDateMaskCharacter(sData);
                this.imMask1.Text = sData;
                FillZeroDate(this.imMask1);
                bIgnoreEvent = true;
                this.imMask1.Focus();
                bIgnoreEvent = false;
                this.imMask1.Select(5, 2);
                return false;
            }

#endregion

            // Reaching here means every check passed or the blank-row question was answered Yes; a
            // -7 result may have rewritten a date mask on the way.
            return true;
        }

        /// <summary>
        /// 入力フィールドの画面情報からデータを取得する
        /// </summary>
        /// <returns>入力情報</returns>
        private F08T GetTInputData()
        {
             F08T wkdata = new F08T()
                 {
                     F08T_KDAT_No = ADX8Dlg.nKDATNo,
                     F08T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID,
                     F08T_Kind = Combo0.Text,
                     F08T_Use = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(null),
                     F08T_Area = Convert.ToDouble(this.fTxtArea.Text),
                     F08T_Place = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(null),
                     F08T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty)),
                     F08T_MoveDate = Common.ConvertDateStringToNumber(this.imMask0.Text, UtiwakeSho_Define.DateType.YYYYMMDD),
                     F08T_Reason = Combo1.Text,
                     F08T_Price = Convert.ToDecimal(cTxtPrice.Text.Replace(",", string.Empty)),
                     F08T_Book = Convert.ToDecimal(cTxtBook.Text.Replace(",", string.Empty)),
                     F08T_Number = imText4.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(null),
                     F08T_Name = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(null),
                     F08T_Address = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(null),
                     F08T_GetDate = Common.ConvertDateStringToNumber(this.imMask1.Text + "/01", UtiwakeSho_Define.DateType.YYYYMM),
                 };
             return wkdata;
        }

        /// <summary>
        /// フォーカス行を表示する
        /// </summary>
        /// <param name="nBeforeCurrentRowIndex">フォーカスする行の位置</param>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // Does nothing unless the input function bar is visible.
            if (this.pnFunctionBarInput.Visible)
            {
                // Setting CurrentCell makes the DataGridView scroll that cell into view, so a row
                // below the target is made current first, which brings the rows after the target
                // on screen. An even index such as 4 goes to row 7 and an odd index such as 5 also
                // to row 7, the second row of the next record.
                if (nBeforeCurrentRowIndex < this.grdTWND.Rows.Count - 2)
                {
                    if (nBeforeCurrentRowIndex % 2 == 0)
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
                    // Near the end of the grid the detour goes only one row down; with 10 grid
                    // rows and index 8 it visits row 9, after clearing the current cell.
                    this.grdTWND.CurrentCell = null;
                    this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
                }
                // The target row is always made current last, so the grid ends on
                // nBeforeCurrentRowIndex whatever detour was taken.
                this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }
        }

        /// <summary>
        /// マスク表示モード
        /// </summary>
        /// <param name="mode">マスクモード</param>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each mode changes only the buttons it lists; every other button keeps its Enabled
            // state, and a mode with no case here changes nothing. The mask and unmask modes come
            // in pairs that undo each other.
            switch (mode)
            {
                case UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:
                    this.btnF2Disp.Enabled = false;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Enabled = false;
                    this.btnF6Disp.Enabled = false;
                    this.btnF7Disp.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:
                    this.btnF2Disp.Enabled = true;
                    this.btnF4Disp.Enabled = true;
                    this.btnF5Disp.Enabled = true;
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = true;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
                    this.btnF2Input.Enabled = false;
                    this.btnF1Input.Enabled = false;
                    this.btnF11Input.Enabled = false;
                    this.btnF12Input.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    this.btnF2Input.Enabled = true;
                    this.btnF1Input.Enabled = true;
                    this.btnF11Input.Enabled = true;
                    this.btnF12Input.Enabled = true;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    this.btnF5Shift.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    this.btnF5Shift.Enabled = true;
                    break;

                // Copy mode disables every display button it lists except F5, which stays enabled
                // and takes the paste caption; F1 is not touched. CopyUnMaskMode puts the copy
                // caption back, so the pair must be used together to keep the label right.
                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
                    this.btnF2Disp.Enabled = false;
                    this.btnF3Disp.Enabled = false;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Text = "貼り付け";
                    this.btnF5Disp.Enabled = true;
                    this.btnF6Disp.Enabled = false;
                    this.btnF7Disp.Enabled = false;
                    this.btnF8Disp.Enabled = false;
                    this.btnF9Disp.Enabled = false;
                    this.btnF11Disp.Enabled = false;
                    this.btnF12Disp.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
                    this.btnF2Disp.Enabled = true;
                    this.btnF3Disp.Enabled = true;
                    this.btnF4Disp.Enabled = true;
                    this.btnF5Disp.Text = "コピー";
                    this.btnF5Disp.Enabled = true;
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = true;
                    this.btnF8Disp.Enabled = true;
                    this.btnF9Disp.Enabled = true;
                    this.btnF11Disp.Enabled = true;
                    this.btnF12Disp.Enabled = true;
                    break;

                // Move mode does the same with F6, switching its caption to paste, and
                // MoveUnMaskMode switches it back to the move caption.
                case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
                    this.btnF2Disp.Enabled = false;
                    this.btnF3Disp.Enabled = false;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Enabled = false;
                    this.btnF6Disp.Text = "貼り付け";
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = false;
                    this.btnF8Disp.Enabled = false;
                    this.btnF9Disp.Enabled = false;
                    this.btnF11Disp.Enabled = false;
                    this.btnF12Disp.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:
                    this.btnF2Disp.Enabled = true;
                    this.btnF3Disp.Enabled = true;
                    this.btnF4Disp.Enabled = true;
                    this.btnF5Disp.Enabled = true;
                    this.btnF6Disp.Text = "移動";
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = true;
                    this.btnF8Disp.Enabled = true;
                    this.btnF9Disp.Enabled = true;
                    this.btnF11Disp.Enabled = true;
                    this.btnF12Disp.Enabled = true;
                    break;

                // NullDataMaskMode leaves F1, F3, F8 and F12 enabled and disables the other
                // display buttons it lists.
                case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
                    this.btnF1Disp.Enabled = true;
                    this.btnF2Disp.Enabled = false;
                    this.btnF3Disp.Enabled = true;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Enabled = false;
                    this.btnF6Disp.Enabled = false;
                    this.btnF7Disp.Enabled = false;
                    this.btnF8Disp.Enabled = true;
                    this.btnF9Disp.Enabled = false;
                    this.btnF11Disp.Enabled = false;
                    this.btnF12Disp.Enabled = true;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
                    this.btnF1Disp.Enabled = false;
                    this.btnF2Disp.Enabled = false;
                    this.btnF3Disp.Enabled = false;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Enabled = false;
                    this.btnF6Disp.Enabled = false;
                    this.btnF7Disp.Enabled = false;
                    this.btnF8Disp.Enabled = false;
                    this.btnF9Disp.Enabled = false;
                    this.btnF11Disp.Enabled = false;
                    this.btnF12Disp.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
                    this.btnF1Disp.Enabled = true;
                    this.btnF2Disp.Enabled = true;
                    this.btnF3Disp.Enabled = true;
                    this.btnF4Disp.Enabled = true;
                    this.btnF5Disp.Enabled = true;
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = true;
                    this.btnF8Disp.Enabled = true;
                    this.btnF9Disp.Enabled = true;
                    this.btnF11Disp.Enabled = true;
                    this.btnF12Disp.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// 移動ボタンによって、行の表番の値を取得する
        /// </summary>
        /// <param name="nNewLinePos">新規登録行の位置</param>
        /// <param name="nCurLine">新規行の番号</param>
        /// <returns>新規行の番号</returns>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // Appended lines step by 100 past the last number, and an inserted line takes the
            // integer average of its two neighbours, so numbers 200 and 300 give 250.
            int iNewLineNo = 0;

            //行の修正
            if (nCurLine <= 0)
            {
                nCurLine = 0;
            }
            else if (nCurLine >= this.lstData.Count)
            {
                nCurLine = this.lstData.Count;
            }

            // By now nCurLine lies in 0..lstData.Count, where Count stands for the row past the
            // last record; a value of nNewLinePos other than -1, 0 or 1 returns 0.
            switch (nNewLinePos)
            {
                // Inserting above the first record halves its number (100 gives 50). Above the row
                // past the end it averages the last two records; otherwise it averages the current
                // record and the one before. lstData[0] is read, so at least one record is
                // expected.
                case -1: /*上に行挿入*/
                    if (nCurLine <= 0)
                    {
                        iNewLineNo = lstData[0].F08T_LineNo / 2;
                    }
                    else
                    {
                        if (this.lstData.Count == 1)
                        {
                            iNewLineNo = (lstData[0].F08T_LineNo / 2);
                        }
                        else
                        {
                            if (nCurLine == this.lstData.Count)
                            {
                                iNewLineNo = (lstData[nCurLine - 1].F08T_LineNo + lstData[nCurLine - 2].F08T_LineNo) / 2;
                            }
                            else
                            {
                                iNewLineNo = (lstData[nCurLine].F08T_LineNo + lstData[nCurLine - 1].F08T_LineNo) / 2;
                            }
                        }
                    }
                    break;

                // Below the last record, or the row past it, the last number plus 100 is used (500
                // gives 600). The exception is when F7Disp was the last focused button and the
                // input bar is visible, which averages the last two records. In the middle it
                // averages the current and next records, or in that F7Disp case the previous and
                // current ones.
                case 1: /*下に行挿入*/
                    if (nCurLine >= this.lstData.Count - 1)
                    {
                        if (strLastFocusButton == btnF7Disp.Name && this.pnFunctionBarInput.Visible == true)
                        {
                            //移動モードの挿入行で、移動したら
                            iNewLineNo = (lstData[this.lstData.Count - 1].F08T_LineNo + lstData[this.lstData.Count - 2].F08T_LineNo) / 2;
                        }
                        else
                        {
                            iNewLineNo = lstData[this.lstData.Count - 1].F08T_LineNo + 100;
                        }
                    }
                    else
                    {
                        if (this.lstData.Count == 1)
                        {
                            iNewLineNo = lstData[0].F08T_LineNo + 100;
                        }
                        else
                        {
                            if (strLastFocusButton == btnF7Disp.Name && this.pnFunctionBarInput.Visible == true)
                            {
                                //移動モードの挿入行で、移動したら
                                iNewLineNo = (lstData[nCurLine - 1].F08T_LineNo + lstData[nCurLine].F08T_LineNo) / 2;
                            }
                            else
                            {
                                iNewLineNo = (lstData[nCurLine].F08T_LineNo + lstData[nCurLine + 1].F08T_LineNo) / 2;
                            }
                        }
                    }
                    break;

                // A brand-new line gets 100 when nCurLine is 0, otherwise the last record's number
                // plus 100.
                case 0: /*新規追加行*/
                    if (nCurLine <= 0)
                    {
                        iNewLineNo = 100;
                    }
                    else
                    {
                        iNewLineNo = lstData[this.lstData.Count - 1].F08T_LineNo + 100;

                    }
                    break;
            }

            return iNewLineNo;
        }

#endregion //Public Function

#region Event
        /// <summary>
        /// Drawing for every button wired to this handler is handed to Common.ButtonPaint.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, (Button)sender);
        }

        /// <summary>
        /// The text on entry becomes the baseline that MaskTextBox_TextChanged compares against.
        /// </summary>
        private void MskTextBox_Enter(object sender, EventArgs e)
        {
            //元の文字列沿える保管
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;

            // Unless bIgnoreEvent is set, the selection is posted with BeginInvoke so it runs
            // after the focus change has finished. The first character is selected when
            // ADX8Dlg.bWareki is true, otherwise the first four.
            if (!bIgnoreEvent)
            {
                if (ADX8Dlg.bWareki)
                {
                    this.BeginInvoke(new MethodInvoker(() => ((MaskedTextBox)sender).Select(0, 1)));
                }
                else
                {
                    this.BeginInvoke(new MethodInvoker(() => ((MaskedTextBox)sender).Select(0, 4)));
                }
            }
        }

        /// <summary>
        /// Leaving a mask records it as the last focused control, clears bCheckClick and
        /// bTextChange, empties the edit snapshot and takes the current text as the new baseline,
        /// so a change only counts from the next edit.
        /// </summary>
        private void MaskTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            strLastFocusControl = ((MaskedTextBox)sender).Name;

            // チェッククリック
            bCheckClick = false;

            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;
            sSaveUndoEditDateYearInfo = string.Empty;
            bTextChange = false;
        }

        private void MaskTextBox_TextChanged(object sender, EventArgs e)
        {
            // bTextChange is set only when the text differs from the baseline and the baseline is
            // not empty; this handler never clears it, MaskTextBox_Leave does.
            if (!((MaskedTextBox)sender).Text.Equals(sSaveUndoDateYearInfo))
            {
                if (!string.IsNullOrEmpty(sSaveUndoDateYearInfo))
                {
                    bTextChange = true;
                }
            }
        }

        /// <summary>
        /// 年月日マスク値を整形
        /// </summary>
        /// <param name="strSource">年月日マスク値</param>
        /// <returns>年月日マスク値</returns>
        private string EditDateMaskCharacter(String strSource)
        {
            // Splits the mask text on '.' and '/', moves the spaces of each part to its end with
            // SortCharacter and joins the parts without separators; "202 / 3/ 5" splits into "202
            // ", " 3" and " 5" and comes back as "202 3 5 ".
            string[] sArray = strSource.Split(new char[] { '.', '/' });
            string sRet;
            for (int i = 0; i < sArray.Length; i++)
            {
                sArray[i] = SortCharacter(sArray[i]);
            }

            sRet = string.Empty;

            for (int i = 0; i < sArray.Length; i++)
            {
                sRet += sArray[i];
            }

            return sRet;
        }

        /// <summary>
        /// ソート
        /// </summary>
        /// <param name="strSource">年月日４文字</param>
        /// <returns>年月日マスク値</returns>
        private string SortCharacter(String strSource)
        {
            // Removes every space and then pads the same number of spaces at the end, so the
            // length is kept: " 3" becomes "3 " and "1 2 " becomes "12  ".
            string sRet = strSource;
            sRet = sRet.Replace(" ", string.Empty);

            for (int i = sRet.Length; i < strSource.Length; i++)
            {
                sRet += " ";
            }

            return sRet;
        }

        /// <summary>
        /// 年月日を前補充
        /// </summary>
        /// <param name="txt">年月日を前補充するコントローラ</param>
        private void FillZeroDate(MaskedTextBox txt)
        {
            // Any part of at most two characters that reads "0" once trailing white space is
            // trimmed, such as "0 " or "0", becomes "00". The parts are then joined without
            // separators and written back, so "2024/0 /15" becomes "20240015".
            string sText = txt.Text;
            string[] sArray = sText.Split(new char[] { '.', '/' });

            for (int i = 0; i < sArray.Length; i++)
            {
                if (sArray[i].Length <= 2)
                {
                    if (sArray[i].TrimEnd(null) == "0")
                    {
                        sArray[i] = "00";
                    }
                }
            }


            string sRet = string.Empty;

            for (int i = 0; i < sArray.Length; i++)
            {
                sRet += sArray[i];
            }
            txt.Text = sRet;
        }

        /// <summary>
        /// Tag属性にセレクトスタート保管
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント</param>
        private void MskTextBox_Click(object sender, EventArgs e)
        {
            ((MaskedTextBox)sender).Tag = ((MaskedTextBox)sender).SelectionStart;
        }

        #endregion
    }
}
