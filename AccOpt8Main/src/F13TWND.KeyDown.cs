/*
 * Loads the F13T records for the current ADX8Dlg selection into grdTWND, either directly or
 * through a sort query, and writes the list back in its current order when a sort is undone.
 * Keyboard input is routed through TWND_KeyDown. When pnInputFrame is visible, arrow, Home and End
 * keys move focus around a fixed ring of input fields; otherwise they step the grid, whose rows
 * come in pairs per record. Function keys and shortcuts go to OnTWNDF1 to OnTWNDF12, which click
 * the button on whichever function bar (display, input or shift) is visible. Holding Shift shows
 * the shift bar, and TWND_KeyUp restores the input or display layout once Shift is released.
 * Button captions such as "貼り付け" and "元に戻す" act as shared state that decides which keys do
 * anything.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PelteTo;

namespace AccOpt8Main
{
    /// <summary>
    /// 入力・表示
    /// </summary>
    public partial class F13TWND : Form
    {
        #region 画面の標準イベント

        #region Windowのロードイベント
        /// <summary>
        /// Builds the form from scratch: it picks the record set by nUtiwakeID, then rebuilds the
        /// menu, grid, totals and input frame. InitDataGridView runs before DataToView, and the
        /// total labels are written only after both.
        /// </summary>
        private void TWND_FormLoading(object sender, EventArgs e)
        {
            // nUtiwakeID is 1-based, so id 13 reads lstKUIT[12].
            this.Text = ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_UtiwakeName;

            // Both totals are zeroed before the grid is filled, so a load never starts from the
            // totals of a previous one.
            nTotalMoney = nTotalInterest = decimal.Zero;

            // Id 13 is read with GetData. Any other id goes through GetDataByTableName with the
            // fixed table name "F13T", so every id yields a list of F13T.
            if (ADX8Dlg.nUtiwakeID == 13)
            {
                lstF13TData = F13T_BLL.GetData(ADX8Dlg.nKDATNo, 13);
            }
            else
            {
                lstF13TData = F13T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F13T");
            }

            // While bSorting is set, Common.InItWindowState is skipped and the window state is
            // left as it is.
            if (!bSorting)
            { Common.InItWindowState(this); }
            // The main panel is kept 10 pixels shorter than the form.
            pnMainFrame.Height = this.Height - 10;

            InitFunctionbarMenu();

            // nGrdRowIdx restarts at the first grid row before the grid is rebuilt.
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();

            // N0 prints a whole number with the current culture's group separator and rounds away
            // any decimals, e.g. 1234567 becomes "1,234,567" under an English or Japanese culture.
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            lblTotalInterest.Text = string.Format("{0:N0}", nTotalInterest);

            InitInputFrame();
            // Dotimer is also stopped by Escape while a copy or move is pending; loading always
            // leaves it off.
            Dotimer.Enabled = false;
            Dotimer.Stop();

        }
        #endregion

        #region 並び替え戻しチェック
        /// <summary>
        /// While the F11 display button reads "元に戻す", its caption is set back to "並べ替え" and the
        /// list, in its current order, is written back through RecordSeqUpdate. With any other
        /// caption nothing happens.
        /// </summary>
        private void SortResetCheck()
        {
            if (btnF11Disp.Text == "元に戻す")
            {
                btnF11Disp.Text = "並べ替え";
                // The caption is changed before the write, so the button already reads "並べ替え"
                // while the rows are stored.
                RecordSeqUpdate();
            }
        }
        #endregion

        #region 伝票シーケンスのアップデートをする
        /// <summary>
        /// Rewrites the stored records for the current KUIT entry. First the rows matching its
        /// table name, KDAT number and utiwake id are deleted. Then each list item is inserted
        /// again, with F13T_LineNo renumbered in steps of 100.
        /// </summary>
        private void RecordSeqUpdate()
        {
            // The local variable refers to the same list as the field, and F13T_LineNo is assigned
            // on the elements themselves, so the renumbering below also changes the records the
            // form holds.
            List<F13T> lstF13TData = this.lstF13TData;

            int idx = ADX8Dlg.nUtiwakeID - 1;
            // The delete runs before any insert, so only the renumbered rows are left for this
            // entry. With an empty list the entry ends up with no rows.
            F13T_BLL.DeleteData(ADX8Dlg.lstKUIT[idx].KUIT_TableName, ADX8Dlg.lstKUIT[idx].KUIT_KDAT_No, ADX8Dlg.lstKUIT[idx].KUIT_UtiwakeID);
            for (int i = 0; i < lstF13TData.Count; i++)
            {
                // Numbers follow list position: three records get 100, 200 and 300, which leaves
                // gaps between neighbours.
                lstF13TData[i].F13T_LineNo = (i + 1) * 100;
                F13T_BLL.InsertData(lstF13TData[i]);
            }
        }
        #endregion

        #region Formの再ロードイベント
        /// <summary>
        /// Same rebuild as TWND_FormLoading, with two differences: the records come from a query
        /// built by UchiwakeData_BLL.MakeSQL_Sort for the sort field, and the window state saved in
        /// ADX8Dlg is applied first.
        /// </summary>
        private void TWND_ReLoad()
        {
            this.Text = ADX8Dlg.lstKUIT[12].KUIT_UtiwakeName;

            nTotalMoney = nTotalInterest = decimal.Zero;

            int idx = ADX8Dlg.nUtiwakeID - 1;
            // The KUIT entry's STMT number and edit id give the field number to sort by. That
            // field number and the entry itself go to MakeSQL_Sort, and GetDataBySort runs the
            // resulting SQL text.
            int nSTMTNo = ADX8Dlg.lstKUIT[idx].KUIT_STMT_No;
            string strFieldNo = STMT_BLL.GetFieldNoBySortNo(ADX8Dlg.lstKUIT[idx].KUIT_EditID, nSTMTNo);

            string strSQL = UchiwakeData_BLL.MakeSQL_Sort(ADX8Dlg.lstKUIT[idx], strFieldNo);

            lstF13TData = F13T_BLL.GetDataBySort(strSQL);
            // Outside a sort, ADX8Dlg.formWindowState is set before Common.InItWindowState runs.
            if (!bSorting)
            {
                WindowState = ADX8Dlg.formWindowState;
                Common.InItWindowState(this);
            }

            InitFunctionbarMenu();
            nGrdRowIdx = 0;
            InitDataGridView();
            DataToView();

            // The labels are filled only after DataToView, exactly as on the first load.
            lblTotalInterest.Text = string.Format("{0:N0}", nTotalInterest);
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);

            InitInputFrame();
            Dotimer.Enabled = false;
            Dotimer.Stop();
        }
        #endregion

        #region MainFrameのサイズが変更された時

        /// <summary>
        /// Resizing re-lays the input area. Titles follow the grid size first, then the input
        /// controls are resized, and the last-index image is redrawn only while the input frame is
        /// shown.
        /// </summary>
        private void pnMainFrame_SizeChanged(object sender, System.EventArgs e)
        {
            SetInputControlTitleFromGridSize();

            InputControls_SizeChange();
            if (pnInputFrame.Visible)
            {
                DrawLastIndexImage();
            }
        }
        #endregion

        #region	＜キープレスイベント＞
        /// <summary>
        /// Central key router for the form. Shift is handled first, then Alt+F4, then a switch on
        /// the key code. Keys that no input-field branch consumes fall through to GridRowMoveUp or
        /// GridRowMoveDown, which do nothing unless grdTWND is enabled. Several branches set
        /// SuppressKeyPress so that the focused control does not also act on the key.
        /// </summary>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            #region shiftキー
            // The shift bar is shown only when the sub text box is not focused and no paste or
            // undo-sort state is pending. That means neither F5 nor F6 reads "貼り付け" and F11 does
            // not read "元に戻す". TWND_KeyUp hides the bar again once Shift is released.
            if (e.Shift)
            {
                if (!this.txtMaxByteLengthSubTextBox.Focused)
                {
                    if (
                        (btnF5Disp.Text != "貼り付け")
                        && (btnF6Disp.Text != "貼り付け")
                        && (btnF11Disp.Text != "元に戻す")
                    )
                    {
                        Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                    }
                }
            }
            #endregion

            #region クローズ処理
            // Alt+F4 closes the form and returns before the switch, so the Keys.F4 case never sees
            // this combination.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                this.Close();
                return;
            }
            #endregion

            switch (e.KeyCode)
            {
                // Up in the input frame: cTxtMoney moves to Combo0 and cTxtInterest to imText0,
                // each then continuing to the grid move. Another CurrencyTextBox also continues
                // without moving focus.
                case Keys.Up:
                    if (pnInputFrame.Visible == true)
                    {
                        if (this.ActiveControl is ControlHelper.CurrencyTextBox == true)
                        {
                            if (Control.ModifierKeys == Keys.None)
                            {
                                if (this.cTxtMoney.Focused == true)
                                {
                                    Combo0.Focus();
                                }
                                else if (this.cTxtInterest.Focused == true)
                                {
                                    imText0.Focus();
                                }
                            }
                            else
                            {
                                // With a modifier held on a currency field the key is swallowed,
                                // and neither focus nor the grid row moves.
                                e.SuppressKeyPress = true;
                                return;
                            }
                        }
                        else if (this.ActiveControl is ControlHelper.FloatTextBox == true)
                        {
                            // fTxtRate moves to imText0 only when no modifier is held. Any other
                            // float field, or any modifier, just swallows the key.
                            if (this.fTxtRate.Focused == true && Control.ModifierKeys == Keys.None)
                            {
                                imText0.Focus();
                                return;
                            }
                            e.SuppressKeyPress = true;
                            return;
                        }
                        else if (this.txtMaxByteLengthSubTextBox.Focused == true)
                        {
                            if (Control.ModifierKeys == Keys.None)
                            {
                                // Plain Up collapses the selection to its start and then continues
                                // to the grid move below.
                                this.txtMaxByteLengthSubTextBox.Select(this.txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            }
                            else if (e.Alt)
                            {
                                // Alt+Up leaves the sub text box for the control named by
                                // strLastFocusControl. The caret goes to that control's start if
                                // bMaxByteLengthTextBoxIsChange is set; otherwise its whole text
                                // is selected. Controls.Find searches nested controls, and [0]
                                // needs a control of that name to exist.
                                if (this.txtMaxByteLengthSubTextBox.Visible == true)
                                {
                                    this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                                    if (this.bMaxByteLengthTextBoxIsChange == true)
                                    {
                                        ((ControlHelper.MaxByteLengthTextBox)(
                                            this.Controls.Find(this.strLastFocusControl, true)[0])).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((ControlHelper.MaxByteLengthTextBox)(
                                            this.Controls.Find(this.strLastFocusControl, true)[0])).SelectAll();
                                    }
                                    return;
                                }
                            }
                        }
                        else if (this.ActiveControl is ControlHelper.MaxByteLengthTextBox == true)
                        {
                            // Among the other MaxByteLengthTextBox fields, only imText2 has a
                            // field above it (imText1); on any other one plain Up is swallowed.
                            // With a modifier held, this branch falls through to the grid move.
                            if (Control.ModifierKeys == Keys.None)
                            {
                                if (this.imText2.Focused == true)
                                {
                                    imText1.Focus();
                                }
                                else
                                {
                                    e.SuppressKeyPress = true;
                                }
                                return;
                            }
                        }
                    }

                    // Ctrl+Up never moves the grid row.
                    if (e.Control == false)
                    {
                        GridRowMoveUp();
                    }
                    break;

                // Down with a closed combo list (bDropdown false) and no modifier moves focus from
                // Combo0 to cTxtMoney or from Combo1 to imText2. The key is suppressed so the
                // combo does not also change its item. While the list is open, nothing here
                // suppresses the key.
                case Keys.Down:
                    if (pnInputFrame.Visible == true)
                    {
                        if (this.ActiveControl is ComboBox == true && (this.bDropdown == false) && (Control.ModifierKeys == Keys.None))
                        {
                            if (Combo0.Focused == true)
                            {
                                e.SuppressKeyPress = true;
                                cTxtMoney.Focus();
                                return;
                            }
                            else if (Combo1.Focused == true)
                            {
                                e.SuppressKeyPress = true;
                                imText2.Focus();
                                return;
                            }
                        }
                        else if (this.ActiveControl is ControlHelper.CurrencyTextBox == true || this.ActiveControl is ControlHelper.FloatTextBox == true)
                        {
                            // Alt+Down on a currency or float field opens the calculator. Down on
                            // these fields never moves focus or the grid.
                            if (Control.ModifierKeys == Keys.Alt)
                            {
                                OpenCalculator();
                            }
                            e.SuppressKeyPress = true;
                            return;
                        }
                        else if (this.strLastFocusControl == "txtMaxByteLengthSubTextBox" & e.Alt)
                        {
                            txtMaxByteLengthSubTextBox.Visible = true;
                            this.paneMaxLengthSubTextBox.Visible = true;
                            txtMaxByteLengthSubTextBox.Focus();
                        }
                        else if (this.txtMaxByteLengthSubTextBox.Focused == true)
                        {
                            if (Control.ModifierKeys == Keys.None)
                            {
                                // Plain Down collapses the selection to its end: a selection with
                                // start 2 and length 3 leaves the caret at 5.
                                this.txtMaxByteLengthSubTextBox.Select(this.txtMaxByteLengthSubTextBox.SelectionStart + this.txtMaxByteLengthSubTextBox.SelectionLength, 0);
                            }
                            else if (e.Alt)
                            {
                                // Alt+Down returns to strLastFocusControl with the same caret rule
                                // as Alt+Up.
                                this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                                if (this.bMaxByteLengthTextBoxIsChange == true)
                                {
                                    ((ControlHelper.MaxByteLengthTextBox)(
                                        this.Controls.Find(this.strLastFocusControl, true)[0])).SelectionStart = 0;
                                }
                                else
                                {
                                    ((ControlHelper.MaxByteLengthTextBox)(
                                        this.Controls.Find(this.strLastFocusControl, true)[0])).SelectAll();
                                }
                                return;
                            }
                        }
                        else if (this.ActiveControl is ControlHelper.MaxByteLengthTextBox == true)
                        {
                            // imText0 moves down to cTxtInterest and imText1 to imText2, and both
                            // then continue to the grid move. Any other byte-limited field
                            // swallows the key.
                            if (Control.ModifierKeys == Keys.None)
                            {
                                if (this.imText0.Focused == true)
                                {
                                    this.cTxtInterest.Focus();
                                }
                                else if (this.imText1.Focused == true)
                                {
                                    this.imText2.Focus();
                                }
                                else
                                {
                                    e.SuppressKeyPress = true;
                                    return;
                                }
                            }
                        }
                    }

                    // Ctrl+Down likewise leaves the grid row alone.
                    if (e.Control == false)
                    {
                        GridRowMoveDown();
                    }
                    break;

                // Tab and Shift+Tab step the grid like Down and Up. The key is not suppressed
                // here.
                case Keys.Tab:
                    if (e.Shift == true)
                        GridRowMoveUp();
                    else
                        GridRowMoveDown();

                    break;

                // Left and Right walk one ring of input fields in opposite directions. Right goes
                // Combo0, imText0, Combo1, imText1, cTxtMoney, cTxtInterest, fTxtRate, imText2 and
                // back to Combo0; Left follows the same ring backwards. Only unmodified arrows
                // move focus; anything not consumed reaches the grid move below.
                case Keys.Left:
                    if (pnInputFrame.Visible)
                    {
                        if (Control.ModifierKeys == Keys.None)
                        {
                            if (this.ActiveControl is ComboBox)
                            {
                                // On any combo the key is suppressed, so Left never changes the
                                // combo's selected item.
                                e.SuppressKeyPress = true;
                                if (Combo1.Focused)
                                {
                                    imText0.Focus();
                                    return;
                                }
                                else if (Combo0.Focused)
                                {
                                    imText2.Focus();
                                    return;
                                }
                            }
                            else if (this.ActiveControl is TextBox)
                            {
                                // A text field passes focus on only when the caret is at position
                                // 0. Elsewhere the key is not suppressed, so the caret moves as
                                // usual.
                                if (((TextBox)this.ActiveControl).SelectionStart == 0)
                                {
                                    if (imText1.Focused)
                                    {
                                        Combo1.Focus();
                                        return;
                                    }
                                    else if (imText0.Focused)
                                    {
                                        Combo0.Focus();
                                        return;
                                    }
                                    else if (imText2.Focused)
                                    {
                                        fTxtRate.Focus();
                                        return;
                                    }
                                    else if (fTxtRate.Focused)
                                    {
                                        cTxtInterest.Focus();
                                        return;
                                    }
                                    else if (cTxtInterest.Focused)
                                    {
                                        cTxtMoney.Focus();
                                        return;
                                    }
                                    else if (cTxtMoney.Focused)
                                    {
                                        imText1.Focus();
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    // Reached for any Left not consumed above, including every Left in display
                    // mode. Unlike Up, it moves the grid even while Ctrl is held.
                    GridRowMoveUp();
                    break;

                case Keys.Right:
                    if (pnInputFrame.Visible)
                    {
                        if (Control.ModifierKeys == Keys.None)
                        {
                            if (this.ActiveControl is ComboBox)
                            {
                                e.SuppressKeyPress = true;
                                if (Combo1.Focused)
                                {
                                    imText1.Focus();
                                    return;
                                }
                                else if (Combo0.Focused)
                                {
                                    imText0.Focus();
                                    return;
                                }
                            }
                            else if (this.ActiveControl is TextBox)
                            {
                                // Focus moves on when the whole text is selected or the caret is
                                // at the end: with "123", a caret at 3 moves on while a caret at 1
                                // stays. Empty text always qualifies because both lengths are 0.
                                if ((((TextBox)this.ActiveControl).SelectionLength == ((TextBox)this.ActiveControl).Text.Length) || (((TextBox)this.ActiveControl).SelectionStart == ((TextBox)this.ActiveControl).Text.Length))
                                {
                                    if (imText0.Focused)
                                    {
                                        Combo1.Focus();
                                        return;
                                    }
                                    else if (imText1.Focused)
                                    {
                                        cTxtMoney.Focus();
                                        return;
                                    }
                                    else if (cTxtMoney.Focused)
                                    {
                                        cTxtInterest.Focus();
                                        return;
                                    }
                                    else if (cTxtInterest.Focused)
                                    {
                                        fTxtRate.Focus();
                                        return;
                                    }
                                    else if (fTxtRate.Focused)
                                    {
                                        imText2.Focus();
                                        return;
                                    }
                                    else if (imText2.Focused)
                                    {
                                        Combo0.Focus();
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    // Any Right not consumed above, including display mode, moves the grid down
                    // whatever modifiers are held.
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
                    // Calls SetInputMode while pnInputFrame is visible and SetDispMode otherwise,
                    // the same choice TWND_KeyUp makes. The F10 key itself is always suppressed.
                    if (pnInputFrame.Visible == true)
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    else
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                    e.SuppressKeyPress = true;
                    break;

                case Keys.F11:
                    OnTWNDF11();
                    break;

                case Keys.F12:
                    OnTWNDF12();
                    break;

                case Keys.Escape:
                    // The three checks are separate ifs, so one Escape can do more than one of
                    // them. The first closes the form from display mode when F3 is enabled. The
                    // second leaves the input frame through the F11 input button, but only while
                    // neither combo list is open.
                    if (this.btnF3Disp.Enabled == true && pnFunctionBarInput.Visible == false)
                    {
                        Close();
                    }
                    if (pnFunctionBarInput.Visible == true && Combo1.DroppedDown == false && Combo0.DroppedDown == false)
                    {
                        // bEscFrameInput is set before the click, as OnTWNDF11 also does.
                        bEscFrameInput = true;
                        btnF11Input.PerformClick();//F11
                    }
                    // In display mode Escape cancels a pending copy or move. It clears
                    // bCopyOrMove, stops Dotimer, unmasks the function bar for whichever of F5 or
                    // F6 shows "貼り付け", and repaints the grid background with ROWLINENO.
                    if (this.pnFunctionBarDisp.Visible == true)
                    {
                        this.bCopyOrMove = false;

                        this.Dotimer.Stop();
                        this.Dotimer.Enabled = false;

                        if (this.btnF5Disp.Text == "貼り付け")
                        {
                            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                        }
                        if (this.btnF6Disp.Text == "貼り付け")
                        {
                            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                        }

                        Common.SetGridBackground(grdTWND, ROWLINENO);
                    }
                    break;

                case Keys.Return:
                    if (grdTWND.Enabled == true)
                    {
                        e.SuppressKeyPress = true;
                        // Each record spans two grid rows, so Index / 2 gives the record. With
                        // three records in rows 0 to 5, row 6 or 7 gives 3, equal to the count,
                        // and calls OnTWNDF3; any lower value calls OnTWNDF2. CurrentRow must not
                        // be null here.
                        int intRows = grdTWND.CurrentRow.Index / 2;

                        if (intRows == lstF13TData.Count)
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
                        // In the input frame the input layout is re-applied before any focus
                        // change.
                        Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                        // KeyData must equal Return plus Shift exactly, so Ctrl+Shift+Return takes
                        // the plain Return path below.
                        if (e.KeyData == (Keys.Return | Keys.Shift))
                        {
                            // From the sub text box, Shift+Return puts focus back on
                            // strLastFocusControl. It also places the caret of the control named
                            // strFocusBeforeLastFocusControl at the sub box's caret position.
                            if (this.txtMaxByteLengthSubTextBox.Focused == true)
                            {
                                this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                                ((ControlHelper.MaxByteLengthTextBox)(
                                    this.Controls.Find(this.strFocusBeforeLastFocusControl, true)[0])).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            }
                            else if (this.ActiveControl.Name.Equals(imText2.Name))
                            {
                                // Shift+Return on imText2 acts as F12. On any other field, focus
                                // moves to the previous tab stop, wrapping around.
                                OnTWNDF12();
                            }
                            else
                            {
                                Control conTemp = (Control)sender;
                                conTemp.SelectNextControl(this.ActiveControl, false, true, true, true);
                                conTemp.Focus();
                            }
                        }
                        else if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            // The function bar is masked only for the time the dialog is open, and
                            // unmasked before focus moves on.
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", this.strLastCbxKindData, 16);
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                            this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                        else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                            // Same sequence for Combo1, with its own id, title, last data and
                            // limit argument.
                            Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", this.strLastCbxRelateData, 10);
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                            this.SelectNextControl(this.ActiveControl, true, true, true, true);
                        }
                        else
                        {
                            // Otherwise focus goes to the next control in tab order.
                            Control ctrNext = GetNextControl(this.ActiveControl, true);
                            ctrNext.Focus();
                        }
                    }
                    break;

                // Delete and Insert are shortcuts for F4 and F7.
                case Keys.Delete:
                    OnTWNDF4();
                    break;

                case Keys.C:
                    if (e.Control == true)
                    {
                        // Ctrl+C acts only in display mode and only while F5 still reads "コピー", so
                        // a second copy cannot start while one waits for paste; Ctrl+X does the
                        // same for F6 and "移動".
                        if ((pnFunctionBarDisp.Visible == true) && (btnF5Disp.Text == "コピー"))
                            btnF5Disp.PerformClick();
                    }
                    break;

                case Keys.X:
                    if (e.Control == true)
                    {
                        if ((pnFunctionBarDisp.Visible == true) && (btnF6Disp.Text == "移動"))
                            btnF6Disp.PerformClick();
                    }
                    break;

                case Keys.V:
                    // Ctrl+V pastes through whichever of F5 or F6 shows "貼り付け", with F5 checked
                    // first.
                    if (e.Control == true && pnFunctionBarDisp.Visible == true)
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
                    break;

                // Digits from the main row and from the keypad both reach
                // SetComboSelectedByKeyCode as the keypad code, so the helper sees one code per
                // digit. A and Decimal are passed unchanged. Only a focused combo is affected.
                case Keys.NumPad0:
                case Keys.D0:
                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo1);
                    }
                    break;

                case Keys.NumPad1:
                case Keys.D1:
                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo1);
                    }
                    break;

                case Keys.NumPad2:
                case Keys.D2:
                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo1);
                    }
                    break;

                case Keys.NumPad3:
                case Keys.D3:
                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo1);
                    }
                    break;

                case Keys.NumPad4:
                case Keys.D4:

                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo1);
                    }
                    break;

                case Keys.NumPad5:
                case Keys.D5:
                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo1);
                    }
                    break;

                case Keys.NumPad6:
                case Keys.D6:
                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo1);
                    }
                    break;

                case Keys.NumPad7:
                case Keys.D7:
                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo1);
                    }
                    break;

                case Keys.NumPad8:
                case Keys.D8:
                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo1);
                    }
                    break;

                case Keys.NumPad9:
                case Keys.D9:
                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo1);
                    }
                    break;

                case Keys.A:
                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.A, Combo1);
                    }
                    break;

                case Keys.Decimal:
                    if (Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
                    }
                    if (Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo1);
                    }
                    break;

                case Keys.Insert:
                    OnTWNDF7();
                    break;

                case Keys.Home:
                    // Home and End are left to the sub text box while it has focus.
                    if (this.txtMaxByteLengthSubTextBox.Focused == true)
                    {
                        break;
                    }
                    if (e.Control == true)
                    {
                        // Ctrl+Home in input mode jumps to Combo0, the first field of the ring.
                        // The key is swallowed when a combo has focus so the combo does not change
                        // its item.
                        if (this.pnFunctionBarInput.Visible == true)
                        {
                            if (this.Combo1.Focused == true || this.Combo0.Focused == true)
                            {
                                e.SuppressKeyPress = true;
                            }
                            Combo0.Focus();
                        }
                        else if (!grdInputControls.Visible) //gridの場合
                        {
                            // In the grid, nGrdRowIdx is set to row 0 before the selection is
                            // cleared and grdTWND_SelectionChanged is invoked directly with null
                            // EventArgs.
                            nGrdRowIdx = 0;
                            grdTWND.ClearSelection();
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }
                    break;

                case Keys.End:
                    if (this.txtMaxByteLengthSubTextBox.Focused == true)
                    {
                        break;
                    }
                    if (e.Control == true)
                    {
                        // Ctrl+End mirrors Ctrl+Home: it focuses imText2 in input mode and selects
                        // the last grid row, RowCount - 1, otherwise.
                        if (this.pnFunctionBarInput.Visible == true)
                        {
                            if (this.ActiveControl is ComboBox)
                            {
                                e.SuppressKeyPress = true;
                            }
                            imText2.Focus();
                        }
                        else if (!grdInputControls.Visible) //gridの場合
                        {
                            nGrdRowIdx = grdTWND.RowCount - 1;
                            grdTWND.ClearSelection();
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                    }

                    break;

                case Keys.Space:
                    // Space toggles the list of whichever combo has focus. Only one can hold
                    // focus, so at most one list toggles.
                    if (Combo1.Focused == true)
                    {
                        if (Combo1.DroppedDown == true)
                        {
                            Combo1.DroppedDown = false;
                        }
                        else
                        {
                            Combo1.DroppedDown = true;
                        }
                    }
                    if (Combo0.Focused == true)
                    {
                        if (Combo0.DroppedDown == true)
                        {
                            Combo0.DroppedDown = false;
                        }
                        else
                        {
                            Combo0.DroppedDown = true;
                        }
                    }
                    break;
            }
        }
        #endregion

        #region＜キーアップイベント＞
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing a key while Shift is no longer held hides the shift bar and re-applies the
            // input or display layout, undoing what Shift showed in TWND_KeyDown.
            if (!e.Shift)
            {
                pnFunctionBarShift.Visible = false;

                if (pnInputFrame.Visible == true)
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                else
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            // bUpDownPage is cleared on every key release, whatever the key.
            bUpDownPage = false;
        }
        #endregion

        #region ファンクションキーのショートカット処理
        /// <summary>
        /// F1キー選択
        /// </summary>
        private void OnTWNDF1()
        {
            // The display bar is checked first, so at most one of the two buttons is clicked.
            if (pnFunctionBarDisp.Visible == true)
                btnF1Disp.PerformClick();//F1
            else if (pnFunctionBarInput.Visible == true)
                btnF1Input.PerformClick();
        }

        /// <summary>
        /// F2キー選択
        /// </summary>
        private void OnTWNDF2()
        {
            // In display mode F2 just clicks btnF2Disp. In input mode, and only while btnF2Input
            // is enabled, the focused combo's text is saved and its dialog opened with true as the
            // third argument; Combo0 is used when neither combo has focus.
            if (pnFunctionBarDisp.Visible == true)
                btnF2Disp.PerformClick();
            else if (pnFunctionBarInput.Visible == true && btnF2Input.Enabled == true)
            {
                // The bar stays masked for as long as the dialog is open and is unmasked after it
                // closes.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                if (Combo0.Focused == true)
                {
                    this.strCurrentCbxKindData = Combo0.Text;
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類", this.strCurrentCbxKindData, 16);
                }
                else if (Combo1.Focused == true)
                {
                    this.strCurrentCbxRelateData = Combo1.Text;
                    Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", this.strCurrentCbxRelateData, 10);
                }
                else
                {
                    this.strCurrentCbxKindData = Combo0.Text;
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類", this.strCurrentCbxKindData, 16);
                }
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
        }

        /// <summary>
        /// F3キー選択
        /// </summary>
        private void OnTWNDF3()
        {
            // The last combo texts are cleared before F3 acts, so Return dialogs opened afterwards
            // receive empty strings until they are set again.
            this.strLastCbxKindData = this.strLastCbxRelateData = string.Empty;
            if (pnFunctionBarDisp.Visible == true)
                btnF3Disp.PerformClick();//F3
            else if (pnFunctionBarInput.Visible == true)
                PtbxHoka_Change();
        }

        /// <summary>
        /// F4キー選択
        /// <remarks>抹消</remarks>
        /// </summary>
        private void OnTWNDF4()
        {
            // Only the display bar has an F4 action; in input mode the key does nothing.
            if (pnFunctionBarDisp.Visible == true)
                btnF4Disp.PerformClick();//F4
        }

        /// <summary>
        /// F5キー選択
        /// <remarks>コピー/ショートカットリスト</remarks>
        /// </summary>
        private void OnTWNDF5()
        {
            // Clicks the display button, or the shift button while the shift bar is showing.
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF5Disp.PerformClick();//F5
            }
            else if (pnFunctionBarShift.Visible == true)
                btnF5Shift.PerformClick();
        }

        /// <summary>
        /// F6キー選択
        /// <remarks>移動</remarks>
        /// </summary>
        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF6Disp.PerformClick();//F6
            }
        }

        /// <summary>
        /// F7キー選択
        /// <remarks>挿入</remarks>
        /// </summary>
        private void OnTWNDF7()
        {
            // F7 works only in display mode.
            if (pnFunctionBarDisp.Visible == true)
                btnF7Disp.PerformClick();
        }

        /// <summary>
        /// F8キー選択
        /// </summary>
        private void OnTWNDF8()
        {
            // The shift button receives focus before it is clicked.
            if (pnFunctionBarDisp.Visible == true)
                btnF8Disp.PerformClick();//F8
            else if (pnFunctionBarShift.Visible == true)
            {
                btnF8Shift.Focus();
                btnF8Shift.PerformClick();
            }
        }

        /// <summary>
        /// F9キー選択
        /// </summary>
        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF9Disp.PerformClick();//F9
            }
        }

        /// <summary>
        /// F11キー選択
        /// </summary>
        private void OnTWNDF11()
        {
            // From the input bar, bEscFrameInput is set before the click, the same as the Escape
            // path does.
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF11Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }

        /// <summary>
        /// F12キー選択
        /// <remarks>確定</remarks>
        /// </summary>
        private void OnTWNDF12()
        {
            // Clicks F12 on the display bar, or on the input bar when that one is showing.
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF12Disp.PerformClick();//F12
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                btnF12Input.PerformClick();
            }
        }
        #endregion

        #region グリッドに移動ボタン
        private void GridRowMoveUp()
        {
            // Rows come in pairs per record, and the upward target is always the second row of the
            // previous pair: from row 4 or 5 the target is row 3. From rows 0 and 1 the target -1
            // is clamped to 0.
            if (grdTWND.Enabled)
            {
                // CurrentCell is first moved to the first selected row, so CurrentRow.Index
                // reflects the selection. At least one row must be selected for SelectedRows[0].
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                if (grdTWND.CurrentRow.Index % 2 == 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }
                else
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                }
                if (nGrdRowIdx <= 0)
                {
                    nGrdRowIdx = 0;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }
        private void GridRowMoveDown()
        {
            // Downward moves land on the first row of the next pair: from row 4 or 5 the target is
            // row 6.
            if (grdTWND.Enabled)
            {
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                if (grdTWND.CurrentRow.Index % 2 == 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                }
                else
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                }

                // The target is clamped to the last row: with 8 rows, moving down from row 6 gives
                // 8, which becomes 7.
                if (nGrdRowIdx >= grdTWND.RowCount - 1)
                {
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }
        #endregion

        #endregion
    }
}
