/*
 * Drives a grid in which each record of lstData fills two rows, at grid indexes entry*2 and
 * entry*2+1, and one blank pair after the last record acts as the new row, so entry = grid row / 2
 * throughout. DataToView, UpdateGridCurRowData, InsertGridNewRow and DeleteGridData fill, rewrite,
 * add and remove those pairs. The selection, scroll, wheel and resize handlers keep the selection
 * and the top visible row aligned to a pair. nGrdRowIdx carries the current grid row between
 * handlers. On closing, pending input is written through F15T_BLL, the list is reloaded, and
 * window geometry and flags are copied to ADX8Dlg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    /// <summary>区分子票（預り金）入力</summary>
    public partial class F15TWND : Form
    {
        /// <summary>項目見出し F6[貼付] Button押下</summary>
        private void OnTWNDF6()
        {
            // A function key acts only through the bar that is showing. Button.PerformClick raises
            // Click only when the button can be selected, so a disabled button makes the key do
            // nothing.
            if (pnFunctionBarDisp.Visible)
                btnF6Disp.PerformClick();
        }

        /// <summary>項目見出し F7[行挿入] Button押下</summary>
        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible)
                btnF7Disp.PerformClick();
        }

        /// <summary>項目見出し F8[行削除] Button押下</summary>
        private void OnTWNDF8()
        {
            if (pnFunctionBarDisp.Visible)
                btnF8Disp.PerformClick();
            else if (pnFunctionBarShift.Visible)
            {
                // Focus moves to the button before the click, so code run by the click sees this
                // button as the focused control.
                btnF8Shift.Focus();
                btnF8Shift.PerformClick();
            }
        }

        /// <summary>項目見出し F9[行移動] Button押下</summary>
        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible)
                btnF9Disp.PerformClick();
        }

        /// <summary>項目見出し F11[全行表示、取消、入力項目消去] Button押下</summary>
        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible)
                btnF11Disp.PerformClick();
            else if (pnFunctionBarInput.Visible)
            {
                // The flag is set before the click, so it is already true while the input bar's
                // F11 click runs.
                bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }

        /// <summary>項目見出し F12[閉じる] Button押下</summary>
        private void OnTWNDF12()
        {
            if (pnFunctionBarDisp.Visible)
                btnF12Disp.PerformClick();
            else if (pnFunctionBarInput.Visible)
            {
                // Focus moves to the input bar's F12 button first, as F8 does on the shift bar.
                btnF12Input.Focus();
                btnF12Input.PerformClick();
            }
        }

        /// <summary>グリッド フォーカス移動（先頭行移動）</summary>
        private void GridRowMoveUp()
        {
            if (grdTWND.Enabled)
            {
                // The current cell is first moved to the first selected row, so the step is
                // measured from the selection rather than from wherever the current cell was.
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                // Both parities land on the second row of the previous entry: index 4 gives 3 and
                // index 5 gives 3. From entry 0 the result -1 is clamped to 0.
                if (grdTWND.CurrentRow.Index % 2 == 0)
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                else
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                if (nGrdRowIdx <= 0) nGrdRowIdx = 0;
                // The SelectionChanged handler reads nGrdRowIdx and selects the whole pair around
                // it.
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }

        }

        /// <summary>グリッド フォーカス移動（末尾行移動）</summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled)
            {
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                // Both parities land on the first row of the next entry: index 2 gives 4 and index
                // 3 gives 4. At the bottom, with RowCount 6 and index 4, the result 6 is clamped
                // to 5, the last row.
                if (grdTWND.CurrentRow.Index % 2 == 0)
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                else
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                if (nGrdRowIdx >= grdTWND.RowCount - 1) nGrdRowIdx = grdTWND.RowCount - 1;
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }

        /// <summary>画面終了処理（初期値に設定する）</summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // These flags are set first, so they hold even when the close is cancelled below;
                // each cancelling path sets bClosed back to true.
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;

                // 入力項目が消去されていない場合
                if (this.pnInputFrame.Visible == true)
                {
                    // A visible input frame holds unsaved input. Yes saves it before the form
                    // closes, and No only clears bChangeTable.
                    DialogResult result = MessageBox.Show(this, "入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;

                        // The last combo item is not accepted as a value, so the close is
                        // cancelled until another item is set. Both returns still run the finally
                        // block.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            if (Combo0.Focused)
                            {
                                // When the combo itself has focus, input mode is applied again
                                // through Common.SetInputMode before returning.
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }

                        // Failed validation cancels the close the same way and leaves the form
                        // open with its input.
                        if (!CheckInputData())
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }


                        F15T objInputF15T = GetTInputData();
                        // nGrdRowIdx is a grid row, and halving it gives the entry, e.g. row 7 is
                        // entry 3. An entry equal to lstData.Count is the blank new row, so the
                        // input is inserted with a line number from GetNewLineNo(0, ...).
                        int nCurRow = nGrdRowIdx / 2;

                        // 最終行を選択している場合
                        if (nCurRow == lstData.Count)
                        {
                            objInputF15T.F15T_LineNo = GetNewLineNo(0, nCurRow);

                            // データ挿入
                            F15T_BLL.InsertData(objInputF15T);
                        }
                        else
                        {
                            // 上書きボタンにフォーカスがある場合
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                //  データ更新
                                objInputF15T.F15T_LineNo = lstData[nCurRow].F15T_LineNo;
                                // The update keeps the entry's existing line number, so the stored
                                // row is replaced in place. When the last focused button is
                                // neither F2 nor F7, nothing is saved on this path.
                                F15T_BLL.UpdateByLineNo(objInputF15T);
                            }

                            // 行挿入ボタンにフォーカスがある場合
                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                // nNewPosIdx picks the side of the insert: 0 calls GetNewLineNo
                                // with -1 and 1 calls it with 1. Any other value leaves the line
                                // number as GetTInputData set it.
                                if (nNewPosIdx == 0)
                                    objInputF15T.F15T_LineNo = GetNewLineNo(-1, nCurRow);
                                else if (nNewPosIdx == 1)
                                    objInputF15T.F15T_LineNo = GetNewLineNo(1, nCurRow);

                                // データ挿入
                                F15T_BLL.InsertData(objInputF15T);
                            }

                        }
                    }
                    else
                        ADX8Dlg.bChangeTable = false;
                }
                else
                {
                    // When nUtiwakeID is 15 the list is not reloaded, and the lstData already in
                    // memory is kept.
                    if (ADX8Dlg.nUtiwakeID != 15)
                        lstData = F15T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F15T");

                    if (lstData.Count > 0)
                        ADX8Dlg.bChangeTable = true;
                    else
                        ADX8Dlg.bChangeTable = false;

                    SortResetCheck();           ///区分子票入力ならば、行ソート状態をチェックして戻す
                }

                // Each path that reaches this point reloads again (except for nUtiwakeID 15), so
                // bChangeTable ends up based on the reloaded list, including any row saved above.
                if (ADX8Dlg.nUtiwakeID != 15)
                    lstData = F15T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F15T");

                if (lstData.Count > 0)
                    ADX8Dlg.bChangeTable = true;
                else
                    ADX8Dlg.bChangeTable = false;

                // The window's position, size and state are copied to ADX8Dlg fields.
                ADX8Dlg.nN010Top = this.Top;
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;

                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                // Runs on every exit, cancelled closes included. lstKUIT is indexed by nUtiwakeID
                // - 1, so ID 1 maps to element 0. KUIT_RecordNo becomes 1 when any record remains
                // and 0 otherwise.
                if (lstData.Count > 0)
                    ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = 1;
                else
                    ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = 0;
            }
        }

        /// <summary>タイマ処理（タイマ：0.25秒）</summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            // Each tick swaps the colour of the marked entry's two rows between normal and
            // highlight, making the entry blink. When nCopyOrMoveRow is -1, nothing changes.
            int nCurRow = grdTWND.CurrentRow.Index / 2;
            // While the cursor is on the marked entry itself, the blinking pauses and the rows
            // keep the colour left by the last tick.
            if (nCopyOrMoveRow != -1 && nCurRow != nCopyOrMoveRow)
            {
                if (bDoTimer)
                {
                    // bDoTimer holds the current phase: it is true after the highlight colour is
                    // painted and false after the normal colour is restored.
                    bDoTimer = false;
                    grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objNormalColor;
                    grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objNormalColor;
                }
                else
                {
                    bDoTimer = true;
                    grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objDoTimerColor;
                    grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objDoTimerColor;
                }

            }
        }

        /// <summary>グリッド ペイントイベント</summary>
        private void grdTWND_Paint(object sender, PaintEventArgs e)
        {
            // The custom header is drawn again on every paint of the grid.
            CreateGridHeader(e);
        }

        /// <summary>グリッド 行選択変更イベント</summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            // During a page jump, the target row comes from nJumpGrdRowIdx and the pair is not
            // selected again here.
            if (bUpDownPage)
                nGrdRowIdx = nJumpGrdRowIdx;

            // An entry index equal to lstData.Count is the blank new row, which gets the select
            // mask so that insert and move are blocked there.
            int nCurRow = nGrdRowIdx / 2;

            // SetSelectedRow extends the selection to both rows of the entry, whichever of the two
            // was hit.
            if (!bUpDownPage)
                SetSelectedRow(nGrdRowIdx);

            // 画面開いた時にデータ無しかつ「tag:7001」マスクする
            if (lstData.Count == 0)
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            else
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            // 「貼り付け」を選択してない時は
            if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け"))
            {
                // 最終行を選択している時、行挿入(F7)と行移動(F9)をマスクする。行削除は非対象
                if (nCurRow >= lstData.Count)
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                else
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }

            // グリッドにフォーカスが有る場合
            if (grdTWND.Focused)
            {
                // 「貼り付け」を選択している時はマスクのみ更行
                if (btnF5Disp.Text == "貼り付け")
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);

                // A 貼り付け (paste) caption on F5 or F6 marks a pending copy or move. With the grid
                // focused, copy or move mode is applied first, and the checks below then apply
                // select mode on the new row, or select-unmask mode on a data row when no paste is
                // pending.
                if (btnF6Disp.Text == "貼り付け")
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);

                // 最終行を選択している時
                if (nCurRow >= lstData.Count)
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                else if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け"))
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }

            // 移動
            if (bCopyOrMove)
            {
                // The blink timer runs only while a copy or move is pending. Otherwise it is
                // stopped and disabled, and the rows keep whatever colour the last tick left.
                Dotimer.Enabled = true;
                Dotimer.Start();
            }
            else
            {
                Dotimer.Stop();
                Dotimer.Enabled = false;
            }
        }

        /// <summary>グリッド 行選択</summary>
        private void SetSelectedRow(int nCurRow)
        {
            // Here nCurRow is a grid row index. It is clamped to 0..RowCount-2 so that its partner
            // row exists: with RowCount 6, index 5 becomes 4 and rows 4 and 5 are selected.
            if (nCurRow < 0) nCurRow = 0;
            if (nCurRow >= grdTWND.RowCount - 2) nCurRow = grdTWND.RowCount - 2;

            // An even index is an entry's first row and also selects the row below it. An odd
            // index also selects the row above it, e.g. 3 selects rows 3 and 2.
            if (nCurRow % 2 == 0)
            {
                grdTWND.Rows[nCurRow].Selected = true;
                grdTWND.Rows[nCurRow + 1].Selected = true;
            }
            else
            {
                grdTWND.Rows[nCurRow].Selected = true;
                grdTWND.Rows[nCurRow - 1].Selected = true;
            }
        }

        /// <summary>データ グリッド表示</summary>
        private void DataToView()
        {
            DataGridViewTextBoxCellEx objViewCell = new DataGridViewTextBoxCellEx();

            // Redraw is turned off for the fill and turned back on at the end, so the grid
            // repaints once.
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);

            // 複数行データー表示設定
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // 初期化
            DGVEnhancer.BeginInit(grdTWND);

            // No rows are added here, so the grid must already hold at least (lstData.Count + 1) *
            // 2 rows, the last pair being the new row. Entry 3, for example, fills rows 6 and 7.
            for (int i = 0; i < lstData.Count; i++)
            {
                // 一行目（名称、住所、支署、代表者、続柄、職業）

                grdTWND.Rows[i * 2].Cells[0].Value = lstData[i].F15T_Name;

                // The address cell spans columns 1 and 2 of the first row, so column 2 of that row
                // is never given a value.
                objViewCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[1];
                objViewCell.Value = lstData[i].F15T_Address;
                objViewCell.ColumnSpan = 2;

                grdTWND.Rows[i * 2].Cells[3].Value = lstData[i].F15T_Chief;
                grdTWND.Rows[i * 2].Cells[4].Value = lstData[i].F15T_Relate;
                grdTWND.Rows[i * 2].Cells[5].Value = lstData[i].F15T_Job;

                // 二行目（金額、源泉所得税、給与支払報告書、摘要、追加）

                grdTWND.Rows[i * 2 + 1].Cells[0].Value = lstData[i].F15T_Money != 0 ? string.Format("{0:N0}", lstData[i].F15T_Money) : string.Empty;
                // Amounts are shown with group separators, with zero as an empty cell, e.g.
                // 1234567 becomes 1,234,567. Each amount cell is right aligned in the fixed font.
                grdTWND.Rows[i * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[0].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
                // The totals are added onto their current values and are not reset here, so they
                // must be zero before a full fill or they double. The third amount, F15T_Worker,
                // is not totalled.
                nTotalMoney += lstData[i].F15T_Money;

                grdTWND.Rows[i * 2 + 1].Cells[1].Value = lstData[i].F15T_Stock != 0 ? string.Format("{0:N0}", lstData[i].F15T_Stock) : string.Empty;
                grdTWND.Rows[i * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
                nTotalStock += lstData[i].F15T_Stock;

                grdTWND.Rows[i * 2 + 1].Cells[2].Value = lstData[i].F15T_Worker != 0 ? string.Format("{0:N0}", lstData[i].F15T_Worker) : string.Empty;
                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

                grdTWND.Rows[i * 2 + 1].Cells[3].Value = lstData[i].F15T_TaxOffice;

                // The summary cell on the second row spans columns 4 and 5, matching the address
                // span on the first row.
                objViewCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[4];
                objViewCell.Value = lstData[i].F15T_Tekiyo;
                objViewCell.ColumnSpan = 2;
            }

            // The pair after the last record is cleared so that it serves as the new row.
            int nNewRow = lstData.Count;
            // 最終行「新規行」
            SetGridNewRow(nNewRow);

            // 終了
            DGVEnhancer.EndInit(grdTWND);

            DGVEnhancer.SetRedraw(grdTWND, true);
            objViewCell.Dispose();
        }

        /// <summary>最終行「新規行」</summary>
        private void SetGridNewRow(int nRowIdx)
        {
            DataGridViewTextBoxCellEx objViewCell = new DataGridViewTextBoxCellEx();

            // Both rows of the pair at nRowIdx * 2 must exist. They are cleared and given the same
            // spans, alignment and font as a filled pair, so data written into them later looks
            // like any other entry.
            grdTWND.Rows[nRowIdx * 2].Cells[0].Value = null;

            objViewCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[1];
            objViewCell.Value = null;
            objViewCell.ColumnSpan = 2;

            grdTWND.Rows[nRowIdx * 2].Cells[3].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[4].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[5].Value = null;

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Value = null;

            objViewCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2 + 1].Cells[4];
            objViewCell.Value = null;
            objViewCell.ColumnSpan = 2;

            objViewCell.Dispose();
        }

        /// <summary>グリッド マウスダブルクリックイベント</summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click is turned into an Enter key press sent to the focused control, so it
            // does what Enter does on the grid.
            SendKeys.Send("{ENTER}");
        }

        /// <summary>グリッド マウスクリックイベント（右クリックメニューのアクティブ設定）</summary>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // The clicked grid row becomes nGrdRowIdx before any menu decision is made. Clearing
            // the selection lets the SelectionChanged handler select the pair again from that
            // index.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();

            int nCurRow = nGrdRowIdx / 2;

            // 右クリック
            if (e.Button == MouseButtons.Right)
            {
                /// データなし
                if (lstData.Count == 0)
                    Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                /// データあり　＆　最終行以外
                else if (nCurRow < lstData.Count)
                {
                    // On a data row, everything is enabled first. The menu is then narrowed to
                    // copy or move mode when F5 or F6 shows the paste caption.
                    Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                    /// 「張り付け」選択
                    if (btnF5Disp.Text == "貼り付け")
                        Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    else if (btnF6Disp.Text == "貼り付け")
                        Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                }
                /// データあり　＆　最終行
                else
                {
                    // On the new row, a pending paste masks the whole menu; otherwise select mode
                    // applies.
                    if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                        Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    else
                        Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }

                // When F11 shows 元に戻す, SortResetMaskMode is applied after the mode chosen above.
                if (btnF11Disp.Text == "元に戻す")
                    Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);

                // The menu opens at the click point, in the grid's coordinates.
                cntxtGridRightMenu.Show(grdTWND, e.X, e.Y);
            }
        }

        /// <summary>グリッド スクロールイベント</summary>
        private void grdTWNDRowLine_Scroll(object sender, ScrollEventArgs e)
        {
            // Vertical scroll values are forced to even numbers, so the top visible row is an
            // entry's first row. An odd value moves on in the scroll direction: 4 to 5 becomes 6,
            // and 6 to 5 becomes 4.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (e.NewValue % 2 != 0)
                {
                    if (e.NewValue > e.OldValue)
                        e.NewValue++;
                    else
                        e.NewValue--;
                }
            }
            // If an odd row is still at the top, the grid steps back one row to the first row of
            // that pair.
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0)
                if (grdTWND.FirstDisplayedScrollingRowIndex > 0)
                    grdTWND.FirstDisplayedScrollingRowIndex--;
        }

        /// <summary>グリッド マウスホイールイベント</summary>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            // With one row or none, there is nothing to scroll.
            if (dgv.RowCount <= 1)
                return;

            // Each wheel event moves the grid one row, and upward only while the top row is above
            // 0. Marking the event handled stops the default wheel scroll.
            if (e.Delta > 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
                dgv.FirstDisplayedScrollingRowIndex--;
            else if (e.Delta < 0)
                dgv.FirstDisplayedScrollingRowIndex++;

            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>F15T Resizeイベント</summary>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // Resizing can leave an odd row at the top, so the grid moves back to the first row of
            // that pair.
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0)
                if (grdTWND.FirstDisplayedScrollingRowIndex > 0)
                    grdTWND.FirstDisplayedScrollingRowIndex--;

            // Columns 0 to 4 take 18, 18, 14, 20 and 15 percent using integer division, and column
            // 5 gets the rest, which absorbs the rounding. At width 999 the first five are 179,
            // 179, 139, 199 and 149, leaving 154.
            grdTWND.Columns[0].Width = grdTWND.Width * 18 / 100;
            grdTWND.Columns[1].Width = grdTWND.Width * 18 / 100;
            grdTWND.Columns[2].Width = grdTWND.Width * 14 / 100;
            grdTWND.Columns[3].Width = grdTWND.Width * 20 / 100;
            grdTWND.Columns[4].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[5].Width = grdTWND.Width
                                     - grdTWND.Columns[0].Width
                                     - grdTWND.Columns[1].Width
                                     - grdTWND.Columns[2].Width
                                     - grdTWND.Columns[3].Width
                                     - grdTWND.Columns[4].Width;

            // The input controls are resized after the column widths are set.
            InputControls_SizeChange();
        }

        /// <summary>貼付[ 気灯行] F6[貼付] Function</summary>
        private void GridPasteDataOfCopyRow(F15T objData, int nCurRow, int n014Result)
        {
            // n014Result 0 inserts before the target entry and 1 inserts after it. Any other value
            // leaves the line number 0 and inserts no rows.
            int nNewLineNo = 0;
            if (n014Result == 0)
                nNewLineNo = GetNewLineNo(-1, nCurRow);
            else if (n014Result == 1)
                nNewLineNo = GetNewLineNo(1, nCurRow);

            // At the first or last entry, the new number is used as it is. In between, nCurRow - 1
            // and nCurRow + 1 are valid indexes, and a number equal to the previous, current or
            // next entry's line number is replaced by 0.
            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
                objData.F15T_LineNo = nNewLineNo;
            else
            {
                if (nNewLineNo == lstData[nCurRow - 1].F15T_LineNo ||
                   nNewLineNo == lstData[nCurRow].F15T_LineNo ||
                   nNewLineNo == lstData[nCurRow + 1].F15T_LineNo)
                    objData.F15T_LineNo = 0;
                else
                    objData.F15T_LineNo = nNewLineNo;
            }

            if (n014Result == 0)
            {
                InsertGridNewRow(nCurRow);
                AddGrdNewRowData(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                InsertGridNewRow(nCurRow + 1);
                AddGrdNewRowData(objData, nCurRow + 1);
                // Inserting after the target puts the new entry two grid rows below the current
                // row, and nGrdRowIdx follows it there.
                nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
            }

            grdTWND.ClearSelection();
            // The handler is called directly to redo the masks and the pair selection. It never
            // reads its event args, so passing null is enough.
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>貼付[ 移動] F6[貼付] Function</summary>
        private void GridPasteDataOfMoveRow(F15T objData, int nCurRow, int n014Result)
        {
            // The line number comes from GetNewLineNo before any change to the grid, with -1 for
            // before and 1 for after, as in the copy case but without the clash check.
            if (n014Result == 0)
                objData.F15T_LineNo = GetNewLineNo(-1, nCurRow);
            else if (n014Result == 1)
                objData.F15T_LineNo = GetNewLineNo(1, nCurRow);

            // 上に移動
            if (nCurRow < nCopyOrMoveRow)
            {
                // Moving upward, the entry goes at nCurRow or just after it, and only the after
                // case moves nGrdRowIdx down a pair.
                if (n014Result == 0)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRowData(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRowData(objData, nCurRow + 1);

                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                }
            }
            // 下に移動
            if (nCurRow > nCopyOrMoveRow)
            {
                // Moving downward, the insert index is one lower than when moving upward: before
                // the target is nCurRow - 1, and after it is nCurRow. When nCurRow equals
                // nCopyOrMoveRow, neither branch inserts.
                if (n014Result == 0)
                {
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRowData(objData, nCurRow - 1);

                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRowData(objData, nCurRow);
                }

            }

            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>グリッド 選択行削除  F8[行削除] Function</summary>
        private void DeleteGridData(int nCurIdx)
        {
            // A negative entry index is clamped to 0, so entry 0 is removed instead.
            if (nCurIdx < 0)
                nCurIdx = 0;

            // The stored row is deleted unless the input bar's F11 button has focus or F7 was the
            // last focused button; in those cases only the grid pair is removed. lstData is not
            // changed here.
            if (!(btnF11Input.Focused || strLastFocusButton == btnF7Disp.Name))
                F15T_BLL.DeleteByLineNo(lstData[nCurIdx].F15T_KDAT_No, lstData[nCurIdx].F15T_KUIT_UtiwakeID, lstData[nCurIdx].F15T_LineNo);

            // Two RemoveAt calls at the same index remove both rows of the entry, because the
            // second row moves up after the first is removed. Mono deselects rows before it removes
            // them, and the SelectionChanged handler would select them again; it is off meanwhile.
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            for (int i = 0; i < 2; i++)
                grdTWND.Rows.RemoveAt(nCurIdx * 2);
            grdTWND.SelectionChanged += grdTWND_SelectionChanged;
        }

        /// <summary>入力コントロールに選択行のデータを設定する</summary>
        private void SetCurRowInputData(int nCurRow)
        {
            // 最終行選択 and 新規行
            if (nCurRow < lstData.Count)
            {
                // Each text field takes the stored value with trailing spaces trimmed, or null
                // when the value is empty. Focus goes to the first field.
                imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F15T_Name) ? null : lstData[nCurRow].F15T_Name.TrimEnd();
                imText0.Focus();
                imText1.Text = string.IsNullOrEmpty(lstData[nCurRow].F15T_Address) ? null : lstData[nCurRow].F15T_Address.TrimEnd();
                imText2.Text = string.IsNullOrEmpty(lstData[nCurRow].F15T_Chief) ? null : lstData[nCurRow].F15T_Chief.TrimEnd();

                // An empty relation selects item 0. A stored value that is not in the list is
                // added through Common.InsertOldCbxData, which rebinds the combo. The
                // second-to-last item is then selected, so the last item, which TWND_FormClosing
                // refuses, stays unselected.
                if (string.IsNullOrEmpty(lstData[nCurRow].F15T_Relate))
                    Combo0.SelectedIndex = 0;
                else
                {
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F15T_Relate);
                    if (Combo0.SelectedIndex == -1)
                    {
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxRelateID, lstData[nCurRow].F15T_Relate);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    // Both relation strings are set only when a value is stored, so an empty
                    // relation leaves them unchanged.
                    strCurrentCbxRelateData = lstData[nCurRow].F15T_Relate;
                    strLastCbxRelateData = lstData[nCurRow].F15T_Relate;
                }

                imText3.Text = string.IsNullOrEmpty(lstData[nCurRow].F15T_Job) ? null : lstData[nCurRow].F15T_Job.TrimEnd();
                // Amounts are shown with ToString, so zero appears as 0 here while the grid shows
                // it as blank.
                cTxtMoney.Text = lstData[nCurRow].F15T_Money.ToString();
                cTxtStock.Text = lstData[nCurRow].F15T_Stock.ToString();
                cTxtWorker.Text = lstData[nCurRow].F15T_Worker.ToString();
                imText4.Text = string.IsNullOrEmpty(lstData[nCurRow].F15T_TaxOffice) ? null : lstData[nCurRow].F15T_TaxOffice.TrimEnd();
                imText5.Text = string.IsNullOrEmpty(lstData[nCurRow].F15T_Tekiyo) ? null : lstData[nCurRow].F15T_Tekiyo.TrimEnd();
            }
            else
                // 初期化
                InitInputData();
        }

        /// <summary>グリッド(選択行)データ更新  F2[決定] Function</summary>
        private void UpdateGridCurRowData(F15T objF15T)
        {
            DataGridViewTextBoxCellEx objViewCell = new DataGridViewTextBoxCellEx();

            // 偶数セットする
            if (nGrdRowIdx % 2 == 1)
                nGrdRowIdx--;

            // nGrdRowIdx was first moved to the even first row of its pair, e.g. 7 becomes 6,
            // which is entry 3. Both rows of that pair are then rewritten.
            int nCurRow = nGrdRowIdx / 2;

            // The old amounts are removed from the totals before the new ones are added below. For
            // example, a total of 10,000 with the entry changing from 3,000 to 5,000 ends at
            // 12,000.
            nTotalMoney -= lstData[nCurRow].F15T_Money;
            nTotalStock -= lstData[nCurRow].F15T_Stock;

            grdTWND.Rows[nGrdRowIdx].Cells[0].Value = objF15T.F15T_Name;

            objViewCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[1];
            objViewCell.Value = objF15T.F15T_Address;
            objViewCell.ColumnSpan = 2;

            grdTWND.Rows[nGrdRowIdx].Cells[3].Value = objF15T.F15T_Chief;
            grdTWND.Rows[nGrdRowIdx].Cells[4].Value = objF15T.F15T_Relate;
            grdTWND.Rows[nGrdRowIdx].Cells[5].Value = objF15T.F15T_Job;

            grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = objF15T.F15T_Money != 0 ? string.Format("{0:N0}", objF15T.F15T_Money) : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = objF15T.F15T_Stock != 0 ? string.Format("{0:N0}", objF15T.F15T_Stock) : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = objF15T.F15T_Worker != 0 ? string.Format("{0:N0}", objF15T.F15T_Worker) : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = objF15T.F15T_TaxOffice;

            objViewCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[4];
            objViewCell.Value = objF15T.F15T_Tekiyo;
            objViewCell.ColumnSpan = 2;

            // 終了
            DGVEnhancer.EndInit(grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);
            objViewCell.Dispose();
            // The record replaces the list entry only after the grid is rewritten, and the totals
            // and their labels follow.
            lstData[nCurRow] = objF15T;

            nTotalMoney += objF15T.F15T_Money;
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            nTotalStock += objF15T.F15T_Stock;
            lblTotalStock.Text = string.Format("{0:N0}", nTotalStock);

            // 表示モードへ戻す
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }

        /// <summary>新規行挿入  F7[行挿入] Function</summary>
        private void InsertGridNewRow(int nNewRow)
        {
            // Inserting at lstData.Count appends two rows at the end of the grid, and they keep
            // the grid's default row height.
            if (nNewRow == lstData.Count)
            {
                for (int i = 0; i < 2; i++)
                    grdTWND.Rows.Add();
            }
            else
            {
                // Otherwise two rows are inserted at nNewRow * 2. For example, nNewRow 2 inserts
                // at row 4, and the old rows 4 and 5 move to 6 and 7.
                for (int i = 0; i < 2; i++)
                {
                    DataGridViewRow objRow = new DataGridViewRow();
                    // Inserted rows are given an explicit height of the system font's height plus
                    // 6 pixels.
                    objRow.Height = ADX8Dlg.objSysFont.Height + 6;
                    grdTWND.Rows.Insert(nNewRow * 2, objRow);
                }
            }

            // The pair at nNewRow * 2 is then cleared and styled as a new row.
            SetGridNewRow(nNewRow);
        }
    }
}
