/*
 * Validates and reads the entry panel, keeps the grid grdTWND and the list lstData in step, and
 * handles the grid's mouse, paint and right-click menu events. Grid row i always shows lstData[i],
 * so each routine that adds, replaces or pastes a row writes the grid cells first and then inserts
 * into or replaces the list at the same index, updating nTotalValue and lblTotal as it goes. New
 * rows get an F03T_LineNo from GetNewLineNo: numbers 100 apart when appending, and the integer
 * midpoint of neighbours when inserting. Pasting calls InsertGridNewRow to create a blank grid row
 * before AddGrdNewRow fills it. The captions of the F5, F6 and F11 buttons double as state flags
 * that the menu and mouse handlers test. bR60301Format adds a registration-number column, which
 * shifts every later column right by one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Properties;
using System.Linq;
using AccOpt8Main.Define;
using FuncBarMaskMode = AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode;

namespace AccOpt8Main
{
    public partial class F03TWND : Form
    {
        /// <summary>データ未入力チェック</summary>
        /// <returns>登録可能な場合は「true」、登録できない場合は「false」</returns>
        private bool CheckInputData()
        {
            // Checks whether the entry panel is blank, then validates the registration number and
            // the amount. On a rejection it shows a message, moves focus to the field to correct
            // and returns false; it returns true when the row may be saved. bCheckResult starts
            // true and any filled field clears it, so true here means "nothing entered", not
            // "valid".
            bool bCheckResult = true;

            // 登録データ未入力チェック
            string strTempMoney = string.Empty;
            // One filled field is enough to skip the blank-row prompt. imText3 is looked at only
            // when bR60301Format is set, because the number field is used only in that format.
            if (!string.IsNullOrEmpty(Combo0.Text.Trim())) bCheckResult = false;
            if (bR60301Format)
            {
                if (!string.IsNullOrEmpty(imText3.Text.Trim())) bCheckResult = false;
            }
            if (!string.IsNullOrEmpty(imText0.Text.Trim())) bCheckResult = false;
            if (!string.IsNullOrEmpty(imText1.Text.Trim())) bCheckResult = false;
            // The amount counts as entered only when it is non-zero, so "0" is treated as blank.
            // Commas are stripped first. Convert.ToInt64 expects the remaining text to be an
            // integer and throws on anything else.
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0) bCheckResult = false;
            if (!string.IsNullOrEmpty(imText2.Text.Trim())) bCheckResult = false;
            if (bCheckResult == true)
            {
                // MessageBoxDefaultButton.Button2 makes "No" the default, so pressing Enter keeps
                // the user editing. The remark field imText2 is cleared whichever answer is given.
                DialogResult result = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                imText2.Text = string.Empty;
                // "No" returns focus to the first field. "Yes" falls through: because every field
                // was blank, the number check is skipped and "0" passes the length check, so the
                // method returns true.
                if (result == DialogResult.No)
                {
                    Combo0.Focus();
                    return false;
                }
            }

            // The number is validated only when the format shows it and something was typed. An
            // empty number is accepted.
            if (bR60301Format && imText3.Text.Length > 0)
            {
                // 登録番号(法人番号)チェック
                if (imText3.Text.Length < 13)
                {
                    // Fewer than 13 characters fails whatever they are; for example, a 12-digit
                    // entry is rejected here.
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText3.Focus();
                    return false;
                }

                // Rules by length: 13 characters starting with 'T' are rejected. 13 characters
                // without 'T' go to Common.CheckHojinNumber. 14 characters starting with 'T' go to
                // Common.CheckInvoiceNumber. Any other entry of 14 or more characters reaches the
                // final else and is rejected. For example, 'T' followed by 13 digits is 14
                // characters and goes to CheckInvoiceNumber.
                if (imText3.Text.Length == 13 && imText3.Text[0] == 'T')
                {
                    // T付き13桁は不正
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)の桁数が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText3.Focus();
                    return false;
                }
                else if (imText3.Text.Length == 13 && imText3.Text[0] != 'T')
                {
                    // 適格請求書発行事業者登録番号(インボイス:IN)ではない法人番号
                    if (!Common.CheckHojinNumber(imText3.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        imText3.Focus();
                        return false;
                    }
                }
                else if (imText3.Text.Length == 14 && imText3.Text[0] == 'T')
                {
                    // 適格請求書発行事業者登録番号(インボイス:IN)
                    if (!Common.CheckInvoiceNumber(imText3.Text))
                    {
                        MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        imText3.Focus();
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(this, "登録できません。\n登録番号(法人番号)が正しくありません。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    imText3.Focus();
                    return false;
                }
            }

            // 金額チェック(入力範囲内)
            strTempMoney = cTxtMoney.Text.Replace(",", string.Empty);
            // Length is measured after the commas are removed, so at most 11 characters remain (a
            // minus sign counts as one). "99,999,999,999" becomes 11 characters and passes;
            // "100,000,000,000" becomes 12 and is rejected. On rejection the field is reset to "0"
            // before focus returns to it.
            if (strTempMoney.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cTxtMoney.Text = "0";
                cTxtMoney.Focus();
                return false;
            }

            // Reaching here means either the user confirmed a blank row or every entered field
            // passed its check.
            return true;
        }

        /// <summary>ヘッダ部の入力データを摘要情報構造体にセットする。</summary>
        /// <returns>摘要情報クラス</returns>
        private F03T GetTInputData()
        {
            // 構造体にセット
            F03T objUtiwakeData = new F03T
            {
                F03T_KDAT_No = ADX8Dlg.nKDATNo,
                F03T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID,
            };

            // Copies the entry panel into a new F03T keyed by ADX8Dlg.nKDATNo and
            // ADX8Dlg.nUtiwakeID. F03T_LineNo is not assigned here. F03T_LastIndex follows the
            // marker picture box: true when ptbxHoka shows an image, false when it is empty.
            if (ptbxHoka.Image == null)
            {
                objUtiwakeData.F03T_LastIndex = false;
            }
            else
            {
                objUtiwakeData.F03T_LastIndex = true;
            }
            objUtiwakeData.F03T_Kind = Combo0.Text;
            if (bR60301Format)
            {
                // Text fields lose every tab, LF and CR character and any trailing spaces, so
                // pasted multi-line text is stored on one line; leading spaces are kept. When
                // bR60301Format is off the number is stored empty, even if imText3 still holds
                // text.
                objUtiwakeData.F03T_Number = imText3.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            }
            else
            {
                objUtiwakeData.F03T_Number = string.Empty;
            }
            objUtiwakeData.F03T_Name = imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            objUtiwakeData.F03T_Address = imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            // Converts the comma-stripped amount to decimal, e.g. "1,234" becomes 1234. This is
            // the value later added to nTotalValue.
            objUtiwakeData.F03T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty));
            objUtiwakeData.F03T_Tekiyo = imText2.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            return objUtiwakeData;
        }

        /// <summary>フォーカスをセットするDataGridViewの行を表示行にスクロールします。</summary>
        /// <param name="nBeforeCurrentRowIndex">表示する行のインデックス。</param>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // Acts only while the input function bar is shown. The current cell first moves to the
            // next row, or is cleared when the target is the last grid row, and is then set to the
            // target row. The detour ensures the final assignment really changes the current cell
            // and so brings that row into view.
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

        /// <summary>情報更新用の行No計算処理</summary>
        /// <param name="nNewLinePos">-1：０行目に挿入（現在行に挿入）、0：最終行に追加、1：現在行の後に挿入</param>
        /// <param name="nCurLine">現在行No</param>
        /// <returns>行No</returns>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            // Line numbers keep rows in order: appended rows get the last number plus 100, and
            // inserted rows get the integer midpoint of their neighbours. The method returns 0 for
            // any position code other than -1, 0 and 1.
            int nLineNo = 0;
            #region カレント行が不正の場合は最初の行をカレント行に設定
            // nCurLine is clamped to the range 0..lstData.Count. Count itself, one past the last
            // item, is kept and means the position just after the data.
            if (nCurLine <= 0)
            {
                nCurLine = 0;
            }
            else if (nCurLine >= lstData.Count)
            {
                nCurLine = lstData.Count;
            }
            #endregion 
            switch (nNewLinePos)
            {
                case -1:    // ０行目に挿入（ＳＨＩＦＴ＋Ｆ３押下時）
                    // Example: a first row numbered 100 gives 50. With rows 200 and 300 and
                    // nCurLine on the 300 row, (300 + 200) / 2 = 250, so the new line sorts just
                    // before the current one. Integer division means adjacent numbers such as 100
                    // and 101 yield 100, the same as an existing row.
                    if (nCurLine <= 0)
                    {
                        nLineNo = lstData[nCurLine].F03T_LineNo / 2;    // 最初の行の行Noを半分にした値を挿入対象の行Noとして返却
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nLineNo = lstData[0].F03T_LineNo / 2;
                        }
                        else
                        {
                            if (nCurLine >= lstData.Count)
                            {
                                // At position Count there is no row at nCurLine, so the midpoint
                                // of the last two rows is used instead, e.g. 300 and 400 give 350.
                                nLineNo = (lstData[nCurLine - 1].F03T_LineNo + lstData[nCurLine - 2].F03T_LineNo) / 2;
                            }
                            else
                            {
                                nLineNo = (lstData[nCurLine].F03T_LineNo + lstData[nCurLine - 1].F03T_LineNo) / 2;
                            }
                        }
                    }
                    break;
                case 1:     // 現在行の後に挿入（Ｆ３押下時 または ＳＨＩＦＴキーが押されていない時）
                    // On or past the last data row, the new line goes after every other line
                    // unless the F7 insert case below applies.
                    if (nCurLine >= lstData.Count - 1)    // 最終行の場合は末尾（現在セットされているＮｏの最大値＋１００）を挿入対象の行Noとして返却
                    {
                        // While an F7 insert is open, the new line goes before the last row
                        // instead of after it, e.g. 300 and 400 give 350. With a single row its
                        // number is halved.
                        if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                        {
                            nLineNo = lstData.Count == 1 ? lstData[0].F03T_LineNo / 2 : (lstData[lstData.Count - 1].F03T_LineNo + lstData[lstData.Count - 2].F03T_LineNo) / 2;
                        }
                        else
                        {
                            // Example: a last row numbered 400 gives 500.
                            nLineNo = lstData[lstData.Count - 1].F03T_LineNo + 100;
                        }
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            nLineNo = lstData[0].F03T_LineNo + 100;
                        }
                        else
                        {
                            if (strLastFocusButton == btnF7Disp.Name && pnFunctionBarInput.Visible)
                            {
                                // With the F7 insert open, the previous and current rows are
                                // averaged, placing the new line before the current row.
                                nLineNo = (lstData[nCurLine - 1].F03T_LineNo + lstData[nCurLine].F03T_LineNo) / 2;
                            }
                            else
                            {
                                // Otherwise the new line goes between the current row and the
                                // next, e.g. 200 and 300 give 250.
                                nLineNo = (lstData[nCurLine].F03T_LineNo + lstData[nCurLine + 1].F03T_LineNo) / 2;
                            }
                        }
                    }
                    break;
                case 0:     // 最終行に追加（データグリッド未選択時Ｆ３押下、貼付け、追加ボタンよりデータ追加時）
                    // With nCurLine at 0 the result is 100 whatever the list holds. Otherwise it
                    // is the last row's number plus 100, e.g. 700 gives 800.
                    if (nCurLine <= 0)    // カレント行が先頭の場合は１００を挿入対象の行Noとして返却
                    {
                        nLineNo = 100;
                    }
                    else
                    {
                        nLineNo = lstData[lstData.Count - 1].F03T_LineNo + 100;
                    }
                    break;
            }
            return nLineNo;
        }

        /// <summary>新規行追加時のグリッドに行追加処理</summary>
        /// <param name="objF03T">新規行データ</param>
        /// <param name="nCurRow">新規追加した行の位置</param>
        private void AddGrdNewRow(F03T objF03T, int nCurRow)
        {
            // Fills the existing grid row nCurRow, normally one just created by InsertGridNewRow,
            // then inserts objF03T into lstData at the same index. Columns are written in order
            // through nCount: marker, Kind, Number (only when bR60301Format), Name, Address,
            // Money, Tekiyo. The Money column is therefore 5 in that format and 4 otherwise.
            nGrdRowIdx = nCurRow;
            int nCount = 0;
            if (objF03T.F03T_LastIndex == true)
            {
                // The marker column's cell is swapped through Common.SetGridCell: an image cell
                // showing the check resource when F03T_LastIndex is set, otherwise an empty text
                // cell.
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], nCount, new DataGridViewImageCell { Value = Resources.check });
            }
            else
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], nCount, new DataGridViewTextBoxCell { Value = null });
            }
            nCount++;
            grdTWND.Rows[nCurRow].Cells[nCount].Value = objF03T.F03T_Kind;
            grdTWND.Rows[nCurRow].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            nCount++;
            if (bR60301Format)
            {
                grdTWND.Rows[nCurRow].Cells[nCount].Value = objF03T.F03T_Number;
                grdTWND.Rows[nCurRow].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                nCount++;
            }
            grdTWND.Rows[nCurRow].Cells[nCount].Value = objF03T.F03T_Name;
            grdTWND.Rows[nCurRow].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            nCount++;
            grdTWND.Rows[nCurRow].Cells[nCount].Value = objF03T.F03T_Address;
            grdTWND.Rows[nCurRow].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            nCount++;
            // Zero amounts are shown blank; other amounts use N0 grouping, e.g. 1234567 shows as
            // "1,234,567".
            if (objF03T.F03T_Money != 0)
            {
                grdTWND.Rows[nCurRow].Cells[nCount].Value = string.Format("{0:N0}", objF03T.F03T_Money);
            }
            else
            {
                grdTWND.Rows[nCurRow].Cells[nCount].Value = string.Empty;
            }
            grdTWND.Rows[nCurRow].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdTWND.Rows[nCurRow].Cells[nCount].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
            nCount++;
            grdTWND.Rows[nCurRow].Cells[nCount].Value = objF03T.F03T_Tekiyo;
            grdTWND.Rows[nCurRow].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            nCount++;

            grdTWND.Invalidate();
            // Inserting at the grid row's index shifts later list items down by one, matching the
            // grid rows below, so grid row i still shows lstData[i].
            lstData.Insert(nCurRow, objF03T);

            grdTWND.CurrentCell = grdTWND.Rows[nCurRow].Cells[0];
            // The new row becomes current and is scrolled to the top of the view. nGrdRowIdx is
            // then re-read from CurrentRow.
            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
            nGrdRowIdx = grdTWND.CurrentRow.Index;

            Common.SetGridBackground(grdTWND, CommonData.emRowBackGrandMode.EMPTY_AFTER);
            grdTWND.Update();
            grdTWND.Refresh();
            // The running total gains the new amount, and lblTotal is refreshed from nTotalValue.
            nTotalValue += objF03T.F03T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>修正行時のグリッド対象行更新処理</summary>
        /// <param name="objF03T">修正行データ</param>
        private void UpdateCurRowData(F03T objF03T)
        {
            // Overwrites the grid row at nGrdRowIdx with the edited data, using the same column
            // layout as AddGrdNewRow, then replaces lstData at that index. Unlike AddGrdNewRow, it
            // does not set the money cell font or move the current cell.
            int nRowIdx = nGrdRowIdx;

            int nCount = 0;
            if (objF03T.F03T_LastIndex == true)
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], nCount, new DataGridViewImageCell { Value = Resources.check });
            }
            else
            {
                Common.SetGridCell(grdTWND.Rows[nGrdRowIdx], nCount, new DataGridViewTextBoxCell { Value = string.Empty });
            }
            nCount++;
            grdTWND.Rows[nRowIdx].Cells[nCount].Value = objF03T.F03T_Kind;
            grdTWND.Rows[nRowIdx].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            nCount++;
            if (bR60301Format)
            {
                grdTWND.Rows[nRowIdx].Cells[nCount].Value = objF03T.F03T_Number;
                grdTWND.Rows[nRowIdx].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                nCount++;
            }
            grdTWND.Rows[nRowIdx].Cells[nCount].Value = objF03T.F03T_Name;
            grdTWND.Rows[nRowIdx].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            nCount++;
            grdTWND.Rows[nRowIdx].Cells[nCount].Value = objF03T.F03T_Address;
            grdTWND.Rows[nRowIdx].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            nCount++;
            if (objF03T.F03T_Money != 0)
            {
                grdTWND.Rows[nRowIdx].Cells[nCount].Value = string.Format("{0:N0}", objF03T.F03T_Money);
            }
            else
            {
                grdTWND.Rows[nRowIdx].Cells[nCount].Value = string.Empty;
            }
            grdTWND.Rows[nRowIdx].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            nCount++;
            grdTWND.Rows[nRowIdx].Cells[nCount].Value = objF03T.F03T_Tekiyo;
            grdTWND.Rows[nRowIdx].Cells[nCount].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            nCount++;

            // The total is adjusted by the difference. For example, a stored 1,000 edited to 1,500
            // subtracts 1,000 and then adds 1,500, a net +500. The old amount must be read before
            // RemoveAt discards it.
            nTotalValue -= lstData[nGrdRowIdx].F03T_Money;
            lstData.RemoveAt(nRowIdx);
            lstData.Insert(nRowIdx, objF03T);
            nTotalValue += lstData[nGrdRowIdx].F03T_Money;
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);

            // 修正行なので、ＦＦ、ＳＦ画面表示モードに戻す
            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

        }

        /// <summary>ファンクションキー制御処理（使用可能なボタンのみ制御する。）</summary>
        /// <param name="mode">制御モードを指定</param>
        private void SetMaskFunctionBar(FuncBarMaskMode mode)
        {
            // Enables or disables fixed groups of function buttons. Buttons not named by a mode
            // keep their current state. A mode not listed, such as SortResetMaskMode, changes
            // nothing here.
            switch (mode)
            {
                // The select modes switch F2 and F4 to F7 together and leave F1, F3 and the other
                // buttons as they are.
                case FuncBarMaskMode.SelectMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Enabled = false;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    break;
                case FuncBarMaskMode.SelectUnMaskMode:
                    btnF2Disp.Enabled = true;
                    btnF4Disp.Enabled = true;
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = true;
                    btnF7Disp.Enabled = true;
                    break;
                case FuncBarMaskMode.InputMaskMode:
                    btnF2Input.Enabled = false;
                    btnF3Input.Enabled = false;
                    btnF1Input.Enabled = false;
                    btnF11Input.Enabled = false;
                    btnF12Input.Enabled = false;
                    break;
                case FuncBarMaskMode.InputUnMaskMode:
                    btnF2Input.Enabled = true;
                    btnF3Input.Enabled = true;
                    btnF1Input.Enabled = true;
                    btnF11Input.Enabled = true;
                    btnF12Input.Enabled = true;
                    break;
                case FuncBarMaskMode.ShiftMaskMode:
                    btnF5Shift.Enabled = false;
                    break;
                case FuncBarMaskMode.ShiftUnMaskMode:
                    btnF5Shift.Enabled = true;
                    break;
                // Copy mode disables the rest of the display bar but leaves F5 enabled and
                // relabels it "貼り付け", so the next F5 press pastes. The mouse and menu handlers
                // compare this caption literally, so the text must stay exactly the same.
                case FuncBarMaskMode.CopyMaskMode:    // コピー実行時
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
                // Restores the caption "コピー", which mnu_COPY_Click requires before it will forward
                // a click to F5.
                case FuncBarMaskMode.CopyUnMaskMode:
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
                // Move mode mirrors copy mode with F6: F6 stays enabled and reads "貼り付け", while F5
                // and the rest are disabled.
                case FuncBarMaskMode.MoveMaskMode:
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
                // Restores "移動", the caption that mnu_MOVE_Click tests before forwarding to F6.
                case FuncBarMaskMode.MoveUnMaskMode:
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
                // With no data, only F1, F3, F8 and F12 stay available.
                case FuncBarMaskMode.NullDataMaskMode:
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
                case FuncBarMaskMode.MaskAll:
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
                case FuncBarMaskMode.UnMaskAllMode:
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

        /// <summary>現在行、挿入/追加行データ処理</summary>
        /// <param name="objData">摘要情報クラス</param>
        /// <param name="nCurRow">カレント行</param>
        /// <param name="n014Result">０：選択行の上、１：選択行の下、２：最終行に挿入、３：ＯＳ内のデータ</param>
        private void GridPasteDataOfCopyRow(F03T objData, int nCurRow, int n014Result)
        {
            // Pastes a copied row: n014Result 0 places it above nCurRow and 1 below it. Any other
            // value leaves nLineNo at 0 and inserts no row, but F03T_LineNo is still assigned and
            // the selection is still refreshed.
            int nLineNo = 0;

            if (n014Result == 0)
            {
                nLineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                nLineNo = GetNewLineNo(1, nCurRow);
            }

            // On the first or last data row the computed number is used as is. In between, it must
            // differ from the previous, current and next rows' numbers, otherwise 0 is stored. For
            // example, neighbours 100 and 101 give a midpoint of 100, which matches, so 0 is
            // stored.
            if (nCurRow == 0 || nCurRow == lstData.Count - 1)
            {
                objData.F03T_LineNo = nLineNo;
            }
            else
            {
                if (nLineNo != lstData[nCurRow - 1].F03T_LineNo && nLineNo != lstData[nCurRow].F03T_LineNo && nLineNo != lstData[nCurRow + 1].F03T_LineNo)
                {
                    objData.F03T_LineNo = nLineNo;
                }
                else
                {
                    objData.F03T_LineNo = 0;
                }
            }

            if (n014Result == 0)
            {
                // 選択行の上＋貼付け実行
                InsertGridNewRow(nCurRow);
                // InsertGridNewRow must run first: it creates the blank grid row that AddGrdNewRow
                // then fills before inserting into lstData.
                AddGrdNewRow(objData, nCurRow);
            }
            else if (n014Result == 1)
            {
                // 選択行の下＋貼付け実行
                InsertGridNewRow(nCurRow + 1);
                AddGrdNewRow(objData, nCurRow + 1);
                // AddGrdNewRow moved the current cell to the pasted row, so nGrdRowIdx is read
                // back from it.
                nGrdRowIdx = grdTWND.CurrentRow.Index;
            }
            grdTWND.ClearSelection();
            // 必ず再表示が必要（面倒なのでまた再表示）
            grdTWND_SelectionChanged(grdTWND, null);
            // The handler is called directly with null arguments to refresh the dependent display.
            // Because ClearSelection left nothing selected, the current cell is then put back on
            // nGrdRowIdx.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>現在行、挿入/追加行データ処理</summary>
        /// <param name="objData">摘要情報クラス</param>
        /// <param name="nCurRow">カレント行</param>
        /// <param name="n014Result">０：選択行の上、１：選択行の下、２：最終行に挿入、３：ＯＳ内のデータ</param>
        private void GridPasteDataOfMoveRow(F03T objData, int nCurRow, int n014Result)
        {
            // Pastes a moved row. Unlike a copy paste, there is no clash check: the number from
            // GetNewLineNo is used directly. nCopyOrMoveRow is the source row index, and the
            // target position depends on which side of it nCurRow lies.
            if (n014Result == 0)
            {
                // 選択行の上＋貼付け実行
                objData.F03T_LineNo = GetNewLineNo(-1, nCurRow);
            }
            else if (n014Result == 1)
            {
                // 選択行の下＋貼付け実行
                objData.F03T_LineNo = GetNewLineNo(1, nCurRow);
            }
            // A target before the source uses the same positions as a copy paste: nCurRow for
            // above, nCurRow + 1 for below.
            if (nCurRow < nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    // 選択行の上＋貼付け実行
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
                else if (n014Result == 1)
                {
                    // 選択行の下＋貼付け実行
                    InsertGridNewRow(nCurRow + 1);
                    AddGrdNewRow(objData, nCurRow + 1);
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                }
            }
            // A target after the source uses positions one lower: nCurRow - 1 for above and
            // nCurRow for below. When nCurRow equals nCopyOrMoveRow, neither branch runs and no
            // row is inserted.
            if (nCurRow > nCopyOrMoveRow)
            {
                if (n014Result == 0)
                {
                    // 選択行の上＋貼付け実行
                    InsertGridNewRow(nCurRow - 1);
                    AddGrdNewRow(objData, nCurRow - 1);
                }
                else if (n014Result == 1)
                {
                    // 選択行の下＋貼付け実行
                    InsertGridNewRow(nCurRow);
                    AddGrdNewRow(objData, nCurRow);
                }
            }
            grdTWND.ClearSelection();
            // nGrdRowIdx was left on the inserted row by AddGrdNewRow, so that row is reselected.
            SetSelectedRow(nGrdRowIdx);
            // 必ず再表示が必要（面倒なのでまた再表示）
            grdTWND_SelectionChanged(grdTWND, null);
            lblTotal.Text = string.Format("{0:N0}", nTotalValue);
        }

        /// <summary>DataGridViewのセルにNewRowの設定を行います。</summary>
        /// <param name="nRowIdx">NewRowを行うグリッドに行位置</param>
        private void SetGridNewRow(int nRowIdx)
        {
            // An index past the end is clamped to the last grid row, so the last row is cleared
            // instead of an out-of-range access.
            if (nRowIdx >= grdTWND.RowCount - 1)
            {
                nRowIdx = grdTWND.RowCount - 1;
            }
            // Both layouts clear seven cells. Only the money column, index 5 with bR60301Format
            // and 4 without, gets its font reset, matching AddGrdNewRow's layout.
            if (bR60301Format)
            {
                grdTWND.Rows[nRowIdx].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx].Cells[5].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                grdTWND.Rows[nRowIdx].Cells[6].Value = null;
            }
            else
            {
                grdTWND.Rows[nRowIdx].Cells[0].Value = null;
                grdTWND.Rows[nRowIdx].Cells[1].Value = null;
                grdTWND.Rows[nRowIdx].Cells[2].Value = null;
                grdTWND.Rows[nRowIdx].Cells[3].Value = null;
                grdTWND.Rows[nRowIdx].Cells[4].Value = null;
                grdTWND.Rows[nRowIdx].Cells[4].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                grdTWND.Rows[nRowIdx].Cells[5].Value = null;
                grdTWND.Rows[nRowIdx].Cells[6].Value = null;
            }
        }

        /// <summary>DataGridViewに新規行を挿入します。</summary>
        /// <param name="nNewRow">挿入する行の位置</param>
        private void InsertGridNewRow(int nNewRow)
        {
            // A position equal to lstData.Count appends through Rows.Add and then clears the row
            // after nNewRow, which SetGridNewRow clamps to the last grid row. Any other position
            // inserts a fresh row at nNewRow, sized to the system font height plus 6 pixels. Each
            // loop runs once.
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
                    DataGridViewRow newRow = new DataGridViewRow()
                    {
                        Height = ADX8Dlg.objSysFont.Height + 6,
                    };
                    grdTWND.Rows.Insert(nNewRow, newRow);
                }
                SetGridNewRow(nNewRow);
            }
            // The money column's font is set again, and the new row is made current so the
            // caller's AddGrdNewRow and later CurrentRow reads see it.
            int nColIdx = bR60301Format ? 5 : 4;
            grdTWND.Rows[nNewRow].Cells[nColIdx].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
            grdTWND.CurrentCell = grdTWND.Rows[nNewRow].Cells[0];
        }

        #region DataGridViewのマウスイベント処理
        /// <summary>マウスイベント処理</summary>
        /// <param name="sender">グリッド</param>
        /// <param name="e">マウスイベントクラス</param>
        private void grdTWND_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click first syncs nGrdRowIdx with the current row and reselects it, so the
            // context menu is built for the row just clicked.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            grdTWND.ClearSelection();
            SetSelectedRow(nGrdRowIdx);
            int nCurIdx = nGrdRowIdx;
            if (e.Button == MouseButtons.Right)
            {
                // The right-click menu mask is chosen from the clicked row and any pending paste.
                // With an empty list, NullDataMaskMode is used. On a data row, SelectUnMaskMode is
                // applied, then CopyMaskMode or MoveMaskMode if F5 or F6 reads "貼り付け". On a row
                // past the data, MaskAll is used while a paste is pending, otherwise
                // SelectMaskMode.
                if (lstData.Count == 0)
                {
                    // 空白行表示で、空欄行以外を右クリック
                    Common.SetMaskRightMenu(cntxtRightMenu, FuncBarMaskMode.NullDataMaskMode);
                }
                else if (nCurIdx < lstData.Count)
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, FuncBarMaskMode.SelectUnMaskMode);
                    if (btnF5Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, FuncBarMaskMode.CopyMaskMode);
                    }
                    else if (btnF6Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, FuncBarMaskMode.MoveMaskMode);
                    }
                }
                else
                {
                    if (btnF5Disp.Text == "貼り付け" || btnF6Disp.Text == "貼り付け")
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, FuncBarMaskMode.MaskAll);
                    }
                    else
                    {
                        Common.SetMaskRightMenu(cntxtRightMenu, FuncBarMaskMode.SelectMaskMode);
                    }
                }
                // An F11 caption of "元に戻す" marks a sorted view, and SortResetMaskMode is then
                // applied on top of the mask already set.
                if (btnF11Disp.Text == "元に戻す")
                {
                    Common.SetMaskRightMenu(cntxtRightMenu, FuncBarMaskMode.SortResetMaskMode);
                }
                cntxtRightMenu.Show(grdTWND, e.X, e.Y);
            }
            grdTWND_SelectionChanged(grdTWND, e);
        }

        /// <summary>DataGridView用マウスホイールイベントを定義</summary>
        /// <param name="sender">グリッド</param>
        /// <param name="e">マウスホイールイベント</param>
        private void grdTWND_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel event scrolls exactly one row, whatever the size of Delta. Setting
            // Handled on the HandledMouseEventArgs stops the grid's own wheel scrolling. With one
            // row or none, the method returns early and Handled is not set.
            if (((DataGridView)sender).RowCount <= 1)
            {
                return;
            }
            else
            {
                // Scrolling up stops at row 0; at the top, the event is still marked handled.
                if (e.Delta > 0 && grdTWND.FirstDisplayedScrollingRowIndex > 0)
                {
                    //　グリッドの1行目から1行分上にスクロールする
                    ((DataGridView)sender).FirstDisplayedScrollingRowIndex--;
                }
                else if (e.Delta < 0)
                {
                    //　グリッドの1行目から1行分下にスクロールする
                    ((DataGridView)sender).FirstDisplayedScrollingRowIndex++;
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>セル描画処理</summary>
        /// <param name="sender">グリッド</param>
        /// <param name="e">セル描画イベントクラス</param>
        private void grdTWND_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // All ^ Focus clears only the Focus flag, so every other part of the cell is painted
            // but the dotted focus rectangle is not. Handled = true suppresses the default
            // painting.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All ^ DataGridViewPaintParts.Focus);
            e.Handled = true;
        }
        #endregion

        #region 右クリックメニュー押下時の処理
        /// <summary>右クリックメニュー【追加】選択時処理</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void mnu_ADD_Click(object sender, EventArgs e)
        {
            // Menu items forward to the function-bar buttons through PerformClick, so the menu and
            // the buttons share one handler. PerformClick raises Click only when the button can be
            // selected, so a disabled button makes the matching menu item do nothing.
            btnF3Disp.PerformClick();
        }

        /// <summary>右クリックメニュー【修正】選択時処理</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void mnu_UPDATE_Click(object sender, EventArgs e)
        {
            btnF2Disp.PerformClick();
        }

        /// <summary>右クリックメニュー【削除】選択時処理</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void mnu_DELETE_Click(object sender, EventArgs e)
        {
            btnF4Disp.PerformClick();
        }

        /// <summary>右クリックメニュー【複写】選択時処理</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void mnu_COPY_Click(object sender, EventArgs e)
        {
            // The click is forwarded only while F5 reads "コピー", so this item can never trigger the
            // paste that F5 performs when it reads "貼り付け".
            if (btnF5Disp.Text == "コピー")
            {
                btnF5Disp.PerformClick();
            }
        }

        /// <summary>右クリックメニュー【移動】選択時処理</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void mnu_MOVE_Click(object sender, EventArgs e)
        {
            // The click is forwarded only while F6 reads "移動", keeping the move item from acting
            // as a paste.
            if (btnF6Disp.Text == "移動")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>右クリックメニュー【貼付】選択時処理</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void mnu_SET_Click(object sender, EventArgs e)
        {
            // The paste goes to whichever of F5 or F6 currently reads "貼り付け"; the two captions are
            // tested in turn.
            if (btnF5Disp.Text == "貼り付け")
            {
                btnF5Disp.PerformClick();
            }
            if (btnF6Disp.Text == "貼り付け")
            {
                btnF6Disp.PerformClick();
            }
        }

        /// <summary>右クリックメニュー【挿入】選択時処理</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void mnu_INSERT_Click(object sender, EventArgs e)
        {
            btnF7Disp.PerformClick();
        }

        /// <summary>右クリックメニュー【並替】選択時処理</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void Mnu_SORT_Click(object sender, EventArgs e)
        {
            // Sort and sort-reset both forward to F11, whose caption "元に戻す" marks the sorted state
            // that the mouse handler checks.
            btnF11Disp.PerformClick();
        }

        /// <summary>右クリックメニュー【並替解除】選択時処理</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void Mnu_RESET_Click(object sender, EventArgs e)
        {
            // Same target as Mnu_SORT_Click; F11's own handler decides between sorting and
            // resetting.
            btnF11Disp.PerformClick();
        }

        /// <summary>右クリックメニュー【科目小計】選択時処理</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void Mnu_MINITOTAL_Click(object sender, EventArgs e)
        {
            // Forwards to F9.
            btnF9Disp.PerformClick();
        }

        /// <summary>右クリックメニュー【印刷】選択時処理</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void Mnu_PRINT_Click(object sender, EventArgs e)
        {
            // Forwards to F8.
            btnF8Disp.PerformClick();
        }
        #endregion

        /// <summary>科目コンボボックスの選択情報を制御</summary>
        /// <param name="sender">イベントが通知するオブジェクト</param>
        /// <param name="e">イベントハンドラに渡されるイベント データ</param>
        private void Combo0_Leave(object sender, EventArgs e)
        {
            // Leaving the kind combo restores the input layout through Common.SetInputMode, unless
            // btnF8Shift holds focus.
            if (pnInputFrame.Visible && !btnF8Shift.Focused)
            {
                Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            }

            // Records the combo as the last focused control.
            strLastFocusControl = Combo0.Name;
            // Selection handling is skipped while F1, F2, F11 or F12 of the input bar holds focus,
            // or while bEscFrameInput is set. In the Esc case the flag is cleared, so it takes
            // effect for one leave only.
            if (!btnF1Input.Focused && !btnF11Input.Focused && !btnF12Input.Focused && !btnF2Input.Focused && !bEscFrameInput)
            {
                // Choosing the combo's last item opens the kind dialog through
                // Common.ShowN020Dialog with strLastCbxKindData. Any other choice is saved as
                // strLastCbxKindData for that later dialog call.
                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                {
                    // The input bar is masked while the dialog is open and unmasked after it
                    // returns; both format branches make the same dialog call.
                    SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                    if (bR60301Format)
                    {
                        // 科目情報の選択待受
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                    }
                    else
                    {
                        // 科目情報の選択待受
                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                    }
                    SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
                }
                else
                {
                    strLastCbxKindData = Combo0.Text;
                }
            }
            else if (bEscFrameInput)
            {
                bEscFrameInput = false;
            }
        }
    }
}
