/*
 * Handles KeyDown for the F07TWND form and turns each key into focus movement, grid row movement,
 * function-key commands or character editing. The choice depends on which panel is visible (input
 * frame or display function bar), which control has focus and which modifiers are held. Shift,
 * Alt+F4 and Ctrl+Z are checked first, ahead of one switch on the key code. The date MaskedTextBox
 * gets segment-based caret jumps, in-place blanking on Delete and Backspace, and a two-state undo.
 * Several selection changes are posted with BeginInvoke so they land after the control has handled
 * the key itself. The handler shares form fields such as bTextChange, the undo fields,
 * strLastFocusControl and bCopyOrMove with the rest of the form, so earlier keystrokes change what
 * later ones do.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using AccOpt8Main.Define;
using AccOpt8Main.ControlHelper;
using FuncBarMaskMode = AccOpt8Main.Define.UtiwakeSho_Define.FuncBarMaskMode;

namespace AccOpt8Main
{
    public partial class F07TWND : Form
    {
        #region イベント(KeyDown)

        /// <summary>
        /// KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TWND_KeyDown(object sender, KeyEventArgs e)
        {
            #region Shiftキー

            // Runs for any key pressed with Shift, as long as the byte-length helper box is not
            // focused. The same key is still handled by the switch further down.
            if (e.Shift && !this.txtMaxByteLengthSubTextBox.Focused)
            {
                // The function bar goes into Shift mode only when neither F5 nor F6 shows the
                // paste caption "貼り付け" and F11 does not show "元に戻す". While a paste or undo is
                // pending, the bar stays as it is.
                if (this.btnF5Disp.Text != "貼り付け"
                    && this.btnF6Disp.Text != "貼り付け"
                    && this.btnF11Disp.Text != "元に戻す")
                {
                    Common.SetShiftMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.btnF5Shift);
                }

                // If Shift is pressed while the calendar has focus and its panel is showing, focus
                // goes back to the control named in strLastFocusControl. That control is found by
                // a recursive search of the form's controls.
                if (this.ActiveControl is MonthCalendar
                    && this.pnMonthCalendar.Visible)
                {
                    //カレンダーフォーカスの回避
                    this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                }
            }

            #endregion

            #region Altキー

            // Alt+F4 closes the form and returns at once. The F4 case of the switch below
            // therefore only ever sees F4 without Alt.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                //アクティブフォーム終了
                this.Close();
                return;
            }

            #endregion

            #region Ctrlキー

            // Ctrl+Z in the date field switches between two texts: the saved value in
            // sSaveUndoDateYearInfo and the text the user had when undo was first pressed.
            // bBackFristSave decides which of the two the next press writes.
            if (e.Control && this.ActiveControl is MaskedTextBox && e.KeyCode == Keys.Z)
            {
                // If the field no longer matches the saved value, the user has typed since the
                // last undo. The flag is raised so this press counts as a first press and captures
                // that new edit.
                if (!((MaskedTextBox)this.ActiveControl).Text.Equals(sSaveUndoDateYearInfo))
                {
                    bBackFristSave = true; // 1回目のアンドゥから保持するため消去データが変更（クリア）されているか
                }
                // With bTextChange false there is nothing to undo. The key is swallowed and the
                // handler returns before the switch runs.
                if (!bTextChange) //入力が無い場合
                {
                    e.SuppressKeyPress = true;
                    return;
                }

                // First press: the current text, caret start and selection length are stored, then
                // the saved value is written back with the caret at 0. Example: caret 6 with no
                // selection stores 6 and 0, which a second press restores.
                if (bBackFristSave) //１回目の文字列保存
                {
                    sSaveUndoEditDateYearInfo = ((MaskedTextBox)this.ActiveControl).Text; // 元に戻す編集データ保持
                    nSaveUndoCursorIndex = ((MaskedTextBox)this.ActiveControl).SelectionStart; // 現在(開始)位置保持
                    nSaveUndoSeletedLength = ((MaskedTextBox)this.ActiveControl).SelectionLength; // 現在の長さ保持

                    ((MaskedTextBox)this.ActiveControl).Text = sSaveUndoDateYearInfo;
                    ((MaskedTextBox)this.ActiveControl).Select(0, 0); // 先頭にカーソル移動
                    // Clearing the flag makes the next Ctrl+Z put the stored edit back instead of
                    // undoing again.
                    bBackFristSave = false;
                }
                else if (!bBackFristSave) //2回目の処理
                {
                    // アンドゥ前のデータ、位置、長さに戻す
                    ((MaskedTextBox)this.ActiveControl).Text = sSaveUndoEditDateYearInfo;
                    // The old selection is posted with BeginInvoke so it is applied after this
                    // handler returns. The delegate reads ActiveControl again when it runs rather
                    // than keeping the control from now.
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        ((MaskedTextBox)this.ActiveControl).Select(nSaveUndoCursorIndex, nSaveUndoSeletedLength);
                    }));

                    // The flag is raised again, so a third Ctrl+Z undoes once more and the two
                    // texts keep alternating.
                    bBackFristSave = true;
                }
            }

            #endregion

            // Dispatch by key code. In the arrow cases an early break skips the grid row step at
            // the end of the case. Which branch breaks therefore decides whether a key moves
            // focus, the caret or the grid row.
            switch (e.KeyCode)
            {
                #region 方向キー
                // Up: in the input frame it moves focus upward between fields or jumps the caret
                // in the date field. Paths that fall through to the end of the case step the grid
                // up one row, but only without Ctrl.
                case Keys.Up:
                    //　入力状態
                    if (this.pnInputFrame.Visible)
                    {
                        // 日付コントロールの時
                        if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                        {
                            ////方向キー押下を無効
                            e.SuppressKeyPress = true;
                            // Plain Up in the date field is swallowed and also skips the grid
                            // step, so neither the caret nor the grid row moves.
                            break;
                        }

                        // コンボボックスの時 
                        if (this.ActiveControl is ComboBox && this.bDropdown == false && Control.ModifierKeys == Keys.None)
                        {
                            // With the list closed and no modifier, only Combo2 has an upward
                            // target: it swallows the key and moves to Combo0. On Combo0 or Combo1
                            // the key is not suppressed and reaches the combo. No combo path steps
                            // the grid.
                            if (this.Combo2.Focused == true)
                            {
                                ////方向キー押下を無効
                                e.SuppressKeyPress = true;
                                Combo0.Focus();
                            }

                            break;
                        }
                        
                        // 小数点管理テキスト編集中の時
                        if (this.ActiveControl is FloatTextBox)
                        {
                            // fTxtMoveVolume moves up to Combo1 with any modifiers. Other
                            // FloatTextBox fields keep focus. The break skips the grid step either
                            // way.
                            if (this.fTxtMoveVolume.Focused == true)
                            {
                                //数量⇒単価(小数点管理)へ
                                Combo1.Focus();
                            }
                            break;
                        }
                        
                        if (this.ActiveControl is CurrencyTextBox)
                        {
                            // txtMoveMoney moves up to imText0 with any modifiers. Other currency
                            // fields keep focus, and the grid row stays put.
                            if (this.txtMoveMoney.Focused == true)
                            {
                                //金額⇒外貨(円貨確定)へ
                                this.imText0.Focus();
                            }

                            break;
                        }

                        // 最長使用可能バイト数を算出する補助のテキストボックスがフォーカスされている場合
                        if (this.txtMaxByteLengthSubTextBox.Focused == true)
                        {
                            // Plain Up in the helper box collapses its selection to the start,
                            // matching the Down case, which collapses to the end. This path has no
                            // break, so it continues to the grid step at the end of the case.
                            if (Control.ModifierKeys == Keys.None)
                            {
                                // 選択開始位置にカーソルを置く
                                this.txtMaxByteLengthSubTextBox.Select(this.txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            }
                            else if (e.Alt)
                            {
                                // Alt+Up closes the helper while it is visible, and focus returns
                                // to strLastFocusControl. If bMaxByteLengthTextBoxIsChange is set,
                                // that control gets its caret at 0; otherwise all of its text is
                                // selected.
                                if (this.txtMaxByteLengthSubTextBox.Visible == true)
                                {
                                    this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                                    if (this.bMaxByteLengthTextBoxIsChange)
                                    {
                                        ((MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectAll();
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // 固定版
                            if (this.ActiveControl is MaxByteLengthTextBox && Control.ModifierKeys == Keys.None)
                            {
                                // 出金
                                // コード欄
                                if (this.imText1.Focused == true)
                                {
                                    //摘要⇒数量
                                    this.ftxtVolume.Focus();
                                }

                                // 入金
                                // コード欄
                                if (this.imText2.Focused == true)
                                {
                                    //摘要⇒金額
                                    this.txtJikaMoney.Focus();
                                }

                                // 共通
                                // コード欄
                                if (this.imText3.Focused == true)
                                {
                                    //摘要⇒補助科目
                                    this.imMask0.Focus();
                                }

                                // 方向キー押下を無効
                                e.SuppressKeyPress = true;
                                // Plain Up in any MaxByteLengthTextBox is swallowed and skips the
                                // grid step. Before that, imText1, imText2 and imText3 hand focus
                                // to ftxtVolume, txtJikaMoney and imMask0. Other such boxes just
                                // keep focus.
                                break;
                            }

                            // テキスト入力欄
                            if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                            {
                                // 位置保持
                                Int32 nSelectionStart = ((MaskedTextBox)this.ActiveControl).SelectionStart;

                                // Ctrl+Up in the date field: with a selection, the caret collapses
                                // to the selection start. With no selection, the caret jumps back
                                // to the previous segment start.
                                if (((MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                                {
                                    //　先頭の位置へ移動
                                    this.BeginInvoke((MethodInvoker)(() =>
                                    {
                                        ((MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                    }));
                                    break;
                                }

                                // A captured caret position below 0 or above 10 is ignored, and
                                // the caret is left where it is.
                                if (nSelectionStart < 0 || nSelectionStart > 10)
                                {
                                    break;
                                }

                                this.BeginInvoke((MethodInvoker)(() =>
                                {
                                    // Segment starts are 8, 5, 2 (only when ADX8Dlg.bWareki is
                                    // set) and 0, compared against the position captured before
                                    // posting. Caret 9 or 10 goes to 8, and 6 to 8 go to 5. Caret
                                    // 3 to 5 go to 2 with bWareki or to 0 without it, and 0 to 2
                                    // go to 0.
                                    if (nSelectionStart > 8)
                                    {
                                        ((MaskedTextBox)this.ActiveControl).Select(8, 0);
                                    }
                                    else if (nSelectionStart > 5)
                                    {
                                        ((MaskedTextBox)this.ActiveControl).Select(5, 0);
                                    }
                                    else if (ADX8Dlg.bWareki && nSelectionStart > 2 && nSelectionStart <= 5)
                                    {
                                        ((MaskedTextBox)this.ActiveControl).Select(2, 0);
                                    }
                                    else
                                    {
                                        ((MaskedTextBox)this.ActiveControl).Select(0, 0);
                                    }
                                }));

                            }
                        }
                    }

                    // The Ctrl+Up caret jump does not break, so this test is what stops Ctrl+Up
                    // from also moving the grid. Up outside the input frame, or any unhandled Up
                    // without Ctrl, steps the grid up here.
                    if (!e.Control)
                    {
                        // 一覧表表示
                        this.GridRowMoveUp();
                    }

                    break;

                // Down mirrors Up: it moves focus to the next field or jumps the caret forward in
                // the date field. Unhandled paths step the grid down, but only without Ctrl.
                case Keys.Down:
                    //　入力状態
                    if (this.pnInputFrame.Visible)
                    {
                        // テキスト入力欄
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            // 次の行へ
                            if (Control.ModifierKeys == Keys.None)
                            {
                                // Plain Down leaves the date field for imText3 and breaks before
                                // the grid step. The key itself is not suppressed.
                                this.imText3.Focus();
                                break;
                            }

                            // ctrl + ↓の時
                            if (Control.ModifierKeys == Keys.Control)
                            {
                                // 位置保持
                                Int32 nSelectionStart = ((MaskedTextBox)this.ActiveControl).SelectionStart;

                                // Ctrl+Down with a selection puts the caret just past the
                                // selection. Example: a selection starting at 5 with length 2
                                // leaves the caret at 7.
                                if (((MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                                {
                                    // 区切り位置を含めて、次の区切り位置へ移動
                                    nSelectionStart += ((MaskedTextBox)this.ActiveControl).SelectionLength;
                                    this.BeginInvoke((MethodInvoker)(() =>
                                    {
                                        ((MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                    }));
                                    break;
                                }

                                // A caret position outside 0 to 10 is left unchanged.
                                if (nSelectionStart < 0 || nSelectionStart > 10)
                                {
                                    break;
                                }
                                this.BeginInvoke((MethodInvoker)(() =>
                                {
                                    // The next stop is 2 (bWareki only), then 5, then 8, otherwise
                                    // the end at 10. With bWareki, caret 0 or 1 goes to 2; without
                                    // it, caret 0 to 4 go to 5. Caret 5 to 7 go to 8, and 8 or
                                    // more go to 10.
                                    if (ADX8Dlg.bWareki && nSelectionStart < 2)
                                    {
                                        ((MaskedTextBox)this.ActiveControl).SelectionStart = 2;
                                    }
                                    else if (nSelectionStart < 5)
                                    {
                                        ((MaskedTextBox)this.ActiveControl).SelectionStart = 5;
                                    }
                                    else if (nSelectionStart < 8)
                                    {
                                        ((MaskedTextBox)this.ActiveControl).SelectionStart = 8;
                                    }
                                    else
                                    {
                                        ((MaskedTextBox)this.ActiveControl).SelectionStart = 10;
                                    }
                                }));
                                break;
                            }
                        }
                        else
                        {
                            // コンボボックス入力欄
                            if (this.ActiveControl is ComboBox && this.bDropdown == false && Control.ModifierKeys == Keys.None)
                            {
                                // 一つ下の行へ
                                if (this.Combo1.Focused == true)
                                {
                                    // A closed combo with no modifier moves down with the key
                                    // swallowed: Combo1 goes to fTxtMoveVolume and Combo0 goes to
                                    // Combo2. Combo2 keeps focus and the key. None of these paths
                                    // steps the grid.
                                    e.SuppressKeyPress = true;
                                    fTxtMoveVolume.Focus();
                                }
                                else if (this.Combo0.Focused == true)
                                {
                                    e.SuppressKeyPress = true;
                                    Combo2.Focus();
                                }

                                break;
                            }

                            // 通貨エディットの場合
                            if (this.ActiveControl is CurrencyTextBox)
                            {
                                // Plain Down in txtJikaMoney or in cTxtMoney moves to imText2.
                                // Other currency fields keep focus.
                                if (this.txtJikaMoney.Focused == true
                                    && Control.ModifierKeys == Keys.None)
                                {
                                    // 次の行へ
                                    this.imText2.Focus();
                                }
                                if (this.cTxtMoney.Focused == true
                                    && Control.ModifierKeys == Keys.None)
                                {
                                    // 次の行へ
                                    this.imText2.Focus();
                                }

                                // Alt＋↓のときに電卓を呼び出す
                                if (Control.ModifierKeys == Keys.Alt)
                                {
                                    // Alt+Down in a currency field opens the calculator instead of
                                    // moving focus. In every currency case the key is swallowed
                                    // and the grid is not stepped.
                                    this.OpenCalculator();
                                }

                                ////方向キー押下を無効
                                e.SuppressKeyPress = true;
                                break;
                            }

                            // 小数点管理テキスト編集中の時
                            if (this.ActiveControl is FloatTextBox)
                            {
                                // Plain Down in ftxtVolume moves to imText1, and Alt+Down opens
                                // the calculator. Unlike the currency branch, the key is not
                                // suppressed here.
                                if (this.ftxtVolume.Focused == true
                                    && Control.ModifierKeys == Keys.None)
                                {
                                    //数量⇒摘要(コード)へ
                                    this.imText1.Focus();
                                }

                                // Alt＋↓のときに電卓を呼び出す
                                if (Control.ModifierKeys == Keys.Alt)
                                {
                                    this.OpenCalculator();
                                }

                                break;
                            }
                            
                            // 補助で最長使用可能バイト数を算出するテキストボックスがフォーカスされている場合
                            if (this.strLastFocusControl == "txtMaxByteLengthSubTextBox" && e.Alt)
                            {
                                // When the helper box is recorded as the last focused control and
                                // Alt is held, the helper box and its panel are shown and focused
                                // again. This branch has no break, so the grid step at the end
                                // still runs unless Ctrl is held.
                                this.txtMaxByteLengthSubTextBox.Visible = true;
                                this.paneMaxLengthSubTextBox.Visible = true;
                                this.txtMaxByteLengthSubTextBox.Focus();
                            }
                            // 最長使用可能バイト数を算出する補助のテキストボックスがフォーカスされている場合
                            else if (this.txtMaxByteLengthSubTextBox.Focused == true)
                            {
                                // Plain Down in the helper box collapses its selection to the end.
                                // Example: start 3 with length 4 leaves the caret at 7, then the
                                // case continues to the grid step.
                                if (Control.ModifierKeys == Keys.None)
                                {
                                    // 選択終了位置にカーソルを置く
                                    this.txtMaxByteLengthSubTextBox.Select(this.txtMaxByteLengthSubTextBox.SelectionStart + this.txtMaxByteLengthSubTextBox.SelectionLength, 0);
                                }
                                else if (e.Alt)
                                {
                                    // Alt+Down returns from the helper the same way as Alt+Up:
                                    // caret at 0 if the text changed, otherwise all text selected.
                                    // The grid is not stepped.
                                    this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                                    if (this.bMaxByteLengthTextBoxIsChange)
                                    {
                                        ((MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectionStart = 0;
                                    }
                                    else
                                    {
                                        ((MaxByteLengthTextBox)this.Controls.Find(this.strLastFocusControl, true)[0]).SelectAll();
                                    }
                                    break;
                                }
                            }

                            // 最長使用可能バイト数を算出するテキストボックスがアクティブの場合
                            else if (this.ActiveControl is MaxByteLengthTextBox && Control.ModifierKeys == Keys.None)
                            {
                                // Plain Down from imText0 goes to txtMoveMoney. In any other
                                // MaxByteLengthTextBox the key is swallowed. Both paths break
                                // before the grid step.
                                if (this.imText0.Focused == true)
                                {
                                    // 金額へ移動
                                    this.txtMoveMoney.Focus();
                                }
                                else
                                {
                                    // パレットソフトと整合性合わせるため
                                    e.SuppressKeyPress = true;
                                }
                                break;
                            }
                        }
                    }

                    // Reached when nothing above broke out, for example Shift+Down in the date
                    // field or any Down outside the input frame. Ctrl blocks the grid step.
                    if (!e.Control)
                    {
                        // 一覧表表示
                        this.GridRowMoveDown();
                    }

                    break;

                // Tab and Shift+Tab only step the grid row down or up. The key is not suppressed
                // here.
                case Keys.Tab:
                    if (e.Shift)
                    {
                        // 一覧表表示
                        this.GridRowMoveUp();
                    }
                    else
                    {
                        // 一覧表表示
                        this.GridRowMoveDown();
                    }
                    break;

                // Left: with a date-field selection it cycles that selection backward. In a combo,
                // or in a text field with the caret at 0, it moves focus backward. Otherwise it
                // steps the grid up, and unlike Up this step has no Ctrl check.
                case Keys.Left:
                    //入力エリア表示中
                    if (this.pnInputFrame.Visible)
                    {
                        // 日付コントロール表示時
                        if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                        {
                            //範囲選択中の場合、1文字左にずらし選択を維持
                            if (((MaskedTextBox)this.ActiveControl).SelectionLength > 0)
                            {
                                // With a selection, the selection moves to the previous segment
                                // and wraps from the first to the last. A start of 0 selects 8
                                // with length 2, and 2 selects 0 with length 1 under bWareki. A
                                // start of 5 selects 2 with length 2 under bWareki or 0 with
                                // length 4 otherwise. A start of 8 selects 5 with length 2.
                                switch (((MaskedTextBox)this.ActiveControl).SelectionStart)
                                {
                                    case 0:
                                        // Focus and Select are posted with BeginInvoke so the new
                                        // selection is applied after the MaskedTextBox has handled
                                        // Left itself.
                                        this.BeginInvoke((MethodInvoker)(() =>
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Focus();
                                            ((MaskedTextBox)this.ActiveControl).Select(8, 2);
                                        }));
                                        break;
                                    case 2:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke((MethodInvoker)(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(0, 1);
                                            }));
                                        }
                                        break;
                                    case 5:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke((MethodInvoker)(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(2, 2);
                                            }));
                                        }
                                        else
                                        {
                                            this.BeginInvoke((MethodInvoker)(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(0, 4);
                                            }));
                                        }
                                        break;
                                    case 8:
                                        this.BeginInvoke((MethodInvoker)(() =>
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Focus();
                                            ((MaskedTextBox)this.ActiveControl).Select(5, 2);
                                        }));
                                        break;
                                }
                            }
                        }

                        // Ctrlキー押下時
                        if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                        {
                            // 位置保持
                            Int32 nSelectionStart = ((MaskedTextBox)this.ActiveControl).SelectionStart;

                            // Ctrl+Left repeats the Ctrl+Up logic. With a selection the caret
                            // collapses to the selection start; with none it jumps back a segment,
                            // for example caret 7 to 5.
                            if (((MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                            {
                                //　先頭の位置へ移動
                                this.BeginInvoke((MethodInvoker)(() =>
                                {
                                    ((MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                }));
                                break;
                            }

                            if (nSelectionStart < 0 || nSelectionStart > 10)
                            {
                                break;
                            }

                            // Uses the same backward table as Ctrl+Up: 8, then 5, then 2 under
                            // bWareki, then 0.
                            this.BeginInvoke((MethodInvoker)(() =>
                            {
                                if (nSelectionStart > 8)
                                {
                                    ((MaskedTextBox)this.ActiveControl).Select(8, 0);
                                }
                                else if (nSelectionStart > 5)
                                {
                                    ((MaskedTextBox)this.ActiveControl).Select(5, 0);
                                }
                                else if (ADX8Dlg.bWareki && nSelectionStart > 2 && nSelectionStart <= 5)
                                {
                                    ((MaskedTextBox)this.ActiveControl).Select(2, 0);
                                }
                                else
                                {
                                    ((MaskedTextBox)this.ActiveControl).Select(0, 0);
                                }
                            }));

                            // This break keeps Ctrl+Left from reaching the grid step, which in
                            // this case has no Ctrl check of its own.
                            break;
                        }

                        // A MaskedTextBox derives from TextBoxBase, not TextBox, so a date field
                        // matches neither branch below and reaches the grid step. Plain Left on a
                        // combo is swallowed: Combo2 goes to imMask0, Combo1 to Combo0, and Combo0
                        // to imText3. Any other combo falls through to the grid step.
                        if (this.ActiveControl is ComboBox && Control.ModifierKeys == Keys.None)
                        {
                            e.SuppressKeyPress = true;
                            if (Combo2.Focused == true)
                            {
                                imMask0.Focus();
                                break;
                            }
                            else if (Combo1.Focused == true)
                            {
                                Combo0.Focus();
                                break;
                            }
                            else if (Combo0.Focused == true)
                            {
                                imText3.Focus();
                                break;
                            }
                        }
                        else if (this.ActiveControl is TextBox && ((TextBox)this.ActiveControl).SelectionStart == 0 && Control.ModifierKeys == Keys.None)
                        {
                            // With the caret at 0 of a TextBox and no modifier, Left walks back
                            // along two chains. One is imText3, imText2, imText1, txtMoveMoney,
                            // fTxtMoveVolume, Combo2. The other is cTxtMoney, txtJikaMoney,
                            // ftxtVolume, imText0, Combo1.
                            if (imText3.Focused == true)
                            {
                                imText2.Focus();
                                break;
                            }
                            else if (imText2.Focused == true)
                            {
                                imText1.Focus();
                                break;
                            }
                            else if (imText1.Focused == true)
                            {
                                txtMoveMoney.Focus();
                                break;
                            }
                            else if (txtMoveMoney.Focused == true)
                            {
                                fTxtMoveVolume.Focus();
                                break;
                            }
                            else if (fTxtMoveVolume.Focused == true)
                            {
                                Combo2.Focus();
                                break;
                            }
                            else if (cTxtMoney.Focused == true)
                            {
                                this.txtJikaMoney.Focus();
                                break;
                            }
                            else if (txtJikaMoney.Focused == true)
                            {
                                ftxtVolume.Focus();
                                break;
                            }
                            else if (ftxtVolume.Focused == true)
                            {
                                imText0.Focus();
                                break;
                            }
                            else if (imText0.Focused == true)
                            {
                                Combo1.Focus();
                                break;
                            }
                        }
                    }

                    // 一覧表表示
                    this.GridRowMoveUp();

                    break;

                // Right mirrors Left. In the date field it cycles a selection forward or jumps the
                // caret. In a combo, or in a text field that is fully selected or has the caret at
                // the end, it moves focus forward. Unhandled paths step the grid down with no Ctrl
                // check.
                case Keys.Right:

                    // 入力エリア表示中
                    if (this.pnInputFrame.Visible)
                    {
                        // 日付コントロール編集中の時
                        if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                        {
                            //範囲選択中の場合、1文字右にずらし選択を維持
                            if (((MaskedTextBox)this.ActiveControl).SelectionLength > 0)
                            {
                                // The selection moves to the next segment and wraps from the last
                                // to the first. A start of 0 selects 2 with length 2 under
                                // bWareki, otherwise 5 with length 2. A start of 2 selects 5 with
                                // length 2 under bWareki, and 5 selects 8 with length 2. A start
                                // of 8 selects 0 with length 1 under bWareki, otherwise 0 with
                                // length 4.
                                switch (((MaskedTextBox)this.ActiveControl).SelectionStart)
                                {
                                    case 0:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke((MethodInvoker)(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(2, 2);
                                            }));
                                        }
                                        else
                                        {
                                            this.BeginInvoke((MethodInvoker)(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(5, 2);
                                            }));
                                        }
                                        break;
                                    case 2:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke((MethodInvoker)(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(5, 2);
                                            }));
                                        }
                                        break;
                                    case 5:
                                        this.BeginInvoke((MethodInvoker)(() =>
                                        {
                                            ((MaskedTextBox)this.ActiveControl).Focus();
                                            ((MaskedTextBox)this.ActiveControl).Select(8, 2);
                                        }));
                                        break;
                                    case 8:
                                        if (ADX8Dlg.bWareki)
                                        {
                                            this.BeginInvoke((MethodInvoker)(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(0, 1);
                                            }));
                                        }
                                        else
                                        {
                                            this.BeginInvoke((MethodInvoker)(() =>
                                            {
                                                ((MaskedTextBox)this.ActiveControl).Focus();
                                                ((MaskedTextBox)this.ActiveControl).Select(0, 4);
                                            }));
                                        }
                                        break;
                                }
                                // Leaves the Right case whether or not a segment matched, so a
                                // plain Right in the date field never steps the grid.
                                break;
                            }

                            // A plain Right with no selection is left to the MaskedTextBox, and
                            // the grid stays put.
                            break;
                        }

                        // Ctrlキー押下時
                        if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                        {
                            // 位置保持
                            Int32 nSelectionStart = ((MaskedTextBox)this.ActiveControl).SelectionStart;

                            // Ctrl+Right with a selection places the caret just past it. Example:
                            // start 8 with length 2 gives caret 10.
                            if (((MaskedTextBox)this.ActiveControl).SelectionLength != 0)
                            {
                                //　選択されてる項目の次の項目の位置へ移動
                                nSelectionStart += ((MaskedTextBox)this.ActiveControl).SelectionLength;
                                this.BeginInvoke((MethodInvoker)(() =>
                                {
                                    ((MaskedTextBox)this.ActiveControl).Select(nSelectionStart, 0);
                                }));
                                break;
                            }

                            if (nSelectionStart < 0 || nSelectionStart > 10)
                            {
                                break;
                            }
                            // Uses the same forward table as Ctrl+Down: 2 under bWareki, then 5, 8
                            // and finally 10.
                            this.BeginInvoke((MethodInvoker)(() =>
                            {
                                if (ADX8Dlg.bWareki && nSelectionStart < 2)
                                {
                                    ((MaskedTextBox)this.ActiveControl).SelectionStart = 2;
                                }
                                else if (nSelectionStart < 5)
                                {
                                    ((MaskedTextBox)this.ActiveControl).SelectionStart = 5;
                                }
                                else if (nSelectionStart < 8)
                                {
                                    ((MaskedTextBox)this.ActiveControl).SelectionStart = 8;
                                }
                                else
                                {
                                    ((MaskedTextBox)this.ActiveControl).SelectionStart = 10;
                                }
                            }));

                            break;
                        }

                        // その他の修飾キー押下時
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            // Any other modifier combination in the date field ends the case here.
                            // Shift+Right, for example, reaches the field unchanged, and the grid
                            // does not move.
                            break;
                        }

                        if (this.ActiveControl is ComboBox && Control.ModifierKeys == Keys.None)
                        {
                            // Plain Right on a combo is swallowed: Combo0 goes to Combo1, Combo1
                            // to imText0, and Combo2 to fTxtMoveVolume.
                            e.SuppressKeyPress = true;
                            if (Combo0.Focused == true)
                            {
                                Combo1.Focus();
                                break;
                            }
                            else if (Combo1.Focused == true)
                            {
                                imText0.Focus();
                                break;
                            }
                            else if (Combo2.Focused == true)
                            {
                                fTxtMoveVolume.Focus();
                                break;
                            }
                        }
                        else if (this.ActiveControl is TextBox &&
                            (((((TextBox)this.ActiveControl).SelectionLength == ((TextBox)this.ActiveControl).Text.Length) ||
                              ((TextBox)this.ActiveControl).SelectionStart == ((TextBox)this.ActiveControl).Text.Length) &&
                              Control.ModifierKeys == Keys.None))
                        {
                            // A TextBox whose whole text is selected, or whose caret is at the
                            // end, passes focus forward. An empty field meets both tests. The
                            // chains are imText1, imText2, imText3, Combo0; imText0, ftxtVolume,
                            // txtJikaMoney, cTxtMoney, imMask0; and fTxtMoveVolume, txtMoveMoney,
                            // imText1.
                            if (imText1.Focused == true)
                            {
                                imText2.Focus();
                                break;
                            }
                            else if (imText2.Focused == true)
                            {
                                imText3.Focus();
                                break;
                            }
                            else if (imText3.Focused == true)
                            {
                                Combo0.Focus();
                                break;
                            }
                            else if (imText0.Focused == true)
                            {
                                ftxtVolume.Focus();
                                break;
                            }
                            else if (ftxtVolume.Focused == true)
                            {
                                txtJikaMoney.Focus();
                                break;
                            }
                            else if (txtJikaMoney.Focused == true)
                            {
                                cTxtMoney.Focus();
                                break;
                            }
                            else if (cTxtMoney.Focused == true)
                            {
                                imMask0.Focus();
                                break;
                            }
                            else if (fTxtMoveVolume.Focused == true)
                            {
                                txtMoveMoney.Focus();
                                break;
                            }
                            else if (txtMoveMoney.Focused == true)
                            {
                                imText1.Focus();
                                break;
                            }
                        }
                    }

                    // 一覧表表示
                    this.GridRowMoveDown();

                    break;

                #endregion

                #region FunctionKey
                // F1 to F9, F11 and F12 each go straight to the matching OnTWNDF handler. F4 only
                // arrives here without Alt, because Alt+F4 returned earlier.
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
                    // F10 calls Common.SetInputMode when the input frame is visible and
                    // Common.SetDispMode otherwise. Both get the same panels, grid, label and
                    // total frame.
                    if (this.pnInputFrame.Visible)
                    {
                        Common.SetInputMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame,
                                            this.grdTWND, this.lblF1, this.grbxTotalFrame);
                    }
                    else
                    {
                        Common.SetDispMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame, this.grdTWND, this.lblF1, this.grbxTotalFrame);
                    }
                    // The key is swallowed so that F10 does nothing beyond the mode switch.
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F11:
                    this.OnTWNDF11();
                    break;
                case Keys.F12:
                    this.OnTWNDF12();
                    break;
                #endregion

                #region Escキー
                // Escape is handled by three independent checks. Close does not return, so the
                // checks after it still run in the same press.
                case Keys.Escape:
                    //一覧表示画面のとき
                    if (this.btnF3Disp.Enabled == true && this.pnFunctionBarInput.Visible == false)
                    {
                        //アクティブフォーム終了
                        this.Close();
                    }

                    //入力画面のとき
                    if (this.pnFunctionBarInput.Visible == true)
                    {
                        //コンボボックスが開いてないとき
                        if (!this.Combo0.DroppedDown && !this.Combo2.DroppedDown && !this.Combo1.DroppedDown)
                        {
                            //Escのときのみ通る処理（F1を押した場合は通らない）※２重処理にならないように
                            bEscFrameInput = true;
                            // Nothing here runs while any of the three combo lists is dropped
                            // down. bEscFrameInput is raised before btnF11Input is clicked, so the
                            // code behind that button runs with the flag already set.
                            btnF11Input.PerformClick();
                        }
                    }

                    // ファンクションキー切替
                    if (this.pnFunctionBarDisp.Visible == true)
                    {
                        // In the display layout, Escape cancels a pending copy or move. The flag
                        // is cleared and the timer is stopped and disabled. The function bar is
                        // unmasked for whichever of F5 and F6 shows the paste caption, and the
                        // grid background is reset with mode 2.
                        this.bCopyOrMove = false;
                        this.Dotimer.Stop();
                        this.Dotimer.Enabled = false;
                        // コピーや移動のファンクションボタン
                        if (this.btnF5Disp.Text == "貼り付け")
                        {
                            this.SetMaskFunctionBar(FuncBarMaskMode.CopyUnMaskMode);
                        }
                        if (this.btnF6Disp.Text == "貼り付け")
                        {
                            this.SetMaskFunctionBar(FuncBarMaskMode.MoveUnMaskMode);
                        }
                        // 背景色を変更
                        Common.SetGridBackground(this.grdTWND, 2);
                    }
                    break;
                #endregion

                #region Enterキー
                // Enter opens the current grid record when the grid is enabled. Otherwise, in the
                // input frame, it ends entry and moves between fields.
                case Keys.Return:
                    //F2選択時
                    if (grdTWND.Enabled == true)
                    {
                        e.SuppressKeyPress = true;
                        // Grid rows are paired per record, so the record index is the row index
                        // halved: rows 4 and 5 both give 2. An index equal to lstData.Count is the
                        // row past the last record and starts a new entry through F3. Any other
                        // index edits through F2.
                        int nRowIndex = grdTWND.CurrentRow.Index / 2;
                        //新規入力時
                        if (nRowIndex == this.lstData.Count)
                        {
                            OnTWNDF3();
                        }
                        else
                        {
                            OnTWNDF2();
                        }

                    }

                    else if (this.pnInputFrame.Visible)
                    {
                        // 伝票入力終了
                        Common.SetInputMode(this.pnInputFrame, this.pnFunctionBarInput, this.pnFunctionBarDisp, this.pnFunctionBarShift, this.pnMainFrame,
                                            this.grdTWND, this.lblF1, this.grbxTotalFrame);

                        // Shift+Enter is matched through KeyData. LButton (1), MButton (4) and
                        // Back (8) add up to 13, the value of Keys.Return, so the test means
                        // Return with exactly Shift.
                        Control act;
                        // シフト＋ENTERだったら逆順
                        if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift))
                        {
                            // 最長使用可能バイト数を算出する補助のテキストボックスで最後にシフト押しながらでエンターを押した
                            if (this.txtMaxByteLengthSubTextBox.Focused == true)
                            {
                                // Shift+Enter in the helper box returns focus to
                                // strLastFocusControl. The caret is then placed in the control
                                // named by strFocusBeforeLastFocusControl, at the helper box's
                                // selection start.
                                this.Controls.Find(this.strLastFocusControl, true)[0].Focus();
                                ((MaxByteLengthTextBox)this.Controls.Find(this.strFocusBeforeLastFocusControl, true)[0]).Select(this.txtMaxByteLengthSubTextBox.SelectionStart, 0);
                            }
                            // シフト＋エンターで入力登録を強制的に実行したい（通貨コードが反映されていない）
                            else if (this.ActiveControl.Name.Equals(this.imText3.Name))
                            {
                                // Shift+Enter from imText3 registers the entry through F12 instead
                                // of stepping back.
                                this.OnTWNDF12();
                            }
                            else
                            {
                                // Otherwise SelectNextControl is called on the sender to go to the
                                // tab stop before the active control, wrapping at the start. The
                                // sender is then focused.
                                Control currentActiveC = (Control)sender;
                                currentActiveC.SelectNextControl(this.ActiveControl, forward: false, tabStopOnly: true, nested: true, wrap: true);
                                currentActiveC.Focus();
                            }
                        }
                        else
                        {
                            //カレンダー問題
                            if (this.monthCalendar.Visible == true)
                            {
                                //カレンダー開いてたら日付選択する
                                this.monthCalendar_DateSelected(this.monthCalendar, null);
                                // While the calendar is visible, Enter confirms its date by
                                // calling the DateSelected handler directly with null event args
                                // and does nothing else.
                                break;
                            }

                            // 区分
                            if (this.Combo0.SelectedIndex == this.Combo0.Items.Count - 1)
                            {
                                // The combos are tested by their selection, not by focus.
                                // Whichever of Combo0, Combo1 and Combo2 is first found with its
                                // last item selected takes Enter. The function bar is masked while
                                // Common.ShowN020Dialog is open and unmasked afterwards, then
                                // focus moves forward.
                                SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                                Common.ShowN020Dialog(ref Combo0, this.nCbxKubunID, isShowAddAcountRow: false, "区分", this.strLastCbxKubunData, 10);
                                SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
                                this.SelectNextControl(this.ActiveControl, forward: true, tabStopOnly: true, nested: true, wrap: true);
                                break;
                            }

                            // 種類
                            else if (this.Combo1.SelectedIndex == this.Combo1.Items.Count - 1)
                            {
                                // Same pattern for Combo1, with its own ID and last value, and 16
                                // as the final argument.
                                SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                                Common.ShowN020Dialog(ref Combo1, this.nCbxKindID, isShowAddAcountRow: false, "種類", this.strLastCbxKindData, 16);
                                SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
                                this.SelectNextControl(this.ActiveControl, forward: true, tabStopOnly: true, nested: true, wrap: true);
                                break;
                            }

                            // 異動事由
                            else if (this.Combo2.SelectedIndex == this.Combo2.Items.Count - 1)
                            {
                                // Same pattern for Combo2, with 10 as the final argument, matching
                                // Combo0.
                                SetMaskFunctionBar(FuncBarMaskMode.InputMaskMode);
                                Common.ShowN020Dialog(ref Combo2, this.nCbxReasonID, isShowAddAcountRow: false, "異動事由", this.strLastCbxReasonData, 10);
                                SetMaskFunctionBar(FuncBarMaskMode.InputUnMaskMode);
                                this.SelectNextControl(this.ActiveControl, forward: true, tabStopOnly: true, nested: true, wrap: true);
                                break;
                            }

                            // 次のコントロールへ移動
                            act = GetNextControl(this.ActiveControl, forward: true);
                            // With no special case, plain Enter moves focus to the next control in
                            // GetNextControl order.
                            act.Focus();
                        }
                    }

                    break;
                #endregion

                #region Deleteキー
                // Delete in the date field overwrites characters with spaces instead of removing
                // them, so the separators keep their positions. In any other control, Delete runs
                // the F4 handler.
                case Keys.Delete:
                    // 日付テキストフィールドの場合
                    if (this.ActiveControl is MaskedTextBox)
                    { 
                        int nStartIndex = 0;
                        int nLenght = 0;

                        // Altキーが押下された場合はDelete活性を無効
                        if (Control.ModifierKeys == Keys.Alt)
                        {
                            // Alt+Delete in the date field is swallowed and does nothing.
                            e.SuppressKeyPress = true;
                            break;
                        }

                        // 保持（Shift＋Deleteの時は切り出し処理を行うために）
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            // Shift+Delete cuts: the selection is copied before it is blanked.
                            // SetText rejects an empty string, so an empty selection is not copied.
                            if (!string.IsNullOrEmpty(((MaskedTextBox)this.ActiveControl).SelectedText))
                            {
                                System.Windows.Forms.Clipboard.SetText(((MaskedTextBox)this.ActiveControl).SelectedText);
                            }
                        }

                        // カーソル位置
                        nStartIndex = (e.KeyCode == Keys.Back && ((MaskedTextBox)this.ActiveControl).SelectionLength == 0) ? ((MaskedTextBox)this.ActiveControl).SelectionStart - 1 : ((MaskedTextBox)this.ActiveControl).SelectionStart;
                        // 範囲選択
                        nLenght = ((MaskedTextBox)this.ActiveControl).SelectionLength != 0 ? ((MaskedTextBox)this.ActiveControl).SelectionLength : 1;

                        // 1文字だけ削除の場合は対象外文字を除外
                        if ((nStartIndex == ((MaskedTextBox)this.ActiveControl).Text.IndexOf("/") ||
                                nStartIndex == ((MaskedTextBox)this.ActiveControl).Text.IndexOf(".") ||
                                nStartIndex == ((MaskedTextBox)this.ActiveControl).Text.LastIndexOf("/") ||
                                nStartIndex < 0
                                || ((MaskedTextBox)this.ActiveControl).Text.Length <= nStartIndex)
                                && ((MaskedTextBox)this.ActiveControl).SelectionLength <= 1)
                        {
                            // KeyCode is Delete in this case, so the start is the selection start
                            // and the length is the selection length or 1. When at most one
                            // character is selected and the start sits on a '/' or '.' or outside
                            // the text, nothing is erased. The caret is set to the start, clamped
                            // to 0, and the key is swallowed.
                            if (nStartIndex < 0)
                            {
                                nStartIndex = 0;
                            }
                            ((MaskedTextBox)this.ActiveControl).SelectionStart = nStartIndex;
                            // bTextChange is set on this path too, so a later Ctrl+Z is not
                            // ignored.
                            this.bTextChange = true;
                            e.SuppressKeyPress = true;
                            break;
                        }
                        // 指定の文字数だけ消去
                        else if (((MaskedTextBox)this.ActiveControl).Text.Length > nStartIndex)
                        {
                            // The text is copied into a StringBuilder so single characters can be
                            // overwritten by index.
                            string strSpaceValue = ((MaskedTextBox)this.ActiveControl).Text;
                            System.Text.StringBuilder sb = new System.Text.StringBuilder(strSpaceValue);
                            int i = nStartIndex;

                            // Ctrl+Deleteの場合は前後それぞれ年分を消去
                            if ((Control.ModifierKeys == Keys.Control || Control.ModifierKeys == (Keys.Shift | Keys.Control)) && ((MaskedTextBox)this.ActiveControl).SelectionLength == 0)
                            {
                                // Ctrl+Delete or Ctrl+Shift+Delete with no selection blanks two
                                // characters. Without bWareki and near the front, it widens: start
                                // 0 gives length 4 and start 1 gives length 3, both reaching index
                                // 3.
                                nLenght = 2;
                                // 和暦ではない　かつ　カーソルが先頭から2桁以内の場合
                                if (!ADX8Dlg.bWareki && nStartIndex < 2)
                                {
                                    nLenght += 2 - nStartIndex;
                                }
                            }

                            // Each position from the start is replaced by a space unless it is '.'
                            // or '/'; positions outside the text are skipped. Example: a
                            // 10-character text with start 8 and length 4 blanks only 8 and 9.
                            for (int j = 0; j < nLenght; j++)
                            {
                                if (i >= 0 &&
                                    i < sb.Length &&
                                    sb[i] != '.' &&
                                    sb[i] != '/')
                                {
                                    sb[i] = ' ';
                                }
                                i++;
                            }

                            // 表示を編集
                            ((MaskedTextBox)this.ActiveControl).Text = EditDateMaskCharacter(sb.ToString());

                            // 元のカーソル位置に移動
                            ((MaskedTextBox)this.ActiveControl).Select(nStartIndex, 0);

                            // EditDateMaskCharacter has rebuilt the display and the caret is back
                            // at the start. bTextChange arms Ctrl+Z, and the key is swallowed so
                            // the MaskedTextBox does not delete again.
                            this.bTextChange = true;
                            e.SuppressKeyPress = true;
                            break;
                        }
                    }
                    else
                    {
                        // 一般入力
                        this.OnTWNDF4();
                    }

                    break;
                #endregion
                
                #region Backキー
                // Backspace in the date field also blanks in place. It works one position left of
                // the caret when nothing is selected. Other controls keep their default Backspace.
                case Keys.Back:
                    // 日付テキストフィールドの場合
                    if (this.ActiveControl is MaskedTextBox)
                    {
                        int nStartIndex = 0;
                        int nLenght = 0;

                        // Altキーが押下された場合はBack活性を無効
                        if (Control.ModifierKeys == Keys.Alt)
                        {
                            // Alt+Backspace in the date field is swallowed.
                            e.SuppressKeyPress = true;
                            break;
                        }

                        // 日付一括消し保持(Control+ShiftのBackがファンクションキーのため、先に処理を行う必要がある)
                        if (((MaskedTextBox)this.ActiveControl).SelectionLength == ((MaskedTextBox)this.ActiveControl).TextLength)
                        {
                            ((MaskedTextBox)this.ActiveControl).Text = string.Empty;
                            // When the selection covers the whole text, the field is emptied and
                            // bTextChange is set. The key is not suppressed on this path.
                            bTextChange = true;
                            break;
                        }

                        // カーソル位置
                        nStartIndex = (e.KeyCode == Keys.Back && ((MaskedTextBox)this.ActiveControl).SelectionLength == 0) ? ((MaskedTextBox)this.ActiveControl).SelectionStart - 1 : ((MaskedTextBox)this.ActiveControl).SelectionStart;
                        // 範囲選択
                        nLenght = ((MaskedTextBox)this.ActiveControl).SelectionLength != 0 ? ((MaskedTextBox)this.ActiveControl).SelectionLength : 1;

                        // 1文字だけ削除の場合は対象外文字を除外
                        if ((nStartIndex < 0 || ((MaskedTextBox)this.ActiveControl).Text.Length <= nStartIndex) && ((MaskedTextBox)this.ActiveControl).SelectionLength <= 1)
                        {
                            // KeyCode is Back here, so with no selection the start is the caret
                            // minus one; caret 0 gives -1. If the start is below 0 or past the end
                            // and at most one character is selected, only the caret moves, clamped
                            // to 0, and the key is swallowed.
                            if (nStartIndex < 0)
                            {
                                nStartIndex = 0;
                            }
                            ((MaskedTextBox)this.ActiveControl).SelectionStart = e.KeyCode == Keys.Back ? nStartIndex : nStartIndex + nLenght;
                            this.bTextChange = true;
                            e.SuppressKeyPress = true;
                            break;
                        }
                        else if (nStartIndex == ((MaskedTextBox)this.ActiveControl).Text.IndexOf("/") || nStartIndex == ((MaskedTextBox)this.ActiveControl).Text.IndexOf(".") || nStartIndex == ((MaskedTextBox)this.ActiveControl).Text.LastIndexOf("/"))
                        {
                            // 後方削除
                            if (((MaskedTextBox)this.ActiveControl).SelectionLength == 0)
                            {
                                // If the start is a separator and nothing is selected, it steps
                                // one more left so the digit before the separator is erased. With
                                // a separator at 4, caret 5 gives start 3.
                                nStartIndex--;
                            }

                            // 前方削除
                            if (((MaskedTextBox)this.ActiveControl).SelectionLength == 1)
                            {
                                ((MaskedTextBox)this.ActiveControl).SelectionLength = 0;
                                // With exactly one character selected on a separator, the
                                // selection is dropped. With Ctrl, the start also steps back one.
                                if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == (Keys.Shift | Keys.Control))
                                {
                                    nStartIndex--;
                                }
                            }
                        }

                        // Ctrl/Shift+Backの場合は年分を消去
                        if ((Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == (Keys.Shift | Keys.Control)) && ((MaskedTextBox)this.ActiveControl).SelectionLength == 0)
                        {
                            // 和暦ではない　かつ　カーソルが年の位置の場合
                            if (!ADX8Dlg.bWareki && !(nStartIndex > 4))
                            {
                                // Ctrl, Shift or Ctrl+Shift with no selection erase a block.
                                // SelectionLength may have been zeroed just above, which lets that
                                // case in too. Without bWareki and with the start at 4 or less, it
                                // blanks from 0 through the start: start 2 blanks 0, 1 and 2.
                                nLenght = nStartIndex + 1;
                                nStartIndex = 0;
                            }
                            else
                            {
                                // Otherwise two characters ending at the start are blanked: start
                                // 8 becomes 7 with length 2. If the moved start lands on a
                                // separator, it goes back to 8 with length 1. Start 0 stays 0 with
                                // length 2.
                                nLenght = 2;
                                if (nStartIndex > 0)
                                {
                                    nStartIndex--;
                                }
                                if (nStartIndex == ((MaskedTextBox)this.ActiveControl).Text.IndexOf("/") || nStartIndex == ((MaskedTextBox)this.ActiveControl).Text.IndexOf(".") || nStartIndex == ((MaskedTextBox)this.ActiveControl).Text.LastIndexOf("/"))
                                {
                                    nStartIndex++;
                                    nLenght--;
                                }
                            }
                        }

                        // 指定の文字数だけ消去
                        if (((MaskedTextBox)this.ActiveControl).Text.Length > nStartIndex)
                        {
                            // Same blanking as Delete: every position in range that is not '.' or
                            // '/' becomes a space, then the display is rebuilt by
                            // EditDateMaskCharacter.
                            string strSpaceValue = ((MaskedTextBox)this.ActiveControl).Text;
                            System.Text.StringBuilder sb = new System.Text.StringBuilder(strSpaceValue);

                            for (int i = nStartIndex, j = 0; j < nLenght; j++)
                            {
                                if (i >= 0 &&
                                    i < sb.Length &&
                                    sb[i] != '.' &&
                                    sb[i] != '/')
                                {
                                    sb[i] = ' ';
                                }
                                i++;
                            }

                            // 表示を編集
                            ((MaskedTextBox)this.ActiveControl).Text = EditDateMaskCharacter(sb.ToString());

                            // 元のカーソル位置に移動
                            ((MaskedTextBox)this.ActiveControl).Select(nStartIndex, 0);

                            // The caret is back at the start, Ctrl+Z is armed, and the key is
                            // swallowed so the control's own Backspace does not run.
                            this.bTextChange = true;
                            e.SuppressKeyPress = true;
                            break;
                        }
                    }
                    // A Backspace whose adjusted start lies at or past the end of the text ends
                    // here without being suppressed.
                    break;

                #endregion

                #region Hキー
                // Ctrl+H in the date field is swallowed, and a Backspace is queued with SendKeys.
                // That Backspace is handled by the Back case above when it arrives.
                case Keys.H:
                    if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.Control)
                    {
                        e.SuppressKeyPress = true;
                        System.Windows.Forms.SendKeys.Send("{BACKSPACE}");
                    }
                    break;
                #endregion

                #region Cキー
                // In the display layout, Ctrl+C clicks F5 while its caption is "コピー". Separately,
                // in the date field the key is swallowed and only the selected text, if any, goes
                // to the clipboard.
                case Keys.C:
                    if (e.Control)
                    {
                        if (pnFunctionBarDisp.Visible && this.btnF5Disp.Text == "コピー")
                        {
                            this.btnF5Disp.PerformClick();
                        }

                        // 日付テキストフィールドの場合
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            // コピペができないように
                            e.SuppressKeyPress = true;

                            string strCopyText = ((MaskedTextBox)this.ActiveControl).SelectedText;
                            //範囲選択がない場合は無視
                            if (!string.IsNullOrEmpty(strCopyText))
                            {
                                System.Windows.Forms.Clipboard.SetText(strCopyText);
                            }
                        }
                        break;
                    }
                    break;
                #endregion

                #region Xキー
                // In the display layout, Ctrl+X clicks F6 while its caption is "移動". In the date
                // field the selection is copied, then a DEL is queued so the Delete case blanks
                // it.
                case Keys.X:
                    if (e.Control)
                    {
                        if (this.pnFunctionBarDisp.Visible && this.btnF6Disp.Text == "移動")
                        {
                            this.btnF6Disp.PerformClick();
                        }

                        // 日付テキストフィールドの場合
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            // コピペができないように
                            e.SuppressKeyPress = true;

                            // 切り出し用保持
                            string strCopyText = ((MaskedTextBox)this.ActiveControl).SelectedText;

                            //範囲選択がない場合は無視
                            if (!string.IsNullOrEmpty(strCopyText))
                            {
                                System.Windows.Forms.Clipboard.SetText(strCopyText);
                            }

                            // deleteを送る
                            System.Windows.Forms.SendKeys.Send("{DEL}");
                        }
                        break;
                    }
                    break;
                #endregion

                #region Vキー
                // In the display layout, Ctrl+V clicks whichever of F5 and F6 shows the paste
                // caption, checking F5 first. The break keeps both from firing in one press.
                case Keys.V:
                    if (e.Control && this.pnFunctionBarDisp.Visible)
                    {
                        if (this.btnF5Disp.Text == "貼り付け")
                        {
                            this.btnF5Disp.PerformClick();
                            break;
                        }

                        if (this.btnF6Disp.Text == "貼り付け")
                        {
                            this.btnF6Disp.PerformClick();
                        }
                    }
                    break;
                #endregion

                #region 数字・数値
                // Digit keys on both rows are passed to Common.SetComboSelectedByKeyCode as the
                // NumPad code, so the helper sees one code per digit. Only a focused Combo0,
                // Combo1 or Combo2 is affected, and the key is not suppressed.
                case Keys.D0:
                case Keys.NumPad0:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad0, Combo2);
                    }
                    break;
                // Same for 1: D1 and NumPad1 both arrive at the helper as NumPad1.
                case Keys.D1:
                case Keys.NumPad1:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad1, Combo2);
                    }
                    break;
                case Keys.D2:
                case Keys.NumPad2:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad2, Combo2);
                    }
                    break;
                case Keys.D3:
                case Keys.NumPad3:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad3, Combo2);
                    }
                    break;
                // Same for 4. Each combo is tested on its own, so at most the one focused combo
                // changes.
                case Keys.D4:
                case Keys.NumPad4:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad4, Combo2);
                    }
                    break;
                case Keys.D5:
                case Keys.NumPad5:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad5, Combo2);
                    }
                    break;
                case Keys.D6:
                case Keys.NumPad6:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad6, Combo2);
                    }
                    break;
                case Keys.D7:
                case Keys.NumPad7:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad7, Combo2);
                    }
                    break;
                case Keys.D8:
                case Keys.NumPad8:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad8, Combo2);
                    }
                    break;
                case Keys.D9:
                case Keys.NumPad9:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.NumPad9, Combo2);
                    }
                    break;
                // A is forwarded without any modifier check, so Ctrl+A on a focused combo reaches
                // the helper as well.
                case Keys.A:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.A, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.A, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.A, Combo2);
                    }
                    break;
                // Keys.Decimal is the keypad point. The main-row period has a different key code
                // and is not forwarded.
                case Keys.Decimal:
                    if (this.Combo1.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo1);
                    }
                    if (this.Combo0.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo0);
                    }
                    if (this.Combo2.Focused == true)
                    {
                        Common.SetComboSelectedByKeyCode(Keys.Decimal, Combo2);
                    }
                    break;
                #endregion

                #region 特殊キー
                #region Insertキー
                // Insert runs the F7 handler first, whatever the modifiers. Ctrl+Insert then also
                // copies a date-field selection, like Ctrl+C.
                case Keys.Insert:
                    this.OnTWNDF7();

                    #region Ctrlキー
                    if (e.Control)
                    {
                        // 日付テキストフィールドの場合
                        if (this.ActiveControl is MaskedTextBox)
                        {
                            // コピペができないように
                            e.SuppressKeyPress = true;

                            string strCopyText = ((MaskedTextBox)this.ActiveControl).SelectedText;
                            //範囲選択がない場合は無視
                            if (!string.IsNullOrEmpty(strCopyText))
                            {
                                System.Windows.Forms.Clipboard.SetText(strCopyText);
                            }
                        }
                    }
                    #endregion

                    break;
                #endregion

                #region Homeキー
                case Keys.Home:
                    // Home and End are left to the helper box while it has focus.
                    if (this.txtMaxByteLengthSubTextBox.Focused == true)
                    {
                        break;
                    }

                    // Ctrlキー押下時
                    if (e.Control)
                    {
                        // In the input layout, Ctrl+Home focuses Combo0 and swallows the key if a
                        // combo had focus. In the display layout, with the input controls hidden,
                        // it sets nGrdRowIdx to 0, clears the grid selection and calls
                        // grdTWND_SelectionChanged directly with null args.
                        if (this.pnFunctionBarInput.Visible)
                        {
                            // コンボボックスがフォーカスされている場合
                            if (this.Combo0.Focused || this.Combo2.Focused || this.Combo1.Focused)
                            {
                                //画面遷移が行われるキーを押下を無効
                                e.SuppressKeyPress = true;
                            }
                            // 区分へ移動
                            this.Combo0.Focus();
                        }
                        else if (!grdInputControls.Visible)
                        {
                            //ｺﾝﾄﾛｰﾙ画面を表示しない場合１行目
                            this.nGrdRowIdx = 0;
                            this.grdTWND.ClearSelection();
                            this.grdTWND_SelectionChanged(this.grdTWND, null);
                        }
                    }

                    break;
                #endregion

                #region Endキー
                case Keys.End:
                    if (this.txtMaxByteLengthSubTextBox.Focused == true)
                    {
                        break;
                    }

                    // Ctrlキー押下時
                    if (e.Control)
                    {
                        // Ctrl+End mirrors Ctrl+Home. It goes to imText3 in the input layout, or
                        // to row RowCount - 1 in the display layout.
                        if (this.pnFunctionBarInput.Visible)
                        {
                            // コンボボックスがフォーカスされている場合
                            if (this.Combo0.Focused || this.Combo2.Focused || this.Combo1.Focused)
                            {
                                //画面遷移が行われるキーを押下を無効
                                e.SuppressKeyPress = true;
                            }
                            // 摘要へ移動
                            this.imText3.Focus();
                        }
                        else if (!grdInputControls.Visible)
                        {
                            //ｺﾝﾄﾛｰﾙ画面を表示しない場合最終行へ
                            this.nGrdRowIdx = this.grdTWND.RowCount - 1;
                            this.grdTWND.ClearSelection();
                            this.grdTWND_SelectionChanged(this.grdTWND, null);
                        }
                    }
                    break;
                #endregion

                #region スペースキー
                // Space toggles the dropdown of whichever of Combo0, Combo2 and Combo1 has focus.
                // The key is not suppressed for the combos.
                case Keys.Space:
                    //コンボボックスが閉じてたら開く
                    if (this.Combo0.Focused)
                    {
                        if (!Combo0.DroppedDown)
                        {
                            //開く
                            Combo0.DroppedDown = true;
                        }
                        else
                        {
                            //閉じる
                            Combo0.DroppedDown = false;
                        }
                    }
                    if (this.Combo2.Focused)
                    {
                        if (!Combo2.DroppedDown)
                        {
                            //開く
                            Combo2.DroppedDown = true;
                        }
                        else
                        {
                            //閉じる
                            Combo2.DroppedDown = false;
                        }
                    }
                    if (this.Combo1.Focused)
                    {
                        if (!Combo1.DroppedDown)
                        {
                            //開く
                            Combo1.DroppedDown = true;
                        }
                        else
                        {
                            //閉じる
                            Combo1.DroppedDown = false;
                        }
                    }

                    // 日付コントロール表示時
                    if (this.ActiveControl is MaskedTextBox && Control.ModifierKeys == Keys.None)
                    {
                        // 一時保持
                        string strMaskInput = this.ActiveControl.Text;

                        //カレンダー表示
                        this.pnMonthCalendar.Visible = true;

                        //カレンダーの位置設定
                        this.pnMonthCalendar.Left = this.grdInputControls.Right - this.pnMonthCalendar.Width;

                        // テキストボックスに入っている値を判別して、表示年月を変更する。
                        List<Int32> nValues = Common.GetDateValue(this.ActiveControl.Text);
                        // Common.GetDateValue turns the field text into a list that is read as
                        // year, month and day at indices 0, 1 and 2. The calendar, already
                        // right-aligned to grdInputControls, is set to that date in the Gregorian
                        // calendar.
                        monthCalendar.SetDate(new DateTime(nValues[0], nValues[1], nValues[2],
                                                           new System.Globalization.GregorianCalendar()));

                        // 表示を戻す。
                        this.ActiveControl.Text = strMaskInput;
                        // The field text captured before the calendar was shown has been written
                        // back. The panel is placed with its bottom at the input frame's top plus
                        // the height of grdInputControls, and focus moves into the calendar.
                        this.pnMonthCalendar.Top = this.pnInputFrame.Top - this.pnMonthCalendar.Height + this.grdInputControls.Height;
                        this.monthCalendar.Focus();

                    }
                    // カレンダーがフォーカスされている場合（日のみ▼で選択するのをEnter,スペースで入力できるように変更）
                    else if (this.ActiveControl is MonthCalendar)
                    {
                        // Space on the calendar itself is swallowed.
                        e.SuppressKeyPress = true;
                    }
                    break;
                    #endregion

                #endregion

            }
        }
        #endregion
    }
}
