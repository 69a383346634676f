/*
 * Manages the grid side of the payment-note detail screen: it validates the input fields, builds
 * an F10T record from them, and keeps the grid rows, the lstData list and the running total
 * nTotalValue in step as rows are added, updated, deleted, copied or moved. To add a row, a caller
 * gives the record a LineNo from GetNewLineNo, opens a blank grid row with InsertGridNewRow, then
 * fills it with AddGrdNewRow, which inserts the record into lstData at the same index and adds its
 * amount to the total. Grid row indexes are used directly as lstData indexes throughout, and
 * nGrdRowIdx carries the working row between methods. Function-key buttons and right-click menu
 * items are enabled or relabelled per mode, and every menu item forwards to a button.
 */
using AccOpt8BLL;
using PelteTo;
using AccOpt8DAL;
using AccOpt8Main.Define;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AccOpt8Main
{
    /// <summary>
    /// 16.支払手形の明細詳細画面
    /// </summary>
    public partial class F10TWND : Form
    {
        /// <summary>
        /// Deletes the stored record for the row at nCurIdx through F10T_BLL.DeleteByLineNo, keyed
        /// by that record's KDAT_No, UtiwakeID and LineNo, then removes the grid row at the same
        /// index. lstData and nTotalValue are not changed in this method, so lstData[nCurIdx] must
        /// still hold the record to delete when it is called.
        /// </summary>
        private void DeleteGridData(int nCurIdx)
        {
            // A negative index, such as when no row is current, is treated as the first row.
            if (nCurIdx < 0) { nCurIdx = 0; }

            AccOpt8BLL.F10T_BLL.DeleteByLineNo(
                lstData[nCurIdx].F10T_KDAT_No, lstData[nCurIdx].F10T_KUIT_UtiwakeID, lstData[nCurIdx].F10T_LineNo);

            // The loop body runs exactly once, so a single grid row is removed at the same index
            // used for lstData.
            for (int i = 0; i < 1; i++)
            {
                grdTWND.Rows.RemoveAt(nCurIdx);
            }
            // When the index equals lstData.Count, the selection is moved to the last data row,
            // lstData.Count - 1.
            if (nCurIdx == lstData.Count)
            {
                SetSelectedRow(lstData.Count - 1);
            }
        }

        /// <summary>
        /// 入力内容をチェックする。
        /// </summary>
        private bool CheckInputData()
        {
            // bFlag starts true and is cleared by any field that has content, so it stays true
            // only when every field is blank and the amount is zero.
            bool bFlag = true;
            string strF10T_Money = string.Empty;

            //■■■未使用入力の場合、N021オーバーレイを行う■■■
            if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                bFlag = false;
            }
            // The registration-number box imText3 counts only in the bR60301Format layout;
            // otherwise its content is ignored here.
            if (bR60301Format)
            {
                if (!string.IsNullOrEmpty(imText3.Text.Trim()))
                {
                    bFlag = false;
                }
            }
            if (!string.IsNullOrEmpty(imText0.Text.Trim()))
            {
                bFlag = false;
            }
            if (!string.IsNullOrEmpty(imText1.Text.Trim()))
            {
                bFlag = false;
            }
            // Commas are stripped before conversion, so "1,234" becomes 1234; empty or non-numeric
            // text makes Convert.ToInt64 throw a FormatException.
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bFlag = false;
            }
            if (!string.IsNullOrEmpty(imText2.Text.Trim()))
            {
                bFlag = false;
            }

            // With every field empty the user is asked whether to register a blank row; the
            // default button is No, so pressing Enter cancels.
            if (bFlag)
            {
                String msg = "データが未入力です。このまま空白行として登録しますか？";
                DialogResult result = MessageBox.Show(this, msg, ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // The summary box imText2 is cleared whichever answer is given.
                imText2.Text = string.Empty;
                // Answering No returns focus to the kind combo box and stops validation; answering
                // Yes continues to the remaining checks.
                if (result == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }


            //■■■登録番号のチェックを行う■■■
            if (bR60301Format && imText3.Text.Length > 0)
            {
                // The registration number is checked only in the bR60301Format layout and only
                // when something was typed. Fewer than 13 characters is rejected at once.
                if (imText3.Text.Length < 13)
                {
                    String msg = "登録できません。\n登録番号(法人番号)の桁数が正しくありません。";
                    MessageBox.Show(this, msg, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText3.Focus();
                    return false;
                }
                else if (imText3.Text.Length == 13 && imText3.Text[0] == 'T')
                {
                    String msg = "登録できません。\n登録番号(法人番号)の桁数が正しくありません。";
                    MessageBox.Show(this, msg, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText3.Focus();
                    return false;
                }
                else if (imText3.Text.Length == 13 && imText3.Text[0] != 'T')
                {
                    // Thirteen characters without a 'T' prefix are checked by
                    // Common.CheckHojinNumber.
                    if (!Common.CheckHojinNumber(imText3.Text))
                    {
                        String msg = "登録できません。\n登録番号(法人番号)が正しくありません。";
                        MessageBox.Show(this, msg, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        imText3.Focus();
                        return false;
                    }
                }
                else if (imText3.Text.Length == 14 && imText3.Text[0] == 'T')
                {
                    // Fourteen characters with a 'T' prefix, for example 'T' followed by 13
                    // digits, are checked by Common.CheckInvoiceNumber.
                    if (!Common.CheckInvoiceNumber(imText3.Text))
                    {
                        String msg = "登録できません。\n登録番号(法人番号)が正しくありません。";
                        MessageBox.Show(this, msg, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        imText3.Focus();
                        return false;
                    }
                }
                else
                {
                    // Anything else is rejected, such as 14 characters without a 'T' prefix or any
                    // length above 14.
                    String msg = "登録できません。\n登録番号(法人番号)が正しくありません。";
                    MessageBox.Show(this, msg, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    imText3.Focus();
                    return false;
                }
            }

            //■■■品目毎に合計金額で桁数をチェックする■■■
            strF10T_Money = cTxtMoney.Text.Replace(",", string.Empty);
            // The limit counts characters after commas are removed: "123,456,789,012" becomes
            // "123456789012", which has 12 characters and is rejected, while "12,345,678,901"
            // gives exactly 11 and passes. A minus sign counts toward the limit. On rejection the
            // amount is reset to "0".
            if (strF10T_Money.Length > 11)
            {
                String msg = "登録できません。\r\n金額が入力範囲を超えています。";
                MessageBox.Show(this, msg, ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// F10T_BLLのBeanデータを取得する。
        /// </summary>
        private F10T GetTInputData()
        {
            // Builds a record for the current slip from ADX8Dlg.nKDATNo and ADX8Dlg.nUtiwakeID.
            // F10T_LineNo is left unassigned here; the paste methods set it from GetNewLineNo.
            F10T objData = new F10T
            {
                F10T_KDAT_No = ADX8Dlg.nKDATNo,
                F10T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID
            };
            // The LastIndex flag mirrors whether ptbxHoka currently shows an image; AddGrdNewRow
            // and UpdateCurRowData turn a true flag into the check image in grid column 0.
            if (ptbxHoka.Image == null)
            {
                objData.F10T_LastIndex = false;
            }
            else
            {
                objData.F10T_LastIndex = true;
            }
            objData.F10T_Kind = Combo0.Text;
            if (bR60301Format)
            {
                // Tabs and line breaks are removed and trailing spaces trimmed, so pasted
                // multi-line text is stored as one line; leading spaces are kept. Outside the
                // bR60301Format layout the number is stored as an empty string.
                objData.F10T_Number = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            }
            else
            {
                objData.F10T_Number = string.Empty;
            }
            objData.F10T_Name = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            objData.F10T_Address = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            // Commas are removed before Convert.ToDecimal; CheckInputData has already limited the
            // text to 11 characters.
            objData.F10T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty));
            objData.F10T_Tekiyo = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();

            return objData;

        }

        /// <summary>
        /// 新規行の前後に更新があった場合に、更新すべき行を表示する。
        /// </summary>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // Does anything only while the input function bar is visible. It moves the current
            // cell to the next row, or clears it on the last row, and then moves it back to
            // nBeforeCurrentRowIndex; setting CurrentCell to the cell that is already current
            // would not count as a change.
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
        /// 新規行のLineNoを取得する。
        /// </summary>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // Returns a LineNo that sorts the new record among existing ones. A new number is
            // placed midway between neighbours using integer division, and a record added at the
            // end gets the last LineNo plus 100. nNewLinePos -1 means before nCurLine, 1 means
            // after it, and 0 means the first or appended position; any other value returns 0.
            int nNewLineNo = 0;

            // nCurLine is clamped to the range 0 to lstData.Count, so an index one past the last
            // record is allowed.
            if (nCurLine <= 0) { nCurLine = 0; }
            else if (nCurLine >= lstData.Count) { nCurLine = lstData.Count; }
            switch (nNewLinePos)
            {
                case -1:
                    // At the first row the new number is half the first LineNo, so 100 gives 50.
                    // This case reads lstData[0], so at least one record must exist.
                    if (!(nCurLine > 0))
                    {
                        nNewLineNo = lstData[nCurLine].F10T_LineNo / 2;
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            // A single record, like the first-row case, yields half its LineNo.
                            nNewLineNo = lstData[0].F10T_LineNo / 2;
                        }
                        else if (nCurLine == lstData.Count)
                        {
                            // Past the last record the number falls between the last two records:
                            // LineNos 200 and 300 give 250.
                            nNewLineNo = (lstData[nCurLine - 1].F10T_LineNo + lstData[nCurLine - 2].F10T_LineNo) / 2;
                        }
                        else
                        {
                            // Between the previous and current records: LineNos 100 and 200 give
                            // 150. Adjacent numbers such as 100 and 101 give 100, the same as an
                            // existing LineNo.
                            nNewLineNo = (lstData[nCurLine].F10T_LineNo + lstData[nCurLine - 1].F10T_LineNo) / 2;
                        }
                    }
                    break;

                case 1:
                    // At or after the last record, insertion after it normally appends at the last
                    // LineNo plus 100, so 400 becomes 500.
                    if (nCurLine >= lstData.Count - 1)
                    {
                        // When the last button pressed was the insert key F7 and the input bar is
                        // visible, the number is instead the midpoint of the last two records,
                        // which needs at least two records.
                        if ((strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible))
                        {
                            nNewLineNo = (lstData[lstData.Count - 1].F10T_LineNo + lstData[lstData.Count - 2].F10T_LineNo) / 2;
                        }
                        else
                        {
                            nNewLineNo = lstData[lstData.Count - 1].F10T_LineNo + 100;
                        }
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nNewLineNo = lstData[0].F10T_LineNo + 100;
                        }
                        else if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                        {
                            // In the F7 insert case the new number falls between the previous and
                            // current records; otherwise it falls between the current and next
                            // records, so 200 and 300 give 250.
                            nNewLineNo = (lstData[nCurLine - 1].F10T_LineNo + lstData[nCurLine].F10T_LineNo) / 2;
                        }
                        else
                        {
                            nNewLineNo = (lstData[nCurLine].F10T_LineNo + lstData[nCurLine + 1].F10T_LineNo) / 2;
                        }
                    }
                    break;

                case 0:
                    // Position 0 starts a list at 100 when nCurLine is 0, and otherwise appends at
                    // the last LineNo plus 100.
                    if (nCurLine <= 0)
                    {
                        nNewLineNo = 100;
                    }
                    else
                    {
                        nNewLineNo = lstData[lstData.Count - 1].F10T_LineNo + 100;
                    }
                    break;
            }

            return nNewLineNo;
        }
        
        /// <summary>
        /// Gridに新規行を追加する
        /// </summary>
        private void AddGrdNewRow(F10T objF10T, int nCurRow)
        {
           
            //追加された行数をグローバル変数に設定する
            nGrdRowIdx = nCurRow;

            // Column 0 gets an image cell showing the check resource when LastIndex is set, and
            // otherwise a text cell with no value. Common.SetGridCell replaces the cell itself,
            // not just its value.
            if (objF10T.F10T_LastIndex)
            {
                DataGridViewImageCell cellImage = new DataGridViewImageCell();
                cellImage.Value = Properties.Resources.check;
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, cellImage);
            }
            else
            {
                DataGridViewTextBoxCell cellTextBox = new DataGridViewTextBoxCell();
                cellTextBox.Value = null;
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, cellTextBox);
            }
          
            // The column layout is 1 kind, 2 registration number, 3 name, 4 address, 5 amount and
            // 6 summary. Column 2 is written only in the bR60301Format layout.
            grdTWND.Rows[nCurRow].Cells[1].Value = objF10T.F10T_Kind;
            grdTWND.Rows[nCurRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            if (bR60301Format)
            {
                grdTWND.Rows[nCurRow].Cells[2].Value = objF10T.F10T_Number;
                grdTWND.Rows[nCurRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            grdTWND.Rows[nCurRow].Cells[3].Value = objF10T.F10T_Name;
            grdTWND.Rows[nCurRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nCurRow].Cells[4].Value = objF10T.F10T_Address;
            grdTWND.Rows[nCurRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // A non-zero amount is formatted with group separators and no decimals, so 1234567
            // shows as "1,234,567"; zero is shown as an empty cell.
            if (objF10T.F10T_Money != 0)
            {
                grdTWND.Rows[nCurRow].Cells[5].Value = string.Format("{0:N0}", objF10T.F10T_Money);
            }
            else
            {
                grdTWND.Rows[nCurRow].Cells[5].Value = string.Empty;
            }
            grdTWND.Rows[nCurRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The amount column uses a fixed 9-point font rather than the grid default.
            grdTWND.Rows[nCurRow].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                grdTWND.Rows[nCurRow].Cells[6].Value = objF10T.F10T_Tekiyo;
            grdTWND.Rows[nCurRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // The record is inserted into lstData at the same index as its grid row, keeping grid
            // rows and list entries aligned for the later index-based lookups.
            grdTWND.Invalidate();
            //グリッドビューから入力データのBeanにデータを格納し、前の行に挿入する
            lstData.Insert(nCurRow, objF10T);
            //新規行にフォーカスを合わせる
            grdTWND.CurrentCell = grdTWND.Rows[nCurRow].Cells[0];
            // Scrolls so that the first selected row becomes the top visible row, which relies on
            // the CurrentCell assignment above having selected it.
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;

            // nGrdRowIdx is refreshed from the grid's current row after the scroll, so later
            // methods use the row that actually has focus.
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            // 表示されている行の背景をグレーに設定する
            Common.SetGridBackground(grdTWND, 1);
            // Common.SetGridBackground sets the background shading of the displayed rows before
            // the grid is repainted.
            grdTWND.Update();
            grdTWND.Refresh();
            
            //支払手形合計合計計算
            nTotalValue += objF10T.F10T_Money;
            // The new amount is added to the running total: a total of 1,000 plus a new 250 shows
            // "1,250".
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// Gridに選択行の表示データを更新する
        /// </summary>
        private void UpdateCurRowData(F10T objF10T)
        {
            // Overwrites the grid row and the lstData entry at nGrdRowIdx, the row last made
            // current, so that index must be valid in both.
            int nSelCurRowIdx = nGrdRowIdx;
            if (objF10T.F10T_LastIndex)
            {
                DataGridViewImageCell cellImage = new DataGridViewImageCell();
                cellImage.Value = Properties.Resources.check;
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, cellImage);
            }
            else
            {
                DataGridViewTextBoxCell cellTextBox = new DataGridViewTextBoxCell();
                // An unchecked row gets an empty string here, whereas AddGrdNewRow stores null.
                cellTextBox.Value = string.Empty;
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, cellTextBox);
            }
            grdTWND.Rows[nSelCurRowIdx].Cells[1].Value = objF10T.F10T_Kind;
            grdTWND.Rows[nSelCurRowIdx].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            if (bR60301Format)
            {
                grdTWND.Rows[nSelCurRowIdx].Cells[2].Value = objF10T.F10T_Number;
                grdTWND.Rows[nSelCurRowIdx].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            grdTWND.Rows[nSelCurRowIdx].Cells[3].Value = objF10T.F10T_Name;
            grdTWND.Rows[nSelCurRowIdx].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            grdTWND.Rows[nSelCurRowIdx].Cells[4].Value = objF10T.F10T_Address;
            grdTWND.Rows[nSelCurRowIdx].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            if (objF10T.F10T_Money != 0)
            {
                grdTWND.Rows[nSelCurRowIdx].Cells[5].Value = string.Format("{0:N0}", objF10T.F10T_Money);
            }
            else
            {
                grdTWND.Rows[nSelCurRowIdx].Cells[5].Value = string.Empty;
            }
            grdTWND.Rows[nSelCurRowIdx].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nSelCurRowIdx].Cells[6].Value = objF10T.F10T_Tekiyo;
            grdTWND.Rows[nSelCurRowIdx].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            //支払手形合計合計計算
            nTotalValue -= lstData[nGrdRowIdx].F10T_Money;

            // The list entry is replaced by removing and reinserting it at the same index, so the
            // positions of the other records do not change.
            lstData.RemoveAt(nSelCurRowIdx);
            lstData.Insert(nSelCurRowIdx, objF10T);
            nTotalValue += lstData[nGrdRowIdx].F10T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            // After the update the screen panels, grid and total frame are passed to
            // Common.SetDispMode.
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }
        
        /// <summary>
        /// 機能キーバーのマスク処理を行う。
        /// </summary>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Enables or disables groups of function-key buttons for each mode; a mode without a
            // case leaves every button as it is. The copy and move modes also relabel F5 or F6.
            switch (mode)
            {
                case UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode:
                    //マスク
                    btnF2Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode:
                    //マスク解除
                    btnF2Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
                    //マスク
                    btnF2Input.Enabled = false;
                    btnF3Input.Enabled = false;
                    btnF1Input.Enabled = false;
                    btnF11Input.Enabled = false;
                    btnF12Input.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    //マスク解除
                    btnF2Input.Enabled = true;
                    btnF3Input.Enabled = true;
                    btnF1Input.Enabled = true;
                    btnF11Input.Enabled = true;
                    btnF12Input.Enabled = true;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    //マスク
                    btnF5Shift.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    //マスク解除
                    btnF5Shift.Enabled = true;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
                    //マスク
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    // While a copy is pending, F5 shows the paste label, and F6 does the same
                    // while a move is pending. The right-click menu and mnu_SET_Click read these
                    // labels to tell whether a paste is waiting.
                    btnF5Disp.Text = "貼り付け";
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode:
                    //マスク解除
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    // Unmasking the copy mode restores the copy label, which mnu_COPY_Click checks
                    // before it forwards a click.
                    btnF5Disp.Text = "コピー";
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
                    //マスク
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
                case UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode:
                    //マスク解除
                    btnF2Disp.Enabled = true;
                    btnF3Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    // Unmasking the move mode restores the move label, which mnu_MOVE_Click checks
                    // before it forwards a click.
                    btnF6Disp.Text = "移動";
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
                    //マスク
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

                case UtiwakeSho_Define.FuncBarMaskMode.MaskAll:
                    //マスク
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
                case UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode:
                    //マスク解除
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

        /// <summary>
        /// コピーした行データを挿入・貼り付けする 
        /// </summary>
        private void GridPasteDataOfCopyRow(F10T objData, int nCurRow, int n014Result)
        {
            // n014Result 0 pastes the copied record before nCurRow and 1 pastes it after nCurRow.
            // With any other value no row is inserted, and the record keeps the initial position
            // value 0 as its LineNo.
            int nNewLinePos = 0;
            if (n014Result == 0)
            {
                nNewLinePos = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nNewLinePos = GetNewLineNo(1, nCurRow);
            }

            //入力データのBeanに取得した行番号を設定する
            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
            {
                objData.F10T_LineNo = nNewLinePos;
            }
            else if (nNewLinePos != lstData[nCurRow - 1].F10T_LineNo && nNewLinePos != lstData[nCurRow].F10T_LineNo
                && nNewLinePos != lstData[nCurRow + 1].F10T_LineNo)
            {
                objData.F10T_LineNo = nNewLinePos;
            }
            else
            {
                objData.F10T_LineNo = 0;
            }

            // The blank grid row has to be inserted first, because AddGrdNewRow writes into the
            // grid row at that index and then inserts the record into lstData there.
            if (n014Result == 0)
            {
                InsertGridNewRow(nCurRow);
                AddGrdNewRow(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                InsertGridNewRow(nCurRow + 1);
                AddGrdNewRow(objData, nCurRow + 1);
                // nGrdRowIdx is refreshed from the current row after pasting below the target row.
                nGrdRowIdx = grdTWND.CurrentRow.Index;
            }

            grdTWND.ClearSelection();
            // The selection handler is called directly with null arguments so that its
            // row-dependent updates run for the new selection.
            grdTWND_SelectionChanged(grdTWND, null);
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>
        /// 移動した行データを挿入・貼り付けする 
        /// </summary>
        private void GridPasteDataOfMoveRow(F10T objData, int nCurRow, int n014Result)
        {
            // Unlike a copy, a moved record takes the computed LineNo without any collision check.
            if (n014Result == 0)
            {
                objData.F10T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F10T_LineNo = GetNewLineNo(1, nCurRow);
            }

            //選択行番号より前に貼り付け
            if (nCurRow < nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    //前の行に新規行を挿入して行データを入力する
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    //次の行に新規行を挿入して行データを入力する
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRow(objData, nCurRow + 1);
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                }
            }

            //選択行番号より後に貼り付け
            if (nCurRow > nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    //前の行に新規行を挿入して行データを入力する
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRow(objData, nCurRow - 1);
                }
                else if (n014Result == 1)
                {
                    //次の行に新規行を挿入して行データを入力する
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
            }

            grdTWND.ClearSelection();
            // SetSelectedRow is called before the selection handler so that the handler sees
            // nGrdRowIdx as the selected row.
            SetSelectedRow(nGrdRowIdx);
            grdTWND_SelectionChanged(grdTWND, null);
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }
        
        /// <summary>
        /// 新規行の画面表示を行う
        /// </summary>
        private void SetGridNewRow(int nRowIdx)
        {
            // Indexes at or beyond the last grid row are clamped to RowCount - 1; the seven cells
            // of that row are then cleared.
            if (nRowIdx >= this.grdTWND.RowCount - 1)
            {
                nRowIdx = this.grdTWND.RowCount - 1;
            }

            grdTWND.Rows[nRowIdx].Cells[0].Value = null;
            grdTWND.Rows[nRowIdx].Cells[1].Value = null;
            grdTWND.Rows[nRowIdx].Cells[2].Value = null;
            grdTWND.Rows[nRowIdx].Cells[3].Value = null;
            grdTWND.Rows[nRowIdx].Cells[4].Value = null;
            grdTWND.Rows[nRowIdx].Cells[5].Value = null;
            // The amount cell gets the same fixed 9-point font that AddGrdNewRow uses.
            grdTWND.Rows[nRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
            grdTWND.Rows[nRowIdx].Cells[6].Value = null;
        }

        /// <summary>
        /// Gridに新規行を挿入する
        /// </summary>
        private void InsertGridNewRow(int nNewRow)
        {
            // When the new row index equals lstData.Count, the row is appended with Rows.Add. The
            // nNewRow + 1 passed to SetGridNewRow is clamped there to the last grid row.
            if (nNewRow == lstData.Count)
            {
                for (int i = 0; i < 1; i++)
                {
                    grdTWND.Rows.Add();
                }
                SetGridNewRow(nNewRow + 1);
            }
            else
            {
                for (int count = 0; count < 1; count++)
                {
                    // An inserted row gets a height of the system font height plus 6 pixels, so a
                    // 12-pixel font gives an 18-pixel row.
                    DataGridViewRow InsRow = new DataGridViewRow
                    {
                        Height = ADX8Dlg.objSysFont.Height + 6
                    };
                    grdTWND.Rows.Insert(nNewRow, InsRow);
                }
                SetGridNewRow(nNewRow);
            }

            grdTWND.Rows[nNewRow].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
            // The new row becomes current so that AddGrdNewRow and the selection handling work on
            // it.
            grdTWND.CurrentCell = grdTWND.Rows[nNewRow].Cells[0];
        }

        /// <summary>
        /// grdTWND_MouseClick  マウスクリックイベント
        /// </summary>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // Reads CurrentRow, so the grid must have a current row when it is clicked. A click of
            // any button reselects that row before the context menu is prepared.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();
            SetSelectedRow(nGrdRowIdx);

            int nRow = nGrdRowIdx;

            //右クリック
            if (e.Button == MouseButtons.Right)
            {
                // The right-click menu is masked to match the row clicked. With no data the
                // null-data mask is used. On a data row the menu is first unmasked, then masked
                // for a pending copy or move when F5 or F6 shows the paste label.
                if (lstData.Count == 0)
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                else if (nRow < lstData.Count)
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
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
                    // A click below the data rows masks every item while a paste is pending, and
                    // otherwise uses the select mask.
                    if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                    }
                    else
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                    }
                }

                // When F11 shows the undo label, the sort-reset mask is applied on top of the
                // earlier masks.
                if (btnF11Disp.Text == "元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, Define.UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                cntxtRightMenu.Show(grdTWND, e.X, e.Y);
            }
            // The selection handler runs for every click, not only right clicks.
            grdTWND_SelectionChanged(grdTWND, e);
        }

        /// <summary>
        /// grdTWND_MouseWheel  マウスホイールイベント
        /// </summary>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // Grids with one row or none ignore the wheel.
            if(((DataGridView)sender).RowCount <= 1)
            {
                return;
            }

            // Each wheel event scrolls exactly one row whatever the size of Delta, and scrolling
            // up stops at the first row. Marking the event handled stops the grid from doing its
            // own wheel scroll as well.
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
        /// CellPaintingイベント（行の高さの変更を容易にするヘルパー）
        /// </summary>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 背景、セルの境目のボーダー、コンテンツの背景と内容、エラーアイコン、選択範囲の背景を描画します。
            e.Paint(e.CellBounds,
                DataGridViewPaintParts.Background |
                DataGridViewPaintParts.Border |
                DataGridViewPaintParts.ContentBackground |
                DataGridViewPaintParts.ContentForeground |
                DataGridViewPaintParts.ErrorIcon |
                DataGridViewPaintParts.SelectionBackground
            );
            // Every part except the focus rectangle is painted, and Handled is set so that the
            // default painting, which would draw the focus rectangle, is skipped.
            e.Handled = true;
        }

        // RightClickMenuClick

        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            // Each right-click menu item forwards to the matching display-mode function button
            // with PerformClick, so the menu and the keys run the same handler.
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
            // Copy is forwarded only while F5 still shows the copy label, so choosing copy during
            // a pending paste does nothing.
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            // Move is forwarded only while F6 shows the move label.
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // Set presses whichever of F5 or F6 currently shows the paste label.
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
            // Sort and reset both press F11; which one happens depends on the button's current
            // state.
            btnF11Disp.PerformClick();
        }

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

        //◆◆◆テキスト入力のいずれかからフォーカスがはずれた場合にモードをデータ入力に戻す処理を行う◆◆◆
        private void Combo0_Leave(object sender, EventArgs e)
        {
            // While the input frame is visible, input mode is re-applied on leaving the combo box
            // unless focus went to the F8 shift button.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }
            // The combo box is recorded as the last focused control before the leave checks.
            strLastFocusControl = Combo0.Name;

            // The kind checks are skipped when focus moved to the F1, F2, F11 or F12 input buttons
            // or when the Esc flag is set; in the Esc case the flag is cleared so it applies only
            // once.
            if (!btnF1Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                //■■■品目が「その他」の場合は「未使用入力」を求めて表示する■■■
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "登録番号(法人番号)", strLastCbxKindData, 16);
                    }
                    else
                    {
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                    }
                    SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                }
                //■■■品目が「その他」以外は直前入力した品目を保持しておく■■■
                else
                {
                    // Any other selection is remembered in strLastCbxKindData, which the N020
                    // dialog receives the next time the last entry is chosen.
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                bEscFrameInput = false;
            }
        }

        private void CurrencyTextBox_Enter(object sender, EventArgs e)
        {
            // SelectAll is posted with BeginInvoke so that it runs only after the Enter event and
            // the pending focus and mouse handling have finished. bFirstClickTextBox limits this
            // to the first entry into the box.
            if (bFirstClickTextBox)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.bFirstClickTextBox = false;
                    ((ControlHelper.CurrencyTextBox)sender).SelectAll();
                }));
            }
        }

        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving resets the flag so the next entry selects all the text again, and records
            // this box as the last focused control.
            this.bFirstClickTextBox = true;
            strLastFocusControl = ((ControlHelper.CurrencyTextBox)sender).Name;
        }

    }
}
