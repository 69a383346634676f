/*
 * Handles the function-key buttons, context menus and keyboard and mouse routing for the form
 * whose grid grdTWND shows the F20T records held in lstData, plus one trailing blank row at index
 * lstData.Count. Display-mode buttons mask the function bar, open a modal dialog, then restore a
 * mask chosen from whether the list is empty or the current row is that blank row. The insert
 * button records itself in strLastFocusButton, the chosen position in nNewPosIdx and a pending row
 * in bInsertRow; the input-mode cancel and commit handlers read that state to undo the row or pick
 * a line number. On commit, a line number that collides with a neighbour makes the whole set be
 * deleted and rewritten through F20T_BLL as 100, 200, 300 and so on. WndProc and ProcessCmdKey
 * send focus from txtMaxByteLengthSubTextBox back to the control named in strLastFocusControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using Common.Calculator;

namespace AccOpt8Main
{
    public partial class F20TWND : Form
    {
        #region --- Button ---
        #region Display Mode
        /// <summary>
        /// F7　挿入ボタンクリックイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            // btnF12Input_Click compares strLastFocusButton with this name to take its insert
            // branch, which picks the new line number from nNewPosIdx.
            strLastFocusButton = btnF7Disp.Name;

            // 選択データのカレント行を格納
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            // nRow keeps the row the insert was started from, because the after-row case moves
            // nGrdRowIdx on to the new row.
            int nRow = nGrdRowIdx;

            // The bar stays masked while the position dialog is open. A cancelled dialog unmasks
            // it in the default case, and a chosen position switches the form to input mode.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            N014Dlg posDlg = new N014Dlg();
            posDlg.ShowDialog();
            // btnF12Input_Click compares this value with 0 and 1 to ask GetNewLineNo for a number
            // before or after the current row.
            nNewPosIdx = posDlg.nDialogResult;

            // With current row 3, inserting before puts the blank input row at 3 and leaves
            // nGrdRowIdx at 3. Inserting after puts it at 4 and moves nGrdRowIdx to 4. Any other
            // result leaves the grid unchanged.
            switch (posDlg.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:
                    {
                        InsertGridNewRow(nRow);
                        break;
                    }
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:
                    {
                        InsertGridNewRow(nRow + 1);
                        nGrdRowIdx++;
                        break;
                    }
                default:
                    {
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        return;
                    }
            }

            Common.SetGridBackground(grdTWND, 1);
            // The form enters input mode only once the new row is in the grid, so the input panel
            // edits that row.
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            grdTWND.ClearSelection();

            // The selection-changed handler is called directly so that its updates run against the
            // new current row before the input controls are built.
            grdTWND_SelectionChanged(grdTWND, e);

            CreateGrdInputControls();
            InitInputData();

            // bInsertRow tells btnF11Input_Click to remove the row at nGrdRowIdx if input is
            // cancelled. btnF12Input_Click clears it after a save.
            bInsertRow = true;
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }

        /// <summary>
        /// F7　挿入ボタンフォーカス変化
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void BtnF7Disp_Leave(object sender, EventArgs e)
        {
            // Leaving the insert button also records its name, so strLastFocusButton still names
            // it after focus moves into the input controls.
            strLastFocusButton = btnF7Disp.Name;
        }

        /// <summary>
        /// F8 印刷ボタン
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            N060Dlg printDlg = new N060Dlg();
            // The print dialog is given the whole in-memory list, not a reload from storage.
            printDlg.opt8Prt.SetF20TData(lstData);
            printDlg.ShowDialog();

            // After the dialog the bar is first fully unmasked and then narrowed. An empty list
            // gets NullDataMaskMode, and a current row on the trailing blank row (index equal to
            // lstData.Count) gets SelectMaskMode.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                if (grdTWND.CurrentRow.Index == lstData.Count)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                }
            }
        }

        /// <summary>
        /// F9　スキャンボタンイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            SortResetCheck();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N050Dlg dlgN050 = new N050Dlg();
            dlgN050.ShowDialog();
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            // As after printing, a current row on the trailing blank row gets the narrower
            // SelectMaskMode.
            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// F11　文字表示（禁則表示）ボタンクリックイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int nCurRow = 0;
            // bSorting stays true while the sort dialogs and reloads run. It is cleared at the end
            // and on the first early return.
            bSorting = true;

            // nSTMTNo and bMoneySort are read back from the settings entry after the sort dialog.
            // When both are unset there is nothing to sort.
            int nSTMTNo = 0;
            bool bMoneySort = false;
            // 1.12.06 ADD レイアウトＦ１２の修正
            int rs = 0;

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            // The button caption holds the sort state. Any caption other than 元に戻す means the list
            // is unsorted, so the sort-settings dialog opens. With 元に戻す the N041Dlg choice dialog
            // opens instead.
            if (btnF11Disp.Text != "元に戻す")
            {
                // nUtiwakeID is one-based and lstKUIT is zero-based. For example, nUtiwakeID 20
                // reads lstKUIT[19].
                nCurRow = ADX8Dlg.nUtiwakeID - 1;
                N040Dlg dlg = new N040Dlg(ADX8Dlg.lstKUIT[nCurRow].KUIT_EditID);
                dlg.ShowDialog();

                if (dlg.dlgResult == DialogResult.OK)
                {
                    nSTMTNo = ADX8Dlg.lstKUIT[nCurRow].KUIT_STMT_No;
                    bMoneySort = ADX8Dlg.lstKUIT[nCurRow].KUIT_MoneySort;
                    // With neither a statement number nor money sort set, the method restores the
                    // mask and returns without reloading and without changing the caption.
                    if (nSTMTNo == 0 && bMoneySort == false)
                    {
                        bSorting = false;
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                        return;
                    }
                    // After the sorted reload the view jumps to the first row, and the caption
                    // becomes 元に戻す so the next click takes the restore branch.
                    TWND_ReLoad();
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                N041Dlg dlg = new N041Dlg();

                dlg.ShowDialog();

                // Yes reloads the form in its stored order and sets the caption back to 並べ替え.
                // Retry reopens the sort settings, and any other answer runs the competition check
                // before dropping the sort.
                if (dlg.dlgResult == DialogResult.Yes)
                {

                    TWND_FormLoading(null, null);

                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                else if (dlg.dlgResult == DialogResult.Retry)
                {
                    btnF11Disp.Text = "元に戻す";

                    // This repeats the first sort path with the caption already set to 元に戻す, so a
                    // sort that ends up empty leaves it in place.
                    nCurRow = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg ndlg = new N040Dlg(ADX8Dlg.lstKUIT[nCurRow].KUIT_EditID);

                    ndlg.ShowDialog();
                    if (ndlg.dlgResult == DialogResult.OK)
                    {
                        nSTMTNo = ADX8Dlg.lstKUIT[nCurRow].KUIT_STMT_No;
                        bMoneySort = ADX8Dlg.lstKUIT[nCurRow].KUIT_MoneySort;

                        if (nSTMTNo == 0 && bMoneySort == false)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index == lstData.Count)
                            {
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                            }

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
                    //1.12.06 ADD レイアウトＦ１２の修正
                    //LANメモリ確認
                    Common.NowPackageType(lstData.Count,ADX8Dlg.nUtiwakeID);
                    // A result of -2 or -5 shows error 801 or 814, reloads and closes the form.
                    // Any other result drops the sort state and keeps the form open.
                    rs = Common.LANCompeteCheck();
                    if(rs == -2)
                    {
                        Common.ErrMessage(801,ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else if (rs == -5)
                    {
                        Common.ErrMessage(814,ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else
                    {
                        SortResetCheck();

                        btnF11Disp.Text = "並べ替え";
                        // If the current row is the trailing blank row, the current cell moves to
                        // row 0 and nGrdRowIdx is reset, so the scroll below targets row 0.
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                        {
                            grdTWND.CurrentCell = grdTWND[0, 0];
                            nGrdRowIdx = 0;
                        }

                        //スクロールすると下付近までスクロールされない部分の修正
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }
            }
            bSorting = false;
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            // This final restore runs for every branch that reaches the end. It uses the same
            // empty-row rule as the other display-mode buttons.
            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// F12　画面閉じるボタンイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region Input Mode
        /// <summary>
        /// F1 ヘルプボタンイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            // When one of the input-mode function buttons holds focus, as after a mouse click,
            // focus returns to Combo0 before the help page opens.
            if (btnF1Input.Focused || btnF2Input.Focused || btnF3Input.Focused || btnF11Input.Focused || btnF12Input.Focused)
            {
                // 最後に使用されていたコントロールをフォーカス
                Combo0.Focus();
            }
            Common.LoadHelpFile(this, @"N\N010-20Dlg.htm");
        }

        /// <summary>
        /// F2　コードボタンイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            string strGrdColName;
            // The code dialog only opens when Combo0 was the last focused input. It receives
            // Combo0's current text, which is also kept in strCurrentCbxKindData for later use by
            // the commit handler.
            strGrdColName = Combo0.Name;

            // The bar is masked and F2 disabled while the lookup dialog is open, then
            // InputUnMaskMode is applied afterwards.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            btnF2Input.Enabled = false;
            if (strLastFocusControl == strGrdColName)
            {
                strCurrentCbxKindData = Combo0.Text;

                if (bR60301Format)
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "科目", strCurrentCbxKindData, 16);
                }
            }
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        /// <summary>
        /// F3　計算機ボタンイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF3Input_Click(object sender, EventArgs e)
        {
            // PtbxのTextChanged Eventを発生
            PtbxHoka_Change();
            // Focus goes back to whichever input was focused last. imText3 is considered only in
            // the R60301 format.
            if (strLastFocusControl == Combo0.Name)
            {
                Combo0.Focus();
            }
            else if (strLastFocusControl == cTxtMoney.Name)
            {
                cTxtMoney.Focus();
            }
            else if (strLastFocusControl == imText1.Name)
            {
                imText1.Focus();
            }
            else if (strLastFocusControl == imText2.Name)
            {
                imText2.Focus();
            }
            else if (strLastFocusControl == imText0.Name)
            {
                imText0.Focus();
            }
            else if (bR60301Format && strLastFocusControl == imText3.Name)
            {
                imText3.Focus();
            }
        }

        /// <summary>
        /// F11　入力中断ボタンイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            // Cancelling an insert removes the pending row at nGrdRowIdx and selects the same
            // index, which is now the row after it.
            if (bInsertRow)
            {
                //挿入を実行して入力を中止 新規行を削除
                grdTWND.Rows.RemoveAt(nGrdRowIdx);

                Common.SetGridBackground(grdTWND, 1);
                bInsertRow = false;

                grdTWND.ClearSelection();
                SetSelectedRow(nGrdRowIdx);
                // If that index is the trailing blank row, selection steps back one. For example,
                // with 5 records a cancelled row at index 5 leaves the blank row there, so
                // nGrdRowIdx becomes 4.
                if (grdTWND.CurrentRow.Index == lstData.Count)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }

            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            // After returning to display mode, an empty list masks every function that needs a
            // record.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
        }

        /// <summary>
        /// F12　入力終了ボタンイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            F20T tInput = null;
            // The last item of Combo0 asks for a new entry. Saving with it selected shows a
            // message and reopens the lookup dialog, this time with the flag false. If a combo box
            // still has focus afterwards, the save stops.
            if (Combo0.SelectedIndex == (Combo0.Items.Count - 1))
            {
                DialogResult dlgResult = MessageBox.Show(this,
                "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Cancel)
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
                if (ActiveControl is ComboBox)
                {
                    Combo0.Focus();
                    return;
                }
            }
            // Nothing is stored when validation fails, and the form stays in input mode.
            if (!CheckInputData())
            {
                return;
            }

            nGrdRowIdx = grdTWND.CurrentRow.Index;
            tInput = GetTInputData();

            // A current row equal to lstData.Count is the trailing blank row, so the record is
            // appended and GetNewLineNo is called with direction 0.
            if (nGrdRowIdx == lstData.Count)//挿入ボタン処理 入力画面で最終行選択中
            {
                //挿入処理
                tInput.F20T_LineNo = GetNewLineNo(0, nGrdRowIdx);
            }
            else
            {
                // The insert branch is taken only when the insert button was the last one used.
                // Direction -1 asks for a number before the current row and direction 1 for one
                // after it.
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    if (nNewPosIdx == 0)
                    {
                        tInput.F20T_LineNo = GetNewLineNo(-1, grdTWND.CurrentRow.Index);
                    }
                    if (nNewPosIdx == 1)
                    {
                        tInput.F20T_LineNo = GetNewLineNo(1, grdTWND.CurrentRow.Index);
                    }

                    // A new number is unusable if it is 0, equals the current row's number, or
                    // equals the number of the row above when there is one. It is then set to 0
                    // and the record is put straight into lstData at nGrdRowIdx. For example,
                    // between rows numbered 100 and 200, a returned 100 becomes 0.
                    if (!((nGrdRowIdx == 0 || tInput.F20T_LineNo != lstData[nGrdRowIdx - 1].F20T_LineNo) && (tInput.F20T_LineNo != lstData[nGrdRowIdx].F20T_LineNo)) || (tInput.F20T_LineNo == 0))
                    {
                        tInput.F20T_LineNo = 0;
                        lstData.Insert(nGrdRowIdx, tInput);
                    }

                    // oldData refers to the same list as lstData, so the insert into lstData is
                    // already visible through oldData when it is renumbered.
                    List<F20T> oldData = lstData;
                    // Renumbering is needed when the row at nGrdRowIdx shares its number with a
                    // neighbour, when the first row is numbered 1, or when the number was zeroed
                    // above. In that case every stored record is deleted and rewritten as 100,
                    // 200, 300 and so on. Three records plus one inserted at index 1 become 100 to
                    // 400, and the new record gets 200.
                    if ((nGrdRowIdx + 1 < lstData.Count && oldData[nGrdRowIdx].F20T_LineNo == oldData[nGrdRowIdx + 1].F20T_LineNo) || (nGrdRowIdx == 0 && oldData[nGrdRowIdx].F20T_LineNo == 1) || (nGrdRowIdx != 0 && oldData[nGrdRowIdx].F20T_LineNo == oldData[nGrdRowIdx - 1].F20T_LineNo) || (tInput.F20T_LineNo == 0))
                    {
                        // A zeroed number means the record was already inserted above. Inserting
                        // it again here would duplicate it.
                        if (tInput.F20T_LineNo != 0)
                        {
                            lstData.Insert(nGrdRowIdx, tInput);
                        }
                        F20T_BLL.DeleteData("F20T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        for (int zA = 0; zA < oldData.Count; zA++)
                        {
                            oldData[zA].F20T_LineNo = (zA + 1) * 100;
                            F20T_BLL.InsertData(oldData[zA]);
                        }

                        // Utiwake 20 is read with GetData, and every other id reads the F20T table
                        // by name. The same split is used by the F5 shift button.
                        if (ADX8Dlg.nUtiwakeID == 20)
                        {
                            lstData = F20T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                        else
                        {
                            lstData = F20T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F20T");
                        }
                    }
                    else
                    {
                        // When the number fits between its neighbours, only the new record is
                        // written and the others keep their numbers.
                        F20T_BLL.InsertData(tInput);
                    }

                    // The insert path shows the new row, returns to display mode and exits here,
                    // skipping the append and update steps below.
                    AddGrdNewRow(tInput, nGrdRowIdx);
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    grdTWND.ClearSelection();

                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, 1);
                    return;
                }
                else
                {
                    // An edited row keeps its stored line number, because UpdateByLineNo uses that
                    // number to find the record.
                    tInput.F20T_LineNo = lstData[nGrdRowIdx].F20T_LineNo;
                }
            }


            //挿入処理 索引性の為
            if (nGrdRowIdx == lstData.Count)
            {
                //更新処理
                F20T_BLL.InsertData(tInput);

                // The appended record replaces the blank row. Unless the insert button started
                // input, the next index gets a fresh blank row and cleared inputs for continued
                // entry.
                AddGrdNewRow(tInput, nGrdRowIdx);

                if (strLastFocusButton != btnF7Disp.Name)
                {
                    // カレント行を更新
                    nGrdRowIdx++;
                    InsertGridNewRow(nGrdRowIdx);
                    InitInputData();
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            else
            {
                // An existing row is written back only when the last display button was the edit
                // button F2. In that case the grid row is refreshed from the saved values.
                if (strLastFocusButton == btnF2Disp.Name)
                {
                    F20T_BLL.UpdateByLineNo(tInput);
                    UpdateCurRowData(tInput);
                }
            }

            if (bInsertRow)
            {
                bInsertRow = false;
            }

            grdTWND.ClearSelection();

            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, 1);

            // The shared tail clears the pending-insert flag, refreshes the selection-dependent
            // state and grid colours, and resizes the input controls.
            InputControls_SizeChange();
        }

        #endregion
        #region Shift Mode
        /// <summary>
        /// Ｆ５　選択ボタン
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            // The total and the list are cleared first, then reloaded from storage so the grid
            // shows exactly what is stored.
            grdTWND.ClearSelection();
            nTotalValue = 0;
            lstData.Clear();

            // F20_BLL.GetDataByMoney_Ovver_Zero(値引き)をF20T_BLL.GetDataByTableName変換指せ、検索
            // 1.11.03 MOD 使用していないモジュールの修正
            if (ADX8Dlg.nUtiwakeID == 20)
            {
                lstData = F20T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            }
            else
            {
                lstData = F20T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F20T");
            }

            // One row more than the record count leaves the trailing blank row that the other
            // handlers test for with index equal to lstData.Count.
            grdTWND.RowCount = lstData.Count + 1;

            DataToView();
            nGrdRowIdx = 0;

            // The indexer takes column first and row second, so this sets the cell in column 0 of
            // row 0.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);
            // The label shows nTotalValue with thousands grouping once DataToView has run.
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// 計算機を開く
        /// </summary>
        private void OpenCalculator()
        {
            // The calculator opens next to the active control and starts from its value when that
            // control is a currency or float box. Otherwise it starts from 0.
            string strCalcResult = string.Empty;
            string currentInputControlData = string.Empty;
            double dInput = 0;
            bool bTextSelected = false;

            // 計算機処理
            CalcForm cForm = new CalcForm();
            // With a manual start position, the form is placed at the given Left and Top, which
            // are offset from this form's location.
            cForm.StartPosition = FormStartPosition.Manual;
            cForm.Left = Location.X + ActiveControl.Right - 166;
            cForm.Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + Location.Y - 188;
            if (ActiveControl is CurrencyTextBox || ActiveControl is FloatTextBox)
            {
                currentInputControlData = ActiveControl.Text.ToString();
                dInput = Double.Parse(ActiveControl.Text.ToString());
            }

            cForm.strCalcInput = dInput.ToString();
            cForm.bCheckInput = true;

            if (cForm.ShowDialog() == DialogResult.OK)
            {
                bTextSelected = true;
                strCalcResult = cForm.strCalcResult;
                switch (ActiveControl.Name)
                {
                    case "cTxtMoney":
                        // The result is truncated toward zero: Floor for positive values and
                        // Ceiling for the rest. For example, 1234.9 becomes 1,234 and -1234.9
                        // becomes -1234.
                        double dTemp = Double.Parse(strCalcResult);
                        if (dTemp > 0)
                        {
                            dTemp = Math.Floor(dTemp * 1.0);
                        }
                        else
                        {
                            dTemp = Math.Ceiling(dTemp * 1.0);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dTemp);
                        // A formatted value longer than 14 characters is rejected and the previous
                        // text is restored. With comma grouping, 99,999,999,999 fits and
                        // 100,000,000,000 does not.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = currentInputControlData;
                        }
                        break;
                }
            }
            // After an accepted result the caret moves to the end of the active text box instead
            // of leaving the text selected.
            if (bTextSelected)
            {
                ((TextBox)ActiveControl).Select(((TextBox)ActiveControl).Text.Length, 0);
                bTextSelected = false;
            }
        }

        /// <summary>
        /// Ｆ８　計算機ボタン
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            // The shift-bar calculator uses strLastFocusControl instead of ActiveControl, because
            // the F8 button has focus when it is clicked.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);

            string strCalcResult = string.Empty;

            // 計算機処理
            CalcForm cForm = new CalcForm();
            cForm.StartPosition = FormStartPosition.Manual;
            // The calculator is placed relative to this form's location plus the F8 button's
            // position.
            cForm.Location = new Point(Location.X + btnF8Shift.Location.X - 50, Location.Y + btnF8Shift.Location.Y + 100);

            if (cForm.ShowDialog() == DialogResult.OK)
            {
                strCalcResult = cForm.strCalcResult;
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        double dTemp = Double.Parse(strCalcResult);
                        if (dTemp > 0)
                        {
                            dTemp = Math.Floor(dTemp * 1.0);
                        }
                        else
                        {
                            dTemp = Math.Ceiling(dTemp * 1.0);
                        }
                        cTxtMoney.Text = String.Format("{0:N0}", dTemp);
                        // Unlike OpenCalculator, an over-long result here sets the money box to 0
                        // instead of restoring the old text.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }
                        break;
                }
            }
            // Focus returns to the last input control, found by name anywhere in the form's
            // control tree.
            if (!(string.IsNullOrEmpty(strLastFocusControl)))
            {
                Controls.Find(strLastFocusControl, true)[0].Focus();
            }

            // The visibility of the input panel decides whether the bar goes back to input mode or
            // display mode.
            if (pnInputFrame.Visible)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
        }

        #endregion
        #endregion
        #region ---Right Click Menu ---

        /// <summary>
        /// 項目設定ボタンイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void mnu_INITCB20_Click(object sender, EventArgs e)
        {
            // The context-menu item runs the same code as the F2 shortcut.
            OnTWNDF2();
        }

        /// <summary>
        /// 保存ボタンイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void mnu_SAVE_Click(object sender, EventArgs e)
        {
            // Saving from the menu clicks the F12 input button, so the same validation and storage
            // steps run.
            btnF12Input.PerformClick();
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        /// <paramsender">e</paramsender>
        /// <returns></returns>
        private void mnu_CANCEL_Click(object sender, EventArgs e)
        {
            // bEscFrameInput is set before the cancel button is clicked, so code reading it sees
            // that the cancel came from the menu.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }
        #endregion

        /// <summary>
        /// Three mouse-ups, each within 500 ms of the previous one, select all the text. Each click
        /// stops the timer, counts, and restarts the timer if the count is below three. A tick ends
        /// the window and resets the count.
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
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
                // トリプルクリック起動カウントのリセット
                _timer.Tick += (s, t) =>
                {
                    _timer.Stop();
                    _clicks = 0;
                };
            }
        }

        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // One less than the number of fully visible rows is the page step. With 10 rows fully
            // visible and 50 grid rows, a selection at row 3 gives page-down row 12 and page-up
            // row 0, clamped to the grid.
            int nNumRowFullDisplay = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight,
                                                                 grdTWND.RowTemplate.Height) - 1;
            // SelectedRows[0] must exist when a key is pressed, because both page targets are
            // computed before the key is examined.
            int fRowPageDown = Math.Min(grdTWND.RowCount - 1, grdTWND.SelectedRows[0].Index + nNumRowFullDisplay);
            int fRowPageUp = Math.Max(0, grdTWND.SelectedRows[0].Index - nNumRowFullDisplay);
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    grdTWND.ClearSelection();
                    SetSelectedRow(fRowPageUp);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    e.SuppressKeyPress = true;
                    break;
                // Keys.Next is the same value as PageDown. The target row becomes current and is
                // scrolled to the top only when it is not already fully visible.
                case Keys.Next:
                    grdTWND.ClearSelection();
                    SetSelectedRow(fRowPageDown);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    e.SuppressKeyPress = true;
                    break;
                // ↑↓矢印キーにより選択移動するよう規定の動作を抑止
                case Keys.Up:
                    // Ctrl+Up and Ctrl+Down page like PageUp and PageDown. Plain arrows are not
                    // suppressed and keep the grid's own handling.
                    if (e.Control == true)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(fRowPageUp);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Down:
                    if (e.Control == true)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(fRowPageDown);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }

        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // Every button wired to this handler is drawn by the shared painter.
            Common.ButtonPaint(e, (Button)sender);
        }

        protected override void WndProc(ref Message m)
        {

            // A left-button press in the client area, the non-client area or a child control
            // counts as a click. If it lands outside the focused sub text box, focus and a full
            // selection go back to the control named in strLastFocusControl before the message is
            // processed.
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN || (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
            if (!txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
            {
                if (txtMaxByteLengthSubTextBox.Focused)
                {
                    Controls.Find(strLastFocusControl, true)[0].Focus();
                    ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                }
            }
            base.WndProc(ref m);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While the sub text box has focus, Tab, Escape and Enter return focus to the control
            // named in strLastFocusControl. Other keys go to the default processing.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    // For Tab and Shift+Tab, focus first returns to the last input, so the base
                    // call moves on from there rather than from the sub box.
                    case Keys.Tab | Keys.Shift:
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Tab:
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Escape:
                    case Keys.Escape | Keys.Shift:
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        // Escape is consumed. After a change the caret goes to the start, and
                        // without one the whole text is selected again.
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                        }
                        else
                        {
                            ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                        }
                        return true;
                    case Keys.Return:
                        // Enter is consumed. The caret is placed in the control named by
                        // strFocusBeforeLastFocusControl at the sub box's current caret offset.
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Pressing the letter of a menu item that is disabled closes the menu instead of
            // leaving it open.
            switch (e.KeyCode)
            {
                case Keys.I:
                    if (mnu_INITCB20.Enabled == false)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                case Keys.O:
                    if (mnu_Hoka.Enabled == false)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
            }
        }

        private void cntxtRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The main menu applies the same rule: a letter whose item has Enabled set to false
            // closes the menu.
            switch (e.KeyCode)
            {
                case Keys.A:
                    if (mnu_ADD.Enabled == false)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                case Keys.D:
                    if (mnu_DELETE.Enabled == false)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                case Keys.E:
                    if (mnu_UPDATE.Enabled == false)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                case Keys.I:
                    if (mnu_INSERT.Enabled == false)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                case Keys.M:
                    if (mnu_MOVE.Enabled == false)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                case Keys.P:
                    if (mnu_PRINT.Enabled == false)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                case Keys.R:
                    if (mnu_RESET.Enabled == false)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                case Keys.S:
                    if (mnu_SORT.Enabled == false)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                case Keys.T:
                    if (mnu_MINITOTAL.Enabled == false)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                case Keys.V:
                    if (mnu_SET.Enabled == false)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;

                case Keys.C:
                    if (mnu_COPY.Enabled == false)
                    {
                        cntxtRightMenu.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// 移動時の処理
        /// </summary>
        private void TWND_Move(object sender, EventArgs e)
        {
            //フォームがある場所のウィンドウサイズ
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <paramsender">true if managed resources should be disposed; otherwise, false.</paramsender>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
