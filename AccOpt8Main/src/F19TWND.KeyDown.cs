/*
 * Handles every key press on the F19TWND form in TWND_KeyDown. It first handles Shift, Alt+F4 and
 * a two-step Ctrl+Z undo. A switch on e.KeyCode then sends function keys to the OnTWNDF handlers,
 * and arrow keys, Tab and Return to focus moves between input controls or to GridRowMoveUp and
 * GridRowMoveDown. Delete and Backspace blank digits in masked date boxes. The date editing and
 * Ctrl+Z share bTextChange, bBackFristSave and the sSaveUndo fields. strLastFocusControl links the
 * sub text box and the month calendar back to the control they came from, and caret changes that
 * must land after the key event are posted with BeginInvoke.
 */
namespace AccOpt8Main
{
    public partial class F19TWND : System.Windows.Forms.Form
    {
        /// <summary>
        /// 「TWND_KeyDown」
        /// 処理内容：請求書画面蘭のKeyDownイベントが発生する時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Shift alone switches the function bar to its Shift layout through
            // Common.SetShiftMode, except while txtMaxByteLengthSubTextBox has focus.
            if (e.Shift && !txtMaxByteLengthSubTextBox.Focused)
            {
                // Common.SetShiftMode is not called while F5 or F6 reads "貼り付け" or F11 reads
                // "元に戻す", so the bar is left as it is in that state.
                if (btnF5Disp.Text != "貼り付け"
                    && btnF6Disp.Text != "貼り付け"
                    && btnF11Disp.Text != "元に戻す")
                {
                    Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                }
                // With Shift held while the month calendar is shown and active, focus goes back to
                // the control named by strLastFocusControl. That name must match a control on the
                // form, because Controls.Find returns an empty array otherwise and index 0 would
                // throw.
                if (this.ActiveControl is System.Windows.Forms.MonthCalendar
                    && pnMonthCalendar.Visible)
                {
                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                }
            }
            // Alt+F4 closes the form here, and the F4 case below does not run for the same key.
            if (e.Alt && e.KeyCode == System.Windows.Forms.Keys.F4)
            { this.Close(); return; }
            // Ctrl+Z in a masked box toggles between two texts: the saved original
            // sSaveUndoDateYearInfo and the last edited text. The first press after an edit stores
            // the edit and shows the original, and the next press brings the edit back, and so on.
            if (e.Control && this.ActiveControl is System.Windows.Forms.MaskedTextBox && e.KeyCode == System.Windows.Forms.Keys.Z)
            {
                // If the box no longer shows the saved original, the next undo must go to the
                // original first, so the flag is forced into that branch. Example: original
                // "1234/56/78" with the month blanked differs from the saved text, so the flag is
                // set and Ctrl+Z shows "1234/56/78" again.
                if (!((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.Equals(sSaveUndoDateYearInfo))
                { this.bBackFristSave = true; };


                // When no edit has been recorded in bTextChange, the key is only suppressed and
                // nothing is restored.
                if (!bTextChange)
                {
                    e.SuppressKeyPress = true;
                }
                else
                {
                    // First step: keep the edited text, caret position and selection length in the
                    // sSaveUndoEdit and nSaveUndo fields, then show the original with the caret at
                    // 0.
                    if (this.bBackFristSave)
                    {
                        // 修正前年月日のみの場合
                        sSaveUndoEditDateYearInfo = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text;
                        // 修正前カーソル位置を保存
                        nSaveUndoCursorIndex = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart;
                        // 修正前カーソルで拾った文字を保存
                        nSaveUndoSeletedLength = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength;

                        ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text = sSaveUndoDateYearInfo;
                        ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(0, 0);

                        // Clearing the flag makes the next Ctrl+Z take the restore branch below.
                        this.bBackFristSave = false;
                    }
                    else
                    {
                        // Second step: put the edited text back and reselect the caret and
                        // selection kept in the first step. The selection is posted with
                        // BeginInvoke so it is applied after the current key event has finished.
                        if (!this.bBackFristSave)
                        {
                            ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text = sSaveUndoEditDateYearInfo;

                            // Mask変更後のカーソル位置を修正する
                            BeginInvoke(
                                    new System.Windows.Forms.MethodInvoker(
                                            () =>
                                            {
                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(this.nSaveUndoCursorIndex, this.nSaveUndoSeletedLength);
                                            }
                                        )
                                );

                            // Setting the flag again means a further Ctrl+Z shows the original
                            // once more, so presses keep alternating.
                            this.bBackFristSave = true;
                        }
                    }
                }
            }
            // In the arrow cases a branch that ends with break stops there. A branch that falls
            // out of its if chain reaches the grid row step at the end of the case.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Up:
                    {
                        // Moves between controls apply only while the input frame is shown;
                        // otherwise Up goes straight to the grid step at the end of the case.
                        if (pnInputFrame.Visible)
                        {
                            // Plain Up in a masked box never moves the caret: it is suppressed and
                            // focus moves to the control above in the input layout, which depends
                            // on bR60301Format. The break keeps the grid row where it is.
                            if (this.ActiveControl is System.Windows.Forms.MaskedTextBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                            {
                                e.SuppressKeyPress = true;
                                // With bR60301Format, imMask1 goes to imText3 instead of Combo0,
                                // so the two masks lead to different controls.
                                if (bR60301Format)
                                {
                                    if (imMask0.Focused)
                                    { Combo0.Focus(); }
                                    if (imMask1.Focused)
                                    { imText3.Focus(); }
                                }
                                else
                                {
                                    if (imMask0.Focused || imMask1.Focused)
                                    { Combo0.Focus(); }
                                }
                                // imMask2 and imMask3 go to imText0 in both layouts.
                                if (imMask2.Focused || imMask3.Focused)
                                { imText0.Focus(); }
                                break;
                            }
                            else if (this.ActiveControl is AccOpt8Main.ControlHelper.CurrencyTextBox)
                            {
                                // Up from cTxtMoney goes to imText1 whatever modifiers are held.
                                // Other currency boxes keep focus, and the break still blocks the
                                // grid step.
                                if (cTxtMoney.Focused)
                                { imText1.Focus(); }
                                break;
                            }
                            else if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                // Plain Up in the sub text box collapses any selection to its
                                // start, leaving the caret where the selection began.
                                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                                { txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0); break; }
                                else if (e.Alt)
                                {
                                    // Alt+Up closes out of the sub text box by focusing the
                                    // control named by strLastFocusControl. That box gets its
                                    // caret at 0 if bMaxByteLengthTextBoxIsChange is set,
                                    // otherwise all its text is selected. Other modifiers leave
                                    // this branch without a break and reach the grid step.
                                    if (txtMaxByteLengthSubTextBox.Visible)
                                    {
                                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                        // The found control is cast to MaxByteLengthTextBox, so
                                        // here strLastFocusControl must name a box of that type.
                                        if (bMaxByteLengthTextBoxIsChange)
                                        { ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0; }
                                        else
                                        { ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll(); }
                                    }
                                    break;
                                }
                            }
                            else if ((this.ActiveControl is AccOpt8Main.ControlHelper.MaxByteLengthTextBox) && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                            {
                                // Among MaxByteLengthTextBox controls, only imText2 has an upward
                                // move (to imText1). In the others the key is suppressed and focus
                                // stays.
                                if (imText2.Focused)
                                {
                                    imText1.Focus();
                                }
                                else
                                {
                                    e.SuppressKeyPress = true;
                                }
                                break;
                            }
                            else if (this.ActiveControl is System.Windows.Forms.MaskedTextBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                            {
                                // Ctrl+Up in a masked box moves the caret back to a segment start.
                                // The caret is read now, before the key is processed, and the new
                                // position is applied later through BeginInvoke.
                                int nSelectionStart = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart;

                                // With a selection, Ctrl+Up only drops it, leaving the caret at
                                // the selection's start.
                                if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                                {
                                    BeginInvoke(
                                        new System.Windows.Forms.MethodInvoker(
                                                () =>
                                                {
                                                    ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                                }
                                            )
                                        );
                                    break;
                                }
                                else
                                {
                                    // Without a selection, a caret from 0 to 10 moves back to 8,
                                    // 5, 2 (only with ADX8Dlg.bWareki) or 0. A caret outside that
                                    // range is left alone.
                                    if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                    {
                                        BeginInvoke(
                                            new System.Windows.Forms.MethodInvoker(
                                                    () =>
                                                    {
                                                        // The comparisons are strict, so a caret already on
                                                        // a segment start goes to the previous one. Example:
                                                        // caret 9 goes to 8 and caret 7 goes to 5. Caret 5
                                                        // goes to 2 with ADX8Dlg.bWareki set, else to 0.
                                                        if (nSelectionStart > 8)
                                                        ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(8, 0);
                                                    else if (nSelectionStart > 5)
                                                        ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(5, 0);
                                                    else if (ADX8Dlg.bWareki && nSelectionStart > 2 && nSelectionStart <= 5)
                                                        ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(2, 0);
                                                    else
                                                        ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(0, 0);
                                                    }
                                                )
                                            );
                                    }
                                    break;
                                }
                            }
                        }
                        // Reached when no branch above stopped the case, which includes every Up
                        // while the input frame is hidden. With Ctrl held the grid row does not
                        // move.
                        if (!e.Control)
                        { GridRowMoveUp(); }
                        break;
                    }
                // Down mirrors Up: focus moves inside the input frame where a branch applies,
                // otherwise the grid row moves down unless Ctrl is held.
                case System.Windows.Forms.Keys.Down:
                    {
                        if (pnInputFrame.Visible)
                        {
                            // Plain Down in a masked box is only suppressed; caret, focus and grid
                            // row all stay.
                            if (this.ActiveControl is System.Windows.Forms.MaskedTextBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                            {
                                e.SuppressKeyPress = true;
                                break;
                            }
                            else if (this.ActiveControl is System.Windows.Forms.MaskedTextBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                            {
                                // Ctrl+Down moves the caret forward to the next segment start. The
                                // position is read now and applied after the key event through
                                // BeginInvoke.
                                int nSelectionStart = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart;

                                if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                                {
                                    // With a selection, the caret goes to the selection's end and
                                    // the selection is dropped. Example: start 5 with length 2
                                    // gives caret 7.
                                    nSelectionStart += ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength;
                                    BeginInvoke(
                                        new System.Windows.Forms.MethodInvoker(
                                                () =>
                                                {
                                                    ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                                }
                                            )
                                        );
                                    break;
                                }
                                else
                                {
                                    // Without a selection, a caret from 0 to 10 goes to the first
                                    // of 2 (only with ADX8Dlg.bWareki), 5 or 8 that lies beyond
                                    // it, or to 10. Example: caret 3 goes to 5 and caret 8 goes to
                                    // 10. Caret 1 goes to 2 with ADX8Dlg.bWareki set, else to 5.
                                    if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                    {
                                        BeginInvoke(
                                            new System.Windows.Forms.MethodInvoker(
                                                    () =>
                                                    {
                                                        if (ADX8Dlg.bWareki && nSelectionStart < 2)
                                                            ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart = 2;
                                                        else if (nSelectionStart < 5)
                                                            ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart = 5;
                                                        else if (nSelectionStart < 8)
                                                            ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart = 8;
                                                        else
                                                            ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart = 10;
                                                    }
                                                )
                                            );
                                    }
                                    break;
                                }
                            }
                            else if (this.ActiveControl is System.Windows.Forms.ComboBox && !bDropdown && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                            {
                                if (Combo0.Focused)
                                { e.SuppressKeyPress = true; imMask0.Focus(); }
                                break;
                            }
                            else if (this.ActiveControl is AccOpt8Main.ControlHelper.CurrencyTextBox)
                            {
                                // In a currency box Alt+Down opens the calculator. The key is
                                // suppressed with or without Alt, and the grid row stays.
                                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Alt)
                                { OpenCalculator(); }
                                e.SuppressKeyPress = true;
                                break;
                            }
                            else if (strLastFocusControl.Equals("txtMaxByteLengthSubTextBox") && e.Alt)
                            {
                                // Alt+Down while strLastFocusControl names the sub text box shows
                                // that box and its panel and gives it focus.
                                txtMaxByteLengthSubTextBox.Visible = true;
                                paneMaxLengthSubTextBox.Visible = true;
                                txtMaxByteLengthSubTextBox.Focus();
                            }
                            else if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                // Plain Down in the sub text box collapses a selection to its end.
                                // Example: start 3 with length 4 gives caret 7.
                                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                                { txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0); break; }
                                else if (e.Alt)
                                {
                                    // Alt+Down leaves the sub text box the same way as Alt+Up: the
                                    // control named by strLastFocusControl gets focus, then either
                                    // its caret goes to 0 or its text is selected.
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                    if (bMaxByteLengthTextBoxIsChange)
                                    { ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0; }
                                    else
                                    { ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll(); }
                                    break;
                                }
                            }
                            else if ((this.ActiveControl is AccOpt8Main.ControlHelper.MaxByteLengthTextBox) && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                            {
                                // Plain Down among MaxByteLengthTextBox controls: imText3 goes to
                                // imMask1 (only with bR60301Format), imText0 to imMask2, and
                                // imText1 to cTxtMoney. In any other such box the key is
                                // suppressed and focus stays.
                                if (bR60301Format && imText3.Focused)
                                { imMask1.Focus(); }
                                else if (imText0.Focused)
                                { imMask2.Focus(); }
                                else if (imText1.Focused)
                                { cTxtMoney.Focus(); }
                                else
                                {
                                    e.SuppressKeyPress = true;
                                }
                                break;
                            }
                        }
                        // Same grid step as for Up: it runs when nothing above stopped the case
                        // and Ctrl is not held.
                        if (!e.Control)
                        { GridRowMoveDown(); }
                        break;
                    }
                case System.Windows.Forms.Keys.Tab:
                    {
                        // Shift+Tab moves the grid row up and Tab moves it down, with no check of
                        // the input frame or of Ctrl.
                        if (e.Shift)
                        { GridRowMoveUp(); }
                        else
                        { GridRowMoveDown(); }
                        break;
                    }
                // Left and Right cycle whole-segment selections in masked boxes and move focus
                // across the input frame at text edges. Otherwise they step the grid row. Unlike
                // Up and Down, they reach the grid step even with Ctrl held.
                case System.Windows.Forms.Keys.Left:
                    {
                        if (pnInputFrame.Visible)
                        {
                            // Plain Left in a masked box with a selection moves the selection to
                            // the previous segment, wrapping from the first to the last. With no
                            // selection the key is not suppressed, so the box moves the caret
                            // itself. The break keeps the grid row either way.
                            if (this.ActiveControl is System.Windows.Forms.MaskedTextBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                            {
                                if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength > 0)
                                {
                                    // The outcome depends on where the selection starts. Start 0
                                    // selects 5 with length 2, and start 2 (only with
                                    // ADX8Dlg.bWareki) selects 0 with length 1. Start 5 selects 2
                                    // with length 2 with ADX8Dlg.bWareki, else 0 with length 4.
                                    // Any other start, such as 8, changes nothing.
                                    switch (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart)
                                    {
                                        case 0:
                                            // Focus and selection are posted with BeginInvoke so
                                            // they run after the current key event, once the box
                                            // has dealt with the key itself.
                                            BeginInvoke(
                                                new System.Windows.Forms.MethodInvoker(
                                                        () =>
                                                        {
                                                            ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Focus();
                                                            ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(5, 2);
                                                        }
                                                    )
                                                );
                                            break;
                                        case 2:
                                            if (ADX8Dlg.bWareki)
                                            {
                                                BeginInvoke(
                                                    new System.Windows.Forms.MethodInvoker(
                                                            () =>
                                                            {
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Focus();
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(0, 1);
                                                            }
                                                        )
                                                    );
                                            }
                                            break;
                                        case 5:
                                            if (ADX8Dlg.bWareki)
                                            {
                                                BeginInvoke(
                                                    new System.Windows.Forms.MethodInvoker(
                                                            () =>
                                                            {
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Focus();
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(2, 2);
                                                            }
                                                        )
                                                    );
                                            }
                                            else
                                            {
                                                BeginInvoke(
                                                    new System.Windows.Forms.MethodInvoker(
                                                            () =>
                                                            {
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Focus();
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(0, 4);
                                                            }
                                                        )
                                                    );
                                            }
                                            break;
                                    }
                                }
                                break;
                            }
                            else if (this.ActiveControl is System.Windows.Forms.MaskedTextBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                            {
                                // Ctrl+Left acts exactly as Ctrl+Up. A selection collapses to its
                                // start; otherwise the caret jumps back to 8, 5, 2 (with
                                // ADX8Dlg.bWareki) or 0.
                                int nSelectionStart = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart;

                                if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                                {
                                    BeginInvoke(
                                        new System.Windows.Forms.MethodInvoker(
                                                () =>
                                                {
                                                    ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                                }
                                            )
                                        );
                                    break;
                                }
                                else
                                {
                                    if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                    {
                                        BeginInvoke(
                                            new System.Windows.Forms.MethodInvoker(
                                                    () =>
                                                    {
                                                        if (nSelectionStart > 8)
                                                        ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(8, 0);
                                                    else if (nSelectionStart > 5)
                                                        ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(5, 0);
                                                    else if (ADX8Dlg.bWareki && nSelectionStart > 2 && nSelectionStart <= 5)
                                                        ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(2, 0);
                                                    else
                                                        ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(0, 0);
                                                    }
                                                )
                                            );
                                    }
                                    break;
                                }
                            }
                            else if (this.ActiveControl is System.Windows.Forms.ComboBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                            {
                                // Plain Left in a combo box is always suppressed. From Combo0 it
                                // moves to imText2 and stops; from any other combo box it falls
                                // through to the grid step.
                                e.SuppressKeyPress = true;
                                if (Combo0.Focused)
                                { imText2.Focus(); break; }
                            }
                            else if (this.ActiveControl is System.Windows.Forms.TextBox && ((System.Windows.Forms.TextBox)this.ActiveControl).SelectionStart == 0 && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                            {
                                // Plain Left with the caret at the start of a TextBox moves focus
                                // leftward: imText2 to cTxtMoney, cTxtMoney to imMask3, and
                                // imText1 to imText0. imText0 goes to imText3 and imText3 to
                                // Combo0 with bR60301Format; without it imText0 goes straight to
                                // Combo0.
                                if (imText2.Focused)
                                { cTxtMoney.Focus(); break; }
                                else if (cTxtMoney.Focused)
                                { imMask3.Focus(); break; }
                                else if (imText1.Focused)
                                { imText0.Focus(); break; }
                                else if (bR60301Format)
                                {
                                    if (imText0.Focused)
                                    { imText3.Focus(); break; }
                                    else if (imText3.Focused)
                                    { Combo0.Focus(); break; }
                                }
                                else
                                {
                                    if (imText0.Focused)
                                    { Combo0.Focus(); break; }
                                }
                            }
                        }
                        // Reached in display mode, with the caret not at the start, or from a
                        // control with no leftward target; Left then moves the grid row up.
                        GridRowMoveUp();
                        break;
                    }
                // Right mirrors Left with forward moves, and GridRowMoveDown is the fallback.
                case System.Windows.Forms.Keys.Right:
                    {
                        if (pnInputFrame.Visible)
                        {
                            if (this.ActiveControl is System.Windows.Forms.MaskedTextBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                            {
                                if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength > 0)
                                {
                                    // Right cycles selections forward. Start 0 selects 2 with
                                    // length 2 with ADX8Dlg.bWareki, else 5 with length 2. Start 2
                                    // (only with ADX8Dlg.bWareki) selects 5 with length 2. Start 5
                                    // wraps to 0 with length 1 with ADX8Dlg.bWareki, else 0 with
                                    // length 4.
                                    switch (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart)
                                    {
                                        case 0:
                                            if (ADX8Dlg.bWareki)
                                            {
                                                BeginInvoke(
                                                    new System.Windows.Forms.MethodInvoker(
                                                            () =>
                                                            {
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Focus();
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(2, 2);
                                                            }
                                                        )
                                                    );
                                            }
                                            else
                                            {
                                                BeginInvoke(
                                                    new System.Windows.Forms.MethodInvoker(
                                                            () =>
                                                            {
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Focus();
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(5, 2);
                                                            }
                                                        )
                                                    );
                                            }
                                            break;
                                        case 2:
                                            if (ADX8Dlg.bWareki)
                                            {
                                                BeginInvoke(
                                                    new System.Windows.Forms.MethodInvoker(
                                                            () =>
                                                            {
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Focus();
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(5, 2);
                                                            }
                                                        )
                                                    );
                                            }
                                            break;
                                        case 5:
                                            if (ADX8Dlg.bWareki)
                                            {
                                                BeginInvoke(
                                                    new System.Windows.Forms.MethodInvoker(
                                                            () =>
                                                            {
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Focus();
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(0, 1);
                                                            }
                                                        )
                                                    );
                                            }
                                            else
                                            {
                                                BeginInvoke(
                                                    new System.Windows.Forms.MethodInvoker(
                                                            () =>
                                                            {
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Focus();
                                                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(0, 4);
                                                            }
                                                        )
                                                    );
                                            }
                                            break;
                                    }
                                }
                                break;
                            }
                            else if (this.ActiveControl is System.Windows.Forms.MaskedTextBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                            {
                                // Ctrl+Right acts as Ctrl+Down. A selection collapses to its end;
                                // otherwise the caret jumps forward to 2 (with ADX8Dlg.bWareki),
                                // 5, 8 or 10.
                                int nSelectionStart = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart;

                                if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                                {
                                    nSelectionStart += ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength;
                                    BeginInvoke(
                                        new System.Windows.Forms.MethodInvoker(
                                                () =>
                                                {
                                                    ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                                }
                                            )
                                        );
                                    break;
                                }
                                else
                                {
                                    if (nSelectionStart >= 0 && nSelectionStart <= 10)
                                    {
                                        BeginInvoke(
                                            new System.Windows.Forms.MethodInvoker(
                                                    () =>
                                                    {
                                                        if (ADX8Dlg.bWareki && nSelectionStart < 2)
                                                            ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart = 2;
                                                        else if (nSelectionStart < 5)
                                                            ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart = 5;
                                                        else if (nSelectionStart < 8)
                                                            ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart = 8;
                                                        else
                                                            ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart = 10;
                                                    }
                                                )
                                            );
                                    }
                                    break;
                                }
                            }
                            else if (this.ActiveControl is System.Windows.Forms.ComboBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                            {
                                // Plain Right from Combo0 goes to imText3 with bR60301Format and
                                // to imText0 without it. The key is suppressed for every combo
                                // box, and other combo boxes fall through to the grid step.
                                e.SuppressKeyPress = true;
                                if (bR60301Format)
                                {
                                    if (Combo0.Focused)
                                    { imText3.Focus(); break; }
                                }
                                else
                                {
                                    if (Combo0.Focused)
                                    { imText0.Focus(); break; }
                                }
                            }
                            else if (this.ActiveControl is System.Windows.Forms.TextBox && (((((System.Windows.Forms.TextBox)this.ActiveControl).SelectionLength == ((System.Windows.Forms.TextBox)this.ActiveControl).Text.Length) || ((System.Windows.Forms.TextBox)this.ActiveControl).SelectionStart == ((System.Windows.Forms.TextBox)this.ActiveControl).Text.Length) && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None))
                            {
                                // Reached when a TextBox has all its text selected or its caret at
                                // the end, with no modifiers. Focus moves rightward: imText3 to
                                // imText0 (bR60301Format only), imText0 to imText1, imText1 to
                                // imMask0, imText2 to Combo0, and cTxtMoney to imText2.
                                if (bR60301Format)
                                {
                                    if (imText3.Focused)
                                    { imText0.Focus(); break; }
                                }
                                if (imText0.Focused)
                                { imText1.Focus(); break; }
                                else if (imText1.Focused)
                                { imMask0.Focus(); break; }
                                else if (imText2.Focused)
                                { Combo0.Focus(); break; }
                                else if (cTxtMoney.Focused)
                                { imText2.Focus(); break; }
                            }
                        }
                        // Right moves the grid row down whenever no branch above stopped the case,
                        // Ctrl included.
                        GridRowMoveDown();
                        break;
                    }
                // F1 to F9, F11 and F12 each call their OnTWNDF handler directly. Plain F4 reaches
                // OnTWNDF4 only without Alt, because Alt+F4 has already returned.
                case System.Windows.Forms.Keys.F1:
                    {
                        OnTWNDF1();
                        break;
                    }
                case System.Windows.Forms.Keys.F2:
                    {
                        OnTWNDF2();
                        break;
                    }
                case System.Windows.Forms.Keys.F3:
                    {
                        OnTWNDF3();
                        break;
                    }
                case System.Windows.Forms.Keys.F4:
                    {
                        OnTWNDF4();
                        break;
                    }
                case System.Windows.Forms.Keys.F5:
                    {
                        OnTWNDF5();
                        break;
                    }
                case System.Windows.Forms.Keys.F6:
                    {
                        OnTWNDF6();
                        break;
                    }
                case System.Windows.Forms.Keys.F7:
                    {
                        OnTWNDF7();
                        break;
                    }
                case System.Windows.Forms.Keys.F8:
                    {
                        OnTWNDF8();
                        break;
                    }
                case System.Windows.Forms.Keys.F9:
                    {
                        OnTWNDF9();
                        break;
                    }
                case System.Windows.Forms.Keys.F10:
                    {
                        // F10 calls Common.SetInputMode when the input frame is visible and
                        // Common.SetDispMode when it is not, passing the same panels, grid, label
                        // and total frame to both.
                        if (pnInputFrame.Visible)
                        { Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame); }
                        else
                        { Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame); }
                        e.SuppressKeyPress = true;
                        break;
                    }
                case System.Windows.Forms.Keys.F11:
                    {
                        OnTWNDF11();
                        break;
                    }
                case System.Windows.Forms.Keys.F12:
                    {
                        OnTWNDF12();
                        break;
                    }
                case System.Windows.Forms.Keys.Escape:
                    {
                        // The three Escape blocks are separate ifs checked in order, so more than
                        // one can run. This first one closes the form when F3 on the display bar
                        // is enabled and the input function bar is hidden.
                        if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                        {
                            this.Close();
                        }
                        // With the input bar shown and Combo0's list closed, bEscFrameInput is set
                        // before btnF11Input is clicked, so the flag is already set when that
                        // button's click handler runs.
                        if (pnFunctionBarInput.Visible && !Combo0.DroppedDown)
                        {
                            // 入力一覧画面遷移したお知らせ
                            this.bEscFrameInput = true;
                            btnF11Input.PerformClick();
                        }
                        // While the display bar is shown, Escape clears bCopyOrMove and stops and
                        // disables Dotimer. Whichever of F5 and F6 reads "貼り付け" gets its unmask
                        // mode, and the grid background is reset with ROWLINENO.
                        if (pnFunctionBarDisp.Visible)
                        {
                            // コピー移動なしの状態
                            this.bCopyOrMove = false;
                            Dotimer.Stop();
                            Dotimer.Enabled = false;
                            if (btnF5Disp.Text == "貼り付け")
                            {
                                this.SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                            }
                            if (btnF6Disp.Text == "貼り付け")
                            {
                                this.SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                            }
                            Common.SetGridBackground(grdTWND, ROWLINENO);
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.Return:
                    {
                        // When grdTWND is enabled, Return is handled by the grid alone and the
                        // input frame branch below is not reached.
                        if (grdTWND.Enabled)
                        {
                            e.SuppressKeyPress = true;
                            // 最後のレコードかどうか判定
                            int MaxIndex;
                            // The row index is halved, so rows 2n and 2n+1 both give n. When n
                            // equals lstData.Count OnTWNDF3 runs, otherwise OnTWNDF2. Example:
                            // with 3 items, row 6 or 7 gives 3 and calls OnTWNDF3, while row 4
                            // gives 2 and calls OnTWNDF2.
                            MaxIndex = grdTWND.CurrentRow.Index / 2;
                            if (MaxIndex == lstData.Count)
                            { this.OnTWNDF3(); }
                            else
                            { this.OnTWNDF2(); }
                        }
                        else if (pnInputFrame.Visible)
                        {
                            // With the grid disabled and the input frame shown, every Return first
                            // calls Common.SetInputMode and only then moves focus.
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                            // KeyData must equal Return plus Shift exactly, so Ctrl+Shift+Return
                            // or Alt+Shift+Return takes the plain Return path.
                            if ((e.KeyData == (System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift)))
                            {
                                // Shift+Return from the sub text box focuses the control named by
                                // strLastFocusControl. That box's caret is set to the sub box's
                                // caret position with no selection.
                                if (txtMaxByteLengthSubTextBox.Focused)
                                {
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                    ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                }
                                else if (this.ActiveControl.Name.Equals(imText2.Name))
                                {
                                    // Shift+Return on imText2 runs OnTWNDF12 instead of moving
                                    // focus.
                                    OnTWNDF12();
                                }
                                else
                                {
                                    // Otherwise Shift+Return calls SelectNextControl on the sender
                                    // with forward set to false and wrapping on, then calls Focus
                                    // on the sender.
                                    System.Windows.Forms.Control test = (System.Windows.Forms.Control)sender;
                                    test.SelectNextControl(this.ActiveControl, false, true, true, true);
                                    test.Focus();
                                }
                            }
                            else
                            {
                                // Plain Return while the calendar is visible calls
                                // monthCalendar_DateSelected with null event arguments, so that
                                // handler must work without them.
                                if (monthCalendar.Visible)
                                { monthCalendar_DateSelected(monthCalendar, null); }
                                else if (Combo0.SelectedIndex == (Combo0.Items.Count - 1))
                                {
                                    // The test reads Combo0.SelectedIndex whatever control has
                                    // focus. With an empty Combo0, -1 equals Count - 1, so this
                                    // branch also runs. The function bar is masked before the N020
                                    // dialog opens and unmasked after it returns.
                                    this.SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    if (bR60301Format)
                                    {
                                        // Combo0 is passed by ref with nCbxKindID and
                                        // strLastCbxKindData, so the call may assign a different
                                        // combo to the field.
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "名称", strLastCbxKindData, 24);
                                    }
                                    else
                                    {
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "名称", strLastCbxKindData, 24);
                                    }
                                    this.SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                    // After the dialog, focus moves forward from the active
                                    // control with wrapping.
                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                }
                                else
                                {
                                    // Any other plain Return focuses the next control after the
                                    // active one in tab order.
                                    System.Windows.Forms.Control test = this.GetNextControl(this.ActiveControl, true);
                                    test.Focus();
                                }
                                break;
                            }
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.Delete:
                    {
                        // Delete in a masked box replaces digits with spaces instead of removing
                        // them, so separators and text length stay fixed. Delete in any other
                        // control calls OnTWNDF4.
                        if (this.ActiveControl is System.Windows.Forms.MaskedTextBox)
                        {
                            int intSelectionStart = 0;
                            int intSelectionLength = 0;

                            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Alt)
                            {
                                // Alt+Delete is suppressed and changes nothing.
                                e.SuppressKeyPress = true;
                                break;
                            }
                            else if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
                            {
                                // Shift+Delete copies the selected text to the clipboard first and
                                // then blanks it like a plain Delete.
                                System.Windows.Forms.Clipboard.SetText(((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectedText);
                            }

                            // Here the key is Delete, so the start is the caret or selection
                            // start. The length is the selection length, or 1 with no selection.
                            intSelectionStart = (e.KeyCode == System.Windows.Forms.Keys.Back && ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength == 0) ? ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart - 1 : ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart;
                            intSelectionLength = (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength == 0) ? 1 : ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength;

                            // The caret only stays put when it sits on the first "/", the first
                            // "." or the last "/", is negative, or is at or past the end, with at
                            // most one character selected. bTextChange is then set and the key
                            // suppressed. Example: in "1234/56/78", Delete at 4 leaves the text as
                            // it is.
                            if (!(intSelectionStart != ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.IndexOf("/") && intSelectionStart != ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.IndexOf(".") && intSelectionStart != ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.LastIndexOf("/") && intSelectionStart >= 0 && ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.Length > intSelectionStart))
                            {
                                if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength <= 1)
                                {
                                    if (intSelectionStart < 0)
                                    { intSelectionStart = 0; }

                                    ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart = intSelectionStart;

                                    bTextChange = true;

                                    e.SuppressKeyPress = true;

                                    break;
                                }
                            }

                            // Blanking runs only when the start lies inside the text. A longer
                            // selection that starts on a separator still gets here, and the loop
                            // skips the separator.
                            if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.Length > intSelectionStart)
                            {
                                string strNewText = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text;
                                System.Text.StringBuilder testtext = new System.Text.StringBuilder(strNewText);
                                int intDeleteStart = intSelectionStart;

                                // Ctrl+Delete or Ctrl+Shift+Delete with no selection widens the
                                // range to two characters. Without ADX8Dlg.bWareki and with the
                                // caret below 2, the range is extended to reach index 3. Example:
                                // caret 0 gives length 4 and caret 1 gives length 3, both ending
                                // at 3; caret 5 gives length 2.
                                if ((System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control || System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)) && ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength == 0)
                                {
                                    intSelectionLength = 2;

                                    if (!ADX8Dlg.bWareki && intSelectionStart < 2)
                                    { intSelectionLength += 2 - intSelectionStart; }
                                }

                                // Each position in range becomes a space unless it is "." or "/"
                                // or outside the text, so a range across a separator leaves it in
                                // place. Example: "1234/56/78" with start 5 and length 4 gives
                                // "1234/  / 8".
                                for (int i = 0; i < intSelectionLength; i++)
                                {
                                    if (intDeleteStart >= 0 && intDeleteStart < testtext.Length && testtext[intDeleteStart] != '.' && testtext[intDeleteStart] != '/')
                                    { testtext[intDeleteStart] = ' '; }
                                    intDeleteStart++;
                                }
                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text = EditDateMaskCharacter(testtext.ToString());

                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(intSelectionStart, 0);

                                // The text is rebuilt through EditDateMaskCharacter and the caret
                                // returns to the range start. Setting bTextChange lets the next
                                // Ctrl+Z in this box swap texts instead of being swallowed.
                                bTextChange = true;

                                // The key is suppressed after the edit so it is not processed
                                // further.
                                e.SuppressKeyPress = true;
                            }
                            else
                            {
                                /* 処理なし */
                            }
                        }
                        else
                        {
                            // Delete outside a masked box runs the F4 handler.
                            OnTWNDF4();
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.Back:
                    {
                        // Backspace in a masked box works leftwards from the caret by the same
                        // blanking rules as Delete. In other controls this case does nothing.
                        if (this.ActiveControl is System.Windows.Forms.MaskedTextBox)
                        {
                            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Alt)
                            {
                                // Alt+Backspace is suppressed and changes nothing.
                                e.SuppressKeyPress = true;
                                break;
                            }
                            else if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength == ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).TextLength)
                            {
                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text = string.Empty;
                                // When the selection covers the whole text the box is emptied and
                                // the key is not suppressed. An empty box with no selection also
                                // matches, since 0 equals 0.
                                bTextChange = true;
                                break;
                            }

                            int intSelectionStart = 0;
                            int intSelectionLength = 0;

                            // With no selection the start is one left of the caret, the character
                            // Backspace removes; with a selection it is the selection start. The
                            // length is 1 or the selection length.
                            intSelectionStart = (e.KeyCode == System.Windows.Forms.Keys.Back && ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength == 0) ? ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart - 1 : ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart;
                            intSelectionLength = (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength == 0) ? 1 : ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength;

                            // A start before the text (caret at 0) or at or past its end, with at
                            // most one character selected, only repositions the caret (clamped to
                            // 0). bTextChange is then set and the key suppressed.
                            if (intSelectionStart < 0 || ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.Length <= intSelectionStart)
                            {
                                if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength <= 1)
                                {
                                    if (intSelectionStart < 0)
                                    { intSelectionStart = 0; }

                                    ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionStart = (e.KeyCode == System.Windows.Forms.Keys.Back) ? intSelectionStart : intSelectionStart + intSelectionLength;

                                    bTextChange = true;

                                    e.SuppressKeyPress = true;

                                    break;
                                }
                            }

                            // A start on a separator steps past it. With no selection it steps one
                            // further left, so Backspace after a "/" blanks the digit before it.
                            // With one separator selected the selection is dropped, and under Ctrl
                            // the start also steps left.
                            if (intSelectionStart == ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.IndexOf("/") || intSelectionStart == ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.IndexOf(".") || intSelectionStart == ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.LastIndexOf("/"))
                            {
                                if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength == 0)
                                {
                                    // Example: in "1234/56/78" with the caret at 8, the start 7 is
                                    // the last "/", so it becomes 6 and the "6" is blanked.
                                    intSelectionStart--;
                                }
                                if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength == 1)
                                {
                                    ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength = 0;
                                    if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control || System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))
                                    {
                                        intSelectionStart--;
                                    }
                                }
                            }

                            // Ctrl, Shift or Ctrl+Shift with no selection blanks a whole part.
                            // Without ADX8Dlg.bWareki and with a start of 4 or less, everything
                            // from 0 to the start is blanked. Example: caret 3 gives start 2, then
                            // start 0 with length 3.
                            if ((System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control || System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift || System.Windows.Forms.Control.ModifierKeys == (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)) && ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectionLength == 0)
                            {
                                if (!ADX8Dlg.bWareki && intSelectionStart <= 4)
                                {
                                    intSelectionLength = intSelectionStart + 1;
                                    intSelectionStart = 0;
                                }
                                else
                                {
                                    // Otherwise the two characters ending at the start are taken,
                                    // and if the first is a separator the range shrinks to the
                                    // digit after it. Example: in "1234/56/78", caret 7 gives
                                    // start 6, then start 5 with length 2. Caret 6 gives start 5,
                                    // and since 4 is "/" the range is start 5 with length 1.
                                    intSelectionLength = 2;

                                    if (intSelectionStart > 0)
                                    { intSelectionStart--; }

                                    if (intSelectionStart == ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.IndexOf("/") || intSelectionStart == ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.IndexOf(".") || intSelectionStart == ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.LastIndexOf("/"))
                                    {
                                        intSelectionStart++;
                                        intSelectionLength--;
                                    }
                                }
                            }

                            // The same space-filling loop as for Delete follows, with the same
                            // EditDateMaskCharacter rebuild, caret placement, bTextChange flag and
                            // suppression.
                            if (((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text.Length > intSelectionStart)
                            {
                                string strNewText = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text;
                                System.Text.StringBuilder testtext = new System.Text.StringBuilder(strNewText);
                                for (int index = intSelectionStart, times = 0; times < intSelectionLength; times++)
                                {
                                    if (index >= 0 && index < testtext.Length && testtext[index] != '.' && testtext[index] != '/')
                                    { testtext[index] = ' '; }
                                    index++;
                                }
                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Text = EditDateMaskCharacter(testtext.ToString());

                                ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).Select(intSelectionStart, 0);

                                bTextChange = true;

                                e.SuppressKeyPress = true;
                            }
                            else
                            {
                                /* 処理なし */
                            }
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.H:
                    {
                        // Ctrl+H in a masked box is suppressed and sent again as a Backspace key
                        // through SendKeys.
                        if (this.ActiveControl is System.Windows.Forms.MaskedTextBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
                        {
                            e.SuppressKeyPress = true;
                            System.Windows.Forms.SendKeys.Send("{BACKSPACE}");
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.C:
                    {
                        // Ctrl+C clicks F5 while the display bar is shown and F5 reads "コピー". In a
                        // masked box it also copies the selection to the clipboard; an empty
                        // selection leaves the clipboard unchanged.
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible && btnF5Disp.Text == "コピー")
                            {
                                btnF5Disp.PerformClick();
                            }
                            if (this.ActiveControl is System.Windows.Forms.MaskedTextBox)
                            {
                                e.SuppressKeyPress = true;
                                string strSelectedText = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectedText;

                                if (!string.IsNullOrEmpty(strSelectedText))
                                {
                                    System.Windows.Forms.Clipboard.SetText(strSelectedText);
                                }
                            }
                            else
                            {
                                /* 処理なし */
                            }
                        }
                        else
                        {
                            /* 処理なし */
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.X:
                    {
                        // Ctrl+X clicks F6 while the display bar is shown and F6 reads "移動". In a
                        // masked box it copies the selection and then sends Delete, so the Delete
                        // case blanks the copied characters.
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible && btnF6Disp.Text == "移動")
                            {
                                btnF6Disp.PerformClick();
                            }
                            if (this.ActiveControl is System.Windows.Forms.MaskedTextBox)
                            {
                                e.SuppressKeyPress = true;
                                string strSelectedText = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectedText;

                                if (!string.IsNullOrEmpty(strSelectedText))
                                {
                                    System.Windows.Forms.Clipboard.SetText(strSelectedText);
                                }
                                System.Windows.Forms.SendKeys.Send("{DEL}");
                            }
                            else
                            {
                                /* 処理なし */
                            }
                        }
                        else
                        {
                            /* 処理なし */
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.V:
                    {
                        // Ctrl+V acts only while the display bar is visible. F5 is clicked if it
                        // reads "貼り付け", otherwise F6 if it does; F5 is chosen when both do.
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
                        else
                        {
                            /* 処理なし */
                        }
                        break;
                    }
                // Top-row and keypad digits are both passed to Common.SetComboSelectedByKeyCode as
                // the keypad key, so the helper sees the same key from either row. Outside Combo0
                // they do nothing here.
                case System.Windows.Forms.Keys.D0:
                case System.Windows.Forms.Keys.NumPad0:
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.NumPad0, this.Combo0);
                            break;
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.D1:
                case System.Windows.Forms.Keys.NumPad1:
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.NumPad1, this.Combo0);
                            break;
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.D2:
                case System.Windows.Forms.Keys.NumPad2:
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.NumPad2, this.Combo0);
                            break;
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.D3:
                case System.Windows.Forms.Keys.NumPad3:
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.NumPad3, this.Combo0);
                            break;
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.D4:
                case System.Windows.Forms.Keys.NumPad4:
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.NumPad4, this.Combo0);
                            break;
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.D5:
                case System.Windows.Forms.Keys.NumPad5:
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.NumPad5, this.Combo0);
                            break;
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.D6:
                case System.Windows.Forms.Keys.NumPad6:
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.NumPad6, this.Combo0);
                            break;
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.D7:
                case System.Windows.Forms.Keys.NumPad7:
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.NumPad7, this.Combo0);
                            break;
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.D8:
                case System.Windows.Forms.Keys.NumPad8:
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.NumPad8, this.Combo0);
                            break;
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.D9:
                case System.Windows.Forms.Keys.NumPad9:
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.NumPad9, this.Combo0);
                            break;
                        }
                        break;
                    }
                // A and the keypad decimal point are passed to the same helper as they are, only
                // while Combo0 has focus.
                case System.Windows.Forms.Keys.A:
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.A, this.Combo0);
                            break;
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.Decimal:        //ﾃﾝｷｰ.
                    {
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(System.Windows.Forms.Keys.Decimal, this.Combo0);
                            break;
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.Insert:
                    {
                        // Insert always runs OnTWNDF7 first, with or without modifiers.
                        // Ctrl+Insert then also copies a masked box's selection to the clipboard,
                        // as Ctrl+C does.
                        this.OnTWNDF7();
                        if (e.Control)
                        {
                            if (this.ActiveControl is System.Windows.Forms.MaskedTextBox)
                            {
                                e.SuppressKeyPress = true;
                                string strSelectedText = ((System.Windows.Forms.MaskedTextBox)this.ActiveControl).SelectedText;

                                if (!string.IsNullOrEmpty(strSelectedText))
                                {
                                    System.Windows.Forms.Clipboard.SetText(strSelectedText);
                                }
                            }
                            else
                            {
                                /* 処理なし */
                            }
                        }
                        else
                        {
                            /* 処理なし */
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.Home:
                    {
                        // Home and End do nothing here while the sub text box has focus, and
                        // otherwise act only with Ctrl.
                        if (txtMaxByteLengthSubTextBox.Focused)
                        { break; }

                        if (e.Control)
                        {
                            // Ctrl+Home with the input bar shown focuses Combo0, and suppresses
                            // the key when Combo0 already had focus.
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
                                // With grdInputControls hidden, Ctrl+Home sets nGrdRowIdx to 0 and
                                // clears the grid selection before calling
                                // grdTWND_SelectionChanged with null arguments, so the handler
                                // runs with the index already set.
                                nGrdRowIdx = 0;
                                grdTWND.ClearSelection();

                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.End:
                    {
                        if (txtMaxByteLengthSubTextBox.Focused)
                        { break; }

                        if (e.Control)
                        {
                            if (pnFunctionBarInput.Visible)
                            {
                                if (Combo0.Focused)
                                {
                                    e.SuppressKeyPress = true;
                                }
                                // Ctrl+End with the input bar shown focuses imText2, and
                                // suppresses the key if Combo0 had focus.
                                imText2.Focus();
                            }
                            else if (!grdInputControls.Visible)
                            {
                                // Ctrl+End sets nGrdRowIdx to the last grid row; an empty grid
                                // gives -1. The selection is cleared and grdTWND_SelectionChanged
                                // is called in the same order as for Ctrl+Home.
                                nGrdRowIdx = grdTWND.RowCount - 1;

                                grdTWND.ClearSelection();

                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        break;
                    }
                case System.Windows.Forms.Keys.Space:
                    {
                        // Space on Combo0 opens its list when closed and closes it when open.
                        if (Combo0.Focused)
                        {
                            if (!Combo0.DroppedDown)
                            { Combo0.DroppedDown = true; }
                            else
                            { Combo0.DroppedDown = false; }
                        }


                        // Plain Space in a masked box opens the calendar panel, set to the box's
                        // date, and moves focus to the calendar. Space while the calendar itself
                        // is active is suppressed.
                        if (this.ActiveControl is System.Windows.Forms.MaskedTextBox && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                        {
                            // 日付(入力欄のみに限る)
                            pnMonthCalendar.Visible = true;

                            // The text is saved before the calendar is set and assigned back
                            // afterwards, so the box keeps the same text after the calendar is
                            // filled in.
                            string sActiveText = this.ActiveControl.Text;

                            // The panel's left edge sits one pixel left of the active box.
                            pnMonthCalendar.Left = this.ActiveControl.Left - 1;

                            // The list from Common.GetDateValue is read as year, month and day at
                            // indexes 0, 1 and 2 and built in the Gregorian calendar. The DateTime
                            // constructor throws if these do not form a valid date.
                            System.Collections.Generic.List<int> list = Common.GetDateValue(this.ActiveControl.Text);
                            this.monthCalendar.SetDate(new System.DateTime(list[0], list[1], list[2], new System.Globalization.GregorianCalendar()));

                            this.ActiveControl.Text = sActiveText;

                            // The panel's top is the input frame's top, minus the panel height,
                            // plus the heights of grdInputControls and lableMskTxtKStart, minus
                            // one. Example: frame top 300, panel 160, grid 40 and label 20 give
                            // 199.
                            pnMonthCalendar.Top = this.pnInputFrame.Top - pnMonthCalendar.Height + this.grdInputControls.Height + this.lableMskTxtKStart.Height - 1;

                            this.monthCalendar.Focus();
                        }
                        else if (this.ActiveControl is System.Windows.Forms.MonthCalendar)
                        { e.SuppressKeyPress = true; }
                        break;
                    }
            }
        }
    }
}
