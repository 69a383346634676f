/*
 * Shows and edits F02T records in grdTWND and routes function keys for the form. Each record fills
 * a pair of grid rows: record i uses rows i*2 and i*2+1, and one blank pair after the last record
 * takes new input. The OnTWNDF handlers pass each key to the button on whichever function bar
 * panel is visible: display, input or shift. The selection, click, scroll, wheel and resize
 * handlers share nGrdRowIdx, a grid row index whose value halved is a record index. They also keep
 * the top row of a pair as the first row shown. On close, pending input is saved through F02T_BLL,
 * lstData is reloaded, and the window geometry and record flag are written back to ADX8Dlg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using static AccOpt8Main.Define.UtiwakeSho_Define;
using AccOpt8Main.Properties;
using PelteTo;
using AccOpt8DAL;
using AccOpt8BLL;

namespace AccOpt8Main
{
    public partial class F02TWND : Form
    {
        #region Form Level Function

        /// <summary>
        /// Runs when a key is released. If Shift is up, the shift bar is hidden and the input or
        /// display layout is restored, depending on whether the input frame is shown. bUpDownPage
        /// is cleared on every key release, so grdTWND_SelectionChanged uses nJumpGrdRowIdx only
        /// for selection changes raised before the key comes up.
        /// </summary>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            if (!e.Shift)
            {
                pnFunctionBarShift.Visible = false;
                if (pnInputFrame.Visible)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput,
                        pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput,
                        pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            bUpDownPage = false;
        }

        /// <summary>
        /// The display bar wins over the input bar. If neither is visible, the key does nothing.
        /// </summary>
        private void OnTWNDF1()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF1Disp.PerformClick();
            }
            else
            {
                if (pnFunctionBarInput.Visible)
                {
                    btnF1Input.PerformClick();
                }
            }
        }

        /// <summary>
        /// In input mode, with btnF2Input enabled, opens the N020 dialog for the focused combo:
        /// kind (Combo0), bank (Combo2) or branch (Combo1). It falls back to the kind combo when
        /// none of the three has focus. In display mode it clicks btnF2Disp instead.
        /// </summary>
        private void OnTWNDF2()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF2Disp.PerformClick();
            }
            else
            {
                if (pnFunctionBarInput.Visible && btnF2Input.Enabled)
                {
                    // Masks the input bar while the dialog is open. The unmask at the end runs
                    // after whichever combo branch was taken.
                    SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);

                    if (Combo0.Focused)
                    {
                        // The combo's current text is stored in strCurrentCbxKindData before the
                        // dialog opens and is passed to it as the starting value, together with
                        // the combo and its ID.
                        strCurrentCbxKindData = Combo0.Text;

                        if (bR60301Format)
                        {
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID,
                                true, "種類", strCurrentCbxKindData, 16);
                        }
                        else
                        {
                            Common.ShowN020Dialog(ref Combo0, nCbxKindID,
                                true, "種類", strCurrentCbxKindData, 16);
                        }
                    }
                    else if (Combo2.Focused)
                    {
                        // Same pattern for the bank combo, using strCurrentCbxBankData and
                        // nCbxBankID.
                        strCurrentCbxBankData = Combo2.Text;

                        if(bR60301Format)
                        {
                            Common.ShowN020Dialog(ref Combo2, nCbxBankID,
                                true, "支払銀行名", strCurrentCbxBankData, 16);
                        }
                        else
                        {
                            Common.ShowN020Dialog(ref Combo2, nCbxBankID,
                                true, "支払銀行名", strCurrentCbxBankData, 16);
                        }
                    }
                    else
                    {
                        if (Combo1.Focused)
                        {
                            // Same pattern for the branch combo, using strCurrentCbxBranchData and
                            // nCbxBranchID.
                            strCurrentCbxBranchData = Combo1.Text;

                            if (bR60301Format)
                            {
                                Common.ShowN020Dialog(ref Combo1, nCbxBranchID,
                                    true, "支払銀行支店名", strCurrentCbxBranchData, 16);
                            }
                            else
                            {
                                Common.ShowN020Dialog(ref Combo1, nCbxBranchID,
                                    true, "支払銀行支店名", strCurrentCbxBranchData, 16);
                            }
                        }
                        else
                        {
                            // Reached when no combo has focus, such as when a text box is active;
                            // the kind dialog opens by default.
                            strCurrentCbxKindData = Combo0.Text;

                            if (bR60301Format)
                            {
                                Common.ShowN020Dialog(ref Combo0, nCbxKindID,
                                    true, "種類", strCurrentCbxKindData, 16);
                            }
                            else
                            {
                                Common.ShowN020Dialog(ref Combo0, nCbxKindID,
                                    true, "種類", strCurrentCbxKindData, 16);
                            }
                        }
                    }

                    SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
                }
            }
        }

        /// <summary>
        /// The three last-combo values are cleared before the mode check, so they are reset in
        /// every mode, even when the key then does nothing. In input mode F3 calls PtbxHoka_Change
        /// instead of clicking a button.
        /// </summary>
        private void OnTWNDF3()
        {
            strLastCbxKindData = strLastCbxBankData = strLastCbxBranchData = string.Empty;

            if (pnFunctionBarDisp.Visible)
            {
                btnF3Disp.PerformClick();
            }
            else
            {
                if (pnFunctionBarInput.Visible)
                {
                    PtbxHoka_Change();
                }
            }
        }

        /// <summary>
        /// F4 acts only while the display bar is visible; in input or shift mode the key is
        /// ignored.
        /// </summary>
        private void OnTWNDF4()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF4Disp.PerformClick();
            }
        }

        /// <summary>
        /// Checks the display bar first, then the shift bar; the input bar has no F5 action here.
        /// </summary>
        private void OnTWNDF5()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF5Disp.PerformClick();
            }
            else
            {
                if (pnFunctionBarShift.Visible)
                {
                    btnF5Shift.PerformClick();
                }
            }
        }

        /// <summary>
        /// Display mode only, like F4.
        /// </summary>
        private void OnTWNDF6()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// Display mode only, like F4.
        /// </summary>
        private void OnTWNDF7()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF7Disp.PerformClick();
            }
        }

        /// <summary>
        /// In shift mode, focus moves to btnF8Shift before the click, so the control that had focus
        /// loses it before the click handler runs.
        /// </summary>
        private void OnTWNDF8()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF8Disp.PerformClick();
            }
            else
            {
                if (pnFunctionBarShift.Visible)
                {
                    btnF8Shift.Focus();
                    btnF8Shift.PerformClick();
                }
            }
        }

        /// <summary>
        /// Display mode only, like F4.
        /// </summary>
        private void OnTWNDF9()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF9Disp.PerformClick();
            }
        }
        // ２－３－４  '11/06/20変更
        private void OnTWNDF11()
        {
            // In input mode, bEscFrameInput is set to true before the click, so the flag is
            // already set when btnF11Input's handler runs.
            if (pnFunctionBarDisp.Visible)
            {
                btnF11Disp.PerformClick();
            }
            else
            {
                if (pnFunctionBarInput.Visible)
                {
                    bEscFrameInput = true;
                    btnF11Input.PerformClick();
                }
            }
        }

        /// <summary>
        /// Checks the display bar first, then the input bar; shift mode has no F12 action here.
        /// </summary>
        private void OnTWNDF12()
        {
            if (pnFunctionBarDisp.Visible)
            {
                btnF12Disp.PerformClick();
            }
            else
            {
                if (pnFunctionBarInput.Visible)
                {
                    btnF12Input.PerformClick();
                }
            }
        }
        // ２－３－４  '11/06/20変更
        #endregion

        #region Private Function

        private void GridRowMoveUp()
        {
            // Moves the current cell up from the selected pair. Index 4 (top row) and index 5
            // (bottom row) both give 3, the lower row of the pair above. From 0 or 1 the result is
            // zero or below and is clamped to 0. The selection change that follows selects the
            // whole pair.
            if (grdTWND.Enabled)
            {
                // Resyncs CurrentCell with the first selected row so the step is computed from the
                // selection. This needs at least one selected row; indexing an empty SelectedRows
                // throws.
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
        /// Moves down to the top row of the next pair: index 4 or 5 both give 6. With 3 records
        /// plus the blank pair, RowCount is 8, so from 6 the value 8 is clamped to 7.
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled)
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
        #endregion

        #region Form Events

        /// <summary>
        /// Sets bClosedForm true and bClosed false. bClosed goes back to true only on the paths
        /// that cancel the close. If the input frame is visible and the user answers Yes, the
        /// pending row is checked and saved; any check failure sets e.Cancel and returns early. The
        /// finally block runs on those early returns too, so the KUIT record flag is updated even
        /// when the close is cancelled.
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;
                if (pnInputFrame.Visible)
                {
                    DialogResult dgResult = MessageBox.Show(this, "入力中の内訳を登録しますか？"
                        , ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo
                        , MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (dgResult == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;
                        // A combo whose last item is selected blocks the save. Kind, then bank,
                        // then branch is checked, and only the first match is reported.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。"
                                , ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            // Input mode is restored only when the flagged combo has focus; the
                            // save stops in either case.
                            if (Combo0.Focused)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput,
                                    pnFunctionBarDisp, pnFunctionBarShift,
                                    pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }
                        else if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。"
                                , ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            if (Combo2.Focused)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput,
                                    pnFunctionBarDisp, pnFunctionBarShift,
                                    pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }
                        else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。"
                                , ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            if (Combo1.Focused)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput,
                                    pnFunctionBarDisp, pnFunctionBarShift,
                                    pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                                return;
                            }
                            return;
                        }

                        // CheckInputData runs only after all three combo checks pass. If it
                        // returns false, the close is cancelled without saving.
                        if (!CheckInputData())
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }

                        F02T f02T = GetTInputData();
                        // Converts the grid row to a record index. With 3 records, nGrdRowIdx 6 or
                        // 7 gives 3, which equals lstData.Count, so the blank pair is being filled
                        // and a new record is inserted.
                        int nRow = nGrdRowIdx / 2;
                        if (nRow == lstData.Count)
                        {
                            f02T.F02T_LineNo = GetNewLineNo(0, nRow);
                            F02T_BLL.InsertData(f02T);
                        }
                        else
                        {
                            // For an existing record, the button that opened the input decides the
                            // action. btnF2Disp updates the record under its own LineNo; btnF7Disp
                            // inserts a new record next to it. If strLastFocusButton matches
                            // neither, nothing is saved.
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                f02T.F02T_LineNo = lstData[nRow].F02T_LineNo;
                                F02T_BLL.UpdateByLineNo(f02T);
                            }

                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                // nNewPosIdx picks the side of the insert: 0 passes -1 to
                                // GetNewLineNo and 1 passes +1, both relative to nRow. Any other
                                // value leaves the LineNo that GetTInputData returned.
                                if (nNewPosIdx == 0)
                                {
                                    f02T.F02T_LineNo = GetNewLineNo(-1, nRow);
                                }
                                else if (nNewPosIdx == 1)
                                {
                                    f02T.F02T_LineNo = GetNewLineNo(1, nRow);
                                }
                                F02T_BLL.InsertData(f02T);
                            }
                        }
                    }
                    else
                    {
                        // Answering No discards the input; only the change flag is cleared.
                        ADX8Dlg.bChangeTable = false;
                    }
                }
                else
                {
                    // With the input frame hidden, lstData is reloaded from the F02T table unless
                    // the list type is TATEKAETATEBARAI, whose in-memory list is kept as is.
                    if (ADX8Dlg.nUtiwakeID != (int)Utiwake_Define.Utiwake_ID.TATEKAETATEBARAI)
                    {
                        lstData = F02T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F02T");
                    }

                    ADX8Dlg.bChangeTable = (lstData.Count> 0 ? true : false);

                    SortResetCheck();
                }

                // Reloads again after either branch so a record saved above is counted. This count
                // then sets bChangeTable, replacing the value set in the Yes/No branch.
                if (ADX8Dlg.nUtiwakeID != (int)Utiwake_Define.Utiwake_ID.TATEKAETATEBARAI)
                {
                    lstData = F02T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F02T");
                }

                ADX8Dlg.bChangeTable = (lstData.Count > 0 ? true : false);

                // Stores the form's position, size and window state in ADX8Dlg before the form
                // closes.
                ADX8Dlg.nN010Top = this.Top;
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;
                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                // Runs even when the close was cancelled. nUtiwakeID is used one-based, so ID 1
                // writes lstKUIT[0]. RecordNo becomes 1 if any record exists, else 0.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// Blinks the source pair of a copy or move. Each tick swaps both of its rows between
        /// objNormalColor and objDoTimerColor; for example, nCopyOrMoveRow 2 colours rows 4 and 5.
        /// A value of -1 means nothing is marked. While the current record is the source record, no
        /// swap happens, so the last colour set stays.
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            int nRow = grdTWND.CurrentRow.Index / 2;
            if (nCopyOrMoveRow != -1)
            {
                if (nRow != nCopyOrMoveRow)
                {
                    if (bDoTimer)
                    {
                        bDoTimer = false;
                        grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = objNormalColor;
                        grdTWND.Rows[(nCopyOrMoveRow * 2) + 1].DefaultCellStyle.BackColor = objNormalColor;
                    }
                    else
                    {
                        bDoTimer = true;
                        grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = objDoTimerColor;
                        grdTWND.Rows[(nCopyOrMoveRow * 2) + 1].DefaultCellStyle.BackColor = objDoTimerColor;
                    }
                }
            }
        }
        #endregion

        #region Grid Events

        /// <summary>
        /// Redraws the custom header through CreateGridHeader on every paint of the grid.
        /// </summary>
        private void grdTWND_Paint(object sender, PaintEventArgs e)
        {
            CreateGridHeader(e);
        }

        /// <summary>
        /// Rebuilds the selection and the function bar masks. Masks are applied in a fixed order:
        /// first by whether any data exists, then by pending paste and by the blank pair. Steps
        /// that apply only while the grid has focus come last. F5 or F6 showing the paste caption
        /// marks a pending copy or move.
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            // During page up or down the jump index replaces nGrdRowIdx, and SetSelectedRow is
            // skipped further down.
            if (bUpDownPage)
            {
                nGrdRowIdx = nJumpGrdRowIdx;
            }

            // Record index of the selection. A value at or past lstData.Count means the blank
            // new-entry pair.
            int nCurRow = nGrdRowIdx / 2;

            if (!bUpDownPage)
            {
                SetSelectedRow(nGrdRowIdx);
            }
            
            // With no records only the NullData mask is applied; otherwise the bar is unmasked
            // first and later steps narrow it.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
            }

            // With no paste pending, the blank pair masks selection-only actions and a record row
            // unmasks them.
            if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け"))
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

            // With the grid focused, a pending paste applies the copy or move mask, and the
            // selection mask for the blank pair is applied after it.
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
                else if ((btnF5Disp.Text != "貼り付け") && (btnF6Disp.Text != "貼り付け"))
                {
                    SetMaskFunctionBar(FuncBarMaskMode.SelectUnMaskMode);
                }
            }

            // The blink timer in Dotimer_Tick runs only while bCopyOrMove is set; otherwise it is
            // stopped and disabled.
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
        /// Selects both rows of the pair that holds nCurRow, after clamping it to the range 0 to
        /// RowCount-2. With RowCount 8, a value of 9 becomes 6 and selects rows 6 and 7. A value of
        /// 5 is odd and selects rows 5 and 4.
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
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
        /// Writes each record of lstData into its row pair, then clears the blank pair at
        /// lstData.Count. The grid must already hold at least 2*(Count+1) rows. nTotalValue is
        /// added to, not reset here, so it gives the sum of Money only if it was zero before the
        /// call.
        /// </summary>
        private void DataToView()
        {
            DataGridViewTextBoxCellEx objCell = new DataGridViewTextBoxCellEx();  // ゴミ取り2012/05/16
            DGVEnhancer.SetDoubleBuffering(grdTWND, true);  // パフォーマンス向上2012/05/16
            DGVEnhancer.SetRedraw(grdTWND, false);          // パフォーマンス向上2012/05/16
            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            DGVEnhancer.BeginInit(grdTWND);
            for (int i = 0; i < lstData.Count; i++)
            {
                // Cell 0 of the top row shows a check image for a record flagged F02T_LastIndex.
                // Otherwise it gets an empty text cell, which replaces any image left from an
                // earlier fill.
                if (lstData[i].F02T_LastIndex)
                {
                    Common.SetGridCell(grdTWND.Rows[i * 2], 0, new DataGridViewImageCell { Value = Resources.check });
                }
                else
                {
                    Common.SetGridCell(grdTWND.Rows[i * 2], 0, new DataGridViewTextBoxCell { Value = null });
                }
                grdTWND.Rows[i * 2].Cells[1].Value = lstData[i].F02T_Kind;
                grdTWND.Rows[i * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // In R60301 format, Number goes in cell 2 and Drawer in cell 3; otherwise Drawer
                // spans cells 2 and 3 through ColumnSpan 2. These cells must be
                // DataGridViewTextBoxCellEx, or the cast throws InvalidCastException.
                if (bR60301Format)
                {
                    objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[2];
                    objCell.Value = lstData[i].F02T_Number;
                    objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[3];
                    objCell.Value = lstData[i].F02T_Drawer;
                    objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[2];
                    objCell.Value = lstData[i].F02T_Drawer;
                    objCell.ColumnSpan = 2;
                    objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                // Draw and pay dates are converted by Common.ConvertToDateTime with the
                // EDateTypeSura type and a "/" separator before display.
                grdTWND.Rows[i * 2].Cells[4].Value 
                    = Common.ConvertToDateTime(lstData[i].F02T_DrawDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                grdTWND.Rows[i * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[i * 2].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9, FontStyle.Regular);

                grdTWND.Rows[i * 2].Cells[5].Value 
                    = Common.ConvertToDateTime(lstData[i].F02T_PayDate.ToString(), Common.EDateType.EDateTypeSura, "/");
                grdTWND.Rows[i * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[i * 2].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9, FontStyle.Regular);
                grdTWND.Rows[i * 2].Cells[6].Value = lstData[i].F02T_Bank;
                grdTWND.Rows[i * 2].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // The bottom row starts with Branch spanning cells 0 and 1, so cell 1 of that row
                // is never set.
                objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[0];
                objCell.Value = lstData[i].F02T_Branch;
                objCell.ColumnSpan = 2;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // A zero amount is shown blank. Other amounts use N0 grouping with no decimals:
                // 1234567 shows as 1,234,567 under a culture that groups with commas.
                if (lstData[i].F02T_Money != 0)
                {
                    grdTWND.Rows[i * 2 + 1].Cells[2].Value = string.Format("{0:N0}", lstData[i].F02T_Money);
                }
                else
                {
                    grdTWND.Rows[i * 2 + 1].Cells[2].Value = string.Empty;
                }

                nTotalValue += lstData[i].F02T_Money;

                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9, FontStyle.Regular);

                grdTWND.Rows[i * 2 + 1].Cells[3].Value = lstData[i].F02T_Other1;
                grdTWND.Rows[i * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[4];
                objCell.Value = lstData[i].F02T_Other2;
                objCell.ColumnSpan = 2;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                grdTWND.Rows[i * 2 + 1].Cells[6].Value = lstData[i].F02T_Tekiyo;
                grdTWND.Rows[i * 2 + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            // The blank pair sits right after the last record; with 3 records it is rows 6 and 7.
            int nNewRow = lstData.Count;
            SetGridNewRow(nNewRow);

           DGVEnhancer.EndInit(grdTWND);  // パフォーマンス向上2012/05/16
           DGVEnhancer.SetRedraw(grdTWND, true);  // パフォーマンス向上2012/05/16 

           objCell.Dispose();
        }

        /// <summary>
        /// Clears the pair for record slot nRowIdx (slot 3 means rows 6 and 7). It uses the same
        /// spans, alignments and fonts as DataToView, so the blank pair looks like a data pair. The
        /// ColumnSpan of cell 2 on the top row follows bR60301Format in the same way.
        /// </summary>
        private void SetGridNewRow(int nRowIdx)
        {
            DataGridViewTextBoxCellEx objCell = new DataGridViewTextBoxCellEx(); // ゴミ取り2012/05/16
            Common.SetGridCell(grdTWND.Rows[nRowIdx * 2], 0, new DataGridViewTextBoxCell { Value = null });
            grdTWND.Rows[nRowIdx * 2].Cells[1].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            if (bR60301Format)
            {
                objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[2];
                objCell.Value = null;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[3];
                objCell.Value = null;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2].Cells[2];
                objCell.Value = null;
                objCell.ColumnSpan = 2;
                objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            grdTWND.Rows[nRowIdx * 2].Cells[4].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nRowIdx * 2].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9, FontStyle.Regular);

            grdTWND.Rows[nRowIdx * 2].Cells[5].Value = null;
            grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nRowIdx * 2].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9, FontStyle.Regular);

            grdTWND.Rows[nRowIdx * 2].Cells[6].Value = null;              
            grdTWND.Rows[nRowIdx * 2].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2 + 1].Cells[0];
            objCell.Value = null;
            objCell.ColumnSpan = 2;
            objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9, FontStyle.Regular);

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            objCell = (DataGridViewTextBoxCellEx)grdTWND.Rows[nRowIdx * 2 + 1].Cells[4];
            objCell.Value = null;
            objCell.ColumnSpan = 2;
            objCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nRowIdx * 2 + 1].Cells[6].Value = null;
            grdTWND.Rows[nRowIdx * 2 + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            objCell.Dispose(); // ゴミ取り2012/05/16
        }

        /// <summary>
        /// Queues an Enter keystroke to the active window, so a double click acts the same as
        /// pressing Enter on the grid.
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// nGrdRowIdx is set to the clicked row before ClearSelection, so grdTWND_SelectionChanged,
        /// if raised, reselects the pair of that row. A right click then masks the context menu by
        /// state and shows it at the mouse position.
        /// </summary>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();

            int nCurRow = nGrdRowIdx / 2;

            if (e.Button == MouseButtons.Right)
            {
                // No data masks everything except actions that need none. A record row unmasks
                // selection actions and then applies the copy or move mask if a paste is pending.
                // The blank pair masks all items during a paste, or only selection actions
                // otherwise.
                if (lstData.Count == 0)
                {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, FuncBarMaskMode.NullDataMaskMode);
                }
                else if (nCurRow < lstData.Count)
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
                    if ((btnF5Disp.Text == "貼り付け") || (btnF6Disp.Text == "貼り付け"))
                    {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, FuncBarMaskMode.MaskAll);
                    }
                    else
                    {
                        Common.SetMaskRightMenu(cntxtGridRightMenu, FuncBarMaskMode.SelectMaskMode);
                    }
                }
                // While F11 shows the restore caption, the sort reset mask is applied last, after
                // the mode chosen above.
                if (btnF11Disp.Text == "元に戻す")
                {
                   Common.SetMaskRightMenu(cntxtGridRightMenu, FuncBarMaskMode.SortResetMaskMode);
                }
                cntxtGridRightMenu.Show(grdTWND, e.X, e.Y);
            }
        }

        // ２－２－２ ↓
        private void grdTWNDRowLine_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps vertical scrolling on pair boundaries. An odd target moves one more row in the
            // direction of travel, so old 4 to new 5 becomes 6, and old 6 to new 5 becomes 4.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (e.NewValue % 2 != 0)
                {
                    if (e.NewValue > e.OldValue)
                    {
                        e.NewValue = e.NewValue + 1;
                    }
                    else
                    {
                        e.NewValue = e.NewValue - 1;
                    }
                }
            }
            // 再修正：12/12/07：'12/11/12修正
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0)
            {
                // If the first row shown is the lower row of a pair, it moves back one row so the
                // whole pair is visible.
                if (grdTWND.FirstDisplayedScrollingRowIndex > 0)
                {
                    grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.FirstDisplayedScrollingRowIndex - 1;
                }
            }
        }

        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // A grid with one row or fewer cannot scroll, and the event is left unhandled.
            if (((DataGridView)sender).RowCount <= 1)
            {
                return;
            }
             
             // Each wheel event moves the first row shown by exactly one. Upward stops at row 0;
             // downward has no check here. Marking the HandledMouseEventArgs as handled stops the
             // grid's own wheel scroll.
             if (e.Delta > 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)  // マウスホイールの回転値でスクロールを判断
            {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex--;
            }
             else if (e.Delta < 0)
            {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex++;
            }

            ((HandledMouseEventArgs)e).Handled = true;
        }
        // ２－２－２ ↑

        // 再修正：12/12/07：'12/11/12修正 ↓
        private void TWND_Resize(object sender, EventArgs e)
        {
            // Aligns the first row shown to a pair top before resizing, as the Scroll handler
            // does.
            if (grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0)
            {
                if (grdTWND.FirstDisplayedScrollingRowIndex > 0)
                {
                    grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.FirstDisplayedScrollingRowIndex - 1;
                }
            }
            // Column widths are percentages of the grid width, and column 6 takes the rest. In
            // R60301 format the split is 5/15/20/20/10/10; otherwise column 3 drops to 10. At
            // width 999 in R60301 format, integer division gives 49, 149, 199, 199, 99 and 99,
            // which sum to 794. Column 6 then gets 205, so the columns always add up to the full
            // width.
            if (bR60301Format)
            {
                grdTWND.Columns[0].Width = (grdTWND.Width * 5) / 100;
                grdTWND.Columns[1].Width = (grdTWND.Width * 15) / 100;
                grdTWND.Columns[2].Width = (grdTWND.Width * 20) / 100;
                grdTWND.Columns[3].Width = (grdTWND.Width * 20) / 100;
                grdTWND.Columns[4].Width = (grdTWND.Width * 10) / 100;
                grdTWND.Columns[5].Width = (grdTWND.Width * 10) / 100;
                grdTWND.Columns[6].Width =  grdTWND.Width
                                            - grdTWND.Columns[0].Width
                                            - grdTWND.Columns[1].Width
                                            - grdTWND.Columns[2].Width
                                            - grdTWND.Columns[3].Width
                                            - grdTWND.Columns[4].Width
                                            - grdTWND.Columns[5].Width;
            }
            else
            {
                grdTWND.Columns[0].Width = (grdTWND.Width * 5) / 100;
                grdTWND.Columns[1].Width = (grdTWND.Width * 15) / 100;
                grdTWND.Columns[2].Width = (grdTWND.Width * 20) / 100;
                grdTWND.Columns[3].Width = (grdTWND.Width * 10) / 100;
                grdTWND.Columns[4].Width = (grdTWND.Width * 10) / 100;
                grdTWND.Columns[5].Width = (grdTWND.Width * 10) / 100;
                grdTWND.Columns[6].Width = grdTWND.Width
                                            - grdTWND.Columns[0].Width
                                            - grdTWND.Columns[1].Width
                                            - grdTWND.Columns[2].Width
                                            - grdTWND.Columns[3].Width
                                            - grdTWND.Columns[4].Width
                                            - grdTWND.Columns[5].Width;
            }
            // Runs after all column widths are set, so the input controls are sized against the
            // new widths.
            InputControls_SizeChange();
        }
        // 再修正：12/12/07：'12/11/12修正 ↑
        #endregion
    }
}
