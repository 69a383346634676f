/*
 * Handles keys, the blink timer and closing for the F21TWND form. The form lists F21T records from
 * lstData in the grid grdTWND, with one extra blank row at the end. It edits one record at a time
 * in an input frame made of Combo0, imText0 to imText3 and cTxtMoney. DataToView fills the grid
 * from lstData. Key presses change the row index nGrdRowIdx and then call
 * grdTWND_SelectionChanged, which selects that row and masks function-bar buttons to match. A
 * pending copy or move is tracked through the F5/F6 button captions, bCopyOrMove and the Dotimer
 * blink timer. On closing, pending input can be saved through F21T_BLL, lstData is reloaded, and
 * results and window geometry are written to static fields of ADX8Dlg.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using AccOpt8Main.Define;
using AccOpt8Main.Properties;
using System.Drawing.Text;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using PelteTo;

namespace AccOpt8Main
{
    public partial class F21TWND : Form
    {
        /// <summary>
        /// Routes every key press on the form. Alt+F4 closes the form, F-keys call the matching
        /// OnTWNDF handler, arrows move between grid rows or input fields, and Enter, Escape,
        /// Ctrl+C/X/V and digit keys drive editing. Setting e.SuppressKeyPress keeps a key from
        /// reaching the focused control. The branches that return leave SuppressKeyPress untouched,
        /// so the control handles those keys normally.
        /// </summary>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            // マスク解除
            if (e.Shift && !txtMaxByteLengthSubTextBox.Focused)
            {
                // Shift mode is not entered while F5 or F6 shows the paste caption or F11 shows
                // the undo caption, so a pending copy, move or undo keeps its own function bar.
                if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け" && btnF11Disp.Text != "元に戻す")
                {
                    Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                }
            }

            // This is tested before the switch because Alt+F4 has KeyCode F4, which the switch
            // would otherwise pass to OnTWNDF4.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                this.Close();
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Tab:
                        // Shift+Tab steps the grid selection up one row, and plain Tab goes to
                        // GridRowMoveDown.
                        if (e.Shift)
                        {
                            if (grdTWND.Enabled)
                            {
                                nGrdRowIdx = grdTWND.CurrentRow.Index;
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                                // The target row is one above the current row.
                                // grdTWND_SelectionChanged clamps it through SetSelectedRow, so on
                                // row 0 the index -1 becomes row 0.
                                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        else
                        {
                            GridRowMoveDown();
                        }
                        break;
                    case Keys.Up:
                        // Without Ctrl, Up also moves the grid selection one row up, but only when
                        // the grid is enabled and lstData has records. The input-frame handling
                        // below still runs afterwards.
                        if (!e.Control)
                        {
                            if (grdTWND.Enabled && lstData.Count > 0)
                            {
                                nGrdRowIdx = grdTWND.CurrentRow.Index;
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        // Inside the input frame, Up is swallowed by currency boxes and unmodified
                        // byte-limited boxes, so the focused box never receives it. In
                        // txtMaxByteLengthSubTextBox, Up moves the caret instead.
                        if (pnInputFrame.Enabled)
                        {
                            if (this.ActiveControl is CurrencyTextBox)
                            {
                                e.SuppressKeyPress = true;
                            }
                            else if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    // Plain Up collapses the selection onto its start. For
                                    // example, a selection starting at 3 with length 5 becomes a
                                    // caret at 3.
                                    txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                }
                                else if (e.Alt)
                                {
                                    // Alt+Up moves focus from the sub box back to the control
                                    // named in strLastFocusControl, which must exist and be a
                                    // MaxByteLengthTextBox. If bMaxByteLengthTextBoxIsChange is
                                    // set, its caret goes to 0; otherwise its whole text is
                                    // selected.
                                    if (txtMaxByteLengthSubTextBox.Visible)
                                    {
                                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                        if (bMaxByteLengthTextBoxIsChange)
                                        {
                                            ((MaxByteLengthTextBox)(this.Controls.Find(strLastFocusControl, true)[0])).SelectionStart = 0;
                                        }
                                        else
                                        {
                                            ((MaxByteLengthTextBox)(this.Controls.Find(strLastFocusControl, true)[0])).SelectAll();
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else if (this.ActiveControl is MaxByteLengthTextBox && Control.ModifierKeys == Keys.None)
                            {
                                e.SuppressKeyPress = true;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                        break;
                    case Keys.Down:
                        // Mirrors the Up case. nGrdRowIdx becomes the current row plus one, and
                        // SetSelectedRow clamps it to the last grid row, which is the blank
                        // new-entry row.
                        if (!e.Control)
                        {
                            if (grdTWND.Enabled)
                            {
                                nGrdRowIdx = grdTWND.CurrentRow.Index;
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                                nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        if (pnInputFrame.Enabled)
                        {
                            if (this.ActiveControl is CurrencyTextBox)
                            {
                                // Alt+Down on a currency box opens the calculator. Down is
                                // suppressed there with or without Alt.
                                if (Control.ModifierKeys == Keys.Alt)
                                {
                                    OpenCalculator();
                                }
                                e.SuppressKeyPress = true;
                            }
                            else if (strLastFocusControl == "txtMaxByteLengthSubTextBox" && e.Alt)
                            {
                                // When strLastFocusControl holds the sub box's own name and Alt is
                                // held, the sub box and its panel are made visible again and the
                                // sub box takes focus.
                                txtMaxByteLengthSubTextBox.Visible = true;
                                paneMaxLengthSubTextBox.Visible = true;
                                txtMaxByteLengthSubTextBox.Focus();
                            }
                            else if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    // Plain Down moves the caret to the end of the selection. For
                                    // example, start 3 with length 5 gives a caret at 8.
                                    txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0);
                                }
                                else if (e.Alt)
                                {
                                    // Alt+Down leaves the sub box the same way Alt+Up does, but
                                    // skips the visibility check.
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                    if (bMaxByteLengthTextBoxIsChange)
                                    {
                                        ((MaxByteLengthTextBox)(this.Controls.Find(strLastFocusControl, true)[0])).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((MaxByteLengthTextBox)(this.Controls.Find(strLastFocusControl, true)[0])).SelectAll();
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else if (this.ActiveControl is MaxByteLengthTextBox && Control.ModifierKeys == Keys.None)
                            {
                                e.SuppressKeyPress = true;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                        break;
                    case Keys.Left:
                        // With no modifier held, Left walks backward through the input fields.
                        // Each break below leaves the whole switch, so GridRowMoveUp runs only
                        // when no field took focus.
                        if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
                        {
                            if (this.ActiveControl is ComboBox)
                            {

                                // The key is suppressed so the combo box does not change its item.
                                // From Combo0, focus wraps round to cTxtMoney.
                                e.SuppressKeyPress = true;
                                if (Combo0.Focused)
                                {
                                    cTxtMoney.Focus();
                                    break;
                                }
                            }
                            // A text box gives up focus only when its caret is at position 0. The
                            // backward order is cTxtMoney, imText2, imText1, then imText3 and
                            // imText0 in the bR60301Format layout (imText0 alone otherwise), then
                            // Combo0.
                            if (this.ActiveControl is TextBox && ((TextBox)this.ActiveControl).SelectionStart == 0)
                            {
                                // 金額
                                if (cTxtMoney.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                                // 相手先名
                                if (imText2.Focused)
                                {
                                    imText1.Focus();
                                    break;
                                }
                                // 番号
                                if (bR60301Format)
                                {
                                    if (imText1.Focused)
                                    {
                                        imText3.Focus();
                                        break;
                                    }
                                    // 取引内容
                                    if (imText3.Focused)
                                    {
                                        imText0.Focus();
                                        break;
                                    }
                                }
                                else
                                {
                                    // 取引内容
                                    if (imText1.Focused)
                                    {
                                        imText0.Focus();
                                        break;
                                    }
                                }
                                // 使途
                                if (imText0.Focused)
                                {
                                    Combo0.Focus();
                                    break;
                                }
                            }
                        }
                        GridRowMoveUp();
                        break;
                    case Keys.Right:
                        // Right walks the fields in reverse: Combo0, imText0, imText3 (only with
                        // bR60301Format), imText1, imText2, cTxtMoney, then back to Combo0.
                        // GridRowMoveDown runs only when no field took focus.
                        if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
                        {
                            if (this.ActiveControl is ComboBox)
                            {
                                e.SuppressKeyPress = true;
                                if (Combo0.Focused)
                                {
                                    imText0.Focus();
                                    break;
                                }
                            }
                            // A text box passes focus on only when its whole text is selected or
                            // its caret is at the end. For the text "abc", that means
                            // SelectionLength 3 or SelectionStart 3. An empty box always
                            // qualifies, because its length and selection length are both 0.
                            if (this.ActiveControl is TextBox && (((TextBox)this.ActiveControl).SelectionLength == ((TextBox)this.ActiveControl).Text.Length || ((TextBox)this.ActiveControl).SelectionStart == ((TextBox)this.ActiveControl).Text.Length))
                            {
                                // 取引内容
                                if (bR60301Format)
                                {
                                    if (imText0.Focused)
                                    {
                                        imText3.Focus();
                                        break;
                                    }
                                    // 番号
                                    if (imText3.Focused)
                                    {
                                        imText1.Focus();
                                        break;
                                    }
                                }
                                else
                                {
                                    // 番号
                                    if (imText0.Focused)
                                    {
                                        imText1.Focus();
                                        break;
                                    }
                                }
                                // 相手先名
                                if (imText1.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                                // 金額
                                if (imText2.Focused)
                                {
                                    cTxtMoney.Focus();
                                    break;
                                }
                                // 使途
                                if (cTxtMoney.Focused)
                                {
                                    Combo0.Focus();
                                    break;
                                }
                            }
                        }
                        GridRowMoveDown();
                        break;
                    case Keys.F1:
                        OnTWNDF1();
                        break;
                    case Keys.F2:
                        OnTWNDF2();
                        break;
                    case Keys.F3:
                        OnTWNDF3();
                        break;
                    case Keys.F4:
                        OnTWNDF4();
                        break;
                    case Keys.F5:
                        OnTWNDF5();
                        break;
                    case Keys.F6:
                        OnTWNDF6();
                        break;
                    case Keys.F7:
                        OnTWNDF7();
                        break;
                    case Keys.F8:
                        OnTWNDF8();
                        break;
                    case Keys.F9:
                        OnTWNDF9();
                        break;
                    case Keys.F10:
                        // F10 chooses SetInputMode or SetDispMode from pnInputFrame.Visible and
                        // passes the same panels, grid, label and group box to either helper. The
                        // key is then suppressed.
                        if (pnInputFrame.Visible)
                        {
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        }
                        else
                        {
                            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        }
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.F11:
                        OnTWNDF11();
                        break;
                    case Keys.F12:
                        OnTWNDF12();
                        break;
                    case Keys.Escape:
                        //F3ボタンが使用可能であれば終了
                        if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                        {
                            Close();
                        }

                        // 入力行でESCキーが押されたら入力行を閉じる
                        if (pnFunctionBarInput.Visible && !Combo0.DroppedDown)
                        {
                            // bEscFrameInput is set before the F11 input button is clicked, so it
                            // is already true while that click's handler runs. While Combo0's list
                            // is dropped down, this step is skipped and Escape only closes the
                            // list.
                            bEscFrameInput = true;
                            btnF11Input.PerformClick();
                        }
                        // 表示行の照会以外
                        if (pnFunctionBarDisp.Visible)
                        {
                            // On the display bar, Escape cancels a pending copy or move. It clears
                            // the flag, stops the blink timer, unmasks the function bar for
                            // whichever of F5 or F6 shows the paste caption, and resets the grid
                            // background.
                            bCopyOrMove = false;
                            Dotimer.Stop();
                            Dotimer.Enabled = false;
                            // コピーの操作のみ解除
                            if (btnF5Disp.Text == "貼り付け")
                            {
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                            }
                            if (btnF6Disp.Text == "貼り付け")
                            {
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                            }
                            Common.SetGridBackground(grdTWND, 1);
                        }
                        break;
                    case Keys.Insert:
                        // Insert adds a row through the F7 display button, but only while the
                        // input frame is hidden.
                        if (!pnInputFrame.Visible)
                        {
                            btnF7Disp.PerformClick();
                        }
                        break;
                    case Keys.Home:
                        // Home and End are left to the sub text box when it has focus. With Ctrl,
                        // Home focuses Combo0, the first field, if the input bar shows. Otherwise,
                        // if grdInputControls is hidden, it selects grid row 0.
                        if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            break;
                        }
                        if (e.Control)
                        {
                            if (pnFunctionBarInput.Visible)
                            {
                                if (Combo0.Focused)
                                {
                                    // The key is suppressed only when Combo0 already has focus, so
                                    // it does not reach the combo box itself.
                                    e.SuppressKeyPress = true;
                                }
                                Combo0.Focus();
                            }
                            else if (!grdInputControls.Visible)
                            {
                                nGrdRowIdx = 0;
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        break;
                    case Keys.End:
                        if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            break;
                        }
                        if (e.Control)
                        {
                            if (pnFunctionBarInput.Visible)
                            {
                                if (Combo0.Focused)
                                {
                                    e.SuppressKeyPress = true;
                                }
                                // Ctrl+End on the input bar jumps to cTxtMoney, the last field in
                                // the arrow-key order.
                                cTxtMoney.Focus();
                            }
                            else if (!grdInputControls.Visible)
                            {
                                // RowCount - 1 is the blank row that DataToView appends, so
                                // Ctrl+End lands on the new-entry row. With 4 records, that row is
                                // index 4.
                                nGrdRowIdx = grdTWND.RowCount - 1;
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        break;
                    case Keys.Space:
                        // Space opens the combo's drop-down list if it is closed and closes it if
                        // it is open.
                        if (Combo0.Focused)
                        {
                            if (!Combo0.DroppedDown)
                            {
                                Combo0.DroppedDown = true;
                            }
                            else
                            {
                                Combo0.DroppedDown = false;
                            }
                        }
                        break;
                    case Keys.Enter:
                        // Enter is always suppressed, so no focused control sees it as typed
                        // input.
                        e.SuppressKeyPress = true;
                        if (grdTWND.Enabled)
                        {
                            int index = grdTWND.CurrentRow.Index;
                            // The blank row after the records has index lstData.Count. Enter on
                            // that row calls OnTWNDF3, and Enter on a record row calls OnTWNDF2.
                            // For example, with 3 records, row 3 goes to F3 and rows 0 to 2 go to
                            // F2.
                            if (index == lstData.Count)
                            {
                                OnTWNDF3();
                            }
                            else
                            {
                                OnTWNDF2();
                            }
                            InputControls_SizeChange();
                        }
                        else if (pnInputFrame.Visible)
                        {
                            // 表示行をマスクさせてから入力状態にする
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                            // This value equals Keys.Enter | Keys.Shift, because Enter is 13,
                            // which is LButton 1 | MButton 4 | Back 8. So this branch handles
                            // Shift+Enter, which walks focus backward.
                            if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift))
                            {
                                if (txtMaxByteLengthSubTextBox.Focused)
                                {
                                    // From the sub box, focus returns to strLastFocusControl. The
                                    // caret is then placed in the control named
                                    // strFocusBeforeLastFocusControl, at the sub box's
                                    // SelectionStart. Both names must match existing controls.
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                    ((MaxByteLengthTextBox)(this.Controls.Find(strFocusBeforeLastFocusControl, true)[0])).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);

                                }
                                else
                                {
                                    // Shift+Enter on cTxtMoney calls OnTWNDF12 instead of moving
                                    // focus back.
                                    if (this.ActiveControl.Name.Equals(cTxtMoney.Name))
                                    {
                                        OnTWNDF12();
                                    }
                                    else
                                    {
                                        var neo = (Control)sender;
                                        neo.SelectNextControl(this.ActiveControl, false, true, true, true);
                                        neo.Focus();
                                    }
                                }
                            }
                            else
                            {
                                // On plain Enter with Combo0's last item selected, the N020 dialog
                                // is shown for the "科目" kind list, with the function bar masked
                                // while it is open, and focus then moves on. TWND_FormClosing uses
                                // the same last-item test to block saving.
                                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                                {
                                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    if (bR60301Format)
                                    {
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                                    }
                                    else
                                    {
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                                    }
                                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                }
                                else
                                {
                                    // Otherwise focus moves to the next control in tab order,
                                    // wrapping round at the end. If focus ends up on Combo0,
                                    // OnTWNDF12 is called.
                                    var neo = (Control)sender;
                                    neo.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    neo.Focus();
                                    if (Combo0.Focused)
                                    {
                                        OnTWNDF12();
                                    }
                                }
                            }
                        }
                        break;
                    case Keys.Delete:
                        // Delete is handled exactly like F4.
                        OnTWNDF4();
                        break;
                    case Keys.C:
                        // Ctrl+C and Ctrl+X click F5 or F6 only while the display bar shows and
                        // the button still has its copy or move caption. A second press during a
                        // pending operation therefore does nothing here.
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible && btnF5Disp.Text == "コピー")
                            {
                                btnF5Disp.PerformClick();
                            }
                        }
                        break;
                    case Keys.X:
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible && btnF6Disp.Text == "移動")
                            {
                                btnF6Disp.PerformClick();
                            }
                        }
                        break;
                    case Keys.V:
                        // Ctrl+V clicks whichever of F5 or F6 shows the paste caption, checking F5
                        // first. Without Ctrl or the display bar, the key is left alone.
                        if (e.Control && (pnFunctionBarDisp.Visible))
                        {
                            if (btnF5Disp.Text == "貼り付け")
                            {
                                btnF5Disp.PerformClick();
                            }
                            else if (btnF6Disp.Text == "貼り付け")
                            {
                                btnF6Disp.PerformClick();
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                        break;
                    // Top-row digits and keypad digits both pass the keypad code to
                    // Common.SetComboSelectedByKeyCode, so it gets one code per digit. Digits act
                    // only while Combo0 has focus.
                    case (Keys.D0):
                    case (Keys.NumPad0):
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                        }
                        break;
                    case (Keys.D1):
                    case (Keys.NumPad1):
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                        }
                        break;
                    case (Keys.D2):
                    case (Keys.NumPad2):
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                        }
                        break;
                    case (Keys.D3):
                    case (Keys.NumPad3):
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                        }
                        break;
                    case (Keys.D4):
                    case (Keys.NumPad4):
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                        }
                        break;
                    case (Keys.D5):
                    case (Keys.NumPad5):
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                        }
                        break;
                    case (Keys.D6):
                    case (Keys.NumPad6):
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                        }
                        break;
                    case (Keys.D7):
                    case (Keys.NumPad7):
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                        }
                        break;
                    case (Keys.D8):
                    case (Keys.NumPad8):
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                        }
                        break;
                    case (Keys.D9):
                    case (Keys.NumPad9):
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                        }
                        break;
                    // A and the keypad decimal point are forwarded to the combo helper the same
                    // way.
                    case Keys.A:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
                        }
                        break;
                    case Keys.Decimal:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Makes the row in nCopyOrMoveRow blink during a copy or move. Each tick swaps that row's
        /// background between objNormalColor and objDoTimerColor, and bDoTimer records which colour
        /// is showing. Nothing changes while no row is marked (-1) or while the current row is the
        /// marked row, so the last colour stays.
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            int CurrentRow = grdTWND.CurrentRow.Index;
            if (nCopyOrMoveRow != -1 && (CurrentRow != nCopyOrMoveRow))
            {
                if (bDoTimer == true)
                {
                    bDoTimer = false;
                    grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objNormalColor;
                }
                else
                {
                    bDoTimer = true;
                    grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objDoTimerColor;
                }
            }
        }
        #region フォームの終了時

        /// <summary>
        /// フォームを閉じる時の処理。
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every exit, including a cancelled close, runs the finally block. It sets this
            // table's KUIT_RecordNo to 1 if lstData has records and 0 if it is empty. nUtiwakeID
            // is used as a 1-based index, so ID 21 updates lstKUIT[20].
            try
            {
                // bClosedForm is set and bClosed is cleared first. bClosed becomes true again only
                // when the close is cancelled because the input cannot be saved.
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;
                if (pnInputFrame.Visible)
                {
                    // When the input frame is open, the user is asked whether to register the
                    // record. Answering No discards it and lets the form close.
                    DialogResult result = MessageBox.Show(this, "入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;
                        // 科目コンボボックスに新規項目が選択されていないか
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            // If Combo0 still has its last item selected, the user is told and the
                            // close is cancelled, keeping the input frame open.
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }
                        // チェック処理
                        if (!CheckInputData())
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }
                        // The record is built from the input frame. Whether it is inserted or
                        // updated depends on nGrdRowIdx and on which display button opened the
                        // frame.
                        F21T objF21T = GetTInputData();
                        int index = nGrdRowIdx;
                        if (index == lstData.Count)
                        {
                            // 行追加モード
                            objF21T.F21T_LineNo = GetNewLineNo(0, index);
                            // On the blank row, whose index equals lstData.Count, the record is
                            // inserted with a line number from GetNewLineNo(0, index).
                            F21T_BLL.InsertData(objF21T);
                        }
                        else
                        {
                            // Ｆ２修正モード
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                // Editing through F2 keeps the existing row's line number and
                                // updates that record in place.
                                objF21T.F21T_LineNo = lstData[index].F21T_LineNo;
                                F21T_BLL.UpdateByLineNo(objF21T);
                            }
                            else if (strLastFocusButton == btnF7Disp.Name)      // F7ボタンで行追加モード
                            {
                                // Adding through F7 asks GetNewLineNo for a number on one side of
                                // the row: -1 when nNewPosIdx is 0, and 1 when it is 1. Any other
                                // value keeps the line number that GetTInputData produced.
                                if (nNewPosIdx == 0)
                                {
                                    objF21T.F21T_LineNo = GetNewLineNo(-1, index);
                                }
                                else if (nNewPosIdx == 1)
                                {
                                    objF21T.F21T_LineNo = GetNewLineNo(1, index);
                                }
                                F21T_BLL.InsertData(objF21T);

                            }
                        }
                    }
                    else
                    {
                        ADX8Dlg.bChangeTable = false;
                    }
                }
                else
                {
                    // 諸掛で内訳金額作成の後、金額の変更を行わずにＥＳＣになると、外部ファイルから再度データを取ってしまう。
                    if (ADX8Dlg.nUtiwakeID != 21)
                    {
                        lstData = F21T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F21T");
                    }

                    if (lstData.Count > 0)
                    {
                        ADX8Dlg.bChangeTable = true;
                    }
                    else
                    {
                        ADX8Dlg.bChangeTable = false;
                    }
                    // SortResetCheck runs only on this path, where no input frame was open.
                    SortResetCheck();
                }
                // This reload and count check run on every close that is not cancelled. So
                // bChangeTable ends up true exactly when lstData holds records, whatever the
                // branches above set. For nUtiwakeID 21, the in-memory list is kept as is.
                if (ADX8Dlg.nUtiwakeID != 21)
                {
                    lstData = F21T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F21T");
                }

                if (lstData.Count > 0)
                {
                    ADX8Dlg.bChangeTable = true;
                }
                else
                {
                    ADX8Dlg.bChangeTable = false;
                }
                // フォームのサイズと表示位置を保存する
                ADX8Dlg.nN010Top = this.Top;
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;

                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }
        }
        #endregion
        #region 共通処理部
        #region グリッドの選択行を制御する

        /// <summary>
        /// グリッドの現在の行を取得して選択する
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
            // Out-of-range indexes are clamped, not rejected. With 5 grid rows, -1 selects row 0
            // and 7 selects row 4.
            if (nCurRow < 0)
            {
                nCurRow = 0;
            }
            if (nCurRow >= grdTWND.RowCount)
            {
                nCurRow = grdTWND.RowCount - 1;
            }
            grdTWND.Rows[nCurRow].Selected = true;
        }
        #endregion
        #region データをビューに設定する

        /// <summary>
        /// データをビューに設定する。
        /// </summary>
        private void DataToView()
        {
            // Writes each lstData record into the grid row with the same index, so the grid must
            // already hold at least lstData.Count rows. One blank row is then added if none is
            // left over, and SetGridNewRow prepares it. Redraw is off and the grid stays inside an
            // init block while cells are written; both are restored before the background and
            // input-control sizes are refreshed.
            int i = 0;
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            DGVEnhancer.BeginInit(grdTWND);
            // Automatic new rows are turned off, so the only blank row is the one added explicitly
            // below.
            grdTWND.AllowUserToAddRows = false;
            for (i = 0; i < lstData.Count; i++)
            {
                // Each row is sized to the system font height plus 6 pixels. For example, a
                // 12-pixel font gives 18-pixel rows.
                grdTWND.Rows[i].Height = ADX8Dlg.objSysFont.Height + 6;
                // 諸掛チェック
                if (lstData[i].F21T_LastIndex)
                {
                    // Column 0 gets a check image when F21T_LastIndex is set and an empty text
                    // cell otherwise. The cell object itself is replaced, not just its value.
                    Common.SetGridCell(grdTWND.Rows[i], 0, new DataGridViewImageCell { Value = Resources.check });
                }
                else
                {
                    Common.SetGridCell(grdTWND.Rows[i], 0, new DataGridViewTextBoxCell { Value = null });
                }
                // The bR60301Format layout has an extra F21T_Number column at index 3, which
                // shifts name, address and amount to 4, 5 and 6. Otherwise the amount sits in
                // column 5.
                if (bR60301Format)
                {
                    grdTWND.Rows[i].Cells[1].Value = lstData[i].F21T_Kind;
                    grdTWND.Rows[i].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i].Cells[2].Value = lstData[i].F21T_Deal;
                    grdTWND.Rows[i].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i].Cells[3].Value = lstData[i].F21T_Number;
                    grdTWND.Rows[i].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i].Cells[4].Value = lstData[i].F21T_Name;
                    grdTWND.Rows[i].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i].Cells[5].Value = lstData[i].F21T_Address;
                    grdTWND.Rows[i].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    if (lstData[i].F21T_Money != 0)
                    {
                        // Non-zero amounts use N0 format: grouped digits and no decimals. For
                        // example, 1234567 shows as 1,234,567 under a culture that groups with
                        // commas. A zero amount leaves the cell empty.
                        grdTWND.Rows[i].Cells[6].Value = String.Format("{0:N0}", lstData[i].F21T_Money);
                    }
                    else
                    {
                        grdTWND.Rows[i].Cells[6].Value = System.String.Empty;
                    }
                    grdTWND.Rows[i].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
                    grdTWND.Rows[i].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    grdTWND.Rows[i].Cells[1].Value = lstData[i].F21T_Kind;
                    grdTWND.Rows[i].Cells[2].Value = lstData[i].F21T_Deal;
                    grdTWND.Rows[i].Cells[3].Value = lstData[i].F21T_Name;
                    grdTWND.Rows[i].Cells[4].Value = lstData[i].F21T_Address;
                    if (lstData[i].F21T_Money != 0)
                    {
                        grdTWND.Rows[i].Cells[5].Value = String.Format("{0:N0}", lstData[i].F21T_Money);
                    }
                    else
                    {
                        grdTWND.Rows[i].Cells[5].Value = System.String.Empty;
                    }
                    grdTWND.Rows[i].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
                }
                // nTotalValue is only added to here, so a refill adds onto whatever total it
                // already holds.
                nTotalValue += lstData[i].F21T_Money;
            }
            // A blank row is added only when the grid has exactly as many rows as there are
            // records. Its index, lstData.Count, is the row that SetGridNewRow prepares and that
            // the key handling treats as the new-entry row.
            if (grdTWND.Rows.Count == lstData.Count)
            {
                grdTWND.Rows.Add();
            }
            int nRow = lstData.Count;
            SetGridNewRow(nRow);
            DGVEnhancer.SetRedraw(grdTWND, true);
            DGVEnhancer.EndInit(grdTWND);
            Common.SetGridBackground(grdTWND, 1);
            InputControls_SizeChange();
        }
        #endregion
        #region 選択行処理

        /// <summary>
        /// 選択行が変わる時、各フィールドに選択した行のデータを設定する
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            // The row comes from nGrdRowIdx, not from the grid. Callers set nGrdRowIdx first and
            // then call this method with null event arguments.
            int nRow = nGrdRowIdx;
            SetSelectedRow(nRow);
            // Masks are applied in layers, each on top of the last: empty versus non-empty data,
            // then new-entry row versus record row, then the copy or move masks while F5 or F6
            // shows the paste caption.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }
            // An nRow at or past lstData.Count is the blank new-entry row. For example, with 3
            // records, row 3 gets SelectMaskMode.
            if (nRow >= lstData.Count)
            {
                // 新規入力行を選択
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else
            {
                //表示行を選択
                if (btnF9Disp.Enabled == false)
                {
                    btnF9Disp.Enabled = true;
                }
                // 元に戻すボタンを使用可能にする
                if (btnF11Disp.Enabled == false)
                {
                    btnF11Disp.Enabled = true;
                }
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }
            if (btnF5Disp.Text == "貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
            }

            if (btnF6Disp.Text == "貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
            }

            // The blink timer runs only while a copy or move is pending, and its ticks drive
            // Dotimer_Tick.
            if (bCopyOrMove == true)
            {
                Dotimer.Enabled = true;
                Dotimer.Start();
            }
            else
            {
                Dotimer.Stop();
                Dotimer.Enabled = false;
            }
        }
        #endregion

        #region クリックされた行だけ入力部に表示する
        /// <summary>
        /// クリックされた行だけ入力部に表示する
        /// </summary>
        private void SetCurRowInputData(int nCurRow)
        {
            // Rows past the records, such as the blank row, clear the input frame through
            // InitInputData instead.
            if (nCurRow < lstData.Count)
            {
                if (lstData[nCurRow].F21T_LastIndex)
                {
                    // bHokaCheck is kept in step with the check image shown in the input frame.
                    ptbxHoka.Image = Resources.check;
                    bHokaCheck = true;
                }
                else
                {
                    ptbxHoka.Image = null;
                    bHokaCheck = false;
                }
                Combo0.Focus();
                // An empty kind selects item 0. If the kind is not in the list, the list is
                // rebound from Common.InsertOldCbxData and the item at Count - 2, next to the last
                // one, is selected. strCurrentCbxKindData and strLastCbxKindData then both hold
                // the record's kind.
                if (string.IsNullOrEmpty(lstData[nCurRow].F21T_Kind))
                {
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F21T_Kind);
                    if (Combo0.SelectedIndex == -1)
                    {
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F21T_Kind);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    strCurrentCbxKindData = lstData[nCurRow].F21T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F21T_Kind;
                }
                // Text fields get null for empty values and otherwise the value with trailing
                // spaces trimmed. imText3 is filled only in the bR60301Format layout.
                imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F21T_Deal) ? null : lstData[nCurRow].F21T_Deal.TrimEnd();
                if (bR60301Format)
                {
                    imText3.Text = string.IsNullOrEmpty(lstData[nCurRow].F21T_Number) ? null : lstData[nCurRow].F21T_Number.TrimEnd();
                }
                imText1.Text = string.IsNullOrEmpty(lstData[nCurRow].F21T_Name) ? null : lstData[nCurRow].F21T_Name.TrimEnd();
                imText2.Text = string.IsNullOrEmpty(lstData[nCurRow].F21T_Address) ? null : lstData[nCurRow].F21T_Address.TrimEnd();
                // The amount is written with plain ToString, without the N0 grouping the grid
                // uses. For example, 1234567 is written as "1234567".
                cTxtMoney.Text = lstData[nCurRow].F21T_Money.ToString();
            }
            else
            {
                InitInputData();
            }
        }
        #endregion

        /// <summary>
        /// A double click injects an Enter keystroke into the active window, so it goes through the
        /// same key handling as a pressed Enter key.
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SendKeys.Send("{ENTER}");
        }
        #endregion
    }

}
