/*
 * Handles the user-driven events of a WinForms form that edits a list of F06T records shown in the
 * grid grdTWND: function-key buttons, context menus, calculator pop-ups, grid paging keys and
 * low-level mouse and key messages. The grid holds one row per entry of lstData plus a trailing
 * blank row for new input, so a row index equal to lstData.Count means "new entry". Saving (F12)
 * checks the input, picks a line number and writes through F06T_BLL, by appending, updating in
 * place or inserting between rows; when no free number fits, it renumbers the whole list. Several
 * handlers share form state: strLastFocusControl and strLastFocusButton record where the user came
 * from, nGrdRowIdx tracks the target row and bInsertRow marks a temporary blank row. Menu items
 * reuse the button handlers through PerformClick, so both paths behave the same.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using PelteTo;
using Common.Calculator;

namespace AccOpt8Main
{
    public partial class F06TWND : Form
    {
        #region btnF3Input_Click / Click event processing

        /// <summary>
        /// Calls PtbxHoka_Change and then returns focus to the field named in strLastFocusControl.
        /// Text boxes also get their whole text selected and bFirstClickTextBox cleared. If no name
        /// matches, focus is left unchanged.
        /// </summary>
        private void btnF3Input_Click(object sender, EventArgs e)
        {
            PtbxHoka_Change();

            // The combo box is only focused; it has no text to select.
            if (strLastFocusControl == Combo0.Name) Combo0.Focus();
            else if (strLastFocusControl == cTxtMoney.Name)
            {
                cTxtMoney.SelectAll();
                cTxtMoney.Focus();
                bFirstClickTextBox = false;

            }
            else if (strLastFocusControl == imText0.Name)
            {
                imText0.SelectAll();
                imText0.Focus();
                bFirstClickTextBox = false;

            }
            else if (strLastFocusControl == fTxtVolume.Name)
            {
                fTxtVolume.SelectAll();
                fTxtVolume.Focus();
                bFirstClickTextBox = false;

            }
            else if (strLastFocusControl == fTxtPrice.Name)
            {
                fTxtPrice.SelectAll();
                fTxtPrice.Focus();
                bFirstClickTextBox = false;

            }
            else if (strLastFocusControl == imText1.Name)
            {
                imText1.SelectAll();
                imText1.Focus();
                bFirstClickTextBox = false;
            }
        }

        #endregion

        #region btnF11Input_Click / Click event processing

        /// <summary>
        /// Cancels input. If a blank row was inserted for a new entry (bInsertRow), that row is
        /// removed and the same index is reselected before the form returns to display mode.
        /// </summary>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            if (bInsertRow)
            {
                grdTWND.Rows.RemoveAt(nGrdRowIdx);
                Common.SetGridBackground(grdTWND, 1);
                bInsertRow = false;

                grdTWND.ClearSelection();
                SetSelectedRow(nGrdRowIdx);

                // After the removal, the current row may be the trailing blank row. In that case
                // the selection steps back to the last data row. For example, with 3 records,
                // index 3 becomes 2.
                if (grdTWND.CurrentRow.Index == lstData.Count)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }

            // The form returns to display mode whether or not a row was removed.
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                     pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                                      grbxTotalFrame);

            // With no records left, the function bar is masked for the empty-data state.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
        }

        #endregion

        #region btnF12Input_Click / Click event processing

        /// <summary>
        /// Saves the input panel's values as a new or changed record and refreshes the grid.
        /// </summary>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            F06T tGridData = null;

            // The combo's last item stands for "set a new item". Choosing it shows a notice and
            // opens the N020 dialog instead of saving. The function bar stays masked while that
            // dialog is open.
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                DialogResult strResult = MessageBox.Show(this,
                                                            "コンボボックスに新規項目を設定してください。",
                                                            ADX8Dlg.strPROGRNAME,
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Asterisk
                                                        );

                // With only an OK button the box returns OK, or Cancel if closed with Esc, so the
                // dialog opens in either case.
                if (strResult == DialogResult.OK || strResult == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strCurrentCbxKindData, 16);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }

                // If focus is still on a combo box, saving stops here and Combo0 keeps focus.
                // Otherwise the save carries on with the rest of the checks.
                if (this.ActiveControl is ComboBox)
                {
                    Combo0.Focus();
                    return;
                }
            }

            // Invalid input aborts before any record or grid change.
            if (!CheckInputData()) return;

            // The current grid row is the target. It equals lstData.Count when the trailing
            // new-entry row is current.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            tGridData = GetTInputData();

            // Appending at the end asks GetNewLineNo for a number after the last row, with
            // direction 0.
            if (nGrdRowIdx == lstData.Count)
            {
                tGridData.F06T_LineNo = GetNewLineNo(0, nGrdRowIdx);
            }
            else
            {
                // After btnF7Disp the record is inserted at the current position. nNewPosIdx 0
                // passes direction -1 and nNewPosIdx 1 passes direction 1 to GetNewLineNo.
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    if (nNewPosIdx == 0)
                    {
                        tGridData.F06T_LineNo = GetNewLineNo(-1, grdTWND.CurrentRow.Index);
                    }
                    if (nNewPosIdx == 1)
                    {
                        tGridData.F06T_LineNo = GetNewLineNo(1, grdTWND.CurrentRow.Index);
                    }

                    // If the number returned clashes with the previous or current row, or is 0,
                    // there is no free gap. The number is set to 0 and the record is inserted into
                    // lstData here, which marks it for the renumbering below.
                    if (((nGrdRowIdx != 0 && tGridData.F06T_LineNo == lstData[nGrdRowIdx - 1].F06T_LineNo) ||
                    tGridData.F06T_LineNo == lstData[nGrdRowIdx].F06T_LineNo)
                                        || tGridData.F06T_LineNo == 0)
                    {
                        tGridData.F06T_LineNo = 0;
                        lstData.Insert(nGrdRowIdx, tGridData);
                    }

                    // Renumbering runs when adjacent rows share a number, when the first row holds
                    // 1, or when the record was marked with 0 above. All rows for nKDATNo and
                    // nUtiwakeID are then deleted and written back as 100, 200, 300 and so on. For
                    // example, 4 rows become 100, 200, 300 and 400.
                    if (((nGrdRowIdx + 1 < lstData.Count &&
                        lstData[nGrdRowIdx].F06T_LineNo == lstData[nGrdRowIdx + 1].F06T_LineNo) ||
                        (nGrdRowIdx == 0 && lstData[nGrdRowIdx].F06T_LineNo == 1) ||
                        (nGrdRowIdx != 0 && lstData[nGrdRowIdx].F06T_LineNo == lstData[nGrdRowIdx - 1].F06T_LineNo))
                        || tGridData.F06T_LineNo == 0)
                    {
                        // The nonzero check keeps a record already inserted at the clash step from
                        // being added twice.
                        if (tGridData.F06T_LineNo != 0) lstData.Insert(nGrdRowIdx, tGridData);
                        F06T_BLL.DeleteData("F06T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        for (int i = 0; i < lstData.Count; i++)
                        {
                            lstData[i].F06T_LineNo = (i + 1) * 100;
                            F06T_BLL.InsertData(lstData[i]);
                        }

                        // The list is reloaded from storage so it matches the renumbered rows. Id
                        // 6 reads through GetData and the others through the "F06T" table, as in
                        // the F5 reload.
                        if (ADX8Dlg.nUtiwakeID != 6)
                            lstData = F06T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F06T");
                        else
                            lstData = F06T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                    }
                    else
                    {
                        // Otherwise the new number fits between its neighbours, so only this one
                        // record is written.
                        F06T_BLL.InsertData(tGridData);
                    }

                    // The insert path ends here: it adds the grid row, returns to display mode and
                    // refreshes the selection and row colours before returning.
                    AddGrdNewRow(tGridData, nGrdRowIdx);

                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                           pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                            grbxTotalFrame);

                    grdTWND.ClearSelection();
                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, 1);

                    return;
                }
                else
                {
                    // Editing an existing row keeps its line number, so UpdateByLineNo targets
                    // that same record.
                    tGridData.F06T_LineNo = lstData[nGrdRowIdx].F06T_LineNo;
                }
            }

            // Append path. Outside F7 insert mode it moves on to a fresh blank row and clears the
            // fields so entry can continue. In F7 mode it returns to display mode instead.
            if (nGrdRowIdx == lstData.Count)
            {
                F06T_BLL.InsertData(tGridData);
                AddGrdNewRow(tGridData, nGrdRowIdx);

                if (strLastFocusButton != btnF7Disp.Name)
                {
                    nGrdRowIdx++;
                    InsertGridNewRow(nGrdRowIdx);
                    InitInputData();
                }
                else
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                    pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                     grbxTotalFrame);
            }
            else
            {
                // An existing row is written only when editing began from btnF2Disp. Any other
                // source leaves storage untouched.
                if (strLastFocusButton == btnF2Disp.Name)
                {
                    F06T_BLL.UpdateByLineNo(tGridData);
                    UpdateCurRowData(tGridData);
                }
            }

            if (bInsertRow)
            {
                bInsertRow = false;
            }

            // The selection handler is called directly so that controls depending on the selection
            // match the refreshed grid.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, 1);

            InputControls_SizeChange();
        }

        #endregion

        #region btnF5Shift_Click / Click event processing

        /// <summary>
        /// Reloads all records from storage and rebuilds the grid, with one extra row for new
        /// input, and selects the first row.
        /// </summary>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            grdTWND.ClearSelection();

            // The total is reset before DataToView, and the label below shows nTotalValue as
            // DataToView leaves it.
            nTotalValue = 0;
            lstData.Clear();

            if (ADX8Dlg.nUtiwakeID != 6)
                lstData = AccOpt8BLL.F06T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F06T");
            else
                lstData = AccOpt8BLL.F06T_BLL.GetData(ADX8Dlg.nKDATNo, 6);

            grdTWND.RowCount = lstData.Count + 1;

            DataToView();

            nGrdRowIdx = 0;
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);

            // The N0 format groups thousands and shows no decimals, so 1234567 appears as
            // 1,234,567 with the current culture's separator.
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        #endregion

        #region OpenCalculator / Open calculator

        /// <summary>
        /// Opens the calculator next to the focused field, starts it with that field's value and
        /// writes an accepted result back to it.
        /// </summary>
        private void OpenCalculator()
        {
            string strResult = string.Empty;
            string strLastValue = string.Empty;
            double nValue = 0;
            var bRenewFlg = false;
            // The dialog's left edge is the form's X plus the active control's right edge less
            // 166. Its top is worked out from the heights of the main frame, function bar, label
            // and total group.
            CalcForm calc = new CalcForm()
            {
                StartPosition = FormStartPosition.Manual,
                Left = this.Location.X + this.ActiveControl.Right - 166,
                Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + this.Location.Y -
                190
            };

            // Only currency and float text boxes supply a starting value; any other control starts
            // the calculator at 0. double.Parse with its default style accepts group separators,
            // so "1,234" reads as 1234.
            if (this.ActiveControl is CurrencyTextBox || this.ActiveControl is FloatTextBox)
            {
                // The old text is kept so an over-long result can be undone.
                strLastValue = this.ActiveControl.Text.ToString();
                nValue = double.Parse(this.ActiveControl.Text.ToString());
            }
            calc.strCalcInput = nValue.ToString();
            calc.bCheckInput = true;

            if (calc.ShowDialog() == DialogResult.OK)
            {
                bRenewFlg = true;
                strResult = calc.strCalcResult;

                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":
                        // Money values drop their fraction toward zero, so 12.7 becomes 12 and
                        // -12.7 becomes -12. They are then shown with group separators.
                        double tmp = double.Parse(strResult);
                        if (tmp > 0)
                        {
                            tmp = Math.Floor(tmp);
                        }
                        else
                        {
                            tmp = Math.Ceiling(tmp);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", tmp);
                        // The 14-character limit counts separators. For example, 99,999,999,999
                        // fits, but 100,000,000,000 (15 characters) restores the old text.
                        if (cTxtMoney.Text.Length > 14) cTxtMoney.Text = strLastValue;
                        break;
                    case "fTxtVolume":
                        // Volume and price use the default double text. Anything over 13
                        // characters, such as 1/3 shown to full precision, restores the old text.
                        fTxtVolume.Text = double.Parse(strResult).ToString();
                        if (fTxtVolume.Text.Length > 13) fTxtVolume.Text = strLastValue;
                        break;
                    case "fTxtPrice":
                        fTxtPrice.Text = double.Parse(strResult).ToString();
                        if (fTxtPrice.Text.Length > 13) fTxtPrice.Text = strLastValue;
                        break;
                }
            }

            // After an accepted result the caret goes to the end of the text with nothing
            // selected.
            if (bRenewFlg)
            {
                (this.ActiveControl as TextBox).Select((this.ActiveControl as TextBox).Text.Length, 0);
                bRenewFlg = false;
            }
        }

        #endregion

        #region btnF8Shift_Click / Click event processing

        /// <summary>
        /// Opens the calculator beside the F8 button without a starting value and applies the
        /// result to the field named in strLastFocusControl. Unlike OpenCalculator, an over-long
        /// result resets the field to "0" or "0.00" rather than to its old text.
        /// </summary>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            // The function bar is masked while the calculator is open. The mode restore at the end
            // of the method undoes this.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);
            string strResult = string.Empty;

            CalcForm calc = new CalcForm()
            {
                StartPosition = FormStartPosition.Manual,
                Location = new System.Drawing.Point(this.Location.X + btnF8Shift.Location.X - 50, this.Location.Y + btnF8Shift.Location.Y + 100)
            };

            if (calc.ShowDialog() == DialogResult.OK)
            {
                strResult = calc.strCalcResult;

                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        double tmp = double.Parse(strResult);
                        if (tmp > 0)
                        {
                            tmp = Math.Floor(tmp);
                        }
                        else
                        {
                            tmp = Math.Ceiling(tmp);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", tmp);
                        if (cTxtMoney.Text.Length > 14) cTxtMoney.Text = "0";
                        break;
                    case "fTxtVolume":
                        fTxtVolume.Text = double.Parse(strResult).ToString();
                        if (fTxtVolume.Text.Length > 13) fTxtVolume.Text = "0.00";
                        break;
                    case "fTxtPrice":
                        fTxtPrice.Text = double.Parse(strResult).ToString();
                        if (fTxtPrice.Text.Length > 13) fTxtPrice.Text = "0.00";
                        break;
                }
            }

            // Controls.Find searches nested controls too, and the first match gets focus back.
            if (!string.IsNullOrEmpty(strLastFocusControl))
                this.Controls.Find(strLastFocusControl, true)[0].Focus();

            // The form goes back to input mode or display mode, whichever one the visible input
            // panel shows was active before.
            if (pnInputFrame.Visible)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                          pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                                           grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                          pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                                           grbxTotalFrame);
            }
        }

        #endregion

        #region mnu_INITCB20_Click

        private void mnu_INITCB20_Click(object sender, EventArgs e)
        {
            OnTWNDF2();
        }

        #endregion

        #region mnu_SAVE_Click

        /// <summary>
        /// Saving from the menu runs exactly the F12 path.
        /// </summary>
        private void mnu_SAVE_Click(object sender, EventArgs e)
        {
            btnF12Input.PerformClick();
        }

        #endregion

        #region mnu_CANCEL_Click

        /// <summary>
        /// bEscFrameInput is set before the F11 cancel handler runs through the button.
        /// </summary>
        private void mnu_CANCEL_Click(object sender, EventArgs e)
        {
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }

        #endregion

        #region txtMaxByteLengthTextBox_MouseUp / Triple click event processing of edit text box

        /// <summary>
        /// Counts mouse-ups on a text box to detect a triple click. Each click stops the timer, and
        /// the third click selects all the text and resets the count.
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            _timer.Stop();
            _clicks++;
            if (_clicks == 3)
            {
                (sender as MaxByteLengthTextBox).SelectAll();
                _clicks = 0;
            }

            // After the first or second click, a 500 ms timer is started and its tick resets the
            // count, so slower clicks start counting again.
            if (_clicks < 3)
            {
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick += (s, t) =>
                {
                    _timer.Stop();
                    _clicks = 0;
                };
            }
        }

        #endregion

        #region grdTWND_KeyDown / Grid key pressing process

        /// <summary>
        /// PageUp and Ctrl+Up move the selection up by one less than the number of fully visible
        /// rows. PageDown and Ctrl+Down move it down by the same amount. The target is clamped to
        /// the grid, including the trailing blank row.
        /// </summary>
        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // For example, with 10 fully visible rows the step is 9. From row 5, PageUp goes to
            // max(0, -4) = 0, and in a 30-row grid PageDown goes to min(29, 14) = 14.
            int nRowHalf = Common.GetNumRowFullDisplay((grdTWND.Height - grdTWND.ColumnHeadersHeight), grdTWND.RowTemplate.Height) - 1;
            int nlowidx1 = Math.Min(grdTWND.RowCount - 1, grdTWND.SelectedRows[0].Index + nRowHalf);
            int nlowidx2 = Math.Max(0, grdTWND.SelectedRows[0].Index - nRowHalf);
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    grdTWND.ClearSelection();
                    this.SetSelectedRow(nlowidx2);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    // The grid scrolls only when the target row is not fully visible, and then
                    // that row becomes the first one displayed.
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index)) grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    // Suppressing the key stops the grid's own handling from moving the selection
                    // a second time.
                    e.SuppressKeyPress = true;
                    break;
                case Keys.PageDown:
                    grdTWND.ClearSelection();
                    this.SetSelectedRow(nlowidx1);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index)) grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    e.SuppressKeyPress = true;
                    break;
                // Plain Up and Down are not handled here and keep the grid's normal one-row
                // movement.
                case Keys.Up:
                    if (e.Control == true)
                    {
                        grdTWND.ClearSelection();
                        this.SetSelectedRow(nlowidx2);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index)) grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Down:
                    if (e.Control == true)
                    {
                        grdTWND.ClearSelection();
                        this.SetSelectedRow(nlowidx1);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index)) grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }

        #endregion

        #region Button_Paint

        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, (sender as Button));
        }

        #endregion

        #region WndProc

        /// <summary>
        /// On a left-button press, whether in the client area, on the frame or reported by a child
        /// through WM_PARENTNOTIFY, this checks the cursor. If the cursor is outside
        /// txtMaxByteLengthSubTextBox while that box has focus, focus returns to the field named in
        /// strLastFocusControl with all its text selected.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN ||
                (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
            {
                if (!txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                {
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        (this.Controls.Find(strLastFocusControl, true)[0] as AccOpt8Main.ControlHelper.MaxByteLengthTextBox).SelectAll();
                    }
                }
            }

            // Every message still goes on to the base class, so normal mouse handling continues
            // after the focus change.
            base.WndProc(ref m);
        }

        #endregion

        #region ProcessCmdKey

        /// <summary>
        /// Handles command keys only while txtMaxByteLengthSubTextBox has focus; at other times
        /// every key goes straight to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    // LButton (1) combined with Back (8) equals Tab, so this case is Shift+Tab.
                    // Like plain Tab, it returns focus first and then lets normal processing move
                    // on from that field.
                    case Keys.LButton | Keys.Back | Keys.Shift:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Tab:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Escape:
                    // LButton, RButton, Back and ShiftKey add up to Escape, so this case is
                    // Shift+Escape and is handled like Escape.
                    case Keys.LButton | Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Shift:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        // If the text was changed, the caret goes to the start. Otherwise the
                        // whole text is selected. Returning true consumes the key.
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            (this.Controls.Find(strLastFocusControl, true)[0] as AccOpt8Main.ControlHelper.MaxByteLengthTextBox).SelectionStart = 0;
                        }
                        else
                        {
                            (this.Controls.Find(strLastFocusControl, true)[0] as AccOpt8Main.ControlHelper.MaxByteLengthTextBox).SelectAll();
                        }
                        return true;
                    // Enter returns focus to the field in strLastFocusControl. It then places a
                    // caret, at the sub box's caret position, in the field named in
                    // strFocusBeforeLastFocusControl, and consumes the key.
                    case Keys.Enter:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        (this.Controls.Find(strFocusBeforeLastFocusControl, true)[0] as AccOpt8Main.ControlHelper.MaxByteLengthTextBox).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region cntxtInputRightMenu_PreviewKeyDown

        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.I:
                    {
                        if (mnu_INITCB20.Enabled == false)
                        {
                            this.cntxtInputRightMenu.Close();
                        }
                        break;
                    }
                case Keys.O:
                    {
                        if (mnu_Hoka.Enabled == false)
                        {
                            this.cntxtInputRightMenu.Close();
                        }
                        break;
                    }
            }
        }

        #endregion

        #region cntxtRightMenu_PreviewKeyDown

        /// <summary>
        /// Shortcut letters whose menu item is disabled close the menu. The letters with empty
        /// cases, and any key not listed, leave it open.
        /// </summary>
        private void cntxtRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A:
                    {
                        if (mnu_ADD.Enabled == false)
                        {
                            this.cntxtRightMenu.Close();
                        }
                        break;
                    }
                case Keys.B:
                    {
                        break;
                    }
                case Keys.C:
                    {
                        if (mnu_COPY.Enabled == false)
                        {
                            this.cntxtRightMenu.Close();
                        }
                        break;
                    }
                case Keys.D:
                    {
                        if (mnu_DELETE.Enabled == false)
                        {
                            this.cntxtRightMenu.Close();
                        }
                        break;
                    }
                case Keys.E:
                    {
                        if (mnu_UPDATE.Enabled == false)
                        {
                            this.cntxtRightMenu.Close();
                        }
                        break;
                    }
                case Keys.F:
                    {
                        break;
                    }
                case Keys.G:
                    {
                        break;
                    }
                case Keys.H:
                    {
                        break;
                    }
                case Keys.I:
                    {
                        if (mnu_INSERT.Enabled == false)
                        {
                            this.cntxtRightMenu.Close();
                        }
                        break;
                    }
                case Keys.M:
                    {
                        if (mnu_MOVE.Enabled == false)
                        {
                            this.cntxtRightMenu.Close();
                        }
                        break;
                    }
                case Keys.N:
                    {
                        break;
                    }
                case Keys.O:
                    {
                        break;
                    }
                case Keys.P:
                    {
                        if (mnu_PRINT.Enabled == false)
                        {
                            this.cntxtRightMenu.Close();
                        }
                        break;
                    }
                case Keys.Q:
                    {
                        break;
                    }
                case Keys.R:
                    {
                        if (mnu_RESET.Enabled == false)
                        {
                            this.cntxtRightMenu.Close();
                        }
                        break;
                    }
                case Keys.S:
                    {
                        if (mnu_SORT.Enabled == false)
                        {
                            this.cntxtRightMenu.Close();
                        }
                        break;
                    }
                case Keys.T:
                    {
                        if (mnu_MINITOTAL.Enabled == false)
                        {
                            this.cntxtRightMenu.Close();
                        }
                        break;
                    }
                case Keys.U:
                    {
                        break;
                    }
                case Keys.V:
                    {
                        if (mnu_SET.Enabled == false)
                        {
                            this.cntxtRightMenu.Close();
                        }
                        break;
                    }
            }
        }

        #endregion

        #region TWND

        /// <summary>
        /// Each move caps the maximum size at the working area of the screen now holding the form,
        /// so maximizing fits that monitor.
        /// </summary>
        private void TWND_Move(object sender, EventArgs e)
        {
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer's component container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
