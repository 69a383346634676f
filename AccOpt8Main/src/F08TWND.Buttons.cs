/*
 * Handles the function-bar buttons of a form that edits F08T records shown in grdTWND, where each
 * record fills two grid rows, so a grid row index divided by 2 gives the position in lstData. The
 * form also offers a calculator popup whose result is written into the money, price, book or area
 * box. strLastFocusControl and strLastFocusButton carry state between handlers: the first names
 * the input field to write to, and the second tells the cancel and confirm handlers whether the
 * input panel was opened with btnF7Disp (insert at a position) or btnF2Disp (update). Confirm
 * checks the input, picks a line number, writes through F08T_BLL and then refreshes the grid.
 * Cancel removes the pending row. Both end in display mode, except when confirm appends a new
 * record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;

using Common.Calculator;
using AccOpt8Main.ControlHelper;
using PelteTo;

namespace AccOpt8Main
{
    public partial class F08TWND : Form
    {
        #region Function

        /// <summary>
        /// OpenCalculator
        /// </summary>
        private void OpenCalculator()
        {
            // Keeps the box's text as it was before the calculator opens, so an overlong result
            // can be put back.
            string strInput = string.Empty;
            string strInputText = string.Empty;

            double dbInputVal = 0;
            bool bIsResult = false;

            CalcForm frmCalc = new CalcForm();

            frmCalc.StartPosition = FormStartPosition.Manual;
            // Places the popup by hand: its left edge is 166 px left of the active control's right
            // edge, and its top is worked out from the heights of the panels, label and total
            // frame, minus 192.
            frmCalc.Left = Location.X + ActiveControl.Right - 166;
            frmCalc.Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + Location.Y - 192;

            // The area and money boxes sit lower on the form, so the popup is lifted another 25 px
            // for them.
            if (ActiveControl.Name == fTxtArea.Name || ActiveControl.Name == cTxtMoney.Name)
            {
                frmCalc.Top -= 25;
            }
            // Only currency and float boxes seed the calculator; for any other control it starts
            // at 0. double.Parse accepts group separators, so "1,234" is read as 1234.
            if (ActiveControl is CurrencyTextBox || ActiveControl is FloatTextBox)
            {
                strInputText = ActiveControl.Text.ToString();
                dbInputVal = double.Parse(ActiveControl.Text.ToString());

            }
            frmCalc.strCalcInput = dbInputVal.ToString();
            frmCalc.bCheckInput = true;

            if (frmCalc.ShowDialog() == DialogResult.OK)
            {
                bIsResult = true;

                // The result goes to a box chosen by the active control's name. Any other name
                // changes no text, but bIsResult is still set.
                strInput = frmCalc.strCalcResult;
                switch (ActiveControl.Name)
                {
                    case "cTxtMoney":
                        double dbMoney = double.Parse(strInput);
                        // Floor for positive values and then Ceiling for every value truncates
                        // toward zero: 12.7 gives 12 and -12.7 gives -12.
                        if (dbMoney > 0)
                        {
                            dbMoney = Math.Floor(dbMoney);
                        }

                        dbMoney = Math.Ceiling(dbMoney);
                        // N0 adds group separators and no decimals, e.g. 1234567.9 becomes
                        // "1,234,567".
                        cTxtMoney.Text = string.Format("{0:N0}", dbMoney); ;

                        // A formatted result longer than 14 characters is dropped and the earlier
                        // text is put back.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = strInputText;
                        }
                        break;

                    case "cTxtPrice":
                        double dbPrice = double.Parse(strInput);
                        if (dbPrice > 0)
                        {
                            dbPrice = Math.Floor(dbPrice);
                        }
                        dbPrice = Math.Ceiling(dbPrice);

                        cTxtPrice.Text = string.Format("{0:N0}", dbPrice);

                        if (cTxtPrice.Text.Length > 14)
                        {
                            cTxtPrice.Text = strInputText;
                        }
                        break;

                    case "cTxtBook":
                        double dbBook = double.Parse(strInput);
                        if (dbBook > 0)
                        {
                            dbBook = Math.Floor(dbBook);
                        }

                        dbBook = Math.Ceiling(dbBook);

                        cTxtBook.Text = string.Format("{0:N0}", dbBook);

                        if (cTxtBook.Text.Length > 14)
                        {
                            cTxtBook.Text = strInputText;
                        }
                        break;

                    case "fTxtArea":
                        // Area keeps its fraction digits; a result longer than 12 characters puts
                        // the earlier text back.
                        fTxtArea.Text = double.Parse(strInput).ToString();

                        if (fTxtArea.Text.Length > 12)
                        {
                            fTxtArea.Text = strInputText;
                        }
                        break;
                }
            }
            // Moves the caret to the end of the edited text. ActiveControl is cast to TextBox
            // here.
            if (bIsResult)
            {
                ((TextBox)ActiveControl).Select(((TextBox)ActiveControl).Text.Length, 0);
                bIsResult = false;
            }
        }

        #endregion

        #region メニュー動作

        #region SHIFT ボタン（F8)

        /// <summary>
        /// SHIFT ボタン（F8)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            // Masks the function bar in shift mode while the calculator is open. The mode is
            // restored at the end of this handler.
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);

            string strInput = string.Empty;

            // Opens 50 px left of and 50 px below the F8 button. Unlike OpenCalculator, no
            // starting value is passed in.
            CalcForm frmCalc = new CalcForm
            {
                StartPosition = FormStartPosition.Manual,
                Location = new Point(this.Location.X + btnF8Shift.Location.X - 50,
                                           this.Location.Y + btnF8Shift.Location.Y + 50)
            };

            if (frmCalc.ShowDialog() == DialogResult.OK)
            {
                strInput = frmCalc.strCalcResult;
                // The F8 button holds focus by now, so the target box is taken from
                // strLastFocusControl and not from ActiveControl.
                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        // Same truncation toward zero as in OpenCalculator, e.g. 99.9 gives 99.
                        double dbMoney = double.Parse(strInput);
                        if (dbMoney > 0)
                        {
                            dbMoney = Math.Floor(dbMoney);
                        }

                        dbMoney = Math.Ceiling(dbMoney);

                        cTxtMoney.Text = string.Format("{0:N0}", dbMoney);

                        // Here an overlong result resets the box to "0" instead of restoring the
                        // earlier text.
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = "0";
                        }
                        break;

                    case "cTxtPrice":
                        double dbPrice = double.Parse(strInput);
                        if (dbPrice > 0)
                        {
                            dbPrice = Math.Floor(dbPrice);
                        }

                        dbPrice = Math.Ceiling(dbPrice);

                        cTxtPrice.Text = string.Format("{0:N0}", dbPrice);

                        if (cTxtPrice.Text.Length > 14)
                        {
                            cTxtPrice.Text = "0";
                        }
                        break;

                    case "cTxtBook":
                        double dbBook = double.Parse(strInput);
                        if (dbBook > 0)
                        {
                            dbBook = Math.Floor(dbBook);
                        }
                        dbBook = Math.Ceiling(dbBook);

                        cTxtBook.Text = string.Format("{0:N0}", dbBook);

                        if (cTxtBook.Text.Length > 14)
                        {
                            cTxtBook.Text = "0";
                        }
                        break;

                    case "fTxtArea":
                        fTxtArea.Text = double.Parse(strInput).ToString();

                        if (fTxtArea.Text.Length > 12)
                        {
                            // An overlong area result resets to "0.00".
                            fTxtArea.Text = "0.00";
                        }
                        break;
                }
            }
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                // Searches child controls recursively by name and focuses the first match, giving
                // focus back to the field the user was in.
                Control[] controls = Controls.Find(strLastFocusControl, true);
                controls[0].Focus();
            }

            // Undoes the shift mask by setting input or display mode again, chosen by whether the
            // input panel is visible.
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

        #region 入力ボタン（F1）
        /// <summary>
        /// 入力ボタン（F1）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF1Input_Click(object sender, EventArgs e)
        {
            // Focus moves to Combo0 only when one of these five input-bar buttons holds it;
            // otherwise the current field keeps focus while the help file loads.
            if (btnF1Input.Focused || btnF2Input.Focused || btnF3Input.Focused || btnF11Input.Focused || btnF12Input.Focused)
            {
                Combo0.Focus();
            }
            Common.LoadHelpFile(this, "N\\N010-8Dlg.htm");
        }
        #endregion

        #region 登録ボタン（F2）
        /// <summary>
        /// 登録ボタン（F2）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF2Input_Click(object sender, EventArgs e)
        {
            // Names are compared with strLastFocusControl, because the clicked button has focus
            // now.
            string strCbxKindName = Combo0.Name;
            string strCbxReasonName = Combo1.Name;

            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
            // The F2 button is disabled here and this method does not enable it again.
            btnF2Input.Enabled = false;
            if (strLastFocusControl == strCbxKindName)
            {
                // The combo's text before the dialog opens is stored and passed to the dialog as
                // the current value.
                strCurrentCbxKindData = Combo0.Text;

                if (bR60301Format == true)
                {
                    // Both branches pass the same arguments: the kind/structure caption, a limit
                    // of 20 and true. The confirm handler passes false for the same dialog.
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類・構造", strCurrentCbxKindData, 20);
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, true, "種類・構造", strCurrentCbxKindData, 20);
                }
            }
            if (strLastFocusControl == strCbxReasonName)
            {
                strCurrentCbxReasonData = Combo1.Text;

                if (bR60301Format == true)
                {
                    // The reason combo uses the change-reason caption and a limit of 12.
                    Common.ShowN020Dialog(ref Combo1, nCbxReasonID, true, "異動事由", strCurrentCbxReasonData, 12);
                }
                else
                {
                    Common.ShowN020Dialog(ref Combo1, nCbxReasonID, true, "異動事由", strCurrentCbxReasonData, 12);
                }
            }
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
        }
        #endregion

        #region 取消ボタン（F3）
        /// <summary>
        /// 取消ボタン（F3）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF11Input_Click(object sender, EventArgs e)
        {
            // Only a cancel after btnF7Disp removes a record. nGrdRowIdx / 2 turns the grid row
            // into its list index.
            if (strLastFocusButton == btnF7Disp.Name)
            {
                DeleteGridData(nGrdRowIdx / 2);

                // If the current row now lies past the last record, the cell moves to the second
                // row of the previous record. With 3 records left, row 6 (even) gives 5 and row 7
                // (odd) gives 5.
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
            Common.SetGridBackground(grdTWND, 2);
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // Clearing the button name stops a later confirm from being handled as an insertion.
            strLastFocusButton = string.Empty;
        }
        #endregion

        #region 確定ボタン（F4）
        /// <summary>
        /// 確定ボタン（F4）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            // The record index is half the grid row, e.g. row 5 is record 2.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nLineIdx = nGrdRowIdx / 2;
            F08T tInputData = null;

            #region ComboBoxのチェック
            // Selecting the combo's last item is rejected: the message asks for a new item to be
            // set, and the N020 dialog opens with false.
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {
                DialogResult dialogResult = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。",
                                                            ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The message box has only an OK button, so both results accepted here lead to the
                // dialog.
                if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format == true)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類・構造", strCurrentCbxKindData, 20);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "種類・構造", strCurrentCbxKindData, 20);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                // The handler stops in input mode only if the combo still has focus; otherwise it
                // goes on to check the input.
                if (Combo0.Focused)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    return;
                }
            }
            else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
            {
                DialogResult dialogResult = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。",
                                                            ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (dialogResult == DialogResult.OK || dialogResult == DialogResult.Cancel)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format == true)
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxReasonID, false, "異動事由", strCurrentCbxReasonData, 12);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo1, nCbxReasonID, false, "異動事由", strCurrentCbxReasonData, 12);
                    }

                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                if (Combo1.Focused)
                {
                    Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    return;
                }
            }
            #endregion

            #region check data 
            // Invalid input ends the confirm with nothing written.
            if (!CheckInputData())
            {
                return;
            }

            // Builds the record from the input controls. Its line number is set below.
            tInputData = GetTInputData();
            #endregion

            #region set line number
            // A row one past the last record is an append, and its number comes from GetNewLineNo
            // with offset 0.
            if (nGrdRowIdx / 2 == lstData.Count)
            {
                tInputData.F08T_LineNo = GetNewLineNo(0, nGrdRowIdx / 2);
            }
            else
            {
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    // nNewPosIdx picks an insert above (-1) or below (+1) the selected record.
                    if (nNewPosIdx == 0) { tInputData.F08T_LineNo = GetNewLineNo(-1, nLineIdx); }    // up
                    if (nNewPosIdx == 1) { tInputData.F08T_LineNo = GetNewLineNo(+1, nLineIdx); }    // down

                    //# 枝番号をインプットした物が 帳面と前項目取出しの中間になるかチェック 
                    if (nLineIdx >= 1 && tInputData.F08T_LineNo == lstData[nLineIdx - 1].F08T_LineNo ||
                        tInputData.F08T_LineNo == lstData[nLineIdx].F08T_LineNo ||
                        tInputData.F08T_LineNo == 0)
                    {
                        // && binds tighter than ||, so nLineIdx >= 1 guards only the comparison
                        // with the previous record. A number equal to a neighbour's, or 0, is
                        // marked 0 and the record goes into lstData at once.
                        tInputData.F08T_LineNo = 0;
                        lstData.Insert(nLineIdx, tInputData);
                    }

                    // lstResultData is the same list object as lstData, not a copy, so inserts and
                    // renumbering change lstData.
                    List<F08T> lstResultData = lstData;
                    //# check data if tInputData'd be written OK & 
                    //# check if data is to be written in the place suitable between 前項目取込 and 帳面 
                    if ((nLineIdx + 1 < lstData.Count && lstResultData[nLineIdx].F08T_LineNo == lstResultData[nLineIdx + 1].F08T_LineNo) ||
                        (nLineIdx == 0 && lstResultData[nLineIdx].F08T_LineNo == 1) ||
                        (nLineIdx > 0 && lstResultData[nLineIdx].F08T_LineNo == lstResultData[nLineIdx - 1].F08T_LineNo) ||
                         tInputData.F08T_LineNo == 0)
                    {
                        // A LineNo of 0 shows the record was already inserted above, which stops a
                        // second insert.
                        if (tInputData.F08T_LineNo != 0) lstResultData.Insert(nLineIdx, tInputData);
                        //# item delete
                        F08T_BLL.DeleteData("F08T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);

                        //# item regist again
                        for (int k = 0; k < lstResultData.Count; k++)
                        {
                            // After every stored row is deleted, rows are stored again numbered
                            // 100, 200, 300 and so on. This also overwrites the number on
                            // tInputData, since it is in the list.
                            lstResultData[k].F08T_LineNo = ((k + 1) * 100);
                            F08T_BLL.InsertData(lstResultData[k]);
                        }

                        //# get result data of select
                        if (ADX8Dlg.nUtiwakeID != 08)
                        {
                            // 08 is the integer 8, so the reload source depends on whether
                            // nUtiwakeID is 8.
                            lstData = F08T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F08T");
                        }
                        else
                        {
                            lstData = F08T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                    }
                    else
                    {
                        // Without a number clash only the new record is stored under its computed
                        // number; lstData itself is left unchanged here.
                        F08T_BLL.InsertData(tInputData);
                    }

                    AddGrdNewRowData(tInputData, nLineIdx);
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                    grdTWND.ClearSelection();
                    // Calls the selection handler directly so the display follows the cleared
                    // selection.
                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, 2);
                    return;
                }
                else
                {
                    // Editing keeps the stored line number, which UpdateByLineNo later uses to
                    // find the row.
                    tInputData.F08T_LineNo = lstData[nGrdRowIdx / 2].F08T_LineNo;
                }
            }
            #endregion

            if (nLineIdx == lstData.Count)
            {
                // Appends the record to storage and to the grid.
                F08T_BLL.InsertData(tInputData);
                AddGrdNewRowData(tInputData, nLineIdx);

                if (strLastFocusButton != btnF7Disp.Name)
                {   // 確定（すべての削除-デフォルトを入力）
                    // After an append from the input panel, the grid row advances by 3 in total
                    // and the record index by 1, e.g. row 4 goes to 7. A blank row is then added
                    // and the input reset for the next entry.
                    nGrdRowIdx++;
                    nGrdRowIdx += 2;
                    nLineIdx++;

                    InsertGridNewRow(nLineIdx);
                    InitInputData();
                }
                else
                {   // 確定（すべての削除ー）
                    // An append begun by btnF7Disp ends in display mode instead.
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                }
            }
            else
            {
                // Only the btnF2Disp path writes an update here; any other button name saves
                // nothing in this branch.
                if (strLastFocusButton == btnF2Disp.Name)
                {   // 確定（すべての更新）
                    F08T_BLL.UpdateByLineNo(tInputData);
                    UpdateGridCurRowData(tInputData);
                }
            }
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, 2);
            // Puts the current cell on nGrdRowIdx, which the append branch may have moved forward.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            InputControls_SizeChange();
        }
        #endregion

        #endregion
    }
}
