/*
 * Shows and edits a list of F13T records in a grid where each record takes two grid rows, i*2 and
 * i*2+1, and a blank pair after the last record is the slot for a new one. A grid row index
 * becomes a list index by dividing by 2, via nGrdRowIdx. DataToView and SetGridNewRow fill the row
 * pairs from lstF13TData, and the selection, click, scroll, wheel and resize handlers keep both
 * rows of a pair selected and an even row at the top. SelectionChanged and the right-click handler
 * mask the function bar and context menu by list size, by the current position and by whether the
 * F5 or F6 button shows 貼り付け. Dotimer blinks the source pair of a pending copy or move, the paste
 * helpers pick a line number with GetNewLineNo before inserting rows, and FormClosing can save
 * unsaved input, reloads the list and stores the window geometry in ADX8Dlg.
 */
using System;
using System.Windows.Forms;
using AccOpt8Main.Define;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Properties;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F13TWND : Form
    {
        #region　フォームイベント
        /// <summary>フォーム終了時</summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // bClosed starts false and is set back to true on every path that cancels the
                // close, so ADX8Dlg can tell a cancelled close from a finished one.
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;

                // A visible input panel means a record is still being edited, so the user is asked
                // whether to save it before the form closes.
                if (pnInputFrame.Visible)
                {
                    DialogResult dr = MessageBox.Show(this, "入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;

                        // The last combo item is treated as unset and can't be saved. The close is
                        // cancelled and the method returns at once, with no save and no stored
                        // window geometry, though the finally block still runs.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;

                            // Input mode is only restored when the combo still holds focus;
                            // in either case nothing is saved while the close is cancelled.
                            if (Combo0.Focused)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }
                        else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;

                            if (Combo1.Focused)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }

                        // A failed CheckInputData also cancels the close; only valid input reaches
                        // the save below.
                        if (!CheckInputData())
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            F13T InputData = GetTInputData();
                            // The grid row index divided by 2 gives the record index. For example
                            // grid row 7 gives 7 / 2 = 3, the fourth record.
                            var nCurRow = nGrdRowIdx / 2;

                            // An index equal to the list count is the blank new-record pair after
                            // the last record, so the input is inserted as a new record.
                            if (nCurRow == lstF13TData.Count)
                            {
                                InputData.F13T_LineNo = GetNewLineNo(0, nCurRow);
                                F13T_BLL.InsertData(InputData);
                            }
                            else
                            {
                                // For an existing row, the button last focused decides the action:
                                // F2 overwrites the record under its current line number, and F7
                                // inserts a new record before it (nNewPosIdx 0) or after it
                                // (nNewPosIdx 1).
                                if (strLastFocusButton == btnF2Disp.Name)
                                {
                                    InputData.F13T_LineNo = lstF13TData[nCurRow].F13T_LineNo;
                                    F13T_BLL.UpdateByLineNo(InputData);
                                }
                                if (strLastFocusButton == btnF7Disp.Name)
                                {
                                    if (nNewPosIdx == 0)
                                    {
                                        InputData.F13T_LineNo = GetNewLineNo(-1, nCurRow);

                                    }
                                    else if (nNewPosIdx == 1)
                                    {
                                        InputData.F13T_LineNo = GetNewLineNo(+1, nCurRow);
                                    }
                                    F13T_BLL.InsertData(InputData);
                                }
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
                    // When nUtiwakeID is 13 the list is not reloaded and the in-memory list is
                    // used as it is.
                    if (ADX8Dlg.nUtiwakeID != 13)
                    {
                        lstF13TData = F13T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F13T");
                    }

                    // bChangeTable reports to ADX8Dlg whether any records remain.
                    ADX8Dlg.bChangeTable = lstF13TData.Count > 0 ? true : false;

                    SortResetCheck();
                }

                // This reload runs on every path that gets this far, including after a save above,
                // so the count used below and in finally reflects the stored data.
                if (ADX8Dlg.nUtiwakeID != 13)
                {
                    lstF13TData = F13T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F13T");
                }

                ADX8Dlg.bChangeTable = lstF13TData.Count > 0 ? true : false;

                // Position, size and window state are kept in ADX8Dlg so the form can be reopened
                // with the same layout.
                ADX8Dlg.nN010Top = Top;
                ADX8Dlg.nN010Left = Left;
                ADX8Dlg.nN010Width = Width;
                ADX8Dlg.nN010Height = Height;
                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                // This runs even when the close was cancelled with an early return. It marks the
                // entry at nUtiwakeID - 1 in lstKUIT as holding records (1) or empty (0).
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstF13TData.Count > 0 ? 1 : 0;
            }

        }

        /// <summary>DataGridView選択行の色を変更するタイマー</summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            // Works with record indexes, not grid rows, so the blink stops as soon as the cursor
            // is anywhere on the source record's pair.
            var nCurRow = grdTWND.CurrentRow.Index / 2;
            // nCopyOrMoveRow is -1 when no copy or move is pending. While the cursor is on the
            // source record itself, the colors are left as they are.
            if (nCopyOrMoveRow != -1 && nCurRow != nCopyOrMoveRow)
            {
                // bDoTimer holds the current phase. Each tick swaps both rows of the pair between
                // the normal color and the blink color.
                if (bDoTimer)
                {
                    bDoTimer = false;
                    grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = UtiwakeSho_Define.objNormalColor;
                    grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = UtiwakeSho_Define.objNormalColor;
                }
                else
                {
                    bDoTimer = true;
                    grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = UtiwakeSho_Define.objDoTimerColor;
                    grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = UtiwakeSho_Define.objDoTimerColor;
                }
            }
        }

        #endregion

        #region DataGridViewイベント
        /// <summary>DataGridView描画時</summary>
        private void grdTWND_Paint(object sender, PaintEventArgs e)
        {
            CreateGridHeader(e);
        }

        /// <summary>Grid行選択時</summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            // During a page jump the target row comes from nJumpGrdRowIdx, and the row pair is not
            // selected again here.
            if (bUpDownPage)
            {
                nGrdRowIdx = nJumpGrdRowIdx;
            }

            var nCurRow = nGrdRowIdx / 2;
            if (!bUpDownPage)
            {
                SetSelectedRow(nGrdRowIdx);
            }
            // The masks below are applied one after another, so a later call overrides an earlier
            // one. The order of these checks decides the final state of the function bar.
            if (lstF13TData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }
            // Outside paste mode, the blank new-record pair gets the select mask, because no
            // record is there yet.
            if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
            {
                if (nCurRow >= lstF13TData.Count)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
                else
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                }
            }
            // The grid-focused masks are applied last: the copy or move paste masks, then the
            // select mask on the new-record pair, or SelectUnMaskMode on a record when no paste is
            // pending.
            if (grdTWND.Focused)
            {
                if (btnF5Disp.Text == "貼り付け")
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                }
                if (btnF6Disp.Text == "貼り付け")
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                }
                if (nCurRow >= lstF13TData.Count)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
                else
                {
                    if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
                    {
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                    }
                }
            }

            // The blink timer runs only while a copy or move is pending, and it stops otherwise so
            // the source rows no longer change color.
            if (bCopyOrMove)
            {
                Dotimer.Enabled = true;
                Dotimer.Start();
            }
            else
            {
                Dotimer.Stop();
                Dotimer.Enabled = false;
            }
        }

        /// <summary>Gridの行を選択する処理</summary>
        private void SetSelectedRow(int nCurRow)
        {
            // The index is clamped to 0..RowCount-2 so both rows of the last pair exist. With 10
            // rows, 9 becomes 8 and rows 8 and 9 are selected.
            if (nCurRow < 0)
            {
                nCurRow = 0;
            }
            if (nCurRow >= grdTWND.RowCount - 2)
            {
                nCurRow = grdTWND.RowCount - 2;
            }
            // An even index is the top row of a pair, so the row below it is selected too. An odd
            // index is the bottom row, so the row above is selected: 7 selects 7 and 6.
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

        /// <summary>DataGridView行追加用メソッド</summary>
        private void DataToView()
        {
            // The grid must already hold at least lstF13TData.Count + 1 row pairs; this method
            // only writes into existing rows and adds none.
            DataGridViewTextBoxCellEx cellEx = new DataGridViewTextBoxCellEx();
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            // Redraw stays off until the end so the grid is not repainted for each cell set.
            DGVEnhancer.SetRedraw(grdTWND, false);
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            DGVEnhancer.BeginInit(grdTWND);
            for (int i = 0; i < lstF13TData.Count; i++)
            {
                // Top row layout: column 0 shows a check image when F13T_LastIndex is set, column
                // 1 the kind, columns 2 and 3 the name as one spanned cell, column 4 the relation
                // and column 5 the address.
                if (lstF13TData[i].F13T_LastIndex)
                {
                    DataGridViewImageCell objImgCell = new DataGridViewImageCell();
                    objImgCell.Value = Resources.check;
                    Common.SetGridCell(grdTWND.Rows[i * 2], 0, objImgCell);
                }
                else
                {
                    DataGridViewTextBoxCell objCell = new DataGridViewTextBoxCell();
                    objCell.Value = null;
                    Common.SetGridCell(grdTWND.Rows[i * 2], 0, objCell);
                }
                grdTWND.Rows[i * 2].Cells[1].Value = lstF13TData[i].F13T_Kind;
                grdTWND.Rows[i * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                cellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[2];
                cellEx.Value = lstF13TData[i].F13T_Name;
                cellEx.ColumnSpan = 2;
                cellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[i * 2].Cells[5].Value = lstF13TData[i].F13T_Address;
                grdTWND.Rows[i * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[i * 2].Cells[4].Value = lstF13TData[i].F13T_Relate;
                grdTWND.Rows[i * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // Bottom row layout: columns 0 and 1 the amount as one spanned cell, column 2 the
                // interest, column 3 the rate, columns 4 and 5 the Tanpo text as one spanned cell.
                cellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[0];
                // A zero amount is shown blank, not as 0. Non-zero amounts get thousands
                // separators, so 1234567 becomes 1,234,567.
                if (lstF13TData[i].F13T_Money != 0)
                {
                    cellEx.Value = string.Format("{0:N0}", lstF13TData[i].F13T_Money);
                }
                else
                {
                    cellEx.Value = string.Empty;
                }
                cellEx.ColumnSpan = 2;
                cellEx.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                cellEx.Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                // The totals are added to and not reset here, so they equal the list sums only if
                // the caller zeroed them beforehand.
                nTotalMoney += lstF13TData[i].F13T_Money;

                if (lstF13TData[i].F13T_Interst != 0)
                {
                    grdTWND.Rows[i * 2 + 1].Cells[2].Value = string.Format("{0:N0}", lstF13TData[i].F13T_Interst);
                }
                else
                {
                    grdTWND.Rows[i * 2 + 1].Cells[2].Value = string.Empty;
                }

                nTotalInterest += lstF13TData[i].F13T_Interst;

                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                // The rate is shown with three decimals, so 1.5 becomes 1.500; a rate of exactly 0
                // is shown blank.
                if (lstF13TData[i].F13T_Rate != 0.0d)
                {
                    grdTWND.Rows[i * 2 + 1].Cells[3].Value = string.Format("{0:N3}", lstF13TData[i].F13T_Rate);
                }
                else
                {
                    grdTWND.Rows[i * 2 + 1].Cells[3].Value = string.Empty;
                }
                grdTWND.Rows[i * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[3].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);

                cellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[4];

                cellEx.Value = lstF13TData[i].F13T_Tanpo;
                cellEx.ColumnSpan = 2;
                cellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            // The pair right after the last record is cleared to form the blank new-record slot.
            int nCurRow = lstF13TData.Count;
            SetGridNewRow(nCurRow);

            DGVEnhancer.EndInit(grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);

            cellEx.Dispose();
        }

        /// <summary>新規行追加用メソッド</summary>
        private void SetGridNewRow(int nRowIdx)
        {
            // Uses the same cell layout and column spans as DataToView, with every value null. The
            // rows at nRowIdx*2 and nRowIdx*2+1 must already exist.
            DataGridViewTextBoxCellEx cellEx = new DataGridViewTextBoxCellEx();
            DataGridViewTextBoxCell objCell = new DataGridViewTextBoxCell();

            objCell.Value = null;
            Common.SetGridCell(grdTWND.Rows[nRowIdx * 2], 0, objCell);
            grdTWND.Rows[nRowIdx * 2].Cells[1].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[2];
            cellEx.Value = null;
            cellEx.ColumnSpan = 2;
            cellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nRowIdx * 2].Cells[4].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nRowIdx * 2].Cells[5].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            cellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2 + 1].Cells[0];
            cellEx.Value = null;
            cellEx.ColumnSpan = 2;
            cellEx.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellEx.Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9);
            cellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2 + 1].Cells[4];
            cellEx.Value = null;
            cellEx.ColumnSpan = 2;
            cellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            cellEx.Dispose();
        }

        /// <summary>グリッド行ダブルクリック</summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking a row has the same effect as pressing Enter, since it is passed on
            // to the grid's Enter key handling.
            SendKeys.Send("{ENTER}");
        }

        /// <summary>グリッド右クリック（フォーカスセルに合わせて右クリックメニューの使用の可、不可を変更）</summary>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // The clicked row is stored as the current grid row before the menu masks are chosen,
            // so later menu commands act on it.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();
            int nCurRow = nGrdRowIdx / 2;

            if (e.Button == MouseButtons.Right)
            {
                // As in SelectionChanged, later masks override earlier ones. On a record the paste
                // masks override SelectUnMaskMode; on the new-record pair everything is masked
                // while a paste is pending.
                if (lstF13TData.Count == 0)
                {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else
                {
                    if (nCurRow < lstF13TData.Count)
                    {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                        if (btnF5Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                        }
                        else if (btnF6Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                        }
                    }
                    else
                    {
                        if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                        }
                        else { Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode); }
                    }
                }

                // When F11 shows 元に戻す, SortResetMaskMode is applied last, over whatever mask was
                // set above.
                if (btnF11Disp.Text == "元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                cntxtGridRightMenu.Show(grdTWND, e.X, e.Y);
            }
        }

        /// <summary>Gridのスクロールを偶数にする処理</summary>
        private void grdTWNDRowLine_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // An odd scroll position is pushed one further in the scroll direction, so an even
                // row, the top of a pair, stays first: 4 to 5 becomes 6, and 6 to 5 becomes 4.
                if (e.NewValue % 2 != 0)
                {
                    if (e.NewValue > e.OldValue)
                    {
                        e.NewValue += 1;
                    }
                    else
                    {
                        e.NewValue -= 1;
                    }
                }
            }
            // As a second guard, an odd first displayed row is moved up one, unless it is already
            // row 0.
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                grdTWND.FirstDisplayedScrollingRowIndex--;
            }
        }

        /// <summary>grdTWNDのマウスホイールをスクロールしたとき</summary>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // With one row or none there is nothing to scroll.
            if (((DataGridView)sender).RowCount <= 1)
            {
                return;
            }
            // Each wheel notch moves the view by one grid row, up only while not already at the
            // top. Marking the event handled below stops the grid's own wheel scrolling.
            if (e.Delta > 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex -= 1;
            }
            else if (e.Delta < 0)
            {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex += 1;
            }

            ((HandledMouseEventArgs)e).Handled = true;
        }
        #endregion

        /// <summary>画面サイズ変更時</summary>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // Resizing can leave an odd row at the top, so it is moved back to the top of its
            // pair.
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                grdTWND.FirstDisplayedScrollingRowIndex--;
            }

            // Columns 0 to 4 take 5, 10, 15, 15 and 20 percent of the grid width, and column 5
            // takes the rest, including what integer division drops. At width 999 the widths are
            // 49, 99, 149, 149 and 199, leaving 354 for column 5.
            grdTWND.Columns[0].Width = grdTWND.Width * 5 / 100;
            grdTWND.Columns[1].Width = grdTWND.Width * 10 / 100;
            grdTWND.Columns[2].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[3].Width = grdTWND.Width * 15 / 100;
            grdTWND.Columns[4].Width = grdTWND.Width * 20 / 100;
            grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width
                                                     - grdTWND.Columns[1].Width
                                                     - grdTWND.Columns[2].Width
                                                     - grdTWND.Columns[3].Width
                                                     - grdTWND.Columns[4].Width;
            InputControls_SizeChange();
        }

        #region Gridデータ元制御処理
        /// <summary>ペースト処理（コピー行の場合）</summary>
        private void GridPasteDataOfCopyRow(F13T objData, int nCurRow, int n014Result)
        {
            // データのLineNo設定
            int nLineNo = 0;
            // n014Result 0 pastes before the target record and 1 pastes after it. Any other value
            // leaves nLineNo at 0 and inserts no row.
            if (n014Result == 0)
            {
                nLineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nLineNo = GetNewLineNo(+1, nCurRow);
            }

            // At the first or last record the computed line number is kept as is. This branch also
            // keeps the neighbor checks below from reading past either end of the list.
            if (nCurRow == 0 || nCurRow == lstF13TData.Count - 1)
            {
                objData.F13T_LineNo = nLineNo;
            }
            else if (nLineNo == lstF13TData[nCurRow - 1].F13T_LineNo ||
                     nLineNo == lstF13TData[nCurRow].F13T_LineNo ||
                     nLineNo == lstF13TData[nCurRow + 1].F13T_LineNo)
            {
                objData.F13T_LineNo = 0;
            }
            else
            {
                objData.F13T_LineNo = nLineNo;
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

                // Pasting after the target moves the cursor down one pair (+2 grid rows) onto the
                // new record.
                nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
            }
            grdTWND.ClearSelection();
            // The handler is called directly so the function bar masks and the blink timer are
            // updated for the new layout.
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>ペースト処理（移動行の場合）</summary>
        private void GridPasteDataOfMoveRow(F13T objData, int nCurRow, int n014Result)
        {
            // データのLineNo設定
            if (n014Result == 0)
            {
                objData.F13T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F13T_LineNo = GetNewLineNo(+1, nCurRow);
            }

            // When the target is above the source, the paste goes before it at nCurRow or after it
            // at nCurRow + 1, and pasting after moves the cursor down one pair.
            if (nCurRow < nCopyOrMoveRow)
            {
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
            // When the target is below the source, each insert index is one record lower: before
            // goes to nCurRow - 1 and after to nCurRow. A target equal to the source inserts
            // nothing.
            if (nCurRow > nCopyOrMoveRow)
            {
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

            // As in the copy paste, selection is cleared and the handler is called directly, then
            // the cursor is placed on the row now in nGrdRowIdx.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>DataGridViewの行削除</summary>
        private void DeleteGridData(int nCurIdx)
        {
            // A negative index is clamped to the first record.
            if (nCurIdx < 0)
            {
                nCurIdx = 0;
            }
            // The stored record is deleted only when the F11 input button doesn't have focus and
            // the last function was not F7. Otherwise only the grid rows are removed. lstF13TData
            // itself is not changed here.
            if (!btnF11Input.Focused && strLastFocusButton != btnF7Disp.Name)
            {
                F13T_BLL.DeleteByLineNo(lstF13TData[nCurIdx].F13T_KDAT_No, lstF13TData[nCurIdx].F13T_KUIT_UtiwakeID, lstF13TData[nCurIdx].F13T_LineNo);                
            }
            // Both rows of the entry are removed at the same index, because the second row moves
            // up once the first is gone. Mono deselects rows before it removes them, and the
            // SelectionChanged handler would select them again; it is off while the rows go.
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            for (int i = 0; i < 2; i++)
            {
                grdTWND.Rows.RemoveAt(nCurIdx * 2);
            }
            grdTWND.SelectionChanged += grdTWND_SelectionChanged;
        }
        /// <summary>貼り付け処理対象行の入力データをセットする</summary>
        private void SetCurRowInputData(int nCurRow)
        {
            // An index past the end of the list is the new-record pair, so the inputs are reset by
            // InitInputData and not loaded from a record.
            if (nCurRow < lstF13TData.Count)
            {
                // The check picture and bHokaCheck both follow F13T_LastIndex, keeping the picture
                // and the flag in step.
                if (lstF13TData[nCurRow].F13T_LastIndex)
                {
                    ptbxHoka.Image = Resources.check;
                    bHokaCheck = true;
                }
                else
                {
                    ptbxHoka.Image = null;
                    bHokaCheck = false;
                }
                Combo0.Focus();
                // An empty kind selects item 0.
                if (string.IsNullOrEmpty(lstF13TData[nCurRow].F13T_Kind))
                {
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstF13TData[nCurRow].F13T_Kind);
                    // A stored kind that is not in the list is added with Common.InsertOldCbxData,
                    // and the item just before the last one is selected. The last item is the one
                    // FormClosing refuses to save with.
                    if (Combo0.SelectedIndex == -1)
                    {
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstF13TData[nCurRow].F13T_Kind);

                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }

                    // Both the current and the last kind are set to the loaded value, so the
                    // record starts out unchanged.
                    strCurrentCbxKindData = lstF13TData[nCurRow].F13T_Kind;
                    strLastCbxKindData = lstF13TData[nCurRow].F13T_Kind;
                }

                imText0.Text = string.IsNullOrEmpty(lstF13TData[nCurRow].F13T_Name) ? null : lstF13TData[nCurRow].F13T_Name.TrimEnd();
                imText1.Text = string.IsNullOrEmpty(lstF13TData[nCurRow].F13T_Address) ? null : lstF13TData[nCurRow].F13T_Address.TrimEnd();

                // The relation combo follows the same rules as the kind combo: item 0 when empty,
                // an inserted entry when the value is not found, and both tracking strings set to
                // the loaded value.
                if (string.IsNullOrEmpty(lstF13TData[nCurRow].F13T_Relate))
                {
                    Combo1.SelectedIndex = 0;
                }
                else
                {
                    Combo1.SelectedIndex = Combo1.FindStringExact(lstF13TData[nCurRow].F13T_Relate);

                    if (Combo1.SelectedIndex == -1)
                    {
                        Combo1.DataSource = Common.InsertOldCbxData(nCbxRelateID, lstF13TData[nCurRow].F13T_Relate);

                        Combo1.SelectedIndex = Combo1.Items.Count - 2;
                    }

                    strCurrentCbxRelateData = lstF13TData[nCurRow].F13T_Relate;
                    strLastCbxRelateData = lstF13TData[nCurRow].F13T_Relate;
                }

                // Numbers are written with ToString, unformatted, so a zero shows as 0 here
                // although the grid shows it blank.
                cTxtMoney.Text = lstF13TData[nCurRow].F13T_Money.ToString();
                cTxtInterest.Text = lstF13TData[nCurRow].F13T_Interst.ToString();
                fTxtRate.Text = lstF13TData[nCurRow].F13T_Rate.ToString();
                // Tanpo is trimmed with no null check, unlike the name and address above, so it
                // must not be null.
                imText2.Text = lstF13TData[nCurRow].F13T_Tanpo.TrimEnd();
            }
            else
            {
                InitInputData();
            }
        }
        #endregion
    }
}
