/*
 * Handles keyboard, mouse, scroll and close events for the F08T list form, and paints its records
 * into grdTWND. Each record takes two grid rows: record i sits at rows i*2 and i*2+1, so grid row
 * indices are halved to find the record in lstData, and most selection and scroll code works on
 * row pairs. Function keys are sent to whichever function bar panel is showing, and selection
 * changes re-mask those bars and the right-click menu. The masks depend on the data count, the
 * current record and whether a copy or move paste is pending. DataToView fills the pairs from
 * lstData and ends with a blank pair for a new record, while FormClosing can save the record being
 * edited, reloads lstData and copies the window bounds to ADX8Dlg. nGrdRowIdx is the current grid
 * row that these handlers share, reading and writing it.
 */
namespace AccOpt8Main
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using AccOpt8Main.Define;
    using AccOpt8Main.Properties;
    using AccOpt8BLL;
    using AccOpt8DAL;
    using AccOpt8Main.ControlHelper;

    public partial class F08TWND : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every key release. Once Shift is no longer held, the Shift function bar is
        /// hidden and the layout for the current mode is applied again, chosen by whether the input
        /// frame is showing. bUpDownPage is cleared on every release, so the jump row used by
        /// grdTWND_SelectionChanged only applies from when the flag is set until a key comes up.
        /// </summary>
        private void TWND_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!e.Shift)
            {
                pnFunctionBarShift.Visible = false;
                if (pnInputFrame.Visible == true)
                {
                    // 入力モード
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
                else
                {
                    // 参照モード
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            bUpDownPage = false;
        }

        /// <summary>
        /// Each OnTWNDFn method sends its key to the matching button on whichever function bar is
        /// visible, checking the display bar first, so the key runs the same Click handler as the
        /// button. If none of the bars it checks is visible, the key does nothing.
        /// </summary>
        private void OnTWNDF1()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF1Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                btnF1Input.PerformClick();
            }
        }

        /// <summary>
        /// In input mode F2 only acts while btnF2Input is enabled. The bar is put in the input mask
        /// state before the list dialog opens and unmasked after it returns, so it stays masked for
        /// as long as the dialog is open.
        /// </summary>
        private void OnTWNDF2()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true && btnF2Input.Enabled == true)
            {
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                // The focused combo picks the list. Combo1 gets the 異動事由 list (last argument 12);
                // any other focus, including no combo at all, falls to Combo0 and the 種類・構造 list
                // (20). The current text is stored first, and the combo is passed by ref so the
                // dialog can change it.
                if (this.Combo1.Focused == true)
                {
                    if (bR60301Format == false)
                    {
                        strCurrentCbxReasonData = this.Combo1.Text;
                        Common.ShowN020Dialog(ref this.Combo1, this.nCbxReasonID, true, "異動事由", strCurrentCbxReasonData, 12);
                    }
                    else
                    {
                        strCurrentCbxReasonData = this.Combo1.Text;
                        Common.ShowN020Dialog(ref this.Combo1, this.nCbxReasonID, true, "異動事由", strCurrentCbxReasonData, 12);
                    }
                }
                else
                {
                    if (bR60301Format == false)
                    {
                        strCurrentCbxKindData = this.Combo0.Text;
                        Common.ShowN020Dialog(ref this.Combo0, this.nCbxKindID, true, "種類・構造", strCurrentCbxKindData, 20);
                    }
                    else
                    {
                        strCurrentCbxKindData = this.Combo0.Text;
                        Common.ShowN020Dialog(ref this.Combo0, this.nCbxKindID, true, "種類・構造", strCurrentCbxKindData, 20);
                    }
                }

                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
        }

        private void OnTWNDF3()
        {
            // Both remembered combo texts are cleared before F3 is sent on, so the button's Click
            // handler sees them empty in either mode.
            strLastCbxReasonData = strLastCbxKindData = string.Empty;

            if (pnFunctionBarDisp.Visible == true)
            {
                btnF3Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                btnF3Input.PerformClick();
            }
        }

        private void OnTWNDF4()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF4Disp.PerformClick();
            }
        }

        /// <summary>
        /// Besides the display bar, F5 also acts on the Shift bar, which TWND_KeyUp hides once
        /// Shift is released.
        /// </summary>
        private void OnTWNDF5()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF5Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible == true)
            {
                btnF5Shift.PerformClick();
            }
        }

        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF6Disp.PerformClick();
            }
        }

        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF7Disp.PerformClick();
            }
        }

        /// <summary>
        /// On the Shift bar, focus is moved to btnF8Shift before the click. This lets the Leave and
        /// validation events of the control that had focus run before the Click handler.
        /// </summary>
        private void OnTWNDF8()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF8Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible == true)
            {
                btnF8Shift.Focus();
                btnF8Shift.PerformClick();
            }
        }

        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF9Disp.PerformClick();
            }
        }

        /// <summary>
        /// In input mode bEscFrameInput is set to true before btnF11Input is clicked, so the flag
        /// is already on when that button's Click handler runs.
        /// </summary>
        private void OnTWNDF11()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF11Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                this.bEscFrameInput = true;
                btnF11Input.PerformClick();
            }
        }

        private void OnTWNDF12()
        {
            if (pnFunctionBarDisp.Visible == true)
            {
                btnF12Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible == true)
            {
                btnF12Input.PerformClick();
            }
        }

        /// <summary>
        /// Moves the current cell to the previous record. The cell is first snapped to column 0 of
        /// the first selected row. An even (top) row steps back one and an odd (bottom) row steps
        /// back two, so both land on the bottom row of the previous record: rows 4 and 5 both go to
        /// row 3. Results of 0 or below are held at 0. The grid needs at least one selected row.
        /// </summary>
        private void GridRowMoveUp()
        {
            if (grdTWND.Enabled == true)
            {
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                if (grdTWND.CurrentRow.Index % 2 == 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                }
                else
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                }

                if (nGrdRowIdx <= 0)
                {
                    nGrdRowIdx = 0;
                }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }

        /// <summary>
        /// Works like GridRowMoveUp in the other direction: an even row steps forward two and an
        /// odd row one, so rows 4 and 5 both go to row 6, the top row of the next record. The
        /// result is held at RowCount - 1, the last grid row.
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled == true)
            {
                grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                if (grdTWND.CurrentRow.Index % 2 == 0)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                }
                else
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 1;
                }
                if (nGrdRowIdx >= grdTWND.RowCount - 1)
                {
                    nGrdRowIdx = grdTWND.RowCount - 1;
                }

                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            }
        }

        /// <summary>
        /// In input mode it asks whether to register the record being entered. On Yes it validates
        /// the record and writes it through F08T_BLL; when the user must correct something it sets
        /// e.Cancel, with ADX8Dlg.bClosed set to true. In both modes lstData is reloaded unless
        /// nUtiwakeID is 8. ADX8Dlg.bClosed starts false and is set to true only on the cancelled
        /// paths.
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;

                if (pnInputFrame.Visible == true)
                {
                    //入力モード
                    DialogResult idlgRet = MessageBox.Show(this, "入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (idlgRet == System.Windows.Forms.DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;

                        // Choosing the last item of either combo stops the save: the user is told
                        // to set a new item and closing is cancelled. Input mode is applied again
                        // only if that combo has focus. Combo0 is checked before Combo1, so at
                        // most one message shows.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;

                            if (Combo0.Focused == true)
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

                            if (Combo1.Focused == true)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }

                        // If CheckInputData returns false, closing is cancelled and nothing is
                        // written.
                        if (!CheckInputData())
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }

                        AccOpt8DAL.F08T f08TInputData = GetTInputData();
                        // nGrdRowIdx is a grid row, so halving it gives the record index, and both
                        // rows of a pair give the same record: rows 6 and 7 both give record 3. An
                        // index equal to lstData.Count means the blank new-record pair after the
                        // last record. In that case the entry is appended, with a line number from
                        // GetNewLineNo(0, index).
                        int nRowIdx = nGrdRowIdx / 2;
                        if (nRowIdx == lstData.Count)
                        {
                            // 末尾行に新規データを追加
                            f08TInputData.F08T_LineNo = GetNewLineNo(0, nRowIdx);
                            AccOpt8BLL.F08T_BLL.InsertData(f08TInputData);
                        }
                        else
                        {
                            // 選択行にデータを追加/更新
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                //更新
                                f08TInputData.F08T_LineNo = lstData[nRowIdx].F08T_LineNo;
                                AccOpt8BLL.F08T_BLL.UpdateByLineNo(f08TInputData);
                            }
                            // The write depends on strLastFocusButton. If it holds btnF2Disp's
                            // name, the existing record is updated under its own line number. If
                            // it holds btnF7Disp's name, a new record is inserted, with
                            // GetNewLineNo given -1 when nNewPosIdx is 0 (above) or 1 when it is 1
                            // (below the selected record). With any other name nothing is written
                            // here.
                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                //上下挿入

                                if (nNewPosIdx == 0)
                                {
                                    f08TInputData.F08T_LineNo = GetNewLineNo(-1, nRowIdx);  //上挿入
                                }
                                else if (nNewPosIdx == 1)
                                {
                                    f08TInputData.F08T_LineNo = GetNewLineNo(1, nRowIdx);    // 下挿入
                                }
                                AccOpt8BLL.F08T_BLL.InsertData(f08TInputData);
                            }
                        }
                    }
                    else
                    {
                        // On No, bChangeTable is set false here, but the reload further down sets
                        // it again from lstData.Count.
                        ADX8Dlg.bChangeTable = false;
                    }
                }
                else
                {
                    // 参照モード
                    if (ADX8Dlg.nUtiwakeID != 8)
                    {
                        // In display mode lstData is read again from the F08T table for
                        // ADX8Dlg.nKDATNo and nUtiwakeID. When nUtiwakeID is 8, the list already
                        // in memory is kept.
                        lstData = AccOpt8BLL.F08T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F08T");
                    }
                    ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;
                    // 強制解除でソートを無しにする
                    SortResetCheck();
                }

                // The reload runs again after either mode, so a record saved above counts in
                // lstData.Count. That count decides bChangeTable and the record flag set in the
                // finally block.
                if (ADX8Dlg.nUtiwakeID != 8)
                {
                    lstData = AccOpt8BLL.F08T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F08T");
                }
                ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;

                // Reached only when closing was not cancelled above, so position, size and window
                // state are copied to ADX8Dlg only for a close that goes ahead.
                ADX8Dlg.nN010Top = this.Top;
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;

                ADX8Dlg.formWindowState = WindowState;
            }
            finally
            {
                // The finally block also runs on the cancelled returns. nUtiwakeID is used 1-based
                // here, hence the - 1 when indexing lstKUIT. That entry gets KUIT_RecordNo 1 when
                // lstData has any record and 0 when it is empty.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// Blinks the copy or move source while a paste is pending. nCopyOrMoveRow holds that
        /// record's index (-1 for none). Each tick flips bDoTimer and paints both of the record's
        /// grid rows in the normal or blink colour, so record 2 blinks grid rows 4 and 5. While the
        /// cursor is on the source record itself nothing is repainted, and the rows keep whichever
        /// colour they last had.
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            int nCurrentRow = grdTWND.CurrentRow.Index / 2;
            if (nCopyOrMoveRow != -1)
            {
                if (nCurrentRow != nCopyOrMoveRow)
                {
                    if (bDoTimer)
                    {
                        bDoTimer = false;
                        grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = AccOpt8Main.Define.UtiwakeSho_Define.objNormalColor;
                        grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = AccOpt8Main.Define.UtiwakeSho_Define.objNormalColor;
                    }
                    else
                    {
                        bDoTimer = true;
                        grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = AccOpt8Main.Define.UtiwakeSho_Define.objDoTimerColor;
                        grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = AccOpt8Main.Define.UtiwakeSho_Define.objDoTimerColor;
                    }
                }
            }
        }

        private void grdTWND_Paint(object sender, PaintEventArgs e)
        {
            // ヘッダ描画
            CreateGridHeader(e);
        }

        /// <summary>
        /// Highlights the current record pair again and works out the function bar masks whenever
        /// the grid selection changes. During a page jump (bUpDownPage true), the row comes from
        /// nJumpGrdRowIdx and SetSelectedRow is not called; otherwise the pair around nGrdRowIdx is
        /// selected.
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            if (bUpDownPage == true)
            {
                nGrdRowIdx = nJumpGrdRowIdx;
            }

            int nCurrentRow = nGrdRowIdx / 2;
            if (bUpDownPage == false)
            {
                SetSelectedRow(nGrdRowIdx);
            }

            // The SetMaskFunctionBar calls below run in order. The base mask follows whether
            // lstData is empty, then the current-record check, then, only while the grid has
            // focus, the copy and move paste masks and the record check once more.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }

            // A 貼り付け caption on btnF5Disp or btnF6Disp marks a pending copy or move paste. Only
            // when neither button shows it is the mask chosen by whether the cursor is on a record
            // or on the blank pair. For example, with 3 records, grid row 6 gives record 3, which
            // is not less than 3, so SelectMaskMode applies.
            if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
            {
                if (nCurrentRow >= lstData.Count)
                {
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
                else
                {
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                }
            }

            if (grdTWND.Focused == true)
            {
                if (btnF5Disp.Text == "貼り付け")
                {
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                }

                if (btnF6Disp.Text == "貼り付け")
                {
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                }

                if (nCurrentRow >= lstData.Count)
                {
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
                else if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
                {
                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }

            // The blink timer runs only while bCopyOrMove is true, so Dotimer_Tick stops once the
            // copy or move state ends.
            if (bCopyOrMove == true)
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
        /// Selects both rows of the record that contains nCurRow. The index is first held between 0
        /// and RowCount - 2 so that the partner row stays inside the grid. The partner is nCurRow +
        /// 1 for an even row and nCurRow - 1 for an odd one: row 7 selects rows 7 and 6, and row 0
        /// selects rows 0 and 1.
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
            // 選択行を選択
            if (nCurRow < 0)
            {
                nCurRow = 0;
            }
            if (nCurRow >= grdTWND.RowCount - 2)
            {
                nCurRow = grdTWND.RowCount - 2;
            }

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
        /// Writes each record in lstData into its two grid rows, then blanks the pair after the
        /// last record for new input. Double buffering is turned on, and redraw stays off with the
        /// grid in init state for the whole loop, restored at the end. Rows are indexed, not added,
        /// so the grid must already have at least (lstData.Count + 1) * 2 rows.
        /// </summary>
        private void DataToView()
        {
            DataGridViewTextBoxCellEx newTB = new DataGridViewTextBoxCellEx();

            DGVEnhancer.SetDoubleBuffering(grdTWND, true);
            DGVEnhancer.SetRedraw(grdTWND, false);
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            DGVEnhancer.BeginInit(this.grdTWND);

            for (int i = 0; i < lstData.Count; i++)
            {
                grdTWND.Rows[i * 2].Cells[0].Value = lstData[i].F08T_Kind;
                grdTWND.Rows[i * 2].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[i * 2].Cells[1].Value = lstData[i].F08T_Use;
                grdTWND.Rows[i * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // Zero values in the numeric columns show as empty cells rather than 0. The area
                // uses two decimals (N2), and the amounts use N0, with group separators and no
                // decimals, so 1234567 shows as 1,234,567.
                if (lstData[i].F08T_Area != 0)
                {
                    grdTWND.Rows[i * 2].Cells[2].Value = string.Format("{0:N2}", lstData[i].F08T_Area);
                }
                else
                {
                    grdTWND.Rows[i * 2].Cells[2].Value = string.Empty;
                }
                grdTWND.Rows[i * 2].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

                // The top row's column 3 holds the place and gets ColumnSpan 2, and column 4 of
                // the top row is never given a value.
                newTB = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[3];
                newTB.Value = lstData[i].F08T_Place;
                newTB.ColumnSpan = 2;
                newTB.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                if (lstData[i].F08T_Money != 0)
                {
                    grdTWND.Rows[i * 2].Cells[5].Value = string.Format("{0:N0}", lstData[i].F08T_Money);
                }
                else
                {
                    grdTWND.Rows[i * 2].Cells[5].Value = string.Empty;
                }
                // Each record's money, price and book values are added to nTotalMoney, nTotalPrice
                // and nTotalBook, zeros included. This method does not reset those totals before
                // the loop.
                this.nTotalMoney += lstData[i].F08T_Money;
                grdTWND.Rows[i * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

                grdTWND.Rows[i * 2].Cells[6].Value = Common.ConvertToDateTime(lstData[i].F08T_MoveDate.ToString(), Common.EDateType.EDateTypeSura, "/"); ;
                grdTWND.Rows[i * 2].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[i * 2].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

                grdTWND.Rows[i * 2 + 1].Cells[0].Value = lstData[i].F08T_Reason;
                grdTWND.Rows[i * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                if (lstData[i].F08T_Price != 0)
                {
                    grdTWND.Rows[i * 2 + 1].Cells[1].Value = string.Format("{0:N0}", lstData[i].F08T_Price);
                }
                else
                {
                    grdTWND.Rows[i * 2 + 1].Cells[1].Value = string.Empty;
                }
                this.nTotalPrice += lstData[i].F08T_Price;
                grdTWND.Rows[i * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

                if (lstData[i].F08T_Book != 0)
                {
                    grdTWND.Rows[i * 2 + 1].Cells[2].Value = string.Format("{0:N0}", lstData[i].F08T_Book);
                }
                else
                {
                    grdTWND.Rows[i * 2 + 1].Cells[2].Value = string.Empty;
                }
                this.nTotalBook += lstData[i].F08T_Book;
                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

                // bR60301Format selects the bottom-row layout. When it is set, number, name and
                // address each take one column (3, 4 and 5). When it is not, there is no number,
                // name goes in column 3, and the address starts in column 4 with ColumnSpan 2.
                if (bR60301Format == true)
                {
                    grdTWND.Rows[i * 2 + 1].Cells[3].Value = lstData[i].F08T_Number;
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    grdTWND.Rows[i * 2 + 1].Cells[4].Value = lstData[i].F08T_Name;
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    newTB = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[5];
                    newTB.Value = lstData[i].F08T_Address;
                    newTB.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    grdTWND.Rows[i * 2 + 1].Cells[3].Value = lstData[i].F08T_Name;
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    newTB = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[4];
                    newTB.Value = lstData[i].F08T_Address;
                    newTB.ColumnSpan = 2;
                    newTB.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }

                // F08T_GetDate is converted with slash separators. When the result is longer than
                // three characters, its last three are removed, so a value ending in a slash and
                // two digits loses that part. Results of three characters or fewer are shown
                // unchanged.
                string strGetDateData = Common.ConvertToDateTime(lstData[i].F08T_GetDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                if (strGetDateData.Length > 3)
                {
                    strGetDateData = strGetDateData.Remove(strGetDateData.Length - 3, 3);
                }
                grdTWND.Rows[i * 2 + 1].Cells[6].Value = strGetDateData;
                grdTWND.Rows[i * 2 + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[i * 2 + 1].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
            }
            // The blank pair for new input goes right after the last record, at record index
            // lstData.Count (grid rows Count*2 and Count*2+1); with no records that is rows 0 and
            // 1.
            int nRowCount = lstData.Count;
            SetGridNewRow(nRowCount);

            DGVEnhancer.EndInit(this.grdTWND);
            DGVEnhancer.SetRedraw(grdTWND, true);

            newTB.Dispose();
        }

        /// <summary>
        /// Clears both grid rows of record index nRowIdx (rows nRowIdx*2 and nRowIdx*2+1). It gives
        /// them the same alignment, fonts and column spans that DataToView uses, so the blank pair
        /// lines up with the filled ones. bR60301Format picks the same bottom-row layout as in
        /// DataToView.
        /// </summary>
        private void SetGridNewRow(int nRowIdx)
        {
            // 新規行の表示
            DataGridViewTextBoxCellEx newTB = new DataGridViewTextBoxCellEx();
            grdTWND.Rows[nRowIdx * 2].Cells[0].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nRowIdx * 2].Cells[1].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nRowIdx * 2].Cells[2].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            newTB = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[3];
            newTB.Value = null;
            newTB.ColumnSpan = 2;
            newTB.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nRowIdx * 2].Cells[5].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            grdTWND.Rows[nRowIdx * 2].Cells[6].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nRowIdx * 2].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[1].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            if (bR60301Format == true)
            {
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                newTB = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2 + 1].Cells[5];
                newTB.Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                newTB = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2 + 1].Cells[4];
                newTB.Value = null;
                newTB.ColumnSpan = 2;
                grdTWND.Rows[nRowIdx * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[6].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);

            newTB.Dispose();
        }

        /// <summary>
        /// A double click becomes an Enter keystroke through SendKeys, so it reaches the focused
        /// control the same way a pressed Enter key would.
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// Any click stores the current row in nGrdRowIdx and clears the grid selection. A right
        /// click then masks the context menu for the current state. With no data it is
        /// NullDataMaskMode; on a record it is SelectUnMaskMode plus the copy or move mask. On the
        /// blank pair it is MaskAll during a pending paste and SelectMaskMode otherwise. The
        /// sort-reset items are masked while btnF11Disp shows 元に戻す, and the menu opens at the mouse
        /// position within the grid.
        /// </summary>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();

            int nCurrentRow = nGrdRowIdx / 2;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (lstData.Count == 0)
                {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else if (nCurrentRow < lstData.Count)
                {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                    if (btnF5Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    }
                    else if (btnF6Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    }
                }
                else
                {
                    if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    }
                    else
                    {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                    }
                }

                if (btnF11Disp.Text == "元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                cntxtGridRightMenu.Show(grdTWND, e.X, e.Y);
            }
        }

        /// <summary>
        /// Keeps the top visible row on an even index so that a record's two rows are not split at
        /// the top edge. An odd vertical target is pushed one further in the scroll direction: 4 to
        /// 5 becomes 6, and 6 to 5 becomes 4. If the first displayed row is still odd and above 0,
        /// it is then moved back by one.
        /// </summary>
        private void grdTWNDRowLine_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.VerticalScroll)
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
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.FirstDisplayedScrollingRowIndex - 1;
            }
        }

        /// <summary>
        /// Scrolls one grid row per wheel event: up when Delta is positive and the top row is above
        /// 0, down when Delta is negative. The event is marked handled so the grid's own wheel
        /// scrolling is skipped. Grids with one row or none are not scrolled.
        /// </summary>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            if (((DataGridView)sender).RowCount <= 1)
            {
                return;     // データがないか１行の時はスクロールしない
            }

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
}
