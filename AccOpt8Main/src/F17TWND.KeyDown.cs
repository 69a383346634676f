/*
 * Handles key presses on the F17TWND form in one KeyDown handler. Shift, Alt+F4 and Ctrl+Z on a
 * date mask box are checked first. A switch on the key code then picks a focus move, a grid row
 * move, a function-key action, clipboard work or an edit of the date mask text. Arrow keys move
 * focus between the input boxes while pnInputFrame is visible, and otherwise fall through to
 * GridRowMoveUp or GridRowMoveDown. Date boxes are handled by character position, with segments
 * starting at 0, 2 (era style, ADX8Dlg.bWareki), 5 and 8; digits are replaced by spaces while the
 * '.' and '/' separators stay in place. Fields such as strLastFocusControl, bTextChange,
 * bBackFristSave and the undo copies are shared with the rest of the class, and Ctrl+Z acts only
 * after Delete or Backspace has set bTextChange.
 */
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using PelteTo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AccOpt8Main
{
    public partial class F17TWND : Form
    {

        /// <summary>
        /// キー押下時の挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift held anywhere except the overflow text box switches the function bar to its
            // Shift set, and pulls focus out of an open calendar.
            if (e.Shift && !txtMaxByteLengthSubTextBox.Focused)
            {
                // A 貼り付け caption on F5 or F6, or 元に戻す on F11, marks a pending paste or undo state.
                // Common.SetShiftMode is called only when none of the three captions is shown, so
                // the buttons of that state stay in place.
                if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け" && btnF11Disp.Text != "元に戻す") // コピー移動モード、修正モード以外でMDL_Commonを使わない遷移実施
                {
                    Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                }
                if (ActiveControl is MonthCalendar && pnMonthCalendar.Visible)
                {
                    // Controls.Find searches child controls recursively. Indexing [0] requires
                    // strLastFocusControl to name an existing control, or it throws.
                    Controls.Find(strLastFocusControl, true)[0].Focus();
                }
            }
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                // Closes the form and returns at once, so the switch below never sees this F4 as a
                // function key.
                Close();
                return;
            }
            // Ctrl+Z on a date mask box is a two-state toggle driven by bBackFristSave. The first
            // press stores the current text and selection and shows sSaveUndoDateYearInfo. The
            // next press puts the stored text and selection back.
            if (e.Control && ActiveControl is MaskedTextBox && e.KeyCode == Keys.Z)  // 自作元に戻す処理
            {
                // 処理時にテキストが変更されていたらフラグを戻す
                if (!((MaskedTextBox)ActiveControl).Text.Equals(sSaveUndoDateYearInfo))
                {
                    // Any difference from the baseline text makes this press count as a first
                    // press, so newer typing is saved before anything is shown.
                    bBackFristSave = true;
                }

                // bTextChange is set to true by the Delete and Backspace handling further down.
                // Until that happens the keystroke is swallowed and nothing is restored.
                if (!bTextChange)   // 処理中はテキスト変更が終わるまでキー押下してもテキスト変更させない
                {
                    e.SuppressKeyPress = true;
                    return;
                }

                if (bBackFristSave)     // 1回も処理実施してない時は処理前を保存するだけ
                {
                    // Keeps the text, caret and selection length so the second press can restore
                    // all three. For example, text with caret 5 and selection length 2 comes back
                    // with positions 5..6 selected.
                    sSaveUndoEditDateYearInfo = ((MaskedTextBox)ActiveControl).Text;
                    nSaveUndoCursorIndex = ((MaskedTextBox)ActiveControl).SelectionStart;
                    nSaveUndoSeletedLength = ((MaskedTextBox)ActiveControl).SelectionLength;

                    ((MaskedTextBox)ActiveControl).Text = sSaveUndoDateYearInfo;
                    ((MaskedTextBox)ActiveControl).Select(0, 0);
                    // Flipping the flag sends the next Ctrl+Z into the restore branch below.
                    bBackFristSave = false;

                    return;
                }

                if (!bBackFristSave) // 2回目は保存していたテキストを反映し、カーソル位置と選択長を元に戻す
                {
                    ((MaskedTextBox)ActiveControl).Text = sSaveUndoEditDateYearInfo;

                    // The selection is applied through BeginInvoke, so it runs after the current
                    // key message has been handled and the box's own handling of the key does not
                    // move the caret again.
                    BeginInvoke(new MethodInvoker(() =>
                     {
                         ((MaskedTextBox)ActiveControl).Select(nSaveUndoCursorIndex, nSaveUndoSeletedLength);
                     }));

                    // Resets to the first-press state, so repeated Ctrl+Z alternates between the
                    // baseline text and the edited text.
                    bBackFristSave = true;
                    return;
                }
            }

            switch (e.KeyCode)
            {
                // Up inside the input frame moves focus between fields or moves the caret along
                // date segments. Any path that does not break reaches GridRowMoveUp unless Ctrl is
                // held.
                case Keys.Up:
                    if (pnInputFrame.Visible)
                    {
                        if (ActiveControl is CurrencyTextBox)
                        {
                            // Plain Up from cTxtMoney goes to imText5 in the bR60301Format layout
                            // and to imText1 otherwise.
                            if (cTxtMoney.Focused && (ModifierKeys == Keys.None))
                            {
                                if (bR60301Format)
                                {
                                    imText5.Focus();
                                }
                                else
                                {
                                    imText1.Focus();
                                }
                                break;
                            }
                            // Any other amount box, or Up with a modifier, keeps focus and
                            // swallows the key without moving the grid.
                            e.SuppressKeyPress = true;
                            break;
                        }

                        if (ActiveControl is MaskedTextBox && (ModifierKeys == Keys.None))
                        {
                            // Only imMask0 and imMask1 move up to imText1. Plain Up on any other
                            // mask box falls through to the grid move.
                            if (imMask0.Focused || imMask1.Focused)
                            {
                                imText1.Focus();
                                break;
                            }
                        }
                        else if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            if (ModifierKeys == Keys.None)
                            {
                                // Plain Up in the overflow box collapses the selection onto its
                                // start. The grid then moves, because this path does not break.
                                txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            }

                            else if (e.Alt)
                            {
                                // Alt+Up while the overflow box is shown returns focus to the box
                                // it was opened from. strLastFocusControl must name a
                                // MaxByteLengthTextBox, or the cast below throws.
                                if (txtMaxByteLengthSubTextBox.Visible)
                                {
                                    Controls.Find(strLastFocusControl, true)[0].Focus();

                                    // When bMaxByteLengthTextBoxIsChange is set, the caret goes to
                                    // position 0; otherwise the whole text of the source box is
                                    // selected.
                                    if (bMaxByteLengthTextBoxIsChange)
                                    {
                                        MaxByteLengthTextBox temp = (MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0];
                                        temp.SelectionStart = 0;
                                    }
                                    else
                                    {
                                        MaxByteLengthTextBox temp = (MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0];
                                        temp.SelectAll();
                                    }

                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Plain Up map for the byte-limited boxes: imText4 goes to imText2 and
                            // imText3 goes to Combo0. Any other such box keeps focus and the key
                            // is swallowed.
                            if (ActiveControl is MaxByteLengthTextBox && (ModifierKeys == Keys.None))
                            {
                                if (imText4.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                                if (imText3.Focused)
                                {
                                    Combo0.Focus();
                                    break;
                                }
                                e.SuppressKeyPress = true;
                                break;
                            }
                            // Ctrl+Up on a date box moves only the caret back to a segment start
                            // and never changes the text.
                            if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.Control)
                            {
                                int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                                // With text selected, Ctrl+Up only collapses the selection to its
                                // start. For example, a selection of 5..6 leaves the caret at 5.
                                if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                                {
                                    BeginInvoke(new MethodInvoker(() =>
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
                                    }));
                                    break;
                                }
                                // Caret positions 0 to 10 cover the whole date mask, from the
                                // first character to the end.
                                if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                {
                                    BeginInvoke(new MethodInvoker(() =>
                                    {
                                        // Segment starts are scanned backwards. Caret 9 or 10 goes
                                        // to 8, caret 6 to 8 goes to 5, and in era style caret 3
                                        // to 5 goes to 2; anything else goes to 0. For example,
                                        // caret 5 in Western style ends at 0, while caret 4 in era
                                        // style ends at 2.
                                        if (nSelectionStart > 8)
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(8, 0);
                                        }
                                        else if (nSelectionStart > 5)
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(5, 0);
                                        }
                                        else if (ADX8Dlg.bWareki && nSelectionStart > 2 && nSelectionStart <= 5)
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(2, 0);
                                        }
                                        else
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(0, 0);
                                        }
                                    }));
                                }
                                // Breaking here keeps Ctrl+Up on a date box from also moving the
                                // grid.
                                break;
                            }
                        }
                    }
                    // Up with Ctrl that reaches this point leaves the grid row where it is.
                    if (!e.Control)
                    {
                        GridRowMoveUp();
                    }
                    break;

                // Down mirrors Up for focus moves inside the input frame, then falls through to
                // GridRowMoveDown unless Ctrl is held.
                case Keys.Down:
                    if (pnInputFrame.Visible)
                    {
                        // This branch is skipped when bDropdown is set. Otherwise plain Down on
                        // Combo0 moves focus to imText3 and swallows the key, so the item does not
                        // change. Any other combo simply keeps focus.
                        if (ActiveControl is ComboBox && !bDropdown && (ModifierKeys == Keys.None))
                        {
                            if (Combo0.Focused)
                            {
                                e.SuppressKeyPress = true;
                                imText3.Focus();
                                break;
                            }
                            break;
                        }
                        // On an amount box, Alt+Down calls OpenCalculator. Every Down there is
                        // swallowed and the grid does not move.
                        if (ActiveControl is CurrencyTextBox)
                        {
                            if (ModifierKeys == Keys.Alt)
                            {
                                OpenCalculator();
                            }
                            e.SuppressKeyPress = true;
                            break;
                        }
                        if (ActiveControl is MaskedTextBox)
                        {
                            if (ModifierKeys == Keys.None)
                            {
                                // Plain Down on a date box is swallowed, so neither the focus nor
                                // the grid moves.
                                e.SuppressKeyPress = true;
                                break;
                            }
                            if (ModifierKeys == Keys.Control)
                            {
                                int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                                if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                                {
                                    // With text selected, the caret goes to the selection end. For
                                    // example, start 5 with length 2 leaves the caret at 7.
                                    nSelectionStart += ((MaskedTextBox)ActiveControl).SelectionLength;
                                    BeginInvoke(new MethodInvoker(() =>
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
                                    }));
                                    break;
                                }
                                if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                {
                                    BeginInvoke(new MethodInvoker(() =>
                                    {
                                        // Segment starts are scanned forward. In era style, caret
                                        // 0 or 1 goes to 2; otherwise below 5 goes to 5, below 8
                                        // goes to 8, and anything else goes to 10, the end of the
                                        // mask. For example, Western caret 3 goes to 5 and caret 9
                                        // goes to 10.
                                        if (ADX8Dlg.bWareki && nSelectionStart < 2)
                                        {
                                            ((MaskedTextBox)ActiveControl).SelectionStart = 2;
                                        }
                                        else if (nSelectionStart < 5)
                                        {
                                            ((MaskedTextBox)ActiveControl).SelectionStart = 5;
                                        }
                                        else if (nSelectionStart < 8)
                                        {
                                            ((MaskedTextBox)ActiveControl).SelectionStart = 8;
                                        }
                                        else
                                        {
                                            ((MaskedTextBox)ActiveControl).SelectionStart = 10;
                                        }
                                    }));
                                }
                                break;
                            }
                        }
                        else if (strLastFocusControl.Equals("txtMaxByteLengthSubTextBox") && e.Alt)  // パネルが非表示になっているの対策 
                        {
                            // Alt+Down when the overflow box was last focused shows the box and
                            // its panel again and focuses it. This path does not break, so
                            // GridRowMoveDown follows when Ctrl is not held.
                            txtMaxByteLengthSubTextBox.Visible = true;
                            paneMaxLengthSubTextBox.Visible = true;
                            txtMaxByteLengthSubTextBox.Focus();
                        }
                        else if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            if (ModifierKeys == Keys.None)
                            {
                                // Plain Down collapses the selection onto its end. For example,
                                // start 3 with length 4 leaves the caret at 7.
                                txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0);
                            }

                            else if (e.Alt)
                            {
                                // Alt+Down returns to the source box with the same caret rule as
                                // Alt+Up: position 0 after a change, otherwise select all.
                                Controls.Find(strLastFocusControl, true)[0].Focus();

                                if (bMaxByteLengthTextBoxIsChange)
                                {
                                    MaxByteLengthTextBox temp = (MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0];
                                    temp.SelectionStart = 0;
                                }
                                else
                                {
                                    MaxByteLengthTextBox temp = (MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0];
                                    temp.SelectAll();
                                }

                                break;
                            }
                        }

                        else if (ActiveControl is MaxByteLengthTextBox && (ModifierKeys == Keys.None))
                        {
                            // Plain Down map: imText0 goes to imText3, imText1 to imMask0 and
                            // imText2 to imText4. imText5 goes to cTxtMoney only in the
                            // bR60301Format layout. Any other box swallows the key.
                            if (imText0.Focused)
                            {
                                imText3.Focus();
                            }
                            else if (imText1.Focused)
                            {
                                imMask0.Focus();
                            }
                            else if (imText2.Focused)
                            {
                                imText4.Focus();
                            }
                            else if (bR60301Format && imText5.Focused)
                            {
                                cTxtMoney.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                            }
                            // Every byte-limited path breaks, so plain Down there never moves the
                            // grid.
                            break;
                        }
                    }
                    if (!e.Control)
                    {
                        GridRowMoveDown();
                    }
                    break;

                // Tab moves the grid down one row and Shift+Tab moves it up, whichever control has
                // focus.
                case Keys.Tab:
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
                    if (pnInputFrame.Visible)
                    {
                        if (ActiveControl is MaskedTextBox)
                        {
                            // Plain Left on a date box with text selected moves the selection to
                            // the previous segment. The target is chosen from where the current
                            // selection starts.
                            if (ModifierKeys == Keys.None)
                            {
                                if (((MaskedTextBox)ActiveControl).SelectionLength > 0)
                                {
                                    // Moves back with wraparound. Start 0 selects the day (8,2).
                                    // Start 2 in era style selects the era character (0,1). Start
                                    // 5 selects the year, (2,2) in era style or (0,4) otherwise.
                                    // Start 8 selects the month (5,2). These breaks end only this
                                    // inner switch, so the checks below and GridRowMoveUp still
                                    // run.
                                    switch (((MaskedTextBox)ActiveControl).SelectionStart)
                                    {
                                        case 0:
                                            BeginInvoke(new MethodInvoker(() =>
                                            {
                                                ((MaskedTextBox)ActiveControl).Focus();
                                                ((MaskedTextBox)ActiveControl).Select(8, 2);
                                            }));
                                            break;
                                        case 2:
                                            // Position 2 starts a segment only in the era layout,
                                            // so Western style makes no move here.
                                            if (ADX8Dlg.bWareki)
                                            {
                                                BeginInvoke(new MethodInvoker(() =>
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(0, 1);
                                                }));
                                            }
                                            break;
                                        case 5:
                                            if (ADX8Dlg.bWareki)
                                            {
                                                BeginInvoke(new MethodInvoker(() =>
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(2, 2);
                                                }));
                                            }
                                            else
                                            {
                                                BeginInvoke(new MethodInvoker(() =>
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(0, 4);
                                                }));
                                            }
                                            break;
                                        case 8:
                                            BeginInvoke(new MethodInvoker(() =>
                                            {
                                                ((MaskedTextBox)ActiveControl).Focus();
                                                ((MaskedTextBox)ActiveControl).Select(5, 2);
                                            }));
                                            break;
                                    }
                                }
                            }
                            else if (ModifierKeys == Keys.Control)
                            {
                                // Ctrl+Left follows the Ctrl+Up rule: collapse the selection to
                                // its start, or move back to the previous segment start.
                                int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                                if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                                {
                                    BeginInvoke(new MethodInvoker(() =>
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
                                    }));
                                    break;
                                }
                                if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                {
                                    BeginInvoke(new MethodInvoker(() =>
                                    {
                                        if (nSelectionStart > 8)
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(8, 0);
                                        }
                                        else if (nSelectionStart > 5)
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(5, 0);
                                        }
                                        else if (ADX8Dlg.bWareki && nSelectionStart > 2 && nSelectionStart <= 5)
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(2, 0);
                                        }
                                        else
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(0, 0);
                                        }
                                    }));
                                }
                                break;
                            }
                        }

                        // Plain Left on a combo is swallowed so the item stays. From Combo0, focus
                        // wraps to imText4.
                        if (ActiveControl is ComboBox && (ModifierKeys == Keys.None))
                        {
                            e.SuppressKeyPress = true;
                            if (Combo0.Focused)
                            {
                                imText4.Focus();
                                break;
                            }
                        }

                        // Left leaves a text box only when the caret is at position 0. The map is:
                        // imText4 to cTxtMoney, cTxtMoney to imMask1, imText3 to imText2, imText1
                        // to imText0 and imText0 to Combo0.
                        if (ActiveControl is TextBox && ((TextBox)ActiveControl).SelectionStart == 0 && (ModifierKeys == Keys.None))
                        {
                            if (imText4.Focused)
                            {
                                cTxtMoney.Focus();
                                break;
                            }
                            if (cTxtMoney.Focused)
                            {
                                imMask1.Focus();
                                break;
                            }
                            if (cTxtMoney.Focused)
                            {
                                imText1.Focus();
                                break;
                            }
                            if (imText3.Focused)
                            {
                                imText2.Focus();
                                break;
                            }

                            // In the bR60301Format layout imText5 sits between imText1 and
                            // imText2. Left from imText2 goes to imText5, and from imText5 to
                            // imText1; otherwise imText2 goes straight to imText1.
                            if (bR60301Format)
                            {
                                if (imText5.Focused)
                                {
                                    imText1.Focus();
                                    break;
                                }
                                if (imText2.Focused)
                                {
                                    imText5.Focus();
                                    break;
                                }
                            }
                            else
                            {
                                if (imText2.Focused)
                                {
                                    imText1.Focus();
                                    break;
                                }
                            }

                            if (imText1.Focused)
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
                    // Unlike Up, Left has no Ctrl check before the grid move. Any Left that did
                    // not break moves the grid up.
                    GridRowMoveUp();
                    break;

                case Keys.Right:
                    if (pnInputFrame.Visible)
                    {
                        if (ActiveControl is MaskedTextBox)
                        {
                            if (ModifierKeys == Keys.None)
                            {
                                if (((MaskedTextBox)ActiveControl).SelectionLength > 0)
                                {
                                    // Moves forward with wraparound. Start 0 selects the year
                                    // (2,2) in era style or the month (5,2) otherwise. Start 2, in
                                    // era style only, selects the month. Start 5 selects the day
                                    // (8,2). Start 8 wraps to the era character (0,1) or to the
                                    // four-digit year (0,4).
                                    switch (((MaskedTextBox)ActiveControl).SelectionStart)
                                    {
                                        case 0:
                                            if (ADX8Dlg.bWareki)
                                            {
                                                BeginInvoke(new MethodInvoker(() =>
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(2, 2);
                                                }));
                                            }
                                            else
                                            {
                                                BeginInvoke(new MethodInvoker(() =>
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(5, 2);
                                                }));
                                            }
                                            break;
                                        case 2:
                                            if (ADX8Dlg.bWareki)
                                            {
                                                BeginInvoke(new MethodInvoker(() =>
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(5, 2);
                                                }));
                                            }
                                            break;
                                        case 5:
                                            BeginInvoke(new MethodInvoker(() =>
                                            {
                                                ((MaskedTextBox)ActiveControl).Focus();
                                                ((MaskedTextBox)ActiveControl).Select(8, 2);
                                            }));
                                            break;
                                        case 8:
                                            if (ADX8Dlg.bWareki)
                                            {
                                                BeginInvoke(new MethodInvoker(() =>
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(0, 1);
                                                }));
                                            }
                                            else
                                            {
                                                BeginInvoke(new MethodInvoker(() =>
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(0, 4);
                                                }));
                                            }
                                            break;
                                    }
                                }
                            }
                            else if (ModifierKeys == Keys.Control)
                            {
                                // Ctrl+Right follows the Ctrl+Down rule: move to the selection
                                // end, or jump forward to the next segment start.
                                int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                                if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                                {
                                    nSelectionStart += ((MaskedTextBox)ActiveControl).SelectionLength;
                                    BeginInvoke(new MethodInvoker(() =>
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
                                    }));
                                    break;
                                }
                                if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                {
                                    BeginInvoke(new MethodInvoker(() =>
                                    {
                                        if (ADX8Dlg.bWareki && nSelectionStart < 2)
                                        {
                                            ((MaskedTextBox)ActiveControl).SelectionStart = 2;
                                        }
                                        else if (nSelectionStart < 5)
                                        {
                                            ((MaskedTextBox)ActiveControl).SelectionStart = 5;
                                        }
                                        else if (nSelectionStart < 8)
                                        {
                                            ((MaskedTextBox)ActiveControl).SelectionStart = 8;
                                        }
                                        else
                                        {
                                            ((MaskedTextBox)ActiveControl).SelectionStart = 10;
                                        }
                                    }));
                                }
                                break;
                            }
                            // Every date-box path ends here, so Right on a date box never moves
                            // the grid.
                            break;
                        }

                        // Plain Right on a combo is swallowed so the item stays. From Combo0,
                        // focus goes to imText0.
                        if (ActiveControl is ComboBox && (ModifierKeys == Keys.None))
                        {
                            e.SuppressKeyPress = true;
                            if (Combo0.Focused)
                            {
                                imText0.Focus();
                                break;
                            }
                        }
                        // Right leaves a text box only when its whole text is selected or the
                        // caret is at the end. For example, caret 3 in a 5-character box stays,
                        // while caret 5 moves on.
                        if (ActiveControl is TextBox && (((TextBox)ActiveControl).SelectionLength == ((TextBox)ActiveControl).Text.Length || ((TextBox)ActiveControl).SelectionStart == ((TextBox)ActiveControl).Text.Length) && (ModifierKeys == Keys.None))
                        {
                            // Forward map: imText0 to imText1, imText2 to imText3, imText3 to
                            // imMask0, cTxtMoney to imText4 and imText4 to Combo0.
                            if (imText0.Focused)
                            {
                                imText1.Focus();
                                break;
                            }

                            // In the bR60301Format layout imText1 goes to imText5 and imText5 to
                            // imText2; otherwise imText1 goes straight to imText2.
                            if (bR60301Format)
                            {
                                if (imText5.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                                if (imText1.Focused)
                                {
                                    imText5.Focus();
                                    break;
                                }
                            }
                            else
                            {
                                if (imText1.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                            }

                            if (imText2.Focused)
                            {
                                imText3.Focus();
                                break;
                            }
                            if (imText3.Focused)
                            {
                                imMask0.Focus();
                                break;
                            }
                            if (cTxtMoney.Focused)
                            {
                                imText4.Focus();
                                break;
                            }
                            if (imText4.Focused)
                            {
                                Combo0.Focus();
                                break;
                            }
                        }
                    }
                    // Any Right that did not break moves the grid down, with or without Ctrl.
                    GridRowMoveDown();
                    break;

                // F1 to F9, F11 and F12 are passed to the matching OnTWNDF handlers. F10 is
                // handled in place.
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
                    // The layout is chosen from pnInputFrame: when it is visible
                    // Common.SetInputMode is called, and when it is hidden Common.SetDispMode is
                    // called, both with the same panels and grid.
                    if (pnInputFrame.Visible)
                    {
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    }
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    }
                    // The key is swallowed after either call.
                    e.SuppressKeyPress = true;
                    break;

                case Keys.F11:
                    OnTWNDF11();
                    break;

                case Keys.F12:
                    OnTWNDF12();
                    break;

                case Keys.Escape:
                    // Escape runs three independent checks, so more than one can apply in the same
                    // press. The form closes when btnF3Disp is enabled and the input bar is
                    // hidden.
                    if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                    {
                        Close();
                    }
                    // Skipped while Combo0's list is open. bEscFrameInput tells the F11 click
                    // handler that the click came from Escape.
                    if (pnFunctionBarInput.Visible && !Combo0.DroppedDown)
                    {
                        bEscFrameInput = true;
                        btnF11Input.PerformClick();
                    }
                    if (pnFunctionBarDisp.Visible)
                    {
                        // Cancelling a pending copy or move clears bCopyOrMove and stops Dotimer
                        // before the captions and grid colours are put back.
                        bCopyOrMove = false;

                        Dotimer.Stop();
                        Dotimer.Enabled = false;

                        // A 貼り付け caption on F5 or F6 means a copy or move is waiting to be pasted.
                        // The matching unmask mode is passed to SetMaskFunctionBar.
                        if (btnF5Disp.Text == "貼り付け")
                        {
                            // Escでもとのボタン名に戻す
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                        }

                        if (btnF6Disp.Text == "貼り付け")
                        {
                            // Escでもとのボタン名に戻す
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                        }

                        // Escでもとのグリッド背景色に戻す
                        Common.SetGridBackground(grdTWND, ROWLINENO);
                    }
                    break;

                case Keys.Return:
                    if (grdTWND.Enabled)
                    {
                        // Enter on an enabled grid is swallowed, and F3 or F2 is chosen from the
                        // current row.
                        e.SuppressKeyPress = true;
                        // Grid rows map two to one onto lstData entries, so rows 4 and 5 both give
                        // index 2. An index equal to lstData.Count means the row after the last
                        // entry, which calls OnTWNDF3; any other row calls OnTWNDF2.
                        int nlstDataIdx = grdTWND.CurrentRow.Index / 2;
                        if (nlstDataIdx == lstData.Count)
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
                        if (pnInputFrame.Visible)
                        {
                            // Common.SetInputMode runs before the focus move on every Enter inside
                            // the input frame.
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                            Control ctlNext;
                            // The combined flags equal Keys.Return | Keys.Shift, so this branch
                            // handles Shift+Enter, which moves focus backwards.
                            if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift))
                            {
                                if (txtMaxByteLengthSubTextBox.Focused)
                                {
                                    // From the overflow box, focus returns to strLastFocusControl.
                                    // The box named by strFocusBeforeLastFocusControl gets its
                                    // caret at the overflow box's caret position.
                                    Controls.Find(strLastFocusControl, true)[0].Focus();

                                    MaxByteLengthTextBox temp = (MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0];
                                    temp.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                    break;
                                }

                                // Shift+Enter on imText4 runs OnTWNDF12 instead of moving focus.
                                if (ActiveControl.Name.Equals(imText4.Name))
                                {
                                    OnTWNDF12();
                                    break;
                                }
                                else
                                {
                                    Control currentControl = (Control)sender;
                                    // Focus moves to the previous tab stop, including controls in
                                    // nested containers, and wraps at the start.
                                    currentControl.SelectNextControl(ActiveControl, false, true, true, true);
                                    currentControl.Focus();

                                    break;
                                }
                            }
                            else
                            {
                                if (monthCalendar.Visible)
                                {
                                    // Enter while the calendar is shown takes its date through the
                                    // DateSelected handler, which is called with null event args.
                                    monthCalendar_DateSelected(monthCalendar, null);
                                    break;
                                }
                                // Choosing the last item of Combo0 opens the N020 dialog for the
                                // 地代・家賃の区分 list, using nCbxKindID and strLastCbxKindData. The
                                // function bar is masked around the call, and focus then moves
                                // forward.
                                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                                {
                                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    if (bR60301Format)
                                    {
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "地代・家賃の区分", strLastCbxKindData, 16); // 全数参照対応
                                    }
                                    else
                                    {
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "地代・家賃の区分", strLastCbxKindData, 16); // 全数参照対応
                                    }

                                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

                                    SelectNextControl(ActiveControl, true, true, true, true);
                                    break;
                                }
                                else
                                {
                                    // Any other plain Enter moves focus to the next control by
                                    // GetNextControl. Every other path breaks before the Focus
                                    // call below.
                                    ctlNext = GetNextControl(ActiveControl, true);
                                }
                            }
                            ctlNext.Focus();
                        }
                    }
                    break;

                case Keys.Delete:
                    // Delete on a date box blanks characters in place instead of removing them, so
                    // the separators never shift position.
                    if (ActiveControl is MaskedTextBox)
                    {
                        int nSelectMaskCharacteIndex = 0;
                        int nSelectLength = 0;

                        if (ModifierKeys == Keys.Alt)
                        {
                            // Alt+Delete is swallowed and changes nothing.
                            e.SuppressKeyPress = true;
                            break;
                        }

                        // Shift+Delete copies the selection to the clipboard before it is blanked,
                        // acting as a cut.
                        if (ModifierKeys == Keys.Shift && !string.IsNullOrEmpty(((MaskedTextBox)ActiveControl).SelectedText))
                        {
                            Clipboard.SetText(((MaskedTextBox)ActiveControl).SelectedText);
                        }

                        // For Delete, the index is the selection start. The count is the selection
                        // length, or 1 when nothing is selected.
                        nSelectMaskCharacteIndex = (e.KeyCode == Keys.Back && ((MaskedTextBox)ActiveControl).SelectionLength == 0) ? ((MaskedTextBox)ActiveControl).SelectionStart - 1 : ((MaskedTextBox)ActiveControl).SelectionStart;
                        nSelectLength = ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? 1 : ((MaskedTextBox)ActiveControl).SelectionLength;

                        // The index is checked against the first '/', the '.', the last '/' and
                        // the text bounds. On such a position with at most one character selected,
                        // only the caret is placed, clamped to 0. For example, caret 4 on the '/'
                        // of a Western date stays at 4 with no change.
                        if (nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf("/") || nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf(".")
                            || nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/") || nSelectMaskCharacteIndex < 0
                            || !(((MaskedTextBox)ActiveControl).Text.Length > nSelectMaskCharacteIndex))
                        {
                            if (((MaskedTextBox)ActiveControl).SelectionLength <= 1)
                            {
                                if (nSelectMaskCharacteIndex < 0)
                                {
                                    nSelectMaskCharacteIndex = 0;
                                }

                                ((MaskedTextBox)ActiveControl).SelectionStart = nSelectMaskCharacteIndex;
                                bTextChange = true;
                                // Swallowing the key stops the box from deleting on its own, which
                                // would shift the characters after the caret.
                                e.SuppressKeyPress = true;
                                break;
                            }
                        }

                        if (((MaskedTextBox)ActiveControl).Text.Length > nSelectMaskCharacteIndex)
                        {
                            string temp_1 = ((MaskedTextBox)ActiveControl).Text;
                            StringBuilder sb_1 = new StringBuilder(temp_1);
                            int temp_2 = nSelectMaskCharacteIndex;

                            // Ctrl+Delete with nothing selected clears two characters. Near the
                            // start of a Western date it clears up to the end of the four-digit
                            // year: index 0 clears 4 characters, and index 1 clears 3 (positions 1
                            // to 3).
                            if (ModifierKeys == Keys.Control || ModifierKeys == (Keys.Shift | Keys.Control))
                            {
                                if (((MaskedTextBox)ActiveControl).SelectionLength == 0)
                                {
                                    nSelectLength = 2;
                                    if (!ADX8Dlg.bWareki)
                                    {
                                        if (nSelectMaskCharacteIndex < 2)
                                        {
                                            nSelectLength += (2 - nSelectMaskCharacteIndex);
                                        }
                                    }
                                }
                            }
                            // Each position from the index onward becomes a space unless it is '.'
                            // or '/'. For example, index 3 with length 3 blanks positions 3 and 5
                            // and leaves the '/' at 4.
                            for (int j = 0; j < nSelectLength; j++)
                            {
                                if (temp_2 >= 0 && temp_2 < sb_1.Length && sb_1[temp_2] != '.' && sb_1[temp_2] != '/')     // ブランクのままの場合は（.）が代入される為、半角空白に置換
                                {
                                    sb_1[temp_2] = ' ';
                                }

                                temp_2++;
                            }

                            ((MaskedTextBox)ActiveControl).Text = EditDateMaskCharacter(sb_1.ToString());
                            ((MaskedTextBox)ActiveControl).Select(nSelectMaskCharacteIndex, 0);
                            // The rebuilt text has gone through EditDateMaskCharacter and the
                            // caret is back at the index. bTextChange lets the next Ctrl+Z act.
                            bTextChange = true;

                            e.SuppressKeyPress = true;
                        }
                        else
                        {
                            // 処理なし
                        }
                    }
                    else
                    {                        
                        // On any control other than a date box, Delete is the F4 action.
                        OnTWNDF4();
                    }
                    break;

                case Keys.Back:
                    // Backspace on a date box blanks the character before the caret, or the
                    // selection, with the same space-filling as Delete.
                    if (ActiveControl is MaskedTextBox)
                    {
                        if (ModifierKeys == Keys.Alt)
                        {
                            // Alt+Backspace is swallowed and changes nothing.
                            e.SuppressKeyPress = true;
                            break;
                        }

                        if (((MaskedTextBox)ActiveControl).SelectionLength == ((MaskedTextBox)ActiveControl).TextLength) // 選択の長さがマスクの長さと一致なら全削除
                        {
                            ((MaskedTextBox)ActiveControl).Text = string.Empty;
                            // A full clear sets bTextChange but does not swallow the key, so the
                            // box still receives the Backspace.
                            bTextChange = true;
                            break;
                        }

                        int nSelectMaskCharacteIndex = 0;
                        int nSelectLength = 0;

                        // With nothing selected the index is one before the caret, so caret 6
                        // gives index 5. With text selected, the index is the selection start and
                        // the count is the selection length.
                        nSelectMaskCharacteIndex = (e.KeyCode == Keys.Back && ((MaskedTextBox)ActiveControl).SelectionLength == 0) ? ((MaskedTextBox)ActiveControl).SelectionStart - 1 : ((MaskedTextBox)ActiveControl).SelectionStart;
                        nSelectLength = ((MaskedTextBox)ActiveControl).SelectionLength == 0 ? 1 : ((MaskedTextBox)ActiveControl).SelectionLength;

                        if (nSelectMaskCharacteIndex < 0 || !(((MaskedTextBox)ActiveControl).Text.Length > nSelectMaskCharacteIndex))   // カーソルの位置がテキストの最大文字より大きい、マイナスになるならカーソルを戻す
                        {
                            // With the caret at 0 the index is -1. It is clamped to 0, so
                            // Backspace at the start only leaves the caret there.
                            if (((MaskedTextBox)ActiveControl).SelectionLength <= 1)
                            {
                                if (nSelectMaskCharacteIndex < 0)
                                {
                                    nSelectMaskCharacteIndex = 0;
                                }

                                ((MaskedTextBox)ActiveControl).SelectionStart = e.KeyCode == Keys.Back ? nSelectMaskCharacteIndex : nSelectMaskCharacteIndex + nSelectLength;
                                bTextChange = true;
                                e.SuppressKeyPress = true;
                                break;
                            }
                        }

                        // On a separator with nothing selected, the index steps one further back,
                        // so the digit before the '/' is blanked. For example, in 2024/05/01 caret
                        // 5 gives index 4 and then 3.
                        if (nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf("/") || nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf(".") || nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/")) // 区切り文字 
                        {
                            if (((MaskedTextBox)ActiveControl).SelectionLength == 0) // 文字が選択されてない
                            {
                                nSelectMaskCharacteIndex -= 1;
                            }

                            // A single selected separator is deselected. With Ctrl the index also
                            // moves back one more position.
                            if (((MaskedTextBox)ActiveControl).SelectionLength == 1) // 文字が選択されている
                            {
                                ((MaskedTextBox)ActiveControl).SelectionLength = 0;

                                if (ModifierKeys == Keys.Control || ModifierKeys == (Keys.Shift | Keys.Control)) // Ctrlなら2つ前へ移動
                                {
                                    nSelectMaskCharacteIndex -= 1;
                                }
                            }
                        }

                        // Ctrl or Shift with nothing selected widens the range. In Western style,
                        // an index up to 4 blanks from 0 through the index, so index 3 clears the
                        // whole year 0..3.
                        if ((ModifierKeys == Keys.Control || ModifierKeys == Keys.Shift || ModifierKeys == (Keys.Shift | Keys.Control)) && ((MaskedTextBox)ActiveControl).SelectionLength == 0) // Ctrlで文字選択、0で2桁年
                        {
                            if (!ADX8Dlg.bWareki)
                            {
                                if (nSelectMaskCharacteIndex <= 4)
                                {
                                    nSelectLength = nSelectMaskCharacteIndex + 1;
                                    nSelectMaskCharacteIndex = 0;
                                }
                                else
                                {
                                    // Otherwise two characters ending at the index are cleared, so
                                    // index 6 starts at 5 and clears 5..6. If the start lands on a
                                    // separator it moves forward one and only one character is
                                    // cleared: index 5 gives start 4 on '/', then start 5 with
                                    // length 1.
                                    nSelectLength = 2;
                                    if(nSelectMaskCharacteIndex > 0)
                                    {
                                        nSelectMaskCharacteIndex -= 1;
                                    }

                                    if (nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf("/") || nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf(".") || nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/"))
                                    {
                                        nSelectMaskCharacteIndex += 1;
                                        nSelectLength -= 1;
                                    }
                                }
                            }
                            else // Wareki
                            {
                                // Era style applies the two-character rule to every segment, with
                                // the same separator adjustment. Index 0 stays at 0, and its two
                                // positions are blanked except for any separator.
                                nSelectLength = 2;
                                if (nSelectMaskCharacteIndex > 0)
                                {
                                    nSelectMaskCharacteIndex -= 1;
                                }
                                if (nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf("/") || nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.IndexOf(".") || nSelectMaskCharacteIndex == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/"))
                                {
                                    nSelectMaskCharacteIndex += 1;
                                    nSelectLength -= 1;
                                }
                            }
                        }

                        // The same blanking loop as Delete; positions outside the text are
                        // skipped.
                        if (((MaskedTextBox)ActiveControl).Text.Length > nSelectMaskCharacteIndex)
                        {

                            string temp_1 = ((MaskedTextBox)ActiveControl).Text;
                            StringBuilder sb_1 = new StringBuilder(temp_1);
                            int temp_2 = nSelectMaskCharacteIndex;

                            for (int j = 0; j < nSelectLength; j++)
                            {
                                if (temp_2 >= 0 && temp_2 < sb_1.Length && sb_1[temp_2] != '.' && sb_1[temp_2] != '/')
                                {
                                    sb_1[temp_2] = ' ';                               // ブランクのままの場合は（.）が代入される為、半角空白に置換
                                }

                                temp_2++;
                            }

                            ((MaskedTextBox)ActiveControl).Text = EditDateMaskCharacter(sb_1.ToString());
                            ((MaskedTextBox)ActiveControl).Select(nSelectMaskCharacteIndex, 0);
                            // bTextChange lets the next Ctrl+Z act. The key is swallowed so the
                            // box does not delete as well.
                            bTextChange = true;

                            e.SuppressKeyPress = true;

                        }
                        else
                        {
                            // 処理なし
                        }
                    }
                    else
                    {
                        // Backspaceはコメントで使われるので処理なし
                    }
                    break;

                case Keys.H:
                    if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.Control)
                    {
                        // Ctrl+H on a date box is swallowed and replaced by a Backspace keystroke
                        // sent through SendKeys, which arrives as a new key event.
                        e.SuppressKeyPress = true;
                        System.Windows.Forms.SendKeys.Send("{BACKSPACE}");
                    }
                    break;

                case Keys.C:
                    if (e.Control)
                    {
                        // Ctrl+C clicks F5 when its caption on the display bar reads コピー.
                        if (pnFunctionBarDisp.Visible && btnF5Disp.Text == "コピー")
                        {
                            btnF5Disp.PerformClick();
                        }

                        if (ActiveControl is MaskedTextBox)
                        {
                            // On a date box the key is swallowed and the selected text is copied.
                            // Nothing is copied when the selection is empty.
                            e.SuppressKeyPress = true;

                            string selActText = ((MaskedTextBox)ActiveControl).SelectedText;

                            if (!string.IsNullOrEmpty(selActText))
                            {
                                Clipboard.SetText(selActText);
                            }
                        }
                        else
                        {
                            // 現在、処理を作成していない
                        }
                    }
                    else
                    {
                        // 現在、処理を作成していない
                    }
                    break;

                case Keys.X:
                    if (e.Control)
                    {
                        // Ctrl+X clicks F6 when its caption on the display bar reads 移動.
                        if (pnFunctionBarDisp.Visible && btnF6Disp.Text == "移動")
                        {
                            btnF6Disp.PerformClick();
                        }

                        if (ActiveControl is MaskedTextBox)
                        {
                            // On a date box the selection is copied, and then a Delete keystroke
                            // is sent to blank it.
                            e.SuppressKeyPress = true;

                            string selActText = ((MaskedTextBox)ActiveControl).SelectedText;

                            if (!string.IsNullOrEmpty(selActText))
                            {
                                Clipboard.SetText(selActText);
                            }

                            System.Windows.Forms.SendKeys.Send("{DEL}");    // 土台のメソッドを使うと戻りが大きく修正が困難になるので変更

                        }
                        else
                        {
                            // 現在、処理を作成していない
                        }
                    }
                    else
                    {
                        // 現在、処理を作成していない
                    }
                    break;

                case Keys.V:
                    // Ctrl+V in display mode clicks whichever of F5 or F6 shows 貼り付け. F5 is tried
                    // first and breaks, so at most one paste runs.
                    if (e.Control && pnFunctionBarDisp.Visible)
                    {
                        if (btnF5Disp.Text == "貼り付け")
                        {
                            btnF5Disp.PerformClick();
                            break;
                        }

                        if (btnF6Disp.Text == "貼り付け")
                        {
                            btnF6Disp.PerformClick();
                        }

                    }

                    break;

                // Digits from either row, A and the keypad decimal pick a Combo0 item through
                // Common.SetComboSelectedByKeyCode. Top-row digits are passed as their NumPad
                // codes, so both rows select the same item.
                case Keys.D0:
                case Keys.NumPad0:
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

                case Keys.Insert:
                    // Insert always runs OnTWNDF7 first. Ctrl+Insert then also copies a date box's
                    // selection.
                    OnTWNDF7();

                    if (e.Control)
                    {
                        if (ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true;

                            string selActText = ((MaskedTextBox)ActiveControl).SelectedText;

                            if (!string.IsNullOrEmpty(selActText))
                            {
                                Clipboard.SetText(selActText);
                            }
                        }
                        else
                        {
                            // 現在、処理を作成していない
                        }
                    }
                    else
                    {
                        // 現在、処理を作成していない
                    }
                    break;

                case Keys.Home:
                    // Home and End are left to the overflow box itself.
                    if (txtMaxByteLengthSubTextBox.Focused) // 追加
                    {
                        break;
                    }
                    if (e.Control)
                    {
                        // Ctrl+Home in input mode focuses Combo0, the first field. In display mode
                        // it is acted on only while grdInputControls is hidden.
                        if (pnFunctionBarInput.Visible)
                        {
                            if (Combo0.Focused)
                            {
                                // When Combo0 already has focus, the key is swallowed so the combo
                                // does not act on Home itself.
                                e.SuppressKeyPress = true;
                            }

                            Combo0.Focus();
                        }
                        else
                        {
                            if (!grdInputControls.Visible)
                            {
                                // Selects grid row 0 by resetting nGrdRowIdx and clearing the
                                // selection, then calls the selection-changed handler directly
                                // with null args.
                                nGrdRowIdx = 0;
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                    }
                    break;

                case Keys.End:
                    if (txtMaxByteLengthSubTextBox.Focused) // 追加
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
                            // Ctrl+End in input mode focuses imText4, the last field.
                            imText4.Focus();
                        }
                        else
                        {
                            if (!grdInputControls.Visible)
                            {
                                // Targets the last grid row, RowCount - 1. With no rows this value
                                // is -1.
                                nGrdRowIdx = grdTWND.RowCount - 1;
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                    }
                    break;

                case Keys.Space:
                    // Space toggles Combo0's drop-down list open or closed.
                    if (Combo0.Focused)
                    {
                        if (Combo0.DroppedDown == false)
                        {
                            Combo0.DroppedDown = true;
                        }
                        else
                        {
                            Combo0.DroppedDown = false;
                        }
                    }

                    // Plain Space on a date box opens the calendar panel under the box, set to the
                    // box's date.
                    if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.None)
                    {
                        pnMonthCalendar.Visible = true;
                        // The text is captured here and written back after SetDate, so the box
                        // keeps the text it had before the calendar opened.
                        string temp = ActiveControl.Text;
                        pnMonthCalendar.Left = ActiveControl.Left;
                        // Common.GetDateValue must return year, month and day in valid ranges at
                        // indexes 0 to 2, or building the DateTime throws.
                        List<int> dateTime = Common.GetDateValue(ActiveControl.Text);
                        monthCalendar.SetDate(new DateTime(dateTime[0], dateTime[1], dateTime[2], new GregorianCalendar()));
                        ActiveControl.Text = temp;
                        // The panel's bottom edge is pnInputFrame.Top plus the heights of
                        // grdInputControls and labelImMask1, minus one pixel. For example, with
                        // frame top 300, panel height 160, grid height 40 and label height 20, Top
                        // is 199 and the bottom edge is 359.
                        pnMonthCalendar.Top = pnInputFrame.Top - pnMonthCalendar.Height + grdInputControls.Height + labelImMask1.Height - 1;
                        monthCalendar.Focus();
                    }
                    else if (ActiveControl is MonthCalendar)
                    {
                        // Space while the calendar has focus is swallowed.
                        e.SuppressKeyPress = true;
                    }
                    break;
            }

        }


    }
}
