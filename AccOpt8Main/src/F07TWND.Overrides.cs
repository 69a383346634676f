/*
 * Handles the F07TWND screen's interaction details: it enables and relabels function-bar buttons
 * for each mask mode, numbers new rows from the line numbers in lstData, selects and pads the
 * parts of MaskedTextBox dates, moves through grdTWND a page at a time, and sends focus and keys
 * from txtMaxByteLengthSubTextBox back to the control named in strLastFocusControl. The handlers
 * share form fields such as sSaveUndoDateYearInfo, bTextChange, _clicks, _timer and bUpDownPage.
 * So a date box's Enter, TextChanged and Leave handlers act as one sequence, and MouseDown works
 * with the timer tick to count clicks. The context-menu key previews close a menu when the pressed
 * accelerator belongs to a disabled item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Linq;
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F07TWND : Form
    {
        /// <summary>
        /// Applies one FuncBarMaskMode to the function-bar buttons by setting Enabled and, in the
        /// copy and move modes, the caption of btnF5Disp or btnF6Disp. Most modes come in
        /// mask/unmask pairs that touch the same set of buttons, so masking is undone by calling
        /// the matching unmask mode. NullDataMaskMode has no partner. Any other value falls to
        /// default and changes nothing.
        /// </summary>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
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
                    this.btnF1Input.Enabled = false;
                    this.btnF11Input.Enabled = false;
                    this.btnF12Input.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    this.btnF2Input.Enabled = true;
                    this.btnF1Input.Enabled = true;
                    this.btnF11Input.Enabled = true;
                    this.btnF12Input.Enabled = true;
                    break;
                // Shift modes only toggle btnF5Shift and leave every display and input button as
                // it was.
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    this.btnF5Shift.Enabled = false;
                    break;
                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    this.btnF5Shift.Enabled = true;
                    break;
                // While a copy is pending, btnF5Disp stays enabled and becomes the paste button,
                // and every other display button except F1 is disabled. CopyUnMaskMode brings back
                // the コピー caption and re-enables them.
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
                // Same shape as copy mode, but btnF6Disp turns into the paste button, and
                // MoveUnMaskMode restores its 移動 caption.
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
                // Sets each display button explicitly, so the result does not depend on the mode
                // applied before. With no data rows, only F1, F3, F8 and F12 stay usable.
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
                // MaskAll and UnMaskAllMode are the only modes that also change btnF1Disp.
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
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the F07T_LineNo for a new row relative to row index nCurLine in lstData.
        /// nNewLinePos -1 inserts before that row, 1 inserts after it, and 0 appends at the end;
        /// any other value returns 0. Numbers go in steps of 100 so inserts can take the integer
        /// midpoint of their neighbours, e.g. rows 100 and 200 give 150, and a further insert
        /// between 100 and 150 gives 125. Cases -1 and 1 read lstData directly, so they expect at
        /// least one row.
        /// </summary>
        private int GetNewLineNo(int nNewLinePos, int nCurLine)
        {
            int nRt = 0;

            //範囲外参照エラー対策
            if (nCurLine <= 0)
            {
                nCurLine = 0;
            }
            else if (!(nCurLine < this.lstData.Count))
            {
                // An index past the end is clamped to Count, one beyond the last row. For example,
                // with 3 rows and nCurLine 7 it becomes 3, which the -1 branch treats as the
                // last-row case and the 1 branch as "selected row is last".
                nCurLine = this.lstData.Count;
            }

            switch (nNewLinePos)
            {
                // Insert before: the number is the midpoint of the selected row and the row above
                // it. At the top there is no row above, so the first number is halved, e.g. a
                // first row of 100 gives 50.
                case -1:
                    if (nCurLine <= 0)
                    {
                        //一番最初の行番号の半分の数値を返す
                        nRt = this.lstData[0].F07T_LineNo / 2;
                    }
                    else
                    {
                        // With a single row there is no pair to average, so the first number is
                        // halved as at the top.
                        if (this.lstData.Count == 1)
                        {
                            nRt = this.lstData[0].F07T_LineNo / 2;
                        }
                        else
                        {
                            // When nCurLine was clamped to Count, the new number falls between the
                            // last two rows, e.g. 300 and 400 give 350.
                            if (nCurLine == this.lstData.Count) //選択した行が登録データの最後から１行目だった場合
                                nRt = (this.lstData[nCurLine - 1].F07T_LineNo + this.lstData[nCurLine - 2].F07T_LineNo) / 2;
                            else
                                //①行番号を算出する（前の行（行番号）＋選択行(行番号)）/2
                                nRt = (this.lstData[nCurLine].F07T_LineNo + this.lstData[nCurLine - 1].F07T_LineNo) / 2;
                        }
                    }

                    break;
                // Insert after: the number is the midpoint of the selected row and the next, e.g.
                // 200 and 300 give 250. After the last row it is the last number plus 100, e.g.
                // 400 gives 500.
                case 1:
                    //選択している行が最終行の場合
                    if (nCurLine >= this.lstData.Count - 1)
                    {
                        //選択行に後から1行挿入した場合①
                        if (strLastFocusButton == this.btnF7Disp.Name && this.pnFunctionBarInput.Visible && this.lstData.Count > 1)
                        {
                            // When the last focused button was btnF7Disp, the input function bar
                            // is showing and there are at least two rows, the number goes between
                            // the last two rows rather than after the last, e.g. 300 and 400 give
                            // 350.
                            nRt = (this.lstData[this.lstData.Count - 1].F07T_LineNo + this.lstData[this.lstData.Count - 2].F07T_LineNo) / 2;
                        }
                        else
                        {
                            nRt = this.lstData[this.lstData.Count - 1].F07T_LineNo + 100;   //行番号は100からすすめ百単位でつける。
                        }
                    }
                    else
                    {
                        if (this.lstData.Count == 1)
                        {
                            nRt = this.lstData[0].F07T_LineNo + 100;    //行番号は１００からすすめ百単位でつける。
                        }
                        else
                        {
                            //選択している行の前と後が空いているそれぞれの行にデータを入力したとき
                            if (strLastFocusButton == this.btnF7Disp.Name && this.pnFunctionBarInput.Visible && nCurLine > 0)
                            {
                                // Same btnF7Disp condition, but the new row goes between the row
                                // above the selection and the selected row, e.g. 100 and 200 give
                                // 150. The nCurLine > 0 test keeps nCurLine - 1 a valid index.
                                nRt = (this.lstData[nCurLine - 1].F07T_LineNo + this.lstData[nCurLine].F07T_LineNo) / 2;
                            }
                            else
                            {
                                //②行番号を算出する（選択行(行番号)＋次の行(行番号)）/2
                                nRt = (this.lstData[nCurLine].F07T_LineNo + this.lstData[nCurLine + 1].F07T_LineNo) / 2;
                            }

                        }
                    }
                    break;
                // Append: when nCurLine is at or below 0 the result is 100, which is also the
                // result for an empty list after clamping. Otherwise it is the last row's number
                // plus 100, e.g. 700 gives 800. nCurLine only picks between these two results and
                // is never used as an index here.
                case 0:
                    if (nCurLine <= 0)
                    {
                        nRt = 100;//行番号は100からすすめ百単位でつける。
                    }
                    else
                    {
                        nRt = this.lstData[this.lstData.Count - 1].F07T_LineNo + 100;
                    }
                    break;
                default:
                    break;
            }
            return nRt;
        }

        /// <summary>
        /// ボタンの描画処理
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // Passes the paint event and the button to Common.ButtonPaint. The sender must be a
            // Button, or the cast throws InvalidCastException.
            Common.ButtonPaint(e, (Button)sender);
        }

        /// <summary>
        /// 日付MaskedTextBoxにフォーカスが入った時の処理
        /// </summary>
        private void MskTextBox_Enter(object sender, EventArgs e)
        {
            // The text on entry becomes the reference value that MaskTextBox_TextChanged compares
            // against to detect an edit.
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;

            // When bIgnoreEvent is set, the reference text is still saved but the selection is
            // left alone.
            if (!bIgnoreEvent)
            {
                // The Select call is posted with BeginInvoke so it runs after the current message
                // handling. In wareki mode it selects the first character, otherwise the first
                // four.
                if (ADX8Dlg.bWareki)
                {
                    BeginInvoke(new MethodInvoker(() =>
                    ((MaskedTextBox)sender).Select(0, 1)));
                }
                else
                {
                    BeginInvoke(new MethodInvoker(() =>
                    ((MaskedTextBox)sender).Select(0, 4)));
                }
            }
        }

        /// <summary>MaskedTextBox Leaveのイベント処理</summary>      
        private void MaskTextBox_Leave(object sender, EventArgs e)
        {
            // Resets the per-box edit state when focus leaves. The box's Name goes into
            // strLastFocusControl for later focus restoration, the reference text is refreshed,
            // and bTextChange is cleared so the next box starts without a pending change.
            bFirstClickTextBox = true;
            strLastFocusControl = ((MaskedTextBox)sender).Name;
            bCheckClick = false;

            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;
            sSaveUndoEditDateYearInfo = string.Empty;
            bTextChange = false;
        }

        private void MaskTextBox_TextChanged(object sender, EventArgs e)
        {
            // bTextChange is set only when a saved reference text exists and the current text
            // differs from it. It is never cleared here, only in the Leave handler.
            if (!((MaskedTextBox)sender).Text.Equals(sSaveUndoDateYearInfo) && !string.IsNullOrEmpty(sSaveUndoDateYearInfo))
            {
                bTextChange = true;
            }
        }

        /// <summary>MaskedTextBoxText変換処理</summary>
        /// <param name="strSource">MaskedTextBoxText</param>
        /// <returns>MaskedTextBoxText</returns>
        private string EditDateMaskCharacter(string strSource)
        {
            // Drops the '.' and '/' separators and pushes the spaces in each part to that part's
            // end through SortCharacter. For example, " 1/2 " splits into " 1" and "2 ", which
            // become "1 " and "2 ", and these join to "1 2 ".
            string[] strTexts = strSource.Split(new char[] { '.', '/' });
            for (int i = 0; i < strTexts.Length; i++)
            {
                strTexts[i] = SortCharacter(strTexts[i]);
            }
            string strRetVal = string.Empty;
            for (int i = 0; i < strTexts.Length; i++)
            {
                strRetVal += strTexts[i];
            }
            return strRetVal;
        }

        /// <summary>文字配置順序整理処理</summary>
        /// <param name="strSource">文字配置順序整理対象</param>
        /// <returns>文字配置順序整理済</returns>
        private string SortCharacter(string strSource)
        {
            // Removes every space and pads the end with spaces back to the original length, so the
            // length never changes. For example, " 1 2" becomes "12  ".
            string strRetVal = strSource;

            // 不要な空白をトリム
            strRetVal = strRetVal.Replace(" ", string.Empty);
            for (int i = strRetVal.Length; i < strSource.Length; i++)
            {
                strRetVal += " ";
            }
            return strRetVal;
        }

        /// <summary>
        /// Splits the box text at '.' and '/' and turns any part of at most two characters that
        /// reads "0" after trimming trailing spaces into "00". For example, "0 " becomes "00". The
        /// parts are written back to the box joined with no separator.
        /// </summary>
        private void FillZeroDate(MaskedTextBox txt)
        {
            string sDate = txt.Text;
            string[] strTexts = sDate.Split(new char[] { '.', '/' });

            for (int i = 0; i < strTexts.Length; i += 1)
            {
                if ((strTexts[i].Length <= 2))
                {
                    if ((strTexts[i].TrimEnd() == "0"))
                    {
                        strTexts[i] = "00";
                    }
                }
            }
            string strRetVal = string.Empty;
            for (int i = 0; i < strTexts.Length; i += 1)
            {
                strRetVal = (strRetVal + strTexts[i]);
            }
            txt.Text = strRetVal;
        }

        /// <summary>
        /// Saves the caret position in Tag. MaskedTextBox_MouseDown reads it there to decide which
        /// part of the date a double click selects.
        /// </summary>
        private void MskTextBox_Click(object sender, EventArgs e)
        {
            ((MaskedTextBox)sender).Tag = ((MaskedTextBox)sender).SelectionStart;
        }

        /// <summary>
        /// Counts left clicks in _clicks with the shared _timer as the time window. A second click
        /// selects the date part under the caret position saved in Tag, a third selects all, and
        /// MaskedTextBoxTimer_Tick settles the count when the window runs out. Right clicks return
        /// at once so they do not affect the count.
        /// </summary>
        private void MaskedTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) return;
            _timer.Stop();

            _clicks++;

            if (_clicks == 2)
            {
                string txtValue = ((MaskedTextBox)sender).Text;
                int nMousePoint;
                // TryParse leaves 0 when Tag does not hold a number, so the first part is selected
                // in that case.
                int.TryParse(((MaskedTextBox)sender).Tag.ToString(), out nMousePoint);
                // A position at or past the end is clamped to the last character, so the indexing
                // below stays in range.
                if (!(nMousePoint < txtValue.Length))
                {
                    nMousePoint = txtValue.Length - 1;
                }

                // Double-clicking a separator selects just that one character.
                if (txtValue[nMousePoint] == '.' || txtValue[nMousePoint] == '/')
                {
                    ((MaskedTextBox)sender).Select(nMousePoint, 1);
                    return;
                }
                else
                {
                    // The caret position picks the part to select. Below 4 it selects characters 0
                    // to 3, or in wareki mode character 0 alone for caret 0 and characters 2 and 3
                    // otherwise. Positions 4 to 6 select characters 5 and 6, and anything later
                    // selects 8 and 9; e.g. caret 6 gives Select(5, 2).
                    if (nMousePoint < 4)
                    {
                        if (!ADX8Dlg.bWareki)
                        {
                            ((MaskedTextBox)sender).Select(0, 4);
                        }
                        else
                        {
                            if (nMousePoint < 1)
                            {
                                ((MaskedTextBox)sender).Select(0, 1);
                            }
                            else
                            {
                                ((MaskedTextBox)sender).Select(2, 2);
                            }
                        }
                    }
                    else if (nMousePoint < 7)
                    {
                        ((MaskedTextBox)sender).Select(5, 2);
                    }
                    else
                    {
                        ((MaskedTextBox)sender).Select(8, 2);
                    }
                    _timer.Stop();
                }
            }
            // On a third click the whole text is selected, whatever the caret position.
            if (_clicks == 3)
            {
                ((MaskedTextBox)sender).SelectAll();
                _timer.Stop();
            }
            // Each left click restarts the 500 ms window. The Tick handler is removed before it is
            // added, so it stays attached exactly once however many clicks arrive.
            if (!(_clicks == 2 && _clicks == 3))
            {
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick -= MaskedTextBoxTimer_Tick;
                _timer.Tick += MaskedTextBoxTimer_Tick;
            }
        }

        /// <summary>
        /// When the window expires after two clicks, the count moves to 3 instead of clearing. Any
        /// other count is reset to 0.
        /// </summary>
        private void MaskedTextBoxTimer_Tick(object s, EventArgs t)
        {
            _timer.Stop();
            if (_clicks == 2)
            {
                _clicks++;
            }
            else
                _clicks = 0;
        }

        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // The page size is the number of units of twice the row template height that fit fully
            // below the column header, minus one. A jump moves nRowOffset * 2 grid rows, clamped
            // to the grid's ends, e.g. an offset of 4 from row 10 targets row 18 down and row 2
            // up. The visibility checks read SelectedRows[0] and [1], so they expect
            // SetSelectedRow to leave two rows selected.
            int nRowOffset = Common.GetNumRowFullDisplay(this.grdTWND.Height - this.grdTWND.ColumnHeadersHeight, this.grdTWND.RowTemplate.Height * 2) - 1;
            int nRowIndex = grdTWND.SelectedRows[0].Index;
            //ページ送り：末尾行
            int nBottomRowIndex = Math.Min(grdTWND.RowCount - 1, nRowIndex + nRowOffset * 2);
            //ページ戻し：先頭行
            int nTopRowIndex = Math.Max(0, nRowIndex - nRowOffset * 2);
            switch (e.KeyCode)
            {
                // PageUp, PageDown, Ctrl+Up and Ctrl+Down share one sequence. nJumpGrdRowIdx
                // records the target, and bUpDownPage stays raised while the selection is rebuilt.
                // If a selected row is not fully visible, the grid scrolls to the upper of the
                // two. CurrentCell then moves to column 0 of row nGrdRowIdx, and SuppressKeyPress
                // keeps the grid from handling the key itself.
                case Keys.PageUp:
                    bUpDownPage = true;
                    nJumpGrdRowIdx = nTopRowIndex;
                    this.grdTWND.ClearSelection();
                    SetSelectedRow(nTopRowIndex);
                    if ((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false)
                        || (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index) == false))
                    {
                        if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        else
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                        }
                    }
                    bUpDownPage = false;
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    e.SuppressKeyPress = true;
                    break;
                case Keys.PageDown:
                    bUpDownPage = true;
                    nJumpGrdRowIdx = nBottomRowIndex;
                    this.grdTWND.ClearSelection();
                    SetSelectedRow(nBottomRowIndex);
                    if ((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false)
                        || (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index) == false))
                    {
                        if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        else
                        {
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                        }
                    }
                    bUpDownPage = false;
                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Up:
                    // Plain Up and Down are left to the grid's own handling; only with Ctrl held
                    // do they jump a page.
                    if (e.Control)
                    {
                        bUpDownPage = true;
                        nJumpGrdRowIdx = nTopRowIndex;
                        this.grdTWND.ClearSelection();
                        SetSelectedRow(nTopRowIndex);
                        if ((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false)
                            || (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false))
                        {
                            if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                            }
                            else
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                            }
                        }
                        bUpDownPage = false;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Down:
                    if (e.Control)
                    {
                        bUpDownPage = true;
                        nJumpGrdRowIdx = nBottomRowIndex;
                        this.grdTWND.ClearSelection();
                        SetSelectedRow(nBottomRowIndex);
                        if ((Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false)
                            || (Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) == false))
                        {
                            if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                            }
                            else
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                            }
                        }
                        bUpDownPage = false;
                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
                        e.SuppressKeyPress = true;
                    }
                    break;
                default:
                    break;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Watches for a left button press on the form, in its non-client area, or reported
            // from a child through WM_PARENTNOTIFY. If the press lands outside
            // txtMaxByteLengthSubTextBox while that box has focus, focus returns to the control
            // named in strLastFocusControl and its text is selected. That name must match a
            // MaxByteLengthTextBox on the form, or the Find lookup or the cast fails. The message
            // is passed on to base.WndProc in every case.
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN || (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
                if (!txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                {
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                    }
                }
            base.WndProc(ref m);
        }

        /// <summary>
        /// While txtMaxByteLengthSubTextBox has focus, Tab and Shift+Tab first move focus back to
        /// the control in strLastFocusControl and then go to base processing. Escape goes back and
        /// either puts the caret at 0 when bMaxByteLengthTextBoxIsChange is set or selects all.
        /// Enter goes back and places the caret, in the control named by
        /// strFocusBeforeLastFocusControl, at the sub box's SelectionStart. Escape and Enter return
        /// true, which marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    case Keys.Shift | Keys.Tab:
                    case Keys.Tab:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Escape:
                    case Keys.Shift | Keys.Escape:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                        }
                        else
                        {
                            ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                        }
                        return true;
                    case Keys.Return: // enter
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Gives focus to the combo box whose list is opening and sets bDropdown so other handlers
        /// can tell a drop-down is in progress.
        /// </summary>
        private void cbxDropDown(object sender, EventArgs e)
        {
            ((ComboBox)sender).Focus();
            bDropdown = true;
        }

        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.I:
                    if (!mnu_CbxEdit.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                case Keys.O:
                    if (!mnu_Hoka.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies the same rule to the grid menu, where each mapped letter closes the menu when
        /// its item is disabled.
        /// </summary>
        private void cntxtGridRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A:
                    if (!mnu_ADD.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.C:
                    if (!mnu_COPY.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.D:
                    if (!mnu_DELETE.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.E:
                    if (!mnu_UPDATE.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.I:
                    if (!mnu_INSERT.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.M:
                    if (!mnu_MOVE.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.P:
                    if (!mnu_PRINT.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.R:
                    if (!mnu_RESET.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.S:
                    if (!mnu_SORT.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case  Keys.T:
                    if (!mnu_MINITOTAL.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.V:
                    if (!mnu_SET.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                // These letters have cases but do nothing, so pressing them leaves the menu open.
                case Keys.B:
                    //頭文字B 禁止
                    break;
                case Keys.F:
                    //頭文字F 禁止
                    break;
                case Keys.G:
                    //頭文字G 禁止
                    break;
                case Keys.H:
                    //頭文字H 禁止
                    break;
                case Keys.N:
                    //頭文字N 禁止
                    break;
                case Keys.O:
                    //頭文字O 禁止
                    break;
                case Keys.Q:
                    //頭文字Q 禁止
                    break;
                case Keys.U:
                    //頭文字U 禁止
                    break;
                default:
                    break;
            }
        }

        private void TWND_Move(object sender, EventArgs e)
        {
            // Caps the maximum size at the working area of the screen the form now sits on, so
            // maximizing after a move fits that screen.
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
           
        }

        protected override void Dispose(bool disposing)
        {
            // Mono's DataGridView clears its rows while disposing, and this handler would select
            // the removed rows again; it is taken off first.
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // components is disposed only when disposing is true, that is on explicit disposal
            // rather than finalization; base disposal runs either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
