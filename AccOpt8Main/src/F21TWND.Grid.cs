/*
 * Keeps the grid grdTWND, the list lstData of F21T rows and the running total nTotalValue in step
 * while rows are added, edited, copied, moved and deleted. Input controls (Combo0, imText0 to
 * imText3, cTxtMoney) are checked by CheckInputData and packed into an F21T by GetTInputData. A
 * new row gets a grid slot from InsertGridNewRow and its values from AddGrdNewRow, which also
 * inserts it into lstData at the same index, while UpdateCurRowData replaces a row in place.
 * GetNewLineNo places new line numbers between the neighbouring rows' numbers. nGrdRowIdx holds
 * the working row index and is shared by these methods. With bR60301Format the grid has a
 * registration number column, so the amount sits in column 6 instead of 5.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.Define;
using AccOpt8BLL;
using AccOpt8DAL;

namespace AccOpt8Main
{
    ///--------------------------------------------------------------------
    /// <summary>
    ///     勘定奉行Ｖ８取込ヘッダ2（インボイスｆ２１ｔ用）</summary>
    ///--------------------------------------------------------------------
    public partial class F21TWND : Form
    {
        #region 公開メソッド

        //{{AddToday 2022/04/01
        /// <summary>
        ///		行削除（行数値指定）</summary>
        //--------------------------------------------------------------------
        private void DeleteGridData(int nCurIdx)
        {
            //{{ADD 2022/9/21
            if (nCurIdx < 0)
            {
                // A negative index, for example when no row is current, is clamped to 0 so the
                // first row is targeted instead of indexing lstData with -1.
                nCurIdx = 0;
            }
            //}}

            F21T_BLL.DeleteByLineNo(lstData[nCurIdx].F21T_KDAT_No, lstData[nCurIdx].F21T_KUIT_UtiwakeID, lstData[nCurIdx].F21T_LineNo);

            // The stored row is deleted first using its three keys, and then exactly one grid row
            // at the same index is removed.
            for (int ix = 0; ix < 1; ix++) {
                this.grdTWND.Rows.RemoveAt(nCurIdx); 
            }

            // When the index equals lstData.Count, selection moves to the last data row. For
            // example, with 3 entries and index 3, row 2 is selected.
            if (nCurIdx == this.lstData.Count)
            {
                //{{MOD 2022/9/16
                SetSelectedRow(lstData.Count - 1);
                //}}
            }
        }

        //{{AddToday 2022/04/14
        /// <summary>
        ///		入力データの判定</summary>
        //--------------------------------------------------------------------
        private bool CheckInputData()
        {
            // bCheckFlag stays true only if every field is blank and the amount is zero, so true
            // means nothing was entered.
            bool bCheckFlag = true;
            // Reused below to hold the amount text with its commas removed.
            string Text = string.Empty;

            if (!this.Combo0.Text.Trim().Equals(string.Empty))
            {
                bCheckFlag = false;
            }
            // The registration number field counts toward "entered" only when the new format is
            // active.
            if (bR60301Format == true)
            {
                if(!this.imText3.Text.Trim().Equals(string.Empty))
                {
                    bCheckFlag = false;
                }
            }
            if (!this.imText1.Text.Trim().Equals(string.Empty))
            {
                bCheckFlag = false;
            }
            if (!this.imText2.Text.Trim().Equals(string.Empty))
            {
                bCheckFlag = false;
            }
            //{{MOD 2022/8/26
            if (Convert.ToInt64(this.cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            //}}
            {
                // The amount is judged by its numeric value after commas are stripped, so "1,000"
                // counts as entered and "0" does not. Convert.ToInt64 throws if the text is not a
                // whole number.
                bCheckFlag = false;
            }
            if (!this.imText0.Text.Trim().Equals(string.Empty))
            {
                bCheckFlag = false;
            }

            // Only a completely blank row triggers the confirmation. Its default button is No
            // (Button2), so pressing Enter does not save a blank row.
            if (bCheckFlag == true)
            {
                DialogResult ret = MessageBox.Show(this,
                        "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                // Declining returns false with focus on the first field, and the caller saves
                // nothing.
                if (ret == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }

            // The registration number is validated only in the new format and only when imText3
            // has text. Which branch runs depends on its length and whether it starts with 'T'.
            if (bR60301Format == true && this.imText3.Text.Length > 0)
            {

                // Anything shorter than 13 characters is rejected outright as a wrong digit count.
                if(this.imText3.Text.Length < 13)
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    this.imText3.Focus();
                    return false;
                }

                // A 13-character value starting with 'T' is rejected as a wrong digit count,
                // because a T-prefixed number must be 14 characters long.
                if (this.imText3.Text.Length == 13 && this.imText3.Text[0] == 'T')
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    this.imText3.Focus();
                    return false;
                }

                // A 13-character value without 'T' is checked with Common.CheckHojinNumber.
                if (this.imText3.Text.Length == 13 && this.imText3.Text[0] != 'T')
                {
                    if (Common.CheckHojinNumber(this.imText3.Text) == false)
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        this.imText3.Focus();
                        return false;
                    }
                }
                else
                {
                    // A 14-character value starting with 'T' is checked with
                    // Common.CheckInvoiceNumber.
                    if (this.imText3.Text.Length == 14 && this.imText3.Text[0] == 'T')
                    {
                        if (Common.CheckInvoiceNumber(this.imText3.Text) == false)
                        {
                            MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            this.imText3.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        // Any other shape is rejected, for example 14 characters without 'T' or 15
                        // or more characters.
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        this.imText3.Focus();
                        return false;
                    }
                }
            }

            // The amount's length is measured after commas are removed, so "12,345,678,901" counts
            // as 11 characters and passes.
            Text = this.cTxtMoney.Text.Replace(",", string.Empty);
            //金額の文字数チェック
            if (Text.Length > 11)
            {
                // More than 11 characters, such as "123456789012", is rejected, and the field is
                // reset to "0" before focus returns to it. A minus sign also counts toward the
                // length.
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cTxtMoney.Text = "0";
                this.cTxtMoney.Focus();
                return false;
            }

            // Reaching here means every check passed, and the caller may save.
            return true;
        }
        //}}

        //{{AddToday 2022/04/01
        /// <summary>
        ///		入力データの格納</summary>
        //--------------------------------------------------------------------
        private F21T GetTInputData()
        {
            // The two key fields come from ADX8Dlg. F21T_LineNo is not set here and stays 0 until
            // a caller assigns it.
            F21T objF21T = new F21T()
            {
                F21T_KDAT_No = ADX8Dlg.nKDATNo,
                F21T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID
            };

            // The last-row flag is taken from whether ptbxHoka currently shows an image.
            if (this.ptbxHoka.Image == null)
            {
                objF21T.F21T_LastIndex = false;
            }
            else
            {
                objF21T.F21T_LastIndex = true;
            }

            objF21T.F21T_Kind = this.Combo0.Text;

            if(bR60301Format == true)
            {
                // Tabs, line feeds and carriage returns are removed and trailing whitespace is
                // trimmed. For example, "AB\r\nC " becomes "ABC". The same cleanup is applied to
                // the name, address and deal fields below.
                objF21T.F21T_Number = this.imText3.Text.Replace("\t", string.Empty)
                            .Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            }
            else
            {
                // In the old format the registration number is always stored as an empty string,
                // even if imText3 holds text.
                objF21T.F21T_Number = string.Empty;
            }

            objF21T.F21T_Name = this.imText1.Text.Replace("\t",string.Empty)
                    .Replace("\n",string.Empty).Replace("\r",string.Empty).TrimEnd();
            objF21T.F21T_Address = this.imText2.Text.Replace("\t",string.Empty)
                .Replace("\n",string.Empty).Replace("\r",string.Empty).TrimEnd();
            //{{MOD 2022/8/26
            objF21T.F21T_Money = Convert.ToDecimal(this.cTxtMoney.Text.Replace(",", string.Empty));
            //}}
            objF21T.F21T_Deal = this.imText0.Text.Replace("\t",string.Empty)
                .Replace("\n",string.Empty).Replace("\r", string.Empty).TrimEnd();

            // The amount was parsed with Convert.ToDecimal after commas were removed, so "12,345"
            // became 12345. Non-numeric text throws before the object is returned.
            return objF21T;
        }
        //}}

        //{{AddToday 2022/04/01
        /// <summary>
        /// フォーカス行の再表示</summary>
        //--------------------------------------------------------------------
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // Acts only while the input function bar is shown.
            if (this.pnFunctionBarInput.Visible == true)
            {
                if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 1)
                {
                    // The current cell is first moved off the row, to the next row or to null when
                    // the row is the last one. Setting it back to the same row then counts as a
                    // change of current cell for the grid.
                    this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
                }
                else
                {
                    this.grdTWND.CurrentCell = null;
                }
                // The final current cell is the original row, so the position itself does not
                // change.
                this.grdTWND.CurrentCell = this.grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }
        }
        //}}

        //{{AddToday 2022/04/01
        /// <summary>
        /// 新規行番号の取得</summary>
        //--------------------------------------------------------------------
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // Stays 0 if nNewLinePos is none of -1, 1 or 0.
            int nNewLineNo = 0;

            // 0<nCurLine<行数の場合は補正しない
            if (nCurLine <= 0)
            {
                // nCurLine is clamped into 0..lstData.Count, so Count itself, one past the last
                // data row, is allowed.
                nCurLine = 0;
            }
            else if (nCurLine >= this.lstData.Count)
            {
                // 行数を超えている場合は最大行数に合わせる
                nCurLine = this.lstData.Count;
            }

            switch (nNewLinePos)
            {
                // -1 means before the given row. At the top the new number is half the first row's
                // number, for example 100 becomes 50. Otherwise it is the integer midpoint of two
                // neighbours, for example 100 and 200 give 150. Integer division can return a
                // neighbour's own value: 100 and 101 give 100.
                case -1:
                    if (nCurLine <= 0)
                    {
                        nNewLineNo = this.lstData[nCurLine].F21T_LineNo / 2;
                    }
                    else if (this.lstData.Count == 1)
                    {
                        nNewLineNo = this.lstData[0].F21T_LineNo / 2;
                    }
                    else if (nCurLine == this.lstData.Count)
                    {
                        // At Count, the midpoint of the last two rows is used, for example 200 and
                        // 300 give 250. This needs at least two rows.
                        nNewLineNo = (this.lstData[nCurLine - 1].F21T_LineNo + this.lstData[nCurLine - 2].F21T_LineNo) / 2;
                    }
                    else
                    {
                        nNewLineNo = (this.lstData[nCurLine].F21T_LineNo + this.lstData[nCurLine - 1].F21T_LineNo) / 2;
                    }
                    break;
                // 1 means after the given row. At or past the last row, the result is last + 100,
                // for example 300 becomes 400. The exception is when F7 was the last button
                // pressed and the input bar is shown, in which case the midpoint of the last two
                // rows is used.
                case 1:
                    if (nCurLine >= this.lstData.Count - 1)
                    {
                        if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible == true)
                        {
                            nNewLineNo = (this.lstData[lstData.Count - 1].F21T_LineNo + this.lstData[lstData.Count - 2].F21T_LineNo ) / 2;
                        }
                        else
                        {
                            nNewLineNo = this.lstData[lstData.Count - 1].F21T_LineNo + 100;
                        }
                    }
                    else if (this.lstData.Count == 1)
                    {
                        nNewLineNo = this.lstData[0].F21T_LineNo + 100;
                    }
                    else
                    {
                        // In the middle, F7 with the input bar shown uses the midpoint of the
                        // previous and current rows. Otherwise it uses the current and next rows.
                        // For example, with 100, 200, 300 and nCurLine 1, the results are 150 and
                        // 250.
                        if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible == true)
                        {
                            nNewLineNo = (this.lstData[nCurLine - 1].F21T_LineNo + this.lstData[nCurLine].F21T_LineNo) / 2;
                        }
                        else
                        {
                            nNewLineNo = (this.lstData[nCurLine].F21T_LineNo + this.lstData[nCurLine + 1].F21T_LineNo) / 2;
                        }
                    }
                    break;
                // 0 means append. With nCurLine at or below 0 the number starts at 100; otherwise
                // it is the last row's number + 100.
                case 0:
                    if (nCurLine <= 0)
                    {
                        nNewLineNo = 100;
                    }
                    else
                    {
                        nNewLineNo = this.lstData[lstData.Count - 1].F21T_LineNo + 100;
                    }
                    break;
            }

            return nNewLineNo;
        }
        //}}

        //{{AddToday 2022/04/01
        /// <summary>
        /// グリッドに新規行を追加</summary>
        //--------------------------------------------------------------------
        private void AddGrdNewRow(F21T objF21T, int nCurRow)
        {
            // nGrdRowIdx is set first because the cell-0 writes below go through it.
            nGrdRowIdx = nCurRow;

            // Cell 0 becomes an image cell with the check picture for a last row, or an empty text
            // cell otherwise, replacing whatever cell type was there.
            if (objF21T.F21T_LastIndex == true)
            {
                Common.SetGridCell(this.grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Properties.Resources.check });
            }
            else
            {
                Common.SetGridCell(this.grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = null });
            }

            // New format column order: 1 kind, 2 deal, 3 registration number, 4 name, 5 address, 6
            // amount. The old format drops the number, so name, address and amount each move left
            // by one.
            if (bR60301Format == true)
            {
                this.grdTWND.Rows[nCurRow].Cells[1].Value = objF21T.F21T_Kind;
                this.grdTWND.Rows[nCurRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.grdTWND.Rows[nCurRow].Cells[2].Value = objF21T.F21T_Deal;
                this.grdTWND.Rows[nCurRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.grdTWND.Rows[nCurRow].Cells[3].Value = objF21T.F21T_Number;
                this.grdTWND.Rows[nCurRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.grdTWND.Rows[nCurRow].Cells[4].Value = objF21T.F21T_Name;
                this.grdTWND.Rows[nCurRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                this.grdTWND.Rows[nCurRow].Cells[5].Value = objF21T.F21T_Address;
                this.grdTWND.Rows[nCurRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                //{{MOD 2022/8/26
                if (objF21T.F21T_Money != 0)
                {
                    // A zero amount shows as blank. Any other amount is formatted with group
                    // separators and no decimals, for example 1234567 becomes "1,234,567".
                    this.grdTWND.Rows[nCurRow].Cells[6].Value = string.Format("{0:N0}", objF21T.F21T_Money);
                }
                else
                {
                    this.grdTWND.Rows[nCurRow].Cells[6].Value = string.Empty;
                }
                //}}
                this.grdTWND.Rows[nCurRow].Cells[6].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
                this.grdTWND.Rows[nCurRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                // Old format: the amount goes to column 5, and no alignment is set here.
                this.grdTWND.Rows[nCurRow].Cells[1].Value = objF21T.F21T_Kind;
                this.grdTWND.Rows[nCurRow].Cells[2].Value = objF21T.F21T_Deal;
                this.grdTWND.Rows[nCurRow].Cells[3].Value = objF21T.F21T_Name;
                this.grdTWND.Rows[nCurRow].Cells[4].Value = objF21T.F21T_Address;

                if (objF21T.F21T_Money != 0)
                {
                    this.grdTWND.Rows[nCurRow].Cells[5].Value = string.Format("{0:N0}", objF21T.F21T_Money);
                }
                else
                {
                    this.grdTWND.Rows[nCurRow].Cells[5].Value = string.Empty;
                }
                this.grdTWND.Rows[nCurRow].Cells[5].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
            }
            this.grdTWND.Invalidate();

            // The list insert uses the same index as the grid row, which keeps the lstData index
            // equal to the grid row index for data rows.
            this.lstData.Insert(nCurRow, objF21T);
            // Making the new row current is expected to select it, because the next line reads
            // SelectedRows[0] to scroll it to the top.
            this.grdTWND.CurrentCell = grdTWND.Rows[nCurRow].Cells[0];
            this.grdTWND.FirstDisplayedScrollingRowIndex = this.grdTWND.SelectedRows[0].Index;
            // nGrdRowIdx is re-read from the grid so it matches the row actually made current.
            nGrdRowIdx = this.grdTWND.CurrentRow.Index;

            Common.SetGridBackground(this.grdTWND, 1);

            //{{ADD 2022/5/8
            this.grdTWND.Update();
            // Update then Refresh repaints the grid at once rather than waiting for the next paint
            // cycle.
            this.grdTWND.Refresh();
            //}}

            nTotalValue += objF21T.F21T_Money;
            // The running total grows by the new row's amount, and the label shows it with group
            // separators.
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }
        //}}

        //{{AddToday 2022/04/01
        /// <summary>
        /// カレント行の行データ更新</summary>
        //--------------------------------------------------------------------
        private void UpdateCurRowData(F21T objF21T)
        {
            // Edits the row at nGrdRowIdx, which must be the row that was selected when editing
            // began.
            int nRowIdx = nGrdRowIdx;
            if (objF21T.F21T_LastIndex == true)
            {
                // Cell 0 is rebuilt the same way as for a new row, except that the non-last case
                // uses an empty string value.
                Common.SetGridCell(this.grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Properties.Resources.check });
            }
            else
            {
                Common.SetGridCell(this.grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = string.Empty });
            }

            if (bR60301Format == true)
            {
                this.grdTWND.Rows[nRowIdx].Cells[1].Value = objF21T.F21T_Kind;
                this.grdTWND.Rows[nRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.grdTWND.Rows[nRowIdx].Cells[2].Value = objF21T.F21T_Deal;
                this.grdTWND.Rows[nRowIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.grdTWND.Rows[nRowIdx].Cells[3].Value = objF21T.F21T_Number;
                this.grdTWND.Rows[nRowIdx].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.grdTWND.Rows[nRowIdx].Cells[4].Value = objF21T.F21T_Name;
                this.grdTWND.Rows[nRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.grdTWND.Rows[nRowIdx].Cells[5].Value = objF21T.F21T_Address;
                this.grdTWND.Rows[nRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                //{{MOD 2022/8/26
                if (objF21T.F21T_Money != 0)
                {
                    this.grdTWND.Rows[nRowIdx].Cells[6].Value = string.Format("{0:N0}", objF21T.F21T_Money);
                }
                else
                {
                    this.grdTWND.Rows[nRowIdx].Cells[6].Value = string.Empty;
                }
                //}}
                this.grdTWND.Rows[nRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                this.grdTWND.Rows[nRowIdx].Cells[1].Value = objF21T.F21T_Kind;
                this.grdTWND.Rows[nRowIdx].Cells[2].Value = objF21T.F21T_Deal;
                this.grdTWND.Rows[nRowIdx].Cells[3].Value = objF21T.F21T_Name;
                this.grdTWND.Rows[nRowIdx].Cells[4].Value = objF21T.F21T_Address;
                //{{MOD 2022/8/26
                if (objF21T.F21T_Money != 0)
                {
                    this.grdTWND.Rows[nRowIdx].Cells[5].Value = string.Format("{0:N0}", objF21T.F21T_Money);
                }
                else
                {
                    this.grdTWND.Rows[nRowIdx].Cells[5].Value = string.Empty;
                }
                //}}
            }

            // The old amount is read from lstData and subtracted before the entry is replaced. For
            // example, total 1000, old 300, new 500 gives 1200. Swapping this order would subtract
            // the new amount.
            nTotalValue -= this.lstData[nGrdRowIdx].F21T_Money;
            lstData.RemoveAt(nRowIdx);
            // Remove then insert at the same index replaces the entry and keeps the list in grid
            // order.
            lstData.Insert(nRowIdx, objF21T);
            nTotalValue += this.lstData[nGrdRowIdx].F21T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            // After the update the panels, grid and total frame are handed to Common.SetDispMode.
            Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift
                            , this.pnMainFrame, this.grdTWND, this.lblF1,this.grbxTotalFrame);
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// ファンクションバーのマスク表示</summary>
        //--------------------------------------------------------------------
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each mode enables or disables a fixed set of function buttons. The copy and move
            // modes also relabel F5 or F6 between "貼り付け" and "コピー"/"移動", and the right-click
            // handlers tell paste mode apart by that label text.
            switch (mode)
            {
                case UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:
                    this.btnF2Disp.Enabled = false;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Enabled = false;
                    this.btnF6Disp.Enabled = false;
                    this.btnF7Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:
                    this.btnF2Disp.Enabled = true;
                    this.btnF4Disp.Enabled = true;
                    this.btnF5Disp.Enabled = true;
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = true;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
                    this.btnF2Input.Enabled = false;
                    this.btnF3Input.Enabled = false;
                    this.btnF1Input.Enabled = false;
                    this.btnF11Input.Enabled = false;
                    this.btnF12Input.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    this.btnF2Input.Enabled = true;
                    this.btnF3Input.Enabled = true;
                    this.btnF1Input.Enabled = true;
                    this.btnF11Input.Enabled = true;
                    this.btnF12Input.Enabled = true;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    this.btnF5Shift.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    this.btnF5Shift.Enabled = true;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
                    this.btnF2Disp.Enabled = false;
                    this.btnF3Disp.Enabled = false;
                    this.btnF4Disp.Enabled = false;
                    // In copy paste mode F5 stays enabled and becomes the paste button, while
                    // every other display button except F1 is disabled.
                    this.btnF5Disp.Text = "貼り付け";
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
                    this.btnF6Disp.Enabled = true;
                    this.btnF7Disp.Enabled = true;
                    this.btnF8Disp.Enabled = true;
                    this.btnF9Disp.Enabled = true;
                    this.btnF11Disp.Enabled = true;
                    this.btnF12Disp.Enabled = true;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
                    this.btnF2Disp.Enabled = false;
                    this.btnF3Disp.Enabled = false;
                    this.btnF4Disp.Enabled = false;
                    this.btnF5Disp.Enabled = false;
                    // In move paste mode F6 is the paste button, and F5 is disabled along with the
                    // others.
                    this.btnF6Disp.Text = "貼り付け";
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
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        ///		行コピー時のグリッドに新規行を追加</summary>
        //--------------------------------------------------------------------
        private void GridPasteDataOfCopyRow(F21T objData, int nCurRow, int n014Result)
        {
            // Stays 0 if n014Result is neither 0 nor 1.
            int nLineNo = 0;

            // 0 inserts before nCurRow and 1 inserts after it, and each asks GetNewLineNo for a
            // number between the neighbours.
            if (n014Result == 0)
            {
                //指定行の前
                nLineNo = this.GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                //指定行の後
                nLineNo = this.GetNewLineNo(1, nCurRow);
            }

            //無保存の新規挿入時、空白行への挿入を避ける
            if(nCurRow == 0 || nCurRow == this.lstData.Count - 1)
            {
                // At the first or last row the computed number is used as is.
                objData.F21T_LineNo = nLineNo;
            }
            else if (nLineNo == this.lstData[nCurRow - 1].F21T_LineNo || nLineNo == this.lstData[nCurRow].F21T_LineNo
                || nLineNo == this.lstData[nCurRow + 1].F21T_LineNo)
            {
                // Elsewhere, a number equal to the row before, at or after nCurRow is replaced by
                // 0. For example, neighbours 100 and 101 produce 100, which collides, so 0 is
                // stored instead.
                objData.F21T_LineNo = 0;
            }
            else
            {
                objData.F21T_LineNo = nLineNo;
            }

            // The empty grid row is inserted before AddGrdNewRow fills it, and AddGrdNewRow also
            // inserts the object into lstData at that index.
            if (n014Result == 0)
            {
                //指定行の前
                InsertGridNewRow(nCurRow);

                AddGrdNewRow(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                //指定行の後
                InsertGridNewRow(nCurRow + 1);

                AddGrdNewRow(objData, nCurRow + 1);

                // After an insert below, the working index is refreshed from the grid's current
                // row.
                nGrdRowIdx = this.grdTWND.CurrentRow.Index;
            }

            // The selection-changed handler is called directly with null event arguments, so it
            // must cope with a null e.
            this.grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, null);
            //{{ADD 2022/9/16
            this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
            //}}
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
            // The total label is rewritten here, although AddGrdNewRow has already added the
            // pasted amount.
            return;
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// 行移動時のグリッドに新規行を追加</summary>
        //--------------------------------------------------------------------
        private void GridPasteDataOfMoveRow(F21T objData, int nCurRow, int n014Result)
        {
            // The line number is worked out before the grid changes, from the rows currently in
            // lstData.
            if (n014Result == 0)
            {
                //指定行の前
                objData.F21T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                //指定行の後
                objData.F21T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // nCopyOrMoveRow is the source row index. When the target is above it, the insert
            // index is nCurRow for before and nCurRow + 1 for after.
            if (nCurRow < nCopyOrMoveRow)
            {
                //移動先が上
                if (n014Result == 0)
                {
                    //指定行の前
                    InsertGridNewRow(nCurRow);

                    AddGrdNewRow(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    //指定行の後
                    InsertGridNewRow(nCurRow + 1);

                    AddGrdNewRow(objData, nCurRow + 1);

                    nGrdRowIdx = this.grdTWND.CurrentRow.Index;
                }
            }
            // When the target is below, both indices are one lower. For example, source 2 and
            // target 5 insert at 4 for before and at 5 for after. If target equals source, neither
            // branch runs and nothing is inserted.
            if (nCurRow > nCopyOrMoveRow)
            {
                //移動先が下
                if (n014Result == 0)
                {
                    //指定行の前
                    InsertGridNewRow(nCurRow - 1);

                    AddGrdNewRow(objData, nCurRow - 1);
                }
                else if (n014Result == 1)
                {
                    //指定行の後
                    InsertGridNewRow(nCurRow);

                    AddGrdNewRow(objData, nCurRow);
                }
            }
            this.grdTWND.ClearSelection();

            // Reselects nGrdRowIdx, which AddGrdNewRow left on the inserted row.
            SetSelectedRow(nGrdRowIdx);

            grdTWND_SelectionChanged(grdTWND, null);

            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
            return;
        }
        //}}

        //{{ADD 2022/9/21
        /// <summary>
        /// 新規行のセル値クリア
        /// </summary>
        //--------------------------------------------------------------------
        private void SetGridNewRow(int nRowIdx)
        {
            // An index at or past the last row is clamped to the last row. For example, with
            // RowCount 5, both 4 and 7 become 4.
            if (nRowIdx >= grdTWND.RowCount - 1)
            {
                //行最大数を超えた場合は、最終行を対象にする
                nRowIdx = grdTWND.RowCount - 1;
            }
            // Every cell is cleared and the amount column's font is reset. The amount is column 6
            // in the new format and column 5 in the old one.
            if (bR60301Format == true)
            {
                this.grdTWND.Rows[nRowIdx].Cells[0].Value = null;
                this.grdTWND.Rows[nRowIdx].Cells[1].Value = null;
                this.grdTWND.Rows[nRowIdx].Cells[2].Value = null;
                this.grdTWND.Rows[nRowIdx].Cells[3].Value = null;
                this.grdTWND.Rows[nRowIdx].Cells[4].Value = null;
                this.grdTWND.Rows[nRowIdx].Cells[5].Value = null;
                this.grdTWND.Rows[nRowIdx].Cells[6].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
                this.grdTWND.Rows[nRowIdx].Cells[6].Value = null;
            }
            else
            {
                this.grdTWND.Rows[nRowIdx].Cells[0].Value = null;
                this.grdTWND.Rows[nRowIdx].Cells[1].Value = null;
                this.grdTWND.Rows[nRowIdx].Cells[2].Value = null;
                this.grdTWND.Rows[nRowIdx].Cells[3].Value = null;
                this.grdTWND.Rows[nRowIdx].Cells[4].Value = null;
                this.grdTWND.Rows[nRowIdx].Cells[5].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
                this.grdTWND.Rows[nRowIdx].Cells[5].Value = null;
            }
        }
        //}}

        /// <summary>
        /// グリッドに空白行を挿入</summary>
        //--------------------------------------------------------------------
        private void InsertGridNewRow(int nNewRow)
        {
            // Appending at the end uses Rows.Add. The row cleared is nNewRow + 1, which
            // SetGridNewRow clamps to the grid's last row.
            if (nNewRow == this.lstData.Count)
            {
                for (int ix = 0; ix < 1; ix++)
                {
                    this.grdTWND.Rows.Add();
                }
                SetGridNewRow(nNewRow + 1);
            }
            else
            {
                for (int ix = 0; ix < 1; ix++)
                {
                    // A middle insert builds the row explicitly, with a height of the system font
                    // height plus 6, and clears the row at nNewRow.
                    DataGridViewRow objRow = new DataGridViewRow() { Height = ADX8Dlg.objSysFont.Height + 6 };
                    this.grdTWND.Rows.Insert(nNewRow, objRow);
                }
                SetGridNewRow(nNewRow);
            }

            // The amount column font is set on the new row for the active format.
            if (bR60301Format == true)
            {
                this.grdTWND.Rows[nNewRow].Cells[6].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
            }
            else
            {
                this.grdTWND.Rows[nNewRow].Cells[5].Style.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f);
            }
            // Leaves the new row current so that AddGrdNewRow can fill and select it.
            this.grdTWND.CurrentCell = this.grdTWND.Rows[nNewRow].Cells[0];
        }
        #endregion
        #region イベントハンドラ
        //{{AddToday 2022/04/02
        /// <summary>
        /// グリッドでマウスクリック時のイベント処理</summary>
        //--------------------------------------------------------------------
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // The row index is captured from the grid's current row before the selection is
            // cleared and reapplied to that single row.
            nGrdRowIdx = this.grdTWND.CurrentRow.Index;
            //行の選択状態解除
            this.grdTWND.ClearSelection();

            SetSelectedRow(nGrdRowIdx);
            int nCnt = nGrdRowIdx;

            // A right click chooses the context menu mask before showing the menu, and later
            // checks override earlier ones.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // An empty list gets NullDataMaskMode.
                if (lstData.Count == 0)
                {
                    //グリッドの条件
                    Common.SetMaskRightMenu(cntxtRightMenu,
                        UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else
                {

                    // On a data row the menu is unmasked, then narrowed to the paste item set if
                    // F5 or F6 currently reads "貼り付け".
                    if (nCnt < lstData.Count)
                    {
                        //グリッドのカレント行がある場合
                        Common.SetMaskRightMenu(cntxtRightMenu,
                                UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);

                        if (btnF5Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtRightMenu,
                                UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                        }
                        else if (btnF6Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtRightMenu,
                                UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                        }
                    }
                    else
                    {
                        // On a row past the data, for example a trailing blank row, everything is
                        // masked in paste mode. Otherwise the select-dependent items are masked.
                        if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtRightMenu,
                                UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                        }
                        else
                        {
                            //グリッドにデータがない場合
                            Common.SetMaskRightMenu(cntxtRightMenu,
                                UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                    }
                }

                // While F11 reads "元に戻す", SortResetMaskMode is applied on top of the mask chosen
                // above.
                if(btnF11Disp.Text == "元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtRightMenu,
                        UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                // The menu opens at the click point in grid coordinates.
                cntxtRightMenu.Show(this.grdTWND, e.X, e.Y);
            }

            // The selection handler runs for every click button, not only for right clicks.
            grdTWND_SelectionChanged(grdTWND, e);
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// グリッドでマウスホイール時のイベント処理</summary>
        //--------------------------------------------------------------------
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // Grids with one row or fewer ignore the wheel. Otherwise each wheel event scrolls
            // exactly one row by moving FirstDisplayedScrollingRowIndex, and the event is marked
            // handled so the grid's own wheel scrolling does not also run.
            if (((DataGridView)sender).RowCount <= 1)
            {
                return;
            }
            //マウスが上にスクロールされた場合
            if (e.Delta > 0)
            {
                //スクロールする
                if (this.grdTWND.FirstDisplayedScrollingRowIndex > 0)
                {
                    ((DataGridView)sender).FirstDisplayedScrollingRowIndex--;
                }
            }
            //マウスが下にスクロールされた場合
            else if (e.Delta < 0)
            {
                //スクロールする
                ((DataGridView)sender).FirstDisplayedScrollingRowIndex++;
            }
            //イベントを処理済みに設定
            ((HandledMouseEventArgs)e).Handled = true;
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// グリッドのセルを描画するイベント</summary>
        //--------------------------------------------------------------------
        private void grdTWND_CellPainting(object sender,
            DataGridViewCellPaintingEventArgs e)
        {
            // Every paint part except Focus is drawn, so no focus rectangle appears. Setting
            // Handled stops the default painting from drawing the cell again.
            e.Paint(e.CellBounds,
                   DataGridViewPaintParts.Background |
                   DataGridViewPaintParts.Border |
                   DataGridViewPaintParts.ContentBackground |
                   DataGridViewPaintParts.ContentForeground |
                   DataGridViewPaintParts.ErrorIcon |
                   DataGridViewPaintParts.SelectionBackground);
            e.Handled = true;
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// 右クリック時の新規処理</summary>
        //--------------------------------------------------------------------
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            // Each context menu item simply clicks the matching function button, so menu and
            // button follow the same path.
            this.btnF3Disp.PerformClick();
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// 右クリック時の変更処理</summary>
        //--------------------------------------------------------------------
        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            this.btnF2Disp.PerformClick();
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// 右クリック時の削除処理</summary>
        //--------------------------------------------------------------------
        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            this.btnF4Disp.PerformClick();
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// 右クリック時のコピー処理</summary>
        //--------------------------------------------------------------------
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // Copy goes through only when F5 is labelled "コピー", that is, when not in copy paste
            // mode.
            if (this.btnF5Disp.Text == "コピー")
            {
                this.btnF5Disp.PerformClick();
            }
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// 右クリック時の移動処理</summary>
        //--------------------------------------------------------------------
        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            if (this.btnF6Disp.Text == "移動")
            {
                this.btnF6Disp.PerformClick();
            }
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// 右クリック時の貼り付け処理</summary>
        //--------------------------------------------------------------------
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // Paste clicks whichever of F5 or F6 currently reads "貼り付け". Each label is checked in
            // turn.
            if(this.btnF5Disp.Text == "貼り付け")
            {
                this.btnF5Disp.PerformClick();
            }

            if (this.btnF6Disp.Text == "貼り付け")
            {
                this.btnF6Disp.PerformClick();
            }
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// 右クリック時の挿入処理</summary>
        //--------------------------------------------------------------------
        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            this.btnF7Disp.PerformClick();
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// 右クリック時の並び替え処理</summary>
        //--------------------------------------------------------------------
        private void Mnu_SORT_Click(object sender, EventArgs e)
        {
            // Sort and reset both click btnF11Disp. Which menu item is offered depends on
            // SortResetMaskMode, applied when F11 reads "元に戻す".
            this.btnF11Disp.PerformClick();
        }
        //}}

        //{{AddToday 2022/04/02
        /// <summary>
        /// 右クリック時の並び順を元に戻す処理</summary>
        //--------------------------------------------------------------------
        private void Mnu_RESET_Click(object sender, EventArgs e)
        {
            // Same button as sort. What F11 does depends on its own handler.
            this.btnF11Disp.PerformClick();
        }
        //}}

        #endregion
    }
}
