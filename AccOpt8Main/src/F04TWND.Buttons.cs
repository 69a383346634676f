/*
 * Event handlers and layout code for the F04TWND form, a grid-based editor for a list of F04T
 * records (lstData) with a running money total. The form switches between a display mode, driven
 * by the Disp function-bar buttons, and an input mode, in which a row of edit controls appears
 * under the grid and is laid out by InputControls_SizeChange. The handlers share form state:
 * nGrdRowIdx (the row being worked on), nCopyOrMoveRow and objCopyOrMoveData (the row picked for
 * copy or move), bInsertRow, strLastFocusControl and nTotalValue. Copy, move and sort are two-step
 * actions: one click records a row or a sort and changes the button caption, and a second click
 * acts on it. Function-bar masks are reapplied after each dialog, based on whether lstData is
 * empty and whether the current row lies past the last data item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AccOpt8BLL;
using AccOpt8DAL;

namespace AccOpt8Main
{
    public partial class F04TWND : Form
    {
        /// <summary>
        /// Sizes and places the input row to match the grid columns, so each edit control sits
        /// under its grid column. bR60301Format selects between two layouts. The R60301 layout uses
        /// eight input columns and also shows imText3. The other layout uses seven input columns
        /// and leaves imText3 unpositioned.
        /// </summary>
        private void InputControls_SizeChange()
        {
            if(bR60301Format)
            {
                InputColumn0.Width = Column0.Width;
                InputColumn1.Width = Column1.Width;
                InputColumn2.Width = Column2.Width;
                InputColumn3.Width = Column3.Width;
                InputColumn4.Width = Column4.Width;
                InputColumn5.Width = Column5.Width;
                InputColumn6.Width = Column6.Width;
                // The last input column takes the width the others leave. For example, if the grid
                // is 800 wide and columns 0 to 6 sum to 650, InputColumn7 gets 150, so the input
                // row fills the grid exactly.
                InputColumn7.Width = (this.grdTWND.Width - InputColumn0.Width - InputColumn1.Width - InputColumn2.Width - InputColumn3.Width - InputColumn4.Width - InputColumn5.Width - InputColumn6.Width);
            }
            else if(!bR60301Format)
            {
                InputColumn0.Width = Column0.Width;
                InputColumn1.Width = Column1.Width;
                InputColumn2.Width = Column2.Width;
                InputColumn3.Width = Column3.Width;
                InputColumn4.Width = Column4.Width;
                InputColumn5.Width = Column5.Width;
                // In this layout column 6 absorbs the leftover width, and column 7 is shrunk to
                // zero and hidden so it takes no space.
                InputColumn6.Width = (this.grdTWND.Width - InputColumn0.Width - InputColumn1.Width - InputColumn2.Width - InputColumn3.Width - InputColumn4.Width - InputColumn5.Width);
                InputColumn7.Width = 0;
                InputColumn7.Visible = false;
            }


            // The panel height is the combo height plus the input grid height plus one pixel. The
            // panel is then stacked just above the totals group and the total label at the bottom
            // of the main frame, with a 2-pixel gap.
            this.pnInputFrame.Height = Combo0.Height + this.grdInputControls.Height + 1;
            this.grdInputControls.BringToFront();
            this.pnInputFrame.Top = this.pnMainFrame.Bottom - this.grbxTotalFrame.Height - this.pnInputFrame.Height - this.lblTotal.Height - 2;
            this.pnInputFrame.Left = this.grdTWND.Left;

            // The grid is only shortened while the input panel is visible, so in display mode the
            // grid keeps its full height.
            if (this.pnInputFrame.Visible)
            {
                this.grdTWND.Height = this.pnMainFrame.Height - this.pnFunctionBarDisp.Height - this.lblF1.Height - this.pnInputFrame.Height - this.grbxTotalFrame.Height - 30;
            }

            ptbxHoka.Width = InputColumn0.Width + 1;
            // Combo0 gets its font before ptbxHoka.Height reads Combo0.Height further down. Keep
            // that order so the box matches the combo's final height.
            ptbxHoka.Font = ADX8Dlg.objSysFont;
            ptbxHoka.Top = grdInputControls.Bottom - 1;
            ptbxHoka.Left = grdInputControls.Left;

            Combo0.Font = ADX8Dlg.objSysFont;
            Combo0.Top = grdInputControls.Bottom;
            Combo0.Left = ptbxHoka.Right;
            Combo0.Width = InputColumn1.Width - 1;
            Combo0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ptbxHoka.Height = Combo0.Height + 2;

            // Each text box sits inside a label used as its frame. The label is one pixel wider
            // than its column and overlaps its left neighbour by one pixel. The text box is inset
            // 2 pixels, is 3 pixels narrower, and is centred vertically. For example, a 24-high
            // label and a 20-high box give box.Top = label.Top + 2.
            if (bR60301Format)
            {
                labelImText3.Top = grdInputControls.Bottom - 1;
                labelImText3.Left = Combo0.Right;
                labelImText3.Height = Combo0.Height + 2;
                labelImText3.Width = InputColumn2.Width + 1;
                imText3.Font = ADX8Dlg.objSysFont;
                imText3.Width = labelImText3.Width - 3;
                imText3.Top = labelImText3.Top + (labelImText3.Height - imText3.Height) / 2;
                imText3.Left = labelImText3.Left + 2;

                labelImText0.Top = grdInputControls.Bottom - 1;
                labelImText0.Left = labelImText3.Right - 1;
                labelImText0.Height = labelImText3.Height + 1;
                labelImText0.Width = InputColumn3.Width + 1;
                imText0.Font = ADX8Dlg.objSysFont;
                imText0.Width = labelImText0.Width - 3;
                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
                imText0.Left = labelImText0.Left + 2;

                labelImText1.Top = grdInputControls.Bottom - 1;
                labelImText1.Left = labelImText0.Right - 1;
                labelImText1.Height = labelImText0.Height + 1;
                labelImText1.Width = InputColumn4.Width + 1;
                imText1.Font = ADX8Dlg.objSysFont;
                imText1.Width = labelImText1.Width - 3;
                imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
                imText1.Left = labelImText1.Left + 2;

                Combo1.Font = ADX8Dlg.objSysFont;
                Combo1.Top = grdInputControls.Bottom;
                // Combo1 starts at the right edge of imText1 itself, not of its frame label, and
                // takes the column width with no extra pixel.
                Combo1.Left = imText1.Right;
                Combo1.Width = InputColumn5.Width;
                Combo1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

                labelcTxtMoney.Top = grdInputControls.Bottom - 1;
                labelcTxtMoney.Left = Combo1.Right;
                labelcTxtMoney.Height = Combo1.Height + 1;
                labelcTxtMoney.Width = InputColumn6.Width + 1;
                cTxtMoney.Font = ADX8Dlg.objSysFont;
                cTxtMoney.Width = labelcTxtMoney.Width - 3;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Left = labelcTxtMoney.Left + 2;


                labelImText2.Top = grdInputControls.Bottom - 1;
                labelImText2.Left = labelcTxtMoney.Right - 1;
                labelImText2.Height = labelcTxtMoney.Height;
                // imText2 fills the final, remainder-sized column, so it stretches when the grid
                // widens.
                labelImText2.Width = InputColumn7.Width + 1;
                imText2.Font = ADX8Dlg.objSysFont;
                imText2.Width = labelImText2.Width - 3;
                imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
                imText2.Left = labelImText2.Left + 2;
            }
            else if(!bR60301Format)
            {
                labelImText0.Top = grdInputControls.Bottom - 1;
                labelImText0.Left = Combo0.Right;
                labelImText0.Height = Combo0.Height + 2;
                labelImText0.Width = InputColumn2.Width + 1;
                imText0.Font = ADX8Dlg.objSysFont;
                imText0.Width = labelImText0.Width - 3;
                imText0.Top = labelImText0.Top + (labelImText0.Height - imText0.Height) / 2;
                imText0.Left = labelImText0.Left + 2;

                labelImText1.Top = grdInputControls.Bottom - 1;
                labelImText1.Left = labelImText0.Right - 1;
                labelImText1.Height = labelImText0.Height + 1;
                labelImText1.Width = InputColumn3.Width + 1;
                imText1.Font = ADX8Dlg.objSysFont;
                imText1.Width = labelImText1.Width - 3;
                imText1.Top = labelImText1.Top + (labelImText1.Height - imText1.Height) / 2;
                imText1.Left = labelImText1.Left + 2;

                Combo1.Font = ADX8Dlg.objSysFont;
                Combo1.Top = grdInputControls.Bottom;
                Combo1.Left = imText1.Right;
                Combo1.Width = InputColumn4.Width;
                Combo1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

                labelcTxtMoney.Top = grdInputControls.Bottom - 1;
                labelcTxtMoney.Left = Combo1.Right;
                labelcTxtMoney.Height = Combo1.Height + 1;
                labelcTxtMoney.Width = InputColumn5.Width + 1;
                cTxtMoney.Font = ADX8Dlg.objSysFont;
                cTxtMoney.Width = labelcTxtMoney.Width - 3;
                cTxtMoney.Top = labelcTxtMoney.Top + (labelcTxtMoney.Height - cTxtMoney.Height) / 2;
                cTxtMoney.Left = labelcTxtMoney.Left + 2;

                labelImText2.Top = grdInputControls.Bottom - 1;
                labelImText2.Left = labelcTxtMoney.Right - 1;
                labelImText2.Height = labelcTxtMoney.Height;
                labelImText2.Width = InputColumn6.Width + 1;
                imText2.Font = ADX8Dlg.objSysFont;
                imText2.Width = labelImText2.Width - 3;
                imText2.Top = labelImText2.Top + (labelImText2.Height - imText2.Height) / 2;
                imText2.Left = labelImText2.Left + 2;
            }
        }

        /// <summary>
        /// Help button in display mode. Focus is returned to the grid first, but only when the
        /// input panel is hidden.
        /// </summary>
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            if (!this.pnInputFrame.Visible)
            {
                this.grdTWND.Focus();
            }

            Common.LoadHelpFile(this, @"N\N010-4Dlg.htm");
        }

        /// <summary>
        /// Starts editing the current row. The row index is captured before SortResetCheck runs,
        /// and ShowFocusedRows uses that captured value at the end. The grid is disabled so the
        /// selection cannot move while the input row is open.
        /// </summary>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            SortResetCheck();
            strLastFocusButton = btnF2Disp.Name;

            // The input controls are built before input mode is entered, and SetCurRowInputData
            // then fills them from the same row.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            CreateGrdInputControls();
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            this.grdTWND.Enabled = false;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// Starts input on the grid's last row, moving the current cell there first.
        /// </summary>
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF3Disp.Name;
            this.grdTWND.Enabled = false;

            int nLastRowIdx = this.grdTWND.RowCount - 1;
            this.grdTWND.CurrentCell = this.grdTWND.Rows[nLastRowIdx].Cells[0];
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            CreateGrdInputControls();
            // Scrolling uses SelectedRows[0], so this step relies on the grid having a selected
            // row after the current cell moved.
            this.grdTWND.FirstDisplayedScrollingRowIndex = this.grdTWND.SelectedRows[0].Index;

            SetCurRowInputData(grdTWND.CurrentRow.Index);
            Common.SetGridBackground(grdTWND, 1);

            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            this.grdTWND_SelectionChanged(this.grdTWND, e);
            this.grdTWND.Update();
            this.grdTWND.Refresh();

            // After input mode and the selection-changed handler have run, the row index and input
            // data are read again from the current row. The grid is disabled once more, and the
            // focused-row display is updated.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            this.grdTWND.Enabled = false;
            SetCurRowInputData(grdTWND.CurrentRow.Index);
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// Deletes the current data row after a Yes/No confirmation, with No as the default button.
        /// The function bar is masked while the message box is open.
        /// </summary>
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nAllSelectedIdxDisp = nGrdRowIdx;

            // A row index equal to lstData.Count lies past the last data item, so nothing is
            // deleted for that row.
            if (nAllSelectedIdxDisp != lstData.Count)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                DialogResult result = MessageBox.Show(this, "選択行を削除しますか？", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    // The total is reduced before the item is removed, because the money value is
                    // read from lstData at that index. The grid row is deleted before the list
                    // entry so both still share the same index when each is removed.
                    nTotalValue -= lstData[nAllSelectedIdxDisp].F04T_Money;
                    lblTotal.Text = string.Format("{0:N0}", nTotalValue);
                    DeleteGridData(nAllSelectedIdxDisp);
                    lstData.RemoveAt(nAllSelectedIdxDisp);

                    Common.SetGridBackground(grdTWND, 1);

                    // If the deleted row was the last data row, the grid's current row now equals
                    // lstData.Count. Stepping back one keeps the cursor on data, unless that would
                    // go below row 0.
                    if (((grdTWND.CurrentRow.Index == lstData.Count) && (grdTWND.CurrentRow.Index != 0)))
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    }
                }

                // An empty list always resets the target to row 0. This runs whether the user
                // answered Yes or No.
                if(lstData.Count == 0)
                { nGrdRowIdx = 0; }

                this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
                this.grdTWND_SelectionChanged(this.grdTWND, null);
            }
        }

        /// <summary>
        /// Copy button with two steps, chosen by its caption. The first click (default case)
        /// records the current row and its F04T item and applies the copy mask. A click while the
        /// caption reads 貼り付け asks where to paste, relative to the current row.
        /// </summary>
        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            switch (btnF5Disp.Text)
            {
                case "貼り付け":
                    N014Dlg objN014Dlg = new N014Dlg();
                    objN014Dlg.ShowDialog();
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;

                    // Only the before and next answers paste. Any other answer just ends copy mode
                    // and unmasks the bar.
                    if (objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int nCurrRowIdx = nGrdRowIdx;

                        GridPasteDataOfCopyRow(objCopyOrMoveData, nCurrRowIdx, objN014Dlg.nDialogResult);

                        // A line number of 0 after pasting triggers a full renumbering. All F04T
                        // rows for this KDAT number and utiwake ID are deleted, then every list
                        // item is reinserted with LineNo = (i + 1) × 100. For example, three rows
                        // become 100, 200 and 300.
                        if (objCopyOrMoveData.F04T_LineNo == 0)
                        {
                            // tempLstData is the same List object as lstData, not a copy, so
                            // setting LineNo also changes the items in lstData.
                            List<AccOpt8DAL.F04T> tempLstData = lstData;
                            AccOpt8BLL.F04T_BLL.DeleteData("F04T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int i = 0; i < tempLstData.Count; i++)
                            {
                                tempLstData[i].F04T_LineNo = (i + 1) * 100;
                                AccOpt8BLL.F04T_BLL.InsertData(tempLstData[i]);
                            }
                            // Utiwake ID 4 reloads through GetData. Every other ID reloads by
                            // table name "F04T".
                            if (ADX8Dlg.nUtiwakeID != 4)
                            {
                                lstData = AccOpt8BLL.F04T_BLL.GetDataByTableName(
                                    ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F04T");
                            }
                            else
                            {
                                lstData = AccOpt8BLL.F04T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                        else
                        {
                            // With a non-zero line number, only the pasted item is inserted before
                            // the list is reloaded.
                            AccOpt8BLL.F04T_BLL.InsertData(objCopyOrMoveData);
                            if (ADX8Dlg.nUtiwakeID != 4)
                            {
                                lstData = AccOpt8BLL.F04T_BLL.GetDataByTableName(
                                    ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F04T");
                            }
                            else
                            {
                                lstData = AccOpt8BLL.F04T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                    Common.SetGridBackground(grdTWND, 1);
                    break;
                // First click: the row index and the data item are kept for the paste step, and
                // bCopyOrMove marks that a copy is pending.
                default:
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();
        }

        /// <summary>
        /// Move button with two steps, following the same caption pattern as the copy button. The
        /// paste step takes the recorded row out of the total, the database, the grid and lstData,
        /// then pastes it relative to the current row.
        /// </summary>
        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            switch (btnF6Disp.Text)
            {
                case "貼り付け":
                    N014Dlg objN014Dlg = new N014Dlg();
                    objN014Dlg.ShowDialog();
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;

                    if (objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || objN014Dlg.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int nCurrRowIdx = nGrdRowIdx;

                        // Pasting onto the row that was picked does nothing beyond leaving move
                        // mode and refreshing the total label.
                        if (nCurrRowIdx != nCopyOrMoveRow)
                        {
                            nTotalValue -= objCopyOrMoveData.F04T_Money;
                            AccOpt8BLL.F04T_BLL.DeleteByLineNo(objCopyOrMoveData.F04T_KDAT_No, objCopyOrMoveData.F04T_KUIT_UtiwakeID, objCopyOrMoveData.F04T_LineNo);
                            DeleteGridData(nCopyOrMoveRow);
                            // The source row is removed before GridPasteDataOfMoveRow runs, so
                            // nCurrRowIdx is used as a position in the already-shortened list.
                            lstData.RemoveAt(nCopyOrMoveRow);
                            GridPasteDataOfMoveRow(objCopyOrMoveData, nCurrRowIdx, objN014Dlg.nDialogResult);

                            // A line number of 0 renumbers every row to multiples of 100, reloads
                            // lstData, and redraws the grid through DataToView. Otherwise only the
                            // moved item is reinserted.
                            if (objCopyOrMoveData.F04T_LineNo == 0)
                            {
                                List<AccOpt8DAL.F04T> tempLstData = lstData;
                                AccOpt8BLL.F04T_BLL.DeleteData("F04T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                for (int i = 0; i < tempLstData.Count; i++)
                                {
                                    tempLstData[i].F04T_LineNo = (i + 1) * 100;
                                    AccOpt8BLL.F04T_BLL.InsertData(tempLstData[i]);
                                }
                                if (ADX8Dlg.nUtiwakeID != 4)
                                {
                                    lstData = AccOpt8BLL.F04T_BLL.GetDataByTableName(
                                        ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F04T");
                                }
                                else
                                {
                                    lstData = AccOpt8BLL.F04T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                }
                                DataToView();
                            }
                            else
                            {
                                AccOpt8BLL.F04T_BLL.InsertData(objCopyOrMoveData);
                            }
                            // RecordSeqUpdate runs after either path, but only when the row really
                            // moved.
                            RecordSeqUpdate();
                        }
                    }
                    // The total label is refreshed in every paste outcome, including a cancelled
                    // dialog.
                    this.lblTotal.Text = string.Format("{0:N0}", nTotalValue);
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                    Common.SetGridBackground(grdTWND, 1);
                    break;
                default:
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();
        }

        /// <summary>
        /// Inserts a blank row before or after the current row and opens input mode on it.
        /// </summary>
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF7Disp.Name;

            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nCurrRowIdx = nGrdRowIdx;
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            N014Dlg objN014Dlg = new N014Dlg();
            objN014Dlg.ShowDialog();
            // The dialog result is kept in nNewPosIdx for later use outside this method.
            nNewPosIdx = objN014Dlg.nDialogResult;

            switch (objN014Dlg.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    InsertGridNewRow(nCurrRowIdx);
                    break;
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    // Inserting after row n puts the new row at n + 1, so nGrdRowIdx is advanced
                    // to point at it. For example, current row 4 puts the new row at 5.
                    InsertGridNewRow(nCurrRowIdx + 1);
                    nGrdRowIdx++;
                    break;
                // Any other dialog answer leaves the grid unchanged, unmasks all buttons and
                // returns before input mode is entered.
                default:
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }

            Common.SetGridBackground(grdTWND, 1);

            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            this.grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            CreateGrdInputControls();

            InitInputData();
            // bInsertRow tells btnF11Input_Click that the grid holds a placeholder row to remove
            // if input is cancelled.
            bInsertRow = true;
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// Leaving the insert button records it as the last focused function button, as the click
        /// handler does.
        /// </summary>
        private void BtnF7Disp_Leave(object sender, EventArgs e)
        {
            strLastFocusButton = btnF7Disp.Name;
        }

        /// <summary>
        /// Opens the N060Dlg dialog with the current lstData passed to opt8Prt.SetF04TData, with
        /// the function bar fully masked while it is open.
        /// </summary>
        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            N060Dlg objN060Dlg;
            objN060Dlg = new N060Dlg();
            objN060Dlg.opt8Prt.SetF04TData(lstData);
            objN060Dlg.ShowDialog();


            // After the dialog closes, buttons are unmasked and then narrowed: an empty list gets
            // NullDataMaskMode, and a current row past the data gets SelectMaskMode.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if(lstData.Count == 0)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// Shows N050Dlg modally with the function bar masked, then restores the mask in the same
        /// way as the F8 handler, except for the empty-list case.
        /// </summary>
        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N050Dlg objN050Dlg = new N050Dlg();
            objN050Dlg.ShowDialog();

            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// Sort button, whose caption switches between 並べ替え and 元に戻す. bSorting stays true for the
        /// whole handler. When the caption is not yet 元に戻す, the sort dialog runs, and a confirmed
        /// sort reloads the grid, jumps to the top and changes the caption.
        /// </summary>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int nTarget;
            int nSTMTNo = 0;
            bool bMoneySort = false;

            bSorting = true;
            int nRetVal = 0;

            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            if (btnF11Disp.Text != "元に戻す")
            {
                // lstKUIT is indexed by utiwake ID minus one, so ID 1 reads entry 0.
                nTarget = ADX8Dlg.nUtiwakeID - 1;
                N040Dlg objN040Dlg = new N040Dlg(ADX8Dlg.lstKUIT[nTarget].KUIT_EditID);
                objN040Dlg.ShowDialog();
                if (objN040Dlg.dlgResult == DialogResult.OK)
                {
                    nSTMTNo = ADX8Dlg.lstKUIT[nTarget].KUIT_STMT_No;
                    bMoneySort = ADX8Dlg.lstKUIT[nTarget].KUIT_MoneySort;
                    // 明細番号が 0 かつ金額順でなければ 並び変えせずに抜ける
                    if (nSTMTNo == 0 && bMoneySort == false)
                    {
                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                        {
                            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                        bSorting = false;
                        return;
                    }

                    TWND_ReLoad();
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                // Once a sort is active, N041Dlg offers three outcomes. Yes reloads the unsorted
                // data and restores the sort caption. Retry reopens the sort dialog. Any other
                // answer keeps the sorted order after a LAN check.
                N041Dlg objN041Dlg = new N041Dlg();
                objN041Dlg.ShowDialog();

                if (objN041Dlg.dlgResult == DialogResult.Yes)
                {
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                else if (objN041Dlg.dlgResult == DialogResult.Retry)
                {
                    btnF11Disp.Text = "元に戻す";

                    nTarget = ADX8Dlg.nUtiwakeID - 1;
                    // This repeats the first-time sort path, including the early return when no
                    // detail number and no money sort are set.
                    N040Dlg objN040Dlg = new N040Dlg(ADX8Dlg.lstKUIT[nTarget].KUIT_EditID);
                    //選択画面を利用して　再度並び替え画面へ
                    objN040Dlg.ShowDialog();

                    if (objN040Dlg.dlgResult == DialogResult.OK)
                    {
                        nSTMTNo = ADX8Dlg.lstKUIT[nTarget].KUIT_STMT_No;
                        bMoneySort = ADX8Dlg.lstKUIT[nTarget].KUIT_MoneySort;

                        if (nSTMTNo == 0 && bMoneySort == false)
                        {
                            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index == lstData.Count)
                            {
                                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                            }
                            bSorting = false;
                            return;
                        }

                        TWND_ReLoad();
                        grdTWND.CurrentCell = grdTWND[0, 0];
                        grdTWND.FirstDisplayedScrollingRowIndex = 0;
                        btnF11Disp.Text = "元に戻す";
                    }
                }
                else
                {
                    // NowPackageType receives the row count and utiwake ID before LANCompeteCheck
                    // runs. A return of -2 or -5 shows an error, reloads and closes the form.
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);

                    nRetVal = Common.LANCompeteCheck();
                    if (nRetVal == -2)
                    {
                        // ファイルアクセスエラーメッセージ
                        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        // Close() does not leave this method. Execution continues to the mask
                        // updates at the end of the handler.
                        Close();
                    }
                    else if( nRetVal == -5)
                    {
                        // 明細制限エラー
                        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else {
                        // When the check passes, the sorted order is kept and the caption goes
                        // back to 並べ替え. A current row on the trailing non-data row is moved to row
                        // 0 before scrolling to nGrdRowIdx.
                        SortResetCheck();
                        btnF11Disp.Text = "並べ替え";
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                        {
                            grdTWND.CurrentCell = grdTWND[0, 0];
                            nGrdRowIdx = 0;
                        }
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }

            }

            // bSorting is cleared here and before each early return above.
            bSorting = false;
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// Closes the form from display mode.
        /// </summary>
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Help in input mode. If one of the input function buttons holds focus, focus goes to
        /// Combo0 first, so the input row keeps focus after help.
        /// </summary>
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            if (this.btnF1Input.Focused ||
                this.btnF2Input.Focused ||
                this.btnF3Input.Focused ||
                this.btnF11Input.Focused ||
                this.btnF12Input.Focused
            )
            {
                this.Combo0.Focus();
            }

            Common.LoadHelpFile(this, @"N\N010-4Dlg.htm");
        }

        /// <summary>
        /// Opens the N020 selection dialog for whichever combo last had focus, passing that combo
        /// by ref together with its current text and a value of 16. The dialog title for Combo1
        /// depends on bR60301Format; Combo0 always uses the same title.
        /// </summary>
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            string cbx1Name = this.Combo0.Name;
            string cbx2Name = this.Combo1.Name;

            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            // The button is disabled here. Only the InputUnMaskMode call at the end runs after the
            // dialog.
            btnF2Input.Enabled = false;

            if( bR60301Format )
            {
                if(strLastFocusControl == cbx1Name)
                {
                    strCurrentCbxKindData = this.Combo0.Text;
                    Common.ShowN020Dialog(ref this.Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData
                        , 16);
                }
                if (strLastFocusControl == cbx2Name)
                {
                    strCurrentCbxRelateData = this.Combo1.Text;
                    Common.ShowN020Dialog(ref this.Combo1, nCbxRelateID, true, "相手先所在地（住所）", strCurrentCbxRelateData
                        , 16);
                }
            }
            else
            {
                if (strLastFocusControl == cbx1Name)
                {
                    strCurrentCbxKindData = this.Combo0.Text;
                    Common.ShowN020Dialog(ref this.Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData
                        , 16);
                }
                if (strLastFocusControl == cbx2Name)
                {
                    strCurrentCbxRelateData = this.Combo1.Text;
                    Common.ShowN020Dialog(ref this.Combo1, nCbxRelateID, true, "法人代表者との関係",
                        strCurrentCbxRelateData, 16);
                }
            }

            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        /// <summary>
        /// Runs PtbxHoka_Change, then gives focus back to the input control that last had it. Text
        /// boxes get all their text selected and clear bFirstClickTextBox.
        /// </summary>
        private void btnF3Input_Click(object sender, EventArgs e)
        {
            PtbxHoka_Change();

            if (strLastFocusControl == Combo0.Name)
            {
                this.Combo0.Focus();
            }
            else if (strLastFocusControl == cTxtMoney.Name)
            {
                this.cTxtMoney.SelectAll();
                this.cTxtMoney.Focus();
                bFirstClickTextBox = false;
            }
            else if (strLastFocusControl == imText0.Name)
            {
                this.imText0.SelectAll();
                this.imText0.Focus();
                bFirstClickTextBox = false;
            }
            else if (strLastFocusControl == imText1.Name)
            {
                this.imText1.SelectAll();
                this.imText1.Focus();
                bFirstClickTextBox = false;
            }
            else if (strLastFocusControl == imText2.Name)
            {
                this.imText2.SelectAll();
                this.imText2.Focus();
                bFirstClickTextBox = false;
            }
            else if (bR60301Format && strLastFocusControl == imText3.Name)
            {
                this.imText3.SelectAll();
                this.imText3.Focus();
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// Cancels input and returns to display mode.
        /// </summary>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            // A row added by the insert button is still a placeholder, so it is removed from the
            // grid. lstData is left unchanged because the row was never added to it.
            if (bInsertRow)
            {
                this.grdTWND.Rows.RemoveAt(nGrdRowIdx);
                Common.SetGridBackground(grdTWND, 1);
                bInsertRow = false;
                this.grdTWND.ClearSelection();
                SetSelectedRow(nGrdRowIdx);
                // If the selection lands on the trailing row past the data, it steps back one row.
                // For example, with 5 items and the current row at 5, the cursor moves to row 4.
                if (grdTWND.CurrentRow.Index == lstData.Count)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }

            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            // With no data left, the bar is masked for the empty-list case after display mode is
            // restored.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
        }
    }
}
