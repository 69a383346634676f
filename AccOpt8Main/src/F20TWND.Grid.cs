/*
 * Keeps the form's detail grid grdTWND and the list lstData in step as rows are deleted, added,
 * updated, copied and moved, with lstData index i describing grid row i. New rows get a line
 * number from GetNewLineNo, which leaves gaps of 100 and later fills them with integer midpoints.
 * InsertGridNewRow makes a blank grid row, and AddGrdNewRow then fills it, records it in lstData
 * and adds its amount to the running total nTotalValue. The field nGrdRowIdx carries the working
 * row index between these methods and the event handlers. With bR60301Format a registration-number
 * column sits at index 3, which moves the amount from column 5 to column 6. Function-key labels
 * double as state: while a copy or move waits for its paste target, btnF5Disp or btnF6Disp reads
 * 貼り付け, and the mouse and context-menu handlers branch on that text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F20TWND : Form
    {
        /*****************************************************************************
        '機　　　能  ：   現在選択されている行を削除する
        '引　　　数　：   nCurIdx = 選択行の配列のインデックス
        '戻  り  地　：   無し
        ******************************************************************************/
        private void DeleteGridData(int nCurIdx)
        {
            // A negative index, as when nothing is selected, is treated as the first row; lstData
            // must still hold at least one entry or the lookup below fails.
            if (nCurIdx < 0)
            {
                nCurIdx = 0;
            }

            // The stored line is removed through the business layer by the entry's F20T_KDAT_No,
            // F20T_KUIT_UtiwakeID and F20T_LineNo. These are read from lstData while the entry is
            // still at nCurIdx, before the grid row goes.
            AccOpt8BLL.F20T_BLL.DeleteByLineNo(lstData[nCurIdx].F20T_KDAT_No, lstData[nCurIdx].F20T_KUIT_UtiwakeID, lstData[nCurIdx].F20T_LineNo);

            for (int k = 0; k < 1; k++)
            {
                grdTWND.Rows.RemoveAt(nCurIdx);
            }

            // When nCurIdx equals lstData.Count here, no entry sits at that index, so the
            // selection moves to the last index of lstData; with 4 entries that is index 3.
            if (nCurIdx == lstData.Count)
            {
                SetSelectedRow(lstData.Count - 1);
            }
        }

        /*****************************************************************************
        '機　　　能  ：   入力データをチェックする
        '引　　　数　：   無し
        '戻  り  値　：   True  - OK、  False - NG
        ******************************************************************************/
        private bool CheckInputData()
        {
            // Starts as true and is cleared by any non-blank text field or a non-zero amount; only
            // when it stays true is the user asked about saving a blank line.
            bool bInputDataZero = true;
            string strMoney = string.Empty;

            if (!string.IsNullOrEmpty(Combo0.Text.Trim()))
            {
                bInputDataZero = false;
            }

            // The registration-number field counts as input only in the bR60301Format layout;
            // otherwise its content is ignored.
            if (bR60301Format)
            {
                if (!string.IsNullOrEmpty(imText3.Text.Trim()))
                {
                    bInputDataZero = false;
                }
            }

            if (!string.IsNullOrEmpty(imText1.Text.Trim()))
            {
                bInputDataZero = false;
            }

            if (!string.IsNullOrEmpty(imText2.Text.Trim()))
            {
                bInputDataZero = false;
            }

            // The amount counts as input only when it is non-zero. Commas are stripped before the
            // Int64 parse, so 1,200 becomes 1200, while 0 leaves the flag set. Text that is not a
            // whole number makes Convert.ToInt64 throw instead of returning a value.
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                bInputDataZero = false;
            }

            if (!string.IsNullOrEmpty(imText0.Text.Trim()))
            {
                bInputDataZero = false;
            }

            // 空白行登録時のメッセージ
            if (bInputDataZero == true)
            {
                // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter does not
                // save a blank line; answering Yes falls through to the remaining checks.
                DialogResult result = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？",
                    ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }

            // 適格請求書発行業者登録対応
            if (bR60301Format && imText3.Text.Length > 0)
            {
                // Length is measured on the raw text, before the tab, newline and trailing-space
                // stripping done in GetTInputData. Two shapes are accepted: 13 characters not
                // starting with T, checked by Common.CheckHojinNumber, and 14 characters starting
                // with T, checked by Common.CheckInvoiceNumber. For example, T followed by 13
                // digits has length 14 and goes to the second check.
                if (imText3.Text.Length < 13)
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText3.Focus();
                    return false;
                }
                else if (imText3.Text.Length == 13 && (imText3.Text[0] == 'T'))
                {
                    // Thirteen characters starting with T leave only 12 after the prefix, so this
                    // is reported as a digit-count error rather than as an invalid number.
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText3.Focus();
                    return false;
                }
                else if (imText3.Text.Length == 13 && !(imText3.Text[0] == 'T'))
                {
                    // A 13-character value without the T prefix is validated as a corporate number
                    // by Common.CheckHojinNumber.
                    if (!Common.CheckHojinNumber(imText3.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        imText3.Focus();
                        return false;
                    }
                }
                else if (imText3.Text.Length == 14 && (imText3.Text[0] == 'T'))
                {
                    // Fourteen characters with a leading T go to Common.CheckInvoiceNumber.
                    if (!Common.CheckInvoiceNumber(imText3.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        imText3.Focus();
                        return false;
                    }
                }
                else
                {
                    // Every remaining length reaches here, such as 14 characters without T or 15
                    // or more characters, and is rejected as invalid.
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText3.Focus();
                    return false;
                }
            }

            // 金額桁数が範囲を超えているか
            strMoney = cTxtMoney.Text.Replace(",", string.Empty);
            // The limit counts characters after removing commas, so a minus sign counts too.
            // 99,999,999,999 (11 digits) passes, while 123,456,789,012 (12) is rejected and the
            // field is reset to 0 before focus returns to it. Text too long for Int64 would
            // already have thrown in the parse above.
            if (strMoney.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }

            return true;
        }

        /*****************************************************************************
        '機　　　能  ：   入力されたデータを入力行のFスタック配列に格納する。
        '引　　　数　：   無し
        '戻  り  値　：   True  - OK、  False - NG
        '処理概要    ：   
        ******************************************************************************/
        private F20T GetTInputData()
        {
            // Builds a new record from the input controls, taking the two key values from static
            // fields of ADX8Dlg. F20T_LineNo is not assigned here; callers such as
            // GridPasteDataOfCopyRow set it afterwards.
            F20T objData = new F20T()
            {
                F20T_KDAT_No = ADX8Dlg.nKDATNo,
                F20T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID
            };

            // The picture box carries the F20T_LastIndex flag: any image present means true.
            if (ptbxHoka.Image == null)
            {
                objData.F20T_LastIndex = false;
            }
            else
            {
                objData.F20T_LastIndex = true;
            }

            // The combo text is stored as typed, without the tab and newline stripping that the
            // free-text fields get.
            objData.F20T_Kind = Combo0.Text;
            if (bR60301Format)
            {
                // Tabs, CR and LF are removed anywhere in the text, and then trailing whitespace
                // is trimmed while leading spaces stay; for example AB, a tab, C and a trailing
                // space become ABC.
                objData.F20T_Number = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            }
            else
            {
                // Outside the bR60301Format layout the number is stored empty, whatever the field
                // holds.
                objData.F20T_Number = string.Empty;
            }
            objData.F20T_Name = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            objData.F20T_Address = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            // Commas are removed before conversion, so 12,345 is stored as 12345;
            // Convert.ToDecimal throws on text that is not numeric.
            objData.F20T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty));
            objData.F20T_Deal = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            
            return objData;
        }

        /*****************************************************************************
        '機　　　能  ：   入力や複写や移動や編集後に元の位置にフォーカスを戻す。
        '引　　　数　：   nBeforeCurrentRowIndex - 直前のフォーカス行
        '戻  り  地　：   無し
        '処理概要    ：   次行にて表示を初期化しているので、表示を戻す。
        ******************************************************************************/
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // 入力用ファンクションバーが非表示の場合は何もしない
            if (pnFunctionBarInput.Visible == false)
            {
                return;
            }

            // 次行にて表示を初期化しているので、表示を戻す
            if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 1)
            {
                // The current cell moves to the following row first, or is cleared on the last
                // row. This makes the final assignment a real change of current cell; assigning
                // the cell that is already current would leave the grid as it is.
                grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
            }
            else
            {
                grdTWND.CurrentCell = null;
            }

            // nBeforeCurrentRowIndex must be a valid row index; a value at or past Rows.Count
            // throws here.
            grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
        }

        /*****************************************************************************
        '機　　　能  ：   新規追加時の新明細番号取得
        '引　　　数　：   nNewLinePos - 挿入の方向（パターン）
        '                 nCurLine    - 現在の行
        '戻  り  値　：   新明細番号
        '処理概要    ：   新規に追加する明細行番号を取得する。
        ******************************************************************************/
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // Line numbers rise in gaps of 100, so a new line can take the integer midpoint of its
            // neighbours. An nNewLinePos other than -1, 1 or 0 returns 0.
            int nResult = 0;
            // nCurLine is clamped into 0..lstData.Count, so one past the last entry is allowed and
            // stands for the end of the list.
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
                // 前に追加
                case -1:
                    if (nCurLine <= 0)
                    {
                        // Before the first line, the new number is half of that line's number, so
                        // 100 gives 50; this branch needs at least one entry in lstData.
                        nResult = lstData[nCurLine].F20T_LineNo / 2;
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nResult = lstData[0].F20T_LineNo / 2;
                        }
                        else
                        {
                            if (nCurLine == lstData.Count)
                            {
                                // At the end position the midpoint of the last two entries is
                                // used, so 300 and 400 give 350.
                                nResult = (lstData[nCurLine - 1].F20T_LineNo + lstData[nCurLine - 2].F20T_LineNo) / 2;
                            }
                            else
                            {
                                // Between entries nCurLine-1 and nCurLine the midpoint uses
                                // integer division: 200 and 300 give 250, but 100 and 101 give
                                // 100, equal to a neighbour. GridPasteDataOfCopyRow checks for
                                // that case.
                                nResult = (lstData[nCurLine].F20T_LineNo + lstData[nCurLine - 1].F20T_LineNo) / 2;
                            }
                        }
                    }
                    break;

                // 後に追加
                case 1:
                    // From the last entry onward, a new line normally goes 100 past the last
                    // number, so 400 gives 500.
                    if (nCurLine >= lstData.Count - 1)
                    {
                        // When btnF7Disp was the last focused button and the input function bar is
                        // shown, the gap is taken one position earlier. That means the last two
                        // entries here, and nCurLine-1 and nCurLine in the branch further down.
                        // Both forms need at least two entries.
                        if ((strLastFocusButton == btnF7Disp.Name) && pnFunctionBarInput.Visible)
                        {
                            nResult = (lstData[lstData.Count - 1].F20T_LineNo + lstData[lstData.Count - 2].F20T_LineNo) / 2;
                        }
                        else
                        {
                            nResult = lstData[lstData.Count - 1].F20T_LineNo + 100;
                        }
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nResult = lstData[0].F20T_LineNo + 100;
                        }
                        else
                        {
                            if ((strLastFocusButton == btnF7Disp.Name) && pnFunctionBarInput.Visible)
                            {
                                nResult = (lstData[nCurLine - 1].F20T_LineNo + lstData[nCurLine].F20T_LineNo) / 2;
                            }
                            else
                            {
                                // Otherwise the number is the midpoint of the current and next
                                // entries, so 500 and 600 give 550.
                                nResult = (lstData[nCurLine].F20T_LineNo + lstData[nCurLine + 1].F20T_LineNo) / 2;
                            }
                        }
                    }
                    break;

                // Case 0 appends: when nCurLine is 0 the result is 100 whatever the list holds,
                // and otherwise it is the last number plus 100.
                case 0:
                    if (nCurLine <= 0)
                    {
                        nResult = 100;
                    }
                    else
                    {
                        nResult = lstData[lstData.Count - 1].F20T_LineNo + 100;
                    }
                    break;
            }

            return nResult;
        }

        /*****************************************************************************
        '機　　　能  ：   データの新規行追加
        '引　　　数　：   objF20T - 追加行の基データ
        '                 nCurRow - 新規明細をセットする行
        '戻  り  地　：   無し
        '処理概要    ：   新規に行を追加する
        ******************************************************************************/
        private void AddGrdNewRow(F20T objF20T, int nCurRow)
        {
            // nGrdRowIdx is set first because column 0 is written through it. The grid row at
            // nCurRow must already exist, as InsertGridNewRow creates it.
            nGrdRowIdx = nCurRow;
            if (objF20T.F20T_LastIndex)
            {
                // Following F20T_LastIndex, Common.SetGridCell swaps column 0 between an image
                // cell showing the check resource and an empty text cell.
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell() { Value = Properties.Resources.check });
            }
            else
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell() { Value = null });
            }

            // 適格請求書発行業者登録対応
            if (bR60301Format)
            {
                // In this layout columns 1 to 6 hold Kind, Deal, Number, Name, Address and Money;
                // the amount is right-aligned and the rest are left-aligned.
                grdTWND.Rows[nCurRow].Cells[1].Value = objF20T.F20T_Kind;
                grdTWND.Rows[nCurRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[2].Value = objF20T.F20T_Deal;
                grdTWND.Rows[nCurRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[3].Value = objF20T.F20T_Number;
                grdTWND.Rows[nCurRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[4].Value = objF20T.F20T_Name;
                grdTWND.Rows[nCurRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nCurRow].Cells[5].Value = objF20T.F20T_Address;
                grdTWND.Rows[nCurRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                if (objF20T.F20T_Money != 0)
                {
                    // N0 adds group separators and shows no decimals, so 1234567 shows as
                    // 1,234,567; a zero amount shows as an empty cell.
                    grdTWND.Rows[nCurRow].Cells[6].Value = string.Format("{0:N0}", objF20T.F20T_Money);
                }
                else
                {
                    grdTWND.Rows[nCurRow].Cells[6].Value = string.Empty;
                }

                grdTWND.Rows[nCurRow].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nCurRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                // Without the number column, Name, Address and Money each sit one column further
                // left, putting the amount in column 5.
                grdTWND.Rows[nCurRow].Cells[1].Value = objF20T.F20T_Kind;
                grdTWND.Rows[nCurRow].Cells[2].Value = objF20T.F20T_Deal;
                grdTWND.Rows[nCurRow].Cells[3].Value = objF20T.F20T_Name;
                grdTWND.Rows[nCurRow].Cells[4].Value = objF20T.F20T_Address;
                if (objF20T.F20T_Money != 0)
                {
                    grdTWND.Rows[nCurRow].Cells[5].Value = string.Format("{0:N0}", objF20T.F20T_Money);
                }
                else
                {
                    grdTWND.Rows[nCurRow].Cells[5].Value = string.Empty;
                }

                grdTWND.Rows[nCurRow].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            }

            grdTWND.Invalidate();
            // The entry is inserted at the same index as the grid row, which keeps lstData indexes
            // and grid row indexes aligned for later lookups through nGrdRowIdx.
            lstData.Insert(nCurRow, objF20T);

            grdTWND.CurrentCell = grdTWND.Rows[nCurRow].Cells[0];
            // Scrolls so that the first selected row is at the top; this relies on the
            // current-cell assignment above leaving a row selected.
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            Common.SetGridBackground(grdTWND, 1);

            grdTWND.Update();
            grdTWND.Refresh();

            // The running total only grows here; UpdateCurRowData subtracts a replaced amount when
            // a line is edited.
            nTotalValue += objF20T.F20T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /*****************************************************************************
        '機　　　能  ：   データの行更新
        '引　　　数　：   objF20T - 変更後の行データ
        '戻  り  地　：   無し
        '処理概要    ：   行データに変更を加える
        ******************************************************************************/
        private void UpdateCurRowData(F20T objF20T)
        {
            // The row edited is the one in nGrdRowIdx, so callers must set it before calling; the
            // grid row and the lstData entry at that index are both replaced.
            int nRow = nGrdRowIdx;
            if (objF20T.F20T_LastIndex)
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewImageCell() { Value = Properties.Resources.check });
            }
            else
            {
                // Unlike in AddGrdNewRow, the unchecked cell gets an empty string rather than
                // null.
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], 0, new DataGridViewTextBoxCell() { Value = string.Empty });
            }

            // 適格請求書発行業者登録対応
            if (bR60301Format)
            {
                grdTWND.Rows[nRow].Cells[1].Value = objF20T.F20T_Kind;
                grdTWND.Rows[nRow].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRow].Cells[2].Value = objF20T.F20T_Deal;
                grdTWND.Rows[nRow].Cells[2].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRow].Cells[3].Value = objF20T.F20T_Number;
                grdTWND.Rows[nRow].Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRow].Cells[4].Value = objF20T.F20T_Name;
                grdTWND.Rows[nRow].Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                grdTWND.Rows[nRow].Cells[5].Value = objF20T.F20T_Address;
                grdTWND.Rows[nRow].Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                if (objF20T.F20T_Money != 0)
                {
                    grdTWND.Rows[nRow].Cells[6].Value = string.Format("{0:N0}", objF20T.F20T_Money);
                }
                else
                {
                    grdTWND.Rows[nRow].Cells[6].Value = string.Empty;
                }

                grdTWND.Rows[nRow].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                grdTWND.Rows[nRow].Cells[1].Value = objF20T.F20T_Kind;
                grdTWND.Rows[nRow].Cells[2].Value = objF20T.F20T_Deal;
                grdTWND.Rows[nRow].Cells[3].Value = objF20T.F20T_Name;
                grdTWND.Rows[nRow].Cells[4].Value = objF20T.F20T_Address;
                if (objF20T.F20T_Money != 0)
                {
                    grdTWND.Rows[nRow].Cells[5].Value = string.Format("{0:N0}", objF20T.F20T_Money);
                }
                else
                {
                    grdTWND.Rows[nRow].Cells[5].Value = string.Empty;
                }
            }

            // The old amount is subtracted before the entry is replaced and the new one is added
            // after. For example, a total of 10,000 with 3,000 replaced by 5,000 gives 12,000.
            nTotalValue = nTotalValue - lstData[nGrdRowIdx].F20T_Money;
            lstData.RemoveAt(nRow);
            lstData.Insert(nRow, objF20T);

            nTotalValue = nTotalValue + lstData[nGrdRowIdx].F20T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            // Common.SetDispMode receives the input frame, the three function bars, the main
            // frame, the grid, lblF1 and the total frame once the new total is shown.
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
        }

        /*****************************************************************************
        '機　　　能  ：   ファンクションボタンのマスク解除処理
        '引　　　数　：   mode - マスクするファンクションのパターン
        '                         SelectMaskMode - 照会画面－－－選択行無時のマスク
        '                         SelectUnMaskMode - 照会画面－－－選択行有時のマスク
        '                         InputMaskMode - 入力画面－－－入力行無時のマスク
        '                         InputUnMaskMode - 入力画面－－－入力行有時のマスク
        '                         ShiftMaskMode - シフト
        '                         ShiftUnMaskMode - シフト解除
        '                         CopyMaskMode - 照会画面－－－コピー
        '                         CopyUnMaskMode - 照会画面－－－コピー解除
        '                         MoveMaskMode - 照会画面－－－移動
        '                         MoveUnMaskMode - 照会画面－－－移動解除
        '                         NullDataMaskMode - 照会画面－－－データ無時のマスク
        '                         UnMaskAllMode   - すべてを解除
        '                         MaskAll - すべてをマスクする
        '戻  り  値　：   無し
        ******************************************************************************/
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each mask mode has an unmask partner that reverses the same buttons. Modes not
            // listed, such as SortResetMaskMode, leave every button as it is.
            switch (mode)
            {
                // 照会画面－－－選択時のマスク処理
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

                // 入力画面－－－入力時のマスク処理
                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
                    btnF2Input.Enabled = false;
                    btnF3Input.Enabled = false;
                    btnF1Input.Enabled = false;
                    btnF11Input.Enabled = false;
                    btnF12Input.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    btnF2Input.Enabled = true;
                    btnF3Input.Enabled = true;
                    btnF1Input.Enabled = true;
                    btnF11Input.Enabled = true;
                    btnF12Input.Enabled = true;
                    break;

                // シフト時のマスク処理
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    btnF5Shift.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    btnF5Shift.Enabled = true;
                    break;

                // コピー時のマスク処理
                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    // During a copy F5 stays enabled and is relabelled as paste.
                    // grdTWND_MouseClick, mnu_COPY_Click and mnu_SET_Click read that label as
                    // state, and CopyUnMaskMode restores コピー.
                    btnF5Disp.Text = "貼り付け";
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
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;

                // 移動時のマスク処理
                case UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    // The move case does the same with F6, which MoveUnMaskMode relabels back to
                    // 移動.
                    btnF6Disp.Text = "貼り付け";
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
                    btnF7Disp.Enabled = true;
                    btnF8Disp.Enabled = true;
                    btnF9Disp.Enabled = true;
                    btnF11Disp.Enabled = true;
                    btnF12Disp.Enabled = true;
                    break;

                // データ無し時のマスク処理
                case UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode:
                    // With no data only F1, F3, F8 and F12 stay usable; F2, F4 to F7, F9 and F11
                    // are disabled.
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

                // マスクをかける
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

                // マスクを解いて使用可能にする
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
            }
        }

        /*****************************************************************************
        '機　　　能  ：   複写ボタン時の、指定位置にデータを追加する際の明細番号を取得
        '引　　　数　：   objData - paste行の入力データ, nCurRow - 現在表示行
        '                 n014Result - 貼付位置情報(0:カーソル直前、1:カーソル直後、2:最終行)
        '戻  り  値　：   無し
        '機　　　能  ：   指定位置のグリッドにデータを追加セットする。
        ******************************************************************************/
        private void GridPasteDataOfCopyRow(F20T objData, int nCurRow, int n014Result)
        {
            // nLineNo stays 0 when n014Result is neither 0 nor 1, and in that case no row is added
            // below.
            int nLineNo = 0;

            // 挿入の方向判定
            if (n014Result == 0)
            {
                nLineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nLineNo = GetNewLineNo(1, nCurRow);
            }

            // At the first or last row the computed number is used as is; between them, it is
            // first compared with the previous, current and next line numbers.
            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
            {
                objData.F20T_LineNo = nLineNo;
            }
            else if (nLineNo == lstData[nCurRow - 1].F20T_LineNo
                || nLineNo == lstData[nCurRow].F20T_LineNo || nLineNo == lstData[nCurRow + 1].F20T_LineNo)
            {
                // A collision, such as neighbours 100 and 101 giving 100, stores 0 instead of a
                // duplicate number.
                objData.F20T_LineNo = 0;
            }
            else
            {
                objData.F20T_LineNo = nLineNo;
            }

            // 行追加
            if (n014Result == 0)
            {
                // A blank row is inserted first so that AddGrdNewRow can fill it; placing before
                // the cursor uses nCurRow and placing after it uses nCurRow + 1.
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
            // 選択色を戻す
            grdTWND_SelectionChanged(grdTWND, null);
            // The selection-changed handler above is called directly with null event arguments, so
            // it cannot rely on them. The current cell then returns to the pasted row held in
            // nGrdRowIdx.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /*****************************************************************************
        '機　　　能  ：   移動ボタン時の、指定位置にデータを追加する
        '引　　　数　：   objData - paste行の入力データ, nCurRow - 現在表示行
        '                 n014Result - 貼付位置情報(0:カーソル直前、1:カーソル直後、2:最終行)
        '戻  り  値　：   無し
        '機　　　能  ：   指定位置のグリッドにデータを追加セットする。
        ******************************************************************************/
        private void GridPasteDataOfMoveRow(F20T objData, int nCurRow, int n014Result)
        {
            // 挿入の方向判定
            if (n014Result == 0)
            {
                // The line number is computed against lstData with nCurRow as given, before any
                // index adjustment below.
                objData.F20T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                objData.F20T_LineNo = GetNewLineNo(1, nCurRow);
            }

            // 移動するデータの行番号によりペースト方向が異なる
            if (nCurRow < nCopyOrMoveRow)
            {
                // 行追加
                if (n014Result == 0)
                {
                    // When the target is above the source row nCopyOrMoveRow, the insert index is
                    // the target itself for before and the next row for after.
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

            // When the target is below the source, each insert index is one lower; for example,
            // source 2 and target 5 inserting before lands at grid row 4. A target equal to the
            // source adds no row.
            if (nCurRow > nCopyOrMoveRow)
            {
                // 行追加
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
            // AddGrdNewRow left nGrdRowIdx on the inserted row, so that row is selected again
            // after the selection is cleared.
            SetSelectedRow(nGrdRowIdx);
            grdTWND_SelectionChanged(grdTWND, null);
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /*****************************************************************************
        '機　　　能  ：   ボタン時の、指定位置にデータを追加する
        '引　　　数　：   nRowIdx - 追加する行番号
        '戻  り  値　：   無し
        '機　　　能  ：   指定位置のグリッドにデータを追加セットする。
        ******************************************************************************/
        private void SetGridNewRow(int nRowIdx)
        {
            // An index at or past the last row is clamped to RowCount - 1, so 7 with 5 rows
            // becomes 4.
            if (nRowIdx >= grdTWND.RowCount - 1)
            {
                nRowIdx = grdTWND.RowCount - 1;
            }

            // 適格請求書発行業者登録対応
            if (bR60301Format)
            {
                // Every cell from column 0 to the amount column is cleared, and the amount cell
                // gets the 9-point ＭＳ Ｐゴシック font. The amount column is 6 with bR60301Format and 5
                // without.
                grdTWND.Rows[nRowIdx].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nRowIdx].Cells[6].Value = null;
            }
            else
            {
                grdTWND.Rows[nRowIdx].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                grdTWND.Rows[nRowIdx].Cells[5].Value = null;
            }
        }

        /*****************************************************************************
        '機　　　能  ：   指定位置にNullの空白行を挿入する
        '引　　　数　：   nNewRow - 挿入する行番号
        '戻  り  値　：   無し
        '機　　　能  ：   指定位置にNullの空白行を挿入する。
        ******************************************************************************/
        private void InsertGridNewRow(int nNewRow)
        {
            // Inserting at lstData.Count means after the last entry, so a row is appended and
            // SetGridNewRow is given nNewRow + 1, which it clamps to the last grid row.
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
                for (int i = 0; i < 1; i++)
                {
                    // Elsewhere the row is inserted in place, with a height of
                    // ADX8Dlg.objSysFont's height plus 6 pixels.
                    DataGridViewRow r = new DataGridViewRow() { Height = ADX8Dlg.objSysFont.Height + 6 };
                    grdTWND.Rows.Insert(nNewRow, r);
                }

                SetGridNewRow(nNewRow);
            }

            // The amount cell of the row at nNewRow gets the 9-point font whichever branch ran.
            if (bR60301Format)
            {
                grdTWND.Rows[nNewRow].Cells[6].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            }
            else
            {
                grdTWND.Rows[nNewRow].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
            }
            // Making the new row current gives AddGrdNewRow and the selection code that follows a
            // starting point on it.
            grdTWND.CurrentCell = grdTWND.Rows[nNewRow].Cells[0];
        }

        /*****************************************************************************
        '機　　　能  ：   グリッドのMouseClick用のイベント  nGrdRowIdxにカレント行を入れる
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // nGrdRowIdx is read from the grid's current row, and the row actions that follow work
            // from that index.
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            // 右クリックメニュー表示前に全ての選択色を戻す
            grdTWND.ClearSelection();
            SetSelectedRow(nGrdRowIdx);

            // The right-click menu is masked by state: lstData's count decides whether the clicked
            // row holds data, and the F5 and F6 labels tell whether a copy or move paste is
            // pending.
            int nRow = nGrdRowIdx;
            // 右クリック処理（rightMenu）
            if (e.Button == MouseButtons.Right)
            {
                // データなしの場合
                if (lstData.Count == 0)
                {
                    // Mask設定（削除／修正／挿入／複写／移動／貼付／の各機能のマスク設定）
                    Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
                }
                // データありの場合
                else
                {
                    // データの行を右クリックした場合
                    if (nRow < lstData.Count)
                    {
                        // A data row first unmasks the row actions; a pending paste then overrides
                        // that with the copy or move mask.
                        Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);

                        // 複写→貼付 押下後に右クリックさせない
                        if (btnF5Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
                        }
                        // 移動→貼付 押下後に右クリックさせない
                        else if (btnF6Disp.Text == "貼り付け")
                        {
                            Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
                        }
                    }
                    // データのない行、または左上の空白ボタン部分を右クリックした場合
                    else
                    {
                        if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                        {
                            // Rows past the data, including a blank row, get everything masked
                            // while a paste is pending, and otherwise get the row-action mask.
                            Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.MaskAll);
                        }
                        else
                        {
                            Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
                        }
                    }
                }

                // When F11 reads 元に戻す, the sort-reset mask is applied after the masks above.
                if (btnF11Disp.Text == "元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, UtiwakeSho_Define.FuncBarMaskMode.SortResetMaskMode);
                }

                cntxtRightMenu.Show(grdTWND, e.X, e.Y); // 右クリック表示
            }
            // The selection handler runs for every mouse button, not only for right clicks.
            grdTWND_SelectionChanged(grdTWND, e);
        }

        /*****************************************************************************
        '機　　　能  ：   グリッド上でマウスホイールを動かしたときの処理
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // With at most one row the event is left to the grid's default handling. Otherwise
            // each wheel event scrolls exactly one row whatever its Delta, upward only while the
            // top row index is above 0, and Handled = true stops the default multi-row scroll.
            if (((DataGridView)sender).RowCount <= 1)
            {
                // データがなしの場合、何も動作しない
                return;
            }
            else
            {
                // データが存在の場合、マウスホイールスクロール数を制御する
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
        }

        /*****************************************************************************
        '機　　　能  ：   グライフビューの色を再描画
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Every part is painted except Focus, so no focus rectangle is drawn on any cell;
            // Handled = true keeps the grid's own painting from running afterwards.
            e.Paint(e.CellBounds, DataGridViewPaintParts.Background
                | DataGridViewPaintParts.Border
                | DataGridViewPaintParts.ContentBackground
                | DataGridViewPaintParts.ContentForeground
                | DataGridViewPaintParts.ErrorIcon
                | DataGridViewPaintParts.SelectionBackground);
            e.Handled = true;
        }

        /*****************************************************************************
        '機　　　能  ：   右クリックメニュー　「新規追加」
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            // Menu items forward to the function-key buttons through PerformClick, which raises
            // Click only when the button can be selected, so a disabled button also blocks its
            // menu item.
            btnF3Disp.PerformClick();
        }

        /*****************************************************************************
        '機　　　能  ：   右クリックメニュー　「修正」
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            // Forwards to F2, so an edit follows the same path as pressing the button.
            btnF2Disp.PerformClick();
        }

        /*****************************************************************************
        '機　　　能  ：   右クリックメニュー　「削除」
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            // Forwards to F4, so a delete runs through that button's handler.
            btnF4Disp.PerformClick();
        }

        /*****************************************************************************
        '機　　　能  ：   右クリックメニュー　「コピー」
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // Starts a copy only while F5 still reads コピー, that is, while no copy paste is
            // pending.
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        /*****************************************************************************
        '機　　　能  ：   右クリックメニュー　「移動」
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            // A move likewise starts only while F6 reads 移動.
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        /*****************************************************************************
        '機　　　能  ：   右クリックメニュー　「指定行に貼り付け」
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // Completes whichever paste is pending; both labels are checked in turn, F5 first.
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }
            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }

        /*****************************************************************************
        '機　　　能  ：   右クリックメニュー　「挿入」
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            // Forwards to F7, the button whose name GetNewLineNo compares with strLastFocusButton
            // when numbering new lines.
            btnF7Disp.PerformClick();
        }

        /*****************************************************************************
        '機　　　能  ：   右クリックメニュー　「並び替え」
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void Mnu_SORT_Click(object sender, EventArgs e)
        {
            // Sort and reset both go to F11. What runs depends on that button's handler, and
            // grdTWND_MouseClick compares its label with 元に戻す.
            btnF11Disp.PerformClick();
        }

        /*****************************************************************************
        '機　　　能  ：   右クリックメニュー　「元に戻す」
        '引　　　数　：   sender
        '戻  り  値　：   eventArgs
        '処理概要    ：   
        ******************************************************************************/
        private void Mnu_RESET_Click(object sender, EventArgs e)
        {
            // Goes to the same F11 button as Mnu_SORT_Click.
            btnF11Disp.PerformClick();
        }
    }
}
