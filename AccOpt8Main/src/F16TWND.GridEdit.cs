/*
 * Keeps the grid, the list of records and the input controls of the F16TWND form in step. Each
 * record in lstData fills two adjacent grid rows: index n maps to rows 2n and 2n+1.
 * SetCurRowInputData loads a record into the input controls. InsertGridNewRow creates an empty row
 * pair, and AddGrdNewRowData then fills it and inserts the record. UpdateGridCurRowData rewrites
 * an existing pair; both it and AddGrdNewRowData keep running amount totals and their labels
 * current. Menu handlers forward to the function-bar buttons, and Leave handlers record the last
 * focused control, store the chosen combo text, or open a selection dialog when a combo's last
 * item is picked.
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
    public partial class F16TWND : Form
    {
        /// <summary>
        /// Copies record nCurRow into the input controls. Any index at or beyond lstData.Count,
        /// such as the row just past the last record, resets the controls through InitInputData
        /// instead.
        /// </summary>
        private void SetCurRowInputData(int nCurRow)
        {
            if (nCurRow < lstData.Count)
            {
                //役職名コンボボックス
                Combo0.Focus();
                // An empty stored value selects item 0 and leaves strCurrentCbxPostData and
                // strLastCbxPostData as they were.
                if (string.IsNullOrEmpty(lstData[nCurRow].F16T_Post))
                {
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    // FindStringExact returns -1 when no item text matches the stored value
                    // exactly.
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F16T_Post);
                    if (Combo0.SelectedIndex == -1)
                    {
                        // The stored value is no longer in the list, so DataSource is replaced
                        // with the list from Common.InsertOldCbxData built for it. The next line
                        // then selects the second-to-last entry of that new list.
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxPostID, lstData[nCurRow].F16T_Post);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    // Both fields take the stored value. The Leave handler later passes the
                    // current value to ShowN020Dialog and overwrites the last value with the combo
                    // text.
                    strCurrentCbxPostData = lstData[nCurRow].F16T_Post;
                    strLastCbxPostData = lstData[nCurRow].F16T_Post;
                }

                //業務コンボボックス
                if (string.IsNullOrEmpty(lstData[nCurRow].F16T_Job))
                {
                    Combo1.SelectedIndex = 0;
                }
                else
                {
                    // Same lookup as the post combo: an exact match is selected, and on -1 the
                    // list is rebuilt and its second-to-last entry is selected.
                    Combo1.SelectedIndex = Combo1.FindStringExact(lstData[nCurRow].F16T_Job);
                    if (Combo1.SelectedIndex == -1)
                    {
                        Combo1.DataSource = Common.InsertOldCbxData(nCbxJobID, lstData[nCurRow].F16T_Job);
                        Combo1.SelectedIndex = Combo1.Items.Count - 2;
                    }
                    // Seeds the job values that Combo1_Leave uses for the dialog and the last
                    // selection.
                    strCurrentCbxJobData = lstData[nCurRow].F16T_Job;
                    strLastCbxJobData = lstData[nCurRow].F16T_Job;
                }

                //氏名テキストボックス
                imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F16T_Name)
                    ? null
                    : lstData[nCurRow].F16T_Name.TrimEnd();

                //代表者との関係コンボボックス
                if (string.IsNullOrEmpty(lstData[nCurRow].F16T_Relate))
                {
                    Combo2.SelectedIndex = 0;
                }
                else
                {
                    // Same exact-match lookup and rebuild for the relation combo, using
                    // nCbxRelateID.
                    Combo2.SelectedIndex = Combo2.FindStringExact(lstData[nCurRow].F16T_Relate);
                    if (Combo2.SelectedIndex == -1)
                    {
                        Combo2.DataSource = Common.InsertOldCbxData(nCbxRelateID, lstData[nCurRow].F16T_Relate);
                        Combo2.SelectedIndex = Combo2.Items.Count - 2;
                    }
                    strCurrentCbxRelateData = lstData[nCurRow].F16T_Relate;
                    strLastCbxRelateData = lstData[nCurRow].F16T_Relate;
                }

                //現住所テキストボックス
                imText1.Text = string.IsNullOrEmpty(lstData[nCurRow].F16T_Address)
                    ? null
                    : lstData[nCurRow].F16T_Address.TrimEnd();

                //職名コンボボックス
                if (string.IsNullOrEmpty(lstData[nCurRow].F16T_Work))
                {
                    Combo3.SelectedIndex = 0;
                }
                else
                {
                    // Same exact-match lookup and rebuild for the work title combo, using
                    // nCbxWorkID.
                    Combo3.SelectedIndex = Combo3.FindStringExact(lstData[nCurRow].F16T_Work);
                    if (Combo3.SelectedIndex == -1)
                    {
                        Combo3.DataSource = Common.InsertOldCbxData(nCbxWorkID, lstData[nCurRow].F16T_Work);
                        Combo3.SelectedIndex = Combo3.Items.Count - 2;
                    }
                    strCurrentCbxWorkData = lstData[nCurRow].F16T_Work;
                    strLastCbxWorkData = lstData[nCurRow].F16T_Work;
                }

                //賞与タイプグリッドテキストボックス
                cTxtSyoyoCin.Text = lstData[nCurRow].F16T_SyoyoCin.ToString();
                // Amounts are shown with plain ToString, without group separators, so
                // Convert.ToDecimal can read them back.
                cTxtSyoyoC.Text = lstData[nCurRow].F16T_SyoyoC.ToString();
                // These bonus fields, with the return and cumulative amounts, make up the total
                // shown in cTxtMoney below. The retirement allowance is not part of that total.
                cTxtSyoyoR.Text = lstData[nCurRow].F16T_SyoyoR.ToString();

                //返戻額テキストボックス
                cTxtReturn.Text = lstData[nCurRow].F16T_Return.ToString();

                //通算額テキストボックス
                cTxtTotalOut.Text = lstData[nCurRow].F16T_TotalOut.ToString();

                //退職手当テキストボックス
                cTxtTaisyoku.Text = lstData[nCurRow].F16T_Taisyoku.ToString();

                //合計グリッドテキストボックス
                cTxtMoney.Text = (System.Convert.ToDecimal(cTxtReturn.Text)
                                  + System.Convert.ToDecimal(cTxtSyoyoC.Text)
                                  + System.Convert.ToDecimal(cTxtSyoyoCin.Text)
                                  + System.Convert.ToDecimal(cTxtSyoyoR.Text)
                                  + System.Convert.ToDecimal(cTxtTotalOut.Text)).ToString();
            }
            else
            {
                // For the blank row after the data, the input area is cleared rather than loaded.
                InitInputData();
            }
        }

        /// <summary>
        /// Writes objF16T into the row pair addressed by nGrdRowIdx and replaces the matching
        /// lstData entry. It adjusts the totals by a difference: the old record's amounts are
        /// subtracted before the new ones are added. nGrdRowIdx may point at either row of the
        /// pair.
        /// </summary>
        private void UpdateGridCurRowData(F16T objF16T)
        {
            //DataGridViewTextBoxCellEx
            DataGridViewTextBoxCellEx objTextBoxCellEx = new DataGridViewTextBoxCellEx();

            #region 更新するグリッドを調整(移動処理防止の為)

            //更新するグリッドを調整(移動処理防止の為)
            if (nGrdRowIdx % 2 == 1)
            {
                // An odd index is the second row of a pair. Stepping back to the even row keeps
                // both writes on the same record: row 7 becomes row 6.
                nGrdRowIdx--;
            }

            // Grid row to list index: row 6 gives 6 / 2 = 3.
            int nUpDataLstRow = nGrdRowIdx / 2;

            //合計金額を計算（差分）
            nTotalSyoyoCin -= lstData[nUpDataLstRow].F16T_SyoyoCin;
            // The old values are read from lstData here, before the entry is overwritten further
            // down. Reversing that order would subtract the new values instead of the old ones.
            nTotalSyoyoC -= lstData[nUpDataLstRow].F16T_SyoyoC;
            nTotalSyoyoR -= lstData[nUpDataLstRow].F16T_SyoyoR;
            nTotalReturn -= lstData[nUpDataLstRow].F16T_Return;
            nTotalOut -= lstData[nUpDataLstRow].F16T_TotalOut;
            nTotalTaisoyku -= lstData[nUpDataLstRow].F16T_Taisyoku;
            // The overall total is the sum of five totals. The retirement allowance total and the
            // salary field are not included.
            nTotalMoney = nTotalSyoyoCin + nTotalSyoyoC + nTotalSyoyoR + nTotalReturn + nTotalOut;

            #endregion

            #region 役職_1行

            //グリッド
            //役職
            grdTWND.Rows[nGrdRowIdx].Cells[0].Value = objF16T.F16T_Post;
            // First row of the pair holds the text fields, all left-aligned.
            grdTWND.Rows[nGrdRowIdx].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            //担当業務
            objTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[1];
            objTextBoxCellEx.Value = objF16T.F16T_Job;
            // ColumnSpan is 2 and column 2 of this row is never written; the name goes straight
            // into column 3.
            objTextBoxCellEx.ColumnSpan = 2;
            objTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Name cell, written directly into column 3 after the job cell's span.
            grdTWND.Rows[nGrdRowIdx].Cells[3].Value = objF16T.F16T_Name;
            grdTWND.Rows[nGrdRowIdx].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            //代表者との関係
            grdTWND.Rows[nGrdRowIdx].Cells[4].Value = objF16T.F16T_Relate;
            grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            //現住所
            objTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[5];
            objTextBoxCellEx.Value = objF16T.F16T_Address;
            // ColumnSpan is 3 for the address, which starts at column 5 of an eight-column row,
            // and columns 6 and 7 of this row are not written.
            objTextBoxCellEx.ColumnSpan = 3;
            objTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            #endregion

            #region 役職_2行

            //職名
            grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = objF16T.F16T_Work;
            // Second row of the pair holds the work title and the amounts.
            grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            //給与
            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = objF16T.F16T_Money != decimal.Zero
                ? $"{objF16T.F16T_Money:N0}"
                : string.Empty;
            // A zero amount shows as an empty cell; any other amount uses N0, so 1234567 becomes
            // 1,234,567 with the current culture's separators and no decimals.
            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Every amount cell in the second row gets the same 9-point font.
            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

            //賞与内
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = objF16T.F16T_SyoyoCin != decimal.Zero
                ? $"{objF16T.F16T_SyoyoCin:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // Adding the new value after the earlier subtraction changes the total by new minus
            // old: an old value of 100000 and a new value of 120000 raise the total by 20000.
            nTotalSyoyoCin += objF16T.F16T_SyoyoCin;//合計更新

            //賞与（支払額）
            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = objF16T.F16T_SyoyoC != decimal.Zero
                ? $"{objF16T.F16T_SyoyoC:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // Same subtract-then-add adjustment for the bonus amount.
            nTotalSyoyoC += objF16T.F16T_SyoyoC;//合計更新

            //賞与に係る通勤費
            grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = objF16T.F16T_SyoyoR != decimal.Zero
                ? $"{objF16T.F16T_SyoyoR:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // Same adjustment for the bonus commuting cost.
            nTotalSyoyoR += objF16T.F16T_SyoyoR;//合計更新

            //返戻額
            grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = objF16T.F16T_Return != decimal.Zero
                ? $"{objF16T.F16T_Return:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // Same adjustment for the return amount.
            nTotalReturn += objF16T.F16T_Return;//合計更新

            //通算支払
            grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Value = objF16T.F16T_TotalOut != decimal.Zero
                ? $"{objF16T.F16T_TotalOut:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // Same adjustment for the cumulative amount.
            nTotalOut += objF16T.F16T_TotalOut;//合計更新

            //退職手当
            grdTWND.Rows[nGrdRowIdx + 1].Cells[7].Value = objF16T.F16T_Taisyoku != decimal.Zero
                ? $"{objF16T.F16T_Taisyoku:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[7].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[7].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // The retirement allowance total is adjusted like the others but is kept out of
            // nTotalMoney.
            nTotalTaisoyku += objF16T.F16T_Taisyoku;//合計更新

            // Recomputed after all additions so the overall total matches the five updated totals.
            nTotalMoney = nTotalSyoyoCin + nTotalSyoyoC + nTotalSyoyoR + nTotalReturn + nTotalOut;

            #endregion

            //表示開始
            DGVEnhancer.EndInit(grdTWND);
            // Grid drawing is turned back on so the rewritten cells are painted.
            DGVEnhancer.SetRedraw(grdTWND, true);

            objTextBoxCellEx.Dispose();

            // The record is replaced only here, after the old values have been used for the
            // totals.
            lstData[nUpDataLstRow] = objF16T;

            // Each label shows its running total in N0 format. The overall label excludes the
            // retirement allowance; after these labels the form is switched back to display mode.
            lblTotalMoney.Text = $"{nTotalMoney:N0}";   //給与総額
            lblTotalSyoyoCin.Text = $"{nTotalSyoyoCin:N0}";     //賞与総額 内
            lblTotalSyoyoC.Text = $"{nTotalSyoyoC:N0}";     //賞与総額
            lblTotalSyoyoR.Text = $"{nTotalSyoyoR:N0}";     //賞与に係る通勤費総額
            lblTotalReturn.Text = $"{nTotalReturn:N0}";     //返戻額総額
            lblTotalOut.Text = $"{nTotalOut:N0}";     //通算額総額
            // Retirement allowance total, shown on its own label.
            lblTotalTaisyoku.Text = $"{nTotalTaisoyku:N0}";     //退職手当総額

            //表示を更新
            Common.SetDispMode(pnInputFrame,
                pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                grbxTotalFrame, CmdBnName_F82T.Height);
        }

        /// <summary>
        /// Creates two empty grid rows for a record that will sit at list index nNewRow. Call it
        /// before AddGrdNewRowData, because that method indexes these rows and only then grows
        /// lstData.
        /// </summary>
        private void InsertGridNewRow(int nNewRow)
        {
            // An index equal to Count means the record goes at the end, so the rows are simply
            // appended.
            if (nNewRow == lstData.Count)
            {
                for (int i = 0; i < 2; i++)
                {
                    // Appended rows keep the grid's default height.
                    grdTWND.Rows.Add();
                }
            }
            else
            {
                for (int i = 0; i < 2; i++)
                {
                    // Both inserts use index nNewRow * 2. The second one pushes the first row
                    // down, so the new pair ends up at 2n and 2n+1. For example, with nNewRow = 2
                    // the old rows 4 and 5 move to 6 and 7.
                    DataGridViewRow row = new DataGridViewRow();
                    // Inserted rows are six pixels taller than the system font.
                    row.Height = ADX8Dlg.objSysFont.Height + 6;
                    grdTWND.Rows.Insert(nNewRow * 2, row);
                }
            }

            //新規行行でのセル操作
            SetGridNewRow(nNewRow);
        }

        /// <summary>
        /// Fills the already created row pair for list index nRowIdx, adds the amounts to the
        /// running totals and inserts objF16T into lstData. It also sets nGrdRowIdx, which
        /// UpdateGridCurRowData reads later.
        /// </summary>
        private void AddGrdNewRowData(F16T objF16T, int nRowIdx)
        {
            //DataGridViewTextBoxCellEx
            DataGridViewTextBoxCellEx objTextBoxCellEx = new DataGridViewTextBoxCellEx();

            #region 処理開始

            // List index to top grid row: nRowIdx 3 gives rows 6 and 7.
            nGrdRowIdx = nRowIdx * 2;

            //表示開始
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            // Drawing is suspended while the cells are written and turned back on at the end of
            // the method.
            DGVEnhancer.SetRedraw(grdTWND, false);
            DGVEnhancer.BeginInit(grdTWND);

            #endregion

            #region 役職_1行

            //グリッド
            //役職
            grdTWND.Rows[nGrdRowIdx].Cells[0].Value = objF16T.F16T_Post;
            grdTWND.Rows[nGrdRowIdx].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            //担当業務
            objTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[1];
            // Job cell set to span 2 columns, as in UpdateGridCurRowData.
            objTextBoxCellEx.Value = objF16T.F16T_Job;
            objTextBoxCellEx.ColumnSpan = 2;
            objTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nGrdRowIdx].Cells[3].Value = objF16T.F16T_Name;
            grdTWND.Rows[nGrdRowIdx].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            //代表者との関係
            grdTWND.Rows[nGrdRowIdx].Cells[4].Value = objF16T.F16T_Relate;
            grdTWND.Rows[nGrdRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            //現住所
            objTextBoxCellEx = (DataGridViewTextBoxCellEx)grdTWND.Rows[nGrdRowIdx].Cells[5];
            // Address cell set to span 3 columns, as in UpdateGridCurRowData.
            objTextBoxCellEx.Value = objF16T.F16T_Address;
            objTextBoxCellEx.ColumnSpan = 3;
            objTextBoxCellEx.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            #endregion

            #region 役職_2行

            //職名
            grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Value = objF16T.F16T_Work;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            //給与
            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Value = objF16T.F16T_Money != decimal.Zero
                ? $"{objF16T.F16T_Money:N0}"
                : string.Empty;
            // Zero amounts show as empty cells; all other amounts are written in N0 format.
            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);

            //賞与内
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Value = objF16T.F16T_SyoyoCin != decimal.Zero
                ? $"{objF16T.F16T_SyoyoCin:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // This is a new record, so its amounts are only added; nothing is subtracted first.
            nTotalSyoyoCin += objF16T.F16T_SyoyoCin;//合計

            //賞与（支払額）
            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Value = objF16T.F16T_SyoyoC != decimal.Zero
                ? $"{objF16T.F16T_SyoyoC:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // Added straight to the bonus total.
            nTotalSyoyoC += objF16T.F16T_SyoyoC;//合計

            //賞与に係る通勤費
            grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Value = objF16T.F16T_SyoyoR != decimal.Zero
                ? $"{objF16T.F16T_SyoyoR:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // Added straight to the bonus commuting cost total.
            nTotalSyoyoR += objF16T.F16T_SyoyoR;//合計

            //返戻額
            grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Value = objF16T.F16T_Return != decimal.Zero
                ? $"{objF16T.F16T_Return:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // Added straight to the return total.
            nTotalReturn += objF16T.F16T_Return;//合計

            //通算支払
            grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Value = objF16T.F16T_TotalOut != decimal.Zero
                ? $"{objF16T.F16T_TotalOut:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // Added straight to the cumulative total.
            nTotalOut += objF16T.F16T_TotalOut;//合計

            //退職手当
            grdTWND.Rows[nGrdRowIdx + 1].Cells[7].Value = objF16T.F16T_Taisyoku != decimal.Zero
                ? $"{objF16T.F16T_Taisyoku:N0}"
                : string.Empty;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[7].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nGrdRowIdx + 1].Cells[7].Style.Font = new Font("ＭＳ Ｐゴシック", 9F);
            // The retirement allowance is summed separately and left out of nTotalMoney.
            nTotalTaisoyku += objF16T.F16T_Taisyoku;//合計

            // Overall total of the same five amounts that UpdateGridCurRowData uses.
            nTotalMoney = nTotalSyoyoCin + nTotalSyoyoC + nTotalSyoyoR + nTotalReturn + nTotalOut;

            #endregion

            #region 処理終了

            //表示開始
            DGVEnhancer.EndInit(grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);

            objTextBoxCellEx.Dispose();

            // Forces a repaint after drawing has been turned back on.
            grdTWND.Invalidate();

            // Inserting at nRowIdx shifts later records by one, in the same way InsertGridNewRow
            // shifted their grid rows. This keeps record n on rows 2n and 2n+1.
            lstData.Insert(nRowIdx, objF16T);

            // The total labels are refreshed from the updated running totals in N0 format.
            lblTotalMoney.Text = $"{nTotalMoney:N0}";   //給与総額
            lblTotalSyoyoCin.Text = $"{nTotalSyoyoCin:N0}";     //賞与総額 内
            lblTotalSyoyoC.Text = $"{nTotalSyoyoC:N0}";     //賞与総額
            lblTotalSyoyoR.Text = $"{nTotalSyoyoR:N0}";     //賞与に係る通勤費総額
            lblTotalReturn.Text = $"{nTotalReturn:N0}";     //返戻額総額
            lblTotalOut.Text = $"{nTotalOut:N0}";     //通算額総額
            lblTotalTaisyoku.Text = $"{nTotalTaisoyku:N0}";     //退職手当総額

            #endregion
        }

        /// <summary>
        /// Paints every listed part of the cell except Focus, then sets Handled so default painting
        /// is skipped. As a result, no focus rectangle is drawn.
        /// </summary>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground
                                         | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
            e.Handled = true;
        }

        /// <summary>
        /// Clears the selection whenever a row is entered, so no row stays highlighted.
        /// </summary>
        private void grdTWND_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            //選択表示を解除
            grdTWND.ClearSelection();
        }

        //メニューボタンとファンクションボタンの紐づけイベント
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            // Menu items run the same code as the matching function-bar buttons through
            // PerformClick.
            btnF3Disp.PerformClick();
        }

        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();
        }

        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();
        }

        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // The F5 button's caption changes, so the menu only clicks it while it shows the copy
            // caption.
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            // Clicks F6 only while it shows the move caption.
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // The two captions are checked separately, so whichever button currently shows the
            // paste caption is clicked.
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }

            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }

        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            btnF7Disp.PerformClick();
        }

        private void mnu_PRINT_Click(object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }

        private void mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }

        private void mnu_SORT_Click(object sender, EventArgs e)
        {
            // Sort and reset both click btnF11Disp.
            btnF11Disp.PerformClick();
        }

        private void mnu_RESET_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }

        #region コントロールイベント

        /// <summary>
        /// Runs when focus leaves the job combo. It restores input mode, records Combo1 as the last
        /// focused control, and either opens the selection dialog or stores the chosen text,
        /// depending on where focus went.
        /// </summary>
        private void Combo1_Leave(object sender, EventArgs e)
        {
            // Input mode is restored only while the input frame is visible and focus has not moved
            // to btnF8Shift.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                //入力画面
                Common.SetInputMode(pnInputFrame,
                    pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                    grbxTotalFrame);
            }

            bDropdown = false;
            // CurrencyTextBox_Enter reads this name to send focus back here if the total box gets
            // focus.
            strLastFocusControl = Combo1.Name;
            // If focus moved to one of these buttons, or Esc was pressed, the chosen value is
            // neither stored nor turned into a dialog.
            if (!CmdBnName_F82T.Focused
                && !btnF1Input.Focused
                && !btnF3Input.Focused
                && !btnF11Input.Focused
                && !btnF12Input.Focused
                && !btnF2Input.Focused
                && !bEscFrameInput)
            {
                // Choosing the last item opens the N020 dialog. The function bar is masked only
                // while the dialog is open.
                if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo1, nCbxJobID, true, "担当業務", strCurrentCbxJobData, 20);
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Any other item is recorded as the last job choice.
                    strLastCbxJobData = Combo1.Text;
                }
            }
            else if (bEscFrameInput)
            {
                // The Esc flag is consumed once, so the next Leave is handled normally.
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// Same flow as Combo1_Leave, for the post combo with nCbxPostID.
        /// </summary>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                //入力画面
                Common.SetInputMode(pnInputFrame,
                    pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                    grbxTotalFrame);
            }

            bDropdown = false;
            strLastFocusControl = Combo0.Name;
            if (!CmdBnName_F82T.Focused
                && !btnF1Input.Focused
                && !btnF3Input.Focused
                && !btnF11Input.Focused
                && !btnF12Input.Focused
                && !btnF2Input.Focused
                && !bEscFrameInput)
            {
                // The last item opens the dialog for post names, passing false and 10 where the
                // job combo passes true and 20.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo0, nCbxPostID, false, "役職名", strCurrentCbxPostData, 10);
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    strLastCbxPostData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// Same flow as the other combo Leave handlers, with two differences: it does not check
        /// CmdBnName_F82T, and it has no dialog branch.
        /// </summary>
        private void Combo3_Leave(object sender, EventArgs e)
        {
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                //入力画面
                Common.SetInputMode(pnInputFrame,
                    pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                    grbxTotalFrame);
            }

            bDropdown = false;
            strLastFocusControl = Combo3.Name;
            if (!btnF1Input.Focused
                && !btnF3Input.Focused
                && !btnF11Input.Focused
                && !btnF12Input.Focused
                && !btnF2Input.Focused
                && !bEscFrameInput)
            {
                // Whatever item is chosen, including the last one, is stored as the last work
                // title.
                strLastCbxWorkData = Combo3.Text;
            }
            else if (bEscFrameInput)
            {
                bEscFrameInput = false;
            }
        }

        /// <summary>
        /// Same flow as Combo0_Leave, for the relation combo with nCbxRelateID.
        /// </summary>
        private void Combo2_Leave(object sender, EventArgs e)
        {
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                //入力画面
                Common.SetInputMode(pnInputFrame,
                    pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                    grbxTotalFrame);
            }

            bDropdown = false;
            strLastFocusControl = Combo2.Name;
            if (!CmdBnName_F82T.Focused
                && !btnF1Input.Focused
                && !btnF3Input.Focused
                && !btnF11Input.Focused
                && !btnF12Input.Focused
                && !btnF2Input.Focused
                && !bEscFrameInput)
            {
                // The last item opens the dialog for the relation list.
                if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo2, nCbxRelateID, false, "代表者との関係", strCurrentCbxRelateData, 10);
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    strLastCbxRelateData = Combo2.Text;
                }
            }
            else if (bEscFrameInput)
            {
                bEscFrameInput = false;
            }
        }

        #region 数値ボックス 

        /// <summary>
        /// On first entry, the whole text is selected through BeginInvoke, so the selection runs
        /// after the current Enter handling finishes. Clearing the flag stops later clicks in the
        /// same box from reselecting; the Leave handlers set it back to true.
        /// </summary>
        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox)
            {
                //最初のフォーカスはすべて選択
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    bFirstClickTextBox = false;
                    ((CurrencyTextBox)sender).SelectAll();
                }));
            }
            // cTxtMoney is a computed total. Entering it sends focus back to the control named in
            // strLastFocusControl.
            if (cTxtMoney.Focused)
            {
                if (!string.IsNullOrEmpty(strLastFocusControl))
                {
                    // Controls.Find searches child controls by name, and the first match receives
                    // focus.
                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                }
            }
        }

        /// <summary>
        /// Recomputes the total from five amount boxes each time one of them is left.
        /// Convert.ToDecimal throws a FormatException on text it cannot parse. For example, 1000 +
        /// 50000 + 0 + 0 + 0 gives 51000; the retirement allowance is excluded, as in nTotalMoney.
        /// </summary>
        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            //合計
            cTxtMoney.Text = (System.Convert.ToDecimal(cTxtReturn.Text)
                              + System.Convert.ToDecimal(cTxtSyoyoC.Text)
                              + System.Convert.ToDecimal(cTxtSyoyoCin.Text)
                              + System.Convert.ToDecimal(cTxtSyoyoR.Text)
                              + System.Convert.ToDecimal(cTxtTotalOut.Text)).ToString();
            // Re-arms select-all for the next amount box that is entered.
            bFirstClickTextBox = true;
            strLastFocusControl = ((CurrencyTextBox)sender).Name;
        }

        #endregion

        #region maxbyteの表示の設定

        /// <summary>
        /// Any minus sign in the text turns the box red; otherwise it is black.
        /// </summary>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            //マイナスを検知した場合red表示設定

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
        /// Strips line breaks, so pasted multi-line text becomes a single line. When set here the
        /// text contains no line breaks, so any nested TextChanged call changes nothing.
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            //入力が改行した場合改行しないように設定する
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text
                .Replace(Environment.NewLine, string.Empty);
        }

        /// <summary>
        /// Moves the caret to the start and clears the selection, records the box as last focused,
        /// and re-arms select-all.
        /// </summary>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// Writes the sub text box's text back into the control that was focused before it. The
        /// change flag is set only when that text actually differs.
        /// </summary>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            //サブテキストボックスと親テキストボックスが違う場合、更新
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            // Captured before the next line overwrites strLastFocusControl; without it the
            // original box could not be found.
            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            if (!this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                this.Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                // Set only when the text differed, so an unchanged edit leaves the flag as it was.
                bMaxByteLengthTextBoxIsChange = true;
            }

            // The selection is copied into locals now, because the sub box is hidden below before
            // the queued call runs.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;
            // The selection is restored in the original box after this event finishes, using the
            // saved start and length.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));
            bFirstClickTextBox = true;
            // The panel and the sub box are hidden after their text has been copied back.
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }
        #endregion

        #endregion
    }
}
