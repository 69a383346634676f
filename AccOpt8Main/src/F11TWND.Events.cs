/*
 * Event handlers and helpers for the F11TWND form. They enable or disable function-bar buttons for
 * each mask mode and paste copied or moved rows into grdTWND. They also insert blank grid rows,
 * and route right-click menu items to the matching function-bar buttons. Combo and text-box
 * handlers record focus, open a selection dialog, or float a wider overlay box over text too long
 * for its field. Handlers share form fields such as nGrdRowIdx, lstData, strLastFocusControl,
 * strFocusBeforeLastFocusControl, bFirstClickTextBox, bEscFrameInput and bHokaCheck. While a paste
 * is pending, the text "貼り付け" on btnF5Disp or btnF6Disp acts as the flag that other handlers read.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Reflection;
using DBNull = System.DBNull;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;

#endregion
namespace AccOpt8Main
{
    /// <summary>
    /// F11TWND の概要の説明です。
    /// </summary>
    public partial class F11TWND : System.Windows.Forms.Form
    {
        /// <summary>
        /// マスク機能バー
        /// </summary>
        /// <param name="mode">マスク機能バーモード</param>
        private void SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each mode writes only the buttons listed in its case, and every other button keeps
            // its state. A mode's pair is therefore not a full reset: SelectMaskMode disables F2,
            // F4 to F7, and its unmask reopens only those five.
            switch (mode)
            {
                // Leaves F1, F3 and F8 and above untouched, so adding and printing stay possible
                // when no row is selected.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:
                    //表示機能-編集
                    btnF2Disp.Enabled = false;
                    //表示機能-削除
                    btnF4Disp.Enabled = false;
                    //表示機能-コピー
                    btnF5Disp.Enabled = false;
                    //表示機能-移動
                    btnF6Disp.Enabled = false;
                    //表示機能-行挿入
                    btnF7Disp.Enabled = false;
                    break;
                case Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:
                    //表示機能-編集
                    btnF2Disp.Enabled = true;
                    //表示機能-削除
                    btnF4Disp.Enabled = true;
                    //表示機能-コピー
                    btnF5Disp.Enabled = true;
                    //表示機能-移動
                    btnF6Disp.Enabled = true;
                    //表示機能-行挿入
                    btnF7Disp.Enabled = true;
                    break;
                // The input modes touch only the input-panel buttons F1, F2, F3, F11 and F12.
                // Combo0_Leave, Combo1_Leave and CreateMaxByteLengthTextBox mask them while a
                // dialog or overlay is open.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
                    //入力機能-取消
                    btnF2Input.Enabled = false;
                    //入力機能-クリア
                    btnF3Input.Enabled = false;
                    //入力機能-確定
                    btnF1Input.Enabled = false;
                    //入力機能-部課選択
                    btnF11Input.Enabled = false;
                    //入力機能-振替チェック
                    btnF12Input.Enabled = false;
                    break;
                case Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    //入力機能-取消
                    btnF2Input.Enabled = true;
                    //入力機能-クリア
                    btnF3Input.Enabled = true;
                    //入力機能-確定
                    btnF1Input.Enabled = true;
                    //入力機能-部課選択
                    btnF11Input.Enabled = true;
                    //入力機能-振替チェック
                    btnF12Input.Enabled = true;
                    break;
                // The Shift modes change only btnF5Shift.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    //表示機能-コピー
                    btnF5Shift.Enabled = false;
                    break;
                case Define.UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    //表示機能-コピー
                    btnF5Shift.Enabled = true;
                    break;

                // F5 is not disabled here. It is relabelled "貼り付け", so the same button now
                // performs the paste. grdTWND_MouseClick, mnu_COPY_Click and mnu_SET_Click check
                // that label. F1 keeps its state.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
                    //表示機能-編集
                    btnF2Disp.Enabled = false;
                    //表示機能-追加
                    btnF3Disp.Enabled = false;
                    //表示機能-削除
                    btnF4Disp.Enabled = false;
                    //表示機能-貼り付け
                    btnF5Disp.Text = "貼り付け";
                    //表示機能-移動
                    btnF6Disp.Enabled = false;
                    //表示機能-行挿入
                    btnF7Disp.Enabled = false;
                    //表示機能-印刷
                    btnF8Disp.Enabled = false;
                    //表示機能-小計
                    btnF9Disp.Enabled = false;
                    //表示機能-ソート
                    btnF11Disp.Enabled = false;
                    // btnF12Disp is masked with the rest of the display bar.
                    btnF12Disp.Enabled = false;
                    break;

                // Restores the "コピー" label, which mnu_COPY_Click requires before it forwards the
                // click.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
                    //表示機能-編集
                    btnF2Disp.Enabled = true;
                    //表示機能-追加
                    btnF3Disp.Enabled = true;
                    //表示機能-削除
                    btnF4Disp.Enabled = true;
                    //表示機能-コピー
                    btnF5Disp.Text = "コピー";
                    //表示機能-移動
                    btnF6Disp.Enabled = true;
                    //表示機能-行挿入
                    btnF7Disp.Enabled = true;
                    //表示機能-印刷
                    btnF8Disp.Enabled = true;
                    //表示機能-小計
                    btnF9Disp.Enabled = true;
                    //表示機能-ソート
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;

                // Same pattern as CopyMaskMode, but on F6: F6 is relabelled "貼り付け" and F5 is
                // disabled instead.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
                    //表示機能-編集
                    btnF2Disp.Enabled = false;
                    //表示機能-追加
                    btnF3Disp.Enabled = false;
                    //表示機能-削除
                    btnF4Disp.Enabled = false;
                    //表示機能-コピー
                    btnF5Disp.Enabled = false;
                    //表示機能-移動
                    btnF6Disp.Text = "貼り付け";
                    //表示機能-行挿入
                    btnF7Disp.Enabled = false;
                    //表示機能-印刷
                    btnF8Disp.Enabled = false;
                    //表示機能-小計
                    btnF9Disp.Enabled = false;
                    //表示機能-ソート
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;

                // Restores the "移動" label, which mnu_MOVE_Click requires before it forwards the
                // click.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:
                    //表示機能-編集
                    btnF2Disp.Enabled = true;
                    //表示機能-追加
                    btnF3Disp.Enabled = true;
                    //表示機能-削除
                    btnF4Disp.Enabled = true;
                    //表示機能-コピー
                    btnF5Disp.Enabled = true;
                    //表示機能-移動
                    btnF6Disp.Text = "移動";
                    //表示機能-行挿入
                    btnF7Disp.Enabled = true;
                    //表示機能-印刷
                    btnF8Disp.Enabled = true;
                    //表示機能-小計
                    btnF9Disp.Enabled = true;
                    //表示機能-ソート
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
                // Used when there are no data rows. Only F1, F3 (add), F8 (print) and F12 stay
                // enabled, and every row-level action is off.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
                    btnF1Disp.Enabled = true;
                    //表示機能-編集
                    btnF2Disp.Enabled = false;
                    //表示機能-追加
                    btnF3Disp.Enabled = true;
                    //表示機能-削除
                    btnF4Disp.Enabled = false;
                    //表示機能-コピー
                    btnF5Disp.Enabled = false;
                    //表示機能-移動
                    btnF6Disp.Enabled = false;
                    //表示機能-行挿入
                    btnF7Disp.Enabled = false;
                    //表示機能-印刷
                    btnF8Disp.Enabled = true;
                    //表示機能-小計
                    btnF9Disp.Enabled = false;
                    //表示機能-ソート
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = true;
                    break;
                // Disables F1 to F12 except F10, which no mode touches. Labels are left alone, so
                // a pending "貼り付け" label survives.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
                    btnF1Disp.Enabled = false;
                    //表示機能-編集
                    btnF2Disp.Enabled = false;
                    //表示機能-追加
                    btnF3Disp.Enabled = false;
                    //表示機能-削除
                    btnF4Disp.Enabled = false;
                    //表示機能-コピー
                    btnF5Disp.Enabled = false;
                    //表示機能-移動
                    btnF6Disp.Enabled = false;
                    //表示機能-行挿入
                    btnF7Disp.Enabled = false;
                    //表示機能-印刷
                    btnF8Disp.Enabled = false;
                    //表示機能-小計
                    btnF9Disp.Enabled = false;
                    //表示機能-ソート
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;
                // Re-enables the same set as MaskAll. It does not restore the F5 or F6 labels; the
                // Copy and Move unmask modes do that.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
                    btnF1Disp.Enabled = true;
                    //表示機能-編集
                    btnF2Disp.Enabled = true;
                    //表示機能-追加
                    btnF3Disp.Enabled = true;
                    //表示機能-削除
                    btnF4Disp.Enabled = true;
                    //表示機能-コピー
                    btnF5Disp.Enabled = true;
                    //表示機能-移動
                    btnF6Disp.Enabled = true;
                    //表示機能-行挿入
                    btnF7Disp.Enabled = true;
                    //表示機能-印刷
                    btnF8Disp.Enabled = true;
                    //表示機能-小計
                    btnF9Disp.Enabled = true;
                    //表示機能-ソート
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
            }
        }

        #region "行複写・貼り付け"
        /// <summary>
        /// 複写の貼り付け操作
        /// </summary>
        /// <param name="objData">F11T_Dat</param>
        /// <param name="nCurRow">カレント行</param>
        private void GridPasteDataOfCopyRow(F11T objData, int nCurRow, int n014Result)
        {
            // Stays 0 when n014Result is neither 0 nor 1.
            int nLineNo = 0;

            // n014Result 0 places the copy before nCurRow (GetNewLineNo with -1, grid insert at
            // nCurRow). A value of 1 places it after (GetNewLineNo with 1, grid insert at nCurRow
            // + 1).
            if (n014Result == 0)
            {
                nLineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nLineNo = GetNewLineNo(1, nCurRow);
            }

            // The first and last rows take the computed number without a neighbour check. Reading
            // lstData[nCurRow - 1] at row 0, or lstData[nCurRow + 1] at the last row, would be out
            // of range.
            if (nCurRow == 0)
            {
                objData.F11T_LineNo = nLineNo;
            }
            else if (nCurRow == lstData.Count - 1)
            {
                objData.F11T_LineNo = nLineNo;
            }
            else
            {
                // For a middle row, a number equal to the previous, current or next row's line
                // number becomes 0 instead. Example: neighbours numbered 10, 11, 12 and a computed
                // 11 give 0.
                if (nLineNo == lstData[nCurRow - 1].F11T_LineNo || nLineNo == lstData[nCurRow].F11T_LineNo)
                {
                    objData.F11T_LineNo = 0;
                }
                else if (nLineNo == lstData[nCurRow + 1].F11T_LineNo)
                {
                    objData.F11T_LineNo = 0;
                }
                else
                {
                    objData.F11T_LineNo = nLineNo;
                }
            }

            // A blank grid row is inserted first, then AddGrdNewRow fills it at the same index.
            if (n014Result == 0)
            {
                InsertGridNewRow(nCurRow);
                AddGrdNewRow(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                InsertGridNewRow(nCurRow + 1);
                AddGrdNewRow(objData, nCurRow + 1);
                // Only the insert-after case reloads nGrdRowIdx, from the current row that
                // InsertGridNewRow just set. The insert-before case keeps the old value.
                nGrdRowIdx = grdTWND.CurrentRow.Index;
            }

            // The selection handler is called directly with null args so its display refreshes for
            // the new row.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, null);

            if (bR60301Format)
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            else
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

            // N0 formats the total with group separators and no decimals, for example 1234567 as
            // "1,234,567". Setting Text raises lblTotal_TextChanged, which may replace it with
            // asterisks.
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// 行移動の貼り付け操作
        /// </summary>
        /// <param name="objData">F11T_Dat</param>
        /// <param name="nCurRow">カレント行</param>
        private void GridPasteDataOfMoveRow(F11T objData, int nCurRow, int n014Result)
        {
            // Unlike the copy paste, the new line number is used as is, with no neighbour
            // comparison.
            if (n014Result == 0)
            {
                objData.F11T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F11T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // nCopyOrMoveRow is compared with the target row. A target above the source inserts at
            // the same index as a copy paste would.
            if (nCurRow < nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRow(objData, nCurRow + 1);
                    // As in the copy paste, only the insert-after case reloads nGrdRowIdx from the
                    // grid's current row.
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                }
            }

            // A target below the source inserts one index lower. Example: source 2, target 5
            // inserts at 4 (before) or 5 (after). When nCurRow equals nCopyOrMoveRow, neither
            // branch inserts a row.
            if (nCurRow > nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRow(objData, nCurRow - 1);
                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
            }

            grdTWND.ClearSelection();
            // Reselects nGrdRowIdx before refreshing. Unlike the copy paste, this method does not
            // set CurrentCell itself.
            SetSelectedRow(nGrdRowIdx);
            grdTWND_SelectionChanged(grdTWND, null);

            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// 編集やり直し
        /// </summary>
        private void SetGridNewRow(int nRowIdx)
        {
            // Indexes past the end are clamped to the last grid row. With RowCount 5, an index of
            // 7 becomes 4.
            if (nRowIdx >= grdTWND.RowCount - 1)
            {
                nRowIdx = grdTWND.RowCount - 1;
            }

            // The R60301 layout has columns 0 to 7 and resets the font on column 6. The other
            // layout has columns 0 to 6 and resets column 5. Each call creates a new 9-point Font.
            if (bR60301Format)
            {
                grdTWND.Rows[nRowIdx].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx].Cells[6].Value = null;
                grdTWND.Rows[nRowIdx].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nRowIdx].Cells[7].Value = null;
            }
            else
            {
                grdTWND.Rows[nRowIdx].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nRowIdx].Cells[6].Value = null;
            }
        }
        #endregion

        #region "行挿入"
        /// <summary>
        /// Gridの行挿入 
        /// </summary>
        private void InsertGridNewRow(int nNewRow)
        {
            // When the index equals the data count, a row is appended at the end. Otherwise a new
            // DataGridViewRow, sized to the system font height plus 6, is inserted at the index.
            // Each loop runs exactly once.
            if (nNewRow == lstData.Count)
            {
                //空白行を追加
                for (int ii = 0; ii < 1; ii++)
                {
                    //新規のRowオブジェクトを作成
                    grdTWND.Rows.Add();
                }
                // Clears index nNewRow + 1, which SetGridNewRow clamps to the last grid row if it
                // lies past the end.
                SetGridNewRow(nNewRow + 1);
            }
            else
            {
                //一行挿入
                for (int ii = 0; ii < 1; ii++)
                {
                    //新規のRowオブジェクトを作成
                    DataGridViewRow clRow = new DataGridViewRow();
                    //新規Rowオブジェクトの高さを調整
                    clRow.Height = ADX8Dlg.objSysFont.Height + 6;

                    //新規のRowオブジェクトをグリッドに挿入
                    grdTWND.Rows.Insert(nNewRow, clRow);
                }

                // Clears any values and fonts the inserted row might carry.
                SetGridNewRow(nNewRow);
            }

            // Sets CurrentCell to column 0 of the new row. The paste methods read
            // grdTWND.CurrentRow.Index right after this call.
            if (bR60301Format)
            {
                grdTWND.Rows[nNewRow].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                //カレントのセル位置を設置
                grdTWND.CurrentCell = grdTWND.Rows[nNewRow].Cells[0];
            }
            else
            {
                grdTWND.Rows[nNewRow].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                //カレントのセル位置を設置
                grdTWND.CurrentCell = grdTWND.Rows[nNewRow].Cells[0];
            }
        }
        #endregion

        #region "Gridイベント"
        /// <summary>
        /// グリッドマウスをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // Every click, of any button, first syncs nGrdRowIdx with the grid's current row and
            // reselects it.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();
            SetSelectedRow(nGrdRowIdx);

            //グリッドの選択行のIndex 
            int nGridCurIdx = nGrdRowIdx;
            // Right-click builds the context menu mask from the current state. Several
            // SetMaskRightMenu calls can apply in turn, for example SelectUnMaskMode and then
            // CopyMaskMode while a copy paste is pending.
            if (e.Button == MouseButtons.Right)
            {
                //空白行
                if (lstData.Count == 0)
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else if (nGridCurIdx < lstData.Count)
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);

                    // The F5 and F6 labels tell which paste, if any, is pending.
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
                    // On a blank row, a pending paste masks every item; otherwise the row-level
                    // items are masked.
                    if (btnF5Disp.Text.Equals("貼り付け") || btnF6Disp.Text.Equals("貼り付け"))
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    }
                    else
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                    }
                }

                // The "元に戻す" label on F11 adds the sort-reset mask on top of whatever was applied
                // above.
                if (btnF11Disp.Text == "元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                // The menu opens at the click point in grid coordinates.
                cntxtRightMenu.Show(grdTWND, e.X, e.Y);
            }

            //Messageを表示
            grdTWND_SelectionChanged(grdTWND, e);
        }

        /// <summary>
        /// グリッドMouseWheel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // With one row or none, the method returns before setting Handled, so the default
            // wheel handling runs.
            DataGridView dataGrid = sender as DataGridView;
            if (dataGrid.RowCount <= 1)
            {
                return;
            }

            // Each wheel event scrolls exactly one row, whatever the size of Delta. Upward
            // scrolling stops at row 0.
            if (e.Delta > 0)//上方向へスクロール
            {
                if (grdTWND.FirstDisplayedScrollingRowIndex > 0)
                {
                    dataGrid.FirstDisplayedScrollingRowIndex--;
                }
            }
            else if (e.Delta < 0)//下方向へスクロール
            {
                dataGrid.FirstDisplayedScrollingRowIndex++;
            }
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Gridにカーソルが置かれるとき、選択されている行にFormatを変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Paints every part except Focus, so the focus rectangle is never drawn. Handled =
            // true stops the default painting.
            e.Paint(e.CellBounds, ((DataGridViewPaintParts.Background | DataGridViewPaintParts.Border) |
                (DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground) |
                (DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground)));
            e.Handled = true;
        }
        #endregion

        #region "右クリックメニュー"
        /// <summary>
        /// 追加
        /// </summary>
        private void mnu_ADD_Click(object sender, System.EventArgs e)
        {
            // Each menu item forwards to its function-bar button, so both run one Click handler.
            btnF3Disp.PerformClick();
        }

        /// <summary>
        /// 修正
        /// </summary>
        private void mnu_UPDATE_Click(object sender, System.EventArgs e)
        {
            btnF2Disp.PerformClick();
        }

        /// <summary>
        /// 削除
        /// </summary>
        private void mnu_DELETE_Click(object sender, System.EventArgs e)
        {
            btnF4Disp.PerformClick();
        }

        /// <summary>
        /// コピー
        /// </summary>
        private void mnu_COPY_Click(object sender, System.EventArgs e)
        {
            // Forwards only while F5 reads "コピー", so a pending paste cannot be triggered from the
            // copy item.
            if (btnF5Disp.Text.Equals("コピー"))
            {
                btnF5Disp.PerformClick();
            }
        }

        /// <summary>
        /// 移動
        /// </summary>
        private void mnu_MOVE_Click(object sender, System.EventArgs e)
        {
            // Forwards only while F6 reads "移動", for the same reason.
            if (btnF6Disp.Text.Equals("移動"))
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        private void mnu_SET_Click(object sender, System.EventArgs e)
        {
            // Checks both buttons in turn; whichever shows "貼り付け" performs the pending paste.
            if (btnF5Disp.Text.Equals("貼り付け"))
            {
                btnF5Disp.PerformClick();
            }
            if (btnF6Disp.Text.Equals("貼り付け"))
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// 挿入
        /// </summary>
        private void mnu_INSERT_Click(object sender, System.EventArgs e)
        {
            btnF7Disp.PerformClick();
        }

        /// <summary>
        /// ソート
        /// </summary>
        private void Mnu_SORT_Click(object sender, System.EventArgs e)
        {
            // Sort and reset both click btnF11Disp. The button's own handler decides which action
            // runs; its label is the one grdTWND_MouseClick checks.
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        private void Mnu_RESET_Click(object sender, System.EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// 科目小計
        /// </summary>
        private void Mnu_MINITOTAL_Click(object sender, System.EventArgs e)
        {
            btnF9Disp.PerformClick();
        }

        /// <summary>
        /// 仕訳用紙印刷
        /// </summary>
        private void Mnu_PRINT_Click(object sender, System.EventArgs e)
        {
            btnF8Disp.PerformClick();
        }
        #endregion

        #region "Cbx、Cmbイベント"
        /// <summary>
        /// Combo0のLeaveイベント
        /// </summary>
        private void Combo0_Leave(object sender, System.EventArgs e)
        {
            // While the input panel is visible, the input layout is re-applied unless focus is
            // moving to btnF8Shift.
            if (pnInputFrame.Visible == true && btnF8Shift.Focused != true)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND,
                    lblF1, grbxTotalFrame);
            }

            // Recorded so that later leave and deactivate handlers know which control had focus
            // last.
            strLastFocusControl = Combo0.Name;

            // The dialog is skipped when focus is leaving to the input-bar F1, F2, F11 or F12
            // buttons, or when bEscFrameInput is set.
            if (btnF1Input.Focused != true && btnF11Input.Focused != true && btnF12Input.Focused != true
                && btnF2Input.Focused != true && bEscFrameInput != true)
            {
                // Choosing the last list item opens the N020 dialog. The input bar is masked
                // around the dialog, and the combo is passed by ref so the dialog can change its
                // content. Both format branches pass the same arguments.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    //n020_Dialog
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // The chosen text is kept and passed to the dialog the next time it opens.
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else
            {
                // bEscFrameInput is cleared here, so it suppresses the dialog for one leave only.
                if (bEscFrameInput == true)
                {
                    bEscFrameInput = false;
                }
            }
        }

        /// <summary>
        /// Combo1のLeaveイベント
        /// </summary>
        private void Combo1_Leave(object sender, System.EventArgs e)
        {
            // Same flow as Combo0_Leave, using the relation list, nCbxRelateID and
            // strLastCbxRelateData.
            if (pnInputFrame.Visible == true && btnF8Shift.Focused != true)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND,
                    lblF1, grbxTotalFrame);
            }

            strLastFocusControl = Combo1.Name;

            if (btnF1Input.Focused != true && btnF11Input.Focused != true && btnF12Input.Focused != true
                && btnF2Input.Focused != true && bEscFrameInput != true)
            {
                // The last item opens the dialog for "法人代表者との関係", with the input bar masked around
                // it.
                if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    //n020_Dialog
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strLastCbxRelateData, 10);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strLastCbxRelateData, 10);
                    }

                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Remembers the chosen text for the next dialog call.
                    strLastCbxRelateData = Combo1.Text;
                }
            }
            else
            {
                // Consumes the Esc flag, as in Combo0_Leave.
                if (bEscFrameInput == true)
                {
                    bEscFrameInput = false;
                }
            }
        }
        #endregion

        #region "CurrencyTextBoxイベント"
        /// <summary>
        /// CurrencyTextBoxのEnterイベント
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, System.EventArgs e)
        {
            // Select-all is queued with BeginInvoke, so it runs after the focus and mouse handling
            // that would otherwise reset the selection. Clearing the flag limits it to the first
            // entry until a Leave handler sets it again.
            if (bFirstClickTextBox)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    bFirstClickTextBox = false;
                    ((CurrencyTextBox)sender).SelectAll();
                }));
            }
        }

        /// <summary>
        /// CurrencyTextBoxのLeaveイベント
        /// </summary>
        private void CurrencyTextBox_Leave(object sender, System.EventArgs e)
        {
            // Re-arms select-all for the next entry and records the box as last focused.
            bFirstClickTextBox = true;
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }

        /// <summary>
        /// CurrencyTextBoxのTextChangeイベント
        /// </summary>
        private void CurrencyTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Any text containing "-" turns red; all other text is black.
            if (((CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Black;
            }
        }
        #endregion

        #region "テキストボックスイベント"
        /// <summary>
        /// 摘要欄テキストボックスのLeaveイベント
        /// </summary>
        private void imText2_Leave(object sender, System.EventArgs e)
        {
            // Re-arms select-all and records imText2 as last focused.
            bFirstClickTextBox = true;
            strLastFocusControl = imText2.Name;
        }

        /// <summary>
        /// MaxByteLengthTextBoxコントロールのTextChangedイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(System.Environment.NewLine, string.Empty);
        }

        /// <summary>
        /// MaxByteLengthTextBoxのLeaveイベント
        /// </summary>
        private void txtMaxByteLengthTextBox_Leave(object sender, System.EventArgs e)
        {
            // Collapses the selection to the start, so no highlight stays behind after leaving.
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// txtMaxByteLengthSubTextBoxのLeaveイベント
        /// </summary>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, System.EventArgs e)
        {
            // Undoes the input-bar mask set when the overlay opened in CreateMaxByteLengthTextBox.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

            // When the overlay took focus, the owner box's Leave stored the owner's name in
            // strLastFocusControl. That name moves here before the overlay's own name replaces it.
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;

            // Controls.Find searches all child controls and [0] takes the first match. Text is
            // copied back only when it differs, and bMaxByteLengthTextBoxIsChange records that it
            // did.
            if (!this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }

            // The overlay's selection is captured before hiding and is re-applied to the owner box
            // after pending messages run, so the caret position carries over.
            int start = txtMaxByteLengthSubTextBox.SelectionStart;
            int length = txtMaxByteLengthSubTextBox.SelectionLength;

            this.BeginInvoke(new MethodInvoker(() =>
            {
                ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(start, length);
            }));
            // Re-arms select-all, then hides the overlay panel and box.
            bFirstClickTextBox = true;
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        /// <summary>
        /// ComboBoxのEnterイベント
        /// </summary>
        private void cbx_Enter(object sender, System.EventArgs e)
        {
            // Records the combo as last focused.
            strLastFocusControl = ((ComboBox)sender).Name;
        }

        /// <summary>
        /// MaxByteLengthTextBoxのEnterイベント
        /// </summary>
        private void txtMaxByteLengthTextBox_Enter(object sender, System.EventArgs e)
        {
            // Runs only on the first entry. Coming back from a control whose name is
            // "txtMaxByteLengthSubTextBox" does not reopen the overlay.
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                strFocusBeforeLastFocusControl = strLastFocusControl;
                // Opens the overlay only when the text is wider than the box.
                CreateMaxByteLengthTextBox(sender);
                // When the overlay opened, it takes the owner's tab index, its layout is computed
                // again, and focus moves to it once pending messages run.
                if (txtMaxByteLengthSubTextBox.Visible == true)
                {
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    CreateMaxByteLengthTextBox(sender);
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    // The text fits, so the box itself selects all after pending messages run.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        ((MaxByteLengthTextBox)sender).Focus();
                        ((MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }

                // Blocks repeated handling until a Leave handler re-arms the flag.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// MaxByteLengthTextBoxを作成
        /// </summary>
        /// <param name="sender"></param>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            // Lays out the overlay from the text width measured by Common.TextWidth against the
            // box width. It shows the overlay only when the text is wider.
            float lTextWidth = 0;
            float lCurrentCtlWidth = 0;
            int difValue = 0;
            lTextWidth = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            lCurrentCtlWidth = ((MaxByteLengthTextBox)sender).Width;
            // Example: text 280 px in a 200 px box gives difValue 80.
            difValue = (int)Math.Abs(lTextWidth - lCurrentCtlWidth);

            if (lTextWidth > lCurrentCtlWidth)
            {
                // The input bar stays masked while the overlay is open;
                // txtMaxByteLengthSubTextBox_Leave unmasks it.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                // With Left 100 and text width 280: Left = 100 - 80 - 70 + 2 = -48, clamped to 0
                // below. Width becomes 350, and height is twice the box height.
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - difValue
                    - (int)((lTextWidth) * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)((lTextWidth) * 1.25);
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;


                // Compares the box's screen position plus the panel height with the primary
                // screen's working area. If the panel would run past the bottom, it goes above the
                // box; otherwise it goes 4 px below.
                if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)((MaxByteLengthTextBox)sender).Font.Size - 4;
                }
                else
                {
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top
                    + ((MaxByteLengthTextBox)sender).Height + 4;
                }



                // Keeps the panel from starting left of the parent's edge.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }

                // The box is inset 4 px, 7 px narrower than the panel, and centred vertically. The
                // centring uses its height before it is resized below.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top +
                    (paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2;
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                // Copies the byte limit, font and text, so edits in the overlay follow the same
                // rules as the owner box.
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);
                // Reset so txtMaxByteLengthSubTextBox_Leave can tell whether the overlay changed
                // the text.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // The text fits, so any earlier overlay is cleared and hidden.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// TWNDのDeactivateイベント
        /// </summary>
        private void TWND_Deactivate(object sender, System.EventArgs e)
        {
            //Alt+Fを操作の時
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                // When the form deactivates while the overlay has focus, focus returns to the
                // control named in strLastFocusControl and its text is selected. That control is
                // cast to MaxByteLengthTextBox.
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }

        /// <summary>
        /// GotFocusイベント(Combo_GotFocus)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_GotFocus(object sender, System.EventArgs e)
        {
            // While a Combo-style control has focus, the input-bar cancel button is disabled.
            // Combo0_Leave and Combo1_Leave read btnF2Input's focus state.
            btnF2Input.Enabled = false;
        }

        /// <summary>
        /// GotFocusイベント(Cbx_GotFocus)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cbx_GotFocus(object sender, System.EventArgs e)
        {
            // Cbx-style controls re-enable the input-bar cancel button.
            btnF2Input.Enabled = true;
        }

        #region "一行その他処理"

        /// <summary>
        /// Hoka欄のマークを付ける
        /// </summary>
        private void PtbxHoka_Change()
        {
            // Toggles bHokaCheck and redraws the mark to match.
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
        /// Hoka欄MouseClickイベント
        /// </summary>
        private void ptbxHoka_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click focuses btnF3Input and then clicks it, so that button's handler
                // runs for the mark area.
                btnF3Input.Focus();
                btnF3Input.PerformClick();
            }
        }

        /// <summary>
        /// Hoka欄のマークを付ける
        /// </summary>
        private void DrawLastIndexImage()
        {
            // A checked state shows the check resource image; an unchecked state clears it.
            // Invalidate forces the repaint.
            if (bHokaCheck)
            {
                ptbxHoka.Image = AccOpt8Main.Properties.Resources.check;
                ptbxHoka.Invalidate();
            }
            else
            {
                ptbxHoka.Image = null;
                ptbxHoka.Invalidate();
            }
        }

        /// <summary>
        /// lblTotalのTextChangedイベント
        /// </summary>
        private void lblTotal_TextChanged(object sender, System.EventArgs e)
        {
            // The length is checked on nTotalValue formatted with N0, not on the label text.
            // Example: 999,999,999,999 (15 characters) is shown, while 1,000,000,000,000 (17)
            // becomes 15 asterisks.
            string totalValue = string.Format("{0:N0}", nTotalValue);
            if (totalValue.Length > 15) {

                lblTotal.Text = "***************";
            }
        }
        #endregion

        #region "その他マークToolTipイベントtoolTip1"
        /// <summary>
        /// toolTip1のDrawイベント
        /// </summary>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Owner drawing uses the default background, border and text.
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }

        /// <summary>
        /// hoka欄のMouseMoveイベント
        /// </summary>
        private void ptbxHoka_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip is set again only when both X and Y differ from the last recorded point.
            // nLast_X and nLast_Y are shared with pnInputFrame_MouseMove.
            if (e.X != nLast_X && e.Y != nLast_Y)
            {
                toolTip1.SetToolTip(ptbxHoka, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                nLast_X = e.X;
                nLast_Y = e.Y;
            }
        }

        /// <summary>
        /// 「その他」イベント
        /// </summary>
        private void Mnu_Hoka_Click(object sender, EventArgs e)
        {
            // The menu item toggles the mark directly, unlike a mouse click, which goes through
            // btnF3Input.
            PtbxHoka_Change();
        }

        /// <summary>
        /// pnInputFrame上のMouseMoveイベント
        /// </summary>
        private void pnInputFrame_MouseMove(object sender, MouseEventArgs e)
        {
            // A top-left area of the panel, the size of ptbxHoka plus 1 px in width, counts as the
            // mark. Anywhere else the panel's tooltip is cleared.
            if (e.Y <= ptbxHoka.Height && (e.X <= ptbxHoka.Width + 1))
            {
                // マーク画像上
                if (e.X != nLast_X && e.Y != nLast_Y)
                {
                    toolTip1.SetToolTip(pnInputFrame, "その他行のマークをつけると、ソートしたときにソート項目の最後に配置されます。");
                    nLast_X = e.X;
                    nLast_Y = e.Y;
                }
            }
            else
            {
                // その他 
                toolTip1.SetToolTip(pnInputFrame, string.Empty);
            }
        }

        /// <summary>
        /// pnInputFrame上のMouseClickイベント
        /// </summary>
        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click inside the top-left area (grdInputControls height by InputColumn0
            // width plus 1) is ignored. Elsewhere, the menu's first item follows btnF2Input's
            // enabled state, and the menu opens at the click point relative to grdInputControls.
            if (e.Button == MouseButtons.Right)
            {
                if (e.Y <= grdInputControls.Height && (e.X <= InputColumn0.Width + 1))
                {
                    return;
                }

                if (!btnF2Input.Enabled)
                {
                    cntxtInputRightMenu.Items[0].Enabled = false;
                }
                else
                {
                    cntxtInputRightMenu.Items[0].Enabled = true;
                }

                cntxtInputRightMenu.Show(grdInputControls, e.X, e.Y);
            }
        }
        #endregion
    }
}
