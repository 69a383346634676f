/*
 * Keeps the grid grdTWND, the record list lstData and the running total nTotalValue in step, and
 * decides which function-key buttons and right-click menu items can be used. Grid row i shows
 * lstData[i], and any grid row at or past lstData.Count holds no record and is treated as an empty
 * row. To enter or edit a row, SetCurRowInputData loads it into the input controls, CheckInputData
 * checks them, GetTInputData builds a record from them, and AddGrdNewRow or UpdateCurRowData
 * writes that record to the grid. A copy or move paste gets a LineNo from GetNewLineNo, opens a
 * blank grid row with InsertGridNewRow, and only then fills it with AddGrdNewRow, which also
 * inserts the record into lstData. The labels of btnF5Disp and btnF6Disp also act as state: while
 * one reads "貼り付け" (paste), a copy or move is waiting for its target row.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Linq;

using AccOpt8DAL;
using AccOpt8BLL;
using PelteTo;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F01TWND : Form
    {

        /// <summary>
        /// Rebuilds the function-bar state from nGrdRowIdx rather than from the grid's own
        /// selection, so the paste methods and the mouse handler call it directly with a null or
        /// mouse argument. Each SetMaskFunctionBar call changes only the buttons listed for its
        /// mode, so the calls are layered and the last one wins: first the data or no-data base,
        /// then the row-specific mode, and last any pending copy or move, which must override the
        /// rest.
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            int grdIndex = nGrdRowIdx;
            SetSelectedRow(grdIndex);
            if (lstData.Count == 0)
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            else
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);

            // An index past the last record means the cursor is on an empty row. With 3 records,
            // row 3 masks F2 and F4 to F7.
            if (grdIndex >= lstData.Count)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else
            {
                // CopyMaskMode and MoveMaskMode disable F9 and F11, and SelectUnMaskMode does not
                // touch them, so they are re-enabled here once a data row is selected again.
                if (!btnF9Disp.Enabled)
                {
                    btnF9Disp.Enabled = true;
                }

                if (!btnF11Disp.Enabled)
                {
                    btnF11Disp.Enabled = true;
                }
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }

            // A copy is waiting for its target, so most buttons are masked and F5 stays the paste
            // button. This check comes after the row modes so it overrides them.
            if (btnF5Disp.Text == "貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
            }

            if (btnF6Disp.Text == "貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
            }

            // Dotimer runs only while bCopyOrMove is set. Leaving copy/move state stops it and
            // disables it.
            if (bCopyOrMove)
            {
                Dotimer.Enabled = true;
                Dotimer.Start();
            }
            else
            {
                Dotimer.Stop();
                Dotimer.Enabled = false;
            }
        }

        /// <summary>
        /// Loads record nCurRow into the three combos and the text boxes. A row past the data is
        /// cleared with InitInputData instead. For each combo, an empty value selects item 0 and an
        /// exact match selects that item.
        /// </summary>
        private void SetCurRowInputData(int nCurRow)
        {
            if (nCurRow < lstData.Count)
            {
                Combo0.Focus();
                if ((string.IsNullOrEmpty(lstData[nCurRow].F01T_Bank)))
                {
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F01T_Bank);
                    // FindStringExact returns -1 when the stored value is no longer in the list.
                    // The data source is then rebuilt with the value added, and Count - 2 selects
                    // the entry just above the last one; Combo0_Leave treats that last item as the
                    // trigger for a dialog.
                    if (Combo0.SelectedIndex == -1)
                    {
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxBankID, lstData[nCurRow].F01T_Bank);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    // The current value and the last value both start as the loaded text.
                    // Combo0_Leave passes strLastCbxBankData to the dialog as the previous value.
                    strCurrentCbxBankData = lstData[nCurRow].F01T_Bank;
                    strLastCbxBankData = lstData[nCurRow].F01T_Bank;
                }

                if ((string.IsNullOrEmpty(lstData[nCurRow].F01T_Branch)))
                {
                    Combo1.SelectedIndex = 0;
                }
                else
                {
                    Combo1.SelectedIndex = Combo1.FindStringExact(lstData[nCurRow].F01T_Branch);
                    if (Combo1.SelectedIndex == -1)
                    {
                        Combo1.DataSource = Common.InsertOldCbxData(nCbxBranchID, lstData[nCurRow].F01T_Branch);
                        Combo1.SelectedIndex = Combo1.Items.Count - 2;
                    }
                    strCurrentCbxBranchData = lstData[nCurRow].F01T_Branch;
                    strLastCbxBranchData = lstData[nCurRow].F01T_Branch;
                }

                if ((string.IsNullOrEmpty(lstData[nCurRow].F01T_Kind)))
                {
                    Combo2.SelectedIndex = 0;
                }
                else
                {
                    Combo2.SelectedIndex = Combo2.FindStringExact(lstData[nCurRow].F01T_Kind);
                    if (Combo2.SelectedIndex == -1)
                    {
                        Combo2.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F01T_Kind);
                        Combo2.SelectedIndex = Combo2.Items.Count - 2;
                    }
                    strCurrentCbxKindData = lstData[nCurRow].F01T_Kind;
                    strLastCbxKindData = lstData[nCurRow].F01T_Kind;
                }

                // An empty number shows as a cleared box. Otherwise trailing spaces are trimmed.
                imText0.Text = (string.IsNullOrEmpty(lstData[nCurRow].F01T_Number) ? null : lstData[nCurRow].F01T_Number.TrimEnd());
                // The amount is shown without thousands separators. CheckInputData and
                // GetTInputData strip commas before they convert it, so either form is read.
                cTxtMoney.Text = lstData[nCurRow].F01T_Money.ToString();
                imText1.Text = lstData[nCurRow].F01T_Tekiyo.TrimEnd();
            }
            else
            {
                InitInputData();
            }
        }
        

        /// <summary>
        /// Sends an Enter key, so a double-click on a row acts as pressing Enter on the focused
        /// control.
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// Deletes one record from storage by its KDAT_No, UtiwakeID and LineNo, then removes its
        /// grid row. A negative index is first raised to row 0.
        /// </summary>
        private void DeleteGridData(int nCurIdx)
        {
            if(nCurIdx < 0)
            {
                nCurIdx = 0;
            }    

            AccOpt8BLL.F01T_BLL.DeleteByLineNo(lstData[nCurIdx].F01T_KDAT_No, lstData[nCurIdx].F01T_KUIT_UtiwakeID, lstData[nCurIdx].F01T_LineNo);

            // The loop body runs once, so exactly one grid row is removed.
            for(int i = 0; i < 1; i++)
            {
                grdTWND.Rows.RemoveAt(nCurIdx);
            }

            // When the index equals lstData.Count, the selection moves to the last record. For
            // example, with 5 records and an index of 5, row 4 is selected.
            if (nCurIdx == lstData.Count)
            {
                SetSelectedRow(lstData.Count - 1);
            }
        }

        /// <summary>
        /// Returns false to stop the entry from being registered. blnNotInputData stays true only
        /// when every combo and text box is blank and the amount is zero. Any filled field clears
        /// it.
        /// </summary>
        private bool CheckInputData()
        {
            bool blnNotInputData = true;
            string strInputMoney = String.Empty;
            if (!String.IsNullOrEmpty(Combo2.Text.Trim()))
            {
                blnNotInputData = false;
            }
            if (!String.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                blnNotInputData = false;
            }
            if (!String.IsNullOrEmpty(Combo1.Text.Trim()))
            {
                blnNotInputData = false;
            }
            // Commas are removed before conversion, so "1,200" becomes 1200. Any non-zero amount
            // counts as input.
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", String.Empty)) != 0)
            {
                blnNotInputData = false;
            }
            if (!String.IsNullOrEmpty(imText0.Text.Trim()))
            {
                blnNotInputData = false;
            }
            if (!String.IsNullOrEmpty(imText1.Text.Trim()))
            {
                blnNotInputData = false;
            }

            if (blnNotInputData)
            {
                // The question asks whether an entry with no data should be registered as a blank
                // row. Button2 (No) is the default, so pressing Enter declines.
                DialogResult dlgMResult = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME, 
                                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                // The description box is cleared whatever the answer is.
                imText1.Text = String.Empty;
                // On No, focus goes back to the bank combo and registration stops. On Yes, the
                // checks go on and a blank row may be registered.
                if (dlgMResult == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }

            strInputMoney = cTxtMoney.Text.Replace(",", string.Empty);
            // The length is counted on the comma-free text, so up to 11 characters are allowed.
            // "123456789012", with 12 characters, is rejected with a message that the amount is
            // out of range, and the amount is reset to "0".
            if (strInputMoney.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a record for the current document and line from ADX8Dlg.nKDATNo,
        /// ADX8Dlg.nUtiwakeID and the input controls. LineNo is not set here, and the callers
        /// assign it. Tabs, line feeds and carriage returns are stripped from the number and
        /// description so that each stays on one line, and trailing spaces are trimmed. The amount
        /// drops its commas before Convert.ToDecimal.
        /// </summary>
        private F01T GetTInputData()
        {
            F01T tInputData = new F01T()
            {
                F01T_KDAT_No = ADX8Dlg.nKDATNo,
                F01T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID,
                F01T_Kind = Combo2.Text,
                F01T_Bank = Combo0.Text,
                F01T_Branch = Combo1.Text,
                F01T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty)),
                F01T_Number = (imText0.Text.Replace("\t", string.Empty)).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd(),
                F01T_Tekiyo = (imText1.Text.Replace("\t", string.Empty)).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd()
            };
            return tInputData;
        }

        /// <summary>
        /// Works only while the input function bar is shown. Moves the current cell to the next
        /// row, or clears it on the last row, and then returns it to the target row. This makes the
        /// grid register a real change of current cell even when the target was already current.
        /// </summary>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            if (pnFunctionBarInput.Visible)
            {
                if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 1)
                {
                    grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];

                }
                else
                {
                    grdTWND.CurrentCell = null;
                }
                grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];

            }
        }

        /// <summary>
        /// Returns a LineNo that places a new record in order. Appended records step by 100, and
        /// inserted records take the integer midpoint of their neighbours. nNewLinePos -1 inserts
        /// before nCurLine, 1 inserts after it, and 0 appends. nCurLine is first clamped to the
        /// range 0 to lstData.Count.
        /// </summary>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            int nNewLineNo = 0;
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
                // Before the first row the value is half of that row's LineNo, so 100 gives 50.
                // Between two rows it is their midpoint, so 200 and 300 give 250. Past the end,
                // the last two records are used.
                case -1:
                    if (nCurLine <= 0)
                    {
                        // Integer division can make the result equal an existing LineNo. For
                        // example, neighbours 100 and 101 give 100. GridPasteDataOfCopyRow checks
                        // for that case.
                        nNewLineNo = lstData[nCurLine].F01T_LineNo / 2;
                    }
                    else
                    {
                        if(lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F01T_LineNo / 2;
                        }    
                        else
                        {
                            if (nCurLine == lstData.Count)
                            {
                                nNewLineNo = (lstData[nCurLine - 1].F01T_LineNo + lstData[nCurLine - 2].F01T_LineNo) / 2;
                            }
                            else
                            {
                                nNewLineNo = (lstData[nCurLine].F01T_LineNo + lstData[nCurLine - 1].F01T_LineNo) / 2;
                            }
                        }    
                    }
                    break;
                case 1:
                    // At or after the last record. When F7 (the button the insert menu item
                    // clicks) was the last focused button and the input bar is shown, the value
                    // falls before the last record: with 100, 200, 300 it is 250. Otherwise it is
                    // the last LineNo + 100, so 300 gives 400.
                    if (nCurLine >= lstData.Count - 1)
                    {
                        if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                        {
                            nNewLineNo = lstData.Count == 1 ? lstData[0].F01T_LineNo / 2 : (lstData[lstData.Count - 1].F01T_LineNo + lstData[lstData.Count - 2].F01T_LineNo) / 2;
                        }
                        else
                        {
                            nNewLineNo = lstData[lstData.Count - 1].F01T_LineNo + 100;
                        }
                    }
                    else
                    {
                        if(lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F01T_LineNo + 100;
                        }    
                        else
                        {
                            // The F7 case takes the gap above the current row, (nCurLine-1,
                            // nCurLine). Otherwise the gap below it, (nCurLine, nCurLine+1), is
                            // used: with 200 and 300 below, the result is 250.
                            if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                            {
                                nNewLineNo = (lstData[nCurLine - 1].F01T_LineNo + lstData[nCurLine].F01T_LineNo) / 2;
                            }
                            else
                            {
                                nNewLineNo = (lstData[nCurLine].F01T_LineNo + lstData[nCurLine + 1].F01T_LineNo) / 2;
                            }    
                        }    
                    }
                    break;
                case 0:
                    // With no position the first record gets 100. Otherwise the value is 100 past
                    // the last record.
                    if(nCurLine <= 0)
                    {
                        nNewLineNo = 100;
                    }
                    else
                    {
                        nNewLineNo = lstData[lstData.Count - 1].F01T_LineNo + 100;
                    }    
                    break;
            }
            return nNewLineNo;
        }

        /// <summary>
        /// Fills grid row nCurRow, already opened blank by InsertGridNewRow, with the record, then
        /// inserts the record into lstData at the same index so row and list position stay paired.
        /// The columns are bank 0, branch 1, kind 2, number 3, amount 4 and description 5.
        /// </summary>
        private void AddGrdNewRow(F01T objF01T, int nCurRow)
        {
            grdTWND.Rows[nCurRow].Cells[0].Value = objF01T.F01T_Bank;
            grdTWND.Rows[nCurRow].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nCurRow].Cells[1].Value = objF01T.F01T_Branch;
            grdTWND.Rows[nCurRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nCurRow].Cells[2].Value = objF01T.F01T_Kind;
            grdTWND.Rows[nCurRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // The amount is shown with thousands separators, so 1234567 reads "1,234,567". A zero
            // amount is left blank.
            if (objF01T.F01T_Money != 0)
            {
                grdTWND.Rows[nCurRow].Cells[4].Value = string.Format("{0:N0}", objF01T.F01T_Money);
            }
            else
            {
                grdTWND.Rows[nCurRow].Cells[4].Value = string.Empty;
            }
            grdTWND.Rows[nCurRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nCurRow].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            grdTWND.Rows[nCurRow].Cells[3].Value = objF01T.F01T_Number;
            grdTWND.Rows[nCurRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nCurRow].Cells[5].Value = objF01T.F01T_Tekiyo;
            grdTWND.Rows[nCurRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Invalidate();
            lstData.Insert(nCurRow, objF01T);

            // The current cell is set only after the record is in lstData, so handlers raised by
            // the cell change find a record at that index. The grid is then scrolled so the
            // selected row is the first one shown.
            grdTWND.CurrentCell = grdTWND.Rows[nCurRow].Cells[0];
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            Common.SetGridBackground(grdTWND, 1);
            grdTWND.Update();
            grdTWND.Refresh();
            // The running total adds the new amount. For a total of 10,000 and a new row of 2,500,
            // the label shows "12,500".
            nTotalValue += objF01T.F01T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// Overwrites the row at nGrdRowIdx in both the grid and lstData with an edited record,
        /// then returns the form to display layout through Common.SetDispMode.
        /// </summary>
        private void UpdateCurRowData(F01T objF01T)
        {
            int nCurrRow = nGrdRowIdx;
            grdTWND.Rows[nCurrRow].Cells[0].Value = objF01T.F01T_Bank;
            grdTWND.Rows[nCurrRow].Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nCurrRow].Cells[1].Value = objF01T.F01T_Branch;
            grdTWND.Rows[nCurrRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nCurrRow].Cells[2].Value = objF01T.F01T_Kind;
            grdTWND.Rows[nCurrRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            if (objF01T.F01T_Money != 0)
            {
                grdTWND.Rows[nCurrRow].Cells[4].Value = string.Format("{0:N0}", objF01T.F01T_Money);
            }
            else
            {
                grdTWND.Rows[nCurrRow].Cells[4].Value = string.Empty;
            }

            grdTWND.Rows[nCurrRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            grdTWND.Rows[nCurrRow].Cells[3].Value = objF01T.F01T_Number;
            grdTWND.Rows[nCurrRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            grdTWND.Rows[nCurrRow].Cells[5].Value = objF01T.F01T_Tekiyo;
            grdTWND.Rows[nCurrRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // The old amount must come off before the list entry is replaced, because afterwards
            // the index holds the new record. A total of 10,000 with the row changing from 3,000
            // to 5,000 becomes 12,000.
            nTotalValue -= lstData[nGrdRowIdx].F01T_Money;
            lstData.RemoveAt(nCurrRow);
            lstData.Insert(nCurrRow, objF01T);

            nTotalValue += lstData[nGrdRowIdx].F01T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
            // DisplayMode
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }

        /// <summary>
        /// Each mode sets only the buttons it lists, and all others keep their state, so callers
        /// can apply several modes in a row. Modes without a case here, such as SortResetMaskMode
        /// used by the right-click menu, leave the buttons unchanged.
        /// </summary>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            switch (mode)
            {
                case UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:                  //カレント行が表示見出し
                    btnF2Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:                //カレント行が空行ではない
                    btnF2Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:                    //入力モード
                    btnF2Input.Enabled = false;
                    btnF1Input.Enabled = false;
                    btnF11Input.Enabled = false;
                    btnF12Input.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:                  //入力モード 復元
                    btnF2Input.Enabled = true;
                    btnF1Input.Enabled = true;
                    btnF11Input.Enabled = true;
                    btnF12Input.Enabled = true;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:                    //Shift状態
                    btnF5Shift.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:                  //Shift状態　復元
                    btnF5Shift.Enabled = true;
                    break;

                // F5 stays enabled and is relabelled paste, so the same button finishes the copy.
                // Other code compares against this label text.
                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:                    //コピー行選択中
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Text = "貼り付け";
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;

                // Restores the "コピー" (copy) label, which ends the pending-copy state that other
                // code detects through the label.
                case UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:                  //コピー行選択完了
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Text = "コピー";
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;

                // The move version of the copy mask: F6 becomes the paste button and F5 is
                // disabled instead.
                case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:                    //移動行選択中
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Text = "貼り付け";
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:                  //移動行選択完了
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Text = "移動";
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;

                // With no records, only F1, F3, F8 and F12 stay usable.
                case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:                  //空行状態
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

                case UtiwakeSho_Define.FuncBarMaskMode.MaskAll:                   //全てマスク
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

                case UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:                   //全てマスク解除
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
            }

        }

        //・貼り付けでグリッドに挿入
        private void GridPasteDataOfCopyRow(F01T objData, int nCurRow, int n014Result)
        {
            // Pastes a copied record before (0) or after (1) nCurRow. For any other n014Result, no
            // LineNo is computed and no row is inserted.
            int nNewLine = 0;
            if (n014Result == 0) // 前に挿入
            {
                nNewLine = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1) // 後に挿入
            {
                nNewLine = GetNewLineNo(1, nCurRow);
            }

            // At the first or last row the computed LineNo is used as it is. Between rows, a value
            // equal to the previous, current or next LineNo is replaced by 0. For example,
            // neighbours 200 and 201 give 200, which becomes 0.
            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
            {
                objData.F01T_LineNo = nNewLine;
            }
            else if (nNewLine == lstData[nCurRow - 1].F01T_LineNo || nNewLine == lstData[nCurRow].F01T_LineNo || nNewLine == lstData[nCurRow + 1].F01T_LineNo)
            {
                objData.F01T_LineNo = 0;
            }
            else
            {
                objData.F01T_LineNo = nNewLine;
            }
            
            if (n014Result == 0) // 前に挿入
            {
                InsertGridNewRow(nCurRow);
                AddGrdNewRow(objData, nCurRow);
            }
            else if (n014Result == 1) // 後に挿入
            {
                InsertGridNewRow(nCurRow + 1);
                AddGrdNewRow(objData, nCurRow + 1);
                nGrdRowIdx = grdTWND.CurrentRow.Index;
            }

            // After the insert, the function bar is recomputed for the new position and the
            // current cell is put back on nGrdRowIdx.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        //・移動でグリッドに挿入
        private void GridPasteDataOfMoveRow(F01T objData, int nCurRow, int n014Result)
        {
            // Pastes a moved record before (0) or after (1) nCurRow, relative to the source row
            // nCopyOrMoveRow. Unlike the copy paste, the LineNo is not checked against the
            // neighbours.
            if (n014Result == 0) // 前に挿入
            {
                objData.F01T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1) // 後に挿入
            {
                objData.F01T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // Above the source row, grid positions equal nCurRow, so the insert goes at nCurRow or
            // nCurRow + 1. When nCurRow equals nCopyOrMoveRow, neither branch runs and nothing is
            // inserted.
            if (nCurRow < nCopyOrMoveRow)
            {
                if (n014Result == 0) // 前に挿入
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
                else if (n014Result == 1) // 後に挿入
                {
                    //移動行を削除した後、次の行に挿入
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRow(objData, nCurRow + 1);
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                }
            }
            // Below the source row, positions shift up by one, so "before" lands at nCurRow - 1
            // and "after" at nCurRow.
            if (nCurRow > nCopyOrMoveRow)
            {
                if (n014Result == 0) // 前に挿入
                {
                    //移動行を削除した後、前の行に挿入
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRow(objData, nCurRow - 1);
                }
                else if (n014Result == 1) // 後に挿入
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow); //移動行下の行
                }
            }

            // Selection and the function bar are refreshed for nGrdRowIdx, and the total label is
            // redrawn.
            grdTWND.ClearSelection();
            SetSelectedRow(nGrdRowIdx);
            grdTWND_SelectionChanged(grdTWND, null);
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        //・Gridの行を下へ移動
        private void SetGridNewRow(int nRowIdx)
        {
            // Clears all six cells of one row and resets the amount font. An index past the end is
            // clamped to the last row, so with RowCount 5 an index of 7 clears row 4.
            if(nRowIdx >= grdTWND.RowCount - 1)
            {
                nRowIdx = grdTWND.RowCount - 1;
            }

            grdTWND.Rows[nRowIdx].Cells[0].Value = null;
            grdTWND.Rows[nRowIdx].Cells[1].Value = null;
            grdTWND.Rows[nRowIdx].Cells[2].Value = null;
            grdTWND.Rows[nRowIdx].Cells[3].Value = null;
            grdTWND.Rows[nRowIdx].Cells[4].Value = null;
            grdTWND.Rows[nRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx].Cells[5].Value = null;
        }

        /// <summary>
        /// Opens one blank grid row at nNewRow and makes it current. The loops run once. Until
        /// AddGrdNewRow inserts the record, the grid has one row more than lstData.
        /// </summary>
        private void InsertGridNewRow(int nNewRow) {
            // Appending at lstData.Count adds a row at the grid end and then clears row nNewRow +
            // 1. SetGridNewRow clamps that index to the last row.
            if (nNewRow == lstData.Count)
            {
                for(int i = 0; i < 1; i++)
                {
                   grdTWND.Rows.Add();
                }
                SetGridNewRow(nNewRow + 1);
            }
            else
            {
                for(int i = 0; i < 1; i++)
                {
                    // An inserted row gets an explicit height, the system font height plus 6
                    // pixels.
                    DataGridViewRow row = new DataGridViewRow()
                    {
                        Height = ADX8Dlg.objSysFont.Height + 6
                    };
                    grdTWND.Rows.Insert(nNewRow, row);
                }    
                SetGridNewRow(nNewRow);
            }
            grdTWND.Rows[nNewRow].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            grdTWND.CurrentCell = grdTWND.Rows[nNewRow].Cells[0];
        }

        /// <summary>
        /// Syncs nGrdRowIdx with the clicked row and reselects it. For a right click, it sets the
        /// context menu with the same priority as the function bar: no data, then data row or empty
        /// row, with a pending copy or move taking over. An empty row during a pending paste masks
        /// the whole menu.
        /// </summary>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();
            SetSelectedRow(nGrdRowIdx);
            int grdIndex = nGrdRowIdx;

            if (e.Button == MouseButtons.Right)
            {
                if (lstData.Count == 0)
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else
                {
                    if (grdIndex < lstData.Count)
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                        if (btnF5Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                        }
                        else if (btnF6Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                        }
                    }
                    else
                    {
                        if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                        }
                        else
                        {
                            Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                    }
                }

                // When F11 reads "元に戻す" (restore), the menu is also switched to its sort-reset
                // mask.
                if (btnF11Disp.Text == "元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }
                cntxtRightMenu.Show((Control)grdTWND, e.X, e.Y);
            }
            // Runs for both buttons, so a left click also refreshes the function bar.
            grdTWND_SelectionChanged(grdTWND, e);

        }

        /// <summary>
        /// Scrolls exactly one row per wheel event, whatever the size of the delta. Scrolling up
        /// stops at the top row. Handled = true keeps the grid from also scrolling by its default
        /// amount. Grids with one row or none are left alone.
        /// </summary>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            if (((DataGridView)sender).RowCount <= 1)
            {
                return;
            }

            if (e.Delta > 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
            {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex--;
            }
            else if (e.Delta < 0)
            {
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex++;
            }

            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Paints every cell part except the focus rectangle, so no dotted focus frame is drawn.
        /// Setting Handled stops the default painting.
        /// </summary>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground |
                      DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
            e.Handled = true;
        }

        /// <summary>
        /// Each right-menu item clicks the matching function button, so menu and key share one
        /// handler.
        /// </summary>
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            // Right menu -> F3 Button
            btnF3Disp.PerformClick();
        }

        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            // Right menu -> F2 Button
            btnF2Disp.PerformClick();
        }

        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            // Right menu -> F4 Button
            btnF4Disp.PerformClick();
        }

        /// <summary>
        /// Acts only while F5 reads "コピー" (copy). During a pending paste this item does nothing,
        /// and the paste goes through mnu_SET_Click.
        /// </summary>
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // Right menu -> F5 Button
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        /// <summary>
        /// Acts only while F6 reads "移動" (move), in the same way as the copy item.
        /// </summary>
        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            // Right menu -> F6 Button
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// Clicks whichever button currently shows paste. Only one of them can read "貼り付け" at a
        /// time, since each mask mode relabels only its own button and disables the other.
        /// </summary>
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // Right menu -> F5 or F6 Button
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }

            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }

        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            // Right menu -> F7 Button
            btnF7Disp.PerformClick();
        }

        private void Mnu_SORT_Click(object sender, EventArgs e)
        {
            // Right menu -> F11 Button
            btnF11Disp.PerformClick();
        }

        /// <summary>
        /// Reset forwards to the same F11 button as sort.
        /// </summary>
        private void Mnu_RESET_Click(object sender, EventArgs e)
        {
            // Right menu -> F11 Button
            btnF11Disp.PerformClick();
        }

        private void Mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            // Right menu -> F9 Button
            btnF9Disp.PerformClick();
        }

        private void Mnu_PRINT_Click(object sender, EventArgs e)
        {
            // Right menu -> F8 Button
            btnF8Disp.PerformClick();

        }

        /// <summary>
        /// When the input frame is shown and focus is not moving to btnF8Shift, input-mode layout
        /// is applied again. Leaving toward the input-bar buttons F1, F2, F11 or F12 skips the
        /// checks below.
        /// </summary>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            strLastFocusControl = Combo0.Name;
            //入力エリアから抜ける場合
            if (!btnF1Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && bEscFrameInput == false)
            {
                // The last list item opens the N020 dialog. The input bar is masked around the
                // call, so its buttons cannot be used while the dialog is open, and the previous
                // value strLastCbxBankData is passed in.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo0, nCbxBankID, false, "金融機関名", strLastCbxBankData, 16);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    // Any other choice becomes the remembered bank value for the next dialog.
                    strLastCbxBankData = Combo0.Text;
                }
            }
            else if (bEscFrameInput) // ESCによるFrameInputが消える場合
            {
                // Leaving through ESC only clears the flag, so the next leave is handled normally.
                bEscFrameInput = false;
            }
        }
    }
    
}
