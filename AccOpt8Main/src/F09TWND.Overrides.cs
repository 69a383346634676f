/*
 * Partial class code for the F09TWND form that adds keyboard paging for the grdTWND grid, a popup
 * edit box, context menus and window sizing. Page and Ctrl+arrow keys move the grid selection a
 * fixed number of rows, scroll the selected pair of rows into view, and raise the bUpDownPage flag
 * only while doing so. Clicks outside txtMaxByteLengthSubTextBox, and Tab, Escape and Return
 * pressed inside it, send focus back to the control named by strLastFocusControl. Context menus
 * close when the shortcut letter of a disabled item is pressed, and each move caps the maximum
 * size to the current screen's working area.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AccOpt8BLL;
using AccOpt8DAL;

namespace AccOpt8Main
{
    public partial class F09TWND : Form
    {
        /// <summary>
        /// Handles PageUp, PageDown, Ctrl+Up and Ctrl+Down with the same steps: clear the
        /// selection, select the target row, scroll if needed, then reset the current cell and
        /// suppress the key. Plain Up and Down, and all other keys, keep the grid's default
        /// handling.
        /// </summary>
        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            //上下ページで移動する行数を求めておく
            //「Ctrl」+「PageUp」キーを考慮する
            int nPage = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height * 2) - 0x1;
            // Reads SelectedRows[0], so at least one row must be selected when a key arrives.
            int ngrdStartIdx = grdTWND.SelectedRows[0].Index;

            // Clamps the targets to the grid. With a start of 3, a jump of 10 and 8 rows, the
            // maximum is min(7, 13) = 7 and the minimum is max(0, -7) = 0.
            int ngrdMax = Math.Min(grdTWND.RowCount - 1, ngrdStartIdx + nPage * 2);
            int ngrdMin = Math.Max(0x0, ngrdStartIdx - nPage * 2);
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    // The flag is true only while the selection and scroll position are rebuilt,
                    // and goes back to false before CurrentCell is set.
                    this.bUpDownPage = true;
                    this.nJumpGrdRowIdx = ngrdMin;
                    this.grdTWND.ClearSelection();
                    SetSelectedRow(ngrdMin);
                    // After SetSelectedRow the code reads SelectedRows[0] and [1], so it depends
                    // on that call leaving two rows selected. If either row is not fully shown,
                    // the lower index of the two becomes the first displayed row, which brings the
                    // pair into view from its top.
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
                    // The current cell follows nGrdRowIdx, not the local target index, and is set
                    // after the flag is cleared.
                    this.grdTWND.CurrentCell = this.grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                    // Stops the grid from running its own page or arrow move on top of the jump
                    // above.
                    e.SuppressKeyPress = true;
                    break;

                case Keys.PageDown:
                    this.bUpDownPage = true;
                    this.nJumpGrdRowIdx = ngrdMax;
                    this.grdTWND.ClearSelection();
                    SetSelectedRow(ngrdMax);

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
                    // Without Ctrl the case does nothing here, so the grid moves by one row as
                    // usual.
                    if (e.Control)
                    {
                        this.bUpDownPage = true;
                        this.nJumpGrdRowIdx = ngrdMin;
                        this.grdTWND.ClearSelection();
                        SetSelectedRow(ngrdMin);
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
                    if (e.Control)
                    {
                        this.bUpDownPage = true;
                        this.nJumpGrdRowIdx = ngrdMax;
                        this.grdTWND.ClearSelection();
                        SetSelectedRow(ngrdMax);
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
            }
        }

        /// <summary>
        /// Watches for a left button press on the client area, the non-client area, or a child
        /// control reported through WM_PARENTNOTIFY. The message is always passed on to
        /// base.WndProc, so the click itself still takes effect.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if ((m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN) || ((m.Msg == WM_PARENTNOTIFY) && ((int)m.WParam == WM_LBUTTONDOWN)))
            {

                // Only a press outside the sub textbox that still holds focus moves focus back.
                // Controls.Find searches nested controls and takes the first match, so
                // strLastFocusControl must name an existing control. That control is cast to
                // MaxByteLengthTextBox before SelectAll.
                if (!this.txtMaxByteLengthSubTextBox.ClientRectangle.Contains(this.txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                {
                    if (this.txtMaxByteLengthSubTextBox.Focused)
                    {
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                    }
                }
            }
            base.WndProc(ref m);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The keys below are handled specially only while the sub textbox has focus.
            // Otherwise, and in the default case, keys go to normal processing.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    case Keys.Tab | Keys.Shift | Keys.Back | Keys.LButton:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        // Focus is restored first, so the base processing moves focus on from the
                        // original control rather than from the sub textbox.
                        return base.ProcessCmdKey(ref msg, keyData);

                    case Keys.Tab:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);

                    case Keys.Escape:
                    // After focus returns, the caret goes to the start if
                    // bMaxByteLengthTextBoxIsChange is set, and all text is selected if not.
                    // Returning true consumes the key.
                    case Keys.RButton | Keys.Back | Keys.Shift | Keys.ShiftKey | Keys.LButton | Keys.RButton:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                        }
                        else
                        {
                            ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                        }
                        return true;

                    case Keys.Return:
                        // Puts the caret in the control named by strFocusBeforeLastFocusControl at
                        // the sub textbox's caret position, with no selection. Returning true
                        // keeps Return from reaching other handlers.
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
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
        /// Focuses the combo box that raised the event and records that its list was dropped down
        /// in bDropdown.
        /// </summary>
        private void cbxDropDown(object sender, EventArgs e)
        {
            ((ComboBox)sender).Focus();
            this.bDropdown = true;
        }

        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        { 
            // A letter key for a disabled item closes the menu. Keys for enabled items and all
            // other keys leave the menu open for its normal handling.
            switch (e.KeyCode)
            {
                case Keys.I:  // 編集 I

                    if (!mnu_CbxEdit.Enabled)
                    {
                        cntxtInputRightMenu.Close(); 
                    }
                    break;

                case Keys.O:  // 保 O

                    if (!mnu_Hoka.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
            }
        }

        private void cntxtGridRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Each shortcut letter is paired with its menu item, and a disabled item closes the
            // menu. Letters with empty cases, like letters not listed, get no special handling.
            switch (e.KeyCode)
            {
                case Keys.A:  // 追加 Ａ

                    if (!mnu_ADD.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.C:  // 複写 Ｃ

                    if (!mnu_COPY.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.D:  // 削除 Ｄ

                    if (!mnu_DELETE.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.E:  // 編集 Ｅ

                    if (!mnu_UPDATE.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.I:  // 挿入 Ｉ

                    if (!mnu_INSERT.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.M:  // 移動 Ｍ

                    if (!mnu_MOVE.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.P:  // 印刷 Ｐ

                    if (!mnu_PRINT.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.R:  // 初期化 Ｒ

                    if (!mnu_RESET.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.S:  // 並替 Ｓ

                    if (!mnu_SORT.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.T:  // 小計 Ｔ

                    if (!mnu_MINITOTAL.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                case Keys.V:  // 移記 Ｖ

                    if (!mnu_SET.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;

                // These cases take no action, which is the same as leaving the letter out.
                case Keys.B:  // 戻る Ｂ
                    break;

                case Keys.F:  // 反映 Ｆ
                    break;

                case Keys.G:  // 最大入数 Ｇ
                    break;

                case Keys.H:  // 表示変更 Ｈ
                    break;

                case Keys.N:  // 閉じる Ｎ
                    break;

                case Keys.O:  // 終了 Ｏ
                    break;

                case Keys.Q:  // 検索 Ｑ
                    break;

                case Keys.U:  // 戻す Ｕ
                    break;
            }
        }

        /// <summary>
        /// Handles a move of the form. Measuring the screen from the window handle means that
        /// moving the form to another monitor resets the cap to that monitor's working area.
        /// </summary>
        private void TWND_Move(object sender, System.EventArgs e)
        {
            //最大サイズをここで設定する
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        protected override void Dispose(bool disposing)
        {
            // Mono's DataGridView clears its rows while disposing, and this handler would select
            // the removed rows again; it is taken off first.
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // Components are released only on an explicit dispose. Base cleanup runs in every
            // case, after the handler has been detached.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
