/*
 * Customizes the keyboard, mouse, menu and disposal behavior of the F17TWND form. The grid key
 * handler turns PageUp, PageDown, Ctrl+Up and Ctrl+Down into jumps of a computed number of rows.
 * It selects a two-row pair through SetSelectedRow and scrolls so that both rows are visible.
 * WndProc and ProcessCmdKey work together around txtMaxByteLengthSubTextBox: while that box has
 * focus, a click outside it, or Tab, Escape or Enter, hands focus back to the control whose name
 * is held in strLastFocusControl. The context-menu handlers close a menu when the pressed letter
 * belongs to a disabled item, and the Move handler caps the form size to the current screen's work
 * area.
 */
using System.Drawing;
using System.Windows.Forms;
using AccOpt8Main.ControlHelper;

namespace AccOpt8Main
{
    /// <summary>
    /// 本画面の解説
    /// </summary>
    public partial class F17TWND : Form
    {
        /// <summary>
        /// PgDnかPgUpキーを押下した場合、グリッドの先頭行と末尾行を表示するよう制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdTWND_KeyDown(object sender, KeyEventArgs e)
        {
            // 表示可能行数
            int nRowSize = Common.GetNumRowFullDisplay(grdTWND.Height - grdTWND.ColumnHeadersHeight, grdTWND.RowTemplate.Height * 2) - 1;

            // 現在行を取得
            int nWork = grdTWND.SelectedRows[0].Index;

            // PageDown用の算出値
            int nNextWork = System.Math.Min(grdTWND.RowCount - 1, nWork + (nRowSize * 2));
            // PageUp用の算出値
            int nPrevWork = System.Math.Max(0, nWork - (nRowSize * 2));

            // nRowSize is one less than the count that GetNumRowFullDisplay returns for the grid
            // body height and a doubled row height. The jump is twice that many grid rows, clamped
            // to the first and last row. For example, with nRowSize 5 at row 20 of 25 rows,
            // PageDown targets row 24 (the smaller of 24 and 30) and PageUp targets row 10. At
            // least one row must be selected, because SelectedRows[0] is read before the key is
            // even checked.
            switch (e.KeyCode)
            {
                // PageUpキーが押された場合は制御をカスタム
                case Keys.PageUp:

                    // 20210713 PG BEGIN
                    bUpDownPage = true;
                    // 20210713 PG END

                    //Jump後のグリッド選択行のIndexを退避
                    nJumpGrdRowIdx = nPrevWork;

                    // 選択行クリア
                    grdTWND.ClearSelection();

                    // 行選択
                    SetSelectedRow(nPrevWork);

                    // グリッドが表示範囲外にある場合は画面をスクロール
                    if (false == Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) ||
                        false == Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
                    {
                        // グリッドの表示位置を先頭行のIndexに変更
                        if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                        {
                            // SelectedRows[1] is read, so this relies on SetSelectedRow leaving
                            // two rows selected. The smaller index of the pair becomes the first
                            // displayed row, so the whole pair scrolls into view.
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        else
                        {
                            // This branch handles the pair being listed with the higher index
                            // first.
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                        }
                    }

                    // 20210913 PG BEGIN
                    bUpDownPage = false;
                    // 20210913 PG END

                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

                    // Marking the key handled stops the grid from also running its own paging
                    // after the custom jump. CurrentCell is set from the field nGrdRowIdx rather
                    // than from nPrevWork.
                    e.SuppressKeyPress = true;
                    break;

                // PageDownキーが押された場合は制御をカスタム
                case Keys.PageDown:

                    // 20210713 PG BEGIN
                    bUpDownPage = true;
                    // 20210713 PG END

                    //Jump後のグリッド選択行のIndexを退避
                    nJumpGrdRowIdx = nNextWork;

                    // 選択行クリア
                    grdTWND.ClearSelection();

                    // 行選択
                    SetSelectedRow(nNextWork);

                    // グリッドが表示範囲外にある場合は画面をスクロール
                    if (false == Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) ||
                        false == Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
                    {
                        // グリッドの表示位置を先頭行のIndexに変更
                        if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                        {
                            // Same scrolling rule as PageUp: the lower index of the selected pair
                            // goes to the top.
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                        }
                        else
                        {
                            // Covers the pair being listed with the higher index first.
                            grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                        }
                    }

                    // 20210913 PG BEGIN
                    bUpDownPage = false;
                    // 20210913 PG END

                    grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

                    // Suppressed so the grid's built-in PageDown does not move the selection a
                    // second time.
                    e.SuppressKeyPress = true;
                    break;

                // Ctrl+Up repeats the PageUp jump exactly. Plain Up skips the block and is not
                // suppressed, so the grid's default one-row move applies.
                case Keys.Up:
                    if (e.Control)
                    {
                        // 20210713 PG BEGIN
                        bUpDownPage = true;
                        // 20210713 PG END

                        //Jump後のグリッド選択行のIndexを退避
                        nJumpGrdRowIdx = nPrevWork;

                        // 選択行クリア
                        grdTWND.ClearSelection();

                        // 行選択
                        SetSelectedRow(nPrevWork);

                        // グリッドが表示範囲外にある場合は画面をスクロール
                        if (false == Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) ||
                            false == Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
                        {
                            // グリッドの表示位置を先頭行のIndexに変更
                            if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                            {
                                // Lower index of the pair becomes the first displayed row.
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                            }
                            else
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                            }
                        }

                        // 20210913 PG BEGIN
                        bUpDownPage = false;
                        // 20210913 PG END

                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

                        // Handled only when Ctrl is held.
                        e.SuppressKeyPress = true;
                    }
                    break;

                // Ctrl+Down mirrors PageDown, using the clamped nNextWork. Plain Down falls
                // through unsuppressed to the grid's default handling.
                case Keys.Down:
                    if (e.Control)
                    {
                        // 20210713 PG BEGIN
                        bUpDownPage = true;
                        // 20210713 PG END

                        //Jump後のグリッド選択行のIndexを退避
                        nJumpGrdRowIdx = nNextWork;

                        // 選択行クリア
                        grdTWND.ClearSelection();

                        // 行選択
                        SetSelectedRow(nNextWork);

                        // グリッドが表示範囲外にある場合は画面をスクロール
                        if (false == Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[0].Index) ||
                            false == Common.IsFullyVisible(grdTWND, grdTWND.SelectedRows[1].Index))
                        {
                            // グリッドの表示位置を先頭行のIndexに変更
                            if (grdTWND.SelectedRows[0].Index < grdTWND.SelectedRows[1].Index)
                            {
                                // Lower index of the pair becomes the first displayed row.
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[0].Index;
                            }
                            else
                            {
                                grdTWND.FirstDisplayedScrollingRowIndex = grdTWND.SelectedRows[1].Index;
                            }
                        }

                        // 20210913 PG BEGIN
                        bUpDownPage = false;
                        // 20210913 PG END

                        grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

                        // Handled only when Ctrl is held, so plain Down is left to the grid.
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Click-away handling for the sub text box. A left press in the client area, in the
        /// non-client area (title bar or border), or reported through WM_PARENTNOTIFY for a child
        /// control, is tested against the box's bounds.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 20210713 PG BEGIN
            if ((m.Msg == WM_LBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN || (m.Msg == WM_PARENTNOTIFY && (int)m.WParam == WM_LBUTTONDOWN)))
            // 20210713 PG END
                if (false == txtMaxByteLengthSubTextBox.ClientRectangle.Contains(txtMaxByteLengthSubTextBox.PointToClient(Cursor.Position)))
                    //Positionはマウスの原点座標。クライアントレクトはそのコントロールの表示領域。よってRectangleの中にあるか判定
                    if (txtMaxByteLengthSubTextBox.Focused)
                    {
                        // Focus returns to the control named in strLastFocusControl, found by a
                        // recursive search of child controls. A control with that name must exist
                        // and must be a MaxByteLengthTextBox, or the index or the cast throws.
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)this.Controls.Find(
                            strLastFocusControl, true)[0]).SelectAll();
                    }
            // The message is always passed on, so the click still reaches its target after focus
            // has moved.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Keys are only intercepted while the sub text box has focus. In every other case, default
        /// processing runs unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                switch (keyData)
                {
                    // Shift+Tab first moves focus to the remembered control, then returns the base
                    // result instead of consuming the key.
                    case Keys.Tab | Keys.Shift:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);

                    // Plain Tab follows the same pattern as Shift+Tab.
                    case Keys.Tab:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        return base.ProcessCmdKey(ref msg, keyData);

                    // Escape, with or without Shift, returns focus to the remembered control. It
                    // then puts the caret at the start when bMaxByteLengthTextBoxIsChange is set,
                    // or selects all of that control's text otherwise.
                    case Keys.Escape:
                    case Keys.Escape | Keys.Shift:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        if (bMaxByteLengthTextBoxIsChange)
                        {
                            ((MaxByteLengthTextBox)this.Controls.Find(
                                strLastFocusControl, true)[0]).SelectionStart = 0; //先頭にキャレットを移動
                        }
                        else
                        {
                            ((MaxByteLengthTextBox)this.Controls.Find(
                                strLastFocusControl, true)[0]).SelectAll();
                        }
                        // Returning true consumes Escape, so no other form-level handling sees it.
                        return true;

                    // Enter returns focus, then places a zero-length selection in the control
                    // named by strFocusBeforeLastFocusControl, at the caret offset the sub box
                    // had. For example, a caret at offset 3 in the sub box becomes Select(3, 0).
                    // That name must also resolve to a MaxByteLengthTextBox.
                    case Keys.Enter:
                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                        ((MaxByteLengthTextBox)this.Controls.Find(
                                strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                        // Enter is consumed here.
                        return true;
                }
                // Any other key while the sub box is focused gets the default handling.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// ドロップダウンリストが開かれたタイミング
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxDropDown(object sender, System.EventArgs e)
        {
            ((ComboBox)sender).Focus();
            // Focusing the sender first makes the combo box the active control when its list
            // opens. bDropdown stays true here, since nothing in this handler resets it.
            bDropdown = true;
        }


        /// <summary>
        /// 入力画面右クリックメニューイベントの押下キーをチェック（グリッド項目選択時）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtInputRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // A menu's access letter normally invokes its item. When the matching item is
            // disabled, the whole menu closes instead of staying open on a key that does nothing.
            switch (e.KeyCode)
            {
                // コンボボックス編集
                case (Keys.I):
                    if (mnu_CbxEdit.Enabled == false)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                // 他科目
                case (Keys.O):
                    // O maps to the other-account item.
                    if (mnu_Hoka.Enabled == false)
                    {
                        cntxtInputRightMenu.Close();
                    }
                    break;
                // Unlisted keys leave the input menu open.
                default:
                    break;
            }
        }


        /// <summary>
        /// 右クリックメニュー(グリッド)の押下キーをチェック（グリッド項目選択時）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cntxtGridRightMenu_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Same rule for the grid menu, with one case per item letter. Cases that only break,
            // such as B, F or N, behave like default and leave the menu open.
            switch (e.KeyCode)
            {
                // 追加
                case Keys.A:
                    if (mnu_ADD.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                // コピー
                case Keys.C:
                    if (mnu_COPY.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.B:
                    break;
                // 削除
                case Keys.D:
                    if (mnu_DELETE.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                // 更新
                case Keys.E:
                    if (mnu_UPDATE.Enabled == false)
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
                // 挿入
                case Keys.I:
                    if (mnu_INSERT.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.N:
                    break;
                case Keys.O:
                    break;
                // 移動
                case Keys.M:
                    if (mnu_MOVE.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.Q:
                    break;
                // 印刷
                case Keys.P:
                    if (mnu_PRINT.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                // 集計クリア
                case Keys.R:
                    if (mnu_RESET.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                // 並替
                case Keys.S:
                    if (mnu_SORT.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                // 簡易集計
                case Keys.T:
                    if (mnu_MINITOTAL.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                case Keys.U:
                    break;
                // 設定
                case Keys.V:
                    if (mnu_SET.Enabled == false)
                    {
                        cntxtGridRightMenu.Close();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ワークエリアに合わせてウィンドウの最大サイズを調整
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_Move(object sender, System.EventArgs e)
        {
            // Screen.FromHandle picks the monitor holding the largest part of the form, and
            // WorkingArea excludes the taskbar. After each move, the form therefore cannot be
            // sized or maximized beyond that monitor's usable area. For example, a 1920x1080
            // screen with a 40-pixel bottom taskbar caps the form at 1920x1040.
            MaximumSize = Screen.FromHandle(Handle).WorkingArea.Size;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created non-control items and may be null. It is disposed
            // only on an explicit Dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // 破棄で消える行を選択し直さない（Mono は選択中のまま消えた行で例外になる）
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // base.Dispose disposes the child controls, including the grid, which is why the
            // handler must be detached before this call.
            base.Dispose(disposing);
        }
    }
}
