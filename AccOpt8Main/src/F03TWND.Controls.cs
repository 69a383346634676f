/*
 * Handles the events of the F03TWND form: its display and input function bars, its context menus,
 * grid paging keys, calculator popups and focus hand-back from txtMaxByteLengthSubTextBox. Most
 * handlers work on shared form state: lstData holds the loaded rows, and the grid has one extra
 * trailing entry row at index lstData.Count (F5Shift sets RowCount to lstData.Count + 1).
 * nGrdRowIdx, strLastFocusControl and strLastFocusButton carry the position and the last focused
 * control or button from one handler to the next. Saves go through F03T_BLL, after which lstData
 * is reread, from GetData when nUtiwakeID is 3 and from GetDataByTableName with "F03T" otherwise.
 * Handlers usually mask the function bar while they work, then unmask it, using SelectMaskMode
 * when the current row is the entry row.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using Common.Calculator;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AccOpt8Main
{
    public partial class F03TWND : Form
    {
        /// <summary>
        /// Toggles sorted display, driven by the button caption. When the caption is not "元に戻す",
        /// N040Dlg picks a sort for the current KUIT entry and the grid reloads sorted. Otherwise
        /// N041Dlg has three outcomes: Yes reloads the form in its first order, Retry sorts again,
        /// and any other result runs a concurrency check and then SortResetCheck.
        /// </summary>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int nUtiwakeIdx, stmtNo;
            bool fSortMode;
            // bSorting stays true for the whole handler and is reset both at the early returns and
            // in the common tail.
            bSorting = true;
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            if (btnF11Disp.Text != "元に戻す")
            {
                // nUtiwakeID is 1-based against lstKUIT, so nUtiwakeID 3 reads lstKUIT[2].
                nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
                N040Dlg dlg = new N040Dlg(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID);
                dlg.ShowDialog();
                if (dlg.dlgResult == DialogResult.OK)
                {
                    stmtNo = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;
                    fSortMode = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_MoneySort;
                    // A statement number of 0 with money sort off means nothing to sort by, so no
                    // reload happens. This return skips the common tail, so it repeats the
                    // unmasking and the bSorting reset itself.
                    if (stmtNo == 0 && fSortMode == false)
                    {
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        // A current row index equal to lstData.Count is the trailing entry row,
                        // which gets the narrower SelectMaskMode.
                        if (grdTWND.CurrentRow.Index == lstData.Count)   // トーク入力行のとき
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                        bSorting = false;
                        return;
                    }
                    // After a reload the view jumps to the first cell and scrolls to the top. The
                    // new caption routes the next click to the else branch.
                    TWND_ReLoad();
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                N041Dlg nsg = new N041Dlg();
                nsg.ShowDialog();
                if (nsg.dlgResult == DialogResult.Yes)
                {
                    // Yes: TWND_FormLoading is called directly with null arguments to rebuild the
                    // grid, and the caption returns to "並べ替え".
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                else if (nsg.dlgResult == DialogResult.Retry)
                {
                    // The caption is set before the dialog opens, so it reads "元に戻す" even if
                    // N040Dlg does not return OK.
                    btnF11Disp.Text = "元に戻す";
                    nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg dlg = new N040Dlg(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID);
                    dlg.ShowDialog();
                    if (dlg.dlgResult == DialogResult.OK)
                    {
                        stmtNo = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;
                        fSortMode = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_MoneySort;
                        if (stmtNo == 0 && fSortMode == false)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index == lstData.Count)   // トーク入力行のとき
                            {
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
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
                    // Any other N041Dlg result first records the row count and unit, then calls
                    // LANCompeteCheck. A result of -2 or -5 shows message 801 or 814, reloads and
                    // closes the form.
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
                    int ret = Common.LANCompeteCheck();
                    if (ret == -2)
                    {
                        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else if (ret == -5)
                    {
                        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else
                    {
                        // When the current row is the entry row, selection moves to row 0 and
                        // nGrdRowIdx is reset, so the scroll target is a data row.
                        SortResetCheck();
                        btnF11Disp.Text = "並べ替え";
                        if (grdTWND.CurrentRow.Index == lstData.Count)   // トーク入力行のとき
                        {
                            grdTWND.CurrentCell = grdTWND[0, 0];
                            nGrdRowIdx = 0;
                        }
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }
            }
            // Common tail for every path that does not return early.
            bSorting = false;
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index == lstData.Count)   // トーク入力行のとき
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The condition is true when any of F1, F2, F3, F11 or F12 has focus. Focus then goes back
        /// to Combo0 before the help page opens.
        /// </summary>
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            if (!(!btnF1Input.Focused && !btnF2Input.Focused && !btnF3Input.Focused && !btnF11Input.Focused) || btnF12Input.Focused)
            {
                Combo0.Focus();
            }

            Common.LoadHelpFile(this, "N\\N010-3Dlg.htm");
        }

        private void btnF2Input_Click(object sender, EventArgs e)
        {
            // The kind dialog opens only when Combo0 was the last focused input, and the bar stays
            // masked while it is shown.
            string strControlCombo0 = Combo0.Name;
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            btnF2Input.Enabled = false;
            if (strLastFocusControl == strControlCombo0) //科目
            {
                // The combo text is kept in strCurrentCbxKindData, which btnF12Input_Click also
                // passes when it reopens the dialog.
                strCurrentCbxKindData = Combo0.Text;
                if (bR60301Format)
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, (Byte)16);
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, (Byte)16);
                }
            }
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        private void btnF3Input_Click(object sender, EventArgs e)
        {
            // After PtbxHoka_Change, focus returns to whichever input was last focused. imText3
            // counts only in the bR60301Format layout, and an unmatched name leaves focus where it
            // is.
            PtbxHoka_Change();
            if (strLastFocusControl == Combo0.Name)
            {
                Combo0.Focus();
            }
            else if (strLastFocusControl == cTxtMoney.Name)
            {
                cTxtMoney.Focus();
            }
            else if (strLastFocusControl == imText0.Name)
            {
                imText0.Focus();
            }
            else if (strLastFocusControl == imText1.Name)
            {
                imText1.Focus();
            }
            else if (strLastFocusControl == imText2.Name)
            {
                imText2.Focus();
            }
            else if (bR60301Format && (strLastFocusControl == imText3.Name))
            {
                imText3.Focus();
            }
        }

        /// <summary>
        /// Cancels input. If a row was inserted for entry (bInsertRow), that grid row is removed
        /// and the same index is selected again. If this lands on the entry row, selection steps
        /// back one row to the last data row.
        /// </summary>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            if (bInsertRow == true)
            {
                grdTWND.Rows.RemoveAt(nGrdRowIdx);
                Common.SetGridBackground(grdTWND, 1);
                bInsertRow = false;
                grdTWND.ClearSelection();
                SetSelectedRow(nGrdRowIdx);
                if (grdTWND.CurrentRow.Index == lstData.Count)   // トーク入力行のとき
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }
            // Returns to the display layout. With no data rows, NullDataMaskMode masks the
            // functions that need a row.
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                               pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            if (lstData.Count == 0)   // データが無いとき
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
        }

        /// <summary>
        /// Saves the input panel. It handles three cases: a new row on the entry row, an insertion
        /// after btnF7Disp, and an update of an existing row after btnF2Disp. Line numbers
        /// (F03T_LineNo) set the row order and are renumbered when an insertion leaves no gap.
        /// </summary>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            F03T InputData = null;

            // The last combo item is treated as a request for a new item: the user is told to set
            // one and the kind dialog opens. If a ComboBox is still active afterwards, the save
            // stops and focus goes to Combo0.
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                DialogResult dSelect = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The box has only an OK button; either result opens the kind dialog.
                if (dSelect == DialogResult.OK || dSelect == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);

                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strCurrentCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strCurrentCbxKindData, 16);
                    }

                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                if (this.ActiveControl is ComboBox)
                {
                    Combo0.Focus();
                    return;
                }
            }
            // When validation fails nothing is saved and the input panel stays open for
            // correction.
            if (!CheckInputData())
            {
            }
            else
            {
                nGrdRowIdx = grdTWND.CurrentRow.Index;
                InputData = GetTInputData();
                if (nGrdRowIdx == lstData.Count)  // トーク入力行のとき
                {
                    // On the entry row the new line number comes from GetNewLineNo(0, row).
                    InputData.F03T_LineNo = GetNewLineNo(0, nGrdRowIdx);
                }
                else
                {
                    // The insertion path runs when the last display button was btnF7Disp.
                    // nNewPosIdx 0 or 1 selects the -1 or 1 direction passed to GetNewLineNo.
                    if (strLastFocusButton == btnF7Disp.Name) // 挿入後、上に行を挿入するとき
                    {
                        if (nNewPosIdx == 0)
                        {
                            InputData.F03T_LineNo = GetNewLineNo(-1, grdTWND.CurrentRow.Index);
                        }
                        if (nNewPosIdx == 1)
                        {
                            InputData.F03T_LineNo = GetNewLineNo(1, grdTWND.CurrentRow.Index);
                        }
                        // && binds tighter than ||, so the nGrdRowIdx != 0 guard protects only the
                        // comparison with the row above. A number equal to a neighbour's, or 0,
                        // means there is no free slot. The record is then given 0 and inserted
                        // into lstData at the current index.
                        if (nGrdRowIdx != 0 && InputData.F03T_LineNo == lstData[nGrdRowIdx - 1].F03T_LineNo
                            || InputData.F03T_LineNo == lstData[nGrdRowIdx].F03T_LineNo
                            || InputData.F03T_LineNo == 0)
                        {
                            InputData.F03T_LineNo = 0;
                            lstData.Insert(nGrdRowIdx, InputData);
                        }
                        // Renumbering is needed when the current row now duplicates a neighbour's
                        // number, when row 0 already holds 1, or when the record was zeroed above.
                        if (nGrdRowIdx + 1 < lstData.Count && lstData[nGrdRowIdx].F03T_LineNo == lstData[nGrdRowIdx + 1].F03T_LineNo
                            || nGrdRowIdx == 0 && lstData[nGrdRowIdx].F03T_LineNo == 1
                            || nGrdRowIdx != 0 && lstData[nGrdRowIdx].F03T_LineNo == lstData[nGrdRowIdx - 1].F03T_LineNo
                            || InputData.F03T_LineNo == 0)
                        {
                            // A record that was not inserted above (nonzero number) is inserted
                            // now so that the renumbering includes it.
                            if (InputData.F03T_LineNo != 0)
                            {
                                lstData.Insert(nGrdRowIdx, InputData);
                            }
                            // All F03T rows for this nKDATNo and nUtiwakeID are deleted and
                            // reinserted numbered (i+1)*100; for example, four rows become 100,
                            // 200, 300, 400. This leaves gaps of 99 numbers for later inserts.
                            F03T_BLL.DeleteData("F03T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int i = 0; i < lstData.Count; i++)
                            {
                                lstData[i].F03T_LineNo = (i + 1) * 100;
                                F03T_BLL.InsertData(lstData[i]);
                            }
                            // lstData is reread so it matches the renumbered table.
                            if (ADX8Dlg.nUtiwakeID != 3)
                            {
                                lstData = F03T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F03T");
                            }
                            else
                            {
                                lstData = F03T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                        else
                        {
                            // When the number fits between its neighbours, only the new record is
                            // written.
                            F03T_BLL.InsertData(InputData);
                        }
                        // The insertion path returns here, so it repeats the display switch and
                        // selection refresh from the common tail.
                        AddGrdNewRow(InputData, nGrdRowIdx);
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                           pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        grdTWND.ClearSelection();
                        grdTWND_SelectionChanged(grdTWND, e);
                        Common.SetGridBackground(grdTWND, 1);
                        return;
                    }
                    else
                    {
                        // An edited row keeps its stored line number, which UpdateByLineNo uses to
                        // find it.
                        InputData.F03T_LineNo = lstData[nGrdRowIdx].F03T_LineNo;
                    }
                }
                // On the entry row the record is inserted and shown. For continuous entry, a new
                // blank entry row follows it and the inputs are cleared. After btnF7Disp the form
                // goes back to display mode instead.
                if (nGrdRowIdx == lstData.Count)  // トーク入力行のとき
                {
                    F03T_BLL.InsertData(InputData);
                    AddGrdNewRow(InputData, nGrdRowIdx);
                    if (strLastFocusButton != btnF7Disp.Name) // 挿入後でないとき
                    {
                        nGrdRowIdx += 1;
                        InsertGridNewRow(nGrdRowIdx);
                        InitInputData();
                    }
                    else
                    {
                        Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                           pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    }
                }
                else  // 登録項目を入力したとき
                {
                    // An existing row is written only in update mode (last button btnF2Disp);
                    // otherwise nothing is saved.
                    if (strLastFocusButton == btnF2Disp.Name) // 更新モードのとき
                    {
                        F03T_BLL.UpdateByLineNo(InputData);
                        UpdateCurRowData(InputData);
                    }
                }
                if (bInsertRow)
                    bInsertRow = false;
                grdTWND.ClearSelection();
                grdTWND_SelectionChanged(grdTWND, e);
                Common.SetGridBackground(grdTWND, 1);
                InputControls_SizeChange();
            }
        }

        /// <summary>
        /// Rereads all rows for the current unit and rebuilds the grid with one extra entry row.
        /// nTotalValue is zeroed first, and lblTotal shows whatever DataToView has accumulated.
        /// </summary>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            grdTWND.ClearSelection();
            nTotalValue = 0;
            lstData.Clear();
            if (ADX8Dlg.nUtiwakeID != 3)
            {
                lstData = F03T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F03T");
            }
            else
            {
                lstData = F03T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            }
            grdTWND.RowCount = lstData.Count + 1;
            DataToView();
            nGrdRowIdx = 0;
            // The indexer is [column, row], so with nGrdRowIdx at 0 this is the top-left cell.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);
            // N0 adds group separators and no decimals, so 1234567 shows as "1,234,567" in a
            // comma-grouping culture.
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// Opens CalcForm next to the active control. A CurrencyTextBox or FloatTextBox seeds the
        /// calculator with its value, whose text must parse as a double. A confirmed result is
        /// written back only when the active control is cTxtMoney.
        /// </summary>
        private void OpenCalculator()
        {
            string strResult = string.Empty;
            string strBefore = string.Empty;
            double dblCalcInput = 0;
            bool bChanged = false;
            CalcForm dlg = new CalcForm
            {
                StartPosition = FormStartPosition.Manual,
                Left = Location.X + ActiveControl.Right - 166,
                Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + Location.Y - 188
            };
            if ((this.ActiveControl is CurrencyTextBox) || (this.ActiveControl is FloatTextBox))
            {
                strBefore = this.ActiveControl.Text.ToString();
                dblCalcInput = double.Parse(this.ActiveControl.Text.ToString());
            }
            dlg.strCalcInput = dblCalcInput.ToString();
            dlg.bCheckInput = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                bChanged = true;
                strResult = dlg.strCalcResult;
                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":
                        double dResult = double.Parse(strResult);
                        // The result is truncated toward zero: 12.7 becomes 12 and -12.7 becomes
                        // -12.
                        dResult = dResult > 0 ? Math.Floor(dResult) : Math.Ceiling(dResult);
                        cTxtMoney.Text = string.Format("{0:N0}", dResult);
                        // The 14-character limit counts separators: "12,345,678,901" fits, while
                        // "123,456,789,012" is 15 characters and restores the earlier text.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = strBefore;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Puts the caret at the end of the text. The cast requires the active control to be a
            // TextBox.
            if (bChanged)
            {
                ((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);
                bChanged = false;
            }
        }


        /// <summary>
        /// Opens CalcForm at a fixed offset from btnF8Shift without seeding it. The result goes to
        /// the control named in strLastFocusControl, and a value too long for cTxtMoney becomes "0"
        /// instead of the earlier text.
        /// </summary>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);
            string strResult = string.Empty;
            //电卓程序被调用
            CalcForm dlg = new CalcForm
            {
                StartPosition = FormStartPosition.Manual,
                //确定电卓程序打开的位置   确定点X值
                Left = Location.X + btnF8Shift.Location.X - 50,
                //确定电卓程序打开的位置   确定点Y值
                Top = Location.Y + btnF8Shift.Location.Y + 100
            };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                strResult = dlg.strCalcResult;
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        double dResult = double.Parse(strResult);
                        dResult = dResult > 0 ? Math.Floor(dResult) : Math.Ceiling(dResult);
                        cTxtMoney.Text = string.Format("{0:N0}", dResult);
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }
                        break;
                }
            }
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                // Controls.Find with true also searches nested panels, and [0] requires the stored
                // name to exist.
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
            }
            // The layout is restored to whichever mode the input panel's visibility shows.
            if (pnInputFrame.Visible)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                    pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                    pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
        }

        private void mnu_INITCB20_Click(object sender, EventArgs e)
        {
            OnTWNDF2();
        }

        private void mnu_SAVE_Click(object sender, EventArgs e)
        {
            // The menu goes through the button so that both share one save path.
            btnF12Input.PerformClick();
        }

        private void mnu_CANCEL_Click(object sender, EventArgs e)
        {
            // The flag is set before the click so that the cancel path runs with it already set.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }

        /// <summary>
        /// 3クリックで入力欄の文字全選択
        /// (Tフレーム)摘要TextBox、区分TextBox共通
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Counts clicks across MouseUp events. Each click stops the 500 ms timer; while fewer
            // than three clicks are counted it restarts the timer, and a tick clears the count.
            // The third click therefore selects all only if each click came within 500 ms of the
            // one before.
            _timer.Stop();
            _clicks++;
            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                _clicks = 0;
            }
            if (_clicks < 3)
            {
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick += (s, t) =>
                {
                    _timer.Stop();
                    _clicks = 0;
                };
            }
        }

        /// <summary>
        /// 「Pageup」「PageDown」押下時の挙動
        /// 「Ctrl + ↑」「Ctrl + ↓」押下時の挙動
        /// を上書き
        /// </summary>
        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // A page move is the number of fully visible rows minus one: with 10 rows visible it
            // moves 9. The targets are clamped to row 0 and the last row (the entry row), and a
            // selected row must exist.
            int numOfRowFullDisplay = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height) - 1;
            int downIndex = Math.Min(grdTWND.RowCount - 1, grdTWND.SelectedRows[0].Index + numOfRowFullDisplay);
            int upIndex = Math.Max(0, grdTWND.SelectedRows[0].Index - numOfRowFullDisplay);
            switch (e.KeyCode)
            {
                // PageUp, PageDown and Ctrl+Up/Down all move by the same page step. The grid
                // scrolls only if the target is not fully visible, and then puts it at the top.
                case Keys.PageUp:
                    grdTWND.ClearSelection();
                    SetSelectedRow(upIndex);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    // Suppressing the key stops the grid's own PageUp handling from moving the
                    // selection again.
                    e.SuppressKeyPress = true;
                    break;
                case Keys.PageDown:
                    grdTWND.ClearSelection();
                    SetSelectedRow(downIndex);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Up:
                    // Up and Down without Ctrl fall through to the grid's normal one-row movement.
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(upIndex);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Down:
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(downIndex);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        e.SuppressKeyPress = true;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Button枠線の上書き処理
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // All button borders are drawn by the shared Common.ButtonPaint.
            Common.ButtonPaint(e, (Button)sender);
        }

        protected override void WndProc(ref Message m)
        {
            // Catches a left press in the client area, in the non-client area, or on a child
            // control (reported through WM_PARENTNOTIFY).
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN ||
                m.Msg == WM_PARENTNOTIFY && (IntPtr)m.WParam == (IntPtr)WM_LBUTTONDOWN)
            {
                // The cursor is converted to the sub box's coordinates. Only a click outside the
                // box, while it has focus, returns focus to strLastFocusControl and selects its
                // text. This runs before base.WndProc, so focus moves before the click is handled.
                if (!txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                {
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                    }
                }
            }
            base.WndProc(ref m);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only while txtMaxByteLengthSubTextBox has focus; all other keys go to normal
            // processing.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    case Keys.Tab | Keys.Shift: //→オートコンプリート修正箇所03
                        // Focus goes back to the owning control first, so base Tab handling moves
                        // on from that control and not from the sub box.
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Tab:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Escape:
                    case Keys.Escape | Keys.Shift:
                        // Escape is consumed. The caret goes to the start if
                        // bMaxByteLengthTextBoxIsChange is set, and otherwise the whole text is
                        // selected.
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                        }
                        else
                        {
                            ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                        }
                        return true;
                    case Keys.Return:  //→オートコンプリート修正箇所05
                        // Return is consumed. Focus goes to strLastFocusControl, and the caret is
                        // placed in strFocusBeforeLastFocusControl at the sub box's current caret
                        // position.
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// An accelerator key for a disabled menu item closes the menu; keys for enabled items work
        /// as normal.
        /// </summary>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.I:
                    if (!mnu_INITCB20.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                case Keys.O:
                    if (!mnu_Hoka.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        private void cntxtRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Letters with no item, or with no enabled check (B, F, G, H, N, O, Q, U), leave the
            // menu open.
            switch (e.KeyCode)
            {
                case Keys.A:
                    if (!mnu_ADD.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.B:
                    break;
                case Keys.C:
                    if (!mnu_COPY.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.D:
                    if (!mnu_DELETE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.E:
                    if (!mnu_UPDATE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.F:
                    break;
                case Keys.G:
                    break;
                case Keys.H:
                    break;
                case Keys.I:
                    if (!mnu_INSERT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.M:
                    if (!mnu_MOVE.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.N:
                    break;
                case Keys.O:
                    break;
                case Keys.P:
                    if (!mnu_PRINT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.Q:
                    break;
                case Keys.R:
                    if (!mnu_RESET.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.S:
                    if (!mnu_SORT.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.T:
                    if (!mnu_MINITOTAL.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                case Keys.U:
                    break;
                case Keys.V:
                    if (!mnu_SET.Enabled)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        private void TWND_Move(object sender, EventArgs e)
        {
            // Caps MaximumSize to the working area of the screen the form is now on, so it fits
            // that monitor after a move.
            MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer; the base
            // is always disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
