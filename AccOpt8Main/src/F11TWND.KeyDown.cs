/*
 * Handles resizing, keyboard input, a blink timer and closing for a form that pairs a record grid
 * (grdTWND, backed by lstData) with an input panel (pnInputFrame) and three function bars.
 * TWND_KeyDown dispatches keys in several ways. Arrow keys either move the grid by setting
 * nGrdRowIdx and calling grdTWND_SelectionChanged directly, or walk focus around the panel's
 * controls in a fixed ring whose members depend on bR60301Format. Function keys go to the
 * OnTWNDF1–OnTWNDF12 handlers. Shared state includes nGrdRowIdx, strLastFocusControl, lstData and
 * the captions of the F5/F6/F11 buttons, which act as mode flags for copy, move and undo. On
 * close, pending input may be saved through F11T_BLL, and the window geometry and record flags are
 * written to static ADX8Dlg fields.
 */
using System;
using System.Windows.Forms;
using AccOpt8DAL;
using AccOpt8BLL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;

namespace AccOpt8Main
{
    public partial class F11TWND : Form
    {
        #region イベント処理メソッド(フォーム画面サイズの変更)

        /// <summary>
        /// フォーム画面サイズの変更を行う
        /// </summary>
        private void TWND_Resize(object sender, EventArgs e)
        {
            // While the overflow sub textbox has focus, a resize sends focus back to the control
            // named in strLastFocusControl and selects all its text. Controls.Find searches child
            // controls too, and indexing [0] requires that the name matches an existing
            // MaxByteLengthTextBox.
            if (txtMaxByteLengthSubTextBox.Focused)
            {
                // 入力の際は直前の入力コントロールにフォーカスをセットしておく
                Controls.Find(strLastFocusControl, true)[0].Focus();
                // 入力の直後に全体的に範囲指定しておく
                ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
            }

            // The panel sits below the display function bar, the F1 label and the grid, with a
            // 20-pixel gap. The grid's height must therefore already be final when this runs.
            pnInputFrame.Location = new System.Drawing.Point(1, pnFunctionBarDisp.Height + lblF1.Height + grdTWND.Height + 20);

            // Columns take integer percentages of the grid width, and the last column takes
            // whatever is left, so the columns always add up to the grid width. For a width of
            // 1000 in this layout, the first seven columns take 50+120+130+180+200+130+100 = 910,
            // leaving 90 for Column7.
            if (bR60301Format)
            {
                Column0.Width = grdTWND.Width * 5 / 100;
                Column1.Width = grdTWND.Width * 12 / 100;
                Column2.Width = grdTWND.Width * 13 / 100;
                Column3.Width = grdTWND.Width * 18 / 100;
                Column4.Width = grdTWND.Width * 20 / 100;
                Column5.Width = grdTWND.Width * 13 / 100;
                Column6.Width = grdTWND.Width * 10 / 100;
                Column7.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width - Column6.Width;
            }
            else
            {
                // Integer division truncates, and the remainder column absorbs the loss. For a
                // width of 999, the first six columns come out as 49, 119, 199, 249, 129 and 149
                // (total 894), so Column6 gets 105.
                Column0.Width = grdTWND.Width * 5 / 100;    //行番号
                Column1.Width = grdTWND.Width * 12 / 100;   //①コード
                Column2.Width = grdTWND.Width * 20 / 100;    //②科目名
                Column3.Width = grdTWND.Width * 25 / 100;     //③説明
                Column4.Width = grdTWND.Width * 13 / 100;     //④金額
                Column5.Width = grdTWND.Width * 15 / 100;     //相手科目
                Column6.Width = grdTWND.Width - Column0.Width - Column1.Width - Column2.Width - Column3.Width - Column4.Width - Column5.Width;     //(種類)
            }

            // Runs after the widths and the panel location are set, so anything it reads from them
            // is already current.
            InputControls_SizeChange();
        }

        #endregion

        #region イベント処理メソッド(フォーム画面キー操作)

        /// <summary>
        /// The Shift check runs before the key switch and is independent of it, so Shift combined
        /// with another key can switch the function bar and also trigger that key's case.
        /// </summary>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            // Shifﾄｷｰが押されたらShifﾄﾞｩ-ﾄﾞﾑﾝｻ･ﾎﾗ-ﾄﾞ図にする
            if (e.Shift && txtMaxByteLengthSubTextBox.Focused == false)
            {
                // 語句貼付け、文章貼付け、元に戻すの文言ではない場合
                if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け" && btnF11Disp.Text != "元に戻す")
                {
                    // Skipped while F5 or F6 shows "貼り付け" or F11 shows "元に戻す". This keeps a
                    // pending paste or undo on its function bar instead of replacing it with the
                    // shift bar.
                    Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                }
            }
            // Close raises FormClosing, so Alt+F4 goes through TWND_FormClosing, including its
            // save prompt and possible cancellation.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                Close();
            }
            else
            {
                switch (e.KeyCode)
                {
                    // Shift+Tab moves the grid up one row using the same steps as Up, but it does
                    // not check lstData. Plain Tab uses GridRowMoveDown.
                    case Keys.Tab:
                        if (e.Shift)
                        {
                            if (grdTWND.Enabled)
                            {
                                // The same three steps appear for Tab, Up and Down. First the
                                // current row index is read, then the current cell is reset to
                                // column 0 of that same row, and finally nGrdRowIdx is set to the
                                // target row before SelectionChanged is invoked with null
                                // arguments. For example, from row 3 the target becomes 2.
                                nGrdRowIdx = grdTWND.CurrentRow.Index;

                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

                                // On the top row this gives -1; grdTWND_SelectionChanged receives
                                // that value unchanged.
                                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;

                                // SelectionChanged イベント
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        else
                        {
                            GridRowMoveDown();
                        }
                        break;

                    // Ctrl+Up skips the grid move. Unlike Down, the move also requires at least
                    // one entry in lstData.
                    case Keys.Up:
                        if (!e.Control)
                        {
                            if (grdTWND.Enabled && lstData.Count > 0)
                            {
                                nGrdRowIdx = grdTWND.CurrentRow.Index;

                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

                                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;

                                // SelectionChanged イベント
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }

                        // This runs independently of the grid branch above, so one press can move
                        // the grid row and also be handled by the input panel.
                        if (pnInputFrame.Enabled)
                        {
                            if (ActiveControl is CurrencyTextBox)
                            {
                                // A currency box swallows Up in every case, so the key never
                                // reaches the control.
                                e.SuppressKeyPress = true;
                            }
                            else
                            {
                                // Inside the sub textbox, Up with no modifiers collapses the
                                // selection to its start. Alt+Up returns to the last focused box:
                                // if bMaxByteLengthTextBoxIsChange is set, the caret goes to
                                // position 0; otherwise the whole text is selected.
                                if (txtMaxByteLengthSubTextBox.Focused)
                                {
                                    if (ModifierKeys == Keys.None)
                                    {
                                        // A zero length at the current start removes the selection
                                        // but keeps the caret at its left edge. For example, a
                                        // selection starting at 4 with length 3 leaves the caret
                                        // at 4.
                                        txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                    }
                                    else
                                    {
                                        if (e.Alt)
                                        {
                                            if(txtMaxByteLengthSubTextBox.Visible)
                                            {
                                                Controls.Find(strLastFocusControl, true)[0].Focus();
                                                if(bMaxByteLengthTextBoxIsChange)
                                                {
                                                    ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                                }else
                                                {
                                                    // 変更がない場合で入力を行った場合、全体的に範囲指定をしておく
                                                    ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                                }
                                            }
                                            else{}
                                        }
                                        else{}
                                    }
                                }
                                else if (ActiveControl is MaxByteLengthTextBox &&
                                    ModifierKeys == Keys.None)
                                {
                                    // Plain Up in a byte-limited textbox is suppressed. Other
                                    // modifiers let it through.
                                    e.SuppressKeyPress = true;
                                }
                                else {  }
                            }
                        }
                        else{ }
                        break;

                    // Down mirrors Up, but the grid move has no lstData check. For example, from
                    // row 3 nGrdRowIdx becomes 4, and from the last row it becomes RowCount.
                    case Keys.Down:
                        if (!e.Control)
                        {
                            if (grdTWND.Enabled)
                            {
                                nGrdRowIdx = grdTWND.CurrentRow.Index;

                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

                                nGrdRowIdx = grdTWND.CurrentRow.Index + 1;

                                // SelectionChanged イベント
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        if (pnInputFrame.Enabled)
                        {
                            if (ActiveControl is CurrencyTextBox)
                            {
                                // Alt+Down in a currency box opens the calculator. The key press
                                // is suppressed whether or not Alt is held.
                                if (ModifierKeys == Keys.Alt)
                                {
                                    OpenCalculator();
                                }

                                e.SuppressKeyPress = true;
                            }
                            else
                            {
                                // If the sub textbox was the last focused control, Alt+Down shows
                                // it together with its panel and focuses it, even when focus is
                                // elsewhere now.
                                if(strLastFocusControl == txtMaxByteLengthSubTextBox.Name
                                   && e.Alt)
                                {
                                    txtMaxByteLengthSubTextBox.Visible = true;
                                    paneMaxLengthSubTextBox.Visible = true;
                                    txtMaxByteLengthSubTextBox.Focus();
                                }
                                else if (txtMaxByteLengthSubTextBox.Focused)
                                {
                                    if (ModifierKeys == Keys.None)
                                    {
                                        // Collapses the selection to its end. For example, start 4
                                        // with length 3 puts the caret at 7, which is the opposite
                                        // of Up.
                                        txtMaxByteLengthSubTextBox.Select(txtMaxByteLengthSubTextBox.SelectionStart + txtMaxByteLengthSubTextBox.SelectionLength, 0);
                                    }
                                    else
                                    {
                                        if (e.Alt)
                                        {
                                            // Alt+Down inside the sub textbox returns focus the
                                            // same way Alt+Up does, using the same
                                            // changed/unchanged caret rule.
                                            Controls.Find(strLastFocusControl, true)[0].Focus();
                                            if(bMaxByteLengthTextBoxIsChange)
                                            {
                                                ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                            }else
                                            {
                                                // 変更がない場合で入力を行った場合、全体的に範囲指定をしておく
                                                ((MaxByteLengthTextBox)Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                            }
                                        }
                                        else{}
                                    }
                                }
                                else if (ActiveControl is MaxByteLengthTextBox &&
                                    ModifierKeys == Keys.None)
                                {
                                    // Plain Down in a byte-limited textbox is suppressed.
                                    e.SuppressKeyPress = true;
                                }
                                else { }
                            }
                        }
                        else { }
                        break;

                    // Left and Right walk focus through a ring in opposite directions. Going
                    // right, the order is Combo0, imText3 (only when bR60301Format is set),
                    // imText0, imText1, Combo1, cTxtMoney, imText2, and then back to Combo0. Left
                    // needs the input panel visible and no modifier keys.
                    case Keys.Left:
                        if (pnInputFrame.Visible &&
                            ModifierKeys == Keys.None)
                        {
                            if (ActiveControl is System.Windows.Forms.ComboBox)
                            {
                                // A combo box always swallows Left, so the arrow never changes its
                                // selected item.
                                e.SuppressKeyPress = true;

                                if (Combo1.Focused)
                                {
                                    imText1.Focus();
                                    // A break inside these ifs leaves the whole switch case. The
                                    // grid fallback (GridRowMoveUp) therefore runs only when no
                                    // focus move happened, for example in a combo that is not
                                    // Combo0 or Combo1.
                                    break;
                                }
                                else if (Combo0.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                            }
                            else if (ActiveControl is TextBox
                                && ((TextBox)ActiveControl).SelectionStart == 0)
                            {
                                if (imText2.Focused)
                                {
                                    cTxtMoney.Focus();
                                    break;
                                }
                                else if (cTxtMoney.Focused)
                                {
                                    Combo1.Focus();
                                    break;
                                }
                                else if (imText1.Focused)
                                {
                                    imText0.Focus();
                                    break;
                                }
                                else if (bR60301Format)
                                {
                                    if (imText0.Focused)
                                    {
                                        imText3.Focus();
                                        break;
                                    }
                                    if (imText3.Focused)
                                    {
                                        Combo0.Focus();
                                        break;
                                    }
                                }
                                else if (imText0.Focused)
                                {
                                    // Without the four-field layout, imText0 wraps back to Combo0,
                                    // which closes the ring.
                                    Combo0.Focus();
                                    break;
                                }
                            }
                        }

                        // グリッドに遷移
                        GridRowMoveUp();
                        break;

                    case Keys.Right:
                        // Right uses the same conditions as Left: the panel must be visible and no
                        // modifier keys held. Any case that does not break out of the switch falls
                        // through to GridRowMoveDown.
                        if (pnInputFrame.Visible && ModifierKeys == Keys.None)
                        {
                            if (ActiveControl is System.Windows.Forms.ComboBox)
                            {
                                e.SuppressKeyPress = true;

                                // Combo0 is the start of the ring. Its next stop is imText3 in the
                                // bR60301Format layout and imText0 otherwise.
                                if (Combo0.Focused)
                                {
                                    if (bR60301Format)
                                    {
                                        imText3.Focus();
                                    }
                                    else
                                    {
                                        imText0.Focus();
                                    }
                                    // The break skips GridRowMoveDown. Combo1 is checked only if
                                    // Combo0 did not have focus.
                                    break;
                                }
                                if (Combo1.Focused)
                                {
                                    cTxtMoney.Focus();
                                    break;
                                }
                            }
                            else if (ActiveControl is TextBox
                                && (((TextBox)ActiveControl).SelectionLength == ((TextBox)ActiveControl).Text.Length ||
                                ((TextBox)ActiveControl).SelectionStart == ((TextBox)ActiveControl).Text.Length))
                            {
                                // imText3 takes part in the ring only in the bR60301Format layout.
                                // Without the format flag, focus on it falls through to the grid
                                // move.
                                if (bR60301Format && imText3.Focused)
                                {
                                    imText0.Focus();
                                    break;
                                }
                                if (imText0.Focused)
                                {
                                    imText1.Focus();
                                    break;
                                }
                                if (imText1.Focused)
                                {
                                    Combo1.Focus();
                                    break;
                                }
                                if (cTxtMoney.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                                if (imText2.Focused)
                                {
                                    // imText2 is the end of the ring and wraps back to Combo0.
                                    Combo0.Focus();
                                    break;
                                }
                            }
                        }

                        // グリッドに遷移
                        GridRowMoveDown();
                        break;

                    // The function keys F1–F9, F11 and F12 are forwarded straight to their
                    // handlers. F10 is handled here.
                    case Keys.F1:
                        OnTWNDF1();
                        break;

                    case Keys.F2:
                        OnTWNDF2();
                        break;

                    case Keys.F3:
                        OnTWNDF3();
                        break;

                    case Keys.F4:
                        OnTWNDF4();
                        break;

                    case Keys.F5:
                        OnTWNDF5();
                        break;

                    case Keys.F6:
                        OnTWNDF6();
                        break;

                    case Keys.F7:
                        OnTWNDF7();
                        break;

                    case Keys.F8:
                        OnTWNDF8();
                        break;

                    case Keys.F9:

                        OnTWNDF9();
                        break;

                    case Keys.F10:
                        // F10 calls SetInputMode when the input panel is visible and SetDispMode
                        // when it is hidden. Suppressing the press stops any further default
                        // handling of F10.
                        if (pnInputFrame.Visible)
                        {
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        }
                        else
                        {
                            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                        }
                        e.SuppressKeyPress = true;
                        break;

                    case Keys.F11:
                        OnTWNDF11();
                        break;

                    case Keys.F12:
                        OnTWNDF12();
                        break;

                    // The three checks below are separate ifs rather than an else chain, so a
                    // single Escape can trigger more than one of them. They also keep running
                    // after Close returns.
                    case Keys.Escape:
                        if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                        {
                            // 追加モード以外でEscが押されたらダイアログを閉じる
                            Close();
                        }

                        // While either combo list is dropped down, Escape is left to close the
                        // list instead. Otherwise bEscFrameInput is set before the F11 input
                        // button is clicked.
                        if (pnFunctionBarInput.Visible && !Combo0.DroppedDown && !Combo1.DroppedDown)
                        {
                            // 変更チェック用の条件をリストの順にして閉じるようにしている
                            bEscFrameInput = true;
                            btnF11Input.PerformClick();
                        }

                        // In display mode, Escape cancels a pending copy or move. It clears
                        // bCopyOrMove, stops the blink timer, unmasks whichever function button
                        // shows "貼り付け", and resets the grid background.
                        if (pnFunctionBarDisp.Visible)
                        {
                            bCopyOrMove = false;

                            Dotimer.Stop();
                            Dotimer.Enabled = false;

                            if (btnF5Disp.Text.Equals("貼り付け"))
                            {
                                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                            }
                            if (btnF6Disp.Text.Equals("貼り付け"))
                            {
                                SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                            }

                            Common.SetGridBackground(grdTWND, 1);
                        }
                        break;

                    case Keys.Insert:
                        // Insert acts as the F7 display button, but only while the input panel is
                        // hidden.
                        if (!pnInputFrame.Visible)
                        {
                            // F7:追加指示
                            btnF7Disp.PerformClick();
                        }
                        break;

                    case Keys.Home:
                        // Home and End are left alone inside the sub textbox so that they move its
                        // caret normally.
                        if(txtMaxByteLengthSubTextBox.Focused)
                        {
                            break;
                        }

                        // Ctrl+Home in input mode focuses Combo0. The press is suppressed only
                        // when a combo already had focus, so the combo does not also jump its own
                        // selection.
                        if (e.Control)
                        {
                            if (pnFunctionBarInput.Visible)
                            {
                                if (Combo1.Focused || Combo0.Focused)
                                {
                                    e.SuppressKeyPress = true;
                                }

                                Combo0.Focus();
                            }
                            else
                            {
                                // In display mode with grdInputControls hidden, the target becomes
                                // row 0. ClearSelection runs before SelectionChanged is invoked
                                // manually.
                                if (!grdInputControls.Visible)
                                {
                                    nGrdRowIdx = 0;

                                    grdTWND.ClearSelection();
                                    grdTWND_SelectionChanged(grdTWND, null);
                                }
                            }
                        }
                        break;

                    case Keys.End:
                        if(txtMaxByteLengthSubTextBox.Focused)
                        {
                            break;
                        }

                        if (e.Control)
                        {
                            if (pnFunctionBarInput.Visible)
                            {
                                if (Combo1.Focused || Combo0.Focused)
                                {
                                    e.SuppressKeyPress = true;
                                }

                                // Ctrl+End in input mode jumps to imText2, the last stop of the
                                // focus ring, and selects its text.
                                imText2.Focus();

                                imText2.SelectAll();
                            }
                            else
                            {
                                if (!grdInputControls.Visible)
                                {
                                    // Targets the last row. With 5 rows this is 4; with no rows it
                                    // is -1.
                                    nGrdRowIdx = grdTWND.RowCount - 1;

                                    grdTWND.ClearSelection();
                                    grdTWND_SelectionChanged(grdTWND, null);
                                }
                            }
                        }
                        break;

                    // Space toggles the dropdown of whichever combo has focus. The two checks are
                    // separate, but only one control can have focus at a time.
                    case Keys.Space:
                        if (Combo1.Focused)
                        {
                            if (!Combo1.DroppedDown)
                            {
                                Combo1.DroppedDown = true;
                            }
                            else
                            {
                                Combo1.DroppedDown = false;
                            }
                        }

                        if (Combo0.Focused)
                        {
                            if (!Combo0.DroppedDown)
                            {
                                Combo0.DroppedDown = true;
                            }
                            else
                            {
                                Combo0.DroppedDown = false;
                            }
                        }
                        break;

                    case Keys.Enter:
                        // エンター キー(複数行では、キーボードの Enter キー)
                        e.SuppressKeyPress = true;
                        if (grdTWND.Enabled)
                        {
                            // A current row index equal to lstData.Count means the row just past
                            // the data. For example, with 4 records, row 4 starts an add through
                            // F3, while row 2 edits through F2.
                            int RowIdx = grdTWND.CurrentRow.Index;

                            // Enter
                            if (RowIdx == lstData.Count)
                            {
                                // 行の追加
                                OnTWNDF3();
                            }
                            else
                            {
                                // 行の修正
                                OnTWNDF2();
                            }

                            InputControls_SizeChange();
                        }
                        else if (pnInputFrame.Visible)
                        {
                            // The mode is switched before focus moves, whichever branch follows.
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                            // KeyData must equal exactly Shift+Enter, so any additional Ctrl or
                            // Alt goes to the plain Enter branch instead.
                            if(e.KeyData == (Keys.Enter | Keys.Shift))
                            {
                                if (txtMaxByteLengthSubTextBox.Focused)
                                {
                                    // Focus returns to strLastFocusControl, but the caret is
                                    // placed, at the sub textbox's SelectionStart, in the control
                                    // named by strFocusBeforeLastFocusControl.
                                    Controls.Find(strLastFocusControl, true)[0].Focus();
                                    ((MaxByteLengthTextBox)Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                }
                                else if (this.ActiveControl.Name.Equals(imText2.Name))
                                {
                                    OnTWNDF12();
                                }
                                else
                                {
                                    // sender is cast to Control and asked to select the previous
                                    // tab-stop control before ActiveControl. The search includes
                                    // nested controls and wraps around.
                                    Control tbCurrentTextbox = (Control)sender;
                                    tbCurrentTextbox.SelectNextControl(this.ActiveControl, false, true, true, true);
                                    tbCurrentTextbox.Focus();
                                }
                            }
                            else
                            {

                                // The last item of Combo0 or Combo1 triggers the N020 dialog,
                                // which is shown with the input bar masked and unmasked afterward.
                                // An empty combo with nothing selected also matches, because both
                                // values are -1. Combo0 wins when both combos match.
                                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                                {
                                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                    SelectNextControl(this.ActiveControl, true, true, true, true);
                                }
                                else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                                {
                                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    Common.ShowN020Dialog(ref Combo1, nCbxRelateID, false, "法人代表者との関係", strLastCbxRelateData, 10);
                                    SetMaskFunctionBar(AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                    SelectNextControl(this.ActiveControl, true, true, true, true);
                                }
                                else
                                {
                                    // Moves forward in tab order. If that lands on Combo0, the
                                    // focus has wrapped past the last field, and the F12 handler
                                    // runs.
                                    Control tbCurrentTextbox = (Control)sender;
                                    tbCurrentTextbox.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    tbCurrentTextbox.Focus();

                                    if(Combo0.Focused)
                                    {
                                        OnTWNDF12();
                                    }
                                }
                            }
                        }
                        break;

                    case Keys.Delete:
                        // Del:削除処理
                        OnTWNDF4();
                        break;

                    case Keys.C:
                        if (e.Control)
                        {
                            // Ctrl+C clicks F5 only while the display bar is up and the button
                            // caption is "コピー". Ctrl+X below works the same way for F6 with "移動".
                            if (pnFunctionBarDisp.Visible && btnF5Disp.Text == "コピー")
                            {
                                btnF5Disp.PerformClick();
                            }
                        }
                        break;

                    case Keys.X:
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible && btnF6Disp.Text == "移動")
                            {
                                btnF6Disp.PerformClick();
                            }
                        }
                        break;

                    case Keys.V:
                        if (e.Control)
                        {
                            // Ctrl+V clicks whichever button shows "貼り付け", preferring F5.
                            if (pnFunctionBarDisp.Visible)
                            {
                                if (btnF5Disp.Text.Equals("貼り付け"))
                                {
                                    btnF5Disp.PerformClick();
                                }
                                else if (btnF6Disp.Text.Equals("貼り付け"))
                                {
                                    btnF6Disp.PerformClick();
                                }
                                else { }
                            }
                        }
                        else { }
                        break;
                    case Keys.D0:
                    case Keys.NumPad0:
                        if (Combo0.Focused)
                        {
                            // Top-row and numeric-keypad digits are both passed on as the NumPad
                            // key code. The focused combo selects its item through the shared
                            // helper, as the A and Decimal cases below also do.
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo1);
                        }
                        break;
                    case Keys.D1:
                    case Keys.NumPad1:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo1);
                        }
                        break;
                    case Keys.D2:
                    case Keys.NumPad2:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo1);
                        }
                        break;
                    case Keys.D3:
                    case Keys.NumPad3:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo1);
                        }
                        break;
                    case Keys.D4:
                    case Keys.NumPad4:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo1);
                        }
                        break;
                    case Keys.D5:
                    case Keys.NumPad5:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo1);
                        }
                        break;
                    case Keys.D6:
                    case Keys.NumPad6:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo1);
                        }
                        break;
                    case Keys.D7:
                    case Keys.NumPad7:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo1);
                        }
                        break;
                    case Keys.D8:
                    case Keys.NumPad8:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo1);
                        }
                        break;
                    case Keys.D9:
                    case Keys.NumPad9:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo1);
                        }
                        break;
                    case Keys.A:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo1);
                        }
                        break;
                    case Keys.Decimal:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
                        }
                        if (Combo1.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo1);
                        }
                        break;
                }
            }
        }
        #endregion

        #region イベント処理メソッド(タイマー処理)

        /// <summary>
        /// Timerタイマー処理
        /// </summary>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            // Each tick flips bDoTimer and paints the copy or move source row in either the normal
            // color or the highlight color, which makes it blink. An nCopyOrMoveRow of -1 disables
            // this. While the current row is the source row, the colour stays as the last tick
            // left it.
            int nCurrentRow = grdTWND.CurrentRow.Index;

            if (nCopyOrMoveRow != -1 && nCurrentRow != nCopyOrMoveRow)
            {
                if (bDoTimer)
                {
                    bDoTimer = false;

                    grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = AccOpt8Main.Define.UtiwakeSho_Define.objNormalColor;
                }
                else
                {
                    bDoTimer = true;

                    grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = AccOpt8Main.Define.UtiwakeSho_Define.objDoTimerColor;
                }
            }
        }

        #endregion

        #region イベント処理メソッド(フォームのクローズ処理)

        /// <summary>
        /// このダイアログをクローズするとき
        /// </summary>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            // bClosedForm is raised and bClosed is cleared on entry. Each cancel path below sets
            // bClosed back to true before returning.
            try
            {
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;

                if (pnInputFrame.Visible)
                {
                    //////////////////-------------------------入力中の可能性がある場合
                    // "入力中の内訳を登録しますか？"
                    DialogResult dlgres = MessageBox.Show(this, "入力中の内訳を登録しますか？",
                        ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                    if (dlgres == DialogResult.Yes)
                    {   //"はい"
                        ADX8Dlg.bChangeTable = true;

                        // A combo whose last item is still selected blocks the save and cancels
                        // the close.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;    // フォームを閉じる事を中断
                            ADX8Dlg.bClosed = true;
                            return;
                        }
                        else if (Combo1.SelectedIndex == Combo1.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;    // フォームを閉じる事を中断
                            ADX8Dlg.bClosed = true;
                            return;
                        }
                        
                        // Failed validation also cancels the close, after bClosed has been set.
                        if (CheckInputData() == false) //入力チェック
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;    // フォームを閉じる事を中断
                            return;
                        }

                        // データを登録対象にセットする
                        F11T F11TInputData = GetTInputData();

                        // 選択中の行のインデックスの取得
                        int nCurRow = nGrdRowIdx;

                        // 行追加・挿入
                        if (nCurRow == lstData.Count)
                        {
                            // (コピーしたデータを挿入)
                            F11TInputData.F11T_LineNo = GetNewLineNo(0, nCurRow);
                            // nGrdRowIdx equal to lstData.Count means the past-the-end row, so a
                            // new line number is taken with offset 0 and the record is inserted.
                            F11T_BLL.InsertData(F11TInputData);
                        }
                        else
                        {
                            // (F2：修正)
                            if (strLastFocusButton.Equals(btnF2Disp.Name))
                            {
                                // The F2 edit keeps the existing row's line number and updates
                                // that record in place. If strLastFocusButton matches neither F2
                                // nor F7, nothing is saved.
                                F11TInputData.F11T_LineNo = lstData[nCurRow].F11T_LineNo;
                                F11T_BLL.UpdateByLineNo(F11TInputData); //更新
                            }

                            // (F7：挿入)
                            if (strLastFocusButton.Equals(btnF7Disp.Name))
                            {
                                // For F7, nNewPosIdx 0 requests a line number with offset -1
                                // relative to the current row, and 1 requests offset +1. Any other
                                // value leaves F11T_LineNo as GetTInputData set it.
                                if (nNewPosIdx == 0)
                                {
                                    F11TInputData.F11T_LineNo = GetNewLineNo(-1, nCurRow); //挿入
                                }
                                else if (nNewPosIdx == 1)
                                {
                                    F11TInputData.F11T_LineNo = GetNewLineNo(1, nCurRow); //追加
                                }
                                F11T_BLL.InsertData(F11TInputData);
                            }
                        }
                    }
                    else
                    {
                        //"いいえ"(ダイアログを閉じる)
                        ADX8Dlg.bChangeTable = false;
                    }
                }
                else
                {
                    //////////////////-------------------------入力中の可能性がない場合
                    // 元に戻す可能性があるため再取得（削除時は再取得）
                    if (ADX8Dlg.nUtiwakeID != 11)
                    {
                        // The reload is skipped when ADX8Dlg.nUtiwakeID is 11.
                        lstData = F11T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F11T");
                    }

                    // データ登録の可能性があったときはクローズ(TOPメニューのアイコンを色付きにする)
                    ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;

                    // 表示順の変更がないかチェックをしてあったら保存する
                    SortResetCheck();
                }
                // Reached after both branches unless an early return occurred. It reloads lstData
                // again under the same ID condition, then recomputes bChangeTable, overwriting the
                // values set by Yes, No or the branch above.
                if (ADX8Dlg.nUtiwakeID != 11)
                {
                    lstData = F11T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F11T");
                }

                ADX8Dlg.bChangeTable = (lstData.Count > 0) ? true : false;
                
                // The window position, size and state are stored in static fields, presumably so
                // the next opening can restore them.
                ADX8Dlg.nN010Top = this.Top;
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;
                ADX8Dlg.formWindowState = WindowState;
            }
            finally
            {
                // Runs even when the close is cancelled. The flag is 1 if any records exist and 0
                // otherwise. The list is indexed from zero, so nUtiwakeID must be at least 1; for
                // example, ID 11 writes index 10.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }
        }

        #endregion

        /// <summary>
        /// 行を範囲制御して選択を行う(nCurRow)
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
            // Clamps the index into the grid's range. For example, -2 becomes 0, and 7 becomes 4
            // with 5 rows. The grid needs at least one row, since zero rows clamp to -1.
            if (nCurRow < 0)
            {
                nCurRow = 0;
            }
            if (nCurRow >= grdTWND.RowCount)
            {
                nCurRow = grdTWND.RowCount - 1;
            }

            // This adds the row to the selection without changing CurrentRow or clearing other
            // selected rows.
            grdTWND.Rows[nCurRow].Selected = true;
        }
    }
}
