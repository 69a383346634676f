/*
 * Handles the input panel and grid of the F04T entry screen and keeps the record list `lstData`,
 * the database rows written through `F04T_BLL`, and the grid `grdTWND` in step with each other.
 * The F12 confirm button first checks the combo boxes and the input. It then appends a record,
 * inserts one between existing rows (renumbering every row when line numbers collide), or updates
 * the current row. Which of these happens depends on `nGrdRowIdx` and on `strLastFocusButton`, the
 * display-mode button pressed last. `strLastFocusControl` tells the calculator handlers and the
 * key and mouse overrides which control receives results and focus, including when focus leaves
 * `txtMaxByteLengthSubTextBox`. Other handlers reload the data, page through the grid, run the
 * context-menu shortcut letters and cap the window size.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;
using PelteTo;
using AccOpt8DAL;
using AccOpt8BLL;


namespace AccOpt8Main
{
    public partial class F04TWND : Form
    {
        #region イベント

        /// <summary>
        /// F12:入力ボタンクリックイベント
        /// </summary>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            // Stays null until the input check passes, and is then filled from the input panel.
            F04T tInputTWND = null;

            // The last combo item is the placeholder for a new item. If it is still selected, the
            // user is warned and the N020 dialog opens for `Combo0` before anything is saved.
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                //新規項目を設定していない場合は警告表示し、
                //コンボボックスにフォーカスを戻してから次の処理へ進む
                DialogResult dlgEvent = MessageBox.Show(
                    this,
                    "コンボボックスに新規項目を設定してください。",
                    ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                // The warning has only an OK button. Both results lead to the dialog, so however
                // the box is dismissed, the user is taken to define the item.
                if (dlgEvent == DialogResult.OK || dlgEvent == DialogResult.Cancel)
                {
                    // The function bar is masked while the modal dialog is open and unmasked after
                    // it closes, so function keys do nothing in the meantime.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strCurrentCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strCurrentCbxKindData, 16);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                // If focus is still on a combo box, the save stops here and focus goes back to
                // `Combo0`. Otherwise the method goes on to the input check.
                if (ActiveControl is ComboBox)
                {
                    Combo0.Focus();
                    return;
                }
            }
            else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
            {
                //新規項目を設定していない場合は警告表示し、
                //コンボボックスにフォーカスを戻してから次の処理へ進む
                DialogResult dlgEvent = MessageBox.Show(
                    this,
                    "コンボボックスに新規項目を設定してください。",
                    ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                // Same flow for `Combo1`, using `nCbxRelateID`.
                if (dlgEvent == DialogResult.OK || dlgEvent == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    // `bR60301Format` picks the caption shown in the dialog for this combo.
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "相手先所在地（住所）", strCurrentCbxRelateData, 10);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strCurrentCbxRelateData, 10);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                // If a combo box still has focus, the save is abandoned and `Combo1` regains
                // focus.
                if (ActiveControl is ComboBox)
                {
                    Combo1.Focus();
                    return;
                }
            }
            //----------------------------------//
            // 入力チェック
            //----------------------------------//
            if(CheckInputData() == false) { return; }

            // The grid has one more row than `lstData` (see the F5 reload), so an index equal to
            // `lstData.Count` means the blank entry row at the bottom.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            //I入力パネルの入力値を取得
            tInputTWND = GetTInputData();

            // 行番号がリストカウント数と同じ場合は新規として追加する
            if (nGrdRowIdx == lstData.Count)
            {
                // Append case: the line number comes from `GetNewLineNo` with offset argument 0
                // for the position after the last record.
                tInputTWND.F04T_LineNo = GetNewLineNo(0, nGrdRowIdx);
            }
            else
            {
                //--- 行挿入モード ---//
                if (strLastFocusButton.Equals(btnF7Disp.Name))
                {
                    // `nNewPosIdx` chooses the side of the current row: 0 asks `GetNewLineNo` for
                    // a number before it (-1), and 1 asks for one after it (1).
                    if (nNewPosIdx == 0) { tInputTWND.F04T_LineNo = GetNewLineNo(-1, grdTWND.CurrentRow.Index); }
                    if (nNewPosIdx == 1) { tInputTWND.F04T_LineNo = GetNewLineNo(1, grdTWND.CurrentRow.Index); }

                    //以下条件か否かで挿入行のデータからの行かどうか判断する
                    //①挿入行のデータの行の前後両方に存在しない行番号であるか
                    //②数字が0であるか
                    if ((nGrdRowIdx != 0 && tInputTWND.F04T_LineNo == lstData[nGrdRowIdx-1].F04T_LineNo) || tInputTWND.F04T_LineNo == lstData[nGrdRowIdx].F04T_LineNo ||
                        tInputTWND.F04T_LineNo == 0)
                    {
                        // The number collides with the previous or the current row, or is 0, so it
                        // cannot sit between its neighbours. For example, rows numbered 100 and
                        // 101 leave no gap. The record is marked 0 and placed in the list now, and
                        // the 0 forces the renumbering below.
                        tInputTWND.F04T_LineNo = 0;
                        lstData.Insert(nGrdRowIdx, tInputTWND);
                    }

                    //以下の条件か否かで行番号振り直し処理をするか判断する
                    //①挿入行のデータ行の次にデータが入力されている
                    //②行目に挿入する　かつ　　初めの入力値が挿入行として入力されている
                    //③一行目に入力する
                    //④挿入行のデータを入力する事ができる
                    if ((nGrdRowIdx + 1 < lstData.Count  && lstData[nGrdRowIdx].F04T_LineNo == lstData[nGrdRowIdx + 1].F04T_LineNo) || 
                        (nGrdRowIdx == 0 && lstData[nGrdRowIdx].F04T_LineNo == 1) ||
                        (nGrdRowIdx != 0 && lstData[nGrdRowIdx].F04T_LineNo == lstData[nGrdRowIdx - 1].F04T_LineNo) ||
                        tInputTWND.F04T_LineNo == 0)
                    {
                        // When a collision is only found after the record was placed, it is
                        // inserted here instead. Either way it is in `lstData` exactly once before
                        // renumbering.
                        if (tInputTWND.F04T_LineNo != 0)
                        {
                            lstData.Insert(nGrdRowIdx, tInputTWND);
                        }
                        //行番号振り直し処理
                        F04T_BLL.DeleteData("F04T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        // All F04T rows for this `nKDATNo`/`nUtiwakeID` have just been deleted.
                        // They are written back in list order as 100, 200, 300…, so three records
                        // become 100, 200 and 300, which leaves gaps of 99 for later inserts. The
                        // delete has to run first, or the old rows would remain alongside the new
                        // ones.
                        for (int i = 0; i < lstData.Count; i++)
                        {
                            lstData[i].F04T_LineNo = (i + 1) * 100;
                            F04T_BLL.InsertData(lstData[i]);
                        }

                        // After renumbering, the list is reloaded from the database. `nUtiwakeID`
                        // 4 reads through `GetData`, and every other value reads through
                        // `GetDataByTableName` with table "F04T".
                        if (ADX8Dlg.nUtiwakeID != 4)
                        {
                            lstData = F04T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F04T");
                        }
                        else
                        {
                            lstData = F04T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else { F04T_BLL.InsertData(tInputTWND); }

                    // The insert path ends here. It adds the grid row, switches back to display
                    // mode and reselects, and it skips the append and correction steps below.
                    AddGrdNewRow(tInputTWND,nGrdRowIdx);
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND,lblF1,grbxTotalFrame);
                    grdTWND.ClearSelection();
                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, 1);
                    return;
                }

                // In the other cases, the edited record takes the line number of the row it
                // replaces, and `UpdateByLineNo` later uses that number as its key.
                tInputTWND.F04T_LineNo = lstData[nGrdRowIdx].F04T_LineNo;
            }


            // Append: the record is written to the database first and then shown in the grid.
            if (nGrdRowIdx == lstData.Count)
            {
                //DB挿入処理
                F04T_BLL.InsertData(tInputTWND);
                // The new record fills the grid row at `nGrdRowIdx`.
                AddGrdNewRow(tInputTWND,nGrdRowIdx);

                //次行に新規行を追加するかなのチェック
                if (!strLastFocusButton.Equals(btnF7Disp.Name))
                {
                    //次行が最終行
                    nGrdRowIdx++;
                    // For ordinary entry, the cursor moves to a fresh blank row and the panel is
                    // cleared so typing can continue. After F7, the screen returns to display mode
                    // instead.
                    InsertGridNewRow(nGrdRowIdx);
                    InitInputData();
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND,lblF1,grbxTotalFrame);
                }
            }
            else
            {
                //--- 行訂正モード ---//
                if (strLastFocusButton.Equals(btnF2Disp.Name))
                {
                    //更新
                    F04T_BLL.UpdateByLineNo(tInputTWND);
                    // Correction is written only when F2 was the display button pressed last. In
                    // any other case this branch changes nothing.
                    UpdateCurRowData(tInputTWND);
                }
            }

            // The insert-row flag is cleared after each confirmed entry.
            if (bInsertRow == true) { bInsertRow = false; }

            //アクティブ行変更
            grdTWND.ClearSelection();

            //画面の表示変更
            grdTWND_SelectionChanged(grdTWND, e);
            // The grid background and the input control sizes are reapplied after the grid
            // contents change.
            Common.SetGridBackground(grdTWND, 1);
            InputControls_SizeChange();
        }

        //集計画面用
        /// <summary>
        /// データを再取得するイベント
        /// </summary>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            //再現処理
            grdTWND.ClearSelection();
            // The total is reset before the reload, and the label at the end shows whatever
            // `nTotalValue` holds once `DataToView` has run.
            nTotalValue = 0;
            lstData.Clear();

            // `nUtiwakeID` 4 loads through `GetData`, and every other value loads by the table
            // name "F04T", the same split used after renumbering.
            if (ADX8Dlg.nUtiwakeID != 4)
            {
                lstData = F04T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F04T");
            }
            else
            {
                lstData = F04T_BLL.GetData(ADX8Dlg.nKDATNo, 4);
            }

            // One extra row is kept for the blank entry line, so 5 records give 6 grid rows.
            grdTWND.RowCount = lstData.Count + 1;
            DataToView();
            nGrdRowIdx = 0;
            // The indexer is [column, row]. Both are 0 here, which puts the cursor on the first
            // cell of the top row.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);
            // N0 adds thousands separators and drops decimals, so 1234567 displays as "1,234,567".
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }


        /// <summary>
        /// 電卓起動処理
        /// </summary>
        private void OpenCalculator()
        {
            // Holds the calculator's result text once OK is pressed.
            string strCalcResult = string.Empty;

            string strControlText = string.Empty;

            double dInputVal = 0;

            bool bCalcRet = false;
            //アクティブコントロール(数値の入ったコントロール)に電卓を設置
            global::Common.Calculator.CalcForm cal = new global::Common.Calculator.CalcForm();
            cal.StartPosition = FormStartPosition.Manual;

            // The calculator is placed near the right edge of the active control. Its height comes
            // from the main frame minus the function bar, the F1 label and the total frame.
            cal.Left = this.Location.X + this.ActiveControl.Right - 166;
            int nTmpTop = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height;
            cal.Top = nTmpTop + this.Location.Y - 188;


            //電卓画面表示前に入力されている値を入れておく、
            //電卓側ではキャンセル時に元の値に戻させるように
            if (ActiveControl is CurrencyTextBox || ActiveControl is FloatTextBox)
            {
                // The original text is kept so it can be restored if the calculated value turns
                // out too long. The number is sent to the calculator as its starting value.
                strControlText = this.ActiveControl.Text.ToString();
                dInputVal = Double.Parse(this.ActiveControl.Text.ToString());
            }

            // The value is 0 when the active control is neither a currency nor a float box.
            cal.strCalcInput = dInputVal.ToString();
            cal.bCheckInput = true;

            //計算結果の読み込み処理
            if (cal.ShowDialog() == DialogResult.OK)
            {
                bCalcRet = true;
                strCalcResult = cal.strCalcResult;

                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":
                        double dTmpCalResult = double.Parse(strCalcResult);
                        // The result is truncated toward zero: Floor for positive values and
                        // Ceiling otherwise, so 12.7 becomes 12 and -12.7 becomes -12.
                        if (dTmpCalResult > 0)
                        {
                            dTmpCalResult = Math.Floor(dTmpCalResult);
                        }
                        else
                        {
                            dTmpCalResult = Math.Ceiling(dTmpCalResult);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dTmpCalResult);
                        // The length limit counts the separators: "99,999,999,999" (14 characters)
                        // is kept, while "100,000,000,000" (15 characters) brings back the
                        // original text.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = strControlText;
                        }

                        break;
                    default:
                        break;
                }


            }

            // After a successful calculation, the caret is placed at the end of the text with
            // nothing selected.
            if (bCalcRet)
            {

                ((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);
                bCalcRet = false;
            }
        }

        /// <summary>
        /// F8:関数＆[＋]電卓ボタンクリックイベント
        /// </summary>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            // The shift function bar stays masked while the calculator is open. The mode switch at
            // the end reapplies the layout.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);

            string strCalcResult = string.Empty;

            global::Common.Calculator.CalcForm cal = new global::Common.Calculator.CalcForm();
            cal.StartPosition = FormStartPosition.Manual;

            // The calculator opens offset from the F8 button's position inside the form.
            cal.Location = new Point(this.Location.X + btnF8Shift.Location.X - 50, this.Location.Y + btnF8Shift.Location.Y + 100);

            //計算結果の読み込み処理
            if (cal.ShowDialog() == DialogResult.OK)
            {
                strCalcResult = cal.strCalcResult;

                // Focus is on the button at this point, so the target field comes from
                // `strLastFocusControl` rather than `ActiveControl`.
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        double dTmpCalResult = double.Parse(strCalcResult);
                        if (dTmpCalResult > 0)
                        {
                            dTmpCalResult = Math.Floor(dTmpCalResult);
                        }
                        else
                        {
                            dTmpCalResult = Math.Ceiling(dTmpCalResult);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dTmpCalResult);
                        // Here a result longer than 14 characters becomes "0" rather than the
                        // previous value.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }

                        break;
                }
            }

            // Focus returns to the field that was last active, searching all nested controls by
            // name.
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
            }

            // The visibility of the input panel decides whether the input layout or the display
            // layout is restored.
            if (pnInputFrame.Visible == true)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
        }

        /// <summary>
        /// 科目名を再取得するイベント
        /// </summary>
        private void mnu_INITCB20_Click(object sender, EventArgs e)
        {
            // Reloads through `OnTWNDF2`.
            OnTWNDF2();
        }

        /// <summary>
        /// 入力確定
        /// </summary>
        private void mnu_SAVE_Click(object sender, EventArgs e)
        {
            // The save menu item runs exactly the F12 confirm path.
            btnF12Input.PerformClick();
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        private void mnu_CANCEL_Click(object sender, EventArgs e)
        {
            // The flag is set before the click, so it is already true while the F11 handler runs.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }

        /// <summary>
        /// トリプルクリックで文字列を全選択状態にする
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Each mouse-up stops the reset timer and counts one more click. The third click
            // inside the window selects all the text and starts the count again.
            _timer.Stop();

            _clicks += 1;

            if (_clicks == 3) {
                ((MaxByteLengthTextBox)sender).SelectAll(); _clicks = 0; }

            if (_clicks < 3)
            {
                // Each click restarts a 500 ms window. If no click follows within it, the Tick
                // handler clears the count, so three slow clicks do not select all.
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick += (s, t) =>
                {
                    _timer.Stop();
                    _clicks = 0;
                };
            }
        }
        #endregion

        #region メソッド

        /// <summary>
		/// グリッドのキー入力規定処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // The page step is the number of fully visible rows minus one. For example, 11 visible
            // rows give a step of 10, and PageDown from row 3 goes to row 13, or to the last row
            // if that comes first.
            int nRows = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height) - 1;
            int NextIndex = Math.Min(grdTWND.RowCount - 1, (grdTWND.SelectedRows[0].Index + nRows));
            int PriorIndex = Math.Max(0, (grdTWND.SelectedRows[0].Index - nRows));

            switch (e.KeyCode)
            {
                // PageUp selects the row one step up, clamped at 0, and scrolls it to the top when
                // it is not fully visible.
                case Keys.Prior:
                    grdTWND.ClearSelection();
                    SetSelectedRow(PriorIndex);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];

                    if (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false)
                    { grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index; }
                    // Suppressing the key keeps the grid from applying its own paging on top of
                    // this move.
                    e.SuppressKeyPress = true;
                    break;

                // PageDown mirrors PageUp downward, clamped at the last row.
                case Keys.Next:
                    grdTWND.ClearSelection();
                    SetSelectedRow(NextIndex);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];

                    if (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false)
                    { grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index; }
                    e.SuppressKeyPress = true;
                    break;

                // Ctrl+Up acts like PageUp. A plain Up arrow is left to the grid's default one-row
                // move.
                case Keys.Up:
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(PriorIndex);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];

                        if (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false)
                        { grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index; }
                        e.SuppressKeyPress = true;
                    }
                    break;

                // Ctrl+Down acts like PageDown. A plain Down arrow is left to the grid.
                case Keys.Down:
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(NextIndex);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];

                        if (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false)
                        { grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index; }
                        e.SuppressKeyPress = true;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// F2/F7/F11ボタンの描画イベント
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // All three buttons share one drawing routine in `Common`.
            Common.ButtonPaint(e, (Button)sender);
        }
        #endregion


        // WndProcメソッドをオーバーライドする
        protected override void WndProc(ref Message m)
        {
            // Catches left-button presses in the client area, in the non-client area, and on child
            // controls, which the form sees through WM_PARENTNOTIFY carrying WM_LBUTTONDOWN.
            if (m.Msg == WM_LBUTTONDOWN ||
                m.Msg == WM_NCLBUTTONDOWN ||
                (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
            {
                // A press outside the sub text box while it has focus sends focus back to the
                // field named by `strLastFocusControl` and selects all of its text.
                if (!txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                {
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();

                        ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                    }
                }
            }

            // The message is always passed on, so the click itself still takes effect.
            base.WndProc(ref m);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys get special handling only while the sub text box has focus. Every other case
            // goes to the default processing.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    // Shift+Tab and Tab first move focus back to the last field. The base call
                    // then performs the tab move from there.
                    case Keys.Shift | Keys.Tab:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);

                    case Keys.Tab:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);

                    // Escape returns to the last field. If its text changed, the caret goes to the
                    // start; otherwise the whole text is selected. Returning true consumes the
                    // key.
                    case Keys.Escape:
                    case Keys.Shift | Keys.Escape:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();

                        if (bMaxByteLengthTextBoxIsChange == true)
                        {
                            ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                        }
                        else
                        {
                            ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                        }

                        return true;

                    // Enter returns focus to the last field. The caret is set in the field named
                    // by `strFocusBeforeLastFocusControl`, at the sub box's caret position. The
                    // key is consumed.
                    case Keys.Enter:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();

                        ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).
                            Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);

                        return true;

                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// キーダウン制御
        /// </summary>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Pressing the shortcut letter of a disabled menu item closes the menu instead of
            // leaving it open.
            switch (e.KeyCode)
            {
                case Keys.I:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_INITCB20.Enabled) { this.cntxtInputRightMenu.Close(); }
                    break;

                case Keys.O:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_Hoka.Enabled) { this.cntxtInputRightMenu.Close(); }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// キーダウン制御
        /// </summary>
        private void cntxtRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            // Same rule for the grid menu. Letters with empty cases get no extra handling here.
            switch (e.KeyCode)
            {
                case Keys.A:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_ADD.Enabled) { this.cntxtRightMenu.Close(); }
                    break;

                case Keys.B:
                    break;

                case Keys.C:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_COPY.Enabled) { this.cntxtRightMenu.Close(); }
                    break;

                case Keys.D:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_DELETE.Enabled) { this.cntxtRightMenu.Close(); }
                    break;

                case Keys.E:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_UPDATE.Enabled) { this.cntxtRightMenu.Close(); }
                    break;

                case Keys.F:
                    break;

                case Keys.G:
                    break;

                case Keys.H:
                    break;

                case Keys.I:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_INSERT.Enabled) { this.cntxtRightMenu.Close(); }
                    break;

                case Keys.M:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_MOVE.Enabled) { this.cntxtRightMenu.Close(); }
                    break;

                case Keys.N:
                    break;

                case Keys.O:
                    break;

                case Keys.P:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_PRINT.Enabled) { this.cntxtRightMenu.Close(); }
                    break;

                case Keys.Q:
                    break;

                case Keys.R:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_RESET.Enabled) { this.cntxtRightMenu.Close(); }
                    break;

                case Keys.S:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_SORT.Enabled) { this.cntxtRightMenu.Close(); }
                    break;

                case Keys.T:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_MINITOTAL.Enabled) { this.cntxtRightMenu.Close(); }
                    break;

                case Keys.U:
                    break;

                case Keys.V:
                    //使用できないコマンドはウィンドウを閉じる
                    if (!mnu_SET.Enabled) { this.cntxtRightMenu.Close(); }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// ウィンドウの最大サイズを作業領域の大きさにする
        /// </summary>
        private void TWND_Move(object sender, EventArgs e)
        {
            // On every move, the maximum size is set to the working area of the screen the form is
            // on, so the form cannot be maximised larger than that screen.
            MaximumSize = System.Windows.Forms.Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are released only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
