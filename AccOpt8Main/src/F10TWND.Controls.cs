/*
 * Implements the function-key, context-menu, grid-keyboard and window-message handlers of the
 * F10TWND form, which edits a list of F10T records held in lstData and shown in grdTWND. The grid
 * always has one row more than lstData, so a current row index equal to lstData.Count means the
 * trailing blank row for a new entry. Input actions go from the input panel through GetTInputData
 * and F10T_BLL, then update lstData and the grid. Most handlers mask the function bar with
 * SetMaskFunctionBar while they run and unmask it afterwards. Focus is given back through the
 * saved name in strLastFocusControl.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.Define;
using DataTable = System.Data.DataTable;
using System.Data.SqlClient;
using AccOpt8Main.ControlHelper;
using System.Linq;
using AccOpt8Main;
using DataGridView = System.Windows.Forms.DataGridView;
using PelteTo;

namespace AccOpt8Main
{
    public partial class F10TWND : Form
    {
        #region 画面イベント
        // ファンクションキー＜Ｆ１１＞
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int CurrIdx;
            int LockResult = 0;

            // bSorting stays true for the whole handler and is cleared on every exit path,
            // including both early returns below.
            bSorting = true;

            // Every function key is masked while the dialogs are open; the unmask at the end, or
            // in an early return, restores it.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            #region F11並べ替え

            // The button caption is the toggle state: any text other than "元に戻す" means the list is
            // unsorted, so this branch opens the sort settings.
            if (btnF11Disp.Text != "元に戻す")
            {
                // 'F8消込語句設定
                CurrIdx = ADX8Dlg.nUtiwakeID - 1;
                // The sort settings belong to the KUIT entry for the current breakdown; nUtiwakeID
                // is 1-based, so ID 3 reads lstKUIT[2].
                N040Dlg dlg = new N040Dlg(ADX8Dlg.lstKUIT[CurrIdx].KUIT_EditID);
                dlg.ShowDialog();
                if (dlg.dlgResult == DialogResult.OK)
                {
                    // A statement number of 0 with money sort off means no sort key was chosen, so
                    // the grid is left as it is and the handler returns early.
                    if ((ADX8Dlg.lstKUIT[CurrIdx].KUIT_STMT_No == 0) && ADX8Dlg.lstKUIT[CurrIdx].KUIT_MoneySort == false)
                    {
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        // When the caret is on the trailing blank row, which has index
                        // lstData.Count, the selection mask is applied on top of the full unmask.
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);

                        bSorting = false;
                        return;
                    }

                    // A sort key was set, so the data is reloaded in sorted order and the view
                    // jumps back to the first row.
                    TWND_ReLoad();
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                // The list is already sorted, so N041Dlg offers three results: Yes restores the
                // original order, Retry edits the sort keys again, and any other result resets the
                // sort.
                N041Dlg dlg = new N041Dlg();
                dlg.ShowDialog();

                if (dlg.dlgResult == DialogResult.Yes)
                {
                    // Restoring reloads the form data in its stored order and sets the caption
                    // back to "並べ替え".
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                else if (dlg.dlgResult == DialogResult.Retry)
                {
                    // Retry keeps the sorted state and runs the same sort-setting sequence as the
                    // first branch.
                    btnF11Disp.Text = "元に戻す";

                    // 'F8消込語句設定
                    CurrIdx = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg Ndlg = new N040Dlg(ADX8Dlg.lstKUIT[CurrIdx].KUIT_EditID);
                    Ndlg.ShowDialog();
                    if (Ndlg.dlgResult == DialogResult.OK)
                    {
                        //20万から
                        if ((ADX8Dlg.lstKUIT[CurrIdx].KUIT_STMT_No == 0) && ADX8Dlg.lstKUIT[CurrIdx].KUIT_MoneySort == false)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index == lstData.Count)
                                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);

                            bSorting = false;
                            return;
                        }
                        //20万まで

                        TWND_ReLoad();
                        grdTWND.CurrentCell = grdTWND[0, 0];
                        grdTWND.FirstDisplayedScrollingRowIndex = 0;
                        btnF11Disp.Text = "元に戻す";
                    }
                }
                else
                {
                    //ＬＡＮ利用ロック数をチェック(入力用と共通)
                    Common.NowPackageType(this.lstData.Count, ADX8Dlg.nUtiwakeID);
                    // The shared LAN lock count is checked before the sort reset. Result -2 and
                    // result -5 each show their own message and close the form; any other result
                    // goes on to the reset.
                    LockResult = Common.LANCompeteCheck();
                    if (LockResult == -2)
                    {
                        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else if (LockResult == -5)
                    {
                        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        this.Close();
                    }
                    else
                    {
                        // After SortResetCheck the caption returns to "並べ替え". If the caret sat on
                        // the blank row it moves to row 0, and the view scrolls to nGrdRowIdx.
                        SortResetCheck();
                        btnF11Disp.Text = "並べ替え";
                        if (grdTWND.CurrentRow.Index == lstData.Count)
                        {
                            grdTWND.CurrentCell = grdTWND[0, 0];
                            this.nGrdRowIdx = 0;
                        }

                        grdTWND.FirstDisplayedScrollingRowIndex = this.nGrdRowIdx;
                    }
                }
            }
            #endregion

            // Normal exit: sorting ends and the function bar gets the same unmask-then-select-mask
            // treatment as in the early returns.
            bSorting = false;
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index == lstData.Count)
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
        }

        // ファンクションキー＜Ｆ１２＞
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // ファンクションキー＜Ｆ１＞
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            // If one of the input function buttons has focus, focus moves to Combo0 first so that
            // closing the help does not leave it on a function button.
            if (btnF1Input.Focused ||
                btnF2Input.Focused ||
                btnF3Input.Focused ||
                btnF11Input.Focused ||
                btnF12Input.Focused)
            {
                Combo0.Focus();
            }

            Common.LoadHelpFile(this, "N\\N010-10Dlg.htm");
        }

        // ファンクションキー＜Ｆ２＞
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            // The input bar stays masked and F2 is disabled while the N020 list dialog is open.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            btnF2Input.Enabled = false;
            if (strLastFocusControl == Combo0.Name)
            {
                // The current combo text is stored before the dialog opens, so the dialog receives
                // it as its starting value.
                strCurrentCbxKindData = Combo0.Text;
                // The dialog heading depends on the form layout: with bR60301Format it lists
                // "登録番号(法人番号)", otherwise "科目".
                if (bR60301Format)
                {
                    Common.ShowN020Dialog(ref this.Combo0, this.nCbxKindID, true, "登録番号(法人番号)", this.strCurrentCbxKindData, 16);
                }
                else
                {
                    Common.ShowN020Dialog(ref this.Combo0, this.nCbxKindID, true, "科目", this.strCurrentCbxKindData, 16);
                }
            }
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        // ファンクションキー＜Ｆ３＞
        private void btnF3Input_Click(object sender, EventArgs e)
        {
            // After PtbxHoka_Change, focus goes back to whichever input control was last recorded
            // in strLastFocusControl.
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
            else if (bR60301Format == true && strLastFocusControl == imText3.Name)
            {
                imText3.Focus();
            }
        }

        // ファンクションキー＜Ｆ１１＞
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            // Cancelling input: if a blank row was inserted into the grid for a new entry, that
            // row is removed at nGrdRowIdx and the row shading is redrawn.
            if (bInsertRow)
            {
                grdTWND.Rows.RemoveAt(nGrdRowIdx);
                Common.SetGridBackground(grdTWND, 1);

                bInsertRow = false;
                grdTWND.ClearSelection();
                SetSelectedRow(nGrdRowIdx);

                // If removing the row leaves the caret on the trailing blank row, it steps back
                // one row, for example from index 5 to 4 when lstData holds 5 records, and the
                // select-unmask mode is set.
                if (grdTWND.CurrentRow.Index == lstData.Count)
                {
                    this.nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    grdTWND.CurrentCell = grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                }
            }

            // The form returns to display mode. With no records at all, the no-data mask replaces
            // the normal function bar.
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame,
                               grdTWND, lblF1, grbxTotalFrame);

            // データが0件の場合はファンクションバーをデータなし用にマスクする
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
        }

        // ファンクションキー＜Ｆ１２＞
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            F10T f10t = null;
            DialogResult dlg;

            #region Comboの「＞新規項目＜」が選択されているかチェック
            // The last combo item is the new-item entry; saving with it selected first forces the
            // user to define the item in the N020 dialog.
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                dlg = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (dlg == DialogResult.OK || dlg == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "登録番号(法人番号)", strCurrentCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strCurrentCbxKindData, 16);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }

                // If focus is still on a combo box after the prompt, the save stops and the user
                // returns to Combo0.
                if (this.ActiveControl is ComboBox)
                {
                    Combo0.Focus();
                    return;
                }
            }
            #endregion

            // Nothing is written unless CheckInputData passes. The record to save is then built
            // from the input panel for the current grid row.
            if (!CheckInputData()) return;

            nGrdRowIdx = grdTWND.CurrentRow.Index;

            f10t = GetTInputData();

            //　行番号

            #region 対象データがない場合
            if (nGrdRowIdx == lstData.Count)
            {
                // On the blank row, index lstData.Count, the new record is appended and gets a
                // line number from GetNewLineNo with direction 0.
                f10t.F10T_LineNo = GetNewLineNo(0, nGrdRowIdx);
            }
            #endregion

            #region 対象データがある場合
            else
            {
                #region 挿入ボタンを押下した場合
                // Insert mode is detected by F7 having been the last button pressed. nNewPosIdx 0
                // places the record before the current row (direction -1) and 1 places it after
                // (direction 1).
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    if (nNewPosIdx == 0)
                    {
                        f10t.F10T_LineNo = GetNewLineNo(-1, grdTWND.CurrentRow.Index);
                    }
                    if (nNewPosIdx == 1)
                    {
                        f10t.F10T_LineNo = GetNewLineNo(1, grdTWND.CurrentRow.Index);
                    }

                    // 前後と同じ行番号、または行番号が0の場合
                    if (!((nGrdRowIdx == 0 || f10t.F10T_LineNo != lstData[nGrdRowIdx - 1].F10T_LineNo) && (f10t.F10T_LineNo != lstData[nGrdRowIdx].F10T_LineNo)) || f10t.F10T_LineNo == 0)
                    {
                        f10t.F10T_LineNo = 0;
                        lstData.Insert(nGrdRowIdx, f10t);
                    }

                    // data refers to the same list object as lstData, so every insert and
                    // renumbering through either name affects both.
                    List<F10T> data = lstData;
                    // 行番号が重複する場合は全件の行番号を振り直す
                    if (((nGrdRowIdx + 1 < lstData.Count && data[nGrdRowIdx].F10T_LineNo == data[nGrdRowIdx + 1].F10T_LineNo) || (nGrdRowIdx == 0 && data[nGrdRowIdx].F10T_LineNo == 1) ||
                        (nGrdRowIdx != 0 && data[nGrdRowIdx].F10T_LineNo == data[nGrdRowIdx - 1].F10T_LineNo)) || f10t.F10T_LineNo == 0)
                    {
                        // 既存データを削除して再登録する
                        if (f10t.F10T_LineNo != 0)
                        {
                            // A record with a non-zero number is inserted into the list here. A
                            // record with 0 was already inserted above, so each record is added
                            // only once.
                            lstData.Insert(nGrdRowIdx, f10t);
                        }
                        // Every F10T row for this data number and breakdown is deleted and written
                        // again in list order, with line numbers spaced by 100: three rows become
                        // 100, 200 and 300.
                        F10T_BLL.DeleteData("F10T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        for (int i = 0; i < data.Count; i++)
                        {
                            data[i].F10T_LineNo = (i + 1) * 100;
                            F10T_BLL.InsertData(data[i]);
                        }

                        // The list is read back from the database after renumbering. Breakdown 10
                        // uses GetData and every other breakdown uses the F10T table lookup.
                        if (ADX8Dlg.nUtiwakeID != 10)
                        {
                            lstData = F10T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F10T");
                        }
                        else
                        {
                            lstData = F10T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else
                    {
                        // The computed number fits between its neighbours, so only the new record
                        // is inserted and no other row changes.
                        F10T_BLL.InsertData(f10t);

                    }

                    // The insert path ends here: the grid row is added, display mode is restored,
                    // the selection handlers run again, and the method returns without reaching
                    // the new-entry or edit steps below.
                    AddGrdNewRow(f10t, this.nGrdRowIdx);

                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame,
                                   grdTWND, lblF1, grbxTotalFrame);

                    grdTWND.ClearSelection();
                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, 1);
                    return;
                }
                #endregion
                else
                {
                    // When the record is not an insert, it is an edit of an existing row and keeps
                    // that row's line number.
                    f10t.F10T_LineNo = lstData[nGrdRowIdx].F10T_LineNo;
                }
            }
            #endregion

            #region 新規入力中
            // Appending on the blank row: the record is stored and shown. Unless F7 started the
            // input, a new blank row is added below and the inputs are cleared, so entry can go
            // on.
            if (nGrdRowIdx == lstData.Count)
            {
                F10T_BLL.InsertData(f10t);

                AddGrdNewRow(f10t, this.nGrdRowIdx);

                if (strLastFocusButton != btnF7Disp.Name)
                {
                    nGrdRowIdx++;
                    InsertGridNewRow(nGrdRowIdx);

                    InitInputData();
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame,
                       grdTWND, lblF1, grbxTotalFrame);
                }
            }
            #endregion
            #region 数値の修正
            else
            {

                #region 修正ボタンを押下した場合
                // Existing rows are written back only when F2 (edit) started the input. The
                // database row is found by line number, then the grid row is refreshed.
                if (strLastFocusButton == btnF2Disp.Name)
                {
                    F10T_BLL.UpdateByLineNo(f10t);
                    UpdateCurRowData(f10t);
                }
                #endregion

            }
            #endregion

            // Once a save has run, the inserted grid row is a real row, so the pending-insert flag
            // is cleared.
            if (bInsertRow)
            {
                bInsertRow = false;
            }

            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, 1);
            //グリッド修正等後に合計値の長さを調整し、グリッドと位置を合わせます。
            InputControls_SizeChange();
        }

        // ファンクションキー＜Ｓ５＞
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            // Reload: the running total is zeroed and lstData is read again from the database
            // before the grid is rebuilt.
            grdTWND.ClearSelection();

            nTotalValue = 0;
            lstData.Clear();

            if (ADX8Dlg.nUtiwakeID != 10)
            {
                lstData = F10T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F10T");
            }
            else
            {
                lstData = F10T_BLL.GetData(ADX8Dlg.nKDATNo, 10);
            }

            // One extra grid row beyond the data gives the blank row for new entries.
            grdTWND.RowCount = lstData.Count + 1;
            DataToView();

            this.nGrdRowIdx = 0;
            // The indexer takes column first, then row; both are 0 here, so this selects the
            // top-left cell.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];

            grdTWND_SelectionChanged(grdTWND, null);
            // nTotalValue is formatted with thousand separators, for example 1234567 is shown as
            // 1,234,567.
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

        }

        /// <summary>
        /// 電卓を開く
        /// </summary>
        private void OpenCalculator()
        {
            #region 変数定義：CommonCalculator.CalcForm用変数の定義
            string OutInput = String.Empty;
            string OutResult = String.Empty;
            Double CalcStartValue = 0;
            Boolean CalcOK = false;
            #endregion

            #region 変数定義画面共通
            // The calculator opens at a fixed offset from the active control's right edge and from
            // the bottom of the main frame, using the panel and label heights.
            global::Common.Calculator.CalcForm frmCalcDialog = new global::Common.Calculator.CalcForm
            {

                StartPosition = System.Windows.Forms.FormStartPosition.Manual,
                Left = this.Location.X + this.ActiveControl.Right - 166,
                Top = this.pnMainFrame.Height - this.pnFunctionBarDisp.Height - this.lblF1.Height - this.grbxTotalFrame.Height + this.Location.Y - 173
            };
            #endregion
            #region 変数定義：画面ごと
            // Only currency or float text boxes supply a start value. Their text is kept so it can
            // be restored, and it is parsed with double.Parse, which accepts thousand separators
            // such as "12,345".
            if (this.ActiveControl is CurrencyTextBox || this.ActiveControl is FloatTextBox)
            {
                //F12やESCで戻した時の元の値
                OutInput = this.ActiveControl.Text.ToString();
                CalcStartValue = double.Parse(this.ActiveControl.Text.ToString());
            }

            #endregion

            // For any other control the calculator starts from 0.
            frmCalcDialog.strCalcInput = CalcStartValue.ToString();
            frmCalcDialog.bCheckInput = true;

            if (((Form)frmCalcDialog).ShowDialog() == DialogResult.OK)
            {
                #region 変数格納：画面から受け取った値
                //計算結果をデータフィールドに反映する。
                CalcOK = true;
                OutResult = frmCalcDialog.strCalcResult;
                #endregion

                #region 変数設定：画面ごと
                // The result is applied according to the active control's name; only the money box
                // is handled.
                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":
                        // The result is truncated toward zero and formatted with separators, so
                        // 1234.9 becomes 1,234. If the formatted text is longer than 14
                        // characters, the original text is put back.
                        cTxtMoney.Text = string.Format("{0:N0}", Math.Truncate(double.Parse(OutResult)));
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = OutInput;
                        }
                        break;
                }
                #endregion
            }

            //計算結果をデータフィールドに反映して、Caret位置を最後尾に移す
            if (CalcOK == true)
            {
                ((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);
                // On OK the caret is moved to the end of the updated text.
                CalcOK = false;
            }
        }

        // ファンクションキー＜Ｓ８＞
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            // Unlike OpenCalculator, this calculator opens with no start value, placed relative to
            // the S8 button.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);

            string returnvalue = string.Empty;
            global::Common.Calculator.CalcForm f = new global::Common.Calculator.CalcForm { StartPosition = System.Windows.Forms.FormStartPosition.Manual };


            #region 画面共通
            f.Location = new System.Drawing.Point(this.Location.X + this.btnF8Shift.Location.X - 50, this.Location.Y + this.btnF8Shift.Location.Y + 100);
            #endregion
            #region 帳票ごと

            if (((Form)f).ShowDialog() == DialogResult.OK)
            {
                returnvalue = f.strCalcResult;
                // The target is taken from strLastFocusControl, because the active control is now
                // the button. A result over 14 formatted characters sets the money box to "0"
                // rather than restoring the old value.
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        cTxtMoney.Text = string.Format("{0:N0}", Math.Truncate(double.Parse(returnvalue)));
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }
                        break;
                }

            }
            #endregion


            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                // Controls.Find with true also searches nested panels; the first match gets focus
                // back.
                Control ctlFocus = this.Controls.Find(strLastFocusControl, true)[0];
                ctlFocus.Focus();
            }

            // The panel layout is restored for whichever mode is visible: input mode if the input
            // frame is shown, otherwise display mode.
            if (pnInputFrame.Visible == true)
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame,
                                grdTWND, lblF1, grbxTotalFrame);
            else
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame,
                               grdTWND, lblF1, grbxTotalFrame);
        }
        #endregion

        #region ContextMenu/Data表示メニュー

        private void mnu_INITCB20_Click(object sender, EventArgs e)
        {
            // The context-menu item runs the same action as display key F2.
            OnTWNDF2();
        }

        #endregion

        #region ContextMenu/登録修正メニュー

        private void mnu_SAVE_Click(object sender, EventArgs e)
        {
            // Save from the context menu runs the same code as the input F12 key through
            // PerformClick.
            this.btnF12Input.PerformClick();
        }

        private void mnu_CANCEL_Click(object sender, EventArgs e)
        {
            // bEscFrameInput is set before the cancel click so that the F11 handler can tell the
            // cancel came from this menu.
            bEscFrameInput = true;
            this.btnF11Input.PerformClick();
        }

        #endregion

        /// <summary>
        /// テキストボックス系の特殊な制御（トリプルクリックで全選択）
        /// </summary>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Triple-click detection: each mouse-up stops the timer and counts one click. The
            // third click within the window selects all text and resets the count.
            _timer.Stop();

            _clicks++;
            if (_clicks == 3)
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                _clicks = default(int);
            }

            if (_clicks < 3)
            {
                // After the first or second click the count stays alive for 500 ms; if the timer
                // fires first, the count goes back to zero.
                _timer.Interval = 500;
                _timer.Start();

                // A handler is attached here on every click that does not complete a triple click;
                // each handler stops the timer and clears the count.
                _timer.Tick += (object s, EventArgs t) =>
                {
                    _timer.Stop();
                    _clicks = default(int);
                };
            }
        }

        #region グリッド

        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // One page is the number of fully visible rows minus one. With 10 fully visible rows
            // the step is 9.
            int NumRowFullDisplay = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight,
                                                                grdTWND.RowTemplate.Height) - 1;
            // Targets are kept inside the grid: from row 5 with step 9, PageUp goes to max(0, -4)
            // = 0 and PageDown to min(RowCount-1, 14).
            int NewRowIdx = Math.Min(grdTWND.RowCount - 1, grdTWND.SelectedRows[0].Index + NumRowFullDisplay);
            int RevRowIdx = Math.Max(0, grdTWND.SelectedRows[0].Index - NumRowFullDisplay);


            switch (e.KeyCode)
            {
                // The grid's own paging is replaced: the computed row is selected, made current,
                // and scrolled to the top if it is not fully visible. SuppressKeyPress stops the
                // default handling.
                case Keys.PageUp:
                    grdTWND.ClearSelection();
                    SetSelectedRow(RevRowIdx);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];

                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }

                    e.SuppressKeyPress = true;
                    break;
                case Keys.PageDown:
                    grdTWND.ClearSelection();
                    SetSelectedRow(NewRowIdx);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];

                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }

                    e.SuppressKeyPress = true;
                    break;
                // Ctrl+Up and Ctrl+Down page the same way as PageUp and PageDown. Plain arrow keys
                // are left to the grid.
                case Keys.Up:
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(RevRowIdx);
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
                        SetSelectedRow(NewRowIdx);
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
        #endregion

        /// <summary>
        /// モードレスダイアログ呼出し時のボタン描画処理
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Common.ButtonPaint(e, (Button)sender);
        }
        /// <summary>
        /// WndProc関数をOverrideしてメッセージをトラップ
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Any left click in the client area, in the non-client area, or reported by a child
            // window is checked against the sub text box.
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN ||
                m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN)
            {
                //コントロールの外のイベントをトラップしたいとき
                if (!txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                {
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        Control ctlFocus = this.Controls.Find(this.strLastFocusControl, true)[0];
                        ctlFocus.Focus();

                        MaxByteLengthTextBox ctlMaxByteLengthTextBox = (MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0];
                        ctlMaxByteLengthTextBox.SelectAll();
                    }
                }
            }
            // The message is always passed on, so normal click handling still happens.
            base.WndProc(ref m);
        }
        //サブテキストボックスにフォーカスがあるときのキー処理
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys are handled specially only while the sub text box has focus; in every other
            // case they go straight to the base handler.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    // Tab and Shift+Tab first return focus to the owning text box, then let the
                    // base class run the normal tab navigation from there.
                    case Keys.Shift | Keys.Tab:
                        Control ctlFocus = this.Controls.Find(this.strLastFocusControl, true)[0];
                        ctlFocus.Focus();
                        return base.ProcessCmdKey(ref msg, keyData);

                    case Keys.Tab:
                        ctlFocus = this.Controls.Find(this.strLastFocusControl, true)[0];
                        ctlFocus.Focus();
                        return base.ProcessCmdKey(ref msg, keyData);

                    // Escape returns to the owning text box and consumes the key. If the text
                    // changed, the caret goes to the start; otherwise all text is selected.
                    case Keys.Escape:
                    case Keys.Shift | Keys.Escape:

                        ctlFocus = this.Controls.Find(this.strLastFocusControl, true)[0];
                        ctlFocus.Focus();
                        MaxByteLengthTextBox ctlMaxByteLengthTextBox = (MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0];
                        if (bMaxByteLengthTextBoxIsChange == true)
                        {
                            ctlMaxByteLengthTextBox.SelectionStart = 0;
                        }
                        else
                        {
                            ctlMaxByteLengthTextBox.SelectAll();
                        }
                        return true;

                    // Enter returns focus to the last control, but the caret is placed in the
                    // control named by strFocusBeforeLastFocusControl, at the sub text box's
                    // selection start.
                    case Keys.Enter:

                        ctlFocus = this.Controls.Find(this.strLastFocusControl, true)[0];
                        ctlFocus.Focus();
                        ctlMaxByteLengthTextBox = (MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0];
                        ctlMaxByteLengthTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        return true;

                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// N012Dlg is shown only when no open form already has that name, so only one copy is
        /// shown.
        /// </summary>
        private void CmdBnName_F81T_Click(object sender, EventArgs e)
        {
            //20万から
            FormCollection oWins = Application.OpenForms;
            bool bExecOk = true;

            foreach (Form oWin in oWins)
            {
                if (oWin.Name == "N012Dlg")
                {
                    bExecOk = false;
                    break;
                }
            }

            if (bExecOk)
            {
                Form WindowTemp = new N012Dlg { StartPosition = FormStartPosition.CenterParent };

                WindowTemp.ShowDialog();
            }
            //20万まで

            if (!string.IsNullOrEmpty(this.strLastFocusControl) && grdInputControls.Visible == true)
            {
                Control ctlFocus = this.Controls.Find(this.strLastFocusControl, true)[0];
                ctlFocus.Focus();
            }
            else
            {
                grdTWND.Focus();
            }
        }

        #region コントロールイベント

        /// <summary>
        /// When the accelerator letter of a disabled menu item is pressed, the menu closes instead
        /// of staying open.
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
                    if (mnu_Hoka.Enabled == false)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// Same rule for the display context menu: each letter maps to one item, and the menu
        /// closes if that item is disabled.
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
            }
        }

        /// <summary>
        /// Whenever this form is activated, an open N012Dlg is brought to the front so it stays
        /// above the form.
        /// </summary>
        private void TWND_Activated(object sender, EventArgs e)
        {
            FormCollection oWins = Application.OpenForms;

            foreach (Form oWin in oWins)
            {
                if (oWin.Name == "N012Dlg")
                {
                    oWin.Activate();
                    break;
                }
            }
        }

        /// <summary>
        /// After each move, the largest allowed size is limited to the working area of the screen
        /// the form is now on.
        /// </summary>
        private void TWND_Move(object sender, EventArgs e)
        {
            /*
             画面移動時に解像度を超えないように解像度を設定する。
             */
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only during an explicit dispose; the base form then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
