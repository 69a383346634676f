/*
 * Holds the event handlers of the F11T detail-entry form: saving a typed row, reloading the grid,
 * calculator input, grid paging keys, context-menu shortcuts and focus handling for the
 * max-byte-length text box. Saving runs through btnF12Input_Click, which reads the input panel,
 * gives the record a line number and writes it through F11T_BLL. It then keeps lstData, the
 * in-memory copy, in step with the grid. The grid always has one more row than lstData; the extra
 * last row is the blank row for new input, so a row index equal to lstData.Count means a new
 * record. Several handlers share strLastFocusControl and strLastFocusButton to learn which control
 * or button was active before the current action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.Define;
using System.Linq;
using System.Collections.Generic;
using Common.Calculator;
using System.Drawing.Drawing2D;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
namespace AccOpt8Main
{
    public partial class F11TWND : System.Windows.Forms.Form
    {
        #region 受信用イベント

        /// <summary>
        /// Saves the input panel. The row index and strLastFocusButton decide whether it appends,
        /// places a row before or after the current one, or updates the current row. Pressing Enter
        /// or the Save menu item leads here.
        /// </summary>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            AccOpt8DAL.F11T stF11T = null;

            #region 直接新規プルダウンを選択したときの対応
            // The last combo item is the placeholder for a new entry. If it is still selected, the
            // user is sent to the N020 dialog to define a real item before anything is saved.
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                //コンボボックスが新規(・・・・・)を選択した場合
                DialogResult drRET;
                drRET = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。"
                    , ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                if (drRET == DialogResult.OK || drRET == DialogResult.Cancel)
                {
                    // The function bar is masked while the modal N020 dialog is open and unmasked
                    // afterwards, so its buttons cannot fire during the dialog.
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strCurrentCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strCurrentCbxKindData, 16);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }

                // When focus is back on a combo box, the save is abandoned so the user can check
                // the newly set item first.
                if (this.ActiveControl is ComboBox)
                {
                    Combo0.Focus();
                    return;
                }
            }
            else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
            {
                //コンボボックスが新規(・・・・・)を選択した場合

                DialogResult drRET;
                // Same placeholder handling for the second combo box, using its own kind ID,
                // caption and current data with length 10 instead of 16.
                drRET = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。"
                    , ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                if (drRET == DialogResult.OK || drRET == DialogResult.Cancel)
                {

                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strCurrentCbxRelateData, 10);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strCurrentCbxRelateData, 10);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }

                if (this.ActiveControl is ComboBox)
                {
                    Combo1.Focus();
                    return;
                }
            }
            #endregion

            // CheckInputData must pass before any line number is assigned or anything is written.
            if (!CheckInputData())
            {
                return;
            }


            // The current grid row is taken before GetTInputData runs, and every later branch
            // compares it with lstData.Count.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            stF11T = GetTInputData();

            #region 新規登録・更新処理
            // Index equal to lstData.Count means the blank trailing row, so the record is new and
            // gets a line number for the end of the list.
            if (nGrdRowIdx == lstData.Count)
            {

                stF11T.F11T_LineNo = GetNewLineNo(0, nGrdRowIdx);
            }
            else
            {
                #region 編集処理
                // btnF7Disp as the last button means the add/move path. nNewPosIdx chooses whether
                // the new line number falls before (-1) or after (1) the current row.
                if (strLastFocusButton.Equals(btnF7Disp.Name))
                {
                    if (nNewPosIdx == 0)
                    {
                        stF11T.F11T_LineNo = GetNewLineNo(-1, grdTWND.CurrentRow.Index);
                    }
                    if (nNewPosIdx == 1)
                    {
                        stF11T.F11T_LineNo = GetNewLineNo(1, grdTWND.CurrentRow.Index);
                    }

                    // The new number is unusable if it equals the previous row's number, the
                    // current row's number, or zero. In that case it is set to 0 and the record is
                    // put into lstData at the current index.
                    if (((nGrdRowIdx != 0) && (stF11T.F11T_LineNo == lstData[nGrdRowIdx - 1].F11T_LineNo)) || ((stF11T.F11T_LineNo == lstData[nGrdRowIdx].F11T_LineNo)) || stF11T.F11T_LineNo == 0)
                    {
                        stF11T.F11T_LineNo = 0;
                        lstData.Insert(nGrdRowIdx, stF11T);
                    }

                    // stF11Ts refers to the same list object as lstData, so inserts through either
                    // name change the same list.
                    List<AccOpt8DAL.F11T> stF11Ts = lstData;

                    // 「09.追加」メニュー選択時、「10.移動」メニュー選択時。再度LineNoの再登録を行う。
                    // 新規追加時(直接Enterで登録時の振る舞いと統一する為)の項目はコネクタ行含め考慮しない。
                    if (((nGrdRowIdx + 1 < lstData.Count) && (stF11Ts[nGrdRowIdx].F11T_LineNo == stF11Ts[nGrdRowIdx + 1].F11T_LineNo)) ||
                        ((nGrdRowIdx == 0) && (stF11Ts[nGrdRowIdx].F11T_LineNo == 1)) ||
                        ((nGrdRowIdx != 0) && (stF11Ts[nGrdRowIdx].F11T_LineNo == stF11Ts[nGrdRowIdx - 1].F11T_LineNo)) ||
                        stF11T.F11T_LineNo == 0)
                    {
                        // A record set to 0 above is already in the list. Only a nonzero record
                        // that still clashes with a neighbour is inserted here, so it is never
                        // added twice.
                        if (stF11T.F11T_LineNo != 0)
                        {
                            stF11Ts.Insert(nGrdRowIdx, stF11T);
                        }
                        // Renumbering rewrites the whole table for this KDATNo and UtiwakeID:
                        // every row is deleted first, then each list entry is inserted again.
                        F11T_BLL.DeleteData("F11T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        for (int i = 0; i < stF11Ts.Count; i++)
                        {
                            // Line numbers become multiples of 100 in list order. For example,
                            // three rows get 100, 200 and 300, which leaves gaps for later inserts
                            // between rows.
                            stF11Ts[i].F11T_LineNo = (i + 1) * 100;
                            F11T_BLL.InsertData(stF11Ts[i]);
                        }

                        // The list is reloaded from storage so it reflects the rewritten line
                        // numbers. UtiwakeID 11 uses GetData, and the others read through the
                        // table name "F11T".
                        if (ADX8Dlg.nUtiwakeID == 11)
                        {
                            lstData = F11T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                        else
                        {
                            lstData = F11T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F11T");
                        }
                    }
                    else
                    {
                        // When the new number fits between its neighbours, only this one record is
                        // inserted and the others keep their numbers.
                        AccOpt8BLL.F11T_BLL.InsertData(stF11T);
                    }

                    // The add/move path then adds the grid row, returns to display mode and
                    // redraws the selection. It returns early, so the shared update code below
                    // does not run.
                    AddGrdNewRow(stF11T, nGrdRowIdx);

                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                        pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                    grdTWND.ClearSelection();
                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, 1);
                    return;
                }
                else
                {
                    // In a plain edit the record keeps the existing row's line number, so
                    // UpdateByLineNo below targets that same row.
                    stF11T.F11T_LineNo = lstData[nGrdRowIdx].F11T_LineNo;
                }
                #endregion
            }

            // Appending a new record at the blank trailing row.
            if (nGrdRowIdx == lstData.Count)
            {
                AccOpt8BLL.F11T_BLL.InsertData(stF11T);

                AddGrdNewRow(stF11T, nGrdRowIdx);

                // Outside the add/move path the cursor moves to a fresh blank row and clears the
                // inputs, so the user can keep entering rows. After add/move the form returns to
                // display mode instead.
                if (!strLastFocusButton.Equals(btnF7Disp.Name))
                {
                    nGrdRowIdx++;
                    InsertGridNewRow(nGrdRowIdx);
                    InitInputData();
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                        pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            else
            {
                // An existing row is written back only when btnF2Disp started the edit. Other
                // buttons reach this point without saving.
                if (strLastFocusButton.Equals(btnF2Disp.Name))
                {
                    AccOpt8BLL.F11T_BLL.UpdateByLineNo(stF11T);
                    UpdateCurRowData(stF11T);
                }
            }
            #endregion

            // bInsertRow is reset once a save has finished.
            if (bInsertRow)
            {
                bInsertRow = false;
            }

            // Clearing the selection before calling the selection-changed handler directly makes
            // the dependent controls refresh against an empty selection, and the grid is repainted
            // with a white background.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, 1); /* 背景色白で再描画 */

            // The input controls are resized last, after the grid and panels have changed.
            InputControls_SizeChange();
        }

        /// <summary>
        /// Reloads every F11T row for the current KDATNo and UtiwakeID and rebuilds the grid from
        /// it, then selects the top row.
        /// </summary>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            grdTWND.ClearSelection();

            // nTotalValue is zeroed before DataToView redraws the grid and is shown afterwards
            // with thousands separators, so a reload does not add to an older total.
            nTotalValue = 0;
            lstData.Clear();
            if (ADX8Dlg.nUtiwakeID == 11)
            {
                lstData = AccOpt8BLL.F11T_BLL.GetData(ADX8Dlg.nKDATNo, 11);
            }
            else
            {
                lstData = AccOpt8BLL.F11T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F11T");
            }
            // One extra row is added beyond the data for the blank input row.
            grdTWND.RowCount = lstData.Count + 1;

            DataToView();

            nGrdRowIdx = 0;
            // The DataGridView indexer takes column first, so this is column 0 of row 0.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];

            // The selection-changed handler is called directly with null event args.
            grdTWND_SelectionChanged(grdTWND, null);

            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// Opens CalcForm next to the focused control, seeded with that control's current number.
        /// For cTxtMoney it writes the result back as a whole number with thousands separators.
        /// </summary>
        private void OpenCalculator()
        {
            String strRET = string.Empty;
            String strResultPre = string.Empty;
            Double d = 0;
            bool bTextChanged = false;

            CalcForm frmCalc = new CalcForm();
            frmCalc.StartPosition = FormStartPosition.Manual;
            // The calculator is placed from the form location, the right edge of the active
            // control and the heights of the bottom panels, shifted by fixed pixel offsets.
            frmCalc.Left = this.Location.X + this.ActiveControl.Right - 166;
            frmCalc.Top = this.pnMainFrame.Height - this.pnFunctionBarDisp.Height - this.lblF1.Height - this.grbxTotalFrame.Height + this.Location.Y - 188;

            // Only currency and float text boxes give a starting value. Any other control opens
            // the calculator at 0.
            if ((this.ActiveControl is CurrencyTextBox) || (this.ActiveControl is FloatTextBox))
            {
                strResultPre = this.ActiveControl.Text.ToString();
                d = Double.Parse(this.ActiveControl.Text.ToString());
            }

            // The starting value is passed as text, and bCheckInput is set before the dialog is
            // shown.
            frmCalc.strCalcInput = d.ToString();
            frmCalc.bCheckInput = true;

            if (frmCalc.ShowDialog() == DialogResult.OK)
            {
                bTextChanged = true;

                strRET = frmCalc.strCalcResult;

                Double dd;
                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":
                        // The result is cut toward zero: 12.7 becomes 12 and -12.7 becomes -12, so
                        // negative amounts are not pushed one lower.
                        dd = Double.Parse(strRET); ;
                        if (dd > 0)
                            dd = Math.Floor(dd);
                        else
                            dd = Math.Ceiling(dd);
                        this.cTxtMoney.Text = string.Format("{0:N0}", dd);

                        // With separators, 99,999,999,999 is exactly 14 characters. A result such
                        // as 100,000,000,000 is 15 characters, so the text box goes back to its
                        // value from before the calculator opened.
                        if (this.cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = strResultPre;
                        }
                        break;
                }
            }

            // After a change, the caret is moved to the end of the text with nothing selected.
            // This relies on the active control being a TextBox.
            if (bTextChanged)
            {
                ((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);
                bTextChanged = false;
            }
        }

        /// <summary>
        /// Calculator opened from the shift function bar. It is placed near btnF8Shift and writes
        /// into the control named by strLastFocusControl rather than the active control.
        /// </summary>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            // The shift bar is masked here. Afterwards the input or display mode is set again,
            // which sets the bar state anew.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);
            String strRET = string.Empty;
            CalcForm frmCalc = new CalcForm();
            frmCalc.StartPosition = FormStartPosition.Manual;
            frmCalc.Location = new System.Drawing.Point(this.Location.X + btnF8Shift.Location.X - 50,
                this.Location.Y + btnF8Shift.Location.Y + 100);

            if (frmCalc.ShowDialog() == DialogResult.OK)
            {
                strRET = frmCalc.strCalcResult;

                // Only cTxtMoney takes a result. It is cut toward zero and formatted the same way
                // as in OpenCalculator.
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        Double dd = Double.Parse(strRET);
                        if (dd > 0)
                            dd = Math.Floor(dd);
                        else
                            dd = Math.Ceiling(dd);
                        this.cTxtMoney.Text = string.Format("{0:N0}", dd);

                        // Unlike OpenCalculator, a result longer than 14 characters here resets
                        // the amount to "0" instead of restoring the earlier text.
                        if (this.cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }
                        break;
                }
            }
            // Focus goes back to the control that had it before the calculator opened. The search
            // includes nested containers.
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
            }

            // The layout mode is chosen from whether the input frame is visible, so the calculator
            // leaves the form in the mode it found.
            if (pnInputFrame.Visible)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                    pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                    pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
        }

        #endregion

        /// <summary>
        /// "科目編集データを初期化"メニュー押下時の処理
        /// </summary>
        private void mnu_INITCB20_Click(object sender, EventArgs e)
        {
            // Runs the same action as the F2 function on this form.
            OnTWNDF2();
        }

        /// <summary>
        /// 登録"メニュー押下時の処理
        /// </summary>
        private void mnu_SAVE_Click(object sender, EventArgs e)
        {
            // The Save menu reuses the full btnF12Input_Click path, including the placeholder and
            // validation checks.
            btnF12Input.PerformClick();
        }

        /// <summary>
        /// "取消"メニュー押下時の処理
        /// </summary>
        private void mnu_CANCEL_Click(object sender, EventArgs e)
        {
            // The flag is set before the click so the F11 handler can tell a cancel from the menu
            // apart from an ordinary button press.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }

        // 「●●●(全角)文字まで入力できます」で、フォーカスがその入力テキストボックスにある時、ダブルクリックで編集可能な全選択する時は
        // 一律3回ダブルクリックした時に全選択するように致しました。(一般的なダブルワードの選択の限界であるスペースを飛ばせないダブルクリックの限界であるため。)
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Counts mouse-ups on a shared counter. On the third one the whole text is selected
            // and the count starts again.
            _timer.Stop();
            _clicks++;
            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                _clicks = 0;
            }
            if (_clicks < 3)
            {
                // After the first or second click a 500 ms timer restarts. If it fires before the
                // next click, the count goes back to zero, so three clicks only count when close
                // together.
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick += (s, t) => { _timer.Stop(); _clicks = 0; };
            }
        }

        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // 画面に表示できる行数 - 1。(表示できる行数が16でも行数は0から数えられるので、15が正しく処理できる数字になります)
            int num = (Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height) - 1);
            // グリッドの行数を超えないように、グリッドの最終行までのカウントを上限にする。
            int down = Math.Min(grdTWND.RowCount - 1, grdTWND.SelectedRows[0].Index + num);
            // グリッドの最上行より前の行にカウントを戻さないように、0下限にしています。
            int up = Math.Max(0, grdTWND.SelectedRows[0].Index - num);

            // Each key computes its target from the page size before it acts. SelectedRows[0] is
            // read, so a row must already be selected.
            switch (e.KeyCode)
            {
                // Page Upが押された時に特定行まで行く処理です。
                case Keys.PageUp:
                    // For example, with 16 fully visible rows num is 15, and from row 20 Page Up
                    // goes to row 5, never below row 0.
                    grdTWND.ClearSelection();
                    SetSelectedRow(up);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    // 選択行が完全に表示されていない場合はスクロールします。
                    if (!(Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index)))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    // The key press is suppressed so the grid does not also apply its own page
                    // movement after the custom one.
                    e.SuppressKeyPress = true;
                    break;
                // Page Downが押された時に特定行まで行く処理です。
                case Keys.PageDown:
                    // From row 20 with num 15, Page Down goes to row 35, capped at RowCount - 1,
                    // which is the blank input row.
                    grdTWND.ClearSelection();
                    SetSelectedRow(down);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    // 選択行が完全に表示されていない場合はスクロールします。
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    e.SuppressKeyPress = true;
                    break;
                // コントロールKeyと同時にUpが押された時に、Page Upと同じ行まで移動する処理です。
                case Keys.Up:
                    // Ctrl+Up repeats the Page Up jump. Plain Up falls through to the grid's
                    // normal one-row move.
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(up);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!(Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index)))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        e.SuppressKeyPress = true;
                    }
                    break;
                // コントロールKeyと同時にDownが押された時に、Page Downと同じ行まで移動する処理です。
                case Keys.Down:
                    // Ctrl+Down repeats the Page Down jump. Plain Down is left to the grid.
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(down);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!(Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index)))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }

        #region Buttonのpaintにハンドラを追加
        /// <summary>
        /// All button painting is done by Common.ButtonPaint.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, (Button)sender);
        }
        #endregion
        #region メッセージのオーバーライド
        /// <summary>
        /// メッセージのオーバーライド(フォーカスがテキストボックスにあるとき、枠以外をクリックした時に消えてしまうので、選択状態になるようにする)
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Runs for left clicks in the client area, in the non-client area, and left clicks on
            // child windows reported through WM_PARENTNOTIFY.
            if ((m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN)
              || (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
            { 
            // (最大バイト長コンボボックスの子テキストボックスの枠)以外のマウスの左クリックを押したとき
                if (!txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                {
                    // 最大バイト長コンボボックスの子テキストボックスにフォーカスがあるか
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        // 最大バイト長コンボボックスの子テキストボックスに入力する前にあったテキストボックスにフォーカスを合わせる
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        // メソッドの仕様上、キャスト必須(アクセスを変えてしまうと関数の出来が変わってくるのでキャストでしのいでいます。)
                        ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                    }
                }
            }
            // The message is always passed on, so the click still reaches its target after focus
            // has been moved.
            base.WndProc(ref m);
        }
        #endregion

        #region キー入力をスルーしちゃうので
        /// <summary>
        /// キー入力をスルーしちゃうのでオーバーライド(最大バイト長コンボボックスの子テキストボックスでのキー入力を処理するため)
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // テキストボックスがフォーカスを受け取っているか
            if ((txtMaxByteLengthSubTextBox.Focused))
            {
                // Key values are combined flags. LButton (1) with Back (8) makes 9, the value of
                // Tab, so the first case is Shift+Tab.
                switch (keyData)
                {
                    // Shift+TabKeyを押した時
                    case Keys.LButton | Keys.Back | Keys.Shift:
                        // 最大バイト長コンボボックスの子テキストボックスに入力する前にあったテキストボックスにフォーカスを合わせる
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        // Focus moves back first, then the Tab is handled normally, so moving to
                        // the next or previous control starts from the original text box.
                        return base.ProcessCmdKey(ref msg, keyData);
                    // TabKeyを押した時    
                    case Keys.Tab:
                        // 最大バイト長コンボボックスの子テキストボックスに入力する前にあったテキストボックスにフォーカスを合わせる
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    // EscapeKeyまたはShift+EscapeKeyを押した時      
                    case Keys.Escape:
                    // LButton, RButton, Back and ShiftKey add up to 1+2+8+16 = 27, the value of
                    // Escape, so this case is Shift+Escape.
                    case Keys.LButton | Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Shift:
                        // 最大バイト長コンボボックスの子テキストボックスに入力する前にあったテキストボックスにフォーカスを合わせる
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        // If the sub text box changed the text, the caret goes to the start.
                        // Otherwise the whole text is selected again.
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            // メソッドの仕様上、キャスト必須(アクセスを変えてしまうと関数の出来が変わってくるのでキャストでしのいでいます。)
                            ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                        }
                        else
                        {
                            // メソッドの仕様上、キャスト必須(アクセスを変えてしまうと関数の出来が変わってくるのでキャストでしのいでいます。)
                            ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                        }
                        // Returning true marks Escape as handled, so the form does not act on it
                        // further.
                        return true;
                    // EnterKeyを押した時    
                    case Keys.Enter:
                        // 最大バイト長コンボボックスの子テキストボックスに入力する前にあったテキストボックスにフォーカスを合わせる
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        // メソッドの仕様上、キャスト必須(アクセスを変えてしまうと関数の出来が変わってくるのでキャストでしのいでいます。)
                        ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(
                            txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        // The caret in the parent box is set from the sub text box's
                        // SelectionStart. Enter is then reported as handled so it causes no other
                        // action.
                        return true;
                    default:
                        // All other keys behave normally while the sub text box has focus.
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            // When the sub text box does not have focus, key handling is unchanged.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region キー入力に対してメニューの処理

        /// <summary>
        /// 編集右クリックメニューのキーイベント
        /// </summary>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // メニューが開いている状態でキーコードに対応した文字が押されたときの処理
            switch (e.KeyCode)
            {
                // Iキーが入力されたときの処理
                case Keys.I:
                    // If the shortcut letter points to a disabled item, the menu is closed instead
                    // of staying open with nothing run.
                    if (!mnu_INITCB20.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                // Oキーが入力されたときの処理
                case Keys.O:
                    if (!mnu_Hoka.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
            }
        }

        /// <summary>
        ///  ショートカット右クリックメニューのキーイベント
        /// </summary>
        private void cntxtRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // メニューが開いている状態でキーコードに対応した文字が押されたときの処理
            switch (e.KeyCode)
            {
                // Aキーが入力されたとき（追加）の処理
                case Keys.A:
                    // Each letter matches one menu item. A letter for a disabled item closes the
                    // menu, and letters for enabled items are left to the menu itself.
                    if (!mnu_ADD.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                // Cキーが入力されたとき（複写ボタン）の処理
                case Keys.C:
                    if (!mnu_COPY.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                // Dキーが入力されたとき（削除ボタン）の処理
                case Keys.D:
                    if (!mnu_DELETE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                // Eキーが入力されたとき（編集ボタン）の処理
                case Keys.E:
                    if (!mnu_UPDATE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                // Iキーが入力されたとき（挿入ボタン）の処理
                case Keys.I:
                    if (!mnu_INSERT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                // Mキーが入力されたとき（移動ボタン）の処理
                case Keys.M:
                    if (!mnu_MOVE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                // Pキーが入力されたとき（印刷プレビューボタン）の処理
                case Keys.P:
                    if (!mnu_PRINT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                // Rキーが入力されたとき（初期化ボタン）の処理
                case Keys.R:
                    if (!mnu_RESET.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                // Sキーが入力されたとき（整列ボタン）の処理
                case Keys.S:
                    if (!mnu_SORT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                // Tキーが入力されたとき（項目別小計ボタン）の処理
                case Keys.T:
                    if (!mnu_MINITOTAL.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                // Vキーが入力されたとき（貼付ボタン）の処理
                case Keys.V:
                    if (!mnu_SET.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 最大サイズを表示中の画面の作業領域に合わせる処理
        /// </summary>
        private void TWND_Move(object sender, EventArgs e)
        {
            // Screen.FromHandle picks the monitor the form is mostly on, so after a move the
            // maximum size follows that monitor's working area, excluding the taskbar.
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
