/*
 * Handles the keyboard, timer, closing, grid and input-panel logic of an entry form that lists
 * F22T rows in grdTWND, with lstData as the backing list. The grid holds one row per record plus
 * one blank row at the end, so a row index equal to lstData.Count means a new entry. Most row
 * movement works the same way: set nGrdRowIdx, then call grdTWND_SelectionChanged directly; that
 * handler clamps and selects the row, re-masks the function bar and starts or stops Dotimer. While
 * a copy or move is pending, Dotimer makes the source row in nCopyOrMoveRow blink. On close, the
 * row being entered can be checked with CheckInputData, built with GetTInputData and saved through
 * F22T_BLL, and the window geometry and record flags are written to ADX8Dlg.
 */
using System;
using System.Data;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;

using AccOpt8Main.Define;
using AccOpt8BLL;
using AccOpt8DAL;

namespace AccOpt8Main
{
    public partial class F22TWND : Form
    {
        #region メニューバー
        /// <summary>
        /// F22T内訳書入力画面KeyDownイベント.
        /// 作　成　日：2015/12/2
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            // Shiftキーが押されている場合、
            if (e.Shift == true && !txtMaxByteLengthSubTextBox.Focused)
            {
                // Windowの貼付け、元に戻すが押されていない場合、
                if (btnF5Disp.Text != "貼り付け"
                    && btnF6Disp.Text != "貼り付け"
                    && btnF11Disp.Text != "元に戻す")
                {
                    //Shiftモードを画面に適用させる
                    Common.SetShiftMode(pnInputFrame,
                        pnFunctionBarInput,
                        pnFunctionBarDisp,
                        pnFunctionBarShift,
                        btnF5Shift);
                }
            }

            // Alt+F4 closes the form and skips the whole switch, so the F4 case below (delete)
            // only runs when Alt is not held. The Shift check above runs first whatever the key
            // is.
            if (e.Alt == true && e.KeyCode == Keys.F4 == true)
            {
                //×ボタンイベントを発生
                this.Close();
            }
            else
            {
                //キー各押下時イベント.
                switch (e.KeyCode)
                {
                    // Shift+Tab moves the selection up one row, the same way the Up key does;
                    // plain Tab moves it down through GridRowMoveDown.
                    case Keys.Tab:
                        if (e.Shift)
                        {
                            if (grdTWND.Enabled)
                            {
                                // The current cell is first pinned to column 0 of the row the user
                                // is on, and the target index is then one less. On row 0 the
                                // target is -1, which SetSelectedRow clamps back to 0.
                                nGrdRowIdx = grdTWND.CurrentRow.Index;
                                grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

                                nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                                grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        else
                        {
                            //グリッド行移動.
                            GridRowMoveDown();
                        }
                        break;
                    // Up moves the grid selection only without Ctrl, only when the grid is enabled
                    // and only when at least one record exists. The input-panel handling below is
                    // a separate check and can run in the same key press.
                    case Keys.Up:
                        if (e.Control == false && grdTWND.Enabled == true && lstData.Count > 0)
                        {
                            nGrdRowIdx = grdTWND.CurrentRow.Index;
                            grdTWND.CurrentCell = grdTWND.Rows[nGrdRowIdx].Cells[0];

                            nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                            grdTWND_SelectionChanged(grdTWND, null);
                        }
                        if (pnInputFrame.Enabled)
                        {
                            // In a currency box, the Up key press is swallowed so it does not
                            // reach the box.
                            if (ActiveControl is ControlHelper.CurrencyTextBox)
                            {
                                e.SuppressKeyPress = true;
                            }
                            else if (this.txtMaxByteLengthSubTextBox.Focused == true)
                            {
                                // In the sub text box, a bare Up collapses the selection to its
                                // start. Alt+Up returns focus to the control named in
                                // strLastFocusControl; Controls.Find searches child controls and
                                // the [0] index needs a match. The caret goes to the start if
                                // bMaxByteLengthTextBoxIsChange is set, and otherwise the whole
                                // text is selected.
                                if (ModifierKeys == Keys.None)
                                {
                                    this.txtMaxByteLengthSubTextBox.Select(this.txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                }
                                else if (e.Alt == true)
                                {
                                    if (txtMaxByteLengthSubTextBox.Visible == true)
                                    {
                                        this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                                        if (this.bMaxByteLengthTextBoxIsChange == true)
                                        {
                                            ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectionStart = 0;
                                        }
                                        else
                                        {
                                            ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectAll();
                                        }
                                    }
                                }
                            }
                            else if (ActiveControl is ControlHelper.MaxByteLengthTextBox && ModifierKeys == Keys.None)
                            {
                                // A bare Up in any other byte-limited text box is swallowed.
                                e.SuppressKeyPress = true;
                            }
                        }
                        break;
                    // Down advances the selection without checking lstData. On the last row the
                    // target becomes RowCount, which SetSelectedRow clamps to RowCount - 1, the
                    // blank row at the end.
                    case Keys.Down:
                        if (e.Control == false && this.grdTWND.Enabled == true)
                        {
                            this.nGrdRowIdx = this.grdTWND.CurrentRow.Index;
                            this.grdTWND.CurrentCell = this.grdTWND.Rows[this.nGrdRowIdx].Cells[0];

                            this.nGrdRowIdx = this.grdTWND.CurrentRow.Index + 1;
                            this.grdTWND_SelectionChanged(this.grdTWND, null);
                        }
                        if (pnInputFrame.Enabled)
                        {
                            if (ActiveControl is ControlHelper.CurrencyTextBox)
                            {
                                // Alt+Down in a currency box opens the calculator; the key press
                                // is suppressed either way.
                                if (ModifierKeys == Keys.Alt)
                                {
                                    this.OpenCalculator();
                                }
                                e.SuppressKeyPress = true;
                            }
                            else if (this.strLastFocusControl == "txtMaxByteLengthSubTextBox" && e.Alt)
                            {
                                this.txtMaxByteLengthSubTextBox.Visible = true;
                                this.paneMaxLengthSubTextBox.Visible = true;
                                this.txtMaxByteLengthSubTextBox.Focus();
                            }
                            else if (this.txtMaxByteLengthSubTextBox.Focused == true)
                            {
                                if (ModifierKeys == Keys.None)
                                {
                                    // A bare Down collapses the sub text box selection to the end
                                    // of the current selection.
                                    this.txtMaxByteLengthSubTextBox.Select(this.txtMaxByteLengthSubTextBox.SelectionStart + this.txtMaxByteLengthSubTextBox.SelectionLength, 0);
                                }
                                else if (e.Alt == true)
                                {
                                    this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                                    if (this.bMaxByteLengthTextBoxIsChange == true)
                                    {
                                        ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectAll();
                                    }
                                }
                            }
                            else if (ActiveControl is ControlHelper.MaxByteLengthTextBox && ModifierKeys == Keys.None)
                            {
                                e.SuppressKeyPress = true;
                            }
                        }
                        break;
                    // With the input panel visible and no modifier, Left moves focus backwards
                    // through the four fields in the order Combo0, imText0, cTxtMoney, imText1,
                    // wrapping from Combo0 to imText1. Text boxes only hand off when the caret is
                    // at position 0. Each break leaves the switch, so GridRowMoveUp runs only when
                    // focus did not move.
                    case Keys.Left:
                        if (pnInputFrame.Visible && ModifierKeys == Keys.None)
                        {
                            if (ActiveControl is ComboBox)
                            {
                                e.SuppressKeyPress = true;
                                if (Combo0.Focused)
                                {
                                    imText1.Focus();
                                    break;
                                }
                            }
                            else if (ActiveControl is TextBox && ((TextBox)ActiveControl).SelectionStart == 0)
                            {
                                if (imText0.Focused)
                                {
                                    Combo0.Focus();
                                    break;
                                }
                                else if (cTxtMoney.Focused)
                                {
                                    imText0.Focus();
                                    break;
                                }
                                else if (imText1.Focused)
                                {
                                    cTxtMoney.Focus();
                                    break;
                                }
                            }
                        }
                        //グリッド移動
                        this.GridRowMoveUp();
                        break;
                    // Right moves focus forwards through the same cycle, wrapping from imText1 to
                    // Combo0. Text boxes hand off when the caret is at the start or the end of
                    // their text; if no field hands off, the grid row moves down instead.
                    case Keys.Right:
                        if (pnInputFrame.Visible)
                        {
                            if (Combo0.Focused)
                            {
                                e.SuppressKeyPress = true;
                                imText0.Focus();
                                break;
                            }
                            else if (imText0.Focused && (imText0.SelectionStart == 0 || imText0.SelectionStart == imText0.Text.Length))
                            {
                                cTxtMoney.Focus();
                                break;
                            }
                            else if (cTxtMoney.Focused && (cTxtMoney.SelectionStart == 0 || cTxtMoney.SelectionStart == cTxtMoney.Text.Length))
                            {
                                imText1.Focus();
                                break;
                            }
                            else if (imText1.Focused && (imText1.SelectionStart == 0 || imText1.SelectionStart == imText1.Text.Length))
                            {
                                Combo0.Focus();
                                break;
                            }
                        }
                        //グリッド移動.
                        this.GridRowMoveDown();
                        break;
                    case Keys.F1:
                        //登録のイベント
                        this.OnTWNDF1();
                        break;
                    case Keys.F2:
                        //修正のイベント
                        this.OnTWNDF2();
                        break;
                    case Keys.F3:
                        //挿入のイベント
                        this.OnTWNDF3();
                        break;
                    case Keys.F4:
                        //削除のイベント
                        this.OnTWNDF4();
                        break;
                    case Keys.F5:
                        //コピーのイベント
                        this.OnTWNDF5();
                        break;
                    case Keys.F6:
                        //移動のイベント
                        this.OnTWNDF6();
                        break;
                    case Keys.F7:
                        //切り取りのイベント
                        this.OnTWNDF7();
                        break;
                    case Keys.F8:
                        //ファンクション８のイベント スキップ
                        this.OnTWNDF8();
                        break;
                    case Keys.F9:
                        //再入力のイベント
                        this.OnTWNDF9();
                        break;
                    // SetInputMode is picked when the input frame is visible and SetDispMode
                    // otherwise; the key press is always suppressed.
                    case Keys.F10:
                        //入力画面に切り替え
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
                        //取消のイベント
                        this.OnTWNDF11();
                        break;
                    case Keys.F12:
                        //確定のイベント
                        this.OnTWNDF12();
                        break;
                    // The three checks below are independent ifs, not an else-if chain, so more
                    // than one can run in one press. With F3 enabled outside input mode the form
                    // closes. In input mode, with the combo list closed, bEscFrameInput is set and
                    // the F11 cancel button is clicked.
                    case Keys.Escape:
                        if ((this.btnF3Disp.Enabled) && pnFunctionBarInput.Visible == false)
                        {
                            this.Close();
                        }
                        if (this.pnFunctionBarInput.Visible == true && !this.Combo0.DroppedDown)
                        {
                            this.bEscFrameInput = true;
                            this.btnF11Input.PerformClick();
                        }
                        if (this.pnFunctionBarDisp.Visible)
                        {
                            // Cancels a pending copy or move: the flag is cleared, the blink timer
                            // is stopped, the function bar is unmasked for whichever button shows
                            // 貼り付け, and the row colours are reset.
                            bCopyOrMove = false;

                            //移動・貼付タイマーとそのイネーブルを偽にする
                            Dotimer.Stop();
                            Dotimer.Enabled = false;

                            if (btnF5Disp.Text == "貼り付け")
                            {
                                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                            }
                            if (btnF6Disp.Text == "貼り付け")
                            {
                                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                            }

                            // 行の色を指定した色に戻す処理
                            Common.SetGridBackground(grdTWND, 1);
                        }
                        break;
                    // Outside the input frame, Insert acts as a click on the F7 display button.
                    case Keys.Insert:
                        if (!pnInputFrame.Visible)
                        {
                            this.btnF7Disp.PerformClick();
                        }
                        break;
                    // Home and End do nothing while the sub text box has focus. Ctrl+Home in input
                    // mode focuses Combo0, the first field, and suppresses the key if Combo0
                    // already has focus. In display mode, when the inline input grid is hidden, it
                    // selects row 0.
                    case Keys.Home:
                        if (this.txtMaxByteLengthSubTextBox.Focused == true)
                        {
                            break;
                        }
                        if (e.Control == true)
                        {
                            if(pnFunctionBarInput.Visible == true)
                            {
                                if (this.Combo0.Focused == true)
                                {
                                    e.SuppressKeyPress = true;
                                }
                                this.Combo0.Focus();
                            }
                            else if (pnFunctionBarInput.Visible == false && grdInputControls.Visible == false)
                            {
                                this.nGrdRowIdx = 0;
                                this.grdTWND.ClearSelection();
                                this.grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        break;
                    // Ctrl+End mirrors Ctrl+Home. In input mode it focuses imText1, the last
                    // field; in display mode it selects RowCount - 1, the blank row at the end.
                    case Keys.End:
                        if(this.txtMaxByteLengthSubTextBox.Focused == true)
                        {
                            break;
                        }
                        if (e.Control == true)
                        {
                            if (pnFunctionBarInput.Visible == true)
                            {
                                if (this.Combo0.Focused == true)
                                {
                                    e.SuppressKeyPress = true;
                                }
                                this.imText1.Focus();
                            }
                            else if (pnFunctionBarInput.Visible == false && grdInputControls.Visible == false)
                            {
                                this.nGrdRowIdx = this.grdTWND.RowCount - 1;
                                this.grdTWND.ClearSelection();
                                this.grdTWND_SelectionChanged(grdTWND, null);
                            }
                        }
                        break;
                    // Space opens or closes the Combo0 dropdown.
                    case Keys.Space:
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
                    // Enter is always suppressed. When the grid is enabled, the row decides the
                    // action: with 5 records, rows 0 to 4 are edited through OnTWNDF2 and row 5,
                    // the blank row, gets a new entry through OnTWNDF3. The input controls are
                    // then resized.
                    case Keys.Enter:
                        e.SuppressKeyPress = true;

                        if (grdTWND.Enabled)
                        {
                            var rowIndex = grdTWND.CurrentRow.Index;
                            // 最終行の場合
                            if (rowIndex == lstData.Count)
                            {
                                this.OnTWNDF3();
                            }
                            else
                            {
                                this.OnTWNDF2();
                            }

                            this.InputControls_SizeChange();
                        }
                        else if (pnInputFrame.Visible)
                        {
                            // The grid is disabled and the input frame is shown: the screen is set
                            // to input mode before focus moves.
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);

                            // Shift+Enter moves backwards. From the sub text box, focus returns to
                            // strLastFocusControl, and the caret is placed at the sub box's
                            // SelectionStart in the control named by
                            // strFocusBeforeLastFocusControl. On imText1 the row is confirmed with
                            // OnTWNDF12; on other fields focus goes to the previous control.
                            if (e.KeyData == (Keys.Enter | Keys.Shift))
                            {
                                if (txtMaxByteLengthSubTextBox.Focused == true)
                                {
                                    this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                                    ((ControlHelper.MaxByteLengthTextBox)this.Controls.Find(this.strFocusBeforeLastFocusControl, true)[0]).Select(this.txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                }
                                else if (ActiveControl.Name.Equals(imText1.Name))
                                {
                                    this.OnTWNDF12();
                                }
                                else
                                {
                                    Control ctrl = (Control)sender;
                                    ctrl.SelectNextControl(this.ActiveControl, false, true, true, true);
                                    ctrl.Focus();
                                }
                            }
                            else
                            {
                                //リストの要素数と選択している位置が勘定科目コンボボックスの末尾だったら
                                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                                {
                                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                }
                                else
                                {
                                    // SelectNextControl is called with wrap on, so moving forward
                                    // from imText1 lands on Combo0; reaching Combo0 this way
                                    // confirms the row with OnTWNDF12.
                                    Control ctrl = (Control)sender;
                                    ctrl.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    ctrl.Focus();
                                    if (Combo0.Focused)
                                    {
                                        this.OnTWNDF12();
                                    }
                                }
                            }
                        }
                        break;
                    // Delete always calls the F4 handler, whatever control has focus.
                    case Keys.Delete:
                        this.OnTWNDF4();
                        break;
                    // Ctrl+C clicks F5 only while its label reads コピー, and Ctrl+X clicks F6 only
                    // while its label reads 移動. Ctrl+V clicks whichever button reads 貼り付け,
                    // checking F5 first.
                    case Keys.C:
                        if (e.Control)
                        {
                            if (this.pnFunctionBarDisp.Visible && btnF5Disp.Text == "コピー")
                            {
                                this.btnF5Disp.PerformClick();
                            }
                        }
                        break;
                    case Keys.X:
                        if (e.Control)
                        {
                            if (this.pnFunctionBarDisp.Visible && btnF6Disp.Text == "移動")
                            {
                                this.btnF6Disp.PerformClick();
                            }
                        }
                        break;
                    case Keys.V:
                        if (e.Control && this.pnFunctionBarDisp.Visible)
                        {
                            if (btnF5Disp.Text == "貼り付け")
                            {
                                this.btnF5Disp.PerformClick();
                            }
                            else if (btnF6Disp.Text == "貼り付け")
                            {
                                this.btnF6Disp.PerformClick();
                            }
                        }
                        break;
                    // Main-row digits and keypad digits both pass the NumPad code, so the combo
                    // helper gets one key code per digit; A and Decimal are passed the same way.
                    case Keys.D0:
                    case Keys.NumPad0:
                        if (Combo0.Focused)
                        {
                            //番号か小数点が押下されたらコンボボックスの項目と一致する位置にカーソルを移動する (区切り文字を入力した場合を除く)
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                        }
                        break;
                    case Keys.D1:
                    case Keys.NumPad1:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                        }
                        break;
                    case Keys.D2:
                    case Keys.NumPad2:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                        }
                        break;
                    case Keys.D3:
                    case Keys.NumPad3:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                        }
                        break;
                    case Keys.D4:
                    case Keys.NumPad4:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                        }
                        break;
                    case Keys.D5:
                    case Keys.NumPad5:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                        }
                        break;
                    case Keys.D6:
                    case Keys.NumPad6:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                        }
                        break;
                    case Keys.D7:
                    case Keys.NumPad7:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                        }
                        break;
                    case Keys.D8:
                    case Keys.NumPad8:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                        }
                        break;
                    case Keys.D9:
                    case Keys.NumPad9:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                        }
                        break;
                    case Keys.A:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
                        }
                        break;
                    case Keys.Decimal:
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 移動・貼付タイマの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            //現在選択されている行を取得
            int nCurRow = grdTWND.CurrentRow.Index;
            //コピー又は移動を行う行が選択されている場合、且つコピー又は移動を行う行が現在選択されている行と違う場合
            if (nCopyOrMoveRow != -1 && nCurRow != nCopyOrMoveRow)
            {
                //bDoTimerの値が真なら
                if (this.bDoTimer == true)
                {
                    //偽にし、コピー又は移動を行う行の色を通常の色にする
                    this.bDoTimer = false;
                    // Each tick flips bDoTimer and paints the source row in the normal or the
                    // highlight colour, so the row blinks at the timer interval. While the source
                    // row is the current row, or no source is set (-1), nothing is repainted.
                    grdTWND.Rows[this.nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objNormalColor;
                }
                else
                {
                    //偽なら、真にし、コピー又は移動を行う行の色を移動・貼付時の色にする
                    this.bDoTimer = true;
                    grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objDoTimerColor;
                }
            }
        }

        /// <summary>
        /// F22T内訳書入力画面FormClosingイベント.
        /// 作　成　日：2015/12/2
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The finally block sets KUIT_RecordNo at index nUtiwakeID - 1 to 1 or 0, depending on
            // whether lstData has rows. It runs even when an early return cancels the close.
            try  
            {
                //全画面が閉じた事を知らせるフラグを立てる
                ADX8Dlg.bClosedForm = true;
                // bClosed stays false unless one of the cancel paths below sets it to true
                // together with e.Cancel.
                ADX8Dlg.bClosed = false;
                //フッタボタンが押された時で、入力モードの場合
                if (pnInputFrame.Visible == true)
                {
                    // In input mode the user is asked whether to save the entry. The default
                    // button is Yes; on No, nothing is written.
                    DialogResult obRet = MessageBox.Show(this, "入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    //入力したデータを登録する場合
                    if (obRet == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;

                        //リストの要素数と選択している位置が勘定科目コンボボックスの末尾だったら
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            // The close is refused while the last combo item is selected; the
                            // Enter handler uses that item to open the N020 dialog, so it is not a
                            // real value.
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME,
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true; //画面クローズ可能フラグをonにする
                            return;
                        }

                        //入力チェック実施
                        if (CheckInputData() == false)
                        {
                            ADX8Dlg.bClosed = true; //画面クローズ可能フラグをonにする
                            e.Cancel = true;
                            return;
                        }

                        // nGrdRowIdx says where the entry belongs. If it equals lstData.Count, the
                        // entry is appended with a line number from GetNewLineNo(0, row).
                        F22T objF22T = GetTInputData();
                        int nCurLine = nGrdRowIdx;
                        //新規追加した場合
                        if (nCurLine == lstData.Count)
                        {
                            objF22T.F22T_LineNo = GetNewLineNo(0, nCurLine);
                            F22T_BLL.InsertData(objF22T);
                        }
                        else
                        {
                            //F2:修正を行った場合
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                // An F2 edit keeps the existing line number and updates that
                                // record.
                                objF22T.F22T_LineNo = lstData[nCurLine].F22T_LineNo;
                                F22T_BLL.UpdateByLineNo(objF22T);
                            }
                            //F7:挿入を行った場合
                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                //挿入した場合は、一行追加する
                                if (nNewPosIdx == 0)
                                {
                                    // An F7 insert takes a new line number before the current row
                                    // when nNewPosIdx is 0 (offset -1) or after it when nNewPosIdx
                                    // is 1 (offset 1), and is then inserted. The F2 and F7 checks
                                    // are separate ifs.
                                    objF22T.F22T_LineNo = GetNewLineNo(-1, nCurLine);
                                }
                                else if (nNewPosIdx == 1)
                                {
                                    objF22T.F22T_LineNo = GetNewLineNo(1, nCurLine);
                                }
                                F22T_BLL.InsertData(objF22T);
                            }
                        }
                    }
                    //入力したデータを登録しない場合
                    else
                    {
                        ADX8Dlg.bChangeTable = false;
                    }
                }
                //入力フレームが閉じている場合
                else
                {
                    // Outside input mode, lstData is reloaded from the store unless nUtiwakeID is
                    // 22, and SortResetCheck runs.
                    if (ADX8Dlg.nUtiwakeID != 22)
                    {
                        lstData = F22T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F22T");
                    }
                    ADX8Dlg.bChangeTable = (lstData.Count() > 0) ? true : false;
                    SortResetCheck();
                }
                // The reload and the bChangeTable assignment repeat after both branches, so
                // bChangeTable ends up showing whether lstData has any rows, whichever branch ran.
                if (ADX8Dlg.nUtiwakeID != 22)
                {
                    lstData = F22T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F22T");
                }
                ADX8Dlg.bChangeTable = (lstData.Count() > 0) ? true : false;

                //ウィンドウの状態を保持する
                ADX8Dlg.nN010Top = this.Top;
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;
                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                //レコードNoの設定
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = lstData.Count > 0 ? 1 : 0;
            }
        }
        #endregion
        #region グリッド
        /// <summary>
        /// 選択している行の設定を行う.
        /// 作　成　日：2015/12/2
        /// </summary>
        /// <param name="nCurRow">現在行Index</param>
        private void SetSelectedRow(int nCurRow)
        {
            // Clamps the index into 0 to RowCount - 1: -1 becomes 0, and RowCount becomes RowCount
            // - 1. It expects at least one grid row, which the blank row at the end provides.
            if (nCurRow < 0)
            {
                nCurRow = 0;
            }

            if (nCurRow >= grdTWND.RowCount)
            {
                nCurRow = grdTWND.RowCount - 1;
            }
            // Setting Selected adds this row to the selection; it does not move CurrentCell.
            grdTWND.Rows[nCurRow].Selected = true;
        }

        /// <summary>
        /// グリッドにデータをセットする
        /// 作　成　日：2015/12/2
        /// </summary>
        private void DataToView()
        {
            int nIdx = 0;

            // Painting is suspended and double buffering is turned on while the rows are filled,
            // and both are restored after the loop.
            ControlHelper.DGVEnhancer.SetDoubleBuffering(grdTWND, true);            //フォームのチラつき防止
            ControlHelper.DGVEnhancer.SetRedraw(grdTWND, false);
            this.grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            ControlHelper.DGVEnhancer.BeginInit(grdTWND);
            // The grid's own new-row line is turned off; the blank entry row is added by hand
            // below. The loop indexes Rows[nIdx] without adding rows, so the grid must already
            // have at least lstData.Count rows.
            grdTWND.AllowUserToAddRows = false;
            //内訳行分ループする
            for (nIdx = 0; nIdx < lstData.Count; nIdx++)
            {
                // The row height follows the system font: font height plus 6 pixels.
                grdTWND.Rows[nIdx].Height = ADX8Dlg.objSysFont.Height + 6;                //フォント値より自動設定にした
                //その他の場合は、チェックイメージを書き込む
                if (lstData[nIdx].F22T_LastIndex == true)
                {
                    // Column 0 becomes an image cell with the check mark when F22T_LastIndex is
                    // set, and a text cell with a null value otherwise.
                    Common.SetGridCell(grdTWND.Rows[nIdx], 0, new DataGridViewImageCell() { Value = AccOpt8Main.Properties.Resources.check });
                }
                else
                {
                    Common.SetGridCell(grdTWND.Rows[nIdx], 0, new DataGridViewTextBoxCell() { Value = null });
                }

                //勘定科目項目
                this.grdTWND.Rows[nIdx].Cells[1].Value = lstData[nIdx].F22T_Kind;
                //種類・細目
                this.grdTWND.Rows[nIdx].Cells[2].Value = lstData[nIdx].F22T_Item;
                //科目(またはその内訳)別金額
                if (lstData[nIdx].F22T_Money != 0)
                {
                    //Currency型に変更した際にString.Formatが必要になった
                    this.grdTWND.Rows[nIdx].Cells[3].Value = String.Format("{0:N0}", lstData[nIdx].F22T_Money);
                }
                else
                {
                    // A zero amount is shown blank. Other amounts get group separators with no
                    // decimals, so 1234567 shows as 1,234,567.
                    this.grdTWND.Rows[nIdx].Cells[3].Value = string.Empty;
                }

                this.grdTWND.Rows[nIdx].Cells[3].Style.Font = new Font("ＭＳ Ｐゴシック", 9);
                this.grdTWND.Rows[nIdx].Cells[4].Value = lstData[nIdx].F22T_Tekiyo;
                // nTotalValue is only added to here, never reset, so any reset has to happen
                // before DataToView is called.
                this.nTotalValue += lstData[nIdx].F22T_Money; //合計金額に金額を足す
            }

            // One blank row is added only when the grid has exactly one row per record. With 3
            // records and 3 rows the grid grows to 4; a row that is already there is reused.
            if (grdTWND.Rows.Count == lstData.Count)
            {
                grdTWND.Rows.Add();
            }

            // The row at index lstData.Count is set up as the new-entry row.
            int curRow = lstData.Count;
            this.SetGridNewRow(curRow);
            ControlHelper.DGVEnhancer.SetRedraw(grdTWND, true);
            ControlHelper.DGVEnhancer.EndInit(grdTWND);
            //行の色を指定した色に戻す処理
            Common.SetGridBackground(grdTWND, 1);

            this.InputControls_SizeChange();
        }

        /// <summary>
        /// グリッドが選択された時のイベント
        /// 作　成　日：2015/12/2
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントe</param>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            // The selected row comes from nGrdRowIdx, not from the grid's current row. Callers set
            // that field and then call this handler directly with null event args.
            int nCurRow = this.nGrdRowIdx;
            this.SetSelectedRow(nCurRow);

            //データがなければマスクをかける
            if (lstData.Count == 0)
            {
                // The masks are layered in order, and later calls override earlier ones: first
                // whether any data exists, then whether the selected row holds data or is the
                // blank row, then the copy or move paste masks.
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }

            //データのない行を選択している場合はマスクをかける
            if (nCurRow >= lstData.Count)
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }
            else 
            {
                // F9 and F11 are re-enabled whenever a row that holds data is selected.
                if (btnF9Disp.Enabled == false)
                {
                    btnF9Disp.Enabled = true;
                }
                if (btnF11Disp.Enabled == false)
                {
                    btnF11Disp.Enabled = true;
                }
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }

            //貼り付け中のマスク
            if (btnF5Disp.Text == "貼り付け")
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
            }
            //貼り付け中のマスク
            if (btnF6Disp.Text == "貼り付け")
            {
                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
            }

            //移動・貼付モードならタイマを起動、そうでなければタイマを停止
            if (bCopyOrMove == true)
            {
                // The blink timer runs only while bCopyOrMove is set and is stopped on every other
                // selection change.
                Dotimer.Enabled = true;
                Dotimer.Start();
            }
            else
            {
                Dotimer.Stop();
                Dotimer.Enabled = false;
            }
        }
        #endregion
        #region 入力欄
        /// <summary>
        /// 現在行のデータを入力部に転記.
        /// 作　成　日：2013/10/07
        /// </summary>
        /// <param name="nCurRow">現在行Index</param>
        private void SetCurRowInputData(int nCurRow)
        {
            //フォームの行数以内の場合
            if (nCurRow < lstData.Count)
            {
                //レコードに転記
                if (lstData[nCurRow].F22T_LastIndex == true)
                {
                    // The check image and bHokaCheck both follow the record's F22T_LastIndex;
                    // GetTInputData later reads the flag back from the image.
                    ptbxHoka.Image = AccOpt8Main.Properties.Resources.check;
                    bHokaCheck = true;
                }
                else
                {
                    ptbxHoka.Image = null;
                    bHokaCheck = false;
                }
                // Combo0 gets focus before its selection is set from the record.
                Combo0.Focus();

                //勘定科目のコンボボックス
                if (string.IsNullOrEmpty(lstData[nCurRow].F22T_Kind) == true)
                {
                    // An empty kind selects item 0.
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    // A kind that is not in the list is added through Common.InsertOldCbxData, and
                    // the item one before the last is selected. With 10 items after the rebuild,
                    // index 8 is chosen, just before the final entry that opens the N020 dialog.
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F22T_Kind);
                    // リストにない場合は、コンボリストに勘定科目を追加してセット
                    if (Combo0.SelectedIndex == -1)
                    {
                        //コンボリストを更新
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F22T_Kind);
                        //値リストの件数から2を引いたのが、指定した要素の位置にひもづけされる
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    //勘定科目の値を保持
                    strCurrentCbxKindData = lstData[nCurRow].F22T_Kind;
                    // Both kind fields are set only when the record has a kind; for an empty kind
                    // their earlier values stay. strLastCbxKindData is what the Enter handler
                    // passes to the N020 dialog.
                    strLastCbxKindData = lstData[nCurRow].F22T_Kind;
                }
                //NullフィールドかLengthが0の場合、nullを返す
                this.imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F22T_Item) ? null : lstData[nCurRow].F22T_Item.TrimEnd();
                // The amount is written without group separators, and the summary text is trimmed
                // on the right, which needs a non-null F22T_Tekiyo.
                this.cTxtMoney.Text = lstData[nCurRow].F22T_Money.ToString();
                this.imText1.Text = lstData[nCurRow].F22T_Tekiyo.TrimEnd();
            }
            //フォームの行数を超えている場合
            else
            {
                // The blank row at the end has no record, so the input fields are reset instead.
                this.InitInputData();
            }
        }
        #endregion

        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click sends Enter, so it goes through the KeyDown Enter case: edit a data
            // row, or insert on the blank row.
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// DGVの指定した行を削除する.  
        /// 作　成　日：2015/12/17
        /// </summary>
        /// <param name="nCurIdx">削除Index</param>
        private void DeleteGridData(int nCurIdx)
        {
            // A negative index is treated as row 0. The record is deleted from the store by its
            // KDAT number, utiwake ID and line number.
            if (nCurIdx < 0)
            {
                nCurIdx = 0;
            }
            F22T_BLL.DeleteByLineNo(lstData[nCurIdx].F22T_KDAT_No, lstData[nCurIdx].F22T_KUIT_UtiwakeID, lstData[nCurIdx].F22T_LineNo);

            // 削除中は選択変更で消える行を選び直さない（Mono は選択中のまま削除した行を選択一覧に残す）
            grdTWND.SelectionChanged -= grdTWND_SelectionChanged;
            // The grid row is removed while the selection handler is detached, so the handler does
            // not run during the removal. lstData itself is not changed by this method.
            for (int i = 0; i < 1; i++)
            {
                grdTWND.Rows.RemoveAt(nCurIdx);
            }
            grdTWND.SelectionChanged += grdTWND_SelectionChanged;

            // When the index equals lstData.Count, the row at lstData.Count - 1 is selected
            // through the clamping SetSelectedRow.
            if (nCurIdx == lstData.Count)
            {
                this.SetSelectedRow(lstData.Count - 1);
            }
        }

        #region 入力値チェック
        /// <summary>
        /// 入力のチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckInputData()
        {
            // Flag stays true only when all four fields are empty or zero; any entered value
            // clears it.
            bool Flag = true;
            string strMoney = string.Empty;

            //N010F入力画面から値を取ってくる
            //勘定科目
            if (string.IsNullOrEmpty(Combo0.Text.Trim()) == false)
            {
                Flag = false;
            }
            //種類・細目
            if (string.IsNullOrEmpty(imText0.Text.Trim()) == false)
            {
                Flag = false;
            }
            //金額
            if (Convert.ToInt64(cTxtMoney.Text.Replace(",", string.Empty)) != 0)
            {
                Flag = false;
            }
            //摘要
            if (string.IsNullOrEmpty(imText1.Text.Trim()) == false)
            {
                Flag = false;
            }

            //メッセージを表示して、全項目とも未入力でも登録を可能にする
            if (Flag == true)
            {
                // No is the default button. imText1 is cleared whatever the answer is; on No,
                // focus goes to Combo0 and the check fails.
                DialogResult drRet = MessageBox.Show(this, "データが未入力です。このまま空白行として登録しますか？", ADX8Dlg.strPROGRNAME,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                this.imText1.Text = string.Empty;
                if (drRet == DialogResult.No)
                {
                    //フォーカスを勘定科目にセット
                    this.Combo0.Focus();
                    return false;
                }
            }

            // The length is counted on the text without commas. "12,345,678,901" becomes 11
            // characters and passes; "123,456,789,012" becomes 12 characters, is rejected, and the
            // amount is reset to "0".
            strMoney = cTxtMoney.Text.Replace(",", string.Empty);
            //999,999,999,999が入力できる最大値なので、カンマを省いた場合の桁数が12以上になったら
            if (strMoney.Length > 11)
            {
                MessageBox.Show(this, "登録できません。\r\n金額が入力範囲を超えています。",
                ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cTxtMoney.Text = "0";
                //フォーカスを金額にセット
                this.cTxtMoney.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力値を取得.
        /// 作　成　日：2015/12/2
        /// </summary>
        /// <returns></returns>
        private F22T GetTInputData()
        {
            // The record key comes from ADX8Dlg. F22T_LineNo is not set here; the caller assigns
            // it before it inserts or updates.
            F22T objRow = new F22T
            {
                F22T_KDAT_No = ADX8Dlg.nKDATNo,
                F22T_KUIT_UtiwakeID = ADX8Dlg.nUtiwakeID,
            };
            //LastIndexかどうかのフラグ
            if (ptbxHoka.Image == null)
            {
                // The LastIndex flag is read back from whether the check image is shown, the same
                // state that SetCurRowInputData sets.
                objRow.F22T_LastIndex = false;
            }
            else
            {
                objRow.F22T_LastIndex = true;
            }
            //勘定科目コンボボックス
            objRow.F22T_Kind = Combo0.Text;
            //種類・細目テキストボックス
            objRow.F22T_Item = this.imText0.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            //金額テキストボックス
            objRow.F22T_Money = Convert.ToDecimal(cTxtMoney.Text.Replace(",", string.Empty));
            //摘要テキストボックス
            objRow.F22T_Tekiyo = this.imText1.Text.Replace("\t", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).TrimEnd();
            return objRow;
        }
        #endregion
        #region ユーザ定義
        /// <summary>
        /// 入力フレームでデータを変更して登録した場合は、
        /// 変更した行を選択した状態にして、入力フレームが見えない場合は制御しない.
        /// </summary>
        /// <param name="nBeforeCurrentRowIndex">変更したカレント行</param>
        private void ShowFocusedRows(int nBeforeCurrentRowIndex)
        {
            // Nothing changes unless the input function bar is visible.
            if (pnFunctionBarInput.Visible)
            {
                // The current cell first moves to the next row, or to null when the given row is
                // the last one.
                if (nBeforeCurrentRowIndex < grdTWND.Rows.Count - 1)
                {
                    grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex + 1].Cells[0];
                }
                else
                {
                    grdTWND.CurrentCell = null;
                }

                // The current cell then moves back to the given row. Moving away first makes the
                // current cell change even when that row was already current.
                this.grdTWND.CurrentCell = grdTWND.Rows[nBeforeCurrentRowIndex].Cells[0];
            }
        }
        #endregion
    }
}
