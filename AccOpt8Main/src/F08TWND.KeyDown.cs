// TWND.cs

#region ユーザ記述の依存関係

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using AccOpt8DAL;
using AccOpt8Main.Define;
using static AccOpt8Main.Define.UtiwakeSho_Define;
using AccOpt8Main.ControlHelper;

#endregion ユーザ記述の依存関係

namespace AccOpt8Main
{
    /// <summary>
    /// 内訳書画面クラス
    /// </summary>
    public partial class F08TWND : Form
    {
        /// <summary>
        /// Handles each key the form sees and, depending on which panel is visible and which
        /// control has focus, turns it into a focus move, a date-field edit, a clipboard action, a
        /// function-key action or a grid row move. Before the main switch it handles Shift (shift
        /// mode and leaving the calendar), Alt+F4 and a Ctrl+Z toggle for date fields; the last two
        /// return early. Inside the switch, a break in a nested branch leaves the whole switch, so
        /// the grid row move at the end of the Up, Down, Left and Right cases runs only when no
        /// branch broke out first. Date fields are edited by blanking characters to spaces while
        /// keeping '/' and '.' in place. Edit and undo state is kept in form fields such as
        /// bTextChange, strLastFocusControl and the sSaveUndo values.
        /// </summary>
        private void TWND_KeyDown(Object sender, KeyEventArgs e)
        {
            //shiftキーを押しながら、F5,F6,F11のどれかを押すとShiftモードと定義
            if (e.Shift && !txtMaxByteLengthSubTextBox.Focused)
            {
                // The button captions act as state: F5 or F6 reading 貼り付け, or F11 reading 元に戻す,
                // marks a pending operation on the function bar, and Shift mode is switched on
                // only when none of these captions is showing.
                if (btnF5Disp.Text != "貼り付け" &&
                    btnF6Disp.Text != "貼り付け" &&
                    btnF11Disp.Text != "元に戻す")
                {
                    // Common.SetShiftMode receives the input frame, the three function bars and
                    // btnF5Shift, so the switch between bars is done there and not in this
                    // handler.
                    Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                }

                //カレンダー表示中は直前のコントロールへフォーカスを戻す
                if (this.ActiveControl is MonthCalendar && pnMonthCalendar.Visible)
                {
                    (this.Controls.Find(strLastFocusControl, true)[0]).Focus();
                }
            }

            //Modifierキー + KeyCodeキー
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                // Alt+F4 closes the form and returns at once, so none of the switch below runs for
                // that key.
                Close();
                return;
            }

            //Undo処理(Ctrl + Z)
            if (e.Control && this.ActiveControl is MaskedTextBox && e.KeyCode == Keys.Z)
            {
                // Ctrl+Z in a date field toggles between sSaveUndoDateYearInfo (the saved text)
                // and the last edited text. Any difference from the saved text forces
                // bBackFristSave to true, so the next step is an undo. Once the field shows the
                // saved text again, the flag keeps the false left by the undo, so the next press
                // redoes. Example: saved text S is edited to E; the first Ctrl+Z stores E and
                // shows S, the second shows E again, and the third shows S.
                if (!((MaskedTextBox)this.ActiveControl).Text.Equals(sSaveUndoDateYearInfo))
                {
                    bBackFristSave = true;
                }

                // With no recorded edit (bTextChange false) there is nothing to toggle, so the key
                // is swallowed and the masked box gets no chance to apply an undo of its own.
                if (!bTextChange)
                {
                    e.SuppressKeyPress = true;
                    return;
                }

                // Undo step: the edited text, caret and selection length are stored first, then
                // the saved text is written back with the caret at 0. The flag flips to false so
                // that the next Ctrl+Z takes the redo path.
                if (bBackFristSave)
                {
                    sSaveUndoEditDateYearInfo = ((MaskedTextBox)this.ActiveControl).Text;
                    nSaveUndoCursorIndex = ((MaskedTextBox)this.ActiveControl).SelectionStart;
                    nSaveUndoSeletedLength = ((MaskedTextBox)this.ActiveControl).SelectionLength;
                    ((MaskedTextBox)this.ActiveControl).Text = sSaveUndoDateYearInfo;
                    ((MaskedTextBox)this.ActiveControl).Select(0, 0);
                    bBackFristSave = false;
                    return;
                }

                // Redo step: the stored edit is put back and the flag is set so the next press
                // undoes again. The old selection is restored through BeginInvoke, so it is
                // applied after this key message has been processed and after the Text assignment
                // has reset the caret.
                if (!bBackFristSave)
                {
                    ((MaskedTextBox)this.ActiveControl).Text = sSaveUndoEditDateYearInfo;
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        ((MaskedTextBox)this.ActiveControl).Select(nSaveUndoCursorIndex, nSaveUndoSeletedLength);
                    }));
                    bBackFristSave = true;
                    return;
                }
            }

            // Each case handles one key code. Modifiers are read either from e or from
            // Control.ModifierKeys, and several branches compare ModifierKeys for equality, so an
            // extra modifier makes them not match.
            switch (e.KeyCode)
            {
                // Up: inside the input frame it moves focus to the field above or moves the caret;
                // otherwise, or when no branch breaks out, it moves the grid row up unless Ctrl is
                // held.
                case Keys.Up:
                    if (pnInputFrame.Visible == true)
                    {
                        // Plain Up on a date field: imMask1 moves to imMask0, and on imMask0 the
                        // key is swallowed so the mask's own caret handling does not act. The
                        // break keeps the grid row where it is.
                        if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                        {
                            //日付コンボボックスを移る
                            if (imMask1.Focused)
                            {
                                imMask0.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                            }
                            break;
                        }
                        else if (this.ActiveControl is ComboBox && !bDropdown && Control.ModifierKeys == Keys.None)
                        {
                            //コンボボックスを移る
                            if (Combo1.Focused)
                            {
                                // Suppressing the key also marks it handled, so Combo1 does not
                                // step to another item before focus leaves it. On Combo0 nothing
                                // happens, and the break still stops the grid move. The branch
                                // applies only while bDropdown is false.
                                e.SuppressKeyPress = true;

                                Combo0.Focus();
                            }
                            break;
                        }
                        else if (this.ActiveControl is CurrencyTextBox)
                        {
                            // Up from the currency fields: cTxtPrice goes to imText0 and cTxtBook
                            // to fTxtArea in both layouts, and only when bR60301Format is set does
                            // imText4 lead up to imText1. Any other currency field swallows the
                            // key.
                            if (bR60301Format)
                            {
                                //通貨テキストボックスから違うコントロール
                                if (cTxtPrice.Focused)
                                {
                                    imText0.Focus();
                                }
                                else if (cTxtBook.Focused)
                                {
                                    fTxtArea.Focus();
                                }
                                else if (imText4.Focused)
                                {
                                    imText1.Focus();
                                }
                                else
                                {
                                    //なし
                                    e.SuppressKeyPress = true;
                                }
                            }
                            else
                            {
                                //通貨テキストボックスから違うコントロール
                                if (cTxtPrice.Focused)
                                {
                                    imText0.Focus();
                                }
                                else if (cTxtBook.Focused)
                                {
                                    fTxtArea.Focus();
                                }
                                else
                                {
                                    //なし
                                    e.SuppressKeyPress = true;
                                }
                            }
                            break;
                        }
                        else if (this.ActiveControl is FloatTextBox)
                        {
                            // Up is swallowed in a FloatTextBox, so it neither changes the value
                            // nor moves the grid.
                            e.SuppressKeyPress = true;
                            break;
                        }
                        else if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            // Plain Up in the sub text box collapses the selection to its start.
                            // This branch has no break, so control continues to the grid row move
                            // below.
                            if (Control.ModifierKeys == Keys.None)
                            {
                                txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            }
                            else if (e.Alt)
                            {
                                // Alt+Up hands focus back to the control named by
                                // strLastFocusControl. Controls.Find searches all nested
                                // containers, and the result is indexed and cast to
                                // MaxByteLengthTextBox, so the name must belong to such a control
                                // on the form. When bMaxByteLengthTextBoxIsChange is set the caret
                                // goes to the start; otherwise all the text is selected.
                                if (txtMaxByteLengthSubTextBox.Visible == true)
                                {
                                    (this.Controls.Find(strLastFocusControl, true)[0]).Focus();
                                    if (bMaxByteLengthTextBoxIsChange == true)
                                    {
                                        ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                    }
                                    break;
                                }
                            }
                        }
                        else if (this.ActiveControl is MaxByteLengthTextBox && Control.ModifierKeys == Keys.None)
                        {
                            // Up between the byte-limited text fields: imText2 goes to imText1 and
                            // imText3 goes to cTxtMoney; with bR60301Format, imText4 also goes to
                            // imText1. Any other such field swallows the key.
                            if (bR60301Format)
                            {
                                if (imText4.Focused)
                                {
                                    imText1.Focus();
                                }
                                else if (imText2.Focused)
                                {
                                    imText1.Focus();
                                }
                                else if (imText3.Focused)
                                {
                                    cTxtMoney.Focus();
                                }
                                else
                                {
                                    e.SuppressKeyPress = true;
                                }
                            }
                            else
                            {
                                //テキストボックスから違うコントロール
                                if (imText2.Focused)
                                {
                                    imText1.Focus();
                                }
                                else if (imText3.Focused)
                                {
                                    cTxtMoney.Focus();
                                }
                                else
                                {
                                    //なし
                                    e.SuppressKeyPress = true;
                                }
                            }
                            break;
                        }
                        else if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                        {
                            // Ctrl+Up in a date field moves the caret back to a segment start.
                            // With a selection it only collapses to the selection start. Without
                            // one it moves to the nearest boundary before the caret among 0, 2
                            // (only when ADX8Dlg.bWareki is set), 5 and 8. Example: caret 7 goes
                            // to 5, caret 9 to 8, caret 8 to 5, and caret 4 to 2, or to 0 without
                            // ADX8Dlg.bWareki.
                            int nSelectionStart = ((MaskedTextBox)this.ActiveControl).SelectionStart;

                            if (((MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                            {
                                // The caret is set through BeginInvoke, so it is applied after
                                // this key message has been processed. nSelectionStart is read
                                // beforehand, so the lambda uses the position as it was when the
                                // key was pressed.
                                this.BeginInvoke(new MethodInvoker(() =>
                                {
                                    ((MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                }));
                            }
                            else
                            {
                                // Positions above 10 fall outside the date layout, so the caret is
                                // then left where it is.
                                if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                {
                                    this.BeginInvoke(new MethodInvoker(() =>
                                    {
                                        if (nSelectionStart > 8)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Select(8, 0);
                                        }
                                        else if (nSelectionStart > 5)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Select(5, 0);
                                        }
                                        else if (ADX8Dlg.bWareki && nSelectionStart > 2 && nSelectionStart <= 5)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Select(2, 0);
                                        }
                                        else
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Select(0, 0);
                                        }
                                    }));
                                }
                            }

                        }
                    }
                    // Reached when the input frame is hidden or when no branch above broke out.
                    // Ctrl+Up never moves the grid.
                    if (!e.Control)
                    {
                        this.GridRowMoveUp();
                    }
                    break;

                // Down mirrors Up: in the input frame it moves focus to the field below, opens the
                // calculator with Alt, or moves the caret; otherwise it moves the grid row down
                // unless Ctrl is held.
                case Keys.Down:
                    if (pnInputFrame.Visible == true)
                    {
                        // Plain Down on imMask0 moves to imMask1, and on imMask1 the key is
                        // swallowed.
                        if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                        {
                            //日付コンボボックスを移る
                            if (imMask0.Focused)
                            {
                                imMask1.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                            }
                            break;
                        }
                        else if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                        {
                            // Ctrl+Down moves the caret forward to the next boundary among 2 (only
                            // when ADX8Dlg.bWareki is set), 5, 8 and 10.
                            int nSelectionStart = ((MaskedTextBox)this.ActiveControl).SelectionStart;

                            if (((MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                            {
                                // A selection first collapses to its end: start 5 with length 2
                                // leaves the caret at 7. Without a selection, caret 1 goes to 2
                                // under ADX8Dlg.bWareki (to 5 otherwise), caret 3 to 5, caret 6 to
                                // 8 and caret 9 to 10.
                                nSelectionStart = nSelectionStart + ((MaskedTextBox)this.ActiveControl).SelectionLength;
                                this.BeginInvoke(new MethodInvoker(() =>
                                {
                                    ((MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                }));
                            }
                            else
                            {
                                if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                {
                                    this.BeginInvoke(new MethodInvoker(() =>
                                    {
                                        if (ADX8Dlg.bWareki && nSelectionStart < 2)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).SelectionStart = 2;
                                        }
                                        else if (nSelectionStart < 5)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).SelectionStart = 5;
                                        }
                                        else if (nSelectionStart < 8)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).SelectionStart = 8;
                                        }
                                        else
                                        {
                                            ((MaskedTextBox)this.ActiveControl).SelectionStart = 10;
                                        }
                                    }));
                                }
                            }
                            break;
                        }
                        else if (this.ActiveControl is ComboBox && !bDropdown && Control.ModifierKeys == Keys.None)
                        {
                            //コンボボックスを移る
                            if (Combo0.Focused)
                            {
                                // Down from Combo0 goes to Combo1. The key is suppressed so that
                                // Combo0 keeps its selected item.
                                e.SuppressKeyPress = true;

                                Combo1.Focus();
                            }
                            break;
                        }
                        else if (this.ActiveControl is CurrencyTextBox)
                        {
                            // Plain Down from cTxtMoney goes to imText3. In every other currency
                            // case the key is swallowed, and Alt+Down opens the calculator first.
                            if (cTxtMoney.Focused && Control.ModifierKeys == Keys.None)
                            {
                                //通貨テキストボックスから違うコントロール
                                imText3.Focus();
                            }
                            else
                            {
                                if (Control.ModifierKeys == Keys.Alt)
                                {
                                    OpenCalculator();
                                }

                                //なし
                                e.SuppressKeyPress = true;
                            }
                            break;
                        }
                        else if (this.ActiveControl is FloatTextBox)
                        {
                            // Plain Down from fTxtArea goes to cTxtBook. Other cases swallow the
                            // key, and Alt+Down opens the calculator first.
                            if (fTxtArea.Focused && Control.ModifierKeys == Keys.None)
                            {
                                //数値テキストボックスから違うコントロール
                                cTxtBook.Focus();
                            }
                            else
                            {
                                if (Control.ModifierKeys == Keys.Alt)
                                {
                                    OpenCalculator();
                                }

                                //なし
                                e.SuppressKeyPress = true;
                            }
                            break;
                        }
                        else if (strLastFocusControl == "txtMaxByteLengthSubTextBox" && e.Alt)
                        {
                            //非表示ならMaxByteLengthSubTextBoxへ移る
                            this.txtMaxByteLengthSubTextBox.Visible = true;
                            // Alt+Down reopens the sub text box when strLastFocusControl names it:
                            // the box and its panel are made visible and the box takes focus.
                            // There is no break, and Alt is not Ctrl, so the grid row move below
                            // also runs.
                            this.paneMaxLengthSubTextBox.Visible = true;
                            this.txtMaxByteLengthSubTextBox.Focus();
                        }
                        else if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            if (Control.ModifierKeys == Keys.None)
                            {
                                // Plain Down in the sub text box collapses the selection to its
                                // end: start 3 with length 4 leaves the caret at 7. The grid row
                                // move below then runs, because this branch does not break.
                                txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0);
                            }
                            else if (e.Alt)
                            {
                                (this.Controls.Find(strLastFocusControl, true)[0]).Focus();
                                // Alt+Down returns to the text box behind the sub text box the
                                // same way Alt+Up does, then breaks so the grid stays put.
                                if (bMaxByteLengthTextBoxIsChange == true)
                                {
                                    ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                }
                                else
                                {
                                    ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                }
                                break;
                            }
                        }
                        else if (this.ActiveControl is MaxByteLengthTextBox && Control.ModifierKeys == Keys.None)
                        {
                            // Down between the byte-limited fields: imText0 goes to cTxtPrice in
                            // both layouts, and imText1 goes to imText4 when bR60301Format is set
                            // and to imText2 otherwise. Any other such field swallows the key.
                            if (bR60301Format)
                            {
                                //テキストボックスから違うコントロール
                                if (imText0.Focused)
                                {
                                    cTxtPrice.Focus();
                                }
                                else if (imText1.Focused)
                                {
                                    imText4.Focus();
                                }
                                else
                                {
                                    //なし
                                    e.SuppressKeyPress = true;
                                }
                            }
                            else
                            {
                                //テキストボックスから違うコントロール
                                if (imText0.Focused)
                                {
                                    cTxtPrice.Focus();
                                }
                                else if (imText1.Focused)
                                {
                                    imText2.Focus();
                                }
                                else
                                {
                                    //なし
                                    e.SuppressKeyPress = true;
                                }
                            }
                            break;
                        }
                    }
                    // As with Up, the grid moves only when no branch broke out and Ctrl is not
                    // held.
                    if (!e.Control)
                    {
                        this.GridRowMoveDown();
                    }
                    break;

                // Tab and Shift+Tab move the grid row down or up. The key is not suppressed here.
                case Keys.Tab:
                    if (e.Shift)
                    {
                        this.GridRowMoveUp();
                    }
                    else
                    {
                        this.GridRowMoveDown();
                    }
                    break;

                // Left and Right walk two runs of fields. Right goes Combo0, imText0, fTxtArea,
                // imText1, cTxtMoney, imMask0 in one run and Combo1, cTxtPrice, cTxtBook, imText4
                // (bR60301Format only), imText2, imText3, imMask1 in the other, and Left walks the
                // same runs in reverse. In date fields, Left moves between selected segments
                // instead.
                case Keys.Left:
                    if (pnInputFrame.Visible == true)
                    {
                        if (imMask0.Focused && Control.ModifierKeys == Keys.None)
                        {
                            // With a segment selected in imMask0, Left selects the previous
                            // segment and wraps from the first to the last. Start 0 selects 8..9,
                            // start 8 selects 5..6, start 5 selects 2..3 under ADX8Dlg.bWareki or
                            // 0..3 otherwise, and start 2 (ADX8Dlg.bWareki only) selects the one
                            // character at 0. With no selection the key is left to the box, and
                            // the break still stops the grid move.
                            if (((MaskedTextBox)this.ActiveControl).SelectionLength > 0)
                            {
                                switch (((MaskedTextBox)this.ActiveControl).SelectionStart)
                                {
                                    case 0:
                                        // Focus and selection are queued with BeginInvoke, so they
                                        // are applied after this key message has been processed.
                                        this.BeginInvoke(new MethodInvoker(() =>
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Focus();
                                            ((MaskedTextBox)this.ActiveControl).Select(8, 2);
                                        }));
                                        break;
                                    case 2:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(0, 1);
                                            }));
                                        }
                                        break;
                                    case 5:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(2, 2);
                                            }));
                                        }
                                        else
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(0, 4);
                                            }));
                                        }
                                        break;
                                    case 8:
                                        this.BeginInvoke(new MethodInvoker(() =>
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Focus();
                                            ((MaskedTextBox)this.ActiveControl).Select(5, 2);
                                        }));
                                        break;
                                }
                            }
                            break;
                        }
                        else if (imMask1.Focused && Control.ModifierKeys == Keys.None)
                        {
                            // imMask1 follows the same pattern, except that start 0 wraps to the
                            // segment at 5, and no case handles start 8, so a selection starting
                            // there is left as it is.
                            if (imMask1.SelectionLength > 0)
                            {
                                switch (imMask1.SelectionStart)
                                {
                                    case 0:
                                        this.BeginInvoke(new MethodInvoker(() =>
                                        {
                                            imMask1.Focus();
                                            imMask1.Select(5, 2);
                                        }));
                                        break;
                                    case 2:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                imMask1.Focus();
                                                imMask1.Select(0, 1);
                                            }));
                                        }
                                        break;
                                    case 5:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                imMask1.Focus();
                                                imMask1.Select(2, 2);
                                            }));
                                        }
                                        else
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                imMask1.Focus();
                                                imMask1.Select(0, 4);
                                            }));
                                        }
                                        break;
                                }
                            }
                            break;
                        }
                        else if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                        {
                            // Ctrl+Left on a date field works like Ctrl+Up: it collapses a
                            // selection to its start, or otherwise jumps back to the previous
                            // boundary among 0, 2 (ADX8Dlg.bWareki), 5 and 8. Example: caret 6
                            // goes to 5.
                            int nSelectionStart = ((MaskedTextBox)this.ActiveControl).SelectionStart;

                            if (((MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                            {
                                this.BeginInvoke(new MethodInvoker(() =>
                                {
                                    ((MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                }));
                            }
                            else
                            {
                                if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                {
                                    this.BeginInvoke(new MethodInvoker(() =>
                                    {
                                        if (nSelectionStart > 8)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Select(8, 0);
                                        }
                                        else if (nSelectionStart > 5)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Select(5, 0);
                                        }
                                        else if (ADX8Dlg.bWareki && nSelectionStart > 2 && nSelectionStart <= 5)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Select(2, 0);
                                        }
                                        else
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Select(0, 0);
                                        }
                                    }));
                                }
                            }
                            break;
                        }

                        // Left on either combo swallows the key. Combo0 wraps to imMask1 and
                        // Combo1 to imMask0, each the last field of the other run. Any other
                        // focused combo continues to the checks below.
                        if (this.ActiveControl is ComboBox && Control.ModifierKeys == Keys.None)
                        {
                            e.SuppressKeyPress = true;
                            if (Combo0.Focused)
                            {
                                imMask1.Focus();
                                break;
                            }
                            else if (Combo1.Focused)
                            {
                                imMask0.Focus();
                                break;
                            }
                        }

                        // A text box whose caret is at position 0 hands focus to the previous
                        // field. Only SelectionStart is tested, so a selection that starts at 0
                        // also counts. Example: imText1 with the caret at 0 goes to fTxtArea.
                        if (this.ActiveControl is TextBox && ((TextBox)this.ActiveControl).SelectionStart == 0 && Control.ModifierKeys == Keys.None)
                        {
                            if (cTxtMoney.Focused)
                            {
                                imText1.Focus();
                                break;
                            }
                            else if (imText1.Focused)
                            {
                                fTxtArea.Focus();
                                break;
                            }
                            else if (fTxtArea.Focused)
                            {
                                imText0.Focus();
                                break;
                            }
                            else if (imText0.Focused)
                            {
                                Combo0.Focus();
                                break;
                            }
                            else if (imText3.Focused)
                            {
                                imText2.Focus();
                                break;
                            }

                            // With bR60301Format, imText4 sits between cTxtBook and imText2;
                            // without it, imText2 leads straight back to cTxtBook.
                            if (bR60301Format)
                            {
                                if (imText2.Focused)
                                {
                                    imText4.Focus();
                                    break;
                                }
                                else if (imText4.Focused)
                                {
                                    cTxtBook.Focus();
                                    break;
                                }
                            }
                            else
                            {
                                if (imText2.Focused)
                                {
                                    cTxtBook.Focus();
                                    break;
                                }
                            }

                            if (cTxtBook.Focused)
                            {
                                cTxtPrice.Focus();
                                break;
                            }
                            else if (cTxtPrice.Focused)
                            {
                                Combo1.Focus();
                                break;
                            }
                        }

                    }
                    // Reached whenever no branch above broke out. Unlike Up, Ctrl is not tested
                    // before the grid row moves.
                    this.GridRowMoveUp();
                    break;

                // Right mirrors Left: it selects the next date segment, hands focus to the next
                // field from a text box at its right end, and otherwise moves the grid row down.
                case Keys.Right:
                    if (pnInputFrame.Visible == true)
                    {
                        if (imMask0.Focused && Control.ModifierKeys == Keys.None)
                        {
                            // With a segment selected in imMask0, Right selects the next segment
                            // and wraps from the last to the first. Start 0 selects 2..3 under
                            // ADX8Dlg.bWareki or 5..6 otherwise, start 2 (ADX8Dlg.bWareki only)
                            // selects 5..6, start 5 selects 8..9, and start 8 wraps to the one
                            // character at 0, or to 0..3 without ADX8Dlg.bWareki.
                            if (((MaskedTextBox)this.ActiveControl).SelectionLength > 0)
                            {
                                switch (((MaskedTextBox)this.ActiveControl).SelectionStart)
                                {
                                    case 0:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(2, 2);
                                            }));
                                        }
                                        else
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(5, 2);
                                            }));
                                        }
                                        break;
                                    case 2:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(5, 2);
                                            }));
                                        }
                                        break;
                                    case 5:
                                        this.BeginInvoke(new MethodInvoker(() =>
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Focus();
                                            ((MaskedTextBox)this.ActiveControl).Select(8, 2);
                                        }));
                                        break;
                                    case 8:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(0, 1);
                                            }));
                                        }
                                        else
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(0, 4);
                                            }));
                                        }
                                        break;
                                }
                            }
                            break;
                        }
                        else if (imMask1.Focused && Control.ModifierKeys == Keys.None)
                        {
                            // imMask1 wraps after the segment at 5 instead of 8: start 5 goes back
                            // to position 0 and selects one character under ADX8Dlg.bWareki or
                            // four otherwise. No case handles start 8.
                            if (imMask1.SelectionLength > 0)
                            {
                                switch (imMask1.SelectionStart)
                                {
                                    case 0:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                imMask1.Focus();
                                                imMask1.Select(2, 2);
                                            }));
                                        }
                                        else
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                imMask1.Focus();
                                                imMask1.Select(5, 2);
                                            }));
                                        }
                                        break;
                                    case 2:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                imMask1.Focus();
                                                imMask1.Select(5, 2);
                                            }));
                                        }
                                        break;
                                    case 5:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                imMask1.Focus();
                                                imMask1.Select(0, 1);
                                            }));
                                        }
                                        else
                                        {
                                            this.BeginInvoke(new MethodInvoker(() =>
                                            {
                                                imMask1.Focus();
                                                imMask1.Select(0, 4);
                                            }));
                                        }
                                        break;
                                }
                            }
                            break;
                        }
                        else if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                        {
                            // Ctrl+Right on a date field works like Ctrl+Down: it collapses a
                            // selection to its end, or otherwise jumps forward to the next
                            // boundary among 2 (ADX8Dlg.bWareki), 5, 8 and 10.
                            int nSelectionStart = ((MaskedTextBox)this.ActiveControl).SelectionStart;

                            if (((MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                            {
                                nSelectionStart = nSelectionStart + ((MaskedTextBox)this.ActiveControl).SelectionLength;
                                this.BeginInvoke(new MethodInvoker(() =>
                                {
                                    ((MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                }));
                            }
                            else
                            {
                                if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                {
                                    this.BeginInvoke(new MethodInvoker(() =>
                                    {
                                        if (ADX8Dlg.bWareki && nSelectionStart < 2)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).SelectionStart = 2;
                                        }
                                        else if (nSelectionStart < 5)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).SelectionStart = 5;
                                        }
                                        else if (nSelectionStart < 8)
                                        {
                                            ((MaskedTextBox)this.ActiveControl).SelectionStart = 8;
                                        }
                                        else
                                        {
                                            ((MaskedTextBox)this.ActiveControl).SelectionStart = 10;
                                        }
                                    }));
                                }
                            }
                            break;
                        }

                        // Right on Combo0 goes to imText0, and on Combo1 to cTxtPrice, the next
                        // fields in their runs. The key is swallowed so the combos keep their
                        // items.
                        if (this.ActiveControl is ComboBox && Control.ModifierKeys == Keys.None)
                        {
                            e.SuppressKeyPress = true;
                            if (Combo0.Focused)
                            {
                                imText0.Focus();
                                break;
                            }
                            else if (Combo1.Focused)
                            {
                                cTxtPrice.Focus();
                                break;
                            }
                        }

                        // A text box hands focus onward when its caret is at the end or its whole
                        // text is selected, and an empty box always passes because 0 equals its
                        // length. Example: in a three-character text, caret 3 moves on, but two
                        // characters selected from 0 do not.
                        if (this.ActiveControl is TextBox && (((TextBox)this.ActiveControl).SelectionLength == ((TextBox)this.ActiveControl).Text.Length || ((TextBox)this.ActiveControl).SelectionStart == ((TextBox)this.ActiveControl).Text.Length) && Control.ModifierKeys == Keys.None)
                        {
                            if (imText0.Focused)
                            {
                                fTxtArea.Focus();
                                break;
                            }
                            else if (fTxtArea.Focused)
                            {
                                imText1.Focus();
                                break;
                            }
                            else if (imText1.Focused)
                            {
                                cTxtMoney.Focus();
                                break;
                            }
                            else if (cTxtMoney.Focused)
                            {
                                imMask0.Focus();
                                break;
                            }
                            else if (cTxtPrice.Focused)
                            {
                                cTxtBook.Focus();
                                break;
                            }
                            // With bR60301Format, cTxtBook leads to imText4 and then to imText2;
                            // without it, cTxtBook goes straight to imText2.
                            if (bR60301Format)
                            {
                                if (cTxtBook.Focused)
                                {
                                    imText4.Focus();
                                    break;
                                }
                                else if (imText4.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                            }
                            else
                            {
                                if (cTxtBook.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                            }

                            // imText2, imText3 and imMask1 end the second run. Plain Right on
                            // imMask1 is taken by the date branch above, so this key does not move
                            // focus out of it.
                            if (imText2.Focused)
                            {
                                imText3.Focus();
                                break;
                            }
                            else if (imText3.Focused)
                            {
                                imMask1.Focus();
                                break;
                            }

                        }
                    }
                    // Reached whenever no branch broke out. As with Left, Ctrl is not tested.
                    this.GridRowMoveDown();
                    break;

                // F1 to F9, F11 and F12 go straight to their OnTWNDF handlers; only F10 is handled
                // here.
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
                    // F10 calls Common.SetInputMode while pnInputFrame is visible and
                    // Common.SetDispMode otherwise, passing both the same panels, grid, label and
                    // total frame.
                    if (pnInputFrame.Visible)
                    {
                        //初期化処理
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    }
                    else
                    {
                        //初期化処理
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    }
                    //Beepキャンセルのため
                    e.SuppressKeyPress = true;
                    break;

                case Keys.F11:
                    OnTWNDF11();
                    break;

                case Keys.F12:
                    OnTWNDF12();
                    break;

                case Keys.Escape://0x1b
                    // Escape runs three separate checks, not an if/else chain, so one key press
                    // can trigger more than one of them. Close does not end this method, so the
                    // later checks still run after it.
                    if (btnF3Disp.Enabled == true && !pnFunctionBarInput.Visible)
                    {
                        Close();
                    }

                    if (pnFunctionBarInput.Visible && !Combo0.DroppedDown && !Combo1.DroppedDown)
                    {
                        //編集画面を終了
                        bEscFrameInput = true;

                        // With the input bar showing and neither combo list open, bEscFrameInput
                        // is set before the click, so it is already set while the btnF11Input
                        // click runs. While a list is open, Escape does not click the button.
                        btnF11Input.PerformClick();
                    }

                    // On the display bar, Escape cancels a pending copy or move: bCopyOrMove is
                    // cleared, Dotimer is stopped and disabled, the mask for whichever button
                    // shows 貼り付け is lifted, and the grid background returns to display mode.
                    if (pnFunctionBarDisp.Visible)
                    {
                        bCopyOrMove = false;
                        Dotimer.Stop();
                        Dotimer.Enabled = false;

                        if (btnF5Disp.Text == "貼り付け")
                        {
                            SetMaskFunctionBar(FuncBarMaskMode.CopyUnMaskMode);
                        }

                        if (btnF6Disp.Text == "貼り付け")
                        {
                            SetMaskFunctionBar(FuncBarMaskMode.MoveUnMaskMode);
                        }

                        Common.SetGridBackground(grdTWND, enumTWND2Mode.eDisp);
                    }
                    break;

                case Keys.Return://0x0D
                    // When the grid is enabled, Enter opens a record. Each record takes two grid
                    // rows, so the record number is CurrentRow.Index / 2. Example: with
                    // lstData.Count of 3, rows 6 and 7 give 3, one past the last record, and run
                    // OnTWNDF3, while rows 0 to 5 give 0 to 2 and run OnTWNDF2. A current row must
                    // exist.
                    if (grdTWND.Enabled)
                    {
                        e.SuppressKeyPress = true;

                        //0始まり
                        int nRowNO = grdTWND.CurrentRow.Index / 2;

                        if (nRowNO == lstData.Count)
                        {
                            OnTWNDF3();
                        }
                        else
                        {
                            OnTWNDF2();
                        }
                    }
                    else if (pnInputFrame.Visible == true)
                    {
                        // In the input frame, Enter first calls Common.SetInputMode and only then
                        // moves focus or opens a dialog.
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                        //Shift + Enterを押されたら前のコントロールに移動する
                        if (e.KeyData == (Keys.Return | Keys.Shift))
                        {
                            // Shift+Enter matches only when Return and Shift are the sole keys,
                            // because KeyData is compared as a whole. From the sub text box it
                            // returns to strLastFocusControl and puts the caret in the control
                            // named by strFocusBeforeLastFocusControl at the sub box's caret
                            // position. From imMask1 it runs OnTWNDF12.
                            if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                (this.Controls.Find(strLastFocusControl, true)[0]).Focus();
                                ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            }
                            else if (this.ActiveControl.Name.Equals(imMask1.Name))
                            {
                                OnTWNDF12();
                            }
                            else
                            {
                                // SelectNextControl is called on sender with forward set to false,
                                // so focus goes to the previous tab stop, including nested
                                // controls and wrapping at the end.
                                Control cntTemp = (Control)sender;
                                cntTemp.SelectNextControl(this.ActiveControl, false, true, true, true);
                                cntTemp.Focus();
                            }
                        }
                        else if (monthCalendar.Visible)
                        {
                            //カレンダーが表示されている時、Enter押下で日付を編集領域に反映。
                            monthCalendar_DateSelected(monthCalendar, null);
                        }
                        else if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            // When Combo0's last item is selected, Enter opens
                            // Common.ShowN020Dialog for Combo0, passed by ref with nCbxKindID and
                            // strLastCbxKindData. The function bar is masked while the dialog is
                            // open and unmasked afterwards, then focus moves to the next control.
                            SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                            if (bR60301Format)
                            {
                                Common.ShowN020Dialog(ref this.Combo0, nCbxKindID, false, "種類・構造", strLastCbxKindData, 20);
                            }
                            else
                            {
                                Common.ShowN020Dialog(ref this.Combo0, nCbxKindID, false, "種類・構造", strLastCbxKindData, 20);
                            }

                            SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);

                            //最後の項目の場合
                            this.SelectNextControl(ActiveControl, true, true, true, true);
                        }
                        else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                        {
                            // Same flow for Combo1, using nCbxReasonID and strLastCbxReasonData.
                            SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                            if (bR60301Format)
                            {
                                Common.ShowN020Dialog(ref this.Combo1, nCbxReasonID, false, "異動事由", strLastCbxReasonData, 12);
                            }
                            else
                            {
                                Common.ShowN020Dialog(ref this.Combo1, nCbxReasonID, false, "異動事由", strLastCbxReasonData, 12);
                            }
                            SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);

                            //最後の項目の場合
                            this.SelectNextControl(ActiveControl, true, true, true, true);
                        }
                        else if (imMask1.Focused)
                        {
                            // Enter on imMask1 runs OnTWNDF12 instead of moving focus.
                            OnTWNDF12();
                        }
                        else
                        {
                            // Without bR60301Format, Enter on cTxtBook goes straight to imText2.
                            // Every other field moves to the next control in tab order through
                            // GetNextControl.
                            if (!bR60301Format)
                            {
                                if (cTxtBook.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                            }
                            Control nextControl = this.GetNextControl(this.ActiveControl, true);
                            nextControl.Focus();
                        }
                    }
                    break;

                // Delete in a date field blanks characters in place instead of removing them, so
                // the separators and the length of the text stay fixed. In any other control it
                // runs OnTWNDF4.
                case Keys.Delete:
                    //日付項目の場合は日付編集を行う
                    if (this.ActiveControl is MaskedTextBox)
                    {
                        int nCursolPos = 0;
                        int nCursolLength = 0;

                        // Alt+Delete is swallowed and does nothing.
                        if (Control.ModifierKeys == Keys.Alt)
                        {
                            //Altキー組み合わせ時
                            e.SuppressKeyPress = true;
                            break;
                        }

                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            // Shift+Delete copies the selection to the clipboard before the
                            // blanking below, which gives cut behaviour. The empty check is needed
                            // because Clipboard.SetText throws on null or empty text.
                            string strCut = ((MaskedTextBox)this.ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(strCut))
                            {
                                Clipboard.SetText(strCut);
                            }
                        }

                        // For Delete, the position is the selection start. The length is the
                        // selection length, or 1 when nothing is selected.
                        nCursolPos = e.KeyCode == Keys.Back && ((MaskedTextBox)this.ActiveControl).SelectionLength == 0 ? ((MaskedTextBox)this.ActiveControl).SelectionStart - 1 : ((MaskedTextBox)this.ActiveControl).SelectionStart;
                        nCursolLength = ((MaskedTextBox)this.ActiveControl).SelectionLength == 0 ? 1 : ((MaskedTextBox)this.ActiveControl).SelectionLength;

                        //区切り文字の位置または範囲外の場合はカーソル移動のみ
                        if (nCursolPos < 0 || ((MaskedTextBox)this.ActiveControl).Text.Length <= nCursolPos
                            || nCursolPos == ((MaskedTextBox)this.ActiveControl).Text.IndexOf("/")
                            || nCursolPos == ((MaskedTextBox)this.ActiveControl).Text.IndexOf(".")
                            || nCursolPos == ((MaskedTextBox)this.ActiveControl).Text.LastIndexOf("/"))
                        {
                            //削除後のカーソルポジションを決める
                            if (((MaskedTextBox)this.ActiveControl).SelectionLength <= 1)
                            {
                                // When the position is outside the text or on a separator (the
                                // first '/', the first '.' or the last '/') and at most one
                                // character is selected, Delete only places the caret there,
                                // clamped to 0, and marks the text as changed. A wider selection
                                // falls through and is blanked.
                                if (nCursolPos < 0)
                                {
                                    nCursolPos = 0;
                                }
                                ((MaskedTextBox)this.ActiveControl).SelectionStart = nCursolPos;
                                bTextChange = true;

                                e.SuppressKeyPress = true;
                                break;
                            }
                        }

                        // Blanking works on a copy of the text. Starting at the position,
                        // nCursolLength characters become spaces, separators are skipped, and the
                        // result goes through EditDateMaskCharacter before the caret returns to
                        // the position. Example: with '/' at 4 and 7, selecting 3..6 blanks 3, 5
                        // and 6 and keeps 4.
                        if (((MaskedTextBox)this.ActiveControl).Text.Length > nCursolPos)
                        {
                            string strDateInfo = ((MaskedTextBox)this.ActiveControl).Text;

                            StringBuilder sbDateInfo = new StringBuilder(strDateInfo);
                            int nWorkPos = nCursolPos;

                            //Ctrl+Deleteの場合は2文字分削除する
                            if ((Control.ModifierKeys == Keys.Control || Control.ModifierKeys == (Keys.Shift | Keys.Control)) && ((MaskedTextBox)this.ActiveControl).SelectionLength == 0)
                            {
                                // Ctrl+Delete or Ctrl+Shift+Delete with no selection blanks two
                                // characters. Without ADX8Dlg.bWareki and with the position before
                                // 2, the span grows to end at 3. Example: position 0 gives 2 + 2 =
                                // 4 characters (0..3), and position 1 gives 3 characters (1..3).
                                nCursolLength = 2;
                                if (!ADX8Dlg.bWareki && nCursolPos < 2)
                                {
                                    nCursolLength += 2 - nCursolPos;
                                }
                            }

                            for (int nLoopCnt = 0; nLoopCnt < nCursolLength; nLoopCnt++)
                            {
                                //対象文字存在チェック＆.or/判定
                                if (nWorkPos >= 0 && nWorkPos < sbDateInfo.Length && sbDateInfo[nWorkPos] != '.' && sbDateInfo[nWorkPos] != '/')
                                {
                                    // Because the loop index moves on even past a skipped
                                    // separator, a separator inside the span uses up one place of
                                    // the length.
                                    sbDateInfo[nWorkPos] = ' ';
                                }
                                nWorkPos++;
                            }

                            ((MaskedTextBox)this.ActiveControl).Text = this.EditDateMaskCharacter(sbDateInfo.ToString());
                            ((MaskedTextBox)this.ActiveControl).Select(nCursolPos, 0);
                            // bTextChange records the edit, which the Ctrl+Z block above checks
                            // before it toggles.
                            bTextChange = true;

                            e.SuppressKeyPress = true;
                        }
                    }
                    else
                    {
                        OnTWNDF4();
                    }
                    break;

                // Backspace in a date field also blanks instead of removing, working on the
                // character before the caret. In any other control it is not handled here.
                case Keys.Back:
                    if ((this.ActiveControl is MaskedTextBox))
                    {
                        //Altキー組み合わせ時（Alt+Back）は入力不可。
                        if (Control.ModifierKeys == Keys.Alt)
                        {
                            e.SuppressKeyPress = true;
                        }
                        else
                        {
                            var nCursorPos = 0;
                            var nCursorLength = 0;

                            //マスク入力の文字をすべて削除した場合
                            if (((MaskedTextBox)this.ActiveControl).SelectionLength == ((MaskedTextBox)this.ActiveControl).TextLength)
                            {
                                ((MaskedTextBox)this.ActiveControl).Text = String.Empty;
                                // When the whole text is selected, Backspace empties the field and
                                // returns without suppressing the key.
                                bTextChange = true;
                                return;
                            }
                            //KeyCodeがBackの場合は一文字前へ移動する
                            nCursorPos = e.KeyCode == Keys.Back && ((MaskedTextBox)this.ActiveControl).SelectionLength == 0 ? ((MaskedTextBox)this.ActiveControl).SelectionStart - 1 : ((MaskedTextBox)this.ActiveControl).SelectionStart;
                            // The position is one before the caret when nothing is selected, and
                            // the selection start otherwise. The length is 1 or the selection
                            // length. Example: caret 6 with no selection gives position 5 and
                            // length 1.
                            nCursorLength = ((MaskedTextBox)this.ActiveControl).SelectionLength == 0 ? 1 : ((MaskedTextBox)this.ActiveControl).SelectionLength;

                            //範囲外の場合はカーソル移動のみ
                            if (nCursorPos < 0 || ((MaskedTextBox)this.ActiveControl).Text.Length <= nCursorPos)
                            {
                                // With the caret at 0 the position is -1, so the caret stays at 0,
                                // the text counts as changed and the key is swallowed.
                                if (((MaskedTextBox)this.ActiveControl).SelectionLength <= 1)
                                {
                                    if (nCursorPos < 0)
                                    {
                                        nCursorPos = 0;
                                    }
                                    ((MaskedTextBox)this.ActiveControl).SelectionStart = e.KeyCode == Keys.Back ? nCursorPos : nCursorPos + nCursorLength;
                                    bTextChange = true;

                                    e.SuppressKeyPress = true;
                                    break;
                                }
                            }

                            //「/」「.」があった場合削除しない
                            if (nCursorPos == ((MaskedTextBox)this.ActiveControl).Text.IndexOf("/")
                                || nCursorPos == ((MaskedTextBox)this.ActiveControl).Text.IndexOf(".")
                                || nCursorPos == ((MaskedTextBox)this.ActiveControl).Text.LastIndexOf("/"))
                            {
                                // On a separator, the position steps back one more so that
                                // Backspace blanks the character before it. Example: caret 5 after
                                // a '/' at 4 gives position 4, then 3, and character 3 is blanked.
                                // When exactly one separator character is selected, the selection
                                // is dropped, and Ctrl or Ctrl+Shift steps back one further.
                                if (((MaskedTextBox)this.ActiveControl).SelectionLength == 0)
                                {
                                    nCursorPos = nCursorPos - 1;
                                }
                                //削除後のカーソルポジションを決める
                                if (((MaskedTextBox)this.ActiveControl).SelectionLength == 1)
                                {
                                    //選択されている場合
                                    ((MaskedTextBox)this.ActiveControl).SelectionLength = 0;
                                    if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == (Keys.Control | Keys.Shift))
                                    {
                                        //Ctrl + Back押した場合
                                        nCursorPos = nCursorPos - 1;
                                    }
                                }
                            }
                            //Ctrl、Shiftキーを押しながらBackSpaceキーが押された場合
                            if ((Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift || (Control.ModifierKeys == (Keys.Control | Keys.Shift))) && ((MaskedTextBox)this.ActiveControl).SelectionLength == 0)
                            {
                                // Ctrl, Shift or Ctrl+Shift with Backspace and no selection clears
                                // a wider span. Without ADX8Dlg.bWareki and with a position up to
                                // 4, everything from 0 through the position is blanked: caret 3
                                // gives position 2, so length 3 from 0. Otherwise two characters
                                // ending at the position are blanked.
                                if (!ADX8Dlg.bWareki && !(nCursorPos > 4))
                                {
                                    nCursorLength = (nCursorPos + 1);
                                    nCursorPos = 0;
                                }
                                else
                                {
                                    //Control + Back押した場合
                                    nCursorLength = 2;
                                    // The two-character span starts one before the position,
                                    // unless the position is already 0.
                                    if (nCursorPos > 0)
                                    {
                                        nCursorPos = nCursorPos - 1;
                                    }

                                    if (nCursorPos == ((MaskedTextBox)this.ActiveControl).Text.IndexOf("/")
                                        || nCursorPos == ((MaskedTextBox)this.ActiveControl).Text.IndexOf(".")
                                        || nCursorPos == ((MaskedTextBox)this.ActiveControl).Text.LastIndexOf("/"))
                                    {
                                        // If that start lands on a separator, the span moves one
                                        // to the right and shrinks to one character. Example:
                                        // position 5 steps to 4; with a '/' at 4 it becomes
                                        // position 5 with length 1.
                                        nCursorPos = nCursorPos + 1;
                                        nCursorLength = nCursorLength - 1;
                                    }
                                }

                            }

                            // Blanking follows the same rule as for Delete: characters become
                            // spaces, separators are skipped, and EditDateMaskCharacter rewrites
                            // the result before the caret returns to the position.
                            if (((MaskedTextBox)this.ActiveControl).Text.Length > nCursorPos)
                            {
                                string strDateInfo = ((MaskedTextBox)this.ActiveControl).Text;
                                StringBuilder sbDateInfo = new StringBuilder(strDateInfo);
                                int nWorkPos = nCursorPos;

                                for (int nLoopCnt = 0; nLoopCnt < nCursorLength; nLoopCnt++)
                                {
                                    //対象文字存在チェック＆.or/判定
                                    if (nWorkPos >= 0 && nWorkPos < sbDateInfo.Length && sbDateInfo[nWorkPos] != '.' && sbDateInfo[nWorkPos] != '/')
                                    {
                                        sbDateInfo[nWorkPos] = ' ';
                                    }
                                    nWorkPos++;
                                }
                                ((MaskedTextBox)this.ActiveControl).Text = this.EditDateMaskCharacter(sbDateInfo.ToString());
                                ((MaskedTextBox)this.ActiveControl).Select(nCursorPos, 0);
                                bTextChange = true;

                                e.SuppressKeyPress = true;
                            }
                        }
                    }

                    break;

                // Ctrl+Hキー = BackSpace (日付限定)
                case Keys.H:
                    // Ctrl+H in a date field becomes a Backspace. The key is swallowed and
                    // SendKeys queues a Backspace, which arrives later as its own key press and
                    // runs the Back case above.
                    if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                    {
                        e.SuppressKeyPress = true;
                        SendKeys.Send("{BACKSPACE}");
                    }
                    break;

                //コピー
                case Keys.C:
                    // Ctrl+C can do two things on one press: start a copy through btnF5Disp when
                    // the display bar shows the コピー caption, and copy the selected date text when
                    // a date field has focus.
                    if (e.Control)
                    {
                        if (pnFunctionBarDisp.Visible && btnF5Disp.Text == "コピー")
                        {
                            btnF5Disp.PerformClick();
                        }

                        if (this.ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true;

                            string strCopy = ((MaskedTextBox)this.ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(strCopy))
                            {
                                Clipboard.SetText(strCopy);
                            }
                        }
                        else
                        {
                            //何もしない
                        }
                    }
                    else
                    {
                        //何もしない
                    }
                    break;
                //切り取り
                case Keys.X:
                    // Ctrl+X starts a move through btnF6Disp when its caption is 移動. In a date
                    // field it copies the selection and then sends Delete, so the Delete case
                    // blanks the selection on a later key press.
                    if (e.Control)
                    {
                        if (pnFunctionBarDisp.Visible && btnF6Disp.Text == "移動")
                        {
                            btnF6Disp.PerformClick();
                        }

                        if (this.ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true;

                            string strCopy = ((MaskedTextBox)this.ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(strCopy))
                            {
                                Clipboard.SetText(strCopy);
                            }
                            // SendKeys queues the Delete instead of blanking here, so the
                            // separator and caret rules of the Delete case apply to the cut.
                            SendKeys.Send("{DEL}");
                        }
                        else
                        {
                            //何もしない
                        }
                    }
                    else
                    {
                        //何もしない
                    }
                    break;
                //貼り付け
                case Keys.V:
                    // Ctrl+V on the display bar clicks whichever of F5 or F6 shows 貼り付け, checking
                    // F5 first. Paste into input fields is not handled here.
                    if (e.Control && pnFunctionBarDisp.Visible)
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
                            //何もしない
                        }
                    }
                    else
                    {
                        //何もしない
                    }
                    break;

                // Digits from the main row and from the numeric keypad both pass the keypad code,
                // so Common.SetComboSelectedByKeyCode gets one code per digit; A and Decimal are
                // passed as they are further down. Only Combo0 and Combo1 react to these keys
                // here.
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

                //Insert = F7
                case Keys.Insert:
                    // Insert always runs OnTWNDF7. Ctrl+Insert then also copies the selected date
                    // text, the same way Ctrl+C does.
                    OnTWNDF7();

                    //コピー
                    if (e.Control)
                    {
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            e.SuppressKeyPress = true;

                            string strCopy = ((MaskedTextBox)this.ActiveControl).SelectedText;
                            if (!string.IsNullOrEmpty(strCopy))
                            {
                                Clipboard.SetText(strCopy);
                            }
                        }
                        else
                        {
                            //何もしない
                        }
                    }
                    else
                    {
                        //何もしない
                    }
                    break;

                case Keys.Home:
                    // Home and End are left to the sub text box.
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        break;
                    }

                    if (e.Control)
                    {
                        if (pnFunctionBarInput.Visible)
                        {
                            // Ctrl+Home in the input bar jumps to Combo0, the first field of the
                            // runs. The key is swallowed when a combo already has focus, so the
                            // combo does not act on it.
                            if (Combo0.Focused || Combo1.Focused)
                            {
                                e.SuppressKeyPress = true;
                            }
                            Combo0.Focus();
                        }
                        else
                        {
                            if (!grdInputControls.Visible)
                            {
                                //一覧の最初の行へ移動
                                nGrdRowIdx = 0;
                                // With the display bar showing and grdInputControls hidden, row
                                // index 0 is stored, the selection is cleared and
                                // grdTWND_SelectionChanged is called directly with a null event
                                // argument, so nGrdRowIdx is set before that handler runs.
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                    }
                    else
                    {
                        //何もしない
                    }
                    break;

                case Keys.End:
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        break;
                    }

                    // Ctrl+End mirrors Ctrl+Home: in the input bar it goes to imMask1, the last
                    // field of the runs, and in the list it goes to the last grid row, RowCount -
                    // 1.
                    if (e.Control)
                    {
                        if (pnFunctionBarInput.Visible)
                        {
                            if (Combo0.Focused || Combo1.Focused)
                            {
                                e.SuppressKeyPress = true;
                            }
                            imMask1.Focus();
                        }
                        else
                        {
                            if (!grdInputControls.Visible)
                            {
                                //一覧の最後の行へ移動
                                nGrdRowIdx = grdTWND.RowCount - 1;
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                    }
                    else
                    {
                        //何もしない
                    }
                    break;

                // Space toggles the drop-down list of whichever combo has focus.
                case Keys.Space:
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
                    // Space in a date field opens the calendar panel, right-aligned 4 pixels
                    // inside grdInputControls. The date is read through Common.GetDateValue, whose
                    // list is used as year, month and day in that order and built with a
                    // GregorianCalendar.
                    if (this.ActiveControl is MaskedTextBox)
                    {
                        //スペースキーを押下時は、カレンダーを表示。
                        pnMonthCalendar.Visible = true;
                        string strDateValue = this.ActiveControl.Text; //入力値を退避
                        pnMonthCalendar.Left = grdInputControls.Right - pnMonthCalendar.Width - 4;

                        //現在の日付をカレンダーに表示する。
                        List<int> lstDateInfo = Common.GetDateValue(this.ActiveControl.Text);
                        // The field's text is saved before SetDate and written back after it, so
                        // the field keeps what was typed even if SetDate's change events alter it.
                        monthCalendar.SetDate(new DateTime(lstDateInfo[0], lstDateInfo[1], lstDateInfo[2], new System.Globalization.GregorianCalendar()));
                        this.ActiveControl.Text = strDateValue;

                        // The panel's bottom is lined up with pnInputFrame.Top plus
                        // grdInputControls.Height. Example: with top 300, panel height 160 and
                        // grid height 40, the panel top is 180. For imMask1 it moves down by
                        // another labelImMask1.Height - 1.
                        if (imMask0.Focused)
                        {
                            //カレンダーの表示位置調整
                            pnMonthCalendar.Top = pnInputFrame.Top - pnMonthCalendar.Height + grdInputControls.Height;
                        }
                        if (imMask1.Focused)
                        {
                            //カレンダーの表示位置調整
                            pnMonthCalendar.Top = pnInputFrame.Top - pnMonthCalendar.Height + grdInputControls.Height + labelImMask1.Height - 1;
                        }
                        // With the calendar focused, Enter applies the date through
                        // monthCalendar_DateSelected, and Shift returns focus to
                        // strLastFocusControl; both are handled above. Space on the calendar
                        // itself is swallowed.
                        monthCalendar.Focus();//選択した日付をセットするため。
                    }
                    else if (this.ActiveControl is MonthCalendar)
                    {
                        //なし
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }
    }
}
