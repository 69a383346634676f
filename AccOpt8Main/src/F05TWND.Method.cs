/*
 * Handles the keyboard for the F05TWND form, which switches between a display mode built around
 * the grid grdTWND and an input mode built around pnInputFrame. TWND_KeyDown picks an action from
 * the key and from which function bar panel is visible. Function keys, Delete, Insert and
 * Ctrl+C/X/V go through the OnTWNDF helpers, which call PerformClick on the matching bar button.
 * Arrow keys move focus around fixed rings of input controls, or fall through to GridRowMoveUp and
 * GridRowMoveDown, which step the grid in two-row pairs. Holding Shift brings up the Shift bar,
 * and TWND_KeyUp restores the input or display bar once Shift is released. Fields such as
 * nGrdRowIdx, strLastFocusControl, bR60301Format and the strLastCbx strings carry state between
 * these handlers and the rest of the form.
 */
using System;
using System.Windows.Forms;

namespace AccOpt8Main
{
    public partial class F05TWND : Form
    {
        /// <summary>
        /// キー操作処理
        /// Shiftキー同時押下でボタンの機能を変更する処理を実装している
        /// </summary>
        /// <param name="sender">呼出しコントロール情報</param>
        /// <param name="e">キー押下情報</param>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift mode is entered only while Shift is held and the multi-line sub text box does
            // not have focus. In that box Shift is left for ordinary text selection.
            if ((e.Shift) && (txtMaxByteLengthSubTextBox.Focused == false))
            {
                // Shift mode is also skipped while a copy or move is waiting for its paste (F5 or
                // F6 reads "貼り付け") or while F11 reads "元に戻す". Switching bars then would hide the
                // pending paste or undo button.
                if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け") && (btnF11Disp.Text != "元に戻す"))
                {
                    Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                }
            }

            // altキーとの組み合わせて機能を実行する場合、この中に記述
            if ((e.Alt) && (e.KeyCode == Keys.F4))
            {
                // Alt+F4 is checked before the switch, so only a bare F4 reaches OnTWNDF4 below.
                Close();
            }

            else
            {

                // Keys are handled in place here. Several arrow cases leave the switch early with
                // break so the grid does not move as well; the others end with GridRowMoveUp or
                // GridRowMoveDown, which do nothing unless grdTWND is enabled.
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        // 矢印「↑」
                        if (pnInputFrame.Visible == true)
                        {
                            // With no modifiers, Up from a currency box moves focus to a fixed
                            // target. There is no break afterwards, so control also reaches the
                            // GridRowMoveUp check below.
                            if (ActiveControl is ControlHelper.CurrencyTextBox)
                            {
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    // In the bR60301Format layout, cTxtMoney and cTxtInterest both
                                    // go up to imText0. In the other layout, cTxtMoney goes to
                                    // Combo0 and cTxtInterest goes to imText0.
                                    if (bR60301Format)
                                    {
                                        if (cTxtMoney.Focused == true)
                                        {
                                            imText0.Focus();
                                        }
                                        else if (cTxtInterest.Focused == true)
                                        {
                                            imText0.Focus();
                                        }
                                        else if (cTxtInterest.Focused == true)
                                        {
                                            imText0.Focus();
                                        }
                                    }
                                    else
                                    {
                                        if (cTxtMoney.Focused == true)
                                        {
                                            Combo0.Focus();
                                        }
                                        if (cTxtInterest.Focused == true)
                                        {
                                            imText0.Focus();
                                        }
                                    }
                                }
                                else
                                {
                                    // Up with any modifier in a currency box is swallowed and
                                    // leaves the switch, so neither the box nor the grid reacts.
                                    e.SuppressKeyPress = true;
                                    break;
                                }
                            }
                            else if (ActiveControl is ControlHelper.FloatTextBox)
                            {
                                // Both layouts share one rule: Up from fTxtRate with no modifiers
                                // goes to imText0, and any other case is suppressed.
                                if (bR60301Format)
                                {
                                    if (fTxtRate.Focused == true && Control.ModifierKeys == Keys.None)
                                    {
                                        imText0.Focus();
                                    }
                                    else
                                    {
                                        e.SuppressKeyPress = true;
                                    }
                                }
                                else
                                {
                                    if (fTxtRate.Focused == true && Control.ModifierKeys == Keys.None)
                                    {
                                        imText0.Focus();
                                    }
                                    else
                                    {
                                        e.SuppressKeyPress = true;
                                    }
                                }
                                // Float boxes always leave the switch here, so Up from them never
                                // moves the grid.
                                break;
                            }
                            else if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                // With no modifiers, the sub text box only collapses its selection
                                // to the selection start. The key is not suppressed, so the box
                                // then moves its caret up a line itself.
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                }
                                else if (e.Alt)
                                {
                                    // Alt+Up closes the sub text box editing by refocusing the
                                    // control whose name is stored in strLastFocusControl.
                                    // Controls.Find searches child controls recursively, and the
                                    // first match is used.
                                    if (txtMaxByteLengthSubTextBox.Visible == true)
                                    {
                                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                        // If bMaxByteLengthTextBoxIsChange is set, the caret is
                                        // put at the start of the returned box. Otherwise all of
                                        // its text is selected.
                                        if (bMaxByteLengthTextBoxIsChange)
                                        {
                                            ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                        }
                                        else
                                        {
                                            ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                        }
                                        break;
                                    }
                                }
                            }
                            else if((ActiveControl is ControlHelper.MaxByteLengthTextBox) && (Control.ModifierKeys == Keys.None))
                            {
                                // With no modifiers, Up from a MaxByteLength box works like this.
                                // In the bR60301Format layout, imText1 goes to Combo0 and imText2
                                // goes to Combo1. In the other layout, only imText2 moves, to
                                // Combo1. Any other box swallows the key. Every path here leaves
                                // the switch.
                                if (bR60301Format)
                                {
                                    if (imText1.Focused)
                                    {
                                        Combo0.Focus();
                                    }
                                    else if (imText2.Focused)
                                    {
                                        Combo1.Focus();
                                    }
                                    else
                                    {
                                        e.SuppressKeyPress = true;
                                    }
                                }
                                else
                                {
                                    if (imText2.Focused)
                                    {
                                        Combo1.Focus();
                                    }
                                    else
                                    {
                                        e.SuppressKeyPress = true;
                                    }
                                }
                                break;
                            }
                        }
                        // Ctrl+Up never moves the grid. Plain Up reaches here after a focus move
                        // in the input frame, or directly in display mode.
                        if ((e.Control == false))
                        {
                            GridRowMoveUp();
                        }
                        break;

                    case Keys.Down:
                        // 矢印「↓」
                        if (pnInputFrame.Visible == true)
                        {
                            // Down on a closed combo box (bDropdown false) with no modifiers is
                            // taken over for focus movement. The key is suppressed first so the
                            // combo does not also step to its next item.
                            if (ActiveControl is ComboBox && !bDropdown && Control.ModifierKeys == Keys.None)
                            {
                                if (Combo0.Focused)
                                {
                                    // Combo0 goes down to imText1 in the bR60301Format layout and
                                    // to cTxtMoney otherwise.
                                    e.SuppressKeyPress = true;
                                    if (bR60301Format)
                                    {
                                        imText1.Focus();
                                    }
                                    else
                                    {
                                        cTxtMoney.Focus();
                                    }
                                    break;
                                }
                                else if (Combo1.Focused)
                                {
                                    e.SuppressKeyPress = true;
                                    imText2.Focus();
                                    break;
                                }
                            }
                            else if (ActiveControl is ControlHelper.CurrencyTextBox
                                || ActiveControl is ControlHelper.FloatTextBox)
                            {
                                // Alt+Down in a currency or float box opens the calculator. Every
                                // Down in these boxes is then suppressed and leaves the switch, so
                                // the value and the grid stay put.
                                if (Control.ModifierKeys == Keys.Alt)
                                {
                                    this.OpenCalculator();
                                }
                                e.SuppressKeyPress = true;
                                break;
                            }
                            else if (strLastFocusControl.Equals("txtMaxByteLengthSubTextBox") && e.Alt)
                            {
                                // When strLastFocusControl names the sub text box, Alt+Down shows
                                // that box and its panel again and focuses it. Execution then
                                // continues to the grid check below.
                                txtMaxByteLengthSubTextBox.Visible = true;
                                paneMaxLengthSubTextBox.Visible = true;
                                txtMaxByteLengthSubTextBox.Focus();
                            }
                            else if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                // With no modifiers, the caret is collapsed to the end of the
                                // current selection. For example, SelectionStart 4 with
                                // SelectionLength 3 leaves the caret at 7 before the box moves
                                // down a line itself.
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    txtMaxByteLengthSubTextBox.Select(
                                        txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0);
                                }
                                else if (e.Alt)
                                {
                                    // Alt+Down from the sub text box returns focus to the control
                                    // named by strLastFocusControl. It uses the same
                                    // start-or-select-all rule as Alt+Up.
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                    if (bMaxByteLengthTextBoxIsChange)
                                    {
                                        ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                    }
                                    break;
                                }
                            }
                            else if ((ActiveControl is ControlHelper.MaxByteLengthTextBox) && (Control.ModifierKeys == Keys.None))
                            {
                                // In the bR60301Format layout, Down moves imText3 to imText1 and
                                // imText0 to cTxtMoney. Any other MaxByteLength box is suppressed
                                // and leaves the switch.
                                if (bR60301Format)
                                {
                                    if (imText3.Focused)
                                    {
                                        imText1.Focus();
                                    }
                                    else if (imText0.Focused)
                                    {
                                        cTxtMoney.Focus();
                                    }
                                    else
                                    {
                                        e.SuppressKeyPress = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    // In the other layout, Down moves imText0 to cTxtInterest and
                                    // imText1 to imText2. Any other box is suppressed and leaves
                                    // the switch.
                                    if (imText0.Focused)
                                    {
                                        cTxtInterest.Focus();
                                    }
                                    else if (imText1.Focused)
                                    {
                                        imText2.Focus();
                                    }
                                    else
                                    {
                                        e.SuppressKeyPress = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // As with Up, Ctrl+Down never moves the grid. A successful focus move
                        // above does not break, so it reaches this check too.
                        if ((e.Control == false))
                        {
                            GridRowMoveDown();
                        }
                        break;

                    case Keys.Tab:
                        // Tab and Shift+Tab step the grid by one record in the same way as Down
                        // and Up. GridRowMoveDown and GridRowMoveUp ignore this while grdTWND is
                        // disabled.
                        if (e.Shift)
                        {
                            GridRowMoveUp();
                        }
                        else
                        {
                            GridRowMoveDown();
                        }
                        break;

                    case Keys.Left:
                        // 矢印「←」
                        if (pnInputFrame.Visible == true && Control.ModifierKeys == Keys.None)
                        {
                            // Left on any combo box is suppressed. Combo1 goes to imText0 and
                            // Combo0 wraps round to imText2, which closes the ring that Right
                            // walks the other way.
                            if (ActiveControl is ComboBox)
                            {
                                e.SuppressKeyPress = true;
                                if (Combo1.Focused)
                                {
                                    imText0.Focus();
                                    break;
                                }
                                else if (Combo0.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                            }
                            // Text boxes only pass focus on when the caret is at position 0.
                            // Otherwise Left moves the caret normally. The ActiveControl is
                            // TextBox test covers the form's text box types only as far as they
                            // derive from TextBox.
                            if ((ActiveControl is TextBox && ((TextBox)ActiveControl).SelectionStart == 0))
                            {
                                if (fTxtRate.Focused == true)
                                {
                                    cTxtInterest.Focus();
                                    break;
                                }
                                if (imText1.Focused == true)
                                {
                                    Combo1.Focus();
                                    break;
                                }
                                // The ring going left is imText2, fTxtRate, cTxtInterest,
                                // cTxtMoney, imText1, Combo1, imText0, then Combo0. In the
                                // bR60301Format layout, imText3 sits between imText0 and Combo0.
                                if (bR60301Format)
                                {
                                    if (imText0.Focused == true)
                                    {
                                        imText3.Focus();
                                        break;
                                    }
                                    else if (imText3.Focused == true)
                                    {
                                        Combo0.Focus();
                                        break;
                                    }
                                }
                                else
                                {
                                    if (imText0.Focused == true)
                                    {
                                        Combo0.Focus();
                                        break;
                                    }
                                }
                                if (imText2.Focused == true)
                                {
                                    fTxtRate.Focus();
                                    break;
                                }
                                if (cTxtInterest.Focused == true)
                                {
                                    cTxtMoney.Focus();
                                    break;
                                }
                                if (cTxtMoney.Focused == true)
                                {
                                    imText1.Focus();
                                    break;
                                }
                            }
                        }
                        // Reached when no focus move happened. Examples are display mode, a
                        // modifier being held, or the caret not being at 0. The grid is stepped up
                        // only if it is enabled.
                        GridRowMoveUp();
                        break;

                    case Keys.Right:
                        // 矢印「→」
                        if (pnInputFrame.Visible == true && Control.ModifierKeys == Keys.None)
                        {
                            // Right on any combo box is suppressed. Combo1 goes to imText1. Combo0
                            // goes to imText3 in the bR60301Format layout and to imText0
                            // otherwise.
                            if (ActiveControl is ComboBox)
                            {
                                e.SuppressKeyPress = true;
                                if (Combo1.Focused)
                                {
                                    imText1.Focus();
                                    break;
                                }
                                else if (bR60301Format)
                                {
                                    if (Combo0.Focused)
                                    {
                                        imText3.Focus();
                                        break;
                                    }
                                    else if (imText3.Focused)
                                    {
                                        imText0.Focus();
                                        break;
                                    }
                                }
                                else
                                {
                                    if (Combo0.Focused)
                                    {
                                        imText0.Focus();
                                        break;
                                    }
                                }
                            }
                            // A text box passes focus on when all its text is selected or the
                            // caret is at the end. For example, with text "123" and the caret at 3
                            // it moves on, but with the caret at 1 Right just moves the caret. An
                            // empty box always moves on, because both lengths are 0.
                            if ((ActiveControl is TextBox && ((((TextBox)ActiveControl).SelectionLength == ((TextBox)ActiveControl).Text.Length) || (((TextBox)ActiveControl).SelectionStart == ((TextBox)ActiveControl).Text.Length))))
                            {
                                // The ring going right is Combo0, imText0, Combo1, imText1,
                                // cTxtMoney, cTxtInterest, fTxtRate, imText2, and back to Combo0.
                                // In the bR60301Format layout, imText3 comes before imText0. It is
                                // the exact reverse of the Left ring.
                                if (bR60301Format)
                                {
                                    if (imText3.Focused == true)
                                    {
                                        imText0.Focus();
                                        break;
                                    }
                                }
                                if (imText0.Focused == true)
                                {
                                    Combo1.Focus();
                                    break;
                                }
                                if (imText1.Focused == true)
                                {
                                    cTxtMoney.Focus();
                                    break;
                                }
                                if (imText2.Focused == true)
                                {
                                    Combo0.Focus();
                                    break;
                                }
                                if (cTxtMoney.Focused == true)
                                {
                                    cTxtInterest.Focus();
                                    break;
                                }
                                if (cTxtInterest.Focused == true)
                                {
                                    fTxtRate.Focus();
                                    break;
                                }
                                if (fTxtRate.Focused == true)
                                {
                                    imText2.Focus();
                                    break;
                                }
                            }
                        }
                        // As with Left, the grid is stepped only when no focus move took place and
                        // the grid is enabled.
                        GridRowMoveDown();
                        break;

                    // F1 through F9, F11 and F12 go to the OnTWNDF helpers. Each one clicks the
                    // button of whichever function bar is visible, so the key and the button share
                    // one code path.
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
                        // F10 reapplies whichever mode matches the current visibility of
                        // pnInputFrame. The key press is then suppressed so that Windows does not
                        // also treat F10 as its menu-activation key.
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
                        //補助ボタン元に戻す
                        OnTWNDF11();
                        break;

                    case Keys.F12:
                        OnTWNDF12();
                        break;

                    // The three checks below are separate ifs, not else-ifs, so more than one of
                    // them can run for a single Escape.
                    case Keys.Escape:
                        // エスケープ
                        if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                        {
                            this.Close();
                        }
                        // In input mode, Escape works like F11 with bEscFrameInput set. It does
                        // nothing while either combo list is dropped down, so Escape can close the
                        // list first.
                        if (pnFunctionBarInput.Visible && (!Combo1.DroppedDown && !Combo0.DroppedDown))
                        {
                            bEscFrameInput = true;
                            btnF11Input.PerformClick();
                        }
                        // In display mode, Escape cancels any pending copy or move. It clears
                        // bCopyOrMove, stops Dotimer, and unmasks the bar for whichever button is
                        // still showing "貼り付け". The grid background is then reset with mode 2.
                        if (pnFunctionBarDisp.Visible == true)
                        {
                            bCopyOrMove = false;
                            Dotimer.Stop();
                            Dotimer.Enabled = false;
                            if (btnF5Disp.Text == "貼り付け")
                            {
                                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                            }
                            if (btnF6Disp.Text == "貼り付け")
                            {
                                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                            }
                            Common.SetGridBackground(grdTWND, 2);
                        }
                        break;

                    case Keys.Return:
                        // リターンキー
                        if (grdTWND.Enabled == true)
                        {
                            // Return on the enabled grid is suppressed. Each record takes two grid
                            // rows, so Index / 2 is the record number.
                            e.SuppressKeyPress = true;
                            int rowNo = grdTWND.CurrentRow.Index / 2;
                            // A record number equal to lstData.Count means the row pair past the
                            // last record. That pair runs F3, and any real record runs F2. For
                            // example, with three records, grid rows 6 and 7 give 3 and go to F3,
                            // while row 5 gives 2 and goes to F2.
                            if (rowNo == lstData.Count)
                            {
                                OnTWNDF3();
                            }
                            else
                            {
                                OnTWNDF2();
                            }
                        }
                        else if (pnInputFrame.Visible)
                        {
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                            // Shift+Return moves back through the input fields. From the sub text
                            // box, it refocuses the stored control and places a caret there using
                            // the sub box's SelectionStart.
                            if (e.KeyData == (Keys.Return | Keys.Shift))
                            {
                                if (txtMaxByteLengthSubTextBox.Focused == true)
                                {
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                    ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(
                                            txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                }
                                else if (this.ActiveControl.Name.Equals(imText2.Name))
                                {
                                    OnTWNDF12();
                                }
                                else
                                {
                                    // In every other case, focus moves to the previous control in
                                    // tab order. The search goes from the sender, which is this
                                    // form when the form handles the key.
                                    Control c = (Control)sender;
                                    c.SelectNextControl(this.ActiveControl, false, true, true, true);
                                    c.Focus();
                                }
                            }
                            else
                            {
                                // Plain Return when the last item of Combo0 is selected opens the
                                // N020 dialog for the "区分" list, passing strLastCbxKindData. The
                                // function bar is masked around that call, and focus then moves
                                // on. Both layouts do the same.
                                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                                {
                                    if (bR60301Format)
                                    {
                                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strLastCbxKindData, 16);
                                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    }
                                    else
                                    {
                                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strLastCbxKindData, 16);
                                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    }
                                }
                                else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                                {
                                    if (bR60301Format)
                                    {
                                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strLastCbxRelateData, 10);
                                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    }
                                    else
                                    {
                                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strLastCbxRelateData, 10);
                                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    }
                                }
                                else if (bR60301Format)
                                {
                                    // Otherwise Return moves to the next input control. In the
                                    // bR60301Format layout, imText3 jumps straight to imText0
                                    // rather than following tab order.
                                    if (imText3.Focused == true)
                                    {
                                        imText0.Focus();
                                    }
                                    else
                                    {
                                        Control cls = this.GetNextControl(this.ActiveControl, true);
                                        cls.Focus();
                                    }
                                }
                                else
                                {
                                    // In the other layout, Combo0 jumps to imText0, and every
                                    // other control follows GetNextControl order.
                                    if (Combo0.Focused == true)
                                    {
                                        imText0.Focus();
                                    }
                                    else
                                    {
                                        Control cls = this.GetNextControl(this.ActiveControl, true);
                                        cls.Focus();
                                    }
                                }
                            }
                        }
                        break;

                    // Delete and F4 share OnTWNDF4, which only acts while the display bar is
                    // visible.
                    case Keys.Delete:
                        OnTWNDF4();
                        break;

                    // Ctrl+C clicks F5 only while F5 reads "コピー". Once F5 shows "貼り付け", Ctrl+C
                    // does nothing.
                    case Keys.C:
                        if (e.Control == true)
                        {
                            if (pnFunctionBarDisp.Visible == true && btnF5Disp.Text == "コピー")
                            {
                                btnF5Disp.PerformClick();
                            }
                        }
                        break;

                    // Ctrl+X likewise clicks F6 only while F6 reads "移動".
                    case Keys.X:
                        if (e.Control == true)
                        {
                            if (pnFunctionBarDisp.Visible == true && btnF6Disp.Text == "移動")
                            {
                                btnF6Disp.PerformClick();
                            }
                        }
                        break;

                    // Ctrl+V pastes through whichever of F5 or F6 reads "貼り付け", with F5 checked
                    // first.
                    case Keys.V:
                        if (e.Control == true)
                        {
                            if (pnFunctionBarDisp.Visible == true)
                            {
                                if (btnF5Disp.Text == "貼り付け")
                                {
                                    btnF5Disp.PerformClick();
                                }
                                else if (btnF6Disp.Text == "貼り付け")
                                {
                                    btnF6Disp.PerformClick();
                                }
                            }
                        }
                        break;

                    // Top-row digits and keypad digits are both passed on as the NumPad code, so
                    // Common.SetComboSelectedByKeyCode only sees NumPad codes for digits. The same
                    // mapping repeats for 1 to 9 below.
                    case Keys.D0:
                    case Keys.NumPad0:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo1);
                        }
                        break;
                    case Keys.D1:
                    case Keys.NumPad1:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo1);
                        }
                        break;
                    case Keys.D2:
                    case Keys.NumPad2:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo1);
                        }
                        break;
                    case Keys.D3:
                    case Keys.NumPad3:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo1);
                        }
                        break;
                    case Keys.D4:
                    case Keys.NumPad4:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo1);
                        }
                        break;
                    case Keys.D5:
                    case Keys.NumPad5:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo1);
                        }
                        break;
                    case Keys.D6:
                    case Keys.NumPad6:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo1);
                        }
                        break;
                    case Keys.D7:
                    case Keys.NumPad7:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo1);
                        }
                        break;
                    case Keys.D8:
                    case Keys.NumPad8:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo1);
                        }
                        break;
                    case Keys.D9:
                    case Keys.NumPad9:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo1);
                        }
                        break;
                    // The A key and the keypad Decimal key are passed through unchanged to the
                    // same combo selection helper.
                    case Keys.A:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo1);
                        }
                        break;
                    case Keys.Decimal:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo1);
                        }
                        break;

                    // Insert and F7 share OnTWNDF7, which only acts in display mode.
                    case Keys.Insert:
                        //補助ボタン行挿入
                        OnTWNDF7();
                        break;
                    case Keys.Home:
                        // Home and End are left alone in the sub text box, so they keep their
                        // normal caret meaning there.
                        if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            break;
                        }
                        // Ctrl+Home in input mode jumps to Combo0, the first field. The key is
                        // suppressed when a combo already has focus, so that combo does not also
                        // jump to its first item.
                        if (e.Control == true)
                        {
                            if (pnFunctionBarInput.Visible)
                            {
                                if (Combo1.Focused || Combo0.Focused)
                                {
                                    e.SuppressKeyPress = true;
                                }
                                Combo0.Focus();
                            }
                            else if(!grdInputControls.Visible)
                            {
                                // In display mode, when grdInputControls is hidden, Ctrl+Home
                                // stores 0 in nGrdRowIdx, clears the selection and calls the
                                // grid's SelectionChanged handler directly with null event args.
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
                        if (e.Control == true)
                        {
                            if (pnFunctionBarInput.Visible)
                            {
                                if (ActiveControl is ComboBox)
                                {
                                    e.SuppressKeyPress = true;
                                }
                                imText2.Focus();
                            }
                            else if (!grdInputControls.Visible)
                            {
                                // Ctrl+End works the same way as Ctrl+Home but targets imText2 in
                                // input mode and the last grid row (RowCount - 1) in display mode.
                                nGrdRowIdx = grdTWND.RowCount - 1;
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        break;

                    // Space toggles the drop-down list of whichever combo has focus.
                    case Keys.Space:
                        if (Combo1.Focused)
                        {
                            if (Combo1.DroppedDown)
                            {
                                Combo1.DroppedDown = false;
                            }
                            else { Combo1.DroppedDown = true; }
                        }
                        if (Combo0.Focused)
                        {
                            if (Combo0.DroppedDown)
                            {
                                Combo0.DroppedDown = false;
                            }
                            else { Combo0.DroppedDown = true; }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// KeyUpイベント処理
        /// Shiftキー同時押下でボタンの機能を変更する処理をしているものから元の機能に戻す処理を実装
        /// </summary>
        /// <param name="sender">呼出しコントロール情報</param>
        /// <param name="e">キー押下情報</param>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            // Once Shift is no longer held, the Shift bar is hidden and the input or display bar
            // is restored, chosen from pnInputFrame visibility. This undoes the SetShiftMode call
            // made in TWND_KeyDown.
            if (!e.Shift)
            {
                pnFunctionBarShift.Visible = false;
                if (pnInputFrame.Visible)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND,lblF1,grbxTotalFrame);
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            // bUpDownPage is cleared on every key release, whether or not Shift was involved.
            bUpDownPage = false;
        }

        /// <summary>
        /// F1キー押下時イベント
        /// </summary>
        private void OnTWNDF1()
        {
            // The display bar is checked before the input bar, so if both were visible the display
            // button would win.
            if (pnFunctionBarDisp.Visible)
            {
                btnF1Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                btnF1Input.PerformClick();
            }
        }

        /// <summary>
        /// F2キー押下時イベント
        /// </summary>
        private void OnTWNDF2()
        {
            // In input mode, F2 only acts when btnF2Input is enabled. It opens the N020 dialog in
            // its true-flag form with the focused combo's current text.
            if (pnFunctionBarDisp.Visible)
            {
                btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible && btnF2Input.Enabled)
            {
                // The function bar is masked for the whole dialog call and unmasked afterwards.
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                // Combo1 gets the "法人代表者との関係" dialog, and any other focus, including Combo0, gets
                // the "区分" dialog. The text is saved first into strCurrentCbxKindData or
                // strCurrentCbxRelateData. Both layouts behave the same.
                if (bR60301Format)
                {
                    if (Combo0.Focused)
                    {
                        strCurrentCbxKindData = Combo0.Text;
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "区分", strCurrentCbxKindData, 16);
                    }
                    else if (Combo1.Focused)
                    {
                        strCurrentCbxRelateData = Combo1.Text;
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", strCurrentCbxRelateData, 10);
                    }
                    else
                    {
                        strCurrentCbxKindData = Combo0.Text;
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "区分", strCurrentCbxKindData, 16);
                    }
                }
                else
                {
                    if (Combo0.Focused)
                    {
                        strCurrentCbxKindData = Combo0.Text;
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "区分", strCurrentCbxKindData, 16);
                    }
                    else if (Combo1.Focused)
                    {
                        strCurrentCbxRelateData = Combo1.Text;
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", strCurrentCbxRelateData, 10);
                    }
                    else
                    {
                        strCurrentCbxKindData = Combo0.Text;
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "区分", strCurrentCbxKindData, 16);
                    }
                }

                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
        }

        /// <summary>
        /// F3キー押下時イベント
        /// </summary>
        private void OnTWNDF3()
        {
            // Both remembered combo texts are cleared before F3 runs in either mode, so a later
            // Return on a combo's last item passes empty text to the N020 dialog.
            strLastCbxKindData = strLastCbxRelateData = String.Empty;
            if (pnFunctionBarDisp.Visible)
            {
                btnF3Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                // In input mode, F3 calls PtbxHoka_Change instead of clicking a button.
                PtbxHoka_Change();
            }
        }

        /// <summary>
        /// F4キー押下時イベント
        /// </summary>
        private void OnTWNDF4()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF4Disp.PerformClick();
            }
        }

        /// <summary>
        /// F5キー押下時イベント
        /// </summary>
        private void OnTWNDF5()
        {
            // F5 clicks the Shift bar's F5 button when the display bar is hidden and the Shift bar
            // is showing.
            if (pnFunctionBarDisp.Visible)
            {
                btnF5Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                btnF5Shift.PerformClick();
            }
        }

        /// <summary>
        /// F6キー押下時イベント
        /// </summary>
        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// F7キー押下時イベント
        /// </summary>
        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF7Disp.PerformClick();
            }
        }

        /// <summary>
        /// F8キー押下時イベント
        /// </summary>
        private void OnTWNDF8()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF8Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                // Focus is moved onto btnF8Shift before its click is performed.
                btnF8Shift.Focus();
                btnF8Shift.PerformClick();
            }
        }

        /// <summary>
        /// F9キー押下時イベント
        /// </summary>
        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF9Disp.PerformClick();
            }
        }

        /// <summary>
        /// F11キー押下時イベント
        /// </summary>
        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF11Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                // bEscFrameInput is set before clicking, just as the Escape key does before
                // clicking the same button.
                bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }

        /// <summary>
        /// F12キー押下時イベント
        /// </summary>
        private void OnTWNDF12()
        {
            // F12 is also reached from Shift+Return on imText2.
            if (pnFunctionBarDisp.Visible)
            {
                btnF12Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                btnF12Input.PerformClick();
            }
        }

        /// <summary>
        /// GridRow上位置処理
        /// </summary>
        private void GridRowMoveUp()
        {
            // Grid rows come in pairs, and moving up always lands on the second row of the
            // previous pair. For example, from row 4 or row 5 the target is 3.
            if (grdTWND.Enabled == true)
            {
                // The current cell is first synced to the first cell of the selected row, so
                // CurrentRow matches the selection before the step is worked out.
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                if (grdTWND.CurrentRow.Index % 2 == 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }
                else
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                }
                // Results of 0 or less are clamped to row 0. For example, from row 1 the step
                // gives -1, which becomes 0.
                if (!(nGrdRowIdx > 0))
                {
                    nGrdRowIdx = 0;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }

        /// <summary>
        /// GridRow下位置処理
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled == true)
            {
                // Moving down lands on the first row of the next pair. For example, from row 4 or
                // row 5 the target is 6.
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                if (grdTWND.CurrentRow.Index % 2 == 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                }
                else
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                }

                // 空白一行選択できないようにする
                if (!(nGrdRowIdx < grdTWND.RowCount - 1))
                {
                    // The target is clamped to the last row. For example, with RowCount 10 and the
                    // current row 8, the step gives 10, which becomes 9.
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }

    }
}
