/*
 * Adds mouse, keyboard and window-message handling to the F08TWND form. Double and triple clicks
 * on date-style masked text boxes select one date field or the whole text, counted through a
 * shared click timer. Page keys and Ctrl+arrows on the grid jump the two-row selection a page at a
 * time. While the byte-limited sub text box is focused, outside clicks and Tab, Escape and Return
 * send focus back to the control named by strLastFocusControl. Context-menu access keys for
 * disabled items close the menu.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using AccOpt8Main.ControlHelper;
using PelteTo;
using AccOpt8DAL;

using static System.Windows.Forms.LinkLabel;

namespace AccOpt8Main
{
    public partial class F08TWND : System.Windows.Forms.Form
    {
        #region マウスイベント
        /// <summary>
        /// Counts clicks in _clicks, which persists between calls and is reset by ClickTimer_Tick.
        /// A right button leaves the count untouched.
        /// </summary>
        private void MaskedTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {
                return;
            }

            // Stopping the timer here keeps an earlier Tick from clearing the count between two
            // quick clicks.
            this._timer.Stop();
            this._clicks++;
            if (this._clicks == 2)
            {
                // The Tag is parsed as a character position in the text. If it does not parse,
                // TryParse leaves sIndex at 0, so the first field is chosen.
                string text = ((MaskedTextBox)sender).Text;
                int sIndex = 0;

                Int32.TryParse(((MaskedTextBox)sender).Tag.ToString(), out sIndex);

                // A position past the end is clamped to the last character. For example, Tag "12"
                // with 10 characters becomes 9, which selects (8, 2).
                if (!(sIndex < text.Length))
                {
                    sIndex = text.Length - 1;
                }

                // A '.' or '/' separator under the position is selected by itself rather than a
                // whole field.
                if (((text[sIndex] == '.') || (text[sIndex] == '/')))
                {
                    ((MaskedTextBox)sender).Select(sIndex, 1);
                    return;
                }

                // The fixed offsets split the text into fields at 0–3, 5–6 and 8–9. With bWareki
                // set, the first part is split again into one character at 0 and two at 2. For
                // example, position 6 is not below 4 but is below 7, so Select(5, 2) runs.
                if (sIndex < 4)
                {
                    if (!ADX8Dlg.bWareki)
                    {
                        ((MaskedTextBox)sender).Select(0, 4);
                    }
                    else
                    {
                        if (sIndex < 1)
                        {
                            ((MaskedTextBox)sender).Select(0, 1);
                        }
                        else
                        {
                            ((MaskedTextBox)sender).Select(2, 2);
                        }
                    }
                }
                else if (sIndex < 7)
                {
                    ((MaskedTextBox)sender).Select(5, 2);
                }
                else
                {
                    ((MaskedTextBox)sender).Select(8, 2);
                }
                this._timer.Stop();
            }
            // A third click within the timer window replaces the field selection with the whole
            // text.
            if (this._clicks == 3)
            {
                ((MaskedTextBox)sender).SelectAll();
                this._timer.Stop();
            }

            if (this._clicks == 2 && this._clicks == 3)
                return;

            // Each click restarts a 500 ms window for the next one. Removing the Tick handler
            // before adding it keeps it attached only once, however many clicks arrive.
            this._timer.Interval = 500;
            this._timer.Start();
            this._timer.Tick -= ClickTimer_Tick;
            this._timer.Tick += ClickTimer_Tick;
        }

        /// <summary>
        /// Runs when 500 ms pass without another click. A count of 2 is moved to 3 and any other
        /// count to 0, so the next click starts counting afresh from whichever value is left.
        /// </summary>
        private void ClickTimer_Tick(object s, EventArgs t)
        {
            this._timer.Stop();
            if (this._clicks == 2)
                this._clicks++;
            else
                this._clicks = 0;
        }

        #endregion

        /// <summary>
        /// Moves the grid selection by a page for PageUp, PageDown, Ctrl+Up and Ctrl+Down. Each
        /// jump follows the same order: set bUpDownPage, record nJumpGrdRowIdx, select, scroll,
        /// clear the flag, then set the current cell.
        /// </summary>
        private void grdTWND_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The row height is doubled, and the steps below move by scrNum * 2, so the page is
            // counted in pairs of grid rows.
            int scrNum = Common.GetNumRowFullDisplay(this.grdTWND.Height - this.grdTWND.ColumnHeadersHeight, this.grdTWND.RowTemplate.Height * 2) - 1; //ページ分
            int currentIdx = this.grdTWND.SelectedRows[0].Index;
            // For example, with scrNum 4 and the selection at row 10, PageDown targets
            // min(RowCount - 1, 18) and PageUp targets max(0, 2). This keeps the target inside the
            // grid.
            int scrNumDown = Math.Min(this.grdTWND.RowCount - 1, currentIdx + scrNum * 2); //ページダウン時の選択行
            int scrNumUp = Math.Max(0, currentIdx - scrNum * 2); //ページアップ時の選択行
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.PageUp:
                    // bUpDownPage stays true only while SetSelectedRow and the scrolling run, so
                    // other handlers can tell this jump apart from ordinary selection changes.
                    bUpDownPage = true;
                    nJumpGrdRowIdx = scrNumUp;
                    this.grdTWND.ClearSelection();
                    SetSelectedRow(scrNumUp);
                    // Reads SelectedRows[0] and [1], so two rows must be selected after
                    // SetSelectedRow. SelectedRows is not ordered by index, so the lower index of
                    // the pair is scrolled to the top. That way both rows come into view when
                    // either is hidden.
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
                    bUpDownPage = false;
                    // The current cell is taken from nGrdRowIdx, not from the target computed
                    // above.
                    this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
                    // Suppressing the key stops the grid from also running its own one-row or
                    // one-page move.
                    e.SuppressKeyPress = true;
                    break;
                case System.Windows.Forms.Keys.PageDown:
                    bUpDownPage = true;
                    nJumpGrdRowIdx = scrNumDown;
                    this.grdTWND.ClearSelection();
                    SetSelectedRow(scrNumDown);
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
                    bUpDownPage = false;
                    this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
                    e.SuppressKeyPress = true;
                    break;
                // Up and Down without Ctrl fall through to the grid's default handling.
                case System.Windows.Forms.Keys.Up:
                    if (e.Control == true)
                    {
                        bUpDownPage = true;
                        nJumpGrdRowIdx = scrNumUp;
                        this.grdTWND.ClearSelection();
                        SetSelectedRow(scrNumUp);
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
                        bUpDownPage = false;
                        this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
                        e.SuppressKeyPress = true;
                    }
                    break;
                case System.Windows.Forms.Keys.Down:
                    if (e.Control == true)
                    {
                        bUpDownPage = true;
                        nJumpGrdRowIdx = scrNumDown;
                        this.grdTWND.ClearSelection();
                        SetSelectedRow(scrNumDown);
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
                        bUpDownPage = false;
                        this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so WM_PARENTNOTIFY counts only when its WParam is
        /// WM_LBUTTONDOWN. The message always reaches base.WndProc, whether or not focus was moved.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN || m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN)
                if (!this.txtMaxByteLengthSubTextBox.ClientRectangle.Contains(this.txtMaxByteLengthSubTextBox.PointToClient(Control.MousePosition)))
                {
                    // A click outside the focused sub text box returns focus to the control named
                    // strLastFocusControl and selects all its text. Controls.Find searches nested
                    // controls, and [0] needs the name to match at least one control.
                    if (this.txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)(this.Controls.Find(strLastFocusControl, true)[0])).SelectAll();
                    }
                }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Only changes key handling while the sub text box has focus. Every other state goes
        /// straight to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    case Keys.Tab | Keys.Shift:
                        // Focus goes back first, so the base Tab processing moves focus onward
                        // from the original control rather than from the sub text box.
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Tab:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    // Escape is consumed by returning true. bMaxByteLengthTextBoxIsChange decides
                    // whether the restored control gets its caret at the start or all its text
                    // selected.
                    case Keys.Escape:
                    case Keys.Escape | Keys.Shift:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            ((MaxByteLengthTextBox)(this.Controls.Find(strLastFocusControl, true)[0])).SelectionStart = 0;
                        }
                        else
                        {
                            ((MaxByteLengthTextBox)(this.Controls.Find(strLastFocusControl, true)[0])).SelectAll();
                        }
                        return true;
                    // Return sets a caret in the control named strFocusBeforeLastFocusControl, at
                    // the sub text box's current SelectionStart. It then consumes the key.
                    case Keys.Return:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)(this.Controls.Find(strFocusBeforeLastFocusControl, true)[0])).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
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

        /// <summary>
        /// Focuses the combo box when its list opens and records that state in bDropdown.
        /// </summary>
        private void cbxDropDown(object sender, EventArgs e)
        {
            ((ComboBox)sender).Focus();
            bDropdown = true;
        }

        /// <summary>
        /// Pressing the access key of a disabled item closes the menu, so the key does not leave it
        /// open with nothing done.
        /// </summary>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.I:
                    if(!mnu_CbxEdit.Enabled)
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
        /// Same rule as the input menu: each letter tied to a disabled item closes the menu.
        /// Letters with only a break leave it open.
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
        /// Recomputed on each move, so a form moved to another screen is capped to that screen's
        /// working area.
        /// </summary>
        private void TWND_Move(object sender, EventArgs e)
        {
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // 破棄中（Mono は選択を解除して SelectionChanged を起こす）に行を選択し直さない
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // components holds designer-created resources and is disposed only on an explicit
            // Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
