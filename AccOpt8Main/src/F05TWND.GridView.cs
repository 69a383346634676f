/*
 * Grid-side event handlers of the F05TWND form, which shows each F05T entry of lstData as a pair
 * of grid rows. Entry i lives in grid rows i*2 and i*2+1, and the pair at index lstData.Count is a
 * blank row for a new entry, so the handlers divide a grid row index by two to reach the entry.
 * DataToView and SetGridNewRow fill those pairs in one of two column layouts chosen by
 * bR60301Format. The resize, scroll and wheel handlers try to keep the first visible row on an
 * even index so that a pair is not split at the top. The selection, right-click and timer handlers
 * share nGrdRowIdx, nCopyOrMoveRow and the captions of the F5, F6 and F11 buttons to decide which
 * functions are masked and which source pair blinks during a copy or move. Closing the form can
 * save the entry being typed, reloads lstData, and stores the window bounds and a record flag on
 * ADX8Dlg.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using static AccOpt8Main.Define.UtiwakeSho_Define;
using System.Drawing;

namespace AccOpt8Main
{
    public partial class F05TWND : Form
    {
        #region " 形式選択画面 "
        #region "フォームが閉じられる前"
        /// <summary>
        /// フォームが閉じられる前
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The try/finally makes sure the record flag in the finally block is written on every
            // exit, including the early returns that cancel the close.
            try
            {
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;
                // The save prompt appears only while the input panel is visible. When the panel is
                // hidden, the form skips the prompt and just reloads the list and resets the sort
                // state.
                if (pnInputFrame.Visible)
                {
                    DialogResult n014Result = MessageBox.Show(this, "入力中の内訳を登録しますか？",
                        ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                    if (n014Result == DialogResult.Yes)
                    {
                        // bChangeTable is set here, but the assignment after the reload further
                        // down overwrites it with a value based on whether any rows exist.
                        ADX8Dlg.bChangeTable = true;
                        // When the last item of either combo is selected, the close is blocked. A
                        // message is shown, e.Cancel and bClosed are set, and nothing is written.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            // The screen returns to input mode only when the combo itself has
                            // focus. Otherwise the form stays open without saving.
                            if (Combo0.Focused)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                    pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }
                        else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。",
                                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            if (Combo1.Focused)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                    pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }
                        // When CheckInputData fails, the close is cancelled and nothing is
                        // written. The form stays open with the input as typed.
                        if (!CheckInputData())
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }
                        F05T objD = GetTInputData();
                        // The grid row is converted to an entry index. For example, with 3
                        // entries, grid row 6 or 7 gives 3, which equals lstData.Count, so this is
                        // the blank new row and a fresh entry is inserted with a LineNo from
                        // GetNewLineNo(0, 3).
                        int nCurRow = nGrdRowIdx / 2;
                        if (nCurRow == lstData.Count)
                        {
                            // 新規科目を登録する
                            objD.F05T_LineNo = GetNewLineNo(0, nCurRow);
                            F05T_BLL.InsertData(objD);
                        }
                        else
                        {
                            // For an existing entry, the last function button decides the write.
                            // F2 updates the entry in place and keeps its LineNo. F7 inserts a new
                            // entry above it (nNewPosIdx 0) or below it (nNewPosIdx 1). If neither
                            // button matches, nothing is written.
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                // 科目を修正する
                                objD.F05T_LineNo = lstData[nCurRow].F05T_LineNo;
                                F05T_BLL.UpdateByLineNo(objD);
                            }
                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                if (nNewPosIdx == 0)
                                {
                                    objD.F05T_LineNo = GetNewLineNo(-1, nCurRow);
                                }
                                else if (nNewPosIdx == 1)
                                {
                                    objD.F05T_LineNo = GetNewLineNo(1, nCurRow);
                                }
                                F05T_BLL.InsertData(objD);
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
                    // The list is reloaded from the F05T table for every nUtiwakeID except 5. For
                    // 5, the in-memory list is kept as it is.
                    if (ADX8Dlg.nUtiwakeID != 5)
                    {
                        lstData = F05T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F05T");
                    }
                    ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;
                    SortResetCheck();
                }
                // Whichever branch ran, the list is read again here (except for ID 5). As a result
                // bChangeTable and the record flag reflect the table after any insert or update
                // above.
                if (ADX8Dlg.nUtiwakeID != 5)
                {
                    lstData = F05T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F05T");
                }
                ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;
                // The position, size and window state are copied to ADX8Dlg before the form goes
                // away.
                ADX8Dlg.nN010Top = Top;
                ADX8Dlg.nN010Left = Left;
                ADX8Dlg.nN010Width = Width;
                ADX8Dlg.nN010Height = Height;
                ADX8Dlg.formWindowState = WindowState;
            }
            finally
            {
                // lstKUIT is indexed by nUtiwakeID - 1, so the ID is treated as 1-based. The flag
                // becomes 1 when the list has any entry and 0 when it is empty. It is written even
                // when the close was cancelled.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }
        }
        #endregion

        #region "Timerイベント："
        /// <summary>
        /// Timerイベント："
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            // The current grid row is halved to get the entry under the cursor, which is compared
            // with the copy/move source entry.
            int nCurRow = grdTWND.CurrentRow.Index / 2;
            // Blinking happens only while a source is set (nCopyOrMoveRow is not -1) and the
            // cursor is on a different entry. When the cursor sits on the source entry, the tick
            // leaves its color unchanged.
            if (nCopyOrMoveRow != -1 && nCurRow != nCopyOrMoveRow)
            {
                // bDoTimer flips on every tick, so both rows of the source pair alternate between
                // the normal color and the blink color.
                if (bDoTimer)
                {
                    bDoTimer = false;
                    grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor =
                        UtiwakeSho_Define.objNormalColor;
                    grdTWND.Rows[(nCopyOrMoveRow * 2) + 1].DefaultCellStyle.BackColor =
                        UtiwakeSho_Define.objNormalColor;
                }
                else
                {
                    bDoTimer = true;
                    grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor =
                        UtiwakeSho_Define.objDoTimerColor;
                    grdTWND.Rows[(nCopyOrMoveRow * 2) + 1].DefaultCellStyle.BackColor =
                        UtiwakeSho_Define.objDoTimerColor;
                }
            }
        }
        #endregion

        #region "Formが変更されたとき"
        /// <summary>
        /// Formが変更されたとき
        /// </summary>
        private void TWND_Resize(object sender, System.EventArgs e)
        {
            // If the top visible row is the second row of a pair, the grid steps back one row so
            // the whole pair shows. For example, a first displayed index of 5 becomes 4. Index 0
            // is left alone.
            if ((grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0) && (grdTWND.FirstDisplayedScrollingRowIndex > 0))
            {
                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.FirstDisplayedScrollingRowIndex - 1;
            }
            // Column widths are percentages of the grid width, truncated by integer division. The
            // last column takes whatever is left, so the columns always add up to the full width.
            if (bR60301Format)
            {
                // Example for this layout with width 1000: 50, 150, 200, 150, 150 and 100, which
                // sum to 800, so column 6 gets 200.
                grdTWND.Columns[0].Width = ((grdTWND.Width * 5) / 100);
                grdTWND.Columns[1].Width = ((grdTWND.Width * 15) / 100);
                grdTWND.Columns[2].Width = ((grdTWND.Width * 20) / 100);
                grdTWND.Columns[3].Width = ((grdTWND.Width * 15) / 100);
                grdTWND.Columns[4].Width = ((grdTWND.Width * 15) / 100);
                grdTWND.Columns[5].Width = ((grdTWND.Width * 10) / 100);
                grdTWND.Columns[6].Width = (grdTWND.Width -
                    (grdTWND.Columns[0].Width + grdTWND.Columns[1].Width + grdTWND.Columns[2].Width +
                     grdTWND.Columns[3].Width + grdTWND.Columns[4].Width + grdTWND.Columns[5].Width));
            }
            else
            {
                // Example for this layout with width 1003: 50, 100, 150, 150 and 200, which sum to
                // 650, so column 5 gets 353 and absorbs the truncated remainder.
                grdTWND.Columns[0].Width = ((grdTWND.Width * 5) / 100);
                grdTWND.Columns[1].Width = ((grdTWND.Width * 10) / 100);
                grdTWND.Columns[2].Width = ((grdTWND.Width * 15) / 100);
                grdTWND.Columns[3].Width = ((grdTWND.Width * 15) / 100);
                grdTWND.Columns[4].Width = ((grdTWND.Width * 20) / 100);
                grdTWND.Columns[5].Width = (grdTWND.Width -
                    (grdTWND.Columns[0].Width + grdTWND.Columns[1].Width + grdTWND.Columns[2].Width +
                     grdTWND.Columns[3].Width + grdTWND.Columns[4].Width));
            }
            // The input controls are resized after the columns, so they can follow the new column
            // widths.
            InputControls_SizeChange();
        }
        #endregion

        #region " グリッドコントロールのレイアウトを変更する "
        /// <summary>
        /// グリッドコントロールのレイアウトを変更する
        /// </summary>
        private void grdTWND_Paint(object sender, PaintEventArgs e)
        {
            // The custom header is drawn on every grid paint, using this paint event's arguments.
            CreateGridHeader(e);
        }
        #endregion

        #region " 選択行が変更された時 "
        /// <summary>
        /// 選択行が変更された時
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, System.EventArgs e)
        {
            // During page up/down, the target row comes from nJumpGrdRowIdx, and the pair is not
            // reselected here.
            if (bUpDownPage)
            {
                nGrdRowIdx = nJumpGrdRowIdx;
            }
            int nCurRow = nGrdRowIdx / 2;
            if (!bUpDownPage)
            {
                SetSelectedRow(nGrdRowIdx);
            }

            // The mask calls that follow run in order, and each later call can override an earlier
            // one. The base mask depends on whether any data exists at all.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
            }

            // A button caption of 貼り付け marks a pending copy (F5) or move (F6) paste. When no paste
            // is pending, the blank new row gets the selection mask and a data row gets everything
            // unmasked.
            if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
            {
                if (nCurRow >= lstData.Count)
                {
                    SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
                }
                else
                {
                    SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
                }
            }
            // While the grid has focus, the paste masks are applied, and the blank new row still
            // ends up with the selection mask.
            if (grdTWND.Focused)
            {
                if (btnF5Disp.Text == "貼り付け")
                {
                    SetMaskFunctionBar(FuncBarMaskMode.CopyMaskMode);
                }
                if (btnF6Disp.Text == "貼り付け")
                {
                    SetMaskFunctionBar(FuncBarMaskMode.MoveMaskMode);
                }
                if (nCurRow >= lstData.Count)
                {
                    SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
                }
                else if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
                {
                    SetMaskFunctionBar(FuncBarMaskMode.SelectUnMaskMode);
                }
            }
            // The blink timer runs only while a copy or move is in progress, and it is stopped
            // otherwise.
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
        #endregion

        #region " 選択行を変更する "
        /// <summary>
        /// 選択行を変更する
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
            // The index is clamped to the range 0 to RowCount - 2. For example, with 6 grid rows,
            // index 7 becomes 4 and index -1 becomes 0.
            if (nCurRow < 0)
            {
                nCurRow = 0;
            }
            if (nCurRow >= grdTWND.RowCount - 2)
            {
                nCurRow = grdTWND.RowCount - 2;
            }
            // Both rows of the pair are selected. An even index selects itself and the row below
            // it. An odd index, such as 3, selects rows 3 and 2.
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
        #endregion

        #region " データを変更する "
        /// <summary>
        /// データをグリッドに反映する
        /// </summary>
        private void DataToView()
        {
            // The grid must already hold at least 2*(lstData.Count+1) rows, and the cells that are
            // cast to DataGridViewTextBoxCellEx must be of that type, or the cast throws.
            DataGridViewTextBoxCellEx tmpCell = new DataGridViewTextBoxCellEx();
            // Redrawing is switched off and the grid is put in init mode while every cell is
            // written. Both are switched back on at the end.
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            DGVEnhancer.BeginInit(grdTWND);
            for (int i = 0; i < lstData.Count; i++)
            {
                // An entry flagged F05T_LastIndex shows a check image in column 0. Otherwise a
                // text cell with a null value replaces whatever cell was there before.
                if (lstData[i].F05T_LastIndex)
                {
                    DataGridViewImageCell cell = new DataGridViewImageCell();
                    cell.Value = AccOpt8Main.Properties.Resources.check;
                    Common.SetGridCell(grdTWND.Rows[i * 2], 0, cell);
                }
                else
                {
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = null;
                    Common.SetGridCell(grdTWND.Rows[i * 2], 0, cell);
                }
                // 種類
                grdTWND.Rows[i * 2].Cells[1].Value = lstData[i].F05T_Kind;
                grdTWND.Rows[i * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // In the first layout, the top row holds kind, number, the name spanning columns 3
                // to 5, and relation in column 6. The bottom row holds the address spanning
                // columns 0 to 2, then money, interest, rate and collateral.
                if (bR60301Format)
                {
                    // 番号
                    grdTWND.Rows[i * 2].Cells[2].Value = lstData[i].F05T_Number;
                    grdTWND.Rows[i * 2].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // 品目
                    tmpCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[3];
                    tmpCell.Value = lstData[i].F05T_Name;
                    tmpCell.ColumnSpan = 3;
                    tmpCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // 関係
                    grdTWND.Rows[i * 2].Cells[6].Value = lstData[i].F05T_Relate;
                    grdTWND.Rows[i * 2].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // 相手住所
                    tmpCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(i * 2) + 1].Cells[0];
                    tmpCell.Value = lstData[i].F05T_Address;
                    tmpCell.ColumnSpan = 3;
                    tmpCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // 金額
                    tmpCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(i * 2) + 1].Cells[3];
                    // A zero amount is shown as an empty cell. Other amounts get thousands
                    // separators, so 1234567 is shown as 1,234,567.
                    if (lstData[i].F05T_Money != decimal.Zero)
                    {
                        tmpCell.Value = string.Format("{0:N0}", lstData[i].F05T_Money);
                    }
                    else
                    {
                        tmpCell.Value = string.Empty;
                    }
                    tmpCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    tmpCell.Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                    // The money and interest totals are only added to here and never reset, so
                    // they start from whatever values they hold on entry.
                    nTotalMoney = nTotalMoney + lstData[i].F05T_Money;
                    // 金利
                    if (lstData[i].F05T_Interest != decimal.Zero)
                    {
                        grdTWND.Rows[(i * 2) + 1].Cells[4].Value = string.Format("{0:N0}", lstData[i].F05T_Interest);
                    }
                    else
                    {
                        grdTWND.Rows[(i * 2) + 1].Cells[4].Value = string.Empty;
                    }
                    nTotalInterest = nTotalInterest + lstData[i].F05T_Interest;
                    grdTWND.Rows[(i * 2) + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[(i * 2) + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                    // 利率
                    if (lstData[i].F05T_Rate != 0.0)
                    {
                        grdTWND.Rows[(i * 2) + 1].Cells[5].Value = string.Format("{0:N3}", lstData[i].F05T_Rate);
                    }
                    else
                    {
                        grdTWND.Rows[(i * 2) + 1].Cells[5].Value = string.Empty;
                    }
                    grdTWND.Rows[(i * 2) + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[(i * 2) + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                    // 担保
                    grdTWND.Rows[(i * 2) + 1].Cells[6].Value = lstData[i].F05T_Tanpo;
                    grdTWND.Rows[(i * 2) + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    // 名称
                    tmpCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[2];
                    // In the second layout, the top row holds the name spanning columns 2 and 3,
                    // relation in column 4 and address in column 5. The bottom row holds money
                    // spanning columns 0 and 1, interest, rate, and collateral spanning columns 4
                    // and 5.
                    tmpCell.Value = lstData[i].F05T_Name;
                    tmpCell.ColumnSpan = 2;
                    tmpCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // 住所
                    grdTWND.Rows[i * 2].Cells[5].Value = lstData[i].F05T_Address;
                    grdTWND.Rows[i * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // 関係
                    grdTWND.Rows[i * 2].Cells[4].Value = lstData[i].F05T_Relate;
                    grdTWND.Rows[i * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    // 金額
                    tmpCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(i * 2) + 1].Cells[0];
                    if (lstData[i].F05T_Money != decimal.Zero)
                    {
                        tmpCell.Value = string.Format("{0:N0}", lstData[i].F05T_Money);
                    }
                    else
                    {
                        tmpCell.Value = string.Empty;
                    }
                    tmpCell.ColumnSpan = 2;
                    tmpCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    tmpCell.Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                    nTotalMoney = nTotalMoney + lstData[i].F05T_Money;
                    // 利息
                    if (lstData[i].F05T_Interest != decimal.Zero)
                    {
                        grdTWND.Rows[(i * 2) + 1].Cells[2].Value = string.Format("{0:N0}", lstData[i].F05T_Interest);
                    }
                    else
                    {
                        grdTWND.Rows[(i * 2) + 1].Cells[2].Value = string.Empty;
                    }
                    nTotalInterest = nTotalInterest + lstData[i].F05T_Interest;
                    grdTWND.Rows[(i * 2) + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[(i * 2) + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    // 利率
                    if (lstData[i].F05T_Rate != 0.0)
                    {
                        grdTWND.Rows[(i * 2) + 1].Cells[3].Value = string.Format("{0:N3}", lstData[i].F05T_Rate);
                    }
                    else
                    {
                        grdTWND.Rows[(i * 2) + 1].Cells[3].Value = string.Empty;
                    }
                    grdTWND.Rows[(i * 2) + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[(i * 2) + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                    // 担保
                    tmpCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(i * 2) + 1].Cells[4];
                    tmpCell.Value = lstData[i].F05T_Tanpo;
                    tmpCell.ColumnSpan = 2;
                    tmpCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }
            // The pair after the last entry is cleared so that it serves as the blank row for a
            // new entry.
            int nCurRow = lstData.Count;
            SetGridNewRow(nCurRow);
            DGVEnhancer.EndInit(grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);
            tmpCell.Dispose();
        }
        #endregion

        /// <summary>
        /// 新規行を設定する
        /// </summary>
        /// <param name="nRowIdx">行番号</param>
        private void SetGridNewRow(int nRowIdx)
        {
            // The pair at nRowIdx is emptied with the same alignments, fonts and column spans as
            // DataToView uses. A blank pair then lines up with the data pairs in the current
            // layout.
            DataGridViewTextBoxCellEx tmpCell = new DataGridViewTextBoxCellEx();

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.Value = null;
            Common.SetGridCell(grdTWND.Rows[nRowIdx * 2], 0, cell);
            grdTWND.Rows[nRowIdx * 2].Cells[1].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Every value is set to null here. Only the layout (spans, alignment and font) is
            // repeated.
            if (bR60301Format)
            {
                // 番号
                grdTWND.Rows[nRowIdx * 2].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 品目
                tmpCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[3];
                tmpCell.Value = null;
                tmpCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                tmpCell.ColumnSpan = 3;
                // 関係
                grdTWND.Rows[nRowIdx * 2].Cells[6].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 相手住所
                tmpCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(nRowIdx * 2) + 1].Cells[0];
                tmpCell.Value = null;
                tmpCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                tmpCell.ColumnSpan = 3;
                // 金額
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Value = null;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                // 金利
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[4].Value = null;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                // 利率
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[5].Value = null;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                // 担保
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[6].Value = null;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                // 名称
                tmpCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[2];
                tmpCell.Value = null;
                tmpCell.ColumnSpan = 2;
                tmpCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 関係
                grdTWND.Rows[nRowIdx * 2].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 住所
                grdTWND.Rows[nRowIdx * 2].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 金額
                tmpCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(nRowIdx * 2) + 1].Cells[0];
                tmpCell.Value = null;
                tmpCell.ColumnSpan = 2;
                tmpCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                tmpCell.Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                // 利息
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Value = null;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                // 利率
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Value = null;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[(nRowIdx * 2) + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                // 担保
                tmpCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[(nRowIdx * 2) + 1].Cells[4];
                tmpCell.Value = null;
                tmpCell.ColumnSpan = 2;
                tmpCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            tmpCell.Dispose();
        }

        #region "グリッドでダブルクリック"
        /// <summary>
        /// グリッドでダブルクリック
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click sends an Enter key press, so it does whatever the focused control
            // does on Enter.
            SendKeys.Send("{ENTER}");
        }
        #endregion

        #region " 表の上で右クリック "
        /// <summary>
        /// 表の上で右クリック
        /// </summary>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // nGrdRowIdx is set before ClearSelection. If the selection handler runs as a result,
            // it reselects the pair from this index.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();
            int nCurRow = nGrdRowIdx / 2;
            // Only a right click opens the context menu, which is masked with the same rules as
            // the function bar.
            if (e.Button == MouseButtons.Right)
            {
                if (lstData.Count == 0)
                {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, FuncBarMaskMode.NullDataMaskMode);
                }
                else
                {
                    // On a data row, every item starts unmasked, and then the copy or move mask is
                    // applied when a paste is pending.
                    if (nCurRow < lstData.Count)
                    {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, FuncBarMaskMode.SelectUnMaskMode);
                        if (btnF5Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtGridRightMenu, FuncBarMaskMode.CopyMaskMode);
                        }
                        else if (btnF6Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtGridRightMenu, FuncBarMaskMode.MoveMaskMode);
                        }
                    }
                    else
                    {
                        // On the blank new row, all items are masked during a pending paste.
                        // Otherwise only the selection mask is applied.
                        if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtGridRightMenu, FuncBarMaskMode.MaskAll);
                        }
                        else
                        {
                            Common.SetMaskRightMenu(cntxtGridRightMenu, FuncBarMaskMode.SelectMaskMode);
                        }
                    }
                }
                // When F11 reads 元に戻す, the sort-reset mask is applied on top of the masks already
                // set.
                if (btnF11Disp.Text == "元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, FuncBarMaskMode.SortResetMaskMode);
                }
                // The menu opens at the click point in grid coordinates.
                cntxtGridRightMenu.Show(grdTWND, e.X, e.Y);
            }
        }
        #endregion

        #region "内訳帳グループボックス内を移動する時"
        /// <summary>
        /// 内訳帳グループボックス内を移動する時
        /// </summary>
        private void grdTWNDRowLine_Scroll(object sender, ScrollEventArgs e)
        {
            // An odd vertical target moves one step further in the direction of travel. For
            // example, going from 4 to 5 lands on 6, and going from 6 to 5 lands on 4.
            if (e.ScrollOrientation.ToString() == ScrollOrientation.VerticalScroll.ToString())
            {
                if (e.NewValue % 2 != 0)
                {
                    if (e.NewValue > e.OldValue)
                    {
                        e.NewValue++;
                    }
                    else
                    {
                        e.NewValue--;
                    }
                }
            }
            // As in the resize handler, a top row that is the second row of a pair is moved back
            // one row.
            if (((grdTWND.FirstDisplayedScrollingRowIndex % 2) != 0) && (grdTWND.FirstDisplayedScrollingRowIndex > 0))
            {
                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.FirstDisplayedScrollingRowIndex - 1;
            }
        }
        #endregion

        #region "グリッドでマウスホイール"
        /// <summary>
        /// グリッドでマウスホイール
        /// </summary>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel notch moves the grid by exactly one grid row, whatever the size of Delta.
            // The event is marked handled, so the default wheel scroll does not also run.
            // Scrolling up stops at row 0.
            if (((DataGridView)sender).RowCount > 1)
            {
                if (e.Delta > 0)
                {
                    if (grdTWND.FirstDisplayedScrollingRowIndex > 0)
                    {
                        ((DataGridView)sender).FirstDisplayedScrollingRowIndex =
                            ((DataGridView)sender).FirstDisplayedScrollingRowIndex - 1;
                    }
                }
                else if (e.Delta < 0)
                {
                    ((DataGridView)sender).FirstDisplayedScrollingRowIndex =
                        ((DataGridView)sender).FirstDisplayedScrollingRowIndex + 1;
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// グリッドに貼り付け
        /// </summary>
        /// <param name="objData">データ</param>
        /// <param name="nCurRow">グリッドの行位置</param>
        /// <param name="n014Result">上貼りか下貼りか</param>
        private void GridPasteDataOfCopyRow(F05T objData, int nCurRow, int n014Result)
        {
            // n014Result 0 pastes above the target entry and 1 pastes below it. For any other
            // value, nNewLineNo stays 0 and no grid row is inserted.
            int nNewLineNo = 0;
            if (n014Result == 0)
            {
                nNewLineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nNewLineNo = GetNewLineNo(1, nCurRow);
            }
            // At the first or last entry, the new LineNo is used as it is. For an entry in
            // between, it is kept only if it differs from the LineNos of the previous, current and
            // next entries, and otherwise it is set to 0. The first condition keeps the index
            // checks nCurRow-1 and nCurRow+1 inside the list.
            if ((nCurRow == 0) || (nCurRow == lstData.Count - 1))
            {
                objData.F05T_LineNo = nNewLineNo;
            }
            else if ((nNewLineNo != lstData[nCurRow - 1].F05T_LineNo) &&
                (nNewLineNo != lstData[nCurRow].F05T_LineNo) &&
                (nNewLineNo != lstData[nCurRow + 1].F05T_LineNo))
            {
                objData.F05T_LineNo = nNewLineNo;
            }
            else
            {
                objData.F05T_LineNo = 0;
            }

            // Pasting above inserts the pair at the target position. Pasting below inserts it one
            // entry later and moves nGrdRowIdx two grid rows down, so the cursor lands on the
            // pasted pair.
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
            grdTWND.ClearSelection();
            // The selection handler is called directly so that the function-bar masks and the pair
            // selection follow the new rows. The current cell is then moved to column 0 of
            // nGrdRowIdx.
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>
        /// グリッドに貼り付け
        /// </summary>
        /// <param name="objData">データ</param>
        /// <param name="nCurRow">グリッドの行位置</param>
        /// <param name="n014Result">上貼りか下貼りか</param>
        private void GridPasteDataOfMoveRow(F05T objData, int nCurRow, int n014Result)
        {
            // The LineNo always comes from GetNewLineNo and is not checked against neighboring
            // entries.
            if (n014Result == 0)
            {
                objData.F05T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F05T_LineNo = GetNewLineNo(1, nCurRow);
            }
            // The insertion index depends on which side of the source entry nCopyOrMoveRow the
            // target lies.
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
            // When the target lies after the source, the pair is inserted one entry earlier than
            // for a target before the source. For example, with source 1 and target 4, pasting
            // above inserts at 3 and pasting below inserts at 4. When the target equals the
            // source, no row is inserted.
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
            // As with a copy paste, the selection handler is called directly and the current cell
            // is moved to column 0 of nGrdRowIdx.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>
        /// グリッドをデリートする
        /// </summary>
        /// <param name="nCurIdx">グリッドの行位置</param>
        private void DeleteGridData(int nCurIdx)
        {
            // nCurIdx is an entry index, not a grid row index, and a negative value is clamped to
            // 0.
            if (nCurIdx < 0) nCurIdx = 0;
            // データベース更新
            if (!btnF11Input.Focused && strLastFocusButton != btnF7Disp.Name)
            {
                // The database row is deleted only when the F11 input button does not have focus
                // and the last function button was not F7. In those two cases, only the grid rows
                // are removed. The row is found by the entry's KDAT number, utiwake ID and LineNo.
                F05T_BLL.DeleteByLineNo(lstData[nCurIdx].F05T_KDAT_No,
                    lstData[nCurIdx].F05T_KUIT_UtiwakeID,
                    lstData[nCurIdx].F05T_LineNo);
            }
            // Mono deselects rows before it removes them, and the SelectionChanged handler would
            // select them again; the handler is off while the entry's rows go.
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // グリッド更新
            for (int i = 0; i < 2; i++)
            {
                // The same index is removed twice, because after the first removal the second row
                // of the pair moves up into that position.
                grdTWND.Rows.RemoveAt(nCurIdx * 2);
            }
            // Only the grid changes here. lstData is not modified by this method.
            grdTWND.SelectionChanged += grdTWND_SelectionChanged;
        }
        #endregion
    }
}
