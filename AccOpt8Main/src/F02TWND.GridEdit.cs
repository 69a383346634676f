/*
 * Edits a grid in which each record of lstData fills two rows: the upper row at index record*2 and
 * the lower row at record*2+1. Paste, update and delete code turns record indexes into grid row
 * pairs, keeps lstData in step, and keeps nTotalValue and lblTotal at the sum of F02T_Money. A new
 * record needs InsertGridNewRow first and then AddGrdNewRowData, and nGrdRowIdx carries the row
 * that later gets the current cell. SetCurRowInputData loads one record into the input controls.
 * Menu items press the function buttons, and focus handlers track strLastFocusControl and open the
 * N020 list dialog from the combo boxes.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Linq;

using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using AccOpt8Main.Properties;
using PelteTo;

namespace AccOpt8Main
{
    public partial class F02TWND : Form
    {
        /// <summary>
        /// コピー or 移動　貼り付け無し -> 貼り付け実行
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="nCurRow"></param>
        /// <param name="n014Result"></param>
        private void GridPasteDataOfCopyRow(F02T objData, int nCurRow, int n014Result)
        {
            // n014Result 0 places the copy before record nCurRow and 1 places it after it. Any
            // other value inserts nothing and leaves the line number 0, but the current cell is
            // still moved to nGrdRowIdx at the end.
            int nNewLineNo = 0;

            if (n014Result == 0)
            {
                nNewLineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nNewLineNo = GetNewLineNo(1, nCurRow);
            }

            // The first and last records take the new line number as it is. A middle record gets 0
            // when the number equals that of the previous, current or next record. The indexes
            // nCurRow-1 and nCurRow+1 are read only in this middle case, so they stay in range.
            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
            {
                objData.F02T_LineNo = nNewLineNo;
            }
            else if (lstData[nCurRow - 1].F02T_LineNo == nNewLineNo || lstData[nCurRow].F02T_LineNo == nNewLineNo || lstData[nCurRow + 1].F02T_LineNo == nNewLineNo)
            {
                objData.F02T_LineNo = 0;
            }
            else
            {
                objData.F02T_LineNo = nNewLineNo;
            }

            if (n014Result == 0)
            {
                // InsertGridNewRow has to come first. It reads lstData.Count to choose between
                // append and insert before the record joins lstData, and AddGrdNewRowData then
                // writes into the two rows it created.
                InsertGridNewRow(nCurRow);
                // データ引き渡し
                AddGrdNewRowData(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                InsertGridNewRow(nCurRow + 1);
                // データ引き渡し
                AddGrdNewRowData(objData, nCurRow + 1);
                // This replaces the nGrdRowIdx that AddGrdNewRowData set. For example, with the
                // current row 6 (the upper row of record 3), this gives 8, the upper row of the
                // new record 4.
                nGrdRowIdx = this.grdTWND.CurrentRow.Index + 2;
            }

            // Selection is cleared and the SelectionChanged handler is run directly with null
            // arguments before CurrentCell moves to column 0 of row nGrdRowIdx.
            this.grdTWND.ClearSelection();
            this.grdTWND_SelectionChanged(this.grdTWND, null);
            this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>
        /// 移動　貼り付け無し -> 貼り付け実行
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="nCurRow"></param>
        /// <param name="n014Result"></param>
        private void GridPasteDataOfMoveRow(F02T objData, int nCurRow, int n014Result)
        {
            // A moved record always takes the number from GetNewLineNo, without the neighbour
            // check that the copy path does.
            if (n014Result == 0)
            {
                objData.F02T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F02T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // nCopyOrMoveRow is the source record. A target above it uses the same insert
            // positions as a copy.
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
                    // As in the copy path, the current cell goes two rows below the current row,
                    // to the upper row of the inserted record.
                    nGrdRowIdx = this.grdTWND.CurrentRow.Index + 2;
                }
            }
            // A target below the source inserts one index lower: "before" goes to nCurRow-1 and
            // "after" goes to nCurRow. For example, source 2, target 5, "after" inserts record 5
            // at grid rows 10 and 11. When nCurRow equals nCopyOrMoveRow, nothing is inserted. In
            // this branch nGrdRowIdx stays at index*2 as AddGrdNewRowData set it.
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

            this.grdTWND.ClearSelection();
            this.grdTWND_SelectionChanged(this.grdTWND, null);
            this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>
        /// 指定行を削除（削除、切り取り行）
        /// </summary>
        /// <param name="nCurIdx">No^の行から削除（0始まり）</param>
        private void DeleteGridData(int nCurIdx)
        {
            // 切取りか削除
            if (nCurIdx < 0) nCurIdx = 0;
            // The database row is deleted only when btnF11Input has no focus and the last focus
            // button is not btnF7Disp. Otherwise only the grid rows go. The key is read from
            // lstData[nCurIdx], so that index must still hold the record.
            if (!btnF11Input.Focused)
            {
                if (strLastFocusButton != this.btnF7Disp.Name)
                    // DB物理削除
                    AccOpt8BLL.F02T_BLL.DeleteByLineNo(lstData[nCurIdx].F02T_KDAT_No, lstData[nCurIdx].F02T_KUIT_UtiwakeID, lstData[nCurIdx].F02T_LineNo);
            }
            // グリッドから行削除（削除中の選択解除で削除する行を選択し直さない）
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // The same index is removed twice because the lower row moves up into the upper row's
            // place. For example, nCurIdx 2 removes grid rows 4 and 5. Only the grid and the
            // database are touched, and the lstData entry and nTotalValue stay as they are.
            for (int i = 0; i < 2; i++)
            {
                grdTWND.Rows.RemoveAt((nCurIdx) * 2);
            }
            // The handler is attached again only after both rows are gone, so it never sees a
            // record with just one of its two rows.
            grdTWND.SelectionChanged += grdTWND_SelectionChanged;
        }

        /// <summary>
        /// カレント行に入力データを表示する
        /// </summary>
        /// <param name="nCurRow"></param>
        private void SetCurRowInputData(int nCurRow)
        {
            // An index at or past lstData.Count, such as the blank position after the last record,
            // clears the inputs through InitInputData.
            if (nCurRow < lstData.Count)
            {
                // The check picture and bHokaCheck follow F02T_LastIndex, which is the same pair
                // that PtbxHoka_Change and DrawLastIndexImage toggle.
                if (lstData[nCurRow].F02T_LastIndex == true)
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
                // An empty kind selects item 0, and strCurrentCbxKindData and strLastCbxKindData
                // keep whatever they held before.
                if (string.IsNullOrEmpty(lstData[nCurRow].F02T_Kind))
                {
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F02T_Kind);
                    // When the stored text is not in the list, the list is rebuilt with
                    // InsertOldCbxData and the second-to-last item is selected. The last item is
                    // the one that Combo0_Leave treats as the request to open the N020 dialog.
                    if (Combo0.SelectedIndex == -1)
                    {
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F02T_Kind);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    // Both remembered values take the record's kind, so a later dialog in
                    // Combo0_Leave starts from it.
                    strCurrentCbxKindData = lstData[nCurRow].F02T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F02T_Kind;
                }

                // The number field is filled only in the R60301 layout and is cleared otherwise.
                if (bR60301Format)
                {
                    imText4.Text = (string.IsNullOrEmpty(lstData[nCurRow].F02T_Number)) ? null : lstData[nCurRow].F02T_Number.TrimEnd();
                }
                else
                {
                    imText4.Text = null;
                }

                this.imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F02T_Drawer) ? null : lstData[nCurRow].F02T_Drawer.TrimEnd();
                // Dates go through ConvertToDateTime with "/" separators, and SelectionStart 0
                // puts the caret at the start of the mask.
                this.imMask0.Text = Common.ConvertToDateTime(lstData[nCurRow].F02T_DrawDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                this.imMask0.SelectionStart = 0;
                this.imMask1.Text = Common.ConvertToDateTime(lstData[nCurRow].F02T_PayDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                this.imMask1.SelectionStart = 0;

                // The bank combo follows the same pattern as the kind combo, using the nCbxBankID
                // list.
                if (string.IsNullOrEmpty(lstData[nCurRow].F02T_Bank))
                {
                    Combo2.SelectedIndex = 0;
                }
                else
                {
                    Combo2.SelectedIndex = Combo2.FindStringExact(lstData[nCurRow].F02T_Bank);
                    if (Combo2.SelectedIndex == -1)
                    {
                        Combo2.DataSource = Common.InsertOldCbxData(nCbxBankID, lstData[nCurRow].F02T_Bank);
                        Combo2.SelectedIndex = Combo2.Items.Count - 2;
                    }
                    strCurrentCbxBankData = lstData[nCurRow].F02T_Bank;
                    strLastCbxBankData = lstData[nCurRow].F02T_Bank;
                }

                

                // The branch combo follows the same pattern, using the nCbxBranchID list.
                if (string.IsNullOrEmpty(lstData[nCurRow].F02T_Branch))
                {
                    Combo1.SelectedIndex = 0;
                }
                else
                {
                    Combo1.SelectedIndex = Combo1.FindStringExact(lstData[nCurRow].F02T_Branch);
                    if (Combo1.SelectedIndex == -1)
                    {
                        Combo1.DataSource = Common.InsertOldCbxData(nCbxBranchID, lstData[nCurRow].F02T_Branch);
                        Combo1.SelectedIndex = Combo1.Items.Count - 2;
                    }
                    strCurrentCbxBranchData = lstData[nCurRow].F02T_Branch;
                    strLastCbxBranchData=lstData[nCurRow].F02T_Branch;
                }
                // Money is shown with plain ToString and no grouping, unlike the N0 grid cell.
                // Other1, Other2 and Tekiyo are trimmed without the empty check used for Drawer,
                // so these fields must not be null here.
                cTxtMoney.Text = lstData[nCurRow].F02T_Money.ToString();
                this.imText1.Text = lstData[nCurRow].F02T_Other1.TrimEnd();
                this.imText2.Text = lstData[nCurRow].F02T_Other2.TrimEnd();
                this.imText3.Text = lstData[nCurRow].F02T_Tekiyo.TrimEnd();
            }
            else
            {
                InitInputData();
            }
        }

        /// <summary>
        /// グリッドのカレント行を更新する
        /// </summary>
        /// <param name="objF02T"></param>
        private void UpdateGridCurRowData(F02T objF02T)
        {
            // Writes objF02T over the record whose row pair contains nGrdRowIdx, replaces that
            // lstData entry, and moves the total by the change in money.
            DataGridViewTextBoxCellEx objCell = new DataGridViewTextBoxCellEx();

            // 編集行
            if (nGrdRowIdx % 2 == 1)
            {
                // An odd index is the lower row, so it steps back to the upper row. For example, 7
                // becomes 6, which is record 3.
                nGrdRowIdx--;
            }
            // The old money is subtracted before the cells change and the new money is added
            // afterwards. For example, 5,000 replaced by 8,000 raises the total by 3,000.
            int nDataIdx = (nGrdRowIdx) / 2;

            // 更新前データから、合計金額を減算する
            nTotalValue -= lstData[nDataIdx].F02T_Money;

            // Column 0 of the upper row is swapped through SetGridCell for an image cell holding
            // the check or for an empty text cell.
            if (objF02T.F02T_LastIndex == true)
            {
                Common.SetGridCell(this.grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell
                {
                    Value = Resources.check
                });
            }
            else
            {
                Common.SetGridCell(this.grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell
                {
                    Value = string.Empty
                });
            }

            this.grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF02T.F02T_Kind;
            this.grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // In R60301 layout the number goes in column 2 and the drawer in column 3. Otherwise
            // the drawer spans columns 2 and 3. These cells must be DataGridViewTextBoxCellEx, or
            // the cast throws.
            if (bR60301Format)
            {
                objCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[nGrdRowIdx].Cells[2];
                objCell.Value = objF02T.F02T_Number;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                objCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[nGrdRowIdx].Cells[3];
                objCell.Value = objF02T.F02T_Drawer;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                objCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[nGrdRowIdx].Cells[2];
                objCell.Value = objF02T.F02T_Drawer;
                objCell.ColumnSpan = 2;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            // Both dates are shown in columns 4 and 5 with a fixed 9-point font.
            this.grdTWND.Rows[nGrdRowIdx].Cells[4].Value = Common.ConvertToDateTime(objF02T.F02T_DrawDate.ToString(), Common.EDateType.EDateTypeSura, "/");
            this.grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            this.grdTWND.Rows[nGrdRowIdx].Cells[5].Value = Common.ConvertToDateTime(objF02T.F02T_PayDate.ToString(), Common.EDateType.EDateTypeSura, "/");
            this.grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            this.grdTWND.Rows[nGrdRowIdx].Cells[6].Value = objF02T.F02T_Bank;
            this.grdTWND.Rows[nGrdRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // The lower row holds the branch spanning columns 0 and 1, money in 2, Other1 in 3,
            // Other2 spanning 4 and 5, and Tekiyo in 6.
            objCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
            objCell.Value = objF02T.F02T_Branch;
            objCell.ColumnSpan = 2;
            objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Zero money leaves the cell blank. Otherwise N0 groups the digits, so 1234567 shows
            // as "1,234,567" in a culture that groups with commas.
            if (objF02T.F02T_Money != 0)
            {
                this.grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF02T.F02T_Money);
            }
            else
            {
                this.grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
            }
            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = objF02T.F02T_Other1;
            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            objCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[nGrdRowIdx + 1].Cells[4];
            objCell.Value = objF02T.F02T_Other2;
            objCell.ColumnSpan = 2;
            objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Value = objF02T.F02T_Tekiyo;
            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            DGVEnhancer.EndInit(grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);

            objCell.Dispose();

            // データ構造体更新
            lstData[nDataIdx] = objF02T;

            // 更新後データから、合計金額を加算する
            nTotalValue += objF02T.F02T_Money;
            this.lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            // SetDispMode switches the panels and function bars back to display mode once the
            // update is shown.
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }

        /// <summary>
        /// [Insert]カレントIndex行に行挿入
        /// </summary>
        /// <param name="nNewRow"></param>
        private void InsertGridNewRow(int nNewRow)
        {
            // 挿入行
            if (nNewRow == lstData.Count)
            {
                // nNewRow equal to lstData.Count means appending, so two default rows are added at
                // the end. This test only works because it runs before the new record is put into
                // lstData.
                for (int i = 0; i < 2; i++)
                {
                    grdTWND.Rows.Add();
                }
            }
            else
            {
                // Inserting twice at nNewRow*2 pushes the existing record down by two rows. For
                // example, nNewRow 1 inserts at row 2 twice, and the old record 1 moves to rows 4
                // and 5. Inserted rows take the system font height plus 6.
                for (int nCnt = 0; nCnt < 2; nCnt++)
                {
                    DataGridViewRow dgvTmp = new DataGridViewRow
                    {
                        Height = (ADX8Dlg.objSysFont.Height + 6)
                    };
                    grdTWND.Rows.Insert(nNewRow * 2, dgvTmp);
                }
            }
            // SetGridNewRow receives the record index, not the grid row index.
            SetGridNewRow(nNewRow);
        }

        /// <summary>
        /// グリッドの新規行にデータを引き渡す
        /// </summary>
        /// <param name="objF02T"></param>
        /// <param name="nRowIdx"></param>
        private void AddGrdNewRowData(F02T objF02T, int nRowIdx)
        {
            DataGridViewTextBoxCellEx objCell = new DataGridViewTextBoxCellEx();

            // nGrdRowIdx points to the new record's upper row, and the paste methods use it for
            // the current cell.
            nGrdRowIdx = nRowIdx * 2;

            // Drawing is suspended while the cells are written and resumed after EndInit, with
            // Invalidate forcing one repaint.
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);
            DGVEnhancer.BeginInit(grdTWND);
            // The column layout matches UpdateGridCurRowData, except that the blank check cell
            // holds null instead of an empty string.
            if (objF02T.F02T_LastIndex == true)
            {
                Common.SetGridCell(this.grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell
                {
                    Value = Resources.check
                });
            }
            else
            {
                Common.SetGridCell(this.grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell
                {
                    Value = null
                });
            }
           
            this.grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF02T.F02T_Kind;
            this.grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            if (bR60301Format)
            {
                objCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[nGrdRowIdx].Cells[2];
                objCell.Value = objF02T.F02T_Number;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                objCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[nGrdRowIdx].Cells[3];
                objCell.Value = objF02T.F02T_Drawer;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                objCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[nGrdRowIdx].Cells[2];
                objCell.Value = objF02T.F02T_Drawer;
                objCell.ColumnSpan = 2;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            this.grdTWND.Rows[nGrdRowIdx].Cells[4].Value = Common.ConvertToDateTime(objF02T.F02T_DrawDate.ToString(), Common.EDateType.EDateTypeSura, "/");
            this.grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            this.grdTWND.Rows[nGrdRowIdx].Cells[5].Value = Common.ConvertToDateTime(objF02T.F02T_PayDate.ToString(), Common.EDateType.EDateTypeSura, "/");
            this.grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            this.grdTWND.Rows[nGrdRowIdx].Cells[6].Value = objF02T.F02T_Bank;
            this.grdTWND.Rows[nGrdRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            objCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
            objCell.Value = objF02T.F02T_Branch;
            objCell.ColumnSpan = 2;
            objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            if (objF02T.F02T_Money != 0)
            {
                this.grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF02T.F02T_Money);
            }
            else
            {
                this.grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
            }
            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = objF02T.F02T_Other1;
            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            objCell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[nGrdRowIdx + 1].Cells[4];
            objCell.Value = objF02T.F02T_Other2;
            objCell.ColumnSpan = 2;
            objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Value = objF02T.F02T_Tekiyo;
            this.grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DGVEnhancer.EndInit(grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);
            objCell.Dispose();
            grdTWND.Invalidate();

            // データ構造体追加
            lstData.Insert(nRowIdx, objF02T);

            // 更新後データから、合計金額を加算する
            nTotalValue += objF02T.F02T_Money;
            // lstData.Insert at nRowIdx shifts later records by one index, which matches the two
            // grid rows inserted before them. The new money is then added to the running total.
            this.lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // All parts are painted except the focus rectangle, and Handled stops the default
            // painting from drawing it again.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Focus);
            e.Handled = true;
        }

        private void grdTWND_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Clearing on each row enter keeps rows from showing the selection highlight.
            grdTWND.ClearSelection();
        }
        // NO^~摘要テキストボックス エンターキー押下時、TWNDF12実行
        private void imText3_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs OnTWNDF12 only while imText3 itself has focus.
            if (imText3.Focused)
            {
                if (e.KeyCode == Keys.Return)
                {
                    OnTWNDF12();
                }
            }
        }

        #region GridMenu

        // 登録
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            // Each menu item presses the matching function button, so the menu and the button
            // share one code path.
            btnF3Disp.PerformClick();
        }

        // 訂正
        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();

        }

        // 削除
        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();

        }

        // コピー
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // btnF5Disp shows either "コピー" or "貼り付け", and this item acts only in the copy state.
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        // 移動
        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        // 貼付
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // Both buttons are checked. If both show "貼り付け", both are pressed, F5 first.
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }

            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }

        // 挿入
        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            btnF7Disp.PerformClick();

        }

        // 印刷
        private void mnu_PRINT_Click(object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }

        // 中間
        private void mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }

        // Sort
        private void mnu_SORT_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        // 元に戻す
        private void mnu_RESET_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }
        #endregion
        #region その他
        private void PtbxHoka_Change()
        {
            // Flips bHokaCheck and redraws the picture to match.
            if (bHokaCheck == true)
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
        private void ptbxHoka_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click moves focus to btnF3Input before pressing it.
                btnF3Input.Focus();
                btnF3Input.PerformClick();
            }
        }
        private void DrawLastIndexImage()
        {
            // Shows the check image when bHokaCheck is true and clears it otherwise, then forces a
            // repaint.
            if (bHokaCheck == true)
            {
                ptbxHoka.Image = Resources.check;
                ptbxHoka.Invalidate();
            }
            else
            {
                ptbxHoka.Image = null;
                ptbxHoka.Invalidate();
            }
        }
        #endregion
        #region フォーカス移動イベント
        private void Combo0_Leave(object sender, EventArgs e)
        {
            // Input mode is reapplied unless the input frame is hidden or btnF8Shift holds focus.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            bDropdown = false;
            strLastFocusControl = Combo0.Name;

            // When focus went to none of the listed input buttons and no escape is pending,
            // choosing the last item opens the N020 dialog with the combo passed by ref. The
            // function bar is masked while the dialog is open. Any other choice is remembered as
            // the last value.
            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", strLastCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", strLastCbxKindData, 16);
                    }

                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                // The escape flag is consumed by one Leave, so the next Leave checks normally
                // again.
                bEscFrameInput = false;
            }
        }
        private void Combo2_Leave(object sender, EventArgs e)
        {

            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            bDropdown = false;
            strLastFocusControl = Combo2.Name;

            // Behaves the same as Combo0_Leave, using the bank list and the bank's remembered
            // value.
            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
                {
                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo2, nCbxBankID, false, "支払銀行名", strLastCbxBankData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo2, nCbxBankID, false, "支払銀行名", strLastCbxBankData, 16);
                    }

                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    strLastCbxBankData = Combo2.Text;
                }
            }
            else if (bEscFrameInput)
            {
                bEscFrameInput = false;
            }
        }
        private void Combo1_Leave(object sender, EventArgs e)
        {

            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            // 「ﾌﾟﾙﾀﾞｳﾝ(▼)」ボタン
            bDropdown = false;
            strLastFocusControl = Combo1.Name;

            // Behaves the same as Combo0_Leave, using the branch list and the branch's remembered
            // value.
            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                {
                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    if (bR60301Format)
                    {

                        Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支払銀行支店名", strLastCbxBranchData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支払銀行支店名", strLastCbxBranchData, 16);
                    }

                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    strLastCbxBranchData = Combo1.Text;
                }
            }
            else if (bEscFrameInput)
            {
                bEscFrameInput = false;
            }
        }
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox)
            {
                // Select-all is posted with BeginInvoke so it runs after the current event
                // handling returns. Clearing the flag inside the call means only the first entry
                // after a Leave selects all.
                BeginInvoke(new MethodInvoker(() =>
                {
                    bFirstClickTextBox = false;
                    // テキストボックスを全文選択状態にする 
                    ((CurrencyTextBox)sender).SelectAll();
                }));
            }
        }
        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            // Resetting the flag lets the next entry select all again.
            bFirstClickTextBox = true;
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any "-" in the text, such as a negative amount, turns it red, and otherwise it stays
            // black.
            if (((CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Only whole Environment.NewLine sequences are removed.
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {

            // ENTERで改行禁止
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving collapses the selection to the start and records this box as the last
            // focused control.
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            // strLastFocusControl must name a MaxByteLengthTextBox on the form before this runs.
            // Otherwise Find returns nothing and [0] throws, or the cast fails.
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            
            // Text is copied back only when it differs, so bMaxByteLengthTextBoxIsChange marks a
            // real edit.
            if (!this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }
            // カーソルとハイライトの位置戻す
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;

            // The selection is captured in locals first, but the control name is read from the
            // field only when the deferred call runs.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));

            // The flag is reset and the popup panel and sub box are hidden.
            bFirstClickTextBox = true;
            // MaxByteTextBox閉じる
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }
        #endregion
    }
}
