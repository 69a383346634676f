/*
 * Keyboard handling and grid upkeep for the form that lists F03T rows. TWND_KeyDown routes each
 * key: arrow and Tab keys move the grid selection or step focus among Combo0, imText3, imText0,
 * imText1, cTxtMoney and imText2; function keys call the OnTWNDF handlers; Ctrl+C, X and V press
 * the F5 and F6 display buttons. Row selection runs through shared state: nGrdRowIdx is set first,
 * then grdTWND_SelectionChanged selects that row, masks the function bar and starts or stops
 * Dotimer, which blinks the copy or move source row. DataToView draws lstData into the grid, plus
 * a trailing blank row at index lstData.Count that Enter and closing treat as a new entry.
 * TWND_FormClosing can save the entry being edited through F03T_BLL, reloads lstData and records
 * window geometry in ADX8Dlg.
 */
using AccOpt8BLL;
using AccOpt8DAL;
using AccOpt8Main.ControlHelper;
using AccOpt8Main.Define;
using PelteTo;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using static AccOpt8Main.Define.UtiwakeSho_Define;

namespace AccOpt8Main
{
    public partial class F03TWND : Form
    {
        #region イベントハンドラ
        /// <summary>
        /// Runs for every key on the form. The Shift block is evaluated on its own before the
        /// Alt+F4 test, so any Shift combination, including Shift+Tab and Shift+Return, may first
        /// switch the function bar to shift mode; every other key then goes through the switch.
        /// Several cases leave the switch with a break from inside a nested if, which skips the
        /// grid movement call placed at the end of that case.
        /// </summary>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            #region シフトキー
            if (e.Shift)
            {
                // Shift mode is not entered while the sub text box has focus. It is also not
                // entered while F5 or F6 in the display bar reads 貼り付け (a paste is pending) or F11
                // reads 元に戻す, so those button states are left as they are.
                if (!(this.txtMaxByteLengthSubTextBox).Focused)
                {
                    if (btnF5Disp.Text != "貼り付け" && btnF6Disp.Text != "貼り付け" && btnF11Disp.Text != "元に戻す")
                    {
                        Common.SetShiftMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, btnF5Shift);
                    }
                }
            }
            #endregion
            #region ALT + F4
            // Because of the else below, the switch is not run for Alt+F4.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                // Close raises TWND_FormClosing, which may cancel the close.
                Close();
            }
            #endregion
            else
            {
                #region KeyCode
                switch (e.KeyCode)
                {
                    case Keys.Tab:
                        if (e.Shift)
                        {
                            #region Shift + Tab
                            // Shift+Tab moves the grid selection one row up. nGrdRowIdx is set to
                            // the current row minus one, and grdTWND_SelectionChanged reads it:
                            // row 3 becomes row 2, and row 0 gives -1, which SetSelectedRow clamps
                            // back to 0. CurrentCell is pinned to column 0 first. CurrentRow must
                            // not be null here.
                            if (grdTWND.Enabled)
                            {
                                this.nGrdRowIdx = grdTWND.CurrentRow.Index;
                                grdTWND.CurrentCell = grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                                this.nGrdRowIdx = grdTWND.CurrentRow.Index - 1;
                                this.grdTWND_SelectionChanged(this.grdTWND, null);
                            }
                            #endregion
                        }
                        else
                        {
                            #region Tab
                            // Plain Tab goes to GridRowMoveDown, the same call Right uses when
                            // focus does not move between fields.
                            this.GridRowMoveDown();
                            #endregion
                        }
                        break;

                    case Keys.Up:
                        // Ctrl+Up skips row switching. Unlike Down, this path also needs lstData
                        // to hold at least one entry.
                        if (!e.Control)
                        {
                            #region 選択行の切り替え
                            //一覧がフォーカスを持っていて、且つ、一覧に一行以上データがある場合
                            if (grdTWND.Enabled && lstData.Count > 0)
                            {
                                // Same row-up step as Shift+Tab: capture the current row, pin the
                                // current cell to column 0, then store the index minus one for
                                // grdTWND_SelectionChanged to select.
                                this.nGrdRowIdx = grdTWND.CurrentRow.Index;
                                grdTWND.CurrentCell = grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                                this.nGrdRowIdx = grdTWND.CurrentRow.Index - 1;

                                this.grdTWND_SelectionChanged(this.grdTWND, null);
                            }
                            #endregion
                        }

                        // Cursor handling runs after the row switch above, so one key press can do
                        // both.
                        if (pnInputFrame.Enabled)
                        {
                            #region カーソル処理
                            // SuppressKeyPress keeps Up from reaching a CurrencyTextBox.
                            if (this.ActiveControl is AccOpt8Main.ControlHelper.CurrencyTextBox)
                            {
                                e.SuppressKeyPress = true;
                            }
                            else if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                // With no modifier held, the selection in the sub text box
                                // collapses to its start: SelectionStart is kept and the length
                                // set to 0, so a selection from 4 with length 3 leaves the caret
                                // at 4.
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    //通常文字の場合(変換確定前)は、DisplayPointを左に移動する

                                    //DisplayPoinを左に動かす
                                    int displayPoint = this.txtMaxByteLengthSubTextBox.SelectionStart;
                                    txtMaxByteLengthSubTextBox.Select(displayPoint, 0);

                                }
                                else if (e.Alt)
                                {
                                    //Altキーが押下された場合一つ前のフィールドに戻る
                                    //SubControlが貼り付けられていた場合は、貼り付けた場所へ行く
                                    if (txtMaxByteLengthSubTextBox.Visible)
                                    {
                                        // Alt+Up returns focus to the control named in
                                        // strLastFocusControl, found recursively with
                                        // Controls.Find using the first match. That name must
                                        // exist on the form and, for the casts below, be a
                                        // MaxByteLengthTextBox. The caret goes to 0 when
                                        // bMaxByteLengthTextBoxIsChange is set; otherwise the
                                        // whole text is selected.
                                        this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                        if (bMaxByteLengthTextBoxIsChange)
                                        {
                                            ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                        }
                                        else
                                        {
                                            ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                        }
                                    }
                                    else
                                    {
                                        //Foucusがあたっているものに戻ってもらう
                                        //何もしない
                                    }

                                }
                                else
                                {
                                    //確定後の処理の場合は、何もしない

                                }

                            }
                            else if ((this.ActiveControl is MaxByteLengthTextBox) && Control.ModifierKeys == Keys.None)
                            {
                                // Plain Up in any other MaxByteLengthTextBox is suppressed, so the
                                // key does not reach that box.
                                e.SuppressKeyPress = true;
                            }
                            else
                            {
                                //他のフィールドにフォーカスが当たっているとき
                                //何もしない
                            }
                            #endregion
                        }
                        break;

                    case Keys.Down:
                        if (!e.Control)
                        {
                            #region 選択行の切り替え
                            if (grdTWND.Enabled)
                            {
                                // Row-down step: the current row plus one is stored for
                                // grdTWND_SelectionChanged. No lstData check is made.
                                // SetSelectedRow clamps to RowCount - 1, so with 4 data rows plus
                                // the blank last row (RowCount 5), Down on row 4 stays on row 4.
                                this.nGrdRowIdx = grdTWND.CurrentRow.Index;
                                grdTWND.CurrentCell = grdTWND.Rows[this.nGrdRowIdx].Cells[0];
                                this.nGrdRowIdx = grdTWND.CurrentRow.Index + 1;

                                this.grdTWND_SelectionChanged(this.grdTWND, null);
                            }
                            #endregion
                        }

                        if (pnInputFrame.Enabled)
                        {
                            #region カーソル処理
                            if (this.ActiveControl is AccOpt8Main.ControlHelper.CurrencyTextBox)
                            {
                                // Alt+Down in a CurrencyTextBox opens the calculator through
                                // OpenCalculator. With or without Alt, the key press is
                                // suppressed.
                                if (Control.ModifierKeys == Keys.Alt)
                                {
                                    this.OpenCalculator();
                                }
                                e.SuppressKeyPress = true;
                            }
                            else if (this.strLastFocusControl == "txtMaxByteLengthSubTextBox" && e.Alt)
                            {
                                //ALT+↓キーが押下された場合に一つ後ろのフィールドに戻る
                                //SubControlが貼り付けられていた場合は、貼り付けた場所へ行く
                                txtMaxByteLengthSubTextBox.Visible = true;
                                // Reached only when strLastFocusControl names the sub text box and
                                // Alt is held: the sub text box and its panel are made visible,
                                // then the sub text box is focused. This test comes before the
                                // Focused test below, so it applies wherever focus currently is.
                                paneMaxLengthSubTextBox.Visible = true;
                                txtMaxByteLengthSubTextBox.Focus();
                            }
                            else if (txtMaxByteLengthSubTextBox.Focused)
                            {
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    //通常文字の場合(変換確定前)は、DisplayPointを右に移動する

                                    //DisplayPoinを右に動かす
                                    int displayPoint = this.txtMaxByteLengthSubTextBox.SelectionStart + this.txtMaxByteLengthSubTextBox.SelectionLength;
                                    // With no modifier, the caret moves to the end of the
                                    // selection, SelectionStart plus SelectionLength; a selection
                                    // from 2 with length 5 leaves the caret at 7.
                                    txtMaxByteLengthSubTextBox.Select(displayPoint, 0);

                                }
                                else if (e.Alt)
                                {
                                    //Altキーが押下された場合一つ前のフィールドに戻る
                                    //SubControlが貼り付けられていた場合は、貼り付けた場所へ行く
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                    // Alt+Down in the focused sub text box goes back to the
                                    // control named by strLastFocusControl, with the same caret
                                    // rule as Alt+Up. Unlike Up, the sub text box's Visible state
                                    // is not checked first.
                                    if (bMaxByteLengthTextBoxIsChange)
                                    {
                                        ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((MaxByteLengthTextBox)this.Controls.Find(strLastFocusControl, true)[0]).SelectAll();
                                    }

                                }
                                else
                                {
                                    //確定後の処理の場合は、何もしない

                                }
                            }
                            else if ((this.ActiveControl is MaxByteLengthTextBox) && Control.ModifierKeys == Keys.None)
                            {
                                // Plain Down in another MaxByteLengthTextBox is suppressed,
                                // matching the Up case.
                                e.SuppressKeyPress = true;
                            }
                            else
                            {
                                //他のフィールドにフォーカスが当たっているとき
                                //何もしない
                            }
                            #endregion
                        }
                        break;
                    case Keys.Left:
                        // Left moves between input fields only when no modifier is held and the
                        // input frame is visible. Each break inside this block leaves the whole
                        // switch, so GridRowMoveUp at the end of the case runs only when focus did
                        // not move.
                        if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
                        {
                            #region カーソル処理
                            if (this.ActiveControl is ComboBox)
                            {
                                // Left is suppressed in any combo box. From Combo0 it wraps to
                                // imText2, the last field in the left-to-right order.
                                e.SuppressKeyPress = true;
                                if (Combo0.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                            }
                            // A TextBox passes focus left only when its caret is at position 0,
                            // which is always so for an empty box. Going backwards, the order is
                            // imText2, cTxtMoney, imText1, imText0, then Combo0. When
                            // bR60301Format is set, imText3 sits between imText0 and Combo0.
                            if ((this.ActiveControl is System.Windows.Forms.TextBox) && ((System.Windows.Forms.TextBox)this.ActiveControl).SelectionStart == 0)
                            {
                                if (imText2.Focused)
                                {
                                    cTxtMoney.Focus();
                                    break;
                                }
                                if (cTxtMoney.Focused)
                                {
                                    imText1.Focus();
                                    break;
                                }
                                if (imText1.Focused)
                                {
                                    imText0.Focus();
                                    break;
                                }
                                if (imText0.Focused)
                                {
                                    if (bR60301Format)
                                    {
                                        imText3.Focus();
                                        break;
                                    }
                                    Combo0.Focus();
                                    break;
                                }
                                if (bR60301Format)
                                {
                                    if (imText3.Focused)
                                    {
                                        Combo0.Focus();
                                        break;
                                    }
                                }
                            }
                            #endregion
                        }
                        // Reached when Left did not move between fields, including when the input
                        // frame is hidden or a modifier is held.
                        this.GridRowMoveUp();
                        break;

                    case Keys.Right:
                        if (pnInputFrame.Visible && Control.ModifierKeys == Keys.None)
                        {
                            #region カーソル処理
                            if (this.ActiveControl is ComboBox)
                            {
                                // Right is suppressed in any combo box. From Combo0 it goes to
                                // imText3 when bR60301Format is set, otherwise to imText0.
                                e.SuppressKeyPress = true;
                                if (Combo0.Focused)
                                {
                                    if (bR60301Format)
                                    {
                                        imText3.Focus();
                                        break;
                                    }
                                    imText0.Focus();
                                    break;
                                }
                            }
                            // A TextBox passes focus right when its whole text is selected or its
                            // caret is at the end. For the text abc, SelectionStart 3 or
                            // SelectionLength 3 qualifies, and an empty box always qualifies
                            // because both sides are 0. Going forwards, the order is imText0,
                            // imText1, cTxtMoney, imText2, Combo0. In the bR60301Format layout,
                            // imText3 leads to imText0.
                            if ((this.ActiveControl is System.Windows.Forms.TextBox) && (((System.Windows.Forms.TextBox)this.ActiveControl).SelectionLength == ((System.Windows.Forms.TextBox)this.ActiveControl).Text.Length || ((System.Windows.Forms.TextBox)this.ActiveControl).SelectionStart == ((System.Windows.Forms.TextBox)this.ActiveControl).Text.Length))
                            {
                                if (imText0.Focused)
                                {
                                    imText1.Focus();
                                    break;
                                }
                                if (imText1.Focused)
                                {
                                    cTxtMoney.Focus();
                                    break;
                                }
                                if (cTxtMoney.Focused)
                                {
                                    imText2.Focus();
                                    break;
                                }
                                if (imText2.Focused)
                                {
                                    Combo0.Focus();
                                    break;
                                }
                                if (bR60301Format)
                                {
                                    if (imText3.Focused)
                                    {
                                        imText0.Focus();
                                        break;
                                    }
                                }
                            }
                            #endregion
                        }
                        // Runs only when no field change broke out of the switch above.
                        this.GridRowMoveDown();
                        break;

                    // F1 to F9, F11 and F12 go straight to their OnTWNDF handlers. F10 is handled
                    // inline further down.
                    case Keys.F1:
                        this.OnTWNDF1();
                        break;

                    case Keys.F2:
                        this.OnTWNDF2();
                        break;

                    case Keys.F3:
                        this.OnTWNDF3();
                        break;

                    case Keys.F4:
                        this.OnTWNDF4();
                        break;

                    case Keys.F5:
                        this.OnTWNDF5();
                        break;

                    case Keys.F6:
                        this.OnTWNDF6();
                        break;

                    case Keys.F7:
                        this.OnTWNDF7();
                        break;

                    case Keys.F8:
                        this.OnTWNDF8();
                        break;

                    case Keys.F9:
                        this.OnTWNDF9();
                        break;

                    case Keys.F10:
                        // F10 chooses between Common.SetInputMode and Common.SetDispMode depending
                        // on whether pnInputFrame is visible, passing the same panels, grid, label
                        // and group box to both. The key press is then suppressed.
                        if (pnInputFrame.Visible)
                        {
                            #region 表示モードへ移行
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                            #endregion
                        }
                        else
                        {
                            #region 表示モードへ移行
                            Common.SetDispMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                            #endregion
                        }
                        e.SuppressKeyPress = true;
                        break;

                    case Keys.F11:
                        this.OnTWNDF11();
                        break;

                    case Keys.F12:
                        this.OnTWNDF12();
                        break;

                    case Keys.Escape:
                        #region ESC
                        // The three Escape tests are separate ifs, not else-if, so more than one
                        // can run for a single press. In display mode with F3 enabled, the form is
                        // closed.
                        if (btnF3Disp.Enabled && !pnFunctionBarInput.Visible)
                        {
                            this.Close();
                        }
                        if (pnFunctionBarInput.Visible && !Combo0.DroppedDown)
                        {
                            bEscFrameInput = true;
                            // In input mode, unless Combo0's list is dropped down, Escape sets
                            // bEscFrameInput and presses btnF11Input.
                            this.btnF11Input.PerformClick();
                        }
                        // In display mode, Escape cancels a pending copy or move: bCopyOrMove is
                        // cleared and the blink timer stopped. The function bar is unmasked for
                        // whichever of F5 or F6 shows 貼り付け, and the grid background is reset.
                        if (pnFunctionBarDisp.Visible)
                        {
                            this.bCopyOrMove = false;
                            this.Dotimer.Stop();
                            this.Dotimer.Enabled = false;
                            if (btnF5Disp.Text == "貼り付け")
                            {
                                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyUnMaskMode);
                            }
                            if (btnF6Disp.Text == "貼り付け")
                            {
                                this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveUnMaskMode);
                            }
                            Common.SetGridBackground(grdTWND, 1);
                        }
                        #endregion
                        break;

                    case Keys.Insert:
                        #region INSERT
                        // Insert acts as the F7 display button, but only while the input frame is
                        // hidden.
                        if (!pnInputFrame.Visible)
                        {
                            btnF7Disp.PerformClick();
                        }
                        #endregion
                        break;

                    case Keys.Home:
                        #region HOME
                        // Home and End return early while the sub text box has focus, leaving the
                        // key to that box.
                        if (this.txtMaxByteLengthSubTextBox.Focused)
                        {
                            return;
                        }
                        if (e.Control)
                        {
                            // Ctrl+Home in input mode focuses Combo0, the first field. The key
                            // press is suppressed only when Combo0 already had focus.
                            if (pnFunctionBarInput.Visible)
                            {
                                if (Combo0.Focused)
                                {
                                    e.SuppressKeyPress = true;
                                }
                                Combo0.Focus();
                            }
                            else if (!grdInputControls.Visible)
                            {
                                #region 一覧モード
                                // In list mode, Ctrl+Home clears the selection and selects row 0
                                // through the usual nGrdRowIdx and grdTWND_SelectionChanged route.
                                nGrdRowIdx = 0;
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                                #endregion
                            }
                        }
                        #endregion
                        break;

                    case Keys.End:
                        #region END
                        if (this.txtMaxByteLengthSubTextBox.Focused)
                        {
                            return;
                        }
                        if (e.Control)
                        {
                            if (pnFunctionBarInput.Visible)
                            {
                                if (Combo0.Focused)
                                {
                                    e.SuppressKeyPress = true;
                                }
                                // Ctrl+End in input mode focuses imText2, the last field in the
                                // Right order.
                                imText2.Focus();
                            }
                            else if (!grdInputControls.Visible)
                            {
                                #region 一覧モード
                                // RowCount - 1 is the last grid row, which after DataToView is the
                                // blank row for a new entry; with 4 data rows it is index 4.
                                nGrdRowIdx = grdTWND.RowCount - 1;
                                grdTWND.ClearSelection();
                                grdTWND_SelectionChanged(grdTWND, null);
                                #endregion
                            }
                        }
                        #endregion
                        break;
                    case Keys.Space:
                        #region SPACE
                        // Space opens or closes Combo0's drop-down list when Combo0 has focus. The
                        // key press is not suppressed.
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
                        #endregion
                        break;

                    case Keys.Return:
                        #region RETURN
                        // Enter is always suppressed. In list mode, a row index equal to
                        // lstData.Count marks the blank trailing row and leads to OnTWNDF3; any
                        // data row leads to OnTWNDF2. With 4 data rows, row 4 gives OnTWNDF3 and
                        // rows 0 to 3 give OnTWNDF2.
                        e.SuppressKeyPress = true;
                        if (grdTWND.Enabled)
                        {
                            #region 一覧モード
                            int nCurRow = grdTWND.CurrentRow.Index;
                            if (nCurRow == lstData.Count)
                            {
                                //末尾の場合は追加モードへ移行
                                OnTWNDF3();
                            }
                            else
                            {
                                //配賦額があれば変更モードへ移行
                                OnTWNDF2();
                            }
                            // The input controls are resized after either handler has run.
                            InputControls_SizeChange();
                            #endregion
                        }
                        else if (pnInputFrame.Visible)
                        {
                            #region 表示モードへ移行
                            // Outside list mode, with the input frame visible, Common.SetInputMode
                            // runs first and focus movement follows.
                            Common.SetInputMode(pnInputFrame, pnFunctionBarInput, pnFunctionBarDisp, pnFunctionBarShift, pnMainFrame, grdTWND, lblF1, grbxTotalFrame);
                            #endregion

                            // KeyData must match exactly, so only Shift+Enter qualifies;
                            // Ctrl+Shift+Enter does not.
                            if (e.KeyData == (Keys.Return | Keys.Shift))
                            {
                                if (txtMaxByteLengthSubTextBox.Focused)
                                {
                                    // From the sub text box, Shift+Enter focuses
                                    // strLastFocusControl and puts a caret, at the sub text box's
                                    // SelectionStart, into the MaxByteLengthTextBox named by
                                    // strFocusBeforeLastFocusControl. Both names must exist on the
                                    // form.
                                    this.Controls.Find(strLastFocusControl, true)[0].Focus();
                                    ((MaxByteLengthTextBox)this.Controls.Find(strFocusBeforeLastFocusControl, true)[0]).Select(this.txtMaxByteLengthSubTextBox.SelectionStart, 0);
                                    return;
                                }

                                // Shift+Enter on imText2 calls OnTWNDF12.
                                if (this.ActiveControl.Name.Equals(imText2.Name))
                                {
                                    #region BackSpaceキー
                                    OnTWNDF12();
                                    #endregion
                                }
                                else
                                {
                                    #region ShiftBackSpaceキー
                                    Control ctl = (Control)sender;
                                    // On any other field, Shift+Enter steps back to the previous
                                    // tab-stop control, searching nested controls and wrapping
                                    // around.
                                    ctl.SelectNextControl(this.ActiveControl, false, true, true, true);
                                    ctl.Focus();
                                    #endregion
                                }
                            }
                            else
                            {
                                // This test reads Combo0.SelectedIndex whatever control has focus.
                                // When Combo0 is on its last item, the N020 dialog opens for
                                // Combo0 with title 科目, nCbxKindID, strLastCbxKindData and 16. The
                                // function bar is masked with InputMaskMode while the dialog is
                                // open and unmasked afterwards, then focus moves to the next
                                // control.
                                if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                                {
                                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputMaskMode);
                                    if (bR60301Format)
                                    {
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                                    }
                                    else
                                    {
                                        Common.ShowN020Dialog(ref Combo0, nCbxKindID, false, "科目", strLastCbxKindData, 16);
                                    }
                                    this.SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.InputUnMaskMode);
                                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                                }
                                else
                                {
                                    // Otherwise focus moves to the next tab-stop control, wrapping
                                    // around. If that lands on Combo0, after the last field,
                                    // OnTWNDF12 is called.
                                    Control ctl = (Control)sender;
                                    ctl.SelectNextControl(this.ActiveControl, true, true, true, true);
                                    ctl.Focus();
                                    if (Combo0.Focused)
                                    {
                                        OnTWNDF12();
                                    }
                                }
                            }
                        }
                        break;
                    #endregion

                    case Keys.Delete:
                        #region DELETE
                        // Delete calls OnTWNDF4 whatever control has focus.
                        OnTWNDF4();
                        break;
                    #endregion

                    case Keys.C:
                        #region Copy
                        // Ctrl+C clicks F5 only in display mode and only when F5 shows コピー.
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible && btnF5Disp.Text == "コピー")
                            {
                                btnF5Disp.PerformClick();
                            }
                        }
                        break;
                    #endregion

                    case Keys.X:
                        #region Move
                        // Ctrl+X clicks F6 only in display mode and only when F6 shows 移動.
                        if (e.Control)
                        {
                            if (pnFunctionBarDisp.Visible && btnF6Disp.Text == "移動")
                            {
                                btnF6Disp.PerformClick();
                            }
                        }
                        break;
                    #endregion

                    case Keys.V:
                        #region CopyPasteOrMovePaste
                        // Ctrl+V finishes a pending copy or move by clicking whichever of F5 or F6
                        // shows 貼り付け. F5 is checked first, and its break keeps F6 from also being
                        // clicked.
                        if (e.Control && pnFunctionBarDisp.Visible)
                        {
                            if (btnF5Disp.Text == "貼り付け")
                            {
                                btnF5Disp.PerformClick();
                                break;
                            }
                            if (btnF6Disp.Text == "貼り付け")
                            {
                                btnF6Disp.PerformClick();
                            }
                        }
                        break;
                    #endregion

                    #region 数値キーコードの置き換え
                    // Top-row and keypad digits are both passed to SetComboSelectedByKeyCode as
                    // the keypad code, so Combo0 sees one key code per digit. Nothing happens
                    // unless Combo0 has focus.
                    case Keys.D0:
                    case Keys.NumPad0:
                        #region 0キー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                        }
                        break;
                        #endregion
                    case Keys.D1:
                    case Keys.NumPad1:
                        #region 1キー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                        }
                        break;
                        #endregion
                    case Keys.D2:
                    case Keys.NumPad2:
                        #region 2キー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                        }
                        break;
                        #endregion
                    case Keys.D3:
                    case Keys.NumPad3:
                        #region 3キー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                        }
                        break;
                        #endregion
                    case Keys.D4:
                    case Keys.NumPad4:
                        #region 4キー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                        }
                        break;
                        #endregion
                    case Keys.D5:
                    case Keys.NumPad5:
                        #region 5キー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                        }
                        break;
                        #endregion
                    case Keys.D6:
                    case Keys.NumPad6:
                        #region 6キー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                        }
                        break;
                        #endregion
                    case Keys.D7:
                    case Keys.NumPad7:
                        #region 7キー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                        }
                        break;
                        #endregion
                    case Keys.D8:
                    case Keys.NumPad8:
                        #region 8キー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                        }
                        break;
                        #endregion
                    case Keys.D9:
                    case Keys.NumPad9:
                        #region 9キー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                        }
                        break;
                    #endregion
                    #endregion
                    #region 追加コード
                    // A and the keypad decimal key are passed through unchanged, again only when
                    // Combo0 has focus.
                    case Keys.A:
                        #region Aキー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
                        }
                        break;
                    #endregion
                    #endregion
                    #region 追加コード
                    case Keys.Decimal:
                        #region .キー
                        if (Combo0.Focused)
                        {
                            Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
                        }
                        break;
                        #endregion
                        #endregion
                }
                #endregion
            }
        }
        private void Dotimer_Tick(object sender, EventArgs e)
        {
            // Blinks the copy or move source row: each tick flips bDoTimer and sets that row's
            // back color to objNormalColor or objDoTimerColor. Nothing changes when nCopyOrMoveRow
            // is -1 or the current row is the source row, so the source row keeps whichever color
            // it last had. CurrentRow must not be null when the timer fires.
            int index = grdTWND.CurrentRow.Index;

            if (nCopyOrMoveRow != -1 && index != nCopyOrMoveRow)
            {
                if (bDoTimer)
                {
                    bDoTimer = false;
                    grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objNormalColor;
                }
                else
                {
                    bDoTimer = true;
                    grdTWND.Rows[nCopyOrMoveRow].DefaultCellStyle.BackColor = UtiwakeSho_Define.objDoTimerColor;
                }
            }
        }
        private void TWND_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // These flags are set first; bClosed is set back to true on each path that cancels
                // the close.
                ADX8Dlg.bClosedForm = true;
                ADX8Dlg.bClosed = false;
                #region 入力モード時の変更判定

                // In input mode the user is asked whether to register the entry in progress;
                // answering Yes sets bChangeTable and tries to save.
                if (pnInputFrame.Visible)
                {


                    DialogResult dr = MessageBox.Show(this, "入力中の内訳を登録しますか？", ADX8Dlg.strPROGRNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.Yes)
                    {
                        ADX8Dlg.bChangeTable = true;
                        // Closing is cancelled when Combo0 is on its last item, the same item
                        // Enter uses to open the N020 dialog.
                        if (Combo0.SelectedIndex == Combo0.Items.Count - 1)
                        {
                            MessageBox.Show(this, "コンボボックスに新規項目を設定してください。", ADX8Dlg.strPROGRNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            ADX8Dlg.bClosed = true;
                            return;
                        }
                        // Closing is also cancelled when CheckInputData fails.
                        if (!this.CheckInputData())
                        {
                            ADX8Dlg.bClosed = true;
                            e.Cancel = true;
                            return;
                        }
                        // The save follows the grid layout: nGrdRowIdx equal to lstData.Count
                        // means the blank trailing row, so a line number is made with
                        // GetNewLineNo(0, num) and the row is inserted.
                        F03T data = this.GetTInputData();
                        int num = this.nGrdRowIdx;
                        if (num == this.lstData.Count)
                        {
                            data.F03T_LineNo = this.GetNewLineNo(0, num);
                            F03T_BLL.InsertData(data);
                        }
                        else
                        {
                            // For a data row, strLastFocusButton decides the write. After F2, the
                            // row keeps its existing F03T_LineNo and is updated. After F7, a new
                            // row is inserted with a line number from GetNewLineNo, with offset -1
                            // when nNewPosIdx is 0 and +1 when it is 1.
                            if (strLastFocusButton == btnF2Disp.Name)
                            {
                                data.F03T_LineNo = this.lstData[num].F03T_LineNo;
                                F03T_BLL.UpdateByLineNo(data);
                            }
                            if (strLastFocusButton == btnF7Disp.Name)
                            {
                                if (this.nNewPosIdx == 0)
                                {
                                    data.F03T_LineNo = this.GetNewLineNo(-1, num);
                                }
                                else if (this.nNewPosIdx == 1)
                                {
                                    data.F03T_LineNo = this.GetNewLineNo(1, num);
                                }
                                F03T_BLL.InsertData(data);
                            }
                        }
                    }
                    else
                    {
                        ADX8Dlg.bChangeTable = false;
                    }
                }
                else
                {
                    // In display mode, lstData is reloaded for F03T unless nUtiwakeID is 3,
                    // bChangeTable follows whether any rows exist, and SortResetCheck runs.
                    if (ADX8Dlg.nUtiwakeID != 3)
                    {
                        this.lstData = F03T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F03T");
                    }
                    ADX8Dlg.bChangeTable = (this.lstData.Count > 0) ? true : false;
                    //OFFのときソートM戻す
                    SortResetCheck();
                }

                #endregion
                // This reload and bChangeTable assignment run in both modes, so bChangeTable ends
                // up as lstData.Count > 0 whichever answer was given above.
                if (ADX8Dlg.nUtiwakeID != 3)
                {
                    this.lstData = F03T_BLL.GetDataByTableName(ADX8Dlg.nKDATNo, ADX8Dlg.nUtiwakeID, "F03T");
                }
                ADX8Dlg.bChangeTable = (this.lstData.Count > 0) ? true : false;

                /////////////サイズ記憶
                ADX8Dlg.nN010Top = this.Top;
                // Window position, size and state are stored in ADX8Dlg.
                ADX8Dlg.nN010Left = this.Left;
                ADX8Dlg.nN010Width = this.Width;
                ADX8Dlg.nN010Height = this.Height;

                ADX8Dlg.formWindowState = this.WindowState;
            }
            finally
            {
                // Runs even when the close was cancelled or an exception escaped. The lstKUIT
                // entry at index nUtiwakeID - 1 (ID 1 is index 0) gets record number 1 when
                // lstData has rows and 0 when it is empty.
                ADX8Dlg.lstKUIT[ADX8Dlg.nUtiwakeID - 1].KUIT_RecordNo = ((this.lstData.Count > 0) ? 1 : 0);
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// Clamps the index into 0 to RowCount - 1 and selects that row; with RowCount 5, -2
        /// becomes 0 and 9 becomes 4. Only the local copy is clamped; the caller's nGrdRowIdx stays
        /// as it was. The grid needs at least one row, or the clamped index is -1.
        /// </summary>
        private void SetSelectedRow(int nCurRow)
        {
            #region 行選択
            //指定された行番号が０未満の場合、指定された行を０に設定する
            if (nCurRow < 0) { nCurRow = 0; }
            //指定された行番号が、行数以上の場合、指定された行を末行に設定する
            if (nCurRow >= grdTWND.RowCount) { nCurRow = grdTWND.RowCount - 1; }
            //選択行の指定
            grdTWND.Rows[nCurRow].Selected = true;
            #endregion
        }

        /// <summary>
        /// DataView作成
        /// </summary>
        private void DataToView()
        {
            // Fills grdTWND from lstData with redraw off and BeginInit and EndInit around the
            // work. Rows are indexed directly, so the grid must already hold at least
            // lstData.Count rows.
            int i = 0;

            #region Gridの格納処理

            DGVEnhancer.SetDoubleBuffering(grdTWND, true);        // ダブルバッファリングONにして描画速度向上
            DGVEnhancer.SetRedraw(grdTWND, false);                // 再描画をOFF(データ追加中に再描画されないように)
            this.grdTWND.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;     //セル1行表示

            // 開始
            DGVEnhancer.BeginInit(grdTWND);


            //データグリッドビューに情報を表示
            grdTWND.AllowUserToAddRows = false;
            // Column layout per row: column 0 holds a check image when F03T_LastIndex is set and
            // an empty text cell otherwise, then Kind, Number (only when bR60301Format), Name,
            // Address, Money and Tekiyo. nCurCol advances after each column, so the optional
            // Number column shifts the rest by one. Each Money is added to nTotalValue, which this
            // method never resets.
            for (i = 0; i < lstData.Count; i++)
            {

                grdTWND.Rows[i].Height = ADX8Dlg.objSysFont.Height + 6;        // システムフォントの高さ+6の高さ応じて自動行高さ調整
                //末尾チェック
                int nCurCol = 0;
                if (lstData[i].F03T_LastIndex)
                {
                    Common.SetGridCell(this.grdTWND.Rows[i], nCurCol, new DataGridViewImageCell() { Value = AccOpt8Main.Properties.Resources.check });
                }
                else
                {
                    Common.SetGridCell(this.grdTWND.Rows[i], nCurCol, new DataGridViewTextBoxCell() { Value = null });
                }
                nCurCol++;
                grdTWND.Rows[i].Cells[nCurCol].Value = lstData[i].F03T_Kind;
                grdTWND.Rows[i].Cells[nCurCol].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                nCurCol++;

                if (bR60301Format)
                {
                    grdTWND.Rows[i].Cells[nCurCol].Value = lstData[i].F03T_Number;
                    grdTWND.Rows[i].Cells[nCurCol].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    nCurCol++;
                }

                grdTWND.Rows[i].Cells[nCurCol].Value = lstData[i].F03T_Name;
                grdTWND.Rows[i].Cells[nCurCol].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                nCurCol++;
                grdTWND.Rows[i].Cells[nCurCol].Value = lstData[i].F03T_Address;
                grdTWND.Rows[i].Cells[nCurCol].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                nCurCol++;
                // Money is shown with thousands separators and no decimals, so 1234567 becomes
                // 1,234,567. Zero shows as an empty cell rather than 0.
                if (lstData[i].F03T_Money != 0)
                {
                    grdTWND.Rows[i].Cells[nCurCol].Value = String.Format("{0:N0}", lstData[i].F03T_Money);
                }
                else
                {
                    grdTWND.Rows[i].Cells[nCurCol].Value = string.Empty;
                }
                grdTWND.Rows[i].Cells[nCurCol].Style.Font = new Font("ＭＳ Ｐゴシック", 9f);
                grdTWND.Rows[i].Cells[nCurCol].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                nCurCol++;
                grdTWND.Rows[i].Cells[nCurCol].Value = lstData[i].F03T_Tekiyo;
                grdTWND.Rows[i].Cells[nCurCol].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                nCurCol++;

                //金額を集計
                nTotalValue += lstData[i].F03T_Money;


            }

            // A blank row is added only when the grid has exactly as many rows as data. This gives
            // the trailing row at index lstData.Count that Enter, End and closing treat as a new
            // entry.
            if (grdTWND.Rows.Count == lstData.Count)
            {
                grdTWND.Rows.Add();
            }

            //末尾行
            int nlstCount = lstData.Count;
            // SetGridNewRow receives the index of that trailing row.
            this.SetGridNewRow(nlstCount);

            // 再描画をON(追加処理終了時に再描画を有効に設定)
            DGVEnhancer.SetRedraw(grdTWND, true);

            // 終了
            DGVEnhancer.EndInit(grdTWND);

            //システムグリッド設定
            Common.SetGridBackground(grdTWND, 1);

            this.InputControls_SizeChange();

            #endregion

        }

        /// <summary>
        /// 選択行の色設定
        /// </summary>
        private void grdTWND_SelectionChanged(object sender, EventArgs e)
        {
            #region 行選択
            //現在の選択行
            int nCurRow = this.nGrdRowIdx;

            // Selection is driven by nGrdRowIdx, not the grid's own current row, so callers set
            // nGrdRowIdx and then call this handler with null arguments. nCurRow here is not
            // clamped for the tests below.
            this.SetSelectedRow(nCurRow);

            // Function bar masks are applied one after another: first whether any data exists,
            // then whether the selected row is a data row or the blank trailing row, then the copy
            // or move masks while F5 or F6 shows 貼り付け.
            if (lstData.Count == 0)
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.NullDataMaskMode);
            }
            else
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.UnMaskAllMode);
            }
            if (nCurRow < lstData.Count)
            {
                // On a data row, F9 and F11 are switched on if they were off.
                if (!btnF9Disp.Enabled)
                {
                    btnF9Disp.Enabled = true;   //任意
                }
                if (!btnF11Disp.Enabled)
                {
                    btnF11Disp.Enabled = true;  //元に戻す
                }
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectUnMaskMode);
            }
            else
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.SelectMaskMode);
            }

            if (btnF5Disp.Text == "貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.CopyMaskMode);
            }
            if (btnF6Disp.Text == "貼り付け")
            {
                SetMaskFunctionBar(UtiwakeSho_Define.FuncBarMaskMode.MoveMaskMode);
            }
            // The blink timer runs only while bCopyOrMove is set, so moving the selection during a
            // copy or move keeps Dotimer_Tick blinking the source row.
            if (bCopyOrMove)
            {
                this.Dotimer.Enabled = true;
                this.Dotimer.Start();
            }
            else
            {
                this.Dotimer.Stop();
            this.Dotimer.Enabled = false;
            }
            #endregion
        }

        private void SetCurRowInputData(int nCurRow)
        {
            // A data row has its values copied into the input controls. For the trailing row,
            // InitInputData is called instead.
            if (nCurRow < lstData.Count)
            {
                #region 末尾チェック
                // F03T_LastIndex is mirrored into ptbxHoka's check image and into bHokaCheck.
                if (lstData[nCurRow].F03T_LastIndex)
                {
                    ptbxHoka.Image = AccOpt8Main.Properties.Resources.check;
                    bHokaCheck = true;
                }
                else
                {
                    ptbxHoka.Image = null;
                    bHokaCheck = false;
                }
                #endregion
                // Combo0 is focused before its selection is set.
                this.Combo0.Focus();
                //指定された行の入力値をセットする
                if (String.IsNullOrEmpty(lstData[nCurRow].F03T_Kind))
                {
                    // An empty Kind selects item 0 and leaves strCurrentCbxKindData and
                    // strLastCbxKindData unchanged.
                    Combo0.SelectedIndex = 0;
                }
                else
                {
                    Combo0.SelectedIndex = Combo0.FindStringExact(lstData[nCurRow].F03T_Kind);
                    #region 一致しなかった場合は、旧データを作成して選択する
                    // When the stored Kind is not in the list, Combo0's DataSource is replaced by
                    // Common.InsertOldCbxData for nCbxKindID and that Kind. The second-to-last
                    // item is then selected, so the last item, which Enter and closing treat
                    // specially, is not selected.
                    if (Combo0.SelectedIndex == -1)
                    {
                        Combo0.DataSource = Common.InsertOldCbxData(nCbxKindID, lstData[nCurRow].F03T_Kind);
                        Combo0.SelectedIndex = Combo0.Items.Count - 2;
                    }
                    #endregion

                    //メンバ変数(種別の値)を更新
                    this.strCurrentCbxKindData = lstData[nCurRow].F03T_Kind;

                    // strLastCbxKindData is the value Enter later passes to the N020 dialog.
                    this.strLastCbxKindData = lstData[nCurRow].F03T_Kind;
                }

                //番号:DELETE処理して格納
                if (bR60301Format)
                {
                    // Text fields have trailing spaces trimmed and become null when the stored
                    // value is null or empty. imText3 is filled only in the bR60301Format layout.
                    // Money is set with ToString, so zero appears as 0 here even though the grid
                    // shows it blank.
                    this.imText3.Text = string.IsNullOrEmpty(lstData[nCurRow].F03T_Number) ? null : lstData[nCurRow].F03T_Number.TrimEnd();
                }
                else
                {
                    this.imText3.Text = null;
                }

                //名称:DELETE処理して格納
                this.imText0.Text = string.IsNullOrEmpty(lstData[nCurRow].F03T_Name) ? null : lstData[nCurRow].F03T_Name.TrimEnd();

                //ｺｰﾄﾞ:DELETE処理して格納
                this.imText1.Text = string.IsNullOrEmpty(lstData[nCurRow].F03T_Address) ? null : lstData[nCurRow].F03T_Address.TrimEnd();

                //金額
                this.cTxtMoney.Text = lstData[nCurRow].F03T_Money.ToString();

                //摘要:DELETE処理して格納
                this.imText2.Text = string.IsNullOrEmpty(lstData[nCurRow].F03T_Tekiyo) ? null : lstData[nCurRow].F03T_Tekiyo.TrimEnd();
            }
            else
            {
                this.InitInputData();
            }
        }
        /// <summary>
        /// grdTWNDダブルクリック時の処理
        /// </summary>
        private void grdTWND_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Sends an Enter key press to the active window, so a double click on the grid follows
            // the Return handling whenever that key reaches TWND_KeyDown.
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// グリッドの情報を削除する
        /// </summary>
        /// <param name="nCurIdx"></param>
        private void DeleteGridData(int nCurIdx)
        {
            //引数のnCurIdxが0以下の時
            if (nCurIdx < 0)
            {
                // A negative index is treated as 0. The row is then deleted from storage by its
                // KDAT number, UtiwakeID and line number, so nCurIdx must be below lstData.Count.
                nCurIdx = 0;
            }

            //指定行に対し、削除判定を行う
            F03T_BLL.DeleteByLineNo(lstData[nCurIdx].F03T_KDAT_No, lstData[nCurIdx].F03T_KUIT_UtiwakeID, lstData[nCurIdx].F03T_LineNo);

            // The loop runs once, removing exactly one grid row at nCurIdx. lstData itself is not
            // changed in this method.
            for (int cnt = 0; cnt < 1; cnt++)
            {
                grdTWND.Rows.RemoveAt(nCurIdx);
            }

            //指定行が末尾行の場合、行選択調整を行う
            if (nCurIdx == lstData.Count)
            {
                //一行上を指示する
                SetSelectedRow(lstData.Count - 1);
            }
        }
        #endregion
    }
}
