/*
 * Keeps the grid grdTWND and the list lstData in step, so that grid row i shows lstData[i], while
 * grid rows at or past lstData.Count are treated as blank rows. Each new row gets a sort key from
 * GetNewLineNo: a midpoint between neighbouring F22T_LineNo values, or the last value plus 100.
 * The row is then added by calling InsertGridNewRow first and AddGrdNewRow second; AddGrdNewRow
 * also adds the amount to nTotalValue and rewrites lblTotal. The function bar captions carry
 * shared state: btnF5Disp or btnF6Disp reading 貼り付け marks a pending copy or move, and the
 * right-click handlers read those captions and forward to the same buttons. The input-mode
 * handlers record the last focused control by name in strLastFocusControl. When a length-limited
 * text box holds text wider than itself, they show a larger overlay editor and copy its text back
 * to that box when it loses focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;

namespace AccOpt8Main
{
    public partial class F22TWND : Form
    {
        #region  共通関数

        /// <summary>
        /// グリッド行の行番号を取得する
        /// </summary>
        /// <param name="nNewLinePos">挿入位置(-1：前に挿入、1：後に挿入、0：末尾に挿入)</param>
        /// <param name="nCurLine">現在の行No</param>
        /// <returns></returns>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // Stays 0 when nNewLinePos is not -1, 1 or 0, so callers then receive 0 as the line
            // number.
            int nNewLineNo = 0;

            // Clamps nCurLine into 0..lstData.Count; Count itself is allowed and means the cursor
            // is past the last data row, for example on a blank grid row.
            if (nCurLine <= 0)
            {
                nCurLine = 0;
            }
            else if (nCurLine >= lstData.Count)
            {
                nCurLine = lstData.Count;
            }

            switch (nNewLinePos)
            {
                // Inserting before: the result is a number below the current row's, so the new row
                // sorts just above it.
                case -1:
                    // 前に挿入
                    if (nCurLine <= 0)
                    {
                        // At the top the new number is half the first row's: 100 gives 50, and
                        // another insert above it gives 25, so repeated top inserts keep halving.
                        nNewLineNo = lstData[nCurLine].F22T_LineNo / 2;
                    }
                    else
                    {
                        // With a single data row and the cursor past it, the new row still goes
                        // above that row, at half its number.
                        if (lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F22T_LineNo / 2;
                        }
                        else
                        {
                            if (nCurLine == lstData.Count)
                            {
                                // With the cursor past the last data row, the row goes between the
                                // last two rows: 200 and 300 give 250.
                                nNewLineNo = (lstData[nCurLine - 1].F22T_LineNo + lstData[nCurLine - 2].F22T_LineNo) / 2;
                            }
                            else
                            {
                                // Midpoint of the current row and the one above it, using integer
                                // division: 100 and 200 give 150, but 200 and 201 give 200. That
                                // equals the upper row's number, which is the collision
                                // GridPasteDataOfCopyRow checks for.
                                nNewLineNo = (lstData[nCurLine].F22T_LineNo + lstData[nCurLine - 1].F22T_LineNo) / 2;
                            }
                        }
                    }

                    break;
                // Inserting after the current row.
                case 1:
                    // 後に挿入
                    if (nCurLine >= lstData.Count - 1)
                    {
                        // When strLastFocusButton names btnF7Disp and the input function bar is
                        // shown, the row goes between the last two rows instead of after the last
                        // one. This reads lstData[Count - 2], so it needs at least two data rows.
                        if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                        {
                            nNewLineNo = (lstData[lstData.Count - 1].F22T_LineNo + lstData[lstData.Count - 2].F22T_LineNo) / 2;
                        }
                        else
                        {
                            // Otherwise a row after the last one gets the last number plus 100:
                            // 300 gives 400.
                            nNewLineNo = lstData[lstData.Count - 1].F22T_LineNo + 100;
                        }
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F22T_LineNo + 100;
                        }
                        else
                        {
                            if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                            {
                                // In the btnF7Disp case the midpoint is taken with the row above,
                                // so the new row lands before the current row: 100 and 200 give
                                // 150 with the cursor on the 200 row.
                                nNewLineNo = (lstData[nCurLine - 1].F22T_LineNo + lstData[nCurLine].F22T_LineNo) / 2;
                            }
                            else
                            {
                                // Otherwise the row goes between the current and next rows: with
                                // 100, 200 and 300 and the cursor on row 1, (200 + 300) / 2 = 250.
                                nNewLineNo = (lstData[nCurLine].F22T_LineNo + lstData[nCurLine + 1].F22T_LineNo) / 2;
                            }
                        }
                    }

                    break;
                // Appending at the end.
                case 0:
                    // 末尾に挿入
                    if (nCurLine <= 0)
                    {
                        // With the cursor at row 0 or below, the result is a fixed 100 whatever
                        // lstData holds.
                        nNewLineNo = 100;
                    }
                    else
                    {
                        // Otherwise the number is one step of 100 past the last row's: 300 gives
                        // 400.
                        nNewLineNo = lstData[lstData.Count - 1].F22T_LineNo + 100;
                    }

                    break;
            }

            return nNewLineNo;
        }

        /// <summary>
        /// グリッドビューに各項目を設定
        /// </summary>
        /// <param name="objF22T">F22Tモデル</param>
        /// <param name="nCurRow">現在の行</param>
        private void AddGrdNewRow(F22T objF22T, int nCurRow)
        {
            // グリッドのデータを設定
            nGrdRowIdx = nCurRow;
            // The grid row at nCurRow must already exist (InsertGridNewRow creates it), and
            // objF22T must not yet be in lstData, because it is inserted at the same index further
            // down. Column 0 is replaced through Common.SetGridCell because the cell type differs:
            // an image cell holding the check resource when F22T_LastIndex is set, otherwise an
            // empty text cell.
            if (objF22T.F22T_LastIndex)
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell()
                {
                    Value = Properties.Resources.check
                });
            }
            else
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell()
                {
                    Value = null
                });
            }
            grdTWND.Rows[nCurRow].Cells[1].Value = objF22T.F22T_Kind;
            grdTWND.Rows[nCurRow].Cells[2].Value = objF22T.F22T_Item;
            // A zero amount shows as an empty cell rather than 0; other amounts use N0, so 1234567
            // shows as 1,234,567 under a culture with comma grouping.
            if (objF22T.F22T_Money != 0)
            {
                grdTWND.Rows[nCurRow].Cells[3].Value = String.Format("{0:N0}", objF22T.F22T_Money);
            }
            else
            {
                grdTWND.Rows[nCurRow].Cells[3].Value = string.Empty;
            }
            // Column 3 gets its own fixed font, set again on every row written here.
            grdTWND.Rows[nCurRow].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nCurRow].Cells[4].Value = objF22T.F22T_Tekiyo;
            grdTWND.Invalidate();
            // Inserting into lstData at the grid row's index keeps grid row i and lstData[i] on
            // the same record; every later row shifts down by one in both.
            lstData.Insert(nCurRow, objF22T);
            grdTWND.CurrentCell = grdTWND.Rows[nCurRow].Cells[0];
            // Scrolls so the selected row is the first one shown; this needs grdTWND to have at
            // least one selected row once the current cell has been set.
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
            // nGrdRowIdx ends as the new row's index, which UpdateCurRowData and the paste methods
            // then read.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            Common.SetGridBackground(grdTWND, 1);
            grdTWND.Update();
            grdTWND.Refresh();

            // 合計金額
            nTotalValue += objF22T.F22T_Money;
            // nTotalValue has just been raised by the new amount: a total of 1,000 plus a row of
            // 500 shows 1,500, and lblTotal_TextChanged then checks its length.
            lblTotal.Text = String.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// グリッドビューの対象行を更新
        /// </summary>
        /// <param name="objF22T">F22Tモデル</param>
        private void UpdateCurRowData(F22T objF22T)
        {
            // Overwrites the row at nGrdRowIdx in place, so nGrdRowIdx must point at the edited
            // row and lstData must hold an entry at that index.
            int nUpdateRow = nGrdRowIdx;
            // Column 0 is rebuilt through Common.SetGridCell as in AddGrdNewRow; here the
            // unchecked text cell holds an empty string.
            if (objF22T.F22T_LastIndex)
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell()
                {
                    Value = Properties.Resources.check
                });
            }
            else
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell()
                {
                    Value = string.Empty
                });
            }
            grdTWND.Rows[nUpdateRow].Cells[1].Value = objF22T.F22T_Kind;
            grdTWND.Rows[nUpdateRow].Cells[2].Value = objF22T.F22T_Item;
            if (objF22T.F22T_Money != 0)
            {
                grdTWND.Rows[nUpdateRow].Cells[3].Value = String.Format("{0:N0}", objF22T.F22T_Money);
            }
            else
            {
                grdTWND.Rows[nUpdateRow].Cells[3].Value = string.Empty;
            }
            grdTWND.Rows[nUpdateRow].Cells[4].Value = objF22T.F22T_Tekiyo;
            // The total changes by the difference between the old and new amounts. The old amount
            // is subtracted before lstData[nGrdRowIdx] is replaced and the new one is added after,
            // so a total of 1,000 with a row changed from 300 to 500 becomes 1,200. Swapping these
            // steps would count the wrong amount.
            nTotalValue -= lstData[nGrdRowIdx].F22T_Money;
            // RemoveAt followed by Insert at the same index replaces the entry without shifting
            // other rows, keeping the grid and the list aligned.
            lstData.RemoveAt(nUpdateRow);
            lstData.Insert(nUpdateRow, objF22T);
            nTotalValue += lstData[nGrdRowIdx].F22T_Money;
            lblTotal.Text = String.Format("{0:N0}", nTotalValue);

            // 編集行終了
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }

        /// <summary>
        /// ファンクションバーのマウス操作制限を行うメソッド
        /// </summary>
        /// <param name="mode">設定モード</param>
        private void SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each case sets only the buttons it names; a mode with no case here, such as
            // SortResetMaskMode, leaves the bar unchanged.
            switch (mode)
            {
                // 1行選択モード(編集、削除)マスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:
                    // The Select modes touch only F2, F4, F5, F6 and F7 of the display bar.
                    btnF2Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    break;
                // 1行選択モード(編集、削除)アンマスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:
                    btnF2Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    break;
                // 入力モードマスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
                    // The Input modes touch F1, F2, F3, F11 and F12 of the input bar;
                    // CreateMaxByteLengthTextBox and Combo0_Leave mask them while an overlay
                    // editor or dialog is open and unmask them afterwards.
                    btnF2Input.Enabled = false;
                    btnF3Input.Enabled = false;
                    btnF1Input.Enabled = false;
                    btnF11Input.Enabled = false;
                    btnF12Input.Enabled = false;
                    break;
                // 入力モードアンマスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    btnF2Input.Enabled = true;
                    btnF3Input.Enabled = true;
                    btnF1Input.Enabled = true;
                    btnF11Input.Enabled = true;
                    btnF12Input.Enabled = true;
                    break;
                // シフトモードマスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    btnF5Shift.Enabled = false;
                    break;
                // シフトモードアンマスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    btnF5Shift.Enabled = true;
                    break;
                // 行コピーモードマスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    // The caption doubles as the copy-pending flag: grdTWND_MouseClick,
                    // mnu_COPY_Click and mnu_SET_Click compare btnF5Disp.Text with 貼り付け and コピー.
                    // btnF5Disp and btnF1Disp keep their enabled state here.
                    btnF5Disp.Text = "貼り付け";
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;
                // 行コピーモードアンマスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    // Restoring コピー ends the pending-copy state held in the caption, so
                    // mnu_COPY_Click forwards to btnF5Disp again.
                    btnF5Disp.Text = "コピー";
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
                // 行移動モードマスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    // The same caption-as-flag scheme applies to moves on btnF6Disp, which stays
                    // enabled so it can carry out the paste.
                    btnF6Disp.Text = "貼り付け";
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;
                // 行移動モードアンマスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    // Restoring 移動 lets mnu_MOVE_Click forward to btnF6Disp again.
                    btnF6Disp.Text = "移動";
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
                // 行データなしマスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
                    // With no data rows only F1, F3, F8 and F12 stay usable, and the row-based
                    // actions are off.
                    btnF1Disp.Enabled = true;
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = true;
                    break;
                // ファンクションバー全マスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
                    // Disables every display-bar button this method handles; btnF10Disp is never
                    // touched by any case.
                    btnF1Disp.Enabled = false;
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;
                // ファンクションバー全アンマスク用
                case Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
                    btnF1Disp.Enabled = true;
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
            }
        }
        #endregion

        #region [コピー、移動:Paste用の共通処理]

        /// <summary>
        /// コピーデータをグリッドに貼り付ける処理
        /// </summary>
        /// <param name="objData">PASTE元の行</param>
        /// <param name="nCurRow">PASTE先の行</param>
        /// <param name="n014Result">貼り付け位置(0：前に貼り付け、1：後に貼り付け)</param>
        private void GridPasteDataOfCopyRow(F22T objData, int nCurRow, int n014Result)
        {
            // n014Result 0 means before nCurRow and 1 means after it; any other value leaves the
            // line number at 0 and inserts no row, but the selection and label code below still
            // runs.
            int nNewLineNo = 0;
            if (n014Result == 0)
            {
                nNewLineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nNewLineNo = GetNewLineNo(1, nCurRow);
            }

            // Only a target strictly between the first and last data rows is checked, since
            // lstData[nCurRow - 1] and lstData[nCurRow + 1] both exist only there.
            if (nCurRow != 0 && nCurRow != lstData.Count - 1)
            {
                // A midpoint can equal a neighbour's number when neighbours are consecutive (200
                // and 201 give 200); on such a match the pasted row is stored with line number 0
                // instead of a duplicate.
                if (nNewLineNo == lstData[nCurRow - 1].F22T_LineNo || nNewLineNo == lstData[nCurRow].F22T_LineNo || nNewLineNo == lstData[nCurRow + 1].F22T_LineNo)
                {
                    objData.F22T_LineNo = 0;
                }
                else
                {
                    objData.F22T_LineNo = nNewLineNo;
                }
            }
            else
            {
                objData.F22T_LineNo = nNewLineNo;
            }

            if (n014Result == 0)
            {
                // The grid row is created first so AddGrdNewRow can fill it and insert objData
                // into lstData at the matching index; pasting before pushes the target row down by
                // one.
                InsertGridNewRow(nCurRow);
                AddGrdNewRow(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                // Pasting after uses nCurRow + 1; when nCurRow is the last data row this equals
                // lstData.Count, and InsertGridNewRow appends.
                InsertGridNewRow(nCurRow + 1);
                AddGrdNewRow(objData, nCurRow + 1);
                nGrdRowIdx = grdTWND.CurrentRow.Index;
            }

            // セルのフォーカスを解放する
            grdTWND.ClearSelection();
            // The selection-changed handler is called directly with null event args right after
            // ClearSelection, so it runs against the cleared selection.
            grdTWND_SelectionChanged(grdTWND, null);
            // Puts the current cell back on nGrdRowIdx, the pasted row as set by AddGrdNewRow.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

            // 合計金額
            lblTotal.Text = String.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// 行移動データをグリッドに貼り付ける処理
        /// </summary>
        /// <param name="objData">PASTE元の行</param>
        /// <param name="nCurRow">PASTE先の行</param>
        /// <param name="n014Result">貼り付け位置(0：前に貼り付け、1：後に貼り付け)</param>
        private void GridPasteDataOfMoveRow(F22T objData, int nCurRow, int n014Result)
        {
            // The line number is computed against lstData as it stands before the insert, using
            // the target row nCurRow.
            if (n014Result == 0)
            {
                objData.F22T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F22T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // 上に移動する場合
            if (nCurRow < nCopyOrMoveRow)
            {
                // Target above the source row nCopyOrMoveRow: the new row goes in at nCurRow for
                // before and nCurRow + 1 for after, the same indices a copy uses.
                if (n014Result == 0)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRow(objData, nCurRow + 1);
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                }
            }
            // 下に移動する場合
            if (nCurRow > nCopyOrMoveRow)
            {
                // Target below the source: each insert index is one less than in the upward case,
                // nCurRow - 1 for before and nCurRow for after. If nCurRow equals nCopyOrMoveRow,
                // neither branch runs and no row is inserted.
                if (n014Result == 0)
                {
                    // The line number was computed for a position before nCurRow, while the row
                    // itself goes in at nCurRow - 1.
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRow(objData, nCurRow - 1);
                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
            }

            // セルのフォーカスを解放する
            grdTWND.ClearSelection();
            // Here the selection is reset to nGrdRowIdx before the selection-changed handler runs,
            // whereas the copy paste moves the current cell after it.
            SetSelectedRow(nGrdRowIdx);
            grdTWND_SelectionChanged(grdTWND, null);

            // 合計金額
            lblTotal.Text = String.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// グリッド行の初期化処理
        /// </summary>
        /// <param name="nRowIdx"></param>
        private void SetGridNewRow(int nRowIdx)
        {
            // Any index at or past the last grid row is clamped to the last row, so a caller may
            // pass one past the end.
            if (nRowIdx >= grdTWND.RowCount - 1)
            {
                nRowIdx = grdTWND.RowCount - 1;
            }
            // Clears all five columns to null; column 0 keeps whatever cell type it already had
            // and only its value is emptied.
            grdTWND.Rows[nRowIdx].Cells[0].Value = null;
            grdTWND.Rows[nRowIdx].Cells[1].Value = null;
            grdTWND.Rows[nRowIdx].Cells[2].Value = null;
            grdTWND.Rows[nRowIdx].Cells[3].Value = null;
            // Column 3's font is reset to the same font AddGrdNewRow uses.
            grdTWND.Rows[nRowIdx].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx].Cells[4].Value = null;
        }

        /// <summary>
        /// グリッドに行を挿入する処理
        /// </summary>
        /// <param name="nNewRow">貼り付け先の行</param>
        private void InsertGridNewRow(int nNewRow)
        {
            // nNewRow equal to lstData.Count means after the last data row. Rows.Add appends at
            // the end of the grid, not necessarily at nNewRow, but the row later made current and
            // filled is still the one at index nNewRow.
            if (nNewRow == lstData.Count)
            {
                // The loop body runs exactly once.
                for (int i = 0; i < 1; i++)
                {
                    grdTWND.Rows.Add();
                }
                // Clears the row after nNewRow, or the last grid row when nNewRow + 1 is past the
                // end.
                SetGridNewRow(nNewRow + 1);
            }
            else
            {
                for (int i = 0; i < 1; i++)
                {
                    // A mid-list insert builds a row whose height is the ADX8Dlg.objSysFont height
                    // plus 6 pixels and places it at nNewRow, shifting later rows down.
                    DataGridViewRow newRow = new DataGridViewRow()
                    {
                        Height = ADX8Dlg.objSysFont.Height + 6
                    };
                    grdTWND.Rows.Insert(nNewRow, newRow);
                }
                // The inserted row is cleared at its own index.
                SetGridNewRow(nNewRow);
            }
            grdTWND.Rows[nNewRow].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            // Makes the new row current; AddGrdNewRow reads the current row for its scroll
            // position and for nGrdRowIdx.
            grdTWND.CurrentCell = grdTWND.Rows[nNewRow].Cells[0];
        }
        #endregion

        #region [SelectDisplay MouseEvent]

        #region [グリッドをマウスで左・右クリックイベント]

        /// <summary>
        /// グリッドをクリックすると、クリックした位置の行がシーレクト状態になる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // クリックした当日行がフォーカスされるため、フォーカスを解放する
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            // The click has already moved the current row, so its index becomes nGrdRowIdx, and
            // only that row is reselected.
            grdTWND.ClearSelection();
            SetSelectedRow(nGrdRowIdx);
            int nRowIdx = nGrdRowIdx;
            // 右クリック処理
            if (e.Button == MouseButtons.Right)
            {
                // コピー・移動判定
                if (lstData.Count == 0)
                {
                    // With no data at all, the menu is masked as for an empty list, whichever row
                    // was clicked.
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else if (nRowIdx < lstData.Count)
                {
                    // Index行を右クリック時のイベント処理
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                    // On a data row the menu starts with the row actions unmasked and is then
                    // narrowed if a copy or move is pending, as shown by the button captions that
                    // SetMaskFunctionBar sets.
                    if (btnF5Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    }
                    else if (btnF6Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    }
                }
                else
                {
                    // 空白部分を右クリック時のイベント処理
                    if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                    {
                        // A row at or past lstData.Count is a blank row: with a paste pending
                        // everything is masked there, otherwise only the row actions.
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    }
                    else
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                    }
                }

                // 並び順
                if (btnF11Disp.Text == "元に戻す")
                {
                    // Applied on top of the earlier choice whenever btnF11Disp shows 元に戻す.
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                // 右クリック表示
                cntxtRightMenu.Show(grdTWND, new Point(e.X, e.Y));
            }
            // Runs for left and right clicks alike and passes the mouse args on as the event args.
            grdTWND_SelectionChanged(grdTWND, e);
        }

        /// <summary>
        /// マウスホイールでグリッドを1行ずつスクロールする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // Scrolls exactly one row per wheel event whatever the size of e.Delta, and only when
            // the grid has more than one row. Setting Handled through HandledMouseEventArgs, the
            // type WinForms passes for wheel events, suppresses the grid's own multi-row scroll.
            if (((DataGridView)sender).RowCount > 1)
            {
                // The check on FirstDisplayedScrollingRowIndex stops upward scrolling at the first
                // row.
                if (e.Delta > 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
                {
                    ((DataGridView)sender).FirstDisplayedScrollingRowIndex--;
                }
                else if (e.Delta < 0)
                {
                    ((DataGridView)sender).FirstDisplayedScrollingRowIndex++;
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>
        /// セル描画時にフォーカス枠を描画しない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Paints every part except DataGridViewPaintParts.Focus, so no focus rectangle is
            // drawn; Handled = true stops the default painting that would add it.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
            e.Handled = true;
        }

        /// <summary>
        /// 右クリックメニュー、「追加」が押された時にイベント登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            // The menu items forward to the matching function bar buttons with PerformClick, so
            // the menu and the bar run the same Click handlers.
            btnF3Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー、「変更」が押された時にイベント登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー、「削除」が押された時にイベント登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー、「コピー」が押された時にイベント登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // Copy from the menu only starts a copy when none is pending; while btnF5Disp reads
            // 貼り付け its click would paste instead.
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        /// <summary>
        /// 右クリックメニュー、「移動」が押された時にイベント登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// 右クリックメニュー、「貼り付け」が押された時にイベント登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // Whichever of btnF5Disp and btnF6Disp is in paste state carries out the paste; both
            // checks run, so the captions alone decide.
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }
            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// 右クリックメニュー、「挿入」が押された時にイベント登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            btnF7Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー、「並び順」が押された時にイベント登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_SORT_Click(object sender, EventArgs e)
        {
            // Sort and reset both click btnF11Disp, so that button's own handler decides which one
            // happens.
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー、「元に戻す」が押された時にイベント登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_RESET_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー、「拠点集計処理呼び出し」が押された時にイベント登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }

        /// <summary>
        /// 右クリックメニュー、「印刷」が押された時にイベント登録処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_PRINT_Click(object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }
        #endregion
        #endregion

        #region [入力モード:SetInputMode]

        #region [コンボボックスからフォーカスが外れたときの処理]
        /// <summary>
        ///  コンボボックスからフォーカスが外れたときの処理
        /// </summary>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            // Leaving the combo returns the screen to input mode unless focus went to btnF8Shift.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            // Recorded in every case, before the checks below.
            strLastFocusControl = Combo0.Name;

            // The combo's choice is processed only when focus did not move to input bar buttons
            // F1, F2, F11 or F12 and no escape from the input frame is in progress.
            if (!btnF1Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                // Choosing the last item of Combo0 opens the N020 dialog instead of accepting that
                // item, passing strLastCbxKindData. The input bar is masked for the duration of
                // the call and unmasked when it returns.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Any other item is remembered as strLastCbxKindData, the value handed to the
                    // dialog next time.
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                // An escape skips the checks once and the flag is then cleared, so the next leave
                // is processed normally.
                bEscFrameInput = false;
            }
        }
        #endregion

        #region [テキストボックスにフォーカスがあった時に文字全体を選択する]
        /// <summary>
        /// テキストボックスにフォーカスがあたった時の処理
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            // SelectAll runs only on the first entry after a Leave; the Leave handlers set
            // bFirstClickTextBox back to true.
            if (bFirstClickTextBox)
            {
                // BeginInvoke defers SelectAll until the focus change and any mouse handling in
                // progress have finished.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    ((ControlHelper.CurrencyTextBox)sender).SelectAll();
                }));

                // Cleared so that further clicks inside the box place the caret normally.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// テキストボックスにフォーカスが外れた時の処理
        /// </summary>
        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            // Setting Flag
            bFirstClickTextBox = true;

            // 最後にフォーカスしたオブジェクトの名を格納する
            strLastFocusControl = ((ControlHelper.CurrencyTextBox)sender).Name;
        }
        #endregion

        #region [入力モードのテキストボックスの文字数オーバー時の処理]

        /// <summary>
        /// 金額テキストボックステキスト変更時のイベント処理 (入力モード)
        /// * マイナス値の場合は赤字で表示する
        /// </summary>
        /// <param name="sender">金額テキストボックス</param>
        private void CurrencyTextBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            // A minus sign anywhere in the text turns it red; text without one is black.
            if (((ControlHelper.CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((ControlHelper.CurrencyTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((ControlHelper.CurrencyTextBox)sender).ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 文字列長制限付テキストボックステキスト変更時のイベント処理
        /// * 改行の吸収を行う
        /// </summary>
        /// <param name="sender">文字列長制限付テキストボックス</param>
        private void txtMaxByteLengthTextBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            ((ControlHelper.MaxByteLengthTextBox)sender).Text = ((ControlHelper.MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }

        /// <summary>
        /// 文字列長制限付テキストボックスから、フォーカスが外れたときのイベント処理
        /// </summary>
        /// <param name="sender">文字列長制限付テキストボックス</param>
        private void txtMaxByteLengthTextBox_Leave(System.Object sender, System.EventArgs e)
        {
            // Rearms select-all on the next entry and collapses the selection, so the box is left
            // with no highlighted text.
            bFirstClickTextBox = true;
            ((ControlHelper.MaxByteLengthTextBox)sender).Select(0, 0);

            // 最後にフォーカスしたオブジェクトの名を格納する
            strLastFocusControl = ((ControlHelper.MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// 文字列長制限付テキストボックスのテキスト部分を表示するラベルからフォーカスが外れたときのイベント処理
        /// </summary>
        /// <param name="sender">文字列長制限付テキストボックスのテキスト部分</param>
        private void txtMaxByteLengthSubTextBox_Leave(System.Object sender, System.EventArgs e)
        {
            // Unmasks the input bar that CreateMaxByteLengthTextBox masked when the overlay was
            // shown.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

            // 親の文字列長制限付テキストボックスに入力された値を代入
            strFocusBeforeLastFocusControl = strLastFocusControl;
            // Expects strLastFocusControl to name the box that opened the overlay; that name is
            // saved in strFocusBeforeLastFocusControl and the overlay's own name becomes the
            // last-focus value, which txtMaxByteLengthTextBox_Enter checks.
            strLastFocusControl = ((ControlHelper.MaxByteLengthTextBox)sender).Name;
            // Controls.Find searches child controls recursively and the [0] index needs a match.
            // The text is copied back only when it differs, and bMaxByteLengthTextBoxIsChange
            // records that it did.
            if (!Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }

            // 親のテキストボックスに選択範囲を引き継ぐ
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            // The overlay's selection start and length are captured now, before it is hidden, and
            // applied to the parent box later through BeginInvoke, after focus has moved on.
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;
            this.BeginInvoke(new MethodInvoker(delegate
            {
                ((ControlHelper.MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));
            // Rearms select-all for the next entry into a text box.
            bFirstClickTextBox = true;

            // テキストボックスを非表示にする
            paneMaxLengthSubTextBox.Visible = false;
            // Hiding both the panel and the editor ends the overlay; CreateMaxByteLengthTextBox
            // lays out and shows the same controls again next time.
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        /// <summary>
        /// コンボボックスにフォーカスがあたったときの処理
        /// </summary>
        private void cbx_Enter(object sender, EventArgs e)
        {
            // Only records the combo's name as the last focused control.
            strLastFocusControl = ((ComboBox)sender).Name;
        }

        /// <summary>
        /// 文字列長制限付テキストボックスにフォーカスがあたったときの処理
        /// * 文字列長が制限を超えている場合には、入力用の表示制限のないテキストボックスを表示する
        /// </summary>
        /// <param name="sender">文字列長制限付テキストボックス</param>
        private void txtMaxByteLengthTextBox_Enter(System.Object sender, System.EventArgs e)
        {
            // Opens the overlay at most once per entry, and never when focus comes back from the
            // overlay itself, which is recognised by the literal name txtMaxByteLengthSubTextBox
            // in strLastFocusControl.
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                strFocusBeforeLastFocusControl = strLastFocusControl;
                // Shows the overlay only if the text is wider than the box; the outcome is read
                // back from txtMaxByteLengthSubTextBox.Visible.
                CreateMaxByteLengthTextBox(sender);

                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    // The overlay and its panel take the box's TabIndex.
                    txtMaxByteLengthSubTextBox.TabIndex = ((ControlHelper.MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((ControlHelper.MaxByteLengthTextBox)sender).TabIndex;
                    // Lays out the overlay a second time with the same sender, after the TabIndex
                    // change.
                    CreateMaxByteLengthTextBox(sender);
                    // Focus and select-all are deferred so they run after this Enter event has
                    // completed.
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    // Without an overlay, the box itself gets deferred focus and select-all.
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        ((ControlHelper.MaxByteLengthTextBox)sender).Focus();
                        ((ControlHelper.MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }
                // Cleared so a second Enter before the next Leave does nothing.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// 文字列長制限付テキストボックスにフォーカスがあたったときの処理
        /// </summary>
        /// <param name="sender">文字列長制限付テキストボックス</param>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            float fTextWidth = 0;
            float fRectWidth = 0;
            int nTextLength = 0;

            // 全角文字を考慮したテキストの長さを取得しておく
            fTextWidth = Common.TextWidth(((ControlHelper.MaxByteLengthTextBox)sender).Text, ((ControlHelper.MaxByteLengthTextBox)sender).Font);
            // textBox1の横幅を取得しておく
            fRectWidth = ((ControlHelper.MaxByteLengthTextBox)sender).Width;
            // textBox1の横幅とテキストの横幅の差分を取得しておく
            nTextLength = (int)Math.Abs(fTextWidth - fRectWidth);
            // Only text wider than the box opens the overlay; text that fits leaves it hidden and
            // its text reset.
            if (fTextWidth > fRectWidth)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                // The left edge moves left by the overflow plus a quarter of the text width, and
                // with a width of 1.25 times the text width the right edge ends about 2 pixels
                // past the box's right edge. Example: a box at Left L that is 200 wide holding
                // text 280 wide gives overflow 80, Left = L - 80 - 70 + 2 = L - 148 and width 350,
                // so the right edge is at L + 202.
                paneMaxLengthSubTextBox.Left = ((ControlHelper.MaxByteLengthTextBox)sender).Left - nTextLength - (int)(fTextWidth * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(fTextWidth * 1.25);
                // The panel is twice the box's height.
                paneMaxLengthSubTextBox.Height = ((ControlHelper.MaxByteLengthTextBox)sender).Height * 2;
                // The panel is placed 4 pixels below the box, unless it would then reach past the
                // bottom of the primary screen's working area, measured from the box's screen
                // position. In that case its top is set to the box's top less the font size and 4
                // pixels.
                if (((ControlHelper.MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((ControlHelper.MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    paneMaxLengthSubTextBox.Top = ((ControlHelper.MaxByteLengthTextBox)sender).Parent.Top +
                        ((ControlHelper.MaxByteLengthTextBox)sender).Top - (int)((ControlHelper.MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((ControlHelper.MaxByteLengthTextBox)sender).Parent.Top +
                        ((ControlHelper.MaxByteLengthTextBox)sender).Top + ((ControlHelper.MaxByteLengthTextBox)sender).Height + 4;
                }
                // A panel that would start left of 0 is clamped to 0, which shifts it right
                // without changing its width.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }
                // The editor sits 4 pixels in from the panel's left edge, is 7 pixels narrower
                // than the panel, and is centred vertically on the height it has at this point.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + ((paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2);
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                // The editor takes the box's byte limit, font and text, so the same limit applies
                // while editing.
                txtMaxByteLengthSubTextBox.MaxByteLength = ((ControlHelper.MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((ControlHelper.MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((ControlHelper.MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((ControlHelper.MaxByteLengthTextBox)sender).Height * 1.25);
                // Reset so the flag reports only changes made through this overlay;
                // txtMaxByteLengthSubTextBox_Leave sets it.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // Otherwise the overlay is emptied and hidden, and txtMaxByteLengthTextBox_Enter
                // then sees it as not visible.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// When the form loses activation while the overlay has focus, focus returns to the control
        /// named in strLastFocusControl with all its text selected. That control must be a
        /// MaxByteLengthTextBox for the cast to succeed.
        /// </summary>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }
        #endregion

        #region [新規登録ボタンを使用可能・不可にする処理]

        /// <summary>
        /// 新規登録ボタンを使用不可にする処理
        /// </summary>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            // Focus on a control wired to Combo_GotFocus disables btnF2Input, and Cbx_GotFocus
            // enables it again.
            btnF2Input.Enabled = false;
        }

        /// <summary>
        /// 新規登録ボタンを使用可能にする処理
        /// </summary>
        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            btnF2Input.Enabled = true;
        }
        #endregion

        #region [入力モード:消込フラグのクリック処理]

        /// <summary>
        /// 消込フラグ
        /// </summary>
        private void PtbxHoka_Change()
        {
            // Flips bHokaCheck and redraws the check image to match.
            if (bHokaCheck)
            {
                bHokaCheck = false;
                DrawLastIndexImage();
            }
            else
            {
                bHokaCheck = true;
                DrawLastIndexImage();
            }
        }

        /// <summary>
        /// 消込フラグ
        /// </summary>
        private void ptbxHoka_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click is routed through btnF3Input, focused first, instead of changing the
            // flag here.
            if (e.Button == MouseButtons.Left)
            {
                btnF3Input.Focus();
                btnF3Input.PerformClick();
            }
        }

        /// <summary>
        /// 消込フラグをチェックボックスに描画
        /// </summary>
        private void DrawLastIndexImage()
        {
            // The picture box shows the check resource when bHokaCheck is true and no image
            // otherwise; Invalidate queues the repaint.
            if (bHokaCheck)
            {
                ptbxHoka.Image = Properties.Resources.check;
                ptbxHoka.Invalidate();
            }
            else
            {
                ptbxHoka.Image = null;
                ptbxHoka.Invalidate();
            }
        }
        #endregion
        #endregion

        #region [イベント]
        /// <summary>
        /// 合計金額を１５桁を超えた場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTotal_TextChanged(object sender, EventArgs e)
        {
            // The length is measured on a freshly formatted nTotalValue, so group separators and a
            // minus sign count: 999,999,999,999 is 15 characters and is shown, while
            // 1,000,000,000,000 is 17 and is replaced.
            string loTotalValue = String.Format("{0:N0}", nTotalValue);

            // 合計金額を１５桁を超えた場合
            if (loTotalValue.Length > 15)
            {
                // The mask is 15 asterisks, the same width as the longest total that is still
                // shown.
                lblTotal.Text = "***************";
            }
        }

        /// <summary>
        /// ツールチップカスタマイズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Draws the tooltip with its standard background, border and text.
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }
        #endregion
    }
}
