/*
 * Handles the function-bar buttons of a form that shows F09T records in a grid where each record
 * takes two grid rows, with one more pair at the end for entering a new record. The handlers share
 * form state: lstData holds the records and nGrdRowIdx the cursor row. strLastFocusControl names
 * the input control that had focus last, strLastFocusButton the display-bar button that started an
 * entry, and bSorting marks a running sort. Most handlers mask the function bar with
 * SetMaskFunctionBar before opening a dialog and unmask it afterwards. Registering a record
 * chooses its line number, may renumber every record in the table, and then refreshes the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccOpt8Main.Define;
using AccOpt8BLL;
using AccOpt8DAL;

namespace AccOpt8Main
{
    public partial class F09TWND : Form
    {
        #region メソッド定義
        // ------------------------------------------------------ >>>
        // ------------------------------------------------------ >>>
        #region 並べ替えボタンクリック後の処理
        // ------------------------------------------------------ >>>
        private void btnF11Disp_Click(object sender, System.EventArgs e)
        {
            int kuit_index = 0;
            int nKUITSTMTNo = 0;
            bool bMoneySort = false;
            // bSorting stays true while the sort dialogs run; the two early returns and the common
            // exit at the end all set it back to false.
            bSorting = true;
            int ls_co_cnt = 0;

            grdTWND.Focus();

            // Every function-bar button is masked while the dialogs are open; each path unmasks
            // the bar again before leaving.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);

            // The button caption records the sort state: it becomes "元に戻す" after a sorted reload
            // and "並べ替え" again after a restore, so the caption decides which dialog this click
            // opens.
            if (btnF11Disp.Text != "元に戻す")
            {
                // 「戻す」ボタンがない場合(並び替えが処理が過去に実施したか否か)
                kuit_index = ADX8Dlg.nUtiwakeID - 1;
                N040Dlg ls_n40_dlg = new N040Dlg(ADX8Dlg.lstKUIT[kuit_index].KUIT_EditID);
                ls_n40_dlg.ShowDialog();
                //照会で選択した読み込み条件で再表示する
                if (ls_n40_dlg.dlgResult == DialogResult.OK)
                {
                    // The sort settings are read from lstKUIT after the dialog has closed, so the
                    // values in the list at that moment decide whether a reload happens.
                    nKUITSTMTNo = ADX8Dlg.lstKUIT[kuit_index].KUIT_STMT_No;
                    bMoneySort = ADX8Dlg.lstKUIT[kuit_index].KUIT_MoneySort;
                    // Statement number 0 with no money sort means there is no sort condition: the
                    // bar is restored and the method returns without reloading or changing the
                    // caption.
                    if (nKUITSTMTNo == 0 && bMoneySort == false)
                    {
                        SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        // SelectMaskMode applies when the cursor is on the trailing blank pair:
                        // with 3 records, rows 0–5 hold data and rows 6–7 are blank, so index 6 or
                        // 7 triggers it.
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                        bSorting = false;
                        return;
                    }
                    // With a sort condition present, the grid is reloaded, the cursor and scroll
                    // go to the top, and the caption switches so the next click offers a restore.
                    TWND_ReLoad();
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                // 「戻す」ボタンがある場合(並び替え処理を実施した場合)
                N041Dlg ls_n41_dlg = new N041Dlg();
                // The dialog result picks one of three paths: Yes restores the initial view, Retry
                // opens the sort conditions again, and any other result keeps the current order.
                ls_n41_dlg.ShowDialog();
                //「ソートを始める前の状態に戻すか」で「はい」の場合
                if (ls_n41_dlg.dlgResult == DialogResult.Yes)
                {
                    // TWND_FormLoading is called with null sender and arguments to rebuild the
                    // view it builds when the form loads.
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                else if (ls_n41_dlg.dlgResult == DialogResult.Retry)
                {
                    // Retry repeats the steps of the first-sort branch, including the early return
                    // when no sort condition is set.
                    kuit_index = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg ls_n40_dlg = new N040Dlg(ADX8Dlg.lstKUIT[kuit_index].KUIT_EditID);
                    ls_n40_dlg.ShowDialog();
                    //照会で選択した読み込み条件で再表示する
                    if (ls_n40_dlg.dlgResult == DialogResult.OK)
                    {
                        nKUITSTMTNo = ADX8Dlg.lstKUIT[kuit_index].KUIT_STMT_No;
                        bMoneySort = ADX8Dlg.lstKUIT[kuit_index].KUIT_MoneySort;
                        if (nKUITSTMTNo == 0 && bMoneySort == false)
                        {
                            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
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
                    //「ソートを始める前の状態に戻すか」で「いいえ」の場合
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
                    // LANCompeteCheck is called right after NowPackageType has been given the
                    // record count and ID. A result of -2 or -5 shows error 801 or 814, reloads
                    // and closes the form, and execution still continues to the common exit below.
                    ls_co_cnt = Common.LANCompeteCheck();
                    if (ls_co_cnt == -2)
                    {
                        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else if (ls_co_cnt == -5)
                    {
                        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else
                    {
                        // Any other result keeps the sorted data. The caption is reset, and a
                        // cursor on the blank pair is moved back to row 0 before scrolling to
                        // nGrdRowIdx.
                        SortResetCheck();
                        btnF11Disp.Text = "並べ替え";

                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            nGrdRowIdx = 0;
                            grdTWND.CurrentCell = grdTWND[0, 0];
                        }
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }
            }
            // Common exit: the same blank-pair rule as the early returns decides whether
            // SelectMaskMode is applied after the bar is unmasked.
            bSorting = false;
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }
        // ------------------------------------------------------ <<<
        #endregion
        // ------------------------------------------------------ <<<
        #region 閉じるボタンクリック後の処理
        // ------------------------------------------------------ >>>
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            Close();
        }
        // ------------------------------------------------------ <<<
        #endregion
        #region 復活ボタン押下後の処理
        // ------------------------------------------------------ >>>
        private void btnF5Shift_Click(object sender, System.EventArgs e)
        {
            // nTotalValue is reset here and shown in lblTotal only after DataToView runs, so the
            // label shows whatever DataToView adds to it.
            nTotalValue = 0;
            lstData.Clear();
            // 取り崩し項目パターン取得
            if (ADX8Dlg.nUtiwakeID != 9)
            {
                lstData = F09T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F09T");
            }
            else
            {
                lstData = F09T_BLL.GetData(ADX8Dlg.nKDATNo, 9);
            }
            // Two rows per record plus one blank pair for new entry: 5 records give 12 rows.
            grdTWND.RowCount = (lstData.Count + 1) * 2;

            // データ表示
            DataToView();

            nGrdRowIdx = 0;
            grdTWND.ClearSelection();
            // nGrdRowIdx was just set to 0, so this selects the top-left cell.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            // The selection handler is called directly, with null event arguments, so whatever it
            // updates matches the new cell.
            grdTWND_SelectionChanged(grdTWND, null);
            // Grid backgrounds are set again after the rows have been rebuilt.
            Common.SetGridBackground(grdTWND, 2);

            // The total is shown with thousand separators and no decimals, so 1234567 becomes
            // "1,234,567".
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }
        
        // ------------------------------------------------------ <<<
        #endregion
        #region 電卓関連
        // ------------------------------------------------------ >>>
        // 電卓オープン
        private void OpenCalculator()
        {
            string strReturnVal = string.Empty;
            string strControlVal = string.Empty;

            double score = 0;
            bool bFlag = false;

            // The calculator is placed by hand, relative to the form, the active control and the
            // heights of the panels below the grid.
            global::Common.Calculator.CalcForm frm = new global::Common.Calculator.CalcForm();
            frm.StartPosition = FormStartPosition.Manual;
            // 座標設定
            frm.Left = this.Location.X + ActiveControl.Right - 166;
            frm.Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + Location.Y - 192;
            // 呼出し元が金額入力だった場合は、初期値に引き渡す
            if (ActiveControl is AccOpt8Main.ControlHelper.CurrencyTextBox || ActiveControl is AccOpt8Main.ControlHelper.FloatTextBox)
            {
                // For a currency or float text box, the current text is kept in strControlVal so
                // it can be restored later, and it is also parsed as the starting value.
                // double.Parse accepts thousand separators, so "1,234" gives 1234, and it throws
                // on text it cannot parse.
                strControlVal = this.ActiveControl.Text.ToString();
                score = double.Parse(this.ActiveControl.Text.ToString());
            }
            // Any other active control leaves score at 0, so the calculator starts from "0".
            frm.strCalcInput = score.ToString();
            frm.bCheckInput = true;
            // 電卓呼び出し
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // bFlag records an OK result; afterwards the caret is put at the end of the active
                // control's text, which is treated as a TextBox.
                bFlag = true;
                strReturnVal = frm.strCalcResult;

                // Only cTxtMoney takes the result; for any other control name the text is left as
                // it was.
                switch (ActiveControl.Name)
                {
                    case "cTxtMoney":
                        // Positive results are floored and negative ones ceiled, both toward zero:
                        // 12.7 becomes 12 and -12.7 becomes -12.
                        score = double.Parse(strReturnVal);
                        // プラスの場合は、小数点以下を切り捨て、マイナスの場合には切り上げを行う
                        if (score > 0)
                        {
                            score = Math.Floor(score);
                        }
                        else
                        {
                            score = Math.Ceiling(score);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", score);
                        // The length includes the separators, so 12345678901234 formats to
                        // "12,345,678,901,234" (18 characters), and the text goes back to its
                        // value before the calculator opened.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = strControlVal;
                        }
                        break;
                }
            }
            // 計算結果を反映
            if (bFlag)
            {
                ((TextBox)ActiveControl).Select(((TextBox)ActiveControl).Text.Length, 0);
                bFlag = false;
            }
        }
        #endregion
        #region 電卓（復）ボタン押下後の処理
        // ------------------------------------------------------ >>>
        private void btnF8Shift_Click(object sender, System.EventArgs e)
        {
            // ボタンを無効化にする
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);
            string strReturnVal = string.Empty;
            // This calculator opens beside the F8 button and gets no starting value, unlike
            // OpenCalculator.
            global::Common.Calculator.CalcForm frm = new global::Common.Calculator.CalcForm();
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new System.Drawing.Point(Location.X + btnF8Shift.Location.X - 50, Location.Y + btnF8Shift.Location.Y + 50);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                strReturnVal = frm.strCalcResult;

                // The target is the control named in strLastFocusControl rather than
                // ActiveControl.
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        // The result is rounded toward zero as in OpenCalculator, but a result
                        // longer than 14 characters sets the text to "0" instead of restoring the
                        // old text.
                        double dTextVal = double.Parse(strReturnVal);
                        // プラスの場合は、小数点以下を切り捨て、マイナスの場合には切り上げを行う
                        if (dTextVal > 0)
                        {
                            dTextVal = Math.Floor(dTextVal);
                        }
                        else
                        {
                            dTextVal = Math.Ceiling(dTextVal);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dTextVal);
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }
                        break;
                }
            }
            // 計算結果を反映
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                // Controls.Find searches child controls recursively, and focus goes to the first
                // match for the stored name.
                Controls.Find(strLastFocusControl, true)[0].Focus();
            }
            // The layout is switched to input or display mode depending on whether the input frame
            // is visible.
            if (pnInputFrame.Visible)
            {
                Common.SetInputMode(pnInputFrame,
                    pnFunctionBarInput,
                    pnFunctionBarDisp,
                    pnFunctionBarShift,
                    pnMainFrame,
                    grdTWND,
                    lblF1,
                    grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame,
                    pnFunctionBarInput,
                    pnFunctionBarDisp,
                    pnFunctionBarShift,
                    pnMainFrame,
                    grdTWND,
                    lblF1,
                    grbxTotalFrame);
            }
        }
        // ------------------------------------------------------ <<<
        #endregion
        // ------------------------------------------------------ <<<
        #region 変更
        // ------------------------------------------------------ >>>
        #region ヘルプボタン押下後の処理
        // ------------------------------------------------------ >>>
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            // If one of these input-bar buttons has focus, focus moves to Combo0 before the help
            // page opens.
            if (btnF1Input.Focused || btnF2Input.Focused || btnF3Input.Focused || btnF11Input.Focused || btnF12Input.Focused)
            {
                Combo0.Focus();
            }
            Common.LoadHelpFile(this, "N\\N010-9Dlg.htm");
        }
        // ------------------------------------------------------ <<<
        #endregion
        #region F2:登録・F2:修正ボタン押下後の処理
        // ------------------------------------------------------ >>>
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            // The control names are compared with strLastFocusControl to choose which combo's
            // registration dialog opens.
            string strCbxKindName = Combo0.Name;
            string strCbxBankName = Combo2.Name;
            string strCbxBranchName = Combo1.Name;

            // The input bar is masked and F2 is disabled while a registration dialog is open;
            // InputUnMaskMode is applied once the dialogs are done.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            btnF2Input.Enabled = false;

            // bR60301Format selects between two branches that make the same calls.
            if (bR60301Format)
            {
                // 種類                    
                if (strLastFocusControl == strCbxKindName)
                {
                    // The current combo text is saved in strCurrentCbxKindData before the dialog
                    // opens; btnF12Input passes this saved text back when it reopens the dialog.
                    strCurrentCbxKindData = Combo0.Text;
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
                }
                // 支払銀行名
                if (strLastFocusControl == strCbxBankName)
                {
                    // Same as the kind combo, for the bank combo, with its text saved in
                    // strCurrentCbxBankData.
                    strCurrentCbxBankData = Combo2.Text;
                    Common.ShowN020Dialog(ref Combo2, nCbxBankID, true, "支払銀行名", strCurrentCbxBankData, 16);
                }
                // 支払銀行支払名
                if (strLastFocusControl == strCbxBranchName)
                {
                    // Same again for the branch combo, with its text saved in
                    // strCurrentCbxBranchData.
                    strCurrentCbxBranchData = Combo1.Text;
                    Common.ShowN020Dialog(ref Combo1, nCbxBranchID, true, "支払銀行支店名", strCurrentCbxBranchData, 16);
                }
            }
            else
            {
                // 種類                    
                if (strLastFocusControl == strCbxKindName)
                {
                    strCurrentCbxKindData = Combo0.Text;
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類", strCurrentCbxKindData, 16);
                }
                // 支払銀行名
                if (strLastFocusControl == strCbxBankName)
                {
                    strCurrentCbxBankData = Combo2.Text;
                    Common.ShowN020Dialog(ref Combo2, nCbxBankID, true, "支払銀行名", strCurrentCbxBankData, 16);
                }
                // 支払銀行支払名
                if (strLastFocusControl == strCbxBranchName)
                {
                    strCurrentCbxBranchData = Combo1.Text;
                    Common.ShowN020Dialog(ref Combo1, nCbxBranchID, true, "支払銀行支店名", strCurrentCbxBranchData, 16);
                }
            }

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        // ------------------------------------------------------ <<<
        #endregion
        #region F3:"その他"ボタン押下後の処理
        // ------------------------------------------------------ >>>
        private void btnF3Input_Click(object sender, EventArgs e)
        {
            // After PtbxHoka_Change runs, focus returns to whichever of the eight input controls
            // is named in strLastFocusControl; if none matches, focus stays where it is.
            PtbxHoka_Change();

            if (strLastFocusControl == Combo0.Name)
            {
                Combo0.Focus();
            }
            else if (strLastFocusControl == Combo2.Name)
            {
                Combo2.Focus();
            }
            else if (strLastFocusControl == Combo1.Name)
            {
                Combo1.Focus();
            }
            else if (strLastFocusControl == imText0.Name)
            {
                imText0.Focus();
            }
            else if (strLastFocusControl == imMask0.Name)
            {
                imMask0.Focus();
            }
            else if (strLastFocusControl == imMask1.Name)
            {
                imMask1.Focus();
            }
            else if (strLastFocusControl == cTxtMoney.Name)
            {
                cTxtMoney.Focus();
            }
            else if (strLastFocusControl == imText1.Name)
            {
                imText1.Focus();
            }
        }
        // ------------------------------------------------------ <<<
        #endregion
        #region F11:取消ボタン押下後の処理
        // ------------------------------------------------------ >>>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            // Only an entry started from btnF7Disp removes a row here: the record at nGrdRowIdx /
            // 2, the index of the current pair.
            if (strLastFocusButton == btnF7Disp.Name)
            {
                // 削除処理
                DeleteGridData(nGrdRowIdx / 2);
                // If the cursor now lies past the last record, it moves back to the second row of
                // the last pair. With 3 records left, row 6 becomes 6-1=5 and row 7 becomes 7-2=5.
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
            // グリッド背景色セット
            Common.SetGridBackground(grdTWND, 2);

            // 表示モード
            Common.SetDispMode(pnInputFrame,
                pnFunctionBarInput,
                pnFunctionBarDisp,
                pnFunctionBarShift,
                pnMainFrame,
                grdTWND,
                lblF1,
                grbxTotalFrame);

            // strLastFocusButton is cleared so the next F11 or F12 click does not take the F7
            // path.
            strLastFocusButton = string.Empty;
        }
        // ------------------------------------------------------ <<<
        #endregion
        #region F12:登録ボタン押下後の処理
        // ------------------------------------------------------ >>>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            // Each record takes two rows, so grid row 5 is record 2.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nNo = nGrdRowIdx / 2;
            F09T tInput = null;

            // 種類
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                // Selecting the last item of a combo shows this message and opens that combo's
                // registration dialog. It passes false as the third argument (F2 passes true) and
                // the text saved by F2. Only the first matching combo is handled, because the
                // checks are chained with else-if.
                DialogResult res = MessageBox.Show(this,
                    "コンボボックスに新規項目を設定してください。",
                    ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                // Both OK and Cancel lead to the dialog.
                if (res == DialogResult.OK 
                    || res == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", strCurrentCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類", strCurrentCbxKindData, 16);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                // If the combo still has focus after the dialog, the form stays in input mode and
                // nothing is saved; otherwise execution falls through to validation.
                if (Combo0.Focused)
                {
                    // 入力モード
                    Common.SetInputMode(pnInputFrame,
                        pnFunctionBarInput,
                        pnFunctionBarDisp,
                        pnFunctionBarShift,
                        pnMainFrame,
                        grdTWND,
                        lblF1,
                        grbxTotalFrame);
                    return;
                }
            }
            // 支払銀行名
            else if (Combo2.SelectedIndex == Combo2.Items.Count - 1)
            {
                // Same handling for the bank combo.
                DialogResult res = MessageBox.Show(this,
                    "コンボボックスに新規項目を設定してください。",
                    ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                if (res == DialogResult.OK
                    || res == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo2, nCbxBankID, false, "支払銀行名", strCurrentCbxBankData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo2, nCbxBankID, false, "支払銀行名", strCurrentCbxBankData, 16);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                if (Combo2.Focused)
                {
                    // 入力モード
                    Common.SetInputMode(pnInputFrame,
                        pnFunctionBarInput,
                        pnFunctionBarDisp,
                        pnFunctionBarShift,
                        pnMainFrame,
                        grdTWND,
                        lblF1,
                        grbxTotalFrame);
                    return;
                }
            }
            // 支払銀行支店名
            else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
            {
                // Same handling for the branch combo.
                DialogResult res = MessageBox.Show(this,
                    "コンボボックスに新規項目を設定してください。",
                    ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                if (res == DialogResult.OK
                    || res == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支払銀行支店名", strCurrentCbxBranchData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxBranchID, false, "支払銀行支店名", strCurrentCbxBranchData, 16);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                if (Combo1.Focused)
                {
                    // 入力モード
                    Common.SetInputMode(pnInputFrame,
                        pnFunctionBarInput,
                        pnFunctionBarDisp,
                        pnFunctionBarShift,
                        pnMainFrame,
                        grdTWND,
                        lblF1,
                        grbxTotalFrame);
                    return;
                }
            }

            // A failed CheckInputData stops the save; otherwise GetTInputData builds the record
            // from the inputs.
            if (!CheckInputData())
            {
                return;
            }

            tInput = GetTInputData();

            // 行番のチェック
            if (nNo == lstData.Count)
            {
                // nNo equal to the record count means the cursor is on the blank pair, so the
                // record is appended with a line number from GetNewLineNo(0, nNo).
                tInput.F09T_LineNo = GetNewLineNo(0, nNo);
            }
            else
            {
                // An F7 entry inserts a record: nNewPosIdx 0 asks GetNewLineNo(-1, nNo) and 1 asks
                // GetNewLineNo(1, nNo); any other value keeps the line number from GetTInputData.
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    // 挿入行番号          
                    if (nNewPosIdx == 0)
                    {
                        tInput.F09T_LineNo = GetNewLineNo(-1, nNo);
                    }
                    if (nNewPosIdx == 1)
                    {
                        tInput.F09T_LineNo = GetNewLineNo(1, nNo);
                    }
                    // 行番が前後と重複する場合は挿入行番号を0にする
                    if (!((nNo == 0 || tInput.F09T_LineNo != lstData[nNo - 1].F09T_LineNo)
                        && tInput.F09T_LineNo != lstData[nNo].F09T_LineNo)
                        || tInput.F09T_LineNo == 0)
                    {
                        // 行挿入
                        tInput.F09T_LineNo = 0;
                        // Reached when the new line number equals that of the previous record (for
                        // nNo > 0) or of the record at nNo, or is 0. The number is forced to 0 and
                        // the record is placed in lstData at nNo.
                        lstData.Insert(nNo, tInput);
                    }
                    // データ取得
                    List<F09T> lst = lstData;
                    // 行番が重複する場合は振り直す
                    if (nNo + 1 < lstData.Count && lst[nNo].F09T_LineNo == lst[nNo + 1].F09T_LineNo
                        || nNo == 0 && lst[nNo].F09T_LineNo == 1
                        || nNo != 0 && lst[nNo].F09T_LineNo == lst[nNo - 1].F09T_LineNo
                        || tInput.F09T_LineNo == 0)
                    {
                        // lst refers to the same list as lstData. A record with a nonzero line
                        // number is inserted here, because the zero case is already in the list.
                        // All rows for this KDAT number and ID are then deleted, to be written
                        // back below.
                        if (tInput.F09T_LineNo != 0) lst.Insert(nNo, tInput);
                        // 自身のデータを削除する
                        F09T_BLL.DeleteData("F09T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        // 新たに格納
                        for (int i = 0; i < lst.Count; i++)
                        {
                            // Records are renumbered in steps of 100: inserting at index 1 among
                            // three records gives 100, 200, 300, 400, with the new record at 200.
                            lst[i].F09T_LineNo = (i + 1) * 100;
                            F09T_BLL.InsertData(lst[i]);
                        }
                        // 再読込
                        if (ADX8Dlg.nUtiwakeID != 9)
                        {
                            // The reload uses the same split by ID 9 as btnF5Shift_Click.
                            lstData = F09T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F09T");
                        }
                        else
                        {
                            lstData = F09T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else
                    {
                        // Without a collision, only the new record is written, with its computed
                        // line number, and no other record is renumbered.
                        F09T_BLL.InsertData(tInput);
                    }
                    // The insert path adds the grid row, returns to display mode and refreshes the
                    // selection and backgrounds itself, then returns before the common tail.
                    AddGrdNewRowData(tInput, nNo);
                    Common.SetDispMode(pnInputFrame,
                                        pnFunctionBarInput,
                                        pnFunctionBarDisp,
                                        pnFunctionBarShift,
                                        pnMainFrame,
                                        grdTWND,
                                        lblF1,
                                        grbxTotalFrame);

                    grdTWND.ClearSelection();
                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, 2);
                    return;
                }
                else
                {
                    // An edit keeps the line number of the record at nNo, so the update below
                    // matches the stored row.
                    tInput.F09T_LineNo = lstData[nNo].F09T_LineNo;
                }
            }

            // データベースに登録する
            if (nNo == lstData.Count)
            {
                // Appending writes the record and adds its rows to the grid.
                F09T_BLL.InsertData(tInput);
                AddGrdNewRowData(tInput, nNo);
                
                // In continuous entry (not F7), nGrdRowIdx moves by three in all, so 6 becomes 9.
                // A new blank pair is inserted at the next record index and the inputs are
                // cleared.
                if (strLastFocusButton != btnF7Disp.Name)
                {
                    nGrdRowIdx++;
                    nGrdRowIdx += 2;

                    nNo++;
                    InsertGridNewRow(nNo);
                    InitInputData();
                }
                else
                {
                    // 表示モード
                    Common.SetDispMode(pnInputFrame,
                        pnFunctionBarInput,
                        pnFunctionBarDisp,
                        pnFunctionBarShift,
                        pnMainFrame,
                        grdTWND,
                        lblF1,
                        grbxTotalFrame);
                }
            }
            else
            {
                // An existing record is updated only when the entry started from btnF2Disp; for
                // any other button the database is left unchanged here.
                if (strLastFocusButton == btnF2Disp.Name)
                {
                    F09T_BLL.UpdateByLineNo(tInput);
                    UpdateGridCurRowData(tInput);
                }
            }
            // Common tail: the selection handler runs again, backgrounds are reset, the cursor
            // goes to column 0 of row nGrdRowIdx and the input controls are resized.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, 2);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            InputControls_SizeChange();

        }
        // ------------------------------------------------------ <<<
        #endregion
        // ------------------------------------------------------ <<<

        #endregion
        #endregion
    }
}
