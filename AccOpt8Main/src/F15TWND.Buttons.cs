/*
 * Handles the function-bar buttons of the F15TWND grid form. The same handlers serve display mode,
 * input mode and shift mode. The grid shows each record in lstData as two rows, then a final pair
 * of rows for a new entry, so a grid row index divided by 2 gives the record index, and an index
 * of at least lstData.Count * 2 means the cursor is on the new-entry pair. Display handlers mask
 * the display buttons while a modal dialog is open, then unmask them and mask again with
 * SelectMaskMode when the cursor is on the new-entry pair. The input confirm path runs
 * CheckInputData, then GetTInputData, then picks a line number, then writes through F15T_BLL and
 * refreshes the grid. State shared with the rest of the class includes lstData, nGrdRowIdx,
 * bSorting, strLastFocusControl and strLastFocusButton, which records whether input was started by
 * F7 (insert) or F2 (edit).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using Common.Calculator;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F15TWND : Form
    {
        /// <summary>
        /// Resets the sort state and moves focus to the grid. All display buttons stay disabled
        /// while N050Dlg is shown modally, and are enabled again once it closes.
        /// </summary>
        private void btnF9Disp_Click(object sender, EventArgs e)  // F9：印刷
        {
            this.SortResetCheck();
            this.grdTWND.Focus();
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            N050Dlg dlgN050 = new N050Dlg();
            dlgN050.ShowDialog();
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            // With 3 records the grid has 8 rows and rows 6 and 7 are the new-entry pair. A
            // current index of 6 or 7 meets this test, so the edit-related buttons are switched
            // off again.
            if (this.grdTWND.CurrentRow.Index >= this.lstData.Count * 2)
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                return;
            }
        }

        /// <summary>
        /// Which branch runs depends on the button caption. Any caption other than "元に戻す" runs the
        /// sort path through N040Dlg. That caption runs the restore path through N041Dlg, whose
        /// Retry result runs the sort path again. Each path that reaches the end or returns early
        /// re-enables the display buttons and clears bSorting.
        /// </summary>
        private void btnF11Disp_Click(object sender, EventArgs e) // F11：実行／中止
        {
            int nLngutiwakeID = 0;
            int nStmtNo = 0;
            bool bMoneySort = false;
            // Stays true for the whole handler. It is cleared before each early return and in the
            // common tail.
            this.bSorting = true;
            int nReturn = 0;
            this.grdTWND.Focus();
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
            if (this.btnF11Disp.Text != "元に戻す")
            {
                // nUtiwakeID is used as a 1-based position in lstKUIT. For example, ID 15 reads
                // lstKUIT[14].
                nLngutiwakeID = ADX8Dlg.nUtiwakeID - 1;
                N040Dlg f1 = new N040Dlg(ADX8Dlg.lstKUIT[nLngutiwakeID].KUIT_EditID);
                f1.ShowDialog();
                if (f1.dlgResult == DialogResult.OK)
                {
                    nStmtNo = ADX8Dlg.lstKUIT[nLngutiwakeID].KUIT_STMT_No;
                    bMoneySort = ADX8Dlg.lstKUIT[nLngutiwakeID].KUIT_MoneySort;
                    // In this case nothing is reloaded and the caption is left unchanged. The
                    // handler returns here, so it repeats the button restore and the bSorting
                    // reset that the common tail would otherwise do.
                    if (nStmtNo == 0 && !bMoneySort) //金額順でない且つ、集計科目が指定されていない場合
                    {
                        this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                        if (this.grdTWND.CurrentRow.Index >= this.lstData.Count * 2)
                        {
                            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                        this.bSorting = false;
                        return;
                    }
                    else
                    {
                        // After the reload the cursor goes to the first cell and the grid scrolls
                        // to the top. The caption becomes "元に戻す", so the next press takes the
                        // restore branch.
                        this.TWND_ReLoad();
                        this.grdTWND.CurrentCell = this.grdTWND[0, 0];  //登録あるいは並び替えを実行した場合
                        this.grdTWND.FirstDisplayedScrollingRowIndex = 0;
                        this.btnF11Disp.Text = "元に戻す";
                    }
                }
            }
            else //元に戻す場合
            {
                N041Dlg fN041Dlg = new N041Dlg();
                fN041Dlg.ShowDialog();
                if (fN041Dlg.dlgResult == DialogResult.Yes)
                {
                    // Yes reloads the form through its load handler, which is given null
                    // arguments. The cursor then goes back to the top and the caption returns to
                    // "並べ替え", so the next press starts a new sort.
                    this.TWND_FormLoading(null, null);
                    this.grdTWND.CurrentCell = this.grdTWND[0, 0];
                    this.grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    this.btnF11Disp.Text = "並べ替え";
                }
                else
                {
                    // Retry repeats the sort path of the first branch for the same lstKUIT entry.
                    if (fN041Dlg.dlgResult == DialogResult.Retry)
                    {
                        nLngutiwakeID = ADX8Dlg.nUtiwakeID - 1;
                        N040Dlg f2 = new N040Dlg(ADX8Dlg.lstKUIT[nLngutiwakeID].KUIT_EditID);
                        f2.ShowDialog();
                        if (f2.dlgResult == DialogResult.OK)
                        {
                            nStmtNo = ADX8Dlg.lstKUIT[nLngutiwakeID].KUIT_STMT_No;
                            bMoneySort = ADX8Dlg.lstKUIT[nLngutiwakeID].KUIT_MoneySort;
                            if (nStmtNo == 0 && !bMoneySort) //金額順でない且つ、集計科目が指定されていない場合
                            {
                                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
                                if (this.grdTWND.CurrentRow.Index >= this.lstData.Count * 2)
                                {
                                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                                }
                                this.bSorting = false;
                                return;
                            }
                            else
                            {
                                this.TWND_ReLoad();
                                this.grdTWND.CurrentCell = this.grdTWND[0, 0];
                                this.grdTWND.FirstDisplayedScrollingRowIndex = 0;
                                this.btnF11Disp.Text = "元に戻す";
                            }
                        }
                    }
                    else
                    {
                        // Any other result runs the competing-access check. Return value -2 or -5
                        // shows the matching error message, reloads the form and closes it. Other
                        // values leave the form open.
                        Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
                        nReturn = Common.LANCompeteCheck();
                        if (nReturn == -2) //ファイルはプログラム終了中（削除中）の場合
                        {
                            Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
                            this.TWND_FormLoading(null, null);
                            this.Close();
                        }
                        else if (nReturn == -5)
                        {
                            Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
                            this.TWND_FormLoading(null, null);
                            this.Close();
                        }
                        else
                        {
                            // Clears the sort and restores the caption. If the cursor is on the
                            // new-entry pair, nGrdRowIdx is set to 0 so that the scroll below goes
                            // to the top. Otherwise the grid scrolls to the row that nGrdRowIdx
                            // already holds.
                            this.SortResetCheck();
                            this.btnF11Disp.Text = "並べ替え";
                            if (this.grdTWND.CurrentRow.Index >= this.lstData.Count * 2)
                            {
                                nGrdRowIdx = 0;
                                this.grdTWND.CurrentCell = this.grdTWND[0, 0];  //特定条件以外で登録あるいは並び替えを実行した場合
                            }
                            this.grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                        }
                    }
                }
            }
            // bSorting is set at the start and cleared here and before each early return.
            this.bSorting = false;
            // This common tail runs after every branch that did not return early. It enables all
            // display buttons again, then disables the edit buttons if the cursor is on the
            // new-entry pair.
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            if (this.grdTWND.CurrentRow.Index >= this.lstData.Count * 2)
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
        }

        /// <summary>
        /// F12 closes the form without saving.
        /// </summary>
        private void btnF12Disp_Click(object sender, EventArgs e) //F12：戻る
        {
            this.Close();
        }

        /// <summary>
        /// Reloads all records for the current KDAT number and ID, then rebuilds the grid from
        /// scratch. Both totals are set to zero before DataToView runs and are shown in the total
        /// labels after it.
        /// </summary>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            nTotalMoney = nTotalStock = 0;
            lstData.Clear();
            // ID 15 loads through GetData. Every other ID loads through GetDataByTableName with
            // the "F15T" table name.
            if (ADX8Dlg.nUtiwakeID != 15)
            {
                lstData = F15T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F15T");
            }
            else
            {
                lstData = F15T_BLL.GetData(ADX8Dlg.nKDATNo, 15);
            }
            // Two rows per record plus one pair for the new entry. For example, 3 records give (3
            // + 1) * 2 = 8 rows.
            grdTWND.RowCount = (lstData.Count + 1) * 2;
            DataToView();
            nGrdRowIdx = 0;
            grdTWND.ClearSelection();
            // nGrdRowIdx was just set to 0, so this selects the first cell. The selection-changed
            // handler is then called directly with null arguments, so anything it updates follows
            // the new position.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);

            Common.SetGridBackground(grdTWND, ROWLINENO);

            // N0 adds thousands separators and drops decimals. For example, 1234567 is shown as
            // "1,234,567".
            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            lblTotalStock.Text = string.Format("{0:N0}", nTotalStock);
        }

        /// <summary>
        /// Opens the calculator 50 pixels left of and 50 pixels below the F8 shift button. On OK,
        /// the result is written into the text box named by strLastFocusControl, focus is restored,
        /// and the layout is set back to input mode or display mode.
        /// </summary>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);
            string strResult = string.Empty;

            CalcForm CalculatorForm = new CalcForm();
            CalculatorForm.StartPosition = FormStartPosition.Manual;
            CalculatorForm.Location = new Point(
                Location.X + this.btnF8Shift.Location.X - 50,
                Location.Y + this.btnF8Shift.Location.Y + 50);
            // The result is truncated toward zero: Floor for positive values and Ceiling for zero
            // or negative values. For example, 12.7 becomes 12 and -12.7 becomes -12.
            if (CalculatorForm.ShowDialog() == DialogResult.OK)
            {
                strResult = CalculatorForm.strCalcResult;
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        double dResultMoney = double.Parse(strResult);
                        if (dResultMoney > 0)
                        {
                            dResultMoney = Math.Floor(dResultMoney);
                        }
                        else
                        {
                            dResultMoney = Math.Ceiling(dResultMoney); 
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dResultMoney);
                        // A formatted value longer than 14 characters becomes "0". For example,
                        // "12,345,678,901" has 11 digits and 3 commas, which is 14 characters, so
                        // it is kept. "123,456,789,012" has 15 characters and is replaced.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }
                        break;

                    case "cTxtStock":
                        double dResultStock = double.Parse(strResult);
                        if (dResultStock > 0)
                        {
                            dResultStock = Math.Floor(dResultStock);
                        }
                        else
                        {
                            dResultStock = Math.Ceiling(dResultStock);
                        }
                        cTxtStock.Text = string.Format("{0:N0}", dResultStock);
                        if (cTxtStock.Text.Length > 14)
                        {
                            cTxtStock.Text = "0";
                        }
                        break;

                    case "cTxtWorker":
                        double dResultWorker = double.Parse(strResult);
                        if (dResultWorker > 0)
                        {
                            dResultWorker = Math.Floor(dResultWorker);
                        }
                        else
                        {
                            dResultWorker = Math.Ceiling(dResultWorker);
                        }
                        cTxtWorker.Text = string.Format("{0:N0}", dResultWorker);
                        // Worker counts allow only 6 characters. "99,999" is kept, but "100,000"
                        // has 7 characters and becomes "0".
                        if (cTxtWorker.Text.Length > 6)
                        {
                            cTxtWorker.Text = "0";
                        }
                        break;
                }
            }
            // Searches all child controls by name, takes the first match, and gives focus back to
            // the control used before the calculator opened.
            if (!string.IsNullOrEmpty(this.strLastFocusControl))
            {
                this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
            }
            // The visible input frame decides whether the input layout or the display layout is
            // applied again.
            if (this.pnInputFrame.Visible)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
        }
        
        /// <summary>
        /// Opens the calculator for the active control. The calculator is placed relative to that
        /// control's right edge and to the main frame's height, and it starts from the control's
        /// current numeric value. This differs from the F8 shift handler in two ways: it targets
        /// ActiveControl instead of strLastFocusControl, and it restores the previous text, not
        /// "0", when the result is too long.
        /// </summary>
        private void OpenCalculator()
        {
            string strResult = string.Empty;   // 計算結果
            string strCurrentTextData = string.Empty;   // 金額欄のデータ
            double dInputNum = 0;       // 計算機の入力値
            bool bConvert = false;

            CalcForm CalculatorForm = new CalcForm();

            // 計算機表示位置を設定する
            CalculatorForm.StartPosition = FormStartPosition.Manual;
            CalculatorForm.Left = this.Location.X  // 本画面の左上隅の座標  
                                 + this.ActiveControl.Right - 166;
            CalculatorForm.Top = this.pnMainFrame.Height               // 本画面のメインフレームの高さ  
                - this.pnFunctionBarDisp.Height - this.lblF1.Height - this.grbxTotalFrame.Height   // 本画面上の他のコントロールの高さの合計
                + this.Location.Y  // 本画面の左上隅の座標 
                - 192              // 計算機の高さ
                ;

            // 引数が金額テキストボックスの場合
            if (this.ActiveControl is CurrencyTextBox || this.ActiveControl is FloatTextBox)
            {
                // The original text is saved so the overflow checks below can put it back. For
                // other kinds of control, dInputNum stays 0 and the calculator starts from "0".
                strCurrentTextData = this.ActiveControl.Text.ToString();
                // double.Parse(string) accepts thousands separators, so a formatted value such as
                // "1,234" is read as 1234.
                dInputNum = double.Parse(this.ActiveControl.Text.ToString());
            }
            CalculatorForm.strCalcInput = dInputNum.ToString();
            CalculatorForm.bCheckInput = true;

            if (CalculatorForm.ShowDialog() == DialogResult.OK)
            {
                bConvert = true;
                strResult = CalculatorForm.strCalcResult;
                // The result goes to whichever of the three amount boxes is active by name. For
                // any other control the text is left untouched.
                switch (this.ActiveControl.Name)
                {
                    case "cTxtMoney":
                        double dResultMoney = double.Parse(strResult);
                        if (dResultMoney > 0)
                        {
                            dResultMoney = Math.Floor(dResultMoney);
                        }
                        else
                        {
                            dResultMoney = Math.Ceiling(dResultMoney);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dResultMoney);
                        // Too long is the same rule as in the F8 shift handler: more than 14
                        // characters for money and stock, more than 6 for worker. Here the value
                        // typed before the calculator opened comes back instead of "0".
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = strCurrentTextData;
                        }
                        break;

                    case "cTxtStock":
                        double dResultStock = double.Parse(strResult);
                        if (dResultStock > 0)
                        {
                            dResultStock = Math.Floor(dResultStock);
                        }
                        else
                        {
                            dResultStock = Math.Ceiling(dResultStock);
                        }
                        cTxtStock.Text = string.Format("{0:N0}", dResultStock);
                        if (cTxtStock.Text.Length > 14)
                        {
                            cTxtStock.Text = strCurrentTextData;
                        }
                        break;

                    case "cTxtWorker":
                        double dResultWorker = double.Parse(strResult);
                        if (dResultWorker > 0)
                        {
                            dResultWorker = Math.Floor(dResultWorker);
                        }
                        else
                        {
                            dResultWorker = Math.Ceiling(dResultWorker);
                        }
                        cTxtWorker.Text = string.Format("{0:N0}", dResultWorker);
                        if (cTxtWorker.Text.Length > 6)
                        {
                            cTxtWorker.Text = strCurrentTextData;
                        }
                        break;
                }

            }
            // bConvert is true only when the calculator returned OK. Otherwise the caret is not
            // moved.
            if (bConvert)
            {
                // 末尾にカーソル移動
                ((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);
                bConvert = false;
            }
        }

        /// <summary>
        /// When one of the input-bar buttons has focus, focus moves to the first text box and all
        /// its text is selected. The Enter handler is detached around that focus change so it does
        /// not run for this move, and it is attached again straight after. The help page is then
        /// opened.
        /// </summary>
        private void btnF1Input_Click(object sender, EventArgs e) // F1入力：ヘルプ
        {
            if (this.btnF1Input.Focused || this.btnF2Input.Focused || this.btnF3Input.Focused || this.btnF11Input.Focused || this.btnF12Input.Focused)
            {
                imText0.Enter -= new EventHandler(this.txtMaxByteLengthTextBox_Enter);
                imText0.Focus();
                imText0.SelectAll();
                imText0.Enter += new EventHandler(this.txtMaxByteLengthTextBox_Enter);
            }

            Common.LoadHelpFile(this, @"N\N010-15Dlg.htm");
        }

        /// <summary>
        /// Opens the N020 list editor for the relation combo box, but only if the combo box was the
        /// last control with focus. The editor is opened in edit mode with a maximum byte length of
        /// 10. The input bar stays masked during the dialog, and F2 is enabled again by the unmask
        /// at the end.
        /// </summary>
        private void btnF2Input_Click(object sender, EventArgs e) // F2：代表者との関係
        {
            string strComboBoxName = this.Combo0.Name;
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            this.btnF2Input.Enabled = false;
            if (this.strLastFocusControl == strComboBoxName)
            {
                bool bEditor = true;
                string strComboBoxTitle = "代表者との関係";
                this.strCurrentCbxRelateData = this.Combo0.Text;

                Common.ShowN020Dialog(ref this.Combo0, nCbxRelateID, bEditor, strComboBoxTitle, this.strCurrentCbxRelateData, 10);

            }
            this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        /// <summary>
        /// Cancels input. If input was started by F7 (insert), the row added to the grid for it is
        /// removed. When the cursor then lies past the data, it is moved back: an even index goes
        /// back by 1 and an odd index by 2, so both 6 and 7 end on row 5. The form then returns to
        /// display mode and the stored button is cleared.
        /// </summary>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            if (this.strLastFocusButton == this.btnF7Disp.Name)
            {
                DeleteGridData(nGrdRowIdx / 2);
                if ((this.grdTWND.CurrentRow.Index / 2) >= this.lstData.Count)
                {
                    if (this.grdTWND.CurrentRow.Index % 2 == 0)
                    {
                        nGrdRowIdx = this.grdTWND.CurrentRow.Index - 1;
                        this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
                    }
                    else
                    {
                        nGrdRowIdx = this.grdTWND.CurrentRow.Index - 2;
                        this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
                    }
                }
            }
            Common.SetGridBackground(this.grdTWND, ROWLINENO);
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            strLastFocusButton = string.Empty;
        }


        /// <summary>
        /// Confirms input for the record at nGrdRowIdx / 2. The record is taken from the input
        /// controls and given a line number. It is then inserted, inserted with renumbering, or
        /// updated, depending on whether the row is the new-entry pair and whether input came from
        /// F7 or F2.
        /// </summary>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            nGrdRowIdx = this.grdTWND.CurrentRow.Index;
            int nLineNoIdx = nGrdRowIdx / 2;
            F15T F15T_Data = null;

            // The last combo item stands for a new entry. After the message, the N020 editor opens
            // in non-edit mode. If the combo box still has focus afterwards, the form stays in
            // input mode and nothing is saved.
            if (this.Combo0.SelectedIndex == this.Combo0.Items.Count - 1)//コンボボックスの新規項目を選択していた場合。
            {
                System.Windows.Forms.DialogResult DlgShowResult = System.Windows.Forms.MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (DlgShowResult == DialogResult.OK || DlgShowResult == DialogResult.Cancel)
                {
                    bool bEditor = false;
                    string strComboBoxTitle = "代表者との関係";
                    int nMaxByteLength = 10;
                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref this.Combo0, nCbxRelateID, bEditor, strComboBoxTitle, strCurrentCbxRelateData, nMaxByteLength);
                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                // 新規作成項目で全部入力後、詳細画面を閉じた場合で対応
                if (this.Combo0.Focused)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    return;
                }
            }
            // A failed check has already shown its message and moved focus, so the handler simply
            // stops here.
            if (this.CheckInputData() == false)
            {
                return;
            }

            F15T_Data = GetTInputData();
            // A record index equal to lstData.Count means the new-entry pair. For example, row 6
            // or 7 with 3 records gives index 3.
            if (nGrdRowIdx / 2 == lstData.Count)  //対象行が新規登録行の場合
            {
                F15T_Data.F15T_LineNo = GetNewLineNo(0, nGrdRowIdx / 2);
            }
            else
            {
                // nNewPosIdx decides where the insert goes. 0 asks GetNewLineNo for a number above
                // the current record, and 1 asks for a number below it.
                if (strLastFocusButton == this.btnF7Disp.Name)   //対象行贈与のデータを挿入の場合
                {
                    if (nNewPosIdx == 0)
                    {
                        F15T_Data.F15T_LineNo = GetNewLineNo(-1, nLineNoIdx); //上に挿入
                    }
                    if (nNewPosIdx == 1)
                    {
                        F15T_Data.F15T_LineNo = GetNewLineNo(1, nLineNoIdx); //下に挿入
                    }
                    // If the new number clashes with the previous or current neighbour, or is 0,
                    // it is set to 0. The record is then placed in lstData at nLineNoIdx so that
                    // the renumbering below includes it.
                    if ((nLineNoIdx != 0 && F15T_Data.F15T_LineNo == lstData[nLineNoIdx - 1].F15T_LineNo)
                        || F15T_Data.F15T_LineNo == lstData[nLineNoIdx].F15T_LineNo || F15T_Data.F15T_LineNo == 0)
                    {
                        F15T_Data.F15T_LineNo = 0;
                        lstData.Insert(nLineNoIdx, F15T_Data); //配列内の挿入データの行番号と前後の行番号が同じの場合には100単位でずらす
                    }
                    // F15T_List refers to the same list object as lstData, so the insert above is
                    // visible through it. Renumbering runs when adjacent numbers are equal, when
                    // the first record holds line number 1, or when the new number was set to 0.
                    List<F15T> F15T_List = lstData;
                    if ((nLineNoIdx + 1 < lstData.Count && F15T_List[nLineNoIdx].F15T_LineNo == F15T_List[nLineNoIdx + 1].F15T_LineNo) ||
                            (nLineNoIdx == 0 && F15T_List[nLineNoIdx].F15T_LineNo == 1)||
                            (nLineNoIdx != 0 && F15T_List[nLineNoIdx].F15T_LineNo == F15T_List[nLineNoIdx-1].F15T_LineNo) || F15T_Data.F15T_LineNo == 0)
                    {
                        // A record with a nonzero number has not been put in the list yet, so it
                        // is inserted here. The loop below then gives it a fresh number along with
                        // every other record.
                        if (F15T_Data.F15T_LineNo != 0)
                        {
                            lstData.Insert(nLineNoIdx, F15T_Data);
                        }
                        // Removes every stored row for this KDAT number and ID, then writes each
                        // record back with line number (position + 1) * 100. For example, 3
                        // records get 100, 200 and 300. The list is then reloaded from storage.
                        F15T_BLL.DeleteData("F15T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        for (int Idx = 0; Idx < F15T_List.Count; Idx++)
                        {
                            F15T_List[Idx].F15T_LineNo = (Idx + 1) * 100;
                            F15T_BLL.InsertData(F15T_List[Idx]);
                        }
                        if (ADX8Dlg.nUtiwakeID != 15)
                        {
                            lstData = F15T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F15T");
                        }
                        else
                        {
                            lstData = F15T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else
                    {
                        // With no clash, only the new record is stored, under the number
                        // GetNewLineNo gave it.
                        F15T_BLL.InsertData(F15T_Data);
                    }
                    //対象行贈与のデータを挿入する場合は新規データをグリッドに挿入する
                    AddGrdNewRowData(F15T_Data, nLineNoIdx);
                    // The insert path returns from here. It skips the common tail below, so the
                    // cursor is not moved to nGrdRowIdx and InputControls_SizeChange is not
                    // called.
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    this.grdTWND.ClearSelection();
                    grdTWND_SelectionChanged(this.grdTWND, e);
                    //合計欄算出する
                    Common.SetGridBackground(this.grdTWND, ROWLINENO);
                    return;
                }
                // An edited record keeps its existing line number, so UpdateByLineNo writes to the
                // same stored row.
                F15T_Data.F15T_LineNo = lstData[nGrdRowIdx / 2].F15T_LineNo;
            }

            // At this point nLineNoIdx equals lstData.Count only when the new-entry pair was being
            // edited.
            if (nLineNoIdx == lstData.Count)
            {
                F15T_BLL.InsertData(F15T_Data);
                // 新規登録行の場合、Gridに新規行のデータを挿入する
                AddGrdNewRowData(F15T_Data, nLineNoIdx);

                if (strLastFocusButton != this.btnF7Disp.Name)
                {
                    // This adds 3 to nGrdRowIdx, so row 6 becomes row 9. nLineNoIdx goes from 3 to
                    // 4 for the next new-entry pair, and the input controls are cleared so another
                    // entry can be typed straight away.
                    nGrdRowIdx++;
                    nGrdRowIdx += 2; // グリッド表の旧新規行を遷移先行にするため
                    nLineNoIdx++;
                    // 新規登録行を作成する
                    InsertGridNewRow(nLineNoIdx);
                    // 初期化行を作成する
                    InitInputData();
                }
                else
                {
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            else
            {
                // An existing record is written only when input was started by F2. For any other
                // start, neither the stored data nor the grid changes.
                if (strLastFocusButton == this.btnF2Disp.Name)
                {
                    F15T_BLL.UpdateByLineNo(F15T_Data);
                    UpdateGridCurRowData(F15T_Data);
                }
            }
            // The common tail refreshes the selection state and row backgrounds, puts the cursor
            // on row nGrdRowIdx, and resizes the input controls.
            this.grdTWND.ClearSelection();
            grdTWND_SelectionChanged(this.grdTWND, e);
            //合計欄算出する
            Common.SetGridBackground(this.grdTWND, ROWLINENO);
            this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
            InputControls_SizeChange();
        }

        /// <summary>
        /// 入力チェック処理
        /// </summary>
        /// <returns>true or false</returns>
        private bool CheckInputData()
        {
            // データが一部でも入ってます
            bool bWarnningWhetherBlankLine = true;
            // The blank-line warning stays on only while every checked field is empty and every
            // amount is 0.
            string strInputMoney = string.Empty;

            // Only imText0, imText1, imText2, imText4, imText5 and Combo0 count here. Text made
            // only of spaces counts as empty.
            if (!string.IsNullOrEmpty(imText2.Text.Trim()) || !string.IsNullOrEmpty(imText0.Text.Trim()) ||
                !string.IsNullOrEmpty(imText1.Text.Trim()) || !string.IsNullOrEmpty(imText4.Text.Trim()) ||
                !string.IsNullOrEmpty(imText5.Text.Trim()) || !string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                bWarnningWhetherBlankLine = false;
            }
            // The amounts are compared as integers after their commas are removed. Any nonzero
            // amount turns the warning off.
            if (System.Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0
                || System.Convert.ToInt64(cTxtStock.Text.Replace(",", string.Empty)) != 0
                || System.Convert.ToInt64(cTxtWorker.Text.Replace(",", string.Empty)) != 0)
            {
                bWarnningWhetherBlankLine = false;
            }
            if (bWarnningWhetherBlankLine)
            {
                System.Windows.Forms.DialogResult DlgShowResult;
                // Button2 makes No the default, so pressing Enter refuses to save a blank line.
                DlgShowResult = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (DlgShowResult == DialogResult.No)
                {
                    this.imText0.Focus();
                    return false;
                }
            }
            // The limit of 11 characters applies to the text without commas, and a minus sign
            // counts toward it. "99999999999" passes, but "-12345678901" has 12 characters and
            // fails. A failing field is reset to "0" and given focus.
            strInputMoney = cTxtMoney.Text.Replace(",", string.Empty);
            if (strInputMoney.Length > 11)
            {
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cTxtMoney.Text = "0";
                this.cTxtMoney.Focus();
                return false;
            }
            strInputMoney = cTxtStock.Text.Replace(",", string.Empty);
            if (strInputMoney.Length > 11)
            {
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cTxtStock.Text = "0";
                this.cTxtStock.Focus();
                return false;
            }
            // The worker field is held to the same 11-character limit and shows the same message
            // as the amounts.
            strInputMoney = cTxtWorker.Text.Replace(",", string.Empty);
            if (strInputMoney.Length > 11)
            {
                System.Windows.Forms.MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cTxtWorker.Text = "0";
                this.cTxtWorker.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a record for the current KDAT number and ID. Tabs and line breaks are removed
        /// from the text fields and trailing spaces are trimmed. The combo text is copied as it is.
        /// The three amounts are converted to decimal after their commas are removed. The line
        /// number is left for the caller to set.
        /// </summary>
        private F15T GetTInputData()
        {
            F15T F15TData = new F15T()
            {
                F15T_KDAT_No = ADX8Dlg.nKDATNo,
                F15T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID,
                F15T_Name = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F15T_Address = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F15T_Chief = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F15T_Relate = Combo0.Text,
                F15T_Job = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
     
                // 仕様⑧金額の修正、マイナスの項目がありますので
                //CurrencyTextBox互換、半角数字で入力しますので、5桁以上、カンマ付
                F15T_Money = System.Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty)),
                F15T_Stock = System.Convert.ToDecimal(cTxtStock.Text.Replace(",", string.Empty)),
                F15T_Worker = System.Convert.ToDecimal(cTxtWorker.Text.Replace(",", string.Empty)),
                F15T_TaxOffice = imText4.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F15T_Tekiyo = imText5.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd()
            };
            return F15TData;
        }

        /// <summary>
        /// 遷移キーを押下したら、コントロールオブジェクトが移動するチェックを行うメソッド
        /// </summary>
        /// <param name="nBeforeCurrentRowIndex">移動する前のRow Index</param>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // Acts only in input mode. The cursor is moved ahead, then set back to
            // nBeforeCurrentRowIndex, so the grid scrolls until the following rows are in view.
            if (this.pnFunctionBarInput.Visible)
            {
                // Away from the last pair, the temporary target is always the second row of the
                // next pair. Row 4 jumps to row 7 and row 5 also jumps to row 7, and both then
                // return to their own row.
                if (nBeforeCurrentRowIndex < this.grdTWND.Rows.Count - 2)
                {
                    if (nBeforeCurrentRowIndex % 2 == 0)
                    {
                        this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex + 3].Cells[0];
                    }
                    else
                    {
                        this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex + 2].Cells[0];
                    }
                }
                else
                {
                    // In the last pair, the current cell is cleared first and then set to the next
                    // row, before returning to the original row.
                    this.grdTWND.CurrentCell = null;
                    this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
                }
                this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }
        }

        /// <summary>
        /// ファンクションを設定する
        /// </summary>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each mode sets only the buttons it names, and every other button keeps its current
            // state. Mask modes and their unmask modes therefore need to be used in pairs.
            switch (mode)
            {
                // SelectMaskMode disables F2 and F4 to F7. It leaves F1, F3, F8, F9, F11 and F12
                // as they are.
                case UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode://F1：入力、F3：小計/累計、F8：画面切替、F12：戻るが使えます
                    this.btnF2Disp.Enabled = false;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Enabled = false;
                    this.btnF6Disp.Enabled = false;
                    this.btnF7Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode://すべてが使用可能
                    this.btnF2Disp.Enabled = true;
                    this.btnF4Disp.Enabled = true;
                    this.btnF5Disp.Enabled = true;
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = true;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode://F2：代表者との関係、F1：ヘルプ、F11：確定、F12：取消遷移が使えます。
                    this.btnF2Input.Enabled = false;
                    this.btnF1Input.Enabled = false;
                    this.btnF11Input.Enabled = false;
                    this.btnF12Input.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode://すべてが使用可能
                    this.btnF2Input.Enabled = true;
                    this.btnF1Input.Enabled = true;
                    this.btnF11Input.Enabled = true;
                    this.btnF12Input.Enabled = true;
                    break;
                // Shift mode touches only the F5 shift button.
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode://すべてが使用できませんが、使用可能に再設定する場合がある
                    this.btnF5Shift.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    this.btnF5Shift.Enabled = true;
                    break;
                // Copy mode relabels F5 as the paste action and leaves it as the only enabled
                // display button apart from F1. CopyUnMaskMode sets the caption back and enables
                // the rest.
                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
                    this.btnF2Disp.Enabled = false;
                    this.btnF3Disp.Enabled = false;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Text = "貼り付け";
                    this.btnF5Disp.Enabled = true;
                    this.btnF6Disp.Enabled = false;
                    this.btnF7Disp.Enabled = false;
                    this.btnF8Disp.Enabled = false;
                    this.btnF9Disp.Enabled = false;
                    this.btnF11Disp.Enabled = false;
                    this.btnF12Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
                    this.btnF2Disp.Enabled = true;
                    this.btnF3Disp.Enabled = true;
                    this.btnF4Disp.Enabled = true;
                    this.btnF5Disp.Text = "コピー";
                    this.btnF5Disp.Enabled = true;
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = true;
                    this.btnF8Disp.Enabled = true;
                    this.btnF9Disp.Enabled = true;
                    this.btnF11Disp.Enabled = true;
                    this.btnF12Disp.Enabled = true;
                    break;
                // Move mode does the same with F6, and MoveUnMaskMode sets its caption back to
                // "移動".
                case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
                    this.btnF2Disp.Enabled = false;
                    this.btnF3Disp.Enabled = false;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Enabled = false;
                    this.btnF6Disp.Text = "貼り付け";
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = false;
                    this.btnF8Disp.Enabled = false;
                    this.btnF9Disp.Enabled = false;
                    this.btnF11Disp.Enabled = false;
                    this.btnF12Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:
                    this.btnF2Disp.Enabled = true;
                    this.btnF3Disp.Enabled = true;
                    this.btnF4Disp.Enabled = true;
                    this.btnF5Disp.Enabled = true;
                    this.btnF6Disp.Text = "移動";
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = true;
                    this.btnF8Disp.Enabled = true;
                    this.btnF9Disp.Enabled = true;
                    this.btnF11Disp.Enabled = true;
                    this.btnF12Disp.Enabled = true;
                    break;
                // With no data, only F1, F3, F8 and F12 stay enabled.
                case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
                    this.btnF1Disp.Enabled = true;
                    this.btnF2Disp.Enabled = false;
                    this.btnF3Disp.Enabled = true;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Enabled = false;
                    this.btnF6Disp.Enabled = false;
                    this.btnF7Disp.Enabled = false;
                    this.btnF8Disp.Enabled = true;
                    this.btnF9Disp.Enabled = false;
                    this.btnF11Disp.Enabled = false;
                    this.btnF12Disp.Enabled = true;
                    break;
                // MaskAll and UnMaskAllMode cover every display button, F1 to F12 except F10.
                // These are the modes the display handlers use around modal dialogs.
                case UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
                    this.btnF1Disp.Enabled = false;
                    this.btnF2Disp.Enabled = false;
                    this.btnF3Disp.Enabled = false;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Enabled = false;
                    this.btnF6Disp.Enabled = false;
                    this.btnF7Disp.Enabled = false;
                    this.btnF8Disp.Enabled = false;
                    this.btnF9Disp.Enabled = false;
                    this.btnF11Disp.Enabled = false;
                    this.btnF12Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
                    this.btnF1Disp.Enabled = true;
                    this.btnF2Disp.Enabled = true;
                    this.btnF3Disp.Enabled = true;
                    this.btnF4Disp.Enabled = true;
                    this.btnF5Disp.Enabled = true;
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = true;
                    this.btnF8Disp.Enabled = true;
                    this.btnF9Disp.Enabled = true;
                    this.btnF11Disp.Enabled = true;
                    this.btnF12Disp.Enabled = true;
                    break;
            }
        }
    }
}
