/*
 * Drives the input-and-grid editing view, where each `F05T` record in `lstData` appears as a pair
 * of grid rows in `grdTWND`. Record `n` occupies grid rows `2n` and `2n+1`. `SetCurRowInputData`
 * copies a record into the input controls. `UpdateGridCurRowData` rewrites an existing pair, and
 * `InsertGridNewRow` followed by `AddGrdNewRowData` creates a new one. The update and add paths
 * keep `nTotalMoney` and `nTotalInterest` in step with `lstData` and the total labels, and they
 * share the current grid position through `nGrdRowIdx`. The remaining handlers forward
 * context-menu items to the function-bar buttons, toggle the closing-mark picture box, and track
 * focus through `strLastFocusControl`.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AccOpt8Main
{
    public partial class F05TWND : Form
    {
        /// <summary>
        /// Loads record `nCurRow` into the input controls, or clears them with `InitInputData` when
        /// `nCurRow` is at or past the end of `lstData`, for example when positioned on the empty
        /// slot after the last record. Text fields get null instead of an empty or trailing-blank
        /// string. The combo boxes also record the loaded value in the current/last fields that the
        /// Leave handlers later compare against.
        /// </summary>
        private void SetCurRowInputData(int nCurRow)
        {
            // Any index from `lstData.Count` upward counts as a new, blank entry rather than an
            // error.
            if (nCurRow < lstData.Count)
            {
                /*締マーク選択*/
                if (lstData[nCurRow].F05T_LastIndex)
                {
                    ptbxHoka.Image = global::AccOpt8Main.Properties.Resources.check;
                    bHokaCheck = true;
                }
                else
                {
                    ptbxHoka.Image = null;
                    bHokaCheck = false;
                }
                /*区分*/
                Combo0.Focus();
                // When the kind is empty, only index 0 is selected; `strCurrentCbxKindData` and
                // `strLastCbxKindData` keep whatever they held before.
                if (string.IsNullOrEmpty(lstData[nCurRow].F05T_Kind))
                {
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    // `FindStringExact` returns -1 when the stored kind is no longer among the
                    // list items.
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F05T_Kind);
                    if (Combo0.SelectedIndex == -1)
                    {
                        // Rebuilds the list through `Common.InsertOldCbxData` with the stored
                        // value added, then selects the second-to-last entry. The last entry is
                        // the one whose selection opens the N020 dialog in `Combo0_Leave`.
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F05T_Kind);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    // Both fields start equal to the loaded value, so a later change can be
                    // detected against `strLastCbxKindData`.
                    strCurrentCbxKindData = lstData[nCurRow].F05T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F05T_Kind;
                }
                // The number field is used only in the `bR60301Format` layout; otherwise it is
                // always blanked.
                if (bR60301Format)
                {
                    /*名称コード*/
                    imText3.Text = string.IsNullOrEmpty(lstData[nCurRow].F05T_Number) ? null : lstData[nCurRow].F05T_Number.TrimEnd();
                }
                else
                {
                    imText3.Text = null;
                }
                /*支払先名・法人名*/
                imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F05T_Name) ? null : lstData[nCurRow].F05T_Name.TrimEnd();
                /*支払先所在地・代表者住所*/
                imText1.Text = string.IsNullOrEmpty(lstData[nCurRow].F05T_Address) ? null : lstData[nCurRow].F05T_Address.TrimEnd();
                /*法人代表者との関係*/
                if (string.IsNullOrEmpty(lstData[nCurRow].F05T_Relate))
                {
                    Combo1.SelectedIndex = 0;
                }
                else
                {
                    Combo1.SelectedIndex = Combo1.FindStringExact(lstData[nCurRow].F05T_Relate);
                    if (Combo1.SelectedIndex == -1)
                    {
                        Combo1.DataSource = Common.InsertOldCbxData(nCbxRelateID, lstData[nCurRow].F05T_Relate);
                        Combo1.SelectedIndex = Combo1.Items.Count - 2;
                    }
                    strCurrentCbxRelateData = lstData[nCurRow].F05T_Relate;
                    strLastCbxRelateData = lstData[nCurRow].F05T_Relate;
                }
                /*金額*/
                cTxtMoney.Text = lstData[nCurRow].F05T_Money.ToString();
                /*消費税*/
                cTxtInterest.Text = lstData[nCurRow].F05T_Interest.ToString();
                /*率*/
                fTxtRate.Text = lstData[nCurRow].F05T_Rate.ToString();
                /*摘要*/
                imText2.Text = string.IsNullOrEmpty(lstData[nCurRow].F05T_Tanpo) ? null : lstData[nCurRow].F05T_Tanpo.TrimEnd();
            }
            else
            {
                // Past the end of the list there is no record to show, so every input control is
                // reset.
                InitInputData();
            }
        }
        /************************************
         * 関数名      ：UpdateGridCurRowData
         * 関数説明    ：編集行のデータを更新する。
         * 作成日      ：2020/06/30
         ************************************/
        private void UpdateGridCurRowData(F05T objF05T)
        {
            DataGridViewTextBoxCellEx dataGridViewTextBoxCellEx = new DataGridViewTextBoxCellEx();
            /*更新*/
            if(nGrdRowIdx % 2 == 1)
            {
                // Normalises to the top row of the pair, so clicking either row of a record edits
                // the same record. For example, grid row 7 becomes 6, giving record 3.
                nGrdRowIdx--;
            }
            // With the row even, halving maps grid rows 2n and 2n+1 to record n.
            int nRow = nGrdRowIdx / 2;
            // Removes the old record's amounts from the running totals before overwriting. The new
            // amounts are added back after `lstData[nRow]` is replaced, so the totals never count
            // a record twice.
            nTotalMoney -= lstData[nRow].F05T_Money;
            nTotalInterest -= lstData[nRow].F05T_Interest;

            /*締*/
            if (objF05T.F05T_LastIndex)
            {
                // Column 0 of the top row holds a check image for a closing record and a blank
                // text cell otherwise, so the cell type is swapped rather than only its value.
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell() { Value = global::AccOpt8Main.Properties.Resources.check });
            }
            else
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell() { Value = string.Empty });
            }
            /*区分*/
            grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF05T.F05T_Kind;
            grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // In `bR60301Format` the top row holds kind, number, name (spanning columns 3–5) and
            // relationship at column 6. The bottom row holds address (spanning 0–2), money at 3,
            // tax at 4, rate at 5 and note at 6.
            if (bR60301Format)
            {
                /*名称2コード*/
                grdTWND.Rows[nGrdRowIdx].Cells[2].Value = objF05T.F05T_Number;
                grdTWND.Rows[nGrdRowIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                /*名称*/
                dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[3];
                dataGridViewTextBoxCellEx.Value = objF05T.F05T_Name;
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // The span must be set on each write so the merged name cell keeps covering
                // columns 3 to 5.
                dataGridViewTextBoxCellEx.ColumnSpan = 3;
                /*関係*/
                grdTWND.Rows[nGrdRowIdx].Cells[6].Value = objF05T.F05T_Relate;
                grdTWND.Rows[nGrdRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                /*所在地*/
                dataGridViewTextBoxCellEx = dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
                dataGridViewTextBoxCellEx.Value = objF05T.F05T_Address;
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataGridViewTextBoxCellEx.ColumnSpan = 3;
                /*金額*/
                dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[3];
                // Zero amounts show as a blank cell rather than "0". Non-zero amounts use N0
                // grouping, so 1234567 displays with group separators and no decimals.
                if (objF05T.F05T_Money != 0)
                {
                    dataGridViewTextBoxCellEx.Value = string.Format("{0:N0}", objF05T.F05T_Money);
                }
                else
                {
                    dataGridViewTextBoxCellEx.Value = string.Empty;
                }
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridViewTextBoxCellEx.Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*消費税*/
                if (objF05T.F05T_Interest != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Format("{0:N0}", objF05T.F05T_Interest);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*率*/
                if (objF05T.F05T_Rate != 0)
                {
                    // The rate is shown with three decimals, so 0.5 displays as 0.500. A zero rate
                    // is left blank.
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = string.Format("{0:N3}", objF05T.F05T_Rate);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*摘要*/
                grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Value = objF05T.F05T_Tanpo;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                /*名称*/
                dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[2];
                dataGridViewTextBoxCellEx.Value = objF05T.F05T_Name;
                // In the other layout the top row holds kind, name (spanning 2–3), relationship at
                // 4 and address at 5. The bottom row holds money (spanning 0–1), tax at 2, rate at
                // 3 and note (spanning 4–5).
                dataGridViewTextBoxCellEx.ColumnSpan = 2;
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                /*所在地*/
                grdTWND.Rows[nGrdRowIdx].Cells[5].Value = objF05T.F05T_Address;
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                /*関係*/
                grdTWND.Rows[nGrdRowIdx].Cells[4].Value = objF05T.F05T_Relate;
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                /*金額*/
                dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
                if (objF05T.F05T_Money != 0)
                {
                    dataGridViewTextBoxCellEx.Value = string.Format("{0:N0}", objF05T.F05T_Money);
                }
                else
                {
                    dataGridViewTextBoxCellEx.Value = string.Empty;
                }
                dataGridViewTextBoxCellEx.ColumnSpan = 2;
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridViewTextBoxCellEx.Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*消費税*/
                if (objF05T.F05T_Interest != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF05T.F05T_Interest);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*率*/
                if (objF05T.F05T_Rate != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Format("{0:N3}", objF05T.F05T_Rate);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*摘要*/
                dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[4];
                dataGridViewTextBoxCellEx.Value = objF05T.F05T_Tanpo;
                dataGridViewTextBoxCellEx.ColumnSpan = 2;
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            DGVEnhancer.EndInit(grdTWND);                // important: restore redrawing
            DGVEnhancer.SetRedraw(grdTWND, true);

            dataGridViewTextBoxCellEx.Dispose();
            // The grid is written before the list entry is replaced, so `lstData[nRow]` still held
            // the old amounts when they were subtracted above.
            lstData[nRow] = objF05T;
            // Adds the new amounts back; an edit from 1,000 to 1,500 changes the total by +500.
            nTotalMoney += objF05T.F05T_Money;
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            nTotalInterest += objF05T.F05T_Interest;
            lblTotalInterest.Text = string.Format("{0:N0}", nTotalInterest);
            // Last step: once the row and totals are updated, the panels and grid are passed to
            // `Common.SetDispMode`.
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }

        /// <summary>
        /// Creates the two empty grid rows for record position `nNewRow`. Call it before
        /// `AddGrdNewRowData` fills them, because the append check compares against `lstData.Count`
        /// before the new record is inserted into the list.
        /// </summary>
        private void InsertGridNewRow(int nNewRow)
        {
            // Inserting at exactly the record count means appending, so the two rows are simply
            // added at the end of the grid.
            if (nNewRow == lstData.Count)
            {
                for (int i = 0; i < 2; i++)
                {
                    grdTWND.Rows.Add();
                }

            }
            else
            {
                // Each record uses two grid rows, so two rows are inserted.
                for (int i = 0; i < 2; i++) /*grid2行1編集*/
                {
                    DataGridViewRow row = new DataGridViewRow() { Height = ADX8Dlg.objSysFont.Height + 6 };
                    // Both inserts use the same index, so the second lands above the first and the
                    // pair ends up before the old record. For `nNewRow` 2, old grid rows 4 and 5
                    // shift to 6 and 7.
                    grdTWND.Rows.Insert(nNewRow * 2, row);
                }
            }
            // `SetGridNewRow` receives the record position, not the grid row index.
            SetGridNewRow(nNewRow);
        }

        /// <summary>
        /// Fills the two grid rows already created for record `nRowIdx`, then inserts the record
        /// into `lstData` at the same position and adds its amounts to the totals. The rows must
        /// exist beforehand, normally from `InsertGridNewRow`.
        /// </summary>
        private void AddGrdNewRowData(F05T objF05T, int nRowIdx)
        {
            DataGridViewTextBoxCellEx dataGridViewTextBoxCellEx = new DataGridViewTextBoxCellEx();
            // Stores the top-row index in the shared `nGrdRowIdx`, so a following
            // `UpdateGridCurRowData` targets this record.
            nGrdRowIdx = nRowIdx * 2;
            // Redraw is suspended and initialisation begun while the many cells are written; both
            // are reversed after the last cell is set.
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);
            DGVEnhancer.BeginInit(grdTWND); 
            /*追加*/
            /*締*/
            if (objF05T.F05T_LastIndex)
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell() { Value = global::AccOpt8Main.Properties.Resources.check });
            }
            else
            {
                // A blank closing mark here uses a null value, where `UpdateGridCurRowData` uses
                // `string.Empty`; both display as an empty cell.
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell() { Value = null});
            }
            /*区分*/
            grdTWND.Rows[nGrdRowIdx].Cells[1].Value = objF05T.F05T_Kind;
            grdTWND.Rows[nGrdRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // The cell layout and formatting below match `UpdateGridCurRowData` column for column,
            // so a change to one layout must be made in both methods.
            if (bR60301Format)
            {
                /*名称2コード*/
                grdTWND.Rows[nGrdRowIdx].Cells[2].Value = objF05T.F05T_Number;
                grdTWND.Rows[nGrdRowIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                /*名称*/
                dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[3];
                dataGridViewTextBoxCellEx.Value = objF05T.F05T_Name;
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataGridViewTextBoxCellEx.ColumnSpan = 3;
                /*関係*/
                grdTWND.Rows[nGrdRowIdx].Cells[6].Value = objF05T.F05T_Relate;
                grdTWND.Rows[nGrdRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                /*所在地*/
                dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
                dataGridViewTextBoxCellEx.Value = objF05T.F05T_Address;
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataGridViewTextBoxCellEx.ColumnSpan = 3;
                /*金額*/
                dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[3];
                if (objF05T.F05T_Money != 0)
                {
                    dataGridViewTextBoxCellEx.Value = string.Format("{0:N0}", objF05T.F05T_Money);
                }
                else
                {
                    dataGridViewTextBoxCellEx.Value = string.Empty;
                }
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridViewTextBoxCellEx.Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*消費税*/
                if (objF05T.F05T_Interest != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Format("{0:N0}", objF05T.F05T_Interest);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*率*/
                if (objF05T.F05T_Rate != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = string.Format("{0:N3}", objF05T.F05T_Rate);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*摘要*/
                grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Value = objF05T.F05T_Tanpo;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                /*名称*/
                dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[2];
                dataGridViewTextBoxCellEx.Value = objF05T.F05T_Name;
                dataGridViewTextBoxCellEx.ColumnSpan = 2;
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                /*所在地*/
                grdTWND.Rows[nGrdRowIdx].Cells[5].Value = objF05T.F05T_Address;
                grdTWND.Rows[nGrdRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                /*関係*/
                grdTWND.Rows[nGrdRowIdx].Cells[4].Value = objF05T.F05T_Relate;
                grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                /*金額*/
                dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[0];
                if (objF05T.F05T_Money != 0)
                {
                    dataGridViewTextBoxCellEx.Value = string.Format("{0:N0}", objF05T.F05T_Money);
                }
                else
                {
                    dataGridViewTextBoxCellEx.Value = string.Empty;
                }
                dataGridViewTextBoxCellEx.ColumnSpan = 2;
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridViewTextBoxCellEx.Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*消費税*/
                if (objF05T.F05T_Interest != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Format("{0:N0}", objF05T.F05T_Interest);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*率*/
                if (objF05T.F05T_Rate != 0)
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Format("{0:N3}", objF05T.F05T_Rate);
                }
                else
                {
                    grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = string.Empty;
                }
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9.0f);
                /*摘要*/
                dataGridViewTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx + 1].Cells[4];
                dataGridViewTextBoxCellEx.Value = objF05T.F05T_Tanpo;
                dataGridViewTextBoxCellEx.ColumnSpan = 2;
                dataGridViewTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            DGVEnhancer.EndInit(grdTWND);                // important: restore redrawing
            DGVEnhancer.SetRedraw(grdTWND, true);

            dataGridViewTextBoxCellEx.Dispose();
            grdTWND.Invalidate();                        // important: force paint event
            // The list insert comes after the grid is filled, keeping `lstData` index n aligned
            // with grid rows `2n` and `2n+1`.
            lstData.Insert(nRowIdx, objF05T);
            // A new record only adds to the totals; nothing is subtracted, unlike the update path.
            nTotalMoney += objF05T.F05T_Money;
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            nTotalInterest += objF05T.F05T_Interest;
            lblTotalInterest.Text = string.Format("{0:N0}", nTotalInterest);
        }
        /// <summary>
        /// Paints every cell part except the focus rectangle. Setting `Handled` stops the grid's
        /// default painting, so no focus outline is ever drawn on a cell.
        /// </summary>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
            e.Handled = true;
        }
        //グリッドの行が選択されている状態をクリア
        private void grdTWND_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Runs on every row entry, so the grid never shows a highlighted selection.
            grdTWND.ClearSelection();
        }
        
        /// <summary>
        /// Each context-menu item below forwards to the matching display-mode function-bar button,
        /// so the menu and the button share one code path.
        /// </summary>
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            //「追加」ボタンのクリック処理を実行する
            btnF3Disp.PerformClick();
        }

        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            //「訂正」ボタンのクリック処理を実行する
            btnF2Disp.PerformClick();
        }

        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            //「削除」ボタンのクリック処理を実行する
            btnF4Disp.PerformClick();
        }

        /// <summary>
        /// The F5 button's caption decides its role: the copy action runs only while it reads
        /// "コピー", not while it reads "貼り付け".
        /// </summary>
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            //「複写」ボタンのクリック処理を実行する
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            //「移動」ボタンのクリック処理を実行する
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// Pastes through whichever of F5 or F6 currently shows "貼り付け". If both do, both buttons
        /// are clicked, F5 first.
        /// </summary>
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            //「貼り付け」ボタンのクリック処理を実行する
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }
            // Checked independently of F5 rather than as an else branch.
            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }

        }

        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            //「挿入」ボタンのクリック処理を実行する
            btnF7Disp.PerformClick();
        }

        private void mnu_PRINT_Click(object sender, EventArgs e)
        {
            //「F8 印刷」ボタンのクリック処理を実行する
            btnF8Disp.PerformClick();
        }

        private void mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            //「ミニ集計」ボタンのクリック処理を実行する
            btnF9Disp.PerformClick();
        }

        /// <summary>
        /// This item and `mnu_RESET` both click `btnF11Disp`, so they trigger the same action.
        /// </summary>
        private void mnu_SORT_Click(object sender, EventArgs e)
        {
            //「抽出・並替」ボタンのクリック処理を実行する
            btnF11Disp.PerformClick();
        }

        private void mnu_RESET_Click(object sender, EventArgs e)
        {
            //「F11 抽出」ボタンのクリック処理を実行する
            btnF11Disp.PerformClick();
        }
        /// <summary>
        /// Set Last Index Status.
        /// </summary>
        private void PtbxHoka_Change()
        {
            // Flips the closing flag, then redraws the picture box from the new value.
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
        /// Change Last Index Status.
        /// </summary>
        private void ptbxHoka_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button reacts. The click is routed through `btnF3Input`, focused
            // first, rather than toggling the flag here.
            if (e.Button == MouseButtons.Left)
            {
                btnF3Input.Focus();
                btnF3Input.PerformClick();
            }
        }
        /// <summary>
        /// Draw Last Index Image.
        /// </summary>
        private void DrawLastIndexImage()
        {
            // The picture box shows the check resource when `bHokaCheck` is set and no image
            // otherwise. `Invalidate` forces the repaint.
            if (bHokaCheck)
            {
                ptbxHoka.Image = global::AccOpt8Main.Properties.Resources.check;
                ptbxHoka.Invalidate();
            }
            else
            {
                ptbxHoka.Image = null;
                ptbxHoka.Invalidate();
            }
        }

        /// <summary>
        /// On leaving the kind combo, either opens the N020 dialog, when the last list entry is
        /// selected, or remembers the chosen text as `strLastCbxKindData`.
        /// </summary>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            // Switches back to input mode while the input panel is visible, except when focus has
            // gone to `btnF8Shift`.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                                    grbxTotalFrame);
            }

            /* 入力モード時の計算式系ファンクション */
            bDropdown = false;

            /* set lastcontrol */
            strLastFocusControl = Combo0.Name;

            /* F1,F3,F11,F12,F2,Escキーのdefaultイベント阻止 */
            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused
                && bEscFrameInput == false)
            {
                // The last list entry acts as the trigger for the dialog rather than as a value.
                // The function bar is masked while the dialog is shown and unmasked afterwards.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    /* nMode<==1には計算式系の処理を阻止する */
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    // Both branches make the same call, so the format flag does not change the
                    // dialog here.
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strLastCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strLastCbxKindData, 16);
                    }

                    /* nMode<==0には計算式系の処理を許可する */
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // A normal selection becomes the value the dialog is later opened with.
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput == true)
            {
                // When focus left because of Esc, the dialog and text tracking are skipped once,
                // and the flag is cleared so the next leave is handled normally.
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// Same flow as `Combo0_Leave` for the relationship combo, except the dialog receives
        /// `strCurrentCbxRelateData` rather than the last-selected value.
        /// </summary>
        private void Combo1_Leave(object sender, EventArgs e)
        {
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                                    grbxTotalFrame);
            }

            /* 入力モード時の計算式系ファンクション */
            bDropdown = false;

            /* set lastcontrol */
            strLastFocusControl = Combo1.Name;

            /* F1,F3,F11,F12,F2,Escキーのdefaultイベント阻止 */
            if (!btnF1Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused
                && bEscFrameInput == false)
            {
                if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                {
                    /* nMode<==1には計算式系の処理を阻止する */
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    if (bR60301Format)
                    {
                        // The current relationship value is passed here, while the kind combo
                        // passes its last value.
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strCurrentCbxRelateData, 10);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strCurrentCbxRelateData, 10);
                    }

                    /* nMode<==0には計算式系の処理を許可する */
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Remembers the chosen relationship text after a normal selection.
                    strLastCbxRelateData = Combo1.Text;
                }
            }
            else if (bEscFrameInput == true)
            {
                bEscFrameInput = false;
            }
        }


        /// <summary>
        /// On the first entry after a Leave, selects the whole amount. The selection is deferred
        /// with `BeginInvoke` so it runs after the current focus handling finishes, and the flag is
        /// cleared so later entries do not reselect.
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox)
            {

                //入力した内容をすぐに選択状態にする */
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    bFirstClickTextBox = false;
                    ((CurrencyTextBox)sender).SelectAll();
                }));
            }
        }
        /// <summary>
        /// Re-arms select-all for the next entry and records this box as the last focused control.
        /// </summary>
        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            /* set lastcontrol */
            bFirstClickTextBox = true;
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }
        /// <summary>
        /// マイナス値を赤色で表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any "-" anywhere in the text turns it red, so "-500" and "5-" both display in red.
            if (((CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((CurrencyTextBox)sender).ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                ((CurrencyTextBox)sender).ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// マイナス値を赤色で表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FloatTextBox_TextChanged(object sender, EventArgs e)
        {
            if (((FloatTextBox)sender).Text.Contains("-"))
            {
                ((FloatTextBox)sender).ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                ((FloatTextBox)sender).ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Same deferred select-all on first entry as the currency box, sharing
        /// `bFirstClickTextBox` with it.
        /// </summary>
        private void FloatTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox)
            {
                //入力した内容をすぐに選択状態にする */
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    bFirstClickTextBox = false;
                    ((FloatTextBox)sender).SelectAll();
                }));
            }
        }

        /// <summary>
        /// Re-arms select-all for the next entry and records this box as the last focused control.
        /// </summary>
        private void FloatTextBox_Leave(object sender, EventArgs e)
        {

            /* set lastcontrol */
            bFirstClickTextBox = true;
            strLastFocusControl = ((FloatTextBox)sender).Name;
        }

        private void imText2_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the note box triggers `btnF12Input`.
            if (imText2.Focused && e.KeyCode == Keys.Return)
            {
                btnF12Input.PerformClick();
            }
        }

        /// <summary>
        /// Removes line breaks as soon as they appear, keeping the text on one line. Setting `Text`
        /// here raises this event again, but the second pass finds nothing to remove, so it stops.
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }

        /// <summary>
        /// Clears the selection with `Select(0, 0)`, re-arms select-all and records this box as the
        /// last focused control.
        /// </summary>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            // TextBoxの文字列の選択状態を解除する
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);

            // set Last Control
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// Closes the sub text box and writes its text back to the control that was focused before
        /// it. That control is looked up by name with `Controls.Find` and index 0, so a control
        /// with that name must exist, and it must be a `MaxByteLengthTextBox` for the selection
        /// restore.
        /// </summary>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            // The last-focus name is moved to `strFocusBeforeLastFocusControl` before being
            // overwritten, because it identifies the control the sub box edits.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

            // set Last Control
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;

            // Copies only when the text differs, so `bMaxByteLengthTextBoxIsChange` is set only on
            // a real change.
            if (!(Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                (Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }

            // The selection is captured now, before the sub box is hidden, so it can be applied to
            // the target control.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;

            // Restores the selection after the current leave processing completes, so the caret
            // position matches where the user was in the sub box.
            this.BeginInvoke(new MethodInvoker(delegate ()
            {
                // restore selection
                ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));

            bFirstClickTextBox = true;
            // Both the panel and the sub text box are hidden, so the sub box is gone until it is
            // opened again.
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }
    }
}
