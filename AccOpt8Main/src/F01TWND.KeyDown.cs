/*
 * Handles the keyboard and closing behaviour of this form, and fills its grid from the loaded
 * data. TWND_KeyDown maps each key to one of three things: moving the grid row, moving focus
 * around a fixed ring of six input controls, or the function-key handlers OnTWNDF1 to OnTWNDF12,
 * with copy, move and paste chosen from the captions on the F5 and F6 buttons. Dotimer_Tick blinks
 * the row that is waiting to be copied or moved, as long as the current row is a different one.
 * TWND_FormClosing can save the row being typed through F01T_BLL, then reloads lstData and copies
 * the state and window geometry into static fields on ADX8Dlg. DataToView writes lstData into the
 * existing grid rows, adds up the money column and appends one blank row after the data.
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

namespace AccOpt8Main
{
    public partial class F01TWND : Form
    {
        /// <summary>
        /// Runs in three stages for each key: Shift first, then Alt+F4, then a switch on KeyCode.
        /// The Shift stage is a separate if, so Shift+Tab or Shift+Enter changes the function bar
        /// and then also runs its own case below. Grid moves in the switch work by storing a target
        /// index in nGrdRowIdx and then calling grdTWND_SelectionChanged directly with a null event
        /// argument.
        /// </summary>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            // While txtMaxByteLengthSubTextBox has focus, Shift leaves the function bar unchanged,
            // so Shift combinations typed into that box do not switch bars.
            if (e.Shift)
            {
                if (txtMaxByteLengthSubTextBox.Focused)
                {
                    //Do nothing
                }
                else
                {
                    // The Shift bar is shown only when no paste is pending on F5 or F6 (caption
                    // "貼り付け") and F11 is not showing "元に戻す". Any of those captions keeps the
                    // current bar in place.
                    if (
                        (btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け") &&
                        (btnF11Disp.Text != "元に戻す")
                    )
                        Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                            btnF5Shift);
                }
            }

            // Alt+F4 is handled here before the switch, so the F4 case (OnTWNDF4) never sees it.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                Close();
            }
            else
            {
                switch (e.KeyCode)
                {
                    // Shift+Tab moves the grid target up one row. Plain Tab goes to
                    // GridRowMoveDown.
                    case Keys.Tab:
                        if (e.Shift)
                        {
                            if (grdTWND.Enabled == true)
                            {
                                // The current cell is reset to column 0 of the current row before
                                // the new target is computed.
                                nGrdRowIdx = grdTWND.CurrentRow.Index;
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                                // The target is the row above the current one. For example, on row
                                // 3 nGrdRowIdx becomes 2 before the selection handler runs.
                                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        else
                        {
                            GridRowMoveDown();
                        }

                        break;
                    // Without Ctrl, Up moves the grid target up one row, but only when the grid is
                    // enabled and lstData holds rows. The input-frame handling below then runs
                    // whether or not the grid moved.
                    case Keys.Up:
                        if (!e.Control)
                        {
                            if (grdTWND.Enabled == true)
                            {
                                if (lstData.Count > 0)
                                {
                                    // This repeats the Shift+Tab step: column 0 of the current
                                    // row, then a target of index minus 1.
                                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                                    grdTWND_SelectionChanged(grdTWND, null);
                                }
                            }
                        }

                        // In the input frame, Up never changes the value of a currency box,
                        // because the key press is suppressed. In a MaxByteLengthTextBox, an
                        // unmodified Up is also suppressed.
                        if (pnInputFrame.Enabled == true)
                        {
                            if (ActiveControl is CurrencyTextBox)
                            {
                                e.SuppressKeyPress = true;
                            }
                            else
                            {
                                if (txtMaxByteLengthSubTextBox.Focused)
                                {
                                    // Control.ModifierKeys reads the live keyboard state rather
                                    // than e.Modifiers, so the no-modifier test here means nothing
                                    // else is held down right now.
                                    if (Control.ModifierKeys == Keys.None)
                                    {
                                        // A plain Up collapses any selection in the sub text box
                                        // to its start. For example, with start 4 and length 3,
                                        // the caret ends at 4.
                                        txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                    }
                                    else if (e.Alt)
                                    {
                                        // Alt+Up while the sub box is visible sends focus back to
                                        // the control named in strLastFocusControl.
                                        if (txtMaxByteLengthSubTextBox.Visible)
                                        {
                                            // Controls.Find with searchAllChildren true searches
                                            // nested panels by control name, and the first match
                                            // is taken.
                                            Controls.Find(strLastFocusControl, true)[0].Focus();
                                            // If bMaxByteLengthTextBoxIsChange is set, the
                                            // returning box gets its caret at position 0 with
                                            // nothing selected. Otherwise all of its text is
                                            // selected.
                                            if (bMaxByteLengthTextBoxIsChange)
                                            {
                                                ((MaxByteLengthTextBox) Controls.Find(strLastFocusControl, true)[0])
                                                    .SelectionStart = 0;
                                            }
                                            else
                                            {
                                                ((MaxByteLengthTextBox) Controls.Find(strLastFocusControl, true)[0])
                                                    .SelectAll();
                                            }
                                        }
                                        else
                                        {
                                        }
                                    }
                                    else
                                    {
                                    }
                                }
                                else if (ActiveControl is MaxByteLengthTextBox &&
                                         Control.ModifierKeys == Keys.None)
                                {
                                    // An unmodified Up is suppressed in a MaxByteLengthTextBox, so
                                    // it does not reach the text box.
                                    e.SuppressKeyPress = true;
                                }
                                else
                                {
                                }
                            }
                        }
                        else
                        {
                        }

                        break;
                    // Down mirrors Up, except that the grid move does not check lstData.Count and
                    // the target is the current index plus 1. For example, row 3 becomes 4.
                    case Keys.Down:
                        if (!e.Control)
                        {
                            if (grdTWND.Enabled == true)
                            {
                                // This is the same column-0 reset as in the Up case, before the
                                // target index is computed.
                                nGrdRowIdx = grdTWND.CurrentRow.Index;
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                                nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }

                        // The input-frame handling runs after the grid step, as it does for Up.
                        if (pnInputFrame.Enabled == true)
                        {
                            if (ActiveControl is CurrencyTextBox)
                            {
                                // Alt+Down in a currency box opens the calculator. Down is
                                // suppressed there in every case, so the value is never changed by
                                // the key.
                                if (Control.ModifierKeys == Keys.Alt)
                                    OpenCalculator();

                                e.SuppressKeyPress = true;
                            }
                            else
                            {
                                // This is checked before the Focused test so that Alt+Down can
                                // show and focus the sub text box again after it was hidden, when
                                // it was the last control to have focus.
                                if (strLastFocusControl == "txtMaxByteLengthSubTextBox" && e.Alt)
                                {
                                    txtMaxByteLengthSubTextBox.Visible = true;
                                    paneMaxLengthSubTextBox.Visible = true;
                                    txtMaxByteLengthSubTextBox.Focus();
                                }
                                else if (txtMaxByteLengthSubTextBox.Focused)
                                {
                                    if (Control.ModifierKeys == Keys.None)
                                    {
                                        // A plain Down collapses the selection to its end, at
                                        // start plus length. For example, start 2 with length 3
                                        // puts the caret at 5.
                                        txtMaxByteLengthSubTextBox.Select(
                                            txtMaxByteLengthSubTextBox.SelectionStart +
                                            txtMaxByteLengthSubTextBox.SelectionLength, 0);
                                    }
                                    else if (e.Alt)
                                    {
                                        // Alt+Down from inside the sub box returns focus the same
                                        // way as Alt+Up: caret at 0 if
                                        // bMaxByteLengthTextBoxIsChange is set, otherwise select
                                        // all.
                                        Controls.Find(strLastFocusControl, true)[0].Focus();
                                        if (bMaxByteLengthTextBoxIsChange)
                                        {
                                            ((MaxByteLengthTextBox) Controls.Find(strLastFocusControl, true)[0])
                                                .SelectionStart = 0;
                                        }
                                        else
                                        {
                                            ((MaxByteLengthTextBox) Controls.Find(strLastFocusControl, true)[0])
                                                .SelectAll();
                                        }
                                    }
                                    else
                                    {
                                    }
                                }
                                else if (ActiveControl is MaxByteLengthTextBox &&
                                         Control.ModifierKeys == Keys.None)
                                {
                                    // This is the same suppression of a plain Down in a
                                    // MaxByteLengthTextBox as in the Up case.
                                    e.SuppressKeyPress = true;
                                }
                                else
                                {
                                }
                            }
                        }
                        else
                        {
                        }

                        break;
                    // With the input frame visible and no modifiers, Left moves focus backwards
                    // round a ring: Combo2, Combo1, Combo0, imText1, cTxtMoney, imText0, then back
                    // to Combo2. Each break leaves the whole switch, so GridRowMoveUp runs only
                    // when no focus hop happened.
                    case Keys.Left:
                        if (pnInputFrame.Visible == true)
                        {
                            if (Control.ModifierKeys == Keys.None)
                            {
                                if (ActiveControl is ComboBox)
                                {
                                    // Left is suppressed on any ComboBox so it cannot change the
                                    // combo's selected item, even when the combo is not one of the
                                    // three in the ring.
                                    e.SuppressKeyPress = true;
                                    if (Combo1.Focused == true)
                                    {
                                        Combo0.Focus();
                                        break;
                                    }
                                    else if (Combo2.Focused == true)
                                    {
                                        Combo1.Focus();
                                        break;
                                    }
                                    else if (Combo0.Focused == true)
                                    {
                                        imText1.Focus();
                                        break;
                                    }
                                }

                                if (ActiveControl is TextBox)
                                {
                                    // A text box is left only when its caret is at position 0, so
                                    // Left inside the text still moves the caret normally.
                                    if (((TextBox) ActiveControl).SelectionStart == 0)
                                    {
                                        if (cTxtMoney.Focused == true)
                                        {
                                            imText0.Focus();
                                            break;
                                        }
                                        else if (imText1.Focused == true)
                                        {
                                            cTxtMoney.Focus();
                                            break;
                                        }
                                        else if (imText0.Focused == true)
                                        {
                                            Combo2.Focus();
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Reached when the input frame is hidden, a modifier is held, or the
                        // focused control is not part of the ring.
                        GridRowMoveUp();
                        break;
                    // Right moves round the same ring in the other direction: Combo0, Combo1,
                    // Combo2, imText0, cTxtMoney, imText1, then back to Combo0. Every break skips
                    // GridRowMoveDown.
                    case Keys.Right:
                        if (pnInputFrame.Visible == true)
                        {
                            if (Control.ModifierKeys == Keys.None)
                            {
                                if (ActiveControl is ComboBox)
                                {
                                    // Right is suppressed on combos, for the same reason as Left.
                                    e.SuppressKeyPress = true;
                                    if (Combo2.Focused == true)
                                    {
                                        imText0.Focus();
                                        break;
                                    }
                                    else if (Combo0.Focused == true)
                                    {
                                        Combo1.Focus();
                                        break;
                                    }
                                    else if (Combo1.Focused == true)
                                    {
                                        Combo2.Focus();
                                        break;
                                    }
                                }

                                if (ActiveControl is TextBox)
                                {
                                    // A text box is left when its whole text is selected. Empty
                                    // text also passes, since a length of 0 equals a selection of
                                    // 0, so an empty box is left at once.
                                    if (((TextBox) ActiveControl).SelectionLength ==
                                        ((TextBox) ActiveControl).Text.Length)
                                    {
                                        if (imText1.Focused == true)
                                        {
                                            Combo0.Focus();
                                            break;
                                        }
                                        else if (cTxtMoney.Focused == true)
                                        {
                                            imText1.Focus();
                                            break;
                                        }
                                        else if (imText0.Focused == true)
                                        {
                                            cTxtMoney.Focus();
                                            break;
                                        }
                                    }
                                    else if (((TextBox) ActiveControl).SelectionStart ==
                                             ((TextBox) ActiveControl).Text.Length)
                                    {
                                        if (imText1.Focused == true)
                                        {
                                            Combo0.Focus();
                                            break;
                                        }
                                        else if (cTxtMoney.Focused == true)
                                        {
                                            imText1.Focus();
                                            break;
                                        }
                                        else if (imText0.Focused == true)
                                        {
                                            cTxtMoney.Focus();
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Reached when no focus hop happened, as with Left.
                        GridRowMoveDown();
                        break;
                    // The function keys, apart from F10, go straight to their OnTWNDF handlers,
                    // whatever the current mode.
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
                        // F10 applies input mode again if the input frame is visible, and
                        // otherwise applies display mode. The key press is then suppressed so it
                        // goes no further.
                        if (pnInputFrame.Visible)
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        else
                            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.F11:
                        OnTWNDF11();
                        break;
                    case Keys.F12:
                        OnTWNDF12();
                        break;
                    // Escape runs three independent checks, not an else-if chain. The first calls
                    // Close in display mode when F3 is enabled. TWND_FormClosing can still cancel
                    // that close.
                    case Keys.Escape:
                        if (btnF3Disp.Enabled == true && pnFunctionBarInput.Visible == false)
                            Close();
                        if (pnFunctionBarInput.Visible == true)
                        {
                            // Input is cancelled through the F11 input button, with bEscFrameInput
                            // set first, only when no combo list is open. While a list is open,
                            // Escape is left to the combo itself.
                            if (Combo1.DroppedDown == false && Combo0.DroppedDown == false &&
                                Combo2.DroppedDown == false)
                            {
                                bEscFrameInput = true;
                                btnF11Input.PerformClick();
                            }
                        }

                        // In display mode, Escape cancels a pending copy or move. It clears
                        // bCopyOrMove, stops the blink timer, unmasks the bar for whichever button
                        // shows "貼り付け", and repaints the grid background.
                        if (pnFunctionBarDisp.Visible == true)
                        {
                            bCopyOrMove = false;
                            Dotimer.Stop();
                            Dotimer.Enabled = false;

                            if (btnF5Disp.Text == "貼り付け")
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                            if (btnF6Disp.Text == "貼り付け")
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                            Common.SetGridBackground(grdTWND, 1);
                        }

                        break;
                    // Insert works only in display mode, where it clicks the F7 display button.
                    case Keys.Insert:
                        if (pnInputFrame.Visible == false)
                            btnF7Disp.PerformClick();
                        break;
                    case Keys.Home:
                        // Home and End do nothing here while the sub text box has focus, so they
                        // move its caret normally.
                        if (txtMaxByteLengthSubTextBox.Focused)
                        {
                        }
                        else if (e.Control)
                        {
                            // In input mode, Ctrl+Home goes to Combo0. The key is suppressed only
                            // when a combo already has focus, so that combo's selection stays
                            // where it is.
                            if (pnFunctionBarInput.Visible == true)
                            {
                                if (Combo0.Focused == true || Combo1.Focused == true || Combo2.Focused == true)
                                    e.SuppressKeyPress = true;
                                Combo0.Focus();
                            }
                            else if (grdInputControls.Visible == false)
                            {
                                // In display mode, with grdInputControls hidden, Ctrl+Home targets
                                // row 0. The selection is cleared before the handler is called.
                                nGrdRowIdx = 0;
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }

                        break;
                    case Keys.End:
                        if (txtMaxByteLengthSubTextBox.Focused)
                        {
                        }
                        else if (e.Control)
                        {
                            // Ctrl+End goes to imText1, the control just before Combo0 in the
                            // Left/Right ring. The same suppression rule as Ctrl+Home applies.
                            if (pnFunctionBarInput.Visible == true)
                            {
                                if (Combo0.Focused == true || Combo1.Focused == true || Combo2.Focused == true)
                                    e.SuppressKeyPress = true;
                                imText1.Focus();
                            }
                            else if (grdInputControls.Visible == false)
                            {
                                // Ctrl+End targets the last grid row. RowCount includes any row
                                // past the data rows, such as the blank row appended by
                                // DataToView.
                                nGrdRowIdx = grdTWND.RowCount - 1;
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }

                        break;
                    // Space opens or closes the list of whichever of the three combos has focus.
                    // Only one can have focus, so at most one of the three blocks acts.
                    case Keys.Space:
                        if (Combo0.Focused == true)
                        {
                            if (Combo0.DroppedDown == false)
                                Combo0.DroppedDown = true;
                            else
                                Combo0.DroppedDown = false;
                        }

                        if (Combo1.Focused == true)
                        {
                            if (Combo1.DroppedDown == false)
                                Combo1.DroppedDown = true;
                            else
                                Combo1.DroppedDown = false;
                        }

                        if (Combo2.Focused == true)
                        {
                            if (Combo2.DroppedDown == false)
                                Combo2.DroppedDown = true;
                            else
                                Combo2.DroppedDown = false;
                        }

                        break;
                    case Keys.Return:

                        // Enter is always suppressed, so the key itself never reaches the focused
                        // control.
                        e.SuppressKeyPress = true;

                        if (grdTWND.Enabled == true)
                        {
                            // If the current row index equals lstData.Count, the row is the one
                            // past the data, and OnTWNDF3 runs. Otherwise OnTWNDF2 runs. For
                            // example, with 5 data rows, row 5 goes to OnTWNDF3 and row 2 goes to
                            // OnTWNDF2.
                            int nCurRow = grdTWND.CurrentRow.Index;
                            if (nCurRow == lstData.Count)
                                OnTWNDF3();
                            else
                                OnTWNDF2();

                            InputControls_SizeChange();
                        }
                        else if (pnInputFrame.Visible)
                        {
                            // In input mode, Enter first applies input mode again, then moves
                            // focus backwards or forwards.
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                            // This compares the whole KeyData, so only Shift+Enter matches
                            // exactly. Ctrl+Shift+Enter, for example, takes the forward branch.
                            if (e.KeyData == (Keys.Return | Keys.Shift))
                            {
                                // Shift+Enter moves the focus back
                                if (txtMaxByteLengthSubTextBox.Focused)
                                {
                                    // From the sub text box, focus goes back to the control named
                                    // in strLastFocusControl. The caret is then placed, at the sub
                                    // box's SelectionStart, in the control named in
                                    // strFocusBeforeLastFocusControl.
                                    Controls.Find(strLastFocusControl, true)[0].Focus();
                                    ((MaxByteLengthTextBox)
                                            Controls.Find(strFocusBeforeLastFocusControl, true)[0])
                                        .Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                }
                                else
                                {
                                    // Shift+Enter on imText1 calls OnTWNDF12 instead of moving
                                    // back.
                                    if (imText1.Name.Equals(ActiveControl.Name))
                                    {
                                        OnTWNDF12();
                                    }
                                    else
                                    {
                                        var parent = ((Control) sender);
                                        // Moves backwards, taking tab stops only, searching nested
                                        // controls and wrapping at the ends. The sender is cast to
                                        // Control for the call.
                                        parent.SelectNextControl(ActiveControl, false, true, true, true);
                                        parent.Focus();
                                    }
                                }
                            }
                            else
                            {
                                // When a combo's last item is selected, Enter opens the N020
                                // dialog for it. FormClosing treats that last item as one that
                                // still needs a new entry. Combo0, then Combo1, then Combo2 are
                                // checked, and only the first match is handled.
                                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                                {
                                    // The function bar is masked while the dialog is open and
                                    // unmasked after it, then focus moves forward.
                                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    // The combo field is passed by ref, so the dialog call can
                                    // replace the reference held in Combo0. The ID field and the
                                    // last-data string go with it.
                                    Common.ShowN020Dialog(ref Combo0, nCbxBankID, false, "金融機関名",
                                        strLastCbxBankData, 16);
                                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                    this.SelectNextControl(ActiveControl, true, true, true, true);
                                }
                                else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                                {
                                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支店名",
                                        strLastCbxBranchData, 16);
                                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                    this.SelectNextControl(ActiveControl, true, true, true, true);
                                }
                                else if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
                                {
                                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    Common.ShowN020Dialog(ref Combo2, nCbxKindID, false, "種類", strLastCbxKindData, 16);
                                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                    this.SelectNextControl(ActiveControl, true, true, true, true);
                                }
                                else
                                {
                                    // Otherwise focus moves forward through the tab stops,
                                    // wrapping at the end.
                                    Control parent = ((Control) sender);
                                    parent.SelectNextControl(ActiveControl, true, true, true, true);
                                    parent.Focus();
                                    // If the forward move lands on Combo0, OnTWNDF12 runs. This
                                    // mirrors Shift+Enter on imText1, which is the control before
                                    // Combo0 in the ring.
                                    if (Combo0.Focused)
                                    {
                                        OnTWNDF12();
                                    }
                                }
                            }
                        }

                        break;
                    case Keys.Delete:
                        // Delete calls OnTWNDF4 in every mode, including while a text box has
                        // focus.
                        OnTWNDF4();
                        break;
                    case Keys.C:
                        // Ctrl+C clicks F5 only in display mode and only while its caption is
                        // "コピー".
                        if (e.Control)
                            if (pnFunctionBarDisp.Visible == true)
                                if (btnF5Disp.Text == "コピー")
                                    btnF5Disp.PerformClick();
                        break;
                    case Keys.X:
                        // Ctrl+X clicks F6 only in display mode and only while its caption is
                        // "移動".
                        if (e.Control)
                            if (pnFunctionBarDisp.Visible == true)
                                if (btnF6Disp.Text == "移動")
                                    btnF6Disp.PerformClick();
                        break;
                    case Keys.V:
                        // Ctrl+V clicks whichever button shows "貼り付け", with F5 tried first.
                        if (e.Control && pnFunctionBarDisp.Visible == true)
                            if (btnF5Disp.Text == "貼り付け")
                                btnF5Disp.PerformClick();
                            else if (btnF6Disp.Text == "貼り付け")
                                btnF6Disp.PerformClick();
                            else
                            {
                            }

                        else
                        {
                        }

                        break;
                    // Top-row and number-pad digits share one case. Both are passed on as the
                    // NumPad code, so SetComboSelectedByKeyCode sees one code per digit. For
                    // example, D3 is passed as Keys.NumPad3. Only the focused combo is affected.
                    case Keys.D0:
                    case Keys.NumPad0:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo1);
                        break;
                    case Keys.D1:
                    case Keys.NumPad1:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo1);
                        break;
                    case Keys.D2:
                    case Keys.NumPad2:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo1);
                        break;
                    case Keys.D3:
                    case Keys.NumPad3:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo1);
                        break;
                    case Keys.D4:
                    case Keys.NumPad4:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo1);
                        break;
                    case Keys.D5:
                    case Keys.NumPad5:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo1);
                        break;
                    case Keys.D6:
                    case Keys.NumPad6:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo1);
                        break;
                    case Keys.D7:
                    case Keys.NumPad7:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo1);
                        break;
                    case Keys.D8:
                    case Keys.NumPad8:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo1);
                        break;
                    case Keys.D9:
                    case Keys.NumPad9:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo1);
                        break;
                    // A and Decimal are passed on to the focused combo in the same way as the
                    // digits.
                    case Keys.A:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo1);
                        break;
                    case Keys.Decimal:
                        if (Combo2.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo2);
                        if (Combo0.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
                        if (Combo1.Focused == true)
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo1);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Blinks the pending copy or move row. A value of -1 in nCopyOrMoveRow means there is no
        /// pending row, and there is no blink while the current row is the pending row itself.
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            DataGridView GridTWND = ((DataGridView) grdTWND);
            int nCurRow = GridTWND.CurrentRow.Index;
            if (nCopyOrMoveRow != -1 && nCurRow != nCopyOrMoveRow)
            {
                // Each tick flips bDoTimer and the row colour between objDoTimerColor and
                // objNormalColor. True means the highlight colour was the last one set.
                if (bDoTimer == true)
                {
                    bDoTimer = false;
                    GridTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objNormalColor;
                }
                else
                {
                    bDoTimer = true;
                    GridTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objDoTimerColor;
                }
            }
        }

        /// <summary>
        /// Records the close in ADX8Dlg. bClosedForm is set and bClosed is cleared at the start,
        /// and bClosed is set again on every path that cancels the close. The finally block runs on
        /// those early returns as well.
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;
                if (pnInputFrame.Visible == true)
                {
                    // Asks whether to save the row being typed, and only when the input frame is
                    // visible.
                    DialogResult objResult = MessageBox.Show(this, "入力中の内訳を登録しますか？",
                        ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                    if (objResult == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;
                        // Saving is refused while any combo is on its last item. The combos are
                        // checked in the order Combo2, Combo0, Combo1. Each refusal shows a
                        // message, cancels the close and returns.
                        if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            return;

                        }

                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            return;
                        }

                        if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            return;
                        }

                        // If CheckInputData fails, the close is cancelled without another message
                        // from this method.
                        if (CheckInputData() == false)
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }

                        F01T pData = GetTInputData();
                        int nCurRow = nGrdRowIdx;
                        // A row index equal to lstData.Count is the blank row past the data, so
                        // the entry is inserted with a line number from GetNewLineNo(0, row).
                        if (nCurRow == lstData.Count)
                        {
                            pData.F01T_LineNo = GetNewLineNo(0, nCurRow);
                            F01T_BLL.InsertData(pData);
                        }
                        else
                        {
                            // The last focused button decides the action. After F2 the existing
                            // row's line number is reused and that row is updated. After F7 a row
                            // is inserted.
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                pData.F01T_LineNo = lstData[nCurRow].F01T_LineNo;
                                F01T_BLL.UpdateByLineNo(pData);
                            }

                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                // For F7, nNewPosIdx 0 passes -1 to GetNewLineNo and 1 passes 1.
                                // Any other value leaves the line number unassigned here.
                                if (nNewPosIdx == 0)
                                    pData.F01T_LineNo = GetNewLineNo(-1, nCurRow);
                                else if (nNewPosIdx == 1)
                                    pData.F01T_LineNo = GetNewLineNo(1, nCurRow);
                                F01T_BLL.InsertData(pData);
                            }
                        }
                    }
                    else
                    {
                        // Answering No clears bChangeTable, but the assignment further down
                        // overwrites it whenever the close goes ahead.
                        ADX8Dlg.bChangeTable = false;
                    }
                }
                else
                {
                    // With no input in progress, lstData is reloaded unless nUtiwakeID is 1,
                    // bChangeTable is set from the row count, and the sort state is checked.
                    if (ADX8Dlg.nUtiwakeID != 1)
                    {
                        lstData = F01T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F01T");
                    }

                    ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;
                    SortResetCheck();
                }

                // This reload runs on every path that reaches it. When nUtiwakeID is 1, lstData is
                // not read again, so its count is the in-memory one.
                if (ADX8Dlg.nUtiwakeID != 1)
                {
                    lstData = F01T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F01T");
                }


                // The value bChangeTable has when the close goes ahead is set here: true when
                // lstData has at least one row.
                ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;
                // The form's position, size and window state are copied into ADX8Dlg fields.
                ADX8Dlg.nN010Top = this.Top;
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;
                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                // nUtiwakeID is used as a 1-based index, so ID 1 maps to lstKUIT[0]. KUIT_RecordNo
                // becomes 1 when lstData has rows and 0 when it is empty, even on a cancelled
                // close.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// Clamps the index into the grid's row range before selecting the row. For example, -1
        /// becomes 0, and 9 with 6 rows becomes 5. The grid is expected to hold at least one row.
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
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

        /// <summary>
        /// Copies lstData into the first lstData.Count grid rows by index, so those rows must
        /// already exist. Redraw is switched off while the cells are filled.
        /// </summary>
        private void DataToView()
        {
            int i = 0;

            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            DGVEnhancer.BeginInit(grdTWND);
            // The grid's own new-row placeholder is turned off. The blank row after the data is
            // added explicitly below.
            grdTWND.AllowUserToAddRows = false;
            for (i = 0; i < lstData.Count; i++)
            {
                grdTWND.Rows[i].Height = ADX8Dlg.objSysFont.Height + 6;
                grdTWND.Rows[i].Cells[0].Value = lstData[i].F01T_Bank;
                grdTWND.Rows[i].Cells[1].Value = lstData[i].F01T_Branch;
                grdTWND.Rows[i].Cells[2].Value = lstData[i].F01T_Kind;
                grdTWND.Rows[i].Cells[3].Value = lstData[i].F01T_Number;
                // A zero amount is shown as an empty cell. Other amounts use N0 grouping, so
                // 1234567 becomes "1,234,567" with the current culture's separator.
                if (lstData[i].F01T_Money != 0)
                    grdTWND.Rows[i].Cells[4].Value = string.Format("{0:N0}", lstData[i].F01T_Money);
                else
                    grdTWND.Rows[i].Cells[4].Value = string.Empty;
                grdTWND.Rows[i].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[i].Cells[5].Value = lstData[i].F01T_Tekiyo;
                // The amount is added onto nTotalValue. It is not reset in this method, so the
                // total builds on whatever value the field already held.
                nTotalValue += lstData[i].F01T_Money;
            }

            // One blank row is appended only when the grid holds exactly the data rows.
            // SetGridNewRow then receives the blank row's index. For example, with 4 data rows
            // that index is 4.
            if (grdTWND.Rows.Count == lstData.Count)
                grdTWND.Rows.Add();
            int nNum = lstData.Count;
            SetGridNewRow(nNum);
            // Redraw is switched back on before EndInit, and then the row background and the
            // input-control sizes are refreshed.
            DGVEnhancer.SetRedraw(grdTWND, true);
            DGVEnhancer.EndInit(grdTWND);
            Common.SetGridBackground(grdTWND, 1);
            InputControls_SizeChange();
        }
    }
}
