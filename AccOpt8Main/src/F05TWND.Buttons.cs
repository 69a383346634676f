/*
 * Handles the function-key buttons of a form that edits a list of F05T records, where each record
 * takes two rows in the grid grdTWND. The input-bar buttons do several jobs: open help, open the
 * N020 selection dialog, return focus to a field, cancel an entry and confirm an entry; a
 * shift-bar button opens a calculator. Confirming runs CheckInputData, then builds a record with
 * GetTInputData, gives it a line number through GetNewLineNo and writes it through F05T_BLL before
 * updating the grid. These steps share form state: strLastFocusControl (the field that last had
 * focus), strLastFocusButton (the display-bar button that started the entry, F7 for an insert or
 * F2 for an edit), nGrdRowIdx and lstData. SetMaskFunctionBar turns groups of buttons on and off,
 * and masking is wrapped around modal dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using ADX8Dlg = AccOpt8Main.ADX8Dlg;
using UtiwakeSho_Define = AccOpt8Main.Define.UtiwakeSho_Define;
using AccOpt8DAL;
using AccOpt8BLL;
using Common.Calculator;

namespace AccOpt8Main
{
    public partial class F05TWND : Form
    {
        /// <summary>
        /// 電卓起動ボタンクリックイベント
        /// </summary>
        /// <param name="sender">コントロールオブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            // Disables the shift-bar F5 button while the calculator is in use.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);
            string CalcResult = string.Empty;
            CalcForm RateCalc = new CalcForm();
            RateCalc.StartPosition = FormStartPosition.Manual;
            // Places the calculator 50 pixels left of the F8 button and 50 pixels below it, in
            // screen coordinates made from the form's location plus the button's location inside
            // the form.
            RateCalc.Location = new Point(this.Location.X + btnF8Shift.Location.X - 50, this.Location.Y + btnF8Shift.Location.Y + 50);
            if (RateCalc.ShowDialog() == DialogResult.OK)
            {
                CalcResult = RateCalc.strCalcResult;
                // The result goes only to whichever of the three numeric fields last had focus;
                // for any other control the result is dropped.
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        {
                            // Truncates toward zero: positive values are floored and zero or
                            // negative values are ceilinged, so 1234.7 becomes 1234 and -5.5
                            // becomes -5.
                            double CalcMoney = double.Parse(CalcResult);
                            if (CalcMoney > 0)
                            {
                                CalcMoney = Math.Floor(CalcMoney);
                            }
                            else
                            {
                                CalcMoney = Math.Ceiling(CalcMoney);
                            }
                            // N0 adds group separators and no decimals, so 12345678901 becomes
                            // "12,345,678,901", exactly 14 characters. A twelfth digit, or a minus
                            // sign on an 11-digit value, goes past 14 and the field falls back to
                            // "0".
                            this.cTxtMoney.Text = string.Format("{0:N0}", CalcMoney);
                            if (this.cTxtMoney.Text.Length > 14)
                            {
                                this.cTxtMoney.Text = "0";
                            }
                            break;
                        }
                    case "cTxtInterest":
                        {
                            // Interest is truncated toward zero in the same way as the money
                            // field.
                            double CalcInterest = double.Parse(CalcResult);
                            if (CalcInterest > 0)
                            {
                                CalcInterest = Math.Floor(CalcInterest);
                            }
                            else
                            {
                                CalcInterest = Math.Ceiling(CalcInterest);
                            }
                            this.cTxtInterest.Text = string.Format("{0:N0}", CalcInterest);
                            // Uses the same 14-character limit as the money field, including
                            // separators and sign.
                            if (this.cTxtInterest.Text.Length > 14)
                            {
                                this.cTxtInterest.Text = "0";
                            }
                            break;
                        }
                    case "fTxtRate":
                        {
                            // The rate keeps default double formatting and is not rounded:
                            // "12.345" (6 characters) is kept, while "1.23456" (7 characters) is
                            // replaced by "0.000".
                            this.fTxtRate.Text = double.Parse(CalcResult).ToString();
                            if (this.fTxtRate.Text.Length > 6)
                            {
                                this.fTxtRate.Text = "0.000";
                            }
                            break;
                        }
                }
            }
            // Finds the control by name through nested containers and takes the first match,
            // returning focus to the field that was active before the dialog.
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                this.Controls.Find(strLastFocusControl, true)[0].Focus();
            }
            
            // Reapplies the input or display layout according to whether the input frame is
            // currently visible, so the form stays in the mode it had before the calculator
            // opened.
            if (pnInputFrame.Visible)
            {
                Common.SetInputMode(pnInputFrame
                                   ,pnFunctionBarInput
                                   ,pnFunctionBarDisp
                                   ,pnFunctionBarShift
                                   ,pnMainFrame
                                   ,grdTWND
                                   ,lblF1
                                   ,grbxTotalFrame);
            }
            else
            {
                Common.SetDispMode(pnInputFrame
                                   ,pnFunctionBarInput
                                   ,pnFunctionBarDisp
                                   ,pnFunctionBarShift
                                   ,pnMainFrame
                                   ,grdTWND
                                   ,lblF1
                                   ,grbxTotalFrame);
            }
        }

        /// <summary>
        /// ヘルプボタンクリックイベント
        /// </summary>
        /// <param name="sender">コントロールオブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnF1Input_Click(object sender, EventArgs e)
        {            
            // When one of the five input-bar buttons holds focus, focus moves to Combo0 before the
            // help page is loaded.
            if ((btnF1Input.Focused) || (btnF2Input.Focused) || (btnF3Input.Focused) || (btnF11Input.Focused) || (btnF12Input.Focused))
            {
                Combo0.Focus();
            }
            Common.LoadHelpFile(this, "N\\N010-5Dlg.htm");
        }

        /// <summary>
        /// 参照ボタンクリックイベント
        /// </summary>
        /// <param name="sender">コントロールオブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            // Opens the N020 dialog for whichever combo last had focus, passing in the combo's
            // current text and storing that text in the matching strCurrent field. If neither
            // combo last had focus, no dialog opens.
            string name0 = Combo0.Name;
            string name1 = Combo1.Name;
            // The input bar stays masked while the dialog is open; the unmask at the end also
            // re-enables the F2 button disabled just below.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            btnF2Input.Enabled = false;

            if (bR60301Format == true)
            {
                if (this.strLastFocusControl == name0)
                {
                    this.strCurrentCbxKindData = Combo0.Text;
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "区分", strCurrentCbxKindData, 16);
                }

                if (this.strLastFocusControl == name1)
                {
                    this.strCurrentCbxRelateData = Combo1.Text;
                    Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", strCurrentCbxRelateData, 10);
                }
            }
            else
            {
                if (this.strLastFocusControl == name0)
                {
                    this.strCurrentCbxKindData = Combo0.Text;
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "区分", strCurrentCbxKindData, 16);
                }

                if (this.strLastFocusControl == name1)
                {
                    this.strCurrentCbxRelateData = Combo1.Text;
                    Common.ShowN020Dialog(ref Combo1, nCbxRelateID, true, "法人代表者との関係", strCurrentCbxRelateData, 10);
                }
            }

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }

        /// <summary>
        /// 前フォーカスボタンクリックイベント
        /// </summary>
        /// <param name="sender">コントロールオブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnF3Input_Click(object sender, EventArgs e)
        {
            // PtbxHoka_Change runs first, then focus returns to the control named in
            // strLastFocusControl. If that name matches none of the eight fields listed, focus
            // does not change.
            PtbxHoka_Change();
            if (strLastFocusControl == Combo0.Name)
            {
                Combo0.Focus();
            }
            else if (strLastFocusControl == Combo1.Name)
            {
                Combo1.Focus();
            }
            else if (strLastFocusControl == imText0.Name)
            {
                imText0.Focus();
            }
            else if (strLastFocusControl == imText1.Name)
            {
                imText1.Focus();
            }
            else if (strLastFocusControl == cTxtMoney.Name)
            {
                cTxtMoney.Focus();
            }
            else if (strLastFocusControl == cTxtInterest.Name)
            {
                cTxtInterest.Focus();
            }
            else if (strLastFocusControl == fTxtRate.Name)
            {
                fTxtRate.Focus();
            }
            else if (strLastFocusControl == imText2.Name)
            {
                imText2.Focus();
            }
        }

        /// <summary>
        /// ↓取消ボタンクリックイベント
        /// </summary>
        /// <param name="sender">コントロールオブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            // Only an insert started from display-bar F7 has a pending grid entry to discard.
            // nGrdRowIdx / 2 turns the grid row into a record index because each record takes two
            // grid rows.
            if (strLastFocusButton == btnF7Disp.Name)
            {
                DeleteGridData(nGrdRowIdx / 2);
                // When the current row now lies past the last record, the cursor moves back: row 6
                // (even) becomes 6-1=5 and row 7 (odd) becomes 7-2=5, so both land on row 5, the
                // second row of record 2.
                if (grdTWND.CurrentRow.Index / 2 >= lstData.Count)
                {
                    if (grdTWND.CurrentRow.Index % 2 == 0)
                    {
                        this.nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    }
                    else
                    {
                        this.nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    }
                }
            }
            Common.SetGridBackground(grdTWND, 2);

            Common.SetDispMode(pnInputFrame
                              ,pnFunctionBarInput
                              ,pnFunctionBarDisp
                              ,pnFunctionBarShift
                              ,pnMainFrame
                              ,grdTWND
                              ,lblF1
                              ,grbxTotalFrame);
            // Clearing strLastFocusButton ends the insert or edit context, so the next confirm is
            // not taken as an F7 insert or an F2 edit.
            strLastFocusButton = string.Empty;
        }

        /// <summary>
        /// ↑確定ボタンクリックイベント
        /// </summary>
        /// <param name="sender">コントロールオブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            // Both grid rows of a record give the same record index; for example, rows 4 and 5
            // both give record 2.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int iCurLine = nGrdRowIdx / 2; 
            F05T T = null;

            // プラスアルファに「ここをクリックして新規データを入力します。」
            // があるので最後の行も計算に入れる。
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                // While the last combo item is selected, saving pauses: the user is told to set a
                // new item and the N020 dialog opens with false as its third argument.
                DialogResult ret = MessageBox.Show(this,
                                                        "コンボボックスに新規項目を設定してください。",
                                                        ADX8Dlg.strPROGRNAME,
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                if (ret == DialogResult.OK || ret == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format == true)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strCurrentCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "区分", strCurrentCbxKindData, 16);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                // If Combo0 still has focus after the dialog, the form stays in input mode and
                // nothing is saved. Otherwise processing goes on to validation.
                if (Combo0.Focused)
                {
                    Common.SetInputMode(pnInputFrame
                                       ,pnFunctionBarInput
                                       ,pnFunctionBarDisp
                                       ,pnFunctionBarShift
                                       ,pnMainFrame
                                       ,grdTWND
                                       ,lblF1
                                       ,grbxTotalFrame);
                    return;
                }
            }
            else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
            {
                // Combo1 gets the same pause, using the relation dialog.
                DialogResult ret = MessageBox.Show(this,
                                                        "コンボボックスに新規項目を設定してください。",
                                                        ADX8Dlg.strPROGRNAME,
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                if (ret == DialogResult.OK || ret == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format == true)
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strCurrentCbxRelateData, 10);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strCurrentCbxRelateData, 10);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                if (Combo1.Focused)
                {
                    Common.SetInputMode(pnInputFrame
                                       ,pnFunctionBarInput
                                       ,pnFunctionBarDisp
                                       ,pnFunctionBarShift
                                       ,pnMainFrame
                                       ,grdTWND
                                       ,lblF1
                                       ,grbxTotalFrame);
                    return;
                }
            }

            // CheckInputData shows its own messages and moves focus itself; on failure the entered
            // values are kept for correction.
            if (!CheckInputData())
            {
                return;
            }
            T = GetTInputData();
            // A record index equal to the record count means the blank entry rows after the last
            // record. GetNewLineNo(0, ...) then gives 100 for an empty list, or the last line
            // number plus 100 (for example 300 gives 400).
            if (nGrdRowIdx / 2 == lstData.Count)
            {
                T.F05T_LineNo = GetNewLineNo(0, nGrdRowIdx / 2);
            }
            else
            {
                // An F7 insert puts the new record above the current one (nNewPosIdx 0) or below
                // it (1), with a line number at the midpoint of its neighbours.
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    if (nNewPosIdx == 0)
                    {
                        T.F05T_LineNo = GetNewLineNo(-1, iCurLine);
                    }
                    if (nNewPosIdx == 1)
                    {
                        T.F05T_LineNo = GetNewLineNo(1, iCurLine);
                    }
                    // The integer midpoint can equal a neighbour when no gap is left; for example,
                    // neighbours 100 and 101 give 100. On such a clash, or on a result of 0, T is
                    // marked 0 and placed in the list at the current position.
                    if (((iCurLine != 0) && (T.F05T_LineNo == lstData[iCurLine - 1].F05T_LineNo))
                        || (T.F05T_LineNo == lstData[iCurLine].F05T_LineNo)
                        || (T.F05T_LineNo == 0))
                    {
                        T.F05T_LineNo = 0;
                        lstData.Insert(iCurLine, T);             
                    }
                    
                    // F05Ts refers to the same list object as lstData, so the insert and
                    // renumbering below act on lstData itself.
                    List<F05T> F05Ts = lstData;
                    // Renumbering happens when neighbouring records share a line number, when the
                    // first record has number 1 and so leaves no room above it, or when T was
                    // marked 0 above.
                    if ((iCurLine + 1 < lstData.Count && F05Ts[iCurLine].F05T_LineNo == F05Ts[iCurLine + 1].F05T_LineNo) ||
                        (iCurLine == 0 && F05Ts[iCurLine].F05T_LineNo == 1) ||
                        (iCurLine != 0 && F05Ts[iCurLine].F05T_LineNo == F05Ts[iCurLine - 1].F05T_LineNo) ||
                        (T.F05T_LineNo == 0))
                    {
                        // A T marked 0 was already put in the list above, so only a non-zero T
                        // still needs adding here.
                        if (T.F05T_LineNo != 0)
                        {
                            lstData.Insert(iCurLine, T);
                        }
                        // Deletes every stored row for the current KDAT number and utiwake ID,
                        // then rewrites them in list order as 100, 200, 300 and so on, which
                        // restores gaps of 100 for later inserts.
                        F05T_BLL.DeleteData("F05T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        for (int i = 0; i < F05Ts.Count; i++)
                        {
                            F05Ts[i].F05T_LineNo = (i + 1) * 100;
                            F05T_BLL.InsertData(F05Ts[i]);
                        }
                        // After renumbering, the list is reloaded from the store; nUtiwakeID
                        // decides which BLL method is used.
                        if (ADX8Dlg.nUtiwakeID != 5)
                        {
                            lstData = F05T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F05T");
                        }
                        else
                        {
                            lstData = F05T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else
                    {
                        // A line number that fits between its neighbours needs only this one
                        // insert.
                        F05T_BLL.InsertData(T);
                    }
                    // Adds the grid row, returns to display mode and reruns the selection handler.
                    // The return skips the append and update logic below.
                    AddGrdNewRowData(T, iCurLine);
                    Common.SetDispMode(pnInputFrame
                                      ,pnFunctionBarInput
                                      ,pnFunctionBarDisp
                                      ,pnFunctionBarShift
                                      ,pnMainFrame
                                      ,grdTWND
                                      ,lblF1
                                      ,grbxTotalFrame);
                    grdTWND.ClearSelection();
                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, 2);
                    return;
                }
                // An existing record keeps its line number, so UpdateByLineNo targets the same
                // stored row.
                T.F05T_LineNo = lstData[nGrdRowIdx / 2].F05T_LineNo;
            }

            // Appends a new record. After a normal append, the cursor moves ahead, a fresh blank
            // row is added and the inputs are cleared so entry can continue. After an F7 insert
            // the form goes back to display mode.
            if (iCurLine == lstData.Count)
            {
                // 新規登録
                F05T_BLL.InsertData(T);
                AddGrdNewRowData(T, iCurLine);   
                if (strLastFocusButton != btnF7Disp.Name)
                {
                    this.nGrdRowIdx++;
                    this.nGrdRowIdx = this.nGrdRowIdx + 2;
                    iCurLine = iCurLine + 1;                    
                    InsertGridNewRow(iCurLine);                    
                    InitInputData();
                }
                else
                {
                    Common.SetDispMode(pnInputFrame
                                      ,pnFunctionBarInput
                                      ,pnFunctionBarDisp
                                      ,pnFunctionBarShift
                                      ,pnMainFrame
                                      ,grdTWND
                                      ,lblF1
                                      ,grbxTotalFrame);
                }
            }
            else
            {
                // An existing row is written only when the edit was started by display-bar F2;
                // otherwise nothing is updated.
                if (strLastFocusButton == btnF2Disp.Name)
                {
                    F05T_BLL.UpdateByLineNo(T);
                    UpdateGridCurRowData(T);
                }
            }
            // Clearing the selection and calling the handler directly refresh the
            // selection-dependent state. The background is then repainted, the current cell is
            // placed on nGrdRowIdx and the input controls are resized.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, 2);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            InputControls_SizeChange();
        }

        /// <summary>
        /// 入力データ妥当性チェック処理
        /// </summary>
        /// <returns></returns>
        private bool CheckInputData()
        {
            // isNullData stays true only when every field is empty: texts are blank after trimming
            // and the amounts are zero. The registration number counts only in the bR60301Format
            // layout.
            bool isNullData = true;
            if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                isNullData = false;
            }
            if (bR60301Format == true)
            {
                if (!string.IsNullOrEmpty(imText3.Text.Trim()))
                {
                    isNullData = false;
                }
            }
            if (!string.IsNullOrEmpty(imText0.Text.Trim()))
            {
                isNullData = false;
            }
            if (!string.IsNullOrEmpty(imText1.Text.Trim()))
            {
                isNullData = false;
            }
            if (!string.IsNullOrEmpty(Combo1.Text.Trim()))
            {
                isNullData = false;
            }

            // Commas are removed before conversion, so "1,234" is read as 1234.
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                isNullData = false;
            }
            if (Convert.ToInt64(cTxtInterest.Text.Replace(",", string.Empty)) != 0)
            {
                isNullData = false;
            }
            // The decimal point is removed, so "0.000" becomes "0000", which is 0 and counts as
            // empty, while "1.5" becomes 15, which is non-zero.
            if (Convert.ToDouble(fTxtRate.Text.Replace(".", string.Empty)) != 0)
            {
                isNullData = false;
            }
            if (!string.IsNullOrEmpty(imText2.Text.Trim()))
            {
                isNullData = false;
            }
            if (isNullData)
            {
                // The default button is No (Button2), so pressing Enter does not save a blank row.
                // Yes lets the blank row go on to the checks below.
                DialogResult ret = MessageBox.Show(this
                                                  ,"データが未入力です。このまま空白行として登録しますか？"
                                                  ,ADX8Dlg.strPROGRNAME
                                                  ,MessageBoxButtons.YesNo
                                                  ,MessageBoxIcon.Question
                                                  ,MessageBoxDefaultButton.Button2);
                if (ret == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }

            // 法人番号のチェックを行う
            if (bR60301Format == true && imText3.Text.Length > 0)
            {
                // Registration number rules: fewer than 13 characters is rejected; 13 characters
                // starting with T is rejected; 13 characters not starting with T goes to
                // CheckHojinNumber; 14 characters starting with T goes to CheckInvoiceNumber; any
                // other length, or 14 characters without a leading T, is rejected.
                if( imText3.Text.Length < 13 )
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。",
                                    ADX8Dlg.strPROGRNAME,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    imText3.Focus();
                    return false;
                }
                else if (imText3.Text.Length == 13 && imText3.Text[0] == 'T')
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。",
                                    ADX8Dlg.strPROGRNAME,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    imText3.Focus();
                    return false;
                }
                else if (imText3.Text.Length == 13 && imText3.Text[0] != 'T')
                {
                    if (Common.CheckHojinNumber(imText3.Text) == false)
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。",
                                        ADX8Dlg.strPROGRNAME,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        imText3.Focus();
                        return false;
                    }
                }
                else if (imText3.Text.Length == 14 && imText3.Text[0] == 'T')
                {
                    if (Common.CheckInvoiceNumber(imText3.Text) == false)
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。",
                                        ADX8Dlg.strPROGRNAME,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        imText3.Focus();
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。",
                                    ADX8Dlg.strPROGRNAME,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    imText3.Focus();
                    return false;
                }
            }

            // More than 11 characters after removing commas is rejected and the field resets to
            // "0". A minus sign counts, so "-12,345,678,901" (12 characters once commas go) is
            // rejected.
            string moneyData = cTxtMoney.Text.Replace(",", string.Empty);
            if (moneyData.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。"
                               ,ADX8Dlg.strPROGRNAME
                               ,MessageBoxButtons.OK
                               ,MessageBoxIcon.Warning);
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }
            moneyData = cTxtInterest.Text.Replace(",", string.Empty);
            if (moneyData.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。"
                               ,ADX8Dlg.strPROGRNAME
                               ,MessageBoxButtons.OK
                               ,MessageBoxIcon.Warning);
                cTxtInterest.Text = "0";
                cTxtInterest.Focus();
                return false;
            }
            moneyData = fTxtRate.Text.Replace(".", string.Empty);
            // With one dot in the text, this test reduces to "dot index is 3 or more", so three or
            // more characters before the point are rejected: "12.345" (index 2) passes and
            // "123.45" (index 3) fails. With no dot, IndexOf returns -1 and the test never
            // triggers.
            if (moneyData.Length >= (2 + fTxtRate.Text.Length - fTxtRate.Text.IndexOf(".")))
            {
                MessageBox.Show(this, "登録できません。\r\n数値が入力範囲を超えています。"
                               ,ADX8Dlg.strPROGRNAME
                               ,MessageBoxButtons.OK
                               ,MessageBoxIcon.Warning);
                fTxtRate.Text = null;
                fTxtRate.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力データから要素クラスを生成するメソッド
        /// </summary>
        /// <returns></returns>
        private F05T GetTInputData()
        {
            // Tags the new record with the current KDAT number and utiwake ID from ADX8Dlg before
            // copying the input fields into it.
            F05T F05T = new F05T();
            F05T.F05T_KDAT_No = ADX8Dlg.nKDATNo;
            F05T.F05T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID;
            // LastIndex is true exactly when ptbxHoka currently shows an image.
            if (ptbxHoka.Image == null)
            {
                F05T.F05T_LastIndex = false;
            }
            else
            {
                F05T.F05T_LastIndex = true;
            }
            F05T.F05T_Kind = Combo0.Text;
            if (bR60301Format == true)
            {
                // Removes tabs and line breaks anywhere in the text and trims trailing spaces.
                // Outside the bR60301Format layout the number is stored as empty.
                F05T.F05T_Number = imText3.Text.Replace("\t", "").Replace("\n", "").Replace("\r", "").TrimEnd();
            }
            else
            {
                F05T.F05T_Number = string.Empty;
            }
            F05T.F05T_Name = imText0.Text.TrimEnd();
            F05T.F05T_Address = imText1.Text.TrimEnd();
            F05T.F05T_Relate = Combo1.Text;
            // Commas are removed before converting the amounts to decimal.
            F05T.F05T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty));
            F05T.F05T_Interest = Convert.ToDecimal(cTxtInterest.Text.Replace(",", string.Empty));
            F05T.F05T_Rate = Convert.ToDouble(fTxtRate.Text);
            F05T.F05T_Tanpo = imText2.Text.TrimEnd();

            return F05T;
        }

        /// <summary>
        /// グリッドフォーカスを操作するメソッド
        /// </summary>
        /// <param name="nBeforeCurrentRowIndex"></param>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // Acts only while the input bar is visible. Setting CurrentCell scrolls that cell into
            // view, so the method first jumps ahead and then back to nBeforeCurrentRowIndex; the
            // rows after it become visible and the cursor ends on the original row.
            if (pnFunctionBarInput.Visible)
            {
                if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 2)
                {
                    // From even row 2k, +3 gives 2k+3; from odd row 2k+1, +2 also gives 2k+3. Both
                    // reach the second row of the next record, so 4 and 5 both go to 7.
                    if (nBeforeCurrentRowIndex % 2 == 0)
                    {
                        grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 3].Cells[0];
                    }
                    else
                    {
                        grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 2].Cells[0];
                    }
                }
                else
                {
                    // Near the end of the grid, the current cell is cleared first and then the row
                    // just below is used.
                    grdTWND.CurrentCell = null;
                    grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
                }
                grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }
        }

        /// <summary>
        /// ファンクションバーマスク処理
        /// </summary>
        /// <param name="mode">ファンクションバーパターン</param>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each Mask/UnMask pair switches the same group: select mode covers display F2 and F4
            // to F7, input mode the five input-bar buttons, and shift mode only F5Shift. Copy and
            // move disable the display bar except F1 and the paste button. Null-data leaves F1,
            // F3, F8 and F12 enabled, and MaskAll/UnMaskAll cover F1 to F9, F11 and F12.
            switch (mode)
            {
                #region 選択モードパターン1(F2,F4～F7が無効の状態)
                case UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:
                    btnF2Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    break;
                #endregion
                #region 追加モードパターン1
                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
                    btnF2Input.Enabled = false;
                    btnF1Input.Enabled = false;
                    btnF3Input.Enabled = false;
                    btnF11Input.Enabled = false;
                    btnF12Input.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    btnF2Input.Enabled = true;
                    btnF1Input.Enabled = true;
                    btnF3Input.Enabled = true;
                    btnF11Input.Enabled = true;
                    btnF12Input.Enabled = true;
                    break;
                #endregion
                #region シフト実行パターン1
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    btnF5Shift.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    btnF5Shift.Enabled = true;
                    break;
                #endregion
                #region コピー指示パターン1
                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    // F5 reads "paste" while a copy is pending and goes back to "copy" on unmask;
                    // move mode does the same to F6 with "move".
                    btnF5Disp.Text = "貼り付け";
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Text = "コピー";
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
                #endregion
                #region 移動指示パターン1
                case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Text = "貼り付け";
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Text = "移動";
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
                #endregion
                #region NULLデータパターン1
                case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
                    btnF1Disp.Enabled = true;
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = true;
                    break;
                #endregion
                #region 完全マスクパターン1
                case UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
                    btnF1Disp.Enabled = false;
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;
                #endregion
                #region 完全アンマスクパターン1
                case UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
                    btnF1Disp.Enabled = true;
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Works out a line number for a new record relative to record nCurLine, relying on line
        /// numbers normally stepping by 100 so midpoints fit. nNewLinePos -1 means above, 1 means
        /// below and 0 means append; any other value returns 0.
        /// </summary>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            int nNewLineNo = 0;

            // Clamps nCurLine into the range 0 to lstData.Count, so an empty list always gives 0.
            if (nCurLine <= 0)
            {
                nCurLine = 0;
            }
            else if (nCurLine >= lstData.Count)
            {
                nCurLine = lstData.Count;
            }
            switch (nNewLinePos)
            {
                //現在行の上の行
                case -1:
                    // At the top, the new number is half of the first one, so 100 gives 50.
                    if (nCurLine <= 0)
                    {
                        nNewLineNo = lstData[0].F05T_LineNo / 2;
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F05T_LineNo / 2;
                        }
                        else
                        {
                            // Past the end, uses the midpoint of the last two; otherwise the
                            // midpoint of the previous and current records. For example, 200 and
                            // 300 give 250, and integer division drops any .5.
                            if (nCurLine == lstData.Count)
                            {
                                nNewLineNo = (lstData[nCurLine - 1].F05T_LineNo + lstData[nCurLine - 2].F05T_LineNo) / 2;
                            }
                            else
                            {
                                nNewLineNo = (lstData[nCurLine].F05T_LineNo + lstData[nCurLine - 1].F05T_LineNo) / 2;
                            }
                        }
                    }
                    break;
                //現在行の下の行
                case 1:
                    // At or after the last record: during an F7 insert with the input bar visible,
                    // uses the midpoint of the last two; otherwise the last number plus 100.
                    if (nCurLine >= lstData.Count - 1)
                    {
                        if (this.strLastFocusButton == btnF7Disp.Name && this.pnFunctionBarInput.Visible == true)
                        {
                            nNewLineNo = (lstData[lstData.Count - 1].F05T_LineNo + lstData[lstData.Count - 2].F05T_LineNo) / 2;
                        }
                        else
                        {
                            nNewLineNo = lstData[lstData.Count - 1].F05T_LineNo + 100;
                        }
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F05T_LineNo + 100;
                        }
                        else
                        {
                            // During an F7 insert, uses the midpoint of the previous and current
                            // records; otherwise that of the current and next, so 300 and 400 give
                            // 350.
                            if (this.strLastFocusButton == btnF7Disp.Name && this.pnFunctionBarInput.Visible == true)
                            {
                                nNewLineNo = (lstData[nCurLine - 1].F05T_LineNo + lstData[nCurLine].F05T_LineNo) / 2;
                            }
                            else
                            {
                                nNewLineNo = (lstData[nCurLine].F05T_LineNo + lstData[nCurLine + 1].F05T_LineNo) / 2;
                            }
                        }
                    }
                    break;
                //第１行
                case 0:
                    // Gives 100 when nCurLine is 0, which includes an empty list after clamping;
                    // otherwise the last line number plus 100.
                    if (nCurLine <= 0)
                    {
                        nNewLineNo = 100;
                    }
                    else
                    {
                        nNewLineNo = lstData[lstData.Count - 1].F05T_LineNo + 100;
                    }
                    break;
            }
            return nNewLineNo;
        }

        void Button_Paint(object sender, PaintEventArgs e)
        {
            // Hands the painting to Common.ButtonPaint; the cast needs this handler to be attached
            // only to Button controls.
            Common.ButtonPaint(e, (Button)sender);
        }
    }
}
