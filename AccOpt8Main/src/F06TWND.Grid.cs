/*
 * Provides the grid and input-form plumbing of the F06TWND form. Values typed into the input
 * controls are checked by CheckInputData and packed into an F06T by GetTInputData. That record is
 * then written into grdTWND through AddGrdNewRow or UpdateCurRowData. The row list lstData is kept
 * at the same indices as the grid's data rows, and the running total nTotalValue and lblTotal are
 * updated alongside it. Copy and move pastes get a sort key from GetNewLineNo, open a grid row
 * with InsertGridNewRow, then fill it. Right-click menu items forward to the function-bar buttons,
 * whose captions the grid handlers also read to detect a pending paste.
 */
namespace AccOpt8Main
{
	using AccOpt8DAL;
	using System;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Timers;
	using System.Transactions;
	using System.Windows.Forms;

    public partial class F06TWND : Form
    {
        /// <summary>
        /// Returns false when the entry must not be saved, after warning and moving focus.
        /// bCheckData starts true and is cleared as soon as any field holds content. So it stays
        /// true only when the kind, item, note, volume, price and money are all empty or zero.
        /// </summary>
        private bool CheckInputData()
        {
            bool bCheckData = true;
            string strTmpInput = string.Empty;

            if (!(string.IsNullOrEmpty(Combo0.Text.Trim()) && string.IsNullOrEmpty(imText0.Text.Trim()))
                || !string.IsNullOrEmpty(imText1.Text.Trim()))
            {
                bCheckData = false;
            }

            // The checks are independent, so any single non-empty field is enough to mark the row
            // as having data.
            if (Convert.ToDouble(fTxtVolume.Text.Replace(".", string.Empty)) != 0
                || !(Convert.ToDouble(fTxtPrice.Text.Replace(".", string.Empty)) == 0))
            {
                bCheckData = false;
            }

            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bCheckData = false;
            }

            if (bCheckData)
            {
                // The default button is No, so pressing Enter on this prompt cancels rather than
                // saving a blank row.
                DialogResult res = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？",
                    ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2);
                // The note is cleared whether the user answers Yes or No.
                imText1.Text = string.Empty;
                if (res == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }

            strTmpInput = cTxtMoney.Text.Replace(",", string.Empty);
            // The length is counted after commas are removed but with any minus sign still in
            // place. For example "123,456,789,012" becomes 12 characters and is rejected, while
            // "12,345,678,901" becomes 11 and passes.
            if (strTmpInput.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }

            strTmpInput = fTxtVolume.Text.Replace(".", string.Empty);
            // The right side equals 10 plus the number of characters from the decimal point
            // onward, or 11 when there is no point. Worked through, both cases reject a value
            // whose part before the point is 11 or more characters. For example, "12345.67" has a
            // limit of 10+8-5=13 against a length of 7 and passes. "12345678901" has a limit of
            // 10+11-10=11 against a length of 11 and is rejected.
            if (strTmpInput.Length >= 10 + fTxtVolume.Text.Length - (fTxtVolume.Text.Contains(".") ? fTxtVolume.Text.IndexOf(".") : fTxtVolume.Text.Length - 1))
            {
                MessageBox.Show(this, "登録できません。\r\n数値が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                fTxtVolume.Text = null;
                fTxtVolume.Focus();
                return false;
            }

            strTmpInput = fTxtPrice.Text.Replace(".", string.Empty);
            // Applies the same integer-part limit to price as the volume check above.
            if (strTmpInput.Length >= 10 + fTxtPrice.Text.Length - (fTxtPrice.Text.Contains(".") ? fTxtPrice.Text.IndexOf(".") : fTxtPrice.Text.Length - 1))
            {
                MessageBox.Show(this, "登録できません。\r\n数値が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                fTxtPrice.Text = null;
                fTxtPrice.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a new record from the current input controls. It carries the header number and
        /// the ID taken from ADX8Dlg. F06T_LineNo is not set here, so the caller assigns the sort
        /// key.
        /// </summary>
        private AccOpt8DAL.F06T GetTInputData()
        {
            F06T objF06T = new F06T
            {
                F06T_KDAT_No = ADX8Dlg.nKDATNo,
                F06T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID
            };

            // The picture box holding an image is what marks this row as the last-index row.
            if (ptbxHoka.Image == null)
            {
                objF06T.F06T_LastIndex = false;
            }
            else
            {
                objF06T.F06T_LastIndex = true;
            }

            objF06T.F06T_Kind = Combo0.Text;
            // Strips tabs and line breaks from the item text so that it stays on one grid line,
            // then drops trailing spaces.
            objF06T.F06T_Item = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            // Commas are removed before converting here, whereas CheckInputData removes dots
            // before its zero test.
            objF06T.F06T_Volume = Convert.ToDouble(fTxtVolume.Text.Replace(",", string.Empty));
            objF06T.F06T_Price = Convert.ToDouble(fTxtPrice.Text.Replace(",", string.Empty));
            objF06T.F06T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty));
            objF06T.F06T_Tekiyo = imText1.Text.TrimEnd();

            return objF06T;
        }

        /// <summary>
        /// Runs only while the input function bar is shown. It moves the current cell off the
        /// target row, to the next row or to no cell on the last row, and then back. The final
        /// assignment is therefore a real change of current cell rather than setting the same cell
        /// again.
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
        /// Computes a sort key for a new row so that it lands between existing rows of lstData.
        /// Keys are normally spaced by 100, and a gap is split with integer midpoints. nCurLine is
        /// first clamped to the range 0..lstData.Count. A position value matching no case returns
        /// 0.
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
                case (int)Define.UtiwakeSho_Define.ClickRightMenuNewItemPosition.Up:
                    if (nCurLine <= 0)
                    {
                        // Inserting above the first row uses half its key. For example, a first
                        // key of 100 gives 50.
                        nNewLineNo = lstData[nCurLine].F06T_LineNo / 2;
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F06T_LineNo / 2;
                        }
                        else
                       {
                            if (nCurLine == lstData.Count)
                            {
                                // When the clamped index is one past the end, the key is the
                                // midpoint of the last two rows. For example, 400 and 500 give
                                // 450.
                                nNewLineNo = (lstData[nCurLine - 1].F06T_LineNo + lstData[nCurLine - 2].F06T_LineNo) / 2;
                            }
                            else
                            {
                                // This is the midpoint of the current row and the one above. For
                                // example, 200 and 300 give 250. Adjacent keys such as 100 and 101
                                // give 100, which repeats an existing key. GridPasteDataOfCopyRow
                                // tests for that case.
                                nNewLineNo = (lstData[nCurLine].F06T_LineNo + lstData[nCurLine - 1].F06T_LineNo) / 2;
                            }
                        }
                    }

                    break;
                case (int)Define.UtiwakeSho_Define.ClickRightMenuNewItemPosition.Down:
                    if (nCurLine >= lstData.Count - 1)
                    {
                        // After an insert (last focus on the F7 button) while the input bar is
                        // visible, "down" at the end still places the row before the last one.
                        // Otherwise the row is appended at the last key plus 100.
                        if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                        {
                            nNewLineNo = lstData.Count == 1 ? lstData[0].F06T_LineNo / 2 : (lstData[lstData.Count - 1].F06T_LineNo + lstData[lstData.Count - 2].F06T_LineNo) / 2;
                        }
                        else
                        {
                            nNewLineNo = lstData[lstData.Count - 1].F06T_LineNo + 100;
                        }
                    }
                    else
                    {
                        if (lstData.Count == 1)
                       {
                            nNewLineNo = lstData[0].F06T_LineNo + 100;
                        }
                        else
                        {
                            if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                            {
                                // In the insert case the row goes above the current one: the
                                // midpoint of the previous and current keys, or half the first key
                                // at row 0.
                                nNewLineNo = nCurLine == 0 ? lstData[0].F06T_LineNo / 2 : (lstData[nCurLine - 1].F06T_LineNo + lstData[nCurLine].F06T_LineNo) / 2;
                            }
                            else
                            {
                                // Otherwise the key is the midpoint of the current and next keys.
                                // For example, 300 and 400 give 350.
                                nNewLineNo = (lstData[nCurLine].F06T_LineNo + lstData[nCurLine + 1].F06T_LineNo) / 2;
                            }
                        }
                    }

                    break;
                case (int)Define.UtiwakeSho_Define.ClickRightMenuNewItemPosition.New:
                    if (nCurLine <= 0)
                    {
                        // A new row on an empty or first position starts the numbering at 100.
                        // Otherwise it is the last key plus 100, for example 500 gives 600.
                        nNewLineNo = 100;
                    }
                    else
                    {
                        nNewLineNo = lstData[lstData.Count - 1].F06T_LineNo + 100;
                    }

                    break;
            }

            return nNewLineNo;
        }

        /// <summary>
        /// Fills grid row nCurRow, which must already exist (see InsertGridNewRow), and then
        /// inserts the record into lstData at the same index so both stay aligned. Zero volume,
        /// price and money are shown as blank cells. Non-zero volume and price use two decimals,
        /// and money uses whole-number grouping.
        /// </summary>
        private void AddGrdNewRow(AccOpt8DAL.F06T objF06T, int nCurRow)
        {
            nGrdRowIdx = nCurRow;
            if (objF06T.F06T_LastIndex)
            {
                // Column 0 is replaced with an image cell or a text cell through
                // Common.SetGridCell, because a cell's type cannot hold both kinds of value.
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Properties.Resources.check });
            }
            else
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = null });
            }

            grdTWND.Rows[nCurRow].Cells[1].Value = objF06T.F06T_Kind;
            grdTWND.Rows[nCurRow].Cells[2].Value = objF06T.F06T_Item;
            grdTWND.Rows[nCurRow].Cells[3].Value = objF06T.F06T_Volume != 0 ? string.Format("{0:N2}", objF06T.F06T_Volume) : string.Empty;
            grdTWND.Rows[nCurRow].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nCurRow].Cells[4].Value = objF06T.F06T_Price != 0 ? string.Format("{0:N2}", objF06T.F06T_Price) : string.Empty;
            grdTWND.Rows[nCurRow].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            if (objF06T.F06T_Money != 0)
            {
                grdTWND.Rows[nCurRow].Cells[5].Value = string.Format("{0:N0}", objF06T.F06T_Money);
            }
            else
            {
                grdTWND.Rows[nCurRow].Cells[5].Value = string.Empty;
            }

            grdTWND.Rows[nCurRow].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);

            grdTWND.Rows[nCurRow].Cells[6].Value = objF06T.F06T_Tekiyo;

            grdTWND.Invalidate();
            // The list insert happens after the grid cells are written, so lstData and the grid
            // rows shift in step.
            lstData.Insert(nCurRow, objF06T);
            grdTWND.CurrentCell = grdTWND.Rows[nCurRow].Cells[0];
            // Scrolls so the newly selected row is the first visible one. This relies on setting
            // CurrentCell having selected that row.
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
            // nGrdRowIdx ends as the grid's current row, which callers read afterwards.
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            Common.SetGridBackground(grdTWND, 1);

            grdTWND.Update();
            grdTWND.Refresh();
            // The added money is folded into the running total. No full recount is done.
            nTotalValue += objF06T.F06T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// Overwrites the row at nGrdRowIdx in both the grid and lstData. The total is adjusted by
        /// the difference: the old money is subtracted and the new money added, so replacing 1,000
        /// with 1,500 raises it by 500. The form is then returned to display mode.
        /// </summary>
        private void UpdateCurRowData(AccOpt8DAL.F06T objF06T)
        {
            int nCurRow = nGrdRowIdx;

            if (objF06T.F06T_LastIndex)
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell { Value = Properties.Resources.check });
            }
            else
            {
                // Unlike AddGrdNewRow, a non-last row gets an empty string here rather than null.
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell { Value = string.Empty });
            }

            grdTWND.Rows[nCurRow].Cells[1].Value = objF06T.F06T_Kind;
            grdTWND.Rows[nCurRow].Cells[2].Value = objF06T.F06T_Item;
            grdTWND.Rows[nCurRow].Cells[3].Value = objF06T.F06T_Volume != 0 ? string.Format("{0:N2}", objF06T.F06T_Volume) : string.Empty;
            grdTWND.Rows[nCurRow].Cells[4].Value = objF06T.F06T_Price != 0 ? string.Format("{0:N2}", objF06T.F06T_Price) : string.Empty;
            if (objF06T.F06T_Money != 0)
            {
                grdTWND.Rows[nCurRow].Cells[5].Value = string.Format("{0:N0}", objF06T.F06T_Money);
            }
            else
            {
                grdTWND.Rows[nCurRow].Cells[5].Value = string.Empty;
            }

            grdTWND.Rows[nCurRow].Cells[6].Value = objF06T.F06T_Tekiyo;
            // The old amount must be read before RemoveAt, because the entry is replaced at the
            // same index.
            nTotalValue -= lstData[nGrdRowIdx].F06T_Money;
            lstData.RemoveAt(nCurRow);
            lstData.Insert(nCurRow, objF06T);
            nTotalValue += lstData[nGrdRowIdx].F06T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }

        /// <summary>
        /// Enables or disables function-bar buttons for each mode. Modes without a case, such as
        /// any sort-reset mode, change nothing. The copy and move modes also relabel F5 or F6 to
        /// the paste caption. The mouse and menu handlers test that caption to know a paste is
        /// pending, and the matching unmask mode restores it.
        /// </summary>
        private void SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            switch (mode)
            {
                // The select and input modes toggle only their own subset of buttons. Other
                // buttons keep their current state.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;

                    break;
                case Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:
                    btnF2Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;

                    break;
                case Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
                    btnF2Input.Enabled = false;
                    btnF3Input.Enabled = false;
                    btnF1Input.Enabled = false;
                    btnF11Input.Enabled = false;
                    btnF12Input.Enabled = false;
                    break;
                case Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    btnF2Input.Enabled = true;
                    btnF3Input.Enabled = true;
                    btnF1Input.Enabled = true;
                    btnF11Input.Enabled = true;
                    btnF12Input.Enabled = true;
                    break;
                case Define.UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    btnF5Shift.Enabled = false;
                    break;
                case Define.UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    btnF5Shift.Enabled = true;
                    break;
                case Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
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
                case Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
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
                case Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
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
                case Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:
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
                // With no data rows only F1, F3, F8 and F12 remain usable.
                case Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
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
                case Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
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
                case Define.UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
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
                default:
                    break;
            }
        }

        /// <summary>
        /// Pastes a copied record above (0) or below (1) row nCurRow. Any other n014Result leaves
        /// the key at 0 and inserts no row.
        /// </summary>
        private void GridPasteDataOfCopyRow(F06T objData, int nCurRow, int n014Result)
        {
            int nLineNo = 0;
            //n014Result = 0 : 挿入順序は上
            //n014Result = 1 : 挿入順序は下
            if (n014Result == 0)
            {
                nLineNo = GetNewLineNo((int)Define.UtiwakeSho_Define.ClickRightMenuNewItemPosition.Up, nCurRow);
            }
            else if (n014Result == 1)
            {
                nLineNo = GetNewLineNo((int)Define.UtiwakeSho_Define.ClickRightMenuNewItemPosition.Down, nCurRow);
            }

            // At the first or last row the computed key is used directly. Between rows, a key
            // equal to a neighbour's (for example midpoint 100 of keys 100 and 101) is stored as 0
            // instead.
            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
            {
                objData.F06T_LineNo = nLineNo;
            }
            else if (nLineNo == lstData[nCurRow - 1].F06T_LineNo || nLineNo == lstData[nCurRow].F06T_LineNo || nLineNo == lstData[nCurRow + 1].F06T_LineNo)
              {
                objData.F06T_LineNo = 0;
            }
            else
            {
                objData.F06T_LineNo = nLineNo;
            }

            if (n014Result == 0)
            {
                // Inserting above puts the new record at nCurRow and pushes the current row down.
                // Inserting below uses nCurRow+1.
                InsertGridNewRow(nCurRow);
                AddGrdNewRow(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                InsertGridNewRow(nCurRow + 1);
                AddGrdNewRow(objData, nCurRow + 1);
                nGrdRowIdx = grdTWND.CurrentRow.Index;
            }

            grdTWND.ClearSelection();
            // The selection handler is called directly so that the dependent UI is refreshed after
            // ClearSelection. The current cell is then put back on the pasted row.
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// Pastes a moved record relative to row nCurRow, with nCopyOrMoveRow as the row it came
        /// from. Targets below the source are placed one row lower in index (nCurRow-1 or nCurRow)
        /// than targets above it. When nCurRow equals nCopyOrMoveRow, no row is inserted.
        /// </summary>
        private void GridPasteDataOfMoveRow(F06T objData, int nCurRow, int n014Result)
        {
            //n014Result = 0 : 挿入順序は上
            //n014Result = 1 : 挿入順序は下
            if (n014Result == 0)
            {
                // The key is computed from lstData as it stands before any grid insert.
                objData.F06T_LineNo = GetNewLineNo((int)Define.UtiwakeSho_Define.ClickRightMenuNewItemPosition.Up, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F06T_LineNo = GetNewLineNo((int)Define.UtiwakeSho_Define.ClickRightMenuNewItemPosition.Down, nCurRow);
            }

            if (nCurRow < nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRow(objData, nCurRow + 1);
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                }
            }

            if (nCurRow > nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRow(objData, nCurRow - 1);
                }
                else if (n014Result == 1)
                {
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
            }

            grdTWND.ClearSelection();
            // Reselects nGrdRowIdx, which AddGrdNewRow left on the inserted row, before refreshing
            // the selection-dependent UI.
            SetSelectedRow(nGrdRowIdx);
            grdTWND_SelectionChanged(grdTWND, null);
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// Resets a freshly opened row. An index past the end is clamped to the last grid row.
        /// Columns 0, 1, 2 and 5 are cleared and columns 3 and 4 get the numeric font. Columns 3, 4
        /// and 6 keep any existing value.
        /// </summary>
        private void SetGridNewRow(int nRowIdx)
        {
            if (nRowIdx >= grdTWND.RowCount - 1)
            {
                nRowIdx = grdTWND.RowCount - 1;
            }

            grdTWND.Rows[nRowIdx].Cells[0].Value = null;
            grdTWND.Rows[nRowIdx].Cells[1].Value = null;
            grdTWND.Rows[nRowIdx].Cells[2].Value = null;
            grdTWND.Rows[nRowIdx].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.Rows[nRowIdx].Cells[5].Value = null;
        }

        /// <summary>
        /// Opens a grid row at nNewRow and makes it current, ready for AddGrdNewRow.
        /// </summary>
        private void InsertGridNewRow(int nNewRow)
        {
            // When nNewRow equals the data count, the record goes into the grid row already at
            // that index. Rows.Add grows the grid at its end instead of inserting, and the index
            // passed to SetGridNewRow may be clamped to the last row.
            if (nNewRow == lstData.Count)
            {
                for (int nDummy = 0; nDummy < 1; nDummy++)
                {
                    grdTWND.Rows.Add();
                }

                SetGridNewRow(nNewRow + 1);
            }
            else
            {
                for (int nDummy = 0; nDummy < 1; nDummy++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    // Inserted rows get an explicit height of the system font plus 6 pixels.
                    // Rows.Add in the append branch does not set one.
                    row.Height = ADX8Dlg.objSysFont.Height + 6;
                    grdTWND.Rows.Insert(nNewRow, row);
                }

                SetGridNewRow(nNewRow);
            }

            grdTWND.Rows[nNewRow].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            grdTWND.CurrentCell = grdTWND.Rows[nNewRow].Cells[0];
        }

        /// <summary>
        /// Makes the clicked row the tracked and selected row. On a right-click it chooses which
        /// context-menu items to allow, then shows the menu at the click point. The selection
        /// handler runs for both buttons.
        /// </summary>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();
            SetSelectedRow(nGrdRowIdx);

            int nCurRow = nGrdRowIdx;

            if (e.Button == MouseButtons.Right)
            {
                // The cases are: no data at all, a row holding data, and a spare row past the
                // data. In the last case everything is masked while a paste is pending, otherwise
                // only the row-specific items are masked.
                if (lstData.Count == 0)
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else if (nCurRow < lstData.Count)
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
                    // A paste caption on F5 or F6 means a copy or move is waiting, so the matching
                    // paste mask replaces the normal one.
                    if (btnF5Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                    }
                    else if (btnF6Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                    }
                }
                else
                {
                    if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    }
                    else
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                    }
                }

                // While F11 shows the reset caption, the sort-reset mask is applied on top of the
                // earlier choice.
                if (btnF11Disp.Text == "元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                cntxtRightMenu.Show(grdTWND, e.X, e.Y);
            }

            grdTWND_SelectionChanged(grdTWND, e);
        }

        /// <summary>
        /// Scrolls exactly one row per wheel event in the direction of Delta, ignoring its size.
        /// The event is marked handled so the grid's own wheel scrolling does not also run. Grids
        /// with one row or fewer are left alone.
        /// </summary>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!(((DataGridView)sender).RowCount > 1))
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
        /// Draws every cell part except the focus rectangle. Handled stops the default painting, so
        /// no dotted focus box appears on the current cell.
        /// </summary>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background |
                                    DataGridViewPaintParts.Border |
                                    DataGridViewPaintParts.ContentBackground |
                                    DataGridViewPaintParts.ContentForeground |
                                    DataGridViewPaintParts.ErrorIcon |
                                    DataGridViewPaintParts.SelectionBackground);
            e.Handled = true;
        }

        /// <summary>
        /// The context-menu handlers forward to the function-bar buttons with PerformClick, so both
        /// entry points share one implementation.
        /// </summary>
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            btnF3Disp.PerformClick();
        }

        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();
        }

        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();
        }

        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // Copy fires only while F5 still carries its copy caption, so a pending paste is not
            // triggered from the copy item.
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>
        /// Paste fires whichever of F5 or F6 currently shows the paste caption.
        /// </summary>
        private void mnu_SET_Click(object sender, EventArgs e)
        {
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
            btnF7Disp.PerformClick();
        }
        private void Mnu_SORT_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }
        /// <summary>
        /// Sort and reset both forward to F11. The button's current caption decides which action
        /// runs.
        /// </summary>
        private void Mnu_RESET_Click(object sender, EventArgs e)
        {
            btnF11Disp.PerformClick();
        }
        private void Mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            btnF9Disp.PerformClick();
        }
        private void Mnu_PRINT_Click(object sender, EventArgs e)
        {
            btnF8Disp.PerformClick();
        }

        /// <summary>
        /// When leaving the kind combo, the form re-applies input mode unless focus is going to the
        /// F8 shift button. It records the combo as the last focused control.
        /// </summary>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            strLastFocusControl = Combo0.Name;

            // The selection is processed only when focus is not moving to the F1, F2, F11 or F12
            // input buttons and Escape was not pressed. An Escape leave just clears bEscFrameInput
            // so the next leave is handled normally.
            if (!btnF1Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                // Choosing the last list item opens the N020 dialog with the input buttons
                // disabled until it closes. The combo is passed by ref, so the dialog can change
                // it, and the previous kind is supplied as strLastCbxKindData.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData,16);
                    SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else
            {
                if (bEscFrameInput)
                {
                    bEscFrameInput = false;
                }
            }
        }

        /// <summary>
        /// Selects all text only on the first entry after a Leave. bFirstClickTextBox is shared by
        /// all the text-box handlers here. SelectAll is posted with BeginInvoke so it runs after
        /// the focus message is processed, rather than being undone by the caret placement from a
        /// mouse click.
        /// </summary>
        private void FloatTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    ((ControlHelper.FloatTextBox)sender).SelectAll();
                }));

                bFirstClickTextBox = false;
            }
        }

        private void FloatTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            strLastFocusControl = ((ControlHelper.FloatTextBox)sender).Name;
        }

        /// <summary>
        /// Any minus sign in the text turns it red, and text without one is shown in black.
        /// </summary>
        private void FloatTextBox_TextChanged(object sender, EventArgs e)
        {
            if (((ControlHelper.FloatTextBox)sender).Text.Contains("-"))
            {
                ((ControlHelper.FloatTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((ControlHelper.FloatTextBox)sender).ForeColor = Color.Black;
            }
        }

        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            if (bFirstClickTextBox)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    ((ControlHelper.CurrencyTextBox)sender).SelectAll();
                }));

                bFirstClickTextBox = false;
            }
        }

        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            strLastFocusControl = ((ControlHelper.CurrencyTextBox)sender).Name;
        }

        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            if (((ControlHelper.CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((ControlHelper.CurrencyTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((ControlHelper.CurrencyTextBox)sender).ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Removes line breaks typed or pasted into the box, keeping it single-line.
        /// </summary>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((ControlHelper.MaxByteLengthTextBox)sender).Text = ((ControlHelper.MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }

        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            bFirstClickTextBox = true;
            ((ControlHelper.MaxByteLengthTextBox)sender).Select(0, 0);
            strLastFocusControl = ((ControlHelper.MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// Leaving the overlay editor writes its text back to the box it was editing. That box is
        /// found by name from strLastFocusControl, which held the edited box's name before this
        /// leave overwrote it. bMaxByteLengthTextBoxIsChange is set only when the text actually
        /// differs.
        /// </summary>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            SetMaskFunctionBar(Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);

            strFocusBeforeLastFocusControl = strLastFocusControl;
            strLastFocusControl = ((ControlHelper.MaxByteLengthTextBox)sender).Name;

            if (!Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                Controls.Find(strFocusBeforeLastFocusControl, true)[0].Text = txtMaxByteLengthSubTextBox.Text;
                bMaxByteLengthTextBoxIsChange = true;
            }

            // The selection is captured now because the overlay is hidden below. It is reapplied
            // to the original box later through BeginInvoke.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;

            BeginInvoke((MethodInvoker)(() =>
            {
                ((ControlHelper.MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));

            bFirstClickTextBox = true;
            // Hiding the panel and the editor ends the overlay edit. bFirstClickTextBox is reset
            // so the next entry selects all again.
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }
    }
}
