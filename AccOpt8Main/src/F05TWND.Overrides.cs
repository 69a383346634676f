/*
 * Keyboard, mouse and window handling for the form with the grid grdTWND. The grid handler pages
 * the selection up or down by a screenful of two-row units and scrolls the selected pair into
 * view. WndProc and ProcessCmdKey move focus out of txtMaxByteLengthSubTextBox and back to the
 * control named in strLastFocusControl. The context-menu handlers close a menu when a disabled
 * item's letter is pressed, and the move handler caps the maximum size to the current screen.
 * Flags and names such as bUpDownPage, nGrdRowIdx, strLastFocusControl and
 * bMaxByteLengthTextBoxIsChange are fields shared with the rest of the class.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;


/// <summary>
/// 合計残高試算表画面クラス
/// </summary>
namespace AccOpt8Main
{
    public partial class F05TWND : Form
    {
        /// <summary>
        /// Handles PageUp, PageDown, Ctrl+Up and Ctrl+Down on the grid, and all four paths run the
        /// same steps. Each steps the selection by nRowsSpace*2 rows, clamped to the grid. For
        /// example, if ten two-row units fit fully, nRowsSpace is 9 and the step is 18 rows, so
        /// from row 30 PageUp targets row 12 and PageDown targets row 48, or RowCount-1 if that is
        /// smaller.
        /// </summary>
        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            //表示可能な行数を計算
            int nRowsSpace = Common.GetNumRowFullDisplay((grdTWND.Height - grdTWND.ColumnHeadersHeight), grdTWND.RowTemplate.Height * 2) - 1;

            //選択された行のindex取得
            if (grdTWND.SelectedRows.Count == 0)
            {
                // With nothing selected there is no start row, so the key is left to the grid's
                // default handling.
                return;
            }
            int nMoveRowIdx = grdTWND.SelectedRows[0].Index;

            //選択行+前画面分の行数が-1超えた値を算出し,nMaxIdxに代入
            int nMaxIdx = Math.Min(grdTWND.RowCount - 1, (nMoveRowIdx + (nRowsSpace * 2)));

            //選択行-前画面分の行数が0未満の場合、nMinIdxに0を代入
            int nMinIdx = Math.Max(0, (nMoveRowIdx - (nRowsSpace * 2)));


            // Every branch reads SelectedRows[0] and SelectedRows[1], so it relies on
            // SetSelectedRow leaving at least two rows selected.
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    // bUpDownPage stays true while the selection and scroll position change, and
                    // is cleared before the current cell is set.
                    bUpDownPage = true;
                    this.nJumpGrdRowIdx = nMinIdx;
                    this.grdTWND.ClearSelection();
                    this.SetSelectedRow(nMinIdx);
                    // The grid scrolls only when either row of the selected pair is cut off, and
                    // then the smaller of the two indexes becomes the top row so the whole pair
                    // shows.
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
                    // The current cell is moved to column 0 of the row held in nGrdRowIdx, not to
                    // the nJumpGrdRowIdx value set above.
                    this.grdTWND.CurrentCell = this.grdTWND.Rows[nGrdRowIdx].Cells[0];
                    // Suppressing the key stops the grid from also doing its own paging after the
                    // selection has been moved here.
                    e.SuppressKeyPress = true;
                    break;
                case Keys.PageDown:
                    bUpDownPage = true;
                    this.nJumpGrdRowIdx = nMaxIdx;
                    this.grdTWND.ClearSelection();
                    this.SetSelectedRow(nMaxIdx);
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
                case Keys.Up:
                    // Without Control, plain Up and Down fall through with SuppressKeyPress unset,
                    // so the grid moves one row as usual.
                    if (e.Control)
                    {
                        bUpDownPage = true;
                        this.nJumpGrdRowIdx = nMinIdx;
                        this.grdTWND.ClearSelection();
                        this.SetSelectedRow(nMinIdx);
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
                case Keys.Down:
                    if (e.Control)
                    {
                        bUpDownPage = true;
                        this.nJumpGrdRowIdx = nMaxIdx;
                        this.grdTWND.ClearSelection();
                        this.SetSelectedRow(nMaxIdx);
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

        protected override void WndProc(ref Message m)
        {
            // Reacts to a left click in the client area, in the non-client area, or on a child
            // control, which the form sees as WM_PARENTNOTIFY with WParam equal to WM_LBUTTONDOWN.
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN ||
                (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN))
            {
                // The cursor position is converted to the sub text box's client coordinates, so
                // any click outside its rectangle counts as leaving it.
                if (!this.txtMaxByteLengthSubTextBox.ClientRectangle.Contains(
                    this.txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                { // Textboxコントロール以外をクリックした場合
                    if (this.txtMaxByteLengthSubTextBox.Focused)
                    {
                        // Controls.Find searches nested controls, and taking element [0] requires
                        // a control named strLastFocusControl to exist. The cast then requires it
                        // to be a MaxByteLengthTextBox.
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        AccOpt8Main.ControlHelper.MaxByteLengthTextBox ctl =
                            (AccOpt8Main.ControlHelper.MaxByteLengthTextBox)(
                            this.Controls.Find(strLastFocusControl, true)[0]);
                        ctl.SelectAll();
                    }
                }
            }

            // The base call runs for every message, so the click itself is still processed after
            // focus has moved.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Only while the sub text box has focus are these keys intercepted. Every other case goes
        /// to the base class unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    // LButton(1) | Back(8) equals Tab(9), so this case is Shift+Tab. Focus returns
                    // to the last control first, and the base call then moves focus backward from
                    // there.
                    case Keys.LButton | Keys.Back | Keys.Shift:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    // Focus moves to the last control before the base call handles Tab, so the tab
                    // order continues from that control and not from the sub text box.
                    case Keys.Tab:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);
                    case Keys.Escape:
                    // LButton(1) | RButton(2) | Back(8) | ShiftKey(16) equals Escape(27), so this
                    // case is Shift+Escape and is handled like Escape.
                    case Keys.LButton | Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Shift:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();

                        // If bMaxByteLengthTextBoxIsChange is set, the caret goes to the start of
                        // the restored control. Otherwise all its text is selected.
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            AccOpt8Main.ControlHelper.MaxByteLengthTextBox ctl =
                                (AccOpt8Main.ControlHelper.MaxByteLengthTextBox)(
                                this.Controls.Find(strLastFocusControl, true)[0]);
                            ctl.SelectionStart = 0;
                        }
                        else
                        {
                            AccOpt8Main.ControlHelper.MaxByteLengthTextBox ctl =
                                (AccOpt8Main.ControlHelper.MaxByteLengthTextBox)(
                                this.Controls.Find(strLastFocusControl, true)[0]);
                            ctl.SelectAll();
                        }
                        // Returning true marks the key as handled, so no other handler sees
                        // Escape.
                        return true;
                    case Keys.Enter:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();

                        // The caret is placed in the control named strFocusBeforeLastFocusControl,
                        // at the sub text box's SelectionStart with zero length. That control must
                        // also exist and be a MaxByteLengthTextBox.
                        AccOpt8Main.ControlHelper.MaxByteLengthTextBox test =
                            (AccOpt8Main.ControlHelper.MaxByteLengthTextBox)(
                            this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]);
                        test.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        return true;
                    // Keys not listed above reach the sub text box through the base class.
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// コンボボックスフォーカスイベント:ドロップダウンリストを開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxDropDown(object sender, EventArgs e)
        {
            ((ComboBox)sender).Focus();
            // The sender must be a ComboBox for the cast to succeed. The handler only focuses it
            // and sets bDropdown, and it does not open the list itself.
            bDropdown = true;
        }


        /// <summary>
        /// 入力コントロール用右クリックメニュープレビュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // When an item's accelerator letter is pressed but that item is disabled, the menu is
            // closed. Enabled items are left to the menu's normal handling.
            switch (e.KeyCode)
            {
                case Keys.I:
                    if (!this.mnu_CbxEdit.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                case Keys.O:
                    if (!this.mnu_Hoka.Enabled)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
            }
        }


        /// <summary>
        /// グリッド右クリックメニュープレビュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtGridRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Each letter maps to one grid menu item, and pressing a letter whose item is disabled
            // closes the menu. Letters not listed here are ignored.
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
                    if (!this.mnu_RESET.Enabled)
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
                case Keys.V:
                    if (!mnu_SET.Enabled)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
            }
        }


        /// <summary>
        /// 画面が移動した際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_Move(object sender, EventArgs e)
        {
            // The limit is taken from the working area of the screen that holds the window at each
            // move. After the window moves to another monitor, the maximum size therefore follows
            // that monitor.
            this.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Mono's DataGridView clears its rows while disposing, and this handler would select
            // the removed rows again; it is taken off first.
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // components holds designer-created components and is null when there are none. The
            // base class is disposed last, after them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
