/*
 * Routes each key press on this form to an action: a Shift prelude and an Alt+F4 close run first,
 * then a Ctrl+Z undo toggle for the masked date box, and then one switch on the key code handles
 * the rest. Arrow and Tab keys either move focus through the input controls, in one of two layouts
 * chosen by bR60301Format, or move the grid row through GridRowMoveUp and GridRowMoveDown. Delete
 * and Backspace blank characters of the masked date text while keeping its '/' and '.' separators,
 * and pass the result through EditDateMaskCharacter. Function keys go to the OnTWNDF handlers, and
 * the fields bTextChange, bBackFristSave and strLastFocusControl carry state between key presses
 * and other handlers of the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using AccOpt8DAL;
using AccOpt8BLL;

using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    //*******************************************
    //************** <追加2015/09> **************
    //*******************************************
    public partial class F09TWND : Form
    {
        //--------------------------------
        // 一覧のキーダウン
        //--------------------------------
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift is handled before the switch and does not end the method, so Shift+Tab,
            // Shift+Delete and Shift+Enter still reach their cases below. Pressing Shift while
            // txtMaxByteLengthSubTextBox has focus skips this block entirely.
            if (e.Shift && !this.txtMaxByteLengthSubTextBox.Focused)
            {
                // The shift function bar is set only when none of the F5 and F6 display buttons
                // shows the 貼り付け caption and the F11 display button does not show 元に戻す; while one
                // of those captions is shown, the function bars stay as they are.
                if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け" && btnF11Disp.Text != "元に戻す") //20160114 add for 制限バイト数
                {
                    Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                }

                // With the calendar panel visible and focused, Shift sends focus back to the
                // control named in strLastFocusControl. Controls.Find searches nested children and
                // [0] takes the first match, so a control with that name must exist.
                if ((ActiveControl is MonthCalendar) && this.pnMonthCalendar.Visible)
                {
                    Controls.Find(this.strLastFocusControl, true)[0].Focus();
                }
            }
            
            //Altバッテンボタン
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                // Alt+F4 closes the dialog. Nothing below runs for the same key event.
                Close();
                return;
            }
            // Ctrl+Z in the masked text box toggles between two texts: the snapshot held in
            // sSaveUndoDateYearInfo and the edited text that is saved when the snapshot is
            // restored. Keys.Z has no case in the switch below, so this block is its whole
            // handling.
            if (e.Control && this.ActiveControl is MaskedTextBox && e.KeyCode == Keys.Z)
            {
                // Any difference from the snapshot re-arms the first step, so after new typing the
                // next Ctrl+Z always restores the snapshot first. Right after a restore the text
                // equals the snapshot, and the flag keeps the false value set below.
                if (!((MaskedTextBox)this.ActiveControl).Text.Equals(sSaveUndoDateYearInfo))
                {
                    bBackFristSave = true;
                }
                // If no edit has been recorded in bTextChange, the key is swallowed and nothing is
                // restored.
                if (bTextChange == false)
                {
                    e.SuppressKeyPress = true;
                }
                else
                {
                    // First press: save the current text, caret and selection length, then put the
                    // snapshot back with the caret at 0. Second press: put the saved edit back.
                    // Example: snapshot "A", typed text "B"; Ctrl+Z shows "A", the next Ctrl+Z
                    // shows "B" with its old selection, and the next one shows "A" again.
                    if (bBackFristSave)
                    {
                        sSaveUndoEditDateYearInfo = ((MaskedTextBox)this.ActiveControl).Text;
                        nSaveUndoCursorIndex = ((MaskedTextBox)this.ActiveControl).SelectionStart;
                        nSaveUndoSeletedLength = ((MaskedTextBox)this.ActiveControl).SelectionLength;
                        ((MaskedTextBox)this.ActiveControl).Text = sSaveUndoDateYearInfo;
                        ((MaskedTextBox)this.ActiveControl).Select(0, 0);
                        bBackFristSave = false;
                    }
                    else if (!bBackFristSave)
                    {
                        ((MaskedTextBox)this.ActiveControl).Text = sSaveUndoEditDateYearInfo;
                        // The saved selection is reapplied through BeginInvoke, so it runs after
                        // this key event has been handled and after the text assignment above.
                        BeginInvoke((MethodInvoker)delegate
                        {
                            ((MaskedTextBox)this.ActiveControl).Select(nSaveUndoCursorIndex, nSaveUndoSeletedLength);
                        });
                        bBackFristSave = true;
                    }
                }
            }
            
            
            // Within this switch, a break inside a nested if leaves the whole switch. The arrow
            // cases depend on this: only paths that do not break reach the GridRowMoveUp or
            // GridRowMoveDown call at the end of their case.
            switch (e.KeyCode)
            {
                // Up: in the input frame it moves focus between fields or makes the caret jump
                // inside the date mask. Any path without a break ends by moving the grid row up,
                // unless Ctrl is held.
                case Keys.Up:
                    
                    // All of Up's field handling needs pnInputFrame to be visible. With the frame
                    // hidden, Up only moves the grid row.
                    if (this.pnInputFrame.Visible == true)
                    {
                        // A plain Up in the masked date box is swallowed and the grid row stays.
                        // ModifierKeys reads the live keyboard state, not the flags stored in the
                        // event.
                        if (this.ActiveControl is MaskedTextBox && ModifierKeys == Keys.None)
                        {
                            e.SuppressKeyPress = true;
                            break;
                        }
                        else
                            if (ActiveControl is ComboBox && !this.bDropdown && ModifierKeys == Keys.None)
                            {
                                // Combo moves need bDropdown false and no modifiers. With
                                // bR60301Format, Combo2 goes to Combo0 and Combo1 goes to imText2;
                                // otherwise only Combo1 moves, to Combo0. A focused combo with no
                                // mapping does not break, so the grid row moves up instead.
                                if (this.bR60301Format)
                                {
                                    if (this.Combo2.Focused)
                                    {
                                        e.SuppressKeyPress = true;
                                        this.Combo0.Focus();
                                        break;
                                    }
                                    else if (this.Combo1.Focused)
                                    {
                                        e.SuppressKeyPress = true;
                                        this.imText2.Focus();
                                        break;
                                    }
                                }
                                else
                                {
                                    if (this.Combo1.Focused)
                                    {
                                        e.SuppressKeyPress = true;
                                        this.Combo0.Focus();
                                        break;
                                    }
                                }
                            }
                            else
                                if (this.ActiveControl is CurrencyTextBox)
                                {
                                    // Every CurrencyTextBox swallows Up. Only cTxtMoney also
                                    // passes focus to imText0, and the case ends without a grid
                                    // move.
                                    e.SuppressKeyPress = true;
                                    if (this.cTxtMoney.Focused)
                                    {
                                        this.imText0.Focus();
                                    }
                                    break;
                                }

                                else
                                {
                                    // 20150723 カーソル移動を追加
                                    if (this.txtMaxByteLengthSubTextBox.Focused) //■■■ Add 20180904 文頭・文末サブウインドウへカーソルがフォーカスされている場合
                                    {
                                        // A plain Up in txtMaxByteLengthSubTextBox collapses the
                                        // selection onto its start. No break follows, so
                                        // GridRowMoveUp at the end of the case runs as well.
                                        if (ModifierKeys == Keys.None)
                                        {
                                            this.txtMaxByteLengthSubTextBox.Select(this.txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                        }
                                        else if (e.Alt)
                                        {
                                            // Alt+Up while the sub text box is visible returns
                                            // focus to the control named in strLastFocusControl,
                                            // which is cast to MaxByteLengthTextBox. Its caret
                                            // goes to 0 if bMaxByteLengthTextBoxIsChange is set;
                                            // otherwise its whole text is selected.
                                            if (this.txtMaxByteLengthSubTextBox.Visible)
                                            {
                                                Controls.Find(this.strLastFocusControl, true)[0].Focus(); // 親コントロールへフォーカスを戻す ※フォーカスを戻した際はフォーカスが戻った瞬間イベントが発生しているため、AMT_ExchangeRate にて、訂正処理を入れてあります。
                                                if (this.bMaxByteLengthTextBoxIsChange) //文字を修正していれば先頭にカーソルを位置させる
                                                {
                                                    ((MaxByteLengthTextBox)Controls.Find(this.strLastFocusControl, true)[0]).SelectionStart = 0;
                                                }
                                                else
                                                {
                                                    ((MaxByteLengthTextBox)Controls.Find(this.strLastFocusControl, true)[0]).SelectAll(); //文字を修正されてなければ課税区分の制限バイト数がフォーカスを取得するため、全選択する
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    else
                                        if (this.ActiveControl is MaxByteLengthTextBox && ModifierKeys == Keys.None)
                                        {
                                            // A plain Up in a MaxByteLengthTextBox moves from
                                            // imText1 to imMask0 in the bR60301Format layout, or
                                            // to Combo2 in the other layout. In every other box of
                                            // this type the key is only swallowed, and the grid
                                            // row stays.
                                            if (this.bR60301Format)
                                            {
                                                if (this.imText1.Focused)
                                                {
                                                    this.imMask0.Focus();
                                                }
                                            }
                                            else
                                            {
                                                if (this.imText1.Focused)
                                                {
                                                    this.Combo2.Focus();
                                                }
                                            }
                                            e.SuppressKeyPress = true;
                                            break;
                                        }
                                        else
                                            if (ActiveControl is MaskedTextBox && ModifierKeys == Keys.Control)
                                            {
                                                // Ctrl+Up in the masked date box moves the caret
                                                // back to a segment start. Ctrl+Left uses the same
                                                // logic.
                                                int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                                                // An existing selection is only collapsed onto its
                                                // start.
                                                if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                                                {
                                                    // The selection change is posted with BeginInvoke,
                                                    // so it runs after this key event has been handled.
                                                    BeginInvoke((MethodInvoker)delegate
                                                    {
                                                        ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
                                                    });
                                                }
                                                else if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                                {
                                                    // Without a selection, the caret moves to the
                                                    // nearest boundary below it among 8, 5, 2 and 0,
                                                    // where 2 counts only when ADX8Dlg.bWareki is true.
                                                    // Examples: caret 9 goes to 8, caret 7 and caret 8
                                                    // go to 5, and caret 4 or 5 goes to 2 with bWareki
                                                    // or to 0 without it. A caret outside 0 to 10 stays
                                                    // where it is.
                                                    BeginInvoke((MethodInvoker)delegate
                                                    {
                                                        if (nSelectionStart > 8)
                                                        {
                                                            ((MaskedTextBox)ActiveControl).Select(8, 0);
                                                        }
                                                        else if (nSelectionStart > 5)
                                                        {
                                                            ((MaskedTextBox)ActiveControl).Select(5, 0);
                                                        }
                                                        else if (ADX8Dlg.bWareki == true && nSelectionStart > 2 && nSelectionStart <= 5)
                                                        {
                                                            ((MaskedTextBox)ActiveControl).Select(2, 0);
                                                        }
                                                        else
                                                        {
                                                            ((MaskedTextBox)ActiveControl).Select(0, 0);
                                                        }
                                                    });
                                                }
                                                break;
                                            }
                                    // 20150723 カーソル移動を追加
                                }

                    }
                    // Any Up that reaches this point moves the grid row, unless Ctrl is held.
                    if (!e.Control)
                    {
                        GridRowMoveUp();
                    }
                    break;
                // Down mirrors Up. Field moves and caret jumps break out of the switch, and every
                // other path moves the grid row down unless Ctrl is held.
                case Keys.Down:
                    if (this.pnInputFrame.Visible == true)
                    {
                            // 20150723 カーソル移動を追加
                            if (this.ActiveControl is MaskedTextBox)
                            {
                                // A plain Down in the masked date box jumps straight to imText1
                                // and is not suppressed.
                                if (ModifierKeys == Keys.None)
                                {
                                    imText1.Focus();
                                    break;
                                }
                                else if (ModifierKeys == Keys.Control)
                                {
                                    // Ctrl+Down moves forward. An existing selection collapses
                                    // onto its end (start plus length); otherwise the caret moves
                                    // to the next boundary among 2 (bWareki only), 5, 8 and 10.
                                    int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                                    if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                                    {
                                        nSelectionStart += ((MaskedTextBox)ActiveControl).SelectionLength;
                                        BeginInvoke((MethodInvoker)delegate
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
                                        });
                                    }
                                    else if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                    {
                                        // Examples: caret 0 goes to 2 with bWareki or to 5 without
                                        // it, caret 6 goes to 8, and caret 8 or 9 goes to 10. A
                                        // caret outside 0 to 10 is left alone.
                                        BeginInvoke((MethodInvoker)delegate
                                        {
                                            if (ADX8Dlg.bWareki == true && nSelectionStart < 2)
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
                                        });
                                    }
                                    break;
                                }
                            }
                            else
                                if (ActiveControl is ComboBox && !this.bDropdown && ModifierKeys == Keys.None)
                                {
                                    // Down among combos with the list closed picks the next field
                                    // according to the bR60301Format layout. This branch always
                                    // breaks, so Down never moves the grid row from a combo.
                                    if (this.bR60301Format)
                                    {
                                        if (Combo2.Focused)
                                        {
                                            e.SuppressKeyPress = true;
                                            this.Combo0.Focus();
                                        }
                                        if (Combo0.Focused)
                                        {
                                            e.SuppressKeyPress = true;
                                            this.Combo2.Focus();
                                        }
                                    }
                                    else
                                    {
                                        if (Combo2.Focused)
                                        {
                                            e.SuppressKeyPress = true;
                                            this.imText1.Focus();
                                        }
                                        if (Combo0.Focused)
                                        {
                                            e.SuppressKeyPress = true;
                                            this.Combo1.Focus();
                                        }
                                    }
                                    break;
                                }
                                else
                                    if (this.ActiveControl is CurrencyTextBox)
                                    {
                                        // Alt+Down in any CurrencyTextBox opens the calculator.
                                        // The key is swallowed on every path here, but with no
                                        // break the grid row still moves down when Ctrl is not
                                        // held.
                                        if (ModifierKeys == Keys.Alt)
                                        {
                                            OpenCalculator();
                                        }
                                        e.SuppressKeyPress = true;
                                    }
                                    else
                                        if (strLastFocusControl == "txtMaxByteLengthSubTextBox" && e.Alt == true) //全選択→サブコンボボックスへフォーカスする
                                        {
                                            // When strLastFocusControl names the sub text box and
                                            // Alt is held, the sub text box and its panel are
                                            // shown and focused. No break follows, so
                                            // GridRowMoveDown also runs.
                                            this.txtMaxByteLengthSubTextBox.Visible = true;
                                            this.paneMaxLengthSubTextBox.Visible = true;
                                            this.txtMaxByteLengthSubTextBox.Focus();
                                        }
                                        else if (this.txtMaxByteLengthSubTextBox.Focused) //■■■ Add 20180904 文頭・文末サブウインドウへカーソルがフォーカスされている場合
                                        {
                                            // A plain Down in the focused sub text box collapses
                                            // the selection onto its end; for example, start 3
                                            // with length 4 leaves the caret at 7. The grid row
                                            // then moves down too, because no break follows.
                                            if (ModifierKeys == Keys.None)
                                            {
                                                this.txtMaxByteLengthSubTextBox.Select(this.txtMaxByteLengthSubTextBox.SelectionStart + this.txtMaxByteLengthSubTextBox.SelectionLength , 0);
                                            }
                                            else if (e.Alt)
                                            {
                                                // Alt+Down returns focus the same way Alt+Up does,
                                                // with the caret at 0 after a change or the whole
                                                // text selected otherwise. Unlike Alt+Up, this path
                                                // does not check that the sub text box is visible.
                                                Controls.Find(this.strLastFocusControl, true)[0].Focus(); // 親コントロールへフォーカスを戻す ※フォーカスを戻した際はフォーカスが戻った瞬間にイベントが発生しているため、AMT_ExchangeRate にて、訂正処理を入れてあります。
                                                if (this.bMaxByteLengthTextBoxIsChange) //文字を修正していれば先頭にカーソルを位置させる
                                                {
                                                    ((MaxByteLengthTextBox)Controls.Find(this.strLastFocusControl, true)[0]).SelectionStart = 0;
                                                }
                                                else
                                                {
                                                    ((MaxByteLengthTextBox)Controls.Find(this.strLastFocusControl, true)[0]).SelectAll(); //文字を修正されてなければ課税区分の制限バイト数がフォーカスを取得するため、全選択する
                                                }
                                                break;
                                            }
                                        }
                                        else
                                            if (this.ActiveControl is MaxByteLengthTextBox && ModifierKeys == Keys.None)
                                            {
                                                // A plain Down in a MaxByteLengthTextBox moves
                                                // imText2 to Combo1 (bR60301Format only) and imText0
                                                // to cTxtMoney. In any other box of this type the
                                                // key is only swallowed. Every path here breaks, so
                                                // the grid row stays.
                                                if (this.bR60301Format)
                                                {
                                                    if (this.imText2.Focused)
                                                    {
                                                        this.Combo1.Focus();
                                                    }
                                                    else if (this.imText0.Focused)
                                                    {
                                                        this.cTxtMoney.Focus();
                                                    }
                                                    else
                                                    {
                                                        e.SuppressKeyPress = true;
                                                    }
                                                }
                                                else
                                                {
                                                    if (this.imText0.Focused)
                                                    {
                                                        this.cTxtMoney.Focus();
                                                    }
                                                    else
                                                    {
                                                        e.SuppressKeyPress = true;
                                                    }
                                                }
                                                break;
                                            }
                                    // 20150723 カーソル移動を追加
                    }
                    // Down paths that did not break end here and move the grid row down, unless
                    // Ctrl is held.
                    if (!e.Control)
                    {
                        GridRowMoveDown();
                    }
                    break;
                // Tab and Shift+Tab only move the grid row. This happens whether or not the input
                // frame is visible, and the key is not suppressed.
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
                // Left: in the masked date box it cycles the selected segment or moves the caret;
                // in combos and text boxes it passes focus to another field. Every path without a
                // break moves the grid row up.
                case Keys.Left:
                    if (this.pnInputFrame.Visible == true)
                    {
                        // 20150723 カーソル移動を追加
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            if (ModifierKeys == Keys.None)
                            {
                                // A plain Left with a selection cycles backward, based on the
                                // selection start. From 8 it selects two characters from 5. From 5
                                // it selects two from 2 with bWareki, or four from 0 without. From
                                // 2 (bWareki only) it selects the one character at 0. From 0 it
                                // wraps to two from 8. The breaks in this inner switch only leave
                                // the inner switch, so GridRowMoveUp below still runs.
                                if (((MaskedTextBox)ActiveControl).SelectionLength > 0)
                                {
                                    switch (((MaskedTextBox)ActiveControl).SelectionStart)
                                    {
                                        case 0:
                                            // Focus and selection are posted together through
                                            // BeginInvoke, so they apply after this key event has
                                            // been handled.
                                            BeginInvoke((MethodInvoker)delegate
                                            {
                                                ((MaskedTextBox)ActiveControl).Focus();
                                                ((MaskedTextBox)ActiveControl).Select(8, 2);
                                            });
                                            break;
                                        case 2:
                                            if (ADX8Dlg.bWareki == true)
                                            {
                                                BeginInvoke((MethodInvoker)delegate
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(0, 1);
                                                });
                                            }
                                            break;
                                        case 5:
                                            if (ADX8Dlg.bWareki == true)
                                            {
                                                BeginInvoke((MethodInvoker)delegate
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(2, 2);
                                                });
                                            }
                                            else
                                            {
                                                BeginInvoke((MethodInvoker)delegate
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(0, 4);
                                                });
                                            }
                                            break;
                                        case 8:
                                            BeginInvoke((MethodInvoker)delegate
                                            {
                                                ((MaskedTextBox)ActiveControl).Focus();
                                                ((MaskedTextBox)ActiveControl).Select(5, 2);
                                            });
                                            break;
                                    }
                                }
                            }
                            else if (ModifierKeys == Keys.Control)
                            {
                                // Ctrl+Left makes the same caret moves as Ctrl+Up and then breaks,
                                // so the grid row stays.
                                int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                                if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                                {
                                    BeginInvoke((MethodInvoker)delegate
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
                                    });
                                }
                                else if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                {
                                    BeginInvoke((MethodInvoker)delegate
                                    {
                                        if (nSelectionStart > 8)
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(8, 0);
                                        }
                                        else if (nSelectionStart > 5)
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(5, 0);
                                        }
                                        else if (ADX8Dlg.bWareki == true && nSelectionStart > 2 && nSelectionStart <= 5)
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(2, 0);
                                        }
                                        else
                                        {
                                            ((MaskedTextBox)ActiveControl).Select(0, 0);
                                        }
                                    });
                                }
                                break;
                            }
                        }
                        // 20150723 カーソル移動を追加
                        if (ActiveControl is ComboBox && ModifierKeys == Keys.None)
                        {
                            // A plain Left in a combo is always swallowed. Combo2 goes to imMask1,
                            // Combo1 to Combo2 and Combo0 to imText1, and this mapping is the same
                            // in both layouts.
                            e.SuppressKeyPress = true;
                            if (Combo2.Focused)
                            {
                                imMask1.Focus();
                                break;
                            }
                            else if (Combo1.Focused)
                            {
                                Combo2.Focus();
                                break;
                            }
                            else if (Combo0.Focused)
                            {
                                imText1.Focus();
                                break;
                            }
                        }
                        else
                            if (ActiveControl is TextBox && ((TextBox)ActiveControl).SelectionStart == 0 && ModifierKeys == Keys.None)
                            {
                                // In a TextBox with the caret at 0, Left moves focus to another
                                // field, using a separate chain for each layout; the key is not
                                // suppressed. If the caret is further right, no focus move happens
                                // and GridRowMoveUp still runs.
                                if (this.bR60301Format)
                                {
                                    if (this.imText2.Focused)
                                    {
                                        this.Combo0.Focus();
                                        break;
                                    }
                                    else if (this.imText0.Focused)
                                    {
                                        this.imText2.Focus();
                                        break;
                                    }
                                    else if (this.imText1.Focused)
                                    {
                                        this.cTxtMoney.Focus();
                                        break;
                                    }
                                    else if (this.cTxtMoney.Focused)
                                    {
                                        this.Combo1.Focus();
                                        break;
                                    }
                                }
                                else
                                {
                                    if (this.imText0.Focused)
                                    {
                                        this.Combo0.Focus();
                                        break;
                                    }
                                    else if (this.imText1.Focused)
                                    {
                                        this.cTxtMoney.Focus();
                                        break;
                                    }
                                    else if (this.cTxtMoney.Focused)
                                    {
                                        this.Combo1.Focus();
                                        break;
                                    }
                                }
                            }
                    }
                    // Every Left path that did not break ends here. Unlike Up and Down, this call
                    // does not check for Ctrl.
                    GridRowMoveUp();
                    break;
                // Right mirrors Left with forward steps. Inside the masked date box every path
                // breaks, so the grid row never moves from there.
                case Keys.Right:
                    if (this.pnInputFrame.Visible == true)
                    {
                        // 20150723 カーソル移動を追加
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            if (ModifierKeys == Keys.None)
                            {
                                // A plain Right with a selection cycles forward, based on the
                                // selection start. From 0 it selects two characters from 2 with
                                // bWareki, or from 5 without. From 2 (bWareki only) it selects two
                                // from 5. From 5 it selects two from 8. From 8 it wraps to the one
                                // character at 0 with bWareki, or the four at 0 without.
                                if (((MaskedTextBox)ActiveControl).SelectionLength > 0)
                                {
                                    switch (((MaskedTextBox)ActiveControl).SelectionStart)
                                    {
                                        case 0:
                                            if (ADX8Dlg.bWareki == true)
                                            {
                                                BeginInvoke((MethodInvoker)delegate
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(2, 2);
                                                });
                                            }
                                            else
                                            {
                                                BeginInvoke((MethodInvoker)delegate
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(5, 2);
                                                });
                                            }
                                            break;
                                        case 2:
                                            if (ADX8Dlg.bWareki == true)
                                            {
                                                BeginInvoke((MethodInvoker)delegate
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(5, 2);
                                                });
                                            }
                                            break;
                                        case 5:
                                            BeginInvoke((MethodInvoker)delegate
                                            {
                                                ((MaskedTextBox)ActiveControl).Focus();
                                                ((MaskedTextBox)ActiveControl).Select(8, 2);
                                            });
                                            break;
                                        case 8:
                                            if (ADX8Dlg.bWareki == true)
                                            {
                                                BeginInvoke((MethodInvoker)delegate
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(0, 1);
                                                });
                                            }
                                            else
                                            {
                                                BeginInvoke((MethodInvoker)delegate
                                                {
                                                    ((MaskedTextBox)ActiveControl).Focus();
                                                    ((MaskedTextBox)ActiveControl).Select(0, 4);
                                                });
                                            }
                                            break;
                                    }
                                }
                            }
                            else if (ModifierKeys == Keys.Control)
                            {
                                // Ctrl+Right makes the same moves as Ctrl+Down. An existing
                                // selection collapses onto its end; otherwise a caret between 0
                                // and 10 moves to the next boundary among 2 (bWareki only), 5, 8
                                // and 10.
                                int nSelectionStart = ((MaskedTextBox)ActiveControl).SelectionStart;
                                if (((MaskedTextBox)ActiveControl).SelectionLength != 0)
                                {
                                    nSelectionStart += ((MaskedTextBox)ActiveControl).SelectionLength;
                                    BeginInvoke((MethodInvoker)delegate
                                    {
                                        ((MaskedTextBox)ActiveControl).Select(nSelectionStart, 0);
                                    });
                                }
                                else if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                {
                                    BeginInvoke((MethodInvoker)delegate
                                    {
                                        if (ADX8Dlg.bWareki == true && nSelectionStart < 2)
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
                                    });
                                }
                            }
                            break;
                        }
                        // 20150723 カーソル移動を追加
                        else
                            if (this.ActiveControl is ComboBox && ModifierKeys == Keys.None)
                            {
                                // A plain Right in a combo is always swallowed. Combo0 goes to
                                // imText2 with bR60301Format or to imText0 without it. In both
                                // layouts Combo1 goes to cTxtMoney and Combo2 goes to Combo1.
                                e.SuppressKeyPress = true;
                                if (this.bR60301Format)
                                {
                                    if (this.Combo0.Focused)
                                    {
                                        this.imText2.Focus();
                                        break;
                                    }
                                    else if (this.Combo1.Focused)
                                    {
                                        this.cTxtMoney.Focus();
                                        break;
                                    }
                                    else if (this.Combo2.Focused)
                                    {
                                        this.Combo1.Focus();
                                        break;
                                    }
                                }
                                else
                                {
                                    if (this.Combo0.Focused)
                                    {
                                        this.imText0.Focus();
                                        break;
                                    }
                                    else if (this.Combo1.Focused)
                                    {
                                        this.cTxtMoney.Focus();
                                        break;
                                    }
                                    else if (this.Combo2.Focused)
                                    {
                                        this.Combo1.Focus();
                                        break;
                                    }
                                }
                            }
                            else
                                if (ActiveControl is TextBox && ((((TextBox)ActiveControl).SelectionLength == ((TextBox)ActiveControl).Text.Length) || (((TextBox)ActiveControl).SelectionStart == ((TextBox)ActiveControl).Text.Length)) && ModifierKeys == Keys.None)
                                {
                                    // A TextBox passes focus on only when its whole text is
                                    // selected or the caret is at the end. An empty text passes
                                    // both tests, because 0 equals 0. With bR60301Format the chain
                                    // is imText2, imText0, imMask0 and cTxtMoney, imText1, Combo0;
                                    // without it, the imText2 step is left out.
                                    if (this.bR60301Format)
                                    {
                                        if (this.imText2.Focused)
                                        {
                                            this.imText0.Focus();
                                            break;
                                        }
                                        else if (this.imText0.Focused)
                                        {
                                            this.imMask0.Focus();
                                            break;
                                        }
                                        else if (this.cTxtMoney.Focused)
                                        {
                                            this.imText1.Focus();
                                            break;
                                        }
                                        else if (this.imText1.Focused)
                                        {
                                            this.Combo0.Focus();
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (this.imText0.Focused)
                                        {
                                            this.imMask0.Focus();
                                            break;
                                        }
                                        else if (this.cTxtMoney.Focused)
                                        {
                                            this.imText1.Focus();
                                            break;
                                        }
                                        else if (this.imText1.Focused)
                                        {
                                            this.Combo0.Focus();
                                            break;
                                        }
                                    }
                                }

                    }
                    // Every Right path that did not break moves the grid row down. As with Left,
                    // Ctrl is not checked here.
                    GridRowMoveDown();
                    break;
                // F1 to F9, F11 and F12 only call the matching OnTWNDF handler, and the key is not
                // suppressed.
                case Keys.F1:
                    OnTWNDF1();
                    break;
                case Keys.F2:
                    OnTWNDF2();
                    break;
                case Keys.F3:
                    OnTWNDF3();
                    break;
                // Alt+F4 returns before this switch, so only F4 without Alt reaches this case.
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
                    // F10 calls Common.SetInputMode when pnInputFrame is visible and
                    // Common.SetDispMode otherwise, and always suppresses the key.
                    if (this.pnInputFrame.Visible == true)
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
                    // Escape runs three separate checks in order, and the method keeps running
                    // after Close. Close is called only when btnF3Disp is enabled and the input
                    // function bar is hidden.
                    if (this.btnF3Disp.Enabled == true && this.pnFunctionBarInput.Visible == false)
                    {
                        Close();   
                    }

                    //20140507 修正 確定ボタンを押して消去のメッセージが出力された状態でのESCキーの処理（他画面は閉じて自画面を残す）
                    if (this.pnFunctionBarInput.Visible == true && Combo1.DroppedDown == false && Combo2.DroppedDown == false && Combo0.DroppedDown == false)
                    {
                        // With the input bar showing and none of the three combo lists dropped
                        // down, Escape sets bEscFrameInput and then clicks btnF11Input. Escape
                        // pressed while a list is open skips this step.
                        this.bEscFrameInput = true;
                        this.btnF11Input.PerformClick();
                    }

                    // With the display bar showing, Escape clears bCopyOrMove and stops Dotimer.
                    // If the F5 or F6 display button shows 貼り付け, the matching function bar mask is
                    // lifted. The grid background is then reset through
                    // Common.SetGridBackground(grdTWND, 2).
                    if (this.pnFunctionBarDisp.Visible == true)
                    {
                        bCopyOrMove = false;
                        this.Dotimer.Stop();
                        this.Dotimer.Enabled = false;
                        if (btnF5Disp.Text == "貼り付け")
                        {
                            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);    
                        }
                        if (btnF6Disp.Text == "貼り付け")
                        {
                            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);    
                        }
                        Common.SetGridBackground(grdTWND, 2);
                    }
                    break;
                case Keys.Return:
                    //グリッドから
                    if (grdTWND.Enabled == true)
                    {
                        e.SuppressKeyPress = true;
                        // The code maps two grid rows to one lstData entry by halving the row
                        // index. When the result equals lstData.Count, OnTWNDF3 runs; otherwise
                        // OnTWNDF2 runs. Example: with 3 entries, rows 6 and 7 give 3 and call
                        // OnTWNDF3, while row 5 gives 2 and calls OnTWNDF2.
                        int nCheckRow = grdTWND.CurrentRow.Index / 2;
                        if (nCheckRow == lstData.Count)
                        {
                            OnTWNDF3();
                        }
                        else
                        {
                            OnTWNDF2();
                        }
                    }
                    else if (this.pnInputFrame.Visible == true)
                    {
                        // Every Enter in the input frame applies Common.SetInputMode first, before
                        // the branches below decide where focus goes.
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        Control objNextControl;
                        // LButton, MButton and Back combine to Keys.Return, so this test matches
                        // Shift+Enter exactly, with no other modifier held.
                        if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift))
                        {
                            //■■■ Change 20180904 文頭・文末サブウインドウへカーソルがフォーカスされている場合
                            if (this.txtMaxByteLengthSubTextBox.Focused) //文頭・文末サブウインドウへカーソルがフォーカスされている場合
                            {
                                // Focus first returns to the control named in strLastFocusControl.
                                // Then the caret in the control named in
                                // strFocusBeforeLastFocusControl is placed at the index where the
                                // sub text box's caret was.
                                this.Controls.Find(this.strLastFocusControl, true)[0].Focus(); // 親コントロールへフォーカスを戻す ※フォーカスを戻した際はフォーカスが戻った瞬間にイベントが発生しているため、AMT_ExchangeRate にて、訂正処理を入れてあります。
                                ((MaxByteLengthTextBox)Controls.Find(this.strFocusBeforeLastFocusControl, true)[0]).Select(this.txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            }
                            else if (ActiveControl.Name.Equals(imText1.Name))
                            {
                                OnTWNDF12();
                            }
                            else
                            {
                                // Otherwise Shift+Enter moves backward in tab order from the
                                // active control, using the control that raised the event as the
                                // container and wrapping at the ends.
                                Control c;
                                c = (Control)sender;
                                c.SelectNextControl(ActiveControl, false, true, true, true);
                                c.Focus();
                            }
                        }
                        else if (monthCalendar.Visible == true)
                        {
                            // An open calendar accepts its date on Enter through its DateSelected
                            // handler, which is called with null event arguments.
                            monthCalendar_DateSelected(monthCalendar, null);
                        }
                        else if (this.Combo0.SelectedIndex == this.Combo0.Items.Count - 1)
                        {
                            // If a combo has its last item selected, Enter opens
                            // Common.ShowN020Dialog for that combo, with the function bar masked
                            // while the dialog is up, and then moves focus forward. The test does
                            // not check focus, and the order is Combo0, then Combo2, then Combo1.
                            // An empty combo with nothing selected also matches, because -1 equals
                            // 0 minus 1.
                            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                            if (this.bR60301Format)
                            {
                                Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", strLastCbxKindData, 16);
                            }
                            else
                            {
                                Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", strLastCbxKindData, 16);
                            }
                            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                            SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                        else if (this.Combo2.SelectedIndex == this.Combo2.Items.Count - 1)
                        {
                            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                            if (this.bR60301Format)
                            {
                                Common.ShowN020Dialog(ref Combo2, nCbxBankID, false, "支払銀行名", strLastCbxBankData, 16);
                            }
                            else
                            {
                                Common.ShowN020Dialog(ref Combo2, nCbxBankID, false, "支払銀行名", strLastCbxBankData, 16);
                            }
                            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                            SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                        else if (this.Combo1.SelectedIndex == this.Combo1.Items.Count - 1)
                        {
                            // Combo1 passes strCurrentCbxBranchData, while the other two combos
                            // pass their strLast values.
                            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                            if (this.bR60301Format)
                            {
                                Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支払銀行支店名", strCurrentCbxBranchData, 16);
                            }
                            else
                            {
                                Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支払銀行支店名", strCurrentCbxBranchData, 16);
                            }
                            SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                            SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                        else
                        {
                            // 20170927 日付選択時に処理
                            if (this.bR60301Format == false)
                            {
                                // Without bR60301Format, Enter on Combo0 goes straight to imText0
                                // rather than to the next control in tab order.
                                if (this.Combo0.Focused)
                                {
                                    imText0.Focus();
                                    break;
                                }
                            }
                            // In all other cases focus moves to the next control in tab order. If
                            // focus then sits on Combo0, OnTWNDF12 runs as well.
                            objNextControl = GetNextControl(this.ActiveControl, true);
                            objNextControl.Focus();
                            if (this.Combo0.Focused == true)
                            {
                                OnTWNDF12();
                            }
                        }
                        
                    }
                    break;
                //ﾃﾞﾘｰﾄ
                case Keys.Delete:
                    // Delete in the masked date box blanks characters in place, so the text keeps
                    // its length and its separators. Delete in any other control goes to OnTWNDF4,
                    // whatever modifiers are held.
                    if (this.ActiveControl is MaskedTextBox)
                    {
                        int nSelectStart = 0;
                        int nSelectCount = 0;

                        // Alt+Delete is only swallowed.
                        if (ModifierKeys == Keys.Alt)
                        {
                            e.SuppressKeyPress = true; //Delのビープ音対策
                            break;
                        }
                        // Shift+Delete copies the selection to the clipboard and then blanks it as
                        // a plain Delete would, which acts as a cut.
                        if (ModifierKeys == Keys.Shift)
                        {
                            string strSelected = ((MaskedTextBox)ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(strSelected))
                            {
                                Clipboard.SetText(strSelected);
                            }
                        }

                        //20150219 和暦に対応
                        nSelectStart = (e.KeyCode == Keys.Back && ((MaskedTextBox)ActiveControl).SelectionLength == 0) ? ((MaskedTextBox)ActiveControl).SelectionStart - 1 : ((MaskedTextBox)ActiveControl).SelectionStart;
                        // In this case the key is Delete, so nSelectStart is the selection start,
                        // and nSelectCount is the selection length, or 1 when nothing is selected.
                        nSelectCount = (((MaskedTextBox)ActiveControl).SelectionLength == 0) ? 1 : ((MaskedTextBox)ActiveControl).SelectionLength;
                        // If the start is on the first '/', the first '.' or the last '/', below
                        // 0, or past the end, and at most one character is selected, the caret is
                        // just set there and the key ends with no character blanked.
                        if (nSelectStart == ((MaskedTextBox)ActiveControl).Text.IndexOf("/") || nSelectStart == ((MaskedTextBox)ActiveControl).Text.IndexOf(".") || nSelectStart == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/") || nSelectStart < 0 || ((MaskedTextBox)ActiveControl).Text.Length <= nSelectStart)
                        {
                            //セレクト長さがなく、スラッシュの場合にカーソルの移動のみ
                            if (((MaskedTextBox)ActiveControl).SelectionLength <= 1)
                            {
                                if (nSelectStart < 0)
                                {
                                    nSelectStart = 0;
                                }
                                ((MaskedTextBox)ActiveControl).SelectionStart = nSelectStart;
                                // bTextChange is set on this path even though the text is
                                // unchanged, which arms the second Ctrl+Z branch above.
                                bTextChange = true;
                                e.SuppressKeyPress = true; //Delのビープ音対策
                                break;
                            }
                        }

                        if (((MaskedTextBox)ActiveControl).Text.Length > nSelectStart)
                        {
                            //書き換え処理
                            string strDateTime = ((MaskedTextBox)ActiveControl).Text;
                            // The StringBuilder copy lets characters be replaced in place, so the
                            // text length never changes.
                            StringBuilder stringBuilderDateTime = new StringBuilder(strDateTime);
                            int nReplaceCharacter = nSelectStart;

                            //20150219 和暦に対応
                            if ((ModifierKeys == Keys.Control || ModifierKeys == (Keys.Shift | Keys.Control)) && ((MaskedTextBox)ActiveControl).SelectionLength == 0)
                            {
                                // Ctrl or Ctrl+Shift with no selection blanks two characters from
                                // the caret. Without bWareki, a caret below 2 widens the span to
                                // reach index 3. Examples: caret 0 blanks 4 characters (0 to 3),
                                // caret 1 blanks 3 (1 to 3), and caret 5 blanks 5 and 6.
                                nSelectCount = 2;
                                if (ADX8Dlg.bWareki == false && nSelectStart < 2)
                                {
                                    nSelectCount += (2 - nSelectStart);
                                }
                            }

                            // The loop walks nSelectCount positions from nSelectStart and turns
                            // each into a space. It skips '.', '/' and any index outside the text,
                            // so separators survive even when the span covers them. Example: 4
                            // positions from index 3, with '/' at 4, blank indices 3, 5 and 6.
                            for (int i = 0; i < nSelectCount; i++)
                            {
                                //書き換え（year）
                                if (nReplaceCharacter >= 0 && nReplaceCharacter < stringBuilderDateTime.Length && stringBuilderDateTime[nReplaceCharacter] != '.' && stringBuilderDateTime[nReplaceCharacter] != '/')
                                {
                                    stringBuilderDateTime[nReplaceCharacter] = ' ';
                                }
                                nReplaceCharacter++;
                            }

                            //空白文字補完
                            ((MaskedTextBox)ActiveControl).Text = EditDateMaskCharacter(stringBuilderDateTime.ToString());

                            ((MaskedTextBox)ActiveControl).Select(nSelectStart, 0);
                            // The caret goes back to nSelectStart, and bTextChange records the
                            // edit for the Ctrl+Z handling above.
                            bTextChange = true;
                            e.SuppressKeyPress = true; //Delのビープ音対策
                        }
                        else
                        {
                            //該当なしのデリート
                        }
                    }
                    else
                    {
                        OnTWNDF4();
                    }
                    break;
                // Backspace is handled only in the masked date box. In any other control this case
                // does nothing.
                case Keys.Back:
                    //セルフコントロールの場合
                    if (this.ActiveControl is MaskedTextBox)
                    {
                        // Alt+Backspace is only swallowed.
                        if (ModifierKeys == Keys.Alt)
                        {
                            e.SuppressKeyPress = true; //Delのビープ音対策
                            break;
                        }
                        //全選択でのバックスペースの場合
                        if (((MaskedTextBox)ActiveControl).SelectionLength == ((MaskedTextBox)ActiveControl).TextLength)
                        {
                            ((MaskedTextBox)ActiveControl).Text = string.Empty;
                            // With the whole text selected, Backspace empties the box and stops,
                            // without suppressing the key. An empty box also takes this path,
                            // because 0 equals 0.
                            bTextChange = true;
                            break;
                        }

                        //20150219 和暦に対応
                        int nSelectStart = 0;
                        int nSelectCount = 0;
                        //デリート処理(カレントが0ではない)
                        nSelectStart = (e.KeyCode == Keys.Back && ((MaskedTextBox)ActiveControl).SelectionLength == 0) ? ((MaskedTextBox)ActiveControl).SelectionStart - 1 : ((MaskedTextBox)ActiveControl).SelectionStart;
                        // With no selection, the target is the character before the caret (start
                        // minus 1) and the count is 1. With a selection, the target is the
                        // selection itself.
                        nSelectCount = (((MaskedTextBox)ActiveControl).SelectionLength == 0) ? 1 : ((MaskedTextBox)ActiveControl).SelectionLength;
                        // A caret at 0 gives a target of -1. With at most one character selected,
                        // the caret is set to 0 and the key ends without an edit; a target past
                        // the end ends the same way.
                        if (nSelectStart < 0 || ((MaskedTextBox)ActiveControl).Text.Length <= nSelectStart)
                        {
                            if (((MaskedTextBox)ActiveControl).SelectionLength <= 1)
                            {
                                if (nSelectStart < 0)
                                {
                                    nSelectStart = 0;
                                }
                                ((MaskedTextBox)ActiveControl).SelectionStart = (e.KeyCode == Keys.Back) ? nSelectStart : nSelectStart + nSelectCount;
                                bTextChange = true;
                                e.SuppressKeyPress = true; //Delのビープ音対策
                                break;
                            }
                        }


                        // When the target is a separator, a plain Backspace steps one further left
                        // so that it blanks the digit before it. For example, a caret right after
                        // a '/' at 4 blanks index 3. With one character selected on the separator,
                        // the selection is dropped, and with Ctrl the target also steps left.
                        if (nSelectStart == ((MaskedTextBox)ActiveControl).Text.IndexOf("/") || nSelectStart == ((MaskedTextBox)ActiveControl).Text.IndexOf(".") || nSelectStart == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/"))
                        {
                            if (((MaskedTextBox)ActiveControl).SelectionLength == 0)
                            {
                                nSelectStart -= 1;
                            }
                            else if (((MaskedTextBox)ActiveControl).SelectionLength == 1)
                            {
                                ((MaskedTextBox)ActiveControl).SelectionLength = 0;
                                if (ModifierKeys == Keys.Control || ModifierKeys == (Keys.Shift | Keys.Control))
                                {
                                    nSelectStart -= 1;
                                }
                            }
                        }

                        // Ctrl, Shift or both, with no selection, blank a wider span that ends at
                        // the target.
                        if ((ModifierKeys == Keys.Control || ModifierKeys == Keys.Shift || ModifierKeys == (Keys.Shift | Keys.Control)) && ((MaskedTextBox)ActiveControl).SelectionLength == 0)
                        {
                            //20150219 和暦に対応
                            if (ADX8Dlg.bWareki == false && nSelectStart <= 4)
                            {
                                // Without bWareki, a target at 4 or below clears everything from 0
                                // through the target. Example: caret at 3 gives target 2 and
                                // clears 0 to 2; caret at 5 with '/' at 4 steps to target 3 and
                                // clears 0 to 3.
                                nSelectCount = nSelectStart + 1;
                                nSelectStart = 0;
                            }
                            else
                            {
                                // Otherwise two characters ending at the target are cleared. The
                                // start is never moved below 0, and if it lands on a separator the
                                // span shrinks to the single target. Example: caret 7 clears 5 and
                                // 6; caret 6 with '/' at 4 clears only 5.
                                nSelectCount = 2;
                                if (nSelectStart > 0)
                                {
                                    nSelectStart -= 1;
                                }
                                if (nSelectStart == ((MaskedTextBox)ActiveControl).Text.IndexOf("/") || nSelectStart == ((MaskedTextBox)ActiveControl).Text.IndexOf(".") || nSelectStart == ((MaskedTextBox)ActiveControl).Text.LastIndexOf("/"))
                                {
                                    nSelectStart += 1;
                                    nSelectCount -= 1;
                                }
                            }
                        }


                        if (((MaskedTextBox)ActiveControl).Text.Length > nSelectStart)
                        {
                            //書き換え処理
                            string strDateTime = ((MaskedTextBox)ActiveControl).Text;
                            StringBuilder stringBuilderDateTime = new StringBuilder(strDateTime);
                            int nReplaceCharacter = nSelectStart;
                            // This is the same blanking loop as for Delete: separators and
                            // out-of-range indices are skipped.
                            for (int i = 0; i < nSelectCount; i++)
                            {
                                //書き換え（year）
                                if (nReplaceCharacter >= 0 && nReplaceCharacter < stringBuilderDateTime.Length && stringBuilderDateTime[nReplaceCharacter] != '.' && stringBuilderDateTime[nReplaceCharacter] != '/')
                                {
                                    stringBuilderDateTime[nReplaceCharacter] = ' ';
                                }
                                nReplaceCharacter++;
                            }

                            //空白文字補完
                            ((MaskedTextBox)ActiveControl).Text = EditDateMaskCharacter(stringBuilderDateTime.ToString());

                            ((MaskedTextBox)ActiveControl).Select(nSelectStart, 0);
                            // The caret returns to nSelectStart, the first blanked index, and
                            // bTextChange records the edit.
                            bTextChange = true;
                            e.SuppressKeyPress = true; //Delのビープ音対策
                        }
                        else
                        {
                            //該当なしのデリート
                        }
                    }
                    else
                    {
                    }
                    break;
                //H(制限バイト数コンテキストメニューでのバックスペース対応)
                case Keys.H:
                    // Ctrl+H in the masked box is swallowed and replaced by a Backspace keystroke
                    // queued through SendKeys, which arrives as a new key event in the Back case.
                    if (this.ActiveControl is MaskedTextBox && ModifierKeys == Keys.Control)
                    {
                        e.SuppressKeyPress = true; //Delのビープ音対策（制限バイト数コンテキストメニューでのバックスペース対応）
                        SendKeys.Send("{BACKSPACE}");
                    }
                    break;
                // Ctrl+C clicks btnF5Disp when the display bar is showing and the button has the
                // コピー caption. Separately, it copies any non-empty selection of the masked box to
                // the clipboard.
                case Keys.C:
                    if (e.Control)
                    {
                        //コピー
                        if (this.pnFunctionBarDisp.Visible == true && btnF5Disp.Text == "コピー") //20160114 upd for 制限バイト数
                        {
                            btnF5Disp.PerformClick();
                        }
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true; //20150424 Addd Startのビープ音対策（フォーカスが2つ→3つに増えた）
                            string str = ((MaskedTextBox)ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(str))
                            {
                                Clipboard.SetText(str);
                            }
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                    break;

                // Ctrl+X does the same with btnF6Disp and the 移動 caption. The masked box selection
                // is copied, and a Delete keystroke is queued, which the Delete case then blanks.
                case Keys.X:
                    if (e.Control)
                    {
                        //移動
                        if (this.pnFunctionBarDisp.Visible == true && btnF6Disp.Text == "移動") //20160114 upd for 制限バイト数
                        {
                            btnF6Disp.PerformClick();
                        }
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true; //20150424 Addd Startのビープ音対策（フォーカスが2つ→3つに増えた）
                            string str = ((MaskedTextBox)ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(str))
                            {
                                Clipboard.SetText(str);
                            }
                            SendKeys.Send("{DEL}");
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                    break;
                // Ctrl+V with the display bar showing clicks whichever of btnF5Disp or btnF6Disp
                // shows 貼り付け, checking F5 first. It never pastes text into the masked box.
                case Keys.V:
                    if (e.Control && this.pnFunctionBarDisp.Visible == true)
                    {
                        //元に戻す
                        if (btnF5Disp.Text == "貼り付け") //20160114 upd for 制限バイト数
                        {
                            btnF5Disp.PerformClick();
                            break;
                        }
                        if (btnF6Disp.Text == "貼り付け") //20160114 upd for 制限バイト数
                        {
                            btnF6Disp.PerformClick();
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                    break;
                //**** Combo ****
                case Keys.D0:
                // Digits from both key rows are passed on as the NumPad code, so
                // Common.SetComboSelectedByKeyCode gets one code per digit. Each of the three
                // combos is checked on its own, and the key is not suppressed.
                case Keys.NumPad0:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, this.Combo1);
                    }
                    break;
                case Keys.D1:
                case Keys.NumPad1:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, this.Combo1);
                    }
                    break;
                case Keys.D2:
                case Keys.NumPad2:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, this.Combo1);
                    }
                    break;
                case Keys.D3:
                case Keys.NumPad3:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, this.Combo1);
                    }
                    break;
                case Keys.D4:
                case Keys.NumPad4:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, this.Combo1);
                    }
                    break;
                case Keys.D5:
                case Keys.NumPad5:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, this.Combo1);
                    }
                    break;
                case Keys.D6:
                case Keys.NumPad6:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, this.Combo1);
                    }
                    break;
                case Keys.D7:
                case Keys.NumPad7:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, this.Combo1);
                    }
                    break;
                case Keys.D8:
                case Keys.NumPad8:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, this.Combo1);
                    }
                    break;
                case Keys.D9:
                case Keys.NumPad9:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, this.Combo1);
                    }
                    break;
                // A and Decimal go through the same helper with their own key codes.
                case Keys.A:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.A, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.A, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.A, this.Combo1);
                    }
                    break;
                case Keys.Decimal:
                    if (this.Combo0.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.Decimal, this.Combo0);
                    }
                    if (this.Combo2.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.Decimal, this.Combo2);
                    }
                    if (this.Combo1.Focused)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.Decimal, this.Combo1);
                    }
                    break;
                case Keys.Insert:
                    // Insert always calls OnTWNDF7 first. With Ctrl it then also copies the masked
                    // box selection, as Ctrl+C does.
                    OnTWNDF7();
                    if (e.Control)
                    {
                        //コピー
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true; //20150424 Addd Startのビープ音対策（フォーカスが2つ→3つに増えた）
                            string str = ((MaskedTextBox)ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(str))
                            {
                                Clipboard.SetText(str);
                            }
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                    break;
                case Keys.Home:
                    // Home and End do nothing while the sub text box has focus, and nothing
                    // without Ctrl.
                    if (this.txtMaxByteLengthSubTextBox.Focused) //20150422 Add サブコンボボックスのKey_Downでは処理を行わない
                    {
                        break;
                    }
                    if (e.Control)
                    {
                        // In the input bar, Ctrl+Home focuses Combo0 and Ctrl+End focuses imText1.
                        // The key is swallowed only when one of the three combos already had
                        // focus.
                        if (this.pnFunctionBarInput.Visible == true)
                        {
                            if (this.Combo2.Focused == true || this.Combo1.Focused == true || this.Combo0.Focused == true)
                            {
                                e.SuppressKeyPress = true; //Ctrl+Homeのビープ音対策
                            }
                            Combo0.Focus();
                        }
                        else
                        {
                            if (grdInputControls.Visible == false)
                            {
                                // Outside the input bar, with grdInputControls hidden, nGrdRowIdx
                                // is set to row 0. The grid selection is then cleared, and its
                                // SelectionChanged handler is called directly with null event
                                // arguments.
                                nGrdRowIdx = 0; //20150424 Upd 扱い区分にて入力内容に変更がなくても変更された状態にしてしますバグ対応
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                    }
                    break;
                case Keys.End:
                    if (this.txtMaxByteLengthSubTextBox.Focused) //20150422 Add サブコンボボックスのKey_Downでは処理を行わない
                    {
                        break;
                    }
                    if (e.Control)
                    {
                        if (this.pnFunctionBarInput.Visible == true)
                        {
                            if (this.Combo2.Focused == true || this.Combo1.Focused == true || this.Combo0.Focused == true)
                            {
                                e.SuppressKeyPress = true; //Ctrl + Endのビープ音対策
                            }
                            imText1.Focus();
                        }
                        else
                        {
                            if (grdInputControls.Visible == false)
                            {
                                // Ctrl+End works the same way with the last row, RowCount minus 1.
                                nGrdRowIdx = grdTWND.RowCount - 1; //20150424 Upd 扱い区分にて入力内容に変更がなくても変更された状態にしてしますバグ対応
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                    }
                    break;
                // Space toggles the drop-down of whichever of the three combos has focus, and the
                // key is not suppressed.
                case Keys.Space:
                    if (this.Combo2.Focused)
                    {
                        if (!Combo2.DroppedDown)
                        {
                            Combo2.DroppedDown = true;
                        }
                        else
                        {
                            Combo2.DroppedDown = false;
                        }
                    }
                    if (this.Combo1.Focused)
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
                    if (this.Combo0.Focused)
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
                    if (this.ActiveControl is MaskedTextBox && ModifierKeys == Keys.None)
                    {
                        // A plain Space in the masked date box opens the calendar panel 2 pixels
                        // left of the box. Its bottom edge lies grdInputControls.Height below the
                        // top of pnInputFrame, because Top plus Height equals that sum.
                        this.pnMonthCalendar.Visible = true;

                        string strCurrentDate = ((MaskedTextBox)ActiveControl).Text;

                        this.pnMonthCalendar.Left = this.ActiveControl.Left - 2;
                        // Common.GetDateValue supplies year, month and day in the order the
                        // DateTime constructor takes them, on the Gregorian calendar. The
                        // constructor throws for values out of range.
                        List<int> date = Common.GetDateValue(this.ActiveControl.Text);
                        monthCalendar.SetDate(new DateTime(date[0], date[1], date[2], new System.Globalization.GregorianCalendar()));
                        this.ActiveControl.Text = strCurrentDate; //SetDateをすると表示が変わるので元に戻す
                        pnMonthCalendar.Top = pnInputFrame.Top - pnMonthCalendar.Height + grdInputControls.Height;
                        // Focus moves to the calendar. From there, Shift sends focus back, and
                        // Enter accepts the date.
                        monthCalendar.Focus();
                    }
                    else
                    {
                        // Space is swallowed when the calendar itself has focus.
                        if (this.ActiveControl is MonthCalendar)
                        {
                            e.SuppressKeyPress = true; //20150424 Addd Startのビープ音対策（フォーカスが2つ→3つに増えた）
                        }
                    }
                    break;
            }
        }
    }
}
