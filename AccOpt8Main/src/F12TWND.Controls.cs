/*
 * Handles events for an entry form whose grid grdTWND mirrors the in-memory list lstData of F12T
 * records, which are stored through F12T_BLL. The save handler uses the current grid row and the
 * function-bar button that last had focus to decide whether to append, insert or update a record.
 * When an insert would clash with a neighbour's line number, it rewrites every record at 100, 200,
 * 300 and so on, then reloads. Other handlers reload the list, run a calculator that writes a
 * whole-number amount into cTxtMoney, select parts of date MaskedTextBoxes through a click counter
 * and timer, page through the grid, and close context menus when a key's item is disabled. The
 * fields nGrdRowIdx, strLastFocusButton and strLastFocusControl carry state between these
 * handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using Common;
using Common.Calculator;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F12TWND : Form
    {
        /// <summary>
        /// Saves the input frame. It may first redirect to the combo dialog, and it stops without
        /// saving if CheckInputData fails. The current row and the last focused button then choose
        /// between append, F7 insert and F2 update.
        /// </summary>
        private void btnF12Input_Click(object sender, EventArgs e)
        {
            F12T insertData = null;
            // The last combo item is the placeholder for a new entry, so the user is told to set
            // one and the N020 dialog is opened before anything is saved.
            if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
            {                        
                // コンボボックスに新規項目を設定してください。
                DialogResult result = MessageBox.Show(this, "コンボボックスに新規項目を設定してください。",
                    ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
                // The message box has only an OK button, and either OK or Cancel leads to the
                // dialog.
                if (result == System.Windows.Forms.DialogResult.OK || result == System.Windows.Forms.DialogResult.Cancel)
                {
                    // The function bar is masked only while the modal dialog is open and is
                    // unmasked straight after it.
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "所得の種類", strCurrentCbxKindData, 16);
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                // If focus is still on a combo box after the dialog, focus returns to Combo0 and
                // nothing is saved.
                if (ActiveControl is ComboBox)
                {
                    Combo0.Focus();
                    return;
                }
            }

            if (!CheckInputData())
            {
                return;
            }

            // The grid has one more row than lstData, so an index equal to lstData.Count means the
            // trailing blank row.
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            insertData = GetTInputData();

            // 末尾の行にある場合
            if (nGrdRowIdx == lstData.Count)
            {
                // 「項番」を更新
                insertData.F12T_LineNo = GetNewLineNo(0, nGrdRowIdx);
            }
            else
            {
                // This branch runs only when F7 started the input. nNewPosIdx picks the direction
                // passed to GetNewLineNo: 0 passes -1 and 1 passes 1.
                if (strLastFocusButton == btnF7Disp.Name)
                {
                    if (nNewPosIdx == 0)
                        insertData.F12T_LineNo = GetNewLineNo(-1, grdTWND.CurrentRow.Index);
                    if (nNewPosIdx == 1)
                        insertData.F12T_LineNo = GetNewLineNo(1, grdTWND.CurrentRow.Index);

                    // && binds tighter than ||, so only the previous-row comparison is guarded by
                    // nGrdRowIdx != 0. A clash with the current row, or a result of 0, is tested
                    // on its own.
                    if ((nGrdRowIdx != 0)
                        && insertData.F12T_LineNo == lstData[nGrdRowIdx - 1].F12T_LineNo
                        || insertData.F12T_LineNo == lstData[nGrdRowIdx].F12T_LineNo
                        || insertData.F12T_LineNo == 0)
                    {
                        // A line number of 0 marks the record as already placed in lstData, and
                        // the check below uses that mark to force renumbering.
                        insertData.F12T_LineNo = 0;
                        lstData.Insert(nGrdRowIdx, insertData);//lstDataのOjbect_Add
                    }

                    // Any of these forces a full rewrite: the row at nGrdRowIdx shares its number
                    // with a neighbour, the first row holds 1, or the record was marked 0. After
                    // the insert above, lstData[nGrdRowIdx] is the new record itself.
                    if (nGrdRowIdx + 1 < lstData.Count && lstData[nGrdRowIdx].F12T_LineNo == lstData[nGrdRowIdx + 1].F12T_LineNo
                           || nGrdRowIdx == 0 && lstData[nGrdRowIdx].F12T_LineNo == 1
                           || nGrdRowIdx != 0 && lstData[nGrdRowIdx].F12T_LineNo == lstData[nGrdRowIdx - 1].F12T_LineNo
                       || insertData.F12T_LineNo == 0)
                    {
                        // A record marked 0 was already inserted above, so it is added here only
                        // when it still has a real number, and so is never added twice.
                        if (insertData.F12T_LineNo != 0)
                        {
                            lstData.Insert(nGrdRowIdx, insertData);
                        }
                        // Deletes every row for this nKDATNo and nUtiwakeID, then writes the list
                        // back in order. Three rows become 100, 200 and 300, which leaves 99 free
                        // numbers between neighbours.
                        F12T_BLL.DeleteData("F12T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        for (int i = 0; i < lstData.Count; i++)
                        {
                            lstData[i].F12T_LineNo = (i + 1) * 100;
                            F12T_BLL.InsertData(lstData[i]);
                        }
                        // The reload source depends on the ID: ID 12 uses GetData, and every other
                        // ID reads the "F12T" table by name. btnF5Shift_Click splits the same way.
                        if (ADX8Dlg.nUtiwakeID != 12)
                        {
                            lstData = F12T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F12T");
                        }
                        else
                        {
                            lstData = F12T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                        }
                        //実行時に最後の行を使用した区分を，F7>INSERTで登録する場合において，末尾にINSERTせずに項目併合した
                    }
                    else
                    {
                        // With no clash, only this record is written, under the number
                        // GetNewLineNo produced.
                        F12T_BLL.InsertData(insertData);//DB登録
                    }

                    // The grid row is added and display mode restored, and the selection is
                    // cleared and re-announced through grdTWND_SelectionChanged. The return skips
                    // the append and update logic below.
                    AddGrdNewRow(insertData, nGrdRowIdx);
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                                grbxTotalFrame);
                    grdTWND.ClearSelection();
                    grdTWND_SelectionChanged(grdTWND, e);
                    Common.SetGridBackground(grdTWND, 1);
                    return;
                }
                // Outside F7 on an existing row, the record takes that row's line number so that
                // UpdateByLineNo can find it.
                insertData.F12T_LineNo = lstData[nGrdRowIdx].F12T_LineNo;
                
            }

            // Appending on the blank row writes the record and shows it in the grid.
            if (nGrdRowIdx == lstData.Count) //末尾の行にいる
            {
                F12T_BLL.InsertData(insertData);//DB登録
                AddGrdNewRow(insertData, nGrdRowIdx);

                // Outside an F7 insert, the cursor moves to a fresh blank row and the inputs are
                // cleared for the next entry. An F7 insert returns to display mode instead.
                if (strLastFocusButton != btnF7Disp.Name)
                {
                    nGrdRowIdx += 1;
                    InsertGridNewRow(nGrdRowIdx);
                    InitInputData();
                }
                else
                    Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                                pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                                grbxTotalFrame);
            }
            else
            {
                // On an existing row, a record is written only when F2 was the last button. Other
                // buttons change nothing in the store.
                if (strLastFocusButton == btnF2Disp.Name)
                {
                    F12T_BLL.UpdateByLineNo(insertData);
                    UpdateCurRowData(insertData);
                }
            }
            //F7でInsertした後に，実行するとGridが，二重に追加投入されるのを防ぐ
            //利用者は，F7でInsertした後に，LineNoを付与するため，リロード行為をしていた。
            if (bInsertRow)
                bInsertRow = false;
            // Clearing the selection and calling the handler directly refreshes whatever depends
            // on the selected row.
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            Common.SetGridBackground(grdTWND, 1);
            /* 2021/07/26 （事業所得用） Start */
            InputControls_SizeChange();
            /* 2021/07/26 （事業所得用） End */
        }

        /// <summary>
        /// Reloads lstData from the store and rebuilds the grid with one extra blank row. The
        /// running total is reset before DataToView and shown afterwards.
        /// </summary>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            grdTWND.ClearSelection();
            nTotalValue = 0;
            lstData.Clear();
            /* 970  印刷後の再表示に関する仕様変更と不具合修正依頼 Start */
            if (ADX8Dlg.nUtiwakeID != 12)
            {
                lstData = F12T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F12T");
            }
            else
            {
                // Uses the same ID split as the save path, with 12 passed directly.
                lstData = F12T_BLL.GetData(ADX8Dlg.nKDATNo, 12);
            }
            /* 970  印刷後の再表示に関する仕様変更と不具合修正依頼 End */
            grdTWND.RowCount = lstData.Count + 1;
            // nTotalValue is zero before this call, and lblTotal shows its value afterwards with
            // group separators, for example 1234567 as "1,234,567".
            DataToView();
            nGrdRowIdx = 0;
            // The DataGridView indexer takes column then row, so this selects column 0 of row 0.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            // A null EventArgs is passed because the handler is called directly rather than raised
            // by the grid.
            grdTWND_SelectionChanged(grdTWND, null);
            lblTotal.Text = String.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// Opens the calculator near the active control, seeded with its numeric text. On OK, a
        /// result for cTxtMoney is cut to a whole number, and the caret then moves to the end of
        /// the text.
        /// </summary>
        private void OpenCalculator()
        {
            string strCalcResult = string.Empty;//res
            string strCurrentInput = string.Empty;//initVal

            double dInput = 0;
            bool tempCheck = false;//nKbn
            // The dialog's left edge is placed 166 pixels left of the active control's right edge.
            // Its top is set from the frame heights minus 192.
            CalcForm calcForm = new CalcForm
            {
                StartPosition = FormStartPosition.Manual,
                Left = this.Location.X + this.ActiveControl.Right - 166,
                Top = pnMainFrame.Height - pnFunctionBarDisp.Height - lblF1.Height - grbxTotalFrame.Height + this.Location.Y - 192
            };
            // Only currency and float boxes seed the calculator. Their text must parse as a
            // double, and the default parse accepts group separators such as "1,234".
            if (this.ActiveControl is CurrencyTextBox || this.ActiveControl is FloatTextBox)
            {
                strCurrentInput = this.ActiveControl.Text.ToString();
                dInput = double.Parse(this.ActiveControl.Text.ToString());
            }
            calcForm.strCalcInput = dInput.ToString();
            calcForm.bCheckInput = true;

            if (calcForm.ShowDialog() == DialogResult.OK)
            {
                tempCheck = true;
                strCalcResult = calcForm.strCalcResult;//計算機の結果を取得する。

                /* 2021/06/14 （共通－金額入力/計算機能） Start */
                switch (this.ActiveControl.Name)
                {
                    // The fraction is dropped toward zero, so 12.7 becomes 12 and -12.7 becomes
                    // -12. Above 14 characters the old text returns: "99,999,999,999" is kept, but
                    // "100,000,000,000" has 15 characters and is undone.
                    case "cTxtMoney":
                        var dCalcValue = double.Parse(strCalcResult);
                        if (dCalcValue > 0)
                        {
                            dCalcValue = Math.Floor(dCalcValue);
                        }
                        else
                        {
                            dCalcValue = Math.Ceiling(dCalcValue);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dCalcValue);
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = strCurrentInput;
                        }
                        break;
                    default:
                        break;
                }
                /* 2021/06/14 （共通－金額入力/計算機能） End */
            }
            // tempCheck is true only after OK. The cast assumes the active control is a TextBox.
            if (tempCheck)
            {
                ((TextBox)this.ActiveControl).Select(((TextBox)this.ActiveControl).Text.Length, 0);
                tempCheck = false;
            }
        }

        /// <summary>
        /// Runs the calculator from the shift bar. Focus is on the button at that point, so the
        /// target field comes from strLastFocusControl, which the Leave handlers record.
        /// </summary>
        private void btnF8Shift_Click(object sender, EventArgs e)
        {
            SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode);
            string strCalcResult = string.Empty;

            CalcForm calcForm = new CalcForm
            {
                StartPosition = FormStartPosition.Manual,
                Location = new Point(this.Location.X + btnF8Shift.Location.X - 50, this.Location.Y + btnF8Shift.Location.Y + 100)
            };

            if (calcForm.ShowDialog() == DialogResult.OK)
            {
                strCalcResult = calcForm.strCalcResult;//計算機の結果を取得する。

                switch (strLastFocusControl)
                {
                    case "cTxtMoney":
                        // Uses the same truncation toward zero, but a result over 14 characters
                        // becomes "0" instead of the previous text.
                        var dCalcValue = double.Parse(strCalcResult);
                        if (dCalcValue > 0)
                        {
                            dCalcValue = Math.Floor(dCalcValue);
                        }
                        else
                        {
                            dCalcValue = Math.Ceiling(dCalcValue);
                        }
                        cTxtMoney.Text = string.Format("{0:N0}", dCalcValue);
                        if (cTxtMoney.Text.Length > 14)
                        {
                            cTxtMoney.Text = ("0");
                        }
                        break;
                    default:
                        break;
                }
            }
            if (!string.IsNullOrEmpty(strLastFocusControl))
            {
                // Find searches child controls too, and index 0 requires the named control to
                // exist.
                this.Controls.Find(strLastFocusControl, true)[0].Focus();//UIとのbugfixのため，前のフォーカスへ移す。
            }
            // The frame visible before the calculator opened decides which mode is restored: input
            // mode if the input frame shows, display mode otherwise.
            if (pnInputFrame.Visible)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                    pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                    grbxTotalFrame);
            }
            else
            {
                //下段をシフトボタンに切り替えた後に，お気に入りを使用してから計算機がOKで戻った場合，未入力でも，待機モードではなく，入力モードのフレームが表示される,
                Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp,
                    pnFunctionBarShift, pnMainFrame, grdTWND, lblF1,
                grbxTotalFrame);
            }
        }

        private void mnu_INITCB20_Click(object sender, EventArgs e)
        {
            // The menu item runs the same routine as F2 in the input frame.
            OnTWNDF2();
        }

        private void mnu_SAVE_Click(object sender, EventArgs e)
        {
            // Saving from the menu goes through the F12 handler, so the same checks apply.
            btnF12Input.PerformClick();
        }

        private void mnu_CANCEL_Click(object sender, EventArgs e)
        {
            // The flag is set before the click so that the F11 handler can tell the cancel came
            // from the menu.
            bEscFrameInput = true;
            btnF11Input.PerformClick();
        }

        ///<summary>
        ///MaskTextBox
        ///</summary>
        private void MskTextBox_Enter(object sender, EventArgs e)
        {
            // The text on entry becomes the baseline that MaskTextBox_TextChanged compares
            // against.
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;
            if (!bIgnoreEvent)
            {                
                ((MaskedTextBox)sender).Focus();
                if (ADX8Dlg.bWareki)
                {
                    // The selection is posted with BeginInvoke so that it runs after the current
                    // focus change has finished. For Japanese-era dates only the first character,
                    // the era mark, is selected.
                    BeginInvoke(new MethodInvoker(() => {
                        // 和暦の場合、「年」の「元」にフォーカスを合わせる
                        ((MaskedTextBox)sender).Focus();
                        ((MaskedTextBox)sender).Select(0, 1);
                    }));
                        
                }
                else
                {
                    // For Gregorian dates the first four characters, the year, are selected.
                    BeginInvoke(new MethodInvoker(() => {
                        // 西暦の場合、「年」(4文字)にフォーカスを合わせる
                        ((MaskedTextBox)sender).Focus();
                        ((MaskedTextBox)sender).Select(0, 4);
                    }));
                }
            }
            
        }
        private void MaskTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box resets the click and change flags and records its name for
            // btnF8Shift_Click. The current text becomes the new baseline.
            bFirstClickTextBox = true;
            strLastFocusControl = ((MaskedTextBox)sender).Name;
            bCheckClick = false;
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;
            sSaveUndoEditDateYearInfo = string.Empty;
            bTextChange = false;
        }
        private void MaskTextBox_TextChanged(object sender, EventArgs e)
        {
            // bTextChange is set only when the text differs from a non-empty baseline.
            if (((MaskedTextBox)sender).Text.Equals(sSaveUndoDateYearInfo) || string.IsNullOrEmpty(sSaveUndoDateYearInfo))
            {
                return ;
            }
            bTextChange = true;
        }

        /// <summary>
        /// Splits on '.' or '/', moves each part's spaces to its end and joins the parts without
        /// separators. For example, " 5/ 3/2021" becomes "5 3 2021".
        /// </summary>
        private string EditDateMaskCharacter(string strSource)
        {
            //strSource = 31 / 05 / 2021
            string[] strSplit = strSource.Split(new char[] { '.', '/' });//[31 ][05 ][2021]

            for (int i = 0; i < strSplit.Length; i++)
            {
                strSplit[i] = SortCharacter(strSplit[i]);
            }

            string strResult = string.Empty;
            for (int i = 0; i < strSplit.Length; i++)
            {
                strResult += strSplit[i];
            }
            return strResult;
        }

        private string SortCharacter(string strSource)
        {
            string strResult = strSource;
            strResult = strResult.Replace(" ", string.Empty);
            // The loop pads the trimmed text back to its original length, so every part keeps its
            // width.
            for (int i = strResult.Length; i < strSource.Length; i++)
            {
                strResult = strResult + " ";
            }
            return strResult;
        }

        /// <summary>
        /// Turns any date part of up to two characters that reads "0" after trimming trailing
        /// spaces into "00". The parts are then joined without separators, so "2021/0 /15" becomes
        /// "20210015".
        /// </summary>
        private void FillZeroDate(MaskedTextBox txt)
        {
            // 年、月、日の０埋め処理
            string[] strValue = txt.Text.Split(new char[] { '.', '/' });
            for (int i = 0; i < strValue.Length; i++)
            {
                if (strValue[i].Length <= 2)
                {
                    if (strValue[i].TrimEnd() == "0")
                    {
                        strValue[i] = "00";
                    }
                }
            }
            //strValue = 31 / 05 / 2021
            //strValue[0] = 31
            //strValue[1] = 05
            //strValue[2] = 2021
            string strValues = string.Empty;
            for (int j = 0; j < strValue.Length; j++)
            {
                strValues = strValues + strValue[j];
            }
            txt.Text = strValues;
        }

        private void MskTextBox_Click(object sender, EventArgs e)
        {
            ((MaskedTextBox)sender).Tag = ((MaskedTextBox)sender).SelectionStart;
        }

        /// <summary>
        /// Counts left clicks, and each click restarts a 500 ms window. A second click selects one
        /// date part or separator at the position stored by the Click handler, and a third selects
        /// the whole text.
        /// </summary>
        private void MaskedTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            _timer.Stop();

            _clicks += 1;
            if (_clicks == 2)
            {
                string source = ((MaskedTextBox)sender).Text;
                // If the Tag does not parse, position stays 0. A position past the end is clamped
                // to the last character.
                int.TryParse(((MaskedTextBox)sender).Tag.ToString(), out var position);
                if (position >= source.Length)
                    position = source.Length - 1;
                if (source[position] == '.' || source[position] == '/')
                {
                    ((MaskedTextBox)sender).Select(position, 1);
                    return;
                }
                // Positions 0 to 3 hold the year, where an era date selects the era mark at 0 or
                // the two digits at 2 and 3. Positions 4 to 6 select characters 5 and 6, so
                // position 6 gives Select(5, 2), and later positions select characters 8 and 9.
                if (position < 4)
                {
                    if (!ADX8Dlg.bWareki)
                    {
                        ((MaskedTextBox)sender).Select(0, 4); 
                    }
                    else
                    {
                        if (position < 1)
                            ((MaskedTextBox)sender).Select(0, 1);
                        else
                            ((MaskedTextBox)sender).Select(2, 2);                     
                    }
                }
                else if (position < 7)
                    ((MaskedTextBox)sender).Select(5, 2);
                else
                    ((MaskedTextBox)sender).Select(8, 2);
                _timer.Stop();
            }
            if (_clicks == 3)
            {
                ((MaskedTextBox)sender).SelectAll();
                _timer.Stop();
            }

            if (_clicks != 2 || _clicks != 3)
            {
                // The handler is removed before being added so that it stays attached only once,
                // however many clicks restart the timer.
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick -= MaskedTextBoxTimer_Tick;
                _timer.Tick += MaskedTextBoxTimer_Tick;
            }            
        }

        /// <summary>
        /// When the window ends, a count of 2 moves to 3 and any other count returns to 0.
        /// </summary>
        private void MaskedTextBoxTimer_Tick(object s, EventArgs t)
        {
            _timer.Stop();
            if (_clicks == 2)
            {
                _clicks += 1;
            }
            else
            {
                _clicks = 0;
            }
        }

        #region "event-PreviewKeyDownbyArrows"

        /// <summary>
        /// Moves the selection by one page, which is the number of fully visible rows minus one,
        /// clamped to the grid. If 10 rows fit, the jump is 9. Ctrl+Up and Ctrl+Down act like
        /// PageUp and PageDown.
        /// </summary>
        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            int nNumRowFullDisplay = Common.GetNumRowFullDisplay(grdTWND.Height -
                                grdTWND.ColumnHeadersHeight,
                                    grdTWND.RowTemplate.Height) - 1;
            // SelectedRows[0] requires a selected row when a key is pressed.
            int nIdxDownRow = Math.Min(grdTWND.RowCount - 1,
                              grdTWND.SelectedRows[0].Index + nNumRowFullDisplay);
            int nIdxUpRow = Math.Max(0, grdTWND.SelectedRows[0].Index - nNumRowFullDisplay);
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    grdTWND.ClearSelection();
                    SetSelectedRow(nIdxUpRow);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    // The grid scrolls only when the new row is not fully visible, putting that
                    // row at the top.
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    // Suppressing the key press stops the grid's own paging from moving the row a
                    // second time.
                    e.SuppressKeyPress = true;
                    break;
                case Keys.PageDown:
                    grdTWND.ClearSelection();
                    SetSelectedRow(nIdxDownRow);
                    grdTWND.CurrentCell = grdTWND.SelectedRows[0].Cells[0];
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index))
                    {
                        grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                    }
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Up:
                    if (e.Control)
                    {
                        grdTWND.ClearSelection();
                        SetSelectedRow(nIdxUpRow);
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
                        SetSelectedRow(nIdxDownRow);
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
        /// 970  印刷後の再表示に関する仕様変更と不具合修正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // All button painting is handed to Common.ButtonPaint.
            Common.ButtonPaint(e, (Button)sender);
        }

        /// <summary>
        /// 1130 ドリブン処理（ﾒﾆｭｰ内～ﾒﾆｭｰ外）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Pressing the access key of a disabled item closes the menu instead of leaving it
            // open.
            switch (e.KeyCode)
            {
                case Keys.I:
                    if (!mnu_INITCB20.Enabled)
                        cntxtInputRightMenu.Close();
                    break;
                case Keys.O:
                    if (!mnu_CHECK.Enabled)
                        cntxtInputRightMenu.Close();
                    break;
            }
        }
        /// <summary>
        /// 1130 ドリブン処理（ﾒﾆｭｰ内～ﾒﾆｭｰ外）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Each letter is checked against its own menu item, and a disabled item closes the
            // menu.
            switch (e.KeyCode)
            {
                case Keys.A:
                    if (!mnu_ADD.Enabled)
                        cntxtRightMenu.Close();
                    break;
                case Keys.C:
                    if (!mnu_COPY.Enabled)
                        cntxtRightMenu.Close();
                    break;
                case Keys.D:
                    if (!mnu_DELETE.Enabled)
                        cntxtRightMenu.Close();
                    break;
                case Keys.E:
                    if (!mnu_UPDATE.Enabled)
                        cntxtRightMenu.Close();
                    break;
                case Keys.I:
                    if (!mnu_INSERT.Enabled)
                        cntxtRightMenu.Close();
                    break;
                case Keys.M:
                    if (!mnu_MOVE.Enabled)
                        cntxtRightMenu.Close();
                    break;
                case Keys.P:
                    if (!mnu_PRINT.Enabled)
                        cntxtRightMenu.Close();
                    break;
                case Keys.R:
                    if (!mnu_RESET.Enabled)
                        cntxtRightMenu.Close();
                    break;
                case Keys.S:
                    if (!mnu_SORT.Enabled)
                        cntxtRightMenu.Close();
                    break;
                case Keys.T:
                    if (!mnu_MINITOTAL.Enabled)
                        cntxtRightMenu.Close();
                    break;
                case Keys.V:
                    if (!mnu_SET.Enabled)
                        cntxtRightMenu.Close();
                    break;
            }
        }
        /// <summary>
        ///  同上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_Move(object sender, EventArgs e)
        {
            // After each move, the largest size allowed is the working area of the screen that
            // holds the form, so maximizing fits that screen.
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created parts and is disposed only on an explicit
            // dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
