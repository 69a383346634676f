/*
 * Handles the function bars, date entry boxes, grid paging and focus return for the F19TWND form.
 * SetMaskFunctionBar enables or disables function keys and changes their labels for each mode.
 * GetNewLineNo works out line numbers that fall between existing lstData rows. The date
 * MaskedTextBox handlers work together: Click stores the caret position in Tag, then MouseDown,
 * _clicks and _timer use it to select one date segment. MaskTextBox_Leave stores
 * strLastFocusControl, and WndProc and ProcessCmdKey look up that name to move focus back from
 * txtMaxByteLengthSubTextBox.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8BLL;
using AccOpt8DAL;
using System.Linq;
using System.Reflection;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F19TWND : Form
    {
        #region FunctionBarMask

        /// <summary>
        /// Function Barをマスクする
        /// </summary>
        /// <param name="mode"></param>
        private void SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode mode)
        {
            // Each mode sets only the buttons it names, and any other button keeps its earlier
            // state. Each Mask/UnMask pair touches the same buttons, so an UnMask call restores
            // exactly what its Mask partner changed. F10 is not set by any mode.
            switch (mode)
            {
                // Select mode covers only F2 and F4 to F7 of the display bar. F1, F3 and F8 onward
                // are left as they were.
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

                // The Input modes work on the input bar's buttons, not on the display bar.
                case UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode:
                    btnF2Input.Enabled = false;
                    btnF1Input.Enabled = false;
                    btnF11Input.Enabled = false;
                    btnF12Input.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode:
                    btnF2Input.Enabled = true;
                    btnF1Input.Enabled = true;
                    btnF11Input.Enabled = true;
                    btnF12Input.Enabled = true;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftMaskMode:
                    btnF5Shift.Enabled = false;
                    break;

                case UtiwakeSho_Define.FuncBarMaskMode.ShiftUnMaskMode:
                    btnF5Shift.Enabled = true;
                    break;

                // In copy mode F5 gets the paste label and stays enabled. The other display
                // buttons listed here are disabled, and F1 is not touched.
                case UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode:
                    btnF2Disp.Enabled = false;
                    btnF3Disp.Enabled = false;
                    btnF4Disp.Enabled = false;
                    btnF5Disp.Text = "貼り付け";
                    btnF5Disp.Enabled = true;
                    btnF6Disp.Enabled = false;
                    btnF7Disp.Enabled = false;
                    btnF8Disp.Enabled = false;
                    btnF9Disp.Enabled = false;
                    btnF11Disp.Enabled = false;
                    btnF12Disp.Enabled = false;
                    break;

                // Only this mode sets the F5 label back to copy. If CopyMaskMode runs without it,
                // F5 keeps the paste label.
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

                // Move mode works like copy mode but uses F6: F6 gets the paste label and F5 is
                // disabled instead.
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

                // Only this mode sets the F6 label back to move.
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

                // With no data, F1, F3, F8 and F12 are enabled and the other display buttons are
                // disabled.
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

                // MaskAll and UnMaskAllMode set F1 to F9, F11 and F12 but do not change labels. A
                // paste label left by a copy or move mode is still there after UnMaskAllMode.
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

        #endregion FunctionBarMask

        #region GetNewLineNo(行の間に当たる行番号を取得)

        /// <summary>
        /// 行の間に当たる行番号を取得
        /// </summary>
        /// <param name="nNewLinePos"></param>
        /// <param name="nCurLine"></param>
        /// <returns></returns>
        private Int32 GetNewLineNo(Int32 nNewLinePos, Int32 nCurLine)
        {
            // Returns 0 when nNewLinePos is not -1, 1 or 0.
            Int32 nNewLineNo = 0;

            // nCurLine is clamped to the range 0 to lstData.Count. A value equal to Count is
            // allowed and means past the last row.
            if (nCurLine <= 0)
            {
                nCurLine = 0;
            }
            else if (nCurLine >= lstData.Count)
            {
                nCurLine = lstData.Count;
            }

            // Each result is the sum of two neighbouring F19T_LineNo values divided with integer
            // division. A gap remains only while the neighbours differ by at least 2, for example
            // 100 and 105 give 102.
            switch (nNewLinePos)
            {
                // Insert before the selected row. With line numbers 100, 200, 300: nCurLine 0
                // gives 100/2 = 50, and nCurLine 1 gives (200+100)/2 = 150.
                case -1:
                    /** 選択行の最初に挿入 **/
                    if (nCurLine <= 0)
                    {
                        //1行目の場合は、その行番号/2をセット
                        nNewLineNo = (lstData[0].F19T_LineNo / 2);
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            //1行目の行はないので、選択行の行番号/2をセット
                            nNewLineNo = (lstData[0].F19T_LineNo / 2);
                        }
                        else
                        {
                            // No row exists at index Count, so the last two rows are used. With
                            // 100, 200, 300 this gives (300+200)/2 = 250, the same result as
                            // nCurLine 2.
                            if (nCurLine == lstData.Count)
                            {
                                //最後の行の場合は、(選択行の行番号+前行の行番号)/2をセット
                                nNewLineNo = ((lstData[nCurLine - 1].F19T_LineNo) + (lstData[nCurLine - 2].F19T_LineNo)) / 2;
                            }
                            else
                            {
                                //ー１してるのは、0スタートだから
                                nNewLineNo = ((lstData[nCurLine].F19T_LineNo) + (lstData[nCurLine - 1].F19T_LineNo)) / 2;
                            }
                        }
                    }
                    break;

                // Insert after the selected row. With 100, 200, 300 and the F7 case not in effect:
                // nCurLine 0 gives (100+200)/2 = 150, and the last row gives 300+100 = 400.
                case 1:
                    /** 選択行の後に挿入 **/
                    //最後の行の場合
                    if (nCurLine >= lstData.Count - 1)
                    {
                        // If btnF7Disp was the last focused button and the input bar is showing,
                        // the number goes between the last two rows instead of after the end.
                        if (strLastFocusButton == btnF7Disp.Name &&
                            pnFunctionBarInput.Visible == true)
                        {
                            nNewLineNo = ((lstData[lstData.Count - 1].F19T_LineNo) + (lstData[lstData.Count - 2].F19T_LineNo)) / 2;
                        }
                        else
                        {
                            nNewLineNo = (lstData[lstData.Count - 1].F19T_LineNo) + 100;
                        }
                    }
                    else
                    {
                        if (lstData.Count == 1)
                        {
                            //選択行の後の行はないので、選択行の行番号+100をセット
                            nNewLineNo = (lstData[0].F19T_LineNo) + 100;
                        }
                        else
                        {
                            // The same F7 condition moves the pair back by one row. With 100, 200,
                            // 300 and nCurLine 1, the result is (100+200)/2 = 150 instead of
                            // (200+300)/2 = 250.
                            if (strLastFocusButton == btnF7Disp.Name &&
                                pnFunctionBarInput.Visible == true)
                            {
                                nNewLineNo = ((lstData[nCurLine - 1].F19T_LineNo) + (lstData[nCurLine].F19T_LineNo)) / 2;
                            }
                            else
                            {
                                nNewLineNo = ((lstData[nCurLine].F19T_LineNo) + (lstData[nCurLine + 1].F19T_LineNo)) / 2;
                            }
                        }
                    }
                    break;

                // Append at the end. An nCurLine of 0 or less returns 100 whatever lstData holds.
                // Otherwise the result is the last line number plus 100, so 300 gives 400.
                case 0:
                    /** 一番後に挿入 **/
                    if (nCurLine <= 0)
                    {
                        //1行目の場合は、とりあえず100加算の行番号をセットしておく
                        nNewLineNo = 100;
                    }
                    else
                    {
                        //既に他の行があれば、その行の後の行番号をセットしておく
                        nNewLineNo = (lstData[lstData.Count - 1].F19T_LineNo) + 100;
                    }
                    break;
            }

            return nNewLineNo;
        }

        #endregion GetNewLineNo(行の間に当たる行番号を取得)

        #region 日付のフィルインを行う

        /// <summary>
        /// Buttonのペイントイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // Casts the sender to Button, so this handler can only be attached to Button controls.
            Common.ButtonPaint(e, (Button)sender);
        }

        private void MskTextBox_Enter(object sender, EventArgs e)
        {
            // The entry text is stored so TextChanged can compare against it. It is stored even
            // when bIgnoreEvent is set.
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;

            if (!this.bIgnoreEvent)
            {
                // BeginInvoke posts the Select call so it runs after the current Enter and focus
                // processing has finished. With bWareki set, only the first character is selected.
                // Otherwise characters 0 to 3 are selected.
                if (ADX8Dlg.bWareki)
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        ((MaskedTextBox)sender).Select(0, 1);
                    }), null);
                }
                else
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        ((MaskedTextBox)sender).Select(0, 4);
                    }), null);
                }
            }
        }

        private void MaskTextBox_Leave(object sender, EventArgs e)
        {
            // Leave resets the click and edit flags. It also stores this box's name in
            // strLastFocusControl, which WndProc and ProcessCmdKey look up later.
            bFirstClickTextBox = true;
            strLastFocusControl = ((MaskedTextBox)sender).Name;
            bCheckClick = false;
            // The text is stored again here, so the next comparison uses the value the box had
            // when focus left.
            sSaveUndoDateYearInfo = ((MaskedTextBox)sender).Text;
            sSaveUndoEditDateYearInfo = string.Empty;
            bTextChange = false;
        }

        private void MaskTextBox_TextChanged(object sender, EventArgs e)
        {
            // A change is flagged only when the stored text is non-empty, so a box that was empty
            // on entry never sets bTextChange. Once set, the flag stays true until Leave clears
            // it.
            if (!((MaskedTextBox)sender).Text.Equals(sSaveUndoDateYearInfo) && !string.IsNullOrEmpty(sSaveUndoDateYearInfo))
            {
                bTextChange = true;
            }
        }

        /// <summary>
        /// Joins the date segments without separators and moves each segment's spaces to its end.
        /// For example "2024/ 1/ 5" splits into "2024", " 1", " 5", which become "2024", "1 ", "5 "
        /// and join to "20241 5 ".
        /// </summary>
        private string EditDateMaskCharacter(string strSource)
        {
            string[] list = strSource.Split(new char[] { '.', '/' });
            for (int index = 0; index < list.Length; index++)
            {
                list[index] = SortCharacter(list[index]);
            }
            string strDest = string.Empty;
            for (int index = 0; index < list.Length; index++)
            {
                strDest += list[index];
            }
            return strDest;
        }

        private string SortCharacter(string strSource)
        {
            // Keeps the original length: all spaces are removed, then spaces are added on the
            // right up to the old length, so " 1" becomes "1 ".
            string strDest = strSource;

            strDest = strDest.Replace(" ", string.Empty);

            for (int i = strDest.Length; i < strSource.Length; i++)
            {
                strDest += " ";
            }
            return strDest;
        }

        private void FillZeroDate(MaskedTextBox txt)
        {
            string temp = txt.Text;
            // A segment of at most two characters becomes "00" if, after trailing spaces are
            // trimmed, it is "0". " 0" is left alone because only trailing spaces are trimmed.
            string[] strbuff = temp.Split(new char[] { '.', '/' });
            for (int index = 0; index < strbuff.Length; index++)
            {
                if (strbuff[index].Length <= 2)
                {
                    if (strbuff[index].TrimEnd() == "0")
                    {
                        strbuff[index] = "00";
                    }
                }
            }
            string strOutput = string.Empty;
            for (int index = 0; index < strbuff.Length; index++)
            {
                strOutput += strbuff[index];
            }
            // The segments are written back without separators, so "2024/0 /15" becomes
            // "20240015".
            txt.Text = strOutput;
        }

        private void MskTextBox_Click(object sender, EventArgs e)
        {
            ((MaskedTextBox)sender).Tag = ((MaskedTextBox)sender).SelectionStart;
        }

        /// <summary>
        /// MouseDown fires before Click. On the second press, Tag therefore still holds the caret
        /// position saved by the first click.
        /// </summary>
        private void MaskedTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-button presses are not counted and do not touch the timer.
            if (e.Button == MouseButtons.Right)
                return;

            // The timer is stopped on every left press and started again below. The count
            // therefore grows only while presses come less than 500 ms apart.
            _timer.Stop();
            _clicks++;
            if (_clicks == 2)
            {
                string temp = ((MaskedTextBox)sender).Text;
                // If Tag does not parse as a number, select stays 0. A position at or past the end
                // is moved back to the last character.
                int.TryParse(((MaskedTextBox)sender).Tag.ToString(), out int select);
                if (select >= temp.Length)
                {
                    select = temp.Length - 1;
                }
                // Clicking on a separator character selects only that character.
                if (temp[select] == '.' || temp[select] == '/')
                {
                    ((MaskedTextBox)sender).Select(select, 1);
                    return;
                }

                #region 元号

                // The positions match a layout with separators at 4 and 7. Year part: characters 0
                // to 3, or with bWareki, character 0 alone for position 0 and characters 2 to 3
                // for positions 1 to 3. Position 6 selects characters 5 and 6, and position 9
                // selects characters 8 and 9.
                if (select < 4)
                {
                    if (!ADX8Dlg.bWareki)
                    {
                        ((MaskedTextBox)sender).Select(0, 4);
                    }
                    else
                    {
                        if (select < 1)
                        {
                            ((MaskedTextBox)sender).Select(0, 1);
                        }
                        else
                        {
                            ((MaskedTextBox)sender).Select(2, 2);
                        }
                    }
                }
                #endregion 元号
                else if (select < 7)
                {
                    ((MaskedTextBox)sender).Select(5, 2);
                }
                else
                {
                    ((MaskedTextBox)sender).Select(8, 2);
                }
                _timer.Stop();
            }
            // A third press inside the window selects all of the text.
            if (_clicks == 3)
            {
                ((MaskedTextBox)sender).SelectAll();
                _timer.Stop();
            }
            // The timer is started again after every left press. Removing the handler before
            // adding it keeps exactly one Tick subscription no matter how many presses occur.
            if (_clicks != 2 || _clicks != 3)
            {
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick -= MaskedTextBoxTimer_Tick;
                _timer.Tick += MaskedTextBoxTimer_Tick;
            }
        }

        private void MaskedTextBoxTimer_Tick(object s, EventArgs t)
        {
            // The tick fires 500 ms after the last press. After a double click the count moves to
            // 3 instead of 0, so the next press counts as 4, matches neither branch, and only the
            // tick after that resets the count.
            _timer.Stop();
            if (_clicks == 2)
            {
                _clicks++;
            }
            else
            {
                _clicks = 0; //reset
            }
        }

        private void imText2_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only while imText2 has focus. Return then runs the same handler, OnTWNDF12.
            if (imText2.Focused && e.KeyCode == Keys.Return)
            {
                OnTWNDF12();
            }
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress also stops the KeyPress event, so Return never reaches the box as
            // typed input.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
        }

        #endregion 日付のフィルインを行う

        #region 入力エリアの起動用キー制御

        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // Each record takes two grid rows: the row height is doubled and the selection is
            // handled as a SelectedRows[0]/[1] pair. If Common reports 9 whole records,
            // displayableRows is 8 and a jump moves 16 grid rows. From row 20, PageDown then
            // targets min(RowCount-1, 36).
            var displayableRows = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height * 2) - 1;
            // The handler needs at least one selected row when a key arrives.
            var selectedRowIndex = grdTWND.SelectedRows[0].Index;
            // Both targets are clamped to the grid, so a jump near either end stops at the first
            // or last row.
            var forwardRow = Math.Min(grdTWND.RowCount - 1, selectedRowIndex + (displayableRows * 2));
            var backwardRow = Math.Max(0, selectedRowIndex - (displayableRows * 2));

            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    // bUpDownPage is true only while the selection and scroll position are being
                    // changed. nJumpGrdRowIdx is set to the target before SetSelectedRow runs.
                    bUpDownPage = true;
                    this.nJumpGrdRowIdx = backwardRow;
                    grdTWND.ClearSelection();
                    SetSelectedRow(backwardRow);
                    // If either row of the selected pair is not fully visible, the grid scrolls so
                    // the smaller index of the two becomes the first displayed row. The two
                    // indexes are compared because the order of SelectedRows is not taken as top
                    // first.
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) ||
                        !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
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

                    // The current cell comes from nGrdRowIdx, not from the target row, and is set
                    // after bUpDownPage has been cleared.
                    grdTWND.CurrentCell = grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                    // Suppressing the key stops the grid from also applying its own paging after
                    // this jump.
                    e.SuppressKeyPress = true;
                    break;

                case Keys.PageDown:
                    bUpDownPage = true;
                    this.nJumpGrdRowIdx = forwardRow;
                    grdTWND.ClearSelection();
                    SetSelectedRow(forwardRow);
                    if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) ||
                        !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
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

                    grdTWND.CurrentCell = grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                    e.SuppressKeyPress = true;
                    break;

                // Up and Down jump a page only with Ctrl held. Plain arrow keys are not suppressed
                // and reach the grid's normal row movement.
                case Keys.Up:
                    if (e.Control)
                    {
                        bUpDownPage = true;
                        this.nJumpGrdRowIdx = backwardRow;
                        grdTWND.ClearSelection();
                        SetSelectedRow(backwardRow);
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) ||
                            !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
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

                        grdTWND.CurrentCell = grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                        e.SuppressKeyPress = true;
                    }
                    break;

                case Keys.Down:
                    if (e.Control)
                    {
                        bUpDownPage = true;
                        this.nJumpGrdRowIdx = forwardRow;
                        grdTWND.ClearSelection();
                        SetSelectedRow(forwardRow);
                        if (!Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) ||
                            !Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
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

                        grdTWND.CurrentCell = grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }

        #endregion 入力エリアの起動用キー制御

        #region WndProcイベント

        /// <summary>
        /// サブテキストボックス外のクリックで元のコントロールにフォーカスを戻す
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Reacts to left-button presses in the client area, on the window frame, or on child
            // controls reported through WM_PARENTNOTIFY.
            if ((m.Msg == WM_LBUTTONDOWN) || (m.Msg == WM_NCLBUTTONDOWN) ||
                ((m.Msg == WM_PARENTNOTIFY) && ((int)m.WParam == WM_LBUTTONDOWN)))
            {
                // The cursor is converted to the sub text box's client coordinates, so presses
                // inside that box are ignored.
                if (!(txtMaxByteLengthSubTextBox.ClientRectangle.Contains
                    (txtMaxByteLengthSubTextBox.PointToClient(System.Windows.Forms.Cursor.Position))))
                {
                    if (this.txtMaxByteLengthSubTextBox.Focused)
                    {
                        // Controls.Find searches all nested children and index 0 takes the first
                        // match. strLastFocusControl must name an existing MaxByteLengthTextBox
                        // for the focus call and the cast to work.
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectAll();
                    }
                }
            }
            // base.WndProc always runs, so the press is still handled normally after focus has
            // moved.
            base.WndProc(ref m);
        }

        #endregion WndProcイベント

        #region ProcessCmdKey

        /// <summary>
        /// サブテキストボックスでのキー押下
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys are intercepted only while the sub text box has focus. In every other case, key
            // handling is unchanged.
            if (this.txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    //BackのキーコードはLButton|Back|Shift
                    case Keys.Back | Keys.LButton | Keys.Shift:
                        // Back and Tab move focus back and still pass the key to base. Escape and
                        // Return instead return true, which consumes the key.
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);

                    case Keys.Tab:
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);

                    case Keys.Escape:
                    case Keys.Shift | Keys.ShiftKey | Keys.RButton | Keys.Back | Keys.LButton:
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        // After Escape, the target box gets its caret at the start if
                        // bMaxByteLengthTextBoxIsChange is set, and has all its text selected
                        // otherwise.
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            ((MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectionStart = 0;
                        }
                        else
                        {
                            ((MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectAll();
                        }
                        return true;

                    case Keys.Return:
                        // Focus goes to strLastFocusControl, but the caret is set in the box named
                        // by strFocusBeforeLastFocusControl. It is placed at the sub box's current
                        // SelectionStart with zero length.
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)this.Controls.Find(this.strFocusBeforeLastFocusControl, true)[0]).Select(this.txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        return true;

                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion ProcessCmdKey

        #region 割符区分コンボボックス

        private void cbxDropDown(object sender, EventArgs e)
        {
            ((ComboBox)sender).Focus();
            // Opening the list also focuses the combo box, and bDropdown records that the list was
            // dropped down.
            bDropdown = true;
        }

        /// <summary>
        /// 右クリックメニュー
        /// 入力エリア：再編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Letter keys act as menu mnemonics. If the key's item is disabled, the menu closes
            // instead of staying open.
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

                default:
                    break;
            }
        }

        /// <summary>
        /// 右クリックメニュー
        /// Gridエリア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtGridRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Same rule for the grid menu. B, F, G, H, N, O, Q, U and any key not listed leave the
            // menu open.
            switch (e.KeyCode)
            {
                case Keys.A:
                    if (!mnu_ADD.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.B:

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

                case Keys.F:

                    break;

                case Keys.G:

                    break;

                case Keys.H:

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

                case Keys.N:

                    break;

                case Keys.O:

                    break;

                case Keys.P:
                    if (!mnu_PRINT.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.Q:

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

                case Keys.T:
                    if (!mnu_MINITOTAL.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.U:

                    break;

                case Keys.V:
                    if (!mnu_SET.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// 最大化サイズを表示中の画面の作業領域に合わせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_Move(object sender, EventArgs e)
        {
            // Screen.FromHandle picks the screen that holds most of the form. After each move, a
            // maximized window therefore fits that screen's working area, which leaves out the
            // taskbar.
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        #endregion 割符区分コンボボックス

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the disposing path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // 破棄で消える行を選択し直さない（Mono は選択中のまま消えた行で例外になる）
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // base.Dispose runs last, after the SelectionChanged handler has been removed.
            base.Dispose(disposing);
        }
    }
}
