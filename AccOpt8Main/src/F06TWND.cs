/*
 * Drives a Windows Forms screen that lists F06T records in grdTWND and edits one record at a time
 * in an input panel: a kind combo, item text, volume, price, money and a remark text. TWND_KeyDown
 * maps keys to grid row moves, to focus moves across the input fields, to OnTWNDFn handlers, and
 * to copy, move and paste actions. grdTWND_SelectionChanged turns the shared row index nGrdRowIdx
 * into the grid selection and the function bar mask. DataToView fills the grid from lstData and
 * adds a trailing blank row whose index equals lstData.Count, which the Enter and closing handlers
 * treat as the slot for a new record. On closing, a pending entry can be inserted or updated
 * through F06T_BLL, and the record count and window placement are written back to ADX8Dlg.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using AccOpt8Main.Properties;

namespace AccOpt8Main
{
    public partial class F06TWND : Form
    {
        #region "F06TWND イベント"
        /// <summary>
        /// Central key handler. Each branch moves the grid row, moves focus, or hands off to an
        /// OnTWNDFn handler. Setting e.SuppressKeyPress keeps the focused control from also acting
        /// on the key.
        /// </summary>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift alone switches the function bar to its shift layout. This is skipped while the
            // sub text box has focus, and while a paste or undo step is pending, which the F5, F6
            // and F11 captions signal ("貼り付け" for paste, "元に戻す" for undo).
            if (e.Shift && !txtMaxByteLengthSubTextBox.Focused)
            {
                if (btnF5Disp.Text != @"貼り付け" && btnF6Disp.Text != @"貼り付け" && btnF11Disp.Text != @"元に戻す")
                {
                    Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                }
            }

            // Alt+F4 returns here so the F4 case below, which calls OnTWNDF4, does not also run.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                Close();
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Tab:
                    // Shift+Tab moves the grid one row up the same way the Up key does; plain Tab
                    // hands off to GridRowMoveDown.
                    if (e.Shift)
                    {
                        if (grdTWND.Enabled)
                        {
                            // A row move first puts the current cell in column 0 of the current
                            // row, then stores the target index in nGrdRowIdx.
                            // grdTWND_SelectionChanged is called directly with a null argument
                            // because it reads nGrdRowIdx, not the grid's current row. From row 0
                            // the target is -1, which SetSelectedRow clamps back to 0.
                            nGrdRowIdx = grdTWND.CurrentRow.Index;
                            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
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
                    if (!e.Control)
                    {
                        // Up moves the row only when data rows exist; with an empty lstData the
                        // only grid row is the blank new-entry row.
                        if (grdTWND.Enabled && lstData.Count > 0)
                        {
                            nGrdRowIdx = grdTWND.CurrentRow.Index;
                            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                            nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }

                    // From here Up is handled per focused control, and only while the input frame
                    // is enabled. A focused CurrencyTextBox swallows the key and leaves the
                    // switch.
                    if (!pnInputFrame.Enabled)
                    {
                    }
                    else if (ActiveControl is CurrencyTextBox)
                    {
                        e.SuppressKeyPress = true;
                        break;
                    }
                    else if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        // In the sub text box, plain Up collapses any selection to its start, so a
                        // selection from 3 to 7 leaves the caret at 3.
                        if (ModifierKeys == Keys.None)
                        {
                            txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        }
                        else if (e.Alt)
                        {
                            // Alt+Up leaves the sub text box by returning focus to the control
                            // named in strLastFocusControl. If bMaxByteLengthTextBoxIsChange is
                            // set, that control's caret goes to 0; otherwise its whole text is
                            // selected.
                            if (txtMaxByteLengthSubTextBox.Visible)
                            {
                                Controls.Find(strLastFocusControl, true)[0].Focus();
                                if (bMaxByteLengthTextBoxIsChange)
                                {
                                    ((MaxByteLengthTextBox)(Controls.Find(strLastFocusControl, true)[0])).SelectionStart = 0;
                                }
                                else
                                {
                                    ((MaxByteLengthTextBox)(Controls.Find(strLastFocusControl, true)[0])).SelectAll();
                                }
                            }
                            else
                            {
                                ;
                            }
                        }
                        else
                        {
                            ;
                        }
                    }
                    else if (ActiveControl is MaxByteLengthTextBox)
                    {
                        // A MaxByteLengthTextBox swallows an unmodified Up so the key does not
                        // move the caret inside it.
                        if (ModifierKeys == Keys.None)
                        {
                            e.SuppressKeyPress = true;
                        }
                        else
                        {
                            ;
                        }
                    }
                    else
                    {
                        ;
                    }
                    break;
                case Keys.Down:

                    // Down mirrors Up but adds 1 to the row index. A target past the last row is
                    // clamped by SetSelectedRow to RowCount - 1. Unlike Up, this step does not
                    // check lstData.Count.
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

                    if (!pnInputFrame.Enabled)
                    {
                    }
                    else if (ActiveControl is CurrencyTextBox)
                    {
                        // Alt+Down in a CurrencyTextBox opens the calculator, and the key is
                        // swallowed either way.
                        if (ModifierKeys == Keys.Alt)
                        {
                            OpenCalculator();
                        }
                        e.SuppressKeyPress = true;
                        break;
                    }
                    else if (ActiveControl is FloatTextBox)
                    {
                        // A FloatTextBox also opens the calculator on Alt+Down. Here the key is
                        // not suppressed, and the branches below are skipped.
                        if (ModifierKeys == Keys.Alt)
                        {
                            OpenCalculator();
                        }
                        else
                        {
                            ;
                        }
                    }
                    else if (strLastFocusControl == "txtMaxByteLengthSubTextBox" &&  e.Alt)
                    {
                        txtMaxByteLengthSubTextBox.Visible = true;
                        paneMaxLengthSubTextBox.Visible = true;
                        txtMaxByteLengthSubTextBox.Focus();
                    }
                    else if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        // Plain Down in the sub text box collapses the selection to its end: start
                        // 3 with length 4 leaves the caret at 7.
                        if (ModifierKeys == Keys.None)
                        {
                            txtMaxByteLengthSubTextBox.Select(
                                txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength,
                                0);
                        }
                        else if (e.Alt)
                        {
                            // Alt+Down leaves the sub text box the same way Alt+Up does.
                            Controls.Find(strLastFocusControl, true)[0].Focus();
                            if (bMaxByteLengthTextBoxIsChange)
                            {
                                ((MaxByteLengthTextBox)(Controls.Find(strLastFocusControl, true)[0])).SelectionStart = 0;
                            }
                            else
                            {
                                ((MaxByteLengthTextBox)(Controls.Find(strLastFocusControl, true)[0])).SelectAll();
                            }
                        }
                        else
                        {
                            ;
                        }
                    }
                    else if (ActiveControl is MaxByteLengthTextBox)
                    {
                        if (ModifierKeys == Keys.None)
                        {
                            e.SuppressKeyPress = true;
                        }
                        else
                        {
                            ;
                        }
                    }
                    else
                    {
                        ;
                    }
                    break;
                case Keys.Left:
                    // Left and Right walk focus around the input fields in a fixed ring, and only
                    // with no modifier keys held. Rightward the order is Combo0, imText0,
                    // fTxtVolume, fTxtPrice, cTxtMoney, imText1, then back to Combo0; leftward it
                    // is the reverse.
                    if (pnInputFrame.Visible && ModifierKeys == Keys.None)
                    {
                        if (ActiveControl is ComboBox)
                        {
                            // The combo swallows Left so its selection does not change; from
                            // Combo0, focus wraps to imText1.
                            e.SuppressKeyPress = true;
                            if (Combo0.Focused)
                            {
                                imText1.Focus();
                                break;
                            }
                        }
                        if (ActiveControl is TextBox)
                        {
                            // A text box passes focus left only when the caret sits at position 0.
                            // Otherwise Left still moves the caret within its text.
                            if (((TextBox)ActiveControl).SelectionStart == 0)
                            {
                                if (imText1.Focused)
                                {
                                    cTxtMoney.Focus();
                                    break;
                                }
                                if (cTxtMoney.Focused)
                                {
                                    fTxtPrice.Focus();
                                    break;
                                }
                                if (fTxtPrice.Focused)
                                {
                                    fTxtVolume.Focus();
                                    break;
                                }
                                if (fTxtVolume.Focused)
                                {
                                    imText0.Focus();
                                    break;
                                }
                                if (imText0.Focused)
                                {
                                    Combo0.Focus();
                                    break;
                                }
                            }
                        }
                    }
                    // Every focus move above breaks out of the switch. When none applies,
                    // including whenever the input panel is hidden, Left falls through to
                    // GridRowMoveUp.
                    GridRowMoveUp();
                    break;
                case Keys.Right:
                    if (pnInputFrame.Visible && ModifierKeys == Keys.None)
                    {
                        if (ActiveControl is ComboBox)
                        {
                            e.SuppressKeyPress = true;
                            if (Combo0.Focused)
                            {
                                imText0.Focus();
                                break;
                            }
                        }
                        // A text box passes focus right only when all its text is selected or the
                        // caret is at the end. For the text "123" that means SelectionLength 3 or
                        // SelectionStart 3.
                        if (ActiveControl is TextBox && (((TextBox)ActiveControl).SelectionLength == ((TextBox)ActiveControl).Text.Length
                             || ((TextBox)ActiveControl).SelectionStart == ((TextBox)ActiveControl).Text.Length))
                        {
                            if (imText0.Focused)
                            {
                                fTxtVolume.Focus();
                                break;
                            }
                            if (fTxtVolume.Focused)
                            {
                                fTxtPrice.Focus();
                                break;
                            }
                            if (fTxtPrice.Focused)
                            {
                                cTxtMoney.Focus();
                                break;
                            }
                            if (cTxtMoney.Focused)
                            {
                                imText1.Focus();
                                break;
                            }
                            if (imText1.Focused)
                            {
                                Combo0.Focus();
                                break;
                            }
                        }
                    }
                    // As with Left, Right reaches GridRowMoveDown only when no focus move was
                    // made.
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
                    // F10 calls Common.SetInputMode when the input frame is visible and
                    // Common.SetDispMode otherwise, passing both the same panels, grid, label and
                    // total frame. The key is suppressed so the focused control does not also get
                    // it.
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
                    // Escape closes the form only from display mode with F3 enabled.
                    // TWND_FormClosing may still cancel that close, so the checks below run in
                    // every case.
                    if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                    {
                        Close();
                    }
                    if (pnFunctionBarInput.Visible && !Combo0.DroppedDown)
                    {
                        // In input mode, bEscFrameInput is set before the F11 input button is
                        // clicked, so that click's handler can see it came from Escape. While the
                        // combo dropdown is open, Escape is left to the combo.
                        bEscFrameInput = true;
                        btnF11Input.PerformClick();
                    }

                    if (pnFunctionBarDisp.Visible)
                    {
                        // In display mode, Escape cancels a pending copy or move. It clears the
                        // flag, stops the blinking timer, lifts the F5 or F6 mask if that caption
                        // still reads paste, and resets the grid background.
                        bCopyOrMove = false;
                        Dotimer.Stop();
                        Dotimer.Enabled = false;
                        if (btnF5Disp.Text == @"貼り付け")
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                        }
                        if (btnF6Disp.Text == @"貼り付け")
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                        }
                        Common.SetGridBackground(grdTWND, 1);
                    }
                    break;
                case Keys.Insert:
                    if (!pnInputFrame.Visible)
                    {
                        // Insert clicks F7 only while the input frame is hidden.
                        btnF7Disp.PerformClick();
                    }
                    break;
                case Keys.Home:
                    // Home and End are left to the sub text box while it has focus.
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        break;
                    }
                    // Ctrl+Home goes to the first input field in input mode and to grid row 0
                    // otherwise. When Combo0 already has focus, the key is suppressed so the combo
                    // does not also act on it.
                    if (e.Control)
                    {
                        if (pnFunctionBarInput.Visible)
                        {
                            if (Combo0.Focused)
                            {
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
                            // Ctrl+End goes to imText1 with its text selected in input mode.
                            // Otherwise it goes to the last grid row, which after DataToView is
                            // the blank new-entry row.
                            imText1.Focus();
                            imText1.SelectAll();
                        }
                        else if (!grdInputControls.Visible)
                        {
                            nGrdRowIdx = grdTWND.RowCount - 1;
                            grdTWND.ClearSelection();
                            grdTWND_SelectionChanged(grdTWND, null);
                        }

                    }
                    break;
                case Keys.Space:
                    // Space toggles the Combo0 dropdown while Combo0 has focus.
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
                case Keys.Return:
                    // Enter is always suppressed, so no focused control receives it.
                    e.SuppressKeyPress = true;

                    if (grdTWND.Enabled)
                    {
                        var rowIndex = grdTWND.CurrentRow.Index;
                        // Enter on the trailing blank row calls OnTWNDF3; that row's index equals
                        // lstData.Count, e.g. row 3 with three records. Any other row calls
                        // OnTWNDF2. The input controls are then resized.
                        if (rowIndex == lstData.Count)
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
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                        // This key data is Shift+Enter: Keys.Return is 13, which is LButton (1),
                        // MButton (4) and Back (8) combined. Shift+Enter moves focus backwards.
                        if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift))
                        {
                            if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                // Shift+Enter from the sub text box returns focus to
                                // strLastFocusControl. It also puts the caret of the control named
                                // by strFocusBeforeLastFocusControl at the sub text box's caret
                                // position.
                                Controls.Find(strLastFocusControl, true)[0].Focus();
                                ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0])
                                    .Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                break;
                            }
                            // Shift+Enter on imText1 calls OnTWNDF12 instead of moving back.
                            // Anywhere else, focus goes to the previous control, wrapping around.
                            if (ActiveControl.Name.Equals(imText1.Name))
                            {
                                OnTWNDF12();
                            }
                            else
                            {
                                Control control = (Control)sender;
                                control.SelectNextControl(this.ActiveControl, false, true, true, true);
                                control.Focus();
                            }
                            break;
                        }

                        // Selecting the last combo item opens Common.ShowN020Dialog for the "科目"
                        // list, with the function bar masked while the dialog is open. Focus then
                        // moves to the next control.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                            SelectNextControl(this.ActiveControl, true, true, true, true);
                            break;
                        }
                        {
                            // Plain Enter moves focus to the next control, wrapping around. If
                            // focus lands on Combo0 afterwards, OnTWNDF12 is called, so Enter that
                            // reaches the first field triggers F12.
                            Control control = (Control)sender;
                            control.SelectNextControl(this.ActiveControl, true, true, true, true);
                            control.Focus();
                            if (Combo0.Focused)
                            {
                                OnTWNDF12();
                            }
                        }

                    }
                    break;
                case Keys.Delete:
                    // Delete goes through the same handler as F4.
                    OnTWNDF4();
                    break;
                case Keys.C:
                    if (e.Control)
                    {
                        // Ctrl+C and Ctrl+X click the F5 or F6 display button only while its
                        // caption reads copy ("コピー") or move ("移動"). They can therefore start a
                        // copy or move but never paste.
                        if (pnFunctionBarDisp.Visible && btnF5Disp.Text == @"コピー")
                        {
                            btnF5Disp.PerformClick();
                        }
                    }
                    break;
                case Keys.X:
                    if (e.Control)
                    {
                        if (pnFunctionBarDisp.Visible && btnF6Disp.Text == @"移動")
                        {
                            btnF6Disp.PerformClick();
                        }
                    }
                    break;
                case Keys.V:
                    if (e.Control && pnFunctionBarDisp.Visible)
                    {
                        // Ctrl+V clicks whichever of F5 or F6 currently shows the paste caption,
                        // checking F5 first.
                        if (btnF5Disp.Text == @"貼り付け")
                        {
                            btnF5Disp.PerformClick();
                        }
                        else if (btnF6Disp.Text == @"貼り付け")
                        {
                            btnF6Disp.PerformClick();
                        }
                        else
                        {
                            ;
                        }
                    }
                    else
                    {
                        ;
                    }
                    break;
                case Keys.D0:
                case Keys.NumPad0:
                    // Digit keys from the main row and the keypad map to the same NumPad code, so
                    // Common.SetComboSelectedByKeyCode sees one code per digit. They act only
                    // while Combo0 has focus.
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                    }
                    break;
                case Keys.D1:
                case Keys.NumPad1:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                    }
                    break;
                case Keys.D2:
                case Keys.NumPad2:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                    }
                    break;
                case Keys.D3:
                case Keys.NumPad3:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                    }
                    break;
                case Keys.D4:
                case Keys.NumPad4:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                    }
                    break;
                case Keys.D5:
                case Keys.NumPad5:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                    }
                    break;
                case Keys.D6:
                case Keys.NumPad6:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                    }
                    break;
                case Keys.D7:
                case Keys.NumPad7:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                    }
                    break;
                case Keys.D8:
                case Keys.NumPad8:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                    }
                    break;
                case Keys.D9:
                case Keys.NumPad9:
                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                    }
                    break;
                // A and the decimal key are passed unchanged to the same helper, again only while
                // Combo0 has focus.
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
        /// <summary>
        /// Makes the copy or move source row blink: each tick flips bDoTimer and swaps the row
        /// color between the normal and timer colors. Nothing changes while nCopyOrMoveRow is -1 or
        /// the current row is the source row.
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            int row = grdTWND.CurrentRow.Index;
            if (nCopyOrMoveRow != -1 && row != nCopyOrMoveRow)
            {
                if (bDoTimer)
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
        /// <summary>
        /// Closing writes state back to ADX8Dlg. bClosedForm marks the close, and bClosed becomes
        /// true only on the paths that cancel it.
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;

                if (pnInputFrame.Visible)
                {
                    // With the input panel open, the user is asked whether to register the entry
                    // being typed. No leaves bChangeTable false and saves nothing.
                    var vQResult = MessageBox.Show(this, @"入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (vQResult == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;
                        // Saving with the last combo item selected is refused with a message
                        // asking for a new combo item. A failed CheckInputData also cancels the
                        // close.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, @"コンボボックスに新規項目を設定してください。",
                                ADX8Dlg.strPROGRNAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            return;
                        }

                        if (!CheckInputData())
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }
                        var fT06 = GetTInputData();
                        int nCurRow = nGrdRowIdx;
                        // A row index equal to lstData.Count is the blank new row, so the entry is
                        // inserted with a line number from GetNewLineNo(0, nCurRow).
                        if (nCurRow == lstData.Count)
                        {
                            fT06.F06T_LineNo = GetNewLineNo(0, nCurRow);
                            F06T_BLL.InsertData(fT06);
                        }
                        else
                        {
                            // For an existing row, strLastFocusButton tells which action opened
                            // the entry. F2 updates the record under its existing line number. F7
                            // inserts a new record numbered by GetNewLineNo(-1, nCurRow) when
                            // nNewPosIdx is 0, or GetNewLineNo(1, nCurRow) when it is 1.
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                fT06.F06T_LineNo = lstData[nCurRow].F06T_LineNo;
                                F06T_BLL.UpdateByLineNo(fT06);
                            }

                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                if (nNewPosIdx == 0)
                                {
                                    fT06.F06T_LineNo = GetNewLineNo(-1, nCurRow);
                                }
                                else
                                {
                                    if (nNewPosIdx == 1)
                                    {
                                        fT06.F06T_LineNo = GetNewLineNo(1, nCurRow);
                                    }
                                }
                                F06T_BLL.InsertData(fT06);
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
                    // With no entry open, the list is reloaded from the F06T table unless
                    // nUtiwakeID is 6. bChangeTable becomes true exactly when records exist, and
                    // then SortResetCheck runs.
                    if (ADX8Dlg.nUtiwakeID != 6)
                    {
                        lstData = F06T_BLL.GetDataByTableName(
                            ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, @"F06T");
                    }
                    ADX8Dlg.bChangeTable = (lstData.Count > 0 ? 1 : 0) != 0;
                    SortResetCheck();
                }

                // The reload and the bChangeTable update run again after either branch, so they
                // reflect any insert or update just made. The window position, size and state are
                // then copied into ADX8Dlg.
                if (ADX8Dlg.nUtiwakeID != 6)
                {
                    lstData = F06T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, @"F06T");
                }
                ADX8Dlg.bChangeTable = (lstData.Count > 0 ? 1 : 0) != 0;
                ADX8Dlg.nN010Top = Top;
                ADX8Dlg.nN010Left = Left;
                ADX8Dlg.nN010Width = Width;
                ADX8Dlg.nN010Height = Height;
                ADX8Dlg.formWindowState = WindowState;

            }
            finally
            {
                // This finally block runs even when a return above cancels the close. It sets
                // KUIT_RecordNo of the ADX8Dlg.lstKUIT entry at nUtiwakeID - 1 (index 5 for id 6)
                // to 1 when lstData holds records and 0 otherwise.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }

        }
        #endregion

        #region "F06TWND メソッド"
        /// <summary>
        /// Selects the grid row at nCurRow after clamping it into 0..RowCount-1: with 5 rows, -1
        /// becomes 0 and 7 becomes 4. The grid must hold at least one row.
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
            if (nCurRow < 0 || nCurRow >= grdTWND.RowCount)
            {
                if (nCurRow < 0)
                {
                    nCurRow = 0;
                }

                if (nCurRow >= grdTWND.RowCount)
                {
                    nCurRow = grdTWND.RowCount - 1;
                }
            }

            grdTWND.Rows[nCurRow].Selected = true;
        }

        /// <summary>
        /// Fills grdTWND from lstData with redraw suppressed until SetRedraw(true). The grid must
        /// already contain at least lstData.Count rows, because the loop indexes existing rows
        /// instead of adding them.
        /// </summary>
        private void DataToView()
        {
            int i = 0;

            #region DoubleBuffering -フリッカー・チラつき対策
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            #endregion

            #region Refresh -描画の抑制
            DGVEnhancer.SetRedraw(grdTWND, false);
            #endregion
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            DGVEnhancer.BeginInit(grdTWND);
            // AllowUserToAddRows is turned off so the grid adds no automatic row; the blank entry
            // row is added explicitly below.
            grdTWND.AllowUserToAddRows = false;

            i = 0;

            for (i = 0; i < lstData.Count; i++)
            {
                // Row height is the system font height plus 6 pixels.
                grdTWND.Rows[i].Height = ADX8Dlg.objSysFont.Height + 6;
                // Column 0 shows the check image when F06T_LastIndex is set and an empty text cell
                // otherwise. The cell itself is replaced, not just its value.
                if (lstData[i].F06T_LastIndex)
                {
                    Common.SetGridCell(grdTWND.Rows[i], 0, new DataGridViewImageCell { Value = Resources.check});
                }
                else
                {
                    Common.SetGridCell(grdTWND.Rows[i], 0, new DataGridViewTextBoxCell {Value = null});
                }
                grdTWND.Rows[i].Cells[1].Value = lstData[i].F06T_Kind;
                grdTWND.Rows[i].Cells[2].Value = lstData[i].F06T_Item;
                // Zero amounts show as blank cells. Volume and price use N2 and money uses N0, so
                // with comma grouping 1234.5 shows as 1,234.50 and 1234567 as 1,234,567.
                if ((lstData[i].F06T_Volume != 0))
                {
                    grdTWND.Rows[i].Cells[3].Value = String.Format("{0:N2}", lstData[i].F06T_Volume);
                }
                else
                {
                    grdTWND.Rows[i].Cells[3].Value = string.Empty;
                }
                grdTWND.Rows[i].Cells[3].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
                if ((lstData[i].F06T_Price != 0))
                {
                    grdTWND.Rows[i].Cells[4].Value = String.Format("{0:N2}", lstData[i].F06T_Price);
                }
                else
                {
                    grdTWND.Rows[i].Cells[4].Value = string.Empty;
                }
                grdTWND.Rows[i].Cells[4].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
                if ((lstData[i].F06T_Money != 0))
                {
                    grdTWND.Rows[i].Cells[5].Value = String.Format("{0:N0}", lstData[i].F06T_Money);
                }
                else
                {
                    grdTWND.Rows[i].Cells[5].Value = string.Empty;
                }
                grdTWND.Rows[i].Cells[5].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
                grdTWND.Rows[i].Cells[6].Value = lstData[i].F06T_Tekiyo;
                // Each record's money is added onto nTotalValue as it stands when the method
                // starts.
                nTotalValue = nTotalValue + lstData[i].F06T_Money;
            }

            // When the grid has exactly one row per record, one more row is added. Its index
            // equals lstData.Count, and it serves as the new-entry row for Enter and for closing.
            if (grdTWND.Rows.Count == lstData.Count)
            {
                grdTWND.Rows.Add();
            }
            int v = lstData.Count;
            SetGridNewRow(v);
            //コントロール再描画
            DGVEnhancer.SetRedraw(grdTWND,true);
            DGVEnhancer.EndInit(grdTWND);

            Common.SetGridBackground(grdTWND, 1);

            InputControls_SizeChange();


        }

        /// <summary>
        /// Reads nGrdRowIdx, not the grid's current row, so callers must set nGrdRowIdx first. It
        /// selects that row and sets the function bar mask, with later SetMaskFunctionBar calls
        /// adjusting what earlier ones set.
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            int nCurIdx = nGrdRowIdx;
            SetSelectedRow(nCurIdx);

            // The base mask depends on whether any data exists. After that, the blank new row
            // (index ≥ lstData.Count) gets SelectMaskMode, while a data row re-enables F9 and F11
            // and gets SelectUnMaskMode.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }
            if (nCurIdx >= lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else
            {
                if (!btnF9Disp.Enabled)
                {
                    btnF9Disp.Enabled = true;
                }

                if (!btnF11Disp.Enabled)
                {
                    btnF11Disp.Enabled = true;
                }
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }

            // A pending paste, shown by the paste caption on F5 or F6, has its copy or move mask
            // reapplied last, so a row change does not lift it.
            if (btnF5Disp.Text == @"貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
            }

            if (btnF6Disp.Text == @"貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
            }

            // The blinking timer runs only while bCopyOrMove marks a pending copy or move.
            if (bCopyOrMove)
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

        /// <summary>
        /// Loads record nCurRow into the input controls and focuses Combo0. For the blank new row,
        /// the controls are cleared through InitInputData instead.
        /// </summary>
        private void SetCurRowInputData(int nCurRow)
        {
            if (nCurRow < lstData.Count)
            {
                // The check picture and bHokaCheck mirror F06T_LastIndex.
                if (lstData[nCurRow].F06T_LastIndex)
                {
                    ptbxHoka.Image = Resources.check;
                    bHokaCheck = true;
                }
                else
                {
                    ptbxHoka.Image = null;
                    bHokaCheck = false;
                }
                Combo0.Focus();

                // An empty kind selects combo item 0. A stored kind not found in the list makes
                // Common.InsertOldCbxData rebuild the data source with that kind. The item at
                // Count - 2, just before the last item that Enter treats as the dialog entry, is
                // then selected.
                if (string.IsNullOrEmpty(lstData[nCurRow].F06T_Kind))
                {
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F06T_Kind);

                    if (Combo0.SelectedIndex == -1)
                    {
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F06T_Kind);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    // Both kind strings take the stored kind; strLastCbxKindData is the one passed
                    // to the kind dialog on Enter.
                    strCurrentCbxKindData = lstData[nCurRow].F06T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F06T_Kind;
                }

                // Item and remark texts drop trailing spaces, and an empty item becomes null.
                // Volume and price get the N2 float format before their text is set.
                imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F06T_Item) ? null : lstData[nCurRow].F06T_Item.TrimEnd();
                fTxtVolume.FORMAT_FLOAT = @"{0:N2}";
                fTxtVolume.Text = lstData[nCurRow].F06T_Volume.ToString();
                fTxtPrice.FORMAT_FLOAT = @"{0:N2}";
                fTxtPrice.Text = lstData[nCurRow].F06T_Price.ToString();
                cTxtMoney.Text = lstData[nCurRow].F06T_Money.ToString();
                imText1.Text = lstData[nCurRow].F06T_Tekiyo.TrimEnd();
            }
            else
            {
                InitInputData();
            }
        }
        /// <summary>
        /// Queues an Enter keystroke, so a double-click gets the same handling as pressing Enter.
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// Deletes the record at nCurIdx from the database by its F06T_KDAT_No, F06T_KUIT_UtiwakeID
        /// and F06T_LineNo, then removes the matching grid row. A negative index is treated as 0.
        /// </summary>
        private void DeleteGridData(int nCurIdx)
        {
            if (nCurIdx < 0)
            {
                nCurIdx = 0;
            }

            F06T_BLL.DeleteByLineNo(lstData[nCurIdx].F06T_KDAT_No, lstData[nCurIdx].F06T_KUIT_UtiwakeID,
                lstData[nCurIdx].F06T_LineNo);

            // The loop runs exactly once, removing one grid row.
            for (int irRow = 0; irRow < 1; irRow++)
            {
                grdTWND.Rows.RemoveAt(nCurIdx);
            }

            // lstData is not changed here, so when nCurIdx equals its count, the selection moves
            // to index lstData.Count - 1.
            if (nCurIdx == lstData.Count)
            {
                SetSelectedRow(lstData.Count - 1);
            }
        }
        #endregion
    }
}
