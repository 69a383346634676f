/*
 * Drives the F14T grid form: keyboard handling, row navigation, saving on close, copy/move
 * highlighting and filling the grid. Each record in lstData takes two consecutive grid rows, so
 * grid index r belongs to record r / 2, and record i starts at row i * 2. The OnTWNDFn handlers
 * pass a function key to the matching button on whichever function-bar panel is visible. Selection
 * changes choose the function-bar mask and start or stop Dotimer, which blinks the pair being
 * copied or moved. FormClosing can save the entry in progress, then writes window geometry and
 * record state into shared ADX8Dlg fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F14TWND : Form
    {
        /// <summary>
        /// Once Shift is released, the shift bar is hidden and the layout for the current mode is
        /// restored; a visible input frame means input mode. bUpDownPage is cleared on every key
        /// release, so SelectionChanged uses nJumpGrdRowIdx only until the next key comes up.
        /// </summary>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Shift == false)
            {
                pnFunctionBarShift.Visible = false;
                if (pnInputFrame.Visible)
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                else
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            bUpDownPage = false;
        }

        /// <summary>
        /// Like the other OnTWNDFn handlers, this checks the display bar before the input or shift
        /// bar. A key with no button on the visible bar does nothing.
        /// </summary>
        private void OnTWNDF1()
        {
            if (pnFunctionBarDisp.Visible)
                btnF1Disp.PerformClick();
            else if (pnFunctionBarInput.Visible)
                btnF1Input.PerformClick();
        }

        private void OnTWNDF2()
        {
            if (pnFunctionBarDisp.Visible)
                btnF2Disp.PerformClick();
            else if ((pnFunctionBarInput.Visible) && (btnF2Input.Enabled))
            {
                // The bar stays masked while the N020 dialog is open for Combo0 and is unmasked
                // after the dialog returns. The current combo text is passed in as the dialog's
                // starting value.
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                strCurrentCbxKindData = Combo0.Text;
                if (bR60301Format)
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "区分", strCurrentCbxKindData, 10);
                else
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "区分", strCurrentCbxKindData, 10);
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
        }

        private void OnTWNDF3()
        {
            // This is cleared before the visibility checks, so it is emptied even when no bar is
            // visible and no button is clicked.
            strLastCbxKindData = string.Empty;
            if (pnFunctionBarDisp.Visible)
                btnF3Disp.PerformClick();
            else if (pnFunctionBarInput.Visible)
                btnF3Input.PerformClick();
        }

        private void OnTWNDF4()
        {
            if (pnFunctionBarDisp.Visible)
                btnF4Disp.PerformClick();
        }

        private void OnTWNDF5()
        {
            if (pnFunctionBarDisp.Visible)
                btnF5Disp.PerformClick();
            else if (pnFunctionBarShift.Visible)
                btnF5Shift.PerformClick();
        }

        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible)
                btnF6Disp.PerformClick();
        }

        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible)
                btnF7Disp.PerformClick();
        }

        private void OnTWNDF8()
        {
            if (pnFunctionBarDisp.Visible)
                btnF8Disp.PerformClick();
            else if (pnFunctionBarShift.Visible)
            {
                // Focus moves to the button before the click, so any code that reads the focused
                // control during the click sees btnF8Shift.
                btnF8Shift.Focus();
                btnF8Shift.PerformClick();
            }
        }

        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible)
                btnF9Disp.PerformClick();
        }

        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible)
                btnF11Disp.PerformClick();
            else if (pnFunctionBarInput.Visible)
            {
                // The flag is set before the click, so it is already true while the F11 input
                // handler runs.
                bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }

        private void OnTWNDF12()
        {
            if (pnFunctionBarDisp.Visible)
                btnF12Disp.PerformClick();
            else if (pnFunctionBarInput.Visible)
                btnF12Input.PerformClick();
        }

        /// <summary>
        /// Moves to the previous record pair and lands on its second row. Example: from row 4 or
        /// row 5 the target is row 3, the lower row of record 1. From row 0 or row 1 the result is
        /// -1, which is clamped to row 0.
        /// </summary>
        private void GridRowMoveUp()
        {
            if (grdTWND.Enabled == true)
            {
                // The current cell is first aligned with the selected row, so the parity test
                // below uses the selected pair. This needs at least one selected row.
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                if (grdTWND.CurrentRow.Index % 2 == 0)
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                else
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                if (nGrdRowIdx <= 0)
                    nGrdRowIdx = 0;
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }

        /// <summary>
        /// Moves to the next record pair and lands on its first row. Example: rows 4 and 5 both go
        /// to row 6. With RowCount 10, row 8 gives 10, which is clamped to the last row, 9.
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled == true)
            {
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                if (grdTWND.CurrentRow.Index % 2 == 0)
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                else
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                if (nGrdRowIdx >= grdTWND.RowCount - 1)
                    nGrdRowIdx = grdTWND.RowCount - 1;
                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }

        /// <summary>
        /// Closing while the input frame is visible asks whether to register the entry. Answering
        /// Yes either saves it or cancels the close; ADX8Dlg.bClosed reports a cancelled close. The
        /// finally block runs on every path, including the early returns.
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // bClosedForm marks that the form is closing. bClosed starts false and is set to
                // true only where the close is cancelled.
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;
                if (pnInputFrame.Visible)
                {
                    DialogResult result = MessageBox.Show(this, "入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME,
                                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                          MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;
                        // The last combo item is the one that adds a new entry, so it cannot be
                        // saved as a value. The close is cancelled until a real item is chosen.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            // The method returns early in either case. Input mode is restored only
                            // when the combo has focus.
                            if (Combo0.Focused == true)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }
                        // If validation fails, the close is cancelled and nothing is written.
                        if (CheckInputData() == false)
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }
                        F14T f14t = GetTInputData();
                        // nRow is the record index of the selected pair. It equals lstData.Count
                        // only on the empty pair after the last record, so that case inserts a new
                        // line. Example: with 3 records, grid rows 6 and 7 give nRow 3.
                        int nRow = nGrdRowIdx / 2;
                        if (nRow == lstData.Count)
                        {
                            f14t.F14T_LineNo = GetNewLineNo(0, nRow);
                            F14T_BLL.InsertData(f14t);
                        }
                        else
                        {
                            // For an existing record, the save depends on the display button that
                            // last had focus. After F2 it updates the selected line number. After
                            // F7 it inserts before (nNewPosIdx 0) or after (1) the selected
                            // record. With any other button, nothing is written.
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                f14t.F14T_LineNo = lstData[nRow].F14T_LineNo;
                                F14T_BLL.UpdateByLineNo(f14t);
                            }
                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                if (nNewPosIdx == 0)
                                    f14t.F14T_LineNo = GetNewLineNo(-1, nRow);
                                else if (nNewPosIdx == 1)
                                    f14t.F14T_LineNo = GetNewLineNo(+1, nRow);
                                F14T_BLL.InsertData(f14t);
                            }
                        }
                    }
                    else
                        ADX8Dlg.bChangeTable = false;
                }
                else
                {
                    // With no entry in progress, the list is reloaded from the table unless
                    // nUtiwakeID is 14. bChangeTable then reports whether any records exist.
                    if (ADX8Dlg.nUtiwakeID != 14)
                        lstData = F14T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F14T");
                    ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;
                    SortResetCheck();
                }
                // Whichever path ran above, the list is loaded again here, so bChangeTable and the
                // record flag in finally reflect what is stored.
                if (ADX8Dlg.nUtiwakeID != 14)
                    lstData = F14T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F14T");
                ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;
                // Position, size and window state are copied into ADX8Dlg so they are still
                // available after the form is gone.
                ADX8Dlg.nN010Top = this.Top;
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;
                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                // nUtiwakeID is used 1-based here, so it must be at least 1. The flag is 1 when
                // records exist and 0 otherwise, even on a cancelled close.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// On each tick, the two rows of the record being copied or moved (nCopyOrMoveRow, a record
        /// index; -1 means none) switch between the normal and highlight colors, which makes them
        /// blink. While the cursor is on that same record, no toggling happens, and the rows keep
        /// whichever color they had last.
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            int nCurrentRow = grdTWND.CurrentRow.Index / 2;
            if ((nCopyOrMoveRow != -1) && (nCurrentRow != nCopyOrMoveRow))
            {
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

        private void grdTWND_Paint(object sender, PaintEventArgs e)
        {
            // The header is redrawn on every paint of the grid.
            CreateGridHeader(e);
        }

        /// <summary>
        /// A page jump uses nJumpGrdRowIdx as the new row and skips SetSelectedRow. Otherwise the
        /// pair containing nGrdRowIdx is selected. The mask is then chosen by data state: no
        /// records, a paste pending on F5 or F6 (the button reads "貼り付け"), or the empty pair after
        /// the last record.
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            if (bUpDownPage)
                nGrdRowIdx = nJumpGrdRowIdx;
            int nCurrentRow = nGrdRowIdx / 2;

            if (!bUpDownPage)
                SetSelectedRow(nGrdRowIdx);

            if (lstData.Count == 0) //データなし
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            else if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け"))
            {
                if (nCurrentRow >= lstData.Count)
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                else
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }
            // These calls run after the ones above, so while the grid has focus, their mask is the
            // last one set. The copy and move masks come first, and then the empty-pair check can
            // replace either of them.
            if (grdTWND.Focused)
            {
                if (btnF5Disp.Text == "貼り付け")
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                if (btnF6Disp.Text == "貼り付け")
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                if (nCurrentRow >= lstData.Count)
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                else if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け"))
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }
            // bCopyOrMove decides whether the blinking source highlight runs. Stopping the timer
            // leaves the rows in whatever color they were last given.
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

        /// <summary>
        /// Selects both rows of the pair containing nCurRow. The index is first clamped to the
        /// range 0 to RowCount - 2. Example: with RowCount 10, an index of 9 becomes 8 and selects
        /// rows 8 and 9; index 3 selects rows 3 and 2.
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
            if (nCurRow < 0) nCurRow = 0;
            if (nCurRow >= grdTWND.RowCount - 2) nCurRow = grdTWND.RowCount - 2;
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

        /// <summary>
        /// Writes lstData into the grid, two rows per record, with redraw turned off until the end.
        /// nTotalMoney and nTotalAllMoney are added to and not reset here, so whatever they held
        /// before the call counts toward the result.
        /// </summary>
        private void DataToView()
        {
            DataGridViewTextBoxCellEx xCell = new DataGridViewTextBoxCellEx();
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            DGVEnhancer.BeginInit(grdTWND);
            for (int i = 0; i < lstData.Count; ++i)//grdTWNDはRow*2なので、i*2,i*2+1
            {
                // In this layout, each of the six columns in the first row holds its own field.
                if (bR60301Format)//6.0.3.1方式
                {
                    grdTWND.Rows[i * 2].Cells[0].Value = lstData[i].F14T_Kind;
                    grdTWND.Rows[i * 2].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    grdTWND.Rows[i * 2].Cells[1].Value = lstData[i].F14T_Place;
                    grdTWND.Rows[i * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    grdTWND.Rows[i * 2].Cells[2].Value = lstData[i].F14T_Item;
                    grdTWND.Rows[i * 2].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // Zero amounts are shown as blank cells. N2 formats 1234.5 as "1,234.50", and
                    // N0 (used for money below) formats 1234567 as "1,234,567".
                    if (lstData[i].F14T_AllArea != 0) grdTWND.Rows[i * 2].Cells[3].Value = String.Format("{0:N2}", lstData[i].F14T_AllArea);
                    else grdTWND.Rows[i * 2].Cells[3].Value = string.Empty;
                    grdTWND.Rows[i * 2].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    string strDt = Common.ConvertToDateTime(lstData[i].F14T_Date.ToString(), Common.EDateType.EDateTypeSura, "/");
                    // The last three characters of the converted date are dropped. A result of
                    // three characters or fewer is shown unchanged.
                    if (strDt.Length > 3) strDt = strDt.Remove(strDt.Length - 3, 3);
                    grdTWND.Rows[i * 2].Cells[4].Value = strDt;
                    grdTWND.Rows[i * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    grdTWND.Rows[i * 2].Cells[5].Value = lstData[i].F14T_Number;
                    grdTWND.Rows[i * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    grdTWND.Rows[i * 2 + 1].Cells[0].Value = lstData[i].F14T_Name;
                    grdTWND.Rows[i * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    grdTWND.Rows[i * 2 + 1].Cells[1].Value = lstData[i].F14T_Address;
                    grdTWND.Rows[i * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    if (lstData[i].F14T_Area != 0) grdTWND.Rows[i * 2 + 1].Cells[2].Value = String.Format("{0:N2}", lstData[i].F14T_Area);
                    else grdTWND.Rows[i * 2 + 1].Cells[2].Value = string.Empty;
                    grdTWND.Rows[i * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    if (lstData[i].F14T_Money != 0) grdTWND.Rows[i * 2 + 1].Cells[3].Value = String.Format("{0:N0}", lstData[i].F14T_Money);
                    else grdTWND.Rows[i * 2 + 1].Cells[3].Value = string.Empty;
                    nTotalMoney += lstData[i].F14T_Money;
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    if (lstData[i].F14T_AllMoney != 0) grdTWND.Rows[i * 2 + 1].Cells[4].Value = String.Format("{0:N0}", lstData[i].F14T_AllMoney);
                    else grdTWND.Rows[i * 2 + 1].Cells[4].Value = string.Empty;
                    nTotalAllMoney += lstData[i].F14T_AllMoney;
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    strDt = Common.ConvertToDateTime(lstData[i].F14T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                    // The acquisition date drops its last six characters instead, again only when
                    // the string is longer than that.
                    if (strDt.Length > 6) strDt = strDt.Remove(strDt.Length - 6, 6);
                    grdTWND.Rows[i * 2 + 1].Cells[5].Value = strDt;
                    grdTWND.Rows[i * 2 + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2 + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                }//if (bR60301Format)//6.0.3.1方式
                else //6,0,3,0方式
                {
                    grdTWND.Rows[i * 2].Cells[0].Value = lstData[i].F14T_Kind;
                    grdTWND.Rows[i * 2].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // This cast needs the column-1 cell to be a DataGridViewTextBoxCellEx;
                    // ColumnSpan 2 makes it cover column 2 as well.
                    xCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[1];
                    xCell.Value = lstData[i].F14T_Place;
                    xCell.ColumnSpan = 2;
                    xCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    grdTWND.Rows[i * 2].Cells[3].Value = lstData[i].F14T_Item;
                    grdTWND.Rows[i * 2].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    if (lstData[i].F14T_AllArea != 0) grdTWND.Rows[i * 2].Cells[4].Value = String.Format("{0:N2}", lstData[i].F14T_AllArea);
                    else grdTWND.Rows[i * 2].Cells[4].Value = string.Empty;
                    grdTWND.Rows[i * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    string strDt = Common.ConvertToDateTime(lstData[i].F14T_Date.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (strDt.Length > 3) strDt = strDt.Remove(strDt.Length - 3, 3);
                    grdTWND.Rows[i * 2].Cells[5].Value = strDt;
                    grdTWND.Rows[i * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    grdTWND.Rows[i * 2 + 1].Cells[0].Value = lstData[i].F14T_Name;
                    grdTWND.Rows[i * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    grdTWND.Rows[i * 2 + 1].Cells[1].Value = lstData[i].F14T_Address;
                    grdTWND.Rows[i * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    if (lstData[i].F14T_Area != 0) grdTWND.Rows[i * 2 + 1].Cells[2].Value = String.Format("{0:N2}", lstData[i].F14T_Area);
                    else grdTWND.Rows[i * 2 + 1].Cells[2].Value = string.Empty;
                    grdTWND.Rows[i * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    if (lstData[i].F14T_Money != 0) grdTWND.Rows[i * 2 + 1].Cells[3].Value = String.Format("{0:N0}", lstData[i].F14T_Money);
                    else grdTWND.Rows[i * 2 + 1].Cells[3].Value = string.Empty;
                    nTotalMoney += lstData[i].F14T_Money;
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    if (lstData[i].F14T_AllMoney != 0) grdTWND.Rows[i * 2 + 1].Cells[4].Value = String.Format("{0:N0}", lstData[i].F14T_AllMoney);
                    else grdTWND.Rows[i * 2 + 1].Cells[4].Value = string.Empty;
                    nTotalAllMoney += lstData[i].F14T_AllMoney;
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    strDt = Common.ConvertToDateTime(lstData[i].F14T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                    if (strDt.Length > 6) strDt = strDt.Remove(strDt.Length - 6, 6);
                    grdTWND.Rows[i * 2 + 1].Cells[5].Value = strDt;
                    grdTWND.Rows[i * 2 + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdTWND.Rows[i * 2 + 1].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                }//if (bR60301Format)//6,0,3,0方式
            }

            int nRowCnt = lstData.Count;

            // SetGridNewRow receives the record count, which is the index of the pair after the
            // last record. FormClosing treats that pair as a new entry.
            SetGridNewRow(nRowCnt);
            // Initialization ends before redraw is turned back on, so the grid repaints once with
            // all rows filled.
            DGVEnhancer.EndInit(grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);
            xCell.Dispose();
        }
    }
}
