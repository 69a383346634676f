/*
 * Event handlers for the F08TWND form, which edits a list of F08T records held in lstData and
 * shown in grdTWND with two grid rows per record and one extra blank pair of rows at the end. Grid
 * row indexes map to record indexes by halving, and the function-key buttons use that mapping to
 * view, append, delete, copy, move, insert, check, sort and reload records. Changes go to storage
 * through F08T_BLL, and the list is re-read from storage afterwards. The running totals
 * nTotalMoney, nTotalPrice and nTotalBook are kept in step with the list and written to their
 * labels. A wider overlay textbox opens over any MaxByteLengthTextBox whose text is too long for
 * it, and the fields strLastFocusControl and bFirstClickTextBox tie its Enter, Leave and
 * Deactivate handlers together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using static AccOpt8Main.Define.UtiwakeSho_Define;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F08TWND : Form
    {
        /// <summary>
        /// Colours any CurrencyTextBox red while its text contains a minus sign anywhere, and black
        /// otherwise, so negative amounts stand out as they are typed.
        /// </summary>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // -の場合文字を赤に変更する
            if (((CurrencyTextBox)sender).Text.Contains("-"))
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Red;
            }
            else
            {
                ((CurrencyTextBox)sender).ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// MaxByteLengthTextBox TextChanged process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            ((MaxByteLengthTextBox)sender).Text = ((MaxByteLengthTextBox)sender).Text.Replace(Environment.NewLine, string.Empty);
        }

        /// <summary>
        /// MaxByteLengthTextBox Leave process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_Leave(object sender, EventArgs e)
        {
            // Re-arms the first-entry logic in txtMaxByteLengthTextBox_Enter, so the overlay can
            // open the next time focus comes back.
            bFirstClickTextBox = true;
            ((MaxByteLengthTextBox)sender).Select(0, 0);
            // The name recorded here is what txtMaxByteLengthSubTextBox_Leave later copies into
            // strFocusBeforeLastFocusControl, and TWND_Deactivate uses it to find the box to
            // refocus. So this must stay the original box's name while the overlay is open.
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
        }

        /// <summary>
        /// sub MaxByteLengthTextBox Leave process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthSubTextBox_Leave(object sender, EventArgs e)
        {
            // Closing the overlay undoes the InputMaskMode set in CreateMaxByteLengthTextBox.
            SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
            // LastFocusControlの処理を行う
            strFocusBeforeLastFocusControl = strLastFocusControl;
            // Recording the overlay's own name is what stops txtMaxByteLengthTextBox_Enter from
            // opening the overlay again when focus returns to the original box.
            // Controls.Find(...)[0] below requires that a control with the saved name exists, or
            // it throws.
            strLastFocusControl = ((MaxByteLengthTextBox)sender).Name;
            // 文字の表示変更を行う
            if (!(this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Text.Equals(txtMaxByteLengthSubTextBox.Text))
            {
                (this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Text = txtMaxByteLengthSubTextBox.Text;
                // Raised only when the overlay text actually differs from the original box, so an
                // unchanged visit does not count as an edit.
                bMaxByteLengthTextBoxIsChange = true;
            }
            // The caret and selection are captured before the overlay is hidden, so they can be
            // put back on the original box.
            int nStart = txtMaxByteLengthSubTextBox.SelectionStart;
            int nLength = txtMaxByteLengthSubTextBox.SelectionLength;

            // Deferred with BeginInvoke so the selection is applied after the current focus change
            // finishes. Selecting while Leave is still running could be overridden by the control
            // that is receiving focus.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(nStart, nLength);
            }));

            // Hiding both the panel and the textbox ends the overlay session. bFirstClickTextBox
            // is reset so a later first entry into some box can open the overlay again.
            bFirstClickTextBox = true;
            paneMaxLengthSubTextBox.Visible = false;
            txtMaxByteLengthSubTextBox.Visible = false;
        }

        /// <summary>
        /// MaxByteLengthTextBox Enter process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_Enter(object sender, EventArgs e)
        {
            // Runs only on the first entry since the last Leave, and not when focus comes back
            // from the overlay itself. Without the second condition, leaving the overlay would
            // reopen it immediately on the box it had just updated.
            if (bFirstClickTextBox && strLastFocusControl != "txtMaxByteLengthSubTextBox")
            {
                // Remembers where focus was before this box, in the same field that
                // txtMaxByteLengthSubTextBox_Leave later reads.
                strFocusBeforeLastFocusControl = strLastFocusControl;
                // The first call decides, from the text width, whether an overlay is needed. It
                // leaves txtMaxByteLengthSubTextBox visible only when the text is wider than the
                // box.
                CreateMaxByteLengthTextBox(sender);
                if (txtMaxByteLengthSubTextBox.Visible)
                {
                    // The overlay takes the original box's TabIndex so that tabbing out of it
                    // continues from the original box's place in the tab order.
                    txtMaxByteLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    paneMaxLengthSubTextBox.TabIndex = ((MaxByteLengthTextBox)sender).TabIndex;
                    // Lays out and fills the overlay again after the TabIndex change, using the
                    // same sender.
                    CreateMaxByteLengthTextBox(sender);
                    // Focus and select-all are posted with BeginInvoke so they run after the Enter
                    // event has finished. Focusing another control directly inside Enter can be
                    // undone by the ongoing focus change.
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        txtMaxByteLengthSubTextBox.Focus();
                        txtMaxByteLengthSubTextBox.SelectAll();
                    }));
                }
                else
                {
                    // When no overlay is needed, the original box gets the same deferred focus and
                    // select-all instead.
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        ((MaxByteLengthTextBox)sender).Focus();
                        ((MaxByteLengthTextBox)sender).SelectAll();
                    }));
                }
                // Cleared so that further Enter events on this box do nothing until the next Leave
                // resets the flag.
                bFirstClickTextBox = false;
            }
        }

        /// <summary>
        /// MaxByteLengthTextBox MouseUp process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaxByteLengthTextBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Implements triple-click select-all. Each mouse-up restarts a 500 ms window, and the
            // count is cleared when the timer ticks without another click. For example, three
            // clicks each within 500 ms of the previous one select all the text; a pause longer
            // than 500 ms starts the count again from zero.
            _timer.Stop();
            _clicks++; //increment the button click
            if (_clicks == 3)  //if it is being clicked the 3rd time
            {
                ((MaxByteLengthTextBox)sender).SelectAll();
                // Reset after the third click, so a fourth click starts a new count rather than
                // selecting again.
                _clicks = 0;
            }
            if (_clicks < 3)
            {
                // The window is restarted on every click below three, so the timeout is measured
                // from the latest click, not from the first.
                _timer.Interval = 500;
                _timer.Start();
                _timer.Tick += (s, t) =>
                {
                    _timer.Stop();
                    _clicks = 0;
                };
            }
        }

        /// <summary>
        /// CreateMaxByteLengthTextBox method
        /// </summary>
        /// <param name="sender"></param>
        private void CreateMaxByteLengthTextBox(object sender)
        {
            // Shows an enlarged overlay editor when the sender's rendered text is wider than the
            // box, and otherwise hides and clears it. Both txtMaxByteLengthTextBox_Enter and its
            // own internal re-layout call this.
            float nWidthText = 0;
            float nWidthBox = 0;
            int nLeftRemain = 0;
            nWidthText = Common.TextWidth(((MaxByteLengthTextBox)sender).Text, ((MaxByteLengthTextBox)sender).Font);
            nWidthBox = ((MaxByteLengthTextBox)sender).Width;
            // The absolute difference between text width and box width; it is used only in the
            // wider-than-box branch.
            nLeftRemain = (int)Math.Abs(nWidthText - nWidthBox);
            if (nWidthText > nWidthBox)
            {
                // The function bar is masked while the overlay is open.
                // txtMaxByteLengthSubTextBox_Leave unmasks it.
                SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                // Shifts the panel left by the overflow plus a quarter of the text width, and
                // makes it 1.25 times the text width. For example, text 200 px wide in a 120 px
                // box gives nLeftRemain 80, so Left is box.Left − 80 − 50 + 2 = box.Left − 128 and
                // Width is 250.
                paneMaxLengthSubTextBox.Left = ((MaxByteLengthTextBox)sender).Left - nLeftRemain - (int)(nWidthText * 0.25) + 2;
                paneMaxLengthSubTextBox.Width = (int)(nWidthText * 1.25);
                // The panel is twice the box height; the overlay textbox is centred vertically
                // inside it further down.
                paneMaxLengthSubTextBox.Height = ((MaxByteLengthTextBox)sender).Height * 2;
                // If a panel placed below the box would pass the bottom of the primary screen's
                // working area, the panel goes above the box instead. The test uses screen
                // coordinates; the Top values set below use the parent's Top plus the box's Top.
                if (((MaxByteLengthTextBox)sender).PointToScreen(Point.Empty).Y + ((MaxByteLengthTextBox)sender).Height + 4 + paneMaxLengthSubTextBox.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    // The upward position is offset by the font size plus 4 px, not by the panel
                    // height.
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top - (int)(((MaxByteLengthTextBox)sender).Font.Size) - 4;
                }
                else
                {
                    // Default placement is 4 px below the bottom edge of the box.
                    paneMaxLengthSubTextBox.Top = ((MaxByteLengthTextBox)sender).Parent.Top + ((MaxByteLengthTextBox)sender).Top + ((MaxByteLengthTextBox)sender).Height + 4;
                }
                // Clamps the panel to the left edge, because the left shift above can push it past
                // the edge for boxes near the left side.
                if (paneMaxLengthSubTextBox.Left < 0)
                {
                    paneMaxLengthSubTextBox.Left = 0;
                }
                // The textbox sits 4 px inside the panel and is 7 px narrower than it, so a margin
                // of the panel shows around it.
                txtMaxByteLengthSubTextBox.Left = paneMaxLengthSubTextBox.Left + 4;
                txtMaxByteLengthSubTextBox.Top = paneMaxLengthSubTextBox.Top + ((paneMaxLengthSubTextBox.Height - txtMaxByteLengthSubTextBox.Height) / 2);
                txtMaxByteLengthSubTextBox.Width = paneMaxLengthSubTextBox.Width - 7;
                // Copying MaxByteLength keeps the same byte limit on the overlay, so it cannot
                // accept text that the original box would reject.
                txtMaxByteLengthSubTextBox.MaxByteLength = ((MaxByteLengthTextBox)sender).MaxByteLength;
                txtMaxByteLengthSubTextBox.Font = ((MaxByteLengthTextBox)sender).Font;
                txtMaxByteLengthSubTextBox.Text = ((MaxByteLengthTextBox)sender).Text;
                // The height is set after the vertical centring above, so the centring uses the
                // previous height.
                txtMaxByteLengthSubTextBox.Height = (int)(((MaxByteLengthTextBox)sender).Height * 1.25);
                // Starts each overlay session as unchanged. txtMaxByteLengthSubTextBox_Leave sets
                // the flag only when the text differs.
                bMaxByteLengthTextBoxIsChange = false;
                paneMaxLengthSubTextBox.Visible = true;
                txtMaxByteLengthSubTextBox.Visible = true;
                // Brought to the front so it draws over the grid and the other input controls.
                txtMaxByteLengthSubTextBox.BringToFront();
            }
            else
            {
                // When the text fits, any leftover overlay text is cleared and the overlay stays
                // hidden.
                txtMaxByteLengthSubTextBox.ResetText();
                paneMaxLengthSubTextBox.Visible = false;
                txtMaxByteLengthSubTextBox.Visible = false;
            }
        }

        /// <summary>
        /// TWND Deactivate process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_Deactivate(object sender, EventArgs e)
        {
            // If the window loses activation while the overlay has focus, focus goes back to the
            // control named in strLastFocusControl, which is the original box at that point, and
            // its text is selected. Find(...)[0] and the cast require that this control exists and
            // is a MaxByteLengthTextBox.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                (this.Controls.Find(strLastFocusControl, true)[0]).Focus();
                ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }
        }

        /// <summary>
        /// Control Combo GotFocus process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_GotFocus(object sender, EventArgs e)
        {
            // F2 (item edit) is off while a combo box has focus. pnInputFrame_MouseClick copies
            // this state to the first context-menu item.
            btnF2Input.Enabled = false;
        }

        /// <summary>
        /// Control Checkbox GotFocus process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cbx_GotFocus(object sender, EventArgs e)
        {
            // F2 is available again while a checkbox has focus.
            btnF2Input.Enabled = true;
        }

        /// <summary>
        /// Control Textbox KeyDown process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress stops the Return key from reaching the textbox, so it adds no
            // newline and produces no beep.
            if (e.KeyCode == Keys.Return)
            {
                // Only Return is suppressed; every other key passes through unchanged.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// 取引年月日サブパネル Datetime画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Picking a date in the calendar writes it straight into the field that opened the
            // calendar.
            SetDateTime();
        }

        /// <summary>
        /// 日付画面処理
        /// </summary>
        private void SetDateTime()
        {
            // Removes "/" from the short date string, leaving digits only. This relies on the
            // current culture using "/" as the date separator; another separator would stay in the
            // string.
            string strTemp = monthCalendar.SelectionEnd.ToShortDateString().Replace("/",string.Empty);
            // strLastFocusControl decides which of the two date fields receives the value. If it
            // names neither of them, the value is dropped but the calendar still closes.
            if (strLastFocusControl == imMask0.Name)
            {
                imMask0.Text = Common.ConvertToDateTime(strTemp, Common.EDateType.EDateTypeSura, "/");
                imMask0.Focus();
            }
            if (strLastFocusControl == imMask1.Name)
            {
                imMask1.Text = Common.ConvertToDateTime(strTemp, Common.EDateType.EDateTypeSura, "/");
                imMask1.Focus();
            }
            // Closes the calendar panel. bTextChange is cleared because this change came from the
            // calendar, not from typing.
            pnMonthCalendar.Visible = false;
            bTextChange = false;
        }

        /// <summary>
        /// 取引年月日サブパネル Lost Focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monthCalendar_LostFocus(object sender, EventArgs e)
        {
            // The calendar panel closes as soon as it loses focus, whether or not a date was
            // picked.
            pnMonthCalendar.Visible = false;
        }

        /// <summary>
        /// TWND_TotalMoney TextChanged process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TotalMoney_TextChanged(object sender, EventArgs e)
        {
            // Skipping the mask string is needed because setting Text below raises TextChanged
            // again, and Convert.ToDecimal would throw on asterisks.
            if (!((Label)sender).Text.Equals("***************"))
            {
                // The value is reformatted with group separators only to measure it. For example,
                // 1000000000000 becomes "1,000,000,000,000", which is 17 characters, more than 15,
                // so the label is replaced with 15 asterisks. The longest value that still shows
                // is 999,999,999,999.
                string strTotal = string.Format("{0:N0}", Convert.ToDecimal(((Label)sender).Text));
                if (strTotal.Length > 15)
                {
                    ((Label)sender).Text = "***************";
                }
            }
        }

        /// <summary>
        /// Frame Input MouseClick process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnInputFrame_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right click opens the menu. The "item edit" entry is enabled exactly when
            // btnF2Input is enabled, so the menu never offers an edit that F2 would refuse.
            if (e.Button == MouseButtons.Right)
            {
                if (!btnF2Input.Enabled)
                {
                    cntxtInputRightMenu.Items[0].Enabled = false;
                }
                else
                {
                    cntxtInputRightMenu.Items[0].Enabled = true;
                }
                // The menu is placed at the click coordinates, taken relative to grdInputControls.
                cntxtInputRightMenu.Show(grdInputControls, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// マウス右クリック 項目編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_CbxEdit_Click(object sender, EventArgs e)
        {
            // The menu entry runs the same routine as the F2 key in input mode.
            OnTWNDF2();
        }

        /// <summary>
        /// Mnu_Cancel_Click event process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_Cancel_Click(object sender, EventArgs e)
        {
            // The flag must be set before PerformClick, because PerformClick runs the F11 input
            // handler synchronously, and that handler can then tell the request came from this
            // menu.
            bEscFrameInput = true;
            // Reuses the input-mode F11 button's handler rather than repeating its logic.
            btnF11Input.PerformClick();
        }
        /// <summary>
        /// Mnu_End_Click event process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mnu_End_Click(object sender, EventArgs e)
        {
            // Reuses the input-mode F12 button's handler.
            btnF12Input.PerformClick();
        }

        #region [F1] 操作説明
        /// <summary>
        /// btnF1Disp_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF1Disp_Click(object sender, EventArgs e)
        {
            // When the input frame is hidden, focus goes to the grid before the help file opens.
            if (!pnInputFrame.Visible)
            {
                grdTWND.Focus();
            }

            // The help page path is relative and is resolved by Common.LoadHelpFile.
            Common.LoadHelpFile(this, "N\\N010-8Dlg.htm"); 
        }
        #endregion

        #region [F2] 照会
        /// <summary>
        /// btnF2Disp_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF2Disp_Click(object sender, EventArgs e)
        {
            // 今のカレント行位置 の値をBEFOREカレント行インデックスへ代入
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;
            // 並び替え状況確認を行う。
            SortResetCheck();
            // Remembers which function button started input mode, for use when input mode ends.
            strLastFocusButton = btnF2Disp.Name;
            // Each record takes two grid rows, so the record index is the row index halved. For
            // example, grid rows 4 and 5 both map to lstData[2].
            int nIdx = grdTWND.CurrentRow.Index / 2;
            SetCurRowInputData(nIdx);
            // Switches the panels and function bars to input mode. The grid is disabled so it
            // cannot change the current row while a record is being edited.
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp
                , pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            grdTWND.Enabled = false;
            // Resizes the input controls after the mode switch, once the frame is visible at its
            // final size.
            InputControls_SizeChange();

            // 一時ハイライト表示関数
            ShowFocusedRows(nBeforeCurrentRowIndex);

        }
        #endregion

        #region [F3] 先頭行
        /// <summary>
        /// btnF3Disp_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF3Disp_Click(object sender, EventArgs e)
        {
            // 並び替え状況確認を行う。
            SortResetCheck();
            // Recorded so that input mode knows it was started as an append.
            strLastFocusButton = btnF3Disp.Name;
            // The last two grid rows are the blank pair after the data, so Rows.Count − 2 is the
            // first row of the new-record slot. For example, with 3 records there are 8 rows, so
            // row 6 is chosen, and 6 / 2 = 3 equals lstData.Count.
            nGrdRowIdx = grdTWND.Rows.Count - 2;
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND.ClearSelection();
            // Called directly after ClearSelection so the usual selection handling runs for the
            // new current cell.
            grdTWND_SelectionChanged(grdTWND, e);
            grdTWND.Enabled = false;
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp
                , pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            // Clears the input fields before CreateInputControl builds the controls for a blank
            // record.
            InitInputData();
            SetInputControlTitleFromGridSize();

            CreateInputControl();
            // 今のカレント行位置 の値をBEFOREカレント行インデックスへ代入
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;

            // 一時ハイライト表示関数
            ShowFocusedRows(nBeforeCurrentRowIndex);
        }
        #endregion

        #region [F4] 行削除
        /// <summary>
        /// btnF4Disp_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF4Disp_Click(object sender, EventArgs e)
        {
            // 並び替え状況確認を行う。
            SortResetCheck();

            // 処理名の保存
            strLastFocusButton = btnF4Disp.Name;
            // Row index halved gives the record index; the row's position within the pair does not
            // matter.
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nIdx = nGrdRowIdx / 2;
            // 削除対象がない(削除ボタンが押せない状態)
            if (nIdx == lstData.Count)
            {
                // When the current row is in the trailing blank pair, nIdx equals lstData.Count
                // and there is nothing to delete.
                return;
            }
            // 削除する
            grdTWND.Focus();
            // All function keys are masked while the confirmation is open. No is the default
            // button, so pressing Enter does not delete.
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);
            DialogResult dgResult = MessageBox.Show(this, "選択行を削除しますか？",
                ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question
                , MessageBoxDefaultButton.Button2);
            if (dgResult == DialogResult.Yes)
            {
                // The totals below read lstData[nIdx] before RemoveAt, so that order must be kept
                // or the wrong record's amounts would be subtracted.
                DeleteGridData(nIdx);
                nTotalMoney -= lstData[nIdx].F08T_Money;
                lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
                nTotalPrice -= lstData[nIdx].F08T_Price;
                lblTotalPrice.Text = string.Format("{0:N0}", nTotalPrice);
                nTotalBook -= lstData[nIdx].F08T_Book;
                lblTotalBook.Text = string.Format("{0:N0}", nTotalBook);
                lstData.RemoveAt(nIdx);
                Common.SetGridBackground(grdTWND, 2);
                // If the current row now lies at or past the end of the shortened list, and not in
                // the first pair, the cursor is moved back. For example, with 2 records left and
                // the current row at 4 or 5, both cases land on row 3, the second row of the last
                // record.
                if (grdTWND.CurrentRow.Index / 2 >= lstData.Count && grdTWND.CurrentRow.Index / 2 != 0)
                {
                    if (grdTWND.CurrentRow.Index % 2 == 0)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                    }
                    else
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index - 2;
                    }
                }
            }

            // With no records left, the cursor goes to row 0, the blank pair.
            if (lstData.Count == 0)
            {
                nGrdRowIdx = 0;
            }

            // Runs on every path, including No, so the selection handling refreshes the
            // function-bar state for the current row.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            grdTWND_SelectionChanged(grdTWND, null);
        }
        #endregion

        #region [F5] 貼付(行)
        /// <summary>
        /// btnF5Disp_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Disp_Click(object sender, EventArgs e)
        {
            // 並び替え状況確認を行う。
            SortResetCheck();
            // The button text holds the mode. "貼り付け" means a row has already been picked and this
            // click pastes it; any other text means this click picks the row to copy.
            switch (btnF5Disp.Text)
            {
                case "貼り付け":
                    //ダイアログ(挿入位置)表示
                    N014Dlg dlgN014 = new N014Dlg();
                    // N014Dlg's nDialogResult selects the position: before or after the current
                    // record. Any other result pastes nothing, but the mode is still reset below.
                    dlgN014.ShowDialog();
                    //特定の一行のみの貼り付け、移動を無効にして、グリット表示を元に戻す
                    bCopyOrMove = false;
                    //弾かれているメッセージの再表示をさせないよう、タイマ終了
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    // 前行または次行が選ばれたとき
                    if (dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        // The target record is the one under the current row when paste is
                        // pressed, not the copied row.
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int nIdx = nGrdRowIdx / 2;
                        //貼付処理
                        GridPasteDataOfCopyRow(objCopyOrMoveData, nIdx, dlgN014.nDialogResult);
                        // A line number of 0 is handled by renumbering everything. All F08T rows
                        // for the current keys are deleted, then every record is re-inserted with
                        // line numbers 100, 200, 300 and so on. lstTemp refers to the same list as
                        // lstData, so the renumbering is written into lstData's records.
                        if (objCopyOrMoveData.F08T_LineNo == 0)
                        {
                            List<F08T> lstTemp = lstData;
                            F08T_BLL.DeleteData("F08T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            for (int index = 0; index < lstTemp.Count; index++)
                            {
                                lstTemp[index].F08T_LineNo = (index + 1) * 100;
                                F08T_BLL.InsertData(lstTemp[index]);
                            }

                            // The reload source depends on nUtiwakeID: GetData is used when it is
                            // 8 and GetDataByTableName otherwise. This pattern repeats wherever
                            // the list is refreshed.
                            if (ADX8Dlg.nUtiwakeID != 8)
                            {
                                lstData = F08T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F08T");
                            }
                            else
                            {
                                lstData = F08T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                        else
                        {
                            // With a non-zero line number, only the pasted record is inserted and
                            // the others keep their numbers.
                            F08T_BLL.InsertData(objCopyOrMoveData);
                            if (ADX8Dlg.nUtiwakeID != 8)
                            {
                                lstData = F08T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F08T");
                            }
                            else
                            {
                                lstData = F08T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                            }
                        }
                    }
                    // Unmasks the copy-mode function bar and re-stripes the grid in pairs of two
                    // rows.
                    SetMaskFunctionBar(FuncBarMaskMode.CopyUnMaskMode);
                    Common.SetGridBackground(grdTWND, 2);
                    // lstData is re-read from storage after the paste dialog whatever its result,
                    // so the in-memory list matches storage.
                    if (ADX8Dlg.nUtiwakeID != 8)
                    {
                        lstData = F08T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F08T");
                    }
                    else
                    {
                        lstData = F08T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                    }
                    break;
                default:
                    //貼り付けまたは移動ボタン以外
                    SetMaskFunctionBar(FuncBarMaskMode.CopyMaskMode);
                    // Picking a row: the mask switches the bar into paste mode, and the record
                    // itself, not a copy of it, is held in objCopyOrMoveData. The current row must
                    // belong to a record, because lstData[nCopyOrMoveRow] throws for the blank
                    // pair.
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx / 2;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                   

                    break;
            }

            grdTWND.Focus();
        }
        #endregion

        #region [F6] 移動(行)
        /// <summary>
        /// btnF6Disp_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF6Disp_Click(object sender, EventArgs e)
        {
            // 並び替え状況確認を行う。
            SortResetCheck();
            // Clears the active control when the F6 button itself has focus, before the dialog
            // opens.
            if (btnF6Disp.Focused)
            {
                this.ActiveControl = null;
            }

            // Same two-click protocol as F5. The first click picks the record, and the click with
            // text "貼り付け" moves it to the chosen position.
            switch (btnF6Disp.Text)
            {   
                case "貼り付け":    //移動モードのとき
                    //ダイアログ(挿入位置)表示
                    N014Dlg dlgN014 = new N014Dlg();
                    dlgN014.ShowDialog();
                    //特定の一行のみの貼り付け、移動を無効にして、グリット表示を元に戻す
                    bCopyOrMove = false;
                    //弾かれているメッセージの再表示をさせないよう、タイマ終了
                    Dotimer.Stop();
                    Dotimer.Enabled = false;
                    // 前行または次行が選ばれたとき
                    if (dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE || dlgN014.nDialogResult == (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT)
                    {
                        nGrdRowIdx = grdTWND.CurrentRow.Index;
                        int nIdx = nGrdRowIdx / 2;
                        // Moving a record onto its own position does nothing. Otherwise the record
                        // leaves the totals, storage, grid and list before it is pasted at the new
                        // place.
                        if (nIdx != nCopyOrMoveRow)
                        {
                            // The moved record's amounts are subtracted here; the paste routine is
                            // left to account for them at the destination.
                            nTotalMoney -= objCopyOrMoveData.F08T_Money;
                            nTotalPrice -= objCopyOrMoveData.F08T_Price;
                            nTotalBook -= objCopyOrMoveData.F08T_Book;

                            // The stored row is deleted by its old line number before any
                            // renumbering, so the delete must run before GridPasteDataOfMoveRow
                            // changes F08T_LineNo.
                            F08T_BLL.DeleteByLineNo(objCopyOrMoveData.F08T_KDAT_No, objCopyOrMoveData.F08T_KUIT_UtiwakeID, objCopyOrMoveData.F08T_LineNo);
                            DeleteGridData(nCopyOrMoveRow);
                            lstData.RemoveAt(nCopyOrMoveRow);
                            // nIdx was computed before RemoveAt. Taking the source row out above
                            // the target therefore shifts the target's list index by one, and
                            // GridPasteDataOfMoveRow receives the index from before the removal.
                            GridPasteDataOfMoveRow(objCopyOrMoveData, nIdx, dlgN014.nDialogResult);

                            // As in F5, a line number of 0 triggers a full renumber of 100, 200,
                            // and so on, a re-insert and a reload. Here the grid is also redrawn
                            // with DataToView.
                            if (objCopyOrMoveData.F08T_LineNo == 0)
                            {
                                List<F08T> lstTemp = lstData;
                                F08T_BLL.DeleteData("F08T", ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                for (int index = 0; index < lstTemp.Count; index++)
                                {
                                    lstTemp[index].F08T_LineNo = (index + 1) * 100;
                                    F08T_BLL.InsertData(lstTemp[index]);
                                }

                                if (ADX8Dlg.nUtiwakeID != 8)
                                {
                                    lstData = F08T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F08T");
                                }
                                else
                                {
                                    lstData = F08T_BLL.GetData(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID);
                                }
                                DataToView();
                            }
                            else
                            {
                                // Otherwise only the moved record is inserted under its new line
                                // number.
                                F08T_BLL.InsertData(objCopyOrMoveData);
                            }
                            // RecordSeqUpdate runs for every real move, whether or not a renumber
                            // took place.
                            RecordSeqUpdate();
                        }
                    }
                    SetMaskFunctionBar(FuncBarMaskMode.MoveUnMaskMode);
                    Common.SetGridBackground(grdTWND, 2);
                    break;

                default:
                    //移動、貼付マスク以外
                    SetMaskFunctionBar(FuncBarMaskMode.MoveMaskMode);
                    // Picking a row to move: the mask switches the bar to move mode and the picked
                    // record is held by reference. The current row must belong to a record.
                    bCopyOrMove = true;
                    nGrdRowIdx = grdTWND.CurrentRow.Index;
                    nCopyOrMoveRow = nGrdRowIdx / 2;
                    objCopyOrMoveData = lstData[nCopyOrMoveRow];
                    break;
            }
            grdTWND.Focus();
        }
        #endregion

        #region [F7] 差込(行)
        /// <summary>
        /// btnF7Disp_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF7Disp_Click(object sender, EventArgs e)
        {
            // 並び替え状況確認を行う。
            SortResetCheck();
            strLastFocusButton = btnF7Disp.Name;
            nGrdRowIdx = grdTWND.CurrentRow.Index;
            int nIdx = nGrdRowIdx / 2;
            grdTWND.Focus();
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);
            N014Dlg dlg = new N014Dlg();
            dlg.ShowDialog();

            // The chosen position is kept in nNewPosIdx for the input mode that follows.
            nNewPosIdx = dlg.nDialogResult;
            switch (dlg.nDialogResult)
            {
                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_BEFORE:      // 前行
                    // Before: the new record takes the current index and the grid cursor stays on
                    // the same row.
                    InsertGridNewRow(nIdx);
                    break;

                case (int)Common.NEW_POS_SELECT.NEW_ROW_POS_NEXT:     // 次行
                    // After: the new record goes in at the next index, and the cursor moves down
                    // one pair. For example, row 4 (record 2) becomes row 6 (record 3).
                    InsertGridNewRow(nIdx + 1);
                    nGrdRowIdx += 2;
                    break;

                default:    // それ以外
                    // A cancelled dialog restores the function bar and leaves without entering
                    // input mode.
                    SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
                    return;
            }
            // Points the grid at the inserted record's first row before switching to input mode.
            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];
            Common.SetGridBackground(grdTWND, 2);
            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp
               , pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
            grdTWND.ClearSelection();
            grdTWND_SelectionChanged(grdTWND, e);
            // Builds the input controls, then clears them; this order is the reverse of the one
            // used by F3.
            CreateInputControl();
            InitInputData();
            // 今のカレント行位置 の値をBEFOREカレント行インデックスへ代入
            nBeforeCurrentRowIndex = grdTWND.CurrentRow.Index;

            // 一時ハイライト表示関数
            ShowFocusedRows(nBeforeCurrentRowIndex);

        }

        /// <summary>
        /// btnF7Disp_Leave方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF7Disp_Leave(object sender, EventArgs e)
        {
            // Keeps F7 as the last function button whenever focus leaves it.
            strLastFocusButton = btnF7Disp.Name;
        }
        #endregion

        #region [F8] 入力点検
        /// <summary>
        /// btnF8Disp_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF8Disp_Click(object sender, EventArgs e)
        {
            // 並び替え状況確認を行う。
            SortResetCheck();
            grdTWND.Focus();
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);

            N060Dlg n060Dlg = new N060Dlg();
            // The check dialog receives the current in-memory list, so it checks unsaved order and
            // content exactly as shown.
            n060Dlg.opt8Prt.SetF08TData(lstData);
            n060Dlg.ShowDialog();

            // After any modal dialog the full bar is unmasked, then narrowed again. It uses
            // NullDataMaskMode when there are no records, and SelectMaskMode when the cursor is in
            // the blank pair, meaning a row index of at least Count × 2. For example, with 3
            // records, rows 6 and 7 are blank.
            SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(FuncBarMaskMode.NullDataMaskMode);
            }
            else if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
            }
        }
        #endregion

        #region [F9] 個人娯楽費
        /// <summary>
        /// btnF9Disp_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF9Disp_Click(object sender, EventArgs e)
        {
            // 並び替え状況確認を行う。
            SortResetCheck();
            grdTWND.Focus();
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);

            N050Dlg n050Dlg = new N050Dlg();
            n050Dlg.ShowDialog();

            SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
            // The same narrowing is applied after the N050Dlg dialog; unlike F8, there is no
            // separate empty-list case.
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
            }
        }
        #endregion

        #region [F11] 並べ替え
        /// <summary>
        /// btnF11Disp_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF11Disp_Click(object sender, EventArgs e)
        {
            int nUtiwakeIdx = 0;
            int nKUIT_STMT_No = 0;
            bool bKUIT_MoneySort = false;
            // bSorting stays true for the whole handler. Both early returns and the normal end
            // clear it again.
            bSorting = true;
            int nRtnCode = 0;

            grdTWND.Focus();
            SetMaskFunctionBar(FuncBarMaskMode.MaskAll);

            // The button text holds the sort state: any text other than "元に戻す" means no sort is
            // active yet.
            if (btnF11Disp.Text != "元に戻す")
            {
                // nUtiwakeID is 1-based and lstKUIT is 0-based. For example, ID 3 reads
                // lstKUIT[2].
                nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
                // 見出し毎の並び替え有無を判定
                N040Dlg frm = new N040Dlg(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID);
                frm.ShowDialog();

                if (frm.dlgResult == DialogResult.OK)
                {
                    // 見出しに勘定科目以外の設定があるか判定
                    nKUIT_STMT_No = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;
                    bKUIT_MoneySort = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_MoneySort;
                    // When the heading has no statement number and no money sort set, there is
                    // nothing to sort by. The masks are restored and the handler returns without
                    // reloading.
                    if (nKUIT_STMT_No == 0 && !bKUIT_MoneySort)
                    {
                        SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
                        }
                        bSorting = false;
                        return;
                    }
                    // Reloads the sorted view, moves the cursor to the top, and switches the
                    // button into restore mode.
                    TWND_ReLoad();
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "元に戻す";
                }
            }
            else
            {
                // In restore mode, N041Dlg offers three outcomes. Yes reloads the original order.
                // Retry picks a sort again. Anything else keeps the current order and checks the
                // shared state first.
                N041Dlg frm = new N041Dlg();
                frm.ShowDialog();
                if (frm.dlgResult == DialogResult.Yes)
                {
                    // Passing nulls reruns the form's loading routine to rebuild the list and grid
                    // from storage.
                    TWND_FormLoading(null, null);
                    grdTWND.CurrentCell = grdTWND[0, 0];
                    grdTWND.FirstDisplayedScrollingRowIndex = 0;
                    btnF11Disp.Text = "並べ替え";
                }
                else if (frm.dlgResult == DialogResult.Retry)
                {
                    // Retry repeats the first-sort path, including its early return when the
                    // heading has nothing to sort by.
                    nUtiwakeIdx = ADX8Dlg.nUtiwakeID - 1;
                    N040Dlg frm1 = new N040Dlg(ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_EditID);
                    frm1.ShowDialog();

                    if (frm1.dlgResult == DialogResult.OK)
                    {
                        nKUIT_STMT_No = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_STMT_No;
                        bKUIT_MoneySort = ADX8Dlg.lstKUIT[nUtiwakeIdx].KUIT_MoneySort;
                        if (nKUIT_STMT_No == 0 && !bKUIT_MoneySort)
                        {
                            SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
                            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                            {
                                SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
                            }
                            bSorting = false;
                            return;
                        }
                        TWND_ReLoad();
                        grdTWND.CurrentCell = grdTWND[0, 0];
                        grdTWND.FirstDisplayedScrollingRowIndex = 0;
                        btnF11Disp.Text = "元に戻す";
                    }
                }
                else
                {
                    // Keeping the current order first passes the record count and nUtiwakeID to
                    // NowPackageType, then checks for competing access. A return of −2 or −5 shows
                    // its own error message, reloads and closes the form.
                    Common.NowPackageType(lstData.Count, ADX8Dlg.nUtiwakeID);
                    nRtnCode = Common.LANCompeteCheck();
                    if (nRtnCode == -2)
                    {
                        Common.ErrMessage(801, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else if (nRtnCode == -5)
                    {
                        Common.ErrMessage(814, ADX8Dlg.strPROGRNAME);
                        TWND_FormLoading(null, null);
                        Close();
                    }
                    else
                    {
                        // SortResetCheck is used to settle the current order, and the button goes
                        // back to "並べ替え".
                        SortResetCheck();   // 並び替え状況確認を行う。
                        btnF11Disp.Text = "並べ替え";
                        // If the cursor is in the blank pair, it is moved to the top, so the
                        // scroll position below is 0.
                        if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
                        {
                            nGrdRowIdx = 0;
                            grdTWND.CurrentCell = grdTWND[0, 0];
                        }
                        // Otherwise the grid scrolls to nGrdRowIdx as it stands from earlier
                        // commands.
                        grdTWND.FirstDisplayedScrollingRowIndex = nGrdRowIdx;
                    }
                }
            }
            bSorting = false;

            // The final mask rule matches F8 and F9: unmask everything, then mask selection-only
            // keys when the cursor is in the blank pair.
            SetMaskFunctionBar(FuncBarMaskMode.UnMaskAllMode);
            if (grdTWND.CurrentRow.Index >= lstData.Count * 2)
            {
                SetMaskFunctionBar(FuncBarMaskMode.SelectMaskMode);
            }
        }
        #endregion

        #region [F12] 終了
        /// <summary>
        /// btnF12Disp_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF12Disp_Click(object sender, EventArgs e)
        {
            // Closing runs the form's closing handlers.
            Close();
        }
        #endregion

        #region [Shift+F5] 戻る
        /// <summary>
        /// btnF5Shift_Click方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnF5Shift_Click(object sender, EventArgs e)
        {
            // Discards all in-memory changes. Totals are zeroed and the list is re-read from
            // storage, with ID 8 again using GetData.
            nTotalBook = nTotalPrice = nTotalMoney = decimal.Zero;
            lstData.Clear();
            if (ADX8Dlg.nUtiwakeID != 8)
            {
                lstData = F08T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F08T");
            }
            else
            {
                lstData = F08T_BLL.GetData(ADX8Dlg.nKDATNo, 8);
            }

            // Each record gets two rows, plus one blank pair for appending. For example, 3 records
            // give 8 rows.
            grdTWND.RowCount = (lstData.Count + 1) * 2;
            // DataToView runs after the totals are zeroed, and the labels below show whatever the
            // totals hold once it has finished.
            DataToView();

            nGrdRowIdx = 0;
            grdTWND.ClearSelection();
            // Selects the first cell and refreshes the selection state, so the function bar
            // matches the reloaded list.
            grdTWND.CurrentCell = grdTWND[nGrdRowIdx, 0];
            grdTWND_SelectionChanged(grdTWND, null);
            Common.SetGridBackground(grdTWND, 2);

            lblTotalMoney.Text = string.Format("{0:N0}", nTotalMoney);
            lblTotalPrice.Text = string.Format("{0:N0}", nTotalPrice);
            lblTotalBook.Text = string.Format("{0:N0}", nTotalBook);
        }
        #endregion
    }
}
