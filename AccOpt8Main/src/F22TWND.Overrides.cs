/*
 * Adds calculator input, context-menu shortcuts, grid paging and focus handling to the F22TWND
 * form. Two calculator paths, one from the active numeric box and one from the Shift+F8 button,
 * both write a result into cTxtMoney after rounding it toward zero. WndProc and ProcessCmdKey make
 * focus leave txtMaxByteLengthSubTextBox by returning to the control named in strLastFocusControl.
 * That name is shared state, looked up with Controls.Find(...)[0], so it must name an existing
 * control whenever those paths run. The context-menu PreviewKeyDown handlers close a menu when the
 * shortcut key's item is disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AccOpt8Main
{

    public partial class F22TWND : Form
    {
        #region Call Calculator
        /// <summary>
        /// Opens the calculator next to the active control and, on OK, writes the result only when
        /// that control is cTxtMoney. The caret is then moved to the end of the active box's text.
        /// </summary>
        private void OpenCalculator()
        {
            string strOldCaret = string.Empty;
            string strResult = string.Empty;
            double dblMaxValue = 0;
            Boolean bChange = false;

            global::Common.Calculator.CalcForm oCalc = new global::Common.Calculator.CalcForm();
            oCalc.StartPosition = FormStartPosition.Manual;
            // 20150423 Calculator表示位置調整
            oCalc.Left = Location.X + this.ActiveControl.Right - 166;
            // Top is derived from the main panel height minus the function bar, F1 label and total
            // frame heights, offset by the form's Y position and a fixed 188 pixels.
            oCalc.Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + Location.Y - 188;
            // Only currency and float boxes seed the calculator and save the old text. For any
            // other control dblMaxValue stays 0, so the dialog starts from "0".
            if (this.ActiveControl is ControlHelper.CurrencyTextBox || this.ActiveControl is ControlHelper.FloatTextBox)
            {
                strOldCaret = this.ActiveControl.Text.ToString();
                dblMaxValue = double.Parse(this.ActiveControl.Text.ToString());
            }

            oCalc.strCalcInput = dblMaxValue.ToString();
            // The seed value and the bCheckInput flag are set before ShowDialog so the dialog has
            // them when it opens.
            oCalc.bCheckInput = true;

            if (oCalc.ShowDialog() == DialogResult.OK)
            {
                bChange = true;
                strResult = oCalc.strCalcResult;
                // Only cTxtMoney is handled; for any other active control the OK result is read
                // but not applied.
                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":
                        // Positive results are floored and the rest are ceiled, which truncates
                        // toward zero. For example, 1234.7 gives "1,234" and -1234.7 gives
                        // "-1,234" with comma grouping.
                        if (double.Parse(strResult) > 0)
                            cTxtMoney.Text = string.Format("{0:N0}", Math.Floor(double.Parse(strResult)));
                        else
                            cTxtMoney.Text = string.Format("{0:N0}", Math.Ceiling(double.Parse(strResult)));

                        // The 14-character limit counts group separators and the minus sign.
                        // "99,999,999,999" fits, but "100,000,000,000" is 15 characters, so the
                        // text saved before the dialog is put back.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = strOldCaret;
                        }
                        break;
                }
            }

            // Runs only after OK. The cast requires the active control to derive from TextBox; the
            // caret goes to the end with nothing selected.
            if (bChange)
            {
                ((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);
                bChange = false;
            }
        }
        #endregion

        /// <summary>
        /// Masks the function bar into shift mode while the calculator is shown below the button.
        /// It applies the result to cTxtMoney only if that was the last focused control, then
        /// restores focus and the input or display layout.
        /// </summary>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);

            string strResult = string.Empty;
            global::Common.Calculator.CalcForm oCalc = new global::Common.Calculator.CalcForm();
            oCalc.StartPosition = FormStartPosition.Manual;
            // The dialog is placed relative to the button's position within the form, 50 pixels
            // left and 100 pixels down.
            oCalc.Location = new Point(Location.X + btnF8Shift.Location.X - 50, Location.Y + btnF8Shift.Location.Y + 100);
            if (oCalc.ShowDialog() == DialogResult.OK)
            {
                strResult = oCalc.strCalcResult;
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        if (double.Parse(strResult) > 0)
                            cTxtMoney.Text = string.Format("{0:N0}", Math.Floor(double.Parse(strResult)));
                        else
                            cTxtMoney.Text = string.Format("{0:N0}", Math.Ceiling(double.Parse(strResult)));

                        // Here an over-long result resets the box to "0", unlike OpenCalculator,
                        // which restores the earlier text.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }
                        break;
                }
            }
            // Focus goes back to the control that had it before the button was clicked; an empty
            // name skips this.
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                Controls.Find(strLastFocusControl, true)[0].Focus();
            }
            // Reapplying the input or display layout replaces the shift mask set at the start,
            // chosen by whether the input frame is showing.
            if (pnInputFrame.Visible)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
        }
        #region RightMenuEvent
        private void mnu_INITCB20_Click(object sender, EventArgs e)
        {
            // The menu item reuses the F2 handler, so the menu and the key behave the same.
            OnTWNDF2();
        }
        private void mnu_SAVE_Click(object sender, EventArgs e)
        {
            // Saving goes through the F12 input button, so all of that button's click logic runs.
            btnF12Input.PerformClick();
        }
        private void mnu_CANCEL_Click(object sender, EventArgs e)
        {
            // The flag is set before the F11 click so it is already true when that button's
            // handler runs.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }
        #endregion

        #region TextBox Event
        /// <summary>
        /// Detects a triple click. Each mouse-up stops the timer and counts a click, and the third
        /// click selects all the text and resets the count.
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            _timer.Stop();
            _clicks++;

            if (_clicks == 3)
            {
                ((ControlHelper.MaxByteLengthTextBox)sender).SelectAll();
                _clicks = 0;
            }
            // After the first or second click, the 500 ms timer restarts; if it ticks before the
            // next click, the count returns to 0. Clicks must therefore come less than 500 ms
            // apart.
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

        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // One page step is the number of fully shown rows minus one, and targets are clamped
            // to 0..RowCount-1. With 10 full rows and row 5 selected, a page down goes to row 14
            // and a page up to row 0. Nothing happens when no row is selected.
            if (grdTWND.SelectedRows.Count == 0)
            {
                return;
            }
            // The number of fully shown rows is taken from the grid height minus the header
            // height, divided by the row template height; one is subtracted to get the step.
            int numberOfVisibleRows = (Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height) - 1);
            int visiblePositionIndex = Math.Min(grdTWND.RowCount - 1, grdTWND.SelectedRows[0].Index + numberOfVisibleRows);
            int upPositionIndex = Math.Max(0, grdTWND.SelectedRows[0].Index - numberOfVisibleRows);

            // PageUp and PageDown always move. Up and Down move a page only with Ctrl held; plain
            // arrows fall through to the grid's default handling.
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    grdTWND.ClearSelection();
                    SetSelectedRow(upPositionIndex);
                    // The current cell is moved to the first cell of the new row so the grid's
                    // current row matches the selection.
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        // The grid scrolls only when the new row is not fully visible, making that
                        // row the first one shown.
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    // Suppressing the key press stops the grid's own paging from moving the
                    // selection a second time.
                    e.SuppressKeyPress = true;
                    break;
                case Keys.PageDown:
                    grdTWND.ClearSelection();
                    SetSelectedRow(visiblePositionIndex);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Up:
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(upPositionIndex);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Down:
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(visiblePositionIndex);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // Each button wired to this handler is drawn by Common.ButtonPaint.
            Common.ButtonPaint(e, (Button)sender);
        }
        /// <summary>
        /// On any left button press in the client area, the nonclient area or a child window
        /// (reported through WM_PARENTNOTIFY), a click outside the focused sub text box sends focus
        /// back to the last MaxByteLengthTextBox with its text selected.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            #region F4対応

            // WM_LBUTTONDOWN The left mouse button was pressed.
            // WM_NCLBUTTONDOWN The left mouse button was pressed within a window's nonclient area.
            if ((m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN) || (m.Msg == WM_PARENTNOTIFY) && ((int)m.WParam == WM_LBUTTONDOWN))
            {
                if (!txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                {
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        Control[] ctlLast = Controls.Find(strLastFocusControl, true);
                        ctlLast[0].Focus();
                        ((ControlHelper.MaxByteLengthTextBox)ctlLast[0]).SelectAll();
                    }
                }
            }
            #endregion
            // The base call comes after the focus change, so the click itself is still processed
            // normally.
            base.WndProc(ref m);
        }
        /// <summary>
        /// While the sub text box has focus, navigation keys first return focus to the control
        /// named in strLastFocusControl. Tab and Shift+Tab then go to the base handler, so tabbing
        /// proceeds from that control.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    case (Keys.Shift | Keys.Tab):
                        Control[] ctlLast = Controls.Find(strLastFocusControl, true);
                        ctlLast[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);

                    case Keys.Tab:
                        Control[] ctlFocus = Controls.Find(strLastFocusControl, true);
                        ctlFocus[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);

                    case (Keys.Escape):
                    case (Keys.Escape | Keys.Shift):
                        Control[] ctlEscape = Controls.Find(strLastFocusControl, true);
                        ctlEscape[0].Focus();
                        // After a change the caret is placed at the start of the text; otherwise
                        // all text is selected. Returning true consumes the Escape.
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            ((ControlHelper.MaxByteLengthTextBox)ctlEscape[0]).SelectionStart = 0;
                        }
                        else
                        {
                            ((ControlHelper.MaxByteLengthTextBox)ctlEscape[0]).SelectAll();
                        }
                        return true;

                        case (Keys.Return):
                            Control[] ctlEnter = Controls.Find(strLastFocusControl, true);
                            ctlEnter[0].Focus();
                            Control[] ctl = this.Controls.Find(strFocusBeforeLastFocusControl, true);
                            ((ControlHelper.MaxByteLengthTextBox)ctl[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            // Enter is consumed, so no further default key handling runs.
                            return true;
                        default:
                            return base.ProcessCmdKey(ref msg, keyData);
                    }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region F2入力開始時に表示する右クリックメニュー項目を制御
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.I:
                    // 「初期化(CB2.0)」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_INITCB20.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                case Keys.O:
                    // 「他科目CB2.0より指導連絡取込」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_Hoka.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
            }

        }
        #endregion

        #region F1入力終了時に表示する右クリックメニュー項目を制御
        /// <summary>
        /// Each letter whose item is disabled closes the menu. B, F, G, H, N, O, Q and U are left
        /// alone.
        /// </summary>
        private void cntxtRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A:
                    // 「追加」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_ADD.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.C:
                    // 「複写」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_COPY.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.D:
                    // 「削除」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_DELETE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.E:
                    // 「修正」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_UPDATE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.I:
                    // 「挿入」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_INSERT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.M:
                    // 「移動」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_MOVE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.P:
                    // 「帳票出力」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_PRINT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.R:
                    // 「リセット」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_RESET.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.S:
                    // 「並べ替え」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_SORT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.T:
                    // 「ミニ集計」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_MINITOTAL.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.V:
                    // 「貸借ｾｯﾄ」が活性化されていない場合は右クリックメニューをクローズ
                    if (!mnu_SET.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.B:
                    // 「補助集計」入力させないので無視
                    break;
                case Keys.F:
                    // 「お客様情報」入力させないので無視
                    break;
                case Keys.G:
                    // 「請求情報」入力させないので無視
                    break;
                case Keys.H:
                    // 「番号情報」入力させないので無視
                    break;
                case Keys.N:
                    // 「日付ﾘｾｯﾄ」入力させないので無視
                    break;
                case Keys.O:
                    // 「部門集計」入力させないので無視
                    break;
                case Keys.Q:
                    // 「目的集計」入力させないので無視
                    break;
                case Keys.U:
                    // 「部集計」入力させないので無視
                    break;
            }

        }
        #endregion

        /// <summary>
        /// Runs on each move, so the maximum size follows the working area of whichever screen now
        /// holds the form.
        /// </summary>
        private void TWND_Move(object sender, EventArgs e)
        {
            // 画面の作業領域を超えて表示しないように制御
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // 破棄で消える行を選択し直さない（Mono は選択中のまま消えた行で例外になる）
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            base.Dispose(disposing);
        }
    }
}
