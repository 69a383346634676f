/*
 * Handles keyboard, resize, timer and closing events for the F04TWND form. The form lists the rows
 * of lstData in grdTWND and edits one row at a time in pnInputFrame. Key handlers switch the
 * function-bar panels between input, display and Shift layouts through Common helpers. They move
 * the grid cursor by setting nGrdRowIdx and then calling grdTWND_SelectionChanged directly, and
 * they walk focus around the input controls in a fixed ring. Function-bar captions double as
 * state: a 貼り付け (paste) caption on F5 or F6 marks a pending copy or move, during which Dotimer
 * blinks the source row. On close, a row still being entered may be saved through F04T_BLL, and
 * window geometry and record presence are written back to ADX8Dlg.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F04TWND : Form
    {
        #region F04TWND処理

        /// <summary>
        /// Runs on every key release. Releasing Shift hides the Shift bar and restores the input or
        /// display layout, chosen by whether pnInputFrame is visible. Then the function bar is
        /// masked by the current grid row. A row at index lstData.Count or beyond lies past the
        /// data and is the row Return treats as a new entry, so row-dependent functions are masked
        /// there. On a data row they are unmasked, unless F5 or F6 reads 貼り付け, which leaves the
        /// pending-paste mask untouched.
        /// </summary>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            if (!e.Shift)
            {
                pnFunctionBarShift.Visible = false;
                //入力,表示の時
                if (pnInputFrame.Visible)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                        grbxTotalFrame);
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                        grbxTotalFrame);
                }
            }

            if (grdTWND.CurrentRow.Index >= lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else if (!string.Equals(btnF5Disp.Text, "貼り付け") && !string.Equals(btnF6Disp.Text, "貼り付け"))
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }
        }

        private void TWND_Resize(object sender, EventArgs e)
        {

            // While the sub text box has focus, focus goes back to the control named in
            // strLastFocusControl with its text selected. That name must resolve to a
            // MaxByteLengthTextBox, because the first Find match is indexed and cast.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }

            // Places the input frame under the function bar, the label and the grid, with a
            // 20-pixel gap.
            pnInputFrame.Location = new Point(1, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height + 20);

            // Widths are integer percentages of the grid width, and the last visible column takes
            // whatever is left so the columns fill the grid exactly. For a 1000-pixel grid in this
            // layout, the first seven columns get 50+100+150+180+200+130+100 = 910, and Column7
            // gets the remaining 90.
            if (bR60301Format)
            {
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 10 / 100;
                Column2.Width = grdTWND.Width * 15 / 100;
                Column3.Width = grdTWND.Width * 18 / 100;
                Column4.Width = grdTWND.Width * 20 / 100;
                Column5.Width = grdTWND.Width * 13 / 100;
                Column6.Width = grdTWND.Width * 10 / 100;
                Column7.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width - Column6.Width;
            }
            else
            {
                // The second layout has seven columns. For a 1000-pixel grid, the first six get
                // 50+120+200+250+130+150 = 900, and Column6 takes the last 100. Integer division
                // rounds down, so the remainder column absorbs any lost pixels.
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 12 / 100;
                Column2.Width = grdTWND.Width * 20 / 100;
                Column3.Width = grdTWND.Width * 25 / 100;
                Column4.Width = grdTWND.Width * 13 / 100;
                Column5.Width = grdTWND.Width * 15 / 100;
                Column6.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width;
                // Column7 is zero-width and hidden in this layout, so only seven columns show.
                Column7.Width = 0;
                Column7.Visible = false;
            }
            // Runs after the columns and the input frame have their new sizes and position.
            InputControls_SizeChange();
        }

        /// <summary>
        /// Main key dispatcher for both the display screen and the input screen. Pressing Shift
        /// first shows the Shift function bar, unless the sub text box has focus. Alt+F4 closes the
        /// form and returns before the switch, because e.KeyCode is F4 and would otherwise also
        /// reach the F4 case and run OnTWNDF4.
        /// </summary>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift && (!txtMaxByteLengthSubTextBox.Focused))
            {
                // The Shift bar is withheld while a paste is pending (F5 or F6 reads 貼り付け) or
                // while F11 reads 元に戻す.
                if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け" && btnF11Disp.Text != "元に戻す")
                {
                    Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                }
            }

            if (e.Alt && e.KeyCode == Keys.F4)
            {
                Close();
                return;
            }

            switch (e.KeyCode)
            {
                // Shift+Tab moves the grid selection up one row and plain Tab moves it down. When
                // Shift is held, the Shift-bar logic above has already run as well.
                case Keys.Tab:

                    if (e.Shift)
                    {
                        if (grdTWND.Enabled)
                        {
                            // CurrentCell is reset to column 0 of the current row, and then
                            // nGrdRowIdx is set to the row above before grdTWND_SelectionChanged
                            // is invoked with a null argument. For example, current row 3 gives
                            // nGrdRowIdx 2, and the top row gives -1.
                            nGrdRowIdx = grdTWND.CurrentRow.Index;
                            if (bR60301Format)
                            {
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                            }
                            else
                            {
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                            }
                            nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }
                    else
                    {
                        GridRowMoveDown();
                    }

                    break;

                // Without Ctrl, Up targets the previous row the same way Shift+Tab does, but only
                // when lstData has rows. The input-frame handling that follows runs independently
                // of the grid step.
                case Keys.Up:
                    if (!e.Control)
                    {
                        if (grdTWND.Enabled && lstData.Count > 0)
                        {
                            nGrdRowIdx = grdTWND.CurrentRow.Index;
                            if (bR60301Format)
                            {
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                            }
                            else
                            {
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                            }
                            nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }

                    if (pnInputFrame.Enabled)
                    {
                        // Inside a CurrencyTextBox the key press is suppressed, and the case ends
                        // before any sub-box handling.
                        if (ActiveControl is CurrencyTextBox)
                        {
                            e.SuppressKeyPress = true;
                            break;
                        }

                        if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            // Control.ModifierKeys reads the live keyboard state, not the
                            // modifiers carried by this event. With no modifier, the sub box's
                            // selection collapses to its start.
                            if (Control.ModifierKeys == Keys.None)
                            {
                                txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            }
                            else if (e.Alt)
                            {
                                // Alt+Up leaves the sub box for strLastFocusControl. The caret is
                                // placed at 0 when bMaxByteLengthTextBoxIsChange is set; otherwise
                                // the whole text is selected.
                                if (txtMaxByteLengthSubTextBox.Visible)
                                {
                                    Controls.Find(strLastFocusControl, true)[0].Focus();

                                    if (bMaxByteLengthTextBoxIsChange)
                                    {
                                        ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                    }
                                }
                            }
                        }
                        else if (ActiveControl is MaxByteLengthTextBox)
                        {
                            // A plain Up inside a MaxByteLengthTextBox is suppressed.
                            if (Control.ModifierKeys == Keys.None)
                            {
                                e.SuppressKeyPress = true;
                            }
                        }
                    }
                    break;

                // Without Ctrl, Down targets the next row, so current row 3 gives nGrdRowIdx 4.
                // Unlike Up, this path does not check whether lstData is empty.
                case Keys.Down:
                    if (!e.Control)
                    {
                        if (grdTWND.Enabled)
                        {
                            nGrdRowIdx = grdTWND.CurrentRow.Index;
                            if (bR60301Format)
                            {
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                            }
                            else
                            {
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                            }
                            nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }

                    if (pnInputFrame.Enabled)
                    {
                        // In a CurrencyTextBox, Alt+Down opens the calculator. The key press is
                        // suppressed whether or not Alt is held.
                        if (ActiveControl is CurrencyTextBox)
                        {
                            if (Control.ModifierKeys == Keys.Alt)
                            {
                                OpenCalculator();
                            }
                            e.SuppressKeyPress = true;
                            break;
                        }

                        // This test comes before the Focused test, so Alt+Down opens the sub box
                        // and its panel whenever strLastFocusControl holds the sub box's own name.
                        if (strLastFocusControl == "txtMaxByteLengthSubTextBox" && e.Alt)
                        {
                            txtMaxByteLengthSubTextBox.Visible = true;
                            paneMaxLengthSubTextBox.Visible = true;
                            txtMaxByteLengthSubTextBox.Focus();
                        }
                        else if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            // With no modifier, the sub box's selection collapses to its end:
                            // SelectionStart 2 and SelectionLength 3 put the caret at 5.
                            if (Control.ModifierKeys == Keys.None)
                            {
                                txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0);
                            }
                            else if (e.Alt)
                            {
                                // Alt+Down leaves the sub box exactly as Alt+Up does.
                                Controls.Find(strLastFocusControl, true)[0].Focus();

                                if (bMaxByteLengthTextBoxIsChange)
                                {
                                    ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                }
                                else
                                {
                                    ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                }
                            }
                        }
                        else if (ActiveControl is MaxByteLengthTextBox)
                        {
                            if (Control.ModifierKeys == Keys.None)
                            {
                                e.SuppressKeyPress = true;
                            }
                        }

                    }
                    break;

                // With no modifier on the input screen, Left walks focus backward around the input
                // controls. In the R60301 layout the order is imText2, cTxtMoney, Combo1, imText1,
                // imText0, imText3, Combo0, and then back to imText2. The other layout omits
                // imText3.
                case Keys.Left:

                    if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
                    {
                        if (ActiveControl is ComboBox)
                        {
                            // The key press is suppressed on a combo so that Left moves focus and
                            // does not change the combo's selection.
                            e.SuppressKeyPress = true;

                            if (Combo0.Focused)
                            {
                                imText2.Focus();
                                break;
                            }

                            if (Combo1.Focused)
                            {
                                imText1.Focus();
                                break;
                            }
                        }

                        // A text box passes focus back only when the caret is at position 0. With
                        // the caret anywhere else, Left moves inside the text.
                        if (ActiveControl is TextBox && ((TextBox)ActiveControl).SelectionStart == 0)
                        {
                            if (imText2.Focused)
                            {
                                cTxtMoney.Focus();
                                break;
                            }

                            if (cTxtMoney.Focused)
                            {
                                Combo1.Focus();
                                break;
                            }

                            if (imText1.Focused)
                            {
                                imText0.Focus();
                                break;
                            }

                            if (bR60301Format)
                            {
                                if (imText0.Focused)
                                {
                                    imText3.Focus();
                                    break;
                                }

                                if (imText3.Focused)
                                {
                                    Combo0.Focus();
                                    break;
                                }
                            }
                            else
                            {
                                if (imText0.Focused)
                                {
                                    Combo0.Focus();
                                    break;
                                }
                            }
                        }
                    }

                    // Every Left that did not leave the switch through a focus move falls through
                    // to here and moves the grid row up. That includes Left pressed with a
                    // modifier, Left on the display screen, and Left with the caret not at the
                    // start of the text.
                    GridRowMoveUp();

                    break;

                // Right walks the same focus ring forward. In the R60301 layout the order is
                // Combo0, imText3, imText0, imText1, Combo1, cTxtMoney, imText2, and then back to
                // Combo0.
                case Keys.Right:

                    if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
                    {
                        if (ActiveControl is ComboBox)
                        {
                            e.SuppressKeyPress = true;
                            if (bR60301Format)
                            {
                                if (Combo0.Focused)
                                {
                                    imText3.Focus();
                                    break;
                                }
                                if (imText3.Focused)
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
                            if (Combo1.Focused)
                            {
                                cTxtMoney.Focus();
                                break;
                            }
                        }

                        // A text box passes focus on when all of its text is selected or the caret
                        // is at the end. An empty box always qualifies, because both lengths are
                        // 0. For the text "abc", a caret at 3 moves focus, but a caret at 1 does
                        // not.
                        if (ActiveControl is TextBox && (((TextBox)ActiveControl).SelectionLength == ((TextBox)ActiveControl).Text.Length || ((TextBox)ActiveControl).SelectionStart == ((TextBox)ActiveControl).Text.Length))
                        {
                            if (imText2.Focused)
                            {
                                Combo0.Focus();
                                break;
                            }
                            if (bR60301Format)
                            {
                                if (imText3.Focused)
                                {
                                    imText0.Focus();
                                    break;
                                }
                            }
                            if (imText0.Focused)
                            {
                                imText1.Focus();
                                break;
                            }

                            if (imText1.Focused)
                            {
                                Combo1.Focus();
                                break;
                            }

                            if (cTxtMoney.Focused)
                            {
                                imText2.Focus();
                                break;
                            }


                        }

                    }

                    // Every Right that did not move focus falls through and moves the grid row
                    // down.
                    GridRowMoveDown();

                    break;

                // Function keys F1–F9, F11 and F12 each forward to the matching OnTWNDF handler.
                // F10 is handled separately.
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

                // F10 reapplies the layout for the current mode, using the same calls KeyUp makes
                // on Shift release, and suppresses the key press.
                case Keys.F10:

                    //入力,表示の時
                    if (pnInputFrame.Visible)
                    {
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                            grbxTotalFrame);
                    }
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                            grbxTotalFrame);
                    }

                    e.SuppressKeyPress = true;

                    break;

                case Keys.F11:

                    OnTWNDF11();

                    break;

                case Keys.F12:

                    OnTWNDF12();

                    break;

                // The three checks below are independent and can all run for one Escape. Close
                // does not leave the handler, so the later checks still run after it.
                case Keys.Escape:
                    // ESCキー
                    if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                    {
                        Close();
                    }

                    // On the input screen, Escape sets bEscFrameInput and clicks F11. It does
                    // nothing here while either combo list is dropped down.
                    if (pnFunctionBarInput.Visible && !Combo0.DroppedDown && !Combo1.DroppedDown)
                    {
                        bEscFrameInput = true;
                        btnF11Input.PerformClick();
                    }

                    // On the display screen, Escape cancels a pending copy or move. It clears
                    // bCopyOrMove, stops the blinking timer, unmasks the function bar according to
                    // whichever button shows 貼り付け, and resets the grid background.
                    if (pnFunctionBarDisp.Visible)
                    {
                        bCopyOrMove = false;
                        Dotimer.Stop();
                        Dotimer.Enabled = false;

                        if (btnF5Disp.Text.Equals("貼り付け"))
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                        }

                        if (btnF6Disp.Text.Equals("貼り付け"))
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                        }

                        Common.SetGridBackground(grdTWND, 1);
                    }

                    break;

                // On the display screen, Insert clicks F7, the button that FormClosing treats as
                // inserting a row before or after the current row.
                case Keys.Insert:

                    if (!pnInputFrame.Visible)
                    {
                        btnF7Disp.PerformClick();
                    }

                    break;

                case Keys.Home:

                    // Home and End are ignored while the sub text box has focus.
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        break;
                    }

                    // Ctrl+Home focuses Combo0 on the input screen. The key press is suppressed
                    // only if a combo already has focus.
                    if (e.Control)
                    {
                        // 入力画面の時

                        if (pnFunctionBarInput.Visible)
                        {
                            if (Combo1.Focused || Combo0.Focused)
                            {
                                e.SuppressKeyPress = true;
                            }

                            // 先頭の入力枠へ
                            Combo0.Focus();
                        }
                        else // 表示画面の時
                        {
                            // Ctrl+Home on the display screen targets row 0. It does this only
                            // while grdInputControls is hidden, and it clears the selection before
                            // notifying grdTWND_SelectionChanged.
                            if (!grdInputControls.Visible)
                            {
                                // 先頭の内訳へ
                                nGrdRowIdx = 0;

                                grdTWND.ClearSelection();

                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                    }

                    break;

                case Keys.End:

                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        break;
                    }

                    // Ctrl+End focuses imText2 with its text selected on the input screen. On the
                    // display screen it targets RowCount - 1, the grid's last row, which can be
                    // the row past lstData.
                    if (e.Control)
                    {
                        // 入力画面の時

                        if (pnFunctionBarInput.Visible)
                        {
                            if (Combo1.Focused || Combo0.Focused)
                            {
                                e.SuppressKeyPress = true;
                            }

                            // 最後の入力枠へ
                            imText2.Focus();
                            imText2.SelectAll();
                        }
                        else // 表示画面の時
                        {
                            if (!grdInputControls.Visible)
                            {
                                // 最後の内訳へ
                                nGrdRowIdx = grdTWND.RowCount - 1;

                                grdTWND.ClearSelection();

                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                    }

                    break;

                // Space toggles the dropdown list of whichever combo has focus.
                case Keys.Space:

                    if (Combo1.Focused)
                    {
                        if (!Combo1.DroppedDown)
                        {
                            Combo1.DroppedDown = true;
                        }
                        else
                        {
                            Combo1.DroppedDown = false;
                        }
                    }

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

                // The key press is always suppressed. On the display screen, Return opens the
                // current row: the row at index lstData.Count starts a new entry through OnTWNDF3,
                // and any other row is edited through OnTWNDF2.
                case Keys.Return:

                    e.SuppressKeyPress = true;

                    // 表示画面で使用
                    if (grdTWND.Enabled)
                    {
                        var intcurRow = grdTWND.CurrentRow.Index;
                        if (intcurRow == lstData.Count)
                        {
                            OnTWNDF3();
                        }
                        else
                        {
                            OnTWNDF2();
                        }

                        InputControls_SizeChange();
                    } // 入力画面で使用
                    else if (pnInputFrame.Visible)
                    {
                        // On the input screen, the input layout is reapplied first, and then
                        // Return moves forward while Shift+Return moves backward.
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                            grbxTotalFrame);

                        if (e.KeyData == (Keys.Shift | Keys.Return))
                        {
                            // From the sub box, focus goes back to strLastFocusControl. The caret
                            // is then set in the control named by strFocusBeforeLastFocusControl
                            // at the sub box's caret position, so both names must resolve to a
                            // MaxByteLengthTextBox.
                            if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                Controls.Find(strLastFocusControl, true)[0].Focus();
                                ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                break;
                            }

                            // Shift+Return on imText2, the last control of the forward ring, runs
                            // OnTWNDF12.
                            if (ActiveControl.Name.Equals(imText2.Name))
                            {
                                OnTWNDF12();
                                break;
                            }

                            var activeControl = (Control)sender;
                            // SelectNextControl with forward set to false moves to the previous
                            // tab stop, including nested controls, and wraps at the end.
                            activeControl.SelectNextControl(ActiveControl, false, true, true, true);
                            activeControl.Focus();
                        }
                        else
                        {
                            // The last item of each combo triggers the N020 dialog. FormClosing
                            // also refuses to save while either combo sits on that item. When a
                            // combo has no items and no selection, both sides are -1 and this
                            // branch runs too. The function bar is masked while the dialog is
                            // open, and afterwards focus advances.
                            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                            {
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                                if (bR60301Format)
                                {
                                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                                }
                                else
                                {
                                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                                }
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

                                SelectNextControl(ActiveControl, true, true, true, true);

                                break;
                            }

                            if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                            {
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                                // Combo1 passes a different label to the dialog in each layout.
                                // Its last argument is 10, while Combo0 passes 16.
                                if (bR60301Format)
                                {
                                    Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "相手先所在地（住所）", strLastCbxRelateData, 10);
                                }
                                else
                                {
                                    Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strLastCbxRelateData, 10);
                                }
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

                                SelectNextControl(ActiveControl, true, true, true, true);

                                break;
                            }

                            // Plain Return advances focus and wraps around. If focus lands on
                            // Combo0, the ring has wrapped past imText2, and OnTWNDF12 runs.
                            var activeControl = (Control)sender;
                            activeControl.SelectNextControl(ActiveControl, true, true, true, true);
                            activeControl.Focus();

                            if (Combo0.Focused)
                            {
                                OnTWNDF12();
                            }
                        }
                    }

                    break;

                case Keys.Delete:

                    // Delete does the same as F4.
                    OnTWNDF4();
                    break;

                case Keys.C:

                    // Ctrl+C clicks F5 only on the display screen and only while F5 reads コピー.
                    if (e.Control)
                    {
                        if (pnFunctionBarDisp.Visible)
                        {
                            if (btnF5Disp.Text == "コピー")
                            {
                                btnF5Disp.PerformClick();
                            }
                        }
                    }

                    break;

                case Keys.X:

                    // Ctrl+X clicks F6 only while F6 reads 移動.
                    if (e.Control)
                    {
                        if (pnFunctionBarDisp.Visible)
                        {
                            if (btnF6Disp.Text == "移動")
                            {
                                btnF6Disp.PerformClick();
                            }
                        }
                    }

                    break;

                case Keys.V:

                    // Ctrl+V clicks whichever of F5 or F6 reads 貼り付け, with F5 checked first.
                    if (e.Control)
                    {
                        if (pnFunctionBarDisp.Visible)
                        {
                            if (btnF5Disp.Text.Equals("貼り付け"))
                            {
                                btnF5Disp.PerformClick();
                                break;
                            }

                            if (btnF6Disp.Text.Equals("貼り付け"))
                            {
                                btnF6Disp.PerformClick();
                                break;
                            }
                        }
                    }

                    break;

                // Top-row and keypad digits both pass the keypad code, so the focused combo sees
                // the same key either way. A and Decimal are passed unchanged below.
                case Keys.NumPad0:
                case Keys.D0:

                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                    }
                    if (Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo1);
                    }

                    break;

                case Keys.NumPad1:
                case Keys.D1:

                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                    }
                    if (Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo1);
                    }

                    break;

                case Keys.NumPad2:
                case Keys.D2:

                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                    }
                    if (Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo1);
                    }

                    break;

                case Keys.NumPad3:
                case Keys.D3:

                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                    }
                    if (Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo1);
                    }
                    break;

                case Keys.NumPad4:
                case Keys.D4:

                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                    }
                    if (Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo1);
                    }
                    break;

                case Keys.NumPad5:
                case Keys.D5:

                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                    }
                    if (Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo1);
                    }

                    break;

                case Keys.NumPad6:
                case Keys.D6:

                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                    }
                    if (Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo1);
                    }

                    break;

                case Keys.NumPad7:
                case Keys.D7:

                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                    }
                    if (Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo1);
                    }

                    break;

                case Keys.NumPad8:
                case Keys.D8:

                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                    }
                    if (Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo1);
                    }

                    break;

                case Keys.NumPad9:
                case Keys.D9:

                    if (Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                    }
                    if (Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo1);
                    }

                    break;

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

                default:
                    break;
            }
        }

        /// <summary>
        /// Blinks the copy or move source row: on each tick its back color alternates between the
        /// normal color and the timer color, with bDoTimer holding the phase. The value -1 in
        /// nCopyOrMoveRow means there is no source row. While the cursor sits on the source row,
        /// nothing changes, so the row keeps its last color.
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {

            var curRow = grdTWND.CurrentRow.Index;

            if (nCopyOrMoveRow != -1 && curRow != nCopyOrMoveRow)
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
        #endregion

        #region TWNDF05処理


        /// <summary>
        /// Before closing, offers to save a row still open in the input frame, and then records
        /// state on ADX8Dlg. Each refusal sets e.Cancel and also sets bClosed to true.
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;
                if (pnInputFrame.Visible)
                {
                    // Answering Yes runs the same checks as registering the row: either combo on
                    // its last item, or a failed CheckInputData, cancels the close.
                    DialogResult dlg = MessageBox.Show(this, "入力中の内訳を登録しますか？",
                        ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                    if (dlg == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;

                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            return;
                        }

                        if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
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

                        var sData = GetTInputData();

                        var curRow = nGrdRowIdx;

                        // When nGrdRowIdx equals lstData.Count, the row is new and is inserted
                        // with GetNewLineNo(0, curRow).
                        if (curRow == lstData.Count)    // 新規データの場合
                        {
                            sData.F04T_LineNo = GetNewLineNo(0, curRow);

                            F04T_BLL.InsertData(sData);
                        }
                        else
                        {

                            // For an existing row, strLastFocusButton decides the action. F2
                            // updates the row under its current line number. F7 inserts a row
                            // whose line number comes from GetNewLineNo with -1 when nNewPosIdx is
                            // 0, or with 1 when nNewPosIdx is 1. Any other nNewPosIdx keeps the
                            // line number from GetTInputData. If neither button applies, nothing
                            // is written.
                            if (strLastFocusButton.Equals(btnF2Disp.Name))
                            {
                                sData.F04T_LineNo = lstData[curRow].F04T_LineNo;

                                F04T_BLL.UpdateByLineNo(sData);
                            }

                            if (strLastFocusButton.Equals(btnF7Disp.Name))
                            {
                                if (nNewPosIdx == 0)
                                {
                                    sData.F04T_LineNo = GetNewLineNo(-1, curRow);
                                }
                                else if (nNewPosIdx == 1)
                                {
                                    sData.F04T_LineNo = GetNewLineNo(1, curRow);
                                }

                                F04T_BLL.InsertData(sData);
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
                    // When nUtiwakeID is 4, the in-memory lstData is kept instead of being
                    // reloaded.
                    if (ADX8Dlg.nUtiwakeID != 4)
                    {
                        lstData = F04T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F04T");
                    }

                    ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;
                    SortResetCheck();
                }

                // lstData is reloaded after any save, so the row count used below includes rows
                // written above.
                if (ADX8Dlg.nUtiwakeID != 4)
                {
                    lstData = F04T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F04T");
                }

                // The value set here is the one left on ADX8Dlg when the method finishes normally:
                // true exactly when lstData has rows.
                ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;

                // Saves the window position, size and state on ADX8Dlg.
                ADX8Dlg.nN010Top = Top;
                ADX8Dlg.nN010Left = Left;
                ADX8Dlg.nN010Width = Width;
                ADX8Dlg.nN010Height = Height;
                ADX8Dlg.formWindowState = WindowState;
            }
            finally
            {
                // Runs on every exit, including a cancelled close, when lstData is still the list
                // from before the close attempt. nUtiwakeID is used as a 1-based index, so a value
                // of 4 writes lstKUIT[3].
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo =
                    lstData.Count > 0 ? 1 : 0;
            }

        }

        /// <summary>
        /// Clamps the row index into the grid and selects that row. For example, -1 becomes 0, and
        /// 10 with 6 rows becomes 5. The grid needs at least one row, because with none the index
        /// ends at -1.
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

        #endregion
    }
}
