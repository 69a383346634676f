/*
 * Drives the record grid grdTWND and the function-key bars of the form. Key handlers forward
 * F1–F12 to the matching button on whichever bar panel is visible, mouse, scroll and resize
 * handlers keep the grid aligned, and the closing handler saves any pending input. Each record of
 * lstData occupies two grid rows, 2i and 2i+1, and the pair after the last record is a blank slot
 * for a new entry, so handlers convert a grid row to a record index by dividing by 2. The field
 * nGrdRowIdx carries the current grid row between the click, movement, selection, paste and close
 * handlers, and grdTWND_SelectionChanged re-derives the function-bar masks and the copy/move blink
 * timer from it. The literal captions of btnF5Disp, btnF6Disp and btnF11Disp act as shared state
 * that decides which mask modes are applied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AccOpt8Main
{
    public partial class F17TWND : Form
    {
        /// <summary>
        /// Releasing Shift hides the shift bar and puts the form back into input or display mode,
        /// chosen by whether pnInputFrame is showing. Any other key-up leaves the panels as they
        /// are.
        /// </summary>
        private void TWND_KeyUp(object sender, KeyEventArgs e)
        {
            if (!e.Shift)
            {
                pnFunctionBarShift.Visible = false;

                if (pnInputFrame.Visible)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }

            // Cleared on every key-up, so the next selection change works from nGrdRowIdx again
            // rather than from nJumpGrdRowIdx.
            bUpDownPage = false;
        }

        #region 共通処理

        /// <summary>
        /// Each OnTWNDF* method raises the click of the button for that key on the bar that is
        /// visible. The display bar is checked first, so it wins if more than one bar is showing. A
        /// key with no button on the visible bar does nothing.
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
            {
                btnF2Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible && btnF2Input.Enabled)
            {
                // The bar stays masked while the dialog call runs and is unmasked once it returns.
                // This only happens when btnF2Input is enabled.
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                // The combo's current text is captured before the dialog so it can be passed in as
                // the starting value.
                strCurrentCbxKindData = Combo0.Text;

                if (bR60301Format)
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "地代・家賃の区分", strCurrentCbxKindData, 16);
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "地代・家賃の区分", strCurrentCbxKindData, 16);
                }

                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
            }
        }

        private void OnTWNDF3()
        {
            // Both remembered combo values are cleared before the button is clicked, whichever bar
            // handles the key.
            strLastCbxReasonData = strLastCbxKindData = string.Empty;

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
            {
                btnF8Disp.PerformClick();
            }
            else if (pnFunctionBarShift.Visible)
            {
                // Unlike the other keys, focus is moved onto the button before its click is
                // raised.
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
            {
                btnF11Disp.PerformClick();
            }
            else if (pnFunctionBarInput.Visible)
            {
                // Set before the click, so the flag is already true when the F11 input handler
                // runs.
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
        /// Moves to the second row of the previous record. For example, row 6 (top of record 3)
        /// gives 5, and row 7 also gives 5. Rows 0 and 1 both give -1, which is clamped to 0. It
        /// needs at least one selected row, because it starts from SelectedRows[0].
        /// </summary>
        private void GridRowMoveUp()
        {
            if (grdTWND.Enabled)
            {
                // Snapping to the first selected row first makes CurrentRow agree with the
                // highlighted pair before the parity test.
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
        /// Moves to the top row of the next record. For example, row 4 gives 6 and row 5 also gives
        /// 6. The result is clamped to the last grid row, RowCount - 1.
        /// </summary>
        private void GridRowMoveDown()
        {
            if (grdTWND.Enabled)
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
        #endregion

        #region Control Event

        /// <summary>
        /// In input mode it asks whether to save. On Yes it validates, then inserts or updates the
        /// record. After that lstData is reloaded, bChangeTable is set from whether any records
        /// remain, and the window geometry is stored in ADX8Dlg statics. Cancel paths return early;
        /// the finally block still runs on those returns and on exceptions.
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // bClosed starts false here and is set back to true on each path that cancels the
                // close.
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;

                if (pnInputFrame.Visible)
                {
                    DialogResult r = MessageBox.Show(this, "入力中の内訳を登録しますか？",
                        ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (r == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;

                        // Selecting the last item of Combo0 blocks both the save and the close.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            // Input mode is restored only while the combo still has focus; the
                            // save stops in either case.
                            if (Combo0.Focused)
                            {
                                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                                return;
                            }
                            return;
                        }

                        // A failed CheckInputData cancels the close the same way, and nothing is
                        // written.
                        if (!CheckInputData())
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }

                        var objTInputData = GetTInputData();                                    //Get Input Data

                        // Grid row to record index. For example, nGrdRowIdx 9 gives record 4.
                        int n010CurRow = nGrdRowIdx / 2;

                        // An index equal to lstData.Count is the blank pair after the last record,
                        // so the input is inserted as a new record.
                        if (n010CurRow == lstData.Count)
                        {
                            objTInputData.F17T_LineNo = GetNewLineNo(0, n010CurRow);   //if n010CurRow is new row.
                            AccOpt8BLL.F17T_BLL.InsertData(objTInputData);
                        }
                        else
                        {
                            // For an existing record, the action depends on the last focused
                            // display button. btnF2Disp updates the record in place, btnF7Disp
                            // inserts a new record next to it, and any other button saves nothing.
                            if (strLastFocusButton == btnF2Disp.Name) //if n010CurRow is not new row, click edit row then will back to Disp mode.
                            {
                                objTInputData.F17T_LineNo = lstData[n010CurRow].F17T_LineNo;   //if n010CurRow is not new row.
                                AccOpt8BLL.F17T_BLL.UpdateByLineNo(objTInputData);
                            }
                            if (strLastFocusButton == btnF7Disp.Name) // if n010CurRow is not new row, click new row then will back to Disp mode.
                            {
                                // nNewPosIdx 0 places the new line number before the current
                                // record and 1 places it after. Any other value leaves F17T_LineNo
                                // as it came from GetTInputData.
                                if (nNewPosIdx == 0) //Insert before current row 
                                    objTInputData.F17T_LineNo = GetNewLineNo(-1, n010CurRow);
                                else if (nNewPosIdx == 1) //Insert after current row 
                                    objTInputData.F17T_LineNo = GetNewLineNo(1, n010CurRow);

                                AccOpt8BLL.F17T_BLL.InsertData(objTInputData);
                            }
                        }
                    }
                    else
                    {
                        // Answering No discards the input; the reload below still runs.
                        ADX8Dlg.bChangeTable = false;
                    }
                }//if 通常モードのFormClosing処理
                else
                {
                    // 内訳書ＣＳＶの場合は既に取込後にメモリ更新追加済の為、再読込を行なわない。
                    if (ADX8Dlg.nUtiwakeID != 17) lstData = AccOpt8BLL.F17T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F17T");

                    // Display-mode close: this branch reloads lstData, sets bChangeTable and runs
                    // SortResetCheck before the shared reload that follows.
                    ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;
                    SortResetCheck();
                }
                
                // 内訳書ＣＳＶの場合は既に取込後にメモリ更新追加済の為、再読込を行なわない。
                if (ADX8Dlg.nUtiwakeID != 17) lstData = AccOpt8BLL.F17T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F17T");

                // The reload after both branches makes bChangeTable reflect any insert or update
                // made above. With nUtiwakeID 17 it instead uses lstData as held in memory.
                ADX8Dlg.bChangeTable = lstData.Count > 0 ? true : false;

                //Save Form Size to Static Variable.
                ADX8Dlg.nN010Top = this.Top;
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;
                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                // Runs even when the close is cancelled. It records 1 if any records exist and 0
                // otherwise. It indexes lstKUIT by nUtiwakeID - 1, so nUtiwakeID must be at least
                // 1.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// Blinks the source record of a pending copy or move by switching both of its grid rows
        /// between the two colours on alternate ticks. Blinking pauses while the cursor is on that
        /// record, which then keeps whichever colour was set last. A value of -1 for nCopyOrMoveRow
        /// means there is no source record.
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            int nCurRow = grdTWND.CurrentRow.Index / 2;

            if ((nCopyOrMoveRow != -1) && (nCurRow != nCopyOrMoveRow))
            {
                if (bDoTimer)
                {
                    bDoTimer = false;
                    grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objNormalColor;
                    grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objNormalColor;
                }
                else
                {
                    bDoTimer = true;
                    grdTWND.Rows[nCopyOrMoveRow * 2].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objDoTimerColor;
                    grdTWND.Rows[nCopyOrMoveRow * 2 + 1].DefaultCellStyle.BackColor = Define.UtiwakeSho_Define.objDoTimerColor;
                }
            }
        }

        /// <summary>
        /// The custom header is redrawn on every paint of the grid.
        /// </summary>
        private void grdTWND_Paint(object sender, PaintEventArgs e)
        {
            CreateGridHeader(e);
        }

        /// <summary>
        /// Also called directly, with a null argument, by the paste methods to refresh the masks.
        /// When bUpDownPage is set, the row comes from nJumpGrdRowIdx and the pair is not
        /// reselected here.
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            if (bUpDownPage)
                nGrdRowIdx = nJumpGrdRowIdx;

            int nCurIdx = nGrdRowIdx / 2;

            if (!bUpDownPage)
                SetSelectedRow(nGrdRowIdx);

            #region Set Mask FunctionBar and Mask Right Menu
            // Mask calls are applied in order and later calls override earlier ones. An empty list
            // masks for no data, and the new-row slot applies SelectMaskMode. When the grid has
            // focus, the copy or move mode set by a button caption comes last.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }
            // When btnF5Disp's caption equals this literal, CopyMaskMode is used below; when
            // btnF6Disp's caption equals it, MoveMaskMode is used. The checks here apply only when
            // neither caption matches.
            if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
            {
                if (nCurIdx >= lstData.Count)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
                else
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }

            if (grdTWND.Focused)
            {
                if (btnF5Disp.Text == "貼り付け")
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);

                if (btnF6Disp.Text == "貼り付け")
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);

                // The new-row slot overrides the copy and move masks just applied. A real record
                // gets SelectUnMaskMode only when neither caption matches.
                if (nCurIdx >= lstData.Count)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
                else if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け")
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }

            #endregion
            
            // The blink timer runs only while bCopyOrMove is set, so clearing that flag stops
            // Dotimer_Tick at the next selection change.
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

        #region Datagridview Control Event

        /// <summary>
        /// Selects both rows of the record that contains nCurRow after clamping it to the range 0
        /// to RowCount - 2. With RowCount 10, row 9 becomes 8 and rows 8 and 9 are selected. Row 5
        /// selects rows 5 and 4.
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
            if (nCurRow < 0)
                nCurRow = 0;
            if (nCurRow >= grdTWND.RowCount - 2)
                nCurRow = grdTWND.RowCount - 2;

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
        /// Writes every record of lstData into its grid row pair, then blanks the pair after the
        /// last record as the new-row slot. The grid must therefore already hold at least 2 ×
        /// (lstData.Count + 1) rows. Redraw is suspended and BeginInit/EndInit wrap the loop, so
        /// the grid repaints once at the end.
        /// </summary>
        private void DataToView()
        {
            ControlHelper.DataGridViewTextBoxCellEx objC1 = new ControlHelper.DataGridViewTextBoxCellEx();
            ControlHelper.DGVEnhancer.SetDoubleBuffering(grdTWND, true);

            ControlHelper.DGVEnhancer.SetRedraw(grdTWND, false);

            grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            ControlHelper.DGVEnhancer.BeginInit(grdTWND);
            int c;
            for (int i = 0; i < lstData.Count; i++)
            {
                // The two layouts differ only in the first row. With bR60301Format the place cell
                // spans columns 2–3 and the area goes in column 4; without it the place cell spans
                // columns 2–4 and no area is shown.
                if (bR60301Format)
                {
                    // 区分
                    grdTWND.Rows[i * 2].Cells[0].Value = lstData[i].F17T_Kind;

                    // 用途
                    grdTWND.Rows[i * 2].Cells[1].Value = lstData[i].F17T_Use;

                    // 所在地
                    objC1 = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[2];
                    objC1.Value = lstData[i].F17T_Place;
                    objC1.ColumnSpan = 2;
                    objC1.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // 面積
                    grdTWND.Rows[i * 2].Cells[4].Value = lstData[i].F17T_Number;

                    // 氏名・屋号
                    grdTWND.Rows[i * 2].Cells[5].Value = lstData[i].F17T_Name;

                    // 所在地・氏名
                    objC1 = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[0];
                    objC1.Value = lstData[i].F17T_Address;
                    objC1.ColumnSpan = 2;
                    objC1.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // 使用開始日
                    grdTWND.Rows[i * 2 + 1].Cells[2].Value = Common.ConvertToDateTime(lstData[i].F17T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                    // Each date and amount cell gets its own new 9-point font object.
                    grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    // 使用終了日
                    grdTWND.Rows[i * 2 + 1].Cells[3].Value = Common.ConvertToDateTime(lstData[i].F17T_P_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    // 期末現在高
                    if (lstData[i].F17T_Money != 0)
                    {
                        // Shown with group separators, for example 1234567 as 1,234,567 under a
                        // culture that uses commas. A zero amount is shown blank rather than as 0.
                        grdTWND.Rows[i * 2 + 1].Cells[4].Value = string.Format("{0:N0}", lstData[i].F17T_Money);
                    }
                    else
                    {
                        grdTWND.Rows[i * 2 + 1].Cells[4].Value = string.Empty;
                    }

                    // Each amount is added to nTotalMoney; this method does not reset the total
                    // first.
                    nTotalMoney = nTotalMoney + lstData[i].F17T_Money;

                    
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    // 摘要
                    grdTWND.Rows[i * 2 + 1].Cells[5].Value = lstData[i].F17T_Tekiyo;
                }
                else
                {
                    // 区分
                    grdTWND.Rows[i * 2].Cells[0].Value = lstData[i].F17T_Kind;

                    // 用途
                    grdTWND.Rows[i * 2].Cells[1].Value = lstData[i].F17T_Use;

                    // 所在地
                    objC1 = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[2];
                    objC1.Value = lstData[i].F17T_Place;
                    objC1.ColumnSpan = 3;
                    objC1.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // 氏名・屋号
                    grdTWND.Rows[i * 2].Cells[5].Value = lstData[i].F17T_Name;

                    // 所在地・氏名
                    objC1 = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[0];
                    objC1.Value = lstData[i].F17T_Address;
                    objC1.ColumnSpan = 2;
                    objC1.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    // 使用開始日
                    grdTWND.Rows[i * 2 + 1].Cells[2].Value = Common.ConvertToDateTime(lstData[i].F17T_P_Start.ToString(), Common.EDateType.EDateTypeSura, "/");
                    grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    // 使用終了日
                    grdTWND.Rows[i * 2 + 1].Cells[3].Value = Common.ConvertToDateTime(lstData[i].F17T_P_End.ToString(), Common.EDateType.EDateTypeSura, "/");
                    grdTWND.Rows[i * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    // 期末現在高
                    if (lstData[i].F17T_Money != 0)
                    {
                        grdTWND.Rows[i * 2 + 1].Cells[4].Value = string.Format("{0:N0}", lstData[i].F17T_Money);
                    }
                    else
                    {
                        grdTWND.Rows[i * 2 + 1].Cells[4].Value = string.Empty;
                    }

                    nTotalMoney = nTotalMoney + lstData[i].F17T_Money;

                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdTWND.Rows[i * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                    // 摘要
                    grdTWND.Rows[i * 2 + 1].Cells[5].Value = lstData[i].F17T_Tekiyo;
                }               
            }
            c = lstData.Count;
            // The slot after the last record is blanked so it can take a new entry.
            SetGridNewRow(c);

            ControlHelper.DGVEnhancer.EndInit(grdTWND);
            ControlHelper.DGVEnhancer.SetRedraw(grdTWND, true);

            objC1.Dispose();
        }

        /// <summary>
        /// Clears the pair at record index i to empty values while applying the same spans,
        /// alignment and fonts as DataToView. This keeps the blank slot aligned with the filled
        /// rows in either layout.
        /// </summary>
        private void SetGridNewRow(int i)
        {
            ControlHelper.DataGridViewTextBoxCellEx objC = new ControlHelper.DataGridViewTextBoxCellEx();
            if (bR60301Format)
            {
                // 新規行
                grdTWND.Rows[i * 2].Cells[0].Value = null;

                // 用途
                grdTWND.Rows[i * 2].Cells[1].Value = null;

                // 所在地
                objC = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[2];
                objC.Value = null;
                objC.ColumnSpan = 2;
                objC.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 面積
                grdTWND.Rows[i * 2].Cells[4].Value = null;

                // 氏名・屋号
                grdTWND.Rows[i * 2].Cells[5].Value = null;

                // 所在地・氏名
                objC = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[0];
                objC.Value = null;
                objC.ColumnSpan = 2;
                objC.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 使用開始日
                grdTWND.Rows[i * 2 + 1].Cells[2].Value = null;
                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 使用終了日
                grdTWND.Rows[i * 2 + 1].Cells[3].Value = null;
                grdTWND.Rows[i * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 期末現在高
                grdTWND.Rows[i * 2 + 1].Cells[4].Value = null;
                grdTWND.Rows[i * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);


                // 摘要
                grdTWND.Rows[i * 2 + 1].Cells[5].Value = null;

                objC.Dispose();
            }
            else
            {
                // 新規行
                grdTWND.Rows[i * 2].Cells[0].Value = null;

                // 用途
                grdTWND.Rows[i * 2].Cells[1].Value = null;

                // 所在地
                objC = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2].Cells[2];
                objC.Value = null;
                objC.ColumnSpan = 3;
                objC.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // 氏名・屋号
                grdTWND.Rows[i * 2].Cells[5].Value = null;

                // 所在地・氏名
                objC = (ControlHelper.DataGridViewTextBoxCellEx)grdTWND.Rows[i * 2 + 1].Cells[0];
                objC.Value = null;
                objC.ColumnSpan = 2;
                objC.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // 使用開始日
                grdTWND.Rows[i * 2 + 1].Cells[2].Value = null;
                grdTWND.Rows[i * 2 + 1].Cells[2].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 使用終了日
                grdTWND.Rows[i * 2 + 1].Cells[3].Value = null;
                grdTWND.Rows[i * 2 + 1].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

                // 期末現在高
                grdTWND.Rows[i * 2 + 1].Cells[4].Value = null;
                grdTWND.Rows[i * 2 + 1].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdTWND.Rows[i * 2 + 1].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                

                // 摘要
                grdTWND.Rows[i * 2 + 1].Cells[5].Value = null;

                objC.Dispose();
            }
        }

        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click sends an Enter key press, so it triggers whatever Enter does in the
            // grid.
            SendKeys.Send("{ENTER}");
        }

        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // nGrdRowIdx is set before ClearSelection, so the SelectionChanged that the clear
            // raises reselects the pair for the clicked row.
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            grdTWND.ClearSelection();

            int nCurIdx = nGrdRowIdx / 2;

            #region Set Mask Right Menu
            // The context menu appears only for a right click; a left click just updates the index
            // and selection.
            if (e.Button == MouseButtons.Right)
            {
                // Menu masks are chosen by case. An empty list masks for no data. A real record is
                // unmasked unless a copy or move caption is pending. The new-row slot is masked
                // completely while a paste is pending and gets the selection mask otherwise. When
                // btnF11Disp's caption equals its literal, sort reset is masked on top of
                // whichever case applied.
                if (lstData.Count == 0)
                {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else if (nCurIdx < lstData.Count)
                {
                    Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                    if (btnF5Disp.Text == "貼り付け")
                        Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    else if (btnF6Disp.Text == "貼り付け")
                        Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                }
                else
                {
                    if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                        Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    else
                        Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }

                if (btnF11Disp.Text == "元に戻す")
                    Common.SetMaskRightMenu(cntxtGridRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);

                // Shown at the click position relative to the grid.
                cntxtGridRightMenu.Show(grdTWND, e.X, e.Y);
            }
            #endregion
        }

        /// <summary>
        /// Dây là sự kiện khi thao tác với thanh scroll của bảng datagridview
        /// Ở đây mục đích là sét cho datagridview load lên các dòng chẵn
        /// ko được bắt đầu từ dòng lẻ. ( Do sự kiện này là do thao tác của end user)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWNDRowLine_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // An odd value is pushed one step further in the direction of travel. For example,
                // old 4 and new 5 give 6, while old 6 and new 5 give 4.
                if (e.NewValue % 2 != 0)
                {
                    if (e.NewValue > e.OldValue) e.NewValue++;
                    else e.NewValue--;
                }
            }

            // Applied for any scroll orientation. An odd top row is pulled back one so a record's
            // first row stays on top.
            if ((grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0)
              && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                grdTWND.FirstDisplayedScrollingRowIndex--;
            }
        }

        /// <summary>
        /// Khi thao tác với con lăn chuột trên bảng DataGridview
        /// Hàm này để đồng bộ bảng grid luôn load các dòng chẵn
        /// Hàm này cũng được sử dụng cho ở một số trường hợp khác 
        /// không chỉ sử dụng riêng cho bảng DataGridView này.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // With one row or none, the wheel is ignored and default scrolling is not suppressed.
            if (!(((DataGridView)sender).RowCount > 1))
                return;
            // Each wheel event moves the top row by exactly one, whatever the size of Delta. The
            // upward move stops at row 0.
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

        /// <summary>
        /// Hàm này sử dụng cho sự kiện Resize của Form (thay đổi kích thước Form _ size of form).
        /// Hàm này đồng bộ hóa khi thay đổi size của form mà load đúng dữ liệu vào bảng Datagridview.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // An odd top row is corrected here as well, since resizing can change which row is
            // displayed first.
            if ((grdTWND.FirstDisplayedScrollingRowIndex % 2 != 0)
               && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                grdTWND.FirstDisplayedScrollingRowIndex--;
            }

            #region SetColumnWidth

            // Widths are integer percentages, and the last column takes whatever is left, so
            // rounding never leaves a gap. With bR60301Format and width 999 the columns are 149,
            // 199, 159, 159, 159 and 174. Without it, columns 2–4 take 15% each and the last
            // column takes about 20%.
            if (bR60301Format)
            {
                grdTWND.Columns[0].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[1].Width = grdTWND.Width * 20 / 100;
                grdTWND.Columns[2].Width = grdTWND.Width * 16 / 100;
                grdTWND.Columns[3].Width = grdTWND.Width * 16 / 100;
                grdTWND.Columns[4].Width = grdTWND.Width * 16 / 100;
                grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width;
            }
            else
            {
                grdTWND.Columns[0].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[1].Width = grdTWND.Width * 20 / 100;
                grdTWND.Columns[2].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[3].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[4].Width = grdTWND.Width * 15 / 100;
                grdTWND.Columns[5].Width = grdTWND.Width - grdTWND.Columns[0].Width - grdTWND.Columns[1].Width - grdTWND.Columns[2].Width - grdTWND.Columns[3].Width - grdTWND.Columns[4].Width;
            } 

            // Input controls are resized after the columns so they can follow the new column
            // widths.
            InputControls_SizeChange();

            #endregion
        }

        #endregion

        /// <summary>
        /// Pastes a copied record before (0) or after (1) record nCurRow. For a record strictly
        /// inside the list, a new line number equal to the line number of the record before, the
        /// current record or the record after is replaced with 0. At the first or last record the
        /// new number is used as is. Any other n014Result leaves the number at 0 and inserts no
        /// row.
        /// </summary>
        private void GridPasteDataOfCopyRow(AccOpt8DAL.F17T objData, int nCurRow, int n014Result)
        {
            int newNo = 0;

            if (n014Result == 0)//if Before
                newNo = GetNewLineNo(-1, nCurRow);
            else if (n014Result == 1)//if After
                newNo = GetNewLineNo(1, nCurRow);

            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
                objData.F17T_LineNo = newNo;
            else if (newNo == lstData[nCurRow - 1].F17T_LineNo
                || newNo == lstData[nCurRow].F17T_LineNo
                || newNo == lstData[nCurRow + 1].F17T_LineNo)
                objData.F17T_LineNo = 0;
            else
                objData.F17T_LineNo = newNo;

            if (n014Result == 0)//if Before
            {
                InsertGridNewRow(nCurRow);
                AddGrdNewRowData(objData, nCurRow);
            }
            else if (n014Result == 1)//if After
            {
                InsertGridNewRow(nCurRow + 1);
                AddGrdNewRowData(objData, nCurRow + 1);
                // For an insert after the current record, the current row moves down one pair so
                // the cursor follows the record it was on.
                nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
            }

            grdTWND.ClearSelection();
            // The handler is called directly to refresh the masks and timer after ClearSelection;
            // CurrentCell is then set to nGrdRowIdx.
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>
        /// Places the moved record before (0) or after (1) record nCurRow. When the target is above
        /// the source record nCopyOrMoveRow, it inserts at nCurRow or nCurRow + 1. When the target
        /// is below, each index is one lower: for example, source 2, target 5 and before inserts at
        /// record 4. If nCurRow equals nCopyOrMoveRow, no row is inserted.
        /// </summary>
        private void GridPasteDataOfMoveRow(AccOpt8DAL.F17T objData, int nCurRow, int n014Result)
        {
            if (n014Result == 0)//if Before
                objData.F17T_LineNo = GetNewLineNo(-1, nCurRow);
            if (n014Result == 1)//if After
                objData.F17T_LineNo = GetNewLineNo(1, nCurRow);

            if (nCurRow < nCopyOrMoveRow)
            {
                if (n014Result == 0)//if Before
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRowData(objData, nCurRow);
                }
                else if (n014Result == 1)//if After
                {
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRowData(objData, nCurRow + 1);
                    // Only an upward move placed after the target advances nGrdRowIdx by one pair.
                    nGrdRowIdx = grdTWND.CurrentRow.Index + 2;
                }
            }

            if (nCurRow > nCopyOrMoveRow)
            {
                if (n014Result == 0)//if Before
                {
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRowData(objData, nCurRow - 1);
                }
                else if (n014Result == 1)//if After
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRowData(objData, nCurRow);
                }
            }

            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
        }

        /// <summary>
        /// Removes record nCurIdx, whose pair starts at grid row nCurIdx × 2; for example, record 3
        /// occupies rows 6 and 7. A negative index is treated as 0.
        /// </summary>
        private void DeleteGridData(int nCurIdx)
        {
            if (nCurIdx < 0)
                nCurIdx = 0;

            // The stored row is deleted using the key fields read from lstData, so lstData must
            // still hold the record at this index. The delete is skipped while btnF11Input has
            // focus or after btnF7Disp, but the grid pair is removed in both cases.
            if (!btnF11Input.Focused && strLastFocusButton != btnF7Disp.Name)
                AccOpt8BLL.F17T_BLL.DeleteByLineNo(lstData[nCurIdx].F17T_KDAT_No, lstData[nCurIdx].F17T_KUIT_UtiwakeID, lstData[nCurIdx].F17T_LineNo);

            // RemoveAt is called twice at the same index because the second row shifts up into it.
            // 削除中は選択変更で消える行を選び直さない（Mono は選択中のまま削除した行を選択一覧に残す）
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            for (int l = 0; l < 2; l++)
                grdTWND.Rows.RemoveAt(nCurIdx * 2);
            // The handler is re-attached only after both rows are gone, so later selection changes
            // run the mask logic again.
            grdTWND.SelectionChanged += grdTWND_SelectionChanged;
        }

        #endregion
    }
}
