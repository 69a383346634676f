/*
 * Handles keyboard, mouse and window behaviour for the weather form: paging in grdTWND, returning
 * focus from txtMaxByteLengthSubTextBox, context-menu access keys, size limits and teardown.
 * Paging moves the selection by a computed span, scrolls so the selected pair of rows shows, and
 * brackets the work with the bUpDownPage flag. WndProc and ProcessCmdKey share strLastFocusControl
 * and related fields. Whenever the sub text box holds focus and the user clicks outside it or
 * presses Tab, Escape or Enter, focus goes back to the control of that name, looked up across all
 * nested controls. The context-menu handlers close a menu when the access key of a disabled item
 * is pressed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    public partial class F14TWND : System.Windows.Forms.Form
    {
        #region 天候画面

        /// <summary>
        /// 天候グリッドKEYDOWNによるページアップ・ダウン
        /// </summary>
        private void grdTWND_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // tmpAllRow is one less than what Common.GetNumRowFullDisplay returns for the grid's
            // body height, using a unit of two template rows. The jump is twice tmpAllRow in grid
            // rows, so if the call returns 5 the jump is 8 rows.
            int tmpAllRow = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height * 2) - 1;
            // Reading SelectedRows[0] requires a row to be selected when the key arrives; with
            // none the indexer throws.
            int tmpIdx = this.grdTWND.SelectedRows[0].Index;
            // Targets are clamped to the grid. From row 10 of 30 with a jump of 8, down gives
            // min(29, 18) = 18 and up gives max(0, 2) = 2. Near either end the target stops at the
            // first or last row.
            int tmpDownIdx = Math.Min(this.grdTWND.RowCount - 1, tmpIdx + tmpAllRow * 2);
            int tmpUpIdx = Math.Max(0, tmpIdx - tmpAllRow * 2);

            // PageUp and PageDown always page. Up and Down page only with Ctrl held; otherwise the
            // key is left to the grid's normal one-row move.
            switch (e.KeyCode)
            {
                case Keys.Prior:
                    // bUpDownPage is raised for the whole selection change and lowered before
                    // CurrentCell is set. Code that reads the flag while these steps run can
                    // therefore tell a page jump from an ordinary move. nJumpGrdRowIdx holds the
                    // target for the same span.
                    this.bUpDownPage = true;
                    this.nJumpGrdRowIdx = tmpUpIdx;

                    this.grdTWND.ClearSelection();

                    this.SetSelectedRow(tmpUpIdx);

                    // Reading SelectedRows[1] relies on SetSelectedRow leaving two rows selected.
                    // If either row is not fully visible, the lower-indexed of the two becomes the
                    // first displayed row so both come into view. The comparison picks the smaller
                    // index whichever order the rows appear in SelectedRows.
                    if (!Common.IsFullyVisible(this.grdTWND, this.grdTWND.SelectedRows[0].Index) || !Common.IsFullyVisible(this.grdTWND, this.grdTWND.SelectedRows[1].Index))
                    {
                        if (this.grdTWND.SelectedRows[0].Index < this.grdTWND.SelectedRows[1].Index)
                        {
                            this.grdTWND.FirstDisplayedScrollingRowIndex = this.grdTWND.SelectedRows[0].Index;
                        }
                        else
                        {
                            this.grdTWND.FirstDisplayedScrollingRowIndex = this.grdTWND.SelectedRows[1].Index;
                        }
                    }

                    this.bUpDownPage = false;
                    // CurrentCell is set from nGrdRowIdx, not from the jump target.
                    // SuppressKeyPress stops the grid from applying its own PageUp move on top of
                    // the jump.
                    this.grdTWND.CurrentCell = this.grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                    e.SuppressKeyPress = true;
                    break;
                // Same steps as PageUp, using the clamped downward target.
                case Keys.Next:
                    this.bUpDownPage = true;
                    this.nJumpGrdRowIdx = tmpDownIdx;

                    this.grdTWND.ClearSelection();

                    this.SetSelectedRow(tmpDownIdx);

                    if (!Common.IsFullyVisible(this.grdTWND, this.grdTWND.SelectedRows[0].Index) || !Common.IsFullyVisible(this.grdTWND, this.grdTWND.SelectedRows[1].Index))
                    {
                        if (this.grdTWND.SelectedRows[0].Index < this.grdTWND.SelectedRows[1].Index)
                        {
                            this.grdTWND.FirstDisplayedScrollingRowIndex = this.grdTWND.SelectedRows[0].Index;
                        }
                        else
                        {
                            this.grdTWND.FirstDisplayedScrollingRowIndex = this.grdTWND.SelectedRows[1].Index;
                        }
                    }

                    this.bUpDownPage = false;

                    this.grdTWND.CurrentCell = this.grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Up:
                    // Ctrl+Up repeats the PageUp steps.
                    if (e.Control)
                    {
                        this.bUpDownPage = true;
                        this.nJumpGrdRowIdx = tmpUpIdx;

                        this.grdTWND.ClearSelection();

                        this.SetSelectedRow(tmpUpIdx);

                        if (!Common.IsFullyVisible(this.grdTWND, this.grdTWND.SelectedRows[0].Index) || !Common.IsFullyVisible(this.grdTWND, this.grdTWND.SelectedRows[1].Index))
                        {
                            if (this.grdTWND.SelectedRows[0].Index < this.grdTWND.SelectedRows[1].Index)
                            {
                                this.grdTWND.FirstDisplayedScrollingRowIndex = this.grdTWND.SelectedRows[0].Index;
                            }
                            else
                            {
                                this.grdTWND.FirstDisplayedScrollingRowIndex = this.grdTWND.SelectedRows[1].Index;
                            }
                        }

                        this.bUpDownPage = false;
                        this.grdTWND.CurrentCell = this.grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Down:
                    // Ctrl+Down repeats the PageDown steps.
                    if (e.Control)
                    {
                        this.bUpDownPage = true;
                        this.nJumpGrdRowIdx = tmpDownIdx;

                        this.grdTWND.ClearSelection();

                        this.SetSelectedRow(tmpDownIdx);

                        if (!Common.IsFullyVisible(this.grdTWND, this.grdTWND.SelectedRows[0].Index) || !Common.IsFullyVisible(this.grdTWND, this.grdTWND.SelectedRows[1].Index))
                        {
                            if (this.grdTWND.SelectedRows[0].Index < this.grdTWND.SelectedRows[1].Index)
                            {
                                this.grdTWND.FirstDisplayedScrollingRowIndex = this.grdTWND.SelectedRows[0].Index;
                            }
                            else
                            {
                                this.grdTWND.FirstDisplayedScrollingRowIndex = this.grdTWND.SelectedRows[1].Index;
                            }
                        }

                        this.bUpDownPage = false;

                        this.grdTWND.CurrentCell = this.grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                        e.SuppressKeyPress = true;
                        break;
                    }
                    break;
            }
        }

        /// <summary>
		/// クリックされたときに最大バイト数を超える文字が入力されている場合、表示欄のテキストを巻き戻す
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
        {
            // Reacts to a left press in the client or non-client area. It also reacts to a
            // WM_PARENTNOTIFY whose WParam equals WM_LBUTTONDOWN, which the form receives when a
            // child control is clicked.
            if ((m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN) || (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
            {
                //maxByteLengthTextBoxからマウスクリックで移動して、
                //かつ、入力されている文字数が最大バイト数を超えている場合、
                //表示部分のテキストを最後から最大バイト数分まで蘇らせる
                if (!this.txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                {
                    // Focus is returned only when the sub text box has focus and the press lands
                    // outside its client rectangle, with the cursor converted to the box's
                    // coordinates. The control named by strLastFocusControl then gets focus with
                    // all its text selected. Find searches nested controls, and the cast requires
                    // that control to be a MaxByteLengthTextBox.
                    if (this.txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectAll();
                    }
                }
            }
            // base.WndProc runs for every message, so the click itself is still delivered after
            // the focus change.
            base.WndProc(ref m);
        }

        /// <summary>
        /// コントロールキー押下による処理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // For Tab and Shift+Tab, focus first returns to the last control and then the base
                // handles the key. Tab order therefore continues from that control rather than
                // from the sub text box.
                case (Keys.Shift | Keys.Tab):
                    if (this.txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    break;

                case (Keys.Tab):
                    if (this.txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    break;
                // Escape returns focus to the last control and returns true so the key goes no
                // further. If bMaxByteLengthTextBoxIsChange is set the caret goes to the start;
                // otherwise the whole text is selected.
                case (Keys.Escape):
                case (Keys.Shift | Keys.Escape):
                    if (this.txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        if (this.bMaxByteLengthTextBoxIsChange)
                        {
                            ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectionStart = 0;
                        }
                        else
                        {
                            ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectAll();
                        }
                        return true;
                    }
                    break;
                // Enter returns focus to strLastFocusControl. It then places an empty selection,
                // at the sub text box's caret offset, in the control named by
                // strFocusBeforeLastFocusControl, and consumes the key.
                case (Keys.Enter):
                    if (this.txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                        ((AccOpt8Main.ControlHelper.MaxByteLengthTextBox)this.Controls.Find(this.strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        return true;
                    }
                    break;
            }
            // Any other key, and these keys when the sub text box lacks focus, take the normal
            // path.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// コンボボックスをフォーカスし、ドロップダウンを開く処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxDropDown(object sender, EventArgs e)
        {
            ((System.Windows.Forms.ComboBox)sender).Focus();
            // The cast assumes the sender is a ComboBox; bDropdown is set only after focus has
            // been given.
            this.bDropdown = true;
        }

        /// <summary>
        /// アクセスキーが使用不可の場合、右クリックメニューを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.I:
                    if (mnu_CbxEdit.Enabled == false)
                    {
                        this.cntxtInputRightMenu.Close();
                    }
                    break;
                case Keys.O:
                    if (mnu_Hoka.Enabled == false)
                    {
                        this.cntxtInputRightMenu.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// アクセスキーが使用不可の場合、右クリックメニューを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtGridRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Each letter tied to a menu item closes the grid menu if that item is disabled.
            // Letters with an empty case, like any unlisted key, leave the menu open.
            switch (e.KeyCode)
            {
                case Keys.A:
                    if (mnu_ADD.Enabled == false)
                    {
                        this.cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.B:
                    break;
                case Keys.C:
                    if (mnu_COPY.Enabled == false)
                    {
                        this.cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.D:
                    if (mnu_DELETE.Enabled == false)
                    {
                        this.cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.E:
                    if (mnu_UPDATE.Enabled == false)
                    {
                        this.cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.F:
                    break;
                case Keys.G:
                    break;
                case Keys.H:
                    break;
                case Keys.I:
                    if (mnu_INSERT.Enabled == false)
                    {
                        this.cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.M:
                    if (mnu_MOVE.Enabled == false)
                    {
                        this.cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.N:
                    break;
                case Keys.O:
                    break;
                case Keys.P:
                    if (mnu_PRINT.Enabled == false)
                    {
                        this.cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.Q:
                    break;
                case Keys.R:
                    if (mnu_RESET.Enabled == false)
                    {
                        this.cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.S:
                    if (mnu_SORT.Enabled == false)
                    {
                        this.cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.T:
                    if (mnu_MINITOTAL.Enabled == false)
                    {
                        this.cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.U:
                    break;
                case Keys.V:
                    if (mnu_SET.Enabled == false)
                    {
                        this.cntxtGridRightMenu.Close();
                    }
                    break;
            }
        }

        //天候画面のサイズ最大化を制御
        private void TWND_Move(object sender, EventArgs e)
        {
            // Runs on each move, so MaximumSize follows the working area of whichever screen now
            // holds the form. Maximizing there keeps the taskbar area clear.
            this.MaximumSize = Screen.FromHandle(Handle).WorkingArea.Size;

        }

        #endregion

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // 破棄で行が消える間に選択し直さない（Mono では消えた行の選択が残り例外になる）
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // The handler is removed before base.Dispose, which disposes child controls including
            // the grid, and it is removed whether or not disposing is true.
            base.Dispose(disposing);
        }

    }

}
