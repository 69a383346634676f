/*
 * Handles resizing, keyboard navigation, row blinking, closing and grid filling for the F10TWND
 * form, working on shared fields such as lstData, nGrdRowIdx, strLastFocusControl and the
 * function-button labels. TWND_KeyDown does one of three things for each key: it moves the grid
 * selection, sends the key to an OnTWNDF handler, or moves focus around the ring of input fields.
 * To move the selection it stores a target index in nGrdRowIdx and calls grdTWND_SelectionChanged,
 * which clamps the index through SetSelectedRow and re-masks the function bar. DataToView fills
 * one grid row per lstData entry and adds a trailing row when the grid holds exactly one row per
 * entry. The Enter, Ctrl+End and closing code treat that row's index, lstData.Count, as the
 * new-entry row. SetCurRowInputData copies one record into the input fields, and TWND_FormClosing
 * can save a pending entry through F10T_BLL before reloading lstData and storing the window
 * geometry on ADX8Dlg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.Define;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Properties;

namespace AccOpt8Main
{
    public partial class F10TWND : Form
    {
        /// <summary>
        /// Keeps the input panel below the function bar, the header label, the grid and the
        /// CmdBnName_F81T button, and splits the grid width among the input fields in shares that
        /// depend on bR60301Format.
        /// </summary>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // A resize while the sub text box has focus sends focus back to the control named by
            // strLastFocusControl, with all its text selected, before the layout changes. That
            // name must match an existing MaxByteLengthTextBox, since Find returns an array and
            // [0] throws on an empty result.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
            // The panel's top is the sum of the four heights above it, and x stays at 1; for
            // example, heights 30, 20, 300 and 25 place it at y 375.
            pnInputFrame.Location = new Point(1, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height + CmdBnName_F81T.Height);
            // With bR60301Format the number field gets its own share of the width, and each share
            // is rounded down by integer division.
            if (bR60301Format)
            {
                // At a grid width of 1000 the shares are 50, 130, 130, 170, 200 and 120 pixels,
                // which leaves 200 for the Tekiyo field.
                txtF10THoka.Width = grdTWND.Width * 5 / 100;
                txtF10TKind.Width = grdTWND.Width * 13 / 100;
                txtF10TNumber.Width = grdTWND.Width * 13 / 100;
                txtF10TName.Width = grdTWND.Width * 17 / 100;
                txtF10TAddress.Width = grdTWND.Width * 20 / 100;
                txtF10TMoney.Width = grdTWND.Width * 12 / 100;
                // Tekiyo takes the remainder, so it absorbs all truncation losses and the fields
                // always add up to the grid width. At width 999 the shares are 49, 129, 129, 169,
                // 199 and 119, and Tekiyo gets 205.
                txtF10TTekiyo.Width = grdTWND.Width - txtF10THoka.Width - txtF10TKind.Width - txtF10TNumber.Width - txtF10TName.Width - txtF10TAddress.Width - txtF10TMoney.Width;
            }
            else
            {
                // Without the number field the shares are 5, 15, 20, 25 and 15 percent, so at
                // width 1000 Tekiyo again gets the remaining 200.
                txtF10THoka.Width = grdTWND.Width * 5 / 100;
                txtF10TKind.Width = grdTWND.Width * 15 / 100;
                txtF10TName.Width = grdTWND.Width * 20 / 100;
                txtF10TAddress.Width = grdTWND.Width * 25 / 100;
                txtF10TMoney.Width = grdTWND.Width * 15 / 100;
                txtF10TTekiyo.Width = grdTWND.Width - txtF10THoka.Width - txtF10TKind.Width - txtF10TName.Width - txtF10TAddress.Width - txtF10TMoney.Width;
            }
            // This is called after the widths are set, so the input controls are sized from the
            // new values.
            InputControls_SizeChange();
        }

        /// <summary>
        /// The Shift check and Alt+F4 run first, then one switch branch runs per key. A break
        /// inside a nested if leaves the whole switch, which is how a focus move in the Left and
        /// Right branches skips the grid move at their end.
        /// </summary>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed while Shift is held, outside the sub text box, can switch the
            // function bar to its Shift layout.
            if (e.Shift && !txtMaxByteLengthSubTextBox.Focused)
            {
                // The Shift layout is not applied while F5 or F6 shows the paste label or F11
                // shows the label tested here, so those pending states keep their own bar.
                if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け" && btnF11Disp.Text != "元に戻す")
                {
                    Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                }
            }

            // Alt+F4 closes the form and returns at once, so no switch branch runs for it.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                this.Close();
                return;
            }
            switch (e.KeyCode)
            {
                // キーダウンが「Tab」の場合
                case Keys.Tab:
                    // Shift+Tab moves the grid selection up one row, and plain Tab moves it down
                    // through GridRowMoveDown.
                    if (e.Shift)
                    {
                        if (grdTWND.Enabled)
                        {
                            // The current cell is first put in column 0 of the current row, and
                            // the target is then the row above. At row 0 the target is -1:
                            // SetSelectedRow clamps it to 0 for the selection, but the field
                            // itself keeps -1.
                            nGrdRowIdx = grdTWND.CurrentRow.Index;
                            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                            nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }
                    else
                    {
                        this.GridRowMoveDown();
                    }
                    break;
                // キーダウンが「上方向キー」の場合
                case Keys.Up:
                    // Plain Up moves the grid selection one row up, and Ctrl+Up skips this; the
                    // Count check prevents a move in an empty list.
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

                    // This runs after the grid move above, so a single key press can both move the
                    // grid and act on the focused input field.
                    if (pnInputFrame.Enabled)
                    {
                        // Suppressing the key stops Up from reaching the currency box, or a
                        // MaxByteLengthTextBox when no modifier is held.
                        if (this.ActiveControl is CurrencyTextBox)
                        {
                            e.SuppressKeyPress = true;
                        }
                        else if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            // Inside the sub text box, plain Up collapses the selection to its
                            // start; a selection starting at 2 with length 3 leaves the caret at
                            // 2.
                            if (Control.ModifierKeys == Keys.None)
                            {
                                txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            }
                            else if (e.Alt)
                            {
                                // Alt+Up leaves the sub text box by focusing the control it came
                                // from. The caret goes to 0 if bMaxByteLengthTextBoxIsChange is
                                // set; otherwise all the text is selected.
                                if (txtMaxByteLengthSubTextBox.Visible)
                                {
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                    if (bMaxByteLengthTextBoxIsChange)
                                    {
                                        ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                    }
                                }
                            }
                        }
                        else if (this.ActiveControl is MaxByteLengthTextBox && Control.ModifierKeys == Keys.None)
                        {
                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
                // キーダウンが「下方向キー」の場合
                case Keys.Down:
                    // Plain Down moves the grid selection one row down. Unlike Up, there is no
                    // Count check here, and SetSelectedRow clamps a target past the last row to
                    // the last row.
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
                        // Alt+Down in the currency box opens the calculator, and Down is
                        // suppressed there with or without Alt.
                        if (this.ActiveControl is CurrencyTextBox)
                        {
                            if (Control.ModifierKeys == Keys.Alt)
                            {
                                this.OpenCalculator();
                            }
                            e.SuppressKeyPress = true;
                        }
                        else if (strLastFocusControl == "txtMaxByteLengthSubTextBox" && e.Alt)
                        {
                            // Alt+Down, when strLastFocusControl names the sub text box, shows the
                            // box and its panel again and gives it focus.
                            txtMaxByteLengthSubTextBox.Visible = true;
                            paneMaxLengthSubTextBox.Visible = true;
                            txtMaxByteLengthSubTextBox.Focus();
                        }
                        else if (txtMaxByteLengthSubTextBox.Focused)
                        {
                            if (Control.ModifierKeys == Keys.None)
                            {
                                // Plain Down collapses the selection to its end, so a start of 2
                                // with length 3 leaves the caret at 5.
                                txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0);
                            }
                            else if (e.Alt)
                            {
                                // Alt+Down from inside the sub text box returns focus the same way
                                // as Alt+Up.
                                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                if (bMaxByteLengthTextBoxIsChange)
                                {
                                    ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                }
                                else
                                {
                                    ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                }
                            }
                        }
                        else if (this.ActiveControl is MaxByteLengthTextBox && Control.ModifierKeys == Keys.None)
                        {
                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
                // キーダウンが「左方向キー」の場合
                case Keys.Left:
                    // Left walks the input fields backwards in a ring. The order is Tekiyo
                    // (imText2), amount, the field filled from F10T_Address (imText1), the name
                    // field (imText0), the number field (imText3, only with bR60301Format), then
                    // Combo0, and from Combo0 back to Tekiyo.
                    if (pnInputFrame.Visible && (Control.ModifierKeys == Keys.None))
                    {
                        // Any combo box swallows Left, so the key never changes the combo's
                        // selection; only Combo0 also moves focus.
                        if (this.ActiveControl is ComboBox)
                        {
                            e.SuppressKeyPress = true;
                            if (Combo0.Focused)
                            {
                                imText2.Focus();
                                break;
                            }
                        }
                        // A text field passes focus on only when its caret is at position 0, so
                        // elsewhere Left still moves the caret inside the text.
                        if (this.ActiveControl is TextBox && ((TextBox)this.ActiveControl).SelectionStart == 0)
                        {
                            if (imText2.Focused)
                            {
                                cTxtMoney.Focus();
                                break;
                            }
                            if (cTxtMoney.Focused)
                            {
                                imText1.Focus();        //金額から住所へ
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
                    // This is reached when no focus move happened, including when the input panel
                    // is hidden or a modifier is held, and the grid selection then moves up.
                    this.GridRowMoveUp();
                    break;
                // キーダウンが「右方向キー」の場合
                case Keys.Right:
                    // Right walks the same ring forwards: Combo0, then the number field with
                    // bR60301Format or the name field without it, then the address, amount and
                    // Tekiyo fields, and back to Combo0.
                    if (pnInputFrame.Visible && (Control.ModifierKeys == Keys.None))
                    {
                        if (this.ActiveControl is ComboBox)
                        {
                            e.SuppressKeyPress = true;
                            if (bR60301Format)
                            {
                                if (Combo0.Focused)
                                {
                                    imText3.Focus();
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
                        // A text field passes focus on when its whole text is selected or the
                        // caret is at the end, and an empty field meets both tests. For example,
                        // "abc" with the caret at 3 moves on, but with the caret at 1 it does not.
                        if (this.ActiveControl is TextBox && (((TextBox)this.ActiveControl).SelectionLength == ((TextBox)this.ActiveControl).Text.Length
                            || ((TextBox)this.ActiveControl).SelectionStart == ((TextBox)this.ActiveControl).Text.Length))
                        {
                            if (imText0.Focused)
                            {
                                imText1.Focus();
                                break;
                            }
                            if (imText1.Focused)
                            {
                                cTxtMoney.Focus();      //住所から金額へ
                                break;
                            }
                            if (cTxtMoney.Focused)
                            {
                                imText2.Focus();
                                break;
                            }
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
                        }
                    }
                    // When no focus move happened, Right moves the grid selection down.
                    this.GridRowMoveDown();
                    break;
                // キーダウンが「F1」の場合
                case Keys.F1:
                    // Function keys F1 to F9, F11 and F12 go straight to their OnTWNDF handlers,
                    // while F10 toggles the mode below.
                    OnTWNDF1();
                    break;
                // キーダウンが「F2」の場合
                case Keys.F2:
                    OnTWNDF2();
                    break;
                // キーダウンが「F3」の場合
                case Keys.F3:
                    OnTWNDF3();
                    break;
                // キーダウンが「F4」の場合
                case Keys.F4:
                    OnTWNDF4();
                    break;
                // キーダウンが「F5」の場合
                case Keys.F5:
                    OnTWNDF5();
                    break;
                // キーダウンが「F6」の場合
                case Keys.F6:
                    OnTWNDF6();
                    break;
                // キーダウンが「F7」の場合
                case Keys.F7:
                    OnTWNDF7();
                    break;
                // キーダウンが「F8」の場合
                case Keys.F8:
                    OnTWNDF8();
                    break;
                // キーダウンが「F9」の場合
                case Keys.F9:
                    OnTWNDF9();
                    break;
                // キーダウンが「F10」の場合
                case Keys.F10:
                    // F10 calls SetInputMode when the input panel is visible and SetDispMode when
                    // it is hidden, and the key press is suppressed either way.
                    if (pnInputFrame.Visible)
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    else
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    e.SuppressKeyPress = true;
                    break;
                // キーダウンが「F11」の場合
                case Keys.F11:
                    OnTWNDF11();
                    break;
                // キーダウンが「F12」の場合
                case Keys.F12:
                    OnTWNDF12();
                    break;
                // キーダウンが「Escape」の場合
                case Keys.Escape:
                    // In display mode, Escape closes the form when F3 is enabled; the checks that
                    // follow still run in this handler afterwards.
                    if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                    {
                        this.Close();
                    }
                    // In input mode, Escape acts as the F11 input button, with bEscFrameInput set
                    // first. This is skipped while the Combo0 list is open, so the open list gets
                    // the key.
                    if (pnFunctionBarInput.Visible)
                    {
                        if (!Combo0.DroppedDown)
                        {
                            bEscFrameInput = true;
                            btnF11Input.PerformClick();
                        }
                    }
                    // In display mode, Escape also cancels a pending copy or move: the flag is
                    // cleared, the blink timer stops, the masks set for the paste state are
                    // lifted, and the row backgrounds are repainted.
                    if (pnFunctionBarDisp.Visible)
                    {
                        bCopyOrMove = false;
                        Dotimer.Stop();
                        Dotimer.Enabled = false;
                        if (btnF5Disp.Text == "貼り付け")
                        {
                            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                        }
                        if (btnF6Disp.Text == "貼り付け")
                        {
                            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                        }
                        Common.SetGridBackground(grdTWND, 1);
                    }
                    break;
                // キーダウンが「Insert」の場合
                case Keys.Insert:
                    // Insert acts as the F7 display button, which the closing code treats as
                    // inserting a row, but only while the input panel is hidden.
                    if (!pnInputFrame.Visible)
                    {
                        btnF7Disp.PerformClick();
                    }
                    break;
                // キーダウンが「Home」の場合
                case Keys.Home:
                    // Home and End are left to the sub text box while it has focus, so they move
                    // its caret.
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        break;
                    }
                    // In input mode, Ctrl+Home focuses Combo0 and suppresses the key only when
                    // Combo0 already has focus. In display mode, with grdInputControls hidden, it
                    // selects row 0.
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
                            // Clearing the selection first leaves only the row that SetSelectedRow
                            // marks.
                            nGrdRowIdx = 0;
                            grdTWND.ClearSelection();
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }
                    break;
                // キーダウンが「End」の場合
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
                            // In input mode, Ctrl+End jumps to the Tekiyo field with its text
                            // selected.
                            imText2.Focus();
                            imText2.SelectAll();
                        }
                        else if (!grdInputControls.Visible)
                        {
                            // This targets the last grid row; once DataToView has added its blank
                            // row, that is the new-entry row at index lstData.Count.
                            nGrdRowIdx = grdTWND.RowCount - 1;
                            grdTWND.ClearSelection();
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }
                    break;
                // キーダウンが「Space」の場合
                case Keys.Space:
                    // Space toggles the Combo0 list open or closed.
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
                // キーダウンが「Enter」の場合
                case Keys.Return:
                    {
                        // Enter is always suppressed, so the focused control never receives it;
                        // the branch taken depends on whether the grid or the input panel is
                        // active.
                        e.SuppressKeyPress = true;

                        // グリッドビューにフォーカスがある場合、入力欄に表示されているデータには関係なく摘要入力を開く
                        if (grdTWND.Enabled)
                        {
                            // This local hides the field of the same name, which is not changed
                            // here. An index equal to lstData.Count is the blank row and opens a
                            // new entry through F3; any other row is edited through F2.
                            int nGrdRowIdx = grdTWND.CurrentRow.Index;      //現在のレコード
                            if (nGrdRowIdx == lstData.Count)       //新規登録用の行
                            {
                                //新規登録用の行が選択されている場合
                                //-------------------
                                //入力画面
                                //-------------------
                                OnTWNDF3();
                            }
                            else
                            {
                                //入力画面
                                //-------------------
                                OnTWNDF2();
                            }

                            // The input controls are sized after F2 or F3 has opened the panel.
                            this.InputControls_SizeChange();
                        }
                        // 入力欄にフォーカスがある場合
                        else if (pnInputFrame.Visible)
                        {
                            // SetInputMode is applied on every Enter in the panel, before focus
                            // moves.
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                            // LButton, MButton and Back combine to 13, which is the Return key
                            // code, so with Shift this matches Shift+Enter exactly; Shift+Enter
                            // moves focus backwards.
                            if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift))
                            {
                                // From the sub text box, focus returns to strLastFocusControl, and
                                // the caret is placed, at the sub box's caret position, in the
                                // control named by strFocusBeforeLastFocusControl. Both names must
                                // exist on the form.
                                if (txtMaxByteLengthSubTextBox.Focused)
                                {
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                    ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                }
                                else if (this.ActiveControl.Name.Equals(imText2.Name))
                                {
                                    // Shift+Enter on the Tekiyo field runs F12 instead of moving
                                    // back.
                                    OnTWNDF12(); //KDATの内訳修正
                                }
                                else
                                {
                                    // Otherwise focus steps to the previous tab stop, wrapping
                                    // around at the start.
                                    var obj = (Control)sender;
                                    obj.SelectNextControl(this.ActiveControl, false, true, true, true);
                                    obj.Focus();
                                }
                            }
                            else
                            {
                                // The last Combo0 item is the one the closing code refuses to
                                // save, so pressing Enter on it opens the N020 dialog instead of
                                // moving on.
                                if ((Combo0.SelectedIndex == Combo0.Items.Count - 1))
                                {
                                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);


                                    if (bR60301Format)
                                    {
                                        // Only the dialog caption differs between the two formats;
                                        // the other arguments are the same.
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "登録番号(法人番号)", strLastCbxKindData, 16);
                                    }
                                    else
                                    {
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                                    }
                                    // The function bar stays masked while the dialog is open and
                                    // is unmasked after it returns; focus then moves to the next
                                    // control.
                                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode); //KDATの入力可能状態
                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                }
                                else
                                {
                                    // Plain Enter moves to the next tab stop, wrapping around at
                                    // the end, and if that lands on Combo0, F12 is run.
                                    var obj = (Control)sender;  // イベント発生元のControl
                                    obj.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    obj.Focus();
                                    if (Combo0.Focused)
                                    {
                                        OnTWNDF12(); //KDATの内訳修正
                                    }
                                }
                            }
                        }
                        break;
                    }
                // キーダウンが「Delete」の場合
                case Keys.Delete:
                    // Delete acts like F4.
                    OnTWNDF4();
                    break;
                // キーダウンが「Ctrl + Ｃ」の場合
                case Keys.C:
                    // Ctrl+C, Ctrl+X and Ctrl+V act only in display mode, and each clicks F5 or F6
                    // only when that button's label matches, so one button serves first for copy
                    // or move and then for paste.
                    if (e.Control)
                    {
                        if (pnFunctionBarDisp.Visible)
                        {
                            // 非選択モードでコピーが押された場合
                            if (btnF5Disp.Text == "コピー")
                            {
                                btnF5Disp.PerformClick();
                            }
                        }
                    }
                    break;
                // キーダウンが「Ctrl + Ｘ」の場合
                case Keys.X:
                    if (e.Control)
                    {
                        if (pnFunctionBarDisp.Visible)
                        {
                            // 非選択モードで移動が押された場合
                            if (btnF6Disp.Text == "移動")
                            {
                                btnF6Disp.PerformClick();
                            }
                        }
                    }
                    break;
                // キーダウンが「Ctrl + Ｖ」の場合
                case Keys.V:
                    if (e.Control)
                    {
                        if (pnFunctionBarDisp.Visible)
                        {
                            // 非選択モードでコピーの貼り付けが押された場合
                            if (btnF5Disp.Text == "貼り付け")
                            {
                                // Ctrl+V pastes through F5 when a copy is pending; otherwise it
                                // pastes through F6 when a move is pending.
                                btnF5Disp.PerformClick();
                            }
                            // 非選択モードで移動の貼り付けが押された場合
                            else if (btnF6Disp.Text == "貼り付け")
                            {
                                btnF6Disp.PerformClick();
                            }
                        }
                    }
                    break;
                // キーダウンが「Ｎｕｍ０」の場合
                case Keys.D0:
                // Top-row and keypad digits both pass the keypad code, so Combo0 picks items the
                // same way from either row; when another control has focus, the digit is ignored
                // here.
                case Keys.NumPad0:
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                    }
                    break;
                // キーダウンが「Ｎｕｍ１」の場合
                case Keys.D1:
                case Keys.NumPad1:
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                    }
                    break;
                // キーダウンが「Ｎｕｍ２」の場合
                case Keys.D2:
                case Keys.NumPad2:
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                    }
                    break;
                // キーダウンが「Ｎｕｍ３」の場合
                case Keys.D3:
                case Keys.NumPad3:
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                    }
                    break;
                // キーダウンが「Ｎｕｍ４」の場合
                case Keys.D4:
                case Keys.NumPad4:
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                    }
                    break;
                // キーダウンが「Ｎｕｍ５」の場合
                case Keys.D5:
                case Keys.NumPad5:
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                    }
                    break;
                // キーダウンが「Ｎｕｍ６」の場合
                case Keys.D6:
                case Keys.NumPad6:
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                    }
                    break;
                // キーダウンが「Ｎｕｍ７」の場合
                case Keys.D7:
                case Keys.NumPad7:
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                    }
                    break;
                // キーダウンが「Ｎｕｍ８」の場合
                case Keys.D8:
                case Keys.NumPad8:
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                    }
                    break;
                // キーダウンが「Ｎｕｍ９」の場合
                case Keys.D9:
                case Keys.NumPad9:
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                    }
                    break;
                // キーダウンが「Ａ」の場合
                case Keys.A:
                    // A and the keypad decimal key pick Combo0 items the same way as the digits.
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
                    }
                    break;
                // キーダウンが「Ｎｕｍ．」の場合
                case Keys.Decimal:
                    if (Combo0.Focused)        //摘要にフォーカスがある時はキー入力でアイテムを選択
                    {
                        Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
                    }
                    break;
                // キーダウンが「Ｍ」の場合
                case Keys.M:
                    // M clicks CmdBnName_F81T unless one of imText0 to imText3 has focus or Ctrl
                    // or Shift is held, so typing M into those fields is unaffected; Combo0 and
                    // the amount field are not among the excluded controls.
                    if (!(imText0.Focused || imText1.Focused || imText2.Focused
                         || imText3.Focused || e.Control || e.Shift))
                    {
                        CmdBnName_F81T.PerformClick();
                    }
                    break;
            }
        }

        /// <summary>
        /// 移動対象セルを点滅させる処理
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            // Each tick flips row nCopyOrMoveRow between the normal and blink colours, using
            // bDoTimer as the phase; a value of -1 means there is no copy or move target.
            int nGrdRowIdx = grdTWND.CurrentRow.Index;      //現在のレコード

            if (nCopyOrMoveRow != -1)
            {
                //フォーカスが移動した場合は変色する必要がないためスルー
                if (nGrdRowIdx != nCopyOrMoveRow)
                {
                    //現在のレコードが移動対象のレコードでないとき
                    if (bDoTimer == true)
                    {
                        //白色表示
                        bDoTimer = false;
                        // When the current row is the target row, the tick does nothing, so the
                        // row keeps whichever colour the last tick set.
                        grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objNormalColor;
                    }
                    else
                    {
                        //赤色表示
                        bDoTimer = true;
                        grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objDoTimerColor;

                    }
                }
            }
        }

        /// <summary>
        /// Runs as the form closes. It can cancel the close, saves a pending entry when asked,
        /// reloads lstData and stores the window geometry on ADX8Dlg.
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // These flags are set before any branch, so they hold even when the close is
                // cancelled below.
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;

                // 入力欄がオープンした状態で内訳画面を閉じられた場合
                if (pnInputFrame.Visible)
                {
                    System.Windows.Forms.DialogResult del =
                    System.Windows.Forms.MessageBox.Show(this, "入力中の内訳を登録しますか？",
                                                         ADX8Dlg.strPROGRNAME,
                                                         System.Windows.Forms.MessageBoxButtons.YesNo,
                                                         System.Windows.Forms.MessageBoxIcon.Question,
                                                         System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    // Yes saves the entry, while No leaves the data as it is; in both cases the
                    // list is reloaded further down.
                    if (del == System.Windows.Forms.DialogResult.Yes)
                    {
                        // テーブルを更新する
                        ADX8Dlg.bChangeTable = true;

                        // 摘要コンボの内容が空欄で登録しようとした場合、登録できない
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。",
                                                  ADX8Dlg.strPROGRNAME,
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Asterisk);
                            // Cancelling keeps the form open and sets bClosed. The return skips
                            // the geometry save, but the finally block still runs.
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            return;
                        }

                        // 各入力値が設定可能な内容かどうかを判定
                        if (this.CheckInputData() == false)
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }

                        // 入力テストが通れば以下の処理を行う
                        F10T dalF10T = this.GetTInputData();
                        // The saved row index decides the operation, and lstData.Count means the
                        // new-entry row.
                        int nGrdRowIdx = this.nGrdRowIdx;

                        // 新規登録ボタンで内訳登録している場合
                        if (nGrdRowIdx == lstData.Count)
                        {
                            // GetNewLineNo with 0 supplies the line number for a new last row.
                            dalF10T.F10T_LineNo = GetNewLineNo(0, nGrdRowIdx); // 新規登録のため、LineNoは最終行+1の値
                            F10T_BLL.InsertData(dalF10T);
                        }
                        // 編集ボタンで内訳登録している場合
                        else
                        {
                            // 編集ボタンの場合に選択行を変更したまま入力画面を閉じるとF2が洗い替えされ、
                            // 登録で編集している行が洗い替え登録されてしまいます。（最終行の処理を除き）
                            // そのため編集ボタンの場合のみ、最終行でなければ編集ボタンクリックしたときの
                            // 行情報で登録するようにしました。
                            if (strLastFocusButton == btnF2Disp.Name)       //↲入力（編集）の場合
                            {
                                // When the edit came from F2, the record's own line number from
                                // lstData is reused, so the update replaces that row.
                                dalF10T.F10T_LineNo = lstData[nGrdRowIdx].F10T_LineNo;

                                F10T_BLL.UpdateByLineNo(dalF10T);
                            }
                            // 一行挿入ボタンで内訳登録している場合
                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                // For F7, the new line number is taken above the selected row when
                                // nNewPosIdx is 0 and below it when nNewPosIdx is 1. For any other
                                // nNewPosIdx, the line number stays as GetTInputData set it.
                                if (nNewPosIdx == 0)
                                {
                                    dalF10T.F10T_LineNo = GetNewLineNo(-1, nGrdRowIdx); // 上へ挿入
                                }
                                else if (nNewPosIdx == 1)
                                {
                                    dalF10T.F10T_LineNo = GetNewLineNo( 1, nGrdRowIdx);  // 下へ挿入
                                }

                                F10T_BLL.InsertData(dalF10T);
                            }
                        }
                    }
                    else
                    {
                        // テーブルを更新する
                        ADX8Dlg.bChangeTable = false;
                    }
                }
                else
                {
                    // データの取り直し
                    if (ADX8Dlg.nUtiwakeID != 10)
                    {
                        // With the panel closed, the list is reloaded unless nUtiwakeID is 10, and
                        // the sort state is checked.
                        lstData = F10T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F10T");
                    }

                    ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;

                    SortResetCheck();
                }

                // データの取り直し
                if (ADX8Dlg.nUtiwakeID != 10)
                {
                    // The reload runs again on every path that reaches this point. bChangeTable is
                    // then set from whether the list has rows, replacing any value set above.
                    lstData = F10T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F10T");
                }

                ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;

                // The position, size and window state are kept on ADX8Dlg.
                ADX8Dlg.nN010Top = this.Top;
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;
                ADX8Dlg.formWindowState = WindowState;
            }
            finally
            {
                // This runs even after a cancelled close: the record number is 1 when lstData has
                // rows and 0 otherwise. nUtiwakeID must be at least 1 to index lstKUIT.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = (lstData.Count > 0) ? 1 : 0;
            }
        }

        /// <summary>
        /// Selects a grid row after clamping the index into the range 0 to RowCount-1; with 5 rows,
        /// -1 selects row 0 and 7 selects row 4. Only the parameter is clamped, not the caller's
        /// value.
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
            // マイナス値が引かれてきた場合、0を設定
            if (nCurRow < 0)
            {
                nCurRow = 0;
            }

            // 行数最大値の値が引かれてきた場合、最終行を設定
            if ((nCurRow >= grdTWND.RowCount) == true)
            {
                nCurRow = grdTWND.RowCount - 1;
            }

            // カレントの行を本メソッドで設定する方法が見つからず、代替えで選択行を設定
            grdTWND.Rows[nCurRow].Selected = true;
        }

        /// <summary>
        /// Fills the existing grid rows from lstData, one row per entry, then adds and selects the
        /// blank new-entry row and restores drawing, background and input sizes. The grid must
        /// already hold at least lstData.Count rows, because the loop indexes rows rather than
        /// adding them.
        /// </summary>
        private void DataToView()
        {
            int nRowsIndex = 0;

            #region レイアウト崩れ対応用
            //レイアウト崩れ対応用
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            // Drawing is off during the fill and is switched back on just before EndInit.
            DGVEnhancer.SetRedraw(grdTWND, false);
            #endregion

            //改行させない
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            //高速データグリッドビューに更新開始
            DGVEnhancer.BeginInit(grdTWND);
            // The grid's built-in new row is turned off, and the blank row is added by hand below.
            grdTWND.AllowUserToAddRows = false;

            // Each row's height is the system font height plus 6 pixels. Column 0 becomes an image
            // cell holding the check image when F10T_LastIndex is set, and an empty text cell
            // otherwise.
            for (nRowsIndex = 0; nRowsIndex < lstData.Count; nRowsIndex++)
            {
                //行の高さを更新
                grdTWND.Rows[nRowsIndex].Height = ADX8Dlg.objSysFont.Height + Convert.ToInt32(6.0);

                //＜1列目＞（ラベル　CheckedEx）
                if (lstData[nRowsIndex].F10T_LastIndex == true)
                {
                    //ImageCellを作成する
                    DataGridViewImageCell imgCell = new DataGridViewImageCell();
                    imgCell.Value = Resources.check;

                    Common.SetGridCell(grdTWND.Rows[nRowsIndex], 0, imgCell);
                }
                else
                {
                    DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell();
                    textCell.Value = null;

                    Common.SetGridCell(grdTWND.Rows[nRowsIndex], 0, textCell);
                }

                //＜2列目＞（テキストボックス　cTxtKOU1）
                grdTWND.Rows[nRowsIndex].Cells[1].Value = lstData[nRowsIndex].F10T_Kind;

                //＜3列目＞（テキストボックス　cTxtKOU2）
                if (bR60301Format)
                {
                    // Column 2 is filled only in the bR60301Format layout.
                    grdTWND.Rows[nRowsIndex].Cells[2].Value = lstData[nRowsIndex].F10T_Number;
                }


                //＜4列目＞（テキストボックス　cTxtKOU3）
                grdTWND.Rows[nRowsIndex].Cells[3].Value = lstData[nRowsIndex].F10T_Name;


                //＜5列目＞（テキストボックス　cTxtKOU4）
                grdTWND.Rows[nRowsIndex].Cells[4].Value = lstData[nRowsIndex].F10T_Address;


                //＜6列目＞（テキストボックス　cTxtKOU5）
                if (lstData[nRowsIndex].F10T_Money != 0)
                {
                    // A non-zero amount is shown with group separators and no decimals, so 1234567
                    // becomes 1,234,567 under a culture that uses commas; zero is shown as a blank
                    // cell.
                    grdTWND.Rows[nRowsIndex].Cells[5].Value =
                        string.Format("{0:N0}", lstData[nRowsIndex].F10T_Money);
                }
                else
                {
                    grdTWND.Rows[nRowsIndex].Cells[5].Value = string.Empty;
                }
                // A new Font is created for each amount cell.
                grdTWND.Rows[nRowsIndex].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0F);

                //＜7列目＞（テキストボックス　cTxtKOU6）
                grdTWND.Rows[nRowsIndex].Cells[6].Value = lstData[nRowsIndex].F10T_Tekiyo;

                //合計額の集計
                nTotalValue += lstData[nRowsIndex].F10T_Money;
            }


            // nTotalValue is only ever added to here, so it must be reset before this method runs.
            // A row is added only when the grid has exactly one row per entry, which puts the
            // blank row at index lstData.Count.
            if (grdTWND.Rows.Count == lstData.Count)
            {
                grdTWND.Rows.Add();
            }

            // The index of the blank row is passed to SetGridNewRow after filling.
            int selRow = lstData.Count;
            this.SetGridNewRow(selRow);

            #region レイアウト崩れ対応用
            //レイアウト崩れ対応用
            DGVEnhancer.SetRedraw(grdTWND, true);
            #endregion

            //高速データグリッドビューの更新終了
            DGVEnhancer.EndInit(grdTWND);

            //行毎に背景色を設定を行う
            Common.SetGridBackground(grdTWND, 1);

            // 入力欄が出た時点でのカーソル位置サイズ変更を行います
            this.InputControls_SizeChange();
        }

        /// <summary>
        /// Applies nGrdRowIdx to the grid and re-masks the function bar; the key handlers also call
        /// it directly with null event args. The masks go on in order: general, then row-specific,
        /// then the pending-paste masks; the blink timer runs only while bCopyOrMove is set.
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            // The field is copied into a local, and the clamping in SetSelectedRow does not write
            // back to it.
            int nGrdRowIdx = this.nGrdRowIdx;

            // カレントの行を表示する'
            this.SetSelectedRow(nGrdRowIdx);

            // 行が存在しない場合、ファンクションキーを全てマスクする
            if (lstData.Count == 0)
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }

            //行が存在しない場合
            if (nGrdRowIdx >= lstData.Count)
            {
                //入力可ファンクションキーのマスク
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            // 行が存在した場合のカーソル位置
            else
            {
                // F9ファンクションキー（挿入）の有効化
                if (btnF9Disp.Enabled == false)
                {
                    btnF9Disp.Enabled = true;
                }

                // Ｆ１１ファンクションキー（削除）の有効化
                if (btnF11Disp.Enabled == false)
                {
                    btnF11Disp.Enabled = true;
                }

                // An index inside lstData enables F9 and F11 before the selected-row mask is
                // applied; an index at or past Count, such as the blank row, gets SelectMaskMode
                // instead.
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }

            //Ｆ５（貼り付け）が非選択モードで表示されていた場合
            if (btnF5Disp.Text == "貼り付け")       //非選択貼り付けモードの場合
            {
                //入力可ファンクションキーのマスク
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
            }

            //Ｆ６（貼り付け）が非選択モードで表示されていた場合
            if (btnF6Disp.Text == "貼り付け")       //非選択貼り付けモードの場合
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
            }

            //タイマによる点滅の制御
            if (bCopyOrMove == true)
            {
                Dotimer.Enabled = true; //点滅の有効化（Enableを有効化するとタイマーが起動する）
                Dotimer.Start();        //下記のタイマ（点滅）処理を有効化させる
            }
            else
            {
                Dotimer.Stop();         //下記のタイマ（点滅）処理を停止させる
                Dotimer.Enabled = false;//点滅の無効化（Disabledを有効化するとタイマーが停止する）
            }
        }

        /// <summary>
        /// Copies record nCurRow of lstData into the input fields; an index at or past Count, which
        /// is the blank row, clears the fields through InitInputData.
        /// </summary>
        private void SetCurRowInputData(int nCurRow)
        {
            if (nCurRow < lstData.Count)
            {
                //====== グリッドから入力欄へ反映処理 ======
                //１列目ラベル
                if (lstData[nCurRow].F10T_LastIndex == true)
                {
                    // ptbxHoka and bHokaCheck both mirror F10T_LastIndex.
                    ptbxHoka.Image = Resources.check;
                    bHokaCheck = true;
                }
                else
                {
                    ptbxHoka.Image = null;
                    bHokaCheck = false;
                }

                // 摘要選択の先頭に戻して摘要項目数を減らす
                Combo0.Focus();


                //摘要件目が無くなる場合があるので、先に検査して適正ならば再読み込み行う
                if (string.IsNullOrEmpty(lstData[nCurRow].F10T_Kind) == true)
                {
                    // An empty kind selects item 0 and leaves strCurrentCbxKindData and
                    // strLastCbxKindData unchanged.
                    Combo0.SelectedIndex = 0;

                }
                else
                {
                    // A kind that is not in the list gives -1. The list is then rebuilt with the
                    // old value added, and index Count-2, the item before the last, is selected
                    // for it.
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F10T_Kind);
                    if (Combo0.SelectedIndex == -1) //マッチするものがない（摘要データで存在しない情報をセットしたケース）
                    {
                        //コンボボックスの再読み込み
                        Combo0.DataSource = Common.InsertOldCbxData(this.nCbxKindID, lstData[nCurRow].F10T_Kind);
                        //存在しない情報が挿入されたので選択状態を変更しておく
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }

                    // Both kind fields track the loaded value, and the N020 dialog opened on Enter
                    // receives strLastCbxKindData.
                    this.strCurrentCbxKindData = lstData[nCurRow].F10T_Kind;
                    this.strLastCbxKindData = lstData[nCurRow].F10T_Kind;
                }

                //登録番号
                if (bR60301Format)
                {
                    // Null or empty text becomes null, which a TextBox shows as empty; other
                    // values lose trailing spaces, so "ABC   " becomes "ABC". F10T_Tekiyo below is
                    // trimmed without this check, so it must not be null.
                    imText3.Text = string.IsNullOrEmpty(lstData[nCurRow].F10T_Number) == true
                        ? null : lstData[nCurRow].F10T_Number.TrimEnd();
                }

                //氏名または名称
                imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F10T_Name) == true
                    ? null : lstData[nCurRow].F10T_Name.TrimEnd();

                //所得の種類及び所得税額
                imText1.Text = string.IsNullOrEmpty(lstData[nCurRow].F10T_Address) == true
                    ? null : lstData[nCurRow].F10T_Address.TrimEnd();

                //金額
                cTxtMoney.Text = lstData[nCurRow].F10T_Money.ToString();

                //摘要
                imText2.Text = lstData[nCurRow].F10T_Tekiyo.TrimEnd();
            }
            else
            {
                // 行の最後の場合
                this.InitInputData();
            }
        }

        /// <summary>
        /// A double-click sends an Enter keystroke, so once the key handler receives it, the grid
        /// opens F2 for a data row or F3 for the blank row.
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SendKeys.Send("{ENTER}");
        }
    }
}
