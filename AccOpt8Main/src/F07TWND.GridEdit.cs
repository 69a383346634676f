/*
 * Keeps an on-screen list of entries in step with a two-row-per-entry DataGridView, with running
 * totals and the entry form. Each element of lstData at index n owns grid rows 2n and 2n+1.
 * InsertGridNewRow makes the blank row pair and AddGrdNewRowData fills it, inserts the entry into
 * lstData and adds its amounts to the three totals. UpdateGridCurRowData rewrites the pair that
 * nGrdRowIdx points at. SetCurRowInputData copies one entry into the input controls. The remaining
 * handlers route menu items to function-key buttons, open the N020 dialog for combo items, and
 * handle select-all and red text for minus values in the text boxes.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using AccOpt8BLL;
using AccOpt8DAL;
using System.Data.OleDb;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F07TWND : Form
    {
        /// <summary>
        /// Inserts a copied entry before (n014Result 0) or after (n014Result 1) entry nCurRow and
        /// moves the current cell to it. Any other n014Result value leaves the LineNo at 0 and
        /// inserts nothing, though the selection is still reset.
        /// </summary>
        private void GridPasteDataOfCopyRow(F07T objData, int nCurRow, int n014Result)
        {
            int nMaxLineNo = 0;

            // PasteDataからLineNoを新規作成する
            if (n014Result == 0)
            {
                // The first argument gives the direction: -1 asks for a number that fits before
                // nCurRow, 1 for one after it.
                nMaxLineNo = this.GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nMaxLineNo = this.GetNewLineNo(1, nCurRow);
            }

            // PasteDataに行間隔を編集する
            if (nCurRow == 0 || nCurRow == this.lstData.Count - 1)
            {
                // At the first or last entry the neighbour checks below would index outside
                // lstData (nCurRow - 1 or nCurRow + 1), so the new number is taken as it is.
                objData.F07T_LineNo = nMaxLineNo;
            }
            else if (nMaxLineNo == this.lstData[nCurRow - 1].F07T_LineNo
                    || nMaxLineNo == this.lstData[nCurRow].F07T_LineNo
                    || nMaxLineNo == this.lstData[nCurRow + 1].F07T_LineNo)
            {
                // If the new number equals the number of the previous, current or next entry, it
                // is stored as 0 instead of duplicating a neighbour's LineNo.
                objData.F07T_LineNo = 0;
            }
            else
            {
                objData.F07T_LineNo = nMaxLineNo;
            }

            // GridにPasteDataを挿入する。
            if (n014Result == 0)
            {
                // The row pair must exist before AddGrdNewRowData writes cells into it, and
                // InsertGridNewRow compares against lstData.Count before the entry is added, so
                // this order is required.
                this.InsertGridNewRow(nCurRow);
                this.AddGrdNewRowData(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                this.InsertGridNewRow(nCurRow + 1);
                this.AddGrdNewRowData(objData, nCurRow + 1);
                // AddGrdNewRowData has set nGrdRowIdx to the new pair's top row, (nCurRow + 1) *
                // 2; here it is replaced by two rows below the grid's current row.
                this.nGrdRowIdx = this.grdTWND.CurrentRow.Index + 2;
            }

            // Gridの現在セルを再設定する。
            this.grdTWND.ClearSelection();
            // Calls the selection handler directly with null event args, so the handler must not
            // read its EventArgs.
            this.grdTWND_SelectionChanged(this.grdTWND, null);
            // nGrdRowIdx has to be a valid grid row here, otherwise Rows[] throws.
            this.grdTWND.CurrentCell = this.grdTWND.Rows[this.nGrdRowIdx].Cells[0];
        }

        /// <summary>
        /// Inserts a moved entry at its new place. nCopyOrMoveRow is the entry index the move
        /// started from, and the target index is adjusted depending on which side of it nCurRow
        /// lies.
        /// </summary>
        private void GridPasteDataOfMoveRow(F07T objData, int nCurRow, int n014Result)
        {
            // PasteDataからLineNoを新規作成する
            if (n014Result == 0)
            {
                // Unlike the copy path, the LineNo from GetNewLineNo is used without any neighbour
                // check.
                objData.F07T_LineNo = this.GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F07T_LineNo = this.GetNewLineNo(1, nCurRow);
            }

            // GridにPasteDataを挿入する。
            if (nCurRow < this.nCopyOrMoveRow)
            {
                // A target above the source keeps its index, so insertion uses nCurRow, or nCurRow
                // + 1 when inserting after it.
                if (n014Result == 0)
                {
                    this.InsertGridNewRow(nCurRow);
                    this.AddGrdNewRowData(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    this.InsertGridNewRow(nCurRow + 1);
                    this.AddGrdNewRowData(objData, nCurRow + 1);
                    this.nGrdRowIdx = this.grdTWND.CurrentRow.Index + 2;
                }
            }
            // A target below the source is taken one lower: for example, source 2 and target 5
            // with n014Result 0 inserts at entry 4 (grid rows 8 and 9). When nCurRow equals
            // nCopyOrMoveRow, neither branch runs and nothing is inserted.
            if (nCurRow > this.nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    this.InsertGridNewRow(nCurRow - 1);
                    this.AddGrdNewRowData(objData, nCurRow - 1);
                }
                else if (n014Result == 1)
                {
                    this.InsertGridNewRow(nCurRow);
                    this.AddGrdNewRowData(objData, nCurRow);
                }
            }

            // Gridの現在セルを再設定する。
            this.grdTWND.ClearSelection();
            this.grdTWND_SelectionChanged(this.grdTWND, null);
            // On the below-source path nGrdRowIdx keeps the value AddGrdNewRowData set, the new
            // pair's top row.
            this.grdTWND.CurrentCell = this.grdTWND.Rows[this.nGrdRowIdx].Cells[0];
        }

        /// <summary>
        /// Removes one entry's row pair from the grid and, unless input mode or the insert button
        /// is involved, its database row. A negative index is clamped to 0, so entry 0 is used.
        /// </summary>
        private void DeleteGridData(int nCurIdx)
        {
            if (nCurIdx < 0)
            {
                nCurIdx = 0;
            }

            // The database delete is skipped when btnF11Input has focus or btnF7Disp was the last
            // button used. In those cases only the grid rows go.
            if (!this.btnF11Input.Focused && this.strLastFocusButton != this.btnF7Disp.Name)
            {
                F07T_BLL.DeleteByLineNo(this.lstData[nCurIdx].F07T_KDAT_No,
                                        this.lstData[nCurIdx].F07T_KUIT_UtiwakeID,
                                        this.lstData[nCurIdx].F07T_LineNo);
            }

            // Mono deselects rows before it removes them, and the SelectionChanged handler would
            // select them again; the handler is off while the entry's rows go.
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // The same index is removed twice, because after the top row at nCurIdx * 2 goes, the
            // bottom row moves up into that index. For example, entry 3 removes row 6 and then the
            // former row 7.
            for (int i = 0; i < 2; i++)
            {
                this.grdTWND.Rows.RemoveAt(nCurIdx * 2);
            }
            grdTWND.SelectionChanged += grdTWND_SelectionChanged;
        }

        /// <summary>
        /// Loads entry nCurRow into the input controls. An index at or past the end of lstData
        /// resets the form with InitInputData instead.
        /// </summary>
        private void SetCurRowInputData(int nCurRow)
        {
            if (nCurRow < this.lstData.Count)
            {

                // 区分
                this.Combo0.Focus();
                // An empty value selects the first combo item. The current/last tracking strings
                // are only set in the non-empty branch.
                if (string.IsNullOrEmpty(this.lstData[nCurRow].F07T_Kubun))
                {
                    this.Combo0.SelectedIndex = 0;
                }
                else
                {
                    // FindStringExact returns -1 when the stored text is no longer among the
                    // items, which the next branch handles.
                    this.Combo0.SelectedIndex = this.Combo0.FindStringExact(this.lstData[nCurRow].F07T_Kubun);
                    if (this.Combo0.SelectedIndex == -1)
                    {
                        // The list is rebuilt so that it includes the stored value, and the
                        // second-to-last item is selected. The last item is the one the Leave
                        // handlers treat as opening the N020 dialog.
                        this.Combo0.DataSource = Common.InsertOldCbxData(this.nCbxKubunID, this.lstData[nCurRow].F07T_Kubun);
                        this.Combo0.SelectedIndex = this.Combo0.Items.Count - 2;
                    }
                    // Both strings start equal to the loaded value. The Leave handler later moves
                    // strLastCbxKubunData on to what the user picks.
                    this.strCurrentCbxKubunData = this.lstData[nCurRow].F07T_Kubun;
                    this.strLastCbxKubunData = this.lstData[nCurRow].F07T_Kubun;
                }

                // 種類
                if (string.IsNullOrEmpty(this.lstData[nCurRow].F07T_Kind))
                {
                    this.Combo1.SelectedIndex = 0;
                }
                else
                {
                    this.Combo1.SelectedIndex = this.Combo1.FindStringExact(this.lstData[nCurRow].F07T_Kind);
                    if (this.Combo1.SelectedIndex == -1)
                    {
                        this.Combo1.DataSource = Common.InsertOldCbxData(this.nCbxKindID, this.lstData[nCurRow].F07T_Kind);
                        this.Combo1.SelectedIndex = this.Combo1.Items.Count - 2;
                    }
                    this.strCurrentCbxKindData = this.lstData[nCurRow].F07T_Kind;
                    this.strLastCbxKindData = this.lstData[nCurRow].F07T_Kind;
                }

                // 銘柄
                this.imText0.Text = string.IsNullOrEmpty(this.lstData[nCurRow].F07T_Brand) ? null
                                  : this.lstData[nCurRow].F07T_Brand.TrimEnd();
                // 数量
                this.ftxtVolume.Text = this.lstData[nCurRow].F07T_Volume.ToString();
                // 自家匡体価額
                this.txtJikaMoney.Text = this.lstData[nCurRow].F07T_JikaMoney.ToString();
                // 金額
                this.cTxtMoney.Text = this.lstData[nCurRow].F07T_Money.ToString();
                // 異動年月日
                string szTime = Common.ConvertToDateTime(
                    this.lstData[nCurRow].F07T_MoveDate.ToString(),
                    Common.EDateType.EDateTypeSura,
                    "/");
                // MoveDate is formatted through Common.ConvertToDateTime with "/" as separator,
                // the same conversion the grid uses in column 8.
                imMask0.Text = szTime;
                // 異動事由
                if (string.IsNullOrEmpty(this.lstData[nCurRow].F07T_Reason))
                {
                    this.Combo2.SelectedIndex = 0;
                }
                else
                {
                    this.Combo2.SelectedIndex = this.Combo2.FindStringExact(this.lstData[nCurRow].F07T_Reason);
                    if (this.Combo2.SelectedIndex == -1)
                    {
                        this.Combo2.DataSource = Common.InsertOldCbxData(this.nCbxReasonID, this.lstData[nCurRow].F07T_Reason);
                        this.Combo2.SelectedIndex = this.Combo2.Items.Count - 2;
                    }
                    this.strCurrentCbxReasonData = this.lstData[nCurRow].F07T_Reason;
                    this.strLastCbxReasonData = this.lstData[nCurRow].F07T_Reason;
                }
                // 異動後数量
                this.fTxtMoveVolume.Text = this.lstData[nCurRow].F07T_MoveVolume.ToString();
                // 異動後金額
                this.txtMoveMoney.Text = this.lstData[nCurRow].F07T_MoveMoney.ToString();
                // 氏名
                this.imText1.Text = string.IsNullOrEmpty(this.lstData[nCurRow].F07T_Name) ? null
                                  : this.lstData[nCurRow].F07T_Name.TrimEnd();
                // 住所
                this.imText2.Text = string.IsNullOrEmpty(this.lstData[nCurRow].F07T_Address) ? null
                                  : this.lstData[nCurRow].F07T_Address.TrimEnd();
                // 摘要
                this.imText3.Text = string.IsNullOrEmpty(this.lstData[nCurRow].F07T_Tekiyo) ? null
                                  : this.lstData[nCurRow].F07T_Tekiyo.TrimEnd();
            }
            else
            {
                // Clears the input controls when nCurRow has no entry, for example when it points
                // one past the last entry.
                this.InitInputData();
            }
        }

        /// <summary>
        /// Rewrites the row pair at nGrdRowIdx with objF07T, replaces the matching lstData entry
        /// and corrects the totals by removing the old amounts and adding the new ones.
        /// </summary>
        private void UpdateGridCurRowData(F07T objF07T)
        {
            DataGridViewTextBoxCellEx cell = new DataGridViewTextBoxCellEx();
            // nGrdRowIdx may point at either row of a pair. An odd index means the bottom row, so
            // it is moved to the top row of the same pair.
            if (this.nGrdRowIdx % 2 == 1)
            {
                this.nGrdRowIdx -= 1;
            }
            // For example, grid row 7 becomes 6, which is entry 3.
            int nIdx = this.nGrdRowIdx / 2;

            // 合計欄計算
            this.nTotalMoney -= this.lstData[nIdx].F07T_Money;
            // The old entry's amounts come off the totals before lstData[nIdx] is overwritten
            // below. Doing this after the overwrite would subtract the new amounts instead.
            this.nTotalJikaMoney -= this.lstData[nIdx].F07T_JikaMoney;
            this.nTotalMoveMoney -= this.lstData[nIdx].F07T_MoveMoney;

            // Top-row layout: 0 Kubun, 1 Kind, 2 Brand, 3 Volume, 4-5 JikaMoney, 6-7 Money, 8
            // MoveDate. AddGrdNewRowData uses the same layout.
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[0].Value = objF07T.F07T_Kubun;
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.grdTWND.Rows[this.nGrdRowIdx].Cells[1].Value = objF07T.F07T_Kind;
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Value = objF07T.F07T_Brand;
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Zero shows as an empty cell. Other volumes use N3, so 1234.5 shows as "1,234.500".
            if (objF07T.F07T_Volume != 0.000)
            {
                this.grdTWND.Rows[this.nGrdRowIdx].Cells[3].Value = string.Format("{0:N3}", objF07T.F07T_Volume);
            }
            else
            {
                this.grdTWND.Rows[this.nGrdRowIdx].Cells[3].Value = string.Empty;
            }
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            // The spanning cells are cast to DataGridViewTextBoxCellEx, so those columns must hold
            // that cell type or the cast throws.
            cell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx].Cells[4];
            if (objF07T.F07T_JikaMoney != 0)
            {
                cell.Value = string.Format("{0:N0}", objF07T.F07T_JikaMoney);
            }
            else
            {
                cell.Value = string.Empty;
            }
            // ColumnSpan 2 makes this cell cover columns 4 and 5, so cell 5 of the top row is
            // never written.
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cell.Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            cell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx].Cells[6];
            if (objF07T.F07T_Money != 0)
            {
                cell.Value = string.Format("{0:N0}", objF07T.F07T_Money);
            }
            else
            {
                cell.Value = string.Empty;
            }
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cell.Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            // The date goes through the same ConvertToDateTime call as the input form, so the grid
            // and the form show it the same way.
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[8].Value = Common.ConvertToDateTime(objF07T.F07T_MoveDate.ToString(),
                                                                                          Common.EDateType.EDateTypeSura, "/");
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[8].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[8].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            // Bottom-row layout: 0 Reason, 1 MoveVolume, 2 MoveMoney, then Name, Address and
            // Tekiyo each spanning two columns from 3, 5 and 7.
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[0].Value = objF07T.F07T_Reason;
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            if (objF07T.F07T_MoveVolume != 0.000)
            {
                this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Value = string.Format("{0:N3}", objF07T.F07T_MoveVolume);
            }
            else
            {
                this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Value = string.Empty;
            }
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            if (objF07T.F07T_MoveMoney != 0)
            {
                this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF07T.F07T_MoveMoney);
            }
            else
            {
                this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Value = string.Empty;
            }
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            // Name, Address and Tekiyo are written as stored, without the TrimEnd the input form
            // applies.
            cell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[3];
            cell.Value = objF07T.F07T_Name;
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            cell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[5];
            cell.Value = objF07T.F07T_Address;
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            cell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[7];
            cell.Value = objF07T.F07T_Tekiyo;
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            DGVEnhancer.EndInit(this.grdTWND);
            DGVEnhancer.SetRedraw(this.grdTWND, true);
            cell.Dispose();

            // The list entry is replaced only after the cells are written, and the totals below
            // then add the new amounts.
            this.lstData[nIdx] = objF07T;

            // 合計欄計算
            this.nTotalMoney += objF07T.F07T_Money;
            // Amounts are shown with N0 grouping, so 1500000 shows as "1,500,000".
            this.lblTotalMoney.Text = string.Format("{0:N0}", this.nTotalMoney);
            this.nTotalJikaMoney += objF07T.F07T_JikaMoney;
            this.lblTotalJikaMoney.Text = string.Format("{0:N0}", this.nTotalJikaMoney);
            this.nTotalMoveMoney += objF07T.F07T_MoveMoney;
            this.lblTotalMoveMoney.Text = string.Format("{0:N0}", this.nTotalMoveMoney);

            // Puts the screen back into display mode after the update.
            Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift,
                               this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
        }

        /// <summary>
        /// Creates a blank row pair for entry position nNewRow. It must run before lstData gets the
        /// new entry, because it compares nNewRow with the current Count.
        /// </summary>
        private void InsertGridNewRow(int nNewRow)
        {
            // nNewRow equal to Count means appending after the last entry, so rows are added at
            // the end.
            if (nNewRow == this.lstData.Count)
            {
                for (int i = 0; i < 2; i++)
                {
                    this.grdTWND.Rows.Add();
                }
            }
            else
            {
                for (int i = 0; i < 2; i++)
                {
                    // Inserted rows get an explicit height from the system font plus 6. Rows added
                    // with Rows.Add take the grid's default height.
                    var row = new DataGridViewRow() { Height = ADX8Dlg.objSysFont.Height + 6 };
                    // Both inserts use index nNewRow * 2, so the second blank row goes above the
                    // first. Since both are empty, the pair ends up at rows 2n and 2n+1.
                    this.grdTWND.Rows.Insert((nNewRow * 2), row);
                }
            }
            // Runs after both rows exist, so SetGridNewRow sees the full pair.
            SetGridNewRow(nNewRow);
        }

        /// <summary>
        /// Fills the row pair for entry nRowIdx and inserts objF07T into lstData at the same index.
        /// The rows must already exist, which InsertGridNewRow provides.
        /// </summary>
        private void AddGrdNewRowData(F07T objF07T, int nRowIdx)
        {
            DataGridViewTextBoxCellEx cell = new DataGridViewTextBoxCellEx();
            // This shared field is left pointing at the new pair's top row. The paste methods use
            // it to place the current cell.
            this.nGrdRowIdx = nRowIdx * 2;

            // Redraw is turned off and the grid is put in init state for the many cell writes
            // below. Both are undone after the writes.
            DGVEnhancer.SetDoubleBuffering(this.grdTWND, true);
            DGVEnhancer.SetRedraw(this.grdTWND, false);
            DGVEnhancer.BeginInit(this.grdTWND);

            // Same cell layout and formatting as UpdateGridCurRowData, written into the new pair.
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[0].Value = objF07T.F07T_Kubun;
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.grdTWND.Rows[this.nGrdRowIdx].Cells[1].Value = objF07T.F07T_Kind;
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Value = objF07T.F07T_Brand;
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // A zero volume shows as an empty cell. Other values show with three decimals.
            if (objF07T.F07T_Volume != 0.000)
            {
                this.grdTWND.Rows[this.nGrdRowIdx].Cells[3].Value = string.Format("{0:N3}", objF07T.F07T_Volume);
            }
            else
            {
                this.grdTWND.Rows[this.nGrdRowIdx].Cells[3].Value = string.Empty;
            }
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            // The cell covering columns 4 and 5 gets JikaMoney with N0 grouping, or stays empty
            // for zero.
            cell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx].Cells[4];
            if (objF07T.F07T_JikaMoney != 0)
            {
                cell.Value = string.Format("{0:N0}", objF07T.F07T_JikaMoney);
            }
            else
            {
                cell.Value = string.Empty;
            }
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cell.Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            cell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx].Cells[6];
            if (objF07T.F07T_Money != 0)
            {
                cell.Value = string.Format("{0:N0}", objF07T.F07T_Money);
            }
            else
            {
                cell.Value = string.Empty;
            }
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cell.Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            // MoveDate goes into column 8 in the same "/" format the input form uses.
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[8].Value = Common.ConvertToDateTime(objF07T.F07T_MoveDate.ToString(),
                                                                                          Common.EDateType.EDateTypeSura, "/");
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[8].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.grdTWND.Rows[this.nGrdRowIdx].Cells[8].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            // The second row of the pair starts with Reason, then the moved volume and amount.
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[0].Value = objF07T.F07T_Reason;
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            if (objF07T.F07T_MoveVolume != 0.000)
            {
                this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Value = string.Format("{0:N3}", objF07T.F07T_MoveVolume);
            }
            else
            {
                this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Value = string.Empty;
            }
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            if (objF07T.F07T_MoveMoney != 0)
            {
                this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF07T.F07T_MoveMoney);
            }
            else
            {
                this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Value = string.Empty;
            }
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            // Name, Address and Tekiyo each span two columns, starting at columns 3, 5 and 7.
            cell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[3];
            cell.Value = objF07T.F07T_Name;
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            cell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[5];
            cell.Value = objF07T.F07T_Address;
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            cell = (DataGridViewTextBoxCellEx)this.grdTWND.Rows[this.nGrdRowIdx + 1].Cells[7];
            cell.Value = objF07T.F07T_Tekiyo;
            cell.ColumnSpan = 2;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            DGVEnhancer.EndInit(this.grdTWND);
            DGVEnhancer.SetRedraw(this.grdTWND, true);
            cell.Dispose();
            // Redraw was off while the cells were written, so the grid is invalidated to repaint
            // with the new content.
            this.grdTWND.Invalidate();

            // Inserting at nRowIdx keeps lstData index n aligned with grid rows 2n and 2n+1.
            this.lstData.Insert(nRowIdx, objF07T);

            // 合計欄計算
            this.nTotalMoney += objF07T.F07T_Money;
            // Only adds to the totals. Subtracting a removed or replaced entry is handled
            // elsewhere.
            this.lblTotalMoney.Text = string.Format("{0:N0}", this.nTotalMoney);
            this.nTotalJikaMoney += objF07T.F07T_JikaMoney;
            this.lblTotalJikaMoney.Text = string.Format("{0:N0}", this.nTotalJikaMoney);
            this.nTotalMoveMoney += objF07T.F07T_MoveMoney;
            this.lblTotalMoveMoney.Text = string.Format("{0:N0}", this.nTotalMoveMoney);
        }

        /// <summary>
        /// Paints each cell itself with every listed part except Focus, so no focus rectangle is
        /// drawn inside cells.
        /// </summary>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground |
                                  DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
            // Marking the event handled stops the grid from painting the cell again with its
            // default painting.
            e.Handled = true;
        }

        // 行移動時に選択状態を解除する
        private void grdTWND_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.grdTWND.ClearSelection();
        }

        // メニューバー「登録(F2)」クリック
        private void mnu_ADD_Click(object sender, System.EventArgs e)
        {
            this.btnF3Disp.PerformClick();
        }

        // メニューバー「修正(F3)」クリック
        private void mnu_UPDATE_Click(object sender, System.EventArgs e)
        {
            this.btnF2Disp.PerformClick();
        }

        // メニューバー「削除(F4)」クリック
        private void mnu_DELETE_Click(object sender, System.EventArgs e)
        {
            this.btnF4Disp.PerformClick();
        }

        // メニューバー「コピー(F5)」クリック
        private void mnu_COPY_Click(object sender, System.EventArgs e)
        {
            // btnF5Disp can carry either the copy or the paste caption. This item clicks it only
            // while it reads コピー.
            if (this.btnF5Disp.Text == "コピー")
            {
                this.btnF5Disp.PerformClick();
            }
        }

        // メニューバー「移動(F6)」クリック
        private void mnu_MOVE_Click(object sender, System.EventArgs e)
        {
            if (this.btnF6Disp.Text == "移動")
            {
                this.btnF6Disp.PerformClick();
            }
        }

        // メニューバー「貼り付け(F5)(F6)」クリック
        private void mnu_SET_Click(object sender, System.EventArgs e)
        {
            // Each button is checked separately, so whichever of F5 and F6 currently shows 貼り付け is
            // clicked. If both show it, both are clicked.
            if (this.btnF5Disp.Text == "貼り付け")
            {
                this.btnF5Disp.PerformClick();

            }
            if (this.btnF6Disp.Text == "貼り付け")
            {
                this.btnF6Disp.PerformClick();
            }
        }

        // メニューバー「割り込み(F7)」クリック
        private void mnu_INSERT_Click(object sender, System.EventArgs e)
        {
            this.btnF7Disp.PerformClick();
        }

        // メニューバー「印刷(F8)」クリック
        private void mnu_PRINT_Click(object sender, System.EventArgs e)
        {
            this.btnF8Disp.PerformClick();
        }

        // メニューバー「中計(F9)」クリック
        private void mnu_MINITOTAL_Click(object sender, System.EventArgs e)
        {
            this.btnF9Disp.PerformClick();
        }

        // メニューバー「月別(F10)」クリック
        private void mnu_SORT_Click(object sender, System.EventArgs e)
        {
            // This item and the reset item below both click btnF11Disp.
            this.btnF11Disp.PerformClick();
        }

        // メニューバー「ﾘｾｯﾄ(F12)」クリック
        private void mnu_RESET_Click(object sender, System.EventArgs e)
        {
            this.btnF11Disp.PerformClick();
        }

        // 種類「入力欄」フォーカス離脱時
        private void Combo1_Leave(object sender, System.EventArgs e)
        {
            // Switching to input mode is skipped while btnF8Shift has focus or the input frame is
            // hidden.
            if (this.pnInputFrame.Visible && !this.btnF8Shift.Focused)
            {
                Common.SetInputMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift,
                                    this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
            }

            // The combo's dropdown state is cleared, and its name is recorded as the last focused
            // control.
            this.bDropdown = false;
            this.strLastFocusControl = this.Combo1.Name;
            // The dialog or value capture only runs when focus went to none of the listed
            // input-frame buttons and no Esc from the frame is pending.
            if (!this.btnF1Input.Focused && !this.btnF3Input.Focused && !this.btnF11Input.Focused &&
                !this.btnF12Input.Focused && !this.btnF2Input.Focused && !this.bEscFrameInput)
            {
                // The last item of the list acts as a command that opens the N020 dialog rather
                // than as a value.
                if (this.Combo1.SelectedIndex == this.Combo1.Items.Count - 1)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    // The function bar is masked while the dialog is open and unmasked afterwards.
                    // The combo is passed by ref with its category ID, caption and current value.
                    Common.ShowN020Dialog(ref this.Combo1, this.nCbxKindID,
                                          false, "種類", this.strCurrentCbxKindData, 16);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Any other selection becomes the last chosen value.
                    this.strLastCbxKindData = this.Combo1.Text;
                }
            }
            else if (this.bEscFrameInput)
            {
                // The Esc flag is cleared here, so it suppresses only one Leave.
                this.bEscFrameInput = false;
            }
        }

        // 区分「入力欄」フォーカス離脱時
        private void Combo0_Leave(object sender, System.EventArgs e)
        {
            // Same handling as Combo1_Leave, for the 区分 combo and its category ID.
            if (this.pnInputFrame.Visible && !this.btnF8Shift.Focused)
            {
                Common.SetInputMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift,
                                    this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
            }

            this.bDropdown = false;
            this.strLastFocusControl = this.Combo0.Name;
            if (!this.btnF1Input.Focused && !this.btnF3Input.Focused && !this.btnF11Input.Focused &&
                !this.btnF12Input.Focused && !this.btnF2Input.Focused && !this.bEscFrameInput)
            {
                if (this.Combo0.SelectedIndex == this.Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref this.Combo0, this.nCbxKubunID,
                                          false, "区分", this.strCurrentCbxKubunData, 10);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    this.strLastCbxKubunData = this.Combo0.Text;
                }
            }
            else if (this.bEscFrameInput)
            {
                this.bEscFrameInput = false;
            }
        }

        // 異動事由「入力欄」フォーカス離脱時
        private void Combo2_Leave(object sender, System.EventArgs e)
        {
            // Same handling as Combo1_Leave, for the 異動事由 combo and its category ID.
            if (this.pnInputFrame.Visible && !this.btnF8Shift.Focused)
            {
                Common.SetInputMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift,
                                    this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
            }

            this.bDropdown = false;
            this.strLastFocusControl = this.Combo2.Name;
            if (!this.btnF1Input.Focused && !this.btnF3Input.Focused && !this.btnF11Input.Focused &&
                !this.btnF12Input.Focused && !this.btnF2Input.Focused && !this.bEscFrameInput)
            {
                if (Combo2.SelectedIndex == this.Combo2.Items.Count - 1)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref this.Combo2, this.nCbxReasonID,
                                          false, "異動事由", this.strCurrentCbxReasonData, 10);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    this.strLastCbxReasonData = this.Combo2.Text;
                }
            }
            else if (this.bEscFrameInput)
            {
                this.bEscFrameInput = false;
            }
        }

        // FloatTextBox「入力欄」フォーカス取得,全選択処理
        private void FloatTextBox_Enter(object sender, System.EventArgs e)
        {
            // bFirstClickTextBox is true after any Leave, so select-all happens once per entry
            // into a box, not on every click inside it.
            if (bFirstClickTextBox)
            {
                // SelectAll is queued with BeginInvoke, so it runs after the Enter event and the
                // focus change have finished.
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    bFirstClickTextBox = false;
                    ((FloatTextBox)sender).SelectAll();
                }));
            }
        }

        // FloatTextBox「入力欄」フォーカス離脱時
        private void FloatTextBox_Leave(object sender, System.EventArgs e)
        {
            // Re-arms select-all for the next box entered and records this box as the last focused
            // control.
            bFirstClickTextBox = true;
            this.strLastFocusControl = ((FloatTextBox)sender).Name;
        }

        // FloatTextBox「入力欄」マイナス値赤文字処理
        private void FloatTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Any "-" anywhere in the text turns the box red, for example "-1,000".
            if (((FloatTextBox)sender).Text.Contains("-"))
            {
                ((FloatTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((FloatTextBox)sender).ForeColor = Color.Black;
            }
        }

        // CurrencyTextBox「入力欄」フォーカス取得,全選択処理
        private void CurrencyTextBox_Enter(object sender, System.EventArgs e)
        {
            // Same deferred one-time select-all as FloatTextBox_Enter, for currency boxes.
            if (bFirstClickTextBox)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    bFirstClickTextBox = false;
                    ((CurrencyTextBox)sender).SelectAll();
                }));
            }
        }

        // CurrencyTextBox「入力欄」フォーカス離脱時
        private void CurrencyTextBox_Leave(object sender, System.EventArgs e)
        {
            // Re-arms select-all and records this box as the last focused control.
            bFirstClickTextBox = true;
            this.strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }

        // CurrencyTextBox「入力欄」マイナス値赤文字処理
        private void CurrencyTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Any "-" in the text shows the amount in red. Otherwise the text is black.
            if (((CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Black;
            }
        }

        // 摘要「入力欄」KeyDownイベント
        private void imText3_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the 摘要 box runs the same action as OnTWNDF12.
            if (this.imText3.Focused && e.KeyCode == Keys.Return)
            {
                this.OnTWNDF12();
            }
        }

        // MaxByteLengthTextBox「入力欄」TextChangeイベント
        private void txtMaxByteLengthTextBox_TextChanged(object sender, System.EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }

        // MaxByteLengthTextBox「入力欄」フォーカス離脱時
        private void txtMaxByteLengthTextBox_Leave(object sender, System.EventArgs e)
        {
            // Re-arms select-all, puts the caret at the start with no selection, and records this
            // box as the last focused control.
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            this.strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }
    }
}
