/*
 * Event handlers for the F01TWND form's function-key buttons, menus, grid keys and text boxes, all
 * working on the shared lstData list of F01T rows and the grdTWND grid. After a re-search the grid
 * holds one row more than the list, so a current row index equal to lstData.Count means the blank
 * entry row at the bottom. Display-mode keys sort or restore the list, reload it through F01T_BLL
 * and open calculators. Input-mode keys save, cancel or open the combo-box assist dialog, then
 * switch the panels back with Common.SetDispMode or SetInputMode. Fields such as nGrdRowIdx,
 * strLastFocusControl, strLastFocusButton and bInsertRow carry state between handlers, so saving
 * depends on which display button opened input mode. The WndProc and ProcessCmdKey overrides
 * return focus from txtMaxByteLengthSubTextBox to the control named in strLastFocusControl.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Calculator;
using AccOpt8BLL;
using AccOpt8DAL;
using PelteTo;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;
using static AccOpt8Main.Define.UtiwakeSho_Define;

namespace AccOpt8Main
{
    public partial class F01TWND : Form
    {
        #region Form Event
        #region Form Load/Unload

        #region F1 Button
        /// <summary>
        /// 表示モード並べ替えボタン（F11) の押下
        /// </summary>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            // Toggles between sorting and restoring, chosen by the button caption: "元に戻す"
            // (restore) shows a sort is in effect, any other caption starts a new sort.
            int nUtiwakeIdx = 0;
            int nStmtNo = 0;
            bool bMoneySort = false;
            // bSorting stays true for the whole handler and is cleared on every exit path,
            // including both early returns.
            bSorting = true;
            //個別ロック検出用
            int iRetPack = 0;

            // Every function key is masked while the dialogs are open; each exit path unmasks it
            // again and applies SelectMaskMode when the cursor sits on the blank entry row.
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);
            if (btnF11Disp.Text != "元に戻す")
            {
                // nUtiwakeID is 1-based, so subtracting one gives the index into ADX8Dlg.lstKUIT.
                nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
                N040Dlg df040Dlg = new N040Dlg(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID);
                df040Dlg.ShowDialog();
                if (df040Dlg.dlgResult == DialogResult.OK)
                {
                    nStmtNo = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;
                    bMoneySort = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_MoneySort;
                    // A statement number of 0 with money sort off means the dialog left no sort
                    // key, so nothing is reloaded and the caption stays unchanged.
                    if (nStmtNo == 0 && bMoneySort == false)
                    {
                        SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                        {
                            SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
                        }
                        // Cleared here as well because this return skips the common cleanup at the
                        // end of the method.
                        bSorting = false;
                        return;
                    }
                    // Only reached when a sort key exists; the grid is reloaded and scrolled to
                    // the top, and the caption changes to restore.
                    TWND_ReLoad();
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                // The restore dialog has three outcomes: Yes reloads the unsorted data, Retry
                // reopens the sort dialog, and any other result resets the sort after the lock
                // checks.
                N041Dlg df041Dlg = new N041Dlg();
                df041Dlg.ShowDialog();
                if (df041Dlg.dlgResult == DialogResult.Yes)
                {
                    // Reloads through the form-loading routine with null arguments so the original
                    // row order returns, then resets the caption to "並べ替え" (sort).
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                else if (df041Dlg.dlgResult == DialogResult.Retry)
                {
                    // Repeats the sort path from the first branch; the caption is set before the
                    // dialog so it still reads restore if the dialog is cancelled.
                    btnF11Disp.Text = "元に戻す";
                    nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg df040Dlg = new N040Dlg(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID);
                    df040Dlg.ShowDialog();
                    if (df040Dlg.dlgResult == DialogResult.OK)
                    {
                        nStmtNo = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;
                        bMoneySort = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_MoneySort;
                        if (nStmtNo == 0 && bMoneySort == false)
                        {
                            SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index == lstData.Count)
                            {
                                SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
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

                    // Called before the LAN competition check with the row count and the current
                    // 1-based utiwake ID.
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
                    
                    //個別ロック検出
                    iRetPack = Common.LANCompeteCheck();
                    //メンテ完確認
                    if (iRetPack == (int)RetLANCheck.mntIncomp)
                    {
                        // Both failing lock results show their error, reload the form and then
                        // close it, so no sort reset is written.
                        Common.ErrMessage((int)ErrorMessage.E_MNTINCOMP, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    //作業フォルダ依頼者不一致
                    else if (iRetPack == (int)RetLANCheck.WkNoMatch)
                    {
                        Common.ErrMessage((int)ErrorMessage.E_WKNOUNMATCH, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else
                    {
                        //グリッドリセット（並べ替え）
                        SortResetCheck();
                        // After SortResetCheck the caption returns to sort; if the cursor is on
                        // the blank entry row it moves to the first cell and nGrdRowIdx becomes 0
                        // before scrolling.
                        btnF11Disp.Text = "並べ替え";
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                        {
                            grdTWND.CurrentCell = grdTWND[0, 0];
                            nGrdRowIdx = 0;
                        }
                        // Scrolls so that the row held in nGrdRowIdx is the first one displayed.
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }
            }
            // Common cleanup for every path that did not return early.
            bSorting = false;
            SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index == lstData.Count)
            {
                SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
            }
        }
        /// <summary>
        /// 表示モード終了ボタン（F12) の押下
        /// </summary>
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 入力モードヘルプボタン（F1) の押下
        /// </summary>
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            // If one of the input-mode function buttons has focus, focus moves to Combo0 before
            // the help page opens.
            if (this.btnF1Input.Focused || this.btnF2Input.Focused || this.btnF3Input.Focused || this.btnF11Input.Focused || this.btnF12Input.Focused)
            {
                Combo0.Focus();
            }
            Common.LoadHelpFile(this, @"N\N010-1Dlg.htm");
        }

        /// <summary>
        /// 入力モード入力補助ボタン（F2) の押下
        /// </summary>
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            // The combo names are compared with strLastFocusControl, the name of the last focused
            // input control, to choose which list to assist.
            string strCmbx2Name = Combo2.Name;
            string strCmbx0Name = Combo0.Name;
            string strCmbx1Name = Combo1.Name;

            // The function bar stays masked while the N020 dialog is open and is unmasked
            // afterwards.
            SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
            
            btnF2Input.Enabled = false;
            // Before each dialog the combo's current text is stored in its strCurrentCbx field;
            // the F12 handler later passes that same field when it reopens the dialog for that
            // combo.
            if (strLastFocusControl == strCmbx2Name)
            {
                strCurrentCbxKindData = Combo2.Text;
                Common.ShowN020Dialog(ref Combo2, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
            }
            else if (strLastFocusControl == strCmbx0Name)
            {
                strCurrentCbxBankData = Combo0.Text;
                Common.ShowN020Dialog(ref Combo0, nCbxBankID, true, "金融機関名", strCurrentCbxBankData, 16);
            }
            else if (strLastFocusControl == strCmbx1Name)
            {
                strCurrentCbxBranchData = Combo1.Text;
                Common.ShowN020Dialog(ref Combo1, nCbxBranchID, true, "支店名", strCurrentCbxBranchData, 16);
            }
            
            SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
        }
        
        /// <summary>
        /// 入力モードＥＳＣボタン（F11) の押下
        /// </summary>
        private void btnF11Input_Click(object sender, EventArgs ev)
        {
            
            // Cancelling an insert removes the temporary grid row at nGrdRowIdx, repaints the
            // background and reselects that index.
            if (bInsertRow)
            {
                grdTWND.Rows.RemoveAt(nGrdRowIdx);
                Common.SetGridBackground(grdTWND, 1);
                bInsertRow = false;
                grdTWND.ClearSelection();
                SetSelectedRow(nGrdRowIdx);
                // If the reselected row is the blank entry row, the cursor moves back one row so a
                // data row is current.
                if (grdTWND.CurrentRow.Index == lstData.Count)
                {
                    nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    SetMaskFunctionBar(FuncBarMaskMode.SelectUnMaskMode);
                }
            }
            // Always returns to display mode, whether or not a row was being inserted.
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

            #region データ画面消失
            // With an empty list only the blank row remains, so NullDataMaskMode masks the keys
            // that need data.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(FuncBarMaskMode.NullDataMaskMode);
            }
            #endregion
        }
        /// <summary>
        /// 入力モードＦ１２キーボタン（F12) の押下
        /// </summary>
        private void btnF12Input_Click(object sender, EventArgs ev)
        {
            F01T df01tBatch = null;
            // The three combos are checked in the order Combo2, Combo0, Combo1, and only the first
            // whose last item is selected is handled; each shows a message asking for a new
            // combo-box item and then reopens the N020 dialog.
            if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
            {
                DialogResult dlgResult = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo2, nCbxKindID, false, "種類", strCurrentCbxKindData, 16);
                    SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
                }
                // Saving stops here only if a ComboBox is active after the dialog; otherwise the
                // code goes on to validation.
                if (this.ActiveControl is ComboBox)
                {
                    Combo2.Focus();
                    return;
                }
            }
            else if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                DialogResult dlgResult = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo0, nCbxBankID, false, "金融機関名", strCurrentCbxBankData, 16);
                    SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
                }
                if (this.ActiveControl is ComboBox)
                {
                    Combo0.Focus();
                    return;
                }
            }
            else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
            {
                DialogResult dlgResult = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支店名", strCurrentCbxBranchData, 16);
                    SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
                }
                if (this.ActiveControl is ComboBox)
                {
                    Combo1.Focus();
                    return;
                }
            }
            // Nothing is written when CheckInputData reports invalid input.
            if (!CheckInputData())
            {
                return;
            }

            // Three cases follow: the blank entry row appends a new record, insert mode (last
            // display button F7) places a record among existing ones, and any other row keeps its
            // existing line number for an update.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            df01tBatch = GetTInputData();
            if (nGrdRowIdx == lstData.Count)
            {
                // Appending asks GetNewLineNo with offset 0 for the line number at the end
                // position.
                df01tBatch.F01T_LineNo = GetNewLineNo(0, nGrdRowIdx);
            }
            else
            {
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    //挿入モードの場合
                    if (nNewPosIdx == 0)
                    {
                        df01tBatch.F01T_LineNo = GetNewLineNo(-1, grdTWND.CurrentRow.Index);
                    }
                    if (nNewPosIdx == 1)
                    {
                        df01tBatch.F01T_LineNo = GetNewLineNo(1, grdTWND.CurrentRow.Index);
                    }
                    // The new number is kept only if it differs from the previous row's number (or
                    // the row is the first), differs from the current row's number and is not 0.
                    // Example: neighbours 200 and 300 with a new number 250 keep 250; a new number
                    // of 300 collides, so it is zeroed and inserted into the list here.
                    if (!((nGrdRowIdx == 0 || df01tBatch.F01T_LineNo != lstData[nGrdRowIdx - 1].F01T_LineNo) &&
                        df01tBatch.F01T_LineNo != lstData[nGrdRowIdx].F01T_LineNo) || df01tBatch.F01T_LineNo == 0)
                    {
                        df01tBatch.F01T_LineNo = 0;// so that lineno can be update in for loop below.
                        lstData.Insert(nGrdRowIdx, df01tBatch);
                    }

                    // lstCopyData is the same list object as lstData, not a copy, so the
                    // renumbering below changes the records held in lstData.
                    List<F01T> lstCopyData = lstData;
                    // Renumbering is needed if the row at nGrdRowIdx shares its number with a
                    // neighbour, if the first row already has line number 1, or if the record was
                    // zeroed above.
                    if ((nGrdRowIdx + 1 < lstData.Count && lstCopyData[nGrdRowIdx].F01T_LineNo == lstCopyData[nGrdRowIdx + 1].F01T_LineNo ) ||
                        (nGrdRowIdx == 0 && lstCopyData[nGrdRowIdx].F01T_LineNo == 1) ||
                        (nGrdRowIdx != 0 && lstCopyData[nGrdRowIdx].F01T_LineNo == lstCopyData[nGrdRowIdx - 1].F01T_LineNo ) ||
                        df01tBatch.F01T_LineNo == 0)
                    {
                        // A record with a non-zero number was not inserted above, so it is
                        // inserted here first; a zeroed record is already in the list.
                        if (df01tBatch.F01T_LineNo != 0)
                        {
                            lstData.Insert(nGrdRowIdx, df01tBatch);
                        }
                        // Every F01T row for this KDATNo and utiwake ID is deleted, then the whole
                        // list is reinserted in list order with numbers (index + 1) * 100.
                        // Example: four rows become 100, 200, 300 and 400.
                        F01T_BLL.DeleteData("F01T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        for (int nRowIndex = 0; nRowIndex < lstCopyData.Count; nRowIndex++)
                        {
                            // can not lineno always = 100 because if lineno = 100, line of this item in utiwaka list will be changed when export csv.
                            lstCopyData[nRowIndex].F01T_LineNo = (nRowIndex + 1) * 100;
                            F01T_BLL.InsertData(lstCopyData[nRowIndex]);
                        }
                        // The list is reloaded from the database after renumbering; utiwake 1 uses
                        // GetData, all others use GetDataByTableName with "F01T".
                        if (ADX8Dlg.nUtiwakeID == 1)
                        {
                            lstData = F01T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                        else
                        {
                            lstData = F01T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F01T");

                        }
                    }
                    else
                    {
                        // Without a collision the record is stored with its computed number and no
                        // other rows change.
                        F01T_BLL.InsertData(df01tBatch);
                    }
                    // Insert mode ends here: the grid row is added, display mode is restored and
                    // the selection handler is called directly to refresh dependent state.
                    AddGrdNewRow(df01tBatch, nGrdRowIdx);
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    grdTWND.ClearSelection();
                    this.grdTWND_SelectionChanged(grdTWND, ev);
                    Common.SetGridBackground(grdTWND, 1);
                    return;
                }
                else
                {
                    // Editing an existing row keeps that row's line number, so UpdateByLineNo
                    // below targets the same record.
                    df01tBatch.F01T_LineNo = lstData[nGrdRowIdx].F01T_LineNo;
                }
            }

            if (nGrdRowIdx == lstData.Count)
            {
                F01T_BLL.InsertData(df01tBatch);
                AddGrdNewRow(df01tBatch, nGrdRowIdx);
                // In normal add mode a new blank row is added and the inputs are cleared so entry
                // can continue; when the add came from the F7 button the form goes back to display
                // mode.
                if (strLastFocusButton != btnF7Disp.Name)
                {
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
                // An existing row is only written when input mode was opened by the F2 button.
                if (strLastFocusButton == btnF2Disp.Name)
                {
                    F01T_BLL.UpdateByLineNo(df01tBatch);
                    UpdateCurRowData(df01tBatch);
                }
            }

            if (bInsertRow)
            {
                bInsertRow = false;
            }
            grdTWND.ClearSelection();
            this.grdTWND_SelectionChanged(grdTWND, ev);
            Common.SetGridBackground(grdTWND, 1);
            InputControls_SizeChange();
        }

        #endregion


        /// <summary>
        /// 表示モード再検索ボタン (Shift+F5) の押下
        /// </summary>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            // Re-search: the running total is cleared before DataToView and formatted into
            // lblTotal after it, so the label shows the total left by DataToView.
            grdTWND.ClearSelection();
            nTotalValue = default;
            lstData.Clear();
            // Same table choice as after renumbering: utiwake 1 uses GetData, the others
            // GetDataByTableName with "F01T".
            if (ADX8Dlg.nUtiwakeID == 1)
            {
                lstData = F01T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
            }
            else
            {
                lstData = F01T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F01T");
            }
            // One extra grid row is kept beyond the data for the blank entry row.
            grdTWND.RowCount = lstData.Count + 1;
            DataToView();
            nGrdRowIdx = 0;
            // Selects the first cell and calls the selection handler directly so dependent state
            // matches the new first row.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// 電卓ボタン (F10) の押下
        /// </summary>
        private void OpenCalculator()
        {
            string strShowHide = string.Empty;
            string strOldValue = string.Empty;
            double dbCalcOldValue = 0;
            bool bReturnValue = false;
            
            // The calculator is placed relative to the active control's right edge and the form's
            // panel heights.
            CalcForm frmCalc = new CalcForm
            {
                StartPosition = FormStartPosition.Manual,
                Left = this.Location.X + ActiveControl.Right - 166,
                Top = pnMainFrame.Height- pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + this.Location.Y - 188
            };
            // Only currency and float text boxes seed the calculator with their parsed value; for
            // any other control the seed stays 0.
            if (ActiveControl is CurrencyTextBox || ActiveControl is FloatTextBox)
            {
                strOldValue = ActiveControl.Text.ToString();
                dbCalcOldValue = double.Parse(ActiveControl.Text.ToString());
            }
            frmCalc.strCalcInput = dbCalcOldValue.ToString();
            frmCalc.bCheckInput = true;
            if (frmCalc.ShowDialog() == DialogResult.OK)
            {
                bReturnValue = true;
                strShowHide = frmCalc.strCalcResult;
                double dbResultValue;
                // The result is applied only when the active control is named cTxtMoney; other
                // controls ignore it.
                switch (ActiveControl.Name)
                {
                    case "cTxtMoney":
                        dbResultValue = double.Parse(strShowHide);
                        // Truncates toward zero: Floor for positive values, Ceiling for zero or
                        // negative values. Example: 12.7 becomes 12 and -12.7 becomes -12.
                        if (dbResultValue > 0)
                        {
                            dbResultValue = Math.Floor(double.Parse(strShowHide));
                        }
                        else
                        {
                            dbResultValue = Math.Ceiling(double.Parse(strShowHide));
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dbResultValue);
                        // Formatted text longer than 14 characters is rejected and the previous
                        // text restored. Example: 100000000000 formats to "100,000,000,000", 15
                        // characters, so it is rejected.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = strOldValue;
                        }
                        break;
                    default:
                        break;
                }
            }
            // After an accepted result the caret moves to the end of the text box instead of
            // leaving the text selected.
            if (bReturnValue && ActiveControl is TextBox)
            {
                ((TextBox)ActiveControl).Select(((TextBox)ActiveControl).Text.Length, 0);
                bReturnValue = false;
            }
        }

        /// <summary>
        /// 電卓ボタン (Shift+F8)の押下
        /// </summary>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            // Unlike OpenCalculator, this calculator is not seeded, and the target is chosen from
            // strLastFocusControl because the button click has taken focus from the input control.
            SetMaskFunctionBar(FuncBarMaskMode.ShiftMaskMode);
            string strShowHide = string.Empty;
            
            CalcForm fcMemoryCalc = new CalcForm
            {
                StartPosition = FormStartPosition.Manual,
                Location = new Point(this.Location.X + this.btnF8Shift.Location.X - 50, this.Location.Y + this.btnF8Shift.Location.Y + 100)
            };

            if (fcMemoryCalc.ShowDialog() == DialogResult.OK)
            {
                strShowHide = fcMemoryCalc.strCalcResult;
                double dbResultValue;
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        dbResultValue = double.Parse(strShowHide);
                        if (dbResultValue > 0)
                        {
                            dbResultValue = Math.Floor(double.Parse(strShowHide));
                        }
                        else
                        {
                            dbResultValue = Math.Ceiling(double.Parse(strShowHide));
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dbResultValue);
                        // Here an over-long result resets the amount to "0" rather than restoring
                        // the old text.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }
                        break;
                    default:
                        break;
                }
            }
            // Focus returns to the last input control by name; Controls.Find searches child
            // controls recursively and index 0 takes the first match.
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                Controls.Find(strLastFocusControl, true)[0].Focus();
            }
            // The panel layout is restored to whichever mode was showing, based on whether the
            // input frame is visible.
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

        #region semi-auto input
        /// <summary>
        /// 半自動入力＞初期化ＣＢ２０ (Shift+2)
        /// </summary>
        private void mnu_INITCB20_Click(object sender, EventArgs e)
        {
            OnTWNDF2();
        }
        #endregion

        #region semi-auto input
        /// <summary>
        /// 変更保存 (Shift + S)
        /// </summary>
        private void mnu_SAVE_Click(object sender, EventArgs e)
        {
             
            // Save goes through the F12 input button so the menu and the button share one path.
            btnF12Input.PerformClick();
        }
        /// <summary>
        /// 変更キャンセル (Shift + C)
        /// </summary>
        private void mnu_CANCEL_Click(object sender, EventArgs e)
        {
            // The flag is set before the simulated F11 click so it is already set when the cancel
            // runs.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }
        #endregion
        /// <summary>
        /// Triple-click selects all text in the text box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Each mouse-up stops the reset timer and counts a click; the third click selects all
            // text and resets the count.
            _timer.Stop();
            _clicks++;
            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                _clicks = 0;
            }

            // Below three clicks the 500 ms timer restarts, and its Tick clears the count, so each
            // click must follow the previous one within 500 ms.
            if (_clicks < 3)
            {
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick += new EventHandler((s, t) =>
                {
                    _timer.Stop();
                    _clicks = 0;
                });
            }

        }
        #region Main DataGrid Controls Event

        #region Others Event
        
        

        /// <summary>
        /// 表示モードグリッドのページ移動キー処理
        /// </summary>
        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // One page is the number of fully visible rows minus one, so the last visible row
            // stays in view after paging.
            int iRowCountPage = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height) - 1;
            // Both targets are clamped to the grid. Example: a page of 9 at row 5 gives PageUp row
            // 0 (max of 0 and -4) and, with 12 rows, PageDown row 11 (min of 11 and 14).
            int iUpperRow = Math.Min(grdTWND.RowCount - 1, grdTWND.SelectedRows[0].Index + iRowCountPage);
            // Uses SelectedRows[0], so a row must be selected when a key arrives.
            int iLowerRow = Math.Max(0, grdTWND.SelectedRows[0].Index - iRowCountPage);

            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(iLowerRow);
                        // The current cell follows the selection, and the grid scrolls only when
                        // the target row is not fully visible.
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        // Suppressing the key press stops the grid's own paging from moving the
                        // cursor a second time.
                        e.SuppressKeyPress = true;
                        break;
                    }
                case Keys.PageDown:
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(iUpperRow);
                        grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        e.SuppressKeyPress = true;
                        break;
                    }
                case Keys.Up:
                    {
                        // Ctrl+Up and Ctrl+Down page exactly like PageUp and PageDown; plain
                        // arrows fall through to default handling.
                        if (e.Control == true)
                        {
                            grdTWND.ClearSelection();
                            SetSelectedRow(iLowerRow);
                            grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                            if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                            }
                            e.SuppressKeyPress = true;
                        }
                        break;
                    }
                case Keys.Down:
                    {
                        if (e.Control == true)
                        {
                            grdTWND.ClearSelection();
                            SetSelectedRow(iUpperRow);
                            grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                            if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                            }
                            e.SuppressKeyPress = true;
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Every button wired to this handler is drawn by Common.ButtonPaint.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e) => Common.ButtonPaint(e, (Button)sender);

        #endregion

        #region WndProc
        /// <summary>
        /// Watches left-button presses in the client area, in the non-client area, and those
        /// reported by child controls through WM_PARENTNOTIFY.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // A click outside the sub text box while it has focus returns focus to the control
            // named in strLastFocusControl and selects all its text.
            if (m.Msg == WM_LBUTTONDOWN ||
                m.Msg == WM_NCLBUTTONDOWN ||
                (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
                    if (!txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position))){
                        if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                    }
                }
            // The message is always passed on, so the click itself is still handled normally.
            base.WndProc(ref m);
        }
        #endregion

        #region ProcessCmdKey
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys are intercepted only while the sub text box has focus; otherwise default
            // processing applies.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    // Back (8) | LButton (1) is the value of Tab (9), so this case is Shift+Tab.
                    case Keys.Back| Keys.Shift | Keys.LButton:
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        // For Tab and Shift+Tab focus returns to the original control first, then
                        // base processing moves focus on from there.
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Tab:
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Escape:
                    // LButton (1), RButton (2), Back (8) and ShiftKey (16) add up to Escape (27),
                    // so this case is Shift+Escape, handled like Escape.
                    case Keys.LButton | Keys.Back | Keys.Shift | Keys.RButton | Keys.ShiftKey:
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                       
                        // If the text changed the caret goes to the start; otherwise all text is
                        // selected.
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                        } else
                        {
                            ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                        }
                        

                        // Returning true consumes the key so it is not processed further.
                        return true;
                    case Keys.Return:
                        // Enter returns focus, then puts the caret in the control named by
                        // strFocusBeforeLastFocusControl at the sub box's caret position.
                        Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
                  
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #endregion

        #region Context Menu/ SubMenu

        #region SubMenu
        /// <summary>
        /// An accelerator letter for a disabled item closes the menu; letters for enabled items are
        /// left to the menu.
        /// </summary>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.I:
                    if (mnu_INITCB20.Enabled == false)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                case Keys.O:
                    if (mnu_CHECK.Enabled == false)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region SubMenu
        /// <summary>
        /// Same rule for the display-mode menu; the letters B, F, G, H, N, O, Q and U are listed
        /// but do nothing.
        /// </summary>
        private void cntxtRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A:
                    if (mnu_ADD.Enabled == false)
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
                case Keys.B:
                    break;
                case Keys.F:
                    break;
                case Keys.G:
                    break;
                case Keys.H:
                    break;
                case Keys.N:
                    break;
                case Keys.O:
                    break;
                case Keys.Q:
                    break;
                case Keys.U:
                    break;
                default:
                    break;
            }
        }
        #endregion

        #endregion Context Menu/ SubMenu

        #region Utils
        /// <summary>
        /// On each move the maximum size becomes the working area of the screen the form is on, so
        /// maximizing fits that screen.
        /// </summary>
        private void TWND_Move(object sender, EventArgs e) => MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        #endregion
        #endregion

        /// <summary>
        /// Standard disposal: components created with the form are disposed only when disposing
        /// explicitly, then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
          if (disposing && components != null) {
            components.Dispose();
          }
          base.Dispose(disposing);
        }
    }
}
