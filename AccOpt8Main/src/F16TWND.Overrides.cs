/*
 * Manages part of a Windows Forms screen built around a grid (grdTWND) whose entries each appear
 * to span two grid rows. It switches function-key buttons on the display, input and shift bars
 * between enabled and disabled states and swaps F5 and F6 captions for copy and move. It computes
 * line numbers that slot a new entry above, below or after existing ones. It reroutes page and
 * Ctrl+arrow keys in the grid, moves focus between txtMaxByteLengthSubTextBox and the control
 * named by strLastFocusControl, and keeps the N013Dlg dialog to a single instance held in front of
 * this form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using AccOpt8Main.Properties;
namespace AccOpt8Main
{
    public partial class F16TWND : Form
    {
        //=========================================== Method ===============================

        #region ================================= function memberd =====================

        /// <summary>
        /// ファンクションキー設定
        /// </summary>
        /// <param name="mode"></param>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each mode touches only its own set of buttons and leaves every other button as it
            // is, so callers usually pair a mask mode with its matching UnMask mode. An enum value
            // with no case changes nothing.
            switch (mode)
            {
                // The select modes switch only F2 and F4 to F7 on the display bar; F1, F3, F8, F9,
                // F11 and F12 keep their current state.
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
                // The input modes work on the input bar (F1, F2, F11, F12) and leave the display
                // bar untouched.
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
                // The shift modes toggle just the F5 button on the shift bar.
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    btnF5Shift.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    btnF5Shift.Enabled = true;
                    break;
                // In copy mode every display key except F1 is disabled, and F5 stays enabled with
                // the paste caption, so F5 is the only way to finish the copy. CopyUnMaskMode puts
                // back the copy caption.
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
                // Move mode works like copy mode but uses F6 with the paste caption, so F5 is
                // disabled here as well. MoveUnMaskMode restores the move caption on F6.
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
                // With no data, only F1, F3, F8 and F12 remain usable; every key that acts on a
                // selected entry is disabled.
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
                // MaskAll and UnMaskAllMode change only Enabled and never reset the F5 or F6
                // captions, so leaving copy or move mode still needs CopyUnMaskMode or
                // MoveUnMaskMode to restore the labels.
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
        /// 指定行番号をナンバリングしなおす
        /// </summary>
        /// <param name="nNewLinePos">-1:上に追加、0:最後尾に追加、1:下に追加</param>
        /// <param name="nCurLine">リストの現在行番号</param>
        /// <returns>新しい行番号</returns>
        private Int32 GetNewLineNo(Int32 nNewLinePos, Int32 nCurLine)
        {
            // Line numbers in lstData are spaced in steps of 100, so a new entry gets the midpoint
            // between its neighbours, or the last number plus 100. Integer division truncates:
            // neighbours 100 and 101 give 100, which equals an existing number.
            Int32 nNewLine = 0;

            // nCurLine is clamped to the range 0 to lstData.Count. Count itself is allowed and
            // means "past the last entry".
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
                // Above: at index 0 the result is half the first number (100 gives 50). Otherwise
                // it is the midpoint between the entry at nCurLine and the one before it. With
                // numbers 100, 200, 300 and nCurLine 1, that is (200+100)/2 = 150. This branch
                // reads lstData[0], so the list must not be empty.
                case -1: // -1:上に追加
                    if (nCurLine <= 0)
                    {
                        nNewLine = lstData[0].F16T_LineNo / 2;
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewLine = lstData[0].F16T_LineNo / 2;
                        }
                        else
                        {
                            // When nCurLine was clamped to Count there is no entry at that index,
                            // so the midpoint of the last two entries is used instead. With 100,
                            // 200, 300 that gives 250.
                            if (nCurLine == lstData.Count)
                            {
                                nNewLine = (lstData[nCurLine - 1].F16T_LineNo + lstData[nCurLine - 2].F16T_LineNo) / 2;
                            }
                            else
                            {
                                nNewLine = (lstData[nCurLine].F16T_LineNo + lstData[nCurLine - 1].F16T_LineNo) / 2;
                            }
                        }
                    }
                    break;
                // Below: on the last row, or past it, a new number is appended after the last one.
                // Otherwise the midpoint with the next entry is used.
                case 1: // 1:下に追加
                    if (nCurLine >= (lstData.Count - 1))
                    {
                        // This condition counts as copy in progress when the last focused button
                        // was display F7 and the input function bar is showing. A copy then lands
                        // between the last two entries instead of after them.
                        if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible) //ｺﾋﾟｰの場合
                        {
                            nNewLine = (lstData[lstData.Count - 1].F16T_LineNo + lstData[lstData.Count - 2].F16T_LineNo) / 2;
                        }
                        else
                        {
                            // An append after the last entry leaves a gap of 100, for example 300
                            // becomes 400.
                            nNewLine = lstData[lstData.Count - 1].F16T_LineNo + 100;
                        }

                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewLine = lstData[0].F16T_LineNo + 100;
                        }
                        else
                        {
                            if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible) //ｺﾋﾟｰの場合
                            {
                                // In the copy case the midpoint is taken with the previous entry
                                // rather than the next one. With 100, 200, 300 and nCurLine 1,
                                // that gives 150 instead of 250.
                                nNewLine = (lstData[nCurLine - 1].F16T_LineNo + lstData[nCurLine].F16T_LineNo) / 2;
                            }
                            else
                            {
                                // Normal insert below: with 100, 200, 300 and nCurLine 0, the
                                // result is (100+200)/2 = 150.
                                nNewLine = (lstData[nCurLine].F16T_LineNo + lstData[nCurLine + 1].F16T_LineNo) / 2;
                            }
                        }
                    }
                    break;
                // At the end: after clamping, any nCurLine of 0 or less yields 100 whatever the
                // list holds. Otherwise the result is the last number plus 100.
                case 0: // 0:最後尾に追加
                    if (nCurLine <= 0)
                    {
                        nNewLine = 100;
                    }
                    else
                    {
                        nNewLine = lstData[lstData.Count - 1].F16T_LineNo + 100;
                    }
                    break;
            }
            // Any nNewLinePos other than -1, 0 or 1 matches no case and returns 0.
            return nNewLine;
        }

        /// <summary>
        /// ボタンの描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // Painting of each button is handed to the shared Common.ButtonPaint helper, and the
            // sender is cast to Button.
            Common.ButtonPaint(e, (Button)sender);
        }

        #endregion

        #region ================================= Event memberd ==========================

        /// <summary>
        /// Event of Keydown for Grid Row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // The page step is counted in two-row units: the visible body height below the column
            // headers is measured against twice the row template height, minus one. If
            // GetNumRowFullDisplay returns 5, the step is 4, and a jump moves 8 grid rows.
            Int32 nScrollRowCount1Page = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height * 2) - 1;
            // The key is left to the grid's default handling when nothing is selected, because the
            // target rows below are computed from the first selected row.
            if (grdTWND.SelectedRows.Count == 0)
            {
                return;
            }
            Int32 nCurRowIndex = grdTWND.SelectedRows[0].Index;
            // Jump targets are clamped to the grid. From row 20 with a step of 4, up goes to
            // max(0, 12) = 12 and down goes to min(RowCount-1, 28).
            Int32 nMaxRowIdx = Math.Min((grdTWND.RowCount - 1), (nCurRowIndex + nScrollRowCount1Page * 2));
            Int32 nMinRowIdx = Math.Max(0, (nCurRowIndex - nScrollRowCount1Page * 2));
            switch (e.KeyCode)
            {
                // PageUp selects the entry at the upper target. bUpDownPage stays true only while
                // the selection is being changed, and nJumpGrdRowIdx records the target for code
                // that reacts to that change.
                case Keys.PageUp:
                    bUpDownPage = true;
                    nJumpGrdRowIdx = nMinRowIdx;
                    grdTWND.ClearSelection();
                    SetSelectedRow(nMinRowIdx);
                    // SetSelectedRow is expected to leave two selected rows, because both
                    // SelectedRows[0] and [1] are read here. If either row is not fully on screen,
                    // the grid scrolls so that the lower index of the pair becomes the first
                    // displayed row, which brings the whole entry into view.
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) || !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
                    {
                        if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        else
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                        }
                    }
                    bUpDownPage = false;
                    // The current cell is set from the field nGrdRowIdx, not from the jump target
                    // computed above, and always to the first column.
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    // Suppressing the key press stops the grid from applying its own PageUp
                    // movement on top of the jump.
                    e.SuppressKeyPress = true;
                    break;
                // PageDown uses the same sequence toward the lower target nMaxRowIdx.
                case Keys.PageDown:
                    bUpDownPage = true;
                    nJumpGrdRowIdx = nMaxRowIdx;
                    grdTWND.ClearSelection();
                    SetSelectedRow(nMaxRowIdx);
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) || !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
                    {
                        if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        else
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                        }
                    }
                    bUpDownPage = false;
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    e.SuppressKeyPress = true;
                    break;
                // Ctrl+Up pages upward like PageUp. A plain Up arrow skips the block and falls
                // through to the grid's normal one-row movement.
                case Keys.Up:
                    if (e.Control)
                    {
                        bUpDownPage = true;
                        nJumpGrdRowIdx = nMinRowIdx;
                        grdTWND.ClearSelection();
                        SetSelectedRow(nMinRowIdx);
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) || !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
                        {
                            if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                            }
                            else
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                            }
                        }
                        bUpDownPage = false;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                        e.SuppressKeyPress = true;
                    }
                    break;
                // Ctrl+Down pages downward like PageDown. A plain Down arrow keeps the grid's
                // default behaviour.
                case Keys.Down:
                    if (e.Control)
                    {
                        bUpDownPage = true;
                        nJumpGrdRowIdx = nMaxRowIdx;
                        grdTWND.ClearSelection();
                        SetSelectedRow(nMaxRowIdx);
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) || !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
                        {
                            if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                            }
                            else
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                            }
                        }
                        bUpDownPage = false;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// WindProc Override
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Catches a left click in the form's client area or non-client area, and a
            // WM_PARENTNOTIFY that reports a left click on a child control.
            if (m.Msg == WM_LBUTTONDOWN ||
                m.Msg == WM_NCLBUTTONDOWN ||
                (m.Msg == WM_PARENTNOTIFY && (Int32)m.WParam == WM_LBUTTONDOWN))
            {
                // A click inside the sub text box itself is ignored here, and focus stays where it
                // is.
                if (!txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                {
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        // Clicking elsewhere while the sub text box has focus sends focus back to
                        // the control named by strLastFocusControl and selects its whole text.
                        // That control must be a MaxByteLengthTextBox, and Find must return at
                        // least one match, or the index or the cast throws.
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0])
                            .SelectAll();
                    }
                }
            }
            // The base handler runs for every message, so the click is still processed normally
            // after focus has moved.
            base.WndProc(ref m);
        }

        /// <summary>
        /// ProcessCmdKey Override
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys get special handling only while txtMaxByteLengthSubTextBox has focus; otherwise
            // they go straight to the base handler.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    // Tab and Shift+Tab first move focus back to the last focused control. The
                    // base handler then applies the tab, so navigation continues from that control
                    // rather than from the sub text box.
                    case Keys.Shift | Keys.Tab:
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Tab:
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    // Escape, with or without Shift, returns focus and consumes the key by
                    // returning true.
                    case Keys.Escape:
                    case Keys.Shift | Keys.Escape:
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        // If the content was changed, the caret goes to the start of the text;
                        // otherwise the whole text is selected.
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                        }
                        else
                        {
                            ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                        }
                        return true;
                    // Return moves focus back. It then places a zero-length selection, at the sub
                    // text box's caret position, in the control named by
                    // strFocusBeforeLastFocusControl. Returning true consumes the key.
                    case Keys.Return:
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        return true;
                    // Any other key pressed in the sub text box is processed normally.
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Combox drop down Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxDropDown(object sender, EventArgs e)
        {
            ((ComboBox)sender).Focus();
            // Focus is forced onto the combo box whose list opened, and bDropdown records that a
            // drop-down is open for other handlers to check.
            bDropdown = true;
        }

        /// <summary>
        /// Before the dialog opens, focus goes back to whichever of Combo0 to Combo3 was last
        /// focused, if any.
        /// </summary>
        private void CmdBnName_F82T_Click(object sender, EventArgs e)
        {
            String cmb1Name = Combo1.Name;
            String cmb0Name = Combo0.Name;
            String cmb2Name = Combo2.Name;
            String cmb3Name = Combo3.Name;

            if (strLastFocusControl == cmb0Name)
            {
                Combo0.Focus();
            }
            if (strLastFocusControl == cmb1Name)
            {
                Combo1.Focus();
            }
            if (strLastFocusControl == cmb2Name)
            {
                Combo2.Focus();
            }
            if (strLastFocusControl == cmb3Name)
            {
                Combo3.Focus();
            }

            // Open forms are checked by name so that a second N013Dlg is never created while one
            // is already open.
            Boolean bNotOpen = true;
            FormCollection fc = Application.OpenForms;

            foreach (Form frm in fc)
            {
                if (frm.Name == "N013Dlg")
                {
                    bNotOpen = false;
                    break;
                }
            }
            // The dialog is shown modally and centred on its parent, so the code below runs only
            // after it closes.
            if (bNotOpen)
            {
                N013Dlg n013dlg = new N013Dlg();
                n013dlg.StartPosition = FormStartPosition.CenterParent;
                n013dlg.ShowDialog();
            }

            // Afterwards, focus returns to the last focused input control while the input controls
            // are visible; otherwise it goes to the grid.
            if (!string.IsNullOrEmpty(strLastFocusControl) && grdInputControls.Visible)
                Controls.Find(strLastFocusControl, true)[0].Focus();
            else
                grdTWND.Focus();
        }

        #endregion

        /// <summary>
        /// Pressing the access key of a disabled item closes the input context menu instead of
        /// leaving it open with nothing chosen.
        /// </summary>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.I:
                    if (!mnu_CbxEdit.Enabled) cntxtInputRightMenu.Close();
                    break;
                case Keys.O:
                    if (!mnu_Hoka.Enabled) cntxtInputRightMenu.Close();
                    break;
            }
        }
        /// <summary>
        /// Each listed letter closes the grid context menu when its item is disabled. An enabled
        /// item is left to the menu's normal key handling.
        /// </summary>
        private void cntxtGridRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A:
                    if (!mnu_ADD.Enabled) cntxtGridRightMenu.Close();
                    break;
                case Keys.C:
                    if (!mnu_COPY.Enabled) cntxtGridRightMenu.Close();
                    break;
                case Keys.D:
                    if (!mnu_DELETE.Enabled) cntxtGridRightMenu.Close();
                    break;
                case Keys.E:
                    if (!mnu_UPDATE.Enabled) cntxtGridRightMenu.Close();
                    break;
                case Keys.I:
                    if (!mnu_INSERT.Enabled) cntxtGridRightMenu.Close();
                    break;
                case Keys.M:
                    if (!mnu_MOVE.Enabled) cntxtGridRightMenu.Close();
                    break;
                case Keys.P:
                    if (!mnu_PRINT.Enabled) cntxtGridRightMenu.Close();
                    break;
                case Keys.R:
                    if (!mnu_RESET.Enabled) cntxtGridRightMenu.Close();
                    break;
                case Keys.S:
                    if (!mnu_SORT.Enabled) cntxtGridRightMenu.Close();
                    break;
                case Keys.T:
                    if (!mnu_MINITOTAL.Enabled) cntxtGridRightMenu.Close();
                    break;
                case Keys.V:
                    if (!mnu_SET.Enabled) cntxtGridRightMenu.Close();
                    break;
                // These letters, like any key not listed, leave the menu as it is.
                case Keys.B:
                case Keys.F:
                case Keys.G:
                case Keys.H:
                case Keys.N:
                case Keys.O:
                case Keys.Q:
                case Keys.U:
                    break;
            }
        }

        /// <summary>
        /// Whenever this form is activated while N013Dlg is open, the dialog is activated again,
        /// which keeps it in front of this form.
        /// </summary>
        private void TWND_Activated(object sender, EventArgs e)
        {
            FormCollection fc = Application.OpenForms;

            foreach (Form frm in fc)
            {
                if (frm.Name == "N013Dlg")
                {
                    frm.Activate();
                    break;
                }
            }
        }

        private void TWND_Move(object sender, EventArgs e)
        {
            // The working area of the screen that holds the window excludes areas such as the
            // taskbar.
            Size screenSize = System.Windows.Forms.Screen.FromHandle(this.Handle).WorkingArea.Size;

            // Capping MaximumSize to that area after every move means that when the form is
            // dragged to another monitor, its maximum size follows that monitor.
            this.MaximumSize = new Size(screenSize.Width, screenSize.Height);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Mono's DataGridView clears its rows while disposing, and this handler would select
            // the removed rows again; it is taken off first.
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // Components are released only on an explicit dispose, not during finalization. The
            // base class then completes the disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
