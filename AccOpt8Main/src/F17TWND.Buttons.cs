using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F17TWND : System.Windows.Forms.Form
    {
        #region ボタン

        //************************************************************
        // 機　能：変更ボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF2Disp_Click(object sender, System.EventArgs e)
        {
            // Captured first, so that ShowFocusedRows at the end receives the row that was current
            // when the button was pressed.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            SortResetCheck();
            // btnF12Input_Click calls UpdateByLineNo only when this holds the edit button's name.
            strLastFocusButton = btnF2Disp.Name;
            // Two grid rows per record, so grid row 5 maps to object 2.
            int nObjIdx = grdTWND.CurrentRow.Index / 2;
            SetCurRowInputData(nObjIdx);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // The grid stays disabled while the input panel is open, so the current row cannot
            // change under the edit.
            grdTWND.Enabled = false;
            InputControls_SizeChange();
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        //************************************************************
        // 機　能：挿入ボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF3Disp_Click(object sender, System.EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF3Disp.Name;
            // Targets the blank pair after the data. With 3 records the grid has 8 rows, so index
            // 6 is object 3, which equals lstData.Count, and btnF12Input_Click then treats the
            // entry as an append.
            nGrdRowIdx = grdTWND.Rows.Count - 2;
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND.ClearSelection();
            // Called directly after ClearSelection so that the selection logic reacts to the newly
            // set current cell.
            grdTWND_SelectionChanged(grdTWND, e);
            grdTWND.Enabled = false;
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            InitInputData();
            SetInputControlTitleFromGridSize();
            CreateInputControl();
            // Read after CurrentCell has moved to the blank pair, so ShowFocusedRows scrolls to
            // the new entry.
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        //************************************************************
        // 機　能：削除ボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF4Disp_Click(object sender, System.EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF4Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nObjIdx = nGrdRowIdx / 2;
            // The blank trailing pair has no record behind it, so nothing is deleted and no prompt
            // is shown.
            if(nObjIdx == lstData.Count)
            {
                return;
            }
            grdTWND.Focus();
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            // Button2 makes No the default answer, so pressing Enter keeps the record.
            DialogResult result = System.Windows.Forms.MessageBox.Show(this, "選択行を削除しますか？",
                                                                       ADX8Dlg.strPROGRNAME,
                                                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                                       MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                DeleteGridData(nObjIdx);
                // The money is read from lstData before RemoveAt. In the reverse order it would
                // subtract the following record's amount, or fail when the last record was
                // removed.
                nTotalMoney -= lstData[nObjIdx].F17T_Money;
                lblTotalMoney.Text = $"{nTotalMoney:N0}";
                lstData.RemoveAt(nObjIdx);
                Common.SetGridBackground(grdTWND, ROWLINENO);
                // If the current row now lies in the blank pair and is not at the top, both cases
                // land on the lower row of the previous record. For example, row 6 becomes 5 and
                // row 7 also becomes 5.
                if (grdTWND.CurrentRow.Index / 2 >= lstData.Count && grdTWND.CurrentRow.Index / 2 != 0)
                {
                    if (grdTWND.CurrentRow.Index % 2 == 0)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    }
                    else
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                    }
                }
            }
            // An empty list leaves only the blank pair, so row 0 is selected.
            if (lstData.Count == 0)
            {
                nGrdRowIdx = 0;
            }
            // This also runs after a No answer, and it restores the row stored in nGrdRowIdx
            // before the prompt.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND_SelectionChanged(grdTWND, null);
        }

        //************************************************************
        // 機　能：コピーボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF5Disp_Click(object sender, System.EventArgs e)
        {
            SortResetCheck();
            // The caption decides the phase. Any caption other than "貼り付け" records the source
            // record, and "貼り付け" pastes it.
            switch (btnF5Disp.Text)
            {
                case "貼り付け":
                    N014Dlg dlgN014 = new N014Dlg();
                    dlgN014.ShowDialog();
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    int nObjIdx;
                    // Only the before and next answers lead to a paste. Any other answer skips it,
                    // but copy mode and the timer are still ended.
                    bool bOkClickFlg = dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT;
                    if (bOkClickFlg)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        nObjIdx = nGrdRowIdx / 2;
                        // The dialog answer is passed on so that the copy lands before or after
                        // the object at nObjIdx.
                        GridPasteDataOfCopyRow(objCopyOrMoveData, nObjIdx, dlgN014.nDialogResult);
                        // When the pasted record's LineNo is 0, every record of this KDATNo and
                        // UtiwakeID is deleted and reinserted in list order as 100, 200, 300 and
                        // so on. Otherwise only the copy is inserted.
                        if (objCopyOrMoveData.F17T_LineNo == 0)
                        {
                            // This is the same List object as lstData, not a copy, so setting
                            // LineNo here changes the entries of lstData itself.
                            List<AccOpt8DAL.F17T> lstResultData = lstData;
                            AccOpt8BLL.F17T_BLL.DeleteData("F17T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int nLndex = 0; nLndex < lstData.Count; nLndex++)
                            {
                                lstResultData[nLndex].F17T_LineNo = (nLndex + 1) * 100;
                                AccOpt8BLL.F17T_BLL.InsertData(lstResultData[nLndex]);
                            }
                            if (ADX8Dlg.nUtiwakeID != 17)
                            {
                                lstData = AccOpt8BLL.F17T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F17T");
                            }
                            else
                            {
                                lstData = AccOpt8BLL.F17T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                        else
                        {
                            AccOpt8BLL.F17T_BLL.InsertData(objCopyOrMoveData);
                            if (ADX8Dlg.nUtiwakeID != 17)
                            {
                                lstData = AccOpt8BLL.F17T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F17T");
                            }
                            else
                            {
                                lstData = AccOpt8BLL.F17T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                    Common.SetGridBackground(grdTWND, ROWLINENO);
                    // The list is reloaded after every paste outcome, including a cancelled
                    // dialog, so lstData matches the stored rows when copy mode ends.
                    if (ADX8Dlg.nUtiwakeID != 17)
                    {
                        lstData = AccOpt8BLL.F17T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F17T");
                    }
                    else
                    {
                        lstData = AccOpt8BLL.F17T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                    }
                    break;
                default:
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    // Stores a reference to the source record and its list index. The paste branch
                    // on the next press uses these.
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx / 2;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();
        }

        //************************************************************
        // 機　能：移動ボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF6Disp_Click(object sender, System.EventArgs e)
        {
            int nObjIdx;
            SortResetCheck();
            if (btnF6Disp.Focused)
            {
                ActiveControl = null;
            }
            switch (btnF6Disp.Text)
            {
                case "貼り付け":
                    N014Dlg dlgN014 = new N014Dlg();
                    dlgN014.ShowDialog();
                    bCopyOrMove = false;
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    bool bOkClickFlg = dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT;
                    if (bOkClickFlg)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        nObjIdx = nGrdRowIdx / 2;
                        // Pasting onto the record's own position changes nothing; only move mode
                        // is ended.
                        if (nObjIdx != nCopyOrMoveRow)
                        {
                            // Order matters here. The money is subtracted, the stored row is
                            // deleted by its line number, and the grid pair and list entry are
                            // removed, all before pasting at nObjIdx, which was computed before
                            // the removal.
                            nTotalMoney -= objCopyOrMoveData.F17T_Money;
                            AccOpt8BLL.F17T_BLL.DeleteByLineNo(objCopyOrMoveData.F17T_KDAT_No, objCopyOrMoveData.F17T_KUIT_UtiwakeID, objCopyOrMoveData.F17T_LineNo);
                            DeleteGridData(nCopyOrMoveRow);
                            lstData.RemoveAt(nCopyOrMoveRow);
                            GridPasteDataOfMoveRow(objCopyOrMoveData, nObjIdx, dlgN014.nDialogResult);
                            // The same renumbering as in copy. DataToView then redraws the grid
                            // from the reloaded list.
                            if (objCopyOrMoveData.F17T_LineNo == 0)
                            {
                                List<AccOpt8DAL.F17T> lstResultData = lstData;
                                AccOpt8BLL.F17T_BLL.DeleteData("F17T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                for (int nLndex = 0; nLndex < lstData.Count; nLndex++)
                                {
                                    lstResultData[nLndex].F17T_LineNo = (nLndex + 1) * 100;
                                    AccOpt8BLL.F17T_BLL.InsertData(lstResultData[nLndex]);
                                }
                                if (ADX8Dlg.nUtiwakeID != 17)
                                {
                                    lstData = AccOpt8BLL.F17T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F17T");
                                }
                                else
                                {
                                    lstData = AccOpt8BLL.F17T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                }
                                DataToView();
                            }
                            else
                            {
                                AccOpt8BLL.F17T_BLL.InsertData(objCopyOrMoveData);
                            }
                            // RecordSeqUpdate runs after both the renumbered path and the
                            // single-insert path.
                            RecordSeqUpdate();
                        }
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                    Common.SetGridBackground(grdTWND, ROWLINENO);
                    break;
                default:
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx / 2;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();
        }

        //************************************************************
        // 機　能：先頭ボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF7Disp_Click(object sender, System.EventArgs e)
        {
            SortResetCheck();
            strLastFocusButton = btnF7Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nObjIdx = nGrdRowIdx / 2;
            grdTWND.Focus();
            // The bar stays masked while the position dialog is open. The default branch below
            // unmasks it when no position is chosen.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N014Dlg dlgN014 = new N014Dlg();
            dlgN014.ShowDialog();
            // Kept for btnF12Input_Click, which picks the GetNewLineNo direction from this value.
            nNewPosIdx = dlgN014.nDialogResult;
            switch (dlgN014.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    InsertGridNewRow(nObjIdx);
                    break;
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    InsertGridNewRow(nObjIdx + 1);
                    // For example, with the cursor on grid row 4 (object 2), the new record
                    // becomes object 3 and the cursor moves to grid row 6.
                    nGrdRowIdx += 2;
                    break;
                default:
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                    return;
            }
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            Common.SetGridBackground(grdTWND, ROWLINENO);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame,
                                grdTWND, lblF1, grbxTotalFrame);

            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            CreateInputControl();
            InitInputData();
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        /// <summary>
        /// Leaving F7 by any route records it as the last button. btnF11Input_Click and
        /// btnF12Input_Click then handle the entry as an insertion.
        /// </summary>
        private void btnF7Disp_Leave(object sender, System.EventArgs e)
        {
            strLastFocusButton = btnF7Disp.Name;
        }
        //************************************************************
        // 機　能：集計ボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF8Disp_Click(object sender, System.EventArgs e)
        {
            SortResetCheck();
            grdTWND.Focus();
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N060Dlg dlg = new N060Dlg();
            dlg.opt8Prt.SetF17TData(lstData);
            dlg.ShowDialog();
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            // After the dialog closes, NullDataMaskMode applies to an empty list. SelectMaskMode
            // applies when the current row is in the blank pair, for example row 6 or higher with
            // 3 records.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        //************************************************************
        // 機　能：印刷ボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF9Disp_Click(object sender, System.EventArgs e)
        {
            SortResetCheck();
            grdTWND.Focus();
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N050Dlg dlg = new N050Dlg();
            dlg.ShowDialog();
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        //************************************************************
        // 機　能：並び順ボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF11Disp_Click(object sender, System.EventArgs e)
        {
            int nIndex = 0;
            int nStmt = 0;
            bool bMoneySort = false;
            // bSorting stays true for the whole handler and is reset on both early returns and at
            // the common exit.
            bSorting = true;
            int nLanCheckResult = 0;
            grdTWND.Focus();
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            // The caption tracks the sort state and toggles between "並べ替え" and "元に戻す".
            if (btnF11Disp.Text != "元に戻す")
            {
                // nUtiwakeID counts from 1, so subtracting one gives the lstKUIT index.
                nIndex = ADX8Dlg.nUtiwakeID - 1;
                N040Dlg dlg = new N040Dlg(ADX8Dlg.lstKUIT[nIndex].KUIT_EditID);
                dlg.ShowDialog();
                if (dlg.dlgResult == System.Windows.Forms.DialogResult.OK)
                {
                    nStmt = ADX8Dlg.lstKUIT[nIndex].KUIT_STMT_No;
                    bMoneySort = ADX8Dlg.lstKUIT[nIndex].KUIT_MoneySort;
                    // When the KUIT entry has STMT_No 0 and MoneySort false, nothing is reloaded
                    // and the caption is left as it was.
                    if (nStmt == 0 && bMoneySort == false)
                    {
                        SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                        bSorting = false;
                        return;
                    }
                    // After the reload the cursor jumps to the first cell and the grid scrolls to
                    // the top.
                    TWND_ReLoad();
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                // Yes reloads through TWND_FormLoading and restores the caption. Retry repeats the
                // password-and-sort path. Any other answer runs the LAN check below.
                N041Dlg dlg = new N041Dlg();
                dlg.ShowDialog();

                if (dlg.dlgResult == System.Windows.Forms.DialogResult.Yes)
                {
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                else if (dlg.dlgResult == System.Windows.Forms.DialogResult.Retry)
                {
                    nIndex = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg dlgPassword = new N040Dlg(ADX8Dlg.lstKUIT[nIndex].KUIT_EditID);
                    dlgPassword.ShowDialog();
                    if (dlgPassword.dlgResult == System.Windows.Forms.DialogResult.OK)
                    {
                        nStmt = ADX8Dlg.lstKUIT[nIndex].KUIT_STMT_No;
                        bMoneySort = ADX8Dlg.lstKUIT[nIndex].KUIT_MoneySort;
                        if (nStmt == 0 && bMoneySort == false)
                        {
                            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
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
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
                    nLanCheckResult = Common.LANCompeteCheck();
                    // A result of -2 or -5 each shows its own error number, reloads, and closes
                    // the form. Any other result keeps the current order and only resets the
                    // caption.
                    if (nLanCheckResult == -2)
                    {
                        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else if(nLanCheckResult == -5)
                    {
                        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else
                    {
                        SortResetCheck();
                        btnF11Disp.Text = "並べ替え";
                        // If the current row lies past the data, the cursor goes back to row 0
                        // before scrolling.
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            nGrdRowIdx = 0;
                            grdTWND.CurrentCell = grdTWND[0, 0];
                        }
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }
            }
            // The common exit, reached whenever neither early return was taken.
            bSorting = false;
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        //************************************************************
        // 機　能：閉じるボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF12Disp_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        //************************************************************
        // 機　能：拡張再計算（必要な人だけ使って）
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF5Shift_Click(object sender, System.EventArgs e)
        {
            // The total is zeroed and the list cleared before the reload. The label is set from
            // nTotalMoney only after DataToView has run.
            nTotalMoney = 0;
            lstData.Clear();
            if (ADX8Dlg.nUtiwakeID != 17)
            {
                lstData = AccOpt8BLL.F17T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F17T");
            }
            else
            {
                lstData = AccOpt8BLL.F17T_BLL.GetData(ADX8Dlg.nKDATNo, 17);
            }
            // Two rows per record plus the blank pair, so 4 records give 10 grid rows.
            grdTWND.RowCount = (lstData.Count + 1) * 2;
            DataToView();
            nGrdRowIdx = 0;
            grdTWND.ClearSelection();
            // The indexer takes the column first and the row second. With nGrdRowIdx at 0 both
            // point to the top-left cell.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);
            Common.SetGridBackground(grdTWND, ROWLINENO);
            lblTotalMoney.Text = $"{nTotalMoney:N0}";
        }

        /// <summary>
        /// Opens the calculator beside the active control, seeded with that control's numeric
        /// value, and writes an accepted result back into cTxtMoney when that control is active.
        /// </summary>
        private void OpenCalculator()
        {
            string strCalcInput = string.Empty;
            string txt = string.Empty;
            double dCmbMoney = 0;
            bool bFlag = false;
            global::Common.Calculator.CalcForm frmCalculator = new global::Common.Calculator.CalcForm()
            {
                StartPosition = FormStartPosition.Manual,
                Left = this.Location.X + this.ActiveControl.Right - 166,
                Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + this.Location.Y - 192
            };

            // Only CurrencyTextBox and FloatTextBox values seed the calculator; any other control
            // starts it at 0. txt keeps the old text so it can be restored.
            if (this.ActiveControl is CurrencyTextBox || this.ActiveControl is FloatTextBox)
            {
                txt = this.ActiveControl.Text.ToString();
                dCmbMoney = double.Parse(this.ActiveControl.Text.ToString());
            }
            frmCalculator.strCalcInput = dCmbMoney.ToString();
            frmCalculator.bCheckInput = true;
            if (frmCalculator.ShowDialog() == DialogResult.OK)
            {
                bFlag = true;
                strCalcInput = frmCalculator.strCalcResult;
                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":
                        double dMony = double.Parse(strCalcInput);
                        // Truncates toward zero, so 12.7 becomes 12 and -12.7 becomes -12.
                        if(dMony > 0)
                        {
                            dMony = Math.Floor(dMony);
                        }
                        else
                        {
                            dMony = Math.Ceiling(dMony);
                        }
                        cTxtMoney.Text = $"{dMony:N0}";
                        // A formatted result longer than 14 characters is rejected and the
                        // previous text put back. For example, 1234567890123 formats as
                        // "1,234,567,890,123", which is 17 characters.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = txt;
                        }
                        break;
                    default:
                        break;
                }
            }
            if (bFlag)
            {
                ((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);
                bFlag = false;
            }
        }

        //************************************************************
        // 機　能：電卓（ショートカット）
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF8Shift_Click(object sender, System.EventArgs e)
        {
            // The shift bar stays masked while the calculator is open and is replaced by the mode
            // switch at the end.
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);
            string txt = string.Empty;
            global::Common.Calculator.CalcForm frmCalculator = new global::Common.Calculator.CalcForm()
            {
                StartPosition = FormStartPosition.Manual,
                Location = new Point(this.Location.X + btnF8Shift.Location.X - 50, this.Location.Y + btnF8Shift.Location.Y + 50)
            };
            if (frmCalculator.ShowDialog() == DialogResult.OK)
            {
                txt = frmCalculator.strCalcResult;
                // The target is chosen by the name in strLastFocusControl rather than by
                // ActiveControl.
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        double dMony = double.Parse(txt);
                        if (dMony > 0)
                        {
                            dMony = Math.Floor(dMony);
                        }
                        else
                        {
                            dMony = Math.Ceiling(dMony);
                        }
                        cTxtMoney.Text = $"{dMony:N0}";
                        if (cTxtMoney.Text.Length > 14)
                        {
                            // Unlike OpenCalculator, an over-long result here becomes "0" instead
                            // of restoring the old text.
                            cTxtMoney.Text = "0";
                        }
                        break;
                    default:
                        break;
                }
            }
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                // Searches nested controls and focuses the first match. A name with no match would
                // make the [0] index fail.
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
            }
            // Restores input or display layout depending on whether the input panel is showing.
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

        #region 明細入力中確定ボタン列


        private void btnF1Input_Click(object sender, System.EventArgs e)
        {
            // If one of these input-bar buttons holds focus, focus moves to Combo0 before the help
            // file opens.
            if (this.btnF1Input.Focused || this.btnF2Input.Focused || this.btnF3Input.Focused || this.btnF11Input.Focused || this.btnF12Input.Focused)
            {
                this.Combo0.Focus();

            }
            Common.LoadHelpFile(this, "N\\N010-17Dlg.htm");
        }
        //************************************************************
        // 機　能：更新ボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF2Input_Click(object sender, System.EventArgs e)
        {
            string strItemName = Combo0.Name;
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            btnF2Input.Enabled = false;
            // Acts only when Combo0 was the last focused field, editing its item list through N020
            // with the current text.
            if (strLastFocusControl == strItemName)
            {
                strCurrentCbxKindData = Combo0.Text;
                if (bR60301Format)
                {
                    Common.ShowN020Dialog(ref this.Combo0, this.nCbxKindID, true, "地代・家賃の区分", strCurrentCbxKindData, 16);
                }
                else
                {
                    Common.ShowN020Dialog(ref this.Combo0, this.nCbxKindID, true, "地代・家賃の区分", strCurrentCbxKindData, 16);
                }
            }
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        //************************************************************
        // 機　能：中断ボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：変更or挿入後表示モードに戻る
        //************************************************************
        private void btnF11Input_Click(object sender, System.EventArgs e)
        {
            // Only an entry started from F7 has a placeholder grid pair added by InsertGridNewRow,
            // so only then is a grid pair removed. Edits return to display mode without touching
            // the rows.
            if (strLastFocusButton == btnF7Disp.Name)
            {
                DeleteGridData(nGrdRowIdx / 2);
                // Same adjustment as in delete: a cursor left in the blank pair moves to the lower
                // row of the previous record.
                if (grdTWND.CurrentRow.Index / 2 >= lstData.Count)
                {
                    if (grdTWND.CurrentRow.Index % 2 == 0)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    }
                    else
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    }

                }
            }
            Common.SetGridBackground(grdTWND, ROWLINENO);
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                               pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // Cleared so that a later commit or cancel is not mistaken for an insertion or an
            // edit.
            strLastFocusButton = string.Empty;
        }

        //************************************************************
        // 機　能：入力ボタンの処理
        // 引　数：
        // 戻　値：
        // 備　考：
        //************************************************************
        private void btnF12Input_Click(object sender, System.EventArgs e)
        {
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nObjIdx = nGrdRowIdx / 2;

            AccOpt8DAL.F17T objInsertF17T = null;
            // Choosing Combo0's last item shows a message and then opens N020 with the false flag.
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show(this, "コンボボックスに新規項目を設定してください。",
                                                                           ADX8Dlg.strPROGRNAME,
                                                                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (result == System.Windows.Forms.DialogResult.OK || result == System.Windows.Forms.DialogResult.Cancel)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref this.Combo0, this.nCbxKindID, false, "地代・家賃の区分", strCurrentCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref this.Combo0, this.nCbxKindID, false, "地代・家賃の区分", strCurrentCbxKindData, 16);
                    }
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                // If Combo0 still holds focus afterwards, the screen stays in input mode and
                // nothing is saved.
                if (Combo0.Focused)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                        pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    return;
                }
            }
            if (!CheckInputData())
            {
                return;
            }
            objInsertF17T = GetTInputData();
            // The blank trailing pair is an append, so GetNewLineNo gets 0 as its direction.
            if (nGrdRowIdx / 2 == lstData.Count)
            {
                objInsertF17T.F17T_LineNo = GetNewLineNo(0, nGrdRowIdx / 2);
            }
            else
            {
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    // nNewPosIdx 0 (before) asks GetNewLineNo with -1, and 1 (next) asks with 1.
                    if (nNewPosIdx == 0)
                    {
                        objInsertF17T.F17T_LineNo = GetNewLineNo(-1, nObjIdx);
                    }
                    if (nNewPosIdx == 1)
                    {
                        objInsertF17T.F17T_LineNo = GetNewLineNo(1, nObjIdx);
                    }
                    // LineNo is forced to 0, and the record placed in lstData at nObjIdx, when it
                    // equals the previous record's number (unless at the top), equals the current
                    // record's number, or is already 0.
                    if (!((nObjIdx == 0 || objInsertF17T.F17T_LineNo != lstData[nObjIdx - 1].F17T_LineNo)
                        && objInsertF17T.F17T_LineNo != lstData[nObjIdx].F17T_LineNo)
                        || objInsertF17T.F17T_LineNo == 0) 
                    {
                        objInsertF17T.F17T_LineNo = 0;
                        lstData.Insert(nObjIdx, objInsertF17T);
                    }
                    // An alias of lstData, so the renumbering loop edits the same entries.
                    List<AccOpt8DAL.F17T> lstResultF17T = lstData;
                    // Renumbers when the new number is 0, when the entry at nObjIdx shares a line
                    // number with a neighbour, or when it is 1 at the top. All records are then
                    // rewritten, so five records become 100 to 500.
                    if ((nObjIdx + 1 < lstData.Count && lstResultF17T[nObjIdx].F17T_LineNo == lstResultF17T[nObjIdx + 1].F17T_LineNo)
                        || (nObjIdx == 0 && lstResultF17T[nObjIdx].F17T_LineNo == 1)
                        || (nObjIdx != 0 && lstResultF17T[nObjIdx].F17T_LineNo == lstResultF17T[nObjIdx - 1].F17T_LineNo)
                        || objInsertF17T.F17T_LineNo == 0)
                    {
                        if (objInsertF17T.F17T_LineNo != 0)
                        {
                            lstData.Insert(nObjIdx, objInsertF17T);
                        }
                        AccOpt8BLL.F17T_BLL.DeleteData("F17T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        for (int nIndex = 0; nIndex < lstResultF17T.Count; nIndex++)
                        {
                            lstResultF17T[nIndex].F17T_LineNo = (nIndex + 1) * 100;
                            AccOpt8BLL.F17T_BLL.InsertData(lstResultF17T[nIndex]);
                        }
                        if (ADX8Dlg.nUtiwakeID != 17)
                        {
                            lstData = AccOpt8BLL.F17T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F17T");
                        }
                        else
                        {
                            lstData = AccOpt8BLL.F17T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else
                    {
                        // Otherwise only the new record is inserted, keeping the other line
                        // numbers.
                        AccOpt8BLL.F17T_BLL.InsertData(objInsertF17T);
                    }
                    AddGrdNewRowData(objInsertF17T, nObjIdx);
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                       pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    grdTWND.ClearSelection();
                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, ROWLINENO);
                    // The insertion path ends here and does not reach the append and edit handling
                    // below.
                    return;
                }
                else
                {
                    // An edit keeps its existing line number, so UpdateByLineNo targets the same
                    // stored row.
                    objInsertF17T.F17T_LineNo = lstData[nGrdRowIdx / 2].F17T_LineNo;
                }
            }
            // Appending from the blank pair inserts the record and adds its grid rows.
            if (nObjIdx == lstData.Count)
            {
                AccOpt8BLL.F17T_BLL.InsertData(objInsertF17T);
                AddGrdNewRowData(objInsertF17T, nObjIdx);
                if (strLastFocusButton != btnF7Disp.Name)
                {
                    // Together these add three to nGrdRowIdx (for example 6 becomes 9) and move
                    // nObjIdx to the next object, where a fresh blank entry is opened so input can
                    // continue.
                    nGrdRowIdx++;
                    nGrdRowIdx += 2;
                    nObjIdx++;
                    InsertGridNewRow(nObjIdx);
                    InitInputData();
                }
                else
                {
                    // An append that came from F7 returns to display mode instead of opening
                    // another entry.
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift,
                                       pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            else
            {
                // Only entries started with the edit button are updated. Other non-append cases
                // make no change.
                if (strLastFocusButton == btnF2Disp.Name)
                {
                    AccOpt8BLL.F17T_BLL.UpdateByLineNo(objInsertF17T);
                    UpdateGridCurRowData(objInsertF17T);
                }
            }
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, ROWLINENO);
            // Set after the redraw so the cursor lands on the row computed above.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            InputControls_SizeChange();
        }

        #endregion
        #endregion
    }
}
