/*
 * Routes keyboard input for the F16TWND form. TWND_KeyDown looks at which function bar panel is
 * visible and which field has focus, then either moves focus between the input fields, moves the
 * grid selection, toggles a combo list or starts a function-key action. TWND_KeyUp restores the
 * normal bar once Shift is no longer held. Function keys and several shortcuts do not act
 * directly: they go through the OnTWNDF helpers, which call PerformClick on the F-button of
 * whichever bar (display, input or shift) is visible, so the button handlers hold the real work.
 * The copy, move and paste state used by the shortcuts is read from the captions of btnF5Disp and
 * btnF6Disp, so those captions must stay in step with the button handlers.
 */
using AccOpt8Main.Define;
using System;
using System.Windows.Forms;

namespace AccOpt8Main
{
    public partial class F16TWND : Form
    {
        #region KeyDown event
        /// <summary>
        /// KeyDown event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            // Holding Shift swaps in the shift function bar, but only when the sub text box does
            // not have focus and nothing is pending. Pending means a caption of 貼り付け (paste) on
            // btnF5Disp or btnF6Disp, or 元に戻す (undo) on btnF11Disp; in those cases the current bar
            // stays as it is. This check runs for every key pressed with Shift, before the switch
            // below, and TWND_KeyUp reverses it when a key is released without Shift.
            if (e.Shift)
            {
                if (!txtMaxByteLengthSubTextBox.Focused)
                {
                    if (btnF5Disp.Text != "貼り付け")
                    {
                        if (btnF6Disp.Text != "貼り付け")
                        {
                            if (btnF11Disp.Text != "元に戻す")
                            {
                                // SetShiftMode is given btnF5Shift along with the panels; OnTWNDF5
                                // and OnTWNDF8 reach btnF5Shift and btnF8Shift only while this
                                // shift bar is visible.
                                Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                            }
                        }
                    }
                }
            }

            // Alt+F4 is handled here and closes the form directly. Because the switch sits in the
            // else branch, Alt+F4 never reaches the F4 case or OnTWNDF4.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                this.Close();
            }
            else
            {
                // Inside each case, a break nested in an if leaves the whole switch. A
                // field-navigation branch that breaks therefore also skips the grid-row move that
                // ends its case, while a branch that does not break falls through to that grid
                // move.
                switch (e.KeyCode)
                {
                    // With the input frame shown, Up and Down use a fixed mapping that pairs
                    // Combo0, Combo1, imText0, Combo2 and imText1 with Combo3, cTxtSyoyoCin,
                    // cTxtSyoyoC, cTxtSyoyoR and the remaining currency boxes. The grid row moves
                    // up only when no branch below breaks.
                    case Keys.Up:
                        if (pnInputFrame.Visible)
                        {
                            if (this.ActiveControl is ComboBox)
                            {
                                // Applies only when bDropdown is false and no modifier is held,
                                // and then the case always breaks. Combo3 jumps to Combo0 with the
                                // key suppressed; Combo0, Combo1 and Combo2 break without a focus
                                // change, so they keep the key and the grid does not move.
                                if (!bDropdown)
                                {
                                    if (Control.ModifierKeys == Keys.None)
                                    {
                                        if (this.Combo3.Focused)
                                        {
                                            e.SuppressKeyPress = true;
                                            this.Combo0.Focus();
                                        }
                                        break;
                                    }
                                }
                            }
                            // Up from a currency box with no modifier always breaks after moving
                            // focus. cTxtSyoyoCin goes to Combo1, cTxtSyoyoC to imText0 and
                            // cTxtSyoyoR to Combo2; any other currency box goes to imText1.
                            if (this.ActiveControl is AccOpt8Main.ControlHelper.CurrencyTextBox)
                            {
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    if (cTxtSyoyoCin.Focused)
                                    {
                                        Combo1.Focus();
                                        break;
                                    }

                                    if (cTxtSyoyoC.Focused)
                                    {
                                        imText0.Focus();
                                        break;
                                    }

                                    if (cTxtSyoyoR.Focused)
                                    {
                                        Combo2.Focus();
                                        break;
                                    }

                                    imText1.Focus();
                                    break;
                                }
                            }
                            // In the sub text box, plain Up only collapses the selection. There is
                            // no break, so it then falls through to GridRowMoveUp, because Ctrl is
                            // not held.
                            if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    // Select(start, 0) drops any selected text and leaves the
                                    // caret where the selection began. For example, with
                                    // characters 3 to 7 selected, the caret ends at 3.
                                    txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                }
                                else if (e.Alt)
                                {
                                    // Alt+Up returns focus to the control named by
                                    // strLastFocusControl. Controls.Find also searches nested
                                    // controls, and indexing [0] requires that name to match at
                                    // least one control. If bMaxByteLengthTextBoxIsChange is set,
                                    // the caret goes to the start of that control; otherwise all
                                    // of its text is selected.
                                    if (txtMaxByteLengthSubTextBox.Visible)
                                    {
                                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                        if (bMaxByteLengthTextBoxIsChange)
                                        {
                                            ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                        }
                                        else
                                        {
                                            ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                        }
                                        // This break sits inside the visibility check, so Alt+Up
                                        // while the sub box is hidden falls through to the grid
                                        // move.
                                        break;
                                    }
                                }
                            }
                            else if (this.ActiveControl is AccOpt8Main.ControlHelper.MaxByteLengthTextBox)
                            {
                                // Plain Up in any other MaxByteLengthTextBox is suppressed and
                                // leaves the switch, so neither the text box nor the grid reacts
                                // to it.
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    e.SuppressKeyPress = true;
                                    break;
                                }
                            }
                        }
                        // Reached when no branch above broke, or when the input frame is hidden.
                        // Ctrl+Up never moves the grid row here.
                        if (e.Control == false)
                        {
                            GridRowMoveUp();
                        }
                        break;
                    // Down mirrors Up. Combo0 goes to Combo3, Combo1 to cTxtSyoyoCin and Combo2 to
                    // cTxtSyoyoR, each with the key suppressed. Combo3 has no target here, so it
                    // falls through to the grid move below.
                    case Keys.Down:
                        if (pnInputFrame.Visible)
                        {
                            if (this.ActiveControl is ComboBox && !bDropdown && Control.ModifierKeys == Keys.None)
                            {
                                if (this.Combo0.Focused)
                                {
                                    e.SuppressKeyPress = true;
                                    this.Combo3.Focus();
                                    break;
                                }
                                if (this.Combo1.Focused)
                                {
                                    e.SuppressKeyPress = true;
                                    this.cTxtSyoyoCin.Focus();
                                    break;
                                }
                                if (this.Combo2.Focused)
                                {
                                    e.SuppressKeyPress = true;
                                    this.cTxtSyoyoR.Focus();
                                    break;
                                }
                            }
                            else if (this.ActiveControl is AccOpt8Main.ControlHelper.CurrencyTextBox)
                            {
                                // From a currency box, Down never moves the grid. Alt alone opens
                                // the calculator through OpenCalculator, and Down with any
                                // modifier is then suppressed before the break.
                                if (Control.ModifierKeys == Keys.Alt)
                                {
                                    this.OpenCalculator();
                                }
                                e.SuppressKeyPress = true;
                                break;
                            }
                            else if ((strLastFocusControl == "txtMaxByteLengthSubTextBox") && e.Alt)
                            {
                                txtMaxByteLengthSubTextBox.Visible = true;
                                paneMaxLengthSubTextBox.Visible = true;
                                txtMaxByteLengthSubTextBox.Focus();
                            }
                            else if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                // Plain Down in the sub text box puts the caret at the end of the
                                // selection. For example, SelectionStart 2 with SelectionLength 4
                                // leaves the caret at 6 with nothing selected. Like plain Up, it
                                // then falls through to the grid move.
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0);
                                }
                                else if (e.Alt)
                                {
                                    // Alt+Down leaves the sub text box the same way Alt+Up does:
                                    // focus returns to the control named by strLastFocusControl,
                                    // which must exist for [0] to succeed, and then the caret or
                                    // selection is set.
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                    if (bMaxByteLengthTextBoxIsChange)
                                    {
                                        ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                    }
                                    break;
                                }
                            }
                            else if (this.ActiveControl is AccOpt8Main.ControlHelper.MaxByteLengthTextBox)
                            {
                                // Plain Down in a MaxByteLengthTextBox moves imText1 to cTxtReturn
                                // and imText0 to cTxtSyoyoC. For any other such box, only the
                                // suppression applies. The case always breaks here, so the grid
                                // stays put.
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    if (imText1.Focused)
                                    {
                                        cTxtReturn.Focus();
                                    }
                                    if (imText0.Focused)
                                    {
                                        cTxtSyoyoC.Focus();
                                    }

                                    e.SuppressKeyPress = true;
                                    break;
                                }
                            }
                        }
                        // As with Up, the grid row moves only when Ctrl is not held.
                        if (e.Control == false)
                        {
                            this.GridRowMoveDown();
                        }
                        break;
                    // Tab moves the grid row, up when Shift is held and down otherwise. The key
                    // press is not suppressed.
                    case Keys.Tab:
                        if (e.Shift)
                        {
                            GridRowMoveUp();
                        }
                        else
                        {
                            this.GridRowMoveDown();
                        }
                        break;
                    // Left walks the fields backwards around a closed loop: Combo0, cTxtTaisyoku,
                    // cTxtTotalOut, cTxtReturn, cTxtSyoyoR, cTxtSyoyoC, cTxtSyoyoCin, Combo3,
                    // imText1, Combo2, imText0, Combo1, then back to Combo0. Right follows the
                    // same loop forwards. Both apply only with the input frame visible and no
                    // modifier held.
                    case Keys.Left:
                        if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
                        {
                            if (this.ActiveControl is ComboBox)
                            {
                                // In a combo, Left is always suppressed, so it never changes the
                                // combo's selection. Each of the four combos breaks after moving
                                // focus.
                                e.SuppressKeyPress = true;

                                if (Combo0.Focused)
                                {
                                    cTxtTaisyoku.Focus();
                                    break;
                                }

                                if (Combo3.Focused)
                                {
                                    imText1.Focus();
                                    break;
                                }

                                if (Combo1.Focused)
                                {
                                    Combo0.Focus();
                                    break;
                                }

                                if (Combo2.Focused)
                                {
                                    imText0.Focus();
                                    break;
                                }
                            }

                            // A text box hands focus on only when SelectionStart is 0. Left
                            // therefore still moves the caret inside the text until it reaches the
                            // start. Text selected from position 0 also counts, because
                            // SelectionStart is 0 then as well.
                            if (this.ActiveControl is TextBox)
                            {
                                if (((TextBox)this.ActiveControl).SelectionStart == 0)
                                {
                                    if (cTxtTaisyoku.Focused)
                                    {
                                        cTxtTotalOut.Focus();
                                        break;
                                    }
                                    if (cTxtTotalOut.Focused)
                                    {
                                        cTxtReturn.Focus();
                                        break;
                                    }
                                    if (cTxtReturn.Focused)
                                    {
                                        cTxtSyoyoR.Focus();
                                        break;
                                    }
                                    if (cTxtSyoyoR.Focused)
                                    {
                                        cTxtSyoyoC.Focus();
                                        break;
                                    }
                                    if (cTxtSyoyoC.Focused)
                                    {
                                        cTxtSyoyoCin.Focus();
                                        break;
                                    }
                                    if (cTxtSyoyoCin.Focused)
                                    {
                                        Combo3.Focus();
                                        break;
                                    }
                                    if (imText1.Focused)
                                    {
                                        Combo2.Focus();
                                        break;
                                    }
                                    if (imText0.Focused)
                                    {
                                        Combo1.Focus();
                                        break;
                                    }
                                }
                            }
                        }
                        // This is the fallback when no focus jump broke out, for example Left with
                        // the caret mid-text or any Left while the input frame is hidden. The grid
                        // row moves up whether or not Ctrl is held.
                        this.GridRowMoveUp();
                        break;
                    // Right runs the Left loop forwards, starting Combo0, Combo1, imText0, Combo2,
                    // imText1, Combo3 and ending cTxtTaisyoku, then Combo0.
                    case Keys.Right:
                        if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
                        {
                            if (this.ActiveControl is ComboBox)
                            {
                                // As with Left, Right in a combo is always suppressed before focus
                                // moves.
                                e.SuppressKeyPress = true;
                                if (Combo0.Focused)
                                {
                                    Combo1.Focus();
                                    break;
                                }

                                if (Combo1.Focused)
                                {
                                    imText0.Focus();
                                    break;
                                }

                                if (Combo3.Focused)
                                {
                                    cTxtSyoyoCin.Focus();
                                    break;
                                }

                                if (Combo2.Focused)
                                {
                                    imText1.Focus();
                                    break;
                                }
                            }
                            if (this.ActiveControl is TextBox)
                            {
                                // A text box passes focus on when all of its text is selected or
                                // the caret is at the end. For the text "123", either
                                // SelectionLength 3 or SelectionStart 3 qualifies. An empty box
                                // qualifies at once, because both sides of the first test are 0.
                                if (((TextBox)this.ActiveControl).SelectionLength == ((TextBox)this.ActiveControl).Text.Length || ((TextBox)this.ActiveControl).SelectionStart == ((TextBox)this.ActiveControl).Text.Length)
                                {
                                    if (imText0.Focused)
                                    {
                                        Combo2.Focus();
                                        break;
                                    }
                                    if (imText1.Focused)
                                    {
                                        Combo3.Focus();
                                        break;
                                    }
                                    if (cTxtSyoyoCin.Focused)
                                    {
                                        cTxtSyoyoC.Focus();
                                        break;
                                    }
                                    if (cTxtSyoyoC.Focused)
                                    {
                                        cTxtSyoyoR.Focus();
                                        break;
                                    }
                                    if (cTxtSyoyoR.Focused)
                                    {
                                        cTxtReturn.Focus();
                                        break;
                                    }
                                    if (cTxtReturn.Focused)
                                    {
                                        cTxtTotalOut.Focus();
                                        break;
                                    }
                                    if (cTxtTotalOut.Focused)
                                    {
                                        cTxtTaisyoku.Focus();
                                        break;
                                    }
                                    if (cTxtTaisyoku.Focused)
                                    {
                                        Combo0.Focus();
                                        break;
                                    }
                                }
                            }
                        }
                        // The same fallback as for Left: the grid row moves down whenever no focus
                        // jump broke out, whatever the modifiers.
                        this.GridRowMoveDown();
                        break;
                    // F1 to F9, F11 and F12 are forwarded to the matching OnTWNDF helper. The
                    // helpers below click the button on whichever bar is visible.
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
                        // F10 reapplies the layout that matches the current state: input mode
                        // while pnInputFrame is visible, display mode otherwise. TWND_KeyUp runs
                        // the same pair of calls.
                        if (pnInputFrame.Visible)
                        {
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        }
                        else
                        {
                            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame, CmdBnName_F82T.Height);
                        }
                        // F10 is suppressed in both modes.
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.F11:
                        OnTWNDF11();
                        break;
                    case Keys.F12:
                        OnTWNDF12();
                        break;
                    // Escape can do up to three things in order. Close does not end this handler,
                    // so the later checks still run. The form closes when btnF3Disp is enabled and
                    // the input bar is hidden.
                    case Keys.Escape:
                        if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                        {
                            this.Close();
                        }
                        if (pnFunctionBarInput.Visible)
                        {
                            // With the input bar shown and no list open on Combo0, Combo3 or
                            // Combo1, Escape becomes a click on btnF11Input. bEscFrameInput is set
                            // first, so it is already true while that click is handled.
                            if (!this.Combo0.DroppedDown && !this.Combo3.DroppedDown && !this.Combo1.DroppedDown)
                            {
                                bEscFrameInput = true;
                                btnF11Input.PerformClick();
                            }
                        }

                        // With the display bar shown, Escape ends the copy or move state.
                        // bCopyOrMove is cleared, Dotimer is stopped and disabled, and the
                        // function bar is unmasked.
                        if (pnFunctionBarDisp.Visible)
                        {
                            bCopyOrMove = false;
                            Dotimer.Stop();
                            Dotimer.Enabled = false;

                            // The unmask mode follows the button that still shows the paste
                            // caption: btnF5Disp pairs with CopyUnMaskMode and btnF6Disp with
                            // MoveUnMaskMode.
                            if (btnF5Disp.Text == "貼り付け")
                            {
                                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                            }
                            if (btnF6Disp.Text == "貼り付け")
                            {
                                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                            }

                            // The grid background is reset through Common.SetGridBackground with
                            // ROWLINENO every time Escape is pressed with the display bar visible,
                            // whether or not a paste caption was shown.
                            Common.SetGridBackground(grdTWND, ROWLINENO);
                        }
                        break;
                    // How Return acts depends on whether grdTWND is enabled. On the grid it picks
                    // OnTWNDF2 or OnTWNDF3 by row; otherwise, with the input frame shown, it
                    // drives field entry.
                    case Keys.Return:
                        if (grdTWND.Enabled)
                        {
                            e.SuppressKeyPress = true;
                            // Each record spans two grid rows, so integer division turns the
                            // current row index into a record index. For example, rows 4 and 5
                            // both give 2.
                            int nrow = grdTWND.CurrentRow.Index / 2;
                            // The index equal to lstData.Count lies past the last record and leads
                            // to OnTWNDF3; any other index leads to OnTWNDF2. For example, with 3
                            // records, rows 6 and 7 give 3 and go to OnTWNDF3.
                            if (nrow == lstData.Count)
                            {
                                OnTWNDF3();
                            }
                            else
                            {
                                OnTWNDF2();
                            }
                        }
                        else
                        {
                            // In the input frame, Return first reapplies input mode. It then moves
                            // focus backwards (Shift+Return) or forwards, and opens the N020
                            // dialog when a combo is on its last item.
                            if (pnInputFrame.Visible)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                                Control nextcontrol;
                                // KeyData includes the modifiers, so this matches Shift+Return
                                // only, not Ctrl+Shift+Return.
                                if (e.KeyData == (Keys.Return | Keys.Shift))
                                {
                                    // From the sub text box, focus returns to the control named by
                                    // strLastFocusControl. The sub box's SelectionStart becomes
                                    // the caret position in the control named by
                                    // strFocusBeforeLastFocusControl. Both names must match a
                                    // control, or indexing [0] throws.
                                    if (txtMaxByteLengthSubTextBox.Focused)
                                    {
                                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                        ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                    }
                                    else
                                    {
                                        // Shift+Return in cTxtTaisyoku goes to OnTWNDF12. Anywhere
                                        // else, SelectNextControl with forward false steps back
                                        // through the tab order; it counts only tab stops,
                                        // includes nested controls and wraps around at the start.
                                        if (this.ActiveControl.Name.Equals(cTxtTaisyoku.Name))
                                        {
                                            OnTWNDF12();
                                        }
                                        else
                                        {
                                            //shift + enterの動作
                                            Control ctl = (Control)sender;
                                            ctl.SelectNextControl(this.ActiveControl, false, true, true, true);
                                            ctl.Focus();
                                        }
                                    }
                                    // Shift+Return always leaves the switch here, so the combo
                                    // checks below never run for it.
                                    break;
                                }
                                // Combo0, Combo1 and Combo2 are checked in that order for their
                                // last item, whichever control has focus, and only the first match
                                // opens the N020 dialog. For example, with five items,
                                // SelectedIndex 4 matches. A combo with no items and no selection
                                // also matches, because both sides are -1.
                                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                                {
                                    // The function bar is masked while the dialog runs and
                                    // unmasked after it returns. Unlike OnTWNDF2, which passes
                                    // true and the combo's current text, this path passes false
                                    // and the strLastCbx value, which OnTWNDF3 clears. The last
                                    // argument is 10 here and for Combo2, and 20 for Combo1.
                                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    Common.ShowN020Dialog(ref Combo0, nCbxPostID, false, "役職名", strLastCbxPostData, 10);
                                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

                                    // After the dialog, focus moves forward through the tab stops,
                                    // wrapping at the end.
                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                }
                                else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                                {
                                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    Common.ShowN020Dialog(ref Combo1, nCbxJobID, false, "担当業務", strLastCbxJobData, 20);
                                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                }
                                else if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
                                {
                                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    Common.ShowN020Dialog(ref Combo2, nCbxRelateID, false, "代表者との関係", strLastCbxRelateData, 10);
                                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                }
                                else
                                {
                                    // Otherwise, focus moves to the next control in tab order.
                                    nextcontrol = this.GetNextControl(this.ActiveControl, true);
                                    nextcontrol.Focus();

                                    // The currency check runs after the focus move, so it looks at
                                    // the control Return landed on. Landing on a currency box
                                    // refreshes cTxtMoney as the decimal sum of cTxtReturn,
                                    // cTxtSyoyoC, cTxtSyoyoCin, cTxtSyoyoR and cTxtTotalOut;
                                    // cTxtTaisyoku is not part of the sum. Each text must be
                                    // accepted by Convert.ToDecimal, which throws on empty or
                                    // non-numeric text. For example, 100, 200, 0, 50 and 0 give
                                    // "350".
                                    if (this.ActiveControl is AccOpt8Main.ControlHelper.CurrencyTextBox)
                                    {
                                        cTxtMoney.Text = (Convert.ToDecimal(cTxtReturn.Text) + Convert.ToDecimal(cTxtSyoyoC.Text) + Convert.ToDecimal(cTxtSyoyoCin.Text) + Convert.ToDecimal(cTxtSyoyoR.Text) + Convert.ToDecimal(cTxtTotalOut.Text)).ToString();

                                        // When Return lands on cTxtTaisyoku and bFirstClickTextBox
                                        // is false, handling goes on to OnTWNDF12.
                                        if (this.cTxtTaisyoku.Focused && e.KeyCode == Keys.Return && this.bFirstClickTextBox == false)
                                        {
                                            this.OnTWNDF12();
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // Delete acts like F4 through OnTWNDF4, so it only does something while the
                    // display bar is visible.
                    case Keys.Delete:
                        OnTWNDF4();
                        break;
                    // Ctrl+C, Ctrl+X and Ctrl+V are mapped onto the display-bar buttons by
                    // caption. btnF5Disp reading コピー (copy) or btnF6Disp reading 移動 (move) starts
                    // an action, and whichever reads 貼り付け (paste) completes it. With the display
                    // bar hidden, none of them does anything here.
                    case Keys.C:
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible)
                            {
                                if (btnF5Disp.Text == "コピー")
                                {
                                    this.btnF5Disp.PerformClick();
                                }
                            }
                        }
                        break;
                    // Ctrl+X clicks btnF6Disp only while its caption is 移動 (move).
                    case Keys.X:
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible)
                            {
                                if (btnF6Disp.Text == "移動")
                                {
                                    this.btnF6Disp.PerformClick();
                                }
                            }
                        }
                        break;
                    // Ctrl+V checks F5 before F6, so if both read 貼り付け, only btnF5Disp is clicked.
                    case Keys.V:
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible)
                            {
                                if (btnF5Disp.Text == "貼り付け")
                                {
                                    this.btnF5Disp.PerformClick();
                                }
                                else if (btnF6Disp.Text == "貼り付け")
                                {
                                    this.btnF6Disp.PerformClick();
                                }
                            }
                        }
                        break;
                    // Digits from the top row or the keypad, Keys.A and the keypad decimal key are
                    // passed to Common.SetComboSelectedByKeyCode for whichever of the four combos
                    // has focus. Both digit keys of a pair are passed as the NumPad code, so the
                    // helper sees one code per digit. When no combo has focus, this handler does
                    // nothing else with these keys.
                    case Keys.D0:
                    case Keys.NumPad0:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo3);
                        }
                        break;
                    case Keys.D1:
                    case Keys.NumPad1:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo3);
                        }
                        break;
                    case Keys.D2:
                    case Keys.NumPad2:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo3);
                        }
                        break;
                    case Keys.D3:
                    case Keys.NumPad3:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo3);
                        }
                        break;
                    case Keys.D4:
                    case Keys.NumPad4:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo3);
                        }
                        break;
                    case Keys.D5:
                    case Keys.NumPad5:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo3);
                        }
                        break;
                    case Keys.D6:
                    case Keys.NumPad6:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo3);
                        }
                        break;
                    case Keys.D7:
                    case Keys.NumPad7:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo3);
                        }
                        break;
                    case Keys.D8:
                    case Keys.NumPad8:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo3);
                        }
                        break;
                    case Keys.D9:
                    case Keys.NumPad9:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo3);
                        }
                        break;
                    // Keys.A is passed on without a Ctrl check, so Ctrl+A in a focused combo
                    // reaches the helper as well.
                    case Keys.A:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo3);
                        }
                        break;
                    // Keys.Decimal is the keypad decimal point. The main-keyboard period key has a
                    // different code and is not handled by this case.
                    case Keys.Decimal:
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo1);
                        }
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
                        }
                        if (Combo2.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo2);
                        }
                        if (Combo3.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo3);
                        }
                        break;
                    // Insert acts like F7 through OnTWNDF7, reaching btnF7Disp only while the
                    // display bar is shown.
                    case Keys.Insert:
                        OnTWNDF7();
                        break;
                    case Keys.Home:
                        // Home and End do nothing here while the sub text box has focus; otherwise
                        // they act only with Ctrl.
                        if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            // The key is not suppressed, so the sub text box still receives Home.
                            break;
                        }
                        else
                        {
                            if (e.Control)
                            {
                                // Ctrl+Home in input mode jumps to Combo0, the start of the Right
                                // loop. The key is suppressed when a combo has focus, so the combo
                                // does not also react to Home.
                                if (pnFunctionBarInput.Visible)
                                {
                                    if (this.Combo0.Focused || this.Combo3.Focused || this.Combo2.Focused || this.Combo1.Focused)
                                    {
                                        e.SuppressKeyPress = true;
                                    }
                                    Combo0.Focus();
                                }
                                else
                                {
                                    // In display mode, while grdInputControls is hidden, the first
                                    // grid row is targeted. nGrdRowIdx is set to 0, the current
                                    // selection is cleared and grdTWND_SelectionChanged is called
                                    // directly with null event args.
                                    if (!grdInputControls.Visible)
                                    {
                                        nGrdRowIdx = 0;
                                        grdTWND.ClearSelection();
                                        this.grdTWND_SelectionChanged(grdTWND, null);
                                    }
                                }
                            }
                        }
                        break;
                    case Keys.End:
                        if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            break;
                        }
                        else
                        {

                            if (e.Control)
                            {
                                // Ctrl+End mirrors Ctrl+Home: it lands on cTxtTaisyoku, the end of
                                // the Right loop, and selects all of its text.
                                if (pnFunctionBarInput.Visible)
                                {
                                    if (this.Combo0.Focused || this.Combo3.Focused || this.Combo2.Focused || this.Combo1.Focused)
                                    {
                                        e.SuppressKeyPress = true;
                                    }
                                    cTxtTaisyoku.Focus();
                                    cTxtTaisyoku.SelectAll();
                                }
                                else
                                {
                                    if (!grdInputControls.Visible)
                                    {
                                        // In the grid, Ctrl+End targets the last row, RowCount -
                                        // 1. For example, 7 rows give index 6.
                                        nGrdRowIdx = grdTWND.RowCount - 1;
                                        grdTWND.ClearSelection();
                                        this.grdTWND_SelectionChanged(grdTWND, null);
                                    }
                                }
                            }
                        }
                        break;
                    case Keys.Space:
                        // Space opens the list of the focused combo when it is closed and closes
                        // it when it is open. Changing DroppedDown does not move focus, so at most
                        // one of the four checks below toggles anything.
                        if (this.Combo0.Focused)
                        {
                            if (!this.Combo0.DroppedDown)
                            {
                                this.Combo0.DroppedDown = true;
                            }
                            else
                            {
                                this.Combo0.DroppedDown = false;
                            }
                        }

                        if (this.Combo2.Focused)
                        {
                            if (!this.Combo2.DroppedDown)
                            {
                                this.Combo2.DroppedDown = true;
                            }
                            else
                            {
                                this.Combo2.DroppedDown = false;
                            }
                        }

                        if (this.Combo1.Focused)
                        {
                            if (!this.Combo1.DroppedDown)
                            {
                                this.Combo1.DroppedDown = true;
                            }
                            else
                            {
                                this.Combo1.DroppedDown = false;
                            }
                        }

                        if (this.Combo3.Focused)
                        {
                            if (!this.Combo3.DroppedDown)
                            {
                                this.Combo3.DroppedDown = true;
                            }
                            else
                            {
                                this.Combo3.DroppedDown = false;
                            }
                        }
                        break;
                    case Keys.M:
                        //1文字入力されたらその時点でイベント終了するので
                        //Mの入力はKeyDown : Mで処理する 
                        if (!imText0.Focused && !imText1.Focused && !e.Control && !e.Shift)
                        {
                            // Plain M, with Ctrl and Shift up and neither imText0 nor imText1
                            // focused, clicks CmdBnName_F82T; Alt is not tested. Typing M in the
                            // two imText boxes is therefore not intercepted.
                            CmdBnName_F82T.PerformClick();
                        }
                        break;
                }
            }
        }
        #endregion KeyDown event

        #region KeyUp event
        /// <summary>
        /// KeyUp event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key released while Shift is not held hides the shift bar and reapplies input or
            // display mode, undoing SetShiftMode from TWND_KeyDown. This happens on every such key
            // release, not only when Shift itself is let go.
            if (e.Shift == false)
            {
                pnFunctionBarShift.Visible = false;
                if (pnInputFrame.Visible)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame, CmdBnName_F82T.Height);
                }
            }

            //ctrl + upの動作
            bUpDownPage = false;
        }
        #endregion KeyUp event

        #region F1~F12
        /// <summary>
        /// OnTWNDF1
        /// </summary>
        private void OnTWNDF1()
        {
            //F1ファンクションボタンの動作
            if (pnFunctionBarDisp.Visible)
            {
                btnF1Disp.PerformClick();
            }
            else
            {
                // The display bar takes precedence; the input bar is tried only when the display
                // bar is hidden. With neither bar visible, F1 does nothing.
                if (pnFunctionBarInput.Visible)
                {
                    btnF1Input.PerformClick();
                }
            }
        }

        /// <summary>
        /// OnTWNDF2
        /// </summary>
        private void OnTWNDF2()
        {
            //F2ファンクションボタンの動作
            if (pnFunctionBarDisp.Visible)
            {
                btnF2Disp.PerformClick();
            }
            else
            {
                if (pnFunctionBarInput.Visible)
                {
                    // In input mode, F2 does not click btnF2Input but opens the N020 dialog
                    // itself, so btnF2Input.Enabled is checked explicitly. Combo1 and Combo2 are
                    // served when they have focus; in every other case, even with focus off all
                    // combos, the dialog is for Combo0.
                    if (this.btnF2Input.Enabled)
                    {
                        // The bar stays masked while the dialog runs and is unmasked after it
                        // returns.
                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                        if (Combo1.Focused)
                        {
                            // The combo's current text is saved into its strCurrentCbx field and
                            // passed to the dialog with true.
                            strCurrentCbxJobData = Combo1.Text;
                            Common.ShowN020Dialog(ref Combo1, nCbxJobID, true, "担当業務", strCurrentCbxJobData, 20);
                        }
                        else if (Combo2.Focused)
                        {
                            strCurrentCbxRelateData = Combo2.Text;
                            Common.ShowN020Dialog(ref Combo2, nCbxRelateID, true, "代表者との関係", strCurrentCbxRelateData, 10);
                        }
                        else
                        {
                            strCurrentCbxPostData = Combo0.Text;
                            Common.ShowN020Dialog(ref Combo0, nCbxPostID, true, "役職名", strCurrentCbxPostData, 10);
                        }
                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                    }
                }
            }
        }

        /// <summary>
        /// OnTWNDF3
        /// </summary>
        private void OnTWNDF3()
        {
            //F3ファンクションボタンの動作
            strLastCbxJobData = strLastCbxPostData = strLastCbxWorkData = string.Empty;
            // Only strLastCbxJobData, strLastCbxPostData and strLastCbxWorkData are cleared. This
            // happens whichever bar is visible, even when neither is and no button gets clicked.
            if (pnFunctionBarDisp.Visible)
            {
                btnF3Disp.PerformClick();
            }
            else
            {
                if (pnFunctionBarInput.Visible)
                {
                    btnF3Input.PerformClick();
                }
            }
        }

        /// <summary>
        /// OnTWNDF4
        /// </summary>
        private void OnTWNDF4()
        {
            //F4ファンクションボタンの動作
            if (pnFunctionBarDisp.Visible)
            {
                // F4 acts only through the display bar; in input or shift mode it is ignored.
                btnF4Disp.PerformClick();
            }
        }

        /// <summary>
        /// OnTWNDF5
        /// </summary>
        private void OnTWNDF5()
        {
            //F5ファンクションボタンの動作
            if (pnFunctionBarDisp.Visible)
            {
                btnF5Disp.PerformClick();
            }
            else
            {
                // When the display bar is hidden, F5 falls back to btnF5Shift, and only while the
                // shift bar is visible.
                if (pnFunctionBarShift.Visible)
                {
                    btnF5Shift.PerformClick();
                }
            }
        }

        /// <summary>
        /// OnTWNDF6
        /// </summary>
        private void OnTWNDF6()
        {
            //F6ファンクションボタンの動作
            if (pnFunctionBarDisp.Visible)
            {
                // F6 acts only through btnF6Disp, the same button Ctrl+X and Ctrl+V reach by its
                // caption.
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// OnTWNDF7
        /// </summary>
        private void OnTWNDF7()
        {
            //F7ファンクションボタンの動作
            if (pnFunctionBarDisp.Visible)
            {
                // F7 and Insert both land here and act only in display mode.
                btnF7Disp.PerformClick();
            }
        }

        /// <summary>
        /// OnTWNDF8
        /// </summary>
        private void OnTWNDF8()
        {
            //F8ファンクションボタンの動作
            if (pnFunctionBarDisp.Visible)
            {
                btnF8Disp.PerformClick();
            }
            else
            {
                if (pnFunctionBarShift.Visible)
                {
                    // With the shift bar visible, btnF8Shift gets focus before PerformClick, so
                    // focus is on that button while its click runs.
                    btnF8Shift.Focus();
                    btnF8Shift.PerformClick();
                }
            }
        }
        #endregion F1~F12
    }
}
