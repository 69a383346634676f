using System;
using System.Globalization;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using Common.Calculator;

namespace AccOpt8Main
{
    public partial class F07TWND : Form
    {
        #region CheckInputData / Input check

        /// <summary>
        /// 入力データのチェック
        /// </summary>
        /// <returns>true:OK false:NG</returns>
        private bool CheckInputData()
        {
            int nResult = 0;
            bool bEmpty = true;
            string sData = string.Empty;

            imMask0.Text = Common.CorrectDateTime(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMMDD);

            // A row counts as empty only when every text and combo is blank and every amount and
            // quantity is zero.
            if (!string.IsNullOrEmpty(Combo0.Text.Trim()) || !string.IsNullOrEmpty(Combo1.Text.Trim())
                || !string.IsNullOrEmpty(Combo2.Text.Trim()) || !string.IsNullOrEmpty(imText0.Text.Trim())
                || !string.IsNullOrEmpty(imText1.Text.Trim()) || !string.IsNullOrEmpty(imText2.Text.Trim())
                || !string.IsNullOrEmpty(imText3.Text.Trim()))
            {
                bEmpty = false;
            }
            if (Convert.ToDouble(ftxtVolume.Text.Replace(".", string.Empty).Replace(",", string.Empty)) != 0
                || Convert.ToDouble(fTxtMoveVolume.Text.Replace(".", string.Empty).Replace(",", string.Empty)) != 0)
            {
                bEmpty = false;
            }
            if (Convert.ToInt64(txtJikaMoney.Text.Replace(",", string.Empty)) != 0
                || Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0
                || Convert.ToInt64(txtMoveMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bEmpty = false;
            }
            sData = imMask0.Text.Replace("/", string.Empty).Replace(".", string.Empty).Trim();
            if (!string.IsNullOrEmpty(sData))
            {
                bEmpty = false;
            }

            // No is the default button, so pressing Enter does not register a blank row.
            if (bEmpty)
            {
                DialogResult iRet = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (iRet == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }

            // Amounts hold at most 11 digits once the separators are removed; a minus sign counts.
            foreach (CurrencyTextBox txtMoney in new[] { txtJikaMoney, cTxtMoney, txtMoveMoney })
            {
                sData = txtMoney.Text.Replace(",", string.Empty);
                if (sData.Length > 11)
                {
                    MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtMoney.Text = "0";
                    txtMoney.Focus();
                    return false;
                }
            }

            // 年月日入力チェック(異動年月日)
            nResult = Common.CheckDateTimeInput(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMMDD);
            if (nResult == -7)
            {
                // The era could not be converted: a new row takes today's date, a stored row keeps
                // its own date and the input is left.
                int nNowRow = grdTWND.CurrentRow.Index / 2;
                sData = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                if (nNowRow == lstData.Count)
                {
                    imMask0.Text = sData;
                }
                else
                {
                    sData = Common.ConvertToDateTime(lstData[nNowRow].F07T_MoveDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (sData == "")
                    {
                        sData = Common.ConvertToDateTime(DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture), Common.EDateType.EDateTypeSura, "/");
                        imMask0.Text = sData;
                    }
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        return false;
                    }
                }
            }

            // Each error selects the part of the date at fault: era (0,1), year (0,4 or 2,2),
            // month (5,2) or day (8,2).
            int nSelStart = -1;
            int nSelLength = 2;
            if (nResult == -6 || nResult == -1)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nSelStart = 8;
            }
            else if (nResult == -5)
            {
                MessageBox.Show(this, "西暦年を４桁で入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nSelStart = 0;
                nSelLength = 4;
            }
            else if (nResult == -4)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nSelStart = 2;
            }
            else if (nResult == -3)
            {
                MessageBox.Show(this, "元号を入力してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nSelStart = 0;
                nSelLength = 1;
            }
            else if (nResult == -2)
            {
                MessageBox.Show(this, "登録できません。\r\n日付の入力が間違っています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                nSelStart = 5;
            }
            if (nSelStart >= 0)
            {
                imMask0.Text = EditDateMaskCharacter(imMask0.Text);
                FillZeroDate(imMask0);
                // bIgnoreEvent keeps MskTextBox_Enter from posting its own selection over this one.
                bIgnoreEvent = true;
                imMask0.Focus();
                bIgnoreEvent = false;
                imMask0.Select(nSelStart, nSelLength);
                return false;
            }

            return true;
        }

        #endregion

        #region GetTInputData / Input data

        /// <summary>
        /// 入力フィールドの画面情報からデータを取得する（行番号は呼び出し側で設定）
        /// </summary>
        /// <returns>入力情報</returns>
        private F07T GetTInputData()
        {
            // Tabs and line breaks are stripped so each text stays on one grid line.
            F07T objF07T = new F07T()
            {
                F07T_KDAT_No = ADX8Dlg.nKDATNo,
                F07T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID,
                F07T_Kubun = Combo0.Text,
                F07T_Kind = Combo1.Text,
                F07T_Brand = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F07T_Volume = Convert.ToDouble(ftxtVolume.Text.Replace(",", string.Empty)),
                F07T_JikaMoney = Convert.ToDecimal(txtJikaMoney.Text.Replace(",", string.Empty)),
                F07T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty)),
                F07T_MoveDate = Common.ConvertDateStringToNumber(imMask0.Text, UtiwakeSho_Define.DateType.YYYYMMDD),
                F07T_Reason = Combo2.Text,
                F07T_MoveVolume = Convert.ToDouble(fTxtMoveVolume.Text.Replace(",", string.Empty)),
                F07T_MoveMoney = Convert.ToDecimal(txtMoveMoney.Text.Replace(",", string.Empty)),
                F07T_Name = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F07T_Address = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F07T_Tekiyo = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
            };
            return objF07T;
        }

        #endregion

        #region ShowFocusedRows / Show focused rows

        /// <summary>
        /// フォーカス行を表示する
        /// </summary>
        /// <param name="nBeforeCurrentRowIndex">フォーカスする行の位置</param>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // A cell two or three rows further down is made current first, so the grid scrolls the
            // whole two-row entry into view before the entry itself is selected again.
            if (pnFunctionBarInput.Visible)
            {
                if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 3)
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
                    grdTWND.CurrentCell = null;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }
        }

        #endregion

        #region OpenCalculator / Open calculator

        private void OpenCalculator()
        {
            string strResult = string.Empty;
            string strLastValue = string.Empty;
            double nValue = 0;
            bool bRenewFlg = false;
            CalcForm calc = new CalcForm()
            {
                StartPosition = FormStartPosition.Manual,
                Left = Location.X + ActiveControl.Right - 166,
                Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + Location.Y - 192
            };

            if (ActiveControl is CurrencyTextBox || ActiveControl is FloatTextBox)
            {
                strLastValue = ActiveControl.Text;
                nValue = double.Parse(ActiveControl.Text);
            }
            calc.strCalcInput = nValue.ToString();
            calc.bCheckInput = true;

            if (calc.ShowDialog() == DialogResult.OK)
            {
                bRenewFlg = true;
                strResult = calc.strCalcResult;

                // Amounts are truncated toward zero and limited to 14 characters with separators;
                // quantities to the 7 characters their boxes take. A longer result restores the
                // value the field held before.
                switch (ActiveControl.Name)
                {
                    case "txtJikaMoney":
                    case "cTxtMoney":
                    case "txtMoveMoney":
                        double tmp = double.Parse(strResult);
                        tmp = tmp > 0 ? Math.Floor(tmp) : Math.Ceiling(tmp);
                        ActiveControl.Text = string.Format("{0:N0}", tmp);
                        if (ActiveControl.Text.Length > 14) ActiveControl.Text = strLastValue;
                        break;
                    case "ftxtVolume":
                    case "fTxtMoveVolume":
                        ActiveControl.Text = double.Parse(strResult).ToString();
                        if (ActiveControl.Text.Length > 7) ActiveControl.Text = strLastValue;
                        break;
                }
            }

            // After an accepted result the caret goes to the end of the text.
            if (bRenewFlg)
            {
                (ActiveControl as TextBox).Select((ActiveControl as TextBox).Text.Length, 0);
            }
        }

        #endregion

        #region btnF8Shift_Click / Click event processing

        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);

            CalcForm calc = new CalcForm()
            {
                StartPosition = FormStartPosition.Manual,
                Location = new System.Drawing.Point(Location.X + btnF8Shift.Location.X - 50, Location.Y + btnF8Shift.Location.Y + 100)
            };

            if (calc.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(strLastFocusControl))
            {
                // Focus is on the F8 button here, so the target field is the one last left. An
                // overlong result resets the field to zero.
                Control ctlTarget = Controls.Find(strLastFocusControl, true)[0];
                switch (strLastFocusControl)
                {
                    case "txtJikaMoney":
                    case "cTxtMoney":
                    case "txtMoveMoney":
                        double tmp = double.Parse(calc.strCalcResult);
                        tmp = tmp > 0 ? Math.Floor(tmp) : Math.Ceiling(tmp);
                        ctlTarget.Text = string.Format("{0:N0}", tmp);
                        if (ctlTarget.Text.Length > 14) ctlTarget.Text = "0";
                        break;
                    case "ftxtVolume":
                    case "fTxtMoveVolume":
                        ctlTarget.Text = double.Parse(calc.strCalcResult).ToString();
                        if (ctlTarget.Text.Length > 7) ctlTarget.Text = "0.000";
                        break;
                }
            }

            if (!string.IsNullOrEmpty(strLastFocusControl))
                Controls.Find(strLastFocusControl, true)[0].Focus();

            // ShiftMaskMode was applied above, so the mode of the panel on show is applied again.
            if (pnInputFrame.Visible)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
        }

        #endregion

        #region btnF1Input_Click / Click event processing

        private void btnF1Input_Click(object sender, EventArgs e)
        {
            if (btnF1Input.Focused || btnF2Input.Focused || btnF11Input.Focused || btnF12Input.Focused)
            {
                Combo0.Focus();
            }
            Common.LoadHelpFile(this, "N\\N010-7Dlg.htm");
        }

        #endregion

        #region btnF2Input_Click / Click event processing

        private void btnF2Input_Click(object sender, EventArgs e)
        {
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            btnF2Input.Enabled = false;

            // The list dialog opens for the combo that had focus last.
            if (strLastFocusControl == Combo0.Name)
            {
                strCurrentCbxKubunData = Combo0.Text;
                Common.ShowN020Dialog(ref Combo0, nCbxKubunID, true, "区分", strCurrentCbxKubunData, 10);
            }
            else if (strLastFocusControl == Combo1.Name)
            {
                strCurrentCbxKindData = Combo1.Text;
                Common.ShowN020Dialog(ref Combo1, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
            }
            else if (strLastFocusControl == Combo2.Name)
            {
                strCurrentCbxReasonData = Combo2.Text;
                Common.ShowN020Dialog(ref Combo2, nCbxReasonID, true, "異動事由", strCurrentCbxReasonData, 10);
            }

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        #endregion

        #region btnF11Input_Click / Click event processing

        private void btnF11Input_Click(object sender, EventArgs e)
        {
            // The placeholder entry added by F7 is removed on cancel (DeleteGridData leaves the
            // database alone after F7); the cursor then steps back onto the previous entry if it
            // was left past the data.
            if (strLastFocusButton == btnF7Disp.Name)
            {
                DeleteGridData(nGrdRowIdx / 2);

                if (grdTWND.CurrentRow.Index / 2 >= lstData.Count && grdTWND.CurrentRow.Index >= 2)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - (grdTWND.CurrentRow.Index % 2 == 0 ? 1 : 2);
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                }
            }
            Common.SetGridBackground(grdTWND, 2);
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // Cleared so the next F12 is not taken for an F7 insert.
            strLastFocusButton = string.Empty;

            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
        }

        #endregion

        #region btnF12Input_Click / Click event processing

        private void btnF12Input_Click(object sender, EventArgs e)
        {
            // Each entry covers two grid rows: rows 4 and 5 are entry 2.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nLineIdx = nGrdRowIdx / 2;

            // The last item of each combo opens the list dialog; it cannot be saved as a value.
            ComboBox[] cbxNew = { Combo0, Combo1, Combo2 };
            byte[] nCbxID = { nCbxKubunID, nCbxKindID, nCbxReasonID };
            string[] strCbxName = { "区分", "種類", "異動事由" };
            string[] strCbxData = { strCurrentCbxKubunData, strCurrentCbxKindData, strCurrentCbxReasonData };
            int[] nCbxLength = { 10, 16, 10 };
            for (int i = 0; i < cbxNew.Length; i++)
            {
                if (cbxNew[i].SelectedIndex == cbxNew[i].Items.Count - 1)
                {
                    MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref cbxNew[i], nCbxID[i], false, strCbxName[i], strCbxData[i], nCbxLength[i]);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                    // The save stops while the combo still has focus, so the item can be chosen.
                    if (cbxNew[i].Focused)
                    {
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        return;
                    }
                    break;
                }
            }

            // Nothing is written unless the input passes the checks.
            if (!CheckInputData())
            {
                return;
            }

            F07T tInputData = GetTInputData();

            if (nLineIdx == lstData.Count)
            {
                // The blank entry after the data appends.
                tInputData.F07T_LineNo = GetNewLineNo(0, nLineIdx);
            }
            else if (strLastFocusButton == btnF7Disp.Name)
            {
                // nNewPosIdx 0 inserts above the current entry and 1 below it.
                if (nNewPosIdx == 0) { tInputData.F07T_LineNo = GetNewLineNo(-1, nLineIdx); }
                if (nNewPosIdx == 1) { tInputData.F07T_LineNo = GetNewLineNo(1, nLineIdx); }

                // A number equal to a neighbour's, or 0, has no room between them: the entry goes
                // into the list at its place and the whole schedule is numbered again below.
                if ((nLineIdx >= 1 && tInputData.F07T_LineNo == lstData[nLineIdx - 1].F07T_LineNo)
                    || tInputData.F07T_LineNo == lstData[nLineIdx].F07T_LineNo
                    || tInputData.F07T_LineNo == 0)
                {
                    tInputData.F07T_LineNo = 0;
                    lstData.Insert(nLineIdx, tInputData);
                }

                if ((nLineIdx + 1 < lstData.Count && lstData[nLineIdx].F07T_LineNo == lstData[nLineIdx + 1].F07T_LineNo)
                    || (nLineIdx == 0 && lstData[nLineIdx].F07T_LineNo == 1)
                    || (nLineIdx > 0 && lstData[nLineIdx].F07T_LineNo == lstData[nLineIdx - 1].F07T_LineNo)
                    || tInputData.F07T_LineNo == 0)
                {
                    // All stored lines are rewritten in list order at 100, 200, 300, ...
                    F07T_BLL.DeleteData("F07T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                    for (int i = 0; i < lstData.Count; i++)
                    {
                        lstData[i].F07T_LineNo = (i + 1) * 100;
                        F07T_BLL.InsertData(lstData[i]);
                    }

                    if (ADX8Dlg.nUtiwakeID != 7)
                    {
                        lstData = F07T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F07T");
                    }
                    else
                    {
                        lstData = F07T_BLL.GetData(ADX8Dlg.nKDATNo, 7);
                    }
                    // The list now holds the inserted entry already; AddGrdNewRowData inserts it
                    // again, so the reloaded copy at that place is taken out first.
                    tInputData = lstData[nLineIdx];
                    lstData.RemoveAt(nLineIdx);
                }
                else
                {
                    F07T_BLL.InsertData(tInputData);
                }

                AddGrdNewRowData(tInputData, nLineIdx);
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                strLastFocusButton = string.Empty;
                grdTWND.ClearSelection();
                grdTWND_SelectionChanged(grdTWND, e);
                Common.SetGridBackground(grdTWND, 2);
                return;
            }
            else
            {
                // An edit keeps the stored line number, so UpdateByLineNo finds the same row.
                tInputData.F07T_LineNo = lstData[nLineIdx].F07T_LineNo;
            }

            if (nLineIdx == lstData.Count)
            {
                F07T_BLL.InsertData(tInputData);
                AddGrdNewRowData(tInputData, nLineIdx);

                // A new blank entry follows for continuous input, and the cursor moves onto it.
                nLineIdx++;
                nGrdRowIdx = nLineIdx * 2;
                InsertGridNewRow(nLineIdx);
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                InitInputData();
            }
            else if (strLastFocusButton == btnF2Disp.Name)
            {
                // An existing entry is written back only when editing began with F2.
                F07T_BLL.UpdateByLineNo(tInputData);
                UpdateGridCurRowData(tInputData);
            }

            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, 2);
            InputControls_SizeChange();
        }

        #endregion
    }
}
